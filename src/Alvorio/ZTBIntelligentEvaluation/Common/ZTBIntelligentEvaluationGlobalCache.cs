/*
 * Keeps one shared set of session and environment values for the running process: the logged-in
 * user, machine details, bid-section identifiers, working directories and the decrypted SQLite
 * file path. The static constructor creates the single instance, and Instance returns it. Each
 * property is a plain get/set with no validation, so values are only as good as whatever the
 * caller last wrote. GetConnectionString reads DBSourceFilePath at call time, so that path must be
 * set before a connection string is requested.
 */
namespace Alvorio.ZTBIntelligentEvaluation.Common
{
    public class ZTBIntelligentEvaluationGlobalCache
    {
        /// <summary>
        /// The initializer sets null first, and the static constructor then replaces it with the
        /// real instance.
        /// </summary>
        private static readonly ZTBIntelligentEvaluationGlobalCache _instance = null;

        /// 全局缓存实例
        /// </summary>
        public static ZTBIntelligentEvaluationGlobalCache Instance
        {
            // Every caller gets the same object, so a value written through one reference is seen
            // by all later readers.
            get { return ZTBIntelligentEvaluationGlobalCache._instance; }
        }


        /// <summary>
        /// 登录人员用户名
        /// </summary>
        private string username;

        /// 登录人员用户名
        /// </summary>
        public string UserName { get { return username; } set { username = value; } }


        /// <summary>
        /// 登录人员guid
        /// </summary>
        private string userguid;

        /// 登录人员guid
        /// </summary>
        public string UserGuid { get { return userguid; } set { userguid = value; } }


        /// <summary>
        /// 当前机器IP地址
        /// </summary>
        private string ipaddress;

        /// 当前机器IP地址
        /// </summary>
        public string IPAddress { get { return ipaddress; } set { ipaddress = value; } }


        /// <summary>
        /// 当前机器所在行政区域
        /// </summary>
        private string ipareaname;

        /// 当前机器所在行政区域
        /// </summary>
        public string IPAreaName { get { return ipareaname; } set { ipareaname = value; } }


        /// <summary>
        /// 当前机器操作系统版本
        /// </summary>
        private string osversion;

        /// 当前机器操作系统版本
        /// </summary>
        public string OSVersion { get { return osversion; } set { osversion = value; } }


        /// <summary>
        /// 系统软件版本
        /// </summary>
        private string softwareversion;

        /// 系统软件版本
        /// </summary>
        public string SoftwareVersion { get { return softwareversion; } set { softwareversion = value; } }


        /// <summary>
        /// 当前机器Mac地址
        /// </summary>
        private string mac;

        /// 当前机器Mac地址
        /// </summary>
        public string Mac { get { return mac; } set { mac = value; } }


        /// <summary>
        /// 标段头像URL地址
        /// </summary>
        private string headpicurl;

        /// 标段头像URL地址
        /// </summary>
        public string HeadPicUrl { get { return headpicurl; } set { headpicurl = value; } }


        /// <summary>
        /// The backing field below has no initializer, so AreaCode reads as null until it is
        /// assigned.
        /// </summary>
        public string AreaCode { get { return areaCode; } set { areaCode = value; } }

        private string areaCode;

        /// <summary>
        /// 应用程序启动目录
        /// </summary>
        private string appstartuppath;

        /// 应用程序启动目录
        /// </summary>
        public string AppStartupPath { get { return appstartuppath; } set { appstartuppath = value; } }
        
        /// <summary>
        /// 标段Guid
        /// </summary>
        private string biaoduanguid;

        /// 标段Guid
        /// </summary>
        public string BiaoDuanGuid { get { return biaoduanguid; } set { biaoduanguid = value; } }

        /// <summary>
        /// 封标等命令执行目录(研判目录)
        /// </summary>
        private string rootdirpath;

        /// 封标等命令执行目录(研判目录)
        /// </summary>
        public string RootDirPath { get { return rootdirpath; } set { rootdirpath = value; } }


        /// <summary>
        /// 当前解密之后的的SQLite数据库文件路径
        /// </summary>
        private string dbSourceFilePath;

        /// 当前解密之后的的SQLite数据库文件路径
        /// </summary>
        public string DBSourceFilePath { get { return dbSourceFilePath; } set { dbSourceFilePath = value; } }

        /// <summary>
        /// 加密锁序列号
        /// </summary>
        public string SerialNo { get { return serialno; } set { serialno = value; } }
        /// <summary>
        /// Unlike the other fields, this one starts as an empty string, so SerialNo is never null
        /// before it is first set.
        /// </summary>
        private string serialno = "";

        /// <summary>
        /// 获取sqliteConnectionString
        /// </summary>
        /// <returns></returns>
        public string GetConnectionString()
        {
            // The path is concatenated as is; for example, "D:\eval.db" gives "Data
            // Source=D:\eval.db;Pooling=true;FailIfMissing=false". With FailIfMissing=false, the
            // SQLite provider creates the file instead of failing when it does not exist.
            return "Data Source=" + DBSourceFilePath + ";Pooling=true;FailIfMissing=false";
        }

        /// <summary>
        /// Runs once, before the type is first used, so Instance is non-null whenever it is read.
        /// </summary>
        static ZTBIntelligentEvaluationGlobalCache()
        {
            //初始化缓存
            _instance = new ZTBIntelligentEvaluationGlobalCache();
        }
    }
}
