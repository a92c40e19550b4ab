namespace A
{
    internal class VZ
    {
        /// <summary>
        /// Ping Object Responsible for ICMP ping.
        /// </summary>
        System.Net.NetworkInformation.Ping pinger = new System.Net.NetworkInformation.Ping();
        public VZ()
        {
        }
        /// <summary>
        /// Test Network Performance.
        /// </summary>
        public void J()
        {
            try
            {
                // The WorkerThread set here is replaced by the created thread on the next line
                // before it starts.
                VZ.TestWorker worker = new VZ.TestWorker() { Owner = this, WorkerThread = PNU.H };
                // WorkerThread is stored before the thread starts so that DialogState.OpenDialog
                // can reach it and stop the test when the dialog returns the cancel result.
                worker.WorkerThread = DCO.J(new System.Threading.ThreadStart(worker.Run), GGU.H);
                CCO.G(worker.WorkerThread);
            }
            catch (System.Threading.ThreadAbortException)
            {
                ZW.SA(GH.G(16416) != 0);
            }
            catch (System.Exception ex)
            {
                ZW.KA(ex);
            }
        }
        public void G(string host)
        {
            VZ.ProgressState progress = new VZ.ProgressState();
            progress.Duration = GH.G(16420);
            long roundTrip = GH.G(16424);
            long jitter = GH.G(16428);
            float loss = GH.FO(16432);
            string address = UCA.J();
            WOO.J((Minolor.Infrastructure.Log.LogSender)GH.G(16436), QY.J(JH.J(18375), address), (Minolor.Infrastructure.Log.LogType)GH.G(16440), (Minolor.Infrastructure.Log.LoggedFor)GH.G(16444));
            host = AN.J(host, JH.J(5077), ZW.JA(JH.J(18388)));
            progress.Dialog = ACA.J(host, ZW.JA(JH.J(18429)));
            OCA.J(progress.Dialog.progressBar1, GH.G(16448));
            MAO.J(new System.Threading.ThreadStart(progress.Open), GGU.H);
            try
            {
                VZ.ProgressTicker ticker = new VZ.ProgressTicker();
                ticker.State = progress;
                ticker.Start = OY.J();
                long previousRoundTrip = GH.G(16452);
                int pingCount = GH.G(16456);
                System.TimeSpan elapsed = NCO.J(OY.J(), ticker.Start);
                // The test runs for a fixed time rather than a fixed number of pings. Elapsed is
                // recomputed at the end of each pass, so the last ping can run past Duration.
                while (GUA.J(ref elapsed) < ticker.State.Duration)
                {
                    System.Net.NetworkInformation.PingReply reply;
                    try
                    {
                        reply = FCA.J(pinger, address, GH.G(16460));
                        if (XUA.J(reply) != System.Net.NetworkInformation.IPStatus.Success)
                        {
                            // A failed reply and an exception from the ping both add the same kind
                            // of increment to loss. Both also count toward pingCount, so loss is
                            // later scaled against every attempt.
                            object[] failedEntry = UKU.H(GH.G(16468));
                            failedEntry[GH.G(16472)] = JH.J(18460);
                            failedEntry[GH.G(16476)] = XUA.J(reply);
                            failedEntry[GH.G(16480)] = JH.J(18495);
                            failedEntry[GH.G(16484)] = NUA.J(reply);
                            WOO.J((Minolor.Infrastructure.Log.LogSender)GH.G(16464), JUA.J(failedEntry), (Minolor.Infrastructure.Log.LogType)GH.G(16488), (Minolor.Infrastructure.Log.LoggedFor)GH.G(16492));
                            loss += GH.FO(16496);
                        }
                        else
                        {
                            object[] successEntry = UKU.H(GH.G(16504));
                            successEntry[GH.G(16508)] = JH.J(18460);
                            successEntry[GH.G(16512)] = XUA.J(reply);
                            successEntry[GH.G(16516)] = JH.J(18495);
                            successEntry[GH.G(16520)] = NUA.J(reply);
                            WOO.J((Minolor.Infrastructure.Log.LogSender)GH.G(16500), JUA.J(successEntry), (Minolor.Infrastructure.Log.LogType)GH.G(16524), (Minolor.Infrastructure.Log.LoggedFor)GH.G(16528));
                            roundTrip = SUA.J(roundTrip, NUA.J(reply));
                            // previousRoundTrip still holds its start value until the first
                            // successful reply, so that reply adds no jitter. It is only updated
                            // on success, so jitter compares consecutive successful replies and
                            // skips failed ones in between.
                            if (previousRoundTrip != GH.G(16532))
                            {
                                jitter = SUA.J(jitter, YUA.J(NUA.J(reply) - previousRoundTrip));
                            }
                            previousRoundTrip = NUA.J(reply);
                        }
                    }
                    catch (System.Threading.ThreadAbortException)
                    {
                        ZW.SA(GH.G(16536) != 0);
                    }
                    catch (System.Exception ex)
                    {
                        WOO.J((Minolor.Infrastructure.Log.LogSender)GH.G(16540), QY.J(JH.J(18514), ZAO.J(ex)), (Minolor.Infrastructure.Log.LogType)GH.G(16544), (Minolor.Infrastructure.Log.LoggedFor)GH.G(16548));
                        loss += GH.FO(16552);
                    }
                    // The progress bar belongs to the UI thread, so the update is invoked on the
                    // dialog instead of being set from this loop.
                    ZW.IA(ticker.State.Dialog, new System.Windows.Forms.MethodInvoker(ticker.UpdateProgress));
                    KUA.J(GH.G(16556));
                    // pingCount goes up on every pass, whether the ping succeeded, failed or
                    // threw. It is the divisor used at line 103.
                    pingCount += GH.G(16560);
                    elapsed = NCO.J(OY.J(), ticker.Start);
                }
                // Loss is turned into a ratio of the failure total over every pass counted in
                // pingCount, then compared with the threshold below.
                loss *= GH.FO(16564) / pingCount;
                object[] summary = UKU.H(GH.G(16572));
                summary[GH.G(16576)] = JH.J(18545);
                summary[GH.G(16580)] = roundTrip;
                summary[GH.G(16584)] = JH.J(18596);
                summary[GH.G(16588)] = loss;
                summary[GH.G(16592)] = JH.J(18615);
                summary[GH.G(16596)] = jitter;
                WOO.J((Minolor.Infrastructure.Log.LogSender)GH.G(16568), JUA.J(summary), (Minolor.Infrastructure.Log.LogType)GH.G(16600), (Minolor.Infrastructure.Log.LoggedFor)GH.G(16604));
                // High loss starts the full multi-step test with its own dialog. Otherwise only
                // one TCP check is made against the pinged address.
                if (loss > GH.FO(16608))
                {
                    J();
                }
                else
                {
                    FO(address, GH.G(16612));
                    VUA.J(ZW.JA(JH.J(18640)));
                }
                // The progress dialog is closed after either branch. It is not closed if an
                // exception above skips to the catch blocks.
                ZW.IA(ticker.State.Dialog, new System.Windows.Forms.MethodInvoker(ticker.State.CloseDialog));
            }
            catch (System.Threading.ThreadAbortException)
            {
                ZW.SA(GH.G(16616) != 0);
            }
            catch (System.Exception ex)
            {
                ZW.KA(ex);
            }
        }
        public bool K(string host)
        {
            try
            {
                if (host == null)
                {
                    return GH.G(16620) != 0;
                }
                // Three substrings are stripped from host before DNS resolution. FO applies the
                // same stripping, so both resolve the same name.
                host = YAO.J(YAO.J(YAO.J(host, JH.J(18687), ""), JH.J(18698), ""), JH.J(18701), "");
                WOO.J((Minolor.Infrastructure.Log.LogSender)GH.G(16624), QY.J(JH.J(18375), host), (Minolor.Infrastructure.Log.LogType)GH.G(16628), (Minolor.Infrastructure.Log.LoggedFor)GH.G(16632));
                System.Net.IPHostEntry entry = DCA.J(host);
                // Only one entry of the resolved address list is pinged; other addresses of the
                // host are never tried.
                return PingAddress(CCA.J(entry)[GH.G(16636)]);
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                WOO.J((Minolor.Infrastructure.Log.LogSender)GH.G(16640), QY.J(JH.J(18514), ZAO.J(ex)), (Minolor.Infrastructure.Log.LogType)GH.G(16644), (Minolor.Infrastructure.Log.LoggedFor)GH.G(16648));
                return GH.G(16652) != 0;
            }
            catch (System.Exception ex)
            {
                WOO.J((Minolor.Infrastructure.Log.LogSender)GH.G(16656), QY.J(JH.J(18514), ZAO.J(ex)), (Minolor.Infrastructure.Log.LogType)GH.G(16660), (Minolor.Infrastructure.Log.LoggedFor)GH.G(16664));
                return GH.G(16668) != 0;
            }
        }
        private bool PingAddress(System.Net.IPAddress address)
        {
            try
            {
                WOO.J((Minolor.Infrastructure.Log.LogSender)GH.G(16672), EOO.J(JH.J(18375), address), (Minolor.Infrastructure.Log.LogType)GH.G(16676), (Minolor.Infrastructure.Log.LoggedFor)GH.G(16680));
                // The loop stops at the first successful reply. It returns false only after every
                // attempt has failed.
                for (int attempt = GH.G(16684); attempt < GH.G(16772); attempt += GH.G(16768))
                {
                    System.Net.NetworkInformation.PingReply reply = LCA.J(pinger, address, GH.G(16688));
                    if (XUA.J(reply) == System.Net.NetworkInformation.IPStatus.Success)
                    {
                        object[] successEntry = UKU.H(GH.G(16696));
                        successEntry[GH.G(16700)] = JH.J(18460);
                        successEntry[GH.G(16704)] = XUA.J(reply);
                        successEntry[GH.G(16708)] = JH.J(18495);
                        successEntry[GH.G(16712)] = NUA.J(reply);
                        WOO.J((Minolor.Infrastructure.Log.LogSender)GH.G(16692), JUA.J(successEntry), (Minolor.Infrastructure.Log.LogType)GH.G(16716), (Minolor.Infrastructure.Log.LoggedFor)GH.G(16720));
                        return GH.G(16724) != 0;
                    }
                    object[] failedEntry = UKU.H(GH.G(16732));
                    failedEntry[GH.G(16736)] = JH.J(18460);
                    failedEntry[GH.G(16740)] = XUA.J(reply);
                    failedEntry[GH.G(16744)] = JH.J(18495);
                    failedEntry[GH.G(16748)] = NUA.J(reply);
                    WOO.J((Minolor.Infrastructure.Log.LogSender)GH.G(16728), JUA.J(failedEntry), (Minolor.Infrastructure.Log.LogType)GH.G(16752), (Minolor.Infrastructure.Log.LoggedFor)GH.G(16756));
                    // The pause before the next attempt is skipped for one specific status value,
                    // so that failure is retried at once.
                    if ((int)XUA.J(reply) != GH.G(16760))
                    {
                        KUA.J(GH.G(16764));
                    }
                }
                return GH.G(16776) != 0;
            }
            catch (System.Threading.ThreadAbortException)
            {
                ZW.SA(GH.G(16780) != 0);
                return GH.G(16784) != 0;
            }
            catch (System.Exception ex)
            {
                WOO.J((Minolor.Infrastructure.Log.LogSender)GH.G(16788), QY.J(JH.J(18514), ZAO.J(ex)), (Minolor.Infrastructure.Log.LogType)GH.G(16792), (Minolor.Infrastructure.Log.LoggedFor)GH.G(16796));
                return GH.G(16800) != 0;
            }
        }
        public bool FO(string host, int port)
        {
            try
            {
                if (host == null)
                {
                    return GH.G(16804) != 0;
                }
                host = YAO.J(YAO.J(YAO.J(host, JH.J(18687), ""), JH.J(18698), ""), JH.J(18701), "");
                object[] entry = UKU.H(GH.G(16812));
                entry[GH.G(16816)] = JH.J(18714);
                entry[GH.G(16820)] = host;
                entry[GH.G(16824)] = JH.J(2477);
                entry[GH.G(16828)] = port;
                WOO.J((Minolor.Infrastructure.Log.LogSender)GH.G(16808), JUA.J(entry), (Minolor.Infrastructure.Log.LogType)GH.G(16832), (Minolor.Infrastructure.Log.LoggedFor)GH.G(16836));
                // Like K, this connects to a single entry of the resolved address list.
                return ConnectTcp(CCA.J(DCA.J(host))[GH.G(16840)], port);
            }
            catch (System.Threading.ThreadAbortException)
            {
                return GH.G(16844) != 0;
            }
            catch (System.Exception ex)
            {
                WOO.J((Minolor.Infrastructure.Log.LogSender)GH.G(16848), QY.J(JH.J(18747), ZAO.J(ex)), (Minolor.Infrastructure.Log.LogType)GH.G(16852), (Minolor.Infrastructure.Log.LoggedFor)GH.G(16856));
                return GH.G(16860) != 0;
            }
        }
        private static bool ConnectTcp(System.Net.IPAddress address, int port)
        {
            VZ.TcpTarget target = new VZ.TcpTarget();
            target.Address = address;
            target.Port = port;
            try
            {
                object[] entry = UKU.H(GH.G(16868));
                entry[GH.G(16872)] = JH.J(18714);
                entry[GH.G(16876)] = target.Address;
                entry[GH.G(16880)] = JH.J(2477);
                entry[GH.G(16884)] = target.Port;
                WOO.J((Minolor.Infrastructure.Log.LogSender)GH.G(16864), JUA.J(entry), (Minolor.Infrastructure.Log.LogType)GH.G(16888), (Minolor.Infrastructure.Log.LoggedFor)GH.G(16892));
                for (int attempt = GH.G(16896); attempt < GH.G(16944); attempt += GH.G(16940))
                {
                    // A new client is made for every attempt. The finally block disposes it even
                    // when the attempt returns true.
                    VZ.ConnectAttempt connectAttempt = new VZ.ConnectAttempt();
                    connectAttempt.Target = target;
                    connectAttempt.Client = QCA.J();
                    try
                    {
                        System.DateTime startTime = OY.J();
                        // The connect runs on its own thread and is joined with a timeout, so a
                        // connect that hangs cannot hold this loop longer than that wait. The
                        // thread can still be running when the client is checked and disposed.
                        System.Threading.Thread connectThread = DCO.J(new System.Threading.ThreadStart(connectAttempt.Run), GGU.H);
                        CCO.G(connectThread);
                        UCO.J(connectThread, GH.G(16900));
                        System.TimeSpan elapsed = NCO.J(OY.J(), startTime);
                        int elapsedMilliseconds = (int)MCA.J(ref elapsed);
                        // Success is judged from the client's state after the join, not from the
                        // connect thread's result. A connect that finishes after the timeout
                        // counts as a failure.
                        if (RCA.J(connectAttempt.Client))
                        {
                            WOO.J((Minolor.Infrastructure.Log.LogSender)GH.G(16904), EOO.J(JH.J(18768), elapsedMilliseconds), (Minolor.Infrastructure.Log.LogType)GH.G(16908), (Minolor.Infrastructure.Log.LoggedFor)GH.G(16912));
                            return GH.G(16916) != 0;
                        }
                        WOO.J((Minolor.Infrastructure.Log.LogSender)GH.G(16920), JH.J(18835), (Minolor.Infrastructure.Log.LogType)GH.G(16924), (Minolor.Infrastructure.Log.LoggedFor)GH.G(16928));
                        // Each failed attempt is padded to a minimum interval. The remaining time
                        // is slept, so fast refusals are not retried back to back.
                        if (elapsedMilliseconds < GH.G(16932))
                        {
                            KUA.J(GH.G(16936) - elapsedMilliseconds);
                        }
                    }
                    finally
                    {
                        // The client can be null if creating it failed.
                        if (connectAttempt.Client != null)
                        {
                            AV.J(connectAttempt.Client);
                        }
                    }
                }
                return GH.G(16948) != 0;
            }
            catch (System.Threading.ThreadAbortException)
            {
                return GH.G(16952) != 0;
            }
            catch (System.Exception ex)
            {
                WOO.J((Minolor.Infrastructure.Log.LogSender)GH.G(16956), QY.J(JH.J(18747), ZAO.J(ex)), (Minolor.Infrastructure.Log.LogType)GH.G(16960), (Minolor.Infrastructure.Log.LoggedFor)GH.G(16964));
                return GH.G(16968) != 0;
            }
        }
        /// <summary>
        /// This is shared state between the test thread and the UI thread. The worker writes a
        /// Passed flag, then invokes the matching Show method on the dialog, which only reads it.
        /// Each flag must be set before its invoke.
        /// </summary>
        private sealed class DialogState
        {
            public Minolor.NetworkTestDialog Dialog;
            public bool PingPassed;
            public bool PortalPassed;
            public bool FirstPortPassed;
            public bool SecondPortPassed;
            public bool ThirdPortPassed;
            public VZ.TestWorker Worker;
            public DialogState()
            {
            }
            internal void OpenDialog()
            {
                Dialog = AEU.J(ZW.JA(JH.J(9338)), ZW.JA(JH.J(18429)));
                OCA.J(Dialog.progressBar1, GH.G(51256));
                LY.K(Dialog, (System.Windows.Forms.DialogResult)GH.G(51260));
                System.Windows.Forms.DialogResult result = SK.G(Dialog);
                if ((int)result == GH.G(51264))
                {
                    DG.J((Minolor.Infrastructure.Log.LogSender)GH.G(51272), JH.J(53515), (Minolor.Infrastructure.Log.LogType)GH.G(51276), (Minolor.Infrastructure.Log.LoggedFor)GH.G(51280));

                    // Worker.WorkerThread is only read here. Cancelling before the thread is
                    // assigned skips the stop instead of failing.
                    if (Worker.WorkerThread != null)
                    {
                        OEU.J(Worker.WorkerThread);
                    }
                }
                else if ((int)result == GH.G(51268))
                {
                    SK.K(WNO.J(ZW.JA(JH.J(18230))));
                }
            }
            internal void MarkPingStarted()
            {
                NV.K(Dialog.pictureBox1, (!CG.J()) ? CEU.J() : UEU.J());
            }
            internal void ShowPingResult()
            {
                NV.K(Dialog.pictureBox1, (!PingPassed) ? LEU.J() : DEU.J());
                System.Windows.Forms.ProgressBar progressBar1 = Dialog.progressBar1;
                int progressValue = NGO.J(progressBar1);
                KGO.J(progressBar1, progressValue + GH.G(51284));
                NV.K(Dialog.pictureBox2, CG.J() ? UEU.J() : CEU.J());
            }
            internal void ShowPortalResult()
            {
                NV.K(Dialog.pictureBox2, (!PortalPassed) ? MEU.J() : REU.J());
                System.Windows.Forms.ProgressBar progressBar1 = Dialog.progressBar1;
                int progressValue = NGO.J(progressBar1);
                KGO.J(progressBar1, progressValue + GH.G(51288));
                NV.K(Dialog.pictureBox3, CG.J() ? UEU.J() : CEU.J());
            }
            internal void ShowFirstPortResult()
            {
                NV.K(Dialog.pictureBox3, (!FirstPortPassed) ? PEU.J() : QEU.J());
                System.Windows.Forms.ProgressBar progressBar1 = Dialog.progressBar1;
                int progressValue = NGO.J(progressBar1);
                KGO.J(progressBar1, progressValue + GH.G(51292));
                NV.K(Dialog.pictureBox4, CG.J() ? UEU.J() : CEU.J());
            }
            internal void ShowSecondPortResult()
            {
                NV.K(Dialog.pictureBox4, (!SecondPortPassed) ? TEU.J() : BEU.J());
                System.Windows.Forms.ProgressBar progressBar1 = Dialog.progressBar1;
                int progressValue = NGO.J(progressBar1);
                KGO.J(progressBar1, progressValue + GH.G(51296));
                NV.K(Dialog.pictureBox5, CG.J() ? UEU.J() : CEU.J());
            }
            /// <summary>
            /// The fifth picture box reflects ThirdPortPassed. This is the last step, so it also
            /// changes the buttons and the label instead of marking a next step.
            /// </summary>
            internal void ShowFinalResult()
            {
                NV.K(Dialog.pictureBox5, (!ThirdPortPassed) ? TEU.J() : BEU.J());
                System.Windows.Forms.ProgressBar progressBar1 = Dialog.progressBar1;
                int progressValue = NGO.J(progressBar1);
                KGO.J(progressBar1, progressValue + GH.G(51300));
                HG.G(Dialog.YesButton, GH.G(51304) != 0);
                HG.G(Dialog.noButton, GH.G(51308) != 0);
                if (!JT.OA)
                {
                    AG.J(Dialog.labeltext, ZW.JA(JH.J(53574)));
                }
                HG.G(Dialog.labeltext, GH.G(51312) != 0);
            }
        }

        private sealed class TestWorker
        {
            public System.Threading.Thread WorkerThread;
            public VZ Owner;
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
                    VZ.DialogState state = new VZ.DialogState();
                    state.Worker = this;
                    state.Dialog = WYU.H;
                    ZW.IA(CBO.J(), new System.Windows.Forms.MethodInvoker(state.OpenDialog));

                    // OpenDialog runs through an invoke and sets Dialog on the UI side, so this
                    // thread polls until the dialog exists and passes the check; every later
                    // invoke targets that dialog and needs it in place first.
                    while (state.Dialog == null || !RRA.G(state.Dialog))
                    {
                        KUA.J(GH.G(51316));
                    }
                    ZW.IA(state.Dialog, new System.Windows.Forms.MethodInvoker(state.MarkPingStarted));
                    // The steps below keep a fixed order. Each Show method sets the icon for its
                    // own step, advances the progress bar and marks the next picture box as
                    // running, so this order must match pictureBox1 to pictureBox5.
                    state.PingPassed = Owner.K(JH.J(53605));
                    ZW.IA(state.Dialog, new System.Windows.Forms.MethodInvoker(state.ShowPingResult));
                    string hostPort = HOO.J(VOO.J(), JH.J(30339));
                    state.PortalPassed = Owner.FO(hostPort, GH.G(51320));
                    ZW.IA(state.Dialog, new System.Windows.Forms.MethodInvoker(state.ShowPortalResult));
                    state.FirstPortPassed = Owner.FO(JH.J(53620), GH.G(51324));
                    ZW.IA(state.Dialog, new System.Windows.Forms.MethodInvoker(state.ShowFirstPortResult));
                    state.SecondPortPassed = Owner.FO(JH.J(53620), GH.G(51328));
                    ZW.IA(state.Dialog, new System.Windows.Forms.MethodInvoker(state.ShowSecondPortResult));
                    state.ThirdPortPassed = Owner.FO(JH.J(53665), GH.G(51332));
                    ZW.IA(state.Dialog, new System.Windows.Forms.MethodInvoker(state.ShowFinalResult));
                }
                catch (System.Threading.ThreadAbortException)
                {
                    ZW.SA(GH.G(51336) != 0);
                }
                catch (System.Exception ex)
                {
                    ZW.KA(ex);
                }
            }
        }
        private sealed class ProgressState
        {
            public Minolor.ProgressDialog Dialog;
            public int Duration;
            public ProgressState()
            {
            }

            internal void Open()
            {
                SK.G(Dialog);
            }
            internal void CloseDialog()
            {
                try
                {
                    DY.K(Dialog);
                }
                catch (System.Threading.ThreadAbortException)
                {
                    ZW.SA(GH.G(51340) != 0);
                }
                catch (System.Exception ex)
                {
                    ZW.KA(ex);
                }
            }
        }
        private sealed class ProgressTicker
        {
            public System.DateTime Start;
            public VZ.ProgressState State;
            public ProgressTicker()
            {
            }

            internal void UpdateProgress()
            {
                try
                {
                    System.TimeSpan ts = NCO.J(OY.J(), Start);
                    // This is elapsed time as a share of Duration, scaled to the bar. Past the
                    // cap, a fixed value is set instead of num, so the bar stays in range once the
                    // run overshoots Duration.
                    double num = GUA.J(ref ts) * GH.OO(51344) / State.Duration;
                    System.Windows.Forms.ProgressBar progressBar1 = State.Dialog.progressBar1;
                    KGO.J(progressBar1, (!(num <= GH.OO(51352))) ? GH.G(51360) : ((int)num));
                }
                catch (System.Threading.ThreadAbortException)
                {
                    ZW.SA(GH.G(51364) != 0);
                }
                catch (System.Exception ex)
                {
                    ZW.KA(ex);
                }
            }
        }
        private sealed class ConnectAttempt
        {
            public System.Net.Sockets.TcpClient Client;
            public VZ.TcpTarget Target;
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
                    // An abort ends the connect quietly. Other exceptions are only logged, and the
                    // caller sees them as a client that is not connected.
                    ZEU.J(Client, Target.Address, Target.Port);
                }
                catch (System.Threading.ThreadAbortException)
                {
                }
                catch (System.Exception ex)
                {
                    WOO.J((Minolor.Infrastructure.Log.LogSender)GH.G(51368), QY.J(JH.J(18747), ZAO.J(ex)), (Minolor.Infrastructure.Log.LogType)GH.G(51372), (Minolor.Infrastructure.Log.LoggedFor)GH.G(51376));
                }
            }
        }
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
