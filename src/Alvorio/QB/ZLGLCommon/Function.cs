/*
 * Collects standalone helpers: reading a machine key through the CA component, detecting another
 * running copy of the process, hashing, timing and speed formatting, downloading a URL to disk,
 * age-based folder cleanup, encrypted and URL-encoded request values, and calling a WSDL-described
 * web service through a proxy compiled at run time. Apart from freq, the members keep no shared
 * state. freq ties GetStartTick to GetSpanSecond, so a measurement must begin with GetStartTick.
 * SaveFileFromUrl opens the response and passes it to SaveBinaryFile, which writes the bytes.
 */
namespace Alvorio.QB.ZLGLCommon
{
    using System;
    using System.CodeDom;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Web;
    using System.Web.Services.Description;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;
    using BrasaVo.Auth;
    using BrasaVo.Util;
    using Alvorio.ZTBIntelligentEvaluation.Common;
    using Alvorio.QB.QingBiaoCommon;

    public class Function
    {
        /// <summary>
        /// Performance-counter ticks per second. It stays 0 until the first GetStartTick call fills
        /// it, and GetSpanSecond divides by it.
        /// </summary>
        private static long freq;
        private const string AppKey = "YOUR_APP_KEY";
        private const string AppSecret = "YOUR_APP_SECRET";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMachineKey()
        {
            System.String str;
            // Any failure in this chain (a missing or unreadable INI value, a non-numeric flag, or
            // an error from CA initialisation) is logged with its stack trace. The method then
            // returns a fixed fallback string from the table instead of throwing.
            try
            {
                string configpath = System.IO.Path.GetFullPath(StringTable.QingBiaoStrings.Get(634));
                string logonServerName = ZaldaLio.Common.Utils.IniRead(StringTable.QingBiaoStrings.Get(600), StringTable.QingBiaoStrings.Get(618), configpath);
                // The INI value must parse as an integer, because it is passed to CAInit as a flag
                // before the key can be read.
                int flag = Convert.ToInt32(logonServerName);
                AlvoRioCA.CAInit(flag);
                str = AlvoRioCA.GetCurrentMachineKey2();
            }
            catch (System.Exception exception)
            {
                Log.Write2LogFiles(StringTable.QingBiaoStrings.Get(658) + exception.Message + System.Environment.NewLine + exception.StackTrace);
                str = StringTable.QingBiaoStrings.Get(696);
            }
            return str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ExistRunningInstance()
        {
            System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
            // The result includes the current process itself, so a match counts only when its Id
            // differs.
            System.Diagnostics.Process[] processesByName = System.Diagnostics.Process.GetProcessesByName(currentProcess.ProcessName);
            for (int i = 0; i < processesByName.Length; i++)
            {
                System.Diagnostics.Process runningProcess = processesByName[i];
                // On the first other process with the same name, the user is told and that
                // process's main window is brought forward. The caller gets true and is expected
                // to stop starting up.
                if (runningProcess.Id != currentProcess.Id)
                {
                    System.Windows.Forms.MessageBox.Show(StringTable.QingBiaoStrings.Get(706));
                    SetForegroundWindow(runningProcess.MainWindowHandle);
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Image BytesToImage(Byte[] byteArrayIn)
        {
            // Null and zero-length arrays give null instead of letting Image.FromStream throw.
            if ((byteArrayIn == null) || !byteArrayIn.Any<Byte>())
                return null;
            // The stream is not disposed here, because GDI+ images created from a stream need that
            // stream to stay open for the image's lifetime.
            MemoryStream ms = new MemoryStream(byteArrayIn);
            Image returnImage = Image.FromStream(ms);
            ms.Flush();
            return returnImage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTBExistExePath(string AreaSmallName)
        {
            // The table string is a format template with a placeholder that receives the area
            // name.
            string tbExistPath = System.Windows.Forms.Application.StartupPath + StringTable.QingBiaoStrings.Get(724);
            string result = "";
            // The paths are probed in a fixed order: the bare area name, then the name with each
            // of three suffixes appended. The first path that exists wins, and if none exists the
            // result is an empty string.
            result = string.Format(tbExistPath, AreaSmallName);
            bool rtn = System.IO.File.Exists(result);
            if (!rtn)
            {
                result = string.Format(tbExistPath, AreaSmallName + StringTable.QingBiaoStrings.Get(786));
                if (!System.IO.File.Exists(result))
                {
                    result = string.Format(tbExistPath, AreaSmallName + StringTable.QingBiaoStrings.Get(792));
                    if (!System.IO.File.Exists(result))
                    {
                        result = string.Format(tbExistPath, AreaSmallName + StringTable.QingBiaoStrings.Get(798));
                        if (!System.IO.File.Exists(result))
                        {
                            return "";
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Walks up the inheritance chain one BaseType at a time. At each level it matches either
        /// an exact type or an implemented interface, looked up by baseType's full name. For
        /// example, with List&lt;int&gt; and IEnumerable as arguments, the interface check succeeds
        /// on the first level. With string and Exception, the walk reaches Object and returns
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsBaseOfType(Type tp, Type baseType)
        {
            // Null ends the walk. This case is reached when tp is an interface, or after the
            // parent of Object.
            if (tp == null)
            {
                return false;
            }
            else if (tp == baseType)
            {
                return true;
            }
            else if (tp.GetInterface(baseType.ToString()) != null)
            {
                return true;
            }
            else if (tp == typeof(System.Object))
            {
                return false;
            }
            else
            {
                return IsBaseOfType(tp.BaseType, baseType);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Sha1(string str)
        {
            // SHA-1 produces 20 bytes. Each byte is formatted with the table's format string, and
            // the pieces are concatenated in order.
            byte[] SHA1Hash = SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(str));
            StringBuilder enText = new StringBuilder();
            foreach (byte iByte in SHA1Hash)
            {
                enText.Append(iByte.ToString(StringTable.QingBiaoStrings.Get(808)));
            }
            return enText.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Sha1(byte[] fileInfo)
        {
            // This overload hashes raw bytes directly, with no text encoding step.
            byte[] SHA1Hash = SHA1.Create().ComputeHash(fileInfo);
            StringBuilder enText = new StringBuilder();
            foreach (byte iByte in SHA1Hash)
            {
                enText.Append(iByte.ToString(StringTable.QingBiaoStrings.Get(816)));
            }
            return enText.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double DateDiff(DateTime DateTime1, DateTime DateTime2)
        {
            // The result is DateTime1 minus DateTime2 in fractional days, so it is negative when
            // DateTime1 is earlier. For example, noon on the 2nd minus midnight on the 1st gives
            // 1.5. Kind is ignored, because only the raw ticks are compared.
            TimeSpan ts1 = new TimeSpan(DateTime1.Ticks);
            TimeSpan ts2 = new TimeSpan(DateTime2.Ticks);
            TimeSpan ts = ts1.Subtract(ts2);
            return ts.TotalDays;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMD5(byte[] btBuf)
        {
            // The 16-byte MD5 digest is returned as Base64, which is 24 characters, not hex.
            return Convert.ToBase64String(MD5.Create().ComputeHash(btBuf));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsXml(string xmlstring)
        {
            try
            {
                XmlDocument myDoc = new XmlDocument();
                // With no resolver, DTDs and external entities are not fetched while parsing.
                myDoc.XmlResolver = null;
                // Any parse exception, or a null argument, makes the method answer false.
                myDoc.LoadXml(xmlstring);
                return true;
            }
            catch
            {
                return false;
            }
        }


        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(System.IntPtr hWnd);

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(ref long count);

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(ref long count);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long GetStartTick()
        {
            long tick = 0;
            if (freq == 0)
            {
                QueryPerformanceFrequency(ref freq);
            }
            // The counter value is an opaque tick count. It only means something when passed back
            // to GetSpanSecond.
            QueryPerformanceCounter(ref tick);
            return tick;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetSpanSecond(long startTick)
        {
            long tick = 0;
            QueryPerformanceCounter(ref tick);
            // The span is elapsed ticks divided by ticks per second. If GetStartTick has never
            // run, freq is 0 and the division gives infinity or NaN.
            return ((double)(tick - startTick)) / freq;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CalcSpead(int size, double tms)
        {
            string result = "";
            // Size per unit of tms. A tms of 0 gives infinity, or NaN when size is also 0, and an
            // infinite value takes the first branch.
            double speed = size / tms;
            // The scale is chosen by dividing by 1024. For example, size 3145728 and tms 2 give
            // 1572864 per unit, which divided by 1024 twice is 1.5, so the largest unit is used. A
            // speed of 2048 gives 2, so the middle unit is used.
            if (speed / 1024 / 1024 > 1)
            {
                result += (speed / 1024 / 1024).ToString(StringTable.QingBiaoStrings.Get(824)) + StringTable.QingBiaoStrings.Get(834);
            }
            else if (speed / 1024 > 1)
            {
                result += (speed / 1024).ToString(StringTable.QingBiaoStrings.Get(846)) + StringTable.QingBiaoStrings.Get(856);
            }
            else
            {
                result += speed.ToString(StringTable.QingBiaoStrings.Get(868)) + StringTable.QingBiaoStrings.Get(878);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public String getTimeStamp()
        {
            string Ts = "";
            // Milliseconds since the Unix epoch in UTC.
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
            long aid = Convert.ToInt64(ts.TotalMilliseconds);
            Ts = aid.ToString();

            // The decimal millisecond string is Triple-DES encrypted with the shared 192-bit key.
            // It is then URL-encoded so that it can travel as a query value.
            Ts = QingBiaoCommon.TripleDES.DES3Encrypt(Encoding.UTF8.GetBytes(Ts), QingBiaoCommon.TripleDES.GetSK192());
            Ts = HttpUtility.UrlEncode(Ts);
            return Ts;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public String getDogNo()
        {
            // The cached serial number is encrypted and encoded the same way as getTimeStamp's
            // value.
            return HttpUtility.UrlEncode(QingBiaoCommon.TripleDES.DES3Encrypt(Encoding.UTF8.GetBytes(ZTBIntelligentEvaluationGlobalCache.Instance.SerialNo), QingBiaoCommon.TripleDES.GetSK192()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long SaveFileFromUrl(string FileName, string Url)
        {
            long fileSize = 0;
            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(Url);
                var response = httpWebRequest.GetResponse();
                response.GetResponseStream();
                // The returned size is the response's Content-Length, which can be -1 when the
                // server sends none. Any exception while requesting gives 0, and so does a failed
                // save.
                if (SaveBinaryFile(response, FileName))//下载文件
                    fileSize = response.ContentLength;
            }
            catch (Exception)
            {
                fileSize = 0;
            }
            return fileSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool SaveBinaryFile(WebResponse response, string FileName)
        {
            bool value = true;
            byte[] buffer = new byte[1024];
            try
            {
                // Any previous file is removed first, so the download replaces it instead of
                // appending.
                if (System.IO.File.Exists(FileName))
                {
                    System.IO.File.Delete(FileName);
                }
                System.IO.Stream outStream = System.IO.File.Create(FileName);
                System.IO.Stream inStm = response.GetResponseStream();
                int l;
                // Copies in 1 KB chunks until Read returns 0, which marks the end of the response
                // stream.
                do
                {
                    l = inStm.Read(buffer, 0, buffer.Length);
                    if (l > 0)
                        outStream.Write(buffer, 0, l);
                }
                while (l > 0);
                outStream.Close();
                inStm.Close();
            }
            catch
            {
                value = false;
            }
            return value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleteFile(string fileDirect, int saveDay)
        {
            // Only the direct children of fileDirect are examined. Subfolders are judged by their
            // own creation time and removed with all their contents.
            if (!Directory.Exists(fileDirect))
            {
                return;
            }
            var dir = new DirectoryInfo(fileDirect);
            //删除文件夹
            var dirArray = dir.GetDirectories();
            var fileArray = dir.GetFiles();
            if (dirArray.Length > 0)
            {
                foreach (var directoryInfo in dirArray)
                {
                    DirectoryInfo currentDir = directoryInfo;
                    var timeSpan = DateTime.Now.Subtract(currentDir.CreationTime);
                    // TimeSpan.Days counts whole days, so with saveDay 7 an entry that is 7 days
                    // and 23 hours old is kept, and one that is 8 days old is deleted.
                    if (timeSpan.Days > saveDay)
                    {
                        //删除
                        Directory.Delete(currentDir.FullName, true);
                    }
                }
            }
            //删除文件
            if (fileArray.Length > 0)
            {
                foreach (var fileInfo in fileArray)
                {
                    FileInfo currentFile = fileInfo;
                    var timeSpan = DateTime.Now.Subtract(currentFile.CreationTime);
                    if (timeSpan.Days > saveDay)
                    {
                        //删除
                        File.Delete(currentFile.FullName);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string CreateToken()
        {
            // Both the Mac's key and its secret bytes come from the string table. The token is
            // created by TokenAuth with the value 300.
            Mac mac = new Mac(StringTable.QingBiaoStrings.Get(888), Encoding.UTF8.GetBytes(StringTable.QingBiaoStrings.Get(918)));
            return TokenAuth.CreateToken(mac, 300L);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object InvokeWebService(string wsdl, string typename, string methodName, object[] parameters)
        {
            object result;
            // This setting is process-wide and affects every later HTTP request made through
            // ServicePointManager.
            ServicePointManager.Expect100Continue = false;
            // The suffix check is case-insensitive, so the suffix is appended only when the
            // address does not already end with it.
            if (!wsdl.ToLower().EndsWith(StringTable.QingBiaoStrings.Get(952)))
            {
                wsdl = wsdl + StringTable.QingBiaoStrings.Get(964);
            }
            result = null;
            var client = new WebClient();
            var stream = client.OpenRead(wsdl);
            var description = ServiceDescription.Read(stream);
            var importer = new ServiceDescriptionImporter();
            importer.ProtocolName = StringTable.QingBiaoStrings.Get(978);
            importer.Style = ServiceDescriptionImportStyle.Client;
            importer.CodeGenerationOptions = System.Xml.Serialization.CodeGenerationOptions.GenerateProperties | System.Xml.Serialization.CodeGenerationOptions.GenerateNewAsync;
            importer.AddServiceDescription(description, null, null);
            var nmspace = new CodeNamespace();
            var unit1 = new CodeCompileUnit();
            unit1.Namespaces.Add(nmspace);
            // Importing turns the downloaded service description into a client proxy class in the
            // empty CodeDom namespace. That namespace is then compiled into an in-memory assembly.
            importer.Import(nmspace, unit1);
            var csc = CodeDomProvider.CreateProvider(StringTable.QingBiaoStrings.Get(990));
            var cplist = new CompilerParameters(); var cp = cplist;
            cp.GenerateExecutable = false;
            cp.GenerateInMemory = true;
            cp.ReferencedAssemblies.Add(StringTable.QingBiaoStrings.Get(1006));
            cp.ReferencedAssemblies.Add(StringTable.QingBiaoStrings.Get(1030));
            cp.ReferencedAssemblies.Add(StringTable.QingBiaoStrings.Get(1062));
            cp.ReferencedAssemblies.Add(StringTable.QingBiaoStrings.Get(1112));
            var results = csc.CompileAssemblyFromDom(cplist, unit1);
            // Compilation errors are not reported. The caller simply receives null.
            if (results.Errors.HasErrors)
            {
                return result;
            }
            var compiledAssembly = results.CompiledAssembly;
            Type type = null;
            Type[] types = compiledAssembly.GetTypes();
            for (int i = 0; i < types.Length; i++)
            {
                var typet = types[i];
                // The first compiled type whose name contains typename, ignoring case, is used. If
                // none matches, type stays null and Activator.CreateInstance throws.
                if (typet.Name.ToLower().Contains(typename.ToLower()))
                {
                    type = typet;
                    break;
                }
            }
            object obj = Activator.CreateInstance(type);
            // The method is looked up by its exact name. The parameters must match its signature
            // in count and type, and whatever the proxy call returns is passed back unchanged.
            result = (type.GetMethod(methodName).Invoke(obj, parameters));
            return result;
        }
    }
}
