using System.Net;
using System.Net.Sockets;

namespace ObroZa.Client.Windows.Utils
{
    public static class UriHelper
    {
        /// <summary>
        /// This machine's first IPv4 address other than loopback, for the analytics log; the
        /// loopback address when the machine has none or its addresses cannot be read.
        /// </summary>
        public static string GetIpAddress()
        {
            try
            {
                var address = Dns.GetHostEntry(Dns.GetHostName()).AddressList
                    .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));
                return (address ?? IPAddress.Loopback).ToString();
            }
            catch (SocketException)
            {
                return IPAddress.Loopback.ToString();
            }
        }
    }
}
