using System.Data;

namespace Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity
{
    public partial class PingBiao_ZB_TechFile
    {
        /// <summary>
        /// 状态（'1' 为招标文件正文）
        /// </summary>
        public string Status
        {
            set { Record("Status", DbType.String, value); }
        }
    }
}
