using System.Collections.Generic;
using System.IO;

namespace ElnoLia
{
    /// <summary>
    /// 目录操作
    /// </summary>
    public class DirectoryOpi
    {
        /// <summary>
        /// 把目录下的所有子目录和文件（递归）加入列表；是文件时不做处理
        /// </summary>
        public static void GetListFiles(string path, ref List<string> files)
        {
            if (!Directory.Exists(path))
            {
                return;
            }
            foreach (string dir in Directory.GetDirectories(path))
            {
                files.Add(dir);
                GetListFiles(dir, ref files);
            }
            files.AddRange(Directory.GetFiles(path));
        }

        /// <summary>
        /// 清空目录；deleteSelf为true时连目录本身一起删除
        /// </summary>
        public static void TruncateDirPath(string path, bool deleteSelf)
        {
            if (!Directory.Exists(path))
            {
                return;
            }
            if (deleteSelf)
            {
                Directory.Delete(path, true);
                return;
            }
            foreach (string dir in Directory.GetDirectories(path))
            {
                Directory.Delete(dir, true);
            }
            foreach (string file in Directory.GetFiles(path))
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// 目录是否存在；create为true时不存在就创建
        /// </summary>
        public static bool Exists(string path, bool create)
        {
            if (!Directory.Exists(path) && create)
            {
                Directory.CreateDirectory(path);
            }
            return Directory.Exists(path);
        }
    }
}
