using System.Drawing;

namespace ZaldaLio.Common
{
    /// <summary>
    /// 界面风格（皮肤）
    /// </summary>
    public class Style
    {
        public string SkinName = "";
        public Color BackColor = Color.Gainsboro;
        public Color ForeCoor = Color.White;
        public Color SelectBackColor = Color.White;
        public Color SelectForeColor = Color.White;
        public Color RowColor = Color.White;
        public Color BackGroupColor = Color.White;
    }
}
