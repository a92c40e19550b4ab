/*
 * A System.Threading.Timer drives the watch. Start reads the host once from the portal session,
 * and each tick pings that host. The timer field is the shared state and is guarded by a lock on
 * the network helper, so start, stop and a failing tick never dispose it twice.
 */
using System;
using System.Threading;
using MinolorClient.Network;
using MinolorClient.VidyoPortalUserService;

namespace MinolorClient.ConnectionControler
{
    /// <summary>
    /// Watches the connection to the portal during a conference: every few seconds it pings the
    /// portal's host, and when the host stops answering it ends the watch and raises
    /// BandwidthMonitoringStopped on a timer thread.
    /// </summary>
    public class BandwidthMonitorAgent
    {
        /// <summary>
        /// The first tick comes 5000 ms after start and then every 5000 ms; each ping is given 1000
        /// ms.
        /// </summary>
        private const int Interval = 5000;
        private const int PingTimeout = 1000;

        private readonly VidyoClientAPI.VidyoClientAPI api;
        private readonly MinolorClientClass client;
        private readonly NetworkManager network = new NetworkManager();
        private Timer timer;

        public event EventHandler BandwidthMonitoringStarted;
        public event EventHandler BandwidthMonitoringStopped;

        public BandwidthMonitorAgent(VidyoClientAPI.VidyoClientAPI api, MinolorClientClass client)
        {
            this.api = api;
            this.client = client;
        }

        public void StartBandwidthMonitoring()
        {
            VidyoPortalUserServiceService portal = client.PortalService;
            // Without a portal session there is no host to ping, so nothing starts and no event is
            // raised.
            if (portal == null)
            {
                return;
            }
            string host = new UriBuilder(portal.Url).Host;
            lock (network)
            {
                // A repeated start returns here, so only one timer ticks and Started is raised
                // once.
                if (timer != null)
                {
                    return;
                }
                timer = new Timer(state => Check(host), null, Interval, Interval);
            }
            BandwidthMonitoringStarted?.Invoke(this, System.EventArgs.Empty);
        }

        public void StopBandwidthMonitoring()
        {
            lock (network)
            {
                if (timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }
            }
        }

        private void Check(string host)
        {
            if (network.Ping(host, PingTimeout))
            {
                return;
            }
            // Timer ticks can overlap, and a ping can fail after Stop. Only the first caller that
            // finds the timer set disposes it and raises Stopped.
            lock (network)
            {
                if (timer == null)
                {
                    return;
                }
                timer.Dispose();
                timer = null;
            }
            BandwidthMonitoringStopped?.Invoke(this, System.EventArgs.Empty);
        }
    }
}
