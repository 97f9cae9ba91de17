using System;
using System.IO;

namespace Alvorio.QB.QingBiaoCommon
{
    /// <summary>
    /// 临时文件操作：清单文件先复制到临时目录再交给清单插件
    /// </summary>
    public class TempFileOperate
    {
        /// <summary>
        /// 复制到程序目录下的 QBTemp\，文件名为 newName 加原扩展名；返回临时文件路径
        /// </summary>
        public string CopyFile(string fileName, string newName)
        {
            string tempPath = AppDomain.CurrentDomain.BaseDirectory + "QBTemp\\";
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            string tempFile = tempPath + newName + Path.GetExtension(fileName);
            File.Copy(fileName, tempFile, true);
            return tempFile;
        }

        /// <summary>
        /// 文件读入内存流（不占用文件）
        /// </summary>
        public Stream FileToStream(string fileName)
        {
            return new MemoryStream(File.ReadAllBytes(fileName));
        }
    }
}
