using System;
using System.Drawing;
using System.Windows.Forms;
using Alvorio.QB.QingBiaoModel;
using ZaldaLio.Common.BaseForm;

namespace Alvorio
{
    static class Program
    {
        /// <summary>
        /// 程序入口：打开主窗口，并交给它放置模块页签的TabControl
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            //清标初始化：用户、本机、地区与检查设置
            GlobalQingBiao.InitQingBiao();
            frmHomeBase home = new frmHomeBase();
            TabControl tabs = new TabControl();
            tabs.Location = new Point(0, 119);
            tabs.Size = new Size(home.ClientSize.Width, home.ucStatus.Top - 119);
            tabs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            home.Controls.Add(tabs);
            home.Parent_TabControl = tabs;
            Application.Run(home);
        }
    }
}
