/*
 * Wraps the Win32 private-profile calls to write or read one key under a section of an INI file at
 * a given path, keeping no state between calls.
 */
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Alvorio.QB.QingBiaoHelper
{
    public class RWIniHelper
    {
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        public static void WriteValue(string section, string key, string value, string sPath)
        {
            WritePrivateProfileString(section, key, value, sPath);
        }

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        public static string ReadValue(string section, string key, string sPath)
        {
            StringBuilder sb = new StringBuilder(255);
            // A missing section, key or file gives back the empty default, and a longer value is
            // cut to fit the 255-character buffer.
            GetPrivateProfileString(section, key, "", sb, 255, sPath);
            return sb.ToString();
        }
    }
}
