/*
 * Draws one child row of a DSkin tree view, with a left border strip, connector line images, an
 * arrow image and a clickable label. On load the label takes the node's text and name. Clicking
 * the row walks every second-level node of the owning tree. Rows with other text get a white
 * background and a hidden border strip. Rows with matching text highlight this row in either the
 * error or the normal palette.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DSkin;
using DSkin.DirectUI;
using DSkin.Controls;

namespace TalmeLia.QingBiao.Control.Template
{
    public class BSJCTViewNodeRightLightTemplate : DSkinTreeViewNodeTemplate
    {
        /// <summary>
        /// Highlight palette; JudgeCheckItem picks the error pair or the normal pair.
        /// </summary>
        Color rightColor;
        Color errColor;
        Color errBackColor;
        Color rightBackColor;
        public BSJCTViewNodeRightLightTemplate()
        {
            InitializeComponent();
            rightColor = Color.FromArgb(61, 146, 245);
            errColor = Color.FromArgb(240, 47, 102);
            errBackColor = Color.FromArgb(255, 247, 249);
            rightBackColor = Color.FromArgb(244, 248, 255);

        }

        /// <summary>
        /// Registers with the container before building the child controls, then sets the same
        /// palette as the parameterless constructor.
        /// </summary>
        public BSJCTViewNodeRightLightTemplate(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
            rightColor = Color.FromArgb(61, 146, 245);
            errColor = Color.FromArgb(240, 47, 102);
            errBackColor = Color.FromArgb(255, 247, 249);
            rightBackColor = Color.FromArgb(244, 248, 255);

        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(BSJCTViewNodeRightLightTemplate));
            this.BSJCVLineDownPictureBox = new DSkin.DirectUI.DuiPictureBox();
            this.BSJCRightLbl = new DSkin.DirectUI.DuiLabel();
            this.BSJCTLinePictureBox = new DSkin.DirectUI.DuiPictureBox();
            this.BSJCLinePBox = new DSkin.DirectUI.DuiPictureBox();
            this.BordenLbl = new DSkin.DirectUI.DuiLabel();
            this.BSJCRightBtnPictureBox = new DSkin.DirectUI.DuiPictureBox();
            this.AutoOffset = false;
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
            this.BSJCRightLbl.Cursor = Cursors.Hand;
            this.BSJCRightLbl.DesignModeCanResize = false;
            this.BSJCRightLbl.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.BSJCRightLbl.ForeColor = System.Drawing.Color.FromArgb(61, 146, 245);
            this.BSJCRightLbl.Location = new System.Drawing.Point(39, 9);
            this.BSJCRightLbl.Name = "BSJCRightLbl";
            this.BSJCRightLbl.Size = new System.Drawing.Size(87, 21);
            this.BSJCRightLbl.Text = "已完成标书比较";
            // 
            // BSJCTLinePictureBox
            // 
            this.BSJCTLinePictureBox.AutoSize = false;
            this.BSJCTLinePictureBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BSJCTLinePictureBox.Image = global::TalmeLia.QingBiao.Control.Properties.Resources.TransverseLine;
            this.BSJCTLinePictureBox.Images = new System.Drawing.Image[] { global::TalmeLia.QingBiao.Control.Properties.Resources.TransverseLine };
            this.BSJCTLinePictureBox.Location = new System.Drawing.Point(27, 18);
            this.BSJCTLinePictureBox.Name = "BSJCTLinePictureBox";
            this.BSJCTLinePictureBox.Size = new System.Drawing.Size(10, 1);
            this.BSJCTLinePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            // 
            // BSJCLinePBox
            // 
            this.BSJCLinePBox.AutoSize = false;
            this.BSJCLinePBox.Images = null;
            this.BSJCLinePBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BSJCLinePBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BSJCLinePBox.Image")));
            this.BSJCLinePBox.Location = new System.Drawing.Point(21, 23);
            this.BSJCLinePBox.Name = "BSJCLinePBox";
            this.BSJCLinePBox.Size = new System.Drawing.Size(1, 11);
            this.BSJCLinePBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            // 
            // BordenLbl
            // 
            this.BordenLbl.AutoSize = true;
            this.BordenLbl.DesignModeCanResize = false;
            this.BordenLbl.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BordenLbl.BackColor = System.Drawing.Color.FromArgb(61, 146, 245);
            this.BordenLbl.Location = new System.Drawing.Point(0, 0);
            this.BordenLbl.Name = "BordenLbl";
            this.BordenLbl.Size = new System.Drawing.Size(2, 34);
            // 
            // BSJCRightBtnPictureBox
            // 
            this.BSJCRightBtnPictureBox.AutoSize = false;
            this.BSJCRightBtnPictureBox.BackgroundImage = TalmeLia.QingBiao.Control.Properties.Resources.TreeRightBtn;
            this.BSJCRightBtnPictureBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BSJCRightBtnPictureBox.Images = null;
            this.BSJCRightBtnPictureBox.Location = new System.Drawing.Point(14, 11);
            this.BSJCRightBtnPictureBox.Name = "BSJCRightBtnPictureBox";
            this.BSJCRightBtnPictureBox.Size = new System.Drawing.Size(12, 12);
            this.BSJCRightBtnPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.Size = new System.Drawing.Size(200, 34);
            this.BackColor = System.Drawing.Color.FromArgb(244, 248, 255);

            this.Controls.Add(this.BSJCRightBtnPictureBox);
            this.Controls.Add(this.BSJCTLinePictureBox);
            this.Controls.Add(this.BSJCVLineDownPictureBox);
            this.Controls.Add(this.BSJCRightLbl);
            this.Controls.Add(this.BSJCLinePBox);
            this.Controls.Add(this.BordenLbl);
            this.Load += BSJCTreeChildRightViewNodeTemplate_Load;
            this.MouseClick += BSJCTViewNodeErrTemplate_MouseClick;
        }

        /// <summary>
        /// Only the label is renamed here; BordenLbl keeps its design name, which the click handler
        /// searches for.
        /// </summary>
        private void BSJCTreeChildRightViewNodeTemplate_Load(object sender, EventArgs e)
        {
            this.BSJCRightLbl.Text = this.Node.Text;
            this.BSJCRightLbl.Name = this.Node.Name;
        }

        private void BSJCTViewNodeErrTemplate_MouseClick(object sender, DuiMouseEventArgs e)
        {
            DSkinTreeViewNodeTemplate temp = sender as DSkinTreeViewNodeTemplate;
            DSkinTreeViewNode node = temp.Node as DSkinTreeViewNode;

            // Expects the clicked node to sit two levels deep: its parent's parent is the tree
            // view.
            DSkinTreeView view = ((DSkinTreeViewNode)node.ParentNode).ParentNode as DSkinTreeView;

            foreach (DSkinTreeViewNode child in view.Nodes)
            {
                foreach (DSkinTreeViewNode childSon in child.Nodes)
                {
                    // Rows are matched by text, so every row with the same text as the clicked one
                    // calls JudgeCheckItem on this template.
                    if (node.Text == childSon.Text)
                    {
                        JudgeCheckItem();
                    }
                    else
                    {
                        ((DSkinTreeViewNodeTemplate)((DuiBaseControl)childSon.Item).Controls[0]).BackColor = Color.White;
                        DSkinTreeViewNodeTemplate tree= ((DSkinTreeViewNodeTemplate)((DuiBaseControl)childSon.Item).Controls[0]);
                        // The border strip is found by its design name "BordenLbl" among the other
                        // row's child controls.
                        foreach (object control in tree.Controls)
                        {
                            DuiLabel item = control as DuiLabel;
                            if (item != null)
                            {
                                if (item.Name == "BordenLbl")
                                {
                                    item.Visible = false;
                                }
                            }
                        }
                        

                    }
                }

            }
        }


        /// <summary>
        /// 选中点击当前选中行
        /// </summary>
        void JudgeCheckItem()
        {
            this.BordenLbl.Visible = true;
            // The label's fore color selects the palette. For example, ForeColor (240,47,102)
            // gives a strip in that color on a (255,247,249) background; any other color gives the
            // blue (61,146,245) strip on (244,248,255).
            if (this.BSJCRightLbl.ForeColor == errColor)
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

        private DuiPictureBox BSJCVLineDownPictureBox;
        private DuiLabel BSJCRightLbl;
        private DuiPictureBox BSJCTLinePictureBox;
        private DuiPictureBox BSJCLinePBox;
        private DuiLabel BordenLbl;
        private DuiPictureBox BSJCRightBtnPictureBox;
    }
}
