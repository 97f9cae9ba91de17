using System.Drawing;
using System.Windows.Forms;

namespace ZaldaLio.Common.SysForms
{
    /// <summary>
    /// 关于：显示版本、更新时间和版权
    /// </summary>
    public class frmAbout : Form
    {
        public frmAbout()
        {
            Text = "关于";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 170);
            Font = new Font("微软雅黑", 10f);
            Label lblInfo = new Label();
            lblInfo.Name = "lblInfo";
            lblInfo.Location = new Point(20, 20);
            lblInfo.Size = new Size(380, 90);
            lblInfo.Text = Application.ProductName + Application.ProductVersion.Insert(0, "  ") + "\r\n"
                + "版本：" + AppSetting.SysOption.Version + "\r\n"
                + "更新时间：" + AppSetting.SysOption.LastUpdateTime + "\r\n"
                + AppSetting.CopyRight.Trim();
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(320, 125);
            btnOK.Size = new Size(80, 30);
            Controls.Add(lblInfo);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }
    }
}
