/*
 * Sends the result of an outgoing call to whichever pages are attached. When a call ends with a
 * result other than None while the cached status is Calling, it first resets that status to
 * CallEnded. On the main form's UI thread, the room buttons H get JoinResult only when the
 * own-room page K is missing or detached. The contact buttons J and dial pad G get CallResult
 * whenever they are set. A non-None result with K on screen resets K's background and opens a
 * message form.
 */
#pragma warning disable 1591

namespace A
{
    using Program = Minolor.Program;
    using System;
    using MinolorClient;
    using Minolor.Infrastructure.Cache;
    using Minolor.Infrastructure.Enums;

    internal class GUIUserCall : UserCall
    {
        public Minolor.Pages.FloatingSubpages.roomButtons H;
        public Minolor.Pages.FloatingSubpages.contactButtons J;
        public Minolor.DialPadPage G;
        public Minolor.Pages.MeetingSubpages.OwnRoom K;

        public GUIUserCall(MinolorClient.MinolorClientClass client, VidyoClientAPI.VidyoClientAPI api) : base(client, api)
        {
        }

        protected override void OnResult(UserCallResult result)
        {
            try
            {
                // A call that never reached the engine leaves the calling state, so the next dial
                // is not refused.
                if (result != UserCallResult.None && CacheManager.GetConferenceStatus() == ConferenceStatus.Calling)
                {
                    CacheManager.SetConferenceStatus(ConferenceStatus.CallEnded);
                }
                Program.Invoke(Program.mainForm, delegate{
                    try
                    {
                        // H is told only when K is null or has no Parent, so a join made from an
                        // on-screen own room is not reported twice.
                        if (this.H != null)
                        {
                            if (this.K == null || this.K.Parent == null)
                            {
                                this.H.JoinResult(result);
                            }
                        }

                        if (this.J != null)
                        {
                            this.J.CallResult(result);
                        }

                        if (this.G != null)
                        {
                            this.G.CallResult(result);
                        }

                        // None brings no status change and no message, but H, J and G have still
                        // received it above. For example, a failure while K is shown informs J and
                        // G and shows the message form.
                        if (result != UserCallResult.None)
                        {
                            if (this.K != null && this.K.Parent != null)
                            {
                                // Restores the default background, so the own room no longer looks
                                // as if it is connecting.
                                this.K.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                                new Minolor.MessageForm(Program.Lang("SWO"), Program.Lang("TWO")).Show();
                            }
                        }
                    }
                    catch (System.Threading.ThreadAbortException)
                    {
                        Program.HandleThreadException(false);
                    }
                    catch (Exception e)
                    {
                        Program.HandleException(e);
                    }
                });
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(false);
            }
            catch (Exception e)
            {
                Program.HandleException(e);
            }
        }
    }
}
