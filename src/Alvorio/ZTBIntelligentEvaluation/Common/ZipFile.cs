/*
 * Builds and extracts zip archives with SharpZipLib, plus one extraction path through the Xceed
 * zip component. Every instance Zip overload ends in the four-argument Zip. Each shorter form
 * works out the archive name or base directory from the first input path. That overload gathers
 * files, walking directories recursively through GetDirectoryFile, and writes one entry per file
 * named relative to the base directory. Extraction goes through the instance UnZip (next to each
 * archive) or the static UnZipFile (chosen folder, extension filter, password), and both skip
 * entries that IsInsideFolder places outside the target folder.
 */
using System;
using System.Collections;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Text;
using XceedZipLib;

namespace Alvorio.ZTBIntelligentEvaluation.Common
{
    /// <summary>
    /// 压缩或解压缩Zip文件
    /// </summary>
    public partial class ZipFile
    {
        /// <summary> 
        /// 将文件或文件夹压缩成Zip文件
        /// </summary>
        /// <param name="fileOrDirectory">被压缩的文件或目录</param>
        public void Zip(params string[] fileOrDirectory)
        {
            // Uses compression level 6 by default; SharpZipLib accepts levels 0 (store only) to 9
            // (best).
            Zip(6, fileOrDirectory);
        }

        /// <summary> 
        /// 将文件或文件夹压缩成Zip文件
        /// </summary>
        /// <param name="zipLevel">压缩等级</param>
        /// <param name="fileOrDirectory">被压缩的文件或目录</param>
        public void Zip(int zipLevel, params string[] fileOrDirectory)
        {
            // A null or empty argument list returns without creating any archive.
            if (fileOrDirectory == null || fileOrDirectory.Length < 1)
            {
                return;
            }

            // The archive is named after the first path only, even when several are given. For
            // example, C:\data\docs\ loses its trailing backslash and becomes C:\data\docs.zip,
            // next to the folder.
            string zipPath = fileOrDirectory[0];
            if (zipPath.EndsWith(@"\"))
            {
                zipPath = zipPath.Substring(0, zipPath.Length - 1);
            }

            zipPath = zipPath + ".zip";
            Zip(zipPath, zipLevel, fileOrDirectory);
        }

        /// <summary>
        /// 将文件或文件夹压缩成Zip文件
        /// </summary>
        /// <param name="zipedFileName">压缩后所生成的Zip文件</param>
        /// <param name="zipLevel">压缩等级</param>
        /// <param name="fileOrDirectory">被压缩的文件或目录集合</param>
        public void Zip(string zipedFileName, int zipLevel, params string[] fileOrDirectory)
        {
            if (fileOrDirectory != null)
            {
                if (fileOrDirectory.Length < 1)
                { return; }
            }
            else
            { return; }

            // The base directory is the parent of the first path, and entry names are made
            // relative to it.
            string zipPath = fileOrDirectory[0];
            if (zipPath.EndsWith(@"\"))
            {
                zipPath = zipPath.Substring(0, zipPath.Length - 1);
            }

            // Keeps everything before the last backslash, so C:\data\docs\ becomes C:\data. With
            // no backslash, LastIndexOf gives -1, Math.Max turns it into 0, and the base becomes
            // empty, which later keeps full paths as entry names.
            zipPath = zipPath.Substring(0, Math.Max(zipPath.LastIndexOf(@"\"), 0));

            Zip(zipedFileName, zipPath, zipLevel, fileOrDirectory);

        }

        /// <summary> 
        /// 将文件或文件夹压缩成Zip文件
        /// </summary>
        /// <param name="zipedFileName">压缩后所生成的Zip文件</param>
        /// <param name="currentDirectory">待压缩文件所属目录</param>
        /// <param name="zipLevel">压缩等级</param>
        /// <param name="fileOrDirectory">被压缩的文件或目录</param>
        public void Zip(string zipedFileName, string currentDirectory, int zipLevel, params string[] fileOrDirectory)
        {
            ArrayList storeEntryies = new ArrayList();
            if (fileOrDirectory != null)
            {
                for (int i = 0; i < fileOrDirectory.Length; i++)
                {
                    // Files are added as given and directories are expanded recursively. Paths
                    // that are neither are ignored without error.
                    if (File.Exists(fileOrDirectory[i]))
                    {
                        storeEntryies.Add(fileOrDirectory[i]);
                    }
                    else if (Directory.Exists(fileOrDirectory[i]))
                    {
                        GetDirectoryFile(fileOrDirectory[i], storeEntryies);
                    }
                    else
                    { continue; }
                }
            }

            // If nothing was collected, no zip file is created at all.
            if (storeEntryies.Count >= 1)
            {
                // File.Create overwrites any existing file with this name.
                ZipOutputStream s = new ZipOutputStream(File.Create(zipedFileName));
                s.SetLevel(zipLevel);
                for (int i = 0; i < storeEntryies.Count; i++)
                {
                    string file = storeEntryies[i].ToString();
                    // A failure on one file, whether opening, reading or adding its entry, skips
                    // that file and continues with the rest.
                    try
                    {
                        using (FileStream fs = File.OpenRead(file))
                        {
                            // Each file is loaded whole into a buffer sized from its length and
                            // then written as a single entry.
                            byte[] buffer = new byte[fs.Length];
                            fs.Read(buffer, 0, buffer.Length);
                            // Removes every occurrence of currentDirectory from the path to form
                            // the entry name; an empty currentDirectory keeps the full path. Only
                            // a leading forward slash is trimmed afterwards.
                            String tempfile = currentDirectory.Length > 0 ? file.Replace(currentDirectory, "") : file;
                            if (tempfile.StartsWith(@"/"))
                                tempfile = tempfile.Substring(1);
                            ZipEntry entry = new ZipEntry(tempfile);
                            // The entry timestamp is the time of zipping, not the file's own
                            // modification time.
                            entry.DateTime = DateTime.Now;
                            fs.Close();
                            s.PutNextEntry(entry);
                            s.Write(buffer, 0, buffer.Length);
                        }
                    }
                    catch
                    { continue; }
                }
                // Finish writes the zip central directory; without it the archive cannot be read.
                s.Finish();
                s.Close();
                return;
            }
        }

        ///<summary>
        ///压缩指定文件夹下的所有内容到压缩包文件中(Zip格式)
        /// </summary>
        /// <param name="curretnDirectory">要压缩文件夹路径</param>
        public void ZipDirectory(string curretnDirectory)
        {
            if (curretnDirectory != null)
            {
                string zipFile = curretnDirectory;
                if (zipFile.EndsWith(@"\"))
                {
                    zipFile = zipFile.Substring(0, zipFile.Length - 1);
                }

                // Unlike the overload below, this one puts the archive inside the folder itself.
                // For example, C:\data\docs becomes C:\data\docs\docs.zip.
                string zipName = zipFile.Substring(zipFile.LastIndexOf(@"\") + 1) + ".zip";
                zipFile = zipFile + @"\" + zipName;
                Zip(zipFile, 6, new string[] { curretnDirectory });
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// 压缩指定文件夹下的所有内容到压缩包文件中(Zip格式)
        /// </summary>
        /// <param name="curretnDirectory"></param>
        public void ZipDirectory(string curretnDirectory,int zipLevel)
        {
            if (curretnDirectory == null)
            {
                return;
            }

            string zipFile = curretnDirectory;
            if (zipFile.EndsWith(@"\"))
            {
                zipFile = zipFile.Substring(0, zipFile.Length - 1);
            }

            // Places the archive beside the folder, as in C:\data\docs becoming C:\data\docs.zip.
            zipFile = zipFile + ".zip";
            Zip(zipFile, zipLevel, new string[] { curretnDirectory });
            return;
        }

        /// <summary>
        /// 递归目录列出当前目录下的所有文件名
        /// </summary>
        /// <param name="parentDirectory"></param>
        private void GetDirectoryFile(string parentDirectory, ArrayList toStore)
        {
            //get file
            string[] fileChildren = Directory.GetFiles(parentDirectory);
            // Adds this folder's own files first, then recurses depth-first into each subfolder.
            // Empty folders add nothing, so they do not appear in the archive.
            for (int i = 0; i < fileChildren.Length; i++)
            {
                toStore.Add(fileChildren[i]);
            }

            string[] directoryChildren = Directory.GetDirectories(parentDirectory);
            for (int i = 0; i < directoryChildren.Length; i++)
            {
                GetDirectoryFile(directoryChildren[i], toStore);
            }
        }

        /// <summary>
        /// 解压缩功能
        /// </summary>
        /// <param name="type">解压缩类型</param>
        /// <param name="zipFile">解压缩文件路径,可以是文件路径数组</param>
        public void UnZip(UnzipType type, params string[] zipFile)
        {
            // Returns without doing anything when no archive path is passed.
            if (zipFile.Length <= 0)
            {
                return;
            }
            else
            {
                for (int i = 0; i < zipFile.Length; i++)
                {
                    // Each archive is handled in turn, and an exception in one stops the archives
                    // that follow.
                    using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFile[i])))
                    {
                        try
                        {
                            string unZipPath = "";
                            // Both UnzipType values resolve to the folder that contains the
                            // archive.
                            if (type == UnzipType.ToNewDirctory)
                            {
                                unZipPath = zipFile[i].Substring(0, zipFile[i].LastIndexOf(@"\"));
                            }
                            else
                            {
                                unZipPath = zipFile[i].Substring(0, zipFile[i].LastIndexOf(@"\"));
                            }

                            if (!(Directory.Exists(unZipPath)))
                            {
                                Directory.CreateDirectory(unZipPath);
                            }

                            ZipEntry theEntry;
                            // GetNextEntry returns null after the last entry, which ends the loop.
                            while ((theEntry = s.GetNextEntry()) != null)
                            {
                                string directoryName = "";
                                string pathToZip = "";
                                pathToZip = theEntry.Name;
                                if (unZipPath.EndsWith(@"\"))
                                {
                                    // TrimEnd with an empty char array strips trailing white
                                    // space. The entry name is joined with a backslash only if the
                                    // folder path lacks one.
                                    directoryName = unZipPath.TrimEnd(new char[] { }) + pathToZip;
                                }
                                else
                                {
                                    directoryName = unZipPath.TrimEnd(new char[] { }) + @"\" + pathToZip;
                                }

                                // Entries whose resolved path falls outside unZipPath, such as a
                                // name beginning with ..\, are skipped.
                                if (!IsInsideFolder(unZipPath, directoryName))
                                {
                                    continue;
                                }

                                //文件夹路径
                                if (directoryName != string.Empty)
                                {
                                    // Creates the entry's parent folders first, so directory
                                    // entries and files in nested paths both have somewhere to go.
                                    if (!(Directory.Exists(Path.GetDirectoryName(directoryName))))
                                    {
                                        Directory.CreateDirectory(Path.GetDirectoryName(directoryName));
                                    }

                                    if (theEntry.IsDirectory)
                                    {
                                        continue;
                                    }

                                    //文件的情况
                                    using (FileStream streamWriter = File.Create(directoryName))
                                    {
                                        try
                                        {
                                            int total = 0;
                                            int size = 2048;
                                            byte[] data = new byte[2048];
                                            while (true)
                                            {
                                                size = s.Read(data, 0, data.Length);
                                                // Copying stops when Read returns nothing or the
                                                // running total reaches s.Length.
                                                if (size <= 0 || total >= s.Length)
                                                {
                                                    break;
                                                }

                                                total += size;
                                                streamWriter.Write(data, 0, size);
                                            }
                                        }
                                        catch
                                        { continue; }
                                        finally
                                        {
                                            streamWriter.Close();
                                        }
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                            }
                        }
                        catch (Exception myException)
                        {
                            // Any other failure reaches the caller, and the finally block closes
                            // the archive stream first.
                            throw myException;
                        }
                        finally
                        {
                            s.Close();
                        }
                    }
                }
            }

            return;
        }

        /// <summary>
        /// 解压缩文件
        /// </summary>
        /// <param name="zipFile">需要解压缩的文件</param>
        public void UnZip(params string[] zipFile)
        {
            // Uses ToNewDirctory, which UnZip handles the same way as ToCurrentDirctory.
            UnZip(UnzipType.ToNewDirctory, zipFile);
        }


        /// <summary>
        /// 解压zip
        /// </summary>
        /// <param name="zipFile"></param>
        /// <param name="unzipPath"></param>
        /// <param name="password"></param>
        public static void UnZipFile(string zipFile, string unzipPath, string password = "")
        {
            // Passes null for allowFiles, so every entry is extracted.
            UnZipFile(zipFile, unzipPath, null, password);
        }

        /// <summary>
        /// 解压ZIP文件
        /// </summary>
        /// <param name="zipFile">压缩包路径</param>
        /// <param name="unzipPath">解压到的目录</param>
        /// <param name="allowFiles">指定要解压缩的文件后缀名(不含点),为空时解压全部</param>
        public static void UnZipFile(string zipFile, string unzipPath, string[] allowFiles, string password)
        {
            if (!Directory.Exists(unzipPath))
            {
                Directory.CreateDirectory(unzipPath);
            }

            // An empty list means no filter. Otherwise only entries whose extension, without the
            // dot, exactly matches an item are extracted.
            ArrayList alist = null;
            if (allowFiles != null)
            {
                alist = new ArrayList(allowFiles);
            }
            else
            {
                alist = new ArrayList();
            }

            // Sets SharpZipLib's process-wide default code page from Encoding.GetEncoding(pcode).
            // It is used for entry names and stays set for later zip work in the same process.
            ZipConstants.DefaultCodePage = Encoding.GetEncoding(pcode).CodePage;
            using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFile)))
            {
                // The password is set only when non-empty, so an empty string reads the archive as
                // unencrypted.
                if (!string.IsNullOrEmpty(password))
                {
                    s.Password = password;
                }

                ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    string fileName = theEntry.Name;       //带路径及文件名
                    // The entry's folder under unzipPath. An entry a\b.txt gives unzipPath\a.
                    string path = Path.GetDirectoryName(unzipPath + Path.DirectorySeparatorChar + fileName);
                    string name = Path.GetFileName(fileName);       //文件名
                    string extension = Path.GetExtension(fileName); //后缀名
                    // Entries that resolve outside unzipPath are skipped before any folder is
                    // created for them.
                    if (!IsInsideFolder(unzipPath, unzipPath + Path.DirectorySeparatorChar + fileName))
                    {
                        continue;
                    }

                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }

                    // An empty file name marks a directory entry, which has no data and needs only
                    // the folder created above.
                    if (name == string.Empty)
                    {
                        continue;
                    }
                    else
                    {
                        if (extension.Length > 0)
                        {
                            // Drops the leading dot, so report.PDF gives PDF. ArrayList.Contains
                            // compares case-sensitively, so an allowFiles item pdf would not match
                            // it.
                            extension = extension.Substring(1);
                        }

                        //需要解压缩的文件
                        if (alist != null && alist.Count > 0 && !alist.Contains(extension)) { continue; }

                        //包含文件路径
                        string saveFile = unzipPath + Path.DirectorySeparatorChar + theEntry.Name;
                        // File.Create overwrites an existing file with the same path.
                        using (FileStream streamWriter = File.Create(saveFile))
                        {
                            int size = 2048;
                            byte[] data = new byte[2048];
                            while (true)
                            {
                                size = s.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                }
                                else
                                {
                                    break;
                                }
                            }
                            streamWriter.Close();
                        }
                    }
                }
                s.Close();
            }
            return;
        }

        /// <summary>
        /// 判断目标路径是否位于指定目录之内
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string target)
        {
            // An empty or null base folder is treated as the current working directory.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            // The trailing separator stops a sibling folder with the same prefix, like C:\out2
            // against C:\out, from counting as inside.
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }

            string fullPath = Path.GetFullPath(target);
            // The comparison ignores case, and both paths are made absolute first, so .. segments
            // are resolved before the check.
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        #region Xceed实现
        /// <summary>        
        /// 功能:解压zip文件    
        /// </summary>        
        /// <param name="ZipFile">zip文件名</param>        
        /// <param name="PathTo">解压路径 </param>            
        public static void XceedUnZipFile(string ZipFile, string PathTo, string FileName, string password)
        {
            // Extraction through the Xceed component: lists the archive, then extracts only
            // FileName into PathTo.
            XceedZipClass myXceedZipClass = new XceedZipClass();
            try
            {
                //Xceed的授权码
                myXceedZipClass.License("KFVN120A583L8F3D1YRT86A6917722");

                myXceedZipClass.ZipFilename = ZipFile;//压缩文件名
                // FilesToProcess is cleared before ListZipContents, so the listing covers the
                // whole archive; the actual filter is set after it.
                myXceedZipClass.FilesToProcess = "";//要解压的文件，为空代表解压全部
                myXceedZipClass.ListZipContents();//列出压缩包中所有文件名
                myXceedZipClass.UnzipToFolder = PathTo;//解压路径
                myXceedZipClass.FilesToProcess = FileName;//要解压的文件
                // ProcessSubfolders is off while PreservePaths is on, so matched files keep their
                // stored folder path under PathTo.
                myXceedZipClass.ProcessSubfolders = false;//压缩包子文件夹中文件是否解压
                myXceedZipClass.PreservePaths = true;//解压后是否保持文件夹结构
                // All Skip flags are off, so existing files are overwritten whatever their date or
                // version.
                myXceedZipClass.SkipIfExisting = false;//是否跳过已存在的文件
                myXceedZipClass.SkipIfExisting = false;
                myXceedZipClass.SkipIfNotExisting = false;
                myXceedZipClass.SkipIfOlderDate = false;
                myXceedZipClass.SkipIfOlderVersion = false;
                myXceedZipClass.EncryptionPassword = password;
                myXceedZipClass.Unzip();//解压词句                
            }
            catch (Exception ex)
            {
                // Errors from licensing, listing or extraction reach the caller unchanged in type.
                throw ex;
            }
        }
        #endregion
        /// <summary>
        /// 解压缩类型
        /// </summary>
        public enum UnzipType
        {
            /// <summary>
            /// UnZip handles both values the same way, extracting into the folder that holds the
            /// archive.
            /// </summary>
            ToCurrentDirctory=0,
            ToNewDirctory=1
        }
    }
}
