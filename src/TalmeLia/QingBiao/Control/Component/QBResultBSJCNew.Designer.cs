namespace TalmeLia.QingBiao.Control.Component
{
    partial class QBResultBSJCNew
    {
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
            DSkin.Controls.BlendColor blendColor1 = new DSkin.Controls.BlendColor();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QBResultBSJCNew));
            this.WJXYGradientBrush = new DSkin.Controls.DSkinLinearGradientBrush();
            this.picImport = new DSkin.Controls.DSkinPictureBox();
            this.BSJCRightTabCtr = new DSkin.Controls.DSkinTabControl();
            this.WJJYTabPage = new DSkin.Controls.DSkinTabPage();
            this.WJJYGridList = new DSkin.Controls.DSkinGridList();
            this.TBZJTextLbl = new DSkin.Controls.DSkinLabel();
            this.BSBDMCLblText = new DSkin.Controls.DSkinLabel();
            this.TBZJLbl = new DSkin.Controls.DSkinLabel();
            this.TBDWTextLbl = new DSkin.Controls.DSkinLabel();
            this.TBDWLbl = new DSkin.Controls.DSkinLabel();
            this.CorrectTabPage = new DSkin.Controls.DSkinTabPage();
            this.BSJCRightPBox = new DSkin.Controls.DSkinPictureBox();
            this.panelABYH = new DSkin.Controls.DSkinPanel();
            this.ABYHTabPage = new DSkin.Controls.DSkinTabPage();
            this.QDXXTabPage = new DSkin.Controls.DSkinTabPage();
            this.XMMCLbl = new DSkin.Controls.DSkinLabel();
            this.XMMCTextLbl = new DSkin.Controls.DSkinLabel();
            this.QDXXGridList = new DSkin.Controls.DSkinGridList();
            this.CorrectLbl = new DSkin.Controls.DSkinLabel();
            this.BSJCLeftTabCtr = new DSkin.Controls.DSkinTabControl();
            this.BSJCLeftTabPage = new DSkin.Controls.DSkinTabPage();
            this.BSJCTreeVeiw = new DSkin.Controls.DSkinTreeView();
            this.BSXXTabPage = new DSkin.Controls.DSkinTabPage();
            this.BSBDBMLblText = new DSkin.Controls.DSkinLabel();
            this.BSBDBMLbl = new DSkin.Controls.DSkinLabel();
            this.BSWYBSFLblText = new DSkin.Controls.DSkinLabel();
            this.BSWYBSFLbl = new DSkin.Controls.DSkinLabel();
            this.BSZBDLLblText = new DSkin.Controls.DSkinLabel();
            this.BSZBDLLbl = new DSkin.Controls.DSkinLabel();
            this.BDBMLbl = new DSkin.Controls.DSkinLabel();
            this.BDBMTextLbl = new DSkin.Controls.DSkinLabel();
            this.ZBDLTextLbl = new DSkin.Controls.DSkinLabel();
            this.ZBDLLbl = new DSkin.Controls.DSkinLabel();
            this.BSXMMCLblText = new DSkin.Controls.DSkinLabel();
            this.BSXMMCLbl = new DSkin.Controls.DSkinLabel();
            this.BSTBDWLblText = new DSkin.Controls.DSkinLabel();
            this.BSTBDWLbl = new DSkin.Controls.DSkinLabel();
            this.BSBDMCLbl = new DSkin.Controls.DSkinLabel();
            this.BSJSDWLblText = new DSkin.Controls.DSkinLabel();
            this.BSJSDWLbl = new DSkin.Controls.DSkinLabel();
            this.BSSCSJLblText = new DSkin.Controls.DSkinLabel();
            this.BSSCSJLbl = new DSkin.Controls.DSkinLabel();
            this.BSJQTZMLblText = new DSkin.Controls.DSkinLabel();
            this.BSJQTZMLbl = new DSkin.Controls.DSkinLabel();
            this.CorrectTabPage.SuspendLayout();
            this.panelABYH.SuspendLayout();
            this.ABYHTabPage.SuspendLayout();
            this.QDXXTabPage.SuspendLayout();
            this.BSJCLeftTabCtr.SuspendLayout();
            this.BSJCLeftTabPage.SuspendLayout();
            this.BSXXTabPage.SuspendLayout();
            this.WJJYTabPage.SuspendLayout();
            this.BSJCRightTabCtr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BSJCTreeVeiw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WJJYGridList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.QDXXGridList)).BeginInit();
            this.SuspendLayout();
            // 
            // WJXYGradientBrush
            // 
            blendColor1.BlendPosition = 1f;
            this.WJXYGradientBrush.Blend = new DSkin.Controls.BlendColor[] {
        blendColor1};
            this.WJXYGradientBrush.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(179)))), ((int)(((byte)(255)))));
            this.WJXYGradientBrush.GradientMode = DSkin.Controls.DGradientMode.Vertical;
            this.WJXYGradientBrush.ShowText = false;
            this.WJXYGradientBrush.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.WJXYGradientBrush.TextAngle = 90F;
            this.WJXYGradientBrush.TextColor = System.Drawing.Color.MediumPurple;
            this.WJXYGradientBrush.TextFont = new System.Drawing.Font("微软雅黑", 17F, System.Drawing.FontStyle.Bold);
            this.WJXYGradientBrush.TextVerticalAlignment = DSkin.Core.DVerticalAlignment.Top;
            this.WJXYGradientBrush.UseGammaCorrection = false;
            this.WJXYGradientBrush.UseImageLikeQuality = true;
            this.WJXYGradientBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            // 
            // picImport
            // 
            this.picImport.BackColor = System.Drawing.Color.Transparent;
            this.picImport.Location = new System.Drawing.Point(2, 500);
            this.picImport.Name = "picImport";
            this.picImport.Size = new System.Drawing.Size(119, 38);
            this.picImport.TabIndex = 1;
            this.picImport.Text = "dSkinPictureBox1";
            this.picImport.TransparentColor = System.Drawing.Color.Empty;
            this.picImport.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picImport_MouseClick);
            // 
            // BSJCRightTabCtr
            // 
            this.BSJCRightTabCtr.BackColor = System.Drawing.Color.Transparent;
            this.BSJCRightTabCtr.Controls.Add(this.WJJYTabPage);
            this.BSJCRightTabCtr.Controls.Add(this.CorrectTabPage);
            this.BSJCRightTabCtr.Controls.Add(this.QDXXTabPage);
            this.BSJCRightTabCtr.Controls.Add(this.BSXXTabPage);
            this.BSJCRightTabCtr.Controls.Add(this.ABYHTabPage);
            this.BSJCRightTabCtr.ItemSize = new System.Drawing.Size(120, 34);
            this.BSJCRightTabCtr.Location = new System.Drawing.Point(244, 0);
            this.BSJCRightTabCtr.Name = "BSJCRightTabCtr";
            this.BSJCRightTabCtr.SelectedIndex = 0;
            this.BSJCRightTabCtr.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.BSJCRightTabCtr.Size = new System.Drawing.Size(947, 626);
            this.BSJCRightTabCtr.SkinImage = null;
            this.BSJCRightTabCtr.TabIndex = 1;
            this.BSJCRightTabCtr.TabStyle = DSkin.Controls.TabStyle.Custom;
            this.BSJCRightTabCtr.TabStyleCustom = new DSkin.Controls.TabStyleCustom();
            this.BSJCRightTabCtr.TitleItemBackgroundImagePosition = DSkin.Controls.ePageImagePosition.Top;
            this.BSJCRightTabCtr.TitleItemLeftSplitLine = true;
            this.BSJCRightTabCtr.TitleItemRightSplitLine = false;
            // 
            // WJJYTabPage
            // 
            this.WJJYTabPage.BackColor = System.Drawing.Color.Transparent;
            this.WJJYTabPage.BorderColor = System.Drawing.Color.Transparent;
            this.WJJYTabPage.Controls.Add(this.WJJYGridList);
            this.WJJYTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WJJYTabPage.Location = new System.Drawing.Point(0, 22);
            this.WJJYTabPage.Name = "WJJYTabPage";
            this.WJJYTabPage.Size = new System.Drawing.Size(947, 604);
            this.WJJYTabPage.TabIndex = 0;
            this.WJJYTabPage.Text = "文件校验";
            // 
            // WJJYGridList
            // 
            this.WJJYGridList.AllowUserToAddRows = false;
            this.WJJYGridList.AllowUserToDeleteRows = false;
            this.WJJYGridList.AllowUserToResizeColumns = false;
            this.WJJYGridList.AllowUserToResizeRows = false;
            this.WJJYGridList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.WJJYGridList.BorderStyle = DSkin.Controls.DSkinGridListBorderStyle.Custom;
            this.WJJYGridList.BorderStyleCustom = ((System.Windows.Forms.ButtonBorderStyle)(((((System.Windows.Forms.ButtonBorderStyle.Dotted | System.Windows.Forms.ButtonBorderStyle.Solid) 
            | System.Windows.Forms.ButtonBorderStyle.Dashed) 
            | System.Windows.Forms.ButtonBorderStyle.Inset) 
            | System.Windows.Forms.ButtonBorderStyle.Outset)));
            this.WJJYGridList.CausesValidation = false;
            this.WJJYGridList.ColumnHeadersHeight = 35;
            this.WJJYGridList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.WJJYGridList.EnableHeadersVisualStyles = false;
            this.WJJYGridList.Location = new System.Drawing.Point(0, 3);
            this.WJJYGridList.Name = "WJJYGridList";
            this.WJJYGridList.ReadOnly = true;
            this.WJJYGridList.RowHeadersVisible = false;
            this.WJJYGridList.RowTemplate.Height = 27;
            this.WJJYGridList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.WJJYGridList.ShowCellErrors = false;
            this.WJJYGridList.ShowCellToolTips = false;
            this.WJJYGridList.ShowEditingIcon = false;
            this.WJJYGridList.ShowRowErrors = false;
            this.WJJYGridList.Size = new System.Drawing.Size(942, 598);
            this.WJJYGridList.TabIndex = 0;
            // 
            // TBZJTextLbl
            // 
            this.TBZJTextLbl.AutoSize = false;
            this.TBZJTextLbl.BackColor = System.Drawing.Color.Transparent;
            this.TBZJTextLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.TBZJTextLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(156)))), ((int)(((byte)(47)))));
            this.TBZJTextLbl.Location = new System.Drawing.Point(620, 81);
            this.TBZJTextLbl.Name = "TBZJTextLbl";
            this.TBZJTextLbl.Size = new System.Drawing.Size(80, 21);
            this.TBZJTextLbl.TabIndex = 7;
            this.TBZJTextLbl.Text = "未通过";
            this.TBZJTextLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BSBDMCLblText
            // 
            this.BSBDMCLblText.AutoSize = false;
            this.BSBDMCLblText.BackColor = System.Drawing.Color.Transparent;
            this.BSBDMCLblText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BSBDMCLblText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BSBDMCLblText.Location = new System.Drawing.Point(668, 142);
            this.BSBDMCLblText.Name = "BSBDMCLblText";
            this.BSBDMCLblText.Size = new System.Drawing.Size(39, 21);
            this.BSBDMCLblText.TabIndex = 13;
            this.BSBDMCLblText.Text = "dSkinTextBox5";
            this.BSBDMCLblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TBZJLbl
            // 
            this.TBZJLbl.AutoSize = false;
            this.TBZJLbl.BackColor = System.Drawing.Color.Transparent;
            this.TBZJLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.TBZJLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(156)))), ((int)(((byte)(47)))));
            this.TBZJLbl.Location = new System.Drawing.Point(541, 81);
            this.TBZJLbl.Name = "TBZJLbl";
            this.TBZJLbl.Size = new System.Drawing.Size(77, 21);
            this.TBZJLbl.TabIndex = 8;
            this.TBZJLbl.Text = "投标状态：";
            this.TBZJLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TBDWTextLbl
            // 
            this.TBDWTextLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.TBDWTextLbl.Location = new System.Drawing.Point(176, 81);
            this.TBDWTextLbl.Name = "TBDWTextLbl";
            this.TBDWTextLbl.Size = new System.Drawing.Size(120, 21);
            this.TBDWTextLbl.TabIndex = 9;
            // 
            // TBDWLbl
            // 
            this.TBDWLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.TBDWLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.TBDWLbl.Location = new System.Drawing.Point(105, 81);
            this.TBDWLbl.Name = "TBDWLbl";
            this.TBDWLbl.Size = new System.Drawing.Size(77, 21);
            this.TBDWLbl.TabIndex = 6;
            // 
            // CorrectTabPage
            // 
            this.CorrectTabPage.BackColor = System.Drawing.Color.Transparent;
            this.CorrectTabPage.BorderColor = System.Drawing.Color.Transparent;
            this.CorrectTabPage.Controls.Add(this.BSJCRightPBox);
            this.CorrectTabPage.Controls.Add(this.CorrectLbl);
            this.CorrectTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CorrectTabPage.Location = new System.Drawing.Point(0, 22);
            this.CorrectTabPage.Name = "CorrectTabPage";
            this.CorrectTabPage.Size = new System.Drawing.Size(947, 604);
            this.CorrectTabPage.TabIndex = 1;
            this.CorrectTabPage.Text = "投标文件校验";
            // 
            // BSJCRightPBox
            // 
            this.BSJCRightPBox.BackColor = System.Drawing.Color.Transparent;
            this.BSJCRightPBox.Location = new System.Drawing.Point(446, 174);
            this.BSJCRightPBox.Name = "BSJCRightPBox";
            this.BSJCRightPBox.Size = new System.Drawing.Size(61, 59);
            this.BSJCRightPBox.TabIndex = 2;
            this.BSJCRightPBox.Text = "dSkinPictureBox1";
            this.BSJCRightPBox.TransparentColor = System.Drawing.Color.Empty;
            // 
            // panelABYH
            // 
            this.panelABYH.AntiAlias = true;
            this.panelABYH.BackColor = System.Drawing.Color.Transparent;
            this.panelABYH.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelABYH.BackgroundImage")));
            this.panelABYH.Location = new System.Drawing.Point(0, 0);
            this.panelABYH.Name = "panelABYH";
            this.panelABYH.Size = new System.Drawing.Size(947, 601);
            this.panelABYH.TabIndex = 1;
            this.panelABYH.Text = "dSkinPanel1";
            this.panelABYH.TextBarHeight = 5;
            // 
            // ABYHTabPage
            // 
            this.ABYHTabPage.BackColor = System.Drawing.Color.Transparent;
            this.ABYHTabPage.BorderColor = System.Drawing.Color.Transparent;
            this.ABYHTabPage.Controls.Add(this.panelABYH);
            this.ABYHTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ABYHTabPage.Location = new System.Drawing.Point(0, 22);
            this.ABYHTabPage.Name = "ABYHTabPage";
            this.ABYHTabPage.Size = new System.Drawing.Size(947, 604);
            this.ABYHTabPage.TabIndex = 4;
            this.ABYHTabPage.Text = "标准模板";
            // 
            // QDXXTabPage
            // 
            this.QDXXTabPage.BackColor = System.Drawing.Color.Transparent;
            this.QDXXTabPage.BorderColor = System.Drawing.Color.Transparent;
            this.QDXXTabPage.Controls.Add(this.QDXXGridList);
            this.QDXXTabPage.Controls.Add(this.TBDWTextLbl);
            this.QDXXTabPage.Controls.Add(this.TBZJLbl);
            this.QDXXTabPage.Controls.Add(this.TBZJTextLbl);
            this.QDXXTabPage.Controls.Add(this.TBDWLbl);
            this.QDXXTabPage.Controls.Add(this.BDBMTextLbl);
            this.QDXXTabPage.Controls.Add(this.BDBMLbl);
            this.QDXXTabPage.Controls.Add(this.ZBDLTextLbl);
            this.QDXXTabPage.Controls.Add(this.ZBDLLbl);
            this.QDXXTabPage.Controls.Add(this.XMMCTextLbl);
            this.QDXXTabPage.Controls.Add(this.XMMCLbl);
            this.QDXXTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QDXXTabPage.Location = new System.Drawing.Point(0, 22);
            this.QDXXTabPage.Name = "QDXXTabPage";
            this.QDXXTabPage.Size = new System.Drawing.Size(947, 604);
            this.QDXXTabPage.TabIndex = 2;
            this.QDXXTabPage.Text = "清单汇总";
            // 
            // XMMCLbl
            // 
            this.XMMCLbl.AutoSize = false;
            this.XMMCLbl.BackColor = System.Drawing.Color.Transparent;
            this.XMMCLbl.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.XMMCLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.XMMCLbl.Location = new System.Drawing.Point(23, 19);
            this.XMMCLbl.Name = "XMMCLbl";
            this.XMMCLbl.Size = new System.Drawing.Size(88, 24);
            this.XMMCLbl.TabIndex = 0;
            this.XMMCLbl.Text = "项目名称：";
            this.XMMCLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // XMMCTextLbl
            // 
            this.XMMCTextLbl.AutoSize = false;
            this.XMMCTextLbl.BackColor = System.Drawing.Color.Transparent;
            this.XMMCTextLbl.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.XMMCTextLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.XMMCTextLbl.Location = new System.Drawing.Point(105, 19);
            this.XMMCTextLbl.Name = "XMMCTextLbl";
            this.XMMCTextLbl.Size = new System.Drawing.Size(121, 24);
            this.XMMCTextLbl.TabIndex = 1;
            this.XMMCTextLbl.Text = "long";
            this.XMMCTextLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // QDXXGridList
            // 
            this.QDXXGridList.AllowUserToAddRows = false;
            this.QDXXGridList.AllowUserToDeleteRows = false;
            this.QDXXGridList.AllowUserToResizeColumns = false;
            this.QDXXGridList.AllowUserToResizeRows = false;
            this.QDXXGridList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.QDXXGridList.BorderStyle = DSkin.Controls.DSkinGridListBorderStyle.Custom;
            this.QDXXGridList.BorderStyleCustom = ((System.Windows.Forms.ButtonBorderStyle)(((((System.Windows.Forms.ButtonBorderStyle.Dotted | System.Windows.Forms.ButtonBorderStyle.Solid) 
            | System.Windows.Forms.ButtonBorderStyle.Dashed) 
            | System.Windows.Forms.ButtonBorderStyle.Inset) 
            | System.Windows.Forms.ButtonBorderStyle.Outset)));
            this.QDXXGridList.CausesValidation = false;
            this.QDXXGridList.ColumnHeadersHeight = 35;
            this.QDXXGridList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.QDXXGridList.EnableHeadersVisualStyles = false;
            this.QDXXGridList.Location = new System.Drawing.Point(9, 117);
            this.QDXXGridList.Name = "QDXXGridList";
            this.QDXXGridList.ReadOnly = true;
            this.QDXXGridList.RowHeadersVisible = false;
            this.QDXXGridList.RowTemplate.Height = 27;
            this.QDXXGridList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.QDXXGridList.ShowCellErrors = false;
            this.QDXXGridList.ShowCellToolTips = false;
            this.QDXXGridList.ShowEditingIcon = false;
            this.QDXXGridList.ShowRowErrors = false;
            this.QDXXGridList.Size = new System.Drawing.Size(938, 424);
            this.QDXXGridList.TabIndex = 10;
            // 
            // CorrectLbl
            // 
            this.CorrectLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CorrectLbl.AutoSize = false;
            this.CorrectLbl.BackColor = System.Drawing.Color.Transparent;
            this.CorrectLbl.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.CorrectLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(146)))), ((int)(((byte)(245)))));
            this.CorrectLbl.Location = new System.Drawing.Point(383, 246);
            this.CorrectLbl.Name = "CorrectLbl";
            this.CorrectLbl.Size = new System.Drawing.Size(192, 27);
            this.CorrectLbl.TabIndex = 1;
            this.CorrectLbl.Text = "该文件未发现问题！";
            this.CorrectLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CorrectLbl.TextPadding = new System.Windows.Forms.Padding(1, 0, 1, 3);
            this.CorrectLbl.TextPixelHeightPadding = 18;
            this.CorrectLbl.TransparentChildControls = true;
            // 
            // BSJCLeftTabCtr
            // 
            this.BSJCLeftTabCtr.BackColor = System.Drawing.Color.Transparent;
            this.BSJCLeftTabCtr.Controls.Add(this.BSJCLeftTabPage);
            this.BSJCLeftTabCtr.ItemSize = new System.Drawing.Size(34, 119);
            this.BSJCLeftTabCtr.Location = new System.Drawing.Point(0, 0);
            this.BSJCLeftTabCtr.Name = "BSJCLeftTabCtr";
            this.BSJCLeftTabCtr.SelectedIndex = 0;
            this.BSJCLeftTabCtr.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.BSJCLeftTabCtr.Size = new System.Drawing.Size(238, 626);
            this.BSJCLeftTabCtr.SkinImage = null;
            this.BSJCLeftTabCtr.TabIndex = 2;
            this.BSJCLeftTabCtr.TabStyle = DSkin.Controls.TabStyle.Custom;
            this.BSJCLeftTabCtr.TabStyleCustom = new DSkin.Controls.TabStyleCustom();
            this.BSJCLeftTabCtr.TitleItemBackgroundImagePosition = DSkin.Controls.ePageImagePosition.Top;
            this.BSJCLeftTabCtr.TitleItemLeftSplitLine = true;
            this.BSJCLeftTabCtr.TitleItemRightSplitLine = false;
            // 
            // BSJCLeftTabPage
            // 
            this.BSJCLeftTabPage.BackColor = System.Drawing.Color.Transparent;
            this.BSJCLeftTabPage.BorderColor = System.Drawing.Color.Transparent;
            this.BSJCLeftTabPage.Controls.Add(this.picImport);
            this.BSJCLeftTabPage.Controls.Add(this.BSJCTreeVeiw);
            this.BSJCLeftTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BSJCLeftTabPage.Location = new System.Drawing.Point(0, 22);
            this.BSJCLeftTabPage.Name = "BSJCLeftTabPage";
            this.BSJCLeftTabPage.Size = new System.Drawing.Size(238, 604);
            this.BSJCLeftTabPage.TabIndex = 0;
            this.BSJCLeftTabPage.Text = "解析文件";
            // 
            // BSJCTreeVeiw
            // 
            this.BSJCTreeVeiw.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BSJCTreeVeiw.Location = new System.Drawing.Point(3, 0);
            this.BSJCTreeVeiw.Name = "BSJCTreeVeiw";
            this.BSJCTreeVeiw.Size = new System.Drawing.Size(235, 601);
            this.BSJCTreeVeiw.TabIndex = 0;
            this.BSJCTreeVeiw.Text = "dSkinTreeView1";
            // 
            // BSXXTabPage
            // 
            this.BSXXTabPage.BackColor = System.Drawing.Color.Transparent;
            this.BSXXTabPage.BorderColor = System.Drawing.Color.Transparent;
            this.BSXXTabPage.Controls.Add(this.BSBDBMLblText);
            this.BSXXTabPage.Controls.Add(this.BSBDBMLbl);
            this.BSXXTabPage.Controls.Add(this.BSWYBSFLblText);
            this.BSXXTabPage.Controls.Add(this.BSWYBSFLbl);
            this.BSXXTabPage.Controls.Add(this.BSZBDLLblText);
            this.BSXXTabPage.Controls.Add(this.BSZBDLLbl);
            this.BSXXTabPage.Controls.Add(this.BSXMMCLblText);
            this.BSXXTabPage.Controls.Add(this.BSXMMCLbl);
            this.BSXXTabPage.Controls.Add(this.BSTBDWLblText);
            this.BSXXTabPage.Controls.Add(this.BSTBDWLbl);
            this.BSXXTabPage.Controls.Add(this.BSBDMCLbl);
            this.BSXXTabPage.Controls.Add(this.BSBDMCLblText);
            this.BSXXTabPage.Controls.Add(this.BSJSDWLblText);
            this.BSXXTabPage.Controls.Add(this.BSJSDWLbl);
            this.BSXXTabPage.Controls.Add(this.BSSCSJLblText);
            this.BSXXTabPage.Controls.Add(this.BSSCSJLbl);
            this.BSXXTabPage.Controls.Add(this.BSJQTZMLblText);
            this.BSXXTabPage.Controls.Add(this.BSJQTZMLbl);
            this.BSXXTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BSXXTabPage.Location = new System.Drawing.Point(0, 22);
            this.BSXXTabPage.Name = "BSXXTabPage";
            this.BSXXTabPage.Size = new System.Drawing.Size(947, 604);
            this.BSXXTabPage.TabIndex = 3;
            this.BSXXTabPage.Text = "标书信息";
            // 
            // BSBDBMLblText
            // 
            this.BSBDBMLblText.AutoSize = false;
            this.BSBDBMLblText.BackColor = System.Drawing.Color.Transparent;
            this.BSBDBMLblText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BSBDBMLblText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BSBDBMLblText.Location = new System.Drawing.Point(128, 142);
            this.BSBDBMLblText.Name = "BSBDBMLblText";
            this.BSBDBMLblText.Size = new System.Drawing.Size(39, 21);
            this.BSBDBMLblText.TabIndex = 11;
            this.BSBDBMLblText.Text = "0011";
            this.BSBDBMLblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BSBDBMLbl
            // 
            this.BSBDBMLbl.AutoSize = false;
            this.BSBDBMLbl.BackColor = System.Drawing.Color.Transparent;
            this.BSBDBMLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.BSBDBMLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BSBDBMLbl.Location = new System.Drawing.Point(50, 142);
            this.BSBDBMLbl.Name = "BSBDBMLbl";
            this.BSBDBMLbl.Size = new System.Drawing.Size(77, 21);
            this.BSBDBMLbl.TabIndex = 10;
            this.BSBDBMLbl.Text = "标段编码：";
            this.BSBDBMLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BSWYBSFLblText
            // 
            this.BSWYBSFLblText.AutoSize = false;
            this.BSWYBSFLblText.BackColor = System.Drawing.Color.Transparent;
            this.BSWYBSFLblText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BSWYBSFLblText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BSWYBSFLblText.Location = new System.Drawing.Point(218, 342);
            this.BSWYBSFLblText.Name = "BSWYBSFLblText";
            this.BSWYBSFLblText.Size = new System.Drawing.Size(45, 21);
            this.BSWYBSFLblText.TabIndex = 25;
            this.BSWYBSFLblText.Text = "dSkinTextBox4";
            this.BSWYBSFLblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BSWYBSFLbl
            // 
            this.BSWYBSFLbl.AutoSize = false;
            this.BSWYBSFLbl.BackColor = System.Drawing.Color.Transparent;
            this.BSWYBSFLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BSWYBSFLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BSWYBSFLbl.Location = new System.Drawing.Point(50, 342);
            this.BSWYBSFLbl.Name = "BSWYBSFLbl";
            this.BSWYBSFLbl.Size = new System.Drawing.Size(164, 21);
            this.BSWYBSFLbl.TabIndex = 26;
            this.BSWYBSFLbl.Text = "文件唯一标识：";
            this.BSWYBSFLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BSZBDLLblText
            // 
            this.BSZBDLLblText.AutoSize = false;
            this.BSZBDLLblText.BackColor = System.Drawing.Color.Transparent;
            this.BSZBDLLblText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BSZBDLLblText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BSZBDLLblText.Location = new System.Drawing.Point(128, 242);
            this.BSZBDLLblText.Name = "BSZBDLLblText";
            this.BSZBDLLblText.Size = new System.Drawing.Size(31, 21);
            this.BSZBDLLblText.TabIndex = 21;
            this.BSZBDLLblText.Text = "服务";
            this.BSZBDLLblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BSZBDLLbl
            // 
            this.BSZBDLLbl.AutoSize = false;
            this.BSZBDLLbl.BackColor = System.Drawing.Color.Transparent;
            this.BSZBDLLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BSZBDLLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BSZBDLLbl.Location = new System.Drawing.Point(50, 242);
            this.BSZBDLLbl.Name = "BSZBDLLbl";
            this.BSZBDLLbl.Size = new System.Drawing.Size(77, 21);
            this.BSZBDLLbl.TabIndex = 18;
            this.BSZBDLLbl.Text = "招标大类：";
            this.BSZBDLLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BDBMLbl
            // 
            this.BDBMLbl.AutoSize = false;
            this.BDBMLbl.BackColor = System.Drawing.Color.Transparent;
            this.BDBMLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BDBMLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BDBMLbl.Location = new System.Drawing.Point(541, 54);
            this.BDBMLbl.Name = "BDBMLbl";
            this.BDBMLbl.Size = new System.Drawing.Size(77, 21);
            this.BDBMLbl.TabIndex = 4;
            this.BDBMLbl.Text = "定标编码：";
            this.BDBMLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BDBMTextLbl
            // 
            this.BDBMTextLbl.AutoSize = false;
            this.BDBMTextLbl.BackColor = System.Drawing.Color.Transparent;
            this.BDBMTextLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BDBMTextLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BDBMTextLbl.Location = new System.Drawing.Point(620, 54);
            this.BDBMTextLbl.Name = "BDBMTextLbl";
            this.BDBMTextLbl.Size = new System.Drawing.Size(120, 21);
            this.BDBMTextLbl.TabIndex = 5;
            this.BDBMTextLbl.Text = "六位定标编码";
            this.BDBMTextLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ZBDLTextLbl
            // 
            this.ZBDLTextLbl.AutoSize = false;
            this.ZBDLTextLbl.BackColor = System.Drawing.Color.Transparent;
            this.ZBDLTextLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ZBDLTextLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ZBDLTextLbl.Location = new System.Drawing.Point(176, 54);
            this.ZBDLTextLbl.Name = "ZBDLTextLbl";
            this.ZBDLTextLbl.Size = new System.Drawing.Size(120, 21);
            this.ZBDLTextLbl.TabIndex = 3;
            this.ZBDLTextLbl.Text = "dSkinTextBox2";
            this.ZBDLTextLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ZBDLLbl
            // 
            this.ZBDLLbl.AutoSize = false;
            this.ZBDLLbl.BackColor = System.Drawing.Color.Transparent;
            this.ZBDLLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ZBDLLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ZBDLLbl.Location = new System.Drawing.Point(105, 54);
            this.ZBDLLbl.Name = "ZBDLLbl";
            this.ZBDLLbl.Size = new System.Drawing.Size(77, 21);
            this.ZBDLLbl.TabIndex = 2;
            this.ZBDLLbl.Text = "项目大类编码：";
            this.ZBDLLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BSXMMCLblText
            // 
            this.BSXMMCLblText.AutoSize = false;
            this.BSXMMCLblText.BackColor = System.Drawing.Color.Transparent;
            this.BSXMMCLblText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BSXMMCLblText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BSXMMCLblText.Location = new System.Drawing.Point(128, 192);
            this.BSXMMCLblText.Name = "BSXMMCLblText";
            this.BSXMMCLblText.Size = new System.Drawing.Size(39, 21);
            this.BSXMMCLblText.TabIndex = 23;
            this.BSXMMCLblText.Text = "dSkinTextBox3";
            this.BSXMMCLblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BSXMMCLbl
            // 
            this.BSXMMCLbl.AutoSize = false;
            this.BSXMMCLbl.BackColor = System.Drawing.Color.Transparent;
            this.BSXMMCLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BSXMMCLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BSXMMCLbl.Location = new System.Drawing.Point(51, 192);
            this.BSXMMCLbl.Name = "BSXMMCLbl";
            this.BSXMMCLbl.Size = new System.Drawing.Size(77, 21);
            this.BSXMMCLbl.TabIndex = 22;
            this.BSXMMCLbl.Text = "项目名称：";
            this.BSXMMCLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BSTBDWLblText
            // 
            this.BSTBDWLblText.AutoSize = false;
            this.BSTBDWLblText.BackColor = System.Drawing.Color.Transparent;
            this.BSTBDWLblText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BSTBDWLblText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BSTBDWLblText.Location = new System.Drawing.Point(128, 92);
            this.BSTBDWLblText.Name = "BSTBDWLblText";
            this.BSTBDWLblText.Size = new System.Drawing.Size(39, 21);
            this.BSTBDWLblText.TabIndex = 17;
            this.BSTBDWLblText.Text = "dSkinTextbox";
            this.BSTBDWLblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BSTBDWLbl
            // 
            this.BSTBDWLbl.AutoSize = false;
            this.BSTBDWLbl.BackColor = System.Drawing.Color.Transparent;
            this.BSTBDWLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BSTBDWLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BSTBDWLbl.Location = new System.Drawing.Point(50, 92);
            this.BSTBDWLbl.Name = "BSTBDWLbl";
            this.BSTBDWLbl.Size = new System.Drawing.Size(77, 21);
            this.BSTBDWLbl.TabIndex = 14;
            this.BSTBDWLbl.Text = "投标单位：";
            this.BSTBDWLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BSBDMCLbl
            // 
            this.BSBDMCLbl.AutoSize = false;
            this.BSBDMCLbl.BackColor = System.Drawing.Color.Transparent;
            this.BSBDMCLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BSBDMCLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BSBDMCLbl.Location = new System.Drawing.Point(592, 142);
            this.BSBDMCLbl.Name = "BSBDMCLbl";
            this.BSBDMCLbl.Size = new System.Drawing.Size(77, 21);
            this.BSBDMCLbl.TabIndex = 12;
            this.BSBDMCLbl.Text = "标段名称：";
            this.BSBDMCLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BSJSDWLblText
            // 
            this.BSJSDWLblText.AutoSize = false;
            this.BSJSDWLblText.BackColor = System.Drawing.Color.Transparent;
            this.BSJSDWLblText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BSJSDWLblText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BSJSDWLblText.Location = new System.Drawing.Point(668, 92);
            this.BSJSDWLblText.Name = "BSJSDWLblText";
            this.BSJSDWLblText.Size = new System.Drawing.Size(47, 21);
            this.BSJSDWLblText.TabIndex = 15;
            this.BSJSDWLblText.Text = "招标机构";
            this.BSJSDWLblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BSJSDWLbl
            // 
            this.BSJSDWLbl.AutoSize = false;
            this.BSJSDWLbl.BackColor = System.Drawing.Color.Transparent;
            this.BSJSDWLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BSJSDWLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BSJSDWLbl.Location = new System.Drawing.Point(591, 92);
            this.BSJSDWLbl.Name = "BSJSDWLbl";
            this.BSJSDWLbl.Size = new System.Drawing.Size(77, 21);
            this.BSJSDWLbl.TabIndex = 16;
            this.BSJSDWLbl.Text = "招标机构：";
            this.BSJSDWLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BSSCSJLblText
            // 
            this.BSSCSJLblText.AutoSize = false;
            this.BSSCSJLblText.BackColor = System.Drawing.Color.Transparent;
            this.BSSCSJLblText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BSSCSJLblText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BSSCSJLblText.Location = new System.Drawing.Point(699, 242);
            this.BSSCSJLblText.Name = "BSSCSJLblText";
            this.BSSCSJLblText.Size = new System.Drawing.Size(56, 21);
            this.BSSCSJLblText.TabIndex = 19;
            this.BSSCSJLblText.Text = "招标机构";
            this.BSSCSJLblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BSSCSJLbl
            // 
            this.BSSCSJLbl.AutoSize = false;
            this.BSSCSJLbl.BackColor = System.Drawing.Color.Transparent;
            this.BSSCSJLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BSSCSJLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BSSCSJLbl.Location = new System.Drawing.Point(591, 242);
            this.BSSCSJLbl.Name = "BSSCSJLbl";
            this.BSSCSJLbl.Size = new System.Drawing.Size(106, 21);
            this.BSSCSJLbl.TabIndex = 20;
            this.BSSCSJLbl.Text = "生成工具：";
            this.BSSCSJLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BSJQTZMLblText
            // 
            this.BSJQTZMLblText.AutoSize = false;
            this.BSJQTZMLblText.BackColor = System.Drawing.Color.Transparent;
            this.BSJQTZMLblText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BSJQTZMLblText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BSJQTZMLblText.Location = new System.Drawing.Point(218, 292);
            this.BSJQTZMLblText.Name = "BSJQTZMLblText";
            this.BSJQTZMLblText.Size = new System.Drawing.Size(44, 21);
            this.BSJQTZMLblText.TabIndex = 27;
            this.BSJQTZMLblText.Text = "dSkinTextBox7";
            this.BSJQTZMLblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BSJQTZMLbl
            // 
            this.BSJQTZMLbl.AutoSize = false;
            this.BSJQTZMLbl.BackColor = System.Drawing.Color.Transparent;
            this.BSJQTZMLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BSJQTZMLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BSJQTZMLbl.Location = new System.Drawing.Point(50, 292);
            this.BSJQTZMLbl.Name = "BSJQTZMLbl";
            this.BSJQTZMLbl.Size = new System.Drawing.Size(164, 21);
            this.BSJQTZMLbl.TabIndex = 24;
            this.BSJQTZMLbl.Text = "加签专门：";
            this.BSJQTZMLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // QBResultBSJCNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.BSJCLeftTabCtr);
            this.Controls.Add(this.BSJCRightTabCtr);
            this.Name = "QBResultBSJCNew";
            this.SkinFile = null;
            this.Size = new System.Drawing.Size(1191, 626);
            this.Load += new System.EventHandler(this.QBResultBSJCNew_Load);
            this.BSJCLeftTabCtr.ResumeLayout(false);
            this.BSJCLeftTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BSJCTreeVeiw)).EndInit();
            this.BSJCRightTabCtr.ResumeLayout(false);
            this.WJJYTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WJJYGridList)).EndInit();
            this.CorrectTabPage.ResumeLayout(false);
            this.CorrectTabPage.PerformLayout();
            this.QDXXTabPage.ResumeLayout(false);
            this.QDXXTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QDXXGridList)).EndInit();
            this.BSXXTabPage.ResumeLayout(false);
            this.BSXXTabPage.PerformLayout();
            this.ABYHTabPage.ResumeLayout(false);
            this.panelABYH.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
