// Stand-in for DSkin.dll (DSkin.DirectUI): the light "Dui" elements are the nearest Windows Forms controls; their
// clicks carry the clicked object in DuiMouseEventArgs.DuiObject; colours, radii and borders are plain properties.
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace DSkin.DirectUI
{
    public enum TextEffects
    {
        Glow
    }

    public class DuiMouseEventArgs : MouseEventArgs
    {
        public DuiMouseEventArgs(MouseEventArgs e, object duiObject)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            DuiObject = duiObject;
        }

        /// <summary>被点击的对象（树节点的点击为该节点）</summary>
        public object DuiObject { get; private set; }

        /// <summary>引发事件的对象（同 DuiObject）</summary>
        public object OriginalSource { get { return DuiObject; } }
    }

    /// <summary>各边框的颜色与宽度</summary>
    public class Borders
    {
        public Borders()
        {
            AllWidth = 1;
            AllColor = Color.Transparent;
        }

        public Color AllColor
        {
            get { return TopColor; }
            set { TopColor = BottomColor = LeftColor = RightColor = value; }
        }

        public int AllWidth
        {
            get { return TopWidth; }
            set { TopWidth = BottomWidth = LeftWidth = RightWidth = value; }
        }

        public Color TopColor { get; set; }
        public Color BottomColor { get; set; }
        public Color LeftColor { get; set; }
        public Color RightColor { get; set; }
        public int TopWidth { get; set; }
        public int BottomWidth { get; set; }
        public int LeftWidth { get; set; }
        public int RightWidth { get; set; }

        /// <summary>按各边的颜色与宽度画边框</summary>
        internal void Draw(Graphics g, Rectangle r)
        {
            ControlPaint.DrawBorder(g, r, LeftColor, LeftWidth, ButtonBorderStyle.Solid, TopColor, TopWidth, ButtonBorderStyle.Solid,
                RightColor, RightWidth, ButtonBorderStyle.Solid, BottomColor, BottomWidth, ButtonBorderStyle.Solid);
        }
    }

    public class DuiBackgroundRender
    {
        public Color BorderColor { get; set; }
        public int Radius { get; set; }
        public bool RenderBorders { get; set; }
    }

    internal static class DuiToolTip
    {
        private static ToolTip tip;

        internal static void Set(Control control, string text)
        {
            if (tip == null)
            {
                tip = new ToolTip();
            }
            tip.SetToolTip(control, text);
        }
    }

    /// <summary>容器元素（树节点的行、表格的内部控件）</summary>
    public class DuiBaseControl : Control
    {
        public DuiBaseControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Borders = new Borders();
        }

        public Borders Borders { get; private set; }
        public bool BitmapCache { get; set; }

        public new event EventHandler<DuiMouseEventArgs> MouseClick;

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            OnDuiMouseClick(new DuiMouseEventArgs(e, this));
        }

        protected virtual void OnDuiMouseClick(DuiMouseEventArgs e)
        {
            RaiseMouseClick(e);
        }

        internal void RaiseMouseClick(DuiMouseEventArgs e)
        {
            EventHandler<DuiMouseEventArgs> handler = MouseClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public override string ToString()
        {
            return Text;
        }
    }

    public class DuiLabel : Label
    {
        private string toolTip;

        public bool DesignModeCanResize { get; set; }
        public TextRenderingHint TextRenderMode { get; set; }
        public Color EffectColor { get; set; }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; DuiToolTip.Set(this, value); }
        }

        /// <summary>下拉框等以文字比较所选项</summary>
        public override string ToString()
        {
            return Text;
        }
    }

    public class DuiButton : Button
    {
        public Color BaseColor { get { return BackColor; } set { BackColor = value; } }
        public Color ButtonBorderColor { get; set; }
        public Color HoverColor { get; set; }
        public bool IsPureColor { get; set; }
        public Color PressColor { get; set; }
        public int Radius { get; set; }
        public TextRenderingHint TextRenderMode { get; set; }
    }

    public class DuiPictureBox : PictureBox
    {
        private Image[] images;

        public bool DesignModeCanResize { get; set; }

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

        public new event EventHandler<DuiMouseEventArgs> MouseClick;

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            EventHandler<DuiMouseEventArgs> handler = MouseClick;
            if (handler != null)
            {
                handler(this, new DuiMouseEventArgs(e, this));
            }
        }
    }

    /// <summary>表格的滚动条：外观设置（表格本身用系统滚动条）</summary>
    public class DuiScrollBar : DuiBaseControl
    {
        public bool Fillet { get; set; }
        public bool ShowArrow { get; set; }
        public Orientation Orientation { get; set; }
        public int LargeChange { get; set; }
        public int SmallChange { get; set; }
        public int Maximum { get; set; }
        public Padding ScrollBarPartitionWidth { get; set; }
        public Color ScrollBarNormalColor { get; set; }
        public Color ScrollBarHoverColor { get; set; }
        public Color ScrollBarPressColor { get; set; }
        public Color ArrowNormalColor { get; set; }
        public Color ArrowHoverColor { get; set; }
        public Color ArrowPressColor { get; set; }
        public Color ThumbNormalColor { get; set; }
        public Color ThumbHoverColor { get; set; }
        public Color ThumbPressColor { get; set; }
    }

    public class DuiListBox : DuiBaseControl
    {
        public DuiListBox()
        {
            InnerScrollBar = new DuiScrollBar();
        }

        public DuiScrollBar InnerScrollBar { get; private set; }
    }
}
