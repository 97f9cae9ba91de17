using Alvorio.QB.QingBiaoBizlogic;
using Alvorio.QB.QingBiaoCommon;
using Alvorio.QB.QingBiaoModel;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.Common.ClmSpace;
using Alvorio.ZTBIntelligentEvaluation.DataBase;
using DataBaseInterFace;
using DSkin.Controls;
using DSkin.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Alvorio.QB.QingBiaoHelper
{
    /// <summary>
    /// 清标公共方法：清标的准备与执行、结果列表的列与数据、单位名称比较等
    /// </summary>
    public class QingBiaoCommonHelper
    {
        #region 清标

        /// <summary>
        /// 清标：下载清单插件与XSD，解出招标、投标、控制价清单，按地区设置走新库（QdHandle）或旧库（地区清单插件）清标，结果放入 gDate
        /// </summary>
        /// <param name="zbQDFile">招标清单（或控制价）文件</param>
        /// <param name="tbQDFile">投标文件</param>
        /// <param name="kzjQDFile">控制价文件</param>
        /// <param name="areaCode">地区编码</param>
        /// <param name="showForm">清标完成后重新显示的窗体</param>
        /// <param name="projectType">项目类型</param>
        public static bool QBPrepare(string zbQDFile, string tbQDFile, string kzjQDFile, string areaCode, DSkinForm showForm,
            DSkinProgressBar bar, DSkinLabel msgLb, DSkinLabel percentLb, string projectType)
        {
            DskinFormControlShow formControlShow = new DskinFormControlShow();
            try
            {
                GlobalQingBiao.gDate = new QingBiao_Date();
                GlobalQingBiao.gPro.AreaCode = areaCode;
                formControlShow.SetProgressBar(bar, msgLb, percentLb, 10, "正在下载清标插件....");
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Dll");
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Common");
                DownDllHelper.DownloadDll(bar, msgLb, percentLb);

                string runPath = Path.Combine("QBTemp", Guid.NewGuid().ToString());
                string tempPath = AppDomain.CurrentDomain.BaseDirectory + runPath + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(tempPath);
                if ((areaCode == "DQGuangXi" || areaCode == "DQGuangTou") && File.Exists(kzjQDFile))
                {
                    kzjQDFile = new KzjOperate().SeparateBDFile(kzjQDFile, areaCode);
                }
                zbQDFile = GetQDFile(zbQDFile, areaCode, tempPath + "ZB" + Path.DirectorySeparatorChar);
                tbQDFile = GetQDFile(tbQDFile, areaCode, tempPath + "TB" + Path.DirectorySeparatorChar);
                kzjQDFile = GetQDFile(kzjQDFile, areaCode, tempPath + "KZJ" + Path.DirectorySeparatorChar);
                GlobalQingBiao.gPro.ZBQDFilePath = zbQDFile;
                GlobalQingBiao.gPro.TBQDFile = tbQDFile;

                QingBiao_Set_NewDBCheckInfo newDB = GlobalQingBiao.gSet.listNewDBCheckInfo.FirstOrDefault(n => n.AreaCode == areaCode);
                GlobalQingBiao.gPro.IsNewQb = newDB != null && newDB.IsNewQb;
                string dbPath = Path.Combine(runPath, "QingBiao.db");
                GlobalQingBiao.gPro.DBPath = AppDomain.CurrentDomain.BaseDirectory + dbPath;
                if (!GlobalQingBiao.gPro.IsNewQb)
                {
                    return new OldQingDanPlug(bar, msgLb, percentLb, showForm, dbPath, areaCode, zbQDFile, tbQDFile, kzjQDFile, projectType, "").StartQingBiao() && GetBphBjInfo();
                }

                //新库清标前先做清单XSD校验
                Dictionary<string, string> xsd = XSDHelper.ChecXSD(projectType, areaCode, zbQDFile, "", "", "", false);
                if (Convert.ToBoolean(xsd["Result"]))
                {
                    xsd = XSDHelper.ChecXSD(projectType, areaCode, "", tbQDFile, "", "", true);
                }
                if (Convert.ToBoolean(xsd["Result"]) && File.Exists(kzjQDFile))
                {
                    xsd = XSDHelper.ChecXSD(projectType, areaCode, "", "", kzjQDFile, "", false);
                }
                if (!Convert.ToBoolean(xsd["Result"]))
                {
                    Log.Write2LogFiles("清单XSD校验失败：" + xsd["Message"]);
                    formControlShow.SetMessageForm(showForm, xsd["Message"]);
                    return false;
                }
                NewQingDanPlug plug = new NewQingDanPlug(bar, msgLb, percentLb, showForm, "Data Source=" + GlobalQingBiao.gPro.DBPath, areaCode,
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QdHandle"), zbQDFile, tbQDFile, kzjQDFile, projectType);
                plug.InitFunsDB(DbProviderType.SQLite);
                return plug.StartQingBiao() && GetBphBjInfo();
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("清标出错：" + ex.Message + Environment.NewLine + ex.StackTrace);
                formControlShow.SetMessageForm(showForm, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 按地区的解压设置解出清单文件：Jmfs 1 为投标文件封装包（zip 或 app 信封，取其中 document.xml），2 为 zlib 压缩
        /// </summary>
        private static string GetQDFile(string qdFile, string areaCode, string tempPath)
        {
            if (string.IsNullOrEmpty(qdFile) || !File.Exists(qdFile))
            {
                return qdFile;
            }
            QingBiao_Set_DQDecompress decompress = GlobalQingBiao.gSet.listDQDecompress.FirstOrDefault(d => d.AreaCode == areaCode
                && qdFile.EndsWith("." + d.Suffix, StringComparison.OrdinalIgnoreCase));
            if (decompress == null)
            {
                return qdFile;
            }
            Directory.CreateDirectory(tempPath);
            QBFileDecompressHelper helper = new QBFileDecompressHelper();
            string file = decompress.Jmfs == 1 ? helper.UnEncryptedTBDecompress(qdFile, tempPath)
                : helper.GetDecompressFilePath("ZBFile", qdFile, tempPath, tempPath + Path.GetFileNameWithoutExtension(qdFile) + ".xml");
            if (string.IsNullOrEmpty(file))
            {
                throw new Exception("文件解压失败：" + qdFile);
            }
            return file;
        }

        /// <summary>
        /// 不平衡报价（两种引擎清标后都从检查库取）：投标的分部分项合价之和、措施费合计及各占投标总价的比例；单价偏高（DJPG）的清单项
        /// 合价之和为不平衡报价，其占投标总价的比例为不平衡报价比例，这些清单项按工程量计高出控制价的比例为偏高比例。
        /// 读取出错只记日志，不影响清标结果
        /// </summary>
        private static bool GetBphBjInfo()
        {
            try
            {
                DataRow row = NewQingBiaoDataHelper.GetDataTable(new DBOperateBase("Data Source=" + GlobalQingBiao.gPro.DBPath, ProviderType.Sqlite),
                    "SELECT x.Zj, (SELECT SUM(Hj) FROM QD_TB_QingDan WHERE DanWeiGuid = '2100001' AND QdLb = 'FBFX'), x.CsfHj, SUM(t.Hj), SUM(t.Sl * t.Dj), SUM(t.Sl * c.StrRight) "
                    + "FROM QD_TB_XiangMu x LEFT JOIN CheckResult c ON c.ItemFrom = 'DJPG' LEFT JOIN QD_TB_QingDan t ON t.DanWeiGuid = '2100001' AND t.DanWeiGCNo = c.DanWeiGCNo AND t.Bh = c.Bh AND t.Row_ID = CAST(c.Xh AS REAL) "
                    + "WHERE x.DanWeiGuid = '2100001'").Rows[0];
                double[] v = row.ItemArray.Select(o => o == DBNull.Value ? 0 : Convert.ToDouble(o)).ToArray();
                Func<double, double, string> ratio = (a, b) => b == 0 ? "--" : (a / b).ToString("0.00%");
                BphInfo bph = GlobalQingBiao.gDate.BphBjInfo;
                bph.FBFXBJ = v[1].ToString("0.00");
                bph.FBFXRatio = ratio(v[1], v[0]);
                bph.CSXMBJ = v[2].ToString("0.00");
                bph.CSXMRatio = ratio(v[2], v[0]);
                bph.BphBJPrice = v[3].ToString("0.00");
                bph.BphBJRatio = ratio(v[3], v[0]);
                bph.HightRatio = ratio(v[4] - v[5], v[5]);
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("读取不平衡报价出错：" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            return true;
        }

        /// <summary>
        /// 取出地区要显示的检查项
        /// </summary>
        public static void GetShowQBCheckPoint(string areaCode)
        {
            GlobalQingBiao.gSet.showDQCheckInfo = GlobalQingBiao.gSet.listDQCheckInfo.Where(c => c.XiaQu == areaCode)
                .SelectMany(c => c.QingBiao_Set_DQCheckInfoMxLst).ToList();
        }

        #endregion

        #region 结果列表

        /// <summary>
        /// 检查项（结果表）的问题数
        /// </summary>
        public static int getCheckItemResultCnt(string table)
        {
            return GetItemData(table, GlobalQingBiao.gPro.IsNewQb).Count;
        }

        /// <summary>
        /// 新库清标结果表的列与数据
        /// </summary>
        public static QBItemResult GetNewQBListColumn(string table, Color borderColor, DSkinGridList gridList)
        {
            string[][] columns = table == "工程量清单"
                ? new[] { new[] { "DanWeiGCName", "单位工程" }, new[] { "Bh", "项目编码" }, new[] { "Mc", "项目名称" }, new[] { "Xmtz", "项目特征" }, new[] { "Dw", "单位" }, new[] { "Sl", "工程量" }, new[] { "Dj", "综合单价" } }
                : table == "措施项目"
                ? new[] { new[] { "DanWeiGCName", "单位工程" }, new[] { "xh", "序号" }, new[] { "mc", "项目名称" }, new[] { "fl", "费率" }, new[] { "Unit", "单位" }, new[] { "je", "金额" } }
                : new[] { new[] { "DanWeiGCName", "单位工程" }, new[] { "Bh", "项目编码" }, new[] { "Mc", "项目名称" }, new[] { "Summary", "问题" }, new[] { "StrRight", "应为" }, new[] { "StrError", "实为" } };
            return GetItemResult(columns, GetItemData(table, true), borderColor, gridList);
        }

        /// <summary>
        /// 旧库清标结果表的列与数据
        /// </summary>
        public static QBItemResult GetOldQBListColumn(string table, Color borderColor, DSkinGridList gridList)
        {
            string[][] columns = table == "工程量清单"
                ? new[] { new[] { "DanWeiGCName", "单位工程" }, new[] { "QingDanNO", "项目编码" }, new[] { "QingDanName", "项目名称" }, new[] { "Unit", "单位" }, new[] { "Quantity", "工程量" }, new[] { "ZongHeUnitPrice", "综合单价" } }
                : table == "措施项目"
                ? new[] { new[] { "DanWeiGCName", "单位工程" }, new[] { "xh", "序号" }, new[] { "mc", "项目名称" }, new[] { "fl", "费率" }, new[] { "Unit", "单位" }, new[] { "je", "金额" } }
                : new[] { new[] { "DanWeiGCName", "单位工程" }, new[] { "QingDanNO", "项目编码" }, new[] { "QingDanName", "项目名称" }, new[] { "RightContent", "应为" }, new[] { "ErrorContent", "实为" } };
            return GetItemResult(columns, GetItemData(table, false), borderColor, gridList);
        }

        private static QBItemResult GetItemResult(string[][] columns, IList data, Color borderColor, DSkinGridList gridList)
        {
            DskinFormHelper helper = new DskinFormHelper();
            QBItemResult result = new QBItemResult();
            result.listColumn = new List<DSkinGridListColumn>();
            int width = gridList == null || gridList.Width <= 0 ? 120 : gridList.Width / columns.Length;
            for (int i = 0; i < columns.Length; i++)
            {
                result.listColumn.Add(helper.GetColumn(columns[i][0], columns[i][1], width, borderColor, i > 0));
            }
            result.dataSource = data;
            return result;
        }

        /// <summary>
        /// 检查项的结果数据：新库为 DicQDDataErrors[检查项名称]（工程量清单为未计价的投标清单项，措施项目为措施项目清单），
        /// 旧库为错误类型为检查项名称的清单标准化检测（工程量清单为清单项目列表，措施项目为措施项目清单项目）
        /// </summary>
        private static IList GetItemData(string table, bool isNewQb)
        {
            QingBiao_Date date = GlobalQingBiao.gDate;
            if (table == "工程量清单")
            {
                return isNewQb ? (IList)date.listQDTBQingDan : date.listQingDanItem;
            }
            if (table == "措施项目")
            {
                return isNewQb ? (IList)date.listQDCsXmQingDan : date.listMeasuresXMCheck;
            }
            QingBiao_Set_DQCheckInfoMx item = GlobalQingBiao.gSet.showDQCheckInfo == null ? null
                : GlobalQingBiao.gSet.showDQCheckInfo.FirstOrDefault(c => c.Table == table);
            if (item == null)
            {
                return new List<QD_Data_Errors>();
            }
            if (!isNewQb)
            {
                return date.listQingDanAccordCheck.Where(c => c.ErrorType == item.Mc).ToList();
            }
            List<QD_Data_Errors> errors;
            return date.DicQDDataErrors.TryGetValue(item.Mc, out errors) ? errors : new List<QD_Data_Errors>();
        }

        #endregion

        #region 其他

        /// <summary>
        /// 规范单位名称以便比较：去掉空白，全角括号换成半角
        /// </summary>
        public static string FormatDanWeiName(string dwName)
        {
            return string.Concat((dwName ?? "").Where(c => !char.IsWhiteSpace(c))).Replace("（", "(").Replace("）", ")");
        }

        /// <summary>
        /// 用默认浏览器打开网页
        /// </summary>
        public static void CallWebBrowserRun(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("打开网页出错：" + url + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// 检查点的检查内容（暗标插件给出的检查要求）
        /// </summary>
        public static JKCModel GetJKCModel(string checkPointId)
        {
            Dictionary<string, string> requirements = AnBiaoHelper.GetCheckListRequirement();
            string text;
            return new JKCModel { FreeFormatOfSchedule = requirements != null && requirements.TryGetValue(checkPointId, out text) ? text : "" };
        }

        /// <summary>
        /// 是否数值
        /// </summary>
        public static bool CheckIsNum(string value)
        {
            decimal number;
            return decimal.TryParse(value, out number);
        }

        #endregion
    }

    /// <summary>
    /// 检查点
    /// </summary>
    public class JKCModel
    {
        /// <summary>
        /// 检查内容
        /// </summary>
        public string FreeFormatOfSchedule { get; set; }
    }
}
