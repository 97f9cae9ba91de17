/*
 * Describes one analysis formula whose descriptive fields are fixed at construction: every
 * property except ParamValues has a protected setter, so outside code can only read them while
 * this class or a subclass can change them. ParamValues is the one public setter and is not a
 * constructor argument, so it stays empty until a caller assigns it.
 */
using System;

namespace Alvorio.ZTBIntelligentEvaluation.Entity
{
    /// <summary>
    /// 分析判断公式信息实体类
    /// </summary>
    public class FormulaInfo
    {
        /// <summary>
        /// 适用地区
        /// </summary>
        private string _DQInfo = String.Empty;

        public string DQInfo
        {
            get { return _DQInfo; }
            protected set { _DQInfo = value; }
        }

        /// <summary>
        /// 公式ID
        /// </summary>
        private int _FormulaId;

        public int FormulaId
        {
            get { return _FormulaId; }
            protected set { _FormulaId = value; }
        }

        /// <summary>
        /// 公式名称
        /// </summary>
        private string _FormulaName = String.Empty;

        public string FormulaName
        {
            get { return _FormulaName; }
            protected set { _FormulaName = value; }
        }

        /// <summary>
        /// 公式文本
        /// </summary>
        private string _FormulaText = String.Empty;

        public string FormulaText
        {
            get { return _FormulaText; }
            protected set { _FormulaText = value; }
        }

        /// <summary>
        /// 参数描述
        /// </summary>
        private string _Param = String.Empty;

        public string Param
        {
            get { return _Param; }
            protected set { _Param = value; }
        }

        /// <summary>
        /// 参数值
        /// </summary>
        private string _ParamValues = String.Empty;

        /// <summary>
        /// The only public setter, so callers can fill in values after construction; nothing checks
        /// them against Param.
        /// </summary>
        public string ParamValues
        {
            get { return _ParamValues; }
            set { _ParamValues = value; }
        }

        /// <summary>
        /// 说明
        /// </summary>
        private string _Note = String.Empty;

        public string Note
        {
            get { return _Note; }
            protected set { _Note = value; }
        }

        /// <summary>
        /// 类型
        /// </summary>
        private string _Type = String.Empty;

        public string Type
        {
            get { return _Type; }
            protected set { _Type = value; }
        }

        /// <summary>
        /// 构造函数，创建Formula对象的实例
        /// </summary>
        public FormulaInfo(string p_sDqInfo, int p_iFormulaId, string p_sFormulaName, string p_sFormulaText,
        string p_sParam, string p_sNote, string p_sType)
        {
            // There is no parameterless constructor, so every instance receives all seven values
            // here; they go through the protected setters, and a null argument replaces the
            // empty-string default with null.
            DQInfo = p_sDqInfo;
            FormulaId = p_iFormulaId;
            FormulaName = p_sFormulaName;
            FormulaText = p_sFormulaText;
            Param = p_sParam;
            Note = p_sNote;
            Type = p_sType;
        }
    }
}
