namespace TalmeLia.QingBiao.Control.App
{
    partial class QingBiaoResult
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QingBiaoResult));
            this.lblTopBorder = new DSkin.Controls.DSkinLabel();
            this.lblClose = new DSkin.Controls.DSkinLabel();
            this.QBResultTabPan = new DSkin.Controls.DSkinPanel();
            this.KZJBJPictureBoxBtn = new DSkin.Controls.DSkinPictureBox();
            this.BSJCPictureBoxBtn = new DSkin.Controls.DSkinPictureBox();
            this.YJDCPictureBoxBtn = new DSkin.Controls.DSkinPictureBox();
            this.QBResultUnderPel = new DSkin.Controls.DSkinPanel();
            this.lblSplit = new DSkin.Controls.DSkinLabel();
            this.QBResultTabPan.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTopBorder
            // 
            this.lblTopBorder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(146)))), ((int)(((byte)(245)))));
            this.lblTopBorder.Location = new System.Drawing.Point(0, 0);
            this.lblTopBorder.Margin = new System.Windows.Forms.Padding(0);
            this.lblTopBorder.Name = "lblTopBorder";
            this.lblTopBorder.Size = new System.Drawing.Size(1196, 3);
            this.lblTopBorder.TabIndex = 77;
            // 
            // lblClose
            // 
            this.lblClose.BackgroundImage = global::TalmeLia.QingBiao.Control.Properties.Resources.confimDialogClose;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Location = new System.Drawing.Point(1165, 16);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(14, 14);
            this.lblClose.TabIndex = 76;
            this.lblClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblClose_MouseClick);
            // 
            // QBResultTabPan
            // 
            this.QBResultTabPan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
            this.QBResultTabPan.Controls.Add(this.KZJBJPictureBoxBtn);
            this.QBResultTabPan.Controls.Add(this.BSJCPictureBoxBtn);
            this.QBResultTabPan.Controls.Add(this.YJDCPictureBoxBtn);
            this.QBResultTabPan.ForeColor = System.Drawing.Color.Transparent;
            this.QBResultTabPan.Location = new System.Drawing.Point(0, 47);
            this.QBResultTabPan.Name = "QBResultTabPan";
            this.QBResultTabPan.RightBottom = ((System.Drawing.Image)(resources.GetObject("QBResultTabPan.RightBottom")));
            this.QBResultTabPan.Size = new System.Drawing.Size(1194, 61);
            this.QBResultTabPan.TabIndex = 1;
            // 
            // KZJBJPictureBoxBtn
            // 
            this.KZJBJPictureBoxBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.KZJBJPictureBoxBtn.Image = global::TalmeLia.QingBiao.Control.Properties.Resources.KZJBJBtn;
            this.KZJBJPictureBoxBtn.Images = new System.Drawing.Image[] { Properties.Resources.KZJBJBtn };
            this.KZJBJPictureBoxBtn.Location = new System.Drawing.Point(200, 21);
            this.KZJBJPictureBoxBtn.Name = "KZJBJPictureBoxBtn";
            this.KZJBJPictureBoxBtn.Size = new System.Drawing.Size(175, 38);
            this.KZJBJPictureBoxBtn.TabIndex = 5;
            this.KZJBJPictureBoxBtn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.KZJBJPictureBoxBtn_MouseClick);
            // 
            // BSJCPictureBoxBtn
            // 
            this.BSJCPictureBoxBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BSJCPictureBoxBtn.Image = global::TalmeLia.QingBiao.Control.Properties.Resources.BSJCBtn;
            this.BSJCPictureBoxBtn.Images = new System.Drawing.Image[] { Properties.Resources.BSJCBtn };
            this.BSJCPictureBoxBtn.Location = new System.Drawing.Point(19, 21);
            this.BSJCPictureBoxBtn.Name = "BSJCPictureBoxBtn";
            this.BSJCPictureBoxBtn.Size = new System.Drawing.Size(175, 38);
            this.BSJCPictureBoxBtn.TabIndex = 4;
            this.BSJCPictureBoxBtn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BSJCPictureBoxBtn_MouseClick);
            // 
            // YJDCPictureBoxBtn
            // 
            this.YJDCPictureBoxBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.YJDCPictureBoxBtn.Image = global::TalmeLia.QingBiao.Control.Properties.Resources.YJDCBtn;
            this.YJDCPictureBoxBtn.Location = new System.Drawing.Point(1000, 21);
            this.YJDCPictureBoxBtn.Name = "YJDCPictureBoxBtn";
            this.YJDCPictureBoxBtn.Size = new System.Drawing.Size(175, 38);
            this.YJDCPictureBoxBtn.TabIndex = 6;
            this.YJDCPictureBoxBtn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.YJDCPictureBoxBtn_MouseClick);
            // 
            // QBResultUnderPel
            // 
            this.QBResultUnderPel.BackColor = System.Drawing.Color.Transparent;
            this.QBResultUnderPel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.QBResultUnderPel.Location = new System.Drawing.Point(0, 105);
            this.QBResultUnderPel.Name = "QBResultUnderPel";
            this.QBResultUnderPel.RightBottom = ((System.Drawing.Image)(resources.GetObject("QBResultUnderPel.RightBottom")));
            this.QBResultUnderPel.Size = new System.Drawing.Size(1194, 566);
            this.QBResultUnderPel.TabIndex = 2;
            this.QBResultUnderPel.Text = "";
            // 
            // lblSplit
            // 
            this.lblSplit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(146)))), ((int)(((byte)(245)))));
            this.lblSplit.Location = new System.Drawing.Point(13, 47);
            this.lblSplit.Margin = new System.Windows.Forms.Padding(0);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new System.Drawing.Size(1170, 1);
            this.lblSplit.TabIndex = 75;
            // 
            // QingBiaoResult
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CanResize = false;
            this.CaptionColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(146)))), ((int)(((byte)(245)))));
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.ClientSize = new System.Drawing.Size(1196, 673);
            this.Controls.Add(this.lblTopBorder);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblSplit);
            this.Controls.Add(this.QBResultUnderPel);
            this.Controls.Add(this.QBResultTabPan);
            this.DoubleClickMaximized = false;
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "QingBiaoResult";
            this.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowShadow = true;
            this.ShowSystemButtons = false;
            this.Text = "QingBiaoResult";
            this.Load += new System.EventHandler(this.QingBiaoResult_Load);
            this.QBResultTabPan.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DSkin.Controls.DSkinPanel QBResultTabPan;
        private DSkin.Controls.DSkinPanel QBResultUnderPel;
        private DSkin.Controls.DSkinPictureBox KZJBJPictureBoxBtn;
        private DSkin.Controls.DSkinPictureBox BSJCPictureBoxBtn;
        private DSkin.Controls.DSkinPictureBox YJDCPictureBoxBtn;
        private DSkin.Controls.DSkinLabel lblSplit;
        private DSkin.Controls.DSkinLabel lblClose;
        private DSkin.Controls.DSkinLabel lblTopBorder;
    }
}
