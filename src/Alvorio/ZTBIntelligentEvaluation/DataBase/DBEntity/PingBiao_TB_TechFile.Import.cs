using System.Data;

namespace Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity
{
    /// <summary>
    /// 投标技术文件：技术文件导入时写入的信息
    /// </summary>
    public partial class PingBiao_TB_TechFile
    {
        /// <summary>
        /// 表GUID（即 RowGuid）
        /// </summary>
        public string TableGuid
        {
            get { return RowGuid; }
            set { RowGuid = value; }
        }

        /// <summary>
        /// 开标单位GUID（即 DanWeiGuid）
        /// </summary>
        public string KaibiaoGuid
        {
            get { return DanWeiGuid; }
            set { DanWeiGuid = value; }
        }

        /// <summary>
        /// 投标单位名称（即 DanWeiName）
        /// </summary>
        public string TouBiaoDanWeiName
        {
            get { return DanWeiName; }
            set { DanWeiName = value; }
        }

        /// <summary>
        /// 章节GUID（即章节标记 MarkGuid，'05' 为资质）
        /// </summary>
        public string ChapterGuid
        {
            set { Record("MarkGuid", DbType.String, value); }
        }

        /// <summary>
        /// 技术分组类型
        /// </summary>
        public string TechGroupType
        {
            set { Record("TechGroupType", DbType.String, value); }
        }

        /// <summary>
        /// 技术分组GUID
        /// </summary>
        public string TechGroupGuid
        {
            set { Record("TechGroupGuid", DbType.String, value); }
        }

        /// <summary>
        /// 项名称
        /// </summary>
        public string ItemName
        {
            set { Record("ItemName", DbType.String, value); }
        }

        /// <summary>
        /// 子项名称
        /// </summary>
        public string SubItemName
        {
            set { Record("SubItemName", DbType.String, value); }
        }

        /// <summary>
        /// 表头行列数
        /// </summary>
        public int HeadRowColNum
        {
            set { Record("HeadRowColNum", DbType.Int32, value); }
        }

        /// <summary>
        /// 排序（表名）
        /// </summary>
        public string SortNum
        {
            set { Record("SortNum", DbType.String, value); }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status
        {
            set { Record("Status", DbType.Int32, value); }
        }

        /// <summary>
        /// 章节级别
        /// </summary>
        public string ChapterLevel
        {
            set { Record("ChapterLevel", DbType.String, value); }
        }

        /// <summary>
        /// 查找ID
        /// </summary>
        public string FindID
        {
            set { Record("FindID", DbType.String, value); }
        }
    }
}
