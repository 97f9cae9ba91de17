/*
 * Builds JSON requests for an external AnBiao DLL and reads its answers to find technical files,
 * check them and record per-type error details in global state. Six wrappers each serialize an
 * AnBiaoJson with the current area code, unit name and format path. They pass it to
 * ReflectionFunction together with the DLL path and class name from SystemDLL.Value.
 * GetAnBiaoErrCnt drives the flow: GetTecDocFile asks GetAnBiaoFilePath for the folder, which
 * first confirms through the DLL that the format file exists and, for AREACODE1, unzips a package.
 * The files found go to GetCheckListResult, and database errors are grouped into
 * GlobalQingBiao.gDate.
 */
using Alvorio.QB.AnBiaoBizlogic;
using Alvorio.QB.QingBiaoCommon;
using Alvorio.QB.QingBiaoModel;
using Alvorio.QB.Register;
using Alvorio.QB.ZLGLEntity;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Alvorio.QB.QingBiaoHelper
{
    public class AnBiaoHelper
    {
        #region ------------暗标插件调用
        /// <summary>
        /// The wrappers in this region differ only in MethodName and, for two of them, the file or
        /// filePath field. XiaQuCode and DQArea both carry the same AreaCode, and every wrapper
        /// calls GetAnBiaoFormatPath, which may rewrite shared state.
        /// </summary>
        public static string GetCheckListCount()
        {
            ReflectionFunction refFunc = new ReflectionFunction();
            string strParam = JsonConvert.SerializeObject(new AnBiaoJson
            {
                MethodName = "GetCheckListCount",
                XiaQuCode = GlobalQingBiao.gPro.AreaCode,
                DQArea = GlobalQingBiao.gPro.AreaCode,
                DanWeiName = GlobalQingBiao.gPro.DWName,
                anbiaoFormatPath = GetAnBiaoFormatPath()
            });

            // The cast is direct, so a non-string result throws InvalidCastException, while a null
            // result passes through as null.
            return (string)refFunc.GetInvokeMethod(
                SystemDLL.Value.QBAnBiaoDLLEntPath,
                SystemDLL.Value.QBAnBiaoDLLEntClassName,
                strParam);
        }

        public static Dictionary<string, string> GetCheckList()
        {
            ReflectionFunction refFunc = new ReflectionFunction();
            string strParam = JsonConvert.SerializeObject(new AnBiaoJson
            {
                MethodName = "GetCheckList",
                XiaQuCode = GlobalQingBiao.gPro.AreaCode,
                DQArea = GlobalQingBiao.gPro.AreaCode,
                DanWeiName = GlobalQingBiao.gPro.DWName,
                anbiaoFormatPath = GetAnBiaoFormatPath()
            });

            // The dictionary from GetInvokeMethod_List is returned as is, with no copying or
            // checking.
            return refFunc.GetInvokeMethod_List(
                SystemDLL.Value.QBAnBiaoDLLEntPath,
                SystemDLL.Value.QBAnBiaoDLLEntClassName,
                strParam);
        }

        public static Dictionary<string, string> GetCheckListRequirement()
        {
            ReflectionFunction refFunc = new ReflectionFunction();
            string strParam = JsonConvert.SerializeObject(new AnBiaoJson
            {
                MethodName = "GetCheckListRequirement",
                XiaQuCode = GlobalQingBiao.gPro.AreaCode,
                DQArea = GlobalQingBiao.gPro.AreaCode,
                DanWeiName = GlobalQingBiao.gPro.DWName,
                anbiaoFormatPath = GetAnBiaoFormatPath()
            });

            return refFunc.GetInvokeMethod_List(
                SystemDLL.Value.QBAnBiaoDLLEntPath,
                SystemDLL.Value.QBAnBiaoDLLEntClassName,
                strParam);
        }

        /// <summary>
        /// anBiaoFilePath is the array of full file names built by GetTecDocFile, and it is
        /// serialized into filePath as a JSON array.
        /// </summary>
        public static Dictionary<string, string> GetCheckListResult(string[] anBiaoFilePath)
        {
            ReflectionFunction refFunc = new ReflectionFunction();
            string strParam = JsonConvert.SerializeObject(new AnBiaoJson
            {
                MethodName = "GetCheckListResult",
                XiaQuCode = GlobalQingBiao.gPro.AreaCode,
                DQArea = GlobalQingBiao.gPro.AreaCode,
                DanWeiName = GlobalQingBiao.gPro.DWName,
                filePath = anBiaoFilePath,
                anbiaoFormatPath = GetAnBiaoFormatPath()
            });

            return refFunc.GetInvokeMethod_List(
                SystemDLL.Value.QBAnBiaoDLLEntPath,
                SystemDLL.Value.QBAnBiaoDLLEntClassName,
                strParam);
        }

        /// <summary>
        /// file is sent as a single path in the file field, unlike GetCheckListResult, which sends
        /// an array.
        /// </summary>
        public static string YHWordFormat(string file)
        {
            ReflectionFunction refFunc = new ReflectionFunction();
            string strParam = JsonConvert.SerializeObject(new AnBiaoJson
            {
                MethodName = "YHWordFormat",
                XiaQuCode = GlobalQingBiao.gPro.AreaCode,
                DQArea = GlobalQingBiao.gPro.AreaCode,
                DanWeiName = GlobalQingBiao.gPro.DWName,
                file = file,
                anbiaoFormatPath = GetAnBiaoFormatPath()
            });

            return (string)refFunc.GetInvokeMethod(
                SystemDLL.Value.QBAnBiaoDLLEntPath,
                SystemDLL.Value.QBAnBiaoDLLEntClassName,
                strParam);
        }

        /// <summary>
        /// GetAnBiaoFilePath treats only the exact string "1" as meaning the format file exists, so
        /// any other value, including null, counts as missing.
        /// </summary>
        public static string isAnbiaoFormatFileExist()
        {
            ReflectionFunction refFunc = new ReflectionFunction();
            string strParam = JsonConvert.SerializeObject(new AnBiaoJson
            {
                MethodName = "isAnbiaoFormatFileExist",
                XiaQuCode = GlobalQingBiao.gPro.AreaCode,
                DQArea = GlobalQingBiao.gPro.AreaCode,
                DanWeiName = GlobalQingBiao.gPro.DWName,
                anbiaoFormatPath = GetAnBiaoFormatPath()
            });

            return (string)refFunc.GetInvokeMethod(
                SystemDLL.Value.QBAnBiaoDLLEntPath,
                SystemDLL.Value.QBAnBiaoDLLEntClassName,
                strParam);
        }
        #endregion

        #region ------------暗标方法
        /// <summary>
        /// 获取格式化文件路径，特定地区使用程序目录下该地区的格式化文件路径
        /// </summary>
        public static string GetAnBiaoFormatPath()
        {
            // The default is whatever is already stored on gPro, and for any area other than the
            // two below it is returned unchanged.
            string strAnBiaoFormatPath = GlobalQingBiao.gPro.AnBiaoFormatPath;

            if (GlobalQingBiao.gPro.AreaCode == "AREACODE1" || GlobalQingBiao.gPro.AreaCode == "AREACODE2")
            {
                // This writes back into the shared gPro, so the derived path stays for later
                // readers. The parts are joined by plain concatenation with no separator added:
                // base directory, then Fold.QBFormatFolderName, then the area code, then
                // FileName.QBPingBiaoDllName.
                GlobalQingBiao.gPro.AnBiaoFormatPath = AppDomain.CurrentDomain.BaseDirectory + Fold.QBFormatFolderName + GlobalQingBiao.gPro.AreaCode + FileName.QBPingBiaoDllName;
                strAnBiaoFormatPath = GlobalQingBiao.gPro.AnBiaoFormatPath;
            }

            return strAnBiaoFormatPath;
        }

        /// <summary>
        /// 获取暗标文件路径
        /// </summary>
        /// <returns></returns>
        public static AnBiaoReturnInfo GetAnBiaoFilePath()
        {
            // The result starts as a success with an empty message. Each failing check below sets
            // a message, clears isSuccess and returns early, which leaves anBiaoFilePath unset.
            AnBiaoReturnInfo returnInfo = new AnBiaoReturnInfo();
            returnInfo.isSuccess = true;
            returnInfo.msg = "";

            string strPath = GlobalQingBiao.gPro.TechDocFilePath + FileName.CLAnBiaoDirectory;

            // This check runs before any folder check, so a missing format file is reported even
            // when the folders exist.
            if (isAnbiaoFormatFileExist() != "1")
            {
                returnInfo.msg = "暗标格式化文件不存在，请重新安装清标工具。";
                returnInfo.isSuccess = false;
                return returnInfo;
            }

            // AREACODE1 reads its files from an unzipped package instead of from
            // CLAnBiaoDirectory.
            if (GlobalQingBiao.gPro.AreaCode == "AREACODE1")
            {
                strPath = GlobalQingBiao.gPro.TechDocFilePath + FileName.CLAnBiaoDllDirectory;
                string strUnZipPath = GlobalQingBiao.gPro.TechDocFilePath + "\\AnBiaoUnZip\\";

                // If the package directory is absent the unzip is skipped. The method can still
                // succeed when AnBiaoUnZip already exists from an earlier run.
                if (Directory.Exists(strPath))
                {
                    strPath = strPath + FileName.QBAnBiaoName;
                    try
                    {
                        // The package is extracted into the fixed AnBiaoUnZip subfolder of
                        // TechDocFilePath, with an empty string as the third argument.
                        ZipFile.UnZipFile(strPath, strUnZipPath, "");
                    }
                    catch (Exception ex)
                    {
                        Log.Write2LogFiles("暗标文件包解压出错：" + ex.Message + Environment.NewLine + ex.StackTrace);
                        returnInfo.msg = "清标格式化文件" + FileName.QBAnBiaoName + "不完整，请重新安装清标工具。";
                        returnInfo.isSuccess = false;
                        return returnInfo;
                    }
                }

                strPath = strUnZipPath;
                if (!Directory.Exists(strUnZipPath))
                {
                    returnInfo.msg = "获取到的暗标解压文件夹不存在。";
                    returnInfo.isSuccess = false;
                    return returnInfo;
                }
            }
            else if (!Directory.Exists(strPath))
            {
                returnInfo.msg = "获取到的暗标路径下的暗标文件夹" + FileName.CLAnBiaoDirectory + "不存在。";
                returnInfo.isSuccess = false;
                return returnInfo;
            }

            returnInfo.anBiaoFilePath = strPath;
            return returnInfo;
        }

        public static void GetAnBiaoErrCnt()
        {
            // An empty array means GetAnBiaoFilePath failed or the folder held no matching files.
            // Either way the DLL is not called, and ErrCnt counts only the entries already in the
            // list.
            string[] tecDocFiles = GetTecDocFile();

            if (tecDocFiles.Length != 0)
            {
                foreach (KeyValuePair<string, string> kvp in GetCheckListResult(tecDocFiles))
                {
                    // Error rows are read again from the database on every pass of the loop, using
                    // the path from GetNewDBPath.
                    List<CheckPointError> errInfos = new DBOperate(new AnBiaoBizlogic.Common().GetNewDBPath()).GetShowErrorInfo();
                    // Only check types whose value is exactly "1" get a detail entry. An entry is
                    // also skipped when the database holds no errors at all.
                    if (kvp.Value != "1")
                    {
                        continue;
                    }
                    if (errInfos.Count <= 0)
                    {
                        continue;
                    }
                    QingBiao_Data_AnBiaoErrDetail errDetail = new QingBiao_Data_AnBiaoErrDetail();
                    errDetail.ErrType = kvp.Key;
                    // Filtering by CheckPointType can give an empty list even when errInfos is not
                    // empty, and the entry is still added.
                    errDetail.listAnBiaoErrDetail = errInfos.Where(s => s.CheckPointType == kvp.Key).ToList();
                    // The global list is only appended to here, so a second call adds a second set
                    // of entries.
                    GlobalQingBiao.gDate.listAnBiaoErrDetail.Add(errDetail);
                }
            }

            // Three keys with value "1" and errors present in the database give ErrCnt 3. This is
            // the count of detail entries, not of individual errors.
            GlobalQingBiao.gDate.AnBiaoInfo.ErrCnt = GlobalQingBiao.gDate.listAnBiaoErrDetail.Count;
        }

        /// <summary>
        /// 获取技术文件路径下的所有需要检查的技术文件
        /// </summary>
        /// <returns></returns>
        public static string[] GetTecDocFile()
        {
            string[] tecDocFiles;
            AnBiaoReturnInfo returnInfo = GetAnBiaoFilePath();
            if (!returnInfo.isSuccess)
            {
                // The failure message in returnInfo is dropped, so callers see only an empty
                // array.
                tecDocFiles = new string[] { };
            }
            else
            {
                // FlagChar.PingBiaoTecFile is used as a search pattern, and this GetFiles overload
                // searches only the top directory, not its subfolders.
                tecDocFiles = Directory.GetFiles(returnInfo.anBiaoFilePath, FlagChar.PingBiaoTecFile);
            }

            return tecDocFiles;
        }
        #endregion

    }
}
