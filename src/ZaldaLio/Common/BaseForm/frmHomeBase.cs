/*
 * Builds the main application window from an XML menu/toolbar document read from resources. Each
 * MenuItem and TbItem node is parsed into an EpModule, which becomes the Tag of a menu item or
 * toolbar control and is also recorded by its code in htAllMenuItems. Every menu and toolbar click
 * goes to DoItemClick. It handles a few fixed sys_ codes itself and otherwise creates a form by
 * reflection from the module's assembly and class names, then shows it either as a modal dialog or
 * inside a page of Parent_TabControl, which must be assigned before any tab-target module opens.
 * Activation registers a Ctrl+F12 hotkey that WndProc turns into a screenshot, and deactivation
 * unregisters it. Subclasses hook in through ActivatedHotKey, LeaveHotKey, InitApp_OnHomePage and
 * ExitApplication.
 */
using System;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;

using ZaldaLio.Common.Entity;
using ZaldaLio.Common.Enum;
using ZaldaLio.Common.Interfaces;
using ZaldaLio.Common.Resource;
using ZaldaLio.Common.SysForms;
using CCWin;
using Alvorio.CtlSkin;

namespace ZaldaLio.Common.BaseForm
{
    /// <summary>
    /// 说明：既是主窗口，又是主窗口基类。
    /// 1.动态生成menubar；返回的菜单项调用形式为：‘assemblyName;fullClassName’
    /// 2.动态生成客户化工具栏
    /// </summary>
    public partial class frmHomeBase : CCWin.CCSkinMain
    {
        #region 私有字段
        private delegate void MainDelegate();               //打开特定子窗口的方式
        /// <summary>
        /// Maps ModuleCode strings, exactly as written in the XML, to their EpModule. When a code
        /// repeats, the first module registered keeps the slot. OpenFormByModuleCode reads it.
        /// </summary>
        protected Hashtable htAllMenuItems;                 //菜单项的列表
        /// <summary>
        /// Created lazily by Url2MainMenu and reused on every later call.
        /// </summary>
        private ToolStripLabel lblLink;
        #endregion

        public frmHomeBase()
            : base()
        {
            // Must run first: the steps below add items to ucMainMenu, navToolLeft and
            // navToolRight, which only exist after it.
            InitializeComponent();
            // Turns off the WinForms cross-thread check for every control in the process, so
            // control access from worker threads no longer raises InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Must exist before DynamicLoadMenu and DynamicLoadToolbar, both of which add entries
            // to it.
            htAllMenuItems = new Hashtable();
            // Overrides the designer's Visible = true, so the tray icon starts hidden.
            this.ucNotifyIcon.Visible = false;
            // Skipped when the designer instantiates this form. Menus load before the toolbar, so
            // a toolbar item sharing a code with a menu item leaves the menu's EpModule in
            // htAllMenuItems.
            if (LicenseManager.CurrentContext.UsageMode != LicenseUsageMode.Designtime)               //vs中运行时不会有事件。
            {
                //主菜单初始化这里到后面init方法前
                DynamicLoadMenu();

                //动态加载工具栏
                DynamicLoadToolbar();
            }
            // Must precede the SysOption and ConfigGetValue reads below.
            AppSetting.Read();
            this.uclblVer.Text = "版本：" + AppSetting.SysOption.Version;
            this.uclblVer.ToolTipText = "更新时间：" + AppSetting.SysOption.LastUpdateTime;
            // The resource image set by the designer is replaced only when the AppIcon setting is
            // non-empty.
            if (!string.IsNullOrEmpty(AppSetting.ConfigGetValue("AppIcon")))
            {
                PicBoxIcon.BackgroundImage = ResourceHelper.getImageFromResource(AppSetting.ConfigGetValue("AppIcon"));
            }

            // Leave and Deactivate share one handler, so hotkeys are released whenever the form
            // stops being active.
            this.Load += new System.EventHandler(this.frmHome_Load);
            this.Activated += new System.EventHandler(this.frmHome_Activated);
            this.Leave += new EventHandler(frmHome_Leave);
            this.Deactivate += new EventHandler(frmHome_Leave);
            this.FormClosed += new FormClosedEventHandler(frmHome_FormClosed);
            this.FormClosing += new FormClosingEventHandler(frmHome_FormClosing);
        }

        /// <summary>
        /// 默认皮肤“”
        /// </summary>
        private string DefaultSkinFile
        {
            // Written only by ChangeSkin.
            get;
            set;
        }

        /// <summary>
        /// 是否显示消息提示，现在共用公用状态栏
        /// </summary>
        public int IsShowMessage { get; set; }

        /// <summary>
        /// 主窗体的tabcontrol
        /// </summary>
        public TabControl Parent_TabControl { get; set; }

        /// <summary>
        /// 应用程序的名字
        /// </summary>
        public string ApplicationName { get; set; }

        #region 一些共享方法

        /// <summary>
        /// 激活快捷键
        /// </summary>
        protected virtual void ActivatedHotKey()
        {
        }

        /// <summary>
        /// 设置工具栏按钮的样式，文字图片比例
        /// </summary>
        /// <param name="button"></param>
        private void SetButtonStyle_From_IniConfig(ref ToolStripButton button)
        {
            //工具栏显示从INI中读取设置
            string tmpStr = Utils.IniRead("Form", "toolbar", AppSetting.IniFileName);
            // Setting "1" gives image only, "2" gives image above text, and any other value,
            // including empty, gives image before text. Trim lets " 2 " count as "2".
            if (tmpStr.Trim() == "1")
            {
                button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            }
            else
            {
                if (tmpStr.Trim() == "2")
                {
                    button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    button.TextImageRelation = TextImageRelation.ImageAboveText;
                }
                else
                {
                    button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    button.TextImageRelation = TextImageRelation.ImageBeforeText;
                }
            }
        }

        /// <summary>
        ///  更换客户化皮肤
        /// </summary>
        /// <param name="styleName">皮肤款式名</param>
        protected void ChangeSkin(string styleName)
        {
            // Only records the passed code in DefaultSkinFile. DoItemClick passes the ModuleCode
            // in its original case.
            try
            {
                //更换皮肤
                this.DefaultSkinFile = styleName;

            }
            catch
            {
            }
        }

        /// <summary>
        /// 程序退出前要做的动作
        /// </summary>
        protected virtual void ExitApplication()
        {
            // DoEvents drains pending messages before the tray icon is hidden. Environment.Exit
            // then ends the process with code 0, so nothing after the call in any caller runs.
            System.Windows.Forms.Application.DoEvents();
            this.ucNotifyIcon.Visible = false;

            System.Environment.Exit(0);
        }

        /// <summary>
        /// 默认打开的就是首页
        /// </summary>
        protected virtual void InitApp_OnHomePage()
        {
        }

        #endregion

        #region 处理菜单

        /// <summary>
        /// 显示主菜单
        /// </summary>
        public virtual void DynamicLoadMenu()
        {
            // Insertion index: inserting at 0, 1, 2 keeps the XML order and places the loaded
            // menus ahead of the designer's sys01 item.
            int iMenusCount = 0;

            //程序入口
            //读配置文件menubarConfig.xml
            XmlDocument xmldoc = ResourceHelper.ReadMenuBarXml_From_Resource();

            // Only direct MenuItem children of Menus become top-level menus; deeper MenuItem nodes
            // are built recursively by DynamicLoadMenuItem.
            XmlNodeList xmlMenuItemList = xmldoc.SelectNodes("/ConfigItems/Menus/MenuItem");

            //读配置文件将主菜单加载到menu中
            foreach (XmlNode xnMenu in xmlMenuItemList)
            {
                EpModule epMenu = this.parseXmlNode2EpModule(xnMenu);
                // Top-level items get no image, shortcut or separator handling. A blank Caption
                // here yields an empty-text item, not a separator.
                ToolStripMenuItem iMenu = new ToolStripMenuItem(epMenu.ModuleName);
                iMenu.Tag = epMenu;
                // OnMenuClick returns early for items that have children, so this handler acts
                // only on leaf top-level menus.
                iMenu.Click += new EventHandler(OnMenuClick);
                ucMainMenu.Items.Insert(iMenusCount++, iMenu);

                XmlNodeList xmlMenuItemItemList = xnMenu.SelectNodes("MenuItem");
                // A duplicate code is skipped in the table, but the item still appears in the menu
                // with its own Tag.
                if (!htAllMenuItems.ContainsKey(epMenu.ModuleCode))
                {
                    htAllMenuItems.Add(epMenu.ModuleCode, epMenu);
                }
                foreach (XmlNode xn in xmlMenuItemItemList)
                {
                    DynamicLoadMenuItem(iMenu, xn);
                }
            }
        }

        /// <summary>
        /// 自动加载菜单项
        /// </summary>
        /// <param name="parentItem">父菜单项</param>
        /// <param name="xnItem">菜单项的XmlNode</param>
        private void DynamicLoadMenuItem(ToolStripMenuItem parentItem, XmlNode xnItem)
        {
            EpModule itemInfo = parseXmlNode2EpModule(xnItem);
            // A blank Caption makes a separator. It is tagged but not registered in
            // htAllMenuItems, and any child nodes under it are not read.
            if (itemInfo.blnSeperator)
            {
                ToolStripSeparator itemSeparator = new ToolStripSeparator();
                itemSeparator.Tag = itemInfo;
                parentItem.DropDownItems.Add(itemSeparator);

                return;
            }
            ToolStripMenuItem newItem = new ToolStripMenuItem(itemInfo.ModuleName);
            newItem.Tag = itemInfo;
            // Icon comes from the Icon attribute, split by parseXmlNode2EpModule into assembly and
            // resource names.
            newItem.Image = ResourceHelper.GetImage(itemInfo.AssemblyName_Icon, itemInfo.ResourceName_Icon);
            newItem.Click += new EventHandler(OnMenuClick);
            // The value must be a Keys member name and is always combined with Control; "S" gives
            // Ctrl+S. A name that is not a Keys member makes Enum.Parse throw, which propagates
            // out of the constructor.
            if (itemInfo.ShortKey != "")
            {
                newItem.ShortcutKeys = Keys.Control | (Keys)System.Enum.Parse(typeof(Keys), itemInfo.ShortKey);
            }
            parentItem.DropDownItems.Add(newItem);
            if (!htAllMenuItems.ContainsKey(itemInfo.ModuleCode))
            {
                htAllMenuItems.Add(itemInfo.ModuleCode, itemInfo);
            }

            // Recursion allows submenus of any depth.
            XmlNodeList xmlMenuItemList = xnItem.SelectNodes("MenuItem");
            foreach (XmlNode xn in xmlMenuItemList)
            {
                DynamicLoadMenuItem(newItem, xn);
            }
        }

        /// <summary>
        /// 分解配置文件的node节点到EpModule的属性
        /// </summary>
        /// <param name="xn"></param>
        /// <returns></returns>
        private EpModule parseXmlNode2EpModule(XmlNode xn)
        {
            EpModule module = new EpModule();
            module.ModuleName = XmlHelper.getXmlAttribute(xn, "Caption");
            module.ModuleCode = XmlHelper.getXmlAttribute(xn, "ItemCode");
            module.ToolTip = XmlHelper.getXmlAttribute(xn, "ToolTip");
            module.ShortKey = XmlHelper.getXmlAttribute(xn, "ShortKey");
            module.VisibleBindInfo = XmlHelper.getXmlAttribute(xn, "Visible");
            module.EnableBindInfo = XmlHelper.getXmlAttribute(xn, "Enable");
            // Both ShortKey assignments read the same attribute, so the value is unchanged.
            module.ShortKey = XmlHelper.getXmlAttribute(xn, "ShortKey");

            // Icon has the form "assembly;resource". "Res.dll;open.png" gives "Res.dll" and
            // "open.png". "open.png" with no semicolon makes index 1 throw, so the resource
            // becomes "" while the assembly name becomes "open.png".
            string icon = XmlHelper.getXmlAttribute(xn, "Icon");
            try
            {
                module.AssemblyName_Icon = icon.Split(';')[0];
            }
            catch{
                module.AssemblyName_Icon = "";
            }
            try
            {
                module.ResourceName_Icon = icon.Split(';')[1];
            }
            catch
            {
                module.ResourceName_Icon = "";
            }
            
            // Same "assembly;fullClassName" format. The whole string is also kept as ModuleUrl,
            // which DoItemClick launches for codes containing http.
            string actionForm = XmlHelper.getXmlAttribute(xn, "ActionForm");
            module.ModuleUrl = actionForm;
            try
            {
                module.AssemblyName_Form = actionForm.Split(';')[0];
            }
            catch
            {
                module.AssemblyName_Form = "";
            }
            try
            {
                module.FullClassName_Form = actionForm.Split(';')[1];
            }
            catch
            {
                module.FullClassName_Form = "";
            }
            // If ModuleName is null, Trim throws and the catch marks the node as a separator.
            try
            {
                module.blnSeperator = module.ModuleName.Trim() == "";
            }
            catch
            {
                module.blnSeperator = true;
            }
            // Only the exact value "b" gives blank, which opens as a modal dialog. Anything else,
            // including a missing attribute, gives tab.
            string target = XmlHelper.getXmlAttribute(xn, "Target");
            if (target != "b")
            {
                module.Target = FormTarget.tab;
            }
            else
            {
                module.Target = FormTarget.blank;
            }

            // Only the exact value "t" sends the toolbar item to the right-hand icon panel in
            // AddItem2Toolbar.
            string rightToLeft = XmlHelper.getXmlAttribute(xn, "RightToLeft");
            if (rightToLeft != "t")
            {
                module.RightToLeft = false;
            }
            else
            {
                module.RightToLeft = true;
            }

            return module;
        }

        #endregion

        #region 处理工具栏

        /// <summary>
        /// 动态加载工具栏
        /// </summary>
        protected void DynamicLoadToolbar()
        {
            //程序入口
            //读配置文件menubarConfig.xml
            XmlDocument xmldoc = ResourceHelper.ReadMenuBarXml_From_Resource();

            // TbItem nodes are registered only when no menu item has already claimed the same
            // code.
            XmlNodeList xmlItemList = xmldoc.SelectNodes("/ConfigItems/Toolbars/TbItem");

            //读配置文件将工具栏项加载到工具栏中
            foreach (XmlNode xnTbItem in xmlItemList)
            {
                EpModule epItemTbItem = this.parseXmlNode2EpModule(xnTbItem);

                if (!htAllMenuItems.ContainsKey(epItemTbItem.ModuleCode))
                {
                    htAllMenuItems.Add(epItemTbItem.ModuleCode, epItemTbItem);
                }

                AddItem2Toolbar(epItemTbItem);
            }
        }

        /// <summary>
        /// Size and ImageOffset are each assigned twice; the later values, 65×75 and 0, are the
        /// ones that take effect.
        /// </summary>
        private void FormatEpMenuButton(EpMenuButton em)
        {
            em.Cursor = Cursors.Hand;
            em.FlatAppearance.BorderSize = 0;
            em.FlatStyle = FlatStyle.Flat;
            em.Font = new Font("微软雅黑", 11.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            em.ForeColor = Color.White;
            em.ImageOffset = 13;
            em.IsPressed = true;
            em.KeepPress = false;
            em.Location = new System.Drawing.Point(1, 0);
            em.MaxImageSize = new System.Drawing.Point(32, 32);
            em.MenuPos = new System.Drawing.Point(0, 0);
            em.ShowBase = EpMenuButton.e_showbase.Yes;
            em.Size = new System.Drawing.Size(75, 80);
            em.UseVisualStyleBackColor = true;
            em.ColorBase = Color.Transparent;
            em.ColorBaseStroke = Color.Transparent;
            em.ColorOn = Color.LightGray;
            em.ColorOnStroke = Color.LightGray;
            em.ColorPress = Color.Transparent;
            em.ColorPressStroke = Color.Transparent;
            em.Size = new System.Drawing.Size(65, 75);
            em.ImageOffset = 0;
            em.BackColor = Color.Transparent;
            em.BackgroundImage = null;
        }

        /// <summary>
        /// 加载工具栏子项动态加载
        /// </summary>
        protected void AddItem2Toolbar(EpModule item)
        {
            // Separator entries produce no toolbar control.
            if (item.blnSeperator)
            {
                return;
            }

            if (item.RightToLeft)
            {
                // This code gets an EpTip control added just before its own button in the right
                // panel.
                if (item.ModuleCode == "M_GetQiao")
                {
                    this.navToolRight.Controls.Add(new EpTip());

                }
                // Right-side items are 44×44 icon-only panels with the icon stretched as
                // background; the ToolTip attribute supplies the hover text.
                ToolTip tl = new ToolTip();
                Panel newButton = new Panel();
                newButton.BackColor = Color.Transparent;
                newButton.BackgroundImage = ResourceHelper.GetImage(item.AssemblyName_Icon, item.ResourceName_Icon);
                newButton.BackgroundImageLayout = ImageLayout.Stretch;
                newButton.Tag = item;
                newButton.Cursor = Cursors.Hand;
                // The FlowLayoutPanel positions its children, so this Location does not decide
                // placement. Because navToolRight has RightToLeft set, the first item added sits
                // at the right edge.
                newButton.Location = new System.Drawing.Point(371, 5);
                newButton.Margin = new Padding(5, 5, 6, 3);
                newButton.Name = item.ModuleCode;
                newButton.Padding = new Padding(0, 8, 10, 0);
                newButton.Size = new System.Drawing.Size(44, 44);

                newButton.Click += new EventHandler(this.OnToolBarClick);
                tl.SetToolTip(newButton, item.ToolTip);
                this.navToolRight.Controls.Add(newButton);

            }
            else
            {
                //创建按钮
                EpMenuButton newButton = new EpMenuButton();

                //设置按钮样式
                FormatEpMenuButton(newButton);

                newButton.Tag = item;
                // Name, Text and Title all take the caption; the same icon serves the normal,
                // click and display images.
                newButton.Name = newButton.Text = newButton.Title = item.ModuleName;
                newButton.Image = newButton.ClickImage = newButton.NormalImage = ResourceHelper.GetImage(item.AssemblyName_Icon, item.ResourceName_Icon);
                newButton.Click += new EventHandler(this.OnToolBarClick);
                this.navToolLeft.Controls.Add(newButton);
            }

        }

        #endregion

        private void lblLink_Click(object sender, EventArgs e)
        {
            // Tag holds the URL stored by Url2MainMenu.
            ToolStripLabel lnkLabel = (ToolStripLabel)sender;

            // Starts the named executable with the URL as its argument.
            Process.Start("IExplore.exe", lnkLabel.Tag.ToString());
        }

        /// <summary>
        /// 离开的时候，解除快捷键
        /// </summary>
        protected virtual void LeaveHotKey()
        {
        }

        #region 菜单事件

        public void OnMenuClick(object sender, EventArgs e)
        {
            ToolStripMenuItem m = (ToolStripMenuItem)sender;
            // Items with a submenu only open their dropdown; no module runs.
            if (m.DropDownItems.Count > 0)
            {
                return;
            }
            EpModule menuTag = (EpModule)m.Tag;
            DoItemClick(menuTag);
        }

        public void OnToolBarClick(object sender, EventArgs e)
        {
            Control crl = (Control)sender;
            EpModule menuTag = (EpModule)crl.Tag;
            DoItemClick(menuTag);
        }

        public void DoItemClick(EpModule menuTag)
        {
            // Lower-casing lets the cases match any casing in the XML, so "SYS_Exit" hits
            // sys_exit.
            string moduleCode = menuTag.ModuleCode.ToLower();
            switch (moduleCode)
            {
                #region case

                case "sys_exit":
                    if (MsgBox.ShowQuestionYesNo("确定退出系统吗？"))
                    {
                        ExitApplication();
                    }
                    break;

                case "sys_errorlog":
                    frmError frm = new frmError();
                    frm.Text = menuTag.ModuleName;
                    frm.ShowDialog();
                    break;

                case "sys_update":
                    SoftUpdate(true);
                    break;

                case "sys_about":
                    // With no ActionForm class the built-in about dialog opens; otherwise the
                    // reflected form opens modally.
                    if (string.IsNullOrEmpty(menuTag.FullClassName_Form))
                    {
                        frmAbout dlg = new frmAbout();
                        dlg.ShowDialog();
                        return;
                    }
                    else
                    {
                        Form frmForm = (Form)Reflect.GetFormObject(menuTag.AssemblyName_Form, menuTag.FullClassName_Form);
                        frmForm.ShowDialog();
                    }

                    break;

                default:

                    // Matches the substring anywhere, for example "sys_style_blue". This test
                    // comes before the http test, so a code containing both goes to ChangeSkin.
                    if (moduleCode.IndexOf("sys_style") > -1)//切换皮肤
                    {
                        this.ChangeSkin(menuTag.ModuleCode);
                    }
                    else
                    {
                        // Launches ModuleUrl, the ActionForm attribute, not the code itself.
                        if (moduleCode.IndexOf("http") > -1)
                        {
                            Process.Start("IExplore.exe", menuTag.ModuleUrl);
                        }
                        else                                                 //打开自定义窗口
                        {
                            OpenCustomForm(menuTag, null);
                        }
                    }

                    break;

                    #endregion
            }
        }

        /// <summary>
        /// args go to Reflect.GetFormObject; menu and toolbar clicks pass null.
        /// </summary>
        public virtual void OpenCustomForm(EpModule moduleItem, params object[] args)
        {
            object tmpObj = Reflect.GetFormObject(moduleItem.AssemblyName_Form, moduleItem.FullClassName_Form, args);
            // A null result opens nothing.
            if (tmpObj != null)
            {
                // RunModule is tried on every object. The catch swallows both the cast failure for
                // objects without IModule and any exception RunModule throws.
                try
                {
                    ((IModule)tmpObj).RunModule();
                }
                catch
                {
                }
                // Non-form objects only get RunModule.
                if (tmpObj is Form)
                {
                    if (moduleItem.Target == FormTarget.blank)
                    {
                        ((Form)tmpObj).Text = moduleItem.ModuleName;
                        ((Form)tmpObj).ShowDialog();
                    }
                    else
                    {
                        // Matching is by form Name. If a page with that name is already open, it
                        // is selected and the new instance is never shown.
                        if (!IsOpenTabPage(((Form)tmpObj).Name))
                        {
                            OpenFormInTab(((Form)tmpObj), moduleItem.ModuleName);
                        }
                    }
                }
            }
        }

        private bool IsOpenTabPage(string frmName)
        {
            // Names are compared through ToUpper, so the match is case-insensitive; the first
            // match is selected.
            for (int i = 0; i < this.Parent_TabControl.Controls.Count; i++)
            {
                if ((this.Parent_TabControl.TabPages[i]).Name.ToUpper() == frmName.ToUpper())
                {
                    this.Parent_TabControl.TabPages[i].Select();
                    this.Parent_TabControl.SelectedTab = this.Parent_TabControl.TabPages[i];
                    return true;
                }
            }
            return false;
        }

        public virtual void OpenFormInTab(Form _f, string menuText)
        {
            if (_f != null)
            {
                // Strips an accelerator group around the ampersand. "File(&F)" has pos 5 and
                // length 8, so Remove(4, 4) drops "(&F)" and leaves "File".
                int pos = menuText.IndexOf("&");
                if (pos > 0 && pos + 3 <= menuText.Length)//去掉&符
                {
                    menuText = menuText.Remove(pos - 1, 4);
                }

                TabPage tabpagenew = new System.Windows.Forms.TabPage();
                tabpagenew.Text = " " + menuText + " ";
                tabpagenew.Name = _f.Name;
                tabpagenew.Tag = new Random().Next(20);

                // The page is added and selected before the form is embedded in it.
                this.Parent_TabControl.TabPages.Add(tabpagenew);
                this.Parent_TabControl.TabPages[this.Parent_TabControl.TabPages.Count - 1].Select();
                this.Parent_TabControl.SelectedTab = tabpagenew;

                tabpagenew.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                tabpagenew.AutoScroll = true;
                _f.Location = new System.Drawing.Point(0, 0);
                // A form can only be parented to another control once TopLevel is false; adding a
                // top-level form as a child throws.
                _f.TopLevel = false;
                _f.TopMost = false;
                _f.ControlBox = false;
                _f.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                _f.StartPosition = FormStartPosition.WindowsDefaultLocation;
                _f.Parent = tabpagenew;
                _f.Tag = "1";
                //子Form设置从窗口充满tabpage
                _f.Dock = DockStyle.Fill;

                _f.Visible = true;
                _f.Focus();

                // A non-empty DisplayInfo replaces the tab caption. A form without IModule causes
                // a cast failure, which is reported in a message box, and the tab stays open.
                try
                {
                    if (((IModule)_f).DisplayInfo != "")
                    {
                        tabpagenew.Text = ((IModule)_f).DisplayInfo;
                    }
                }
                catch
                {
                    MessageBox.Show("模块" + _f.Name + "未实现IModule接口！");
                }
            }
        }

        public void OpenFormByModuleCode(string ModuleCode, params object[] args)
        {
            // The lookup is exact and case-sensitive, unlike DoItemClick, and unknown codes are
            // ignored. This path skips the sys_ handling and goes straight to reflection.
            if (htAllMenuItems.ContainsKey(ModuleCode))
            {
                EpModule menuTag = (EpModule)htAllMenuItems[ModuleCode];
                OpenCustomForm(menuTag, args);
            }
        }

        #endregion

        #region 屏幕截取

        /// <summary>
        /// Captures only the first entry of Screen.AllScreens, at that screen's size.
        /// </summary>
        protected void ScreenCapture()
        {
            //先取主显示器的长宽
            Rectangle tScreenRect = Screen.AllScreens[0].Bounds;
            //生成一个和主显示器一样大的Image
            Image tScreenImage = new Bitmap(tScreenRect.Width, System.Windows.Forms.Screen.AllScreens[0].Bounds.Height);

            //创建一个和Image对应的绘图面
            Graphics tG = Graphics.FromImage(tScreenImage);

            //Graphics用于捕获屏幕内容到您的Graphics对象并执行与有关的高级屏幕捕获操作.
            tG.CopyFromScreen(
            new Point(0, 0), //要截的屏幕起始坐标
            new Point(0, 0), //保存截图的起始坐标(0,0代表从保存的Image的左上角起)
            Screen.AllScreens[0].Bounds.Size);  //截图大小


            // The Log folder under Config.AppPath is created on first use.
            string tPath = Config.AppPath + "\\Log";
            if (!Directory.Exists(tPath))
            {
                Directory.CreateDirectory(tPath);
            }
            // The timestamp has one-second resolution. Two captures within the same second share a
            // name, and File.Create overwrites the earlier file.
            using (FileStream tFile = File.Create(tPath + "\\Screen" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg"))
            {
                tScreenImage.Save(tFile, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// Registers id 100 as Ctrl+F12 on every activation; WndProc maps id 100 to ScreenCapture.
        /// ActivatedHotKey runs afterwards.
        /// </summary>
        protected void frmHome_Activated(object sender, EventArgs e)
        {
            //截图快捷键
            HotKey.RegisterHotKey(Handle, 100, HotKey.KeyModifiers.Ctrl, Keys.F12);
            ActivatedHotKey();
        }

        /// <summary>
        /// Runs only when FormClosing was not cancelled; ExitApplication then ends the process.
        /// </summary>
        protected virtual void frmHome_FormClosed(object sender, FormClosedEventArgs e)
        {
            ExitApplication();
        }

        protected virtual void frmHome_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Declining the prompt cancels the close and keeps the window open.
            if (!MsgBox.ShowQuestionOKCancel("确认退出本系统吗？"))
            {
                e.Cancel = true;
            }
        }

        protected void frmHome_Leave(object sender, EventArgs e)
        {
            // Releases ids 100 to 103, which are the ids WndProc dispatches on.
            HotKey.UnregisterHotKey(Handle, 100);
            HotKey.UnregisterHotKey(Handle, 101);
            HotKey.UnregisterHotKey(Handle, 102);
            HotKey.UnregisterHotKey(Handle, 103);
            LeaveHotKey();
        }

        /// <summary>
        /// Maximizes the window, then calls Activate so the Activated handler registers the hotkeys
        /// at startup. InitApp_OnHomePage runs last.
        /// </summary>
        protected void frmHome_Load(object sender, EventArgs e)
        {
            //主窗口最大化
            this.WindowState = FormWindowState.Maximized;
            //启动窗体时处理激活状态，这样客户端注册的热键才可以使用
            this.Activate();
            // Fixed status text, shown disabled and not as a link.
            uclblStepInfo.Text = "示例软件 www.vendor.example";
            uclblStepInfo.IsLink = false;
            uclblStepInfo.Enabled = false;
            InitApp_OnHomePage();
        }

        private void ucNotifyIcon_Click(object sender, EventArgs e)
        {
            // Restores the window and hides the tray icon again.
            this.Show();
            this.Activate();
            this.ucNotifyIcon.Visible = false;
        }

        public void Url2MainMenu(string strUrl, string strTitle)
        {
            if (lblLink == null)
            {
                lblLink = new ToolStripLabel();
            }
            // The same label object is updated on each call. Removing the Click handler before
            // adding it keeps repeated calls from attaching it twice.
            this.lblLink.LinkColor = Color.Red;
            this.lblLink.Text = strTitle;
            this.lblLink.Tag = strUrl;
            this.lblLink.IsLink = true;
            this.lblLink.Alignment = ToolStripItemAlignment.Right;
            this.lblLink.AutoToolTip = true;
            this.lblLink.Click -= new EventHandler(this.lblLink_Click);
            this.lblLink.Click += new EventHandler(this.lblLink_Click);

            // Right alignment puts the link at the far end of the main menu.
            ucMainMenu.Items.Add(this.lblLink);
        }

        protected override void WndProc(ref Message m)
        {
            // The hotkey id arrives in WParam. Ids 119, 102 and 103 are accepted but do nothing.
            if (m.Msg == HotKey.WM_HOTKEY)
            {
                IntPtr HotkeyID = m.WParam;
                switch (HotkeyID.ToInt32())
                {
                    case 100://Ctrl+F12快捷键：截屏
                        ScreenCapture();
                        break;

                    case 101://Ctrl+Q快捷键
                        if (MsgBox.ShowQuestionYesNo("确定强制退出系统吗？"))
                        {
                            ExitApplication();
                        }
                        break;

                    case 119:
                        break;

                    case 102:
                        break;

                    case 103:
                        break;
                }
            }
            // The base handler runs for every message, hotkey or not, and any exception it throws
            // is swallowed.
            try
            {
                base.WndProc(ref m);
            }
            catch
            {
            }
        }

        #endregion

        #region ///自动更新代码

        /// <summary>
        /// 软件自动更新程序
        /// </summary>
        protected virtual void SoftUpdate(bool ShowDialog)
        {
            // Both the updater executable and its config file are looked up under the startup
            // folder.
            string mExePath = Application.StartupPath + "\\SoftUpdate\\MagicUpdateWizard.exe"; //获取主程序路径
            string mCfgPath = Application.StartupPath + "\\ClientConfig.muc";//获取主程序所在路径

            // When either file is missing, an error appears only if ShowDialog is true; otherwise
            // the method returns silently.
            if (!File.Exists(mExePath))
            {
                if (ShowDialog)
                {
                    MsgBox.ShowError("更新程序不存在或已被删除!");
                    return;
                }
                else
                {
                    return;
                }
            }

            if (!File.Exists(mCfgPath))
            {
                if (ShowDialog)
                {
                    MsgBox.ShowError("配置文件不存在或已被删除!");
                    return;
                }
                else
                {
                    return;
                }
            }
            // The sys_update menu path passes true, which gives "-n"; false gives "-a". Both pass
            // "-c" followed by the quoted config path.
            if (ShowDialog)
            {
                System.Diagnostics.Process.Start(mExePath, " -n -c \"" + mCfgPath + "\"");
            }
            else
            {
                Process.Start(mExePath, " -a -c \"" + mCfgPath + "\"");
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the notify icon and timer created by InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }   
    }
}
