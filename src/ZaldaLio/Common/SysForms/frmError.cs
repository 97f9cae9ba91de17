using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ZaldaLio.Common.SysForms
{
    /// <summary>
    /// 错误报告：填写联系方式、错误信息和操作步骤，可附日志文件，发送到技术支持服务（ZTBTools_ErrorInfo）
    /// </summary>
    public class frmError : Form
    {
        private TextBox txtContacter = new TextBox();
        private TextBox txtEmail = new TextBox();
        private TextBox txtTel = new TextBox();
        private TextBox txtErrorInfo = new TextBox();
        private TextBox txtOperDesc = new TextBox();
        private TextBox txtLogFile = new TextBox();

        public frmError()
        {
            Text = "错误报告";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 400);
            Font = new Font("微软雅黑", 9f);
            int y = 15;
            AddRow("联系人：", "txtContacter", txtContacter, ref y, 24);
            AddRow("电子邮件：", "txtEmail", txtEmail, ref y, 24);
            AddRow("联系电话：", "txtTel", txtTel, ref y, 24);
            AddRow("错误信息：", "txtErrorInfo", txtErrorInfo, ref y, 90);
            AddRow("操作步骤：", "txtOperDesc", txtOperDesc, ref y, 90);
            AddRow("日志文件：", "txtLogFile", txtLogFile, ref y, 24);
            txtLogFile.Width -= 70;
            Button btnBrowse = new Button { Text = "浏览...", Location = new Point(txtLogFile.Right + 5, txtLogFile.Top - 2), Size = new Size(65, 26) };
            btnBrowse.Click += btnBrowse_Click;
            Button btnSend = new Button { Name = "btnSend", Text = "发送", Location = new Point(330, y + 5), Size = new Size(80, 30) };
            btnSend.Click += btnSend_Click;
            Button btnCancel = new Button { Text = "取消", Location = new Point(420, y + 5), Size = new Size(80, 30), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { btnBrowse, btnSend, btnCancel });
            CancelButton = btnCancel;
            string logFile = Path.Combine(Config.AppPath, "Log", "Error" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            if (File.Exists(logFile))
            {
                txtLogFile.Text = logFile;
            }
        }

        private void AddRow(string caption, string name, TextBox box, ref int y, int height)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(15, y + 3), Size = new Size(80, 20) });
            box.Name = name;
            box.Location = new Point(100, y);
            box.Size = new Size(400, height);
            box.Multiline = height > 24;
            box.ScrollBars = box.Multiline ? ScrollBars.Vertical : ScrollBars.None;
            Controls.Add(box);
            y += height + 10;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "日志文件(*.log;*.txt)|*.log;*.txt|所有文件(*.*)|*.*";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtLogFile.Text = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// 发送错误报告，返回服务端记录的RowGuid
        /// </summary>
        public string SendReport()
        {
            bool hasLog = txtLogFile.Text.Trim() != "" && File.Exists(txtLogFile.Text.Trim());
            //Mono：首次调用SOAP代理时System.Web会把ConfigurationManager换成网站的配置，程序的App.config从此读不到，调用后换回
            FieldInfo configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object appConfig = configSystem == null ? null : configSystem.GetValue(null);
            try
            {
                return Send(hasLog);
            }
            finally
            {
                if (appConfig != null)
                {
                    configSystem.SetValue(null, appConfig);
                }
            }
        }

        private string Send(bool hasLog)
        {
            ZTBTools_ErrorInfo service = new ZTBTools_ErrorInfo();
            service.Url = AppSetting.SysOption.LogUrl;
            string rowGuid = service.InsertErrorBasicInfo(txtContacter.Text, txtEmail.Text, txtTel.Text, txtErrorInfo.Text, txtOperDesc.Text,
                hasLog ? "1" : "0", DateTime.Now, Application.ProductName + " " + AppSetting.SysOption.Version);
            if (hasLog)
            {
                service.SaveLogFile(rowGuid, File.ReadAllBytes(txtLogFile.Text.Trim()));
            }
            return rowGuid;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (txtErrorInfo.Text.Trim() == "")
            {
                MsgBox.ShowError("请填写错误信息！");
                return;
            }
            try
            {
                SendReport();
                MessageBox.Show("错误报告已发送，谢谢！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MsgBox.ShowError("发送错误报告失败！", ex);
            }
        }
    }
}
