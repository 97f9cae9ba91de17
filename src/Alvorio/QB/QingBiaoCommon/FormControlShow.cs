/*
 * Updates WinForms controls of an updater window safely from any thread: each public method checks
 * whether the first given control needs marshalling and, if so, re-invokes itself on that
 * control's UI thread through a matching delegate before touching any control. On the UI thread,
 * SetUpdateForm lays out one of six update states, SetProgressBar moves the download bar,
 * SetFormShow hides or shows a form and SetFormatView sets two label texts. Each ends with
 * Application.DoEvents so the change paints at once. The class holds no state, so calls are
 * independent and may come in any order.
 */
using System.Windows.Forms;
using DSkin.Controls;
using DSkin.Forms;

namespace Alvorio.QB.QingBiaoCommon
{
    public class FormControlShow
    {
        /// <summary>
        /// The signature matches SetUpdateForm exactly, so that method can be wrapped in this
        /// delegate and passed to Control.Invoke.
        /// </summary>
        public delegate void UpdateForm(DSkinPictureBox pboxFinished, DSkinPictureBox pboxDowning, DSkinPictureBox pboxNew, DSkinButton btnNoBG, DSkinButton btnBG,
            DSkinProgressBar pbarDown, DSkinLabel lblPercent, DSkinLabel lblShow, Label lblUpdatePic, int status, string lastVersion = "");

        /// <summary>
        /// Matches SetProgressBar so it can be re-invoked on the UI thread.
        /// </summary>
        public delegate void ProgressBar(DSkinProgressBar bar, DSkinLabel msgLb, DSkinLabel percentLb, int progressValue, string progressInfo);


        /// <summary>
        /// Matches SetFormShow for marshalling through Invoke.
        /// </summary>
        public delegate void FormContrl(DSkinForm showFrom,int controlType);

        /// <summary>
        /// Matches SetFormatView for marshalling through Invoke.
        /// </summary>
        public delegate void LabelContrl(Label lblFinish, Label lblCheckInfo, string lblFinishText, string lblCheckInfoText); 


        #region "更新界面信息"

        /// <summary>
        /// 更新界面信息
        /// </summary>
        /// <param name="pboxFinished">已完成的图标</param>
        /// <param name="pboxDowning">正在下载的图标</param>
        /// <param name="pboxNew">有新版本   </param>
        /// <param name="btnNoBG">取消按钮</param>
        /// <param name="btnBG">更新按钮</param>
        /// <param name="pbarDown">进度条</param>
        /// <param name="lblPercent">进度条显示值</param>
        /// <param name="lblShow">关于更新显示的标题</param>
        /// <param name="lblUpdatePic">显示失败图片</param>
        /// <param name="status">当前状态</param>
        /// <param name="lastVersion">升级文件版本（下载位置升级文件时用）</param>
        public void SetUpdateForm(DSkinPictureBox pboxFinished, DSkinPictureBox pboxDowning, DSkinPictureBox pboxNew, DSkinButton btnNoBG, DSkinButton btnBG,
            DSkinProgressBar pbarDown, DSkinLabel lblPercent, DSkinLabel lblShow, Label lblUpdatePic, int status, string lastVersion = "")
        {
          

            // Only pboxFinished is checked for null and used to choose the thread, so when it is
            // null nothing is changed at all.
            if (pboxFinished != null)
            {
                // Invoke runs synchronously on the UI thread, where the same call takes the else
                // branch. The return keeps this thread from then touching the controls itself.
                if (pboxFinished.InvokeRequired)
                {
                    UpdateForm f = this.SetUpdateForm;
                    // The array order must follow the delegate's parameters. lastVersion is passed
                    // explicitly because an optional default is not applied through Invoke.
                    pboxFinished.Invoke(f, new object[] { pboxFinished, pboxDowning, pboxNew, btnNoBG, btnBG, pbarDown, lblPercent, lblShow, lblUpdatePic, status, lastVersion});
                    return;
                }
                else
                {
                    // Every control is first hidden so each status starts from a blank layout.
                    // lblShow is not hidden; only its text and position change below.
                    pboxFinished.Visible = false;
                    pboxDowning.Visible = false;
                    pboxNew.Visible = false;
                    btnNoBG.Visible = false;
                    btnBG.Visible = false;
                    pbarDown.Visible = false;
                    lblPercent.Visible = false;
                    lblUpdatePic.Visible = false;
                    // Enabled is restored here because status 3 disables btnNoBG, and a later
                    // status would otherwise inherit that.
                    btnNoBG.Enabled = true;

                    // Statuses run from 1 to 6. Any other value leaves every control hidden except
                    // lblShow, which keeps its previous text.
                    switch (status)
                    {
                        case 1:
                            
                            pboxFinished.Visible = true;

                            pboxFinished.Location = new System.Drawing.Point(211, 185);

                            lblShow.Text = "安装完成";
                            lblShow.Location = new System.Drawing.Point(253, 186);

                            btnBG.Visible = true;
                            btnBG.Text = "完成";
                            btnBG.Location = new System.Drawing.Point(285, 235);
                            break;
                        case 2:
                            pboxDowning.Visible = true;

                            pboxDowning.Location = new System.Drawing.Point(211, 185);


                            lblShow.Text = "正在下载";
                            lblShow.Location = new System.Drawing.Point(253, 186);

                            pbarDown.Visible = true;
                            // The bar restarts at zero each time downloading begins;
                            // SetProgressBar advances it afterwards.
                            pbarDown.Value = 0;

                            lblPercent.Visible = true;
                            lblPercent.Location = new System.Drawing.Point(406, 187);

                            btnNoBG.Visible = false;
                            btnNoBG.Text = "取消";

                            btnNoBG.Location = new System.Drawing.Point(285, 235);
                            break;

                        case 3:

                            pboxNew.Visible = true;


                            pboxNew.Location = new System.Drawing.Point(211, 185);


                            // With lastVersion "2.1" the label ends in " 2.1". With the default
                            // empty string, only a trailing space is added.
                            lblShow.Text = "有新版本 " + lastVersion;
                            lblShow.Location = new System.Drawing.Point(253, 186);

                            btnNoBG.Visible = false;
                            btnNoBG.Text = "取消";
                            btnNoBG.Enabled = false;

                            btnNoBG.Location = new System.Drawing.Point(221, 239);


                            btnBG.Visible = true;
                            btnBG.Text = "更新";

                            btnBG.Location = new System.Drawing.Point(359, 239);
                            break;
                            
                        // The download-failure status shows the failure image and message but no
                        // buttons, so the window offers no action in this state.
                        case 4:
                            lblUpdatePic.Visible = true;

                            lblUpdatePic.Location = new System.Drawing.Point(252, 232);


                            lblShow.Text = "下载失败！请验证系统网络是否畅通或查看IIS配置信息是否正确！";

                            lblShow.Location = new System.Drawing.Point(286, 232);

                            break;
                        // Install failure reuses the two-button layout of status 3, with btnBG as
                        // the retry action.
                        case 5:
                            lblUpdatePic.Visible = true;

                            lblUpdatePic.Location = new System.Drawing.Point(211, 185);

                            lblShow.Text = "安装失败！请检查系统权限是否有足够的权限覆盖安装或关闭杀毒软件后，再尝试";
                            
                            lblShow.Location = new System.Drawing.Point(238, 186);

                            btnNoBG.Visible = false;
                            btnNoBG.Text = "取消";

                            btnNoBG.Location = new System.Drawing.Point(221, 239);

                            btnBG.Visible = true;
                            btnBG.Text = "重试";

                            btnBG.Location = new System.Drawing.Point(359, 239);
                            break;
                        // Same layout as status 1, but the icon moves to x 178 and the label to x
                        // 218, leaving room for the longer button text.
                        case 6:
                            pboxFinished.Visible = true;

                            pboxFinished.Location = new System.Drawing.Point(178, 185);

                            lblShow.Text = "已下载完成";
                            lblShow.Location = new System.Drawing.Point(218, 186);

                            btnBG.Visible = true;

                            btnBG.Text = "覆盖安装";

                            btnBG.Location = new System.Drawing.Point(285, 235);


                            break;
                    }

                    // DoEvents pumps pending window messages so the new layout paints even if the
                    // caller keeps the UI thread busy right after.
                    Application.DoEvents();

                    return;
                }
            }

            return;
            
        }

        #endregion

        #region "进度条显示"

        /// <summary>
        ///  进度条显示
        /// </summary>
        /// <param name="bar"></param>
        /// <param name="msgLb"></param>
        /// <param name="percentLb"></param>
        /// <param name="progressValue"></param> 进度条市值
        /// <param name="progressInfo"></param> 进度条显示信息
        public void SetProgressBar(DSkinProgressBar bar, DSkinLabel msgLb, DSkinLabel percentLb, int progressValue, string progressInfo)
        {
            // A null bar makes the call a no-op; msgLb is not updated either.
            if (bar != null)
            {
                if (bar.InvokeRequired)
                {
                    ProgressBar f = this.SetProgressBar;
                    // By the time Invoke returns, the UI-thread call has already set the message
                    // text, so returning here skips the message line below.
                    bar.Invoke(f, new object[] { bar, msgLb, percentLb, progressValue, progressInfo});
                    return;
                }
                else
                {
                   
                    // progressValue must lie within the bar's range. For 45 the percent label
                    // reads "45%".
                    bar.Value = progressValue;

                    percentLb.Text = progressValue.ToString() + "%";
                }
            }
            else
            {
                return;
            }

            // Reached only on the UI thread, after bar and percent label have been set.
            msgLb.Text = progressInfo;
            Application.DoEvents();

            return;
        }
        #endregion


        #region "窗体控制"
        /// <summary>
        /// 窗体控制
        /// </summary>
        /// <param name="showFrom"></param>
        /// <param name="controlType"></param>
        public void SetFormShow(DSkinForm showFrom,int controlType)
        {
             
            if (showFrom != null)
            {
                // The form itself decides the thread, so a form created on another UI thread is
                // still handled correctly.
                if (showFrom.InvokeRequired)
                {
                    FormContrl f = this.SetFormShow;
                    showFrom.Invoke(f, new object[] { showFrom, controlType });
                    return;
                }
                else
                {
                     // Only 1 hides the form. Every other value, including 0, shows it.
                     switch (controlType)
                    {
                        case 1:
                            showFrom.Hide();
                            break;
                        default:
                            showFrom.Show();
                            break;
                   }

                    Application.DoEvents();
                }

            }

            return;
        }
        #endregion

        #region "显示信息  "

        /// <summary>
        /// Sets both label texts together. Only lblFinish is checked for null and used to pick the
        /// thread.
        /// </summary>
        public void SetFormatView(Label lblFinish,Label lblCheckInfo, string lblFinishText,string lblCheckInfoText)
        {
            if (lblFinish != null)
            {
                if (lblFinish.InvokeRequired)
                {
                    LabelContrl f = this.SetFormatView;

                    lblFinish.Invoke(f, new object[] { lblFinish, lblCheckInfo, lblFinishText, lblCheckInfoText });
                    
                    return;
                }
                else
                {
                    lblFinish.Text = lblFinishText;
                    lblCheckInfo.Text = lblCheckInfoText;
                    // Pumps messages so both new texts show immediately.
                    Application.DoEvents();
                }
            }

            return;
        }

        #endregion
    }
}
