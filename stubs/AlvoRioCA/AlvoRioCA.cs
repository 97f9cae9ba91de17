// Stand-in for the vendor's CA client AlvoRioCA: after CAInit it gives this machine's key, an MD5 over the machine
// name and the hardware addresses of its network cards (the key kind chosen by CAInit is part of the hash).
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace Alvorio.QB.ZLGLCommon
{
    public static class AlvoRioCA
    {
        private static int? caType;

        public static int CAInit(int flag)
        {
            caType = flag;
            return 0;
        }

        public static string GetCurrentMachineKey2()
        {
            if (caType == null)
            {
                throw new InvalidOperationException("CA客户端未初始化");
            }
            string macs = string.Join(",", NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .Where(m => m.Length > 0)
                .OrderBy(m => m));
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(caType + "|" + Environment.MachineName + "|" + macs));
            return BitConverter.ToString(hash).Replace("-", "");
        }
    }
}
