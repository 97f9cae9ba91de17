/*
 * Groups small Windows helpers: a ping-based connectivity check, setting the local clock through a
 * native call, reading a MAC address through WMI, finding local and public IP details, checking
 * whether an Access database opens with a given password, and managing a machine-wide startup
 * entry. Most methods stand alone as static calls. The startup path goes from SetMeStart to
 * SetAutoStart, which asks IsExistKey whether the entry exists and only then calls SelfRunning to
 * write or delete the registry value.
 */
using Microsoft.Win32;
using System;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Text;

namespace Alvorio.QB.QingBiaoCommon
{
    //系统管理类
    public  class SysManage
    {
        /// <summary>
        /// Bit values for the flags InternetGetConnectedState writes into dwFlag; each is a
        /// distinct power of two, so they can be combined and tested with bitwise AND.
        /// </summary>
        const int INTERNET_CONNECTION_MODEM = 1;
        const int INTERNET_CONNECTION_LAN = 2;
        const int INTERNET_CONNECTION_PROXY = 4;
        const int INTERNET_CONNECTION_MODEM_BUSY = 8;

        //判断网络连接方式 
        [System.Runtime.InteropServices.DllImport("winInet.dll ")]
        public static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);

        ///<summary>
        /// 检查网络连接
        /// </summary>
        /// <returns></returns>
        public static bool NetWorkStatus()
        {
            // Any exception from the ping is swallowed and reported as no connection, including
            // one caused by a missing or unresolvable PingHost app setting.
            try
            {
                //通过Ping来判断当前是否能上网
                if (new Ping().Send(System.Configuration.ConfigurationManager.AppSettings["PingHost"]).Status != IPStatus.Success)
                {
                    return false;
                }
                else
                {
                    //当前有网
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// SetLastError lets a caller read the Win32 error code with Marshal.GetLastWin32Error
        /// after the call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Kernel32.dll", SetLastError = true)]
        private static extern int SetLocalTime(ref SystemTime lpSystemTime);//这个函数是设置系统时间的API
        //设置系统日期
        public static void SetSysDate(DateTime dt)
        {
            // Only the date and time-of-day fields are copied, so wDayOfWeek and wMilliseconds
            // keep their default of zero; the values are applied as local time.
            SystemTime st = new SystemTime();
            st.wYear = (short)dt.Year;
            st.wMonth = (short)dt.Month;
            st.wDay = (short)dt.Day;
            st.wHour = (short)dt.Hour;
            st.wMinute = (short)dt.Minute;
            st.wSecond = (short)dt.Second;
            SetLocalTime(ref st);
        }

        /// <summary>  
        /// 定义系统时间结构  
        /// </summary> 
        public struct SystemTime
        {
            /// <summary>
            /// The eight 16-bit fields mirror the native SYSTEMTIME layout in sequence, so their
            /// order must not change or SetLocalTime would read the wrong values.
            /// </summary>
            public short wYear;
            public short wMonth;
            public short wDayOfWeek;
            public short wDay;
            public short wHour;
            public short wMinute;
            public short wSecond;
            public short wMilliseconds;
        }

        /// <summary>
        /// 获取本机第一个网卡MAC地址
        /// </summary>
        /// <returns></returns>
        public static string WMIGetMACString()
        {
            string netMacAddress = "";
            ManagementClass myMc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection.ManagementObjectEnumerator moe = myMc.GetInstances().GetEnumerator();
            try
            {
            // Takes the first configuration instance, in WMI enumeration order, whose MACAddress
            // is non-null and non-empty; adapters without a MAC are skipped, and an empty string
            // is returned when none qualifies.
            while (moe.MoveNext())
            {
                ManagementObject mo = (ManagementObject)moe.Current;
                if (mo["MACAddress"] != null && mo["MACAddress"].ToString() != "")
                {
                    netMacAddress = mo["MACAddress"].ToString();
                    break;
                }
            }
            }
            finally
            {
            // Disposing the enumerator in finally releases its WMI resources even if reading a
            // property throws.
            if (moe != null)
            {
                moe.Dispose();
            }
            }

            return netMacAddress;
        }

        //获取IP
        public string GetSelfIPAddress()
        {
            try
            {
                // Walks the host's addresses in resolution order and returns the first IPv4 one,
                // skipping IPv6 entries; resolution errors are swallowed and yield an empty
                // string.
                IPAddress[] addressList = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                for (int i = 0; i < addressList.Length; i++)
                {
                    if (addressList[i].AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        return addressList[i].ToString();
                    }
                }
            }
            catch
            { }
            return "";
        }

        //获取客户端IP所在城市
        public static string GetIPAreaName()
        {
            string str = string.Empty;
            // Network and HTTP errors are not caught here and propagate to the caller;
            // Encoding.Default decodes the page with the system's default code page.
            StreamReader sr = new StreamReader(WebRequest.Create(new Uri("http://www.ip138.com/ips1388.asp")).GetResponse().GetResponseStream(), Encoding.Default);
            str = sr.ReadToEnd();
            // The lookbehind needs "<li>", some text and a colon; the match then takes the
            // shortest run up to and including the next "<". Group "0" is the whole match, so
            // "<li>Area:Text</li>" gives "Text<".
            MatchCollection components = new Regex(@"(?<=\<li\>(.+?):).+?\<", RegexOptions.IgnoreCase).Matches(str);
            if (components.Count > 0)
            {
                return components[0].Groups["0"].ToString();
            }

            return "";
        }

        public static string GetIPAddress()
        {
            string str = string.Empty;
            // As in GetIPAreaName, request failures propagate to the caller.
            StreamReader sr = new StreamReader(WebRequest.Create(new Uri("http://1212.ip138.com/ic.asp")).GetResponse().GetResponseStream(), Encoding.Default);
            str = sr.ReadToEnd();
            // The lookbehind and lookahead keep the brackets out of the result, so "[abc]" gives
            // "abc"; when nothing matches, the failed Match converts to an empty string.
            string strRegex = @"(?<=\[)(.+?)(?=\])";
            return Regex.Match(str, strRegex, RegexOptions.IgnoreCase).ToString();
        }

        /// <summary>
        /// OleDb 链接ACCESS数据库，判断数据库是否加密
        /// 已知密码判断
        /// </summary>
        /// <param name="TestAccess">路径</param>
        /// <param name="passWord">密码</param>
        /// <returns></returns>
        public static bool IsRegedAccdb(string TestAccess, string passWord)
        {
            //判断是否安装了Access2007的数据库访问引擎
            if (Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Office\\12.0\\Access Connectivity Engine\\Engines") == null)
            {
                // A missing engine key is reported the same way as a wrong password.
                return false;
            }

            OleDbConnection cn = null;
            try
            {
                // Success depends only on whether Open completes. A wrong password raises
                // OleDbException and an unregistered provider raises InvalidOperationException;
                // both map to false, while other exception types propagate.
                string connectionString = @"Provider=Microsoft.Ace.OleDb.12.0;Data Source=" + TestAccess + ";JET OLEDB:Database Password=" + passWord + ";";

                cn = new OleDbConnection();
                cn.ConnectionString = connectionString;
                cn.Open();
            }
            catch (InvalidOperationException)
            {
                return false;
            }
            catch (OleDbException)
            {
                return false;
            }
            finally
            {
                // The connection is closed on every path, including the early false returns.
                if (cn != null)
                    cn.Close();
            }
            return true;
            }

            /// <summary>
            /// 设置自启动
            /// </summary>
            /// <param name="onOff">是否自启动</param>
            /// <returns></returns>
            public static bool SetMeStart(bool onOff)
        {
            // ModuleName is only the executable's file name and becomes the Run value name;
            // FileName is the full path stored as its data.
            string AppName = Process.GetCurrentProcess().MainModule.ModuleName;
            string AppPath = Process.GetCurrentProcess().MainModule.FileName;
            return SetAutoStart(onOff, AppName, AppPath);
        }
        /// <summary>
        /// 设置自启动
        /// </summary>
        /// <param name="appName">程序名</param>
        /// <param name="appPath">程序路径</param>
        /// <returns>是否设置成功</returns>
        public static bool SetAutoStart(bool onOff, string appName, string appPath)
        {
            // Only two cases act: onOff true with no entry writes one, and onOff false with an
            // entry deletes it. The other cases return true unchanged, so an existing entry with
            // an older path is left alone.
            bool result = true;
            if (!IsExistKey(appName) && onOff)
            {
                result = SelfRunning(onOff, appName, appPath);
            }
            else
            {
                if (IsExistKey(appName) && !onOff)
                {
                    result = SelfRunning(onOff, appName, appPath);
                }
            }
            return result;
        }

        /// <summary>
        /// 判断注册表该值是否已经存在
        /// </summary>
        /// <param name="keyName">键值名称</param>
        /// <returns></returns>
        private static bool IsExistKey(object keyName)
        {
            try
            {
                bool _exist = false;
                RegistryKey R_local = Registry.LocalMachine;

                // Opening the machine-wide Run key for writing usually needs administrator rights.
                // Any exception, such as access denied, returns false, so the entry is treated as
                // absent.
                RegistryKey R_run = R_local.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
                if (R_run == null)
                {
                    // A missing Run key is created, so the lookup still runs and finds no names.
                    R_run = R_local.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
                }

                string[] runList = R_run.GetValueNames();
                for (int i = 0; i < runList.Length; i++)
                {
                    // Names are compared through ToUpper, so "APP.EXE" and "app.exe" count as the
                    // same entry.
                    if (runList[i].ToUpper() == ((string)keyName).ToUpper())
                    {
                        _exist = true;
                        break;
                    }
                }
                return _exist;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 自启动
        /// </summary>
        /// <param name="isStart">设置是否自启动</param>
        /// <param name="exeName">可执行文件名</param>
        /// <param name="path">可执行文件路径</param>
        /// <returns></returns>
        private static bool SelfRunning(bool isStart, object exeName, object path)
        {
            try
            {
                RegistryKey R_local = Registry.LocalMachine;

                RegistryKey R_run = R_local.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);

                if (R_run == null)
                {
                    R_run = R_local.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                }
                if (isStart)
                {
                    // The value name is the executable name, and the path object is stored as its
                    // data.
                    R_run.SetValue((string)exeName, path);
                    R_run.Close();
                }

                else
                {
                    // Deletion runs only when a case-insensitive match exists, so removing an
                    // absent entry skips DeleteValue and still returns true.
                    string[] runList = R_run.GetValueNames();

                    for (int i = 0; i < runList.Length; i++)
                    {
                        if (runList[i].ToUpper() == ((string)exeName).ToUpper())
                        {
                            R_run.DeleteValue((string)exeName);
                            R_run.Close();
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any registry failure, such as missing write permission, is reported as false.
                return false;
            }
            return true;
        }
    }
}
