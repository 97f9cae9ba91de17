/*
 * Renders a tree-view node as a 215 by 27 pixel row with a button image, a vertical line, the
 * node's text and a thin blue bar at the left edge. Clicking a row first clears every leaf row in
 * the tree back to white with its bar hidden. It then shows this row's bar on a pale blue
 * background.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DSkin.Controls;
using DSkin.DirectUI;

namespace TalmeLia.QingBiao.Control.Template
{
    /// <summary>
    /// 树菜单
    /// </summary>
    public class TViewNodePFDTemplate : DSkinTreeViewNodeTemplate
    {
        DuiPictureBox NormalPictureBoxBtn;
        DuiPictureBox NormalLinePictureBox;
        /// <summary>
        /// Two-pixel blue bar that marks the clicked row and stays hidden until a click.
        /// </summary>
        DuiLabel BordenLbl;
        DuiLabel NormalLbl;
        public TViewNodePFDTemplate()
        {
            InitializeComponent();
        }

        public TViewNodePFDTemplate(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }
        private void InitializeComponent()
        {
            NormalPictureBoxBtn = new DuiPictureBox();
            NormalLinePictureBox = new DuiPictureBox();
            NormalLbl = new DuiLabel();
            BordenLbl = new DuiLabel();
            // 
            // NormalPictureBoxBtn
            // 
            NormalPictureBoxBtn.AutoSize = false;
            NormalPictureBoxBtn.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            NormalPictureBoxBtn.Image = Properties.Resources.NormalBtn;
            NormalPictureBoxBtn.Images = new Image[]{ Properties.Resources.NormalBtn };
            NormalPictureBoxBtn.Location = new Point(61, 15);
            NormalPictureBoxBtn.Name = "NormalPictureBoxBtn";
            NormalPictureBoxBtn.Size = new Size(10, 10);
            NormalPictureBoxBtn.SizeMode = PictureBoxSizeMode.Normal;
            // 
            // NormalLinePictureBox
            // 
            NormalLinePictureBox.AutoSize = false;
            NormalLinePictureBox.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            NormalLinePictureBox.Image = Properties.Resources.VerticalLine;
            NormalLinePictureBox.Images = new System.Drawing.Image[]{Properties.Resources.VerticalLine };
            NormalLinePictureBox.Location = new Point(66, 0);
            NormalLinePictureBox.Name = "NormalLinePictureBox";
            NormalLinePictureBox.Size = new Size(1, 15);
            NormalLinePictureBox.SizeMode = PictureBoxSizeMode.Normal;
            // 
            // NormalLbl
            // 
            NormalLbl.AutoSize = true;
            NormalLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            NormalLbl.DesignModeCanResize = false;
            NormalLbl.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            NormalLbl.ForeColor = Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            NormalLbl.Location = new Point(87, 9);
            NormalLbl.Name = "NormalLbl";
            NormalLbl.Size = new Size(87, 21);
            NormalLbl.Text = "";
            // 
            // BordenLbl
            // 
            BordenLbl.AutoSize = true;
            BordenLbl.BackColor = Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(146)))), ((int)(((byte)(245)))));
            BordenLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            BordenLbl.DesignModeCanResize = false;
            BordenLbl.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            BordenLbl.Location = new Point(0, 0);
            BordenLbl.Name = "BordenLbl";
            BordenLbl.Size = new Size(2, 27);
            // 
            // 
            // 
            this.AutoOffset = false;
            this.Controls.Add(NormalPictureBoxBtn);
            this.Controls.Add(NormalLinePictureBox);
            this.Controls.Add(NormalLbl);
            this.Controls.Add(BordenLbl);
            this.Size = new System.Drawing.Size(215, 27);
            this.MouseClick += new System.EventHandler<DuiMouseEventArgs>(TViewNodePFDTemplate_MouseClick);
            this.Load += new System.EventHandler(TViewNodePFDTemplate_Load);
        }
        void TViewNodePFDTemplate_Load(object sender, EventArgs e)
        {
            NormalLbl.Text = Node.Text;
            NormalLbl.ToolTip = Node.Name;
            // Every row starts unmarked, and only a click shows the bar.
            BordenLbl.Visible = false;
        }
        void TViewNodePFDTemplate_MouseClick(object sender, DuiMouseEventArgs e)
        {
            DSkinTreeViewNodeTemplate tmp = sender as DSkinTreeViewNodeTemplate;
            foreach (DSkinTreeViewNode node in (tmp.Node.TreeView as DSkinTreeView).Nodes)
            {
                InitTreeView(node);
            }
            BordenLbl.Visible = true;
            this.BackColor = Color.FromArgb(244, 248, 255);
        }
        /// <summary>
        /// Resets leaf rows only, recursing first so that nested leaves are reached. The bar is
        /// found by its Name string, so changing that name would leave old bars visible.
        /// </summary>
        private void InitTreeView(DSkinTreeViewNode node)
        {
            foreach (DSkinTreeViewNode child in node.Nodes)
            {
                InitTreeView(child);
            }
            if (node.Nodes.Count <= 0)
            {
                node.Item.Controls[0].BackColor = Color.White;
                DSkinTreeViewNodeTemplate template = node.Item.Controls[0] as DSkinTreeViewNodeTemplate;
                if (template.Controls != null)
                {
                    foreach (var item in template.Controls)
                    {
                        DuiLabel obj = item as DuiLabel;
                        if (obj != null && obj.Name == "BordenLbl")
                        {
                            obj.Visible = false;
                        }
                    }
                }
            }
        }
    }
}
