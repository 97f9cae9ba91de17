/*
 * Shows a progress window while a bid-list check runs on a worker thread, then reports the
 * outcome. The constructor stores the file paths, area code, parent forms and source flag. When
 * the window is shown, those values and the progress controls go to a MyThread instance whose
 * Calculate method runs on a separate STA thread, while the UI thread pumps messages until it
 * ends. On success, GetQBResult totals error counts from the shared GlobalQingBiao.gDate data, and
 * a follow-up dialog is opened; on failure a message is shown and the window closes. The close
 * button aborts a running worker and calls GlobalQingBiao.InitQB.
 */
using DSkin.Forms;
using TalmeLia.QingBiao.Control.Common;
using Alvorio.CommonUI.Forms;
using Alvorio.QB;
using Alvorio.QB.QingBiaoCommon;
using Alvorio.QB.QingBiaoModel;
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace TalmeLia.QingBiao.Control.App
{
    public class QingBiaoProcess : DSkinForm
    {
        /// <summary>
        /// Set only by the parameterized constructor and passed unchanged to MyThread in the Shown
        /// handler; the parameterless constructor leaves them null.
        /// </summary>
        private string _tbFilePath;
        private string _zbFilePath;
        private string _kzjFilePath;
        private DSkinForm _showForm;
        private DSkinForm _baseForm;
        private string _qbFrom;
        /// <summary>
        /// Rebuilt by GetQBResult; a value above zero makes QingBiaoChecked open with mode 2,
        /// otherwise mode 1.
        /// </summary>
        private int errCnt = 0;
        /// <summary>
        /// Kept as a field so the close button can abort the worker while it is still running.
        /// </summary>
        private Thread thread;
        private string _areaCode;

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public QingBiaoProcess()
        {
            InitializeComponent();
        }

        /// <summary>
        /// QingBiaoProcess构造函数
        /// </summary>
        /// <param name="tbFilePath">xml投标清单文件路径</param>
        /// <param name="zbFilePath">xml招标清单文件路径</param>
        public QingBiaoProcess(string tbFilePath, string zbFilePath,string areaCode, DSkinForm showForm, DSkinForm baseForm, string qbFrom = "1",string kzjFilePath = null)
        {
            InitializeComponent();
            this._tbFilePath = tbFilePath;
            this._zbFilePath = zbFilePath;
            this._kzjFilePath = kzjFilePath;
            this._showForm = showForm;
            this._baseForm = baseForm;
            this._qbFrom = qbFrom;
            this._areaCode = areaCode;
            // Overrides the designer defaults: the progress group becomes visible and the finished
            // text, in-progress text and no-network picture are hidden.
            QBCheckSkinLabel.Visible = true;        //wait
            QBCheckProgressBar.Visible = true;      //进度条
            QBCheckPercentLabel.Visible = true;     //%
            lblInfo1.Visible = false;               //清标检查已完成
            lblInfo2.Visible = false;               //清标检查正在进行中。
            picNoNet.Visible = false;               //无网络
            QBPBox.Visible = true;                  //清标图片
        }
        #endregion

        #region 窗体事件

        /// <summary>
        /// 窗体载入的时候触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QingBiaoProcess_Shown(object sender, EventArgs e)
        {
            MyThread myThread = null;
            bool isOK = false;
            bool isAlive = true;

            // 初始化一个线程去计算清标
            myThread = new MyThread(this._tbFilePath, this._zbFilePath, this._areaCode, this._showForm, this, this._baseForm, QBCheckProgressBar, QBCheckSkinLabel, QBCheckPercentLabel, _kzjFilePath, _qbFrom);
            this.thread = new Thread(myThread.Calculate);
            // The apartment state must be set before Start, because it cannot be changed once the
            // thread is running.
            this.thread.SetApartmentState(ApartmentState.STA);
            this.thread.Start();

            // 线程运行期间刷新界面
            while (isAlive)
            {
                // Polls until the worker ends; DoEvents keeps the window painting and handling
                // clicks, including the close button, during the wait.
                isAlive = this.thread.IsAlive;
                Application.DoEvents();
            }
            this.thread.Interrupt();
            this.thread.Abort();
            // Read only after the loop, once the worker has stopped.
            isOK = myThread.result;

            if (isOK)
            {
                // Runs before the dialog choice below, which depends on errCnt.
                GetQBResult();
                this.Hide();
                // qbFrom defaults to "1"; any other value opens QingBiaoResult for the 标书检查 page
                // instead of the error summary.
                if (_qbFrom == "1")
                {
                    QingBiaoChecked qingBiaoChecked;
                    if (errCnt > 0)
                    {
                         qingBiaoChecked = new QingBiaoChecked(2, errCnt, _baseForm);
                    }
                    else
                    {
                         qingBiaoChecked = new QingBiaoChecked(1, errCnt, _baseForm);
                    }
                    qingBiaoChecked.ShowDialog(_baseForm);
                }
                else
                {
                    QingBiaoResult qingBiaoResult = new QingBiaoResult(MyEnum.FromPage.标书检查, _baseForm, 1);
                    qingBiaoResult.ShowDialog(_baseForm);
                }
            }
            else
            {
                // On failure no error count is taken; only the message is shown before this form
                // closes.
                MessageForm messageForm = new MessageForm("清标过程出现问题!", 2);

                messageForm.ShowDialog();
                this.Close();
            }
            
        }



        #endregion

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblClose_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click acts; other buttons leave the check running.
            if (e.Button == MouseButtons.Left)
            {
                // 当用户点击左键关闭按钮的时候，直接将用户的线程杀掉，防止线程泄露出去
                if (this.thread != null)
                {
                    if (this.thread.IsAlive)
                    {
                        this.thread.Abort();
                    }
                }
                // Called whether or not a worker was running, before this form closes.
                GlobalQingBiao.InitQB();
                this.Close();
            }
        }


        /// <summary>
        /// 统计清标检查的错误数量
        /// </summary>
        public void GetQBResult()
        {
            // Starts from zero each call, so repeated calls do not add up; IsNewQb selects which
            // set of result lists is counted.
            errCnt = 0;
            //新清标报告专门的检查错误
            if (GlobalQingBiao.gPro.IsNewQb)
            {
                //各检查项（DicQDDataErrors 的键为检查项名称）的错误
                errCnt += ((QingBiao_Date)GlobalQingBiao.gDate).DicQDDataErrors.Values.Sum(l => l.Count);
                // The != 0 guards leave the total unchanged, since adding an empty list's count
                // adds zero.
                if (((QingBiao_Date)GlobalQingBiao.gDate).listQDTBQingDan.Count != 0)
                {
                    errCnt += ((QingBiao_Date)GlobalQingBiao.gDate).listQDTBQingDan.Count;
                }
                if (((QingBiao_Date)GlobalQingBiao.gDate).listQDCsXmQingDan.Count != 0)
                {
                    errCnt += ((QingBiao_Date)GlobalQingBiao.gDate).listQDCsXmQingDan.Count;
                }
            }
            else
            {
                // Older report path: seven separate result lists, each adding its Count.
                if (((QingBiao_Date)GlobalQingBiao.gDate).listQingDanAccordCheck.Count != 0)
                {
                    errCnt += ((QingBiao_Date)GlobalQingBiao.gDate).listQingDanAccordCheck.Count;
                }
                if (((QingBiao_Date)GlobalQingBiao.gDate).listQingDanItem.Count != 0)
                {
                    errCnt += ((QingBiao_Date)GlobalQingBiao.gDate).listQingDanItem.Count;
                }
                if (((QingBiao_Date)GlobalQingBiao.gDate).listMeasureAccordCheck.Count != 0)
                {
                    errCnt += ((QingBiao_Date)GlobalQingBiao.gDate).listMeasureAccordCheck.Count;
                }
                if (((QingBiao_Date)GlobalQingBiao.gDate).listOtherAccordCheck.Count != 0)
                {
                    errCnt += ((QingBiao_Date)GlobalQingBiao.gDate).listOtherAccordCheck.Count;
                }
                if (((QingBiao_Date)GlobalQingBiao.gDate).listQuFeiCheck.Count != 0)
                {
                    errCnt += ((QingBiao_Date)GlobalQingBiao.gDate).listQuFeiCheck.Count;
                }
                //数学检验错误
                if (((QingBiao_Date)GlobalQingBiao.gDate).listMathErrors.Count != 0)
                {
                    errCnt += ((QingBiao_Date)GlobalQingBiao.gDate).listMathErrors.Count;
                }
                if (((QingBiao_Date)GlobalQingBiao.gDate).listMeasuresXMCheck.Count != 0)
                {
                    errCnt += ((QingBiao_Date)GlobalQingBiao.gDate).listMeasuresXMCheck.Count;
                }
            }
        }

        #region 私有方法

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the explicit Dispose(true) path releases components; the base class handles the
            // rest in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.QBCheckProgressBar = new DSkin.Controls.DSkinProgressBar();
            this.QBCheckSkinLabel = new DSkin.Controls.DSkinLabel();
            this.QBCheckPercentLabel = new DSkin.Controls.DSkinLabel();
            this.lblClose = new DSkin.Controls.DSkinLabel();
            this.lblSplit = new DSkin.Controls.DSkinLabel();
            this.QBPBox = new DSkin.Controls.DSkinPictureBox();
            this.lblInfo1 = new DSkin.Controls.DSkinLabel();
            this.lblInfo2 = new DSkin.Controls.DSkinLabel();
            this.picNoNet = new DSkin.Controls.DSkinPictureBox();
            this.SuspendLayout();
            // 
            // QBCheckProgressBar
            // 
            this.QBCheckProgressBar.AutoSize = false;
            this.QBCheckProgressBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(224)))), ((int)(((byte)(240)))));
            this.QBCheckProgressBar.DuiBackgroundRender.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(224)))), ((int)(((byte)(240)))));
            this.QBCheckProgressBar.DuiBackgroundRender.Radius = 10;
            this.QBCheckProgressBar.DuiBackgroundRender.RenderBorders = true;
            this.QBCheckProgressBar.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.QBCheckProgressBar.ForeColor = System.Drawing.Color.White;
            this.QBCheckProgressBar.ForeColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(148)))), ((int)(((byte)(252))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(196)))), ((int)(((byte)(245)))))};
            this.QBCheckProgressBar.ForeColorsAngle = 180F;
            this.QBCheckProgressBar.Location = new System.Drawing.Point(118, 188);
            this.QBCheckProgressBar.Name = "QBCheckProgressBar";
            this.QBCheckProgressBar.Size = new System.Drawing.Size(540, 14);
            this.QBCheckProgressBar.TabIndex = 0;
            this.QBCheckProgressBar.Text = "清标检查中，请耐心等待！";
            this.QBCheckProgressBar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.QBCheckProgressBar.TextEffect = DSkin.DirectUI.TextEffects.Glow;
            this.QBCheckProgressBar.Visible = false;
            // 
            // QBCheckSkinLabel
            // 
            this.QBCheckSkinLabel.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.QBCheckSkinLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.QBCheckSkinLabel.Location = new System.Drawing.Point(121, 160);
            this.QBCheckSkinLabel.Name = "QBCheckSkinLabel";
            this.QBCheckSkinLabel.Size = new System.Drawing.Size(63, 21);
            this.QBCheckSkinLabel.TabIndex = 1;
            this.QBCheckSkinLabel.Text = "wait...";
            this.QBCheckSkinLabel.Visible = false;
            // 
            // QBCheckPercentLabel
            // 
            this.QBCheckPercentLabel.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.QBCheckPercentLabel.Location = new System.Drawing.Point(671, 184);
            this.QBCheckPercentLabel.Name = "QBCheckPercentLabel";
            this.QBCheckPercentLabel.Size = new System.Drawing.Size(27, 21);
            this.QBCheckPercentLabel.TabIndex = 2;
            this.QBCheckPercentLabel.Text = "30%";
            this.QBCheckPercentLabel.Visible = false;
            // 
            // lblClose
            // 
            this.lblClose.BackgroundImage = global::TalmeLia.QingBiao.Control.Properties.Resources.confimDialogClose;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Location = new System.Drawing.Point(747, 26);
            this.lblClose.Margin = new System.Windows.Forms.Padding(0);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(14, 14);
            this.lblClose.TabIndex = 70;
            this.lblClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblClose_MouseClick);
            // 
            // lblSplit
            // 
            this.lblSplit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(231)))), ((int)(((byte)(243)))));
            this.lblSplit.Location = new System.Drawing.Point(26, 53);
            this.lblSplit.Margin = new System.Windows.Forms.Padding(0);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new System.Drawing.Size(745, 1);
            this.lblSplit.TabIndex = 71;
            // 
            // QBPBox
            // 
            this.QBPBox.BackgroundImage = global::TalmeLia.QingBiao.Control.Properties.Resources.QB;
            this.QBPBox.Image = null;
            this.QBPBox.Images = null;
            this.QBPBox.Location = new System.Drawing.Point(44, 163);
            this.QBPBox.Name = "QBPBox";
            this.QBPBox.Size = new System.Drawing.Size(58, 52);
            this.QBPBox.TabIndex = 73;
            this.QBPBox.Text = "dSkinPictureBox1";
            this.QBPBox.Visible = false;
            // 
            // lblInfo1
            // 
            this.lblInfo1.Font = new System.Drawing.Font("宋体", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.lblInfo1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(146)))), ((int)(((byte)(245)))));
            this.lblInfo1.Location = new System.Drawing.Point(319, 327);
            this.lblInfo1.Margin = new System.Windows.Forms.Padding(0);
            this.lblInfo1.Name = "lblInfo1";
            this.lblInfo1.Size = new System.Drawing.Size(166, 32);
            this.lblInfo1.TabIndex = 75;
            this.lblInfo1.Text = "清标检查已完成！";
            // 
            // lblInfo2
            // 
            this.lblInfo2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.lblInfo2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblInfo2.Location = new System.Drawing.Point(336, 365);
            this.lblInfo2.Margin = new System.Windows.Forms.Padding(0);
            this.lblInfo2.Name = "lblInfo2";
            this.lblInfo2.Size = new System.Drawing.Size(136, 27);
            this.lblInfo2.TabIndex = 76;
            this.lblInfo2.Text = "清标检查正在进行中。";
            // 
            // picNoNet
            // 
            this.picNoNet.BackgroundImage = global::TalmeLia.QingBiao.Control.Properties.Resources.noNetWork;
            this.picNoNet.Image = null;
            this.picNoNet.Images = null;
            this.picNoNet.Location = new System.Drawing.Point(243, 55);
            this.picNoNet.Margin = new System.Windows.Forms.Padding(0);
            this.picNoNet.Name = "picNoNet";
            this.picNoNet.Size = new System.Drawing.Size(311, 289);
            this.picNoNet.TabIndex = 74;
            // 
            // QingBiaoProcess
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::TalmeLia.QingBiao.Control.Properties.Resources.qbcheckbg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CanResize = false;
            this.CaptionColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(146)))), ((int)(((byte)(245)))));
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.CaptionHeight = 50;
            this.CaptionOffset = new System.Drawing.Point(16, 13);
            this.ClientSize = new System.Drawing.Size(797, 426);
            this.Controls.Add(this.lblInfo1);
            this.Controls.Add(this.lblInfo2);
            this.Controls.Add(this.picNoNet);
            this.Controls.Add(this.QBPBox);
            this.Controls.Add(this.lblSplit);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.QBCheckPercentLabel);
            this.Controls.Add(this.QBCheckSkinLabel);
            this.Controls.Add(this.QBCheckProgressBar);
            this.DoubleClickMaximized = false;
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(150)))), ((int)(((byte)(252)))));
            this.Name = "QingBiaoProcess";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.ShowInTaskbar = false;
            this.ShowSystemButtons = false;
            this.Text = "清标检查";
            this.Shown += new System.EventHandler(this.QingBiaoProcess_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DSkin.Controls.DSkinProgressBar QBCheckProgressBar;
        private DSkin.Controls.DSkinLabel QBCheckSkinLabel;
        private DSkin.Controls.DSkinLabel QBCheckPercentLabel;
        private DSkin.Controls.DSkinLabel lblClose;
        private DSkin.Controls.DSkinLabel lblSplit;
        private DSkin.Controls.DSkinPictureBox QBPBox;
        /// <summary>
        /// Public, unlike the other controls, so code outside this class can reach these two
        /// labels.
        /// </summary>
        public DSkin.Controls.DSkinLabel lblInfo1;
        public DSkin.Controls.DSkinLabel lblInfo2;
        private DSkin.Controls.DSkinPictureBox picNoNet;
        #endregion
    }
}
