/*
 * A borderless result window whose lower panel shows one of two embedded result views, picked by a
 * tab button, and which offers an Excel export. The constructor stores a page type, a parent form
 * and a source value. On Load, the parent form and source value are passed into the embedded
 * views, and then the view matching the page type is shown. Each left click on a tab button runs
 * the same switch with that button's page type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TalmeLia.QingBiao.Control.Component;
using Alvorio.QB.QingBiaoCommon;
using Alvorio.QB.QingBiaoBizlogic;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Microsoft.Win32;
using DSkin.Forms;

namespace TalmeLia.QingBiao.Control.App
{
    public partial class QingBiaoResult : DSkinForm
    {
        public MyEnum.FromPage _pageType;
        public DSkinForm _baseForm;
        public int _bajcResultFrom;

        public QingBiaoResult()
        {
            InitializeComponent();
        }
        
        public QingBiaoResult(MyEnum.FromPage pageType, DSkinForm baseForm, int bajcResultFrom = 1)
        {
            _pageType = pageType;
            _baseForm = baseForm;
            _bajcResultFrom = bajcResultFrom;
            InitializeComponent();
        }

        /// <summary>
        /// Both views are created once with the form and reused, so switching tabs adds the same
        /// instance back and keeps its state.
        /// </summary>
        private QBResultBSJCNew qbResultBSJC = new QBResultBSJCNew() { Dock = DockStyle.Fill };
        private QBResultKZJBJ qbResultKZJBJ = new QBResultKZJBJ() { Dock = DockStyle.Fill };


        #region 页面加载
        private void QingBiaoResult_Load(object sender, EventArgs e)
        {
            // These values must be set before InitStyle adds a view; with the parameterless
            // constructor they stay at their defaults, 0 and null.
            qbResultBSJC.resultFrom = _bajcResultFrom;
            qbResultKZJBJ.baseForm = _baseForm;

            InitStyle(_pageType);
        }
        #endregion
        #region
        private void InitStyle(MyEnum.FromPage pageType)
        {
            // Clearing first leaves only one view in the panel, and resetting both images means
            // only the chosen button shows its highlighted image.
            QBResultUnderPel.Controls.Clear();
            BSJCPictureBoxBtn.Image = Properties.Resources.BSJCBtn;
            KZJBJPictureBoxBtn.Image = Properties.Resources.KZJBJBtn;
            switch (pageType)
            {
                case MyEnum.FromPage.标书检查:
                    QBResultUnderPel.Controls.Add(qbResultBSJC);
                    BSJCPictureBoxBtn.Image = Properties.Resources.BSJCHonerBtn;
                    break;
                case MyEnum.FromPage.控制价比较:
                    // Set on every switch to this tab, which gives the view a reference back to
                    // this window.
                    qbResultKZJBJ.ResultForm = this;
                    QBResultUnderPel.Controls.Add(qbResultKZJBJ);
                    KZJBJPictureBoxBtn.Image = Properties.Resources.KZJBJHonerBtn;
                    break;
                // Any other page type, such as 自检表, leaves the panel empty and neither button
                // highlighted.
                default:
                    break;
            }
        }
        #endregion
        #region 页面Label点击事件
        private void BSJCPictureBoxBtn_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                InitStyle(MyEnum.FromPage.标书检查);
            }
        }

        private void KZJBJPictureBoxBtn_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                InitStyle(MyEnum.FromPage.控制价比较);
            }
        }

        /// <summary>
        /// Goes to InitStyle's default case, which empties the panel and resets both button images.
        /// </summary>
        private void ZJBPictureBoxBtn_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                InitStyle(MyEnum.FromPage.自检表);
            }
        }
        #endregion

        //导出
        private void YJDCPictureBoxBtn_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A fixed, non-empty name, so the empty check below does not stop the export; it
                // supplies the suggested file name 导出文件.xls.
                string path = "导出文件";

                if (String.IsNullOrEmpty(path))
                {
                    MessageBox.Show("没有可导出的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                ImportExcel import = new ImportExcel();
                string fileName = "";
                saveFileDialog1.FileName = path + ".xls";
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.Filter = "Excel文件(*.xls)|*.xls";
                try
                {
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        fileName = saveFileDialog1.FileName;
                    }
                    // If the dialog is cancelled, fileName stays empty and nothing is exported.
                    if (!String.IsNullOrEmpty(fileName))
                    {
                        import.ImportAll(fileName, 0);
                    }
                }
                catch (Exception ex)
                {
                    // An exception from the dialog or the export shows a generic failure message
                    // and logs its message and stack trace.
                    MessageBox.Show("导出失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Log.Write2LogFiles("导出工期时，异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        //关闭
        private void lblClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Close();
            }
        }
    }
}
