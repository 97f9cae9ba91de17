using System.Drawing;
using System.Windows.Forms;
using DSkin.Controls;
using TalmeLia.QingBiao.Control.Properties;

namespace TalmeLia.QingBiao.Control.Component
{
    partial class QBResultKZJBJ
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 控制价比较：左侧比较项树，右侧总价卡片（投标总价、控制总价、下浮率）、投标单价表与人材机表及其筛选；
        /// 无控制价数据时显示“导入控制价”页
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.KZJBJGradientBrush = new DSkinLinearGradientBrush();
            this.KZJBJAllTabCtr = new DSkinTabControl();
            this.KZJBJHDTabPage = new DSkinTabPage();
            this.KZJBJNDTabPage = new DSkinTabPage();
            this.BSJCLeftTabCtr = new DSkinTabControl();
            this.KZJBJLeftTabPage = new DSkinTabPage();
            this.KZJBJTreeVeiw = new DSkinTreeView();
            this.KZJBJRightTabCtr = new DSkinTabControl();
            this.KZJBJRightTabPage = new DSkinTabPage();
            this.KZJBJTJDJGridTabPage = new DSkinTabPage();
            this.KZJBJRCJGridTabPage = new DSkinTabPage();
            this.TBBJZJBackPictureBox = new DSkinPictureBox();
            this.KZJZJBackPictureBox = new DSkinPictureBox();
            this.XFLBackPictureBox = new DSkinPictureBox();
            this.TBBJZJPictureBox = new DSkinPictureBox();
            this.KZJZJPictureBox = new DSkinPictureBox();
            this.XFLPictureBox = new DSkinPictureBox();
            this.TBBJZJLbl = new DSkinLabel();
            this.KZJZJLbl = new DSkinLabel();
            this.XFLLbl = new DSkinLabel();
            this.TBBJZJValueLbl = new DSkinLabel();
            this.KZJZJValueLbl = new DSkinLabel();
            this.XFLValueLbl = new DSkinLabel();
            this.NoDatePictureBox = new DSkinPictureBox();
            this.dSkinLabel1 = new DSkinLabel();
            this.ImportKzjPictureBoxBtn = new DSkinPictureBox();
            this.XFLTBJDXYLbl = new DSkinLabel();
            this.combSelectType = new DSkinComboBox();
            this.combCompareType = new DSkinComboBox();
            this.BFHTBJDDDYLbl = new DSkinLabel();
            this.xflTextBox = new DSkinTextBox();
            this.symbolLbl = new DSkinLabel();
            this.SearchBtn = new DSkinButton();
            this.XFLValueBox = new DSkinTextBox();
            this.KZJBJTBJDGridList = new DSkinGridList();
            this.XFLRCJXYLbl = new DSkinLabel();
            this.XFLRCJXYTBox = new DSkinTextBox();
            this.BFHRCJXYLbl = new DSkinLabel();
            this.XFLRCJXYBtn = new DSkinButton();
            this.XFLRCJDYLbl = new DSkinLabel();
            this.XFLRCJDYTBox = new DSkinTextBox();
            this.BFRCJHDYLbl = new DSkinLabel();
            this.XFLRCJDYBtn = new DSkinButton();
            this.XFLRCJDDYLbl = new DSkinLabel();
            this.XFLRCJDDYTBox = new DSkinTextBox();
            this.BFHRCJDDYLbl = new DSkinLabel();
            this.XFLRCJDDYBtn = new DSkinButton();
            this.KZJBJRCJGridList = new DSkinGridList();
            this.SuspendLayout();
            Font textFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Color textColor = Color.FromArgb(102, 102, 102);
            Color blue = Color.FromArgb(61, 146, 245);
            // 
            // KZJBJGradientBrush
            // 
            this.KZJBJGradientBrush.StartColor = Color.FromArgb(244, 248, 255);
            this.KZJBJGradientBrush.EndColor = Color.FromArgb(223, 231, 243);
            this.KZJBJGradientBrush.GradientMode = DGradientMode.Vertical;
            // 
            // KZJBJAllTabCtr：有数据页与无数据页
            // 
            this.KZJBJAllTabCtr.Controls.Add(this.KZJBJHDTabPage);
            this.KZJBJAllTabCtr.Controls.Add(this.KZJBJNDTabPage);
            this.KZJBJAllTabCtr.Dock = DockStyle.Fill;
            this.KZJBJAllTabCtr.ItemSize = new Size(120, 22);
            this.KZJBJAllTabCtr.SizeMode = TabSizeMode.Fixed;
            this.KZJBJAllTabCtr.Name = "KZJBJAllTabCtr";
            this.KZJBJHDTabPage.BackColor = Color.White;
            this.KZJBJHDTabPage.Controls.Add(this.KZJBJRightTabCtr);
            this.KZJBJHDTabPage.Controls.Add(this.BSJCLeftTabCtr);
            this.KZJBJHDTabPage.Name = "KZJBJHDTabPage";
            this.KZJBJHDTabPage.Text = "控制价比较";
            this.KZJBJNDTabPage.BackColor = Color.White;
            this.KZJBJNDTabPage.Controls.Add(this.NoDatePictureBox);
            this.KZJBJNDTabPage.Controls.Add(this.dSkinLabel1);
            this.KZJBJNDTabPage.Controls.Add(this.ImportKzjPictureBoxBtn);
            this.KZJBJNDTabPage.Name = "KZJBJNDTabPage";
            this.KZJBJNDTabPage.Text = "无控制价";
            // 
            // NoDatePictureBox、dSkinLabel1、ImportKzjPictureBoxBtn
            // 
            this.NoDatePictureBox.Image = Resources.NoDate;
            this.NoDatePictureBox.Location = new Point(497, 120);
            this.NoDatePictureBox.Name = "NoDatePictureBox";
            this.NoDatePictureBox.Size = new Size(200, 150);
            this.dSkinLabel1.Font = textFont;
            this.dSkinLabel1.ForeColor = textColor;
            this.dSkinLabel1.Location = new Point(397, 285);
            this.dSkinLabel1.Name = "dSkinLabel1";
            this.dSkinLabel1.Size = new Size(400, 24);
            this.dSkinLabel1.Text = "暂无控制价比较数据，请导入控制价文件";
            this.dSkinLabel1.TextAlign = ContentAlignment.MiddleCenter;
            this.ImportKzjPictureBoxBtn.Cursor = Cursors.Hand;
            this.ImportKzjPictureBoxBtn.Image = Resources.ImportKZJBtn;
            this.ImportKzjPictureBoxBtn.Location = new Point(510, 325);
            this.ImportKzjPictureBoxBtn.Name = "ImportKzjPictureBoxBtn";
            this.ImportKzjPictureBoxBtn.Size = new Size(175, 42);
            this.ImportKzjPictureBoxBtn.MouseClick += new MouseEventHandler(this.ImportKzjPictureBoxBtn_MouseClick);
            // 
            // BSJCLeftTabCtr、KZJBJTreeVeiw：比较项
            // 
            this.BSJCLeftTabCtr.Controls.Add(this.KZJBJLeftTabPage);
            this.BSJCLeftTabCtr.ItemSize = new Size(120, 22);
            this.BSJCLeftTabCtr.SizeMode = TabSizeMode.Fixed;
            this.BSJCLeftTabCtr.Location = new Point(0, 0);
            this.BSJCLeftTabCtr.Name = "BSJCLeftTabCtr";
            this.BSJCLeftTabCtr.Size = new Size(238, 550);
            this.KZJBJLeftTabPage.BackColor = Color.White;
            this.KZJBJLeftTabPage.Controls.Add(this.KZJBJTreeVeiw);
            this.KZJBJLeftTabPage.Name = "KZJBJLeftTabPage";
            this.KZJBJLeftTabPage.Text = "比较项";
            this.KZJBJTreeVeiw.Dock = DockStyle.Fill;
            this.KZJBJTreeVeiw.Font = new Font("微软雅黑", 9F);
            this.KZJBJTreeVeiw.Name = "KZJBJTreeVeiw";
            this.KZJBJTreeVeiw.OpenNormal = Resources.treeopenbtn;
            this.KZJBJTreeVeiw.CloseNormal = Resources.treeclosebtn;
            this.KZJBJTreeVeiw.ItemSelectedBackColor = Color.FromArgb(232, 241, 254);
            // 
            // KZJBJRightTabCtr：总价、投标单价、人材机
            // 
            this.KZJBJRightTabCtr.Controls.Add(this.KZJBJRightTabPage);
            this.KZJBJRightTabCtr.Controls.Add(this.KZJBJTJDJGridTabPage);
            this.KZJBJRightTabCtr.Controls.Add(this.KZJBJRCJGridTabPage);
            this.KZJBJRightTabCtr.ItemSize = new Size(120, 22);
            this.KZJBJRightTabCtr.SizeMode = TabSizeMode.Fixed;
            this.KZJBJRightTabCtr.Location = new Point(244, 0);
            this.KZJBJRightTabCtr.Name = "KZJBJRightTabCtr";
            this.KZJBJRightTabCtr.Size = new Size(940, 550);
            this.KZJBJRightTabPage.BackColor = Color.White;
            this.KZJBJRightTabPage.Controls.Add(this.TBBJZJBackPictureBox);
            this.KZJBJRightTabPage.Controls.Add(this.KZJZJBackPictureBox);
            this.KZJBJRightTabPage.Controls.Add(this.XFLBackPictureBox);
            this.KZJBJRightTabPage.Name = "KZJBJRightTabPage";
            this.KZJBJRightTabPage.Text = "总价";
            this.KZJBJTJDJGridTabPage.BackColor = Color.White;
            this.KZJBJTJDJGridTabPage.Controls.Add(this.XFLTBJDXYLbl);
            this.KZJBJTJDJGridTabPage.Controls.Add(this.combSelectType);
            this.KZJBJTJDJGridTabPage.Controls.Add(this.combCompareType);
            this.KZJBJTJDJGridTabPage.Controls.Add(this.BFHTBJDDDYLbl);
            this.KZJBJTJDJGridTabPage.Controls.Add(this.xflTextBox);
            this.KZJBJTJDJGridTabPage.Controls.Add(this.symbolLbl);
            this.KZJBJTJDJGridTabPage.Controls.Add(this.SearchBtn);
            this.KZJBJTJDJGridTabPage.Controls.Add(this.XFLValueBox);
            this.KZJBJTJDJGridTabPage.Controls.Add(this.KZJBJTBJDGridList);
            this.KZJBJTJDJGridTabPage.Name = "KZJBJTJDJGridTabPage";
            this.KZJBJTJDJGridTabPage.Text = "投标单价";
            this.KZJBJRCJGridTabPage.BackColor = Color.White;
            this.KZJBJRCJGridTabPage.Controls.Add(this.XFLRCJXYLbl);
            this.KZJBJRCJGridTabPage.Controls.Add(this.XFLRCJXYTBox);
            this.KZJBJRCJGridTabPage.Controls.Add(this.BFHRCJXYLbl);
            this.KZJBJRCJGridTabPage.Controls.Add(this.XFLRCJXYBtn);
            this.KZJBJRCJGridTabPage.Controls.Add(this.XFLRCJDYLbl);
            this.KZJBJRCJGridTabPage.Controls.Add(this.XFLRCJDYTBox);
            this.KZJBJRCJGridTabPage.Controls.Add(this.BFRCJHDYLbl);
            this.KZJBJRCJGridTabPage.Controls.Add(this.XFLRCJDYBtn);
            this.KZJBJRCJGridTabPage.Controls.Add(this.XFLRCJDDYLbl);
            this.KZJBJRCJGridTabPage.Controls.Add(this.XFLRCJDDYTBox);
            this.KZJBJRCJGridTabPage.Controls.Add(this.BFHRCJDDYLbl);
            this.KZJBJRCJGridTabPage.Controls.Add(this.XFLRCJDDYBtn);
            this.KZJBJRCJGridTabPage.Controls.Add(this.KZJBJRCJGridList);
            this.KZJBJRCJGridTabPage.Name = "KZJBJRCJGridTabPage";
            this.KZJBJRCJGridTabPage.Text = "人材机";
            // 
            // 总价卡片：底图、图标、名称与数值
            // 
            this.TBBJZJBackPictureBox.Name = "TBBJZJBackPictureBox";
            this.KZJZJBackPictureBox.Name = "KZJZJBackPictureBox";
            this.XFLBackPictureBox.Name = "XFLBackPictureBox";
            this.TBBJZJPictureBox.Name = "TBBJZJPictureBox";
            this.KZJZJPictureBox.Name = "KZJZJPictureBox";
            this.XFLPictureBox.Name = "XFLPictureBox";
            this.TBBJZJLbl.Name = "TBBJZJLbl";
            this.KZJZJLbl.Name = "KZJZJLbl";
            this.XFLLbl.Name = "XFLLbl";
            this.TBBJZJValueLbl.Name = "TBBJZJValueLbl";
            this.KZJZJValueLbl.Name = "KZJZJValueLbl";
            this.XFLValueLbl.Name = "XFLValueLbl";
            this.XFLTBJDXYLbl.Name = "XFLTBJDXYLbl";
            this.BFHTBJDDDYLbl.Name = "BFHTBJDDDYLbl";
            this.symbolLbl.Name = "symbolLbl";
            this.SearchBtn.Name = "SearchBtn";
            this.XFLRCJXYLbl.Name = "XFLRCJXYLbl";
            this.BFHRCJXYLbl.Name = "BFHRCJXYLbl";
            this.XFLRCJXYBtn.Name = "XFLRCJXYBtn";
            this.XFLRCJDYLbl.Name = "XFLRCJDYLbl";
            this.BFRCJHDYLbl.Name = "BFRCJHDYLbl";
            this.XFLRCJDYBtn.Name = "XFLRCJDYBtn";
            this.XFLRCJDDYLbl.Name = "XFLRCJDDYLbl";
            this.BFHRCJDDYLbl.Name = "BFHRCJDDYLbl";
            this.XFLRCJDDYBtn.Name = "XFLRCJDDYBtn";
            this.InitCard(this.TBBJZJBackPictureBox, Resources.TBZJBackground, 40, this.TBBJZJPictureBox, Resources.TBBJZJ, this.TBBJZJLbl, "投标总价", this.TBBJZJValueLbl);
            this.InitCard(this.KZJZJBackPictureBox, Resources.KZJZJBackground, 330, this.KZJZJPictureBox, Resources.KZJZJ, this.KZJZJLbl, "控制总价", this.KZJZJValueLbl);
            this.InitCard(this.XFLBackPictureBox, Resources.XFLBackground, 620, this.XFLPictureBox, Resources.XFL, this.XFLLbl, "下浮率", this.XFLValueLbl);
            // 
            // 投标单价筛选：对比值（投标与控制价综合单价之差）或占比（下浮率）大于、小于、等于所填值
            // 
            this.InitLabel(this.XFLTBJDXYLbl, "筛选：", 10, 12, 50);
            this.combSelectType.Location = new Point(62, 10);
            this.combSelectType.Name = "combSelectType";
            this.combSelectType.Size = new Size(90, 26);
            this.combSelectType.TextChanged += new System.EventHandler(this.combSelectType_TextChanged);
            this.combCompareType.Location = new Point(160, 10);
            this.combCompareType.Name = "combCompareType";
            this.combCompareType.Size = new Size(90, 26);
            this.combCompareType.TextChanged += new System.EventHandler(this.combCompareType_TextChanged);
            this.InitLabel(this.BFHTBJDDDYLbl, "判定条件：", 258, 12, 90);
            this.xflTextBox.Location = new Point(350, 10);
            this.xflTextBox.Name = "xflTextBox";
            this.xflTextBox.Size = new Size(100, 26);
            this.xflTextBox.WaterText = "请输入数值";
            this.InitLabel(this.symbolLbl, "%", 452, 12, 20);
            this.symbolLbl.Visible = false;
            this.InitButton(this.SearchBtn, "查询", 480, blue);
            this.SearchBtn.MouseClick += new MouseEventHandler(this.SearchBtn_MouseClick);
            this.XFLValueBox.Name = "XFLValueBox";
            this.XFLValueBox.Visible = false;
            this.InitGrid(this.KZJBJTBJDGridList, "KZJBJTBJDGridList");
            // 
            // 人材机筛选：人工、材料、机械、管理费的下浮率有一项小于、大于或等于所填值
            // 
            this.InitLabel(this.XFLRCJXYLbl, "下浮率小于", 10, 12, 80);
            this.XFLRCJXYTBox.Location = new Point(90, 10);
            this.XFLRCJXYTBox.Name = "XFLRCJXYTBox";
            this.XFLRCJXYTBox.Size = new Size(70, 26);
            this.InitLabel(this.BFHRCJXYLbl, "的清单", 162, 12, 50);
            this.InitButton(this.XFLRCJXYBtn, "≤ 查询", 212, blue);
            this.XFLRCJXYBtn.MouseClick += new MouseEventHandler(this.XFLRCJXYBtn_MouseClick);
            this.InitLabel(this.XFLRCJDYLbl, "下浮率大于", 310, 12, 80);
            this.XFLRCJDYTBox.Location = new Point(390, 10);
            this.XFLRCJDYTBox.Name = "XFLRCJDYTBox";
            this.XFLRCJDYTBox.Size = new Size(70, 26);
            this.InitLabel(this.BFRCJHDYLbl, "的清单", 462, 12, 50);
            this.InitButton(this.XFLRCJDYBtn, "≥ 查询", 512, blue);
            this.XFLRCJDYBtn.MouseClick += new MouseEventHandler(this.XFLRCJDYBtn_MouseClick);
            this.InitLabel(this.XFLRCJDDYLbl, "下浮率等于", 610, 12, 80);
            this.XFLRCJDDYTBox.Location = new Point(690, 10);
            this.XFLRCJDDYTBox.Name = "XFLRCJDDYTBox";
            this.XFLRCJDDYTBox.Size = new Size(70, 26);
            this.XFLRCJDDYTBox.PreviewKeyDown += new PreviewKeyDownEventHandler(this.XFLDYTBox_PreviewKeyDown);
            this.InitLabel(this.BFHRCJDDYLbl, "的清单", 762, 12, 50);
            this.InitButton(this.XFLRCJDDYBtn, "= 查询", 812, blue);
            this.XFLRCJDDYBtn.MouseClick += new MouseEventHandler(this.XFLRCJDDYBtn_MouseClick);
            this.InitGrid(this.KZJBJRCJGridList, "KZJBJRCJGridList");
            // 
            // QBResultKZJBJ
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.KZJBJAllTabCtr);
            this.Name = "QBResultKZJBJ";
            this.Size = new Size(1194, 566);
            this.Load += new System.EventHandler(this.QBResultKZJBJ_Load);
            this.ResumeLayout(false);
        }

        private void InitCard(DSkinPictureBox back, Image backImage, int x, DSkinPictureBox icon, Image iconImage, DSkinLabel nameLbl, string name, DSkinLabel valueLbl)
        {
            back.BackgroundImage = backImage;
            back.BackColor = Color.FromArgb(244, 248, 255);
            back.Location = new Point(x, 60);
            back.Size = new Size(260, 120);
            back.Controls.Add(icon);
            back.Controls.Add(nameLbl);
            back.Controls.Add(valueLbl);
            icon.Image = iconImage;
            icon.BackColor = Color.Transparent;
            icon.Location = new Point(20, 20);
            icon.Size = new Size(40, 40);
            nameLbl.BackColor = Color.Transparent;
            nameLbl.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            nameLbl.ForeColor = Color.FromArgb(102, 102, 102);
            nameLbl.Location = new Point(70, 28);
            nameLbl.Size = new Size(170, 24);
            nameLbl.Text = name;
            valueLbl.BackColor = Color.Transparent;
            valueLbl.Font = new Font("微软雅黑", 22F, FontStyle.Bold, GraphicsUnit.Pixel);
            valueLbl.ForeColor = Color.FromArgb(61, 146, 245);
            valueLbl.Location = new Point(20, 72);
            valueLbl.Size = new Size(230, 32);
            valueLbl.Text = "--";
        }

        private void InitLabel(DSkinLabel label, string text, int x, int y, int width)
        {
            label.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label.ForeColor = Color.FromArgb(102, 102, 102);
            label.Location = new Point(x, y);
            label.Size = new Size(width, 22);
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
        }

        private void InitButton(DSkinButton button, string text, int x, Color color)
        {
            button.BaseColor = color;
            button.ForeColor = Color.White;
            button.IsPureColor = true;
            button.Location = new Point(x, 9);
            button.Size = new Size(80, 28);
            button.Text = text;
        }

        private void InitGrid(DSkinGridList grid, string name)
        {
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.BackgroundColor = Color.White;
            grid.ColumnHeaderBrush = this.KZJBJGradientBrush;
            grid.ColumnHeadersHeight = 35;
            grid.Location = new Point(0, 48);
            grid.Name = name;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Size = new Size(932, 475);
        }

        #endregion
    }
}
