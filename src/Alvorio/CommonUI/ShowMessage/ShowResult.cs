namespace Alvorio.CommonUI.ShowMessage
{
    using System.Collections.Generic;

    /// <summary>
    /// 要显示的处理结果：事件名称与提示信息
    /// </summary>
    public class ShowResult
    {
        public string EventName { get; set; }

        public List<string> TipMessages { get; } = new List<string>();
    }
}
