/*
 * A DSkin WinForms control that shows bid-check results: a tree of check groups on the left and
 * result tab pages on the right. On load it styles the result grid, builds the columns of the
 * second grid and fills the tree with three groups. The second group's only child depends on
 * resultFrom. Each child node's click is then routed to a handler chosen by its parent group's
 * text. The click handler for the third group finds a spreadsheet and a folder of result files,
 * then hosts a checkResult form inside panelABYH and switches to its tab page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvteLio.AnBiaoOptimization.CheckControl;
using DSkin.Controls;
using DSkin.DirectUI;
using TalmeLia.QingBiao.Control.Template;
using Alvorio.CommonUI.Forms;
using Alvorio.QB.QingBiaoHelper;
using Alvorio.QB.QingBiaoModel;

namespace TalmeLia.QingBiao.Control.Component
{
    public partial class QBResultBSJCNew : DSkinUserControl
    {
        /// <summary>
        /// The helpers are created here, before Load runs, because the Load handler calls
        /// formHelper.GetColumn while building the grid columns.
        /// </summary>
        public QBResultBSJCNew()
        {
            InitializeComponent();
            qbCommonHelper = new QingBiaoCommonHelper();
            TableDic = new Dictionary<string, string>();
            formHelper = new DskinFormHelper();
            formControlShow = new DskinFormControlShow();
        }

        public string tbFilePath { get; set; }

        /// <summary>
        /// Read only once, in the Load handler, so it must be set before the control loads. A value
        /// of 1 gives the second group the "投标文件检查" child; any other value gives it the "他人投标"
        /// child.
        /// </summary>
        public int resultFrom { get; set; }

        private void QBResultBSJCNew_Load(object sender, EventArgs e)
        {
            Aspose.Words.License license = new Aspose.Words.License();

            this.WJJYGridList.InnerScrollBar.Width = 10;
            this.WJJYGridList.InnerScrollBar.ThumbNormalColor = Color.FromArgb(22, 159, 244);
            // The chained assignment gives the thumb the same colour when pressed and when
            // hovered; the arrows on the next lines are set the same way.
            this.WJJYGridList.InnerScrollBar.ThumbPressColor = this.WJJYGridList.InnerScrollBar.ThumbHoverColor = Color.FromArgb(37, 129, 240);
            this.WJJYGridList.InnerScrollBar.ArrowNormalColor = Color.FromArgb(22, 159, 244);
            this.WJJYGridList.InnerScrollBar.ArrowPressColor = this.WJJYGridList.InnerScrollBar.ArrowHoverColor = Color.FromArgb(37, 129, 240);
            this.getQDXXGridColumn();

            DSkinTreeViewNode dskinTreeViewNode5 = new DSkinTreeViewNode();
            dskinTreeViewNode5.Text = "本地检查项";
            dskinTreeViewNode5.SetTemplateType(typeof(TViewNodeOpenTemplate));
            dskinTreeViewNode5 = this.getTreeViewChildNode(dskinTreeViewNode5);
            this.BSJCTreeVeiw.Nodes.Add(dskinTreeViewNode5);
            dskinTreeViewNode5.Expand();

            DSkinTreeViewNode dskinTreeViewNode6 = new DSkinTreeViewNode();
            dskinTreeViewNode6.Text = "深圳检查项";
            dskinTreeViewNode6.SetTemplateType(typeof(TViewNodeOpenTemplate));
            // The matching result is loaded right away, so the second group's initial view depends
            // on resultFrom without any click.
            if (this.resultFrom == 1)
            {
                DSkinTreeViewNode dskinTreeViewNode2 = new DSkinTreeViewNode();
                dskinTreeViewNode2.Text = "投标文件检查";
                dskinTreeViewNode2.Level = 2;
                dskinTreeViewNode2.SetTemplateType(typeof(BSJCTViewNodePointDarkTemplate));
                dskinTreeViewNode6.Nodes.Add(dskinTreeViewNode2);
                this.ShowWJJYResult("投标文件检查", "");
            }
            else
            {
                DSkinTreeViewNode dskinTreeViewNode4 = new DSkinTreeViewNode();
                dskinTreeViewNode4.Text = "他人投标";
                dskinTreeViewNode4.Level = 2;
                dskinTreeViewNode4.SetTemplateType(typeof(BSJCTViewNodePointLightTemplate));
                dskinTreeViewNode6.Nodes.Add(dskinTreeViewNode4);
                this.getTBTZ("他人投标");
            }
            this.BSJCTreeVeiw.Nodes.Add(dskinTreeViewNode6);
            dskinTreeViewNode6.Expand();

            DSkinTreeViewNode dskinTreeViewNode7 = new DSkinTreeViewNode();
            dskinTreeViewNode7.Text = "广州检查项";
            dskinTreeViewNode7.SetTemplateType(typeof(TViewNodeOpenTemplate));
            DSkinTreeViewNode dskinTreeViewNode3 = new DSkinTreeViewNode();
            dskinTreeViewNode3.Text = "暗标一致性检查";
            dskinTreeViewNode3.Level = 2;
            dskinTreeViewNode3.SetTemplateType(typeof(BSJCTViewNodePointDarkTemplate));
            dskinTreeViewNode7.Nodes.Add(dskinTreeViewNode3);
            this.BSJCTreeVeiw.Nodes.Add(dskinTreeViewNode7);
            dskinTreeViewNode7.Expand();

            // Click handlers are attached only after all three groups are built, and only to
            // children that exist at this point. They are matched by the parent's Text, so
            // renaming a group's label here also stops its children from responding to clicks.
            foreach (object obj in this.BSJCTreeVeiw.Nodes)
            {
                DSkinTreeViewNode parentNode = (DSkinTreeViewNode)obj;
                foreach (object obj2 in parentNode.Nodes)
                {
                    DSkinTreeViewNode dskinTreeViewNode8 = (DSkinTreeViewNode)obj2;
                    if (parentNode.Text == "本地检查项")
                    {
                        dskinTreeViewNode8.DuiBaseControl.MouseClick += new EventHandler<DuiMouseEventArgs>(this.ChangeWJJYResult);
                    }
                    else if (parentNode.Text == "深圳检查项")
                    {
                        dskinTreeViewNode8.DuiBaseControl.MouseClick += new EventHandler<DuiMouseEventArgs>(this.ChangeTBTZResult);
                    }
                    else if (parentNode.Text == "广州检查项")
                    {
                        dskinTreeViewNode8.DuiBaseControl.MouseClick += new EventHandler<DuiMouseEventArgs>(this.ChangeABYHResult);
                    }
                }
            }
        }

        private void ChangeABYHResult(object sender, DuiMouseEventArgs e)
        {
            try
            {
                // The result spreadsheet is looked up beside the executable, named after the
                // project's area code; for example, area code 4403 gives
                // StartupPath\AnBiaoCheck\4403.xlsx.
                string text = Application.StartupPath + "\\AnBiaoCheck\\" + GlobalQingBiao.gPro.AreaCode + ".xlsx";
                if (!File.Exists(text))
                {
                    new MessageForm("未获取到暗标一致性检查结果文件,请先使用资格审查模块 => 暗标一致性检查 生成结果文件", 2).ShowDialog(this);
                    return;
                }
                // The check goes on only when the base-information source setting is exactly "1";
                // any other value stops it with a message.
                if (GlobalQingBiao.gPro.ABYHInfoSource.ToString() != "1")
                {
                    new MessageForm("暗标一致性检查基础信息来源设置有误", 2).ShowDialog(this);
                    return;
                }
                // The PotentialRiskCheck folder under the technical-document path is tried first.
                // AnBiaoCheck is the fallback, and if neither folder exists the user gets a
                // message and nothing is shown.
                string text2 = GlobalQingBiao.gPro.TechDocFilePath + "\\PotentialRiskCheck";
                if (!Directory.Exists(text2))
                {
                    text2 = GlobalQingBiao.gPro.TechDocFilePath + "\\AnBiaoCheck";
                    if (!Directory.Exists(text2))
                    {
                        new MessageForm("暗标一致性检查结果文件不存在,\n请取消基础设置中“暗标一致性检查基础信息来源”", 2).ShowDialog(this);
                        return;
                    }
                }
                // The pattern matches every file whose name contains "暗标一致性". The result may be an
                // empty array, which is passed on unchanged.
                this.anBiaoFilePath = Directory.GetFiles(text2, "*暗标一致性*");
                // Clearing first keeps repeated clicks from stacking several result forms in the
                // panel.
                this.panelABYH.Controls.Clear();
                checkResult checkResult = new checkResult();
                // A Form has to stop being top-level before WinForms will let it be added to
                // another control's Controls collection; otherwise Add throws.
                checkResult.TopLevel = false;
                checkResult.setFilePaths(this.anBiaoFilePath);
                checkResult.setXlsx(text);
                this.panelABYH.Controls.Add(checkResult);
                this.formHelper.InitPage(this.ABYHTabPage, this.BSJCRightTabCtr.TabPages, this.BSJCRightTabCtr);
                // Pumps pending window messages so that the new tab page and the embedded form
                // paint before the handler returns.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // Failures are only written to the log file, so on an exception the user sees no
                // message and the right-hand panel keeps what it showed before.
                Alvorio.ZTBIntelligentEvaluation.Common.Log.Write2LogFiles("暗标一致性检查出错 " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Column widths are fractions of the grid's width at load time: 10%, 20%, 20%, 20% and 30%
        /// minus 2 pixels. For example, a grid 1000 pixels wide gets columns of 100, 200, 200, 200
        /// and 298 pixels. This code sets the widths only once, so a later resize does not rescale
        /// them.
        /// </summary>
        private void getQDXXGridColumn()
        {
            Color backColor = Color.FromArgb(169, 187, 239);
            this.QDXXGridList.InnerDuiControl.Borders.AllColor = backColor;
            this.QDXXGridList.InnerDuiControl.Borders.AllWidth = 1;
            int panelWidth = this.QDXXGridList.Width;
            this.QDXXGridList.Columns.Add(this.formHelper.GetColumn("SaveItemName", "保存项", (int)((float)panelWidth * 0.1f), backColor, true, ""));
            this.QDXXGridList.Columns.Add(this.formHelper.GetColumn("itemname", "检查项", (int)((float)panelWidth * 0.2f), backColor, true, ""));
            this.QDXXGridList.Columns.Add(this.formHelper.GetColumn("score", "得分", (int)((float)panelWidth * 0.2f), backColor, true, ""));
            this.QDXXGridList.Columns.Add(this.formHelper.GetColumn("Result", "检查结果", (int)((float)panelWidth * 0.2f), backColor, true, ""));
            this.QDXXGridList.Columns.Add(this.formHelper.GetColumn("gd", "关键信息", (int)((float)panelWidth * 0.3f) - 2, backColor, true, ""));
            this.QDXXGridList.ShowGridLine = true;
        }

        private Dictionary<string, string> TableDic;

        public DskinFormHelper formHelper;

        public QingBiaoCommonHelper qbCommonHelper;

        private DskinFormControlShow formControlShow;

        public bool IsNeedFormat;

        public int errorCount;

        /// <summary>
        /// Holds the files found by the last ChangeABYHResult call, which are also handed to the
        /// embedded checkResult form.
        /// </summary>
        public string[] anBiaoFilePath;

        private IContainer components;

        /// <summary>
        /// Right-hand tab control whose pages are switched through formHelper.InitPage, for example
        /// to ABYHTabPage after the third group's result loads.
        /// </summary>
        private DSkinTabControl BSJCRightTabCtr;

        private DSkinTabControl BSJCLeftTabCtr;

        private DSkinTabPage BSJCLeftTabPage;

        private DSkinTreeView BSJCTreeVeiw;

        private DSkinTabPage WJJYTabPage;

        private DSkinGridList WJJYGridList;

        private DSkinTabPage CorrectTabPage;

        private DSkinLabel CorrectLbl;

        private DSkinTabPage QDXXTabPage;

        private DSkinLabel XMMCTextLbl;

        private DSkinLabel XMMCLbl;

        private DSkinLabel TBDWTextLbl;

        private DSkinLabel TBZJLbl;

        private DSkinLabel TBZJTextLbl;

        private DSkinLabel TBDWLbl;

        private DSkinLabel BDBMTextLbl;

        private DSkinLabel BDBMLbl;

        private DSkinLabel ZBDLTextLbl;

        private DSkinLabel ZBDLLbl;

        private DSkinGridList QDXXGridList;

        private DSkinLinearGradientBrush WJXYGradientBrush;

        private DSkinTabPage BSXXTabPage;

        private DSkinLabel BSTBDWLblText;

        private DSkinLabel BSJSDWLbl;

        private DSkinLabel BSJSDWLblText;

        private DSkinLabel BSTBDWLbl;

        private DSkinLabel BSBDMCLblText;

        private DSkinLabel BSBDMCLbl;

        private DSkinLabel BSBDBMLblText;

        private DSkinLabel BSBDBMLbl;

        private DSkinLabel BSZBDLLblText;

        private DSkinLabel BSSCSJLbl;

        private DSkinLabel BSSCSJLblText;

        private DSkinLabel BSZBDLLbl;

        private DSkinLabel BSXMMCLblText;

        private DSkinLabel BSXMMCLbl;

        private DSkinLabel BSJQTZMLblText;

        private DSkinLabel BSWYBSFLbl;

        private DSkinLabel BSWYBSFLblText;

        private DSkinLabel BSJQTZMLbl;

        private DSkinPictureBox BSJCRightPBox;

        /// <summary>
        /// Tab page brought forward once the checkResult form has been placed in panelABYH.
        /// </summary>
        private DSkinTabPage ABYHTabPage;

        private DSkinPictureBox picImport;

        /// <summary>
        /// Container for the embedded checkResult form; ChangeABYHResult empties it on every
        /// successful run before adding a new one.
        /// </summary>
        private DSkinPanel panelABYH;
    }
}
