/*
 * Lets the user pick where to save an Excel template and writes it there through ImportExcel when
 * the import picture is left-clicked, showing a message window and logging the error if anything
 * fails.
 */
using System;
using System.Windows.Forms;
using DSkin.Controls;
using Alvorio.QB.QingBiaoBizlogic;
using Alvorio.CommonUI.Forms;

namespace TalmeLia.QingBiao.Control.Component {
    public partial class QBResultBSJCNew : DSkinUserControl {
        private void picImport_MouseClick(object sender, MouseEventArgs e) {
            // Clicks with any other mouse button do nothing.
            if (e.Button != MouseButtons.Left) {
                return;
            }

            string templateName = "基础检查项导入模本";
            if (string.IsNullOrEmpty(templateName)) {
                new MessageForm("软件中未启用业务办理管理功能\n如需启用相关功能，请联系厂商", 2);
                return;
            }

            SaveFileDialog sfd = new SaveFileDialog();
            ImportExcel importExcel = new ImportExcel();
            // Suggested file name is the template name plus ".xls".
            sfd.FileName = templateName + ".xls";
            sfd.CheckPathExists = true;
            sfd.Filter = "Excel 2007|*.xls";
            try {
                if (sfd.ShowDialog() == DialogResult.OK) {
                    string fileLocalPath = sfd.FileName;
                    if (!string.IsNullOrEmpty(fileLocalPath)) {
                        // Runs only after OK with a non-empty path, so cancelling writes nothing.
                        importExcel.ExportExcelCommonNameModel(fileLocalPath, 0);
                    }
                }
            }
            catch (Exception ex) {
                // Catches failures from both the dialog and the file write.
                new MessageForm("导入模本有问题，请联系软件管理员", 2).ShowDialog();
                Alvorio.ZTBIntelligentEvaluation.Common.Log.Write2LogFiles("业务办理客商基础检查导入模本生成有误" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
    }
}
