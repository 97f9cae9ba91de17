/*
 * Gathers network and host details: a ping to a host named in the app settings, the first
 * non-empty MAC address from WMI, the first IPv4 address resolved for the local host name, and two
 * fragments pulled by regex from web pages whose URLs come from the app settings. The methods
 * share no state and can be called in any order. Each catches its errors and falls back to false
 * or an empty string, and only the MAC lookup writes the exception to the log.
 */
using System;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.IO;
using System.Net;
using Alvorio.ZTBIntelligentEvaluation.Common;

namespace Alvorio.QB.QingBiaoHelper
{
    public class SystemHelper
    {
        private const int INTERNET_CONNECTION_MODEM = 1;
        private const int INTERNET_CONNECTION_LAN = 2;
        private const int INTERNET_CONNECTION_PROXY = 4;
        private const int INTERNET_CONNECTION_MODEM_BUSY = 8;
        [DllImport("winInet.dll")]
        public static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);
        /// <summary>
        /// 检查网络状态是否良好
        /// </summary>
        /// <returns></returns>
        public static bool NetWorkStatus()
        {
            bool status;
            try
            {
                // If PingHost is missing from the settings, null is passed to Send, which throws
                // and lands in the catch, giving false; any reply status other than Success, such
                // as a timeout, also gives false.
                System.Net.NetworkInformation.PingReply status_ = new Ping().Send(System.Configuration.ConfigurationManager.AppSettings["PingHost"]);
                if (status_.Status == System.Net.NetworkInformation.IPStatus.Success)
                {
                    status = true;
                }
                else
                {
                    status = false;
                }
            }
            catch
            {
                status = false;
            }
            return status;

        }
        /// <summary>
        /// WMI取网卡MAC地址
        /// </summary>
        /// <returns></returns>
        public static string WMIGetMACString()
        {
            ManagementObject mo = null;
            string CPUNumber = "";
            try
            {
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                // Adapters are taken in WMI's enumeration order, and the first one with a
                // non-null, non-empty MACAddress is returned whatever its state; if none
                // qualifies, the empty string is returned.
                foreach (ManagementObject mo_ in moc)
                {
                    mo = mo_;
                    if (mo["MACAddress"] == null)
                    {
                        continue;
                    }
                    if (mo["MACAddress"].ToString() == "")
                    {
                        continue;
                    }
                    CPUNumber = mo["MACAddress"].ToString();
                    break;
                }
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("获取mac地址出现错误!" + Environment.NewLine + "错误信息:" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            return CPUNumber;
        }

        /// <summary>
        /// 获取本机IPv4地址
        /// </summary>
        /// <returns></returns>
        public static string GetSelfIPAddress()
        {
            try
            {
                string HostName = System.Net.Dns.GetHostName();
                // The resolved list can hold IPv6 and IPv4 entries in any order, so the loop
                // returns the first IPv4 one, or an empty string when there is none or resolution
                // throws.
                System.Net.IPHostEntry IpEntry = System.Net.Dns.GetHostEntry(HostName);
                for (int i = 0; i < IpEntry.AddressList.Length; i++)
                {
                    //从IP地址列表中筛选出IPv4类型的IP地址
                    //AddressFamily.InterNetwork表示此IP为IPv4,
                    //AddressFamily.InterNetworkV6表示此地址为IPv6类型
                    if (IpEntry.AddressList[i].AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        return IpEntry.AddressList[i].ToString();
                    }
                }
            }
            catch
            {
            }
            return "";
        }

        public static string GetIPAreaName()
        {
            string tempIpInfo;
            MatchCollection m;
            tempIpInfo = "";

            try
            {
                StreamReader reader;
                Uri uri = new Uri(System.Configuration.ConfigurationManager.AppSettings["IPAreaUrl"]);   //可以换成其它任意封装了IP地址的网页
                WebRequest wr = WebRequest.Create(uri);
                Stream s = wr.GetResponse().GetResponseStream();


                // Encoding.Default decodes the page with the system default code page, not with
                // any charset the response headers declare.
                reader = new StreamReader(s, Encoding.Default);
                tempIpInfo = reader.ReadToEnd();
            }
            catch (Exception)
            {
            }

            // Without Singleline the match must sit on one line, and the greedy group runs to the
            // last "IP</li></ul>" on it; for example, <ul class="list"><li>abc IP</li></ul> yields
            // "abc " with its trailing space. After a failed request the text is empty, so the
            // method returns an empty string.
            m = Regex.Matches(tempIpInfo, "<ul class=\"list\"><li>(?<ads>.*)IP</li></ul>", RegexOptions.IgnoreCase);
            if (m.Count > 0)
                return m[0].Groups["ads"].Value;

            return "";
        }

        public static string GetIPAddress()
        {
            string GetHtml;

            GetHtml = "";
            try
            {
                StreamReader reader;
                Uri uri = new Uri(System.Configuration.ConfigurationManager.AppSettings["IPAddressUrl"]);   //可以换成其它任意封装了IP地址的网页
                WebRequest wr = WebRequest.Create(uri);
                Stream s = wr.GetResponse().GetResponseStream();

                reader = new StreamReader(s, Encoding.Default);
                GetHtml = reader.ReadToEnd();
            }
            catch (Exception)
            {
            }
            // The result is the whole matched markup, from the strong tag to the last closing span
            // on that line, not the bare address; with no match, or an empty page after a failed
            // request, the failed Match turns into an empty string.
            string pattern = "<strong class=\"red\">.*</span>";
            return Regex.Match(GetHtml, pattern, RegexOptions.IgnoreCase).ToString();
        }
    }
}
