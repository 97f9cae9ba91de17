namespace Alvorio.CommonUI.Forms
{
    using System.Drawing;
    using System.Windows.Forms;
    using DSkin.Controls;
    using DSkin.Forms;

    /// <summary>
    /// 确认框：点“确定”返回 DialogResult.OK，点“取消”返回 DialogResult.Cancel
    /// </summary>
    public class ConfirmDialogForm : DSkinForm
    {
        private DSkinLabel lblInfo;
        private DSkinButton btnConfirm;
        private DSkinButton btnCancel;
        private ToolTip msgToolTip;

        /// <param name="title">标题</param>
        /// <param name="msg">提示内容</param>
        /// <param name="name">所确认的对象（提示内容的悬停提示）</param>
        public ConfirmDialogForm(string title, string msg, string name)
        {
            this.lblInfo = new DSkinLabel { AutoSize = false, Location = new Point(20, 50), Size = new Size(360, 60), Text = msg, Font = new Font("微软雅黑", 10F) };
            this.btnConfirm = new DSkinButton { Text = "确定", Location = new Point(200, 125), Size = new Size(80, 30), DialogResult = DialogResult.OK };
            this.btnCancel = new DSkinButton { Text = "取消", Location = new Point(295, 125), Size = new Size(80, 30), DialogResult = DialogResult.Cancel };
            this.msgToolTip = new ToolTip();
            this.msgToolTip.SetToolTip(this.lblInfo, name);
            this.Text = title;
            this.CaptionOffset = new Point(15, 12);
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 170);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.AcceptButton = this.btnConfirm;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCancel);
        }
    }
}
