using DSkin.Forms;
using Alvorio.QB.QingBiaoHelper;
using EvteLio.AnBiaoOptimization.CheckControl;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace EvteLio.AnBiaoOptimization
{
    /// <summary>
    /// 暗标检查：用暗标插件检查所选文件，显示进度与各检查点的结果
    /// </summary>
    public class frmCheckNew : DSkinForm
    {
        /// <summary>
        /// 解析格式文件
        /// </summary>
        public string anbiaoformatPath;

        /// <summary>
        /// 检查的文件
        /// </summary>
        public string[] filePath;

        private DskinFormControlShow formShow = new DskinFormControlShow();

        private checkResult result;

        public frmCheckNew(Form owner)
        {
            this.Owner = owner;
            this.InitializeComponent();
        }

        private void frmCheckNew_Shown(object sender, EventArgs e)
        {
            this.result = new checkResult();
            this.result.TopLevel = false;
            this.result.anbiaoformatPath = this.anbiaoformatPath;
            this.result.setFilePaths(this.filePath);
            Thread thread = new Thread(this.CheckThread);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 检查线程：调用暗标插件检查，完成后列出结果
        /// </summary>
        private void CheckThread()
        {
            try
            {
                this.formShow.SetProgressBar(this.pbCheck, this.lblMsg, this.lblPercent, 10, "正在检查 " + this.filePath.Length + " 个文件……");
                Dictionary<string, string> checkListResult = this.result.RunCheck();
                if (checkListResult == null)
                {
                    this.formShow.SetProgressBar(this.pbCheck, this.lblMsg, this.lblPercent, 100, "暗标检查失败：暗标检查插件调用出错");
                    return;
                }
                this.formShow.SetProgressBar(this.pbCheck, this.lblMsg, this.lblPercent, 90, "正在整理检查结果……");
                this.Invoke(new MethodInvoker(this.ShowResult));
                this.formShow.SetProgressBar(this.pbCheck, this.lblMsg, this.lblPercent, 100, "检查完成");
            }
            catch (Exception ex)
            {
                Alvorio.ZTBIntelligentEvaluation.Common.Log.Write2LogFiles("暗标检查出错：" + ex.Message + Environment.NewLine + ex.StackTrace);
                if (!this.IsDisposed)
                {
                    this.formShow.SetProgressBar(this.pbCheck, this.lblMsg, this.lblPercent, 100, "暗标检查出错：" + ex.Message);
                }
            }
        }

        private void ShowResult()
        {
            //先列出检查点再放入面板：控件载入时已有检查点，不再重复检查
            this.result.ShowCheckPoints();
            this.panelResult.Controls.Add(this.result);
        }

        private void lblClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSplit = new DSkin.Controls.DSkinLabel();
            this.lblClose = new DSkin.Controls.DSkinLabel();
            this.pbCheck = new DSkin.Controls.DSkinProgressBar();
            this.lblPercent = new DSkin.Controls.DSkinLabel();
            this.lblMsg = new DSkin.Controls.DSkinLabel();
            this.panelResult = new DSkin.Controls.DSkinPanel();
            this.SuspendLayout();
            // 
            // lblSplit
            // 
            this.lblSplit.BackColor = System.Drawing.Color.FromArgb(223, 231, 234);
            this.lblSplit.Location = new System.Drawing.Point(15, 55);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new System.Drawing.Size(870, 1);
            // 
            // lblClose
            // 
            this.lblClose.BackgroundImage = global::EvteLio.AnBiaoOptimization.Properties.Resources.confimDialogClose;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Location = new System.Drawing.Point(868, 22);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(14, 14);
            this.lblClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblClose_MouseClick);
            // 
            // pbCheck
            // 
            this.pbCheck.Location = new System.Drawing.Point(20, 75);
            this.pbCheck.Name = "pbCheck";
            this.pbCheck.Size = new System.Drawing.Size(790, 18);
            // 
            // lblPercent
            // 
            this.lblPercent.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblPercent.Location = new System.Drawing.Point(820, 72);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(60, 24);
            this.lblPercent.Text = "0%";
            // 
            // lblMsg
            // 
            this.lblMsg.AutoEllipsis = true;
            this.lblMsg.AutoSize = false;
            this.lblMsg.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblMsg.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblMsg.Location = new System.Drawing.Point(20, 100);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(860, 24);
            this.lblMsg.Text = "准备检查……";
            // 
            // panelResult
            // 
            this.panelResult.BackColor = System.Drawing.Color.White;
            this.panelResult.Location = new System.Drawing.Point(15, 135);
            this.panelResult.Name = "panelResult";
            this.panelResult.Size = new System.Drawing.Size(870, 470);
            // 
            // frmCheckNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CanResize = false;
            this.CaptionColor = System.Drawing.Color.FromArgb(61, 146, 245);
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.CaptionOffset = new System.Drawing.Point(12, 12);
            this.ClientSize = new System.Drawing.Size(900, 620);
            this.Controls.Add(this.panelResult);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.lblPercent);
            this.Controls.Add(this.pbCheck);
            this.Controls.Add(this.lblSplit);
            this.Controls.Add(this.lblClose);
            this.DoubleClickMaximized = false;
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.Name = "frmCheckNew";
            this.ShadowColor = System.Drawing.Color.Gray;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowShadow = true;
            this.ShowSystemButtons = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "暗标检查";
            this.Shown += new System.EventHandler(this.frmCheckNew_Shown);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;

        private DSkin.Controls.DSkinLabel lblSplit;

        private DSkin.Controls.DSkinLabel lblClose;

        private DSkin.Controls.DSkinProgressBar pbCheck;

        private DSkin.Controls.DSkinLabel lblPercent;

        private DSkin.Controls.DSkinLabel lblMsg;

        private DSkin.Controls.DSkinPanel panelResult;
    }
}
