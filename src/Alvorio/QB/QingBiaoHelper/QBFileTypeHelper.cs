using System;
using System.IO;
using Alvorio.QB.QingBiaoModel;

namespace Alvorio.QB.QingBiaoHelper
{
    public class QBFileTypeHelper
    {
        /// <summary>
        /// 清标文件格式类型
        /// </summary>
        public enum 清标文件类型
        {
            /// <summary>
            /// Numbering starts at 1, so the types are 1, 2 and 3.
            /// </summary>
            其它类型文件 = 1,
            Zip文件,
            Zlip文件
        }

        public ReturnInfo JudgeQBFile(string filePath)
        {
            // On success msg holds the enum value as digits, e.g. "3" for Zlip文件.
            ReturnInfo result = new ReturnInfo();
            result.isSuccess = true;
            if (!File.Exists(filePath))
            {
                result.isSuccess = false;
                result.msg = "文件格式验证失败，文件不存在";
                return result;
            }
            FileStream fs = null;
            try
            {
                fs = (FileStream)File.OpenRead(filePath);
                byte[] data = new byte[6];
                // If the file is shorter than six bytes, the unread slots stay zero.
                fs.Read(data, 0, 6);
                // Zlib is tested first, so data matching both checks is reported as Zlip文件.
                bool isZlipFile = IsZlibFile(data);
                bool isZipfile = IsZipFile(data);
                if (isZlipFile)
                {
                    result.msg = Convert.ToString((int)清标文件类型.Zlip文件);
                }
                else if (isZipfile)
                {
                    result.msg = Convert.ToString((int)清标文件类型.Zip文件);
                }
                else
                {
                    result.msg = Convert.ToString((int)清标文件类型.其它类型文件);
                }
            }
            catch (Exception)
            {
                result.isSuccess = false;
                result.msg = "文件格式验证失败，文件读取异常";
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return result;

        }


        /// <summary>
        /// check whether a file is a Zlib File or not.
        /// </summary>
        /// <param name="bts">The first six bytes of the file.</param>
        /// <returns>Returns true if is a Zlib File</returns>
        /// <remarks>
        /// Defail Information Please see [RFC 1950](http://tools.ietf.org/html/rfc1950)
        /// </remarks>
        public bool IsZlibFile(byte[] bts)
        {
            // Null or empty input gives false; any other array is indexed up to 5, so it needs six
            // elements.
            if (bts != null && bts.Length > 0)
            {
                // When byte 3 is zero, byte 4 alone decides and byte 5 is ignored.
                if (bts[3] == 0)
                {
                    return bts[4] == 120;
                }
                if (bts[4] == 120)
                {
                    if (bts[5] == 156)
                    {
                        return true;
                    }
                    if (bts[5] == 1)
                    {
                        return true;
                    }
                    if (bts[5] == 218)
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// check whether a file is a zip File or not.
        /// </summary>
        /// <param name="bts">The first six bytes of the file.</param>
        /// <returns> Returns true if is a zip File</returns>
        /// <remarks>
        /// <para>new byte[6]{0x50,0x4B,0x03,0x04,0x14,0,} </para>
        /// </remarks>
        public bool IsZipFile(byte[] bts)
        {
            // Only the first two bytes of the signature in the remarks are compared; the array
            // needs at least two elements.
            if (bts != null && bts.Length > 0 && bts[0] == 80)
            {
                if (bts[1] == 75)

                {
                    return true;
                }
            }
            return false;
        }

      




    }
}
