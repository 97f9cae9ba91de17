/*
 * Draws one tree-view node as a timeline row: a dot, a line piece above and below it, the node's
 * text, and a blue strip that marks the selected row. On Load the row takes its node's text, drops
 * the line ends at the first and last node, and preselects the first node. A click highlights this
 * row and clears every other row's background and strip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalmeLia.QingBiao.Control.Template
{
    /// <summary>
    /// 增加边框的控件，这里也是增加下拉树的下拉列表的模板控件
    /// <summary>
    public class KZJBJTViewNodePointTemplate : DSkin.Controls.DSkinTreeViewNodeTemplate
    {
        private DSkin.DirectUI.DuiPictureBox NormalPictureBoxBtn;
        private DSkin.DirectUI.DuiPictureBox UpLinePBox;
        private DSkin.DirectUI.DuiPictureBox DownLinePBox;
        /// <summary>
        /// Selection marker, a 2×27 blue strip at x 0. The click handler finds other rows' strips
        /// by the name "BordenLbl", so renaming it stops deselection.
        /// </summary>
        private DSkin.DirectUI.DuiLabel BordenLbl;
        private DSkin.DirectUI.DuiLabel NormalLbl;
        /// <summary>
        /// 构造方法
        /// <summary>
        public KZJBJTViewNodePointTemplate()
        {
            InitializeComponent();
        }
        public KZJBJTViewNodePointTemplate(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }
        /// <summary>
        /// 设置控件格式，内容等区间
        /// <summary>
        private void InitializeComponent()
        {
            NormalPictureBoxBtn = new DSkin.DirectUI.DuiPictureBox();
            UpLinePBox = new DSkin.DirectUI.DuiPictureBox();
            NormalLbl = new DSkin.DirectUI.DuiLabel();
            DownLinePBox = new DSkin.DirectUI.DuiPictureBox();
            BordenLbl = new DSkin.DirectUI.DuiLabel();
            NormalLbl.AutoSize = true;
            NormalLbl.DesignModeCanResize = false;
            NormalLbl.Location = new System.Drawing.Point(39, 4);
            NormalLbl.Name = "NormalLbl";
            NormalLbl.Size = new System.Drawing.Size(99, 24);
            NormalLbl.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            NormalLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            NormalLbl.Text = "本公司";
            NormalLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            NormalPictureBoxBtn.AutoSize = false;
            NormalPictureBoxBtn.Location = new System.Drawing.Point(16, 8);
            NormalPictureBoxBtn.Name = "NormalPictureBoxBtn";
            NormalPictureBoxBtn.Size = new System.Drawing.Size(10, 10);
            NormalPictureBoxBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            NormalPictureBoxBtn.Image = TalmeLia.QingBiao.Control.Properties.Resources.NormalBtn;
            NormalPictureBoxBtn.Images = new[] { TalmeLia.QingBiao.Control.Properties.Resources.NormalBtn };
            NormalPictureBoxBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            UpLinePBox.AutoSize = false;
            UpLinePBox.Location = new System.Drawing.Point(21, 0);
            UpLinePBox.Name = "UpLinePBox";
            UpLinePBox.Size = new System.Drawing.Size(1, 7);
            UpLinePBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            UpLinePBox.Image = TalmeLia.QingBiao.Control.Properties.Resources.VerticalLine;
            UpLinePBox.Images = new[] { TalmeLia.QingBiao.Control.Properties.Resources.VerticalLine };
            UpLinePBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            DownLinePBox.AutoSize = false;
            DownLinePBox.Location = new System.Drawing.Point(21, 19);
            DownLinePBox.Name = "DownLinePBox";
            DownLinePBox.Size = new System.Drawing.Size(1, 10);
            DownLinePBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            DownLinePBox.BackgroundImage = TalmeLia.QingBiao.Control.Properties.Resources.VerticalLine;
            DownLinePBox.Images = null;
            DownLinePBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            BordenLbl.AutoSize = true;
            BordenLbl.DesignModeCanResize = false;
            BordenLbl.Location = new System.Drawing.Point(0, 0);
            BordenLbl.Name = "BordenLbl";
            BordenLbl.Size = new System.Drawing.Size(2, 27);
            BordenLbl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            BordenLbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(146)))), ((int)(((byte)(245)))));
            this.AutoOffset = false;
            this.Controls.Add(NormalPictureBoxBtn);
            this.Controls.Add(UpLinePBox);
            this.Controls.Add(NormalLbl);
            this.Controls.Add(DownLinePBox);
            this.Controls.Add(BordenLbl);
            this.Size = new System.Drawing.Size(175, 26);
            this.MouseClick += BSJCTViewNodePointTemplate_MouseClick;
            this.Load += TreeChildNormalViewNodeTemplate_Load;
        }
        /// <summary>
        /// 设置控件显示情况
        /// <summary>
        private void TreeChildNormalViewNodeTemplate_Load(object sender, EventArgs e)
        {
            DSkin.Controls.DSkinTreeViewNodeTemplate node = sender as DSkin.Controls.DSkinTreeViewNodeTemplate;
            // The node's ParentNode is cast to the tree itself, and its Nodes list gives the first
            // and last rows used below.
            var nodeTree = (DSkin.Controls.DSkinTreeView)node.Node.ParentNode;
            this.NormalLbl.Text = this.Node.Text;
            this.BordenLbl.Visible = false;

            //设置最上层是否显示竖线
            if (this.Node.Text == nodeTree.Nodes[0].Text)
            {
                UpLinePBox.Visible = false;
                this.BordenLbl.Visible = true;
                this.BackColor = System.Drawing.Color.FromArgb(244, 248, 255);
            }
            //设置最下层是否显示竖线
            if (this.Node.Text == nodeTree.Nodes[nodeTree.Nodes.Count - 1].Text)
            {
                DownLinePBox.Visible = false;
            }
        }
        /// <summary>
        /// 是否点击
        /// <summary>
        private void BSJCTViewNodePointTemplate_MouseClick(object sender, DSkin.DirectUI.DuiMouseEventArgs e)
        {
            var node = sender as DSkin.Controls.DSkinTreeViewNodeTemplate;
            var parNode = node.Node;
            DSkin.Controls.DSkinTreeView tree = (DSkin.Controls.DSkinTreeView)parNode.ParentNode;           
            foreach (DSkin.Controls.DSkinTreeViewNode Nodetemp in tree.Nodes)
            {
                //判断是否点击的是同一选项，该选项显示边框并加背景色，
                //其他选项背景设为白色，并隐藏其边框
                if (parNode.Text == Nodetemp.Text)
                {
                    this.BordenLbl.Visible = true;
                    this.BackColor = System.Drawing.Color.FromArgb(244, 248, 255);
                }
                else
                {
                    ((DSkin.Controls.DSkinTreeViewNodeTemplate)Nodetemp.Item.Controls[0]).BackColor = System.Drawing.Color.White;
                    DSkin.Controls.DSkinTreeViewNodeTemplate temp = (DSkin.Controls.DSkinTreeViewNodeTemplate)Nodetemp.Item.Controls[0];
                    foreach (var temp1 in temp.Controls)
                    {
                        DSkin.DirectUI.DuiLabel lblTemp = temp1 as DSkin.DirectUI.DuiLabel;
                        // Only labels named "BordenLbl" are hidden, so the dot, lines and text of
                        // other rows stay visible.
                        if (lblTemp != null && lblTemp.Name == "BordenLbl")
                        {
                            lblTemp.Visible = false;
                        }
                    }
                }
            }
        }
    }
}
