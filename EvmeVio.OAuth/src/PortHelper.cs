using System;
using System.Net.NetworkInformation;

namespace EvmeVio.OAuth
{
    public class PortHelper
    {
        /// <summary>
        /// Tries ports from 1024 to 65499 (the upper bound of Next is exclusive) until
        /// IsPortAvailable accepts one. The loop has no attempt limit.
        /// </summary>
        public static int FindRandomPort()
        {
            Random random = new Random();
            int port;
            do
            {
                port = random.Next(1024, 65500);
            } while (!IsPortAvailable(port));
            return port;
        }

        /// <summary>
        /// Compares only the local ports of active TCP connections.
        /// </summary>
        public static bool IsPortAvailable(int port)
        {
            bool isAvailable = true;

            // Evaluate current system tcp connections (the same information the netstat
            // command line application shows). If the port is in use by one of them,
            // it is not available.
            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            TcpConnectionInformation[] tcpConnInfoArray = ipGlobalProperties.GetActiveTcpConnections();

            foreach (TcpConnectionInformation tcpi in tcpConnInfoArray)
            {
                if (tcpi.LocalEndPoint.Port == port)
                {
                    isAvailable = false;
                    break;
                }
            }

            return isAvailable;
        }
    }
}
