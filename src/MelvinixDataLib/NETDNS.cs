using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace MelvinixDataLib
{
    /// <summary>Resolving a server's DNS name into its connection string and checking that its port answers.</summary>
    public static class NETDNS
    {
        public static bool GetResolvedConnecionIPAddress(string DnsName, ref IPAddress Address)
        {
            try
            {
                IPAddress found = Dns.GetHostAddresses(DnsName.Trim()).FirstOrDefault(x => x.AddressFamily == AddressFamily.InterNetwork);
                if (found == null) return false;
                Address = found;
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>The connection string with the host of its Data Source replaced by Address; the port stays.</summary>
        public static string BuildConnectionString(string ConnectionString, IPAddress Address)
        {
            return Regex.Replace(ConnectionString, @"(Data Source\s*=\s*)([^,;]+)", m => m.Groups[1].Value + Address, RegexOptions.IgnoreCase);
        }

        /// <summary>True when a TCP connection to Host:Port opens within two seconds.</summary>
        public static bool PingHost(string Host, int Port)
        {
            using (TcpClient client = new TcpClient())
            {
                try
                {
                    return client.ConnectAsync(Host.Trim(), Port).Wait(2000) && client.Connected;
                }
                catch (AggregateException)
                {
                    return false;
                }
            }
        }
    }
}
