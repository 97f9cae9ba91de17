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

            var Backcolor = Color.FromArgb(169, 187, 239);
            KZJBJRCJGridList.ColumnHeader.Borders.AllColor = Backcolor;
            KZJBJRCJGridList.ColumnHeader.Borders.AllWidth = 1;
            KZJBJTBJDGridList.ColumnHeader.Borders.AllColor = Backcolor;
            KZJBJTBJDGridList.ColumnHeader.Borders.AllWidth = 1;
            KZJBJRCJGridList.Columns.Clear();
            KZJBJTBJDGridList.Columns.Clear();

            if (kzjType == Alvorio.QB.QingBiaoCommon.MyEnum.KzjType.安标优化)
            {
                KZJBJRCJGridList.Columns.Add(formHelper.GetDGridCol("unit_prj_name", "单位工程", Convert.ToInt32(KZJBJRCJGridList.Width * 0.15), Backcolor, true, ""));
                KZJBJRCJGridList.Columns.Add(formHelper.GetDGridCol("meas_fee", "安全文明施工措施费用", Convert.ToInt32(KZJBJRCJGridList.Width * 0.1), Backcolor, true, ""));
                KZJBJRCJGridList.Columns.Add(formHelper.GetDGridCol("risk_fee", "暂列金额(%/万元)", Convert.ToInt32(KZJBJRCJGridList.Width * 0.13), Backcolor, true, ""));
                KZJBJRCJGridList.Columns.Add(formHelper.GetDGridCol("nosb_fee", "不可竞争费用", Convert.ToInt32(KZJBJRCJGridList.Width * 0.1), Backcolor, true, ""));
                KZJBJRCJGridList.Columns.Add(formHelper.GetDGridCol("hgzj_fee", "暂估价", Convert.ToInt32(KZJBJRCJGridList.Width * 0.13), Backcolor, true, ""));
                KZJBJRCJGridList.Columns.Add(formHelper.GetDGridCol("spire_appraisal_fee", "专家评审费(元)", Convert.ToInt32(KZJBJRCJGridList.Width * 0.12), Backcolor, true, ""));
                KZJBJRCJGridList.Columns.Add(formHelper.GetDGridCol("qbdev_serve_fee", "清标平台（GCLDK） 服务费（元）", Convert.ToInt32(KZJBJRCJGridList.Width * 0.12), Backcolor, true, ""));
                KZJBJRCJGridList.Columns.Add(formHelper.GetDGridCol("crane_fee", "塔式起重机安装拆除费", Convert.ToInt32(KZJBJRCJGridList.Width * 0.15 - 3), Backcolor, true, ""));
                KZJBJRCJGridList.ReadOnly = true;
                this.KZJBJRCJGridList.DataSource = Alvorio.QB.QingBiaoCache.CacheHelper.Current.Date.listKzjBj_RcjDj;
                KZJBJRCJGridList = (DSkinGridList)this.formHelper.SetGridSort(KZJBJRCJGridList, false);
                return;
            }
            if (kzjType == Alvorio.QB.QingBiaoCommon.MyEnum.KzjType.主要内容)
            {
                KZJBJTBJDGridList.Columns.Add(formHelper.GetDGridCol("struct_name", "分部分项工程", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.15), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetDGridCol("integrated_fee", "综合", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.15), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetDGridCol("base_fee_rate", "最低报价平均优惠率", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.15), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetDGridCol("base_fee", "最低报价", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.12), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetDGridCol("meas_fee_diff_count", "清单遗漏项影响金额(元)", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.1), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetDGridCol("meas_fee_diff_count_rate", "清单遗漏项影响百分比(%)", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.15), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetDGridCol("meas_fee_min", "拦标价", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.13 - 3), Backcolor, true, ""));
                KZJBJTBJDGridList.ReadOnly = true;
                Alvorio.QB.QingBiaoCache.CacheHelper.Current.Date.listKzjBj_TbDj = Alvorio.QB.QingBiaoCache.CacheHelper.Current.Date.listKzjBj_TbDj.OrderByDescending(d => d.meas_fee_min_integrated_fee_rate).ToList();
                this.KZJBJTBJDGridList.DataSource = Alvorio.QB.QingBiaoCache.CacheHelper.Current.Date.listKzjBj_TbDj;
                KZJBJTBJDGridList = (DSkinGridList)this.formHelper.SetGridSort(KZJBJTBJDGridList, true);
                return;
            }
            if (kzjType == Alvorio.QB.QingBiaoCommon.MyEnum.KzjType.清标计算书)
            {
                KZJBJTBJDGridList.Columns.Add(formHelper.GetDGridCol("meas_fee_min_integrated_fee_rate", "拦标价综合费率", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.05), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetDGridCol("public_util_fee", "相关单位配合费（元）", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.15), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetDGridCol("fasten_fee", "紧固措施费（元）", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.15), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetDGridCol("shade_fee", "挑网工字钢平台费", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.15), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetDGridCol("other_fee", "兜底费（元）", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.12), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetDGridCol("lacuna_fee", "甩项费（元）", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.1), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetDGridCol("meas_fee_min_fanying", "拦标价反映的材料设备情况", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.15), Backcolor, true, ""));
                KZJBJTBJDGridList.Columns.Add(formHelper.GetDGridCol("phase_name", "阶段名称", Convert.ToInt32(KZJBJTBJDGridList.Width * 0.13 - 3), Backcolor, true, ""));
                KZJBJTBJDGridList.ReadOnly = true;
                this.KZJBJTBJDGridList.DataSource = Alvorio.QB.QingBiaoCache.CacheHelper.Current.Date.listKzjBj_CsfDj;
                KZJBJTBJDGridList = (DSkinGridList)this.formHelper.SetGridSort(KZJBJTBJDGridList, false);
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
            if (e.Button == MouseButtons.Left)
            {
                string groupname = "";
                List<QingBiaoInfo> listQingBiaoInfo = Alvorio.QB.QingBiaoCache.CacheHelper.Current.Info.listQingBiaoInfo.Where(d => !d.isGJBJ).OrderBy(d => d.dropbox_combination_qingbiao_id).ToList();
                if (listQingBiaoInfo.Count > 0)
                {
                    List<string> filePathSelect = new List<string>();
                    filePathSelect = filePathSelect.Union(listQingBiaoInfo[0].qingbiao_no.Split(',')).ToList();
                    if (filePathSelect.Count > 0)
                    {
                        groupname = string.Join("、", filePathSelect.Select(d => d));
                    }
                }
                Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                openFileDialog.Multiselect = false;
                openFileDialog.Title = "批量导入清标结果";
                openFileDialog.Filter = "Zip文件（" + groupname + "）|" + groupname;
                if (openFileDialog.ShowDialog() == true)
                {
                    //选择文件后
                    string path = Path.GetFileName(openFileDialog.FileName);
                    if (path.Length > 10)
                    {
                        path = path.Substring(0, 10) + "...";
                    }
                    string[] ZipPath = new string[5];
                    ZipPath[0] = "确定保存“";
                    ZipPath[1] = Path.GetFileName(openFileDialog.FileName);
                    ZipPath[2] = "”中的图片到“";
                    ZipPath[3] = path;
                    ZipPath[4] = "”目录下吗？";
                    string message = string.Concat(ZipPath);
                    ConfirmDialogForm form = new ConfirmDialogForm("提示", message, Path.GetFileName(openFileDialog.FileName));
                    if (form.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    var comProcess = new QingBiaoProcess(Alvorio.QB.QingBiaoCache.CacheHelper.Current.BaseInfo.project_id, Alvorio.QB.QingBiaoCache.CacheHelper.Current.BaseInfo.tenderprj_id, Alvorio.QB.QingBiaoCache.CacheHelper.Current.BaseInfo.section_id, this.ResultForm, this.baseForm, "encourage_file_zip_controlprice", openFileDialog.FileName);
                    this.ResultForm.Hide();
                    comProcess.encourageProcess(baseForm);
                }
            }

        }
    }
}
