/*
 * Returns a free loopback TCP port by starting a listener on port 0 so the system picks a port,
 * reading that port, then stopping the listener.
 */
using System.Net;
using System.Net.Sockets;

namespace ObroZa.Client.Windows.Helpers
{
    public class LocalHttpHelper
    {
        public static int FreeTcpPort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
