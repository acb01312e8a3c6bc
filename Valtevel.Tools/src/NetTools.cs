/*
 * Gathers network helpers: the host name and outbound IPv4 address, an internet reachability
 * probe, a free TCP port search, an HTTP liveness check, name resolution, and favicon download
 * with redirect following. It also lists the machine's IPv4 TCP connections with owning process
 * ids, read from the Windows IP helper library. The helpers are static and block on network or
 * system calls, except GetFavIcon, which does its work on a pool task. The TCP listing sizes an
 * unmanaged buffer with a first native call, fills it with a second, and copies rows into nested
 * structs whose layout must match the native table.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace Valtevel.Tools
{
    public class NetTools
    {
        /// <summary>
        /// Queried from DNS on every read; nothing is cached.
        /// </summary>
        public static string HostName => Dns.GetHostName();
        public static IPAddress LocalIPv4
        {
            get
            {
                IPAddress ipAddress = null;

                // Only IPv4 entries of the host's own DNS record count; with none, the property
                // returns null.
                var ips = Dns.GetHostEntry(Dns.GetHostName()).AddressList.Where(ip => ip.AddressFamily == AddressFamily.InterNetwork).ToList();

                if (ips.Count == 1)
                {
                    ipAddress = ips.First();
                }
                else if(ips.Count > 1)
                {
                    // With several IPv4 addresses, connecting a UDP socket sends no packet but
                    // makes the system pick a route and bind a local address. LocalEndPoint then
                    // names the interface used to reach a public host on port 53. A second public
                    // address is tried if the first fails, and null is returned if both fail.
                    try
                    {
                        using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.IP))
                        {
                            socket.Connect("1.1.1.1", 53);
                            IPEndPoint endPoint = socket.LocalEndPoint as IPEndPoint;
                            ipAddress = endPoint.Address;
                        }
                    }
                    catch
                    {
                        try
                        {
                            using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.IP))
                            {
                                socket.Connect("9.9.9.9", 53);
                                IPEndPoint endPoint = socket.LocalEndPoint as IPEndPoint;
                                ipAddress = endPoint.Address;
                            }
                        }
                        catch
                        {

                        }
                    }
                }

                return ipAddress;
            }
        }

        public static bool InternetConnectionAvailable
        {
            get
            {
                var result = false;

                // Opening a read stream to a fixed HTTPS address counts as connected. Any
                // exception, such as a DNS, TLS or HTTP status failure, makes the result false.
                // Each read makes a network request and blocks until it ends.
                try
                {
                    using (var webClient = new WebClient())
                    using (var stream = webClient.OpenRead("https://www.google.de"))
                    {
                        result = true;
                        // A failure while closing is ignored, because opening the stream already
                        // proved the connection.
                        try
                        {
                            stream.Close();
                        }
                        catch
                        {
                            
                        }
                    }
                }
                catch
                {

                    result = false;
                }
                return result;
            }
        }
        
        /// <summary>
        /// Returns the first port from startPort to startPort + portRange inclusive that no active
        /// TCP listener uses, or -1. Example: startPort 5000, portRange 2 and listeners on 5000 and
        /// 5001 give 5002. A portRange of 0 checks only startPort, and a negative range checks
        /// nothing. Only listening TCP sockets are checked, taken once before the loop.
        /// </summary>
        public static int GetPort(int startPort, int portRange)
        {
            int foundPort = -1;

            var properties = IPGlobalProperties.GetIPGlobalProperties();
            var connections = properties.GetActiveTcpListeners();

            for (int p = 0; p <= portRange; p++)
            {
                int scannedPort = startPort + p;                
                bool isAvailable = true;

                foreach (var con in connections)
                {
                    if (con.Port == scannedPort)
                    {
                        isAvailable = false;
                        break;
                    }
                }

                if (isAvailable)
                {
                    foundPort = scannedPort;
                    break;
                }
            }

            return foundPort;
        }

        /// <summary>
        /// Sends a HEAD request with a one-second timeout and treats 200 or 401 as online, since a
        /// 401 still shows that the server answers. Create and the cast to HttpWebRequest run
        /// outside the try, so their exceptions reach the caller.
        /// </summary>
        public static bool IsOnline(string url)
        {
            bool isOnline = true;
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = 1000;
            request.Method = "HEAD";

            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    isOnline = response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Unauthorized;
                }
            }
            catch(WebException ex)
            {
                // GetResponse throws WebException for non-success statuses, so a 401 arrives here
                // with its response. Timeouts and connection failures carry no response and give
                // false.
                var errorResponse = ex.Response as HttpWebResponse;
                isOnline = errorResponse != null && (errorResponse.StatusCode == HttpStatusCode.OK || errorResponse.StatusCode == HttpStatusCode.Unauthorized);
            }

            return isOnline;
        }

        /// <summary>
        /// A literal address is parsed without any lookup. Otherwise DNS is queried and the first
        /// address of any family is returned, or null when the list is empty; lookup failures
        /// throw.
        /// </summary>
        public static IPAddress GetIPAddress(string value)
        {
            if (IPAddress.TryParse(value, out IPAddress ipAddress))
            {
                return ipAddress;
            }

            return Dns.GetHostAddresses(value).FirstOrDefault();
        }

        /// <summary>
        /// Compared byte for byte with each downloaded icon. An exact match counts as no icon
        /// found, which leads on to the redirect lookup.
        /// </summary>
        private static byte[] _DefaultImage = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0x00, 0x00, 0x00, 0x0D, 0x49, 0x48, 0x44, 0x52, 0x00, 0x00, 0x00, 0x10, 0x00, 0x00, 0x00, 0x10, 0x08, 0x06, 0x00, 0x00, 0x00, 0x1F, 0xF3, 0xFF, 0x61, 0x00, 0x00, 0x01, 0xB3, 0x49, 0x44, 0x41, 0x54, 0x78, 0x01, 0x62, 0xF8, 0xFF, 0xFF, 0x3F, 0x45, 0x18, 0xCE, 0xF0, 0x8B, 0x9C, 0xC7, 0xE9, 0xE8, 0x3B, 0x43, 0xB6, 0xAA, 0x69, 0x5B, 0x50, 0x49, 0xED, 0xE6, 0xBD, 0xC9, 0xB9, 0xAB, 0x3E, 0x86, 0xC4, 0x03, 0xE8, 0xA6, 0x86, 0xED, 0xDA, 0x82, 0x28, 0xF8, 0x31, 0xEF, 0x63, 0xDE, 0xF4, 0x62, 0x18, 0xDB, 0xB6, 0x6D, 0x64, 0x1A, 0xDB, 0xB6, 0x6D, 0xDB, 0xB6, 0x6D, 0x27, 0x3B, 0x5D, 0x83, 0xEE, 0xD5, 0x57, 0x7B, 0xAD, 0xE3, 0xAA, 0xDA, 0xAA, 0x53, 0xF8, 0x83, 0xC3, 0xD2, 0xB9, 0xF2, 0xC1, 0x2B, 0xB8, 0xA9, 0x27, 0x80, 0x7D, 0x03, 0x06, 0x58, 0xCE, 0x13, 0xE4, 0xFF, 0xAA, 0xAC, 0x7F, 0x2E, 0x7E, 0xF5, 0xF1, 0x16, 0x4E, 0x15, 0xAB, 0x31, 0xC9, 0xDD, 0xD7, 0x45, 0xB5, 0xB3, 0x94, 0x53, 0x31, 0x45, 0xB8, 0x0E, 0x4F, 0x1F, 0x50, 0x58, 0x5C, 0xC7, 0xB5, 0x99, 0x43, 0xF9, 0xAA, 0x8B, 0x6F, 0x5D, 0x3C, 0xB0, 0xE0, 0x08, 0x01, 0xA8, 0xBA, 0xF8, 0xD6, 0xC7, 0x5B, 0xB9, 0x54, 0x1D, 0xA6, 0x64, 0x0C, 0x52, 0x6D, 0xFB, 0x0A, 0x75, 0x0C, 0x6E, 0xD1, 0xD5, 0xDD, 0x1B, 0xED, 0x9F, 0x3C, 0x10, 0xE2, 0xF4, 0xF2, 0x85, 0xF0, 0x8E, 0x89, 0x1C, 0x3A, 0xFB, 0xD4, 0xC5, 0x83, 0x23, 0x04, 0x50, 0x9A, 0x99, 0x63, 0xF9, 0x2A, 0x32, 0x81, 0x8C, 0xA3, 0xA9, 0x67, 0x1D, 0x87, 0x10, 0xF8, 0xFE, 0x21, 0xEA, 0x1D, 0xDB, 0xA5, 0x3E, 0x76, 0x98, 0x3A, 0x94, 0xAD, 0x82, 0x23, 0x04, 0xD0, 0x1F, 0x4A, 0x04, 0x08, 0x64, 0xF9, 0x78, 0x78, 0xFE, 0x22, 0x04, 0xAE, 0x78, 0x9E, 0x5F, 0x3D, 0xA3, 0xE0, 0xE8, 0xF6, 0x6B, 0xCF, 0xA0, 0xC6, 0x1E, 0x21, 0x80, 0x21, 0x21, 0x3B, 0x40, 0xFA, 0xC8, 0xBC, 0x82, 0x95, 0xAD, 0x2B, 0xC2, 0x7B, 0x60, 0xCD, 0x1D, 0x2B, 0x1E, 0x84, 0x80, 0xDA, 0xB4, 0xE0, 0x67, 0x6B, 0xFF, 0x8E, 0x10, 0xE8, 0x13, 0x40, 0x4E, 0x96, 0x03, 0x2D, 0x40, 0x00, 0x58, 0x95, 0x71, 0xFE, 0x8F, 0x86, 0x00, 0x86, 0xC4, 0x4B, 0xE5, 0x03, 0xD4, 0x27, 0x80, 0xB9, 0x40, 0x40, 0x29, 0x0B, 0xB0, 0xD5, 0xA1, 0x05, 0x92, 0x03, 0xCF, 0xFC, 0xE0, 0xE2, 0x08, 0x26, 0x8C, 0x77, 0xD8, 0xC6, 0x83, 0xC6, 0x10, 0xC3, 0xD9, 0x10, 0x25, 0xBE, 0xCE, 0x3C, 0x26, 0x16, 0x4E, 0x88, 0x87, 0x5F, 0x78, 0xCB, 0xB5, 0x47, 0x60, 0x63, 0x8F, 0xBC, 0x46, 0x25, 0x4C, 0x02, 0x65, 0x43, 0x02, 0x38, 0x30, 0x48, 0x60, 0x4C, 0xEC, 0xD9, 0x1A, 0x23, 0x5A, 0x95, 0x1A, 0x46, 0x82, 0xC3, 0x98, 0x17, 0x0E, 0x65, 0x11, 0xF4, 0xCA, 0xC9, 0xB8, 0x1F, 0x06, 0xD9, 0xAE, 0x4C, 0xD7, 0x48, 0xDC, 0xCA, 0xCE, 0x4C, 0x04, 0x26, 0x61, 0xFF, 0xC3, 0x35, 0xC0, 0x30, 0x0D, 0xEC, 0x9C, 0x56, 0x34, 0x4E, 0x81, 0x91, 0x6D, 0xD7, 0xC8, 0x0C, 0xB2, 0x8E, 0x95, 0xE5, 0x9F, 0x09, 0xA5, 0xC1, 0x24, 0xD8, 0xB3, 0xCA, 0xA4, 0xE0, 0x07, 0xD3, 0xFE, 0x1B, 0x28, 0xC0, 0x80, 0x62, 0x7B, 0xAA, 0x9B, 0xB7, 0x07, 0x38, 0x61, 0xC9, 0x4C, 0x14, 0x61, 0x00, 0x42, 0x4D, 0xF5, 0xDF, 0xED, 0xE7, 0x30, 0xB1, 0x00, 0x00, 0x00, 0x00, 0x49, 0x45, 0x4E, 0x44, 0xAE, 0x42, 0x60, 0x82 };
        
        /// <summary>
        /// Runs on a pool thread and yields null when no icon is found. level counts the recursive
        /// calls made after a redirect. A call with level 16 or higher returns null at once, which
        /// bounds the recursion.
        /// </summary>
        public static Task<Image> GetFavIcon(string url, int level = 0)
        {
            return Task.Run(() =>
            {
                Image ico = null;
                var favIco = "https://www.google.com/s2/favicons?domain=" + url + "&sz=64";
                
                if (favIco != null && level < 16)
                {
                    using (var client = new HttpClient())
                    {                                     
                        // Five seconds for the icon download. Every failure there is swallowed and
                        // leaves ico null.
                        client.Timeout = new TimeSpan(0, 0, 5);

                        try
                        {
                            byte[] favIcoBytes = client.GetByteArrayAsync(favIco).Result;

                            if (!_DefaultImage.SequenceEqual(favIcoBytes))
                            {
                                ico = ImageTools.FromArray(favIcoBytes);
                            }
                        }
                        catch
                        {

                        }

                        // Without an icon, the address's Location header is looked up so that its
                        // target can be tried instead.
                        if (ico == null)
                        {
                            if (!url.StartsWith("http"))
                            {
                                url = "http://" + url;
                            }

                            var last = url;
                            var redirect = url;

                            while (!String.IsNullOrWhiteSpace(redirect))
                            {
                                last = redirect;

                                try
                                {
                                    var req = HttpWebRequest.CreateHttp(url);
                                    req.Timeout = 500;
                                    req.AllowAutoRedirect = false;
                                    using (var resp = (HttpWebResponse)req.GetResponse())
                                    {
                                        var nextRedirect = resp.GetResponseHeader("Location");
                                        if (redirect == nextRedirect)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            redirect = nextRedirect;
                                        }
                                    }
                                }
                                catch
                                {
                                    break;
                                }
                            }

                            // Recurses only when a different address was found, blocking on the
                            // inner task; an address without a Location header ends the search.
                            if (url != last)
                            {
                                ico = GetFavIcon(last, level + 1).Result;
                            }
                        }

                    }
                }

                return ico;
            });
        }
                
        /// <summary>
        /// Mirrors one row of the owner-PID table that GetExtendedTcpTable fills, so field order
        /// and sizes must not change. The row is six four-byte slots, 24 bytes in all, which
        /// GetAllTcpConnections relies on when stepping through the buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MIB_TCPROW_OWNER_PID
        {
            public UInt32 state;
            public UInt32 localAddr;
            /// <summary>
            /// The port arrives in network byte order in the first two bytes; the other two are not
            /// read.
            /// </summary>
            public byte localPort1;
            public byte localPort2;
            public byte localPort3;
            public byte localPort4;
            public UInt32 remoteAddr;
            public byte remotePort1;
            public byte remotePort2;
            public byte remotePort3;
            public byte remotePort4;
            public int owningPid;

            /// <summary>
            /// Swaps the two bytes for BitConverter on a little-endian machine. Port 8080 arrives
            /// as 0x1F, 0x90, and the array {0x90, 0x1F} reads as 0x1F90 = 8080.
            /// </summary>
            public ushort LocalPort
            {
                get => BitConverter.ToUInt16(new byte[2] { localPort2, localPort1 }, 0);
               
            }

            /// <summary>
            /// The stored address value goes to the IPAddress constructor without any byte
            /// swapping.
            /// </summary>
            public IPAddress LocalIP
            {
                get => new IPAddress(localAddr);                
            }


            public ushort RemotePort
            {
                get => BitConverter.ToUInt16(new byte[2] { remotePort2, remotePort1 }, 0);
            }

            public IPAddress RemoteIP
            {
                get => new IPAddress(remoteAddr);
            }

            /// <summary>
            /// Looks the owner up on each read. A process that has exited or cannot be found yields
            /// null instead of an exception.
            /// </summary>
            public Process Process
            {
                get 
                {
                    Process proc = null;

                    try
                    {
                        proc = Process.GetProcessById(owningPid);
                    }
                    catch
                    {

                    }

                    return proc;
                }
            }

            /// <summary>
            /// Known state codes print by name; any other code prints as its number.
            /// </summary>
            public override string ToString()
            {
                var proc = Process;

                if (States.TryGetValue(state, out var sState))
                {
                    return String.Format("[PID:{0}{1}] {2}:{3} <-> {4}:{5} {6}", owningPid, proc == null ? "" : " / " + proc.ProcessName, LocalIP, LocalPort, RemoteIP, RemotePort, sState);
                }
                else
                {
                    return String.Format("[PID:{0}{1}] {2}:{3} <-> {4}:{5} {6}", owningPid, proc == null ? "" : " / " + proc.ProcessName, LocalIP, LocalPort, RemoteIP, RemotePort, state);
                }                
            }

            /// <summary>
            /// Native TCP state codes 1 to 12 with readable names, used only by ToString.
            /// </summary>
            public static Dictionary<UInt32, string> States = new Dictionary<UInt32, string>
            {
                {1, "Closed"},
                {2, "Listen" },
                {3, "SYN Sent" },
                {4, "SYN Recv" },
                {5, "Established" },
                {6, "FIN Wait 1" },
                {7, "FIN Wait 2" },
                {8, "Close Wait" },
                {9, "Closing" },
                {10, "Last ACK" },
                {11, "Time Wait" },
                {12, "Delete TCB" }
            };
        }

        /// <summary>
        /// Header of the native table: an entry count followed directly by the rows. Only the count
        /// is read from it, and the rows are reached by pointer arithmetic.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MIB_TCPTABLE_OWNER_PID
        {
            public UInt32 dwNumEntries;
            private MIB_TCPROW_OWNER_PID table;
        }

        /// <summary>
        /// Selects which table GetExtendedTcpTable fills, so the numeric order must match the
        /// native enum. Only TCP_TABLE_OWNER_PID_ALL is used here, which covers listeners and
        /// connections with owning process ids.
        /// </summary>
        public enum TCP_TABLE_CLASS : int
        {
            TCP_TABLE_BASIC_LISTENER,
            TCP_TABLE_BASIC_CONNECTIONS,
            TCP_TABLE_BASIC_ALL,
            TCP_TABLE_OWNER_PID_LISTENER,
            TCP_TABLE_OWNER_PID_CONNECTIONS,
            TCP_TABLE_OWNER_PID_ALL,
            TCP_TABLE_OWNER_MODULE_LISTENER,
            TCP_TABLE_OWNER_MODULE_CONNECTIONS,
            TCP_TABLE_OWNER_MODULE_ALL
        }

        [DllImport("iphlpapi.dll", SetLastError = true)]
        static extern uint GetExtendedTcpTable(IntPtr pTcpTable, ref int dwOutBufLen, bool sort, int ipVersion, TCP_TABLE_CLASS tblClass, int reserved);

        /// <summary>
        /// Returns a sorted snapshot of all IPv4 TCP listeners and connections with owning process
        /// ids. The native call runs twice: first with no buffer to learn the size, then into an
        /// unmanaged buffer of that size.
        /// </summary>
        public static MIB_TCPROW_OWNER_PID[] GetAllTcpConnections()
        {
            MIB_TCPROW_OWNER_PID[] tTable;
            int AF_INET = 2;    // IP_v4
            int buffSize = 0;

            // how much memory do we need?
            uint ret = GetExtendedTcpTable(IntPtr.Zero, ref buffSize, true, AF_INET, TCP_TABLE_CLASS.TCP_TABLE_OWNER_PID_ALL, 0);
            if (ret != 0 && ret != 122)  // 122 insufficient buffer size
                throw new Exception("bad ret on check " + ret);
            // Sized by the first call and freed in finally, whether parsing succeeds or throws.
            IntPtr buffTable = Marshal.AllocHGlobal(buffSize);

            try
            {
                ret = GetExtendedTcpTable(buffTable, ref buffSize, true, AF_INET, TCP_TABLE_CLASS.TCP_TABLE_OWNER_PID_ALL, 0);
                if (ret != 0)
                    throw new Exception("bad ret " + ret);

                MIB_TCPTABLE_OWNER_PID tab = (MIB_TCPTABLE_OWNER_PID)Marshal.PtrToStructure(buffTable, typeof(MIB_TCPTABLE_OWNER_PID));
                // Rows start right after the four-byte count. The first row begins at buffer + 4,
                // and each following row begins 24 bytes later.
                IntPtr rowPtr = (IntPtr)((long)buffTable + Marshal.SizeOf(tab.dwNumEntries));

                tTable = new MIB_TCPROW_OWNER_PID[tab.dwNumEntries];
                for (int i = 0; i < tab.dwNumEntries; i++)
                {
                    MIB_TCPROW_OWNER_PID tcpRow = (MIB_TCPROW_OWNER_PID)Marshal.PtrToStructure(rowPtr, typeof(MIB_TCPROW_OWNER_PID));
                    tTable[i] = tcpRow;
                    rowPtr = (IntPtr)((long)rowPtr + Marshal.SizeOf(tcpRow));   // next entry
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffTable);
            }
            return tTable;
        }
    }
}
