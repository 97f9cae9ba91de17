/*
 * Shows a fixed-size, borderless message dialog with the message text and an optional status icon
 * chosen by a numeric type. Left-clicking either the confirm button or the small close label
 * closes it. The constructor relies on InitializeComponent having built the controls before it
 * fills in the text, tooltip and icon.
 */
namespace Alvorio.CommonUI.Forms
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DSkin.Controls;
    using DSkin.Forms;

    public class MessageForm : DSkinForm
    {
        private IContainer components;
        private DSkinLabel lblInfo;
        private DSkinButton btnConfirm;
        private DSkinLabel lblClose;
        private ToolTip msgToolTip;
        private DSkinPictureBox picTip;

        public MessageForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// msgType 1, 2 and 3 select the ok, warn and error images. Any other value leaves picTip
        /// without an image.
        /// </summary>
        public MessageForm(string msg, int msgType)
        {
            this.InitializeComponent();
            this.lblInfo.Text = msg;
            // The tooltip repeats the full text because lblInfo uses AutoEllipsis and may cut off
            // long messages.
            this.msgToolTip.SetToolTip(this.lblInfo, msg);
            if (msgType == 1)
            {
                this.picTip.Image = Alvorio.CommonUI.Properties.Resources.ok;
            }
            else if (msgType == 2)
            {
                this.picTip.Image = Alvorio.CommonUI.Properties.Resources.warn;
            }
            else if (msgType == 3)
            {
                this.picTip.Image = Alvorio.CommonUI.Properties.Resources.error;
            }
        }

        /// <summary>
        /// Only left clicks close the form. Closing sets no DialogResult of its own, and
        /// btnConfirm's DialogResult is None.
        /// </summary>
        private void btnConfirm_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                base.Close();
            }
        }

        private void lblClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                base.Close();
            }
        }

        /// <summary>
        /// components owns msgToolTip, so disposing it also releases the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MessageForm));
            this.picTip = new DSkinPictureBox();
            this.lblInfo = new DSkinLabel();
            this.btnConfirm = new DSkinButton();
            this.lblClose = new DSkinLabel();
            this.msgToolTip = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // picTip
            // 
            this.picTip.BackgroundImageLayout = ImageLayout.Center;
            this.picTip.Image = null;
            this.picTip.Images = new Image[1];
            this.picTip.Location = new Point(248, 45);
            this.picTip.Margin = new Padding(0);
            this.picTip.Name = "picTip";
            this.picTip.Size = new Size(68, 68);
            this.picTip.TabIndex = 57;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoEllipsis = true;
            this.lblInfo.AutoSize = false;
            this.lblInfo.Font = new Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblInfo.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblInfo.Location = new Point(135, 120);
            this.lblInfo.Margin = new Padding(0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(300, 80);
            this.lblInfo.TabIndex = 59;
            this.lblInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnConfirm
            // 
            this.btnConfirm.AdaptImage = true;
            this.btnConfirm.BaseColor = Color.FromArgb(61, 146, 245);
            this.btnConfirm.ButtonBorderColor = Color.Gray;
            this.btnConfirm.ButtonBorderWidth = 1;
            this.btnConfirm.Cursor = Cursors.Hand;
            this.btnConfirm.DialogResult = DialogResult.None;
            this.btnConfirm.Font = new Font("微软雅黑", 11f);
            this.btnConfirm.ForeColor = Color.White;
            this.btnConfirm.HoverColor = Color.Empty;
            this.btnConfirm.HoverImage = null;
            this.btnConfirm.IsPureColor = true;
            this.btnConfirm.Location = new Point(228, 232);
            this.btnConfirm.Margin = new Padding(0);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.NormalImage = null;
            this.btnConfirm.PressColor = Color.Empty;
            this.btnConfirm.PressedImage = null;
            this.btnConfirm.Radius = 3;
            this.btnConfirm.ShowButtonBorder = false;
            this.btnConfirm.Size = new Size(95, 34);
            this.btnConfirm.TabIndex = 60;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.TextAlign = ContentAlignment.MiddleCenter;
            this.btnConfirm.TextPadding = 0;
            this.btnConfirm.MouseClick += new MouseEventHandler(this.btnConfirm_MouseClick);
            // 
            // lblClose
            // 
            this.lblClose.BackgroundImage = (Image)resources.GetObject("lblClose.BackgroundImage");
            this.lblClose.Cursor = Cursors.Hand;
            this.lblClose.Location = new Point(510, 23);
            this.lblClose.Margin = new Padding(0);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new Size(14, 14);
            this.lblClose.TabIndex = 61;
            this.lblClose.MouseClick += new MouseEventHandler(this.lblClose_MouseClick);
            // 
            // MessageForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.CanResize = false;
            this.CaptionFont = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.CaptionOffset = new Point(10, 10);
            this.ClientSize = new Size(550, 306);
            this.CloseBox.Size = new Size(10, 10);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.picTip);
            this.DoubleClickMaximized = false;
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.Padding = new Padding(0);
            this.Radius = 2;
            this.ShadowColor = Color.FromArgb(226, 231, 238);
            this.ShadowWidth = 3;
            this.ShowInTaskbar = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
