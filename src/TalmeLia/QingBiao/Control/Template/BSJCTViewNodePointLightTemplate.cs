/*
 * A row template for a DSkin tree view that draws a dot image, two vertical connector lines, a
 * text label and a hidden accent strip. On load, the label takes the bound node's text. On click,
 * it walks every second-level node in the tree. It highlights this row and resets the background
 * and accent strip of every row whose text differs.
 */
using DSkin.DirectUI;
using TalmeLia.QingBiao.Control.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalmeLia.QingBiao.Control.Template
{
    public class BSJCTViewNodePointLightTemplate : DSkin.Controls.DSkinTreeViewNodeTemplate
    {
        private DuiPictureBox NormalPictureBoxBtn;
        private DuiPictureBox NormalLinePictureBox;
        private DuiPictureBox DownLinePBox;
        /// <summary>
        /// Two-pixel accent strip shown only on the selected row. Other rows' templates find it by
        /// its Name string, so that name must match the lookup below.
        /// </summary>
        private DuiLabel BordenLbl;
        private DuiLabel NormalLbl;

        public BSJCTViewNodePointLightTemplate()
        {
            InitializeComponent();
        }
        public BSJCTViewNodePointLightTemplate(IContainer container)
            : this()
        {
            container.Add(this);
        }

        private void InitializeComponent()
        {
            this.NormalLbl = new DSkin.DirectUI.DuiLabel();
            this.BordenLbl = new DSkin.DirectUI.DuiLabel();
            this.DownLinePBox = new DSkin.DirectUI.DuiPictureBox();
            this.NormalLinePictureBox = new DSkin.DirectUI.DuiPictureBox();
            this.NormalPictureBoxBtn = new DSkin.DirectUI.DuiPictureBox();
            // 
            // NormalLbl
            // 
            this.NormalLbl.AutoSize = true;
            this.NormalLbl.Cursor = Cursors.Hand;
            this.NormalLbl.DesignModeCanResize = false;
            this.NormalLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.NormalLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.NormalLbl.Location = new System.Drawing.Point(39, 9);
            this.NormalLbl.Name = "NormalLbl";
            this.NormalLbl.Size = new System.Drawing.Size(87, 21);
            this.NormalLbl.Text = "档案验证";
            // 
            // BordenLbl
            // 
            this.BordenLbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(146)))), ((int)(((byte)(245)))));
            this.BordenLbl.DesignModeCanResize = false;
            this.BordenLbl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BordenLbl.Location = new System.Drawing.Point(0, 0);
            this.BordenLbl.Name = "BordenLbl";
            this.BordenLbl.AutoSize = true;
            this.BordenLbl.Size = new Size(2, 39);
            this.BordenLbl.Visible = false;
            // 
            // DownLinePBox
            // 
            this.DownLinePBox.DesignModeCanResize = false;
            this.DownLinePBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DownLinePBox.BackgroundImage = Resources.VerticalLine;
            this.DownLinePBox.Images = null;
            this.DownLinePBox.Location = new System.Drawing.Point(21, 25);
            this.DownLinePBox.Name = "DownLinePBox";
            this.DownLinePBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.DownLinePBox.AutoSize = false;
            this.DownLinePBox.Size = new Size(1, 14);
            // 
            // NormalLinePictureBox
            // 
            this.NormalLinePictureBox.DesignModeCanResize = false;
            this.NormalLinePictureBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.NormalLinePictureBox.Image = Resources.VerticalLine;
            this.NormalLinePictureBox.Images = new System.Drawing.Image[] { Resources.VerticalLine };
            this.NormalLinePictureBox.Location = new System.Drawing.Point(21, 0);
            this.NormalLinePictureBox.Name = "NormalLinePictureBox";
            this.NormalLinePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.NormalLinePictureBox.AutoSize = false;
            this.NormalLinePictureBox.Size = new Size(1, 14);
            // 
            // NormalPictureBoxBtn
            // 
            this.NormalPictureBoxBtn.DesignModeCanResize = false;
            this.NormalPictureBoxBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.NormalPictureBoxBtn.Image = Resources.NormalBtn;
            this.NormalPictureBoxBtn.Images = new System.Drawing.Image[] { Resources.NormalBtn };
            this.NormalPictureBoxBtn.Name = "NormalPictureBoxBtn";
            this.NormalPictureBoxBtn.Location = new System.Drawing.Point(16, 14);
            this.NormalPictureBoxBtn.Size = new System.Drawing.Size(10, 10);
            this.NormalPictureBoxBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.NormalPictureBoxBtn.AutoSize = false;
            // 
            // BSJCTViewNodePointLightTemplate
            // 
            this.AutoOffset = false;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.NormalPictureBoxBtn);
            this.Controls.Add(this.NormalLinePictureBox);
            this.Controls.Add(this.NormalLbl);
            this.Controls.Add(this.DownLinePBox);
            this.Controls.Add(this.BordenLbl);
            this.Size = new System.Drawing.Size(195, 39);
            this.MouseClick += BSJCTViewNodePointTemplate_MouseClick;
            this.Load += new EventHandler(TreeChildNormalViewNodeTemplate_Load);

        }

        void TreeChildNormalViewNodeTemplate_Load(object sender, EventArgs e)
        {
            // Copies the bound node's text into the label. One specific text also hides the lower
            // connector line.
            NormalLbl.Text = Node.Text;
            if (Node.Text == "验证完成")
            {
                DownLinePBox.Visible = false;
            }
        }
        void BSJCTViewNodePointTemplate_MouseClick(object sender, DuiMouseEventArgs e)
        {
            var node = sender as DSkin.Controls.DSkinTreeViewNodeTemplate;
            var childNode = node.Node as DSkin.Controls.DSkinTreeViewNode;
            // Assumes a two-level tree: this node's parent is a top-level node whose ParentNode is
            // the tree view itself. Otherwise a cast fails.
            var parentNode = (DSkin.Controls.DSkinTreeViewNode)childNode.ParentNode;
            var parNode = (DSkin.Controls.DSkinTreeView)parentNode.ParentNode;
            foreach (DSkin.Controls.DSkinTreeViewNode item in parNode.Nodes)
            {
                foreach (DSkin.Controls.DSkinTreeViewNode child in item.Nodes)
                {
                    // Rows are matched by text, so rows sharing this row's text are left as they
                    // are instead of being reset.
                    if (childNode.Text == child.Text)
                    {
                        BordenLbl.Visible = true;
                        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
                    }
                    else
                    {
                        ((DuiBaseControl)child.Item).Controls[0].BackColor = Color.White;
                        // Each row's item is expected to hold its template as its first control.
                        DSkin.Controls.DSkinTreeViewNodeTemplate itemchild = (DSkin.Controls.DSkinTreeViewNodeTemplate)((DuiBaseControl)child.Item).Controls[0];
                        foreach (var c in itemchild.Controls)
                        {
                            DuiLabel lbl = c as DuiLabel;
                            if (lbl != null && lbl.Name == "BordenLbl")
                            {
                                lbl.Visible = false;
                            }
                        }
                    }
                }
            }
        }
    }
}
