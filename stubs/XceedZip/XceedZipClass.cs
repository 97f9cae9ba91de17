// Stand-in for the Xceed Zip ActiveX control (COM interop XceedZipLib): lists and unzips through SharpZipLib.
using System;
using System.IO;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;

namespace XceedZipLib
{
    /// <summary>
    /// 操作结果
    /// </summary>
    public enum xcdError
    {
        xerSuccess = 0,
        xerOpenZipFile = 503,
        xerNothingToDo = 526
    }

    /// <summary>
    /// 压缩包操作（按 FilesToProcess 选择文件，解压到 UnzipToFolder）
    /// </summary>
    public class XceedZipClass
    {
        public string ZipFilename { get; set; } = "";
        public string FilesToProcess { get; set; } = "";
        public string UnzipToFolder { get; set; } = "";
        public bool ProcessSubfolders { get; set; } = true;
        public bool PreservePaths { get; set; } = true;
        public bool SkipIfExisting { get; set; }
        public bool SkipIfNotExisting { get; set; }
        public bool SkipIfOlderDate { get; set; }
        public bool SkipIfOlderVersion { get; set; }
        public string EncryptionPassword { get; set; } = "";

        /// <summary>
        /// 控件的授权码（第三方组件解锁码，记下即可）
        /// </summary>
        public bool License(string key)
        {
            return !string.IsNullOrEmpty(key);
        }

        /// <summary>
        /// 列出压缩包中符合 FilesToProcess 的文件
        /// </summary>
        public xcdError ListZipContents()
        {
            return Process(false);
        }

        /// <summary>
        /// 解压符合 FilesToProcess 的文件
        /// </summary>
        public xcdError Unzip()
        {
            return Process(true);
        }

        private xcdError Process(bool extract)
        {
            if (!File.Exists(ZipFilename))
            {
                return xcdError.xerOpenZipFile;
            }
            int count = 0;
            using (ICSharpCode.SharpZipLib.Zip.ZipFile zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(ZipFilename))
            {
                if (!string.IsNullOrEmpty(EncryptionPassword))
                {
                    zip.Password = EncryptionPassword;
                }
                foreach (ZipEntry entry in zip)
                {
                    if (!entry.IsFile || !IsSelected(entry.Name.Replace('\\', '/')))
                    {
                        continue;
                    }
                    count++;
                    if (extract)
                    {
                        Extract(zip, entry);
                    }
                }
            }
            return count == 0 ? xcdError.xerNothingToDo : xcdError.xerSuccess;
        }

        private bool IsSelected(string name)
        {
            string[] masks = (FilesToProcess ?? "").Split(new[] { '|', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (masks.Length == 0)
            {
                masks = new[] { "*" };
            }
            foreach (string item in masks)
            {
                string mask = item.Trim().Replace('\\', '/');
                bool withPath = mask.IndexOf('/') >= 0;
                if (!withPath && !ProcessSubfolders && name.IndexOf('/') >= 0)
                {
                    continue;
                }
                string pattern = "^" + Regex.Escape(mask).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
                if (Regex.IsMatch(withPath ? name : Path.GetFileName(name), pattern, RegexOptions.IgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        private void Extract(ICSharpCode.SharpZipLib.Zip.ZipFile zip, ZipEntry entry)
        {
            string name = entry.Name.Replace('\\', '/');
            string target = PreservePaths
                ? Path.Combine(UnzipToFolder, name.Replace('/', Path.DirectorySeparatorChar))
                : Path.Combine(UnzipToFolder, Path.GetFileName(name));
            bool exists = File.Exists(target);
            if ((exists && SkipIfExisting) || (!exists && SkipIfNotExisting)
                || (exists && SkipIfOlderDate && entry.DateTime < File.GetLastWriteTime(target)))
            {
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            using (Stream input = zip.GetInputStream(entry))
            using (FileStream output = File.Create(target))
            {
                input.CopyTo(output);
            }
        }
    }
}
