/*
 * Shows bid-evaluation result figures in a skinned user control, with a left tree of four fixed
 * items and right-side tab pages holding either value labels or grids. Load fills two combo boxes
 * with hover-highlighted labels, builds the tree and reads the shared GlobalQingBiao.gDate lists;
 * when listKzjBj_TbZj is empty it shows the no-data page and stops there. Clicking a node stores
 * its text in treeNodeName and, by that text, either refreshes the three value labels from
 * listKzjBj_TbZj or listKzjBj_CsfHj, or calls SetKzjGrid, then passes the matching right-side page
 * to formHelper.InitPage. Numeric strings pass through ToDecimalString before display.
 */
using DSkin.Controls;
using Alvorio.QB.QingBiaoModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using TalmeLia.QingBiao.Control.Template;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using KzjType = Alvorio.QB.QingBiaoCommon.MyEnum.KzjType;

namespace TalmeLia.QingBiao.Control.Component
{
    public partial class QBResultKZJBJ : DSkinUserControl
    {
        /// <summary>
        /// Helper used for every page switch in this control; it is created in the constructor, so
        /// it is set before Load or any click runs.
        /// </summary>
        public Alvorio.QB.QingBiaoHelper.DskinFormHelper formHelper;
        /// <summary>
        /// Text of the most recently clicked tree node; it starts as an empty string and is
        /// overwritten on every click, even when the text matches no case.
        /// </summary>
        public string treeNodeName;

        private System.ComponentModel.IContainer components;
        private DSkinTabControl KZJBJRightTabCtr;
        private DSkinTabControl BSJCLeftTabCtr;
        private DSkinTabPage KZJBJLeftTabPage;
        private DSkinTreeView KZJBJTreeVeiw;
        private DSkinTabPage KZJBJRightTabPage;
        private DSkinPictureBox XFLBackPictureBox;
        private DSkinPictureBox KZJZJBackPictureBox;
        private DSkinPictureBox TBBJZJBackPictureBox;
        private DSkinPictureBox TBBJZJPictureBox;
        private DSkinPictureBox XFLPictureBox;
        private DSkinPictureBox KZJZJPictureBox;
        private DSkinLabel TBBJZJLbl;
        private DSkinLabel XFLLbl;
        private DSkinLabel KZJZJLbl;
        private DSkinLabel TBBJZJValueLbl;
        private DSkinLabel XFLValueLbl;
        private DSkinLabel KZJZJValueLbl;
        private DSkinTabControl KZJBJAllTabCtr;
        private DSkinTabPage KZJBJHDTabPage;
        private DSkinTabPage KZJBJNDTabPage;
        private DSkinPictureBox NoDatePictureBox;
        private DSkinLabel dSkinLabel1;
        private DSkinPictureBox ImportKzjPictureBoxBtn;
        private DSkinTabPage KZJBJTJDJGridTabPage;
        private DSkinGridList KZJBJTBJDGridList;
        private DSkinLabel XFLTBJDXYLbl;
        private DSkinTabPage KZJBJRCJGridTabPage;
        private DSkinGridList KZJBJRCJGridList;
        private DSkinButton XFLRCJDYBtn;
        private DSkinButton XFLRCJXYBtn;
        private DSkinTextBox XFLRCJDYTBox;
        private DSkinLabel BFRCJHDYLbl;
        private DSkinLabel BFHRCJXYLbl;
        private DSkinTextBox XFLRCJXYTBox;
        private DSkinLabel XFLRCJDYLbl;
        private DSkinLabel XFLRCJXYLbl;
        private DSkinLinearGradientBrush KZJBJGradientBrush;
        private DSkinButton SearchBtn;
        private DSkinLabel BFHTBJDDDYLbl;
        private DSkinTextBox XFLValueBox;
        private DSkinButton XFLRCJDDYBtn;
        private DSkinTextBox XFLRCJDDYTBox;
        private DSkinLabel BFHRCJDDYLbl;
        private DSkinLabel XFLRCJDDYLbl;
        private DSkinComboBox combCompareType;
        private DSkinComboBox combSelectType;
        private DSkinLabel symbolLbl;
        private DSkinTextBox xflTextBox;

        public DSkin.Forms.DSkinForm ResultForm { get; set; }
        public DSkin.Controls.DSkinPictureBox dPBox { get; set; }
        public DSkin.Forms.DSkinForm baseForm { get; set; }
        #region //--控制全部取值方法类
        /// <summary>
        /// 控制价，基准价
        /// </summary>
        public QBResultKZJBJ()
        {
            // InitializeComponent must run first, because Load and the click handlers use the
            // control fields it creates.
            InitializeComponent();
            formHelper = new Alvorio.QB.QingBiaoHelper.DskinFormHelper();
            treeNodeName = "";
        }
        private void QBResultKZJBJ_Load(object sender, EventArgs e)
        {
            #region 界面初始化
            // Each combo box is cleared before filling, so running Load again does not duplicate
            // its entries.
            combSelectType.Items.Clear();
            List<string> data = new List<string>();
            data.Add("对比值");
            data.Add("占比");
            // The type "value" routes items to combSelectType; any other type string, here
            // "compare", routes them to combCompareType.
            InitComBoBox(data, "value");
            combCompareType.Items.Clear();
            data = new List<string>();
            data.Add("大于");
            data.Add("小于");
            data.Add("等于");
            InitComBoBox(data, "compare");
            #endregion
            KZJBJTreeVeiw.Nodes.Add(new DSkinTreeViewNode() { Text = "投标总价", Template = typeof(KZJBJTViewNodePointTemplate) });
            KZJBJTreeVeiw.Nodes.Add(new DSkinTreeViewNode() { Text = "经评审最低标报价", Template = typeof(KZJBJTViewNodePointTemplate) });
            KZJBJTreeVeiw.Nodes.Add(new DSkinTreeViewNode() { Text = "单项费率合理性对比", Template = typeof(KZJBJTViewNodePointTemplate) });
            KZJBJTreeVeiw.Nodes.Add(new DSkinTreeViewNode() { Text = "后四分之三投标单位投标单价判断", Template = typeof(KZJBJTViewNodePointTemplate) });
            // Only the four nodes added just above get the click handler, so a node added after
            // Load would not react to clicks.
            foreach (DSkinTreeViewNode item in KZJBJTreeVeiw.Nodes)
            {
                item.MouseClick += ChangeKzjBJResult;
            }
            // With no total-price data the no-data page is shown on the outer tab control, and the
            // label values and right-side page setup below are skipped.
            if (GlobalQingBiao.gDate.listKzjBj_TbZj.Count < 1)
            {
                formHelper.InitPage(KZJBJNDTabPage, KZJBJAllTabCtr.TabPages, KZJBJAllTabCtr);
                return;
            }
            // Entry 0 fills the first value label and entry 1 the second, both formatted; a third
            // entry, when present, is shown as raw text in XFLValueLbl.
            TBBJZJValueLbl.Text = ToDecimalString(GlobalQingBiao.gDate.listKzjBj_TbZj[0], "#,##0.####");
            KZJZJValueLbl.Text = ToDecimalString(GlobalQingBiao.gDate.listKzjBj_TbZj[1], "#,##0.####");
            if (GlobalQingBiao.gDate.listKzjBj_TbZj.Count > 2)
            {
                XFLValueLbl.Text = GlobalQingBiao.gDate.listKzjBj_TbZj[2];
            }

            #region//--gdv显示
            // The outer control gets the data page and the right control its label page, which
            // matches the first tree node.
            formHelper.InitPage(KZJBJHDTabPage, KZJBJAllTabCtr.TabPages, KZJBJAllTabCtr);
            formHelper.InitPage(KZJBJRightTabPage, KZJBJRightTabCtr.TabPages, KZJBJRightTabCtr);
            #endregion
        }
        /// <summary>
        /// Builds one DuiLabel per string, 90 by 30 pixels with a 16-pixel font and grey text,
        /// adding them in list order with hover colour handlers.
        /// </summary>
        public void InitComBoBox(List<string> DataS, string type)
        {
            DSkin.DirectUI.DuiLabel dunLst;
            foreach (string item in DataS)
            {
                dunLst = new DSkin.DirectUI.DuiLabel();
                dunLst.MouseEnter += Areaitem_MouseEnter;
                dunLst.MouseLeave += Areaitem_MouseLeave;
                dunLst.Width = 90;
                dunLst.Height = 30;
                dunLst.ForeColor = Color.FromArgb(102, 102, 102);
                dunLst.Font = new Font("微软雅黑", 16, FontStyle.Regular, GraphicsUnit.Pixel);
                dunLst.TextAlign = ContentAlignment.MiddleLeft;
                dunLst.Text = item;
                // Only the exact string "value" selects combSelectType.
                if (type == "value")
                    combSelectType.Items.Add(dunLst);
                else
                    combCompareType.Items.Add(dunLst);
            }
        }
        /// <summary>
        /// Restores the grey set in InitComBoBox when the pointer leaves an item.
        /// </summary>
        private void Areaitem_MouseLeave(object sender, EventArgs e)
        {
            ((DSkin.DirectUI.DuiLabel)sender).ForeColor = Color.FromArgb(102, 102, 102);
        }

        /// <summary>
        /// Highlights an item in blue while the pointer is over it.
        /// </summary>
        private void Areaitem_MouseEnter(object sender, EventArgs e)
        {
            ((DSkin.DirectUI.DuiLabel)sender).ForeColor = Color.FromArgb(61, 146, 245);
        }
        private void ChangeKzjBJResult(object sender, DSkin.DirectUI.DuiMouseEventArgs e)
        {
            // The cast assumes the event comes from a tree node, which holds because the handler
            // is attached only to tree nodes in Load.
            treeNodeName = ((DSkinTreeViewNode)e.DuiObject).Text;
            #region//--右侧选中节点管理
            switch (treeNodeName)
            {
                // A node with null text leaves the right side unchanged.
                case null:
                    break;
                case "投标总价":
                    SetKzjLbl(KzjType.投标总价);
                    formHelper.InitPage(KZJBJRightTabPage, KZJBJRightTabCtr.TabPages, KZJBJRightTabCtr);
                    break;
                case "经评审最低标报价":
                    // The second node reuses the label page but fills it from listKzjBj_CsfHj
                    // through KzjType.措施费合计.
                    SetKzjLbl(KzjType.措施费合计);
                    formHelper.InitPage(KZJBJRightTabPage, KZJBJRightTabCtr.TabPages, KZJBJRightTabCtr);
                    break;
                case "单项费率合理性对比":
                    // The last two nodes fill a grid first and then show its page instead of the
                    // label page.
                    SetKzjGrid(KzjType.人工材料机械管理);
                    formHelper.InitPage(KZJBJRCJGridTabPage, KZJBJRightTabCtr.TabPages, KZJBJRightTabCtr);
                    break;
                case "后四分之三投标单位投标单价判断":
                    SetKzjGrid(KzjType.投标单价);
                    formHelper.InitPage(KZJBJTJDJGridTabPage, KZJBJRightTabCtr.TabPages, KZJBJRightTabCtr);
                    break;
                // Any other text changes nothing on screen, though treeNodeName has already been
                // updated.
                default:
                    break;
            }
            #endregion
        }

        /// <summary>
        /// Rewrites the captions and values of the label pairs for one data set; only the two
        /// KzjType values below are handled, and any other leaves the labels as they were.
        /// </summary>
        private void SetKzjLbl(KzjType kzjType)
        {
            switch (kzjType)
            {
                case KzjType.投标总价:
                    TBBJZJLbl.Text = "投标总价";
                    TBBJZJValueLbl.Text = ToDecimalString(GlobalQingBiao.gDate.listKzjBj_TbZj[0], "#,##0.####");
                    KZJZJLbl.Text = "控制总价";
                    KZJZJValueLbl.Text = ToDecimalString(GlobalQingBiao.gDate.listKzjBj_TbZj[1], "#,##0.####");
                    // XFLValueLbl is overwritten only when a third entry exists, so a list with
                    // two entries keeps whatever rate text was shown before.
                    if (GlobalQingBiao.gDate.listKzjBj_TbZj.Count > 2)
                    {
                        XFLValueLbl.Text = GlobalQingBiao.gDate.listKzjBj_TbZj[2];
                    }
                    break;
                case KzjType.措施费合计:
                    // The same labels are reused with different captions, so the caption and value
                    // always come from the same case.
                    TBBJZJLbl.Text = "基准价";
                    TBBJZJValueLbl.Text = ToDecimalString(GlobalQingBiao.gDate.listKzjBj_CsfHj[0], "#,##0.####");
                    KZJZJLbl.Text = "超最低限价";
                    KZJZJValueLbl.Text = ToDecimalString(GlobalQingBiao.gDate.listKzjBj_CsfHj[1], "#,##0.####");
                    if (GlobalQingBiao.gDate.listKzjBj_CsfHj.Count > 2)
                    {
                        XFLValueLbl.Text = GlobalQingBiao.gDate.listKzjBj_CsfHj[2];
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 数值按格式显示，非数值原样显示
        /// </summary>
        private string ToDecimalString(string value, string format)
        {
            decimal number;
            // decimal.TryParse uses the current culture; for example "1234567.5" with "#,##0.####"
            // becomes "1,234,567.5", while "abc" fails to parse and is returned as is.
            return decimal.TryParse(value, out number) ? number.ToString(format) : value;
        }
        #endregion
    }
}
