// Stand-in for DSkin.dll (DSkin.Controls): each control is the nearest Windows Forms control doing its own
// work; the skin settings (colours, radii, borders) are kept as plain properties.
using System.Drawing;
using System.Windows.Forms;

namespace DSkin.Controls
{
    public class DSkinLabel : Label
    {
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
        public Image[] Images { get; set; }
    }

    public class DSkinProgressBar : ProgressBar
    {
    }

    public class DSkinGridListColumn : DataGridViewTextBoxColumn
    {
    }
}
