namespace ZaldaLio.Common.BaseForm
{
    partial class frmHomeBase
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ToolStripStatusLabel uclblStepInfo;
        public System.Windows.Forms.ToolStripStatusLabel uclblProjectName;
        public System.Windows.Forms.StatusStrip ucStatus;
        public System.Windows.Forms.ToolStripStatusLabel uclblVer;
        private System.Windows.Forms.NotifyIcon ucNotifyIcon;
        private System.Windows.Forms.Timer ucTimer;
        private CCWin.SkinControl.SkinPictureBox PicBoxIcon;
        private CCWin.SkinControl.SkinMenuStrip miniToolStrip;
        public CCWin.SkinControl.SkinMenuStrip ucMainMenu;
        private System.Windows.Forms.ToolStripMenuItem sys01;
        public System.Windows.Forms.ToolStripStatusLabel uclblMsg;
        public System.Windows.Forms.FlowLayoutPanel navToolLeft;
        public System.Windows.Forms.FlowLayoutPanel navToolRight;
        private System.Windows.Forms.Panel panNav;
        private Alvorio.CtlSkin.EpLine epLine1;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHomeBase));
            this.uclblStepInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.uclblProjectName = new System.Windows.Forms.ToolStripStatusLabel();
            this.ucStatus = new System.Windows.Forms.StatusStrip();
            this.uclblMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.uclblVer = new System.Windows.Forms.ToolStripStatusLabel();
            this.ucNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.ucTimer = new System.Windows.Forms.Timer(this.components);
            this.PicBoxIcon = new CCWin.SkinControl.SkinPictureBox();
            this.miniToolStrip = new CCWin.SkinControl.SkinMenuStrip();
            this.ucMainMenu = new CCWin.SkinControl.SkinMenuStrip();
            this.sys01 = new System.Windows.Forms.ToolStripMenuItem();
            this.navToolLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.navToolRight = new System.Windows.Forms.FlowLayoutPanel();
            this.panNav = new System.Windows.Forms.Panel();
            this.epLine1 = new Alvorio.CtlSkin.EpLine();
            this.ucStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicBoxIcon)).BeginInit();
            this.ucMainMenu.SuspendLayout();
            this.panNav.SuspendLayout();
            this.SuspendLayout();
            // 
            // uclblStepInfo
            // 
            this.uclblStepInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.uclblStepInfo.Name = "uclblStepInfo";
            this.uclblStepInfo.Size = new System.Drawing.Size(72, 21);
            this.uclblStepInfo.Text = "当前状态：";
            // 
            // uclblProjectName
            // 
            this.uclblProjectName.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.uclblProjectName.Name = "uclblProjectName";
            this.uclblProjectName.Size = new System.Drawing.Size(676, 21);
            this.uclblProjectName.Spring = true;
            this.uclblProjectName.Text = "工程名称：";
            this.uclblProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucStatus
            // 
            this.ucStatus.BackColor = System.Drawing.Color.LightGray;
            this.ucStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uclblMsg,
            this.uclblProjectName,
            this.uclblStepInfo,
            this.uclblVer});
            this.ucStatus.Location = new System.Drawing.Point(4, 435);
            this.ucStatus.Name = "ucStatus";
            this.ucStatus.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.ucStatus.Size = new System.Drawing.Size(849, 26);
            this.ucStatus.SizingGrip = false;
            this.ucStatus.TabIndex = 7;
            // 
            // uclblMsg
            // 
            this.uclblMsg.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.uclblMsg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uclblMsg.Name = "uclblMsg";
            this.uclblMsg.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.uclblMsg.Size = new System.Drawing.Size(36, 21);
            this.uclblMsg.Text = "就绪";
            // 
            // uclblVer
            // 
            this.uclblVer.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.uclblVer.Name = "uclblVer";
            this.uclblVer.Size = new System.Drawing.Size(48, 21);
            this.uclblVer.Text = "版本：";
            // 
            // ucNotifyIcon
            // 
            this.ucNotifyIcon.Text = "notifyIcon1";
            this.ucNotifyIcon.Visible = true;
            // 
            // PicBoxIcon
            // 
            this.PicBoxIcon.BackColor = System.Drawing.Color.Transparent;
            this.PicBoxIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PicBoxIcon.BackgroundImage")));
            this.PicBoxIcon.InitialImage = null;
            this.PicBoxIcon.Location = new System.Drawing.Point(2, 5);
            this.PicBoxIcon.Name = "PicBoxIcon";
            this.PicBoxIcon.Size = new System.Drawing.Size(43, 22);
            this.PicBoxIcon.TabIndex = 10;
            this.PicBoxIcon.TabStop = false;
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.miniToolStrip.Arrow = System.Drawing.Color.Black;
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.Back = System.Drawing.Color.White;
            this.miniToolStrip.BackRadius = 4;
            this.miniToolStrip.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.miniToolStrip.Base = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(132)))), ((int)(((byte)(218)))));
            this.miniToolStrip.BaseFore = System.Drawing.Color.Black;
            this.miniToolStrip.BaseForeAnamorphosis = true;
            this.miniToolStrip.BaseForeAnamorphosisBorder = 4;
            this.miniToolStrip.BaseForeAnamorphosisColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(167)))), ((int)(((byte)(237)))));
            this.miniToolStrip.BaseHoverFore = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(167)))), ((int)(((byte)(237)))));
            this.miniToolStrip.BaseItemAnamorphosis = false;
            this.miniToolStrip.BaseItemBorder = System.Drawing.Color.White;
            this.miniToolStrip.BaseItemBorderShow = false;
            this.miniToolStrip.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("miniToolStrip.BaseItemDown")));
            this.miniToolStrip.BaseItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(167)))), ((int)(((byte)(237)))));
            this.miniToolStrip.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("miniToolStrip.BaseItemMouse")));
            this.miniToolStrip.BaseItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(167)))), ((int)(((byte)(237)))));
            this.miniToolStrip.BaseItemRadius = 1;
            this.miniToolStrip.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.miniToolStrip.BaseItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.miniToolStrip.Fore = System.Drawing.Color.Black;
            this.miniToolStrip.HoverFore = System.Drawing.Color.White;
            this.miniToolStrip.ItemAnamorphosis = false;
            this.miniToolStrip.ItemBorder = System.Drawing.Color.White;
            this.miniToolStrip.ItemBorderShow = false;
            this.miniToolStrip.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            this.miniToolStrip.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            this.miniToolStrip.ItemRadius = 4;
            this.miniToolStrip.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.miniToolStrip.Location = new System.Drawing.Point(12, 2);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.miniToolStrip.RadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.miniToolStrip.Size = new System.Drawing.Size(14, 24);
            this.miniToolStrip.SkinAllColor = true;
            this.miniToolStrip.TabIndex = 1;
            this.miniToolStrip.Tag = "1";
            this.miniToolStrip.TitleAnamorphosis = true;
            this.miniToolStrip.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.miniToolStrip.TitleRadius = 4;
            this.miniToolStrip.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            // 
            // ucMainMenu
            // 
            this.ucMainMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucMainMenu.Arrow = System.Drawing.Color.Black;
            this.ucMainMenu.AutoSize = false;
            this.ucMainMenu.Back = System.Drawing.Color.White;
            this.ucMainMenu.BackRadius = 4;
            this.ucMainMenu.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.ucMainMenu.Base = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(132)))), ((int)(((byte)(218)))));
            this.ucMainMenu.BaseFore = System.Drawing.Color.White;
            this.ucMainMenu.BaseForeAnamorphosis = false;
            this.ucMainMenu.BaseForeAnamorphosisBorder = 4;
            this.ucMainMenu.BaseForeAnamorphosisColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(167)))), ((int)(((byte)(237)))));
            this.ucMainMenu.BaseHoverFore = System.Drawing.Color.White;
            this.ucMainMenu.BaseItemAnamorphosis = false;
            this.ucMainMenu.BaseItemBorder = System.Drawing.Color.White;
            this.ucMainMenu.BaseItemBorderShow = false;
            this.ucMainMenu.BaseItemDown = null;
            this.ucMainMenu.BaseItemHover = System.Drawing.Color.Black;
            this.ucMainMenu.BaseItemMouse = null;
            this.ucMainMenu.BaseItemPressed = System.Drawing.Color.Black;
            this.ucMainMenu.BaseItemRadius = 1;
            this.ucMainMenu.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.ucMainMenu.BaseItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.ucMainMenu.Dock = System.Windows.Forms.DockStyle.None;
            this.ucMainMenu.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.ucMainMenu.Fore = System.Drawing.Color.Black;
            this.ucMainMenu.HoverFore = System.Drawing.Color.White;
            this.ucMainMenu.ItemAnamorphosis = false;
            this.ucMainMenu.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(167)))), ((int)(((byte)(237)))));
            this.ucMainMenu.ItemBorderShow = false;
            this.ucMainMenu.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(167)))), ((int)(((byte)(237)))));
            this.ucMainMenu.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(167)))), ((int)(((byte)(237)))));
            this.ucMainMenu.ItemRadius = 4;
            this.ucMainMenu.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.ucMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sys01});
            this.ucMainMenu.Location = new System.Drawing.Point(0, 30);
            this.ucMainMenu.Name = "ucMainMenu";
            this.ucMainMenu.Padding = new System.Windows.Forms.Padding(0);
            this.ucMainMenu.RadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.ucMainMenu.ShowItemToolTips = true;
            this.ucMainMenu.Size = new System.Drawing.Size(857, 24);
            this.ucMainMenu.SkinAllColor = true;
            this.ucMainMenu.TabIndex = 11;
            this.ucMainMenu.Tag = "";
            this.ucMainMenu.TitleAnamorphosis = false;
            this.ucMainMenu.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.ucMainMenu.TitleRadius = 4;
            this.ucMainMenu.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            // 
            // sys01
            // 
            this.sys01.Name = "sys01";
            this.sys01.Size = new System.Drawing.Size(12, 24);
            // 
            // navToolLeft
            // 
            this.navToolLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.navToolLeft.Location = new System.Drawing.Point(2, 1);
            this.navToolLeft.Name = "navToolLeft";
            this.navToolLeft.Size = new System.Drawing.Size(438, 52);
            this.navToolLeft.TabIndex = 12;
            // 
            // navToolRight
            // 
            this.navToolRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.navToolRight.Location = new System.Drawing.Point(446, 0);
            this.navToolRight.Name = "navToolRight";
            this.navToolRight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.navToolRight.Size = new System.Drawing.Size(408, 52);
            this.navToolRight.TabIndex = 13;
            // 
            // panNav
            // 
            this.panNav.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panNav.Controls.Add(this.navToolRight);
            this.panNav.Controls.Add(this.navToolLeft);
            this.panNav.Location = new System.Drawing.Point(0, 54);
            this.panNav.Name = "panNav";
            this.panNav.Size = new System.Drawing.Size(857, 55);
            this.panNav.TabIndex = 14;
            // 
            // epLine1
            // 
            this.epLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.epLine1.BackColor = System.Drawing.Color.Transparent;
            this.epLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.epLine1.LineHeight = 2;
            this.epLine1.Location = new System.Drawing.Point(0, 109);
            this.epLine1.Name = "epLine1";
            this.epLine1.Size = new System.Drawing.Size(856, 10);
            this.epLine1.TabIndex = 15;
            this.epLine1.Text = "epLine1";
            // 
            // frmHomeBase
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackShade = false;
            this.CanResize = false;
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(82)))), ((int)(((byte)(123)))));
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(82)))), ((int)(((byte)(123)))));
            this.CaptionFont = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(857, 465);
            this.CloseBoxSize = new System.Drawing.Size(27, 22);
            this.CloseDownBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseDownBack")));
            this.CloseMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseMouseBack")));
            this.CloseNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseNormlBack")));
            this.Controls.Add(this.epLine1);
            this.Controls.Add(this.panNav);
            this.Controls.Add(this.ucMainMenu);
            this.Controls.Add(this.PicBoxIcon);
            this.Controls.Add(this.ucStatus);
            this.EffectBack = System.Drawing.Color.Black;
            this.EffectCaption = CCWin.TitleType.GlowTitle;
            this.ForeColor = System.Drawing.Color.White;
            this.MaxDownBack = ((System.Drawing.Image)(resources.GetObject("$this.MaxDownBack")));
            this.MaxMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.MaxMouseBack")));
            this.MaxNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.MaxNormlBack")));
            this.MiniDownBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniDownBack")));
            this.MiniMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniMouseBack")));
            this.MiniNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniNormlBack")));
            this.MiniSize = new System.Drawing.Size(27, 22);
            this.Name = "frmHomeBase";
            this.RestoreDownBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreDownBack")));
            this.RestoreMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreMouseBack")));
            this.RestoreNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreNormlBack")));
            this.ShowBorder = false;
            this.ShowDrawIcon = false;
            this.SkinOpacity = 0.99D;
            this.Special = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "示例招投标文件制作软件";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleOffset = new System.Drawing.Point(45, 1);
            this.ucStatus.ResumeLayout(false);
            this.ucStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicBoxIcon)).EndInit();
            this.ucMainMenu.ResumeLayout(false);
            this.ucMainMenu.PerformLayout();
            this.panNav.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
