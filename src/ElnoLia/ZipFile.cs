/*
 * Packs files and directories into a zip archive and extracts a zip archive into a directory,
 * using SharpZipLib streams, through one shared instance. Both directions set the library's global
 * DefaultCodePage to GBK before any entry is handled, so entry names are encoded and decoded with
 * that code page. Extraction passes every entry name through ResolveEntryPath before writing. On
 * failure each operation removes its partial output and throws an Exception wrapping the cause.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using ICSharpCode.SharpZipLib.Zip;


namespace ElnoLia
{
    public class ZipFile
    {
        private static ZipFile m_instance = null;
        /// <summary>
        /// Created on the first read and then returned on every later read; the class keeps no
        /// other state.
        /// </summary>
        public static ZipFile Instance
        {
            get
            {
                if (m_instance == null)
                    m_instance = new ZipFile();

                return m_instance;
            }
        }

        /// <summary>
        /// Returns an empty string on success or a message string when the target path is rejected,
        /// so callers must check the result as well as catch exceptions. Entry names are each path
        /// with its first routePath.Length characters cut off.
        /// </summary>
        public string MakeZipFile(string routePath, string[] filenameToZip, string Zipedfiledname, int CompressionLevel, string password, string comment)
        {
            FileStream ZipFile = null;
            ZipOutputStream ZipStream = null;
            FileStream ZipEntryFile = null;
            try
            {
                // Accepts a drive-letter path such as "D:\out\a.zip", a UNC path starting with two
                // backslashes, or a path starting with "/"; a relative name such as "out\a.zip"
                // fails and returns the message before any file is created.
                Regex re = new Regex("^(([a-zA-Z]:)|(\\\\{2}\\w+)\\$?)(\\\\(\\w[\\w   ]*.*))|^/.+");
                if (!re.Match(Zipedfiledname).Success)
                {
                    return "压缩文件的路径有误!";
                }
                List<string> tmps = new List<string>(filenameToZip);
                foreach (string f in filenameToZip)
                {
                    if (Directory.Exists(f))
                    {
                        // A named directory is dropped from the list itself;
                        // DirectoryOpi.GetListFiles then receives every input, directories
                        // included, and may add entries to tmps.
                        tmps.Remove(f);
                    }
                    DirectoryOpi.GetListFiles(f, ref tmps);
                }

                // This is a static library setting, so it also changes how any later zip work in
                // the process encodes names.
                ZipConstants.DefaultCodePage = Encoding.GetEncoding("gbk").CodePage;
                using (ZipFile = File.Open(Zipedfiledname, FileMode.Create))
                {
                    using (ZipStream = new ZipOutputStream(ZipFile))
                    {
                        if (password != null && password.Length > 0)
                        {
                            ZipStream.Password = password;
                        }
                        if (comment != null && comment.Length > 0)
                        {
                            ZipStream.SetComment(comment);
                        }

                        ZipStream.SetLevel(CompressionLevel);
                        string fileToZip = "";
                        for (int i = 0; i < tmps.Count; i++)
                        {
                            fileToZip = tmps[i];
                            if (Directory.Exists(fileToZip))
                            {
                                // Directories become name-only entries ending in "/", with no data
                                // written. With routePath "C:\data" and "C:\data\a", the entry
                                // name is "\a/". If routePath is longer than the path, Substring
                                // throws and the catch deletes the archive.
                                ZipEntry clientFileEntry = new ZipEntry(fileToZip.Substring(routePath.Length) + "/");
                                ZipStream.PutNextEntry(clientFileEntry);
                                continue;
                            }

                            using (ZipEntryFile = File.OpenRead(fileToZip))
                            {
                                long iFileSize = ZipEntryFile.Length;
                                // For "C:\data\a\b.txt" with routePath "C:\data", the entry name
                                // is "\a\b.txt", keeping the leading separator.
                                ZipEntry clientFileEntry = new ZipEntry(fileToZip.Substring(routePath.Length));
                                clientFileEntry.DateTime = DateTime.Now;
                                clientFileEntry.Size = iFileSize;
                                ZipStream.PutNextEntry(clientFileEntry);
                                if (!re.Match(Zipedfiledname).Success)
                                {
                                    File.Delete(Zipedfiledname);
                                    return "压缩文件目标路径不存在!";
                                }

                                byte[] buffer = new byte[5 * 1024 * 1024];
                                int size = 0;
                                int total = 0;
                                // Copies in 5 MB chunks until Read returns 0; the last pass writes
                                // zero bytes.
                                do
                                {
                                    size = ZipEntryFile.Read(buffer, 0, buffer.Length);
                                    ZipStream.Write(buffer, 0, size);
                                    total += size;
                                }
                                while (size > 0);
                                ZipEntryFile.Close();
                            }
                        }

                        ZipStream.Finish();
                        ZipStream.Close();
                    }
                    ZipFile.Close();
                }
            }
            catch (Exception ex)
            {
                // Removes the partly written archive before rethrowing, so a failed call leaves no
                // output file.
                File.Delete(Zipedfiledname);
                throw new Exception("压缩文件失败", ex);
            }
            finally
            {
                GC.Collect();
            }

            return "";
        }

        /// <summary>
        /// zip解压临时目录
        /// </summary>
        /// <param name="zipFile">压缩包全名称</param> 
        ///<param name="unzipPath">解压缩目录</param>
        public void UnZipFile(string zipFile, string unzipPath, string password = "")
        {
            // A null filter means every file entry is extracted.
            this.UnZipFile(zipFile, unzipPath, null, password);
        }


        /// <summary>
        /// allowFiles lists extensions without the dot; null or empty extracts everything. Entries
        /// whose extension is not listed are skipped.
        /// </summary>
        public void UnZipFile(string zipFile, string unzipPath, string[] allowFiles, string password)
        {
            //创建解压缩目标目录
            if (!Directory.Exists(unzipPath))
            {
                Directory.CreateDirectory(unzipPath);
            }

            ArrayList al;
            if (allowFiles == null)
            {
                al = new ArrayList();
            }
            else
            {
                al = new ArrayList(allowFiles);
            }
            FileStream ZipFile = null, FileStream = null;
            ZipInputStream zipStream = null;
            try
            {
                //近支持GB2312编码
                Encoding zipEncoding = Encoding.GetEncoding("gbk");
                ZipConstants.DefaultCodePage = zipEncoding.CodePage;


                ZipFile = new FileStream(zipFile, FileMode.Open, FileAccess.Read);
                zipStream = new ZipInputStream(ZipFile);
                // The password is set only when non-empty, so an encrypted archive opened without
                // one fails on read.
                if (!string.IsNullOrEmpty(password)) zipStream.Password = password;

                ZipEntry ZipEntry;
                //压缩包文件大小
                long totalSize = ZipFile.Length;
                // size starts as the buffer length and is then reused to hold each Read count.
                int size = 5 * 1024 * 1024;
                byte[] date = new byte[size];

                while ((ZipEntry = zipStream.GetNextEntry()) != null)
                {
                    // Throws IOException for names that leave unzipPath; this lands in the catch
                    // below, which truncates unzipPath and wraps the error.
                    string entryPath = ResolveEntryPath(unzipPath, ZipEntry.Name);
                    //文件存放路径
                    string savePath = Path.GetDirectoryName(entryPath);
                    //文件名
                    string savePathName = Path.GetFileName(ZipEntry.Name);
                    //扩展名
                    string extension = Path.GetExtension(ZipEntry.Name);
                    if (!Directory.Exists(savePath))
                    {
                        Directory.CreateDirectory(savePath);  //创建目录   
                    }


                    // Names ending in "/" give an empty file name, so such entries only create
                    // their directory.
                    if (savePathName != string.Empty)//解压到文件   
                    {
                        if (extension.Length > 0)
                            extension = extension.Substring(1);
                        //判断是否是指定后缀的文件
                        if (al != null && al.Count > 0 && !al.Contains(extension))
                        {
                            continue;
                        }

                        // File.Create overwrites an existing file of the same name.
                        FileStream = File.Create(entryPath);
                        while (true)
                        {
                            size = zipStream.Read(date, 0, date.Length);
                            if (size > 0)
                            {
                                FileStream.Write(date, 0, size);
                            }
                            else
                                break;
                        }
                        FileStream.Close();
                    }
                }

                zipStream.Close();
            }
            catch (Exception ex)
            {
                if (ZipFile != null)
                    ZipFile.Close();
                if (zipStream != null)
                    zipStream.Close();
                if (FileStream != null)
                    FileStream.Close();

                // Runs before the rethrow, after all streams are closed.
                DirectoryOpi.TruncateDirPath(unzipPath, false);

                throw new Exception("减压文件失败：" + zipFile, ex);
            }
            finally
            {
                if (ZipFile != null)
                    ZipFile.Close();
                if (zipStream != null)
                    zipStream.Close();
                if (FileStream != null)
                    FileStream.Close();

                GC.Collect();
            }
        }

        /// <summary>
        /// Builds the full path of an entry and accepts it only if it lies under basePath or equals
        /// basePath, comparing ordinally without case. With basePath "C:\out", "a\b.txt" gives
        /// "C:\out\a\b.txt" and passes, while "..\x.txt" gives "C:\x.txt" and throws.
        /// </summary>
        private static string ResolveEntryPath(string basePath, string entryName)
        {
            string baseFull = Path.GetFullPath(basePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string target = Path.GetFullPath(basePath + Path.DirectorySeparatorChar + entryName);
            // Appending the separator to baseFull stops a sibling such as "C:\outside" from
            // matching the prefix "C:\out".
            if (!target.StartsWith(baseFull + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)
                && !string.Equals(target.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar), baseFull, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("压缩包条目路径超出解压缩目录: " + entryName);
            }
            return target;
        }
    }
}
