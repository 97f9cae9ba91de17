// Stand-in for DSkin.dll (DSkin.Controls): each control is the nearest Windows Forms control doing its own
// work; the skin settings (colours, radii, borders) are kept as plain properties.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.Core;
using DSkin.DirectUI;

namespace DSkin.Controls
{
    public enum TabStyle
    {
        Custom
    }

    public enum ePageImagePosition
    {
        Top
    }

    public enum DGradientMode
    {
        Vertical
    }

    public class TabStyleCustom
    {
    }

    public class DSkinLabel : Label
    {
        private bool autoSizeOff;

        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set
            {
                autoSizeOff = !value;
                base.AutoSize = value;
            }
        }

        public Padding TextPadding { get; set; }
        public int TextPixelHeightPadding { get; set; }
        public bool TransparentChildControls { get; set; }

        /// <summary>DSkin 的标签按文字伸展：文字放不下（如设计时没有文字、宽 2）时按文字加宽加高；设计器写了 AutoSize = false 的除外</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!autoSizeOff && !base.AutoSize && Text != "")
            {
                Size size = GetPreferredSize(Size.Empty);
                Size = new Size(Math.Max(Width, size.Width), Math.Max(Height, size.Height));
            }
        }
    }

    public class DSkinButton : Button
    {
        public bool AdaptImage { get; set; }
        public Color BaseColor { get { return BackColor; } set { BackColor = value; } }
        public Color ButtonBorderColor { get; set; }
        public int ButtonBorderWidth { get; set; }
        public Color HoverColor { get; set; }
        public Image HoverImage { get; set; }
        public bool IsPureColor { get; set; }
        public Image NormalImage { get { return Image; } set { Image = value; } }
        public Color PressColor { get; set; }
        public Image PressedImage { get; set; }
        public int Radius { get; set; }
        public bool ShowButtonBorder { get; set; }
        public int TextPadding { get; set; }
    }

    public class DSkinPictureBox : PictureBox
    {
        private Image[] images;

        /// <summary>图片帧；未设 Image 时显示第一帧</summary>
        public Image[] Images
        {
            get { return images; }
            set
            {
                images = value;
                if (Image == null && value != null && value.Length > 0)
                {
                    Image = value[0];
                }
            }
        }

        public Color TransparentColor { get; set; }
    }

    public class DSkinPanel : Panel
    {
        public DSkinPanel()
        {
            Borders = new Borders();
        }

        public Borders Borders { get; private set; }
        public bool AntiAlias { get; set; }
        public Image RightBottom { get; set; }
        public int TextBarHeight { get; set; }
    }

    /// <summary>带边框的底框</summary>
    public class DSkinBaseControl : Control
    {
        public DSkinBaseControl()
        {
            Borders = new Borders();
            DuiBackgroundRender = new DuiBackgroundRender();
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
        }

        public Borders Borders { get; private set; }
        public DuiBackgroundRender DuiBackgroundRender { get; private set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Borders.Draw(e.Graphics, ClientRectangle);
            if (DuiBackgroundRender.RenderBorders)
            {
                using (Pen pen = new Pen(DuiBackgroundRender.BorderColor))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }
    }

    public class DSkinUserControl : UserControl
    {
        public string SkinFile { get; set; }
    }

    public class DSkinTabControl : TabControl
    {
        /// <summary>与 DSkin 一样：标签栏高 22，选项页占其下的全部（设计器里的页都在 (0, 22)，高为控件高减 22）</summary>
        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(0, 22, Width, Math.Max(Height - 22, 0)); }
        }

        public Image SkinImage { get; set; }
        public TabStyle TabStyle { get; set; }
        public TabStyleCustom TabStyleCustom { get; set; }
        public ePageImagePosition TitleItemBackgroundImagePosition { get; set; }
        public bool TitleItemLeftSplitLine { get; set; }
        public bool TitleItemRightSplitLine { get; set; }
    }

    public class DSkinTabPage : TabPage
    {
        public Color BorderColor { get; set; }
    }

    /// <summary>下拉框：各项为 DuiLabel，显示并比较其文字</summary>
    public class DSkinComboBox : ComboBox
    {
        private string lastText;

        public DSkinComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>选项变了即文字变了（Mono 的下拉列表选择时不发 TextChanged）</summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            OnTextChanged(EventArgs.Empty);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (Text == lastText)
            {
                return;
            }
            lastText = Text;
            base.OnTextChanged(e);
        }
    }

    public class DSkinTextBox : TextBox
    {
        public DSkinTextBox()
        {
            Borders = new Borders();
        }

        public Borders Borders { get; private set; }
        public string WaterText { get; set; }
    }

    public class DSkinProgressBar : ProgressBar
    {
        public DSkinProgressBar()
        {
            DuiBackgroundRender = new DuiBackgroundRender();
        }

        public DuiBackgroundRender DuiBackgroundRender { get; private set; }
        public Color[] ForeColors { get; set; }
        public float ForeColorsAngle { get; set; }
        public ContentAlignment TextAlign { get; set; }
        public TextEffects TextEffect { get; set; }
    }

    /// <summary>提示框：自绘时画出背景、边框与文字</summary>
    public class DSkinToolTip : ToolTip
    {
        public DSkinToolTip()
        {
            Draw += DrawTip;
        }

        public DSkinToolTip(IContainer container) : base(container)
        {
            Draw += DrawTip;
        }

        public TextRenderingHint TextRenderingHint { get; set; }
        public Color Border { get; set; }
        public double Opacity { get; set; }

        private void DrawTip(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            e.DrawBorder();
            e.DrawText();
        }
    }

    public class BlendColor
    {
        public Color Color { get; set; }
        public float BlendPosition { get; set; }
        public float Position { get { return BlendPosition; } set { BlendPosition = value; } }
    }

    public class DSkinBrush : Component
    {
    }

    public class DSkinLinearGradientBrush : DSkinBrush
    {
        public DSkinLinearGradientBrush()
        {
            Colors = new Collection<BlendColor>();
        }

        public BlendColor[] Blend { get; set; }
        public Collection<BlendColor> Colors { get; private set; }
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public DGradientMode GradientMode { get; set; }
        public bool ShowText { get; set; }
        public float TextAngle { get; set; }
        public Color TextColor { get; set; }
        public Font TextFont { get; set; }
        public DVerticalAlignment TextVerticalAlignment { get; set; }
        public bool UseGammaCorrection { get; set; }
        public bool GammaCorrection { get; set; }
        public bool UseImageLikeQuality { get; set; }
        public WrapMode WrapMode { get; set; }
    }
}
