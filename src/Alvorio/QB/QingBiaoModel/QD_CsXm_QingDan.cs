/*
 * Carries one row tied to the project identified by DanWeiGCNo and DanWeiGCName: text fields plus
 * two nullable decimal amounts, with no behaviour.
 */
namespace Alvorio.QB.QingBiaoModel
{
    public class QD_CsXm_QingDan
    {
        public string DanWeiGCNo
        {
            get;
            set;
        }
        public string DanWeiGCName
        {
            get;
            set;
        }
        public string lb
        {
            get;
            set;
        }
        public string xh
        {
            get;
            set;
        }
        public string mc
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so an unset amount stays null rather than zero, and readers must check
        /// HasValue.
        /// </summary>
        public decimal? fl
        {
            get;
            set;
        }
        public string Unit
        {
            get;
            set;
        }
        public decimal? je
        {
            get;
            set;
        }
    }
}
