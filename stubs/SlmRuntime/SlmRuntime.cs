// Stand-in for the SenseShield (Virbox) runtime slm_runtime and its C# wrapper: this machine has no dongle, so the
// runtime starts, lists no device, and every call on a key answers that the device is not found.
using System;
using System.Runtime.InteropServices;

namespace Alvorio.QB.ZLGLSenDog5
{
    /// <summary>锁插拔等消息的回调</summary>
    public delegate uint callback(uint message, UIntPtr wparam, UIntPtr lparam);

    public struct ST_INIT_PARAM
    {
        public uint version;
        public uint flag;
        public callback pfn;
        public byte[] password;
    }

    public struct ST_LOGIN_PARAM
    {
        public uint size;
        public uint license_id;
        public uint login_mode;
        public uint login_flag;
        public byte[] sn;
    }

    public enum LIC_USER_DATA_TYPE
    {
        ROM = 0
    }

    public enum INFO_FORMAT_TYPE
    {
        STRUCT = 3
    }

    public static class SlmRuntime
    {
        public const uint SS_OK = 0;
        public const uint SS_ERROR_DEVICE_NOT_FOUND = 0x02000005;

        public static uint EPslm_init(ref ST_INIT_PARAM init_param)
        {
            return SS_OK;
        }

        /// <summary>列出本机的锁：没有锁，得到空的 JSON 数组</summary>
        public static uint EPslm_enum_device(ref IntPtr device_info)
        {
            device_info = Marshal.StringToHGlobalAnsi("[]");
            return SS_OK;
        }

        public static uint EPslm_enum_license_id(string device_info, ref IntPtr license_ids)
        {
            return SS_ERROR_DEVICE_NOT_FOUND;
        }

        public static uint EPslm_update_ex(byte[] lock_sn, string d2c_file, ref IntPtr error_msg)
        {
            return SS_ERROR_DEVICE_NOT_FOUND;
        }

        public static uint EPslm_login(ref ST_LOGIN_PARAM login_param, INFO_FORMAT_TYPE fmt_type, ref uint slm_handle, IntPtr auth)
        {
            return SS_ERROR_DEVICE_NOT_FOUND;
        }

        public static uint EPslm_logout(uint slm_handle)
        {
            return SS_ERROR_DEVICE_NOT_FOUND;
        }

        public static uint EPslm_user_data_getsize(uint slm_handle, LIC_USER_DATA_TYPE type, ref uint pmem_size)
        {
            return SS_ERROR_DEVICE_NOT_FOUND;
        }

        public static uint EPslm_user_data_read(uint slm_handle, LIC_USER_DATA_TYPE type, byte[] readbuf, uint offset, uint len)
        {
            return SS_ERROR_DEVICE_NOT_FOUND;
        }

        public static void EPslm_free(IntPtr buffer)
        {
            Marshal.FreeHGlobal(buffer);
        }
    }
}
