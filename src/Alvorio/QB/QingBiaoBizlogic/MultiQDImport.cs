/*
 * Imports either a tender package or a bid package into the database through a type loaded by
 * reflection from an external assembly. The constructor loads that assembly and stores the package
 * paths, database handles, area code, schema folder and progress controls. Each import method
 * creates the loaded QingBiaoQD type, wires its ProgressBar event to ImportProgressBar and makes
 * an initial Import call. It then splits the package into a dictionary of extracted paths and
 * imports the e5xml part directly, and the gc, cost and finance parts only after ChecXSD reports
 * success. Outcomes go back to the caller as a string dictionary whose keys mark success, schema
 * failure or exception.
 */
using Alvorio.QB.QingBiaoBizlogic;
using Alvorio.QB.QingBiaoCommon;
using Alvorio.QB.QingBiaoHelper;
using Alvorio.PingBiao.QingBiao;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Reflection;
using System.Web;
using DSkin.Controls;
using System.IO;
using System.Windows.Forms;

namespace Alvorio.QB.QingBiaoBizlogic
{
    /// <summary>
    /// Holds one package pair and one set of UI controls, so each import run needs its own instance
    /// built with the matching files.
    /// </summary>
    public class MultiQDImport
    {
        /// <summary>
        /// Turns extracted part paths into streams before they are passed to Import.
        /// </summary>
        public TempFileOperate tfo;

        //将拆分文件工具类抽出
        public SplitZTBFileUtil splitZTB;

        //处理界面进度条控制类
        FormControlShow formControlShow;

        /// <summary>
        /// Assembly loaded from fileWrite; both import methods look up QingBiaoQD in it by full
        /// type name.
        /// </summary>
        private Assembly _assWrite;
        private Database _db;
        private DbConnection _conn;
        private string _zbFile;
        private string _tbFile;
        //为解密程序提供参数
        private string _areaCode; //地区编码
        /// <summary>
        /// Schema folder passed unchanged to every ChecXSD call.
        /// </summary>
        private string _xsdCheckPath;

        //界面进度条
        private DSkinProgressBar _processBar;
        //界面进度条文字描述
        private DSkinLabel _processMsgLabel;
        //进度百分比
        private DSkinLabel _processPerLabel;

        /// <summary>
        /// Assembly.LoadFile needs an absolute path to a loadable assembly, otherwise construction
        /// throws before any field after _conn is set.
        /// </summary>
        public MultiQDImport(string zbFile, string tbFile, Database db, DbConnection conn, string fileWrite,
                            string areaCode, string xsdCheckPath,
                            DSkinProgressBar bar, DSkinLabel msgLb, DSkinLabel percentLb)
        {
            tfo = new TempFileOperate();
            splitZTB = new SplitZTBFileUtil();//实例化解密工具

            _db = db;
            _conn = conn;
            _assWrite = Assembly.LoadFile(fileWrite);

            _zbFile = zbFile;
            _tbFile = tbFile;
            _areaCode = areaCode;
            _xsdCheckPath = xsdCheckPath;

            _processBar = bar;
            _processMsgLabel = msgLb;
            _processPerLabel = percentLb;

            formControlShow = new FormControlShow();//实例化弹出界面处理类
            // Publishes the loaded assembly to the factory; each new instance replaces the value
            // set by the previous one.
            QingBiaoFactory.QDassembly = _assWrite;
        }

        public Dictionary<string, string> MultiZBQDImport()
        {
            var s = new Dictionary<string, string>();
            try
            {
                
                // GetType returns null when the name is not found, and CreateInstance then throws;
                // the catch below turns that into an error entry.
                Type tQinBiao = _assWrite.GetType("Alvorio.PingBiao.QingBiao.QingBiaoQD");
                dynamic obInstance = Activator.CreateInstance(tQinBiao);
                // AreaCode is assigned only when the loaded type has that property, because the
                // dynamic assignment would otherwise throw at runtime.
                if (tQinBiao.GetProperty("AreaCode") != null)
                {
                    obInstance.AreaCode = _areaCode;
                }
                EventInfo progressEvent = tQinBiao.GetEvent("ProgressBar");
                // The lookup uses NonPublic and Instance because ImportProgressBar is protected.
                // CreateDelegate throws if the event's delegate type does not match (string, int,
                // string).
                MethodInfo handler = this.GetType().GetMethod("ImportProgressBar", BindingFlags.NonPublic | BindingFlags.Instance);
                Delegate delegateInstance = Delegate.CreateDelegate(progressEvent.EventHandlerType, this, handler);
                progressEvent.AddEventHandler(obInstance, delegateInstance);

                // Runs the "zb" preparation step on the database before the package is split.
                obInstance.Import("zb", _db, _conn);
                var fileDic = splitZTB.SplitNXZBZipFile(_zbFile);//项目维度解密文件

                // The "sqlite" entry acts as a flag: only this exact marker text continues. A
                // missing key throws KeyNotFoundException, which is caught below.
                if (fileDic["sqlite"] == "有数据需要导入")
                {
                    // Parts are handled in dictionary order. A failed schema check returns at
                    // once, so any parts imported earlier in the loop stay imported.
                    foreach (string f in fileDic.Keys)
                    {
                        if (f == "e5xml" && (File.Exists(fileDic["e5xml"])))
                        {
                            obInstance.Import("e5xml", tfo.FileToStream(fileDic["e5file"]), _db, _conn);
                        }
                        else if (f == "gc" && (File.Exists(fileDic["gc"])))
                        {
                            
                            // For tender files the checked path goes in the third argument; the
                            // bid method passes it in the fourth.
                            s = Alvorio.QB.QingBiaoHelper.XSDHelper.ChecXSD("filezbType", _areaCode, fileDic["gc"], "","", _xsdCheckPath,false);
                            // Convert.ToBoolean accepts only "True" or "False" text here, and a
                            // missing xsdResult key throws into the catch.
                            if (! (Convert.ToBoolean(s["xsdResult"])))
                            {
                                return s;
                            }
                            obInstance.Import("gc", tfo.FileToStream(fileDic["gcFile"]), _db, _conn);
                        }
                        else if (f == "cost" && File.Exists(fileDic["cost"]))
                        {
                            s = Alvorio.QB.QingBiaoHelper.XSDHelper.ChecXSD("filezbType",_areaCode,fileDic["cost"],"","",_xsdCheckPath, false);
                            if (!(Convert.ToBoolean(s["xsdResult"])))
                            {
                                return s;
                            }
                            obInstance.Import("cost", tfo.FileToStream(fileDic["costFile"]), _db, _conn);
                        }
                        else if (f == "finance" && File.Exists(fileDic["finance"]))
                        {
                            s = Alvorio.QB.QingBiaoHelper.XSDHelper.ChecXSD("filezbType", _areaCode, fileDic["finance"], "", "", _xsdCheckPath, false);
                            if (!(Convert.ToBoolean(s["xsdResult"])))
                            {
                                return s;
                            }
                            obInstance.Import("finance", tfo.FileToStream(fileDic["financeFile"]), _db, _conn);
                        }
                    }
                    // The success keys are added to whatever dictionary the last ChecXSD call
                    // returned, or to the empty one if no schema check ran.
                    s.Add("zbresult", "");
                    s.Add("SystemLog", "清标工具导入投标文件成功");
                   
                    
                }
                else
                {
                    Log.Write2LogFiles("未设置需要导入的数据");
                    // The "zbimportresult" key is how the caller tells an empty package or an
                    // exception apart from success.
                    s.Add("zbimportresult", "投标文件导入异常：压缩文件中数据为空");
                    s.Add("SystemLog", "清标工具导入投标文件异常：压缩文件中数据为空");
                }

               
            }
            catch (Exception e)
            {
                // The message and stack trace go both to the log file and into the returned
                // dictionary.
                Log.Write2LogFiles("导入" + "错误信息" + e.Message + Environment.NewLine + e.StackTrace);
                s.Add("zbimportresult", "投标文件导入异常：" + e.Message + Environment.NewLine + e.StackTrace);
                s.Add("SystemLog", "清标工具导入投标文件异常");
            }
            return s;
        }

        /// <summary>
        /// 多份投标文件导入
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> MultiTBQDImport()
        {
            var s = new Dictionary<string, string>();
            try
            {
              
              
               Type tQinBiao = _assWrite.GetType("Alvorio.PingBiao.QingBiao.QingBiaoQD");
               dynamic obInstance = Activator.CreateInstance(tQinBiao);
                if (tQinBiao.GetProperty("AreaCode") != null)
                {
                    obInstance.AreaCode = _areaCode;
                }
                EventInfo progressEvent = tQinBiao.GetEvent("ProgressBar");
                MethodInfo handler = this.GetType().GetMethod("ImportProgressBar", BindingFlags.NonPublic | BindingFlags.Instance);
                Delegate delegateInstance = Delegate.CreateDelegate(progressEvent.EventHandlerType, this, handler);
                progressEvent.AddEventHandler(obInstance, delegateInstance);

                // Runs the bid preparation step, which takes two "tb" arguments in this overload,
                // before the bid package is split.
                obInstance.Import("tb", "tb", _db, _conn);
               
                // Uses the bid splitter on _tbFile; its dictionary is read with the same part keys
                // as in the tender import.
                var fileDic = splitZTB.SplitNXTBZipFile(_tbFile); //解密文件

                if (fileDic["sqlite"] == "有数据需要导入")
                {
                    foreach (string f in fileDic.Keys)
                    {
                        // The existence check for e5xml reads the "e5file" entry, while the gc
                        // branch checks "gc" and the cost and finance branches check their "File"
                        // entries.
                        if (f == "e5xml" && (File.Exists(fileDic["e5file"])))
                        {
                          
                            // Each bid part is imported with the "tb" and "nx-tb" labels plus a
                            // part-specific tag such as "e5xml-nx-tb".
                            obInstance.Import("tb", "nx-tb", "e5xml-nx-tb", tfo.FileToStream(fileDic["e5file"]), _db, _conn);
                        }
                        else if (f == "gc" && (File.Exists(fileDic["gc"])))
                        {
                           
                            // The bid file path is passed in the fourth ChecXSD argument and the
                            // third is left empty.
                            s = Alvorio.QB.QingBiaoHelper.XSDHelper.ChecXSD("filezbType", _areaCode, "", fileDic["gcFile"], "", _xsdCheckPath, false);
                            if (!(Convert.ToBoolean(s["xsdResult"])))
                            {
                                return s;
                            }
                            obInstance.Import("tb", "nx-tb", "gc-nx-tb", tfo.FileToStream(fileDic["gcFile"]), _db, _conn);

                        }
                        else if (f == "cost" && (File.Exists(fileDic["costFile"])))
                        {
                            
                            s = Alvorio.QB.QingBiaoHelper.XSDHelper.ChecXSD("filezbType", _areaCode, "", fileDic["costFile"], "", _xsdCheckPath, false);
                            if (!(Convert.ToBoolean(s["xsdResult"])))
                            {
                                return s;
                            }
                            obInstance.Import("tb", "nx-tb", "cost-nx-tb", tfo.FileToStream(fileDic["costFile"]), _db, _conn);
                        }
                        else if (f == "finance" && (File.Exists(fileDic["financeFile"])))
                        {
                            
                            s = Alvorio.QB.QingBiaoHelper.XSDHelper.ChecXSD("filezbType", _areaCode, "", fileDic["financeFile"], "", _xsdCheckPath, false);
                            if (!(Convert.ToBoolean(s["xsdResult"])))
                            {
                                return s;
                            }
                            obInstance.Import("tb", "nx-tb", "finance-nx-tb", tfo.FileToStream(fileDic["financeFile"]), _db, _conn);
                        }

                    }
                    // Success keys are added only when the schema-check dictionary carries neither
                    // "result" nor "error".
                    if (!(s.ContainsKey("result") || s.ContainsKey("error")))
                    {
                        s.Add("tbresult", "");
                        s.Add("SystemLog", "清标工具导入投标文件成功");
                        
                    }
                    
                }
                else
                {
                    Log.Write2LogFiles("未设置需要导入的数据");
                    s.Add("tbimportresult", "投标文件导入异常：压缩文件中数据为空");
                    s.Add("SystemLog", "清标工具导入投标文件异常：压缩文件中数据为空");
                }
                
            }
            catch (Exception e)
            {
                Log.Write2LogFiles("导入" + "错误信息" + e.Message + Environment.NewLine + e.StackTrace);
                // When s already holds result or error keys, the existing entries are overwritten
                // by index; otherwise new keys are added with Add.
                if (!(s.ContainsKey("result") || s.ContainsKey("error")))
                {
                    s.Add("tbimportresult", "投标文件导入异常：" + e.Message + Environment.NewLine + e.StackTrace);
                    s.Add("SystemLog", "清标工具导入投标文件异常");
                }
                else
                {
                    // Writing by index replaces an existing value or adds the key, so this branch
                    // cannot fail on a key that is already present.
                    s["SystemLog"] = "清标工具导入投标文件异常：" + e.Message + Environment.NewLine + e.StackTrace;
                    s["tbimportresult"] = "投标文件导入异常";
                }
                
            }
            return s;
        }

        /// <summary>
        /// 进度条提示
        /// </summary>
        /// <param name="stepName"></param>
        /// <param name="percent"></param>
        /// <param name="stepUserTime"></param>
        protected void ImportProgressBar(string stepName, int percent, string stepUserTime)
        {
            // Called through the delegate bound to the loaded type's ProgressBar event. It
            // forwards percent and stepName to the three controls given to the constructor;
            // stepUserTime is not used.
            formControlShow.SetProgressBar(this._processBar, this._processMsgLabel, this._processPerLabel, percent, stepName);
        }
    }
}
