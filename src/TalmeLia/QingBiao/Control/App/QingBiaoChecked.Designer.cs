namespace TalmeLia.QingBiao.Control.App
{
    partial class QingBiaoChecked
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QingBiaoChecked));
            this.QBCheckedPic = new DSkin.Controls.DSkinPictureBox();
            this.QBCheckedMsg = new DSkin.Controls.DSkinLabel();
            this.SearchDetailBtnPBox = new DSkin.Controls.DSkinPictureBox();
            this.QBCheckTZPanel = new DSkin.Controls.DSkinPanel();
            this.QBCheckedCopy = new DSkin.Controls.DSkinPictureBox();
            this.QBCheckedDetail = new DSkin.Controls.DSkinPictureBox();
            this.QBMACLblText5 = new DSkin.Controls.DSkinLabel();
            this.QBJMSNOLblText5 = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel4 = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel5 = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel23 = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel22 = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel21 = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel20 = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel19 = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel18 = new DSkin.Controls.DSkinLabel();
            this.QBMACLblText3 = new DSkin.Controls.DSkinLabel();
            this.QBJMSNOLblText1 = new DSkin.Controls.DSkinLabel();
            this.QBMACLblText1 = new DSkin.Controls.DSkinLabel();
            this.QBMACLblText2 = new DSkin.Controls.DSkinLabel();
            this.QBJMSNOLblText2 = new DSkin.Controls.DSkinLabel();
            this.QBJMSNOLblText3 = new DSkin.Controls.DSkinLabel();
            this.QBMACLblText4 = new DSkin.Controls.DSkinLabel();
            this.QBJMSNOLblText4 = new DSkin.Controls.DSkinLabel();
            this.QBJMSNOLbl = new DSkin.Controls.DSkinLabel();
            this.QBMACLbl = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel3 = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel2 = new DSkin.Controls.DSkinLabel();
            this.dSkinLabel1 = new DSkin.Controls.DSkinLabel();
            this.dSkinToolTip1 = new DSkin.Controls.DSkinToolTip(this.components);
            this.dSkinLabel6 = new DSkin.Controls.DSkinLabel();
            this.lblClose = new DSkin.Controls.DSkinLabel();
            this.QBCheckTZPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // QBCheckedPic
            // 
            this.QBCheckedPic.Image = null;
            this.QBCheckedPic.Images = null;
            this.QBCheckedPic.Location = new System.Drawing.Point(133, 111);
            this.QBCheckedPic.Name = "QBCheckedPic";
            this.QBCheckedPic.Size = new System.Drawing.Size(40, 40);
            this.QBCheckedPic.TabIndex = 0;
            this.QBCheckedPic.Text = "QBCheckedPic";
            // 
            // QBCheckedMsg
            // 
            this.QBCheckedMsg.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.QBCheckedMsg.Location = new System.Drawing.Point(190, 118);
            this.QBCheckedMsg.Name = "QBCheckedMsg";
            this.QBCheckedMsg.Size = new System.Drawing.Size(110, 29);
            this.QBCheckedMsg.TabIndex = 1;
            this.QBCheckedMsg.Text = "验证结果";
            // 
            // SearchDetailBtnPBox
            // 
            this.SearchDetailBtnPBox.BackgroundImage = global::TalmeLia.QingBiao.Control.Properties.Resources.ckxq;
            this.SearchDetailBtnPBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SearchDetailBtnPBox.Image = null;
            this.SearchDetailBtnPBox.Images = null;
            this.SearchDetailBtnPBox.Location = new System.Drawing.Point(777, 111);
            this.SearchDetailBtnPBox.Name = "SearchDetailBtnPBox";
            this.SearchDetailBtnPBox.Size = new System.Drawing.Size(113, 36);
            this.SearchDetailBtnPBox.TabIndex = 76;
            this.SearchDetailBtnPBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SearchDetailBtnPBox_MouseClick);
            // 
            // QBCheckTZPanel
            // 
            this.QBCheckTZPanel.BackColor = System.Drawing.Color.White;
            this.QBCheckTZPanel.Borders.BottomColor = System.Drawing.Color.FromArgb(223, 231, 234);
            this.QBCheckTZPanel.Borders.LeftColor = System.Drawing.Color.FromArgb(223, 231, 234);
            this.QBCheckTZPanel.Borders.RightColor = System.Drawing.Color.FromArgb(223, 231, 234);
            this.QBCheckTZPanel.Borders.TopColor = System.Drawing.Color.FromArgb(223, 231, 243);
            this.QBCheckTZPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.QBCheckTZPanel.Controls.Add(this.QBCheckedCopy);
            this.QBCheckTZPanel.Controls.Add(this.QBCheckedDetail);
            this.QBCheckTZPanel.Controls.Add(this.QBMACLblText5);
            this.QBCheckTZPanel.Controls.Add(this.QBJMSNOLblText5);
            this.QBCheckTZPanel.Controls.Add(this.dSkinLabel4);
            this.QBCheckTZPanel.Controls.Add(this.dSkinLabel5);
            this.QBCheckTZPanel.Controls.Add(this.dSkinLabel23);
            this.QBCheckTZPanel.Controls.Add(this.dSkinLabel22);
            this.QBCheckTZPanel.Controls.Add(this.dSkinLabel21);
            this.QBCheckTZPanel.Controls.Add(this.dSkinLabel20);
            this.QBCheckTZPanel.Controls.Add(this.dSkinLabel19);
            this.QBCheckTZPanel.Controls.Add(this.dSkinLabel18);
            this.QBCheckTZPanel.Controls.Add(this.QBMACLblText3);
            this.QBCheckTZPanel.Controls.Add(this.QBJMSNOLblText1);
            this.QBCheckTZPanel.Controls.Add(this.QBMACLblText1);
            this.QBCheckTZPanel.Controls.Add(this.QBMACLblText2);
            this.QBCheckTZPanel.Controls.Add(this.QBJMSNOLblText2);
            this.QBCheckTZPanel.Controls.Add(this.QBJMSNOLblText3);
            this.QBCheckTZPanel.Controls.Add(this.QBMACLblText4);
            this.QBCheckTZPanel.Controls.Add(this.QBJMSNOLblText4);
            this.QBCheckTZPanel.Controls.Add(this.QBJMSNOLbl);
            this.QBCheckTZPanel.Controls.Add(this.QBMACLbl);
            this.QBCheckTZPanel.Controls.Add(this.dSkinLabel3);
            this.QBCheckTZPanel.Controls.Add(this.dSkinLabel2);
            this.QBCheckTZPanel.Controls.Add(this.dSkinLabel1);
            this.QBCheckTZPanel.Location = new System.Drawing.Point(19, 239);
            this.QBCheckTZPanel.Name = "QBCheckTZPanel";
            this.QBCheckTZPanel.RightBottom = ((System.Drawing.Image)(resources.GetObject("QBCheckTZPanel.RightBottom")));
            this.QBCheckTZPanel.Size = new System.Drawing.Size(988, 150);
            this.QBCheckTZPanel.TabIndex = 78;
            this.QBCheckTZPanel.Text = "QBCheckTZPanel";
            // 
            // QBCheckedCopy
            // 
            this.QBCheckedCopy.BackgroundImage = global::TalmeLia.QingBiao.Control.Properties.Resources.copy;
            this.QBCheckedCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.QBCheckedCopy.Image = null;
            this.QBCheckedCopy.Images = null;
            this.QBCheckedCopy.Location = new System.Drawing.Point(911, 9);
            this.QBCheckedCopy.Name = "QBCheckedCopy";
            this.QBCheckedCopy.Size = new System.Drawing.Size(22, 23);
            this.QBCheckedCopy.TabIndex = 107;
            this.QBCheckedCopy.Text = "QBCheckedCopy";
            this.dSkinToolTip1.SetToolTip(this.QBCheckedCopy, "复制");
            this.QBCheckedCopy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.QBCheckedCopy_MouseClick);
            // 
            // QBCheckedDetail
            // 
            this.QBCheckedDetail.BackgroundImage = global::TalmeLia.QingBiao.Control.Properties.Resources.checkdeatil;
            this.QBCheckedDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.QBCheckedDetail.Image = null;
            this.QBCheckedDetail.Images = null;
            this.QBCheckedDetail.Location = new System.Drawing.Point(869, 9);
            this.QBCheckedDetail.Name = "QBCheckedDetail";
            this.QBCheckedDetail.Size = new System.Drawing.Size(22, 23);
            this.QBCheckedDetail.TabIndex = 106;
            this.QBCheckedDetail.Text = "QBCheckedDetail";
            this.dSkinToolTip1.SetToolTip(this.QBCheckedDetail, "查看详细");
            this.QBCheckedDetail.MouseClick += new System.Windows.Forms.MouseEventHandler(this.QBCheckedDetail_MouseClick);
            // 
            // QBMACLblText5
            // 
            this.QBMACLblText5.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.QBMACLblText5.Location = new System.Drawing.Point(858, 103);
            this.QBMACLblText5.Name = "QBMACLblText5";
            this.QBMACLblText5.Size = new System.Drawing.Size(2, 20);
            this.QBMACLblText5.TabIndex = 105;
            // 
            // QBJMSNOLblText5
            // 
            this.QBJMSNOLblText5.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.QBJMSNOLblText5.Location = new System.Drawing.Point(857, 62);
            this.QBJMSNOLblText5.Name = "QBJMSNOLblText5";
            this.QBJMSNOLblText5.Size = new System.Drawing.Size(2, 20);
            this.QBJMSNOLblText5.TabIndex = 104;
            // 
            // dSkinLabel4
            // 
            this.dSkinLabel4.BackColor = System.Drawing.Color.FromArgb(223, 231, 234);
            this.dSkinLabel4.Location = new System.Drawing.Point(839, 112);
            this.dSkinLabel4.Name = "dSkinLabel4";
            this.dSkinLabel4.Size = new System.Drawing.Size(1, 15);
            this.dSkinLabel4.TabIndex = 103;
            // 
            // dSkinLabel5
            // 
            this.dSkinLabel5.BackColor = System.Drawing.Color.FromArgb(223, 231, 234);
            this.dSkinLabel5.Location = new System.Drawing.Point(838, 70);
            this.dSkinLabel5.Name = "dSkinLabel5";
            this.dSkinLabel5.Size = new System.Drawing.Size(1, 15);
            this.dSkinLabel5.TabIndex = 102;
            // 
            // dSkinLabel23
            // 
            this.dSkinLabel23.BackColor = System.Drawing.Color.FromArgb(223, 231, 234);
            this.dSkinLabel23.Location = new System.Drawing.Point(659, 112);
            this.dSkinLabel23.Name = "dSkinLabel23";
            this.dSkinLabel23.Size = new System.Drawing.Size(1, 15);
            this.dSkinLabel23.TabIndex = 101;
            // 
            // dSkinLabel22
            // 
            this.dSkinLabel22.BackColor = System.Drawing.Color.FromArgb(223, 231, 234);
            this.dSkinLabel22.Location = new System.Drawing.Point(658, 68);
            this.dSkinLabel22.Name = "dSkinLabel22";
            this.dSkinLabel22.Size = new System.Drawing.Size(1, 15);
            this.dSkinLabel22.TabIndex = 100;
            // 
            // dSkinLabel21
            // 
            this.dSkinLabel21.BackColor = System.Drawing.Color.FromArgb(223, 231, 234);
            this.dSkinLabel21.Location = new System.Drawing.Point(479, 112);
            this.dSkinLabel21.Name = "dSkinLabel21";
            this.dSkinLabel21.Size = new System.Drawing.Size(1, 15);
            this.dSkinLabel21.TabIndex = 99;
            // 
            // dSkinLabel20
            // 
            this.dSkinLabel20.BackColor = System.Drawing.Color.FromArgb(223, 231, 234);
            this.dSkinLabel20.Location = new System.Drawing.Point(478, 70);
            this.dSkinLabel20.Name = "dSkinLabel20";
            this.dSkinLabel20.Size = new System.Drawing.Size(1, 15);
            this.dSkinLabel20.TabIndex = 98;
            // 
            // dSkinLabel19
            // 
            this.dSkinLabel19.BackColor = System.Drawing.Color.FromArgb(223, 231, 234);
            this.dSkinLabel19.Location = new System.Drawing.Point(299, 112);
            this.dSkinLabel19.Name = "dSkinLabel19";
            this.dSkinLabel19.Size = new System.Drawing.Size(1, 15);
            this.dSkinLabel19.TabIndex = 97;
            // 
            // dSkinLabel18
            // 
            this.dSkinLabel18.BackColor = System.Drawing.Color.FromArgb(223, 231, 234);
            this.dSkinLabel18.Location = new System.Drawing.Point(298, 70);
            this.dSkinLabel18.Name = "dSkinLabel18";
            this.dSkinLabel18.Size = new System.Drawing.Size(1, 15);
            this.dSkinLabel18.TabIndex = 96;
            // 
            // QBMACLblText3
            // 
            this.QBMACLblText3.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.QBMACLblText3.Location = new System.Drawing.Point(491, 108);
            this.QBMACLblText3.Name = "QBMACLblText3";
            this.QBMACLblText3.Size = new System.Drawing.Size(2, 20);
            this.QBMACLblText3.TabIndex = 95;
            // 
            // QBJMSNOLblText1
            // 
            this.QBJMSNOLblText1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.QBJMSNOLblText1.Location = new System.Drawing.Point(130, 65);
            this.QBJMSNOLblText1.Name = "QBJMSNOLblText1";
            this.QBJMSNOLblText1.Size = new System.Drawing.Size(2, 20);
            this.QBJMSNOLblText1.TabIndex = 94;
            // 
            // QBMACLblText1
            // 
            this.QBMACLblText1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.QBMACLblText1.Location = new System.Drawing.Point(131, 108);
            this.QBMACLblText1.Name = "QBMACLblText1";
            this.QBMACLblText1.Size = new System.Drawing.Size(2, 20);
            this.QBMACLblText1.TabIndex = 93;
            // 
            // QBMACLblText2
            // 
            this.QBMACLblText2.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.QBMACLblText2.Location = new System.Drawing.Point(311, 108);
            this.QBMACLblText2.Name = "QBMACLblText2";
            this.QBMACLblText2.Size = new System.Drawing.Size(2, 20);
            this.QBMACLblText2.TabIndex = 92;
            // 
            // QBJMSNOLblText2
            // 
            this.QBJMSNOLblText2.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.QBJMSNOLblText2.Location = new System.Drawing.Point(310, 65);
            this.QBJMSNOLblText2.Name = "QBJMSNOLblText2";
            this.QBJMSNOLblText2.Size = new System.Drawing.Size(2, 20);
            this.QBJMSNOLblText2.TabIndex = 91;
            // 
            // QBJMSNOLblText3
            // 
            this.QBJMSNOLblText3.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.QBJMSNOLblText3.Location = new System.Drawing.Point(490, 65);
            this.QBJMSNOLblText3.Name = "QBJMSNOLblText3";
            this.QBJMSNOLblText3.Size = new System.Drawing.Size(2, 20);
            this.QBJMSNOLblText3.TabIndex = 90;
            // 
            // QBMACLblText4
            // 
            this.QBMACLblText4.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.QBMACLblText4.Location = new System.Drawing.Point(671, 108);
            this.QBMACLblText4.Name = "QBMACLblText4";
            this.QBMACLblText4.Size = new System.Drawing.Size(2, 20);
            this.QBMACLblText4.TabIndex = 89;
            // 
            // QBJMSNOLblText4
            // 
            this.QBJMSNOLblText4.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.QBJMSNOLblText4.Location = new System.Drawing.Point(670, 65);
            this.QBJMSNOLblText4.Name = "QBJMSNOLblText4";
            this.QBJMSNOLblText4.Size = new System.Drawing.Size(2, 20);
            this.QBJMSNOLblText4.TabIndex = 88;
            // 
            // QBJMSNOLbl
            // 
            this.QBJMSNOLbl.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.QBJMSNOLbl.Location = new System.Drawing.Point(12, 65);
            this.QBJMSNOLbl.Name = "QBJMSNOLbl";
            this.QBJMSNOLbl.Size = new System.Drawing.Size(114, 22);
            this.QBJMSNOLbl.TabIndex = 85;
            this.QBJMSNOLbl.Text = "加密锁序号";
            // 
            // QBMACLbl
            // 
            this.QBMACLbl.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.QBMACLbl.Location = new System.Drawing.Point(13, 108);
            this.QBMACLbl.Name = "QBMACLbl";
            this.QBMACLbl.Size = new System.Drawing.Size(104, 22);
            this.QBMACLbl.TabIndex = 84;
            this.QBMACLbl.Text = "机器码";
            // 
            // dSkinLabel3
            // 
            this.dSkinLabel3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dSkinLabel3.Location = new System.Drawing.Point(13, 8);
            this.dSkinLabel3.Name = "dSkinLabel3";
            this.dSkinLabel3.Size = new System.Drawing.Size(138, 24);
            this.dSkinLabel3.TabIndex = 81;
            this.dSkinLabel3.Text = "电子标书特征";
            // 
            // dSkinLabel2
            // 
            this.dSkinLabel2.BackColor = System.Drawing.Color.FromArgb(223, 231, 234);
            this.dSkinLabel2.Location = new System.Drawing.Point(16, 40);
            this.dSkinLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.dSkinLabel2.Name = "dSkinLabel2";
            this.dSkinLabel2.Size = new System.Drawing.Size(120, 3);
            this.dSkinLabel2.TabIndex = 80;
            // 
            // dSkinLabel1
            // 
            this.dSkinLabel1.BackColor = System.Drawing.Color.FromArgb(223, 231, 234);
            this.dSkinLabel1.Location = new System.Drawing.Point(135, 41);
            this.dSkinLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.dSkinLabel1.Name = "dSkinLabel1";
            this.dSkinLabel1.Size = new System.Drawing.Size(820, 1);
            this.dSkinLabel1.TabIndex = 79;
            // 
            // dSkinToolTip1
            // 
            this.dSkinToolTip1.AutoPopDelay = 5000;
            this.dSkinToolTip1.BackColor = System.Drawing.Color.FromArgb(241, 246, 254);
            this.dSkinToolTip1.Border = System.Drawing.Color.Transparent;
            this.dSkinToolTip1.InitialDelay = 500;
            this.dSkinToolTip1.OwnerDraw = true;
            this.dSkinToolTip1.ReshowDelay = 800;
            this.dSkinToolTip1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // dSkinLabel6
            // 
            this.dSkinLabel6.BackColor = System.Drawing.Color.FromArgb(223, 231, 243);
            this.dSkinLabel6.Location = new System.Drawing.Point(8, 53);
            this.dSkinLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.dSkinLabel6.Name = "dSkinLabel6";
            this.dSkinLabel6.Size = new System.Drawing.Size(1010, 1);
            this.dSkinLabel6.TabIndex = 79;
            // 
            // lblClose
            // 
            this.lblClose.BackgroundImage = global::TalmeLia.QingBiao.Control.Properties.Resources.confimDialogClose;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Location = new System.Drawing.Point(993, 23);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(14, 14);
            this.lblClose.TabIndex = 80;
            this.lblClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblClose_MouseClick);
            // 
            // QingBiaoChecked
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.CanResize = false;
            this.CaptionColor = System.Drawing.Color.FromArgb(61, 146, 245);
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.CaptionHeight = 50;
            this.CaptionOffset = new System.Drawing.Point(5, 10);
            this.ClientSize = new System.Drawing.Size(1027, 422);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.dSkinLabel6);
            this.Controls.Add(this.QBCheckTZPanel);
            this.Controls.Add(this.SearchDetailBtnPBox);
            this.Controls.Add(this.QBCheckedMsg);
            this.Controls.Add(this.QBCheckedPic);
            this.DoubleClickMaximized = false;
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.Name = "QingBiaoChecked";
            this.ShadowColor = System.Drawing.Color.FromArgb(226, 231, 238);
            this.ShowInTaskbar = false;
            this.ShowShadow = true;
            this.ShowSystemButtons = false;
            this.Text = "清标校验";
            this.Load += new System.EventHandler(this.QingBiaoChecked_Load);
            this.QBCheckTZPanel.ResumeLayout(false);
            this.QBCheckTZPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DSkin.Controls.DSkinPictureBox QBCheckedPic;
        private DSkin.Controls.DSkinLabel QBCheckedMsg;
        private DSkin.Controls.DSkinPictureBox SearchDetailBtnPBox;
        private DSkin.Controls.DSkinPanel QBCheckTZPanel;
        private DSkin.Controls.DSkinLabel dSkinLabel23;
        private DSkin.Controls.DSkinLabel dSkinLabel22;
        private DSkin.Controls.DSkinLabel dSkinLabel21;
        private DSkin.Controls.DSkinLabel dSkinLabel20;
        private DSkin.Controls.DSkinLabel dSkinLabel19;
        private DSkin.Controls.DSkinLabel dSkinLabel18;
        private DSkin.Controls.DSkinLabel QBMACLblText3;
        private DSkin.Controls.DSkinLabel QBJMSNOLblText1;
        private DSkin.Controls.DSkinLabel QBMACLblText1;
        private DSkin.Controls.DSkinLabel QBMACLblText2;
        private DSkin.Controls.DSkinLabel QBJMSNOLblText2;
        private DSkin.Controls.DSkinLabel QBJMSNOLblText3;
        private DSkin.Controls.DSkinLabel QBMACLblText4;
        private DSkin.Controls.DSkinLabel QBJMSNOLblText4;
        private DSkin.Controls.DSkinLabel QBJMSNOLbl;
        private DSkin.Controls.DSkinLabel QBMACLbl;
        private DSkin.Controls.DSkinLabel dSkinLabel3;
        private DSkin.Controls.DSkinLabel dSkinLabel2;
        private DSkin.Controls.DSkinLabel dSkinLabel1;
        private DSkin.Controls.DSkinLabel dSkinLabel4;
        private DSkin.Controls.DSkinLabel dSkinLabel5;
        private DSkin.Controls.DSkinLabel QBMACLblText5;
        private DSkin.Controls.DSkinLabel QBJMSNOLblText5;
        private DSkin.Controls.DSkinPictureBox QBCheckedCopy;
        private DSkin.Controls.DSkinPictureBox QBCheckedDetail;
        private DSkin.Controls.DSkinToolTip dSkinToolTip1;
        private DSkin.Controls.DSkinLabel dSkinLabel6;
        private DSkin.Controls.DSkinLabel lblClose;
    }
}
