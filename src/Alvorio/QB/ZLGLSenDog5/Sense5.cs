/*
 * Finds hardware license keys through the SlmRuntime native API and answers license questions from
 * what it found. GetSense5Key initializes the runtime with a password derived from the stored PIN,
 * enumerates devices and their license IDs, and caches each device that holds at least one
 * configured license ID in the shared static Sense5Keys list. IsRegsvredZY, GetNum and GetDWName
 * read only that cache, so GetSense5Key must succeed first or they return 1. EnumKey and
 * IsS5ServiceOK initialize the runtime on their own, and DownLoadD2c passes an update file to a
 * device by its GUID. Most failures come back as small numeric status codes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Linq;
using Alvorio.QB.QingBiaoModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Alvorio.QB.ZLGLSenDog5
{

    public class Sense5
    {
        /// <summary>
        /// One cached device: its GUID text, the same GUID as raw bytes used as the login serial
        /// number, its shell number, and the license IDs it holds.
        /// </summary>
        private class SENSE5_Key
        {
            public string KeyGuid { get; set; }
            public byte[] KeyNum { get; set; }       //加密加锁号
            public string KeyShellnum { get; set; }  //加锁外壳号
            public List<uint> lstLicenseID { get; set; } //key包含的LicenseID
        }

        /// <summary>
        /// Shared cache filled by GetSense5Key, which clears it first; the other public methods
        /// read index 0 or search it.
        /// </summary>
        private static List<SENSE5_Key> Sense5Keys = new List<SENSE5_Key>();

        private static string strUser_Pin ="";
        /// <summary>
        /// Built once during type initialization from the configured service codes. GetSense5Key
        /// uses it to filter devices, and an empty list lets every device through.
        /// </summary>
        public static List<uint> lstZlglLicenseID = GetLicenseID();

        /// <summary>
        /// InitPin calls this native Triple DES routine with encrypt set to 0, so it decrypts into
        /// a caller-supplied buffer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("crypt.dll")]
        private static extern uint TDES(Byte[] key, Int32 encrypt, Byte[] output, Byte[] input, Int32 inputLen);


        /// <summary>
        /// Collects up to four configured service codes in a fixed order and skips null or empty
        /// ones. Convert.ToUInt32 throws FormatException on non-numeric text, and that exception
        /// surfaces during type initialization.
        /// </summary>
        private static List<uint> GetLicenseID()
        {
            List<uint> lstLid = new List<uint>();
            //获取锁列表
            if (GlobalQingBiao.gSet.LicenseID != null && !string.IsNullOrEmpty(GlobalQingBiao.gSet.LicenseID.QingBiaoServiceCode))
            {
                lstLid.Add(Convert.ToUInt32(GlobalQingBiao.gSet.LicenseID.QingBiaoServiceCode));
            }
            if (GlobalQingBiao.gSet.LicenseID != null && !string.IsNullOrEmpty(GlobalQingBiao.gSet.LicenseID.AnBiaoServiceCode))
            {
                lstLid.Add(Convert.ToUInt32(GlobalQingBiao.gSet.LicenseID.AnBiaoServiceCode));
            }
            if (GlobalQingBiao.gSet.LicenseID != null && !string.IsNullOrEmpty(GlobalQingBiao.gSet.LicenseID.ChengXiKuServiceCode))
            {
                lstLid.Add(Convert.ToUInt32(GlobalQingBiao.gSet.LicenseID.ChengXiKuServiceCode));
            }
            if (GlobalQingBiao.gSet.LicenseID != null && !string.IsNullOrEmpty(GlobalQingBiao.gSet.LicenseID.ZaoJiaServiceCode))
            {
                lstLid.Add(Convert.ToUInt32(GlobalQingBiao.gSet.LicenseID.ZaoJiaServiceCode));
            }

            return lstLid;
        }

        /// <summary>
        /// 获取PIN码
        /// </summary>
        /// <param name="strPin">BASE64的PIN码</param>
        /// <returns></returns>
        private static string InitPin(Object strPin)
        {
            if (string.IsNullOrEmpty((string)strPin)) return "";
            // The decoded data must be at least 32 bytes long, because the loops below read
            // indexes 0 to 31 and the last 16 bytes.
            byte[] base64key = Convert.FromBase64String((string)strPin); //用Base64.Decode解码获得key的原始内容  
            byte[] PrimaryKey = new byte[32];
            byte[] base64xor = new byte[16];
            int key_len;
            //异或去头去尾  
            for (int i = 0; i < 16; i++)
            {
                // The 16-byte TDES key is the last 16 bytes XORed with the first 16.
                base64xor[i] = (byte)(base64key[base64key.Length - 16 + i] ^ base64key[i]);
            }
            for (int i = 0; i < PrimaryKey.Length; i++)
            {
                // Subtraction binds tighter than XOR, so each byte is (decoded[i] - i) XOR key[i %
                // 16]. For example, decoded byte 0x35 at i = 5 with key byte 0x0F gives 0x30 ^
                // 0x0F = 0x3F.
                PrimaryKey[i] = (byte)(base64key[i] - i ^ base64xor[i % 16]); //把加密过的字符串原始内容解出来
            }
            //求出密文长度，我们要传入长度进去进行解密  
            key_len = PrimaryKey.Length;
            // The 32-byte plaintext is turned into text with the system default code page, and
            // every caller then parses that text as hex.
            byte[] output = new byte[32];
            //解密算法解密  
            TDES(base64xor, 0, output, PrimaryKey, key_len);
            //返回解密后的PIN码  
            return Encoding.Default.GetString(output);
        }

        public static uint IsS5ServiceOK()
        {
            uint rv = 0;
            ST_INIT_PARAM init_param = new ST_INIT_PARAM();
            do
            {
                // The password is the decrypted PIN parsed as hex pairs, the same derivation used
                // by GetSense5Key and EnumKey.
                init_param.password = StringToHex(InitPin(strUser_Pin));
                init_param.version = 2;
                rv = SlmRuntime.EPslm_init(ref init_param); // 5通用API初始化
                // The loop runs once, and on either path rv is the init status, so 0 means the
                // runtime initialized.
                if (rv != 0) break;
                rv = 0;
                break;
            }
            while (false);
            return rv;
        }

        //此方法用于锁加密值的匹配
        public static int GetSense5Key(callback pfn)
        {
            uint rv;
            ST_INIT_PARAM init_param;
            IntPtr buffer;
            JArray jDevice;
            int i;
            Sense5Keys.Clear();
            init_param = new ST_INIT_PARAM();
            if (pfn != null)
            {
                // Flag bit 1 is set only when a callback is supplied, and it is set together with
                // the callback itself.
                init_param.flag = 0x00000001;
                init_param.pfn = pfn;
            }
            init_param.version = 2;
            init_param.password = StringToHex(InitPin(strUser_Pin));
            //初始化锁设备
            rv = SlmRuntime.EPslm_init(ref init_param); // 5通用API初始化
            // Status codes: 1 means init failed, 2 means device enumeration failed, 3 means
            // license enumeration failed, 4 means no device matched, and 0 means at least one
            // device was cached.
            if (rv != 0) return 1;

            buffer = IntPtr.Zero;
            //获取外壳号
            rv = SlmRuntime.EPslm_enum_device(ref buffer);
            if (rv != 0)
            {
                return 2;
            }
            // The runtime returns a JSON array of device objects as an ANSI string. Each element's
            // own JSON text is passed back to enumerate its license IDs.
            jDevice = (JArray)JsonConvert.DeserializeObject(Marshal.PtrToStringAnsi(buffer));
            for (i = 0; i < jDevice.Count; i++)
            {
                //枚举一个锁拥有的licenseid
                IntPtr buffer1 = IntPtr.Zero;
                rv = SlmRuntime.EPslm_enum_license_id(jDevice[i].ToString(), ref buffer1);
                if (rv != 0)
                {
                    return 3;
                }
                List<uint> lstLicenseID = GetLicenseIDlist(Marshal.PtrToStringAnsi(buffer1));

                bool bIsContain = true;
                // A device is dropped only when it holds none of the configured IDs. Configured
                // {10, 20} against device {20, 30} gives 1 missing of 2, so the device is kept;
                // against {30} it gives 2 of 2, so the device is skipped.
                if (lstZlglLicenseID.Count > 0)
                {
                    //统计锁中不包含的LicenseID个数
                    int unContantCnt = 0;
                    lstZlglLicenseID.ForEach(id =>
                    {
                        if (!lstLicenseID.Contains(id))
                        {
                            unContantCnt++;
                        }
                    });
                    if (unContantCnt == lstZlglLicenseID.Count)
                    {
                        bIsContain = false;
                    }
                }
                if (!bIsContain)
                {
                    // The license buffer is freed on both the skip path and the keep path.
                    SlmRuntime.EPslm_free(buffer1);
                    continue;
                }

                //外壳唯一号
                string guid = jDevice[i].SelectToken("guid").ToString();
                //外壳号
                string LN = jDevice[i].SelectToken("lm").SelectToken("ln").ToString();
                byte[] bkb;
                // The GUID string is converted to bytes here because LogInKey sends it as the
                // serial number.
                bkb = StringToHex(guid);

                SENSE5_Key key = new SENSE5_Key();
                key.KeyGuid = guid;
                key.KeyShellnum = LN;
                key.KeyNum = bkb;
                key.lstLicenseID = lstLicenseID;
                Sense5Keys.Add(key);
                SlmRuntime.EPslm_free(buffer1);
            }
            SlmRuntime.EPslm_free(buffer);
            if (Sense5Keys.Count <= 0)
            {
                return 4;
            }
            return 0;
        }

        /// <summary>
        /// 登陆锁
        /// </summary>
        /// <param name="LicID">锁中包含的licID</param>
        /// <returns></returns>
        public static uint IsRegsvredZY(uint LicID)
        {
            // Returns 1 when GetSense5Key has cached no device and 2 when no cached device lists
            // LicID. Otherwise it returns the login status of the first device that lists it,
            // keeping only the status and not the session handle.
            if (Sense5Keys.Count == 0)
            {
                return 1;
            }
            uint rv = 0;
            foreach (var item in Sense5Keys)
            {
                if (item.lstLicenseID.Contains(LicID))
                {
                    rv = 1;
                    LogInKey(LicID, item.KeyNum, ref rv);
                    return rv;
                }
            }
            return 2;
        }

        /// <summary>
        /// Reads the string as consecutive two-character hex pairs, so "0a1B" gives {0x0A, 0x1B}.
        /// With an odd length the last character is ignored, and a non-hex pair throws
        /// FormatException.
        /// </summary>
        private static byte[] StringToHex(object HexString)
        {
            byte[] returnBytes = new byte[((string)HexString).Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
            {
                returnBytes[i] = Convert.ToByte(((string)HexString).Substring(i * 2, 2), 16);
            }
            return returnBytes;
        }

        /// <summary>
        /// Reports the first cached device's shell number and GUID and returns 0. With an empty
        /// cache it returns 1 and leaves both refs unchanged.
        /// </summary>
        public static uint GetNum(ref string strShellnum, ref string strLoclId)
        {
            if (Sense5Keys.Count > 0)
            {
                strShellnum = Sense5Keys[0].KeyShellnum;
            }
            else
            {
                return 1;
            }
            strLoclId = Sense5Keys[0].KeyGuid;
            return 0;
        }

        /// <summary>
        /// 下载D2C文件
        /// </summary>
        /// <param name="SN">guid(ID)</param>
        /// <param name="D2cFile">D2C文件</param>
        /// <returns></returns>
        public static uint DownLoadD2c(string SN, string D2cFile)
        {
            IntPtr buffer = IntPtr.Zero;
            SlmRuntime.EPslm_update_ex(StringToHex(SN), D2cFile, ref buffer);
            // The update result is a JSON array whose entries carry a license_id field.
            JArray jDevice = (JArray)JsonConvert.DeserializeObject(Marshal.PtrToStringAnsi(buffer));
            for (int i = 0; i < jDevice.Count; i++)
            {
                string sn = jDevice[i].SelectToken("license_id").ToString();
                // Both return paths give 0; the scan only decides whether the buffer is freed
                // inside the loop or after it.
                if (sn == "0")
                {
                    SlmRuntime.EPslm_free(buffer);
                    return uint.Parse(sn);
                }
            }
            SlmRuntime.EPslm_free(buffer);
            return 0;
        }

        /// <summary>
        /// Maps shell number to GUID for every enumerated device without logging in. An init or
        /// enumeration failure yields an empty dictionary, and Dictionary.Add throws
        /// ArgumentException if two devices report the same shell number.
        /// </summary>
        public static Dictionary<string, string> EnumKey()
        {
            Dictionary<string, string> outKeys = new Dictionary<string, string>();
            ST_INIT_PARAM init_param;
            init_param = new ST_INIT_PARAM();
            init_param.password = StringToHex(InitPin(strUser_Pin));
            init_param.version = 2;
            //初始化锁设备
            uint rv = SlmRuntime.EPslm_init(ref init_param); // 5通用API初始化
            if (rv != 0)
            {
                return outKeys;
            }

            IntPtr buffer = IntPtr.Zero;
            //获取外壳号直接枚举设备即可否则要遍历枚举license_id，再挨个login
            rv = SlmRuntime.EPslm_enum_device(ref buffer);
            if (rv != 0)
            {
                return outKeys;
            }
            JArray jDevice = (JArray)JsonConvert.DeserializeObject(Marshal.PtrToStringAnsi(buffer));
            for (int i = 0; i < jDevice.Count; i++)
            {
                //锁序列号
                string sn = jDevice[i].SelectToken("guid").ToString();
                //外壳号
                string ln = jDevice[i].SelectToken("lm").SelectToken("ln").ToString();

                outKeys.Add(ln, sn);

            }
            SlmRuntime.EPslm_free(buffer);
            return outKeys;
        }

        /// <summary>
        /// 读取ROM数据
        /// </summary>
        /// <param name="Dwmc">外壳中的企业的名称</param>
        /// <returns>uint 返回值代码</returns>
        public static uint GetDWName(ref string Dwmc)
        {
            uint rv = 0;
            uint user_m = 0;
            uint index = 0;
            byte[] strJosn1;
            SENSE5_Key key;
            //login
            if (Sense5Keys.Count > 0)
            {
                key = Sense5Keys[0];
            }
            else
            {
                return 1;
            }
            strJosn1 = new byte[100];

            // Logs into the first cached device with license ID 0. A failed login returns the
            // runtime's own status, which can overlap the codes 1 to 4 used below.
            user_m = LogInKey(0, key.KeyNum, ref rv);
            if (rv != 0)
            {
                return rv;
            }
            rv = SlmRuntime.EPslm_user_data_getsize(user_m, LIC_USER_DATA_TYPE.ROM, ref index);
            if (rv != 0)
            {
                SlmRuntime.EPslm_logout(user_m);
                return rv;
            }
            // A ROM size of 0 returns 4 and a size below 100 returns 2, because exactly 100 bytes
            // are read. Every path after login logs out.
            if (index == 0)
            {
                SlmRuntime.EPslm_logout(user_m);
                return 4;
            }
            if (index < 100)
            {
                SlmRuntime.EPslm_logout(user_m);
                return 2;
            }

            rv = SlmRuntime.EPslm_user_data_read(user_m, LIC_USER_DATA_TYPE.ROM, strJosn1, 0, 100);
            if (rv != 0)
            {
                SlmRuntime.EPslm_logout(user_m);
                return 3;
            }
            // UTF8Encoding.Default is the inherited Encoding.Default, so the bytes are decoded
            // with the system default encoding, and trailing NUL padding is then trimmed.
            Dwmc = UTF8Encoding.Default.GetString(strJosn1).Trim(new char[] { '\0' });

            SlmRuntime.EPslm_logout(user_m);
            return 0;
        }

        private static System.Collections.Generic.List<uint> GetLicenseIDlist(object strLicenseID)
        {
            System.Collections.Generic.List<uint> outValue = new System.Collections.Generic.List<uint>();
            // Drops the first and last characters of the runtime's bracketed list, so "[1,23]"
            // becomes "1,23" and yields {1, 23}. "[]" yields an empty list, and a non-numeric
            // entry throws FormatException.
            string[] strArray = ((string)strLicenseID).Substring(1, ((string)strLicenseID).Length - 2).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var item in strArray)
            {
                outValue.Add(uint.Parse(item));
            }
            return outValue;
        }

        private static uint LogInKey(uint license_id, object sn, ref uint rv)
        {
            ST_LOGIN_PARAM ldata = new ST_LOGIN_PARAM();
            uint user_m;
            IntPtr uBuffer;
            user_m = 0;
            ldata = new ST_LOGIN_PARAM();
            // size must hold the marshaled struct size, which is taken from the struct itself.
            ldata.size = (uint)Marshal.SizeOf(ldata);
            ldata.login_mode = 1;
            ldata.sn = (byte[])sn;
            ldata.license_id = license_id;
            ldata.login_flag = 0x00000008;

            uBuffer = IntPtr.Zero;
            // Returns the session handle and writes the status through rv. Callers that use the
            // handle must log out with it, as GetDWName does.
            rv = SlmRuntime.EPslm_login(ref ldata, INFO_FORMAT_TYPE.STRUCT, ref user_m, uBuffer);
            return user_m;
        }


        /// <summary>
        /// 获取时间，转化unix时间戳为本地时间
        /// </summary>
        /// <param name="timeStamp">时间戳</param>
        /// <param name="IsCut1Day"></param>
        /// <returns></returns>
        private static string GetTime(Object timeStamp,Boolean  IsCut1Day  =false )
        {
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            // Appending four zeros multiplies the timestamp by 10,000 to get 100-nanosecond ticks,
            // so the input is read as milliseconds. For example, "1000" becomes 10,000,000 ticks,
            // one second after the local epoch.
            long lTime = long.Parse(timeStamp + "0000");
            if (IsCut1Day)
            {
                lTime -= 86400;//由于功能调用会增加1天,所以减去1天
            }
            TimeSpan toNow = new TimeSpan(lTime);
            return dtStart.Add(toNow).ToShortDateString();
        }
    }
}
