/*
 * Holds one row of per-unit price data as a plain mutable object. It carries identifying text for
 * a list item and its unit project, a quantity, four component unit prices, and a parallel set of
 * four display strings. Every member is a string property over a private backing field, with no
 * validation, parsing or formatting. Numeric values therefore stay as whatever text the caller
 * assigned. The display properties are independent of the raw price properties, and nothing here
 * copies or derives one from the other, so a caller that fills both must keep them consistent
 * itself.
 */
namespace Alvorio.QB.QingBiaoModel
{
    public class QingBiao_Data_KzjBj_RcjDj
    {
        /// <summary>
        /// The empty constructor leaves every string field null, so a property read before it is
        /// assigned returns null rather than an empty string.
        /// </summary>
        public QingBiao_Data_KzjBj_RcjDj()
        { }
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
        /// <summary>
        /// Quantity is kept as text, so any arithmetic with the unit prices needs a parse by the
        /// caller, and that parse has to handle null or non-numeric input.
        /// </summary>
        private string _quantity;
        /// <summary>
        /// 工程量
        /// </summary>
        public string Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        private string _materialunitprice;
        /// <summary>
        /// 材料单价
        /// </summary>
        public string MaterialUnitPrice
        {
            get { return _materialunitprice; }
            set { _materialunitprice = value; }
        }
        private string _laborunitprice;
        /// <summary>
        /// 人工单价
        /// </summary>
        public string LaborUnitPrice
        {
            get { return _laborunitprice; }
            set { _laborunitprice = value; }
        }
        private string _machineunitprice;
        /// <summary>
        /// 机械单价
        /// </summary>
        public string MachineUnitPrice
        {
            get { return _machineunitprice; }
            set { _machineunitprice = value; }
        }

        /// <summary>
        /// The overhead price pairs with ShowOverheadUnitPrice in the same way the material, labor
        /// and machine prices pair with their display fields; setting one of a pair does not touch
        /// the other.
        /// </summary>
        private string _overheadUnitprice;
        /// <summary>
        /// 管理费与利润单价
        /// </summary>
        public string OverheadUnitPrice
        {
            get { return _overheadUnitprice; }
            set { _overheadUnitprice = value; }
        }
        /// <summary>
        /// The setter stores the text exactly as given, including any line breaks, and this class
        /// does no trimming or emptiness check.
        /// </summary>
        private string _showMaterialUnitPrice;
        /// <summary>
        /// 材料单价 显示字段 需要在前端判断是否为空  判断的方法是 正在形式是否包含\r\n是的话就去掉
        /// </summary>
        public string ShowMaterialUnitPrice
        {
            get { return _showMaterialUnitPrice; }
            set { _showMaterialUnitPrice = value; }
        }
        private string _showLaborUnitPrice;
        /// <summary>
        /// 人工单价 显示字段
        /// </summary>
        public string ShowLaborUnitPrice
        {
            get { return _showLaborUnitPrice; }
            set { _showLaborUnitPrice = value; }
        }
        private string _showMachineUnitPrice;
        /// <summary>
        /// 机械单价 显示字段
        /// </summary>
        public string ShowMachineUnitPrice
        {
            get { return _showMachineUnitPrice; }
            set { _showMachineUnitPrice = value; }
        }
        private string _showOverheadUnitPrice;
        /// <summary>
        /// 管理费与利润单价  显示字段
        /// </summary>
        public string ShowOverheadUnitPrice
        {
            get { return _showOverheadUnitPrice; }
            set { _showOverheadUnitPrice = value; }
        }
    }
}
