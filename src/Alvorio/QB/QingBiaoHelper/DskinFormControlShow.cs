/*
 * Moves UI updates made from worker threads onto the thread that owns the DSkin and WinForms
 * controls. Each public method builds a delegate that points back to itself. If the control it
 * checks reports InvokeRequired, the method calls Invoke with the same arguments so it runs again
 * on the owning thread; otherwise it changes the controls directly. When that checked control is
 * null the call does nothing. The class keeps no state, so callers must pass in every control, and
 * most of the update methods end with Application.DoEvents so the changes are painted before
 * control returns.
 */
using DSkin.Controls;
using Alvorio.QB.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alvorio.QB.QingBiaoHelper
{
    public class DskinFormControlShow
    {
        /// <summary>
        /// 消息提示框
        /// </summary>
        public void SetMessageForm(DSkin.Forms.DSkinForm baseForm, string msg)
        {
            // The delegate re-enters this same method, so the Invoke below repeats the null check
            // and the thread check on the UI thread, where InvokeRequired is false and the dialog
            // branch runs.
            SetMessageFormCallBack callback = new SetMessageFormCallBack(SetMessageForm);
            if (baseForm != null)
            {
                if (baseForm.InvokeRequired)
                {
                    // Invoke is synchronous, so the worker thread stays blocked until the user
                    // closes the modal dialog opened by the re-entered call.
                    baseForm.Invoke(callback, new object[] { baseForm, msg });
                }
                else
                {
                    Alvorio.CommonUI.Forms.MessageForm f = new Alvorio.CommonUI.Forms.MessageForm(msg, 2);
                    // Passing baseForm as owner keeps the message dialog modal to that form and
                    // centred over it rather than ownerless.
                    f.ShowDialog(baseForm);
                    return;
                }
            }
        }
        /// <summary>
        /// The signature must match SetMessageForm exactly, or the constructor call at the top of
        /// the method will not compile.
        /// </summary>
        delegate void SetMessageFormCallBack(DSkin.Forms.DSkinForm baseForm, string text);

        /// <summary>
        /// 设置进度条进度
        /// </summary>
        /// <param name="bar">进度条</param>
        /// <param name="progressValue">进度</param>
        public void SetProgressBar(DSkinProgressBar bar, DSkinLabel msgLb, DSkinLabel percentLb, int progressValue, string progressInfo)
        {
            if (bar != null)
            {
                if (bar.InvokeRequired)
                {
                    DskinFormControlShow.ProgressBar d = new DskinFormControlShow.ProgressBar(SetProgressBar);
                    // All five arguments are forwarded in declaration order, because Invoke binds
                    // the object array to the delegate's parameters by position.
                    bar.Invoke(d, new object[] { bar, msgLb, percentLb, progressValue, progressInfo });
                    return;
                }
                else
                {
                    // Only bar is null-checked, so msgLb and percentLb must be non-null whenever
                    // bar is non-null.
                    bar.Value = progressValue;
                    msgLb.Text = progressInfo;
                    // For example, progressValue 42 shows "42%". The number is not clamped, so the
                    // label shows whatever the caller passed.
                    percentLb.Text = $"{progressValue.ToString()}%";
                    // DoEvents also dispatches any queued input, so the form's own event handlers
                    // can run before this method returns.
                    Application.DoEvents();// 执行此语句，进度条会同步显示进度值
                }
            }
        }
        public delegate void ProgressBar(DSkinProgressBar bar, DSkinLabel msgLb, DSkinLabel percentLb, int progressValue, string progressInfo);

        /// <summary>
        /// 设置更新界面内容
        /// </summary>
        /// <param name="pboxFinished">完成图片</param>
        /// <param name="pboxDowning">下载图片</param>
        /// <param name="pboxNew">新建图片</param>
        /// <param name="btnNoBG">取消下载按钮</param>
        /// <param name="btnBG">挂后台下载按钮</param>
        /// <param name="pbarDown">下载进度条</param>
        /// <param name="lblPercent">下载百分比进度</param>
        public void SetUpdateForm(DSkinPictureBox pboxFinished, DSkinPictureBox pboxDowning, DSkinPictureBox pboxNew, DSkinButton btnNoBG, DSkinButton btnBG, DSkinProgressBar pbarDown, DSkinLabel lblPercent, DSkinLabel lblShow, System.Windows.Forms.Label lblUpdatePic, int status, string lastVersion = "")
        {
            UpdateForm callback = new DskinFormControlShow.UpdateForm(SetUpdateForm);
            if (pboxFinished != null)
            {
                // Only pboxFinished is tested for the thread and for null; the code treats every
                // other control passed in as belonging to the same form and assumes none of them
                // is null.
                if (pboxFinished.InvokeRequired)
                {
                    pboxFinished.Invoke(callback, new object[] { pboxFinished, pboxDowning, pboxNew, btnNoBG, btnBG, pbarDown, lblPercent, lblShow, lblUpdatePic, status, lastVersion });
                    return;
                }
                else
                {
                    // Each status starts from the same baseline: everything is hidden except
                    // lblShow and btnNoBG is re-enabled. Without this, controls shown by an
                    // earlier status would stay on screen.
                    pboxFinished.Visible = false;
                    pboxDowning.Visible = false;
                    pboxNew.Visible = false;
                    btnNoBG.Visible = false;
                    btnBG.Visible = false;
                    pbarDown.Visible = false;
                    lblPercent.Visible = false;
                    lblUpdatePic.Visible = false;
                    btnNoBG.Enabled = true;
                    // Statuses 1 to 6 are handled. Any other value leaves all of the reset
                    // controls hidden, and lblShow keeps its previous text and position.
                    switch (status)
                    {
                        // Status 1 shows the finished picture and a single exit button centred
                        // under the message.
                        case 1:
                            pboxFinished.Visible = true;
                            pboxFinished.Location = new Point(211, 185);
                            lblShow.Text = "更新成功！";
                            lblShow.Location = new Point(253, 186);
                            btnBG.Visible = true;
                            btnBG.Text = "退出更新";
                            btnBG.Location = new Point(285, 235);
                            break;
                        // Status 2 restarts the progress bar at 0 and shows the percentage label.
                        // btnNoBG gets new text and a position but keeps Visible false, so it does
                        // not appear.
                        case 2:
                            pboxDowning.Visible = true;
                            pboxDowning.Location = new Point(211, 185);
                            lblShow.Text = "更新失败！";
                            lblShow.Location = new Point(253, 186);
                            pbarDown.Visible = true;
                            pbarDown.Value = 0;
                            lblPercent.Visible = true;
                            lblPercent.Location = new Point(406, 187);
                            btnNoBG.Visible = false;
                            btnNoBG.Text = "重新更新";
                            btnNoBG.Location = new Point(285, 235);
                            break;
                        // Status 3 appends lastVersion to the text. With the default empty string
                        // the label shows only the prefix. btnNoBG is both hidden and disabled, so
                        // only the update button can be clicked.
                        case 3:
                            pboxNew.Visible = true;
                            pboxNew.Location = new Point(211, 185);
                            lblShow.Text = "新版本：" + lastVersion;
                            lblShow.Location = new Point(253, 186);
                            btnNoBG.Visible = false;
                            btnNoBG.Text = "现不更新";
                            btnNoBG.Enabled = false;
                            btnNoBG.Location = new Point(221, 239);
                            btnBG.Visible = true;
                            btnBG.Text = "更新";
                            btnBG.Location = new Point(282, 261);
                            break;
                        // Status 4 uses a lower row at y 232 and shows no buttons, leaving only
                        // the picture label and its text.
                        case 4:
                            lblUpdatePic.Visible = true;
                            lblUpdatePic.Location = new Point(252, 232);
                            lblShow.Text = "已经是最新版本了！";
                            lblShow.Location = new Point(286, 232);
                            break;
                        // Status 5 places the hidden btnNoBG and the visible exit button side by
                        // side on the same row, at x 221 and x 359.
                        case 5:
                            lblUpdatePic.Visible = true;
                            lblUpdatePic.Location = new Point(211, 185);
                            lblShow.Text = "已取消下载!";
                            lblShow.Location = new Point(238, 186);
                            btnNoBG.Visible = false;
                            btnNoBG.Text = "继续更新";
                            btnNoBG.Location = new Point(221, 239);
                            btnBG.Visible = true;
                            btnBG.Text = "退出更新";
                            btnBG.Location = new Point(359, 239);
                            break;
                        // Status 6 mirrors status 1 but shifts the picture and text left so the
                        // longer message fits.
                        case 6:
                            pboxFinished.Visible = true;
                            pboxFinished.Location = new Point(178, 185);
                            lblShow.Text = "已经是最新版本了!";
                            lblShow.Location = new Point(218, 186);
                            btnBG.Visible = true;
                            btnBG.Text = "退出更新";
                            btnBG.Location = new Point(285, 235);
                            break;
                    }
                    Application.DoEvents();
                }
            }
        }
        /// <summary>
        /// 设置更新界面内容的委托
        /// </summary>
        public delegate void UpdateForm(DSkinPictureBox pboxFinished, DSkinPictureBox pboxDowning, DSkinPictureBox pboxNew, DSkinButton btnNoBG, DSkinButton btnBG, DSkinProgressBar pbarDown, DSkinLabel lblPercent, DSkinLabel lblShow, System.Windows.Forms.Label lblUpdatePic, int status, string lastVersion = "");

        /// <summary>
        /// DSKIN界面显示
        /// </summary>
        /// <param name="controlType">1-隐藏  其他-显示</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetFormShow(DSkin.Forms.DSkinForm showFrom, int controlType)
        {
            FormContrl callback = new FormContrl(SetFormShow);
            if (showFrom != null)
            {
                if (showFrom.InvokeRequired)
                {
                    showFrom.Invoke(callback, new object[] { showFrom, controlType });
                    return;
                }
                else
                {
                    // Only the value 1 hides the form; 0, negative numbers and every other value
                    // show it. Hide and Show toggle visibility and do not close or dispose the
                    // form.
                    if (controlType == 1)
                    {
                        showFrom.Hide();
                    }
                    else
                    {
                        showFrom.Show();
                    }
                    Application.DoEvents();
                }
            }
        }
        public delegate void FormContrl(DSkin.Forms.DSkinForm showFrom, int controlType);

        /// <summary>
        /// 安装部署窗口中-设置界面显示
        /// </summary>
        public void SetFormatView(System.Windows.Forms.Label lblFinish, System.Windows.Forms.Label lblCheckInfo, string lblFinishText, string lblCheckInfoText)
        {
            LabelContrl callback = new LabelContrl(SetFormatView);
            // Only lblFinish is checked for null and thread ownership, so lblCheckInfo must be a
            // non-null control on the same thread.
            if (lblFinish != null)
            {
                if (lblFinish.InvokeRequired)
                {
                    lblFinish.Invoke(callback, new object[] { lblFinish, lblCheckInfo, lblFinishText, lblCheckInfoText });
                    return;
                }
                else
                {
                    lblFinish.Text = lblFinishText;
                    lblCheckInfo.Text = lblCheckInfoText;
                    Application.DoEvents();
                }
            }
        }
        public delegate void LabelContrl(System.Windows.Forms.Label lblFinish, System.Windows.Forms.Label lblCheckInfo, string lblFinishText, string lblCheckInfoText);


        /// <summary>
        /// 安装部署窗口中-设置界面显示
        /// </summary>
        public void SetFinishLabelContrl(System.Windows.Forms.Label lblFinish, DSkinPictureBox picSearch, System.Windows.Forms.Label lblCheckInfo, System.Windows.Forms.Label lblErrorCount, bool status, int errCnt)
        {
            FinishLabelContrl callback = new FinishLabelContrl(SetFinishLabelContrl);
            if (lblFinish != null)
            {
                if (lblFinish.InvokeRequired)
                {
                    lblFinish.Invoke(callback, new object[] { lblFinish, picSearch, lblCheckInfo, lblErrorCount, status, errCnt });
                    return;
                }
                else
                {
                    // When status is false, only lblFinish changes. picSearch, lblCheckInfo and
                    // lblErrorCount keep whatever an earlier call left in them.
                    if (status)
                    {
                        lblFinish.Text = "扫描完成！";
                        // A count of 0 or less takes the finished branch and leaves lblErrorCount
                        // untouched. For example, errCnt 3 shows the warning image and "3" in
                        // lblErrorCount.
                        if (errCnt > 0)
                        {
                            picSearch.Image = Resources.warning;
                            lblCheckInfo.Text = "发现 ：";
                            lblErrorCount.Text = errCnt.ToString();
                        }
                        else
                        {
                            picSearch.Image = Resources.finish;
                            lblCheckInfo.Text = "自检完成：";
                        }
                    }
                    else
                    {
                        lblFinish.Text = "自检中止：";
                    }
                    Application.DoEvents();
                }
            }
        }
        public delegate void FinishLabelContrl(System.Windows.Forms.Label lblFinish, DSkinPictureBox picSearch, System.Windows.Forms.Label lblCheckInfo, System.Windows.Forms.Label lblErrorCount, bool status, int errCnt);




        /// <summary>
        /// 设置检查结果状态和扫描结果描述文字
        /// </summary>
        /// <param name="lbl">自检状态</param>
        /// <param name="errorCount">错误数</param>
        public void SetCheckResult(System.Windows.Forms.Label lbl, System.Windows.Forms.Label lblCheckInfo, int errorCount, bool status = false)
        {
            CheckResult callback = new CheckResult(SetCheckResult);
            if (lbl != null)
            {
                if (lbl.InvokeRequired)
                {
                    lbl.Invoke(callback, new object[] { lbl, lblCheckInfo, errorCount, status });
                    return;
                }
                else
                {
                    // A true status only swaps the image; lblCheckInfo keeps its current text.
                    if (status)
                    {
                        lbl.Image = Resources.normal;
                    }
                    else
                    {
                        lbl.Image = Resources.error;
                        // Tag must be non-null whenever status is false, because Equals is called
                        // on it directly. Any Tag value other than "Sing" sets the error image
                        // without updating the text.
                        if (lbl.Tag.Equals("Sing"))
                        {
                            lbl.Tag = "Sing";
                            // For example, errorCount 3 produces "自检完成：发现 3 个错误".
                            lblCheckInfo.Text = "自检完成：发现 " + errorCount + " 个错误";
                        }
                    }
                    Application.DoEvents();
                }
            }
        }
        public delegate void CheckResult(System.Windows.Forms.Label lbl, System.Windows.Forms.Label lblCheckInfo, int errorCount, bool status);

        /// <summary>
        /// 客户端安装部署信息，绑定token编号显示
        /// </summary>
        public void SetLockInfo(DSkin.Controls.DSkinLabel lblLockInfo, DSkin.Controls.DSkinToolTip dSkinToolTip1, string dwName, string sN)
        {
            DskinFormControlShow.SetLockInfoCallBack callback = new DskinFormControlShow.SetLockInfoCallBack(SetLockInfo);
            if (lblLockInfo != null)
            {
                if (lblLockInfo.InvokeRequired)
                {
                    lblLockInfo.Invoke(callback, new object[] { lblLockInfo, dSkinToolTip1, dwName, sN });
                    return;
                }
                else
                {
                    // The text is composed before the visibility checks, so the label holds it
                    // even in the cases below that hide the label.
                    lblLockInfo.Text = dwName + "已绑定，SN:" + sN;
                    // An empty or null dwName hides the label whatever sN contains.
                    if (string.IsNullOrEmpty(dwName))
                    {
                        lblLockInfo.Visible = false;
                        return;
                    }
                    // The label is shown only when both dwName and sN are non-empty, and the
                    // tooltip then repeats the full text. A non-empty dwName with an empty sN
                    // falls through and hides the label, leaving any earlier tooltip in place.
                    if (!string.IsNullOrEmpty(sN))
                    {
                        lblLockInfo.Visible = true;
                        dSkinToolTip1.SetToolTip(lblLockInfo, lblLockInfo.Text);
                        return;
                    }
                    lblLockInfo.Visible = false;
                }
            }
        }
        public delegate void SetLockInfoCallBack(DSkin.Controls.DSkinLabel lblLockInfo, DSkin.Controls.DSkinToolTip dSkinToolTip1, string dwName, string sN);
    }
}
