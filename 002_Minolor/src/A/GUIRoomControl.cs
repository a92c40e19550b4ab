/*
 * Turns the client library's room-control callbacks into updates of the room page G and the room
 * settings form K. All updates are marshalled onto their UI threads with Program.Invoke. Webcast
 * links are rebuilt from the portal address before K loads them. A record start may prompt for a
 * name. A record stop, when a record folder is configured, asks ReplayManager for the records in
 * that folder under My Documents. OnRecordsReady then downloads the first one under the saved
 * name. recordName is the only state carried from the start callback to the download.
 */
#pragma warning disable 1591

namespace A
{
    using Program = Minolor.Program;
    using System;
    using MinolorClient;
    using MinolorClient.VidyoReplayService;
    using System.Windows.Forms;

    internal class GUIRoomControl : RoomControl
    {
        /// <summary>
        /// Null until OnRecordStarted shows the name form, so a download runs with a null name when
        /// the RecordName option is empty.
        /// </summary>
        private string recordName;
        private readonly Minolor.Business.Options.OptionManager optionManager;
        /// <summary>
        /// The room page G and the settings form K are public so that callers can attach them. Each
        /// callback uses the one it updates.
        /// </summary>
        public Minolor.Pages.MeetingSubpages.OwnRoom G;
        public Minolor.RoomSettingsForm K;

        public GUIRoomControl(MinolorClient.MinolorClientClass client) : base(client)
        {
            this.optionManager = new Minolor.Business.Options.OptionManager();
        }

        protected override void roomControlResult()
        {
            try
            {
                // The outer handlers catch failures from the Invoke call itself. The inner ones
                // catch failures raised while refreshing G on its UI thread.
                Program.Invoke(this.G, delegate {
                    try
                    {
                        this.G.Refresh();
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

        public override void OnWebcastReady(System.String url, System.Boolean hasPIN)
        {
            // A null or empty url skips the rewrite and is handed to K unchanged.
            if (!String.IsNullOrEmpty(url))
            {
                System.String backLink = System.String.Empty;

                var portalInfo = Program.client.RequestConfiguration;
                // The portal address is trimmed and lowercased before it is split on '/', so case
                // and surrounding spaces do not affect the link.
                var host = portalInfo.portalAddress.Trim().ToLower();
                // The conference id is everything after the first occurrence of String_0.IR. If
                // that is not found, IndexOf returns -1, so the substring starts at 0 and the
                // whole url becomes the id.
                var func = url.IndexOf(String_0.IR);
                System.String conferenceID = url.Substring(func + 1);
                System.String backBuffer = host;
                System.String[] parts = backBuffer.Split(new char[]{ '/' });
                
                System.String target = "";
                
                // The altered first part is read first, because the loop starts at 0.
                parts[0] = parts[0] + String_0.JR;

                System.Int32 b = 0;
                // Joins parts 0 to Length-4 with String_0.KR, then appends the next part. With 8
                // parts it joins parts 0 to 4 and then appends part 5; with 3 or fewer parts the
                // loop is skipped and only part 0 is appended.
                for (b = 0; b < parts.Length - 3; b++) {
                    target += parts[b] + String_0.KR;
                }
                
                target += parts[b];

                // The final link is the shortened portal address, then String_0.NR, then the
                // conference id, and it replaces the url passed to K.
                backLink = target + String_0.NR + conferenceID;

                url = backLink;
            }
            
            Program.Invoke(this.K, delegate {
                try
                {
                    this.K.LoadWebcastURL(url);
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

        public override void OnRecordStarted()
        {
            try
            {
                Program.Invoke(this.K, delegate {
                    try
                    {
                        this.K.IsRecording = true;
                        this.K.Refresh();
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

                // ShowDialog is modal, so this callback waits until the user closes the name form.
                // The entered name is kept for the download started after the recording stops.
                if (!String.IsNullOrEmpty(this.optionManager.GetOption(Minolor.Business.Options.Options.RecordName)))
                {
                    Minolor.RecordNameForm recordForm = Program.mainForm.NewRecordForm();
                    recordForm.ShowDialog();
                    this.recordName = recordForm.name;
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
        }

        void OnRecordsReady(Record[] records)
        {
            try
            {
                // The record folder option is combined with My Documents. Path.Combine returns the
                // option as it is when it is already an absolute path.
                String home_path = this.optionManager.GetOption(Minolor.Business.Options.Options.RecordFolder);

                // Only the first record is downloaded. An empty array raises
                // IndexOutOfRangeException, which the general handler below receives.
                MinolorClient.ReplayManager.DownloadRecord(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), home_path), records[0].id, this.recordName, Program.mainForm);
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

        public override void OnRecordStoped()
        {
            Program.Invoke(this.K, delegate {
                try
                {
                    this.K.IsRecording = false;
                    this.K.Refresh();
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

            // With no record folder configured, stopping only updates K and no records are fetched
            // or downloaded.
            String home_path = this.optionManager.GetOption(Minolor.Business.Options.Options.RecordFolder);
            if (!String.IsNullOrEmpty(home_path))
            {
                // ReplayManager calls OnRecordsReady when the record list for the folder is ready.
                // That call continues the download chain.
                MinolorClient.ReplayManager.OnRecordsReady delegate_after_ready = OnRecordsReady;

                MinolorClient.ReplayManager.GetRecords(
                    System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), home_path),
                    delegate_after_ready);
            }
        }
    }
}
