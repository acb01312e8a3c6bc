/*
 * Holds a device's network settings as raw numbers plus a checked hostname, and renders them as
 * readable text. The Hostname setter cleans, validates and truncates its input before storing it,
 * and throws on anything it rejects. ToString turns each packed uint address into dotted form
 * through IPAddress.
 */
using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Telveren
{
   public class IPConfiguration
   {
      /// <summary>
      /// These are bit flags, so both can be set together: a value of 3 means Ethernet and DHCP are
      /// both active.
      /// </summary>
      [Flags]
      public enum IPState : ushort
      {
         EthernetActive = (1 << 0),
         DHCPActive = (1 << 1)
      }

      public IPState State { get; set; }
      public uint IPv4Address { get; set; }
      public uint IPv4Subnet { get; set; }
      public uint IPv4Gateway { get; set; }
      public uint DNSServer { get; set; }
      private string _hostname;

      public string Hostname
      {
         get
         {
            return _hostname;
         }
         set
         {
            // NUL characters are removed anywhere in the string before surrounding whitespace is
            // trimmed; a null value throws a NullReferenceException here, before the empty check
            // is reached.
            string hostname = value.Replace("\0", string.Empty).Trim();
            if(!string.IsNullOrWhiteSpace(hostname))
            {
               if(validateHostname(hostname))
               {
                  int count = hostname.Length;
                  // Validation runs on the full string, and only afterwards are the first 63
                  // characters kept.
                  if(63 < count)
                  {
                     count = 63;
                  }
                  _hostname = hostname.Substring(0, count);
               }
               else
               {
                  throw new ArgumentException(string.Format("\"{0}\" is not a vaild Hostname", hostname));
               }
            }
            else
            {
               throw new ArgumentException("Hostname is null or empty");
            }
         }
      }

      /// <summary>
      /// Matches case-insensitively dot-separated labels that start with a letter, contain only
      /// letters, digits or hyphens and do not end with a hyphen: "my-host.lan" matches, while
      /// "1host" and "host-" do not.
      /// </summary>
      static readonly Regex validHostnameRegex = new Regex("^(([a-z]|[a-z][a-z0-9-]*[a-z0-9])\\.)*([a-z]|[a-z][a-z0-9-]*[a-z0-9])$", RegexOptions.IgnoreCase);

      private bool validateHostname(string hostname)
      {
         Uri.CheckHostName(hostname);
         return validHostnameRegex.IsMatch(hostname.Trim());
      }

      public override string ToString()
      {
         StringBuilder result = new StringBuilder();
         result.AppendFormat("State: {0}\n", State);
         // IPAddress takes the value's lowest byte as the first octet, so 0x0101A8C0 prints as
         // 192.168.1.1.
         result.AppendFormat("Address: {0}, Mask: {1}", new IPAddress(IPv4Address).ToString(), new IPAddress(IPv4Subnet).ToString());
         result.AppendFormat(", Gateway: {0}\n", new IPAddress(IPv4Gateway).ToString());
         result.AppendFormat("DNS: {0}, Hostname: \"{1}\"", new IPAddress(DNSServer).ToString(), Hostname);
         return result.ToString();
      }

   }
}
