/*
 * Draws one DSkin tree-view node as an error-style row: a coloured 2-pixel left strip, an icon,
 * connector lines and a label showing the node's text. On load the label takes the node's text and
 * name. A click walks up to the owning tree view and scans every second-level node. A node whose
 * text matches the clicked one makes this template show its strip and tint itself by its label
 * colour. Every other node's template turns white and hides its strip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DSkin.Controls;

namespace TalmeLia.QingBiao.Control.Template
{
    public class BSJCTViewNodeErrorLightTemplate : DSkinTreeViewNodeTemplate
    {
        public BSJCTViewNodeErrorLightTemplate()
        {
            InitializeComponent();
            rightColor = Color.FromArgb(61,146,245);
            errColor = Color.FromArgb(240,47,102);
            rightBackColor =Color.FromArgb(244,248,255);
            errBackColor=Color.FromArgb(255,247,249);
        }
        public BSJCTViewNodeErrorLightTemplate(IContainer container)
        {
            errBackColor = Color.FromArgb(255, 247, 249);
            rightBackColor = Color.FromArgb(244, 248, 255);
            errColor = Color.FromArgb(240, 47, 102);
            rightColor = Color.FromArgb(61, 146, 245);
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Two colour pairs: a strong colour for the strip and label, and a pale matching
        /// background for the row.
        /// </summary>
        System.Drawing.Color rightColor;
        System.Drawing.Color errColor;
        System.Drawing.Color errBackColor;
        System.Drawing.Color rightBackColor;

        private DSkin.DirectUI.DuiPictureBox BSJCTLinePictureBox;
        private DSkin.DirectUI.DuiPictureBox BSJCVLineDownPictureBox;
        private DSkin.DirectUI.DuiLabel BSJCRightLbl;
        private DSkin.DirectUI.DuiPictureBox BSJCLinePBox;
        /// <summary>
        /// A 2x34 strip at the left edge that acts as the highlight border; SetTemplate finds it on
        /// other templates by the Name "BordenLbl".
        /// </summary>
        private DSkin.DirectUI.DuiLabel BordenLbl;
        private DSkin.DirectUI.DuiPictureBox BSJCRightBtnPictureBox;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BSJCTViewNodeErrorLightTemplate));
            this.BSJCTLinePictureBox = new DSkin.DirectUI.DuiPictureBox();
            this.BSJCVLineDownPictureBox = new DSkin.DirectUI.DuiPictureBox();
            this.BSJCRightLbl = new DSkin.DirectUI.DuiLabel();
            this.BSJCLinePBox = new DSkin.DirectUI.DuiPictureBox();
            this.BordenLbl = new DSkin.DirectUI.DuiLabel();
            this.BSJCRightBtnPictureBox = new DSkin.DirectUI.DuiPictureBox();
            // 
            // BSJCTLinePictureBox
            // 
            this.BSJCTLinePictureBox.AutoSize = false;
            this.BSJCTLinePictureBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BSJCTLinePictureBox.Image = global::TalmeLia.QingBiao.Control.Properties.Resources.TransverseLine;
            this.BSJCTLinePictureBox.Images = new System.Drawing.Image[] {
        ((System.Drawing.Image)(global::TalmeLia.QingBiao.Control.Properties.Resources.TransverseLine))};
            this.BSJCTLinePictureBox.Location = new System.Drawing.Point(27, 18);
            this.BSJCTLinePictureBox.Name = "BSJCTLinePictureBox";
            this.BSJCTLinePictureBox.Size = new System.Drawing.Size(10, 1);
            this.BSJCTLinePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            // 
            // BSJCVLineDownPictureBox
            // 
            this.BSJCVLineDownPictureBox.AutoSize = false;
            this.BSJCVLineDownPictureBox.BackgroundImage = global::TalmeLia.QingBiao.Control.Properties.Resources.VerticalLine;
            this.BSJCVLineDownPictureBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BSJCVLineDownPictureBox.Images = null;
            this.BSJCVLineDownPictureBox.Location = new System.Drawing.Point(21, 0);
            this.BSJCVLineDownPictureBox.Name = "BSJCVLineDownPictureBox";
            this.BSJCVLineDownPictureBox.Size = new System.Drawing.Size(1, 11);
            this.BSJCVLineDownPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            // 
            // BSJCRightLbl
            // 
            this.BSJCRightLbl.AutoSize = true;
            this.BSJCRightLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BSJCRightLbl.DesignModeCanResize = false;
            this.BSJCRightLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.BSJCRightLbl.ForeColor = System.Drawing.Color.FromArgb(240,47,102);
            this.BSJCRightLbl.Location = new System.Drawing.Point(39, 9);
            this.BSJCRightLbl.Name = "BSJCRightLbl";
            this.BSJCRightLbl.Size = new System.Drawing.Size(87, 21);
            this.BSJCRightLbl.Text = "间距过小";
            // 
            // BSJCLinePBox
            // 
            this.BSJCLinePBox.AutoSize = false;
            this.BSJCLinePBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BSJCLinePBox.Image")));
            this.BSJCLinePBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BSJCLinePBox.Images = null;
            this.BSJCLinePBox.Location = new System.Drawing.Point(21, 23);
            this.BSJCLinePBox.Name = "BSJCLinePBox";
            this.BSJCLinePBox.Size = new System.Drawing.Size(1, 11);
            this.BSJCLinePBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            // 
            // BordenLbl
            // 
            this.BordenLbl.AutoSize = true;
            this.BordenLbl.BackColor = System.Drawing.Color.FromArgb(240,47,102);
            this.BordenLbl.DesignModeCanResize = false;
            this.BordenLbl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BordenLbl.Location = new System.Drawing.Point(0, 0);
            this.BordenLbl.Name = "BordenLbl";
            this.BordenLbl.Size = new System.Drawing.Size(2, 34);
            // 
            // BSJCRightBtnPictureBox
            // 
            this.BSJCRightBtnPictureBox.AutoSize = false;
            this.BSJCRightBtnPictureBox.BackgroundImage = global::TalmeLia.QingBiao.Control.Properties.Resources.TreeErrBtn;
            this.BSJCRightBtnPictureBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BSJCRightBtnPictureBox.Images = null;
            this.BSJCRightBtnPictureBox.Location = new System.Drawing.Point(14, 11);
            this.BSJCRightBtnPictureBox.Name = "BSJCRightBtnPictureBox";
            this.BSJCRightBtnPictureBox.Size = new System.Drawing.Size(12, 12);
            this.BSJCRightBtnPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            // 
            // BSJCTViewNodeErrTemplate
            // 
            this.AutoOffset = false;
            this.BackColor =  Color.FromArgb(255,247,249);
            this.Controls.Add(this.BSJCRightBtnPictureBox);
            this.Controls.Add(this.BSJCTLinePictureBox);
            this.Controls.Add(this.BSJCVLineDownPictureBox);
            this.Controls.Add(this.BSJCRightLbl);
            this.Controls.Add(this.BSJCLinePBox);
            this.Controls.Add(this.BordenLbl);
            this.Size = new System.Drawing.Size(200, 34);
            this.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.BSJCTViewNodeErrTemplate_MouseClick);
            this.Load += new System.EventHandler(this.BSJCTreeChildRightViewNodeTemplate_Load);
        }

        private void BSJCTreeChildRightViewNodeTemplate_Load(object sender, EventArgs e)
        {
            // The label's Name is overwritten with the node's Name, so later lookups by label name
            // see the node's name.
            this.BSJCRightLbl.Text = this.Node.Text;
            this.BSJCRightLbl.Name = this.Node.Name;
        }

        private void BSJCTViewNodeErrTemplate_MouseClick(object sender, DSkin.DirectUI.DuiMouseEventArgs e)
        {
            DSkinTreeViewNodeTemplate item = sender as DSkinTreeViewNodeTemplate;
            DSkinTreeViewNode node = item.Node as DSkinTreeViewNode;
            // The walk expects the clicked node to sit two levels down: its parent is a node whose
            // ParentNode is the tree view itself.
            DSkinTreeViewNode treeNode = node.ParentNode as DSkinTreeViewNode;
            DSkinTreeView treeView = treeNode.ParentNode as DSkinTreeView;
            SetTemplate(node,treeView);
        }

        private void SetTemplate(DSkinTreeViewNode node,DSkinTreeView treeView)
        {
            foreach (DSkinTreeViewNode bsjcNode in treeView.Nodes)
            {
                foreach (DSkinTreeViewNode item in bsjcNode.Nodes)
                {

                    // Rows are matched by Text, so every row sharing the clicked text counts as a
                    // match.
                    if (node.Text == item.Text)
                    {
                        // JudgeCheckItem restyles this template, not the matched item's.
                        JudgeCheckItem();//判断是否是符合要求的项
                    }
                    else
                    {
                        (item.Item.Controls[0] as DSkinTreeViewNodeTemplate).BackColor = Color.White;//设置其余模板的背景色为白色
                        //隐藏其余模板的边框
                        DSkinTreeViewNodeTemplate itemTemplate = item.Item.Controls[0] as DSkinTreeViewNodeTemplate;
                        // It assumes Controls[0] of each item is its node template.
                        foreach (var template in itemTemplate.Controls)
                        {
                            DSkin.DirectUI.DuiLabel bordenLabel = template as DSkin.DirectUI.DuiLabel;//拿到边框 并隐藏
                            if (bordenLabel != null)
                                if (bordenLabel.Name == "BordenLbl")
                                {
                                    bordenLabel.Visible = false;
                                }
                        }
                    }



                }
            }
        }

        /// <summary>
        /// 根据文字颜色设置边框色与背景色
        /// </summary>
        private void JudgeCheckItem()
        {
            BordenLbl.Visible = true;
            // The designer sets the label's ForeColor to 240,47,102, the same as errColor, so this
            // branch applies unless that colour is changed elsewhere.
            if (this.BSJCRightLbl.ForeColor.Equals(errColor))
            {
                this.BordenLbl.BackColor = errColor;
                this.BackColor = errBackColor;
            }
            else
            {
                this.BordenLbl.BackColor = rightColor;
                this.BackColor = rightBackColor;
            }
        }

    }

}
