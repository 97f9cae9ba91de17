/*
 * Keeps a set of client DLLs up to date. For each one it compares the installed file's version
 * with the version a server reports, and when the server's is higher it fetches a Base64-encoded
 * zip, writes it beside the program, extracts it and deletes the zip. DownloadDll runs four of
 * these updates in a fixed order and advances a progress bar after each, and DownQBToolAnBiao
 * follows the same pattern for a given area code. Most updaters make two requests: one with
 * isWithOutCnt set to "1" whose version is compared, then one with the flag cleared whose content
 * is decoded. GetVersion and CompareVersion decide whether to download, and the updaters catch and
 * log their exceptions instead of rethrowing them.
 */
using DSkin.Controls;
using Alvorio.PingBiao.QingBiao;
using Alvorio.QB.QingBiaoCommon;
using Alvorio.QB.QingBiaoModel;
using Alvorio.QB.QingBiaoService;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Alvorio.QB.QingBiaoHelper
{
    /// <summary>
    /// 下载程序所需dll类
    /// </summary>
    public class DownDllHelper
    {
        /// <summary>
        /// 下载程序所需dll文件
        /// </summary>
        public static void DownloadDll(DSkinProgressBar bar, DSkinLabel msgLb, DSkinLabel percentLb)
        {
            FormControlShow f = new FormControlShow();

            #region 下载评标黑匣子
            // Each step has its own try block, so a failure in one still lets the following steps
            // run. The Down methods already catch and log their own exceptions, so these catches
            // are reached only by exceptions raised outside those blocks, such as by
            // SetProgressBar or by the logging inside their catch.
            try
            {
                DownPingBiaoQingBiao();
                // The percentage is reported after the method returns whether or not it downloaded
                // anything, because failures inside it are swallowed.
                f.SetProgressBar(bar, msgLb, percentLb, 20, "评标黑匣子下载校验完成");
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("评标黑匣子下载校验失败！" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            #endregion

            #region 下载中台核心库文件
            try
            {
                DownZTBCore();
                f.SetProgressBar(bar, msgLb, percentLb, 30, "中台核心库文件下载校验完成");
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("中台核心库文件下载校验失败！" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            #endregion

            #region 下载Epoint.XSDCheck.dll
            try
            {
                DownAlvorioXSDCheck();
                f.SetProgressBar(bar, msgLb, percentLb, 40, "Alvorio.XSDCheck.dll下载校验完成");
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("Alvorio.XSDCheck.dll下载校验失败！" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            #endregion

            #region 下载QDPDFWriterDlg.dll
            try
            {
                DownQDPDFWriterDlg();
                f.SetProgressBar(bar, msgLb, percentLb, 40, "QDPDFWriterDlg.dll下载校验完成");
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("QDPDFWriterDlg.dll下载校验失败！" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            #endregion
        }

        /// <summary>
        /// 下载QDPDFWriterDlg.dll
        /// </summary>
        public static void DownQDPDFWriterDlg()
        {
            byte[] b = new byte[] { };
            try
            {
                // Picks the first cloud-platform record whose AreaCode equals the current
                // project's AreaCode. If there is none, nothing is downloaded and the missing
                // binding is logged.
                QingBiaoInfo info = GlobalQingBiao.gInfo.listQingBiaoInfo.Where(p => (p.AreaCode == GlobalQingBiao.gPro.AreaCode)).FirstOrDefault();
                if (info != null)
                {
                    // The installed copy lives in a per-area subfolder, Dll\<AreaCode>\. If it is
                    // absent, GetVersion returns "0.0.0", so any higher parsable server version
                    // triggers a download.
                    string version = GetVersion(AppDomain.CurrentDomain.BaseDirectory + "Dll\\" + info.AreaCode + "\\QDPDFWriterDlg.Dll");
                    if (CompareVersion(info.DllVersion, version))
                    {
                        // Unlike the other updaters, this makes a single request, keyed by the
                        // area code under dllFilePath, and the reply may hold several archives.
                        Service_DownQB qb = new Service_DownQB(new Dictionary<string, object>() { { "dllFilePath", info.AreaCode } });
                        if(qb.GetTask().Result)
                        {
                            foreach (DllInfo d in qb.DllInfos)
                            {
                                b = Convert.FromBase64String(d.Base64);

                                // Every entry is written to the same Dll\<AreaCode>.zip and
                                // deleted after extraction, so the entries are handled one after
                                // another.
                                File.WriteAllBytes(AppDomain.CurrentDomain.BaseDirectory + "Dll\\" + info.AreaCode + ".zip", b);

                                // Extraction targets Dll itself, not the area subfolder, so the
                                // archive's own folder layout decides whether the file reaches
                                // Dll\<AreaCode>\, where its version is read.
                                ZipFile.UnZipFile(AppDomain.CurrentDomain.BaseDirectory + "Dll\\" + info.AreaCode + ".zip", AppDomain.CurrentDomain.BaseDirectory + "Dll", "");

                                File.Delete(AppDomain.CurrentDomain.BaseDirectory + "Dll\\" + info.AreaCode + ".zip");
                            }
                        }
                    }
                }
                else
                {
                    Log.Write2LogFiles("云平台未绑定省份;");
                }
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("下载校验QDPDFWriterDlg.dll异常。" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 下载评标黑匣子
        /// </summary>
        public static void DownPingBiaoQingBiao()
        {
            string dllVersion = string.Empty;
            byte[] b = new byte[] { };
            try
            {
                Service_DownPingBiaoQingBiao qb = new Service_DownPingBiaoQingBiao(new Dictionary<string, object>());
                // The first request is made with isWithOutCnt set to "1", and only its
                // PingBiaoQingBiaoVersion is used; the content is taken from a second request.
                qb.isWithOutCnt = "1";
                dllVersion = GetVersion(AppDomain.CurrentDomain.BaseDirectory + "Dll\\PingBiaoQingBiao.dll");
                // If the first request fails, the local version is not compared and nothing is
                // downloaded. Otherwise a download happens only when CompareVersion returns true.
                if (qb.GetTask().Result && CompareVersion(qb.PingBiaoQingBiaoVersion, dllVersion))
                {
                    // A new service instance with the flag cleared fetches the Base64 zip held in
                    // PingBiaoQingBiaoInfo.
                    qb = new Service_DownPingBiaoQingBiao(new Dictionary<string, object>());
                    qb.isWithOutCnt = "";
                    if (qb.GetTask().Result)
                    {
                        b = Convert.FromBase64String(qb.PingBiaoQingBiaoInfo);
                        string zipPath = AppDomain.CurrentDomain.BaseDirectory + "Dll\\PingBiaoQingBiao.zip";
                        File.WriteAllBytes(zipPath, b);
                        // The zip is written under Dll but extracted into the base directory, so
                        // the archive's own paths decide whether the DLL ends up at
                        // Dll\PingBiaoQingBiao.dll, the file whose version is checked.
                        ZipFile.UnZipFile(zipPath, AppDomain.CurrentDomain.BaseDirectory, "");
                        // Deletion happens only after a successful extraction; if UnZipFile
                        // throws, the zip stays on disk and the exception is logged below.
                        File.Delete(zipPath);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("下载校验评标黑匣子异常。" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 下载中台核心库文件
        /// </summary>
        public static void DownZTBCore()
        {
            string dllVersion = string.Empty;
            byte[] b = new byte[] { };
            try
            {
                // Uses the same two-request pattern as DownPingBiaoQingBiao: it checks
                // Dll\ZTBCore.dll against ZTBCoreVersion and extracts ZTBCoreInfo into the base
                // directory.
                Service_DownZTBCore qb = new Service_DownZTBCore(new Dictionary<string, object>());
                qb.isWithOutCnt = "1";
                dllVersion = GetVersion(AppDomain.CurrentDomain.BaseDirectory + "Dll\\ZTBCore.dll");
                if (qb.GetTask().Result && CompareVersion(qb.ZTBCoreVersion, dllVersion))
                {
                    qb = new Service_DownZTBCore(new Dictionary<string, object>());
                    qb.isWithOutCnt = "";
                    if (qb.GetTask().Result)
                    {
                        b = Convert.FromBase64String(qb.ZTBCoreInfo);
                        string zipPath = AppDomain.CurrentDomain.BaseDirectory + "Dll\\ZTBCore.zip";
                        File.WriteAllBytes(zipPath, b);
                        ZipFile.UnZipFile(zipPath, AppDomain.CurrentDomain.BaseDirectory, "");
                        File.Delete(zipPath);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("下载校验中台核心库文件异常。" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 下载Epoint.XSDCheck.dll
        /// </summary>
        public static void DownAlvorioXSDCheck()
        {
            string dllVersion = string.Empty;
            byte[] b = new byte[] { };
            try
            {
                // Uses the same two-request pattern, but the installed file and the temporary zip
                // live in the Common folder rather than Dll; XSDVersion is compared and XSDInfo is
                // extracted.
                Service_DownXSD qb = new Service_DownXSD(new Dictionary<string, object>());
                qb.isWithOutCnt = "1";
                dllVersion = GetVersion(AppDomain.CurrentDomain.BaseDirectory + "Common\\Alvorio.XSDCheck.dll");
                if (qb.GetTask().Result && CompareVersion(qb.XSDVersion, dllVersion))
                {
                    qb = new Service_DownXSD(new Dictionary<string, object>());
                    qb.isWithOutCnt = "";
                    if (qb.GetTask().Result)
                    {
                        b = Convert.FromBase64String(qb.XSDInfo);
                        string zipPath = AppDomain.CurrentDomain.BaseDirectory + "Common\\Alvorio.XSDCheck.zip";
                        File.WriteAllBytes(zipPath, b);
                        ZipFile.UnZipFile(zipPath, AppDomain.CurrentDomain.BaseDirectory, "");
                        File.Delete(zipPath);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("Alvorio.XSDCheck.dll下载校验异常。" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 下载当前地区的应用工具-按标
        /// </summary>
        /// <param name="areaCode"></param>
        public static void DownQBToolAnBiao(string areaCode)
        {
            string dllVersion = string.Empty;
            byte[] b = new byte[] { };
            try
            {
                // The area code is sent as ProvinceCode, and the same dictionary is passed to both
                // requests, so the version check and the content download use the same province.
                Dictionary<string, object> paras = new Dictionary<string, object>() { { "ProvinceCode", areaCode } };
                Service_DownQBToolAnBiao qb = new Service_DownQBToolAnBiao(paras);
                qb.isWithOutCnt = "1";
                // Only one Dll\QBToolAnBiao.dll is checked regardless of area code, so switching
                // area does not by itself cause a download unless the server reports a higher
                // version.
                dllVersion = GetVersion(AppDomain.CurrentDomain.BaseDirectory + "Dll\\QBToolAnBiao.dll");
                if (qb.GetTask().Result && CompareVersion(qb.AnBiaoVersion, dllVersion))
                {
                    qb = new Service_DownQBToolAnBiao(paras);
                    qb.isWithOutCnt = "";
                    if (qb.GetTask().Result)
                    {
                        b = Convert.FromBase64String(qb.AnBiaoInfo);
                        string zipPath = AppDomain.CurrentDomain.BaseDirectory + "Dll\\QBToolAnBiao.zip";
                        File.WriteAllBytes(zipPath, b);
                        ZipFile.UnZipFile(zipPath, AppDomain.CurrentDomain.BaseDirectory, "");
                        File.Delete(zipPath);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("下载校验应用工具QBToolAnBiao.dll异常。" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
        /// <summary>
        /// 获取dll版本号
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetVersion(string path)
        {
            // A missing file yields "0.0.0", so CompareVersion asks for a download whenever the
            // server reports anything higher.
            if (File.Exists(path))
            {
                // FileVersion is null for a file without a version resource, which CompareVersion
                // treats as needing a download.
                return FileVersionInfo.GetVersionInfo(path).FileVersion;
            }
            return "0.0.0";
        }
        /// <summary>
        /// 比较版本大小：返回true，v1大于v2；返回false v1小于v2；
        /// </summary>
        /// <param name="v1Num"></param>
        /// <param name="v2Num"></param>
        /// <returns></returns>
        public static bool CompareVersion(string v1Num, string v2Num)
        {
            bool result = false;
            try
            {
                // At every call site here, v1 is the server's version and v2 the installed one. If
                // either is null or empty, the method returns true, which makes the caller
                // download.
                if (string.IsNullOrEmpty(v1Num))
                {
                    return true;
                }
                if (string.IsNullOrEmpty(v2Num))
                {
                    return true;
                }
                // HTML-escaped angle brackets are turned back into characters before parsing.
                // Anything that still isn't two to four dot-separated numbers makes new Version
                // throw, so the method returns false and nothing is downloaded.
                v1Num = v1Num.Replace("&lt;", "<").Replace("&gt;", ">");
                v2Num = v2Num.Replace("&lt;", "<").Replace("&gt;", ">");
                Version v1 = new Version(v1Num);
                Version v2 = new Version(v2Num);
                // Components compare numerically, not as text, so "1.2.10" against "1.2.9" gives
                // true. A missing component counts below zero, so "1.2.0" against "1.2" is also
                // true.
                if (v1 > v2)
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
            // This is reached when v1 is equal to or lower than v2, which means no download.
            return result;
        }
    }
}
