namespace Alvorio.QB.QingBiaoModel
{
    /// <summary>
    /// 标段的计价方式与分类
    /// </summary>
    public class BiaoDuanKind
    {
        /// <summary>
        /// 计价方式
        /// </summary>
        public enum TenderKind
        {
            /// <summary>
            /// 清单法
            /// </summary>
            QianDanBuJia,
            /// <summary>
            /// 估算法
            /// </summary>
            GuSuanFa
        }

        /// <summary>
        /// 标段分类
        /// </summary>
        public enum BiaoDuanFenLeiKind
        {
            安装工程
        }
    }
}
