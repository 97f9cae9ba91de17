/*
 * Draws a tree node row with a toggle picture and a label. Clicking the picture collapses or
 * expands the node, swaps the icon and redraws the tree. The label takes the node's text when the
 * template loads.
 */
namespace TalmeLia.QingBiao.Control.Template
{
    public class TViewNodeOpenTemplate : DSkin.Controls.DSkinTreeViewNodeTemplate
    {
        public TViewNodeOpenTemplate()
        {
            InitializeComponent();
        }

        public TViewNodeOpenTemplate(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.TreeViewPictureBoxBtn = new DSkin.DirectUI.DuiPictureBox();
            this.duiLabel1 = new DSkin.DirectUI.DuiLabel();
            // 
            // TreeViewPictureBoxBtn
            // 
            this.TreeViewPictureBoxBtn.AutoSize = false;
            this.TreeViewPictureBoxBtn.BackgroundImage = global::TalmeLia.QingBiao.Control.Properties.Resources.treeopenbtn;
            this.TreeViewPictureBoxBtn.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TreeViewPictureBoxBtn.Images = null;
            this.TreeViewPictureBoxBtn.Location = new System.Drawing.Point(14, 4);
            this.TreeViewPictureBoxBtn.Name = "TreeViewPictureBoxBtn";
            this.TreeViewPictureBoxBtn.Size = new System.Drawing.Size(13, 13);
            this.TreeViewPictureBoxBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.TreeViewPictureBoxBtn.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.TreeViewPictureBoxBtn_MouseClick);
            // 
            // duiLabel1
            // 
            this.duiLabel1.AutoSize = true;
            this.duiLabel1.DesignModeCanResize = false;
            this.duiLabel1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.duiLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.duiLabel1.Location = new System.Drawing.Point(39, 0);
            this.duiLabel1.Name = "duiLabel1";
            this.duiLabel1.Size = new System.Drawing.Size(99, 24);
            this.duiLabel1.Text = "";
            // 
            // TViewNodeOpenTemplate
            // 
            this.Controls.Add(this.TreeViewPictureBoxBtn);
            this.Controls.Add(this.duiLabel1);
            this.Size = new System.Drawing.Size(187, 20);
            this.Load += new System.EventHandler(this.BSJCTreeParentViewNodeTemplate_Load);

        }
        private DSkin.DirectUI.DuiLabel duiLabel1;
        private DSkin.DirectUI.DuiPictureBox TreeViewPictureBoxBtn;
        /// <summary>
        /// Starts true to match the open icon set in InitializeComponent. The state is tracked here
        /// rather than read from the node.
        /// </summary>
        private bool isOpen = true;
        private void TreeViewPictureBoxBtn_MouseClick(object sender, DSkin.DirectUI.DuiMouseEventArgs e)
        {
            if (isOpen)
            {
                this.Node.Close();
                this.TreeViewPictureBoxBtn.BackgroundImage = global::TalmeLia.QingBiao.Control.Properties.Resources.treeclosebtn;
                isOpen = false;
            }
            else
            {
                this.Node.Open();
                this.TreeViewPictureBoxBtn.BackgroundImage = global::TalmeLia.QingBiao.Control.Properties.Resources.treeopenbtn;
                isOpen = true;
            }

            // Redraws the whole tree so the rows below the node reflect the collapse or expand.
            this.Node.TreeView.Invalidate();
        }
        private void BSJCTreeParentViewNodeTemplate_Load(object sender, System.EventArgs e)
        {
            // This is the only place the label is filled from the node.
            this.duiLabel1.Text = this.Node.Text;
        }
    }
}
