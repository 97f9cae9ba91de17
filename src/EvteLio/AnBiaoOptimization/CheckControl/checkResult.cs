using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alvorio.QB.QingBiaoHelper;
using Alvorio.QB.QingBiaoModel;
using NPOI.SS.UserModel;

namespace EvteLio.AnBiaoOptimization.CheckControl
{
    /// <summary>
    /// 暗标检查结果：各检查点的结果（暗标插件检查所选文件，或取自检查结果文件）
    /// </summary>
    public class checkResult : Form
    {
        /// <summary>
        /// 检查前是否先按解析格式整理（优化）文档
        /// </summary>
        public bool isFormat;
        /// <summary>
        /// 检查的文件
        /// </summary>
        public string[] filePath;
        /// <summary>
        /// 解析格式文件
        /// </summary>
        public string anbiaoformatPath;
        /// <summary>
        /// 检查结果文件（xlsx，首列检查点、次列检查结果）
        /// </summary>
        private string xlsxPath;

        private Label lblFiles;
        private Label lblSummary;
        private FlowLayoutPanel lbCheckList;
        private ToolTip toolTip;

        public checkResult()
        {
            InitializeComponent();
        }

        public void setFilePaths(string[] filePaths)
        {
            this.filePath = filePaths;
        }

        public void setXlsx(string xlsx)
        {
            this.xlsxPath = xlsx;
        }

        /// <summary>
        /// 用暗标插件检查文件（结果写入 check_point_error），返回各检查类型是否有错（"1" 有错）
        /// </summary>
        public Dictionary<string, string> RunCheck()
        {
            GlobalQingBiao.gPro.AnBiaoFormatPath = anbiaoformatPath;
            if (isFormat)
            {
                for (int i = 0; i < filePath.Length; i++)
                {
                    string formatFile = AnBiaoHelper.YHWordFormat(filePath[i]);
                    if (!string.IsNullOrEmpty(formatFile))
                    {
                        filePath[i] = formatFile;
                    }
                }
            }
            return AnBiaoHelper.GetCheckListResult(filePath);
        }

        /// <summary>
        /// 列出暗标插件的各检查点及其结果
        /// </summary>
        public void ShowCheckPoints()
        {
            lbCheckList.Controls.Clear();
            Dictionary<string, string> checkList = AnBiaoHelper.GetCheckList() ?? new Dictionary<string, string>();
            Dictionary<string, string> requirements = AnBiaoHelper.GetCheckListRequirement() ?? new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> item in checkList)
            {
                string requirement;
                requirements.TryGetValue(item.Value, out requirement);
                lbCheckList.Controls.Add(new CheckPoint(item.Key, item.Value, requirement));
            }
            InitCheckResult();
        }

        /// <summary>
        /// 刷新各检查点的结果
        /// </summary>
        public void InitCheckResult()
        {
            List<CheckPoint> points = lbCheckList.Controls.OfType<CheckPoint>().ToList();
            foreach (CheckPoint checkPoint in points)
            {
                checkPoint.InitCheckResult();
            }
            int errCnt = points.Count(p => p.ErrorCount > 0 || (p.Result != null && p.Result.Contains("不合规")));
            lblSummary.Text = "共 " + points.Count + " 项检查，" + (errCnt > 0 ? errCnt + " 项不合规" : "全部合规");
            lblSummary.ForeColor = errCnt > 0 ? Color.Red : Color.Green;
        }

        /// <summary>
        /// 列出检查结果文件中的检查点
        /// </summary>
        private void ShowXlsx()
        {
            lbCheckList.Controls.Clear();
            IWorkbook workbook;
            using (FileStream fs = File.OpenRead(xlsxPath))
            {
                workbook = WorkbookFactory.Create(fs);
            }
            ISheet sheet = workbook.GetSheetAt(0);
            for (int i = sheet.FirstRowNum + 1; i <= sheet.LastRowNum; i++)
            {
                IRow row = sheet.GetRow(i);
                if (row == null || row.GetCell(0) == null)
                {
                    continue;
                }
                string[] point = row.GetCell(0).ToString().Split(new char[] { '：' }, 2);
                CheckPoint checkPoint = new CheckPoint(null, point[0], point.Length > 1 ? point[1] : "");
                checkPoint.Result = row.GetCell(1) == null ? "" : row.GetCell(1).ToString();
                lbCheckList.Controls.Add(checkPoint);
            }
            InitCheckResult();
        }

        private void checkResult_Load(object sender, EventArgs e)
        {
            if (filePath != null)
            {
                lblFiles.Text = "检查文件：" + string.Join("；", filePath.Select(f => Path.GetFileName(f)));
                toolTip.SetToolTip(lblFiles, string.Join(Environment.NewLine, filePath));
            }
            if (lbCheckList.Controls.Count > 0)
            {
                return;
            }
            if (!string.IsNullOrEmpty(xlsxPath))
            {
                ShowXlsx();
            }
            else if (filePath != null && filePath.Length > 0)
            {
                RunCheck();
                ShowCheckPoints();
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            //嵌入其他窗体时显示
            if (this.Parent != null && !this.TopLevel)
            {
                this.Visible = true;
            }
        }

        private void lbCheckList_Resize(object sender, EventArgs e)
        {
            foreach (Control point in lbCheckList.Controls)
            {
                point.Width = lbCheckList.ClientSize.Width - 2;
            }
        }

        private void lbCheckList_ControlAdded(object sender, ControlEventArgs e)
        {
            e.Control.Width = lbCheckList.ClientSize.Width - 2;
        }

        private void InitializeComponent()
        {
            this.lblFiles = new Label();
            this.lblSummary = new Label();
            this.lbCheckList = new FlowLayoutPanel();
            this.toolTip = new ToolTip();
            this.SuspendLayout();
            // 
            // lblFiles
            // 
            this.lblFiles.AutoEllipsis = true;
            this.lblFiles.Dock = DockStyle.Top;
            this.lblFiles.Font = new Font("微软雅黑", 10.5F);
            this.lblFiles.ForeColor = Color.FromArgb(153, 153, 153);
            this.lblFiles.Name = "lblFiles";
            this.lblFiles.Padding = new Padding(10, 0, 0, 0);
            this.lblFiles.Size = new Size(700, 30);
            this.lblFiles.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSummary
            // 
            this.lblSummary.Dock = DockStyle.Top;
            this.lblSummary.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Padding = new Padding(10, 0, 0, 0);
            this.lblSummary.Size = new Size(700, 34);
            this.lblSummary.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbCheckList
            // 
            this.lbCheckList.AutoScroll = true;
            this.lbCheckList.Dock = DockStyle.Fill;
            this.lbCheckList.FlowDirection = FlowDirection.TopDown;
            this.lbCheckList.Name = "lbCheckList";
            this.lbCheckList.WrapContents = false;
            this.lbCheckList.ControlAdded += new ControlEventHandler(this.lbCheckList_ControlAdded);
            this.lbCheckList.Resize += new EventHandler(this.lbCheckList_Resize);
            // 
            // checkResult
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(700, 400);
            this.Controls.Add(this.lbCheckList);
            this.Controls.Add(this.lblSummary);
            this.Controls.Add(this.lblFiles);
            this.Dock = DockStyle.Fill;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "checkResult";
            this.ShowInTaskbar = false;
            this.Text = "暗标检查结果";
            this.Load += new EventHandler(this.checkResult_Load);
            this.ResumeLayout(false);
        }
    }
}
