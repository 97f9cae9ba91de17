/*
 * Holds one row of comprehensive price data for a list item. It carries a numeric row key, list
 * and unit-project identifiers and names, total and unit prices as text, a separately stored
 * cleaned name, and a percentage in both numeric and text form. All members are plain get/set
 * properties over private fields with no logic, so the class is a passive container filled and
 * read by other code.
 */
namespace Alvorio.QB.QingBiaoModel
{
    public class QingBiao_Data_KzjBj_TbDj
    {
        public QingBiao_Data_KzjBj_TbDj()
        { }
        /// <summary>
        /// Row_ID is a long that stays 0 until it is assigned; nothing in this class generates,
        /// increments or checks it.
        /// </summary>
        private long _row_id;
        /// <summary>
        /// 主键自动生成
        /// </summary>
        public long Row_ID
        {
            get { return _row_id; }
            set { _row_id = value; }
        }
        private string _qingdanno;
        /// <summary>
        /// 清单编号
        /// </summary>
        public string QingDanNO
        {
            get { return _qingdanno; }
            set { _qingdanno = value; }
        }
        private string _danweigcno;
        /// <summary>
        /// 单位工程编号
        /// </summary>
        public string DanWeiGCNO
        {
            get { return _danweigcno; }
            set { _danweigcno = value; }
        }
        private string _qingdanname;
        /// <summary>
        /// 清单名称
        /// </summary>
        public string QingDanName
        {
            get { return _qingdanname; }
            set { _qingdanname = value; }
        }
        private string _xiangmutz;
        /// <summary>
        /// 项目特征
        /// </summary>
        public string XiangMuTZ
        {
            get { return _xiangmutz; }
            set { _xiangmutz = value; }
        }
        private string _danweigcname;
        /// <summary>
        /// 单位工程名称
        /// </summary>
        public string DanWeiGCName
        {
            get { return _danweigcname; }
            set { _danweigcname = value; }
        }
        private string _zongheTotalprice;
        /// <summary>
        /// 综合合价
        /// </summary>
        public string ZongHeTotalPrice
        {
            get { return _zongheTotalprice; }
            set { _zongheTotalprice = value; }
        }
        private string _zongheUnitprice;
        /// <summary>
        /// 综合单价
        /// </summary>
        public string ZongHeUnitPrice
        {
            get { return _zongheUnitprice; }
            set { _zongheUnitprice = value; }
        }
        /// <summary>
        /// QingDanName_OK is stored separately from QingDanName, so setting one leaves the other
        /// unchanged, and any cleaning it reflects must be done before assignment.
        /// </summary>
        private string _qingdanname_ok;
        /// <summary>
        /// 清单名称_some 清单名称去除特殊字符
        /// </summary>
        public string QingDanName_OK
        {
            get { return _qingdanname_ok; }
            set { _qingdanname_ok = value; }
        }
        /// <summary>
        /// UnitPercent is the only numeric value besides Row_ID and defaults to 0.0.
        /// ShowUnitPercent is its text counterpart and is not recomputed when UnitPercent changes.
        /// </summary>
        private double _unitpercent;
        /// <summary>
        /// 综合单价百分比
        /// </summary>
        public double UnitPercent
        {
            get { return _unitpercent; }
            set { _unitpercent = value; }
        }
        private string _showUnitPercent;
        /// <summary>
        /// 显示的综合单价百分比
        /// </summary>
        public string ShowUnitPercent
        {
            get { return _showUnitPercent; }
            set { _showUnitPercent = value; }
        }
    }
}
