/*
 * Plain data holder for one bad-behavior record: an int key and three text fields, each exposed
 * through a get/set property over its own private field with no checks.
 */
namespace Alvorio.ZTBIntelligentEvaluation.Entity
{
    /// <summary>
    /// 不良行为实体类
    /// </summary>
    public class BadBehaviorEntity
    {
       /// <summary>
        /// 主键
       /// </summary>
        private int _Xu;
        public int Xu
        {
            get { return _Xu; }
            set { _Xu = value; }
        }

        /// <summary>
        /// 不良行为标题
        /// </summary>
        private string _BadBehaviorTitle = string.Empty;
        public string BadBehaviorTitle
        {
            get { return _BadBehaviorTitle; }
            set { _BadBehaviorTitle = value; }
        }

        /// <summary>
        /// 人员姓名
        /// </summary>
        private string _Person = string.Empty;
        public string Person
        {
            get { return _Person; }
            set { _Person = value; }
        }

        /// <summary>
        /// 行政处罚时间
        /// </summary>
        private string _PubDate = string.Empty;
        /// <summary>
        /// The penalty time is kept as text, so no date format is parsed or enforced here, and it
        /// reads as an empty string until set.
        /// </summary>
        public string PubDate
        {
            get { return _PubDate; }
            set { _PubDate = value; }
        }
    }
}
