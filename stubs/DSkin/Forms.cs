// Stand-in for DSkin.dll (DSkin.Forms): the skinned borderless form. It is a plain Form without the system
// frame that draws its caption text; the skin settings are kept as plain properties.
using System.Drawing;
using System.Windows.Forms;

namespace DSkin.Forms
{
    public class DSkinForm : Form
    {
        public class SystemButton
        {
            public Size Size { get; set; }
        }

        public DSkinForm()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            FormBorderStyle = FormBorderStyle.None;
            CaptionFont = Font;
            CaptionColor = Color.Black;
            CloseBox = new SystemButton();
        }

        public bool CanResize { get; set; }
        public Font CaptionFont { get; set; }
        public Color CaptionColor { get; set; }
        public Point CaptionOffset { get; set; }
        public int CaptionHeight { get; set; }
        public SystemButton CloseBox { get; private set; }
        public bool DoubleClickMaximized { get; set; }
        public bool DrawIcon { get; set; }
        public bool EnableAnimation { get; set; }
        public int Radius { get; set; }
        public Color ShadowColor { get; set; }
        public int ShadowWidth { get; set; }
        public bool ShowShadow { get; set; }
        public bool ShowSystemButtons { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, CaptionFont, CaptionOffset, CaptionColor);
        }
    }
}
