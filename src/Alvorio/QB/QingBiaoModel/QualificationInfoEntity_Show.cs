/*
 * Holds four values as strings with pass-through properties, with no checks and no conversion on
 * any assignment.
 */
namespace Alvorio.QB.QingBiaoModel
{
    public class QualificationInfoEntity_Show
    {
        /// <summary>
        /// IfOutDate and ZiZhiExpDate are separate strings; nothing here parses the date or keeps
        /// the two consistent, so the caller must set each one.
        /// </summary>
        private string _IfOutDate;
        private string _Xu;
        private string _ZiZhiExpDate;
        private string _ZiZhiName;
        public string IfOutDate
        {
            get { return _IfOutDate; }
            set { _IfOutDate = value; }
        }
        public string Xu
        {
            get { return _Xu; }
            set { _Xu = value; }
        }
        public string ZiZhiExpDate
        {
            get { return _ZiZhiExpDate; }
            set { _ZiZhiExpDate = value; }
        }
        public string ZiZhiName
        {
            get { return _ZiZhiName; }
            set { _ZiZhiName = value; }
        }
    }
}
