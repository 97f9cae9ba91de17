/*
 * Shows, in a fixed-size dialog, the check errors stored for one check type as rows of a grid. The
 * constructor builds the controls, styles the grid and picks the requirement text. When the form
 * first loads, it sets the caption and requirement label, reads errors for the stored type from
 * the database path supplied by the shared logic class, and binds them. The close label shuts the
 * dialog on a left click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteLio.AnBiaoOptimization.Bizlogic;
using Alvorio.QB.ZLGLEntity;
using Alvorio.QB.AnBiaoBizlogic;
using Alvorio.CommonUI.Forms;
using Alvorio.ZTBIntelligentEvaluation.Common;

namespace EvteLio.AnBiaoOptimization
{
    /// <summary>
    /// 校验错误信息列表
    /// </summary>
    public class frmCheckView : DSkin.Forms.DSkinForm
    {
        /// <summary>
        /// 错误信息类型
        /// </summary>
        private string checkType;
        /// <summary>
        /// 校验名称
        /// </summary>
        private string checkName;
        /// <summary>
        /// 校验要求
        /// </summary>
        private string checkRequirement;

        /// <summary>
        /// Holds the tooltip component so that Dispose releases it along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DSkin.Controls.DSkinLabel lblSplit;
        private DSkin.Controls.DSkinLabel lblClose;
        private DSkin.Controls.DSkinToolTip dSkinToolTip;
        private DSkin.Controls.DSkinPanel panelResult;
        private DSkin.Controls.DSkinGridList gridErrorList;
        private DSkin.Controls.DSkinLabel lblRequirement;

        /// <param name="type">校验类型</param>
        /// <param name="name">校验名称</param>
        /// <param name="remark">校验要求</param>
        public frmCheckView(string type,string name,string remark)
        {
            // This must run first, because SetGridStyle dereferences gridErrorList, which is null
            // until the controls are created here.
            InitializeComponent();

            this.SetGridStyle();

            // The type "checkPackage" gets a fixed two-line requirement and ignores remark, while
            // every other type shows remark as given. A null type throws here.
            if (type.Equals("checkPackage"))
                this.checkRequirement = "组织机构代码应以9或者7开头，并以-结尾" + System.Environment.NewLine +  "组织机构代码按代码规则验证应该正确";
            else
                this.checkRequirement = remark;

            // These fields are read only in the Load handler, which runs after the constructor
            // when the form is first shown.
            checkType = type;
            checkName = name;
        }
        /// <summary>
        /// 设置DataGridList样式
        /// </summary>
        private void SetGridStyle()
        {
            gridErrorList.InnerListBox.InnerScrollBar.Fillet = true;
            gridErrorList.InnerListBox.InnerScrollBar.ShowArrow = false;
            gridErrorList.InnerListBox.InnerScrollBar.BackColor = Color.Transparent;
            gridErrorList.InnerListBox.InnerScrollBar.Width = 8;
            gridErrorList.InnerListBox.InnerScrollBar.ScrollBarNormalColor = Color.FromArgb(232, 232, 236);
            gridErrorList.InnerListBox.InnerScrollBar.ScrollBarHoverColor = Color.FromArgb(72, 137, 254);
            gridErrorList.InnerListBox.InnerScrollBar.ScrollBarPressColor = Color.FromArgb(72, 137, 254);
            gridErrorList.HScrollBar.BackColor = Color.Transparent;
            gridErrorList.HScrollBar.ShowArrow = true;
            gridErrorList.HScrollBar.Height = 8;
            gridErrorList.HScrollBar.ScrollBarNormalColor = Color.FromArgb(232, 232, 236);
            gridErrorList.HScrollBar.ScrollBarHoverColor = Color.FromArgb(72, 137, 254);
            gridErrorList.HScrollBar.ScrollBarPressColor = Color.FromArgb(72, 137, 254);

            // A single-colour brush is shared by the normal, hover and pressed header states, so
            // the header keeps one colour whatever the mouse does.
            DSkin.Controls.DSkinLinearGradientBrush lbrush = new DSkin.Controls.DSkinLinearGradientBrush();
            lbrush.Colors.Add(new DSkin.Controls.BlendColor { Color = Color.FromArgb(244, 248, 255) });
            gridErrorList.ColumnHeaderBrush = lbrush;
            gridErrorList.ColumnHeaderHoverBrush = lbrush;
            gridErrorList.ColumnHeaderPressBrush = lbrush;
        }
        /// <summary>
        /// 加载错误信息列表
        /// </summary>
        private void frmCheckView_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = checkName;
                lblRequirement.Text = @"校验要求：" + checkRequirement;

                // The path and the error list are fetched again on every load, so the grid
                // reflects what the database holds when the dialog opens.
                string dbPath = new Bizlogic.Common().GetNewDBPath();

                List<CheckPointError> listError = new DBOperate(dbPath).GetErrorInfo(checkType);

                this.BindGrid(listError);
            }
            catch (Exception ex)
            {
                // On any failure the message and stack trace are logged and a dialog is shown,
                // leaving the grid without data.
                Log.Write2LogFiles("加载错误列表异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
                new MessageForm("导出错误列表异常", 2).ShowDialog(this);
            }
        }

        /// <summary>
        /// 绑定列表结果
        /// </summary>
        private void BindGrid(List<CheckPointError> listError)
        {
            // Columns are cleared before they are added, so binding more than once does not
            // duplicate them. Each width is a fraction of the grid width; with the designer width
            // of 1076, 0.1 gives 108, 0.2 gives 215 and 0.3 gives 323.
            gridErrorList.Columns.Clear();
            gridErrorList.Columns.Add(new DSkin.Controls.DSkinGridListColumn { Name = "行号", Width = Convert.ToInt32(gridErrorList.Width * 0.1), DataPropertyName = "ErrorParagraph" });
            gridErrorList.Columns.Add(new DSkin.Controls.DSkinGridListColumn { Name = "文档", Width = Convert.ToInt32(gridErrorList.Width * 0.1), DataPropertyName = "DocName" });
            gridErrorList.Columns.Add(new DSkin.Controls.DSkinGridListColumn { Name = "子句号", Width = Convert.ToInt32(gridErrorList.Width * 0.1), DataPropertyName = "ErrorRun" });
            gridErrorList.Columns.Add(new DSkin.Controls.DSkinGridListColumn { Name = "章节号", Width = Convert.ToInt32(gridErrorList.Width * 0.2), DataPropertyName = "SectionIndex" });
            gridErrorList.Columns.Add(new DSkin.Controls.DSkinGridListColumn { Name = "具体信息错误项", Width = Convert.ToInt32(gridErrorList.Width * 0.1), DataPropertyName = "CheckPointName" });
            gridErrorList.Columns.Add(new DSkin.Controls.DSkinGridListColumn { Name = "具体信息错误值", Width = Convert.ToInt32(gridErrorList.Width * 0.1), DataPropertyName = "ErrorSummary" });
            gridErrorList.Columns.Add(new DSkin.Controls.DSkinGridListColumn { Name = "错误原因", Width = Convert.ToInt32(gridErrorList.Width * 0.3), DataPropertyName = "ErrorSummaryDetail" });
            gridErrorList.Columns.Add(new DSkin.Controls.DSkinGridListColumn { Name = "错误修改建议", Width = Convert.ToInt32(gridErrorList.Width * 0.3), DataPropertyName = "CheckPointRequirement" });

            // Rows exist only after DataSource is set. Every non-null cell then gets its text as a
            // tooltip, so the full value can be read on hover.
            gridErrorList.DataSource = listError;
            foreach (DSkin.Controls.DSkinGridListRow row in gridErrorList.Rows)
            {
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    if (row.Cells[i].Value != null)
                        row.Cells[i].CellControl.ToolTip = row.Cells[i].Value.ToString();
                }
            }
        }
        /// <summary>
        /// 关闭校验错误窗体
        /// </summary>
        private void lblClose_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button closes the dialog, and other buttons are ignored.
            if (e.Button == MouseButtons.Left)
                this.Close();
        }

        /// <summary>
        /// Disposes the designer container, and with it the tooltip, only when called from
        /// Dispose() rather than from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls at fixed pixel positions with resizing turned off, and attaches
        /// the Load and close-click handlers that drive the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCheckView));
            this.lblSplit = new DSkin.Controls.DSkinLabel();
            this.lblClose = new DSkin.Controls.DSkinLabel();
            this.dSkinToolTip = new DSkin.Controls.DSkinToolTip(this.components);
            this.panelResult = new DSkin.Controls.DSkinPanel();
            this.gridErrorList = new DSkin.Controls.DSkinGridList();
            this.lblRequirement = new DSkin.Controls.DSkinLabel();
            this.panelResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridErrorList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSplit
            // 
            this.lblSplit.BackColor = System.Drawing.Color.FromArgb(223, 231, 234);
            this.lblSplit.Location = new System.Drawing.Point(15, 55);
            this.lblSplit.Margin = new System.Windows.Forms.Padding(0);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new System.Drawing.Size(1075, 1);
            this.lblSplit.TabIndex = 73;
            // 
            // lblClose
            // 
            this.lblClose.BackgroundImage = global::EvteLio.AnBiaoOptimization.Properties.Resources.confimDialogClose;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Location = new System.Drawing.Point(1069, 22);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(14, 14);
            this.lblClose.TabIndex = 72;
            this.lblClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblClose_MouseClick);
            // 
            // dSkinToolTip
            // 
            this.dSkinToolTip.AutoPopDelay = 5000;
            this.dSkinToolTip.InitialDelay = 500;
            this.dSkinToolTip.OwnerDraw = true;
            this.dSkinToolTip.ReshowDelay = 800;
            this.dSkinToolTip.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // panelResult
            // 
            this.panelResult.BackColor = System.Drawing.Color.Transparent;
            this.panelResult.Controls.Add(this.gridErrorList);
            this.panelResult.Controls.Add(this.lblRequirement);
            this.panelResult.Location = new System.Drawing.Point(0, 56);
            this.panelResult.Name = "panelResult";
            this.panelResult.RightBottom = ((System.Drawing.Image)(resources.GetObject("panelResult.RightBottom")));
            this.panelResult.Size = new System.Drawing.Size(1104, 637);
            this.panelResult.TabIndex = 74;
            // 
            // gridErrorList
            // 
            this.gridErrorList.AllowDrop = true;
            this.gridErrorList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.gridErrorList.BackPageButton.BaseColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.gridErrorList.BackPageButton.ButtonBorderColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridErrorList.BackPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridErrorList.BackPageButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridErrorList.BackPageButton.HoverColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridErrorList.BackPageButton.IsPureColor = true;
            this.gridErrorList.BackPageButton.Location = new System.Drawing.Point(920, 4);
            this.gridErrorList.BackPageButton.Name = "BackPageButton";
            this.gridErrorList.BackPageButton.PressColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.gridErrorList.BackPageButton.Radius = 0;
            this.gridErrorList.BackPageButton.Size = new System.Drawing.Size(50, 24);
            this.gridErrorList.BackPageButton.Text = "Back";
            this.gridErrorList.BackPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gridErrorList.BackPageButton.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.gridErrorList.Borders.AllColor = System.Drawing.Color.Transparent;
            this.gridErrorList.Borders.BottomColor = System.Drawing.Color.Transparent;
            this.gridErrorList.Borders.LeftColor = System.Drawing.Color.Transparent;
            this.gridErrorList.Borders.RightColor = System.Drawing.Color.Transparent;
            this.gridErrorList.Borders.TopColor = System.Drawing.Color.Transparent;
            this.gridErrorList.ColumnHeight = 40;
            this.gridErrorList.DoubleItemsBackColor = System.Drawing.Color.Empty;
            this.gridErrorList.EnabledOrder = false;
            this.gridErrorList.EnablePage = false;
            this.gridErrorList.FirstPageButton.BaseColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.gridErrorList.FirstPageButton.ButtonBorderColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridErrorList.FirstPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridErrorList.FirstPageButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridErrorList.FirstPageButton.HoverColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridErrorList.FirstPageButton.IsPureColor = true;
            this.gridErrorList.FirstPageButton.Location = new System.Drawing.Point(872, 4);
            this.gridErrorList.FirstPageButton.Name = "FirstPageButton";
            this.gridErrorList.FirstPageButton.PressColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.gridErrorList.FirstPageButton.Radius = 0;
            this.gridErrorList.FirstPageButton.Size = new System.Drawing.Size(44, 24);
            this.gridErrorList.FirstPageButton.Text = "First";
            this.gridErrorList.FirstPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gridErrorList.FirstPageButton.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.gridErrorList.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridErrorList.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.gridErrorList.GoPageButton.BaseColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.gridErrorList.GoPageButton.ButtonBorderColor = System.Drawing.Color.FromArgb(30, 0, 0, 0);
            this.gridErrorList.GoPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridErrorList.GoPageButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridErrorList.GoPageButton.HoverColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridErrorList.GoPageButton.IsPureColor = true;
            this.gridErrorList.GoPageButton.Location = new System.Drawing.Point(290, 4);
            this.gridErrorList.GoPageButton.Name = "GoPageButton";
            this.gridErrorList.GoPageButton.PressColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.gridErrorList.GoPageButton.Radius = 0;
            this.gridErrorList.GoPageButton.Size = new System.Drawing.Size(44, 24);
            this.gridErrorList.GoPageButton.Text = "Go";
            this.gridErrorList.GoPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gridErrorList.GoPageButton.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.gridErrorList.GridLineColor = System.Drawing.Color.Transparent;
            this.gridErrorList.GridLineShowMode = DSkin.Controls.GridLineShowModes.None;
            this.gridErrorList.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.gridErrorList.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.gridErrorList.HoverItemsBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.gridErrorList.HScrollBar.AutoSize = false;
            this.gridErrorList.HScrollBar.Fillet = true;
            this.gridErrorList.HScrollBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridErrorList.HScrollBar.Location = new System.Drawing.Point(0, 56);
            this.gridErrorList.HScrollBar.Name = "";
            this.gridErrorList.HScrollBar.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.gridErrorList.HScrollBar.ScrollBarPartitionWidth = new System.Windows.Forms.Padding(5);
            this.gridErrorList.HScrollBar.Size = new System.Drawing.Size(1076, 12);
            this.gridErrorList.HScrollBar.Visible = false;
            this.gridErrorList.LastPageButton.BaseColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.gridErrorList.LastPageButton.ButtonBorderColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridErrorList.LastPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridErrorList.LastPageButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridErrorList.LastPageButton.HoverColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridErrorList.LastPageButton.IsPureColor = true;
            this.gridErrorList.LastPageButton.Location = new System.Drawing.Point(1028, 4);
            this.gridErrorList.LastPageButton.Name = "LastPageButton";
            this.gridErrorList.LastPageButton.PressColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.gridErrorList.LastPageButton.Radius = 0;
            this.gridErrorList.LastPageButton.Size = new System.Drawing.Size(44, 24);
            this.gridErrorList.LastPageButton.Text = "Last";
            this.gridErrorList.LastPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gridErrorList.LastPageButton.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.gridErrorList.Location = new System.Drawing.Point(17, 41);
            this.gridErrorList.Margin = new System.Windows.Forms.Padding(0);
            this.gridErrorList.Name = "gridErrorList";
            this.gridErrorList.NextPageButton.BaseColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.gridErrorList.NextPageButton.ButtonBorderColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridErrorList.NextPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridErrorList.NextPageButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridErrorList.NextPageButton.HoverColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.gridErrorList.NextPageButton.IsPureColor = true;
            this.gridErrorList.NextPageButton.Location = new System.Drawing.Point(974, 4);
            this.gridErrorList.NextPageButton.Name = "NextPageButton";
            this.gridErrorList.NextPageButton.PressColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.gridErrorList.NextPageButton.Radius = 0;
            this.gridErrorList.NextPageButton.Size = new System.Drawing.Size(50, 24);
            this.gridErrorList.NextPageButton.Text = "Next";
            this.gridErrorList.NextPageButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gridErrorList.NextPageButton.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.gridErrorList.RowHeight = 40;
            this.gridErrorList.SelectedItem = null;
            this.gridErrorList.SelectedItemsBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.gridErrorList.SingleItemsBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.gridErrorList.Size = new System.Drawing.Size(1076, 587);
            this.gridErrorList.TabIndex = 4;
            this.gridErrorList.VScrollBar.AutoSize = false;
            this.gridErrorList.VScrollBar.BitmapCache = true;
            this.gridErrorList.VScrollBar.Fillet = true;
            this.gridErrorList.VScrollBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridErrorList.VScrollBar.LargeChange = 1000;
            this.gridErrorList.VScrollBar.Location = new System.Drawing.Point(1063, 1);
            this.gridErrorList.VScrollBar.Margin = new System.Windows.Forms.Padding(1);
            this.gridErrorList.VScrollBar.Maximum = 10000;
            this.gridErrorList.VScrollBar.Name = "";
            this.gridErrorList.VScrollBar.ScrollBarPartitionWidth = new System.Windows.Forms.Padding(5);
            this.gridErrorList.VScrollBar.Size = new System.Drawing.Size(12, 544);
            this.gridErrorList.VScrollBar.SmallChange = 500;
            this.gridErrorList.VScrollBar.Visible = false;
            // 
            // lblRequirement
            // 
            this.lblRequirement.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRequirement.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblRequirement.Location = new System.Drawing.Point(20, 13);
            this.lblRequirement.Name = "lblRequirement";
            this.lblRequirement.Size = new System.Drawing.Size(2, 20);
            this.lblRequirement.TabIndex = 88;
            // 
            // frmCheckView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CanResize = false;
            this.CaptionColor = System.Drawing.Color.FromArgb(61, 146, 245);
            this.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.CaptionOffset = new System.Drawing.Point(12, 12);
            this.ClientSize = new System.Drawing.Size(1105, 700);
            this.Controls.Add(this.panelResult);
            this.Controls.Add(this.lblSplit);
            this.Controls.Add(this.lblClose);
            this.DoubleClickMaximized = false;
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.ForeColor = System.Drawing.Color.FromArgb(63, 150, 252);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCheckView";
            this.ShadowColor = System.Drawing.Color.Gray;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowShadow = true;
            this.ShowSystemButtons = false;
            this.Text = "政府采购系统-安标整理优化3.0";
            this.Load += new System.EventHandler(this.frmCheckView_Load);
            this.panelResult.ResumeLayout(false);
            this.panelResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridErrorList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
