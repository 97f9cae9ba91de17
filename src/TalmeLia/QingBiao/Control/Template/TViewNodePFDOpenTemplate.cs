/*
 * Draws a DSkin tree-node row with an expand/collapse button and a text label; clicking the button
 * toggles the node open or closed, swaps the button image and repaints the tree. On load, the
 * label takes the node's text, with its name as tooltip.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DSkin.Controls;
using System.Drawing;
using DSkin.DirectUI;
using TalmeLia.QingBiao.Control.Properties;
using System.Drawing.Printing;

namespace TalmeLia.QingBiao.Control.Template
{
    /// <summary>
    /// TreeViewNode打开模板
    /// </summary>
    public class TViewNodePFDOpenTemplate : DSkinTreeViewNodeTemplate
    {
        DuiPictureBox TreeViewPictureBoxBtn;
        DuiLabel duiLabel1;

        public TViewNodePFDOpenTemplate()
        {
            InitializeComponent();//加载界面设计器控件
            this.Load += BSJCTreeParentViewNodeTemplate_Load;//为模板添加加载事件
        }
        public TViewNodePFDOpenTemplate(IContainer container)
        {
            ///
            /// 必须为 Windows.Forms.Design.ControlDesigner 支持需要此
            ///
            {
                // Registers the template with the designer's container.
                container.Add(this);
                this.Load += BSJCTreeParentViewNodeTemplate_Load;//为模板添加加载事件
                InitializeComponent();//加载界面设计器控件
            }
        }

        /// <summary>
        /// Starts true to match the open-button image set in InitializeComponent; the click handler
        /// relies on the flag and image staying in step.
        /// </summary>
        private bool isOpen = true;

        /// <summary>
        /// 控件初始化时
        /// </summary>
        private void InitializeComponent()
        {
            TreeViewPictureBoxBtn = new DuiPictureBox();
            duiLabel1 = new DuiLabel();
            // 
            // TreeViewPictureBoxBtn
            // 
            this.TreeViewPictureBoxBtn.AutoSize = false;
            this.TreeViewPictureBoxBtn.Font = new Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TreeViewPictureBoxBtn.Images = null;
            this.TreeViewPictureBoxBtn.Location = new System.Drawing.Point(14, 13);
            this.TreeViewPictureBoxBtn.Name = "TreeViewPictureBoxBtn";
            this.TreeViewPictureBoxBtn.Size = new System.Drawing.Size(13, 13);
            this.TreeViewPictureBoxBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.TreeViewPictureBoxBtn.BackgroundImage = global::TalmeLia.QingBiao.Control.Properties.Resources.treeopenbtn;
            this.TreeViewPictureBoxBtn.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(TreeViewPictureBoxBtn_MouseClick);
            // 
            // duiLabel1
            // 
            this.duiLabel1.AutoSize = true;
            this.duiLabel1.DesignModeCanResize = false;
            this.duiLabel1.EffectColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.duiLabel1.Font = new Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.duiLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.duiLabel1.Location = new System.Drawing.Point(39, 10);
            this.duiLabel1.Name = "duiLabel1";
            this.duiLabel1.Size = new System.Drawing.Size(87, 21);
            this.duiLabel1.Text = "duiLabel1";
            // 
            // TViewNodePFDOpenTemplate
            // 
            this.Controls.Add(this.TreeViewPictureBoxBtn);
            this.Controls.Add(this.duiLabel1);
            this.Font = new Font("微软雅黑", 9F);
            this.Size = new System.Drawing.Size(187, 26);
        }

        //按钮点击时变换图片
        private void TreeViewPictureBoxBtn_MouseClick(object sender, DuiMouseEventArgs e)
        {
            // Each click flips the flag and image together, then invalidates the whole tree so the
            // changed rows repaint.
            if (isOpen)
            {
                isOpen = false;
                TreeViewPictureBoxBtn.BackgroundImage = Resources.treeclosebtn;
                Node.Close();//关闭节点
                Node.TreeView.Invalidate();
            }
            else
            {
                isOpen = true;
                TreeViewPictureBoxBtn.BackgroundImage = Resources.treeopenbtn;
                Node.Open();//打开节点
                Node.TreeView.Invalidate();
            }
        }

        private void BSJCTreeParentViewNodeTemplate_Load(object sender, EventArgs e)
        {
            // The text is copied once at load, so later changes to Node.Text are not shown here.
            duiLabel1.Text = Node.Text;//模板中标签的文本就是节点的Text
            duiLabel1.ToolTip = Node.Name;//将节点名称作为工具提示
        }
    }
}
