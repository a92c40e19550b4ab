using System.Net.NetworkInformation;

using Minolor.Infrastructure.Log;

namespace Minolor.Business.Network
{
    /// <summary>
    /// Logs every change of this machine's network availability once monitoring has started.
    /// </summary>
    public class NetworkMonitorManager
    {
        private bool monitoring;

        /// <summary>
        /// Starts logging availability changes. A second call does nothing, so a conference that
        /// starts again does not log each change twice.
        /// </summary>
        public void StartMonitoring()
        {
            if (monitoring)
                return;
            monitoring = true;
            NetworkChange.NetworkAvailabilityChanged += OnNetworkAvailabilityChanged;
        }

        private void OnNetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            LogManager.Log(LogSender.Business, "Network available: " + e.IsAvailable, e.IsAvailable ? LogType.Info : LogType.Warning);
        }
    }
}
