/*
 * A tree-view node template with a button that toggles its node between open and closed and swaps
 * the button image to match. Its label shows the node's text once the template loads. The isOpen
 * field starts true, matching the open-button image that InitializeComponent assigns.
 */
using System;
using System.ComponentModel;
using DSkin.DirectUI;
using DSkin.Controls;

namespace TalmeLia.QingBiao.Control.Template
{
    /// <summary>
    /// 标段节点模板
    /// </summary>
    public partial class TViewNodePPFDOpenTemplate : DSkinTreeViewNodeTemplate
    {
        public TViewNodePPFDOpenTemplate()
        {
            InitializeComponent();
        }
        public TViewNodePPFDOpenTemplate(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// 鼠标点击事件
        /// </summary>
        private void TreeViewPictureBoxBtn_MouseClick(object sender, DuiMouseEventArgs e)
        {
            // isOpen is flipped only after Open or Close runs, so it records the node's new state.
            if (isOpen == true)
            {
                this.Node.Close();
                TreeViewPictureBoxBtn.BackgroundImage = Properties.Resources.treeclosebtn;
            }
            else
            {
                this.Node.Open();
                TreeViewPictureBoxBtn.BackgroundImage = Properties.Resources.treeopenbtn;
            }
            isOpen = !isOpen;
            // Repaints the whole tree so the changed node and its new button image appear.
            this.Node.TreeView.Invalidate();
        }

        private bool isOpen = true;

        private void BSJCTreeParentViewNodeTemplate_Load(object sender, EventArgs e)
        {
            // Replaces the placeholder label text from InitializeComponent with the node's own
            // text.
            duiLabel1.Text = this.Node.Text;
        }
    }
}
