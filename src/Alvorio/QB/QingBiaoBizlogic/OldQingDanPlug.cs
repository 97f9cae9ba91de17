/*
 * Runs a bill-of-quantities clearing pass for one area code, using a plugin DLL loaded from
 * OldQingDan under the application base directory. The constructor finds that DLL, registers a
 * custom SQLite round function and opens one database connection, which every later step shares.
 * StartQingBiao then imports the ZB file, the TB file and an optional third file, in that order.
 * Each import creates a plugin instance by reflection, and that instance writes into the shared
 * database and reports progress through ImportProgressBar. DoQingBiao then runs the plugin-driven
 * checks, and two readers load totals and bidder confirmation data into the static GlobalQingBiao
 * state.
 */
using Alvorio.ZTBIntelligentEvaluation.Common;
using System.Collections.Generic;
using Alvorio.QB.QingBiaoHelper;
using System.Data.SQLite;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Reflection;
using Alvorio.QB.QingBiaoCommon;
using Alvorio.QB.QingBiaoModel;
using log4net;
using DSkin.Controls;
using System;
using Alvorio.XSDHelper.Bizlogic;
using Alvorio.XSDHelper;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Text;
using Alvorio.PingBiao.QingBiao;
using Alvorio.CommonUI.Forms;
using DSkin.Forms;
using System.Xml;

namespace Alvorio.QB.QingBiaoBizlogic
{
    /// <summary>
    /// Holds one clearing run: the progress controls, the three input paths and the connection
    /// opened in the constructor, which every import and check reuses. DoQingBiao closes that
    /// connection when it succeeds, so a later run needs a new instance.
    /// </summary>
    public class OldQingDanPlug
    {
        /// <summary>
        /// 日志打印
        /// </summary>
        private static ILog logger =  LogManager.GetLogger("Alvorio.QB.QingBiaoBizlogic.QingDanPlug"); 

        /// <summary>
        /// Copies each input file under a GUID name and turns the copy into the stream handed to
        /// the plugin, so DataImport works on the copy rather than on the selected file.
        /// </summary>
        Alvorio.QB.QingBiaoCommon.TempFileOperate tfo ;

        /// <summary>
        /// Plugin assembly loaded from _fileWrite; every import and the bidder-data reader create
        /// their types from it.
        /// </summary>
        private Assembly _assWrite;
        /// <summary>
        /// Full path of the area plugin DLL; it is also passed to MultiQDImport and to the clearing
        /// helper in DoQingBiao.
        /// </summary>
        private string _fileWrite;
        private string _areaCode;

        private string _projectType;

        /// <summary>
        /// Picks the ZB list file out of the input and detects multi-file TB input for the special
        /// area branch.
        /// </summary>
        private Alvorio.QB.QingBiaoCommon.SplitZTBFileUtil splitZTB;

        /// <summary>
        /// Database and its open connection; both go to every plugin call, so all imports land in
        /// the same SQLite file.
        /// </summary>
        private Database db;
        private DbConnection conn;

        /// <summary>
        /// These controls are only updated through FormControlShow.SetProgressBar, driven by the
        /// two progress callbacks below.
        /// </summary>
        private DSkinProgressBar _processBar;
        private DSkinLabel _processMsgLabel;
        private DSkinLabel _processPerLabel;

        private DSkinForm _showForm;

        private string _zbQDFile;
        private string _tbQDFile;
        /// <summary>
        /// May be empty or point to a missing file; in either case the third import is skipped.
        /// </summary>
        private string _kzjQDFile;

        private string _dbPath;

        private string _xsdCheckPath;

        private MultiQDImport mQDImport;

        /// <summary>
        /// Starts true and is cleared only by StartQingBiao, for a version 1.0 ZB file that JudgeQD
        /// rejects; ImportZB then skips its XSD version check.
        /// </summary>
        private bool _isZBNeedXsd;
        /// <summary>
        /// Stays true in this class, so ImportTB always runs its XSD check unless it takes the
        /// multi-file branch.
        /// </summary>
        private bool _isTBNeedXsd;
        private FormControlShow formControlShow;
        /// <summary>
        /// Throws before touching the database when the area has no plugin DLL, so callers must
        /// catch that exception to show its message to the user.
        /// </summary>
        public OldQingDanPlug(DSkinProgressBar bar, DSkinLabel msgLb, DSkinLabel percentLb, DSkinForm showForm, string dbPath, string areaCode, string zbQDFile, string tbQDFile, string kzjQDFile,string projectType, string xsdCheckPath)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory;

            tfo = new TempFileOperate();
            this.formControlShow = new FormControlShow();
            this.splitZTB = new SplitZTBFileUtil();

            this._processBar = bar;
            _processMsgLabel = msgLb;
            this._processPerLabel = percentLb;
            this._showForm = showForm;

            this._zbQDFile = zbQDFile;
            this._tbQDFile = tbQDFile;
            this._kzjQDFile = kzjQDFile;

            this._dbPath = dbPath;
            this._xsdCheckPath = xsdCheckPath;

            this._isZBNeedXsd = true;
            this._isTBNeedXsd = true;
            _areaCode = areaCode;
            this._projectType = projectType;

            // Example: base directory C:\app\ and area code X give
            // C:\app\OldQingDan//X//QBDll.dll; Windows path APIs accept the mixed separators.
            this._fileWrite = path + "OldQingDan//" + areaCode + "//QBDll.dll";

            if (!File.Exists(this._fileWrite))
            {
                logger.DebugFormat("未找到地区" + areaCode + "的清单插件！", new object[0]);
                throw new Exception(Alvorio.QB.QingBiaoCommon.AlvorioQBProperties.AlvorioQBSetting.AreaCodeName + areaCode + "暂不支持请按华北旧版清标导入清单！");
            }
            // Registers the two-argument round defined below with System.Data.SQLite; registration
            // applies to connections opened afterwards, which is why it comes before Open.
            SQLiteFunction.RegisterFunction(typeof(OldQingDanPlug.Round));
            // The database path is resolved against the application base directory, not the
            // working directory.
            this.db = DatabaseFactory.CreateDatabase("Data Source=" + path + this._dbPath, "SQLiteDataBase");
            this.conn = db.CreateConnection();
            this.conn.Open();

            // LoadFile loads the DLL by absolute path, and the same Assembly is stored in
            // QingBiaoFactory.QDassembly for other code that reads that static.
            this._assWrite = Assembly.LoadFile(this._fileWrite);
            QingBiaoFactory.QDassembly = this._assWrite;
            // Shares db and conn with this class, so multi-file imports write into the same
            // database as the reflection-based imports.
            this.mQDImport = new MultiQDImport(zbQDFile, tbQDFile, db, conn, this._fileWrite, areaCode, xsdCheckPath, bar, msgLb, percentLb);
        }
        /// <summary>
        /// 启动
        /// </summary>
        /// <returns></returns>
        public bool StartQingBiao()
        {
            // The whole import and clearing chain runs only when IsEcoCheck is set; otherwise the
            // method goes straight to the optional error-count step and still returns true.
            try
            {
                if (Alvorio.QB.QingBiaoModel.GlobalQingBiao.gPro.IsEcoCheck)
                {
                    // Reset first so an earlier run's value cannot leak; it becomes true only when
                    // the TB file enters the version 1.0 branch below.
                    GlobalQingBiao.gPro.IsYSQD = false;

                    // Both files are asked for their list version with the same area and city
                    // codes; a mismatch stops the run before anything is imported.
                    string zbQDVersion = new XSDCommonHelper(_zbQDFile, _areaCode, GlobalQingBiao.gPro.CityCode, ZTBConst.ZTB_ZB_NAME, ZTBConst.ZTB_ZB_CODE, "", false).RequireQDVersion();
                    string tbQDVersion = new XSDCommonHelper(_tbQDFile, _areaCode, GlobalQingBiao.gPro.CityCode, ZTBConst.ZTB_TB_NAME, ZTBConst.ZTB_TB_CODE, "", false).RequireQDVersion();

                    if (zbQDVersion != tbQDVersion)
                    {
                        new Alvorio.CommonUI.Forms.MessageForm("招标清单与投标清单版本不一致！", 2).ShowDialog();
                        return false;
                    }

                    // A ZB file that JudgeQD rejects but that reports version 1.0 is imported
                    // without the XSD version check in ImportZB.
                    if (!XSDCheckHelper.JudgeQD(_zbQDFile) && zbQDVersion == "1.0")
                    {
                        _isZBNeedXsd = false;
                    }

                    // For a TB file in the same situation, XsdCheck compares the two files; a
                    // non-empty result string means failure, and the user is told to export the
                    // budget list first.
                    if (!XSDCheckHelper.JudgeQD(_tbQDFile) && tbQDVersion == "1.0")
                    {
                        GlobalQingBiao.gPro.IsYSQD = true;
                        string xsdCheckResult = XSDCheckHelper.XsdCheck(_zbQDFile, _tbQDFile, _areaCode);
                        if (!string.IsNullOrEmpty(xsdCheckResult))
                        {
                            Log.Write2LogFiles("清单校验失败：" + xsdCheckResult);
                            new Alvorio.CommonUI.Forms.MessageForm("请先导出预算清单！！！", 2).ShowDialog();
                            return false;
                        }
                    }

                    // Each import returns a two-item list: status text "true" or "false", then a
                    // message that is shown to the user as is. ZB is imported before TB and the
                    // optional third file, and all three finish before DoQingBiao reads the
                    // database.
                    List<string> result = this.ImportZB();
                    if (result[0] == "false")
                    {
                        new Alvorio.CommonUI.Forms.MessageForm(result[1], 2).ShowDialog();
                        return false;
                    }
                    Log.Write2LogFiles("招标清单导入完成！");

                    result = this.ImportTB();
                    if (result[0] == "false")
                    {
                        new Alvorio.CommonUI.Forms.MessageForm(result[1], 2).ShowDialog();
                        return false;
                    }
                    Log.Write2LogFiles("投标清单导入完成！");

                    // Records whether the third list was imported; the flag is passed to
                    // GetOldQBQBResult to decide whether its totals are loaded.
                    GlobalQingBiao.gPro.IsKzj = false;
                    if (!string.IsNullOrEmpty(_kzjQDFile) && File.Exists(_kzjQDFile))
                    {
                        result = this.ImportKZJ();
                        if (result[0] == "false")
                        {
                            new Alvorio.CommonUI.Forms.MessageForm(result[1], 2).ShowDialog();
                            return false;
                        }
                        Log.Write2LogFiles("扩展清单导入完成！");
                        GlobalQingBiao.gPro.IsKzj = true;
                    }

                    // DoQingBiao closes the shared connection when it succeeds; the result readers
                    // that follow are given db.
                    if (!DoQingBiao())
                    {
                        new Alvorio.CommonUI.Forms.MessageForm("清标失败！", 2).ShowDialog();
                        return false;
                    }

                    // Both readers run even if the first one fails; a single message then covers
                    // either failure.
                    bool oldQBQBResult = GetOldQBQBResult(db, GlobalQingBiao.gPro.IsKzj);

                    //获取投标人（投标确认函）数据
                    bool oldQBTBTZResult = GetOldQBTBTZ(db, _tbQDFile);

                    if (!oldQBQBResult || !oldQBTBTZResult)
                    {
                        new Alvorio.CommonUI.Forms.MessageForm("获取清标结果失败！", 2).ShowDialog();
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the chain lands here, including a runtime binding failure from
                // a dynamic plugin call, and ends the run with false.
                Log.Write2LogFiles(string.Concat("清标出错：", ex.Message, Environment.NewLine, ex.StackTrace));
                new Alvorio.CommonUI.Forms.MessageForm("清标失败！", 2).ShowDialog();
                return false;
            }

            // Reset on every path that gets this far, so the count never comes from an earlier
            // run; a failure while counting is only logged and does not fail the run.
            GlobalQingBiao.gDate.AnBiaoInfo.ErrCnt = 0;
            try
            {
                if (Alvorio.QB.QingBiaoModel.GlobalQingBiao.gPro.IsTecCheck)
                {
                    Alvorio.QB.QingBiaoHelper.AnBiaoHelper.GetAnBiaoErrCnt();
                }
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles(string.Concat("获取暗标错误数出错：", ex.Message, Environment.NewLine, ex.StackTrace));
            }

            // Forces the bar to 100 regardless of the last percentage a plugin reported.
            this.ImportProgressBar("数据导入完成", 100, "");

            formControlShow.SetFormShow(this._showForm, 1);

            return true;
        }
        /// <summary>
        /// 导入招标人清单
        /// </summary>
        /// <returns></returns>
        public List<string> ImportZB()
        {
            try
            {
                // The extension comes from the file that GetZBQDFile returns and is lowercased, so
                // ".BDCQD" also matches.
                string extName = Path.GetExtension(splitZTB.GetZBQDFile(_zbQDFile)).ToLower();

                // For area A06A0122 with a .bdcqd file, MultiQDImport does the whole import, and
                // the XSD check and plugin steps below are skipped.
                if (_areaCode == GAC.A06A0122_CODE && extName == ".bdcqd")
                {
                    Dictionary<string, string> result = mQDImport.MultiZBQDImport();
                        // Convert.ToBoolean parses the "Result" text; any value other than true or
                        // false text throws, and the catch turns that into a failure.
                        if (Convert.ToBoolean(result["Result"]))
                            return new List<string>() { "true", "招标清单导入成功！" };
                        else
                        {
                            Log.Write2LogFiles("导入检查项校验，委样文件检查项校验失败：" + result["Message"]);
                            return new List<string>() { "false", result["Message"] };
                        }
                }

                //标段及关键清单xsd版本检查
                if (_isZBNeedXsd)
                {
                    // Passing only the ZB path, with empty TB and third-file paths and a final
                    // false, selects the ZB check; ImportTB passes true in that position.
                    Dictionary<string, string> result = Alvorio.QB.QingBiaoHelper.XSDHelper.ChecXSD(_projectType, _areaCode, _zbQDFile, "", "", _xsdCheckPath, false);
                    if (!Convert.ToBoolean(result["Result"]))
                    {
                        Log.Write2LogFiles("导入检查项校验，版本校验失败！");
                        return new List<string>() { "false", result["Message"] };
                    }
                }

                //复制文件
                string zbFileTemp = this.tfo.CopyFile(_zbQDFile, Guid.NewGuid().ToString());

                // The GUID name keeps repeated runs from clashing; if the copy produced no file,
                // the import stops here with a message.
                if (!File.Exists(zbFileTemp))
                {
                    Log.Write2LogFiles("文件复制失败！");
                    return new List<string>() { "false", "文件复制失败！" };
                }

                // Events.Plugin_Name names the importer type in the plugin; if that type is
                // missing, GetType returns null and CreateInstance throws into the catch.
                Type zbType = _assWrite.GetType(Events.Plugin_Name);
                // Members are bound at run time, so a plugin whose InitData or DataImport
                // signature differs fails with an exception caught below, not at compile time.
                dynamic zb = Activator.CreateInstance(zbType);

                //添加压缩一维项的字典 
                if (zbType.GetProperty("AreaCode") != null)
                    zb.AreaCode = _areaCode;
                //添加处理事件
                EventInfo zbImportClickEvent = zbType.GetEvent("ImportProgressClick");
                // Looked up by name with NonPublic and Instance, so ImportProgressBar must stay
                // non-public and keep its name, and its signature must match the plugin's
                // ImportProgressClick handler type, or CreateDelegate throws. Once attached, the
                // plugin drives the progress bar during DataImport.
                MethodInfo zbImpPBMethod = this.GetType().GetMethod("ImportProgressBar", BindingFlags.NonPublic | BindingFlags.Instance);
                Delegate zbImpPDelegate = Delegate.CreateDelegate(zbImportClickEvent.EventHandlerType, this, zbImpPBMethod);
                zbImportClickEvent.AddEventHandler(zb, zbImpPDelegate);
                // InitData runs before DataImport on the same connection; the ZB plugin takes
                // three arguments here, while the TB plugin takes four.
                zb.InitData("", db, conn);

                // The stream is built from the temporary copy, not from _zbQDFile.
                zb.DataImport("", tfo.FileToStream(zbFileTemp), db, conn, _projectType, "");
            }
            catch (Exception zbe)
            {
                Log.Write2LogFiles("解析招标清单文件过程中出错：" + zbe.Message + Environment.NewLine + zbe.StackTrace);
                return new List<string>() { "false", "解析招标清单文件过程中出错：" + zbe.Message };
            }
            return new List<string>() { "true", "招标清单导入成功！" };

        }

        /// <summary>
        /// 导入投标人清单
        /// </summary>
        /// <returns></returns>
        public List<string> ImportTB()
        {
            try
            {
                // The multi-file branch is chosen by JudgeNXTBMultiQD on the TB file itself,
                // unlike ImportZB, which checks the extension. On failure, the detail goes only to
                // the log and the user gets a generic message.
                if (_areaCode == GAC.A06A0122_CODE && splitZTB.JudgeNXTBMultiQD(_tbQDFile))
                {
                    Dictionary<string, string> result = mQDImport.MultiTBQDImport();
                            if (Convert.ToBoolean(result["Result"]))
                                return new List<string>() { "true", "投标清单导入成功！" };
                            else
                            {
                                Log.Write2LogFiles("导入检查项校验，南宁投标校验失败：" + result["Message"]);
                                return new List<string>() { "false", "投标清单校验失败！" };
                            }
                }
                //标段及关键清单xsd版本检查
                if (_isTBNeedXsd)
                {
                    // The trailing true marks this as the TB check, with only the TB path filled
                    // in.
                    Dictionary<string, string> result = Alvorio.QB.QingBiaoHelper.XSDHelper.ChecXSD(_projectType, _areaCode, "", _tbQDFile, "", _xsdCheckPath, true);
                    if (!Convert.ToBoolean(result["Result"]))
                    {
                        Log.Write2LogFiles("导入检查项校验，版本校验失败！");
                        return new List<string>() { "false", result["Message"] };
                    }
                }

                //复制文件
                string tbFileTemp = this.tfo.CopyFile(_tbQDFile, Guid.NewGuid().ToString());

                if (!File.Exists(tbFileTemp))
                {
                    Log.Write2LogFiles("投标清单文件复制失败！");
                    return new List<string>() { "false", "投标清单文件复制失败！" };
                }

                // The same plugin type as in ImportZB is created again, so each import gets a
                // fresh object with its own progress handler.
                Type tbType = _assWrite.GetType(Events.Plugin_Name);
                dynamic tb = Activator.CreateInstance(tbType);

                //添加压缩一维项的字典 
                if (tbType.GetProperty("AreaCode") != null)
                    tb.AreaCode = _areaCode;
                //添加处理事件
                EventInfo tbImportClickEvent = tbType.GetEvent("ImportProgressClick");
                MethodInfo tbImpPBMethod = this.GetType().GetMethod("ImportProgressBar", BindingFlags.NonPublic | BindingFlags.Instance);
                Delegate tbImpPDelegate = Delegate.CreateDelegate(tbImportClickEvent.EventHandlerType, this, tbImpPBMethod);
                tbImportClickEvent.AddEventHandler(tb, tbImpPDelegate);
                // InitData and DataImport take extra empty string arguments compared with the ZB
                // calls.
                tb.InitData("", "", db, conn);

                tb.DataImport("", "", "", tfo.FileToStream(tbFileTemp), db, conn, _projectType, "");
            }
            catch (Exception tbe)
            {
                Log.Write2LogFiles("解析投标清单文件过程中出错：" + tbe.Message + Environment.NewLine + tbe.StackTrace);
                return new List<string>() { "false", "解析投标清单文件过程中出错：" + tbe.Message };
            }

            return new List<string>() { "true", "投标清单导入成功！" };

        }

        /// <summary>
        /// 导入扩展缴清单
        /// </summary>
        /// <returns></returns>
        public List<string> ImportKZJ()
        {
            try
            {
                //扩展缴清单xsd版本检查
                Dictionary<string, string> result = Alvorio.QB.QingBiaoHelper.XSDHelper.ChecXSD(_projectType, _areaCode, "", "", _kzjQDFile, _xsdCheckPath, false);
                if (!Convert.ToBoolean(result["Result"]))
                {
                    Log.Write2LogFiles("导入检查项校验，版本校验失败！");
                    return new List<string>() { "false", result["Message"] };
                }

                //复制文件
                string kzjFileTemp = this.tfo.CopyFile(_kzjQDFile, Guid.NewGuid().ToString());

                if (!File.Exists(kzjFileTemp))
                {
                    Log.Write2LogFiles("扩展清单文件复制失败！");
                    return new List<string>() { "false", "扩展清单文件复制失败！" };
                }

                Type kzjType = _assWrite.GetType(Events.Plugin_Name);
                dynamic kzj = Activator.CreateInstance(kzjType);

                //添加压缩一维项的字典 
                if (kzjType.GetProperty("AreaCode") != null)
                    kzj.AreaCode = _areaCode;

                //添加处理事件
                EventInfo kzjImportClickEvent = kzjType.GetEvent("ImportProgressClick");
                MethodInfo kzjImpPBMethod = this.GetType().GetMethod("ImportProgressBar", BindingFlags.NonPublic | BindingFlags.Instance);
                Delegate kzjImpPDelegate = Delegate.CreateDelegate(kzjImportClickEvent.EventHandlerType, this, kzjImpPBMethod);
                kzjImportClickEvent.AddEventHandler(kzj, kzjImpPDelegate);

                //导入数据 
                kzj.DataImport("", "", "", tfo.FileToStream(kzjFileTemp), db, conn, _projectType, "");

            }
            catch (Exception kzje)
            {
                Log.Write2LogFiles("解析扩展清单文件过程中出错：" + kzje.Message + Environment.NewLine + kzje.StackTrace);
                return new List<string>() { "false", "解析扩展清单文件过程中出错：" + kzje.Message };
            }

            return new List<string>() { "true", "扩展清单导入成功！" };
        }

        /// <summary>
        /// Runs the clearing checks through QingBiaoHelper, built from the plugin DLL path:
        /// QingBiaoReset first, then CheckItem, both on the shared connection, with progress routed
        /// to QingBiaoProgressBar. It returns true only if both finish; the connection is closed
        /// only on success, and any exception is logged and turned into false.
        /// </summary>
        public bool DoQingBiao()
        {
            bool result = false;
            try
            {
                Alvorio.PingBiao.QingBiao.QingBiaoHelper qingHelper = new Alvorio.PingBiao.QingBiao.QingBiaoHelper(_fileWrite);
                qingHelper.processEvent += new Alvorio.PingBiao.QingBiao.QingBiaoHelper.ProcessHandle(QingBiaoProgressBar);
                qingHelper.QingBiaoReset("", db, conn, _areaCode, _projectType);
                qingHelper.CheckItem("", "", "", db, conn, _areaCode, _projectType);
                conn.Close();
                result = true;
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles(string.Concat("清标过程中出错：", ex.Message, Environment.NewLine, ex.StackTrace));
                result = false;
            }
            return result;
        }
        /// <summary>
        /// 清标进度条
        /// </summary>
        /// <returns></returns>
        protected void QingBiaoProgressBar(string stepName, string dWName, string dWGCName, int process)
        {
            string showMsg = "";
            if (!string.IsNullOrEmpty(dWGCName))
            {
                showMsg = String.Concat(dWGCName, "：", stepName);
            }
            else
            {
                showMsg = stepName;
            }
            if (!showMsg.Contains("导入检查结果"))
            {
                formControlShow.SetProgressBar(this._processBar, this._processMsgLabel, this._processPerLabel, process, showMsg);
            }
        }

        /// <summary>
        /// 导入进度条
        /// </summary>
        /// <returns></returns>
        protected void ImportProgressBar(string stepName, int percent, string stepUserTime)
        {
            formControlShow.SetProgressBar(this._processBar, this._processMsgLabel, this._processPerLabel, percent, stepName);
        }

        /// <summary>
        /// 获取清标情况
        /// </summary>
        /// <returns></returns>
        public bool GetOldQBQBResult(Database db, bool isHasKzj)
        {
            bool result = false;
            try
            {
                //清标点检查
                Alvorio.QB.QingBiaoHelper.QingBiaoCommonHelper.GetShowQBCheckPoint(_areaCode);

                // At least one entry in gSet.showDQCheckInfo is required; a null or empty
                // collection is logged and returns false without loading anything.
                if (Alvorio.QB.QingBiaoModel.GlobalQingBiao.gSet.showDQCheckInfo != null && Alvorio.QB.QingBiaoModel.GlobalQingBiao.gSet.showDQCheckInfo.Count >= 1)
                {
                    Alvorio.QB.QingBiaoHelper.OldQingBiaoDataHelper.GetQingBiaoDate(db, _areaCode);

                    // Cleared here and set back to true only after every third-list helper has
                    // run, so an exception partway through leaves it false.
                    GlobalQingBiao.gPro.IsKzj = false;

                    if (Convert.ToBoolean(isHasKzj))
                    {
                        // Fresh empty lists replace any from an earlier run before the helpers
                        // below are called.
                        GlobalQingBiao.gDate.listKzjBj_TbZj = new List<string>();
                        GlobalQingBiao.gDate.listKzjBj_CsfHj = new List<string>();
                        GlobalQingBiao.gDate.listKzjBj_TbDj = new List<QingBiao_Data_KzjBj_TbDj>();
                        GlobalQingBiao.gDate.listKzjBj_RcjDj = new List<QingBiao_Data_KzjBj_RcjDj>();

                        Alvorio.QB.QingBiaoHelper.OldQingBiaoDataHelper.GetQingBiaoTbZj(db, _areaCode);

                        Alvorio.QB.QingBiaoHelper.OldQingBiaoDataHelper.GetQingBiaoCsfHj(db, conn, _areaCode);

                        Alvorio.QB.QingBiaoHelper.OldQingBiaoDataHelper.GetQingBiaoZongHeUnitPrice(db);

                        // Tests the global AreaCode, not _areaCode, for the extra unit-price step.
                        if (GlobalQingBiao.gPro.AreaCode == GAC.A06A0300_CODE)
                        {
                            Alvorio.QB.QingBiaoHelper.OldQingBiaoDataHelper.GetQingBiaoCSZongHeUnitPrice(db);
                        }

                        GlobalQingBiao.gPro.IsKzj = true;
                    }
                    result = true;
                }
                else
                {
                    logger.DebugFormat("未获取到清标点配置！", new object[0]);
                    result = false;
                }
            }
            catch (Exception ex)
            {
                logger.DebugFormat(string.Concat("获取清标情况出错：", ex.Message, Environment.NewLine, ex.StackTrace), new object[0]);
                return false;
            }
            return result;

        }
        /// <summary>
        /// 获取投标人（投标确认函）数据
        /// </summary>
        /// <returns></returns>
        public bool GetOldQBTBTZ(Database db,string tbQDFile)
        {
            try
            {
                try
                {
                    // Replaced on every call, so values from an earlier bidder do not survive.
                    GlobalQingBiao.gDate.gTbtz_Qdxx = new QingBiao_Data_TbTz_Qdxx();
                    GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage = new List<QingBiao_Data_TbTz_QingDanMessage>();

                    if (File.Exists(tbQDFile))
                    {
                        try
                        {
                            // The five header fields start as empty strings, so a field whose
                            // getter throws stays empty, while a getter that returns an empty
                            // value yields 无.
                            logger.DebugFormat("开始获取投标人数据", new object[0]);

                            //招标人名称
                            GlobalQingBiao.gDate.gTbtz_Qdxx.qdzbdl = "";
                            //招标项目名称
                            GlobalQingBiao.gDate.gTbtz_Qdxx.qdxmmc = "";
                            //投标人
                            GlobalQingBiao.gDate.gTbtz_Qdxx.qdtbdw = "";
                            //投标总价
                            GlobalQingBiao.gDate.gTbtz_Qdxx.qdtbzj = "";
                            //标段编码
                            GlobalQingBiao.gDate.gTbtz_Qdxx.qdbdbm = "";

                            // The reader type name is fixed here; if the plugin lacks it, the
                            // catch below logs the error and skips all field reads, but the list
                            // building after it still runs.
                            dynamic tbtzReader = Activator.CreateInstance(_assWrite.GetType("QingDanPlug.TbtzHelper"));

                            try
                            {
                                // Each getter sits in its own try, so one failing field does not
                                // stop the others; the getter is called twice, once for the empty
                                // test and once for the value.
                                GlobalQingBiao.gDate.gTbtz_Qdxx.qdzbdl = string.IsNullOrEmpty(tbtzReader.GetQdzbdl(tbQDFile)) ? "无" : tbtzReader.GetQdzbdl(tbQDFile);
                            }
                            catch { }

                            try
                            {
                                GlobalQingBiao.gDate.gTbtz_Qdxx.qdxmmc = string.IsNullOrEmpty(tbtzReader.GetQdxmmc(tbQDFile)) ? "无" : tbtzReader.GetQdxmmc(tbQDFile);
                            }
                            catch { }

                            try
                            {
                                GlobalQingBiao.gDate.gTbtz_Qdxx.qdtbdw = string.IsNullOrEmpty(tbtzReader.GetQdtbdw(tbQDFile)) ? "无" : tbtzReader.GetQdtbdw(tbQDFile);
                            }
                            catch { }

                            try
                            {
                                // The total goes through Convert.ToString, so a numeric return
                                // value is accepted as well as text.
                                GlobalQingBiao.gDate.gTbtz_Qdxx.qdtbzj = string.IsNullOrEmpty(Convert.ToString(tbtzReader.GetQdtbzj(tbQDFile))) ? "无" : Convert.ToString(tbtzReader.GetQdtbzj(tbQDFile));
                            }
                            catch { }

                            try
                            {
                                GlobalQingBiao.gDate.gTbtz_Qdxx.qdbdbm = string.IsNullOrEmpty(tbtzReader.GetQdbdbm(tbQDFile)) ? "无" : tbtzReader.GetQdbdbm(tbQDFile);
                            }
                            catch { }
                        }
                        catch (Exception ex)
                        {
                            logger.DebugFormat(string.Concat("获取投标人基本信息出错：", ex.Message, Environment.NewLine, ex.StackTrace), new object[0]);
                        }

                        //terms序列                        
                        DataTable termsdtnow = null;
                        // A null query definition for the area leaves termsdtnow null, which falls
                        // through to the XML or placeholder branches.
                        QingBiao_Sql_TBTZ tbtzSql = OldQingBiaoDataHelper.GetTbtzSqlInfo(GlobalQingBiao.gPro.AreaCode);
                        if (tbtzSql == null)
                        {
                            logger.DebugFormat("未获取到投标人数据查询语句！", new object[0]);
                        }
                        else
                        {
                            termsdtnow = OldQingBiaoDataHelper.GetDataTable(db, tbtzSql.Sql);
                        }

                        if (termsdtnow != null && termsdtnow.Rows.Count > 0)
                        {
                            // Columns map by position: 0 to DwgcNo, 1 to Dwgc, 2 to Qdjmssh, and
                            // MachineMac takes column 4, or column 3 when 4 is empty; the query
                            // must return at least five columns or indexing throws.
                            for (int i = 0; i <= termsdtnow.Rows.Count - 1; i++)
                            {
                                QingBiao_Data_TbTz_QingDanMessage qdmessage = new QingBiao_Data_TbTz_QingDanMessage();
                                // Xh follows the row index, not the count of added rows: if row 2
                                // has both Qdjmssh and MachineMac empty, it is skipped and the
                                // list holds Xh 1 and 3.
                                qdmessage.Xh = i + 1;
                                qdmessage.DwgcNo = termsdtnow.Rows[i][0].ToString();
                                qdmessage.Dwgc = termsdtnow.Rows[i][1].ToString();
                                qdmessage.Qdjmssh = termsdtnow.Rows[i][2].ToString().Trim();
                                qdmessage.MachineMac = string.IsNullOrEmpty(Convert.ToString(termsdtnow.Rows[i][4])) ? termsdtnow.Rows[i][3].ToString().Trim() : termsdtnow.Rows[i][4].ToString().Trim();
                                if (!string.IsNullOrEmpty(qdmessage.Qdjmssh) || !string.IsNullOrEmpty(qdmessage.MachineMac))
                                {
                                    GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage.Add(qdmessage);
                                }
                            }
                        }
                        else if (!string.IsNullOrEmpty(GlobalQingBiao.gDate.gTbtz_Qdxx.qdLock) && GlobalQingBiao.gDate.gTbtz_Qdxx.qdLock.Contains("<printInfo>") && GlobalQingBiao.gDate.gTbtz_Qdxx.qdLock.Contains("</printInfo>"))
                        {
                            // Reached only when the query gave no rows and qdLock holds a
                            // printInfo block. Every item must contain dwgc and qdjmssh elements,
                            // or the [0] index throws and the catch below resets the five header
                            // fields.
                            int i = 1;

                            XmlDocument xd = new XmlDocument();
                            xd.LoadXml(GlobalQingBiao.gDate.gTbtz_Qdxx.qdLock);

                            foreach (XmlElement xe in xd.SelectNodes("//printInfo/item"))
                            {
                                QingBiao_Data_TbTz_QingDanMessage qdmessage = new QingBiao_Data_TbTz_QingDanMessage();
                                //序号
                                qdmessage.Xh = i;
                                //单位工程名称
                                qdmessage.Dwgc = xe.GetElementsByTagName("dwgc")[0].InnerText;
                                //清单加密锁号
                                qdmessage.Qdjmssh = xe.GetElementsByTagName("qdjmssh")[0].InnerText;

                                GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage.Add(qdmessage);
                                i++;
                            }

                            //设备指纹校验
                            if (!string.IsNullOrEmpty(GlobalQingBiao.gDate.gTbtz_Qdxx.qdMackey) && GlobalQingBiao.gDate.gTbtz_Qdxx.qdMackey != "null")
                            {
                                // Parsed only when qdMackey is non-empty and not the literal text
                                // null. Each macInfo item's mac value is copied to every message
                                // whose Dwgc equals the item's dwgc, so duplicate unit names all
                                // receive it, and unmatched items are ignored.
                                XmlDocument xd1 = new XmlDocument();
                                xd1.LoadXml(GlobalQingBiao.gDate.gTbtz_Qdxx.qdMackey);

                                foreach (XmlElement Macxe in xd1.SelectNodes("//macInfo/item"))
                                {
                                    string Macdwgc = Macxe.GetElementsByTagName("dwgc")[0].InnerText;
                                    string Qdjmssh = Macxe.GetElementsByTagName("mac")[0].InnerText;
                                    foreach (QingBiao_Data_TbTz_QingDanMessage item in GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage)
                                    {
                                        if (item.Dwgc == Macdwgc)
                                        {
                                            item.MachineMac = Qdjmssh;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The placeholder row gets Xh 1 and Dwgc 无. MachineMac and Qdjmssh
                            // take qdMackey and qdLock unchanged, or 无 when those are empty or
                            // contain the text null anywhere.
                            QingBiao_Data_TbTz_QingDanMessage qdmessage = new QingBiao_Data_TbTz_QingDanMessage();
                            qdmessage.Xh = 1;
                            if (string.IsNullOrEmpty(GlobalQingBiao.gDate.gTbtz_Qdxx.qdMackey) || GlobalQingBiao.gDate.gTbtz_Qdxx.qdMackey.Contains("null"))
                            {
                                qdmessage.MachineMac = "无";
                            }
                            else
                            {
                                qdmessage.MachineMac = GlobalQingBiao.gDate.gTbtz_Qdxx.qdMackey;
                            }
                            if (string.IsNullOrEmpty(GlobalQingBiao.gDate.gTbtz_Qdxx.qdLock) || GlobalQingBiao.gDate.gTbtz_Qdxx.qdLock.Contains("null"))
                            {
                                qdmessage.Qdjmssh = "无";
                            }
                            else
                            {
                                qdmessage.Qdjmssh = (string.IsNullOrEmpty(GlobalQingBiao.gDate.gTbtz_Qdxx.qdLock) ? "无" : GlobalQingBiao.gDate.gTbtz_Qdxx.qdLock);
                            }
                            qdmessage.Dwgc = "无";
                            if (qdmessage.MachineMac != "" && qdmessage.Qdjmssh != "")
                            {
                                GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage.Add(qdmessage);
                            }
                        }

                        logger.DebugFormat("获取投标人数据完成", new object[0]);
                    }
                }
                catch (Exception ex)
                {
                    logger.DebugFormat(string.Concat("获取投标人数据出错：", ex.Message, Environment.NewLine, ex.StackTrace), new object[0]);

                    //招标人名称
                    GlobalQingBiao.gDate.gTbtz_Qdxx.qdzbdl = "";
                    //招标项目名称
                    GlobalQingBiao.gDate.gTbtz_Qdxx.qdxmmc = "";
                    //投标人
                    GlobalQingBiao.gDate.gTbtz_Qdxx.qdtbdw = "";
                    //投标总价
                    GlobalQingBiao.gDate.gTbtz_Qdxx.qdtbzj = "";
                    //标段编码
                    GlobalQingBiao.gDate.gTbtz_Qdxx.qdbdbm = "";
                }
                // Also reached after the inner catch, so an error while reading bidder data still
                // counts as success.
                return true;
            }
            catch (Exception ex)
            {
                logger.DebugFormat(string.Concat("获取投标人（投标确认函）数据出错：", ex.Message, Environment.NewLine, ex.StackTrace), new object[0]);
            }
            return false;

        }

        /// <summary>
        /// 数据库四舍五入函数
        /// </summary>
        [SQLiteFunction(Name = "round", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class Round : SQLiteFunction
        {
            /// <summary>
            /// Provides round(x, n) to SQLite queries with decimal arithmetic: the absolute value
            /// is formatted with a pattern of n decimal zeros and parsed back, then the sign is
            /// restored, so negatives round the same way as positives. Example: round(-2.345, 2)
            /// takes 2.345, formats it with "0.00" to "2.35", and returns -2.35.
            /// </summary>
            public override object Invoke(object[] args)
            {
                // Convert.ToDecimal throws for non-numeric text, and that error surfaces from the
                // SQL statement.
                decimal value = Convert.ToDecimal(args[0]);
                int digits = Convert.ToInt32(args[1]);
                // A negative digit count returns the value unrounded rather than rounding to tens
                // or hundreds.
                if (digits < 0)
                {
                    return value;
                }

                StringBuilder format = new StringBuilder();
                bool isNegative = false;
                if (digits > 0)
                {
                    // Example: digits 3 builds "0.000", while digits 0 takes the else branch and
                    // builds "0", which rounds to a whole number.
                    format.Append("0.");
                    for (int i = 1; i <= digits; i++)
                    {
                        format.Append("0");
                    }
                }
                else
                {
                    format.Append("0");
                }

                if (value < decimal.Zero)
                {
                    isNegative = true;
                    value = -value;
                }

                // ToString and decimal.Parse both use the current culture, so the decimal
                // separator round-trips consistently.
                value = decimal.Parse(value.ToString(format.ToString()));

                if (isNegative)
                {
                    value = -value;
                }
                return value;
            }
        }
    }
}
