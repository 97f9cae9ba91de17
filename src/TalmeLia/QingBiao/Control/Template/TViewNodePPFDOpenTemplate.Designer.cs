namespace TalmeLia.QingBiao.Control.Template
{
    partial class TViewNodePPFDOpenTemplate
    {
        private DSkin.DirectUI.DuiLabel duiLabel1;
        private DSkin.DirectUI.DuiPictureBox TreeViewPictureBoxBtn;
        private DSkin.DirectUI.DuiPictureBox UpLinePBox;

        #region DuiControl 生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.TreeViewPictureBoxBtn = new DSkin.DirectUI.DuiPictureBox();
            this.duiLabel1 = new DSkin.DirectUI.DuiLabel();
            this.UpLinePBox = new DSkin.DirectUI.DuiPictureBox();
            // 
            // TreeViewPictureBoxBtn
            // 
            this.TreeViewPictureBoxBtn.AutoSize = false;
            this.TreeViewPictureBoxBtn.BackgroundImage = global::TalmeLia.QingBiao.Control.Properties.Resources.treeopenbtn;
            this.TreeViewPictureBoxBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TreeViewPictureBoxBtn.Images = null;
            this.TreeViewPictureBoxBtn.Location = new System.Drawing.Point(13, 14);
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
            this.duiLabel1.Location = new System.Drawing.Point(39, 10);
            this.duiLabel1.Name = "duiLabel1";
            this.duiLabel1.Size = new System.Drawing.Size(99, 24);
            this.duiLabel1.Text = "标段src";
            // 
            // UpLinePBox
            // 
            this.UpLinePBox.AutoSize = false;
            this.UpLinePBox.BackgroundImage = global::TalmeLia.QingBiao.Control.Properties.Resources.VerticalLine;
            this.UpLinePBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UpLinePBox.Images = null;
            this.UpLinePBox.Location = new System.Drawing.Point(19, 0);
            this.UpLinePBox.Name = "UpLinePBox";
            this.UpLinePBox.Size = new System.Drawing.Size(1, 15);
            this.UpLinePBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            // 
            // TViewNodePPFDOpenTemplate
            //  
            this.Controls.Add(this.TreeViewPictureBoxBtn);
            this.Controls.Add(this.duiLabel1);
            this.Controls.Add(this.UpLinePBox);
            this.Size = new System.Drawing.Size(188, 29);
            this.Load += new System.EventHandler(this.BSJCTreeParentViewNodeTemplate_Load);
        }
        #endregion
    }
}
