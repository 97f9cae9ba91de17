using System.Drawing;
using System.Windows.Forms;
using DSkin.Controls;
using DSkin.DirectUI;

namespace TalmeLia.QingBiao.Control.Template
{
	partial class BSJCTViewNodeErrorDarkTemplate
	{
		private DuiPictureBox BSJCTLinePictureBox;
		private DuiPictureBox BSJCVLineDownPictureBox;
		private DuiLabel BSJCRightLbl;
		private DuiPictureBox BSJCLinePBox;

		private Color rightColor;
		private Color errColor;
		private Color errBackColor;
		private Color rightBackColor;

		private DSkin.DirectUI.DuiLabel BordenLbl;
		private DuiPictureBox BSJCRightBtnPictureBox;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BSJCTViewNodeErrorDarkTemplate));
			this.BSJCTLinePictureBox = new DSkin.DirectUI.DuiPictureBox();
			this.BSJCVLineDownPictureBox = new DSkin.DirectUI.DuiPictureBox();
			this.BordenLbl = new DSkin.DirectUI.DuiLabel();
			this.BSJCRightLbl = new DSkin.DirectUI.DuiLabel();
			this.BSJCRightBtnPictureBox = new DSkin.DirectUI.DuiPictureBox();
			this.BSJCLinePBox = new DSkin.DirectUI.DuiPictureBox();
			this.BSJCRightLbl.Name = "BSJCRightLbl";
			this.BSJCRightLbl.Size = new System.Drawing.Size(87, 21);
			this.BSJCRightLbl.AutoSize = true;
			this.BSJCRightLbl.DesignModeCanResize = false;
			this.BSJCRightLbl.ForeColor = System.Drawing.Color.FromArgb(240, 47, 102);
			this.BSJCRightLbl.Text = "必要信息错误";
			this.BSJCRightLbl.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BSJCRightLbl.Location = new System.Drawing.Point(39, 9);
			this.BSJCRightLbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.BSJCRightBtnPictureBox.BackgroundImage = global::TalmeLia.QingBiao.Control.Properties.Resources.TreeErrBtn;
			this.BSJCRightBtnPictureBox.Location = new System.Drawing.Point(14, 11);
			this.BSJCRightBtnPictureBox.Name = "BSJCRightBtnPictureBox";
			this.BSJCRightBtnPictureBox.Size = new System.Drawing.Size(12, 12);
			this.BSJCRightBtnPictureBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.BSJCRightBtnPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
			this.BSJCRightBtnPictureBox.Images = null;
			this.BSJCRightBtnPictureBox.AutoSize = false;
			this.BSJCLinePBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BSJCLinePBox.BackgroundImage")));
			this.BSJCLinePBox.Location = new System.Drawing.Point(21, 23);
			this.BSJCLinePBox.Name = "BSJCLinePBox";
			this.BSJCLinePBox.Size = new System.Drawing.Size(1, 11);
			this.BSJCLinePBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.BSJCLinePBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
			this.BSJCLinePBox.Images = null;
			this.BSJCLinePBox.AutoSize = false;
			this.BordenLbl.Name = "BordenLbl";
			this.BordenLbl.Size = new System.Drawing.Size(2, 34);
			this.BordenLbl.AutoSize = true;
			this.BordenLbl.DesignModeCanResize = false;
			this.BordenLbl.BackColor = System.Drawing.Color.FromArgb(240, 47, 102);
			this.BordenLbl.Location = new System.Drawing.Point(0, 0);
			this.BordenLbl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.BordenLbl.Visible = false;
			this.AutoOffset = false;
			this.BSJCTLinePictureBox.Location = new System.Drawing.Point(27, 18);
			this.BSJCTLinePictureBox.Name = "BSJCTLinePictureBox";
			this.BSJCTLinePictureBox.Size = new System.Drawing.Size(10, 1);
			this.BSJCTLinePictureBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.BSJCTLinePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
			this.BSJCTLinePictureBox.Image = global::TalmeLia.QingBiao.Control.Properties.Resources.TransverseLine;
			this.BSJCTLinePictureBox.Images = new System.Drawing.Image[] { global::TalmeLia.QingBiao.Control.Properties.Resources.TransverseLine };
			this.BSJCTLinePictureBox.AutoSize = false;
			this.BSJCVLineDownPictureBox.BackgroundImage = global::TalmeLia.QingBiao.Control.Properties.Resources.VerticalLine;
			this.BSJCVLineDownPictureBox.Location = new System.Drawing.Point(21, 0);
			this.BSJCVLineDownPictureBox.Name = "BSJCVLineDownPictureBox";
			this.BSJCVLineDownPictureBox.Size = new System.Drawing.Size(1, 11);
			this.BSJCVLineDownPictureBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.BSJCVLineDownPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
			this.BSJCVLineDownPictureBox.Images = null;
			this.BSJCVLineDownPictureBox.AutoSize = false;
			this.Load += new System.EventHandler(this.BSJCTreeChildRightViewNodeTemplate_Load);
			this.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.BSJCTViewNodeErrTemplate_MouseClick);
			this.Size = new System.Drawing.Size(200, 34);
			this.Controls.Add(this.BSJCRightBtnPictureBox);
			this.Controls.Add(this.BSJCTLinePictureBox);
			this.Controls.Add(this.BSJCVLineDownPictureBox);
			this.Controls.Add(this.BSJCRightLbl);
			this.Controls.Add(this.BSJCLinePBox);
			this.Controls.Add(this.BordenLbl);
		}
	}
}
