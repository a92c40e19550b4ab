using System.Net.NetworkInformation;

namespace MinolorClient.Network
{
    public class NetworkManager
    {
        /// <summary>
        /// Sends one ICMP echo to the host. True when it answers within the timeout; false when it
        /// does not answer or the name cannot be resolved.
        /// </summary>
        public bool Ping(string host, int timeout)
        {
            try
            {
                using (System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping())
                    return ping.Send(host, timeout).Status == IPStatus.Success;
            }
            catch (PingException)
            {
                return false;
            }
            catch (System.Net.Sockets.SocketException)
            {
                // Mono reports a name it cannot resolve this way rather than as a PingException.
                return false;
            }
        }
    }
}
