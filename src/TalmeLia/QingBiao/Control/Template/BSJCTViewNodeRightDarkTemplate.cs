/*
 * A DSkin tree-view node template that draws a child node with connector-line images, a
 * hand-cursor label and a hidden 2-pixel side bar. On load the label takes the bound node's text
 * and name. A click walks every second-level node of the owning tree. Nodes whose text matches
 * this node's text make this template show its bar in the blue or red style. Every other node's
 * first item control is reset to a white background with its bar hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Controls;
using TalmeLia.QingBiao.Control.Properties;
using DSkin.DirectUI;

namespace TalmeLia.QingBiao.Control.Template
{
    public class BSJCTViewNodeRightDarkTemplate : DSkinTreeViewNodeTemplate
    {
         private DuiPictureBox BSJCTLinePictureBox;
        private DuiPictureBox BSJCVLineDownPictureBox;
        private DuiLabel BSJCRightLbl;
        private DuiPictureBox BSJCLinePBox;
        private DuiLabel BordenLbl;
        private DuiPictureBox BSJCRightBtnPictureBox;
        /// <summary>
        /// Colour pairs for the normal and error states, picked in JudgeCheckItem; both
        /// constructors set the same values.
        /// </summary>
        private Color rightColor;
        private Color errColor;
        private Color errBackColor;
        private Color rightBackColor;
        public BSJCTViewNodeRightDarkTemplate()
        {
            InitializeComponent();
            rightBackColor = Color.FromArgb(244, 248, 255);
            rightColor = Color.FromArgb(61, 146, 245);
            errColor = Color.FromArgb(240, 47, 102);
            errBackColor = Color.FromArgb(255, 247, 249);
        }
        /// <summary>
        /// This overload registers with the container before InitializeComponent, while the
        /// parameterless one builds the controls first.
        /// </summary>
        public BSJCTViewNodeRightDarkTemplate(System.ComponentModel.IContainer container)
        {
            rightColor = Color.FromArgb(61, 146, 245);
            rightBackColor = Color.FromArgb(244, 248, 255);
            errColor = Color.FromArgb(240, 47, 102);
            errBackColor = Color.FromArgb(255, 247, 249);
            container.Add(this);
            InitializeComponent();
        }
        #region
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BSJCTViewNodeRightDarkTemplate));
            this.BSJCRightBtnPictureBox = new DuiPictureBox();
            this.BSJCTLinePictureBox = new DuiPictureBox();
            this.BSJCVLineDownPictureBox = new DuiPictureBox();
            this.BSJCRightLbl = new DuiLabel();
            this.BSJCLinePBox = new DuiPictureBox();
            this.BordenLbl = new DuiLabel();
            // 
            // BSJCRightBtnPictureBox
            // 
            this.BSJCRightBtnPictureBox.AutoSize = false;
            this.BSJCRightBtnPictureBox.BackgroundImage = TalmeLia.QingBiao.Control.Properties.Resources.TreeRightBtn;
            this.BSJCRightBtnPictureBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BSJCRightBtnPictureBox.Images = null;
            this.BSJCRightBtnPictureBox.Location = new System.Drawing.Point(15, 11);
            this.BSJCRightBtnPictureBox.Name = "BSJCRightBtnPictureBox";
            this.BSJCRightBtnPictureBox.Size = new System.Drawing.Size(12, 12);
            this.BSJCRightBtnPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            // 
            // BSJCTLinePictureBox
            // 
            this.BSJCTLinePictureBox.AutoSize = false;
            this.BSJCTLinePictureBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BSJCTLinePictureBox.Image = TalmeLia.QingBiao.Control.Properties.Resources.TransverseLine;
            this.BSJCTLinePictureBox.Images = new System.Drawing.Image[] {
                ((System.Drawing.Image)(TalmeLia.QingBiao.Control.Properties.Resources.TransverseLine))};
            this.BSJCTLinePictureBox.Location = new System.Drawing.Point(27, 18);
            this.BSJCTLinePictureBox.Name = "BSJCTLinePictureBox";
            this.BSJCTLinePictureBox.Size = new System.Drawing.Size(10, 1);
            this.BSJCTLinePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            // 
            // BSJCVLineDownPictureBox
            // 
            this.BSJCVLineDownPictureBox.AutoSize = false;
            this.BSJCVLineDownPictureBox.BackgroundImage = TalmeLia.QingBiao.Control.Properties.Resources.VerticalLine;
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
            this.BSJCRightLbl.ForeColor = Color.FromArgb(61, 146, 245);
            this.BSJCRightLbl.Location = new System.Drawing.Point(39, 9);
            this.BSJCRightLbl.Name = "BSJCRightLbl";
            this.BSJCRightLbl.Size = new System.Drawing.Size(87, 21);
            this.BSJCRightLbl.Text = "()";
            // 
            // BSJCLinePBox
            // 
            this.BSJCLinePBox.AutoSize = false;
            this.BSJCLinePBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BSJCLinePBox.BackgroundImage")));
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
            this.BordenLbl.BackColor = Color.FromArgb(240, 47, 102);
            this.BordenLbl.DesignModeCanResize = false;
            this.BordenLbl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BordenLbl.Location = new System.Drawing.Point(0, 0);
            this.BordenLbl.Name = "BordenLbl";
            this.BordenLbl.Size = new System.Drawing.Size(2, 34);
            this.BordenLbl.Visible = false;
            // 
            // BSJCTViewNodeRightDarkTemplate
            //  
            this.AutoOffset = false;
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
            //此节点的信息名称
            this.BSJCRightLbl.Text = this.Node.Text;
            // The label's Name is replaced by the node's name, so the click handler can only find
            // the side bar through its own Name "BordenLbl".
            this.BSJCRightLbl.Name = this.Node.Name;
        }

        private void BSJCTViewNodeErrTemplate_MouseClick(object sender, DuiMouseEventArgs e)
        {
            DSkinTreeViewNodeTemplate bSJCTViewNode = sender as DSkinTreeViewNodeTemplate;
            //将树控件所有勾选框都改成未选中
            DSkinTreeViewNode node = (DSkinTreeViewNode)bSJCTViewNode.Node.ParentNode;
            DSkinTreeView tree = (DSkinTreeView)node.ParentNode;
            foreach (DSkinTreeViewNode print in tree.Nodes)
            {
                foreach (DSkinTreeViewNode item in print.Nodes)
                {
                    // Matching is by Text, so other nodes with the same text as this one are left
                    // un-reset.
                    if (bSJCTViewNode.Node.Text == item.Text)
                    {
                        JudgeCheckItem();
                    }
                    else
                    {
                        // Each item is assumed to hold its template as Controls[0]; the cast below
                        // fails otherwise.
                        item.Item.Controls[0].BackColor = Color.White;
                        DSkinTreeViewNodeTemplate template = (DSkinTreeViewNodeTemplate)item.Item.Controls[0];
                        foreach (var child in template.Controls)
                        {
                            DuiLabel label = child as DuiLabel;
                            if (label != null && label.Name == "BordenLbl")
                            {
                                label.Visible = false;
                            }
                        }
                    }


                }

            }
        }

        /// <summary>
        /// 判断左右控件勾选框是否有校验不通过的
        /// </summary>
        private void JudgeCheckItem()
        {
            this.BordenLbl.Visible = true;
            // Only an exact errColor match counts as an error. For example, the default ForeColor
            // (61,146,245) gives a blue bar on a (244,248,255) background.
            if (this.BSJCRightLbl.ForeColor != errColor)
            {
                this.BordenLbl.BackColor = rightColor;

                this.BackColor = rightBackColor;

            }
            else
            {
                this.BordenLbl.BackColor = errColor;
                this.BackColor = errBackColor;
            }
        }

        #endregion
    }
}
