/*
 * Runs the clean-tender start button. It checks the chosen files, reads the unit name from the
 * dongle and compares it with the unit names in the bid file. On a match it hides the chooser and
 * opens QingBiaoProcess modally. Any exception is logged, the chooser is shown again and the error
 * is displayed.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Alvorio.QB.QingBiaoModel;
using Alvorio.QB.QingBiaoHelper;
using Alvorio.CommonUI.Forms;
using ElnoLia;

// ReSharper disable LocalizableElement

namespace TalmeLia.QingBiao.Control.App
{
    /// <summary>
    /// 清标功能部分
    /// </summary>
    public partial class QingBiaoChoseFile
    {
        private void btnQB_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    // Either the tender file or the control price file is enough; the click stops
                    // here only when both paths are empty.
                    if (string.IsNullOrEmpty(zbFilePath) && string.IsNullOrEmpty(kzjFilePath))
                    {
                        new MessageForm("请选择招标文件或者控制价文件。", 2).ShowDialog();
                        return;
                    }
                    // This passes as long as at least one of the two files exists.
                    if (!File.Exists(zbFilePath) && !File.Exists(kzjFilePath))
                    {
                        new MessageForm("招标文件或者控制价文件不存在，请重新选择。", 2).ShowDialog();
                        return;
                    }
                    if (string.IsNullOrEmpty(tbFilePath))
                    {
                        new MessageForm("请选择投标文件。", 2).ShowDialog();
                        return;
                    }
                    if (!File.Exists(tbFilePath))
                    {
                        new MessageForm("投标文件不存在，请重新选择。", 2).ShowDialog();
                        return;
                    }

                    // ReadDWName has already shown its message when it returns empty, so the
                    // handler just stops.
                    string dwName = ReadDWName();
                    if (dwName == "")
                        return;

                    GlobalQingBiao.gPro.DWName = dwName;

                    var comm = new EvteLio.AnBiaoOptimization.Bizlogic.Common();
                    string tbDWName = "";
                    string jbDWName = "";
                    bool isSameDW = true;
                    string fileExtension = Path.GetExtension(tbFilePath);

                    // A bid file whose extension equals FileFilter, compared case-insensitively
                    // with a leading dot, is unpacked into QBTempTB under the app folder. Both the
                    // JB info unit and the version file unit must then equal the dongle unit after
                    // FormatDanWeiName.
                    if (fileExtension.ToLower().Equals("." + FileFilter.ToLower()))
                    {
                        dynamic obj = new QBFileDecompressHelper().SeparateTB(tbFilePath, AppDomain.CurrentDomain.BaseDirectory + "QBTempTB\\");
                        jbDWName = comm.GetFileJBInfo(obj.JBInfoPath);
                        tbDWName = comm.GetappVersion(obj.VersionPath);
                        isSameDW = QingBiaoCommonHelper.FormatDanWeiName(jbDWName).Equals(QingBiaoCommonHelper.FormatDanWeiName(dwName))
                            && QingBiaoCommonHelper.FormatDanWeiName(tbDWName).Equals(QingBiaoCommonHelper.FormatDanWeiName(dwName));
                    }
                    else if (fileExtension.ToLower().Equals(".rar"))
                    {
                        // A .rar bid file is checked against the single unit name from GetTBQDDW.
                        // Any other extension leaves isSameDW true and skips the unit check.
                        tbDWName = comm.GetTBQDDW(tbFilePath);
                        isSameDW = QingBiaoCommonHelper.FormatDanWeiName(tbDWName).Equals(QingBiaoCommonHelper.FormatDanWeiName(dwName));
                    }

                    if (!isSameDW)
                    {
                        Alvorio.ZTBIntelligentEvaluation.Common.Log.Write2LogFiles(string.Concat(new string[] { "加密狗单位：", dwName, "，投标文件单位：", jbDWName, "，", tbDWName }));
                        new MessageForm("加密狗单位与投标文件单位不一致，无法进行清标。", 2).ShowDialog(this);
                        QingBiaoCommonHelper.CallWebBrowserRun(_mainUrl + "/DealWith/QingBiaoClientDealWith.aspx");
                        return;
                    }

                    // The chooser stays hidden while the process dialog runs; the catch block
                    // shows it again if anything throws.
                    Hide();

                    //处理招标文件
                    string bfilePath = zbFilePath;
                    // With no tender file, the control price path stands in and is also written
                    // back to zbFilePath, so the form keeps it after this click.
                    if (string.IsNullOrEmpty(bfilePath) && !string.IsNullOrEmpty(kzjFilePath))
                    {
                        zbFilePath = kzjFilePath;
                        bfilePath = kzjFilePath;
                    }

                    // These are the upper-cased last two characters of the path, e.g.
                    // 'a.qbclassb3' gives 'B3'. B2 and B3 files are converted by GetEcoXml in a
                    // fresh GUID folder under QBTemp, and the resulting path is passed on; other
                    // files are passed unchanged.
                    string suffix = zbFilePath.Substring(zbFilePath.Length - 2, 2).ToUpper();
                    if (suffix == "B2" || suffix == "B3")
                    {
                        var thisFile = new ZBFileInfo();
                        thisFile.tmpPath = Application.StartupPath + "\\QBTemp\\" + Guid.NewGuid();
                        DirectoryOpi.Exists(thisFile.tmpPath, true);
                        bfilePath = thisFile.GetEcoXml(zbFilePath);
                    }

                    //打开清标视图
                    QingBiaoProcess process = new QingBiaoProcess(tbFilePath, bfilePath, GlobalQingBiao.gSet.Instance.CurAreaInfo.QBAreaCode, this, baseForm, "清标", kzjFilePath);
                    process.ShowDialog(this);
                }
                catch (Exception ex)
                {
                    Alvorio.ZTBIntelligentEvaluation.Common.Log.Write2LogFiles(string.Concat("清标控件发生错误：", ex.Message, Environment.NewLine, ex.StackTrace));
                    if (!Visible)
                        Show();
                    new MessageForm(string.Concat("清标控件发生错误：", ex.Message), 2).ShowDialog(this);
                }
            }
        }
    }
}
