/*
 * Imports a tender list file, a bid list file and an optional control-price list file into the
 * database, compares the bid list against the tender list, then uses a SQLite DBOperateBase with
 * NewQingBiaoDataHelper to compute results and bidding-feature scoring. StartQingBiao is the entry
 * point and calls the other steps in order, showing progress on the DSkin bar and labels given to
 * the constructor. Every import and evaluation step goes through the single funs instance built in
 * the constructor, so the tender file must be loaded into it before QingBiao compares the bid
 * file. GlobalQingBiao flags decide which stages run, and its AnBiaoInfo receives the error count.
 */
using DataBaseInterFace;
using DSkin.Controls;
using DSkin.Forms;
using Alvorio.QB.QingBiaoHelper;
using Alvorio.QB.QingBiaoModel;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.DataBase;
using log4net;
using QdHandle;
using System;
using System.Collections.Generic;
using System.IO;

namespace Alvorio.QB.QingBiaoBizlogic
{
    public class NewQingDanPlug
    {
        private static ILog logger;

        /// <summary>
        /// One engine instance serves every import and evaluation call. A failed Initial is only
        /// logged, so this instance exists even when initialisation did not succeed.
        /// </summary>
        protected readonly QdFunctions funs;
        /// <summary>
        /// Holds the message from the latest ImportZB, ImportTB or ImportKZJ call. Each of these
        /// calls resets and overwrites it.
        /// </summary>
        private string checkMsg;

        private DSkinProgressBar _processBar;
        private DSkinLabel _processMsgLabel;
        private DSkinLabel _processPerLabel;
        private DSkinForm _showForm;
        private string _zbQDFile;
        private string _tbQDFile;
        private string _kzjQDFile;
        private string _connString;
        private string _projectType;

        /// <summary>
        /// 绘制进度条
        /// </summary>
        private DskinFormControlShow formControlShow = new DskinFormControlShow();

        static NewQingDanPlug()
        {
            // The logger is shared by all instances and is created once in the static constructor.
            logger = LogManager.GetLogger("新青标测试程序");
        }

        /// <param name="bar">处理进度条</param>
        /// <param name="msgLb">提示语</param>
        /// <param name="percentLb">进度百分比</param>
        /// <param name="showForm">生成清单提示框</param>
        /// <param name="connString">业务数据库链接</param>
        /// <param name="areaCode">地区编码</param>
        /// <param name="binPath">bin文件地址</param>
        /// <param name="zbQDFile">招标清单文件</param>
        /// <param name="tbQDFile">投标清单文件</param>
        /// <param name="kzjQDFile">控制价清单</param>
        public NewQingDanPlug(DSkinProgressBar bar, DSkinLabel msgLb, DSkinLabel percentLb, DSkinForm showForm,
            string connString, string areaCode, string binPath,
            string zbQDFile, string tbQDFile, string kzjQDFile, string projectType)
        {
            _connString = connString;
            _zbQDFile = zbQDFile;
            _tbQDFile = tbQDFile;
            _kzjQDFile = kzjQDFile;
            _projectType = projectType;
            _processBar = bar;
            _processMsgLabel = msgLb;
            _processPerLabel = percentLb;
            this._showForm = showForm;
            checkMsg = "";
            // The engine is built with a fixed key string and the bin path. Its log callback is
            // the empty test method, so any log text the engine passes to it is discarded.
            funs = new QdFunctions("", "750FD697A60B4B8C9559D6FC8A512C0A", "", binPath);
            funs.SetLogMode(true, test);
            // On failure the constructor only writes a log line and returns. The object is still
            // returned, and later calls reach an engine whose Initial returned false.
            if (!funs.Initial())
            {
                Log.Write2LogFiles("请检查你的客户端汇编版本或汇编相关操作！");
                return;
            }
        }

        private void test(string guid, string str)
        {
        }

        /// <summary>
        /// 导入青标数据执行入口
        /// </summary>
        /// <returns></returns>
        public bool StartQingBiao()
        {
            // Success collects the result of every import. For example, if the tender import fails
            // and the bid import succeeds, the value becomes true && false = false.
            bool Success = true;
            bool isHasKzj = false;

            try
            {
                //生成招标清单标段，投标清单标段，控制价清单标段
                if (GlobalQingBiao.gPro.IsEcoCheck)
                {
                    ImportProgressBar("正在导入招标清单格式....", 30, "");
                    Success = ImportZB(_zbQDFile);
                    Log.Write2LogFiles("导入招标清单完成");
                    ImportProgressBar("正在导入投标清单格式....", 40, "");
                    // ImportTB sits before the && operator, so it still runs after a failed tender
                    // import. The same holds for the control-price import below.
                    Success = ImportTB(_tbQDFile) && Success;
                    Log.Write2LogFiles("导入投标清单完成");
                    isHasKzj = false;
                    // The control-price import is optional. An empty path or a missing file skips
                    // it and leaves isHasKzj false, and that value is passed on to GetNewQBResult.
                    if (!string.IsNullOrEmpty(_kzjQDFile) && File.Exists(_kzjQDFile))
                    {
                        ImportProgressBar("正在导入控制价清单格式....", 50, "");
                        Success = ImportKZJ(_kzjQDFile) && Success;
                        isHasKzj = true;
                        Log.Write2LogFiles("导入控制价清单完成");
                    }

                    // Any failed import stops the run here, before the comparison. The bar does
                    // not move to 100 and SetFormShow is not called.
                    if (!Success)
                    {
                        return false;
                    }

                    ImportProgressBar("正在计算答案...", 60, "");
                    //生成青标库
                    if (!QingBiao(_zbQDFile, _tbQDFile))
                    {
                        return false;
                    }

                    // Results are read through a SQLite DBOperateBase built from the same
                    // connection string. This is separate from the engine's own database setting
                    // made in InitFunsDB.
                    DBOperateBase _dbOptBase = new DBOperateBase(_connString, Alvorio.ZTBIntelligentEvaluation.Common.ClmSpace.ProviderType.Sqlite);
                    if (!GetNewQBResult(_dbOptBase, isHasKzj))
                    {
                        return false;
                    }

                    if (!GetNewQBTBTZ(_dbOptBase))
                    {
                        return false;
                    }
                }
            }
            catch (Exception ee)
            {
                Log.Write2LogFiles("青标计算信息异常:" + ee.Message + Environment.NewLine + ee.StackTrace);
                return false;
            }

            // The error count is reset on every path that reaches this line. That includes the
            // case where IsEcoCheck is false and no import ran.
            GlobalQingBiao.gDate.AnBiaoInfo.ErrCnt = 0;

            // A failure in the technical check is logged, but the method still returns true.
            try
            {
                if (GlobalQingBiao.gPro.IsTecCheck)
                {
                    AnBiaoHelper.GetAnBiaoErrCnt();
                }
            }
            catch (Exception ee)
            {
                Log.Write2LogFiles("青标计算信息异常:" + ee.Message + Environment.NewLine + ee.StackTrace);
            }
            ImportProgressBar("生成清单完成", 100, "");
            formControlShow.SetFormShow(this._showForm, 1);
            return true;
        }


        /// <summary>
        /// 初始化funs链接数据库
        /// </summary>
        public void InitFunsDB(DbProviderType providerType)
        {
            Log.Write2LogFiles("执行[InitFunsDB]数据链接:" + _connString);
            funs.SetDbPara(_connString, providerType);
        }

        /// <summary>
        /// 判断招标和投标清单类型是否正确
        /// </summary>
        /// <param name="tempPath">招标或者投标的清单文件</param>
        /// <param name="ztblb">0,投标,1：招标，-1，未知</param>
        /// <returns></returns>
        public List<string> JudgeQBZJType(string tempPath, int ztblb)
        {
            // Returns the list CheckXsd produces as it is, without logging or reading it.
            return funs.CheckXsd(tempPath, ztblb);
        }

        #region 进行清单信息导入
        /// <summary>
        /// 导入招标文件
        /// </summary>
        /// <param name="tempZBPath"></param>
        public bool ImportZB(string tempZBPath)
        {
            return ImportZTb2DB(true, tempZBPath, out checkMsg);
        }

        /// <summary>
        /// 导入投标文件
        /// </summary>
        /// <param name="tempTBPath"></param>
        public bool ImportTB(string tempTBPath)
        {
            // The bid list uses the same import path as the tender list but with iszb set to
            // false. It goes into section "TB" with the shared area-code constants, and QingBiao
            // later evaluates that same section.
            return ImportZTb2DB(false, tempTBPath, out checkMsg, "TB", Constant.Biddinginfo.AREACODE_GUID, Constant.Biddinginfo.AREACODE_NAME);
        }

        /// <summary>
        /// 导入控制价文件招标清单（与投标文件从同一地方提取信息）
        /// </summary>
        /// <param name="tempKZJPath"></param>
        public bool ImportKZJ(string tempKZJPath)
        {
            // The control-price list is imported like the bid list, but under section "KZJ" with
            // its own area-code keys.
            return ImportZTb2DB(false, tempKZJPath, out checkMsg, "KZJ", "KZJTB_AREACODE_GUID_PLUG", "KZJTB_AREACODE_NAME_PLUG");
        }
        #endregion

        #region 生成清单
        /// <summary>
        /// 创建清单标段
        /// </summary>       
        public bool QingBiao(string tempZBPath, string tempTBPath)
        {
            // A fixed 0.05 is passed to the engine's comparison for section "TB".
            decimal dTB = 0.05M;
            bool Success = false;
            // The engine steps must run in this order: load the tender file, compare the bid file
            // under "TB", then write the evaluation with the same section and area-code values
            // ImportTB used. A false result from any step returns false.
            if (funs.ImportZbFile(tempZBPath))
            {
                logger.DebugFormat("开始创建入库清单数据");
                if (funs.QingBiao(tempTBPath, "TB", dTB))
                {
                    logger.DebugFormat("创建入库清单数据成功");
                    Success = funs.Eval2Db("TB", Constant.Biddinginfo.AREACODE_GUID, Constant.Biddinginfo.AREACODE_NAME);
                    if (Success)
                    {
                        logger.DebugFormat("入库处理信息数据成功");
                        return Success;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 数据入库ZTB标段，投标清单，倍数清单信息入库
        /// </summary>
        /// <param name="iszb"></param>
        /// <param name="ztbpath"></param>
        /// <param name="checkMsg"></param>
        /// <param name="bdGuid"></param>
        /// <param name="tbdwguid"></param>
        /// <param name="tbdwname"></param>
        /// <returns></returns>
        public bool ImportZTb2DB(bool iszb, string ztbpath, out string checkMsg, string bdGuid = "Test", string tbdwguid = null, string tbdwname = null, bool isDelData = true, bool isImportDe = false)
        {
            // The defaults use section "Test" with no bidder GUID or name, delete existing data
            // and skip quota import. ImportZB relies on all of these defaults.
            checkMsg = "";
            return funs.Import2Db(iszb, ztbpath, bdGuid, ref checkMsg, tbdwguid, tbdwname, isDelData, isImportDe);
        }

        /// <summary>
        /// 生成新青标结果 
        /// </summary>
        /// <param name="_dbOptBase"></param>
        /// <param name="isHasKzj">是否查看控制价数据</param>
        /// <returns></returns>
        public bool GetNewQBResult(DBOperateBase _dbOptBase, bool isHasKzj)
        {

            try
            {
                //取出显示的评标办法
                QingBiaoCommonHelper.GetShowQBCheckPoint(GlobalQingBiao.gPro.AreaCode);
                // The method goes on only if GetShowQBCheckPoint left at least one check point for
                // the area code. A null or empty list is logged and returns false without
                // computing any data.
                if (GlobalQingBiao.gSet.showDQCheckInfo != null && GlobalQingBiao.gSet.showDQCheckInfo.Count >= 1)
                {
                    NewQingBiaoDataHelper.GetQingBiaoDate(_dbOptBase, Convert.ToBoolean(isHasKzj));
                    return true;
                }
                else
                {
                    logger.DebugFormat("显示点error");
                    return false;
                }
            }
            catch (Exception ee)
            {
                // An exception is logged at debug level and the method falls through to false.
                // StartQingBiao then stops before the scoring step.
                logger.DebugFormat("处理最终青标数据发生异常:{0}{1}{2}", ee.Message, Environment.NewLine, ee.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// 投标清单计算：计分率加以比对
        /// </summary>
        /// <param name="_dbOptBase"></param>
        public bool GetNewQBTBTZ(DBOperateBase _dbOptBase)
        {
            try
            {
                // An exception from the scoring is logged and turned into false, which makes
                // StartQingBiao return false.
                NewQingBiaoDataHelper.BiddingFeature(_dbOptBase);
                return true;
            }
            catch (Exception ee)
            {
                logger.DebugFormat("处理投标计分规则时:{0}{1}{2}", ee.Message, Environment.NewLine, ee.StackTrace);
            }
            return false;
        }
        #endregion

        #region 业务方法


        /// <summary>
        /// 导入提示
        /// </summary>
        /// <param name="stepName"></param>
        /// <param name="percent">总的进度条百分比</param>
        protected void ImportProgressBar(string stepName, int percent, string stepUserTime)
        {
            // percent is the absolute bar position, not an increment. StartQingBiao sets it to 30,
            // 40, 50, 60 and finally 100.
            formControlShow.SetProgressBar(_processBar, _processMsgLabel, _processPerLabel, percent, stepName);
        }
        #endregion

        /// <summary>
        /// Exposes the shared engine instance, the same one the imports and the comparison write
        /// through.
        /// </summary>
        public QdFunctions QingDanPlugfun
        {
            get { return funs; }
        }
    }
}
