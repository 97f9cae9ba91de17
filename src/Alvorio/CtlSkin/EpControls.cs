using System.Drawing;
using System.Windows.Forms;

namespace Alvorio.CtlSkin
{
    /// <summary>
    /// 分隔线：在控件中部画一条横线，背景可透明
    /// </summary>
    public class EpLine : Control
    {
        public EpLine()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            LineColor = Color.Gray;
            LineHeight = 1;
        }

        public Color LineColor { get; set; }

        public int LineHeight { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush brush = new SolidBrush(LineColor))
            {
                e.Graphics.FillRectangle(brush, 0, (Height - LineHeight) / 2, Width, LineHeight);
            }
        }
    }

    /// <summary>
    /// 工具栏按钮：图片在上、标题在下
    /// </summary>
    public class EpMenuButton : Button
    {
        public enum e_showbase { Yes, No }

        public EpMenuButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            TextImageRelation = TextImageRelation.ImageAboveText;
        }

        public Image ClickImage { get; set; }
        public Image NormalImage { get; set; }
        public Color ColorBase { get; set; }
        public Color ColorBaseStroke { get; set; }
        public Color ColorOn { get; set; }
        public Color ColorOnStroke { get; set; }
        public Color ColorPress { get; set; }
        public Color ColorPressStroke { get; set; }
        public int ImageOffset { get; set; }
        public bool IsPressed { get; set; }
        public bool KeepPress { get; set; }
        public Point MaxImageSize { get; set; }
        public Point MenuPos { get; set; }
        public e_showbase ShowBase { get; set; }
        public string Title { get; set; }

        private bool hover;

        protected override void OnMouseEnter(System.EventArgs e)
        {
            hover = true;
            base.OnMouseEnter(e);
            Invalidate();
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            hover = false;
            base.OnMouseLeave(e);
            Invalidate();
        }

        /// <summary>
        /// 画底色、图片（不超过MaxImageSize）和带描边的标题
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            OnPaintBackground(e);
            using (SolidBrush brush = new SolidBrush(hover ? ColorOn : ColorBase))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            int top = 4;
            Image img = NormalImage ?? Image;
            if (img != null)
            {
                int w = MaxImageSize.X > 0 ? System.Math.Min(img.Width, MaxImageSize.X) : img.Width;
                int h = MaxImageSize.Y > 0 ? System.Math.Min(img.Height, MaxImageSize.Y) : img.Height;
                e.Graphics.DrawImage(img, (Width - w) / 2, top, w, h);
                top += h + 2;
            }
            Rectangle rect = new Rectangle(0, top, Width, Height - top);
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.Top;
            foreach (Point p in new Point[] { new Point(-1, 0), new Point(1, 0), new Point(0, -1), new Point(0, 1) })
            {
                rect.Offset(p);
                TextRenderer.DrawText(e.Graphics, Title, Font, rect, Color.FromArgb(39, 82, 123), flags);
                rect.Offset(-p.X, -p.Y);
            }
            TextRenderer.DrawText(e.Graphics, Title, Font, rect, ForeColor, flags);
        }
    }

    /// <summary>
    /// 工具栏右侧的提示图标
    /// </summary>
    public class EpTip : Control
    {
        public EpTip()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            Size = new Size(16, 16);
        }
    }
}
