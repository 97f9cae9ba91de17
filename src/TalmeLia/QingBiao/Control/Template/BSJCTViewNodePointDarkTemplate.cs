/*
 * Draws a child node of a tree view as a label, a dot image and vertical connector lines, and
 * marks the clicked node as selected. On load, the label takes the node's text, and the lower
 * connector is hidden for two specific titles. On click, it walks every child of every top-level
 * node in the tree. The entry whose text matches the clicked node gets a side bar and a tinted
 * background. Every other entry is reset to white with its bar hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Controls;
using DSkin.DirectUI;
using TalmeLia.QingBiao.Control.Properties;

namespace TalmeLia.QingBiao.Control.Template
{
    #region 策略元素目录清单视图节点模版
    /// <summary>
    /// 策略元素目录清单视图节点模版
    /// </summary>
    public class BSJCTViewNodePointDarkTemplate : DSkinTreeViewNodeTemplate
    {
        #region 控件定义

        private DuiPictureBox NormalPictureBoxBtn;
        private DuiPictureBox NormalLinePictureBox;
        private DuiPictureBox DownLinePBox;
        /// <summary>
        /// A narrow colored bar on the left edge, hidden until this node is clicked. Other
        /// templates find it by its Name, so that name must stay unchanged.
        /// </summary>
        private DuiLabel BordenLbl;
        private DuiLabel NormalLbl;

        #endregion

        #region 构造方法
        /// <summary>
        /// 创建 BSJCTViewNodePointDarkTemplate 类的实例。
        /// </summary>
        public BSJCTViewNodePointDarkTemplate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 创建 BSJCTViewNodePointDarkTemplate 类的实例。
        /// </summary>
        /// <param name="container">一个表示控件容器的 IContainer</param>

        public BSJCTViewNodePointDarkTemplate(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }
        #endregion


        #region 初始化组件方法

        private void InitializeComponent()
        {
            NormalPictureBoxBtn = new DuiPictureBox();
            NormalLinePictureBox = new DuiPictureBox();
            NormalLbl = new DuiLabel();
            DownLinePBox = new DuiPictureBox();
            BordenLbl = new DuiLabel();
            // 
            // NormalLbl
            // 
            this.NormalLbl.AutoSize = true;
            this.NormalLbl.Cursor = Cursors.Hand;
            this.NormalLbl.DesignModeCanResize = false;
            this.NormalLbl.ForeColor = Color.FromArgb(51, 51, 51);
            this.NormalLbl.Location = new System.Drawing.Point(39, 9);
            this.NormalLbl.Name = "NormalLbl";
            this.NormalLbl.Size = new System.Drawing.Size(87, 21);
            this.NormalLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.NormalLbl.Text = "Text";
            // 
            // NormalLinePictureBox
            // 
            this.NormalLinePictureBox.AutoSize = false;
            this.NormalLinePictureBox.Name = "NormalLinePictureBox";
            this.NormalLinePictureBox.Location = new System.Drawing.Point(21, 0);
            this.NormalLinePictureBox.Size = new System.Drawing.Size(1, 14);
            this.NormalLinePictureBox.Image = Resources.VerticalLine;
            this.NormalLinePictureBox.Images = new[] { Resources.VerticalLine };
            this.NormalLinePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.NormalLinePictureBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // NormalPictureBoxBtn
            // 
            this.NormalPictureBoxBtn.AutoSize = false;
            this.NormalPictureBoxBtn.Name = "NormalPictureBoxBtn";
            this.NormalPictureBoxBtn.Location = new System.Drawing.Point(16, 14);
            this.NormalPictureBoxBtn.Size = new System.Drawing.Size(10, 10);
            this.NormalPictureBoxBtn.Image = Resources.NormalBtn;
            this.NormalPictureBoxBtn.Images = new[] { Resources.NormalBtn };
            this.NormalPictureBoxBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.NormalPictureBoxBtn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // BordenLbl
            // 
            this.BordenLbl.AutoSize = true;
            this.BordenLbl.Name = "BordenLbl";
            this.BordenLbl.BackColor = Color.FromArgb(61, 146, 245);
            this.BordenLbl.Size = new System.Drawing.Size(2, 39);
            this.BordenLbl.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BordenLbl.DesignModeCanResize = false;
            this.BordenLbl.Location = new System.Drawing.Point(0, 0);
            this.BordenLbl.Visible = false;
            // 
            // DownLinePBox
            // 
            this.DownLinePBox.AutoSize = false;
            this.DownLinePBox.Name = "DownLinePBox";
            this.DownLinePBox.Location = new System.Drawing.Point(21, 25);
            this.DownLinePBox.Size = new System.Drawing.Size(1, 14);
            this.DownLinePBox.BackgroundImage = Resources.VerticalLine;
            this.DownLinePBox.Images = null;
            this.DownLinePBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.DownLinePBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // BSJCTViewNodePointTemplate
            // 
            AutoOffset = false;
            this.Controls.Add(this.NormalPictureBoxBtn);
            this.Controls.Add(this.NormalLinePictureBox);
            this.Controls.Add(this.NormalLbl);
            this.Controls.Add(this.DownLinePBox);
            this.Controls.Add(this.BordenLbl);
            this.Size = new System.Drawing.Size(195, 39);
            this.MouseClick += new EventHandler<DuiMouseEventArgs>(BSJCTViewNodePointTemplate_MouseClick);
            //树节点模版

            this.Load += new System.EventHandler(TreeChildNormalViewNodeTemplate_Load);
        }

        /// <summary>
        /// The two titles checked here end their lists, so no connector line hangs below them.
        /// </summary>
        private void TreeChildNormalViewNodeTemplate_Load(object sender, EventArgs e)
        {
            NormalLbl.Text = this.Node.Text;
            //判断是否是最后一个题目
            if (this.Node.Text == "保存内控分析")
                DownLinePBox.Visible = false;
            //最后一个标题
            else if (this.Node.Text == "保存绩效分析")
            {
                DownLinePBox.Visible = false;
            }

        }
        #endregion

        /// <summary>
        /// 控件鼠标单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BSJCTViewNodePointTemplate_MouseClick(object sender, DuiMouseEventArgs e)
        {
            var nodeTemplate = sender as DSkinTreeViewNodeTemplate;
            var node = nodeTemplate.Node;
            // These casts expect a second-level node: its parent is a top-level node whose
            // ParentNode is the tree.
            var parentNode = (DSkinTreeViewNode)node.ParentNode;
            var tree = (DSkinTreeView)parentNode.ParentNode;
            foreach (DSkinTreeViewNode nodez in tree.Nodes)
            {
                foreach (DSkinTreeViewNode ndoec in nodez.Nodes)
                {
                    // Matching is by text, so if two entries share a text, neither is reset.
                    if (node.Text == ndoec.Text)
                    {
                        BordenLbl.Visible = true;
                        BackColor = Color.FromArgb(244, 248, 255);
                    }
                    else
                    {
                        ((DuiBaseControl)ndoec.Item).Controls[0].BackColor = Color.White;
                        // The bar is looked up by Name because each template keeps its controls in
                        // private fields.
                        var node1 = (DSkinTreeViewNodeTemplate)((DuiBaseControl)ndoec.Item).Controls[0];
                        foreach (var control in node1.Controls)
                        {
                            var value = control as DuiLabel;
                            if (value != null && value.Name == "BordenLbl")
                            {
                                value.Visible = false;
                            }
                        }
                    }
                }


            }
        }
    }
    #endregion
}
