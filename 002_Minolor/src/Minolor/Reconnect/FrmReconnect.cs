using Minolor.Business.Controller;
using Minolor.Business.Dao;
using Minolor.Business.Handlers;
using Minolor.Business.Helpers;
using Minolor.Business.ServerCommunication;
using Minolor.Infrastructure.Enums;
using Minolor.Infrastructure.Log;
using MinolorClient.Database;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace Minolor.Reconnect
{
    public class FrmReconnect : ProgressDialog3
    {
        private readonly System.Windows.Forms.Timer _tmr;

        private int _contor;
        private readonly int _maxTimeInterval;
        private bool _shouldReconnect;

        private bool _shouldStopTimer;
        private readonly MinolorClient.Network.NetworkManager _networkManager;


        public FrmReconnect(string message = "", string caption = "")
            : base(message, caption)
        {

            Logger.Log(LogSender.FrmReconnect, "Initializing", LogType.Method);
            _networkManager = new MinolorClient.Network.NetworkManager();


            Logger.Log(LogSender.FrmReconnect, "Configuration->Initializing", LogType.Method);
            var configurationDao = new ConfigurationDao();
            // A missing, unparseable or zero value falls back to 60 ticks.
            if (!int.TryParse(configurationDao.Get("maximumWaitTime"), out _maxTimeInterval) || _maxTimeInterval == 0)
            {
                _maxTimeInterval = 60;
            }

            Logger.Log(LogSender.FrmReconnect, $"Configuration->_maxTimeInterval={_maxTimeInterval}", LogType.Method);

            int refreshTime;

            // A missing, unparseable or zero value falls back to 1000 ms between ticks.
            if (!int.TryParse(configurationDao.Get("refreshTime"), out refreshTime) || refreshTime == 0)
            {
                refreshTime = 1000;
            }

            Logger.Log(LogSender.FrmReconnect, $"Configuration->refreshTime={refreshTime}", LogType.Method);


            Text = LanguageHelper.GetText("ReConectingPar");
            Caption = @caption;

            _tmr = new System.Windows.Forms.Timer();
            _tmr.Interval = refreshTime;
            _tmr.Tick += tmr_Tick;

            cancelButton.Click += cancel_Click;
            // The cancel handler is wired up, but the button stays hidden, so Cancel is reached
            // only if something makes the button visible.
            cancelButton.Visible = false;

            Closing += FrmReconnect_Closing;
            Load += FrmReconnect_Load;

            _shouldReconnect = false;
            _contor = 0;

            // The timer starts in the constructor, before the form is shown. Start only needs to
            // be called again after Stop, or to make the form TopMost.
            _tmr.Enabled = true;
            _tmr.Start();

            // Other components read this status. tmr_Tick watches for it to turn into
            // LeavingInProgress.
            ConferenceTerminator.Status = ConferenceStatus.ReconnectingInProgress;
        }

        private void FrmReconnect_Load(object sender, EventArgs e)
        {
            try
            {
                Logger.Log(LogSender.FrmReconnect, "Initializing", LogType.Method);
                CloseReconnectForm();
                Stop();
                Close();
            }
            catch (ThreadAbortException)
            {
                ThreadHelper.CheckIfThreadWasForcedToStop = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.RaiseException(ex);
            }
        }

        private void FrmReconnect_Closing(object sender, CancelEventArgs e)
        {
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            try
            {
                Logger.Log(LogSender.FrmReconnect, "CancelButton->Initializing", LogType.Method);

                CloseReconnectForm();
                Stop();
                Close();
            }
            catch (ThreadAbortException)
            {
                ThreadHelper.CheckIfThreadWasForcedToStop = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.RaiseException(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread. The timer is switched off for the whole tick so that a ping,
        /// which can block for up to 1000 ms, cannot overlap the next tick. The finally block
        /// switches it back on unless Stop has run.
        /// </summary>
        private void tmr_Tick(object sender, EventArgs e)
        {
            try
            {
                Logger.Log(LogSender.FrmReconnect, "tmr_tick->Initializing", LogType.Method);

                _tmr.Enabled = false;

                // Leaving has priority over reconnecting. The form stops, closes and disposes
                // itself without showing any error.
                if (ConferenceTerminator.Status == ConferenceStatus.LeavingInProgress)
                {
                    Logger.Log(LogSender.FrmReconnect, "tmr_tick->ConferenceTerminator.Status == LeavingInProgress>FinishWithoutReconnect", LogType.Method);

                    Stop();
                    Close();
                    Dispose();
                    return;
                }

                // Once a ping has answered, _shouldReconnect stays true and no further pings are
                // sent.
                if (!_shouldReconnect)
                {
                    if (!string.IsNullOrEmpty(ClientConfiguration.ServerName))
                    {
                        if (_networkManager.Ping(ClientConfiguration.ServerName, 1000))
                        {
                            CorrectPingTestResult();
                            _shouldReconnect = true;
                        }
                    }
                }


                // _contor counts ticks, not seconds. With the defaults (60, 1000 ms) it fails on
                // the 60th tick, when _contor is 59, so after roughly 60 s plus the time spent
                // pinging. A smaller refreshTime shortens the real wait.
                if (_contor >= _maxTimeInterval - 1)
                {
                    Logger.Log(LogSender.FrmReconnect, "Reconnect failed", LogType.Method);

                    IncorrectPingTestResult();
                    return;
                }

                if (_shouldReconnect)
                {
                    ReconnectToConference();
                }

                _contor += 1;
                Logger.Log(LogSender.FrmReconnect, $"Reconnect while loop : {_contor}", LogType.Method);
            }
            catch (ThreadAbortException)
            {
                ThreadHelper.CheckIfThreadWasForcedToStop = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.RaiseException(ex);
            }
            finally
            {
                // Stop sets _shouldStopTimer, so a tick that ended the dialog does not restart the
                // timer.
                if (!_shouldStopTimer)
                {
                    _tmr.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Gives up on reconnecting. The join type is cleared before the error form is raised.
        /// </summary>
        private void IncorrectPingTestResult()
        {
            CloseReconnectForm();
            Stop();
            ConferenceTerminator.JoigingConfrence = JoinigConfrenceType.None;
            // The error form is raised on a separate thread. Leaving is checked again there
            // because the status can change between this point and the moment that thread runs.
            ThreadHelper.RunInNewThread(() =>
            {
                if (ConferenceTerminator.Status != ConferenceStatus.LeavingInProgress)
                {
                    Logger.Log(LogSender.FrmReconnect, "Reconnect failed->RaiseRoomErrorForm", LogType.Method);
                    RoomErrorHandler.Instance().RaiseRoomErrorForm(string.Empty);
                }
            }, ThreadHelper.DefaultApartmentState);
            Close();
        }

        /// <summary>
        /// Marks the drop as caused by the media server and resets the conference room form before
        /// showing it, so that the rejoin starts from a fresh form.
        /// </summary>
        private void CorrectPingTestResult()
        {
            try
            {
                Logger.Log(LogSender.FrmReconnect, "Reconnect allowed to go forward  CorrectPingTestResult.", LogType.Method);
                ConferenceTerminator.CallDisconnectedType = ConferenceEndedType.DroppedByMediaServer;
                CurrentRooms.ResetConferenceRoomForm(CurrentRoomForm.ConferenceRoomForm);
                CurrentRooms.ShowConferenceRoomForm(CurrentRoomForm.ConferenceRoomForm);
            }
            catch (ThreadAbortException)
            {
                ThreadHelper.CheckIfThreadWasForcedToStop = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.RaiseException(ex);
            }
        }

        /// <summary>
        /// The join type is copied from ConferenceTaker to ConferenceTerminator before branching.
        /// Join types other than SingleRoom, Thrught and ConferenceRoom return without doing
        /// anything, and the timer keeps running until the limit is reached.
        /// </summary>
        private void ReconnectToConference()
        {
            try
            {
                var typeOfJoin = ConferenceTaker.JoigingConfrence;
                ConferenceTerminator.JoigingConfrence = typeOfJoin;

                if (typeOfJoin == JoinigConfrenceType.SingleRoom || typeOfJoin == JoinigConfrenceType.Thrught)
                {
                    Logger.Log(LogSender.FrmReconnect, "JoigingConfrence type: ", LogType.Method);
                    // An empty or null RoomUid counts as a failed reconnect.
                    if (string.IsNullOrEmpty(CurrentRoomConfig.RoomUid))
                    {
                        Logger.Log(LogSender.FrmReconnect, "RoomUid is empty->Reconnect failed", LogType.Method);
                        IncorrectPingTestResult();
                        return;
                    }

                    ClientHandler.RunVidyoClientApplication(ClientConfiguration.PortalAddress, CurrentRoomConfig.RoomUid, true, ClientConfiguration.DisplayName);
                }
                else
                {
                    if (typeOfJoin != JoinigConfrenceType.ConferenceRoom) return;

                    Logger.Log(LogSender.FrmReconnect, "JoigingConfrence type: ConferenceRoom", LogType.Method);
                    // For a conference room, only null is rejected. An empty ConferenceRoomUid is
                    // passed on unchanged.
                    if (CurrentRoomConfig.ConferenceRoomUid == null)
                    {
                        Logger.Log(LogSender.FrmReconnect, "ConferenceRoomUid is null->Reconnect failed", LogType.Method);
                        IncorrectPingTestResult();
                        return;
                    }

                    ClientHandler.RunVidyoClientApplication(ClientConfiguration.PortalAddress, CurrentRoomConfig.ConferenceRoomUid, true, ClientConfiguration.DisplayName);
                }
            }
            catch (ThreadAbortException)
            {
                ThreadHelper.CheckIfThreadWasForcedToStop = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.RaiseException(ex);
            }
        }


        /// <summary>
        /// Puts the conference state back to InConference and brings the conference room window to
        /// the front. This runs for cancel, failure and load alike.
        /// </summary>
        private void CloseReconnectForm()
        {
            Logger.Log(LogSender.FrmReconnect, "Initializing", LogType.Method);

            ConferenceTerminator.CallDisconnectedType = ConferenceEndedType.DroppedByReconnectingProcess;
            ConferenceTerminator.Status = ConferenceStatus.InConference;

            // The restart setting is updated only when the server answers. Without a server name
            // or an answer, this step is skipped.
            if (_networkManager.Ping(ClientConfiguration.ServerName, 1000))
            {
                Logger.Log(LogSender.FrmReconnect, "exec RestartVidyoConfigDao.Update(-1)", LogType.Method);
                new RestartVidyoConfigDao().Update("");
            }

            CurrentRooms.SetWindowToForeground(CurrentRoomForm.ConferenceRoomForm);
        }

        /// <summary>
        /// Re-subscribing Tick is not part of Start. After Stop, the timer ticks with no handler
        /// attached.
        /// </summary>
        public void Start()
        {
            try
            {
                Logger.Log(LogSender.FrmReconnect, "Initializing", LogType.Method);
                _tmr.Enabled = true;
                _tmr.Start();
                TopMost = true;
            }
            catch (ThreadAbortException)
            {
                ThreadHelper.CheckIfThreadWasForcedToStop = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.RaiseException(ex);
            }
        }

        /// <summary>
        /// Unsubscribing Tick and setting _shouldStopTimer both matter: a tick already running
        /// reaches its finally block after Stop and must not re-enable the timer.
        /// </summary>
        public void Stop()
        {
            Logger.Log(LogSender.FrmReconnect, "Initializing", LogType.Method);

            _tmr.Enabled = false;
            _tmr.Stop();
            _tmr.Tick -= tmr_Tick;
            _shouldStopTimer = true;
        }
    }
}
