namespace TalmeLia.QingBiao.Control.Component
{
    partial class QBResultBSJCNew
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(QBResultBSJCNew));
            this.skinTabControl3 = new DSkin.Controls.DSkinTabControl();
            this.skinTabPage8 = new DSkin.Controls.DSkinTabPage();
            this.dgvShowStyle = new DSkin.Controls.DSkinGridList();
            this.dgvShowStyle.BackgroundImage = TalmeLia.QingBiao.Control.Properties.Resources.BSJCRight;
            this.columnHeader53 = new DSkin.Controls.DSkinGridColumn();
            this.columnHeader54 = new DSkin.Controls.DSkinGridColumn();
            this.columnHeader53_1 = new DSkin.Controls.DSkinGridColumn();
            this.columnHeader54_1 = new DSkin.Controls.DSkinGridColumn();
            this.skinTabPage9 = new DSkin.Controls.DSkinTabPage();
            this.dgvBSResult = new DSkin.Controls.DSkinGridList();
            this.dgvBSResult.BackgroundImage = TalmeLia.QingBiao.Control.Properties.Resources.BSJCRight;
            this.columnHeader35 = new DSkin.Controls.DSkinGridColumn();
            this.columnHeader37 = new DSkin.Controls.DSkinGridColumn();
            this.columnHeader142 = new DSkin.Controls.DSkinGridColumn();
            this.columnHeader168 = new DSkin.Controls.DSkinGridColumn();
            this.columnHeader169 = new DSkin.Controls.DSkinGridColumn();
            this.columnHeader170 = new DSkin.Controls.DSkinGridColumn();
            this.columnHeader171 = new DSkin.Controls.DSkinGridColumn();
            this.columnHeader172 = new DSkin.Controls.DSkinGridColumn();
            this.columnHeader173 = new DSkin.Controls.DSkinGridColumn();
            this.columnHeader174 = new DSkin.Controls.DSkinGridColumn();
            this.skinPanel2 = new DSkin.Controls.DSkinPanel();
            this.btnReloadTreeMember = new DSkin.DirectUI.DuiButton();
            this.lblKParticulars = new DSkin.DirectUI.DuiLabel();
            this.skinButton1 = new DSkin.DirectUI.DuiButton();
            this.skinButton9 = new DSkin.DirectUI.DuiButton();
            this.skinButton7 = new DSkin.DirectUI.DuiButton();
            this.skinButton4 = new DSkin.DirectUI.DuiButton();
            this.skinButton3 = new DSkin.DirectUI.DuiButton();
            this.skinButton2 = new DSkin.DirectUI.DuiButton();
            this.dsJYBSResultInterval1s = new System.Windows.Forms.Timer(this.components);
            this.skinTabControl3.SuspendLayout();
            this.skinTabPage8.SuspendLayout();
            this.skinTabPage9.SuspendLayout();
            this.skinPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // skinTabControl3
            // 
            this.skinTabControl3.BitmapCache = false;
            this.skinTabControl3.Controls.Add(this.skinTabPage8);
            this.skinTabControl3.Controls.Add(this.skinTabPage9);
            this.skinTabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTabControl3.HoverBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))))};
            this.skinTabControl3.ItemBackgroundImage = global::TalmeLia.QingBiao.Control.Properties.Resources.Select;
            this.skinTabControl3.ItemBackgroundImageHover = global::TalmeLia.QingBiao.Control.Properties.Resources.Select;
            this.skinTabControl3.ItemBackgroundImageSelected = global::TalmeLia.QingBiao.Control.Properties.Resources.Select;
            this.skinTabControl3.Location = new System.Drawing.Point(328, 113);
            this.skinTabControl3.Name = "skinTabControl3";
            this.skinTabControl3.NormalBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))))};
            this.skinTabControl3.PageImagePosition = DSkin.Controls.ePageImagePosition.Right;
            this.skinTabControl3.SelectedBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(152)))), ((int)(((byte)(230))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(172)))), ((int)(((byte)(230))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(223)))), ((int)(((byte)(248)))))};
            this.skinTabControl3.SelectedIndex = 0;
            this.skinTabControl3.Size = new System.Drawing.Size(1155, 847);
            this.skinTabControl3.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.skinTabControl3.TabIndex = 5;
            this.skinTabControl3.UpdownBtnArrowNormalColor = System.Drawing.Color.Black;
            this.skinTabControl3.UpdownBtnArrowPressColor = System.Drawing.Color.Gray;
            this.skinTabControl3.UpdownBtnBackColor = System.Drawing.Color.Transparent;
            this.skinTabControl3.UpdownBtnBorderColor = System.Drawing.Color.White;
            // 
            // skinTabPage8
            // 
            this.skinTabPage8.BackColor = System.Drawing.Color.White;
            this.skinTabPage8.Controls.Add(this.dgvShowStyle);
            this.skinTabPage8.Location = new System.Drawing.Point(122, 0);
            this.skinTabPage8.Name = "skinTabPage8";
            this.skinTabPage8.Size = new System.Drawing.Size(1033, 847);
            this.skinTabPage8.TabIndex = 7;
            this.skinTabPage8.TabItemImage = null;
            // 
            // dgvShowStyle
            // 
            this.dgvShowStyle.ColumnHeaderBrush = ((DSkin.Controls.DSkinBrush)(resources.GetObject("dgvShowStyle.ColumnHeaderBrush")));
            this.dgvShowStyle.ColumnHeaderPressBrush = ((DSkin.Controls.DSkinBrush)(resources.GetObject("dgvShowStyle.ColumnHeaderPressBrush")));
            this.dgvShowStyle.ColumnHeight = 32;
            this.dgvShowStyle.DoubleItemsBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.dgvShowStyle.EnabledOrder = true;
            this.dgvShowStyle.EnablePage = false;
            this.dgvShowStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvShowStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvShowStyle.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.dgvShowStyle.HeaderFont = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvShowStyle.HeaderForeColor = System.Drawing.Color.Black;
            this.dgvShowStyle.Location = new System.Drawing.Point(0, 0);
            this.dgvShowStyle.Name = "dgvShowStyle";
            this.dgvShowStyle.PageSize = 0;
            this.dgvShowStyle.SelectedItem = null;
            this.dgvShowStyle.Size = new System.Drawing.Size(1033, 847);
            this.dgvShowStyle.TabIndex = 6;
            this.dgvShowStyle.ColumnHeaderPress = null;
            // 
            // columnHeader53
            // 
            this.columnHeader53.BackColor = System.Drawing.SystemColors.Window;
            this.columnHeader53.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(252)))));
            this.columnHeader53.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.columnHeader53.ForeColor = System.Drawing.Color.Black;
            this.columnHeader53.PressColor = null;
            this.columnHeader53.Text = "节点名称";
            this.columnHeader53.Width = 327;
            // 
            // columnHeader54
            // 
            this.columnHeader54.BackColor = System.Drawing.SystemColors.Window;
            this.columnHeader54.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(252)))));
            this.columnHeader54.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.columnHeader54.ForeColor = System.Drawing.Color.Black;
            this.columnHeader54.PressColor = null;
            this.columnHeader54.Text = "评标指标";
            this.columnHeader54.Width = 1000;
            // 
            // columnHeader53_1
            // 
            this.columnHeader53_1.BackColor = System.Drawing.SystemColors.Window;
            this.columnHeader53_1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(252)))));
            this.columnHeader53_1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.columnHeader53_1.ForeColor = System.Drawing.Color.Black;
            this.columnHeader53_1.PressColor = null;
            this.columnHeader53_1.Text = "";
            this.columnHeader53_1.Width = 0;
            // 
            // columnHeader54_1
            // 
            this.columnHeader54_1.BackColor = System.Drawing.SystemColors.Window;
            this.columnHeader54_1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(252)))));
            this.columnHeader54_1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.columnHeader54_1.ForeColor = System.Drawing.Color.Black;
            this.columnHeader54_1.PressColor = null;
            this.columnHeader54_1.Text = "";
            this.columnHeader54_1.Width = 0;
            // 
            // skinTabPage9
            // 
            this.skinTabPage9.BackColor = System.Drawing.Color.White;
            this.skinTabPage9.Controls.Add(this.dgvBSResult);
            this.skinTabPage9.Location = new System.Drawing.Point(122, 0);
            this.skinTabPage9.Name = "skinTabPage9";
            this.skinTabPage9.Size = new System.Drawing.Size(1033, 847);
            this.skinTabPage9.TabIndex = 8;
            this.skinTabPage9.TabItemImage = null;
            // 
            // dgvBSResult
            // 
            this.dgvBSResult.BackColor = System.Drawing.SystemColors.Window;
            this.dgvBSResult.ColumnHeaderBrush = ((DSkin.Controls.DSkinBrush)(resources.GetObject("dgvBSResult.ColumnHeaderBrush")));
            this.dgvBSResult.ColumnHeaderPressBrush = ((DSkin.Controls.DSkinBrush)(resources.GetObject("dgvBSResult.ColumnHeaderPressBrush")));
            this.dgvBSResult.ColumnHeight = 32;
            this.dgvBSResult.DoubleItemsBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.dgvBSResult.EnabledOrder = true;
            this.dgvBSResult.EnablePage = false;
            this.dgvBSResult.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvBSResult.ForeColor = System.Drawing.Color.Black;
            this.dgvBSResult.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.dgvBSResult.HeaderFont = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvBSResult.HeaderForeColor = System.Drawing.Color.Black;
            this.dgvBSResult.Location = new System.Drawing.Point(0, 0);
            this.dgvBSResult.Name = "dgvBSResult";
            this.dgvBSResult.PageSize = 0;
            this.dgvBSResult.SelectedItem = null;
            this.dgvBSResult.Size = new System.Drawing.Size(1033, 847);
            this.dgvBSResult.TabIndex = 8;
            this.dgvBSResult.ColumnHeaderPress = null;
            // 
            // columnHeader35
            // 
            this.columnHeader35.BackColor = System.Drawing.SystemColors.Window;
            this.columnHeader35.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(252)))));
            this.columnHeader35.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.columnHeader35.ForeColor = System.Drawing.Color.Black;
            this.columnHeader35.PressColor = null;
            this.columnHeader35.Text = "无";
            this.columnHeader35.Visible = false;
            this.columnHeader35.Width = 0;
            // 
            // columnHeader37
            // 
            this.columnHeader37.BackColor = System.Drawing.SystemColors.Window;
            this.columnHeader37.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(252)))));
            this.columnHeader37.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.columnHeader37.ForeColor = System.Drawing.Color.Black;
            this.columnHeader37.PressColor = null;
            this.columnHeader37.Text = "指标类型";
            this.columnHeader37.Width = 180;
            // 
            // columnHeader142
            // 
            this.columnHeader142.BackColor = System.Drawing.SystemColors.Window;
            this.columnHeader142.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(252)))));
            this.columnHeader142.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.columnHeader142.ForeColor = System.Drawing.Color.Black;
            this.columnHeader142.PressColor = null;
            this.columnHeader142.Text = "指标名称";
            this.columnHeader142.Width = 270;
            // 
            // columnHeader168
            // 
            this.columnHeader168.BackColor = System.Drawing.SystemColors.Window;
            this.columnHeader168.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(252)))));
            this.columnHeader168.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.columnHeader168.ForeColor = System.Drawing.Color.Black;
            this.columnHeader168.PressColor = null;
            this.columnHeader168.Text = "指标内容";
            this.columnHeader168.Width = 280;
            // 
            // columnHeader169
            // 
            this.columnHeader169.BackColor = System.Drawing.SystemColors.Window;
            this.columnHeader169.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(252)))));
            this.columnHeader169.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.columnHeader169.ForeColor = System.Drawing.Color.Black;
            this.columnHeader169.PressColor = null;
            this.columnHeader169.Text = "判断结果";
            this.columnHeader169.Width = 190;
            // 
            // columnHeader170
            // 
            this.columnHeader170.BackColor = System.Drawing.SystemColors.Window;
            this.columnHeader170.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(252)))));
            this.columnHeader170.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.columnHeader170.ForeColor = System.Drawing.Color.Black;
            this.columnHeader170.PressColor = null;
            this.columnHeader170.Text = "废标条款";
            this.columnHeader170.Width = 180;
            // 
            // columnHeader171
            // 
            this.columnHeader171.BackColor = System.Drawing.SystemColors.Window;
            this.columnHeader171.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(252)))));
            this.columnHeader171.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.columnHeader171.ForeColor = System.Drawing.Color.Black;
            this.columnHeader171.PressColor = null;
            this.columnHeader171.Text = "偏离分值";
            this.columnHeader171.Width = 250;
            // 
            // columnHeader172
            // 
            this.columnHeader172.BackColor = System.Drawing.SystemColors.Window;
            this.columnHeader172.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(252)))));
            this.columnHeader172.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.columnHeader172.ForeColor = System.Drawing.Color.Black;
            this.columnHeader172.PressColor = null;
            this.columnHeader172.Text = "备注";
            this.columnHeader172.Width = 220;
            // 
            // columnHeader173
            // 
            this.columnHeader173.BackColor = System.Drawing.SystemColors.Window;
            this.columnHeader173.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(252)))));
            this.columnHeader173.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.columnHeader173.ForeColor = System.Drawing.Color.Black;
            this.columnHeader173.PressColor = null;
            this.columnHeader173.Text = "";
            this.columnHeader173.Width = 0;
            // 
            // columnHeader174
            // 
            this.columnHeader174.BackColor = System.Drawing.SystemColors.Window;
            this.columnHeader174.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(248)))), ((int)(((byte)(252)))));
            this.columnHeader174.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.columnHeader174.ForeColor = System.Drawing.Color.Black;
            this.columnHeader174.PressColor = null;
            this.columnHeader174.Text = "";
            this.columnHeader174.Width = 0;
            // 
            // skinPanel2
            // 
            this.skinPanel2.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel2.BackgroundImagePositionLeftBottom = new System.Drawing.Point(0, 0);
            this.skinPanel2.BackgroundImagePositionLeftTop = new System.Drawing.Point(0, 0);
            this.skinPanel2.BackgroundImagePositionRightBottom = new System.Drawing.Point(0, 0);
            this.skinPanel2.BackgroundImagePositionRightTop = new System.Drawing.Point(0, 0);
            this.skinPanel2.BackgroundImageSizeLeftBottom = new System.Drawing.Size(0, 0);
            this.skinPanel2.BackgroundImageSizeLeftTop = new System.Drawing.Size(64, 64);
            this.skinPanel2.BackgroundImageSizeRightBottom = new System.Drawing.Size(14, 6);
            this.skinPanel2.BackgroundImageSizeRightTop = new System.Drawing.Size(200, 200);
            this.skinPanel2.BackLeftBottom = null;
            this.skinPanel2.BackLeftTop = null;
            this.skinPanel2.BackRightBottom = null;
            this.skinPanel2.BackRightTop = null;
            this.skinPanel2.Controls.Add(this.btnReloadTreeMember);
            this.skinPanel2.Controls.Add(this.lblKParticulars);
            this.skinPanel2.Controls.Add(this.skinButton1);
            this.skinPanel2.Controls.Add(this.skinButton9);
            this.skinPanel2.Controls.Add(this.skinButton7);
            this.skinPanel2.Controls.Add(this.skinButton4);
            this.skinPanel2.Controls.Add(this.skinButton3);
            this.skinPanel2.Controls.Add(this.skinButton2);
            this.skinPanel2.ForeColor = System.Drawing.Color.White;
            this.skinPanel2.Location = new System.Drawing.Point(0, 113);
            this.skinPanel2.Name = "skinPanel2";
            this.skinPanel2.RightBottom = null;
            this.skinPanel2.RightBottomSize = new System.Drawing.Size(25, 25);
            this.skinPanel2.Size = new System.Drawing.Size(326, 847);
            this.skinPanel2.TabIndex = 6;
            this.skinPanel2.Text = "skinPanel1";
            // 
            // btnReloadTreeMember
            // 
            this.btnReloadTreeMember.BaseColor = System.Drawing.Color.Transparent;
            this.btnReloadTreeMember.BitmapCache = false;
            this.btnReloadTreeMember.ButtonBorderColor = System.Drawing.Color.Transparent;
            this.btnReloadTreeMember.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReloadTreeMember.Font = new System.Drawing.Font("华文中宋", 15F);
            this.btnReloadTreeMember.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(118)))), ((int)(((byte)(192)))));
            this.btnReloadTreeMember.IsPureColor = true;
            this.btnReloadTreeMember.Location = new System.Drawing.Point(3, 792);
            this.btnReloadTreeMember.Name = "btnReloadTreeMember";
            this.btnReloadTreeMember.Radius = 5;
            this.btnReloadTreeMember.Size = new System.Drawing.Size(75, 42);
            this.btnReloadTreeMember.TabIndex = 11;
            this.btnReloadTreeMember.Text = "刷新";
            this.btnReloadTreeMember.Click += new System.EventHandler(this.btnReloadTreeMember_Click);
            // 
            // lblKParticulars
            // 
            this.lblKParticulars.BackColor = System.Drawing.Color.Transparent;
            this.lblKParticulars.BitmapCache = false;
            this.lblKParticulars.BorderColor = System.Drawing.Color.Transparent;
            this.lblKParticulars.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.lblKParticulars.Location = new System.Drawing.Point(40, 64);
            this.lblKParticulars.Name = "lblKParticulars";
            this.lblKParticulars.Size = new System.Drawing.Size(222, 41);
            this.lblKParticulars.TabIndex = 35;
            this.lblKParticulars.Text = "清标详情";
            this.lblKParticulars.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblKParticulars.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.lblKParticulars.Visible = false;
            // 
            // skinButton1
            // 
            this.skinButton1.BaseColor = System.Drawing.Color.Transparent;
            this.skinButton1.BitmapCache = false;
            this.skinButton1.ButtonBorderColor = System.Drawing.Color.Transparent;
            this.skinButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton1.Font = new System.Drawing.Font("华文中宋", 15F);
            this.skinButton1.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(118)))), ((int)(((byte)(192)))));
            this.skinButton1.IsPureColor = true;
            this.skinButton1.Location = new System.Drawing.Point(222, 792);
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.Radius = 5;
            this.skinButton1.Size = new System.Drawing.Size(75, 42);
            this.skinButton1.TabIndex = 10;
            this.skinButton1.Text = "全部";
            this.skinButton1.BackColorChanged += new System.EventHandler(this.skinButton1_BackColorChanged);
            this.skinButton1.Click += new System.EventHandler(this.skinButton1_Click);
            // 
            // skinButton9
            // 
            this.skinButton9.BaseColor = System.Drawing.Color.Transparent;
            this.skinButton9.BitmapCache = false;
            this.skinButton9.ButtonBorderColor = System.Drawing.Color.Transparent;
            this.skinButton9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton9.Font = new System.Drawing.Font("华文中宋", 15F);
            this.skinButton9.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(118)))), ((int)(((byte)(192)))));
            this.skinButton9.IsPureColor = true;
            this.skinButton9.Location = new System.Drawing.Point(222, 126);
            this.skinButton9.Name = "skinButton9";
            this.skinButton9.Radius = 5;
            this.skinButton9.Size = new System.Drawing.Size(75, 42);
            this.skinButton9.TabIndex = 10;
            this.skinButton9.Text = "全部";
            this.skinButton9.BackColorChanged += new System.EventHandler(this.skinButton9_BackColorChanged);
            this.skinButton9.Click += new System.EventHandler(this.skinButton9_Click);
            // 
            // skinButton7
            // 
            this.skinButton7.BaseColor = System.Drawing.Color.Transparent;
            this.skinButton7.BitmapCache = false;
            this.skinButton7.ButtonBorderColor = System.Drawing.Color.Transparent;
            this.skinButton7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton7.Font = new System.Drawing.Font("华文中宋", 15F);
            this.skinButton7.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(118)))), ((int)(((byte)(192)))));
            this.skinButton7.IsPureColor = true;
            this.skinButton7.Location = new System.Drawing.Point(130, 126);
            this.skinButton7.Name = "skinButton7";
            this.skinButton7.Radius = 5;
            this.skinButton7.Size = new System.Drawing.Size(75, 42);
            this.skinButton7.TabIndex = 10;
            this.skinButton7.Text = "系统";
            this.skinButton7.BackColorChanged += new System.EventHandler(this.skinButton7_BackColorChanged);
            this.skinButton7.Click += new System.EventHandler(this.skinButton7_Click);
            // 
            // skinButton4
            // 
            this.skinButton4.BaseColor = System.Drawing.Color.Transparent;
            this.skinButton4.BitmapCache = false;
            this.skinButton4.ButtonBorderColor = System.Drawing.Color.Transparent;
            this.skinButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton4.Font = new System.Drawing.Font("华文中宋", 15F);
            this.skinButton4.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(118)))), ((int)(((byte)(192)))));
            this.skinButton4.IsPureColor = true;
            this.skinButton4.Location = new System.Drawing.Point(3, 126);
            this.skinButton4.Name = "skinButton4";
            this.skinButton4.Radius = 5;
            this.skinButton4.Size = new System.Drawing.Size(111, 42);
            this.skinButton4.TabIndex = 10;
            this.skinButton4.Text = "商务部分";
            this.skinButton4.BackColorChanged += new System.EventHandler(this.skinButton4_BackColorChanged);
            this.skinButton4.Click += new System.EventHandler(this.skinButton4_Click);
            // 
            // skinButton3
            // 
            this.skinButton3.BaseColor = System.Drawing.Color.Transparent;
            this.skinButton3.BitmapCache = false;
            this.skinButton3.ButtonBorderColor = System.Drawing.Color.Transparent;
            this.skinButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton3.Font = new System.Drawing.Font("华文中宋", 15F);
            this.skinButton3.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(118)))), ((int)(((byte)(192)))));
            this.skinButton3.IsPureColor = true;
            this.skinButton3.Location = new System.Drawing.Point(114, 126);
            this.skinButton3.Name = "skinButton3";
            this.skinButton3.Radius = 5;
            this.skinButton3.Size = new System.Drawing.Size(16, 42);
            this.skinButton3.TabIndex = 10;
            this.skinButton3.Text = "|";
            this.skinButton3.Click += new System.EventHandler(this.skinButton3_Click);
            // 
            // skinButton2
            // 
            this.skinButton2.BaseColor = System.Drawing.Color.Transparent;
            this.skinButton2.BitmapCache = false;
            this.skinButton2.ButtonBorderColor = System.Drawing.Color.Transparent;
            this.skinButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton2.Font = new System.Drawing.Font("华文中宋", 15F);
            this.skinButton2.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(118)))), ((int)(((byte)(192)))));
            this.skinButton2.IsPureColor = true;
            this.skinButton2.Location = new System.Drawing.Point(58, 792);
            this.skinButton2.Name = "skinButton2";
            this.skinButton2.Radius = 5;
            this.skinButton2.Size = new System.Drawing.Size(164, 42);
            this.skinButton2.TabIndex = 9;
            this.skinButton2.Text = "导出EXCEL";
            this.skinButton2.Click += new System.EventHandler(this.skinButton2_Click);
            // 
            // dsJYBSResultInterval1s
            // 
            this.dsJYBSResultInterval1s.Interval = 1000;
            this.dsJYBSResultInterval1s.Tick += new System.EventHandler(this.dsJYBSResultInterval1s_Tick);
            // 
            // QBResultBSJCNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.skinTabControl3);
            this.Controls.Add(this.skinPanel2);
            this.Name = "QBResultBSJCNew";
            this.Size = new System.Drawing.Size(1483, 960);
            this.Load += new System.EventHandler(this.QBResultBSJCNew_Load);
            this.skinTabControl3.ResumeLayout(false);
            this.skinTabPage8.ResumeLayout(false);
            this.skinTabPage9.ResumeLayout(false);
            this.skinPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DSkin.Controls.DSkinTabControl skinTabControl3;
        private DSkin.Controls.DSkinPanel skinPanel2;
        private DSkin.Controls.DSkinTabPage skinTabPage8;
        private DSkin.Controls.DSkinGridList dgvShowStyle;
        private DSkin.Controls.DSkinGridColumn columnHeader53;
        private DSkin.Controls.DSkinGridColumn columnHeader54;
        private DSkin.Controls.DSkinGridColumn columnHeader53_1;
        private DSkin.Controls.DSkinGridColumn columnHeader54_1;
        private DSkin.DirectUI.DuiButton skinButton2;
        private System.Windows.Forms.Timer dsJYBSResultInterval1s;
        private DSkin.Controls.DSkinTabPage skinTabPage9;
        private DSkin.Controls.DSkinGridList dgvBSResult;
        private DSkin.Controls.DSkinGridColumn columnHeader35;
        private DSkin.Controls.DSkinGridColumn columnHeader37;
        private DSkin.Controls.DSkinGridColumn columnHeader142;
        private DSkin.Controls.DSkinGridColumn columnHeader168;
        private DSkin.Controls.DSkinGridColumn columnHeader169;
        private DSkin.Controls.DSkinGridColumn columnHeader170;
        private DSkin.Controls.DSkinGridColumn columnHeader171;
        private DSkin.Controls.DSkinGridColumn columnHeader172;
        private DSkin.Controls.DSkinGridColumn columnHeader173;
        private DSkin.Controls.DSkinGridColumn columnHeader174;
        private DSkin.DirectUI.DuiButton skinButton3;
        private DSkin.DirectUI.DuiButton skinButton1;


        private DSkin.DirectUI.DuiLabel lblKParticulars;
        private DSkin.DirectUI.DuiButton btnReloadTreeMember;


        private DSkin.DirectUI.DuiButton skinButton7;
        private DSkin.DirectUI.DuiButton skinButton4;
        private DSkin.DirectUI.DuiButton skinButton9;

    }
}
