using System;
using System.Configuration;
using System.IO;
using Alvorio.ZTBIntelligentEvaluation.Common;
using ICSharpCode.SharpZipLib.Zip;

namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.ZTBImport
{
    /// <summary>
    /// 字段名常量
    /// </summary>
    public class ConstNameList
    {
        public const string FIELDNAME_BiaoDuanGuid = "BiaoDuanGuid";
        public const string FIELDNAME_DanWeiGuid = "DanWeiGuid";
    }

    /// <summary>
    /// 路径中的元素名
    /// </summary>
    public class PBXmlElementName
    {
        /// <summary>
        /// 招标文件（标的）目录
        /// </summary>
        public const string ElementName_ZBDoc = "BiaoDi";
    }

    public class GuidHelper
    {
        public static Guid NewGuid()
        {
            return Guid.NewGuid();
        }
    }

    /// <summary>
    /// 新记录的主键值
    /// </summary>
    public class EValueStore
    {
        public static Guid Get()
        {
            return Guid.NewGuid();
        }
    }

    public class StringHelper
    {
        /// <summary>
        /// 是否为待生成的ID（空或全零GUID）
        /// </summary>
        public static bool IsNewID(string p_sID)
        {
            Guid guid;
            return string.IsNullOrEmpty(p_sID) || (Guid.TryParse(p_sID, out guid) && guid == Guid.Empty);
        }

        /// <summary>
        /// 8位的随机ID
        /// </summary>
        public static string UUID_8Bit
        {
            get { return Guid.NewGuid().ToString("N").Substring(0, 8); }
        }

        /// <summary>
        /// 取第一个过滤字符之前的部分（先去掉开头的过滤字符）
        /// </summary>
        public static string GetSubStringBeforeFilter(string p_sValue, params char[] p_Filters)
        {
            string sValue = p_sValue.TrimStart(p_Filters);
            int iIndex = sValue.IndexOfAny(p_Filters);
            return iIndex < 0 ? sValue : sValue.Substring(0, iIndex);
        }
    }

    public class FileHelper
    {
        /// <summary>
        /// 以 \ 连接各段路径
        /// </summary>
        public static string GetCombineFilePath(params string[] p_sPaths)
        {
            string sPath = "";
            foreach (string sPart in p_sPaths)
            {
                if (sPath.Length > 0 && !sPath.EndsWith("\\") && !sPath.EndsWith("/") && !sPart.StartsWith("\\") && !sPart.StartsWith("/"))
                {
                    sPath += "\\";
                }
                sPath += sPart;
            }
            return sPath;
        }

        /// <summary>
        /// 文件或目录是否存在
        /// </summary>
        public static bool IsExistedFilePath(string p_sPath)
        {
            return File.Exists(p_sPath) || Directory.Exists(p_sPath);
        }

        /// <summary>
        /// 删除文件或目录
        /// </summary>
        public static void DeleteFile(string p_sPath)
        {
            if (File.Exists(p_sPath))
                File.Delete(p_sPath);
            else if (Directory.Exists(p_sPath))
                Directory.Delete(p_sPath, true);
        }

        public static void WriteFileContent(string p_sPath, byte[] p_Content)
        {
            File.WriteAllBytes(p_sPath, p_Content);
        }

        public static string[] GetFiles(string p_sDir, SearchOption p_SearchOption)
        {
            return Directory.GetFiles(p_sDir, "*", p_SearchOption);
        }

        public static void CreateDirectory(string p_sDir)
        {
            Directory.CreateDirectory(p_sDir);
        }

        /// <summary>
        /// 是否为目录；p_bCreate 为 true 时不存在则创建
        /// </summary>
        public static bool IsDirectory(string p_sDir, bool p_bCreate)
        {
            if (!Directory.Exists(p_sDir) && p_bCreate)
                Directory.CreateDirectory(p_sDir);
            return Directory.Exists(p_sDir);
        }

        /// <summary>
        /// 将各压缩包解压到目录，并把第一个压缩包存为 p_sSavePath
        /// </summary>
        public static void UnZip(string p_sSavePath, string[] p_sZipFiles, string p_sTargetDir)
        {
            CreateDirectory(p_sTargetDir);
            foreach (string sZipFile in p_sZipFiles)
            {
                new FastZip().ExtractZip(sZipFile, p_sTargetDir, "");
            }
            File.Copy(p_sZipFiles[0], p_sSavePath, true);
        }
    }

    /// <summary>
    /// 程序的公共设置
    /// </summary>
    public class AppCore
    {
        /// <summary>
        /// 数据库连接字符串（配置 connectionStrings 中的 ConnStr）
        /// </summary>
        public static string ConnStr
        {
            get { return ConfigurationManager.ConnectionStrings["ConnStr"].ConnectionString; }
        }

        /// <summary>
        /// 系统配置（appSettings 中相对程序目录的路径）
        /// </summary>
        public static string GetSystemConfig(string p_sKey, string p_sJGGuid)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings[p_sKey] ?? "");
        }
    }

    /// <summary>
    /// 当前评标
    /// </summary>
    public class PingBiaoUtil
    {
        /// <summary>
        /// 单位名称
        /// </summary>
        public string UnitName { get; private set; }

        /// <summary>
        /// 标段名称
        /// </summary>
        public string BiaoduanName { get; private set; }

        public static PingBiaoUtil GetCurrentPingBiao()
        {
            ZTBIntelligentEvaluationGlobalCache cache = ZTBIntelligentEvaluationGlobalCache.Instance;
            return new PingBiaoUtil { UnitName = cache.UserName, BiaoduanName = cache.UserName + "_" + cache.BiaoDuanGuid };
        }
    }
}
