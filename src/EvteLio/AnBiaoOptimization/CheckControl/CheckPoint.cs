using System;
using System.Drawing;
using System.Windows.Forms;
using Alvorio.QB.AnBiaoBizlogic;

namespace EvteLio.AnBiaoOptimization.CheckControl
{
    /// <summary>
    /// 检查点：检查项名称、检查结果，有错误时可查看错误列表
    /// </summary>
    public class CheckPoint : UserControl
    {
        /// <summary>
        /// 检查类型（为空时结果取自结果文件）
        /// </summary>
        public string CheckType;
        /// <summary>
        /// 检查项名称
        /// </summary>
        public string CheckName;
        /// <summary>
        /// 检查要求
        /// </summary>
        public string Requirement;
        /// <summary>
        /// 检查结果文字（结果文件中的检查结果）
        /// </summary>
        public string Result;
        /// <summary>
        /// 错误条数
        /// </summary>
        public int ErrorCount;

        private Label lblName;
        private Label lblResult;
        private LinkLabel lnkView;
        private ToolTip toolTip;

        public CheckPoint(string type, string name, string requirement)
        {
            InitializeComponent();
            this.CheckType = type;
            this.CheckName = name;
            this.Requirement = requirement;
            this.lblName.Text = name;
            this.toolTip.SetToolTip(this.lblName, requirement);
        }

        /// <summary>
        /// 刷新检查结果：检查结果库中该检查类型的错误条数
        /// </summary>
        public void InitCheckResult()
        {
            if (string.IsNullOrEmpty(CheckType))
            {
                lblResult.Text = Result;
                lblResult.ForeColor = Result != null && Result.Contains("不合规") ? Color.Red : Color.Green;
                lnkView.Visible = false;
                return;
            }
            ErrorCount = new DBOperate(new Bizlogic.Common().GetNewDBPath()).GetErrorInfo(CheckType).Count;
            lblResult.Text = ErrorCount > 0 ? "【不合规】" + ErrorCount + " 处" : "【合规】";
            lblResult.ForeColor = ErrorCount > 0 ? Color.Red : Color.Green;
            lnkView.Visible = ErrorCount > 0;
        }

        private void lnkView_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new frmCheckView(CheckType, CheckName, Requirement).ShowDialog(this.FindForm());
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.lblResult = new Label();
            this.lnkView = new LinkLabel();
            this.toolTip = new ToolTip();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.Font = new Font("微软雅黑", 11F);
            this.lblName.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblName.Location = new Point(10, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(360, 24);
            this.lblName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblResult
            // 
            this.lblResult.Font = new Font("微软雅黑", 11F);
            this.lblResult.Location = new Point(380, 8);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(200, 24);
            this.lblResult.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lnkView
            // 
            this.lnkView.Font = new Font("微软雅黑", 11F);
            this.lnkView.Location = new Point(590, 8);
            this.lnkView.Name = "lnkView";
            this.lnkView.Size = new Size(100, 24);
            this.lnkView.Text = "查看详情";
            this.lnkView.TextAlign = ContentAlignment.MiddleLeft;
            this.lnkView.Visible = false;
            this.lnkView.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkView_LinkClicked);
            // 
            // CheckPoint
            // 
            this.BackColor = Color.FromArgb(250, 250, 250);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.lnkView);
            this.Margin = new Padding(0, 0, 0, 1);
            this.Name = "CheckPoint";
            this.Size = new Size(700, 40);
            this.ResumeLayout(false);
        }
    }
}
