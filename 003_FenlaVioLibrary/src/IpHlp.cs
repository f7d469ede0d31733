/*
 * Converts IPv4 addresses to and from integers and turns a single address or CIDR block into its
 * first and last address.
 */
using System;
using System.Net;

namespace FenlaVio.Library
{
    public class IpHlp
    {
        // converting to int64 (0..0xFFFFFFFF: the uint cast keeps 128.0.0.0 and above positive)
        public static Int64 Ip2Long(IPAddress addr)
        {
            return (uint)IPAddress.NetworkToHostOrder((int)addr.Address);
        }

        // converting back from int64
        public static IPAddress Long2Ip(Int64 ip)
        {
            try
            {
                return new IPAddress(
                    (uint)IPAddress.HostToNetworkOrder((int)ip));
            }
            catch (Exception ex)
            {
                // The wrapped message shows the input in decimal and hex and the byte-swapped
                // value in hex.
                throw new Exception(String.Format("{0}: {1} {1:x} {2:x}", ex.Message, ip, IPAddress.HostToNetworkOrder((int)ip)), ex);
            }
        }

        public static IPAddress[] GetIpInterval(string ipInterval)
        {
            int pos = ipInterval.IndexOf("/");

            if (pos < 0)
            {
                IPAddress address = IPAddress.Parse(ipInterval);
                return new IPAddress[] { address, address };
            }

            IPAddress baseIP = IPAddress.Parse(ipInterval.Substring(0, pos));
            int prefixLength = Int32.Parse(ipInterval.Substring(pos + 1));
            baseIP = Long2Ip(Ip2Long(baseIP) & ~((1L << (32 - prefixLength)) - 1));
            IPAddress end = Long2Ip(Ip2Long(baseIP) + (1 << (32 - prefixLength)) - 1);
            return new IPAddress[] { baseIP, end };
        }
    }
}
