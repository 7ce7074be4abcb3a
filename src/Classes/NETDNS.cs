/*
 * Network helpers used to choose between connection strings: this machine's address, the
 * configured connection strings, the server address named in a connection string, ICMP and TCP
 * reachability, and DNS look-ups. Addresses are IPv4 text, because the connection strings carry
 * them as "Data Source=address,port".
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace melvinix.Classes
{
    public static class NETDNS
    {
        /// <summary>
        /// This machine's IPv4 address, as its host name resolves; 127.0.0.1 when it resolves to
        /// none.
        /// </summary>
        public static string GetLocalIP()
        {
            IPAddress ip = null;
            try
            {
                ip = Dns.GetHostEntry(Dns.GetHostName()).AddressList.FirstOrDefault(x => x.AddressFamily == AddressFamily.InterNetwork);
            }
            catch (Exception) { }
            return (ip ?? IPAddress.Loopback).ToString();
        }

        /// <summary>
        /// The named connection string from the configuration file, or an empty string when the
        /// name is not configured.
        /// </summary>
        public static string GetWMConnectionString(string ConfigName)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings[ConfigName];
            return setting == null || setting.ConnectionString == null ? "" : setting.ConnectionString;
        }

        /// <summary>
        /// The server of segment 0 ("Data Source=server,port") as IPv4 text, resolving a name.
        /// Returns an empty string when the segment has no server or the name does not resolve, so
        /// "NOT CONFIGURED" gives "".
        /// </summary>
        public static string GetIPFromConnectionString(string ConnString)
        {
            string sSegment = (ConnString ?? "").Split(';')[0];
            int iEquals = sSegment.IndexOf('=');
            if (iEquals < 0)
            {
                return "";
            }

            string sServer = sSegment.Substring(iEquals + 1).Split(',')[0].Trim();
            IPAddress ip = null;
            if (IPAddress.TryParse(sServer, out ip) || GetResolvedConnecionIPAddress(sServer, ref ip))
            {
                return ip.ToString();
            }
            return "";
        }

        /// <summary>
        /// True when both texts are addresses and name the same address; a blank or unparsable
        /// text matches nothing.
        /// </summary>
        public static bool CompareIP(string IP1, string IP2)
        {
            IPAddress ip1, ip2;
            return IPAddress.TryParse(IP1, out ip1) && IPAddress.TryParse(IP2, out ip2) && ip1.Equals(ip2);
        }

        /// <summary>
        /// Sends one ICMP echo to Host and waits up to Timeout milliseconds. Response receives the
        /// reply status and round-trip time, or the error message; true only when the host replied.
        /// A blank host is not pinged (Mono would ping this machine) and gives false.
        /// </summary>
        public static bool PingWithResponse(int Timeout, string Host, ref string Response)
        {
            if (string.IsNullOrWhiteSpace(Host))
            {
                Response = "No host";
                return false;
            }
            try
            {
                using (Ping ping = new Ping())
                {
                    PingReply reply = ping.Send(Host, Timeout);
                    Response = reply.Status + " " + reply.RoundtripTime + "ms";
                    return reply.Status == IPStatus.Success;
                }
            }
            catch (Exception ex)
            {
                Response = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Resolves DNSName to its first IPv4 address. On success sets ip and returns true; a blank
        /// or unresolvable name returns false and leaves ip unchanged.
        /// </summary>
        public static bool GetResolvedConnecionIPAddress(string DNSName, ref IPAddress ip)
        {
            if (string.IsNullOrWhiteSpace(DNSName))
            {
                return false;
            }
            try
            {
                IPAddress found = Dns.GetHostAddresses(DNSName.Trim()).FirstOrDefault(x => x.AddressFamily == AddressFamily.InterNetwork);
                if (found == null)
                {
                    return false;
                }
                ip = found;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True when a TCP connection to Host on Port opens within 3000 milliseconds.
        /// </summary>
        public static bool PingHost(string Host, int Port)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    return client.ConnectAsync(Host, Port).Wait(3000) && client.Connected;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
