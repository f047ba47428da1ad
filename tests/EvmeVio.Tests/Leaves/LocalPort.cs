using System.Net;
using System.Net.Sockets;

namespace EvmeVio.Tests.Leaves
{
    /// <summary>
    /// A free TCP port on this machine for a stand-in server.
    /// </summary>
    internal static class LocalPort
    {
        internal static int Free()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
