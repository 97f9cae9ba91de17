/*
 * Holds the file chooser's state: three selected paths and the area's clean-tender info and
 * filters. These are filled by the constructor, the Load handler and the three browse buttons.
 * Each browse button builds a dialog filter from comma-separated suffixes through GetFilterName
 * and stores the chosen path. It also shows that path in its label and tooltip. The start handler
 * in the other part of the class reads these fields and uses ReadDWName for the dongle unit.
 */
using DSkin.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alvorio.QB.QingBiaoModel;

using System.Configuration;
using Alvorio.QB.ZLGLSenDog5;
using Alvorio.CommonUI.Forms;
using Alvorio.ZTBIntelligentEvaluation.Entity;


namespace TalmeLia.QingBiao.Control.App
{
    public partial class QingBiaoChoseFile : DSkin.Forms.DSkinForm
    {
        /// <summary>
        /// Read from the MainUrl app setting; the start handler appends the handling page path to
        /// it when the units differ.
        /// </summary>
        private string _mainUrl;

        /// <summary>
        /// Paths start as empty strings and are set only by the browse buttons. The start handler
        /// checks them with IsNullOrEmpty and File.Exists.
        /// </summary>
        public string zbFilePath;
        public string tbFilePath;
        public string kzjFilePath;
        public DSkin.Forms.DSkinForm baseForm;

        /// <summary>
        /// This is the area entry chosen in Load. It can be null when no entry matches, so the
        /// browse handlers read it with ?.
        /// </summary>
        public QingBiaoInfo qbInfo;
        /// <summary>
        /// FileFilter is the extension, without the dot, that marks a bid file to be unpacked in
        /// the start handler.
        /// </summary>
        public string FileFilter, Filter;

        public QingBiaoChoseFile()
        {
            zbFilePath = "";
            tbFilePath = "";
            kzjFilePath = "";
            FileFilter = GlobalQingBiao.gSet.Instance.CurAreaInfo.FileFilter;
            Filter = GlobalQingBiao.gSet.Instance.CurAreaInfo.TBFileFilter;
            qbInfo = new QingBiaoInfo();

            _mainUrl = ConfigurationManager.AppSettings["MainUrl"];



            InitializeComponent();
        }

        private void QingBiaoChoseFile_Load(object sender, EventArgs e)
        {
            Sense5.GetSense5Key(null);

            // With no area entries, Load returns early: qbInfo keeps the constructor's empty
            // object and InitQBProInfo is not called.
            if (GlobalQingBiao.gInfo.listQingBiaoInfo.Count <= 0)
            {
                new MessageForm("请先下载清标中心的客户端软件。", 2).ShowDialog();
                return;
            }
            // Takes the first entry whose AreaCode equals the global project area code. With no
            // match qbInfo becomes null, and InitQBProInfo still receives that null.
            qbInfo = GlobalQingBiao.gInfo.listQingBiaoInfo.Where(s => s.AreaCode == GlobalQingBiao.gPro.AreaCode).FirstOrDefault();
            if (qbInfo == null)
            {
                new MessageForm("清标中心不支持此地区,但您可以正常进行清标和导出标书。", 2).ShowDialog();
            }
            GlobalQingBiao.InitQBProInfo(qbInfo);
        }

        /// <summary>
        /// 选择招标文件路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZBScan_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Combines the fixed class suffixes with the area's tender suffixes. string.Concat
                // treats a null part as empty, so a missing qbInfo leaves only the fixed list.
                string[] arr = new string[5];
                arr[0] = "classb2,classb3,classb4,classb5,classb6,classb7,qbclassb2,qbclassb3,qbclassb4,qbclassb5,qbclassb6,qbclassb7,tclassb2,tclassb3,";
                arr[1] = ",";
                arr[2] = qbInfo?.ZBSuffix;
                arr[3] = ",";
                arr[4] = qbInfo?.ZBFileSuffix;
                string FilterName = GetFilterName(string.Concat(arr));

                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Multiselect = false;
                dialog.Title = "请选择招标文件所在位置";
                dialog.Filter = string.Concat("招标文件|", FilterName, "|All files(*.*)|*.*");
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    zbFilePath = dialog.FileName;
                    txtZBFilePath.Text = dialog.FileName;
                    dSkinToolTip.SetToolTip(txtZBFilePath, txtZBFilePath.Text);
                }
            }
        }

        /// <summary>
        /// 选择投标文件路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTBScan_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // With qbInfo null this string is just ',', which GetFilterName turns into an
                // empty pattern.
                string FilterName = GetFilterName(qbInfo?.TBSuffix + "," + qbInfo?.UnencryptedTBFileSuffix);
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Multiselect = false;
                dialog.Title = "请选择投标文件所在位置";
                dialog.Filter = string.Concat("投标文件|", FilterName, "|All files(*.*)|*.*");
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    tbFilePath = dialog.FileName;
                    txtTBFilePath.Text = dialog.FileName;
                    dSkinToolTip.SetToolTip(txtTBFilePath, txtTBFilePath.Text);

                }
            }
        }

        /// <summary>
        /// 选择控制价文件路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKZJScan_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The ?? keeps null out of GetFilterName, whose Split call needs a string.
                string FilterName = GetFilterName(qbInfo?.KZJSuffix ?? "");
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Multiselect = false;
                dialog.Title = "请选择控制价文件所在位置";
                dialog.Filter = string.Concat("控制价文件|", FilterName, "|All files(*.*)|*.*");
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    kzjFilePath = dialog.FileName;
                    txtKZJFilePath.Text = dialog.FileName;
                    dSkinToolTip.SetToolTip(txtKZJFilePath, txtKZJFilePath.Text);

                }
            }
        }

        /// <summary>
        /// 创建Filter过滤文件扩展名
        /// </summary>
        /// <param name="suffixStr">文件扩展名（通过逗号分隔）</param>
        /// <returns></returns>
        private string GetFilterName(string suffixStr)
        {
            List<string> suffixList = new List<string>();
            // Split drops empty items, and Union with the empty list removes duplicates while
            // keeping first-seen order, e.g. 'a,b,,a' gives a and b.
            suffixList = suffixList.Union(suffixStr.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)).ToList();
            if (suffixList.Count() == 1)
            {
                if (string.IsNullOrEmpty(suffixList.Single()))
                    return "";
            }

            // Joins the items into a dialog pattern, e.g. a and b give '*.a;*.b'; an empty list
            // gives an empty string.
            return string.Join(";", suffixList.Select(d => $"*.{d}"));
        }


        private void lblClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            // Only a left click closes the form, and GlobalQingBiao.InitQB runs before Close.
            GlobalQingBiao.InitQB();
            Close();
        }

        /// <summary>
        /// 读取加密狗信息
        /// </summary>
        /// <returns></returns>
        private string ReadDWName()
        {
            string dwName = "";
            // GetDWName fills dwName through ref and returns a status code. A non-zero code is
            // logged and shown, and the empty return tells the start handler to stop.
            uint retID = Sense5.GetDWName(ref dwName);
            if (retID != 0)
            {
                Alvorio.ZTBIntelligentEvaluation.Common.Log.Write2LogFiles(string.Concat("请插入有效力加密狗：", retID.ToString()));
                new MessageForm("请插入有效的加密狗。", 2).ShowDialog(this);

                return "";
            }
            return dwName;
        }
    }
}
