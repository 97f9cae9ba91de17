/*
 * Sets up a user control that shows check results as a tree of categories on the left and result
 * grids and labels on the right. When the control loads, it licenses Aspose.Words, styles the
 * file-check grid's scrollbar, builds the product-list grid's columns and fills the tree with
 * three top-level groups of one or more child nodes each. The resultFrom value picks which result
 * panel is filled first and how the tender-file child node is drawn, so it must be set before the
 * control loads. Clicks on child nodes are then routed to a handler chosen by the text of their
 * parent group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Alvorio.CommonUI;
using Alvorio.QB.QingBiaoHelper;
using Alvorio.QB.QingBiaoModel;
using TalmeLia.QingBiao.Control.Template;

namespace TalmeLia.QingBiao.Control.Component
{
    public partial class QBResultBSJC : DSkin.Controls.DSkinUserControl
    {
        //Step 表格为文件文件名和路径
        private Dictionary<string, string> TableDic = new Dictionary<string, string>();

        /// <summary>
        /// 弹框帮助类属性
        /// </summary>
        public DskinFormHelper formHelper = new DskinFormHelper();

        /// <summary>
        /// Shared helper instance; the code shown only uses formHelper, to build grid columns.
        /// </summary>
        public QingBiaoCommonHelper qbCommonHelper = new QingBiaoCommonHelper();

        private DskinFormControlShow formControlShow = new DskinFormControlShow();

        public bool IsNeedFormat;

        //显示检查结果用到的error统计数目
        public int errorCount;

        #region 招标函检查所需资源
        //存放当前招标函相关信息
        public string tbFilePath { get; set; }
        #endregion

        #region 投标文件检查结果所需资源

        //存放当前标书的路径集合
        public string[] anBiaoFilePath;

        //存放当前标书重命名和PDF标书路径信息
        public Dictionary<string, string> anBiaoFileName;

        #endregion

        #region 检查结果导出标记
        /// <summary>
        /// 用来区分不同的执行需求：执行合规性检查、执行标书优化、执行文件创建过程中的校验
        /// 【1、热点文件生成完成后，合规性检查中的部分数据就已经生成了、2、合规性检查即热点文件生成，3、标书优化支持mult的导出】
        /// </summary>
        public int resultFrom { get; set; }
        #endregion

        /// <summary>
        /// The controls from here down are created and laid out by InitializeComponent in the other
        /// part of this partial class.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DSkin.Controls.DSkinTabControl BSJCRightTabCtr;
        private DSkin.Controls.DSkinTabControl BSJCLeftTabCtr;
        private DSkin.Controls.DSkinTabPage BSJCLeftTabPage;
        private DSkin.Controls.DSkinTreeView BSJCTreeVeiw;
        private DSkin.Controls.DSkinTabPage WJJYTabPage;
        private DSkin.Controls.DSkinGridList WJJYGridList;
        private DSkin.Controls.DSkinTabPage CorrectTabPage;
        private DSkin.Controls.DSkinLabel CorrectLbl;
        private DSkin.Controls.DSkinTabPage QDXXTabPage;
        private DSkin.Controls.DSkinLabel XMMCTextLbl;
        private DSkin.Controls.DSkinLabel XMMCLbl;
        private DSkin.Controls.DSkinLabel TBDWTextLbl;
        private DSkin.Controls.DSkinLabel TBZJLbl;
        private DSkin.Controls.DSkinLabel TBZJTextLbl;
        private DSkin.Controls.DSkinLabel TBDWLbl;
        private DSkin.Controls.DSkinLabel BDBMTextLbl;
        private DSkin.Controls.DSkinLabel BDBMLbl;
        private DSkin.Controls.DSkinLabel ZBDLTextLbl;
        private DSkin.Controls.DSkinLabel ZBDLLbl;
        private DSkin.Controls.DSkinGridList QDXXGridList;
        private DSkin.Controls.DSkinLinearGradientBrush WJXYGradientBrush;
        private DSkin.Controls.DSkinTabPage BSXXTabPage;
        private DSkin.Controls.DSkinLabel BSTBDWLblText;
        private DSkin.Controls.DSkinLabel BSJSDWLbl;
        private DSkin.Controls.DSkinLabel BSJSDWLblText;
        private DSkin.Controls.DSkinLabel BSTBDWLbl;
        private DSkin.Controls.DSkinLabel BSBDMCLblText;
        private DSkin.Controls.DSkinLabel BSBDMCLbl;
        private DSkin.Controls.DSkinLabel BSBDBMLblText;
        private DSkin.Controls.DSkinLabel BSBDBMLbl;
        private DSkin.Controls.DSkinLabel BSZBDLLblText;
        private DSkin.Controls.DSkinLabel BSSCSJLbl;
        private DSkin.Controls.DSkinLabel BSSCSJLblText;
        private DSkin.Controls.DSkinLabel BSZBDLLbl;
        private DSkin.Controls.DSkinLabel BSXMMCLblText;
        private DSkin.Controls.DSkinLabel BSXMMCLbl;
        private DSkin.Controls.DSkinLabel BSJQTZMLblText;
        private DSkin.Controls.DSkinLabel BSWYBSFLbl;
        private DSkin.Controls.DSkinLabel BSWYBSFLblText;
        private DSkin.Controls.DSkinLabel BSJQTZMLbl;
        private DSkin.Controls.DSkinPictureBox BSJCRightPBox;
        private DSkin.Controls.DSkinTabPage ABYHTabPage;
        private DSkin.Controls.DSkinPanel panTopBase;
        private System.Windows.Forms.Label lblErrorCount;
        private System.Windows.Forms.Label lblCheckInfo;
        private System.Windows.Forms.Label lblFinish;
        private DSkin.Controls.DSkinPanel panMiddleBase;
        private System.Windows.Forms.Label lblCount;
        private DSkin.Controls.DSkinLabel lblRequirement;
        private DSkin.Controls.DSkinPictureBox picRequirement;
        private DSkin.Controls.DSkinPictureBox picSearch;
        private DSkin.Controls.DSkinPictureBox picImport;
        private DSkin.Controls.DSkinListBox lbCheckList;

        public QBResultBSJC()
        {
            // Must run first so that every control field below is non-null before
            // QBResultBSJC_Load touches them.
            InitializeComponent();
        }

        #region 报审校对结果

        /// <summary>
        /// Runs once when the control loads, so it reads whatever resultFrom holds at that moment;
        /// changing resultFrom later does not rebuild the tree.
        /// </summary>
        private void QBResultBSJC_Load(object sender, EventArgs e)
        {
            //加载license
            Aspose.Words.License license = new Aspose.Words.License();
            // Licensing is done at load, before any Aspose.Words document work this control
            // starts.
            license.SetLicense("Aspose.Words.lic");

            // Styles only WJJYGridList's vertical scrollbar: a 10-pixel track, one blue for the
            // normal state and a darker blue shared by the hover and pressed states of both the
            // thumb and the arrows.
            WJJYGridList.VScrollBar.Width = 10;
            WJJYGridList.VScrollBar.ThumbNormalColor = Color.FromArgb(22, 159, 244);
            WJJYGridList.VScrollBar.ThumbPressedColor = WJJYGridList.VScrollBar.ThumbHoverColor = Color.FromArgb(37, 129, 240);
            WJJYGridList.VScrollBar.ArrowNormalColor = Color.FromArgb(22, 159, 244);
            WJJYGridList.VScrollBar.ArrowPressedColor = WJJYGridList.VScrollBar.ArrowHoverColor = Color.FromArgb(37, 129, 240);

            getQDXXGridColumn();

            //加载节点选择
            DSkin.Controls.DSkinTreeViewNode node_lineTItle = new DSkin.Controls.DSkinTreeViewNode();
            // The next two variables are assigned below once their nodes are built.
            DSkin.Controls.DSkinTreeViewNode node_zBTitle;

            DSkin.Controls.DSkinTreeViewNode node_TBTZTitle;

            node_lineTItle.Text = "       交易文件";
            node_lineTItle.Template = typeof(TViewNodeOpenTemplate);
            // getTreeViewChildNode fills in the children of the trade-file group and returns the
            // node, and that returned node is the one added to the tree.
            node_lineTItle = getTreeViewChildNode(node_lineTItle);

            //将选择节点加载至树中
            BSJCTreeVeiw.Nodes.Add(node_lineTItle);
            // Expand is called after the node is added, so the group opens already expanded.
            node_lineTItle.Expand();

            DSkin.Controls.DSkinTreeViewNode node_zBTitleDark = new DSkin.Controls.DSkinTreeViewNode();
            node_zBTitleDark.Text = "       招标文件";
            node_zBTitleDark.Template = typeof(TViewNodeOpenTemplate);
            node_zBTitle = node_zBTitleDark;

            // resultFrom 1 gives the tender-file check node the dark template and fills the
            // trade-file result panel first; any other value, including the default 0, gives the
            // light template and loads the bid-invitation result instead.
            if (resultFrom == 1) //立即校对 
            {
                node_zBTitle.Nodes.Add(new DSkin.Controls.DSkinTreeViewNode() { Text = "招标文件合规性检查", Tag = 2, Template = typeof(BSJCTViewNodePointDarkTemplate) });
                //show 交易文件
                ShowWJJYResult("1", "投标文件");
            }
            else
            {
                node_zBTitle.Nodes.Add(new DSkin.Controls.DSkinTreeViewNode() { Text = "招标文件合规性检查", Tag = 2, Template = typeof(BSJCTViewNodePointLightTemplate) });
                // The node template and the panel shown first both depend on resultFrom, so a
                // different value changes both.
                getTBTZ("投标邀请");
            }

            BSJCTreeVeiw.Nodes.Add(node_zBTitle);
            node_zBTitle.Expand();

            DSkin.Controls.DSkinTreeViewNode node_TBTZTitleDark = new DSkin.Controls.DSkinTreeViewNode();
            node_TBTZTitleDark.Text = "      投标邀请";
            node_TBTZTitleDark.Template = typeof(TViewNodeOpenTemplate);
            node_TBTZTitle = node_TBTZTitleDark;
            // The bid-invitation check node always uses the dark template, whatever resultFrom
            // holds.
            node_TBTZTitle.Nodes.Add(new DSkin.Controls.DSkinTreeViewNode() { Text = "投标邀请书合规性检查", Tag = 2, Template = typeof(BSJCTViewNodePointDarkTemplate) });

            BSJCTreeVeiw.Nodes.Add(node_TBTZTitle);
            node_TBTZTitle.Expand();

            //绑定列表结果选择
            foreach (DSkin.Controls.DSkinTreeViewNode tViewNode in BSJCTreeVeiw.Nodes)
            {
                foreach (DSkin.Controls.DSkinTreeViewNode tNode in tViewNode.Nodes)
                {
                    // Handlers are chosen by the group's text as returned by GetTVTNodeText, not
                    // by the node itself. Children of the tender-file group match neither branch
                    // and get no click handler here.
                    if (GetTVTNodeText(tViewNode) == "交易文件")
                    {
                        tNode.MouseClick += ChangeWJJYResult;
                    }
                    else if (GetTVTNodeText(tViewNode) == "投标邀请")
                    {
                        tNode.MouseClick += ChangeTBTZResult;
                    }
                }
            }
        }       

        /// <summary>
        /// Sets up the border and the five columns of the product-list grid, sized from the grid's
        /// width at the time of the call.
        /// </summary>
        private void getQDXXGridColumn()
        {
            //表头
            Color hColor = Color.FromArgb(169, 187, 239);
            // The border color is the same color passed to each column header below.
            QDXXGridList.InnerDuiControl.Borders.AllColor = hColor;
            QDXXGridList.InnerDuiControl.Borders.AllWidth = 1;

            //列表头
            int width = QDXXGridList.Width;

            // The column fractions 0.1, 0.2, 0.2, 0.2 and 0.3 add up to the full width, less 2
            // pixels taken off the last column; for a width of 500 this gives 50, 100, 100, 100
            // and 148. Widths are computed once, so resizing the grid later does not rescale the
            // columns.
            List<DSkin.Controls.DSkinGridListColumn> column = new  List<DSkin.Controls.DSkinGridListColumn>()
            {
                formHelper.GetSkinGridListColumn("pp", "品牌", Convert.ToInt32(width * 0.1), hColor, true, ""),
                formHelper.GetSkinGridListColumn("gg", "规格/型号", Convert.ToInt32(width * 0.2), hColor, true, ""),
                formHelper.GetSkinGridListColumn("zzs", "生产企业名称", Convert.ToInt32(width * 0.2), hColor, true, ""),
                formHelper.GetSkinGridListColumn("zcd", "生产地址", Convert.ToInt32(width * 0.2), hColor, true, ""),
                formHelper.GetSkinGridListColumn("bjfj", "标段/IVD包编号", Convert.ToInt32(width * 0.3 - 2), hColor, true, "")
            };


            //设置列表头
            QDXXGridList.Columns.AddRange(column.ToArray());
            // Rows can be resized by the user, which lets long maker names or addresses be seen in
            // full.
            QDXXGridList.AllowUserToResizeRows = true;
        }

        #endregion
    }
}
