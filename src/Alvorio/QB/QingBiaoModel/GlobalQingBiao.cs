/*
 * Holds the tool's process-wide state in static properties and builds it. InitQingBiao creates
 * every state object, records machine details, loads the area list from a remote service and picks
 * the current area from config. It then loads the check lists and SQL and ends by calling InitQB.
 * InitQB rebuilds the per-bid-section date and project objects and applies a QingBiaoInfo through
 * InitQBProInfo. InitQBSetInfo and InitQB read gPro, gInfo and gSet, so InitQingBiao must have run
 * before them.
 */
using Alvorio.QB.QingBiaoHelper;
using Alvorio.QB.QingBiaoService;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Linq;


namespace Alvorio.QB.QingBiaoModel
{
    /// <summary>
    /// 青标工具
    /// </summary>
    public static class GlobalQingBiao
    {
        /// <summary>
        /// 用户信息
        /// </summary>
        public static QingBiao_User gUser { get; set; }
        /// <summary>
        /// Machine details, the area-level QingBiaoInfo list and the currently applied
        /// QingBiaoInfo, which InitQB prefers over an area lookup.
        /// </summary>
        public static QingBiao_Info gInfo { get; set; }
        /// <summary>
        /// Per-project check flags and codes; InitQB replaces this object, carrying over only
        /// IsInitSuccess.
        /// </summary>
        public static QingBiao_Pro gPro { get; set; }

        /// <summary>
        /// 日期对象
        /// </summary>
        public static QingBiao_Date gDate { get; set; }

        /// <summary>
        /// 基本体检设置
        /// </summary>
        public static QingBiao_Set gSet { get; set; }

        /// <summary>
        /// 体检设置单项
        /// </summary>
        public static QingBiao_Set gSetItem { get; set; }
        /// <summary>
        /// Old and new check SQL, loaded once by InitQingBiao.
        /// </summary>
        public static QingBiao_Sql gSql { get; set; }
        /// <summary>
        /// 项目
        /// </summary>
        public static MyProject gMyProject { get; set; }

        //进度条窗体
        public static DSkin.Controls.DSkinProgressBar processBar { get; set; }
        /// <summary>
        /// Labels shown beside the progress bar, for the message and the percentage.
        /// </summary>
        public static DSkin.Controls.DSkinLabel processMsgLabel { get; set; }
        public static DSkin.Controls.DSkinLabel processPerLabel { get; set; }

        //参数检查表导入的计价方式、是否项目管理招标、电缆类型
        public static bool bIsQingDanFa { get; set; }
        /// <summary>
        /// None of the methods in this class assign these four values; they keep their defaults
        /// until other code sets them.
        /// </summary>
        public static BiaoDuanKind.TenderKind TenderWay { get; set; }
        public static bool bIsXmglzb { get; set; }
        public static bool bIsGaoYaDianLan { get; set; }
        /// <summary>
        /// 初始化青标软件
        /// </summary>
        /// <returns></returns>
        public static ReturnInfo InitQingBiao()
        {
            ReturnInfo retinfo;

            // Starts as success; only the catch block turns it into a failure.
            retinfo = new ReturnInfo();
            retinfo.msg = "";
            retinfo.isSuccess = true;
            try
            {
                #region 实力化<初始化>对象
                gUser = new QingBiao_User();
                gInfo = new QingBiao_Info();

                gPro = new QingBiao_Pro();

                gDate = new QingBiao_Date();
                gSet = new QingBiao_Set();
                // Instance must exist before the area list and current area are stored on it
                // below.
                gSet.Instance = new Instance();

                gSetItem = new QingBiao_Set();

                gSql = new QingBiao_Sql();

                gMyProject = new MyProject();

                gPro.IsEcoCheck = true;
                gPro.IsTecCheck = false;

                gInfo.IP = SystemHelper.GetIPAddress();
                gInfo.IPAreaName = SystemHelper.GetIPAreaName();

                //获取系统和软件版本
                gInfo.OSVersion = Environment.OSVersion.VersionString;

                //获取当前软件版本
                gInfo.SoftwareVersion = System.Configuration.ConfigurationManager.AppSettings["softversion"];
                gInfo.Mac = SystemHelper.WMIGetMACString();

                // Set before InitQB, which copies this flag into the new gPro it creates.
                gPro.IsInitSuccess = true;

                //地区列表取自清标中心的地区服务，取不到时为空
                Service_InitInfo2 areaService = new Service_InitInfo2(new Dictionary<string, object>());
                // Blocks on the async task. On failure the error is only logged, and
                // initialisation carries on with whatever AreasInfo and listQingBiaoInfo already
                // hold.
                if (areaService.GetTask().Result)
                {
                    gInfo.listQingBiaoInfo = areaService.QingBiaoInfos;
                    gSet.Instance.AreasInfo = areaService.AreasInfo;
                }
                else
                {
                    Log.Write2LogFiles("获取清标地区列表失败：" + areaService.ExceptionInfo);
                }

                //用户所在地区取自设置
                string areaCode = ConfigurationManager.AppSettings["AreaCode"];
                gSet.Instance.CurAreaInfo = gSet.Instance.AreasInfo.FirstOrDefault(a => a.AreaCode == areaCode)
                    ?? new Area { AreaCode = areaCode, QBAreaCode = areaCode, FileFilter = "", TBFileFilter = "" };
                gSet.Instance.AreaCode = gSet.Instance.CurAreaInfo.AreaCode;
                gSet.Instance.CurAreaName = gSet.Instance.CurAreaInfo.AreaSmallName;

                // The check lists and licence list are loaded before InitQB, because InitQBProInfo
                // looks up LicenseID in listLicenseID.
                gSet.listDQCheckInfo = DQCheckItemHelper.GetDQCheckInfo();
                gSet.listNewDBCheckInfo = DQCheckItemHelper.GetNewDBCheckInfo();
                gSet.listDQDecompress = DQCheckItemHelper.GetDQDecompressInfo();
                gSet.listDQXsdCheck = DQCheckItemHelper.GetXsdCode();
                gSet.listLicenseID = DQCheckItemHelper.GetLicenseID();

                gSql.oldCheckSql = DQCheckSearchItemHelper.GetOldDQCheckSql();
                gSql.newCheckSql = DQCheckSearchItemHelper.GetNewDQCheckSql();

                InitQB();
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception is logged with its stack trace and reported through the return
                // value instead of being rethrown; objects assigned before the failure stay in
                // place.
                Log.Write2LogFiles("初始化青标软件时候出错" + ex.Message + Environment.NewLine + ex.StackTrace);
                retinfo.msg = "初始化青标软件时候出错";
                retinfo.isSuccess = false;
            }
            return retinfo;
        }


        /// <summary>
        /// 青标项目信息
        /// </summary>
        public static void InitQBProInfo(QingBiaoInfo qbInfo)
        {
            // Defaults are applied before the null check, so a null qbInfo leaves economic check
            // on and the other three flags off.
            gPro.IsEcoCheck = true;
            gPro.IsTecCheck = false;
            gPro.IsAllowAnBiao = false;
            gPro.IsAllowBPHBj = false;
            if (qbInfo == null) return;
            // Both flags are set only when both are present and are converted via int, so "1"
            // gives true and "0" gives false. If either is null, both stay false.
            if (qbInfo.IsAnBiao != null && qbInfo.IsBPHBJ != null)
            {
                gPro.IsAllowAnBiao = Convert.ToBoolean(Convert.ToInt32(qbInfo.IsAnBiao));
                gPro.IsAllowBPHBj = Convert.ToBoolean(Convert.ToInt32(qbInfo.IsBPHBJ));
            }
            // Null or empty codes are stored as "" rather than null.
            gPro.AreaCode = String.IsNullOrEmpty(qbInfo.AreaCode) == false ? qbInfo.AreaCode : "" ;
            gPro.CityCode = String.IsNullOrEmpty(qbInfo.CityCode) == false ? qbInfo.CityCode : ""; ;
            gPro.CheckXsdCode = String.IsNullOrEmpty(qbInfo.XsdCode) == false ? qbInfo.XsdCode : "";
            gInfo.CurQBInfo = qbInfo;
            // Picks the licence entry whose CityCode equals the project's city code; null when
            // none matches.
            gSet.LicenseID = gSet.listLicenseID.FirstOrDefault(l => l.CityCode == gPro.CityCode);
        }


        /// <summary>
        /// 清标项目配置,即每个标次对应自己的体检相关配置
        /// </summary>
        public static void InitQB()
        {
            gDate = new QingBiao_Date();
            // Read before gPro is replaced so the flag survives the reset.
            bool isInitSuccess = gPro != null && gPro.IsInitSuccess;
            gPro = new QingBiao_Pro();
            gPro.IsInitSuccess = isInitSuccess;
            //暗标一致性检查基础信息来源取自设置，其结果文件在程序目录下（AnBiaoCheck 或 PotentialRiskCheck）
            gPro.ABYHInfoSource = Convert.ToInt32(ConfigurationManager.AppSettings["ABYHInfoSource"]);
            gPro.TechDocFilePath = System.Windows.Forms.Application.StartupPath;
            QingBiaoInfo oSI;

            if (gInfo.CurQBInfo != null)
            {
                oSI = (QingBiaoInfo)gInfo.CurQBInfo;
            }
            else
            {
                // With no current info, falls back to the first entry for the current area. If
                // there is none, oSI is null and only defaults are applied.
                oSI = gInfo.listQingBiaoInfo.Where((s) => { return s.AreaCode == gSet.Instance.CurAreaInfo.AreaCode; }).FirstOrDefault();
            }
            InitQBProInfo(oSI);
        }


        /// <summary>
        /// 初始化检测设置信息
        /// </summary>
        public static void InitQBSetInfo()
        {
            // Flags are reset on the existing gPro. A new gSet is created, and only these four
            // check lists are reloaded into it.
            gPro.IsEcoCheck = true;
            gPro.IsTecCheck = false;
            gSet = new QingBiao_Set();
            gSet.listDQCheckInfo = DQCheckItemHelper.GetDQCheckInfo();
            gSet.listNewDBCheckInfo = DQCheckItemHelper.GetNewDBCheckInfo();
            gSet.listDQDecompress = DQCheckItemHelper.GetDQDecompressInfo();
            gSet.listDQXsdCheck = DQCheckItemHelper.GetXsdCode();
        }

    }
}
