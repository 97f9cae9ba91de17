/*
 * Sets up the read-only grids that compare bids against the control price (控制价), and lets the user
 * import a control-price file to run the clearing again. SetKzjGrid picks one of two grid controls
 * based on the KzjType value. It rebuilds that grid's columns, with widths as fractions of the
 * grid width, and binds it to a list held on the global gDate object. The mouse handler builds a
 * file filter from the extensions set up for the current area and asks for confirmation. It then
 * hides ResultForm and opens a QingBiaoProcess dialog with the global project files and the chosen
 * file.
 */
using DSkin.Controls;
using Alvorio.CommonUI.Forms;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using TalmeLia.QingBiao.Control.App;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TalmeLia.QingBiao.Control.Component
{
    public partial class QBResultKZJBJ : DSkinUserControl
    {
        /// <summary>
        /// 设置列
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetKzjGrid(Alvorio.QB.QingBiaoCommon.MyEnum.KzjType kzjType)
        {

            // The same colour is used for both header borders and is passed to every column, so
            // all headers look the same.
            var Backcolor = Color.FromArgb(169, 187, 239);
            KZJBJRCJGridList.ColumnHeader.Borders.AllColor = Backcolor;
            KZJBJRCJGridList.ColumnHeader.Borders.AllWidth = 1;
            KZJBJTBJDGridList.ColumnHeader.Borders.AllColor = Backcolor;
            KZJBJTBJDGridList.ColumnHeader.Borders.AllWidth = 1;
            // Both grids are cleared before any columns are added, so repeated calls don't stack
            // duplicate columns. The grid that the chosen type does not use is left with no
            // columns, and a type that matches no branch leaves both grids empty.
            KZJBJRCJGridList.Columns.Clear();
            KZJBJTBJDGridList.Columns.Clear();

            if (kzjType == Alvorio.QB.QingBiaoCommon.MyEnum.KzjType.人工材料机械管理)
            {
                // The width fractions in this branch add up to 1.0. For a grid 1000 wide, the
                // columns come out as 150, 100, 130, 140, 120, 120, 120 and 117.
                KZJBJRCJGridList.Columns.Add(formHelper.GetColumn("DanWeiGCName", "单位工程", Convert.ToInt32(KZJBJRCJGridList.Width * 0.15), Backcolor, true, ""));
                KZJBJRCJGridList.Columns.Add(formHelper.GetColumn("QingDanNO", "项目编码", Convert.ToInt32(KZJBJRCJGridList.Width * 0.1), Backcolor, true, ""));
                KZJBJRCJGridList.Columns.Add(formHelper.GetColumn("QingDanName", "项目名称", Convert.ToInt32(KZJBJRCJGridList.Width * 0.13), Backcolor, true, ""));
                KZJBJRCJGridList.Columns.Add(formHelper.GetColumn("XiangMuTZ", "项目特征", Convert.ToInt32(KZJBJRCJGridList.Width * 0.14), Backcolor, true, ""));
                KZJBJRCJGridList.Columns.Add(formHelper.GetColumn("ShowLaborUnitPrice", "人工费下浮率", Convert.ToInt32(KZJBJRCJGridList.Width * 0.12), Backcolor, true, ""));
                KZJBJRCJGridList.Columns.Add(formHelper.GetColumn("ShowMaterialUnitPrice", "材料费下浮率", Convert.ToInt32(KZJBJRCJGridList.Width * 0.12), Backcolor, true, ""));
                KZJBJRCJGridList.Columns.Add(formHelper.GetColumn("ShowMachineUnitPrice", "机械费下浮率", Convert.ToInt32(KZJBJRCJGridList.Width * 0.12), Backcolor, true, ""));
                // The last column takes three pixels off its share, so the column widths add up to
                // three less than the grid width.
                KZJBJRCJGridList.Columns.Add(formHelper.GetColumn("ShowOverheadUnitPrice", "管理费下浮率", Convert.ToInt32(KZJBJRCJGridList.Width * 0.12 - 3), Backcolor, true, ""));
                KZJBJRCJGridList.ReadOnly = true;
                this.KZJBJRCJGridList.DataSource = Alvorio.QB.QingBiaoModel.GlobalQingBiao.gDate.listKzjBj_RcjDj;
                // SetToolTip's result is cast back and stored in the grid field. This branch and
                // the measure-fee branch pass false, and the bid unit price branch passes true.
                KZJBJRCJGridList = (DSkinGridList)this.formHelper.SetToolTip(KZJBJRCJGridList, false);
                return;
            }
            // Bid unit prices and measure-fee unit prices share the same grid control and the same
            // column layout.
            if (kzjType == Alvorio.QB.QingBiaoCommon.MyEnum.KzjType.投标单价)
            {
                // These fractions also add up to 1.0. For a grid 800 wide, the columns come out as
                // 120, 96, 120, 120, 120, 120 and 101.
                KZJBJTBJDGridList.Columns.Add(formHelper.GetColumn("DanWeiGCName", "单位工程", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.15), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetColumn("QingDanNO", "项目编码", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.12), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetColumn("QingDanName", "项目名称", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.15), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetColumn("XiangMuTZ", "项目特征", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.15), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetColumn("ZongHeUnitPrice", "投标综合单价", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.15), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetColumn("ZongHeTotalPrice", "控制价综合单价", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.15), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetColumn("ShowUnitPercent", "下浮率", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.13 - 3), Backcolor, true, ""));
                KZJBJTBJDGridList.ReadOnly = true;
                // The global list is replaced with a copy sorted by UnitPercent, highest first, so
                // any later reader of listKzjBj_TbDj sees the sorted order. OrderByDescending is
                // stable, so equal percentages keep their previous order.
                Alvorio.QB.QingBiaoModel.GlobalQingBiao.gDate.listKzjBj_TbDj = Alvorio.QB.QingBiaoModel.GlobalQingBiao.gDate.listKzjBj_TbDj.OrderByDescending(d => d.UnitPercent).ToList();
                this.KZJBJTBJDGridList.DataSource = Alvorio.QB.QingBiaoModel.GlobalQingBiao.gDate.listKzjBj_TbDj;
                KZJBJTBJDGridList = (DSkinGridList)this.formHelper.SetToolTip(KZJBJTBJDGridList, true);
                return;
            }
            // Measure items bind their own code, name and feature fields in place of the QingDan
            // ones, and the list is bound without sorting.
            if (kzjType == Alvorio.QB.QingBiaoCommon.MyEnum.KzjType.措施费单价)
            {
                KZJBJTBJDGridList.Columns.Add(formHelper.GetColumn("DanWeiGCName", "单位工程", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.15), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetColumn("MeasureItemId", "项目编码", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.12), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetColumn("MeasureItemName", "项目名称", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.15), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetColumn("Xmtz", "项目特征", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.15), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetColumn("ZongHeUnitPrice", "投标综合单价", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.15), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetColumn("ZongHeTotalPrice", "控制价综合单价", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.15), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetColumn("ShowUnitPercent", "下浮率", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.13 - 3), Backcolor, true, ""));
                KZJBJTBJDGridList.ReadOnly = true;
                this.KZJBJTBJDGridList.DataSource = Alvorio.QB.QingBiaoModel.GlobalQingBiao.gDate.listKzjBj_CsfDj;
                KZJBJTBJDGridList = (DSkinGridList)this.formHelper.SetToolTip(KZJBJTBJDGridList, false);
            }

        }
        /// <summary>
        /// 批量导入清标结果(图片)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ImportKzjPictureBoxBtn_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click starts the import.
            if (e.Button == MouseButtons.Left)
            {
                string groupname = "";
                // Looks up the configuration entries for the current project's area code. Only the
                // first match supplies the allowed extensions.
                List<QingBiaoInfo> listQingBiaoInfo = Alvorio.QB.QingBiaoModel.GlobalQingBiao.gInfo.listQingBiaoInfo.Where(d => d.AreaCode == Alvorio.QB.QingBiaoModel.GlobalQingBiao.gPro.AreaCode).ToList();
                if (listQingBiaoInfo.Count > 0)
                {
                    List<string> filePathSelect = new List<string>();
                    // Splitting on commas and taking the union with an empty list removes
                    // duplicate extensions. For example, "zip,rar,zip" gives the filter pattern
                    // "*.zip;*.rar".
                    filePathSelect = filePathSelect.Union(listQingBiaoInfo[0].KZJSuffix.Split(',')).ToList();
                    if (filePathSelect.Count > 0)
                    {
                        groupname = string.Join(";", filePathSelect.Select(d => "*." + d));
                    }
                }
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Multiselect = false;
                openFileDialog.Title = "导入控制价文件";
                // The label and the pattern both use groupname. If no configuration entry matches
                // the area, groupname stays empty and so does the pattern.
                openFileDialog.Filter = "控制价文件（" + groupname + "）|" + groupname;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    //选择文件后
                    string path = Path.GetFileName(openFileDialog.FileName);
                    // The file name is cut to its first ten characters, plus "...", for the second
                    // mention in the prompt.
                    if (path.Length > 10)
                    {
                        path = path.Substring(0, 10) + "...";
                    }
                    // The prompt joins the full file name and the shortened name. The full name is
                    // also passed to the dialog as its third argument.
                    string[] ZipPath = new string[5];
                    ZipPath[0] = "确定导入控制价文件“";
                    ZipPath[1] = Path.GetFileName(openFileDialog.FileName);
                    ZipPath[2] = "”（";
                    ZipPath[3] = path;
                    ZipPath[4] = "）重新清标吗？";
                    string message = string.Concat(ZipPath);
                    ConfirmDialogForm form = new ConfirmDialogForm("提示", message, Path.GetFileName(openFileDialog.FileName));
                    // Cancelling the confirmation returns before any processing and leaves the
                    // result form shown.
                    if (form.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    // The process gets the tender list file, the bid list path and the area code
                    // from gPro, along with both forms, the "清标" label and the full path of the
                    // chosen file.
                    var comProcess = new QingBiaoProcess(Alvorio.QB.QingBiaoModel.GlobalQingBiao.gPro.TBQDFile, Alvorio.QB.QingBiaoModel.GlobalQingBiao.gPro.ZBQDFilePath, Alvorio.QB.QingBiaoModel.GlobalQingBiao.gPro.AreaCode, this.ResultForm, this.baseForm, "清标", openFileDialog.FileName);
                    // The result form is hidden before the process dialog opens modally, owned by
                    // baseForm.
                    this.ResultForm.Hide();
                    comProcess.ShowDialog(baseForm);
                }
            }

        }
    }
}
