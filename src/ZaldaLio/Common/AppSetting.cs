/*
 * Keeps application-wide settings in static state: a SystemOption struct of string values, a
 * shared skin Style, and the appSettings of the executable's .config file. Read fills SysOption
 * from the "Option" section of the INI file at IniFileName, and Save writes it back. LogUrl passes
 * through MD5.DeSecret on read and MD5.Secret on save. GetStyle and SetStyle round-trip SkinStyle
 * as one "||"-joined INI entry whose colors are stored by name. CheckVersion compares dotted
 * version strings part by part as numbers.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Globalization;

namespace ZaldaLio.Common
{

    public class AppSetting
    {
        #region   选项参数
        /// <summary>
        /// Every option is held as text. Read fills nine of these fields and Save writes eight;
        /// IsOpenFormOnControls, ShowInformationTime, ShowErrorFlag and IsSentLogTime are touched
        /// by neither.
        /// </summary>
        public struct SystemOption
        {
            public string Version;
            public string IsOnlyRun;
            public string IsOpenFormOnControls;
            public string IsAutoUpdate;
            public string ServerUrl;
            public string UpdateTime;
            public string UpdateDownUrl;
            public string ShowInformationTime;
            public string ShowErrorFlag;
            public string IsSentLogTime;
            public string LogUrl;
            public string EMail;
            public string LastUpdateTime;

        }
        #endregion

        #region  AppSetting 变量
        public static string SkinName = "";
        /// <summary>
        /// One shared instance: GetStyle changes its properties in place and SetStyle serializes
        /// them, so both work on the same object.
        /// </summary>
        public static Style SkinStyle = new Style();
        /// <summary>
        /// A static struct field, so assignments such as SysOption.EMail = ... change the stored
        /// value directly rather than a copy.
        /// </summary>
        public static SystemOption SysOption;
        private static ResourceManager _myResourceManager;

        public static ResourceManager MyResourceManager
        {
            get { return _myResourceManager; }
            set { _myResourceManager = value; }
        }
        #endregion

        #region   系统参数

        public static string SystemTitle = "";
        public static string SystemName = "";
        #endregion

        /// <summary>
        /// 比较版本号
        /// </summary>
        /// <param name="newver">新版本号</param>
        /// <param name="curVer">当前版本号</param>
        /// <returns></returns>
        public static bool CheckVersion(string newver, string curVer)
        {
            // Returns true only when newver is strictly higher; equal versions give false.
            bool b = false;
            if (CompareVersionParts(newver, curVer) > 0)
            {
                b = true;
            }
            return b;
        }

        /// <summary>
        /// Compares parts left to right and returns the first nonzero comparison; missing trailing
        /// parts count as 0. For example, "1.2.10" against "1.2.9" gives 10 &gt; 9, so positive,
        /// while "1.2" against "1.2.0" gives 0.
        /// </summary>
        private static int CompareVersionParts(string a, string b)
        {
            string[] pa = a.Split('.');
            string[] pb = b.Split('.');
            for (int i = 0; i < Math.Max(pa.Length, pb.Length); i++)
            {
                long x = i < pa.Length ? Utils.StrToLong(pa[i]) : 0;
                long y = i < pb.Length ? Utils.StrToLong(pb[i]) : 0;
                if (x != y) return x.CompareTo(y);
            }
            return 0;
        }

        public static string ConfigGetValue(string appKey)
        {
            try
            {

                // For a key that is absent, AppSettings returns null, and the properties below
                // then append to an empty string.
                return System.Configuration.ConfigurationManager.AppSettings[appKey];
            }
            catch
            {
                throw;
            }
        }

        public static void ConfigSetValue(string AppKey, string AppValue)
        {
            XmlDocument xDoc = new XmlDocument();
            // Edits the .config XML beside the executable directly: an existing add element with
            // the key has its value replaced, otherwise a new add element is appended under
            // appSettings, and the file is saved.
            xDoc.Load(Application.ExecutablePath + ".config");
            XmlNode xNode;
            //找到<appSettings>节点
            xNode = xDoc.SelectSingleNode(@"//configuration/appSettings");
            XmlElement xElem1 = (XmlElement)xNode.SelectSingleNode(@"//add[@key='" + AppKey + "']");
            if (xElem1 != null)
            {
                xElem1.SetAttribute("value", AppValue);
            }
            else
            {
                XmlElement xElem2 = xDoc.CreateElement("add");
                xElem2.SetAttribute("key", AppKey);
                xElem2.SetAttribute("value", AppValue);
                xNode.AppendChild(xElem2);
            }
            xDoc.Save(Application.ExecutablePath + ".config");
        }


        /// <summary>
        /// Every key that Read and Save handle goes to this one path.
        /// </summary>
        public static string IniFileName = @"\Config\Config.ini";

        /// <summary>
        /// 检查ini参数文件是否存在
        /// </summary>
        private static void CheckIniFileExists()
        {
            System.IO.File.Exists(IniFileName);
        }


        public static void GetStyle(string iniFileName, string styleName)
        {
            // Expected layout is name||back||fore||selectBack||selectFore||row||backGroup. Parts
            // beyond the split's length leave the current SkinStyle colors unchanged; an empty
            // part selects a default, Gainsboro for background and White for the others.
            string[] sty = Utils.SplitString(Utils.IniRead("Option", styleName, iniFileName), "||");
            SkinStyle.SkinName = sty[0];
            /// 设置背景颜色
            if (sty.Length > 1) SkinStyle.BackColor = sty[1] == "" ? Color.Gainsboro : StringToColor(sty[1]);
            if (sty.Length > 2) SkinStyle.ForeCoor = sty[2] == "" ? Color.White : StringToColor(sty[2]);
            if (sty.Length > 3) SkinStyle.SelectBackColor = sty[3] == "" ? Color.White : StringToColor(sty[3]);
            if (sty.Length > 4) SkinStyle.SelectForeColor = sty[4] == "" ? Color.White : StringToColor(sty[4]);
            if (sty.Length > 5) SkinStyle.RowColor = sty[5] == "" ? Color.White : StringToColor(sty[5]);
            if (sty.Length > 6) SkinStyle.BackGroupColor = sty[6] == "" ? Color.White : StringToColor(sty[6]);

        }

        public static void Read()
        {
            CheckIniFileExists();
            try
            {
                // Keys are read one by one, so an exception stops the remaining reads and leaves
                // those fields with their earlier values.
                SysOption.IsOnlyRun = Utils.IniRead("Option", "IsOnlyRun", IniFileName);
                SysOption.IsAutoUpdate = Utils.IniRead("Option", "IsAutoUpdate", IniFileName);
                SysOption.UpdateTime = Utils.IniRead("Option", "UpdateTime", IniFileName);
                // This field is reset to empty rather than read from the INI file.
                SysOption.UpdateDownUrl = "";
                SysOption.LogUrl = MD5.DeSecret((Utils.IniRead("Option", "LogUrl", IniFileName)));
                SysOption.EMail = Utils.IniRead("Option", "EMail", IniFileName);
                SysOption.Version = Utils.IniRead("Option", "Version", IniFileName);
                SysOption.ServerUrl = Utils.IniRead("Option", "ServerUrl", IniFileName);
                SysOption.LastUpdateTime = Utils.IniRead("Option", "LastUpdateTime", IniFileName);
            }
            catch
            {
                Error.ErrorMsg("读取系统选项参数出错误！");
            }
        }

        public static string UpdateXml
        {
            // A configured UpdateUrl of X yields X/update.xml; the path below is built the same
            // way.
            get { return ConfigGetValue("UpdateUrl") + "/update.xml"; }
        }

        public static string UpdateDownPath
        {
            get { return ConfigGetValue("UpdateUrl") + "/down/"; }
        }

        public static string UpdateDownUrl = "";

        public static void Save()
        {
            CheckIniFileExists();

            try
            {
                /// 基本设置
                Utils.IniWrite("Option", "IsOnlyRun", SysOption.IsOnlyRun.ToString(), IniFileName);
                Utils.IniWrite("Option", "IsAutoUpdate", SysOption.IsAutoUpdate.ToString(), IniFileName);
                Utils.IniWrite("Option", "UpdateTime", SysOption.UpdateTime.ToString(), IniFileName);
                Utils.IniWrite("Option", "LogUrl", MD5.Secret((SysOption.LogUrl.ToString())), IniFileName);
                Utils.IniWrite("Option", "EMail", SysOption.EMail.ToString(), IniFileName);
                Utils.IniWrite("Option", "Version", SysOption.Version.ToString(), IniFileName);
                Utils.IniWrite("Option", "ServerUrl", SysOption.ServerUrl.ToString(), IniFileName);
                Utils.IniWrite("Option", "LastUpdateTime", SysOption.LastUpdateTime.ToString(), IniFileName);
            }
            catch (Exception err)
            {
                MsgBox.ShowError("保存系统选项参数错误！", err);
            }
        }

        public static void SetStyle(string iniFileName, string styleName)
        {
            // An empty file is created first so that the write has a target.
            if (!System.IO.File.Exists(iniFileName))
            {
                System.IO.File.Create(iniFileName).Close();
            }
            try
            {
                // Part order matches what GetStyle expects. Color.Name gives the known name, such
                // as "Navy", or eight hex ARGB digits for an unnamed color, which StringToColor
                // can parse back.
                string sty = SkinStyle.SkinName + "||" + SkinStyle.BackColor.Name + "||" + SkinStyle.ForeCoor.Name + "||" + SkinStyle.SelectBackColor.Name + "||" + SkinStyle.SelectForeColor.Name + "||" + SkinStyle.RowColor.Name + "||" + SkinStyle.BackGroupColor.Name;
                Utils.IniWrite("Option", styleName, sty, iniFileName);

            }
            catch (Exception err)
            {
                MsgBox.ShowError("保存系统选项参数错误！", err);
            }
        }

        private static Color StringToColor(string colstr)
        {
            if (String.IsNullOrEmpty(colstr))
            {
                return Color.WhiteSmoke;
            }
            else
            {
                // FromName on an unknown name returns a color that is not a known color, so the
                // hex fallback is tried. For example, "ff102030" parses to a negative int, and
                // FromArgb turns it into alpha 255 with red 0x10, green 0x20 and blue 0x30.
                Color c = Color.FromName(colstr);
                int argb;
                if (!c.IsKnownColor && int.TryParse(colstr, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out argb))
                {
                    return Color.FromArgb(argb);
                }
                return c;
            }
        }

        /// <summary>
        /// The year is read from the clock once, when the class is first initialized.
        /// </summary>
        public static string CopyRight = " Copyright 2016-" + DateTime.Now.Year + " 蓝桥科技, All Rights Reserved";
    }
}
