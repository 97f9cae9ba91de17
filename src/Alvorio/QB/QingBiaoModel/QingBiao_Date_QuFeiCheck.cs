/*
 * Carries one row of check data for a unit project as nine string properties over private fields,
 * with no calculation, parsing or validation in the class itself. Because bases, rates and prices
 * are all text, comparing FeiLv with GuiDingFL or checking CalPrice requires parsing by the
 * caller.
 */
namespace Alvorio.QB.QingBiaoModel
{
    public class QingBiao_Date_QuFeiCheck
    {
        public QingBiao_Date_QuFeiCheck()
        {
        }
        private string _danweigcno;
        /// <summary>
        /// 单位工程编号编号
        /// </summary>
        public string DanWeiGCNo
        {
            get { return _danweigcno; }
            set { _danweigcno = value; }
        }
        private string _danweigcname;
        /// <summary>
        /// 单位工程编号名称
        /// </summary>
        public string DanWeiGCName
        {
            get { return _danweigcname; }
            set { _danweigcname = value; }
        }
        private string _qufeiname;
        /// <summary>
        /// 费率名称
        /// </summary>
        public string QuFeiName
        {
            get { return _qufeiname; }
            set { _qufeiname = value; }
        }
        private string _qufeijs;
        /// <summary>
        /// 取费基数
        /// </summary>
        public string QuFeiJS
        {
            get { return _qufeijs; }
            set { _qufeijs = value; }
        }
        private string _feilv;
        /// <summary>
        /// 费率
        /// </summary>
        public string FeiLv
        {
            get { return _feilv; }
            set { _feilv = value; }
        }
        /// <summary>
        /// Outside the class this value is reachable only as TouBiaoPriced, because the backing
        /// field with the different name is private.
        /// </summary>
        private string _toubiaoprice;
        /// <summary>
        /// 投标价
        /// </summary>
        public string TouBiaoPriced
        {
            get { return _toubiaoprice; }
            set { _toubiaoprice = value; }
        }
        private string _guidingfl;
        /// <summary>
        /// 规定费率
        /// </summary>
        public string GuiDingFL
        {
            get { return _guidingfl; }
            set { _guidingfl = value; }
        }
        /// <summary>
        /// CalPrice is only stored here. Nothing in the class computes it from QuFeiJS and FeiLv,
        /// so it can go stale if those are changed after it is assigned.
        /// </summary>
        private string _calprice;
        /// <summary>
        /// 计算价格
        /// </summary>
        public string CalPrice
        {
            get { return _calprice; }
            set { _calprice = value; }
        }
        /// <summary>
        /// GuiDingFL_show is set independently of GuiDingFL and is not refreshed when GuiDingFL
        /// changes.
        /// </summary>
        private string _guidingfl_show;
        /// <summary>
        /// 规定费率 显示字段 规定费率的文件格式化
        /// </summary>
        public string GuiDingFL_show
        {
            get { return _guidingfl_show; }
            set { _guidingfl_show = value; }
        }
    }
}
