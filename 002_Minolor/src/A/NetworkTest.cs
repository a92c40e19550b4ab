/*
 * Runs network diagnostics on background threads and shows their progress in dialogs. J starts a
 * TestWorker thread. That thread opens a NetworkTestDialog on the main form, runs one ICMP check
 * through K and four TCP connect checks through FO, and reports each result to the dialog through
 * a DialogState that both threads share. G pings the current router again and again for a set time
 * while a ProgressDialog tracks the elapsed time. It collects the worst round trip, the worst
 * jitter and a loss figure, then either restarts the full test through J or probes a TCP port on
 * the router. Updates to dialogs that are already open are passed through Program.Invoke, because
 * the checks themselves run off the UI thread.
 */
namespace A
{
    using Minolor.Infrastructure.Log;
    using Minolor.Infrastructure.Threads;
    using Program = Minolor.Program;

    /// <summary>
    /// Holds one Ping instance that G and PingAddress share, and the nested helper types that carry
    /// state between the calling thread, the worker threads and the dialogs.
    /// </summary>
    internal class NetworkTest
    {
        /// <summary>
        /// Ping Object Responsible for ICMP ping.
        /// </summary>
        System.Net.NetworkInformation.Ping pinger = new System.Net.NetworkInformation.Ping();
        public NetworkTest()
        {
        }
        /// <summary>
        /// Test Network Performance.
        /// </summary>
        public void J()
        {
            try
            {
                // The worker keeps Owner so that its thread can call K and FO on this instance.
                // The thread reference is stored on the worker before Start so that
                // DialogState.OpenDialog can abort the thread if the user picks that dialog
                // result.
                NetworkTest.TestWorker worker = new NetworkTest.TestWorker() { Owner = this };
                worker.WorkerThread = ThreadManager.NewThread(new System.Threading.ThreadStart(worker.Run), null);
                // J returns as soon as the thread starts, so callers get no result back; all
                // outcomes show up only in the dialog and the log.
                worker.WorkerThread.Start();
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(EmbeddedConstants.GetInt32(16416) != 0);
            }
            catch (System.Exception ex)
            {
                Program.HandleException(ex);
            }
        }
        /// <summary>
        /// Only the dialog title comes from the host argument: the pings themselves always go to
        /// Program.currentRouter, which is read once at the start.
        /// </summary>
        public void G(string host)
        {
            NetworkTest.ProgressState progress = new NetworkTest.ProgressState();
            // roundTrip and jitter are running maximums, and loss collects a fixed amount for each
            // failed iteration until it is scaled after the loop.
            progress.Duration = EmbeddedConstants.GetInt32(16420);
            long roundTrip = EmbeddedConstants.GetInt32(16424);
            long jitter = EmbeddedConstants.GetInt32(16428);
            float loss = EmbeddedConstants.GetSingle(16432);
            string address = Program.currentRouter;
            LogManager.Log((Minolor.Infrastructure.Log.LogSender)EmbeddedConstants.GetInt32(16436), string.Concat(EmbeddedStrings.Get(18375), address), (Minolor.Infrastructure.Log.LogType)EmbeddedConstants.GetInt32(16440), (Minolor.Infrastructure.Log.LoggedFor)EmbeddedConstants.GetInt32(16444));
            // Each occurrence of one embedded substring in host is swapped for a localized string,
            // and the result becomes the ProgressDialog title.
            host = host.Replace(EmbeddedStrings.Get(5077), Program.Lang(EmbeddedStrings.Get(18388)));
            progress.Dialog = new Minolor.ProgressDialog(host, Program.Lang(EmbeddedStrings.Get(18429)));
            progress.Dialog.progressBar1.Maximum = EmbeddedConstants.GetInt32(16448);
            // The progress dialog is shown modally on a thread of its own, so this method keeps
            // running; the ticker later reaches that dialog through Program.Invoke, and
            // CloseDialog ends it.
            ThreadManager.NewThreadStart(new System.Threading.ThreadStart(progress.Open), null);
            try
            {
                // The ticker shares the ProgressState and its start time, so UpdateProgress can
                // measure the elapsed time against the same Duration that bounds this loop.
                NetworkTest.ProgressTicker ticker = new NetworkTest.ProgressTicker();
                ticker.State = progress;
                ticker.Start = System.DateTime.Now;
                // previousRoundTrip starts at a value that the jitter guard below compares
                // against; after each successful reply it holds that reply's round trip.
                long previousRoundTrip = EmbeddedConstants.GetInt32(16452);
                int pingCount = EmbeddedConstants.GetInt32(16456);
                System.TimeSpan elapsed = System.DateTime.Now - ticker.Start;
                // The loop is bounded by wall-clock time, not by a count. pingCount counts every
                // iteration, including failed pings and exceptions, and it later divides the loss
                // total.
                while (elapsed.TotalMilliseconds < ticker.State.Duration)
                {
                    System.Net.NetworkInformation.PingReply reply;
                    try
                    {
                        // The second argument to Send is the timeout. Any status other than
                        // Success, such as a timeout, counts toward loss, and the loop goes on.
                        reply = pinger.Send(address, EmbeddedConstants.GetInt32(16460));
                        if (reply.Status != System.Net.NetworkInformation.IPStatus.Success)
                        {
                            object[] failedEntry = new object[EmbeddedConstants.GetInt32(16468)];
                            failedEntry[EmbeddedConstants.GetInt32(16472)] = EmbeddedStrings.Get(18460);
                            failedEntry[EmbeddedConstants.GetInt32(16476)] = reply.Status;
                            failedEntry[EmbeddedConstants.GetInt32(16480)] = EmbeddedStrings.Get(18495);
                            failedEntry[EmbeddedConstants.GetInt32(16484)] = reply.RoundtripTime;
                            LogManager.Log((Minolor.Infrastructure.Log.LogSender)EmbeddedConstants.GetInt32(16464), string.Concat(failedEntry), (Minolor.Infrastructure.Log.LogType)EmbeddedConstants.GetInt32(16488), (Minolor.Infrastructure.Log.LoggedFor)EmbeddedConstants.GetInt32(16492));
                            loss += EmbeddedConstants.GetSingle(16496);
                        }
                        else
                        {
                            object[] successEntry = new object[EmbeddedConstants.GetInt32(16504)];
                            successEntry[EmbeddedConstants.GetInt32(16508)] = EmbeddedStrings.Get(18460);
                            successEntry[EmbeddedConstants.GetInt32(16512)] = reply.Status;
                            successEntry[EmbeddedConstants.GetInt32(16516)] = EmbeddedStrings.Get(18495);
                            successEntry[EmbeddedConstants.GetInt32(16520)] = reply.RoundtripTime;
                            LogManager.Log((Minolor.Infrastructure.Log.LogSender)EmbeddedConstants.GetInt32(16500), string.Concat(successEntry), (Minolor.Infrastructure.Log.LogType)EmbeddedConstants.GetInt32(16524), (Minolor.Infrastructure.Log.LoggedFor)EmbeddedConstants.GetInt32(16528));
                            // Only successful replies update the worst round trip, so failed pings
                            // never lower or raise it.
                            roundTrip = System.Math.Max(roundTrip, reply.RoundtripTime);
                            if (previousRoundTrip != EmbeddedConstants.GetInt32(16532))
                            {
                                // Jitter is the largest absolute change between consecutive
                                // successful replies. For example, replies of 20, 35 and 28 ms
                                // give differences of 15 and 7, so jitter becomes 15.
                                jitter = System.Math.Max(jitter, System.Math.Abs(reply.RoundtripTime - previousRoundTrip));
                            }
                            previousRoundTrip = reply.RoundtripTime;
                        }
                    }
                    catch (System.Threading.ThreadAbortException)
                    {
                        Program.HandleThreadException(EmbeddedConstants.GetInt32(16536) != 0);
                    }
                    catch (System.Exception ex)
                    {
                        // Exceptions from Send are logged and counted as loss just like failed
                        // statuses, so one bad ping does not end the timed loop.
                        LogManager.Log((Minolor.Infrastructure.Log.LogSender)EmbeddedConstants.GetInt32(16540), string.Concat(EmbeddedStrings.Get(18514), ex.Message), (Minolor.Infrastructure.Log.LogType)EmbeddedConstants.GetInt32(16544), (Minolor.Infrastructure.Log.LoggedFor)EmbeddedConstants.GetInt32(16548));
                        loss += EmbeddedConstants.GetSingle(16552);
                    }
                    // The progress bar is refreshed once per iteration on the dialog's own thread;
                    // the sleep that follows sets the spacing between pings.
                    Program.Invoke(ticker.State.Dialog, new System.Windows.Forms.MethodInvoker(ticker.UpdateProgress));
                    System.Threading.Thread.Sleep(EmbeddedConstants.GetInt32(16556));
                    pingCount += EmbeddedConstants.GetInt32(16560);
                    elapsed = System.DateTime.Now - ticker.Start;
                }
                // The failure total is multiplied by a constant and divided by the iteration
                // count, so the result scales with the share of iterations that failed rather than
                // with how long the test ran.
                loss *= EmbeddedConstants.GetSingle(16564) / pingCount;
                object[] summary = new object[EmbeddedConstants.GetInt32(16572)];
                summary[EmbeddedConstants.GetInt32(16576)] = EmbeddedStrings.Get(18545);
                summary[EmbeddedConstants.GetInt32(16580)] = roundTrip;
                summary[EmbeddedConstants.GetInt32(16584)] = EmbeddedStrings.Get(18596);
                summary[EmbeddedConstants.GetInt32(16588)] = loss;
                summary[EmbeddedConstants.GetInt32(16592)] = EmbeddedStrings.Get(18615);
                summary[EmbeddedConstants.GetInt32(16596)] = jitter;
                LogManager.Log((Minolor.Infrastructure.Log.LogSender)EmbeddedConstants.GetInt32(16568), string.Concat(summary), (Minolor.Infrastructure.Log.LogType)EmbeddedConstants.GetInt32(16600), (Minolor.Infrastructure.Log.LoggedFor)EmbeddedConstants.GetInt32(16604));
                // If loss is above the threshold, J starts the full diagnostic on a new thread.
                // Otherwise FO probes a TCP port on the router, and the localized message box is
                // shown whatever FO returns.
                if (loss > EmbeddedConstants.GetSingle(16608))
                {
                    J();
                }
                else
                {
                    FO(address, EmbeddedConstants.GetInt32(16612));
                    System.Windows.Forms.MessageBox.Show(Program.Lang(EmbeddedStrings.Get(18640)));
                }
                // The progress dialog was opened on another thread, so it is closed through
                // Program.Invoke, which also lets that thread's ShowDialog return.
                Program.Invoke(ticker.State.Dialog, new System.Windows.Forms.MethodInvoker(ticker.State.CloseDialog));
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(EmbeddedConstants.GetInt32(16616) != 0);
            }
            catch (System.Exception ex)
            {
                Program.HandleException(ex);
            }
        }
        /// <summary>
        /// Strips three embedded substrings from host, resolves it through DNS and pings the first
        /// address returned. A null host, an abort and any other exception each return a fixed
        /// boolean instead of throwing. An empty address list throws inside the try, and the
        /// general catch logs that and returns its fixed value.
        /// </summary>
        public bool K(string host)
        {
            try
            {
                if (host == null)
                {
                    return EmbeddedConstants.GetInt32(16620) != 0;
                }
                // Every occurrence of the three substrings is removed before the DNS lookup, so
                // what is left must be a name or address that Dns.GetHostEntry can resolve.
                host = host.Replace(EmbeddedStrings.Get(18687), "").Replace(EmbeddedStrings.Get(18698), "").Replace(EmbeddedStrings.Get(18701), "");
                LogManager.Log((Minolor.Infrastructure.Log.LogSender)EmbeddedConstants.GetInt32(16624), string.Concat(EmbeddedStrings.Get(18375), host), (Minolor.Infrastructure.Log.LogType)EmbeddedConstants.GetInt32(16628), (Minolor.Infrastructure.Log.LoggedFor)EmbeddedConstants.GetInt32(16632));
                System.Net.IPHostEntry entry = System.Net.Dns.GetHostEntry(host);
                return PingAddress(entry.AddressList[EmbeddedConstants.GetInt32(16636)]);
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                LogManager.Log((Minolor.Infrastructure.Log.LogSender)EmbeddedConstants.GetInt32(16640), string.Concat(EmbeddedStrings.Get(18514), ex.Message), (Minolor.Infrastructure.Log.LogType)EmbeddedConstants.GetInt32(16644), (Minolor.Infrastructure.Log.LoggedFor)EmbeddedConstants.GetInt32(16648));
                return EmbeddedConstants.GetInt32(16652) != 0;
            }
            catch (System.Exception ex)
            {
                LogManager.Log((Minolor.Infrastructure.Log.LogSender)EmbeddedConstants.GetInt32(16656), string.Concat(EmbeddedStrings.Get(18514), ex.Message), (Minolor.Infrastructure.Log.LogType)EmbeddedConstants.GetInt32(16660), (Minolor.Infrastructure.Log.LoggedFor)EmbeddedConstants.GetInt32(16664));
                return EmbeddedConstants.GetInt32(16668) != 0;
            }
        }
        /// <summary>
        /// Pings one address for a fixed number of attempts and returns true on the first
        /// successful reply. Failed replies are logged, and most are followed by a pause before the
        /// next try. An exception stops the remaining attempts at once and returns the fixed value
        /// from its catch.
        /// </summary>
        private bool PingAddress(System.Net.IPAddress address)
        {
            try
            {
                LogManager.Log((Minolor.Infrastructure.Log.LogSender)EmbeddedConstants.GetInt32(16672), string.Concat(EmbeddedStrings.Get(18375), address), (Minolor.Infrastructure.Log.LogType)EmbeddedConstants.GetInt32(16676), (Minolor.Infrastructure.Log.LoggedFor)EmbeddedConstants.GetInt32(16680));
                // The start, limit and step of the attempt counter all come from
                // EmbeddedConstants, so the retry count is set there rather than in this method.
                for (int attempt = EmbeddedConstants.GetInt32(16684); attempt < EmbeddedConstants.GetInt32(16772); attempt += EmbeddedConstants.GetInt32(16768))
                {
                    System.Net.NetworkInformation.PingReply reply = pinger.Send(address, EmbeddedConstants.GetInt32(16688));
                    if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
                    {
                        object[] successEntry = new object[EmbeddedConstants.GetInt32(16696)];
                        successEntry[EmbeddedConstants.GetInt32(16700)] = EmbeddedStrings.Get(18460);
                        successEntry[EmbeddedConstants.GetInt32(16704)] = reply.Status;
                        successEntry[EmbeddedConstants.GetInt32(16708)] = EmbeddedStrings.Get(18495);
                        successEntry[EmbeddedConstants.GetInt32(16712)] = reply.RoundtripTime;
                        LogManager.Log((Minolor.Infrastructure.Log.LogSender)EmbeddedConstants.GetInt32(16692), string.Concat(successEntry), (Minolor.Infrastructure.Log.LogType)EmbeddedConstants.GetInt32(16716), (Minolor.Infrastructure.Log.LoggedFor)EmbeddedConstants.GetInt32(16720));
                        return EmbeddedConstants.GetInt32(16724) != 0;
                    }
                    object[] failedEntry = new object[EmbeddedConstants.GetInt32(16732)];
                    failedEntry[EmbeddedConstants.GetInt32(16736)] = EmbeddedStrings.Get(18460);
                    failedEntry[EmbeddedConstants.GetInt32(16740)] = reply.Status;
                    failedEntry[EmbeddedConstants.GetInt32(16744)] = EmbeddedStrings.Get(18495);
                    failedEntry[EmbeddedConstants.GetInt32(16748)] = reply.RoundtripTime;
                    LogManager.Log((Minolor.Infrastructure.Log.LogSender)EmbeddedConstants.GetInt32(16728), string.Concat(failedEntry), (Minolor.Infrastructure.Log.LogType)EmbeddedConstants.GetInt32(16752), (Minolor.Infrastructure.Log.LoggedFor)EmbeddedConstants.GetInt32(16756));
                    // The status is compared as an int with one particular value; for that status
                    // the pause is skipped and the next attempt follows at once.
                    if ((int)reply.Status != EmbeddedConstants.GetInt32(16760))
                    {
                        System.Threading.Thread.Sleep(EmbeddedConstants.GetInt32(16764));
                    }
                }
                return EmbeddedConstants.GetInt32(16776) != 0;
            }
            catch (System.Threading.ThreadAbortException)
            {
                Program.HandleThreadException(EmbeddedConstants.GetInt32(16780) != 0);
                return EmbeddedConstants.GetInt32(16784) != 0;
            }
            catch (System.Exception ex)
            {
                LogManager.Log((Minolor.Infrastructure.Log.LogSender)EmbeddedConstants.GetInt32(16788), string.Concat(EmbeddedStrings.Get(18514), ex.Message), (Minolor.Infrastructure.Log.LogType)EmbeddedConstants.GetInt32(16792), (Minolor.Infrastructure.Log.LoggedFor)EmbeddedConstants.GetInt32(16796));
                return EmbeddedConstants.GetInt32(16800) != 0;
            }
        }
        /// <summary>
        /// Cleans up the host the same way K does, logs the host and port, resolves the name and
        /// hands the first address to ConnectTcp. Null input, an abort and any other exception
        /// return fixed booleans, and the general case is logged with its message first.
        /// </summary>
        public bool FO(string host, int port)
        {
            try
            {
                if (host == null)
                {
                    return EmbeddedConstants.GetInt32(16804) != 0;
                }
                host = host.Replace(EmbeddedStrings.Get(18687), "").Replace(EmbeddedStrings.Get(18698), "").Replace(EmbeddedStrings.Get(18701), "");
                object[] entry = new object[EmbeddedConstants.GetInt32(16812)];
                entry[EmbeddedConstants.GetInt32(16816)] = EmbeddedStrings.Get(18714);
                entry[EmbeddedConstants.GetInt32(16820)] = host;
                entry[EmbeddedConstants.GetInt32(16824)] = EmbeddedStrings.Get(2477);
                entry[EmbeddedConstants.GetInt32(16828)] = port;
                LogManager.Log((Minolor.Infrastructure.Log.LogSender)EmbeddedConstants.GetInt32(16808), string.Concat(entry), (Minolor.Infrastructure.Log.LogType)EmbeddedConstants.GetInt32(16832), (Minolor.Infrastructure.Log.LoggedFor)EmbeddedConstants.GetInt32(16836));
                return ConnectTcp(System.Net.Dns.GetHostEntry(host).AddressList[EmbeddedConstants.GetInt32(16840)], port);
            }
            catch (System.Threading.ThreadAbortException)
            {
                return EmbeddedConstants.GetInt32(16844) != 0;
            }
            catch (System.Exception ex)
            {
                LogManager.Log((Minolor.Infrastructure.Log.LogSender)EmbeddedConstants.GetInt32(16848), string.Concat(EmbeddedStrings.Get(18747), ex.Message), (Minolor.Infrastructure.Log.LogType)EmbeddedConstants.GetInt32(16852), (Minolor.Infrastructure.Log.LoggedFor)EmbeddedConstants.GetInt32(16856));
                return EmbeddedConstants.GetInt32(16860) != 0;
            }
        }
        /// <summary>
        /// Probes address:port with a fixed number of connect attempts. Each attempt uses a new
        /// TcpClient and connects on a separate thread, so the wait can be capped by a join timeout
        /// instead of by the socket's own connect timeout.
        /// </summary>
        private static bool ConnectTcp(System.Net.IPAddress address, int port)
        {
            NetworkTest.TcpTarget target = new NetworkTest.TcpTarget();
            target.Address = address;
            target.Port = port;
            try
            {
                object[] entry = new object[EmbeddedConstants.GetInt32(16868)];
                entry[EmbeddedConstants.GetInt32(16872)] = EmbeddedStrings.Get(18714);
                entry[EmbeddedConstants.GetInt32(16876)] = target.Address;
                entry[EmbeddedConstants.GetInt32(16880)] = EmbeddedStrings.Get(2477);
                entry[EmbeddedConstants.GetInt32(16884)] = target.Port;
                LogManager.Log((Minolor.Infrastructure.Log.LogSender)EmbeddedConstants.GetInt32(16864), string.Concat(entry), (Minolor.Infrastructure.Log.LogType)EmbeddedConstants.GetInt32(16888), (Minolor.Infrastructure.Log.LoggedFor)EmbeddedConstants.GetInt32(16892));
                for (int attempt = EmbeddedConstants.GetInt32(16896); attempt < EmbeddedConstants.GetInt32(16944); attempt += EmbeddedConstants.GetInt32(16940))
                {
                    // A new ConnectAttempt and TcpClient are made for each try, because a client
                    // is closed in the finally block at the end of every attempt.
                    NetworkTest.ConnectAttempt connectAttempt = new NetworkTest.ConnectAttempt();
                    connectAttempt.Target = target;
                    connectAttempt.Client = new System.Net.Sockets.TcpClient();
                    try
                    {
                        System.DateTime startTime = System.DateTime.Now;
                        System.Threading.Thread connectThread = ThreadManager.NewThread(new System.Threading.ThreadStart(connectAttempt.Run), null);
                        connectThread.Start();
                        // Join waits at most the given number of milliseconds. Connected is read
                        // once the join ends, whether or not the connect thread has finished.
                        connectThread.Join(EmbeddedConstants.GetInt32(16900));
                        System.TimeSpan elapsed = System.DateTime.Now - startTime;
                        int elapsedMilliseconds = (int)elapsed.TotalMilliseconds;
                        // On success the method returns true, but the finally block still closes
                        // the client. The connection only serves as a probe and is never kept.
                        if (connectAttempt.Client.Connected)
                        {
                            LogManager.Log((Minolor.Infrastructure.Log.LogSender)EmbeddedConstants.GetInt32(16904), string.Concat(EmbeddedStrings.Get(18768), elapsedMilliseconds), (Minolor.Infrastructure.Log.LogType)EmbeddedConstants.GetInt32(16908), (Minolor.Infrastructure.Log.LoggedFor)EmbeddedConstants.GetInt32(16912));
                            return EmbeddedConstants.GetInt32(16916) != 0;
                        }
                        LogManager.Log((Minolor.Infrastructure.Log.LogSender)EmbeddedConstants.GetInt32(16920), EmbeddedStrings.Get(18835), (Minolor.Infrastructure.Log.LogType)EmbeddedConstants.GetInt32(16924), (Minolor.Infrastructure.Log.LoggedFor)EmbeddedConstants.GetInt32(16928));
                        // A failed attempt that ended early sleeps a constant minus its elapsed
                        // time, which pads short failures so the attempts are spread out in time.
                        if (elapsedMilliseconds < EmbeddedConstants.GetInt32(16932))
                        {
                            System.Threading.Thread.Sleep(EmbeddedConstants.GetInt32(16936) - elapsedMilliseconds);
                        }
                    }
                    finally
                    {
                        if (connectAttempt.Client != null)
                        {
                            connectAttempt.Client.Close();
                        }
                    }
                }
                return EmbeddedConstants.GetInt32(16948) != 0;
            }
            catch (System.Threading.ThreadAbortException)
            {
                return EmbeddedConstants.GetInt32(16952) != 0;
            }
            catch (System.Exception ex)
            {
                LogManager.Log((Minolor.Infrastructure.Log.LogSender)EmbeddedConstants.GetInt32(16956), string.Concat(EmbeddedStrings.Get(18747), ex.Message), (Minolor.Infrastructure.Log.LogType)EmbeddedConstants.GetInt32(16960), (Minolor.Infrastructure.Log.LoggedFor)EmbeddedConstants.GetInt32(16964));
                return EmbeddedConstants.GetInt32(16968) != 0;
            }
        }
        /// <summary>
        /// Shared by the worker thread and the UI thread. The worker sets each Passed flag and then
        /// invokes the matching Show method, which reads that flag, so each flag must be written
        /// before its Show call.
        /// </summary>
        private sealed class DialogState
        {
            public Minolor.NetworkTestDialog Dialog;
            public bool PingPassed;
            public bool PortalPassed;
            public bool FirstPortPassed;
            public bool SecondPortPassed;
            public bool ThirdPortPassed;
            public NetworkTest.TestWorker Worker;
            public DialogState()
            {
            }
            /// <summary>
            /// Runs through Program.Invoke on the main form. ShowDialog is modal, so the result
            /// checks after it run only once the dialog closes. One result aborts the worker
            /// thread; another starts a process with a localized target.
            /// </summary>
            internal void OpenDialog()
            {
                Dialog = new Minolor.NetworkTestDialog(Program.Lang(EmbeddedStrings.Get(9338)), Program.Lang(EmbeddedStrings.Get(18429)));
                Dialog.progressBar1.Maximum = EmbeddedConstants.GetInt32(51256);
                Dialog.DialogResult = (System.Windows.Forms.DialogResult)EmbeddedConstants.GetInt32(51260);
                System.Windows.Forms.DialogResult result = Dialog.ShowDialog();
                if ((int)result == EmbeddedConstants.GetInt32(51264))
                {
                    LogManager.Log((Minolor.Infrastructure.Log.LogSender)EmbeddedConstants.GetInt32(51272), EmbeddedStrings.Get(53515), (Minolor.Infrastructure.Log.LogType)EmbeddedConstants.GetInt32(51276), (Minolor.Infrastructure.Log.LoggedFor)EmbeddedConstants.GetInt32(51280));

                    // Abort raises a ThreadAbortException inside TestWorker.Run, which hands it to
                    // Program.HandleThreadException. The null check covers a worker whose thread
                    // reference was never set.
                    if (Worker.WorkerThread != null)
                    {
                        Worker.WorkerThread.Abort();
                    }
                }
                else if ((int)result == EmbeddedConstants.GetInt32(51268))
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Program.Lang(EmbeddedStrings.Get(18230))));
                }
            }
            /// <summary>
            /// The arrow image follows Program.rtl, so it points along the reading direction toward
            /// the first check.
            /// </summary>
            internal void MarkPingStarted()
            {
                Dialog.pictureBox1.Image = (!Program.rtl) ? Minolor.Properties.Resources.right : Minolor.Properties.Resources.left;
            }
            /// <summary>
            /// Each Show method follows the same chain: it puts the on or off icon for its own
            /// check in the current picture box, moves the progress bar forward by a constant, and
            /// puts an arrow in the next box, going from pictureBox1 to pictureBox5.
            /// </summary>
            internal void ShowPingResult()
            {
                Dialog.pictureBox1.Image = (!PingPassed) ? Minolor.Properties.Resources.internet_off : Minolor.Properties.Resources.internet_on;
                // The bar is read, increased and written back. If the total of the increments goes
                // past the bar's Maximum, the Value setter throws ArgumentOutOfRangeException.
                System.Windows.Forms.ProgressBar progressBar1 = Dialog.progressBar1;
                int progressValue = progressBar1.Value;
                progressBar1.Value = progressValue + EmbeddedConstants.GetInt32(51284);
                Dialog.pictureBox2.Image = Program.rtl ? Minolor.Properties.Resources.left : Minolor.Properties.Resources.right;
            }
            internal void ShowPortalResult()
            {
                Dialog.pictureBox2.Image = (!PortalPassed) ? Minolor.Properties.Resources.portal_off : Minolor.Properties.Resources.portal_on;
                System.Windows.Forms.ProgressBar progressBar1 = Dialog.progressBar1;
                int progressValue = progressBar1.Value;
                progressBar1.Value = progressValue + EmbeddedConstants.GetInt32(51288);
                Dialog.pictureBox3.Image = Program.rtl ? Minolor.Properties.Resources.left : Minolor.Properties.Resources.right;
            }
            internal void ShowFirstPortResult()
            {
                Dialog.pictureBox3.Image = (!FirstPortPassed) ? Minolor.Properties.Resources.signal_off : Minolor.Properties.Resources.signal_on;
                System.Windows.Forms.ProgressBar progressBar1 = Dialog.progressBar1;
                int progressValue = progressBar1.Value;
                progressBar1.Value = progressValue + EmbeddedConstants.GetInt32(51292);
                Dialog.pictureBox4.Image = Program.rtl ? Minolor.Properties.Resources.left : Minolor.Properties.Resources.right;
            }
            internal void ShowSecondPortResult()
            {
                Dialog.pictureBox4.Image = (!SecondPortPassed) ? Minolor.Properties.Resources.up_off : Minolor.Properties.Resources.up_on;
                System.Windows.Forms.ProgressBar progressBar1 = Dialog.progressBar1;
                int progressValue = progressBar1.Value;
                progressBar1.Value = progressValue + EmbeddedConstants.GetInt32(51296);
                Dialog.pictureBox5.Image = Program.rtl ? Minolor.Properties.Resources.left : Minolor.Properties.Resources.right;
            }
            /// <summary>
            /// The last step draws no further arrow. Instead it sets the visibility of the Yes and
            /// No buttons and the label, and it changes the label text only when JT.OA is false.
            /// </summary>
            internal void ShowFinalResult()
            {
                Dialog.pictureBox5.Image = (!ThirdPortPassed) ? Minolor.Properties.Resources.up_off : Minolor.Properties.Resources.up_on;
                System.Windows.Forms.ProgressBar progressBar1 = Dialog.progressBar1;
                int progressValue = progressBar1.Value;
                progressBar1.Value = progressValue + EmbeddedConstants.GetInt32(51300);
                Dialog.YesButton.Visible = EmbeddedConstants.GetInt32(51304) != 0;
                Dialog.noButton.Visible = EmbeddedConstants.GetInt32(51308) != 0;
                if (!JT.OA)
                {
                    Dialog.labeltext.Text = Program.Lang(EmbeddedStrings.Get(53574));
                }
                Dialog.labeltext.Visible = EmbeddedConstants.GetInt32(51312) != 0;
            }
        }

        /// <summary>
        /// Carries the worker thread that J starts and the NetworkTest that owns it. Its Run method
        /// performs the checks in a fixed order.
        /// </summary>
        private sealed class TestWorker
        {
            public System.Threading.Thread WorkerThread;
            public NetworkTest Owner;
            public TestWorker()
            {
            }

            /// <summary>
            /// Thread Method
            /// </summary>
            internal void Run()
            {
                try
                {
                    // DialogState links the worker and the dialog; setting Worker lets OpenDialog
                    // abort this thread.
                    NetworkTest.DialogState state = new NetworkTest.DialogState();
                    state.Worker = this;
                    Program.Invoke(Program.mainForm, new System.Windows.Forms.MethodInvoker(state.OpenDialog));

                    // This loop polls until the dialog object exists and its window handle has
                    // been created, so the Program.Invoke calls on state.Dialog below always
                    // target a live window.
                    while (state.Dialog == null || !state.Dialog.IsHandleCreated)
                    {
                        System.Threading.Thread.Sleep(EmbeddedConstants.GetInt32(51316));
                    }
                    Program.Invoke(state.Dialog, new System.Windows.Forms.MethodInvoker(state.MarkPingStarted));
                    // Each check runs on this worker thread and blocks it; only the icon and
                    // progress update that follows it is sent to the dialog's thread.
                    state.PingPassed = Owner.K(EmbeddedStrings.Get(53605));
                    Program.Invoke(state.Dialog, new System.Windows.Forms.MethodInvoker(state.ShowPingResult));
                    // The portal host is the configured portal address plus an embedded suffix. FO
                    // strips its three substrings from it before resolving.
                    string hostPort = string.Concat(Program.client.RequestConfiguration.portalAddress, EmbeddedStrings.Get(30339));
                    state.PortalPassed = Owner.FO(hostPort, EmbeddedConstants.GetInt32(51320));
                    Program.Invoke(state.Dialog, new System.Windows.Forms.MethodInvoker(state.ShowPortalResult));
                    // The first and second port checks use the same host with different ports, and
                    // the third uses another host.
                    state.FirstPortPassed = Owner.FO(EmbeddedStrings.Get(53620), EmbeddedConstants.GetInt32(51324));
                    Program.Invoke(state.Dialog, new System.Windows.Forms.MethodInvoker(state.ShowFirstPortResult));
                    state.SecondPortPassed = Owner.FO(EmbeddedStrings.Get(53620), EmbeddedConstants.GetInt32(51328));
                    Program.Invoke(state.Dialog, new System.Windows.Forms.MethodInvoker(state.ShowSecondPortResult));
                    state.ThirdPortPassed = Owner.FO(EmbeddedStrings.Get(53665), EmbeddedConstants.GetInt32(51332));
                    Program.Invoke(state.Dialog, new System.Windows.Forms.MethodInvoker(state.ShowFinalResult));
                }
                catch (System.Threading.ThreadAbortException)
                {
                    // An abort, such as the one OpenDialog requests, ends the remaining checks,
                    // and any dialog updates still pending are not sent.
                    Program.HandleThreadException(EmbeddedConstants.GetInt32(51336) != 0);
                }
                catch (System.Exception ex)
                {
                    Program.HandleException(ex);
                }
            }
        }
        /// <summary>
        /// Shared by G and ProgressTicker. Duration is both G's loop bound and the divisor for
        /// progress, and Dialog is the window that Open shows and CloseDialog closes.
        /// </summary>
        private sealed class ProgressState
        {
            public Minolor.ProgressDialog Dialog;
            public int Duration;
            public ProgressState()
            {
            }

            /// <summary>
            /// Runs on the thread started in G and blocks that thread until CloseDialog closes the
            /// dialog.
            /// </summary>
            internal void Open()
            {
                Dialog.ShowDialog();
            }
            internal void CloseDialog()
            {
                try
                {
                    Dialog.Close();
                }
                catch (System.Threading.ThreadAbortException)
                {
                    Program.HandleThreadException(EmbeddedConstants.GetInt32(51340) != 0);
                }
                catch (System.Exception ex)
                {
                    Program.HandleException(ex);
                }
            }
        }
        /// <summary>
        /// Stores the start time and the shared state so that each UpdateProgress call can work out
        /// the progress from the wall clock alone, without a counter.
        /// </summary>
        private sealed class ProgressTicker
        {
            public System.DateTime Start;
            public NetworkTest.ProgressState State;
            public ProgressTicker()
            {
            }

            internal void UpdateProgress()
            {
                try
                {
                    System.TimeSpan ts = System.DateTime.Now - Start;
                    // Progress is the elapsed time times a scale, divided by Duration. For
                    // example, 2500 ms out of a Duration of 10000 gives a quarter of the scale.
                    double num = ts.TotalMilliseconds * EmbeddedConstants.GetDouble(51344) / State.Duration;
                    System.Windows.Forms.ProgressBar progressBar1 = State.Dialog.progressBar1;
                    // Results above the limit are clamped to a fixed value, and values inside it
                    // are truncated to int, which keeps the progress bar within its range even
                    // when the loop runs past Duration.
                    progressBar1.Value = (!(num <= EmbeddedConstants.GetDouble(51352))) ? EmbeddedConstants.GetInt32(51360) : ((int)num);
                }
                catch (System.Threading.ThreadAbortException)
                {
                    Program.HandleThreadException(EmbeddedConstants.GetInt32(51364) != 0);
                }
                catch (System.Exception ex)
                {
                    Program.HandleException(ex);
                }
            }
        }
        /// <summary>
        /// The work of one connect attempt on its own thread, so that ConnectTcp can stop waiting
        /// through Join. The caller reads Client.Connected to learn the result.
        /// </summary>
        private sealed class ConnectAttempt
        {
            public System.Net.Sockets.TcpClient Client;
            public NetworkTest.TcpTarget Target;
            public ConnectAttempt()
            {
            }

            /// <summary>
            /// Thread Method.
            /// </summary>
            internal void Run()
            {
                try
                {
                    // Connect blocks this thread until it succeeds or fails. A failure is logged
                    // here and reaches the caller only as Connected being false.
                    Client.Connect(Target.Address, Target.Port);
                }
                catch (System.Threading.ThreadAbortException)
                {
                }
                catch (System.Exception ex)
                {
                    LogManager.Log((Minolor.Infrastructure.Log.LogSender)EmbeddedConstants.GetInt32(51368), string.Concat(EmbeddedStrings.Get(18747), ex.Message), (Minolor.Infrastructure.Log.LogType)EmbeddedConstants.GetInt32(51372), (Minolor.Infrastructure.Log.LoggedFor)EmbeddedConstants.GetInt32(51376));
                }
            }
        }
        /// <summary>
        /// Address and port for one ConnectTcp call, shared by every ConnectAttempt made during
        /// that call.
        /// </summary>
        private sealed class TcpTarget
        {
            public System.Net.IPAddress Address;
            public int Port;
            public TcpTarget()
            {
            }
        }
    }
}
