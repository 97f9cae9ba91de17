using System.Data;

namespace Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity
{
    /// <summary>
    /// 流废标条款：招标文件导入时写入的信息
    /// </summary>
    internal partial class PingBiao_ZB_FBTK
    {
        /// <summary>
        /// 条款GUID（即 RowGuid）
        /// </summary>
        public string Guid
        {
            set { RowGuid = value; }
        }

        /// <summary>
        /// 所属标段
        /// </summary>
        public string LinkBDInfo
        {
            set { Record("LinkBDInfo", DbType.String, value); }
        }

        /// <summary>
        /// 序号
        /// </summary>
        public int SerialNum
        {
            set { Record("SerialNum", DbType.Int32, value); }
        }

        /// <summary>
        /// 流废标原因
        /// </summary>
        public string Reason
        {
            set { Record("Reason", DbType.String, value); }
        }
    }
}
