/*
 * Returns the host's first DNS address, found by resolving the local machine name, as a string.
 */
using System.Net;

namespace tools.form
{
    public class IP
    {
         /// <summary>
         ///  真实ip
         /// </summary>
         /// <returns></returns>
        public string GetRealIp()
        {
            IPHostEntry ip = Dns.GetHostByName(Dns.GetHostName());
            IPAddress ip4 = new IPAddress(ip.AddressList[0].Address);
            return ip4.ToString(); 
        }
    }
}
