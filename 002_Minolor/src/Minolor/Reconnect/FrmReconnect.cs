/*
 * A progress dialog that drives recovery after a dropped conference connection: a Windows Forms
 * timer ticks every refreshTime milliseconds, and each tick pings the last router until it
 * answers, then relaunches the client into the remembered room. The wait is counted in ticks
 * against maximumWaitTime, and both values are read from ConfigurationDao with fallbacks of 60 and
 * 1000. State is shared through CacheManager: the dialog sets the conference status to
 * ReconnectingInProgress when created, and back to InConference when it gives up or is cancelled.
 * A leave seen on any tick ends the dialog without reconnecting, while running out of ticks clears
 * the join type and raises the room error form on a separate thread. Every exit path shown calls
 * Stop before Close, which keeps the tick's finally block from re-arming the timer.
 */
using Minolor.Business.Handlers;
using Minolor.Business.ServerCommunication;
using Minolor.Infrastructure.Cache;
using Minolor.Infrastructure.Enums;
using Minolor.Infrastructure.Log;
using Minolor.Infrastructure.Threads;
using MinolorClient.Database;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace Minolor.Reconnect
{
    public class FrmReconnect : ProgressDialog3
    {
        /// <summary>
        /// Ticks on the UI thread every refreshTime milliseconds; each tick is one unit of _contor,
        /// so the wait budget is measured in ticks rather than seconds.
        /// </summary>
        private readonly System.Windows.Forms.Timer _tmr;

        /// <summary>
        /// Counts ticks that got past the give-up check; it is compared against _maxTimeInterval -
        /// 1.
        /// </summary>
        private int _contor;
        private readonly int _maxTimeInterval;
        /// <summary>
        /// Latches true after the first successful router ping and is never cleared, so every later
        /// tick calls ReconnectToConference.
        /// </summary>
        private bool _shouldReconnect;

        /// <summary>
        /// Set only by Stop; the finally block of tmr_Tick reads it so that a tick which called
        /// Stop does not re-enable the timer.
        /// </summary>
        private bool _shouldStopTimer;
        private readonly MinolorClient.Network.NetworkManager _networkManager;


        public FrmReconnect(string message = "", string caption = "")
            : base(message, caption)
        {

            LogManager.Log(LogSender.FrmReconnect, "Initializing", LogType.Method);
            _networkManager = new MinolorClient.Network.NetworkManager();


            LogManager.Log(LogSender.FrmReconnect, "Configuration->Initializing", LogType.Method);
            var configurationDao = new ConfigurationDao();
            // A missing, non-numeric or zero value falls back to 60 ticks; a negative value is
            // kept and makes the first tick give up, since 0 >= -5 - 1.
            if (!int.TryParse(configurationDao.Get("maximumWaitTime"), out _maxTimeInterval) || _maxTimeInterval == 0)
            {
                _maxTimeInterval = 60;
            }

            LogManager.Log(LogSender.FrmReconnect, $"Configuration->_maxTimeInterval={_maxTimeInterval}", LogType.Method);

            int refreshTime;

            // Same fallback rule; 1000 gives one tick per second, so the default budget is about
            // 60 seconds.
            if (!int.TryParse(configurationDao.Get("refreshTime"), out refreshTime) || refreshTime == 0)
            {
                refreshTime = 1000;
            }

            LogManager.Log(LogSender.FrmReconnect, $"Configuration->refreshTime={refreshTime}", LogType.Method);


            Text = Program.Lang("ReConectingPar");
            Caption = @caption;

            _tmr = new System.Windows.Forms.Timer();
            _tmr.Interval = refreshTime;
            _tmr.Tick += tmr_Tick;

            // The button is wired but hidden, so cancel_Click runs only if something else makes it
            // visible.
            cancelButton.Click += cancel_Click;
            cancelButton.Visible = false;

            Closing += FrmReconnect_Closing;

            _shouldReconnect = false;
            _contor = 0;

            // Ticks start once the message loop runs; the status below is already set by then,
            // because ticks are raised on this same thread.
            _tmr.Enabled = true;
            _tmr.Start();

            CacheManager.SetConferenceStatus(ConferenceStatus.ReconnectingInProgress);
        }

        private void FrmReconnect_Load(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.FrmReconnect, "Initializing", LogType.Method);
                CloseReconnectForm();
                Stop();
                Close();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void FrmReconnect_Closing(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Same exit as the failure path but without the join-type reset or the error form: restore
        /// the conference state, stop the timer, close.
        /// </summary>
        private void cancel_Click(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.FrmReconnect, "CancelButton->Initializing", LogType.Method);

                CloseReconnectForm();
                Stop();
                Close();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void tmr_Tick(object sender, EventArgs e)
        {
            try
            {
                LogManager.Log(LogSender.FrmReconnect, "tmr_tick->Initializing", LogType.Method);

                // Disabling first keeps the timer from firing again while this tick pings and
                // launches; the finally block turns it back on.
                _tmr.Enabled = false;

                // A leave requested elsewhere takes priority over reconnecting; Dispose after
                // Close releases the form and its timer.
                if (CacheManager.GetConferenceStatus() == ConferenceStatus.LeavingInProgress)
                {
                    LogManager.Log(LogSender.FrmReconnect, "tmr_tick->CacheManager.GetConferenceStatus() == LeavingInProgress>FinishWithoutReconnect", LogType.Method);

                    Stop();
                    Close();
                    Dispose();
                    return;
                }

                if (!_shouldReconnect)
                {
                    // Pinging happens only until one ping succeeds; with an empty last router no
                    // ping is made and the tick simply counts toward the limit.
                    if (!string.IsNullOrEmpty(CacheManager.GetLastRouter()))
                    {
                        if (_networkManager.Ping(CacheManager.GetLastRouter(), 1000))
                        {
                            CorrectPingTestResult();
                            _shouldReconnect = true;
                        }
                    }
                }


                // With _maxTimeInterval 60, the ticks that see _contor 0 to 58 continue and the
                // tick that sees 59 gives up. The check runs after the ping, so a ping that
                // succeeded on this same tick does not prevent the failure.
                if (_contor >= _maxTimeInterval - 1)
                {
                    LogManager.Log(LogSender.FrmReconnect, "Reconnect failed", LogType.Method);

                    IncorrectPingTestResult();
                    return;
                }

                if (_shouldReconnect)
                {
                    ReconnectToConference();
                }

                _contor += 1;
                LogManager.Log(LogSender.FrmReconnect, $"Reconnect while loop : {_contor}", LogType.Method);
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
            finally
            {
                // This also runs on the early returns; those paths called Stop first, so the timer
                // stays off.
                if (!_shouldStopTimer)
                {
                    _tmr.Enabled = true;
                }
            }
        }

        private void IncorrectPingTestResult()
        {
            // Gives up on reconnecting. CloseReconnectForm has just set InConference, so the error
            // form is skipped only when something else sets LeavingInProgress before the new
            // thread checks.
            CloseReconnectForm();
            Stop();
            CacheManager.SetJoinigConfrenceType(JoinigConfrenceType.None);
            ThreadManager.NewThreadStart(() =>
            {
                if (CacheManager.GetConferenceStatus() != ConferenceStatus.LeavingInProgress)
                {
                    LogManager.Log(LogSender.FrmReconnect, "Reconnect failed->RaiseRoomErrorForm", LogType.Method);
                    RoomErrorHandler.Instance().RaiseRoomErrorForm(string.Empty);
                }
            });
            Close();
        }

        private void CorrectPingTestResult()
        {
            // Runs once, on the first good ping: it marks the drop as DroppedByMediaServer and
            // resets and reshows the conference form ahead of the relaunch. Exceptions are
            // swallowed here, so _shouldReconnect is still set to true when this fails.
            try
            {
                LogManager.Log(LogSender.FrmReconnect, "Reconnect allowed to go forward  CorrectPingTestResult.", LogType.Method);
                CacheManager.SetConferenceEndedType(ConferenceEndedType.DroppedByMediaServer);
                Program.conferenceForm.ResetConference();
                Program.conferenceForm.Show();
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        private void ReconnectToConference()
        {
            try
            {
                var typeOfJoin = CacheManager.GetLastJoinigConfrenceTypeForRetrying();
                // The retry type becomes the current join type before launching, so the rest of
                // the application sees the same type as the attempt.
                CacheManager.SetJoinigConfrenceType(typeOfJoin);

                if (typeOfJoin == JoinigConfrenceType.SingleRoom || typeOfJoin == JoinigConfrenceType.Thrught)
                {
                    LogManager.Log(LogSender.FrmReconnect, "JoigingConfrence type: ", LogType.Method);
                    // For these two types, a null or empty room id fails the reconnect at once.
                    if (string.IsNullOrEmpty(CacheManager.GetJoinedRoomId()))
                    {
                        LogManager.Log(LogSender.FrmReconnect, "RoomUid is empty->Reconnect failed", LogType.Method);
                        IncorrectPingTestResult();
                        return;
                    }

                    ClientHandler.RunVidyoClientApplication(ClientConfiguration.PortalAddress, CacheManager.GetJoinedRoomId(), true, ClientConfiguration.DisplayName);
                }
                else
                {
                    // Any other type returns without launching or failing; the tick still counts,
                    // so only the tick limit ends the attempt.
                    if (typeOfJoin != JoinigConfrenceType.ConferenceRoom) return;

                    LogManager.Log(LogSender.FrmReconnect, "JoigingConfrence type: ConferenceRoom", LogType.Method);
                    // Only null is rejected here; an empty room id passes through to the launch
                    // call.
                    if (CacheManager.GetJoinedRoomId() == null)
                    {
                        LogManager.Log(LogSender.FrmReconnect, "ConferenceRoomUid is null->Reconnect failed", LogType.Method);
                        IncorrectPingTestResult();
                        return;
                    }

                    ClientHandler.RunVidyoClientApplication(ClientConfiguration.PortalAddress, CacheManager.GetJoinedRoomId(), true, ClientConfiguration.DisplayName);
                }
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }


        /// <summary>
        /// Puts the conference state back to InConference and brings the conference room window to
        /// the front. This runs for cancel and failure alike.
        /// </summary>
        private void CloseReconnectForm()
        {
            LogManager.Log(LogSender.FrmReconnect, "Initializing", LogType.Method);

            // This overwrites DroppedByMediaServer if CorrectPingTestResult ran earlier.
            CacheManager.SetConferenceEndedType(ConferenceEndedType.DroppedByReconnectingProcess);
            CacheManager.SetConferenceStatus(ConferenceStatus.InConference);

            // The restart entry is cleared with an empty string only when the last router answers
            // within one second.
            if (_networkManager.Ping(CacheManager.GetLastRouter(), 1000))
            {
                LogManager.Log(LogSender.FrmReconnect, "exec RestartVidyoConfigDao.Update(-1)", LogType.Method);
                new RestartVidyoConfigDao().Update("");
            }

            Program.conferenceForm.Activate();
        }

        /// <summary>
        /// The engine wrapper starts the form when the connection drops.
        /// </summary>
        public void StartReconnecting()
        {
            Start();
        }

        /// <summary>
        /// The engine wrapper stops the form when the conference is back or over.
        /// </summary>
        public void StopReconnecting()
        {
            Stop();
        }

        /// <summary>
        /// Re-arms the timer and keeps the dialog above other windows.
        /// </summary>
        public void Start()
        {
            try
            {
                LogManager.Log(LogSender.FrmReconnect, "Initializing", LogType.Method);
                _tmr.Enabled = true;
                _tmr.Start();
                TopMost = true;
            }
            catch (ThreadAbortException)
            {
                Program.HandleThreadException();
            }
            catch (Exception ex)
            {
                Program.HandleException(ex);
            }
        }

        public void Stop()
        {
            LogManager.Log(LogSender.FrmReconnect, "Initializing", LogType.Method);

            _tmr.Enabled = false;
            _tmr.Stop();
            // Unhooking the handler stops a tick that is already queued from running it again;
            // together with _shouldStopTimer, this keeps the timer off after a tick that called
            // Stop.
            _tmr.Tick -= tmr_Tick;
            _shouldStopTimer = true;
        }
    }
}
