/*
 * Renders a tree-view leaf row with a toggle image, a text label, vertical connector lines above
 * and below, and a thin blue marker bar on its left edge. On load the row shows its node's text,
 * and the row matching the first node of the tree view also shows the marker and a light blue
 * background. On click, every leaf row in that tree is reset to white with its marker hidden, and
 * then this row is marked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime;
using System.Windows.Forms;
using TalmeLia.QingBiao.Control.Properties;
using DSkin.Controls;
using DSkin.DirectUI;

namespace TalmeLia.QingBiao.Control.Template
{
    public class ZJBTViewNodePointTemplate : DSkinTreeViewNodeTemplate
    {
        private DuiLabel lbl;
        private DuiPictureBox TreeViewPictureBoxBtn;
        private DuiPictureBox DownLinePBox;
        private DuiPictureBox UpLinePBox;
        /// <summary>
        /// A 2×30 blue bar at the row's left edge, shown only on the marked row; InitTreeView finds
        /// it by the name "BordenLbl".
        /// </summary>
        private DuiLabel BordenLbl;
        public ZJBTViewNodePointTemplate()
        {
            InitializeComponent();
        }

        public ZJBTViewNodePointTemplate(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            #region Properties

            lbl = new DuiLabel();
            TreeViewPictureBoxBtn = new DuiPictureBox();
            DownLinePBox = new DuiPictureBox();
            UpLinePBox = new DuiPictureBox();
            BordenLbl = new DuiLabel();
            // 
            // lbl
            // 
            lbl.AutoSize = true;
            lbl.DesignModeCanResize = false;
            lbl.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            lbl.ForeColor = Color.FromArgb(51, 51, 51);
            lbl.Location = new Point(39, 5);
            lbl.Name = "Label";
            lbl.Size = new Size(99, 24);
            lbl.Cursor = Cursors.Hand;
            lbl.Text = @"专家评分";
            // 
            // TreeViewPictureBoxBtn
            // 
            TreeViewPictureBoxBtn.AutoSize = false;
            TreeViewPictureBoxBtn.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            TreeViewPictureBoxBtn.Images = null;
            TreeViewPictureBoxBtn.Location = new Point(14, 11);
            TreeViewPictureBoxBtn.Name = "DCBTreeViewPicBtn";
            TreeViewPictureBoxBtn.Size = new Size(10, 10);
            TreeViewPictureBoxBtn.SizeMode = PictureBoxSizeMode.Normal;
            TreeViewPictureBoxBtn.BackgroundImage = Resources.NormalBtn;
            // 
            // DownLinePBox
            // 
            DownLinePBox.AutoSize = false;
            DownLinePBox.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            DownLinePBox.Images = null;
            DownLinePBox.Location = new Point(19, 21);
            DownLinePBox.Name = "DCBVerticalLinePBox";
            DownLinePBox.Size = new Size(1, 10);
            DownLinePBox.SizeMode = PictureBoxSizeMode.Normal;
            DownLinePBox.BackgroundImage = Resources.VerticalLine;
            // 
            // UpLinePBox
            // 
            UpLinePBox.AutoSize = false;
            UpLinePBox.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            UpLinePBox.Images = null;
            UpLinePBox.Location = new Point(19, 0);
            UpLinePBox.Name = "DCBUpVerticalLinePBox";
            UpLinePBox.Size = new Size(1, 12);
            UpLinePBox.SizeMode = PictureBoxSizeMode.Normal;
            UpLinePBox.BackgroundImage = Resources.VerticalLine;
            // 
            // BordenLbl
            // 
            BordenLbl.AutoSize = true;
            BordenLbl.DesignModeCanResize = false;
            BordenLbl.Font = new Font("仿宋", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            BordenLbl.Location = new Point(0, 0);
            BordenLbl.Name = "BordenLbl";
            BordenLbl.Size = new Size(2, 30);
            BordenLbl.BackColor = Color.FromArgb(61, 146, 245);
            // 
            // ZJBTViewNodePointTemplate
            // 
            Controls.Add(TreeViewPictureBoxBtn);
            Controls.Add(lbl);
            Controls.Add(DownLinePBox);
            Controls.Add(UpLinePBox);
            Controls.Add(BordenLbl);
            Size = new Size(180, 30);
            MouseClick += ZJBTViewNodePointTemplate_MouseClick;
            Load += ZJBTreeParentViewNodeTemplate_Load;

            #endregion
        }

        private void ZJBTViewNodePointTemplate_MouseClick(object sender, DuiMouseEventArgs e)
        {
            DSkinTreeViewNodeTemplate nodeTemplate = sender as DSkinTreeViewNodeTemplate;
            DSkinTreeView view = (DSkinTreeView)nodeTemplate.Node.ParentNode;
            foreach (DSkinTreeViewNode node in view.Nodes)
            {
                InitTreeView(node);
            }
            // This runs after the reset loop, which also hid this row's own marker, so this row
            // ends up as the only one marked.
            BordenLbl.Visible = true;
            BackColor = Color.FromArgb(244, 248, 255);
        }

        private void InitTreeView(DSkinTreeViewNode node)
        {
            // A node with children only recurses, so only leaf rows are ever reset; parent rows
            // keep their background and marker.
            if (node.Nodes.Count > 0)
            {
                foreach (DSkinTreeViewNode node2 in node.Nodes)
                {
                    InitTreeView(node2);
                }
                return;
            }
            ((DuiBaseControl)node.Item).Controls[0].BackColor = Color.White;
            DSkinTreeViewNodeTemplate template = (DSkinTreeViewNodeTemplate)((DuiBaseControl)node.Item).Controls[0];
            foreach (object obj2 in template.Controls)
            {
                DuiLabel label = obj2 as DuiLabel;
                if (label != null && label.Name == "BordenLbl")
                {
                    label.Visible = false;
                }
            }
        }

        private void ZJBTreeParentViewNodeTemplate_Load(object sender, EventArgs e)
        {
            DSkinTreeViewNodeTemplate nodeTemplate = sender as DSkinTreeViewNodeTemplate;
            DSkinTreeView view = (DSkinTreeView)nodeTemplate.Node.ParentNode;
            lbl.Text = ((DSkinTreeViewNode)Node).Text;
            BordenLbl.Visible = false;
            // Texts are compared, not nodes, so any row whose text equals the first node's text
            // also starts marked.
            if (((DSkinTreeViewNode)Node).Text == view.Nodes[0].Text)
            {
                UpLinePBox.Visible = false;
                BordenLbl.Visible = true;
                BackColor = Color.FromArgb(244, 248, 255);
            }
        }
    }
}
