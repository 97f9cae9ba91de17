/*
 * Sets up one evaluation session for the caller. The constructor first stores the caller's user
 * and environment values in the shared global cache. It then picks a new section GUID with a
 * per-user temp folder and writes the embedded database resource to Config\CalculatePrice.db
 * inside that folder. Next it opens a SQLite DBOperateBase on that file and builds the two models,
 * passing this helper to each. Finally it inserts a section row and a default bidder row. Each
 * step depends on the one before: the connection string is read only after the file path is
 * stored, and the models and inserts need _dbOptBase to be set.
 */
using System;
using System.IO;
using Alvorio.ZTBIntelligentEvaluation.DataBase;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity;
using Alvorio.ZTBIntelligentEvaluation.Properties;
using Alvorio.ZTBIntelligentEvaluation.Model;

namespace Alvorio.ZTBIntelligentEvaluation
{
    public partial class ZTBIntelEvalHelper
    {
        /// <summary>
        /// 数据库操作Helper
        /// </summary>
        protected readonly DBOperateBase _dbOptBase;

        /// <summary>
        /// Other classes, such as BidFeature, run their queries through this property against the
        /// session's SQLite copy.
        /// </summary>
        public DBOperateBase DBOptBase
        {
            get { return _dbOptBase; }
        }

        /// <summary>
        /// 文件智能评分数据模型
        /// </summary>
        protected readonly ZTBFileIntelEval zTBFileIntelEval;

        public ZTBFileIntelEval ZTBFileIntelEvalModel
        {
            get { return zTBFileIntelEval; }
        }

        /// <summary>
        /// 清标工具的数据模型(只作参考使用,并不使用其所有的数据)
        /// </summary>
        protected readonly TBPriceCalculation tBPriceCalculation;

        public TBPriceCalculation TBPriceCalculationModel
        {
            get { return tBPriceCalculation; }
        }

        /// <summary>
        /// 开始初始化Helper
        /// </summary>
        /// <param name="userGuid"></param>
        /// <param name="userName"></param>
        /// <param name="ipAddress"></param>
        /// <param name="ipAreaName"></param>
        /// <param name="osVersion"></param>
        /// <param name="softwareVersion"></param>
        /// <param name="mac"></param>
        /// <param name="areaCode"></param>
        /// <param name="appStartupPath"></param>
        public ZTBIntelEvalHelper(string userGuid, string userName, string ipAddress,
            string ipAreaName, string osVersion, string softwareVersion, string mac,
            string areaCode, string appStartupPath)
        {
            //初始化全局缓存数据
            #region 初始化全局缓存数据
            ZTBIntelligentEvaluationGlobalCache.Instance.UserGuid = userGuid;
            // These values go into a shared instance, so building a second helper overwrites the
            // first helper's user, path and section data.
            ZTBIntelligentEvaluationGlobalCache.Instance.UserName = userName;
            ZTBIntelligentEvaluationGlobalCache.Instance.IPAddress = ipAddress;
            ZTBIntelligentEvaluationGlobalCache.Instance.IPAreaName = ipAreaName;
            ZTBIntelligentEvaluationGlobalCache.Instance.OSVersion = osVersion;
            ZTBIntelligentEvaluationGlobalCache.Instance.SoftwareVersion = softwareVersion;
            ZTBIntelligentEvaluationGlobalCache.Instance.Mac = mac;
            ZTBIntelligentEvaluationGlobalCache.Instance.AreaCode = areaCode;
            ZTBIntelligentEvaluationGlobalCache.Instance.AppStartupPath = appStartupPath;  
            #endregion
            //创建一个新的标段GUID数据,并生成对应的根目录
            int tryCount = 1;
            int maxTryCount = 3;
            while (true)
            {
                // Each attempt overwrites BiaoDuanGuid and RootDirPath in the cache, so later code
                // sees only the values from the last attempt.
                ZTBIntelligentEvaluationGlobalCache.Instance.BiaoDuanGuid = Guid.NewGuid().ToString();
                ZTBIntelligentEvaluationGlobalCache.Instance.RootDirPath = ZTBIntelligentEvaluationGlobalCache.Instance.AppStartupPath + @"\TempFiles\"
                    + ZTBIntelligentEvaluationGlobalCache.Instance.UserGuid + @"\" + ZTBIntelligentEvaluationGlobalCache.Instance.BiaoDuanGuid;
                // The loop tries at most three GUIDs. If attempts 1 and 2 hit existing folders,
                // tryCount rises to 3, and attempt 3 exits even when its folder exists, so that
                // GUID is used anyway.
                if (!Directory.Exists(ZTBIntelligentEvaluationGlobalCache.Instance.RootDirPath) || tryCount == maxTryCount)
                {
                    break;
                }
                tryCount++;
            }
            // The folder can already exist when all three tries collide, and CreateDirectory then
            // leaves it as it is.
            Directory.CreateDirectory(ZTBIntelligentEvaluationGlobalCache.Instance.RootDirPath);
            ZTBIntelligentEvaluationGlobalCache.Instance.DBSourceFilePath = ZTBIntelligentEvaluationGlobalCache.Instance.RootDirPath + @"\Config\CalculatePrice.db";
            // Removing any leftover database means the session always starts from an unmodified
            // copy of the resource.
            if (File.Exists(ZTBIntelligentEvaluationGlobalCache.Instance.DBSourceFilePath))
            {
                File.Delete(ZTBIntelligentEvaluationGlobalCache.Instance.DBSourceFilePath);
            }
            // The Config subfolder must exist before WriteAllBytes, which does not create missing
            // directories.
            Directory.CreateDirectory(ZTBIntelligentEvaluationGlobalCache.Instance.RootDirPath + @"\Config");
            File.WriteAllBytes(ZTBIntelligentEvaluationGlobalCache.Instance.DBSourceFilePath, Resources.db2);
            //初始化清标所需的数据库链接字符串,数据库类型,初始化数据库操作类实例
            _dbOptBase = new DBOperateBase(ZTBIntelligentEvaluationGlobalCache.Instance.GetConnectionString(), Alvorio.ZTBIntelligentEvaluation.Common.ClmSpace.ProviderType.Sqlite);
            //初始化文件智能评分数据模型
            zTBFileIntelEval = new Model.ZTBFileIntelEval(this);
            //初始化清标工具的数据模型(只作参考使用,并不使用其所有的数据)
            tBPriceCalculation = new Model.TBPriceCalculation(this);

            //调用数据库操作Helper插入一条标段信息
            //1.插入标段的基本信息
            PingBiao_BiaoDuan pingBiao_BiaoDuan = new PingBiao_BiaoDuan
            {
                RowGuid = Guid.NewGuid().ToString(),
                BiaoDuanGuid = ZTBIntelligentEvaluationGlobalCache.Instance.BiaoDuanGuid,
                BiaoDuanName = ZTBIntelligentEvaluationGlobalCache.Instance.UserName + "_" + ZTBIntelligentEvaluationGlobalCache.Instance.BiaoDuanGuid,
                KaiBiaoDate = DateTime.Now.ToString("yy/MM/dd hh:mm:ss-")
            };
            // The section name joins the user name, an underscore and the section GUID, and the
            // opening date uses a 12-hour clock. The insert goes into the database file copied
            // just above.
            pingBiao_BiaoDuan.Insert(_dbOptBase);
            //2.插入一条默认的报名人信息
            PingBiao_KaiBiaoTouBiao pingBiao_KaiBiaoTouBiao = new PingBiao_KaiBiaoTouBiao
            {
                RowGuid = Guid.NewGuid().ToString(),
                BiaoDuanGuid = ZTBIntelligentEvaluationGlobalCache.Instance.BiaoDuanGuid,
                DanWeiGuid = ZTBIntelligentEvaluationGlobalCache.Instance.UserGuid,
                DanWeiName = ZTBIntelligentEvaluationGlobalCache.Instance.UserName,
                UseToolName = ZTBIntelligentEvaluationGlobalCache.Instance.UserName
            };
            // This default bidder row links the current user, whose GUID is used as DanWeiGuid, to
            // the same section GUID as the row inserted above.
            pingBiao_KaiBiaoTouBiao.Insert(_dbOptBase);
        }
    }
}
