/*
 * Lets the user pick one or more package files, checks them against the current area and the unit
 * name held by the dongle, and opens frmCheckNew to check them. Picking files stores the paths in
 * selectFiles and shows them joined by ';' in a label. The check button confirms there is a
 * selection, that the area's format text file exists and that every chosen file exists, then reads
 * the unit name through Sense5 and passes control to CheckFiles. When the selection is a single
 * package with the FileFilter extension, CheckFiles separates it into temp\TB and matches the unit
 * names. It then swaps the path list for the XML files it finds, and refuses files another process
 * holds open before showing the check window.
 */
using DSkin.Forms;
using Alvorio.CommonUI.Forms;
using Alvorio.QB.QingBiaoHelper;
using Alvorio.QB.QingBiaoModel;
using Alvorio.QB.ZLGLSenDog5;
using ElnoLia;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace EvteLio.AnBiaoOptimization
{
    public class frmChooseFile : DSkinForm
    {
        public frmChooseFile()
        {
            // Both values come from the current area before the controls are built. FileFilter is
            // a bare extension compared against file names. Filter is appended after "TB包(", so
            // the configured value must finish that description and supply the pattern part of the
            // dialog filter.
            this.FileFilter = GlobalQingBiao.gSet.Instance.CurAreaInfo.FileFilter;
            this.Filter = GlobalQingBiao.gSet.Instance.CurAreaInfo.TBFileFilter;
            this.InitializeComponent();
        }

        private void btnChooseFile_MouseClick(object sender, MouseEventArgs e)
        {
            // Only left clicks act; other buttons leave the selection unchanged.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            openFileDialog.Title = "请选择备案包";
            openFileDialog.Filter = "TB包(" + this.Filter;
            openFileDialog.FileName = "";
            if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // Example: selecting a and b shows "a;b" in the label and "a;b;" in the tooltip,
            // because only the label text is trimmed. A cancelled dialog keeps the earlier
            // selection.
            this.selectFiles = openFileDialog.FileNames;
            string str = "";
            string[] fileNames = openFileDialog.FileNames;
            for (int i = 0; i < fileNames.Length; i++)
            {
                string str2 = fileNames[i];
                str = str + str2 + ";";
            }
            this.txtTechFilePath.Text = str.TrimEnd(';');
            this.dSkinToolTip.SetToolTip(this.txtTechFilePath, str);
        }

        private void btnCheck_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            // The label starts with prompt text rather than an empty string, so a null selectFiles
            // is what marks "nothing chosen yet".
            if (this.selectFiles == null || this.txtTechFilePath.Text.Equals(""))
            {
                new MessageForm("请先选择备案包", 2).ShowDialog(this);
                return;
            }
            string[] strArray = this.selectFiles;
            if (!this.ExistFormatTxtPath())
            {
                new MessageForm("当前区域的解析格式文件不存在", 2).ShowDialog(this);
                return;
            }
            for (int num = 0; num < strArray.Length; num++)
            {
                string filePath = strArray[num];
                // A package with the FileFilter extension must be chosen alone. Example: x.tb
                // together with y.xml is rejected, while x.tb on its own passes.
                if (strArray.Length > 1 && filePath.ToLower().EndsWith("." + this.FileFilter.ToLower()))
                {
                    new MessageForm("选择的图形包格式不正确", 2).ShowDialog(this);
                    return;
                }
                if (!File.Exists(filePath))
                {
                    new MessageForm("选择的文件不存在", 2).ShowDialog(this);
                    return;
                }
            }
            ZBFileInfo zbFileInfo = new ZBFileInfo();
            // Builds a GUID-named directory under temp so each run gets its own path.
            zbFileInfo.tmpPath = Application.StartupPath + "\\temp\\" + Guid.NewGuid();
            DirectoryOpi.Exists(zbFileInfo.tmpPath, true);
            // Rebuilds the same path that ExistFormatTxtPath checked; this is the value handed on
            // to frmCheckNew.
            string anbiaoformatPath = Application.StartupPath + "\\解析格式txt\\" + GlobalQingBiao.gSet.Instance.CurAreaInfo.AreaCode + ".txt";
            if (!File.Exists(anbiaoformatPath))
            {
                new MessageForm("当前区域的解析格式文件不存在", 2).ShowDialog(this);
                return;
            }
            // ReadDWName has already shown its own message when it returns empty, so this returns
            // silently.
            string dwName = this.ReadDWName();
            if (string.IsNullOrEmpty(dwName))
            {
                return;
            }
            this.CheckFiles(dwName, strArray, anbiaoformatPath);
        }

        /// <summary>
        /// 读到加密锁单位后：分离清表包并核对单位，检查文件是否被占用，打开检查窗体
        /// </summary>
        public void CheckFiles(string dwName, string[] strArray, string anbiaoformatPath)
        {
            // The dongle's unit name is stored globally before any package check, so it stays set
            // even when a later check fails.
            GlobalQingBiao.gPro.DWName = dwName;
            // The choice uses the label text, not selectFiles. Because mixed selections with this
            // extension were rejected earlier, a match here means one package path.
            if (this.txtTechFilePath.Text.ToLower().EndsWith("." + this.FileFilter.ToLower()))
            {
                // Old separation output is removed first. If deleting fails, the error is only
                // logged and the method returns without showing a message.
                string sourceFileName = AppDomain.CurrentDomain.BaseDirectory + "\\temp\\TB\\";
                if (Directory.Exists(sourceFileName))
                {
                    try
                    {
                        Directory.Delete(sourceFileName, true);
                    }
                    catch (Exception ex)
                    {
                        Alvorio.ZTBIntelligentEvaluation.Common.Log.Write2LogFiles("文件不存在" + ex.Message + Environment.NewLine + ex.StackTrace);
                        return;
                    }
                }
                dynamic separateResult = new QBFileDecompressHelper().SeparateTB(this.txtTechFilePath.Text, AppDomain.CurrentDomain.BaseDirectory + "\\temp\\TB\\DBTemp\\");
                string fileDWName = new Bizlogic.Common().GetDWName(separateResult.DBFilePath);
                // Both names go through FormatDanWeiName before comparing, so only differences
                // left after that normalization count as a mismatch.
                if (!QingBiaoCommonHelper.FormatDanWeiName(fileDWName).Equals(QingBiaoCommonHelper.FormatDanWeiName(dwName)))
                {
                    new MessageForm("解压出现异常，请确认图形清标文件格式及用友密码是否正确", 2).ShowDialog(this);
                    Alvorio.ZTBIntelligentEvaluation.Common.Log.Write2LogFiles("清标文件单位名称：" + fileDWName + "，当前单位名称：" + dwName);
                    return;
                }
                // Prefers the DBTemp folder beside ZBFilePath and falls back to the one beside
                // TBFilePath. If neither folder exists, the user is told and nothing more happens.
                string techFileDirectory = Path.GetDirectoryName(separateResult.ZBFilePath) + "\\DBTemp\\";
                if (!Directory.Exists(techFileDirectory))
                {
                    techFileDirectory = Path.GetDirectoryName(separateResult.TBFilePath) + "\\DBTemp\\";
                    if (!Directory.Exists(techFileDirectory))
                    {
                        new MessageForm("请与该包该区域的采集设备联系分离图形清表图形包！", 2).ShowDialog(this);
                        return;
                    }
                }
                // From here on, the check works on the separated XML files instead of the chosen
                // package, and this list can be empty.
                strArray = Directory.GetFiles(techFileDirectory, "*.xml");
            }
            if (this.IsFileOccupied(strArray))
            {
                new MessageForm("文件被占用，请关闭后重试", 2).ShowDialog(this);
                return;
            }
            frmCheckNew check_anBiaoAndTechFilePath = new frmCheckNew(this);
            check_anBiaoAndTechFilePath.anbiaoformatPath = anbiaoformatPath;
            check_anBiaoAndTechFilePath.filePath = strArray;
            check_anBiaoAndTechFilePath.ShowDialog(this);
        }

        /// <summary>
        /// Each file is opened with FileShare.None and scanning stops at the first failure. Any
        /// exception counts as occupied, so a missing or unreadable file also returns true. An
        /// empty array returns false.
        /// </summary>
        public bool IsFileOccupied(string[] techFilePath)
        {
            string[] array = techFilePath;
            for (int num = 0; num < array.Length; num++)
            {
                string fileName = array[num];
                FileStream fileStream = null;
                try
                {
                    fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
                }
                catch
                {
                    return true;
                }
                finally
                {
                    if (fileStream != null)
                    {
                        fileStream.Close();
                    }
                }
            }
            return false;
        }

        private void lblClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            this.Close();
        }

        private string ReadDWName()
        {
            string s = "";
            // A nonzero return code means the name could not be read; the code is logged and the
            // user is asked to insert the dongle.
            uint num = Sense5.GetDWName(ref s);
            if (num != 0u)
            {
                Alvorio.ZTBIntelligentEvaluation.Common.Log.Write2LogFiles("获取当前用友设置出错" + num.ToString());
                new MessageForm("请插入加密锁", 2).ShowDialog(this);
                return "";
            }
            return s;
        }

        private void frmChooseFile_Load(object sender, EventArgs e)
        {
            // Runs once when the form loads, before either button can be used.
            Sense5.GetSense5Key((Alvorio.QB.ZLGLSenDog5.callback)null);
            new Bizlogic.UpdateThread().SoftUpdate(false, this);
        }

        public bool ExistFormatTxtPath()
        {
            // The format file is named after the area code, e.g. area code 3201 looks for
            // 解析格式txt\3201.txt under the startup path.
            string matchString = GlobalQingBiao.gSet.Instance.CurAreaInfo.AreaCode;
            string basePathMatch = Application.StartupPath + "\\解析格式txt\\" + matchString + ".txt";
            if (File.Exists(basePathMatch))
            {
                return true;
            }
            return false;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmChooseFile));
            this.lblSplit = new DSkin.Controls.DSkinLabel();
            this.lblClose = new DSkin.Controls.DSkinLabel();
            this.txtTechFilePath = new DSkin.Controls.DSkinLabel();
            this.btnChooseTBFile = new DSkin.Controls.DSkinButton();
            this.baseTBFilePath = new DSkin.Controls.DSkinBaseControl();
            this.lblSelectTBFile = new System.Windows.Forms.Label();
            this.btnCheck = new DSkin.Controls.DSkinButton();
            this.dSkinToolTip = new DSkin.Controls.DSkinToolTip(this.components);
            this.lblAsterisk = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSplit
            // 
            this.lblSplit.BackColor = System.Drawing.Color.FromArgb(223, 231, 234);
            this.lblSplit.Location = new System.Drawing.Point(20, 55);
            this.lblSplit.Margin = new System.Windows.Forms.Padding(0);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new System.Drawing.Size(590, 1);
            this.lblSplit.TabIndex = 73;
            // 
            // lblClose
            // 
            this.lblClose.BackgroundImage = global::EvteLio.AnBiaoOptimization.Properties.Resources.confimDialogClose;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Location = new System.Drawing.Point(592, 24);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(14, 14);
            this.lblClose.TabIndex = 72;
            this.lblClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblClose_MouseClick);
            // 
            // txtTechFilePath
            // 
            this.txtTechFilePath.AutoEllipsis = true;
            this.txtTechFilePath.AutoSize = false;
            this.txtTechFilePath.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTechFilePath.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.txtTechFilePath.Location = new System.Drawing.Point(79, 140);
            this.txtTechFilePath.Name = "txtTechFilePath";
            this.txtTechFilePath.Size = new System.Drawing.Size(371, 22);
            this.txtTechFilePath.TabIndex = 122;
            this.txtTechFilePath.Text = "请选择图形清表包";
            this.txtTechFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnChooseTBFile
            // 
            this.btnChooseTBFile.AdaptImage = true;
            this.btnChooseTBFile.BaseColor = System.Drawing.Color.FromArgb(61, 146, 245);
            this.btnChooseTBFile.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnChooseTBFile.ButtonBorderWidth = 1;
            this.btnChooseTBFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChooseTBFile.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnChooseTBFile.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.btnChooseTBFile.ForeColor = System.Drawing.Color.White;
            this.btnChooseTBFile.HoverColor = System.Drawing.Color.Empty;
            this.btnChooseTBFile.HoverImage = null;
            this.btnChooseTBFile.IsPureColor = true;
            this.btnChooseTBFile.Location = new System.Drawing.Point(472, 130);
            this.btnChooseTBFile.Margin = new System.Windows.Forms.Padding(0);
            this.btnChooseTBFile.Name = "btnChooseTBFile";
            this.btnChooseTBFile.NormalImage = null;
            this.btnChooseTBFile.PressColor = System.Drawing.Color.Empty;
            this.btnChooseTBFile.PressedImage = null;
            this.btnChooseTBFile.Radius = 3;
            this.btnChooseTBFile.ShowButtonBorder = false;
            this.btnChooseTBFile.Size = new System.Drawing.Size(93, 42);
            this.btnChooseTBFile.TabIndex = 121;
            this.btnChooseTBFile.Text = "选择";
            this.btnChooseTBFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnChooseTBFile.TextPadding = 0;
            this.btnChooseTBFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnChooseFile_MouseClick);
            // 
            // baseTBFilePath
            // 
            this.baseTBFilePath.BackColor = System.Drawing.Color.White;
            this.baseTBFilePath.Borders.AllColor = System.Drawing.Color.FromArgb(195, 209, 233);
            this.baseTBFilePath.Borders.AllWidth = 0;
            this.baseTBFilePath.Borders.BottomColor = System.Drawing.Color.FromArgb(195, 209, 233);
            this.baseTBFilePath.Borders.BottomWidth = 0;
            this.baseTBFilePath.Borders.LeftColor = System.Drawing.Color.FromArgb(195, 209, 233);
            this.baseTBFilePath.Borders.LeftWidth = 0;
            this.baseTBFilePath.Borders.RightColor = System.Drawing.Color.FromArgb(195, 209, 233);
            this.baseTBFilePath.Borders.RightWidth = 0;
            this.baseTBFilePath.Borders.TopColor = System.Drawing.Color.FromArgb(195, 209, 233);
            this.baseTBFilePath.Borders.TopWidth = 0;
            this.baseTBFilePath.DuiBackgroundRender.BorderColor = System.Drawing.Color.FromArgb(195, 209, 233);
            this.baseTBFilePath.DuiBackgroundRender.Radius = 5;
            this.baseTBFilePath.DuiBackgroundRender.RenderBorders = true;
            this.baseTBFilePath.Location = new System.Drawing.Point(70, 130);
            this.baseTBFilePath.Margin = new System.Windows.Forms.Padding(0);
            this.baseTBFilePath.Name = "baseTBFilePath";
            this.baseTBFilePath.Size = new System.Drawing.Size(390, 42);
            this.baseTBFilePath.TabIndex = 120;
            // 
            // lblSelectTBFile
            // 
            this.lblSelectTBFile.AutoSize = true;
            this.lblSelectTBFile.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSelectTBFile.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblSelectTBFile.Location = new System.Drawing.Point(79, 93);
            this.lblSelectTBFile.Margin = new System.Windows.Forms.Padding(0);
            this.lblSelectTBFile.Name = "lblSelectTBFile";
            this.lblSelectTBFile.Size = new System.Drawing.Size(244, 24);
            this.lblSelectTBFile.TabIndex = 119;
            this.lblSelectTBFile.Text = "请选择清表包(文件支持格式: tb包)";
            this.lblSelectTBFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCheck
            // 
            this.btnCheck.AdaptImage = true;
            this.btnCheck.BaseColor = System.Drawing.Color.Transparent;
            this.btnCheck.ButtonBorderColor = System.Drawing.Color.Transparent;
            this.btnCheck.ButtonBorderWidth = 0;
            this.btnCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCheck.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCheck.Font = new System.Drawing.Font("微软雅黑", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCheck.ForeColor = System.Drawing.Color.White;
            this.btnCheck.HoverColor = System.Drawing.Color.Empty;
            this.btnCheck.HoverImage = global::EvteLio.AnBiaoOptimization.Properties.Resources.buttoncheck_hover;
            this.btnCheck.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCheck.IsPureColor = true;
            this.btnCheck.Location = new System.Drawing.Point(229, 209);
            this.btnCheck.Margin = new System.Windows.Forms.Padding(0);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.NormalImage = global::EvteLio.AnBiaoOptimization.Properties.Resources.buttoncheck;
            this.btnCheck.PressColor = System.Drawing.Color.Empty;
            this.btnCheck.PressedImage = null;
            this.btnCheck.Radius = 3;
            this.btnCheck.ShowButtonBorder = false;
            this.btnCheck.Size = new System.Drawing.Size(175, 42);
            this.btnCheck.TabIndex = 123;
            this.btnCheck.Text = "检测";
            this.btnCheck.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCheck.TextPadding = 0;
            this.btnCheck.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnCheck_MouseClick);
            // 
            // dSkinToolTip
            // 
            this.dSkinToolTip.AutoPopDelay = 5000;
            this.dSkinToolTip.BackColor = System.Drawing.Color.White;
            this.dSkinToolTip.Border = System.Drawing.Color.Transparent;
            this.dSkinToolTip.InitialDelay = 500;
            this.dSkinToolTip.Opacity = 0.9D;
            this.dSkinToolTip.OwnerDraw = true;
            this.dSkinToolTip.ReshowDelay = 800;
            this.dSkinToolTip.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // lblAsterisk
            // 
            this.lblAsterisk.AutoSize = true;
            this.lblAsterisk.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAsterisk.ForeColor = System.Drawing.Color.Red;
            this.lblAsterisk.Location = new System.Drawing.Point(63, 93);
            this.lblAsterisk.Margin = new System.Windows.Forms.Padding(0);
            this.lblAsterisk.Name = "lblAsterisk";
            this.lblAsterisk.Size = new System.Drawing.Size(21, 25);
            this.lblAsterisk.TabIndex = 124;
            this.lblAsterisk.Text = "*";
            this.lblAsterisk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmChooseFile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CanResize = false;
            this.CaptionColor = System.Drawing.Color.FromArgb(61, 146, 245);
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.CaptionOffset = new System.Drawing.Point(12, 12);
            this.ClientSize = new System.Drawing.Size(630, 295);
            this.Controls.Add(this.lblAsterisk);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.txtTechFilePath);
            this.Controls.Add(this.btnChooseTBFile);
            this.Controls.Add(this.baseTBFilePath);
            this.Controls.Add(this.lblSelectTBFile);
            this.Controls.Add(this.lblSplit);
            this.Controls.Add(this.lblClose);
            this.DoubleClickMaximized = false;
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.ForeColor = System.Drawing.Color.FromArgb(63, 150, 252);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmChooseFile";
            this.ShadowColor = System.Drawing.Color.Gray;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowShadow = true;
            this.ShowSystemButtons = false;
            this.Text = "选择清表包";
            this.Load += new System.EventHandler(this.frmChooseFile_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Stays null until a file dialog returns OK, and is then replaced by each later selection.
        /// </summary>
        public string[] selectFiles;

        /// <summary>
        /// Extension without the dot, lower-cased before each comparison.
        /// </summary>
        public string FileFilter;

        /// <summary>
        /// Completes the dialog filter text that starts with "TB包(".
        /// </summary>
        public string Filter;

        private System.ComponentModel.IContainer components;

        private DSkin.Controls.DSkinLabel lblSplit;

        private DSkin.Controls.DSkinLabel lblClose;

        private DSkin.Controls.DSkinLabel txtTechFilePath;

        private DSkin.Controls.DSkinButton btnChooseTBFile;

        private DSkin.Controls.DSkinBaseControl baseTBFilePath;

        private System.Windows.Forms.Label lblSelectTBFile;

        private DSkin.Controls.DSkinButton btnCheck;

        private DSkin.Controls.DSkinToolTip dSkinToolTip;

        private System.Windows.Forms.Label lblAsterisk;
    }
}
