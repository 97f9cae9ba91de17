using System.Collections.Generic;
using Newtonsoft.Json;
using NPOI.XSSF.UserModel;
using Newtonsoft.Json.Linq;

namespace Alvorio.QB.QingBiaoModel
{
    public class QingBiao_Data_KzjBj_CsfDj
    {
        #region 属性
        /// <summary>
        /// 工程费顺序号
        /// </summary>
        public long Row_ID  { get; set; }
        /// <summary>
        /// 措施项目Id
        /// </summary>
        public string MeasureItemId { get; set; }
        /// <summary>
        /// 措施项目名称
        /// </summary>
        public string MeasureItemName { get; set; }
        /// <summary>
        /// 单位工程顺序号
        /// </summary>
        public string DanWeiGCNO { get; set; }
        /// <summary>
        /// 单位工程名称
        /// </summary>
        public string DanWeiGCName { get; set; }
        /// <summary>
        /// 项目特征
        /// </summary>
        public string Xmtz { get; set; }
        /// <summary>
        /// 综合合价
        /// </summary>
        public double ZongHeTotalPrice { get; set; }
        /// <summary>
        /// 综合单价
        /// </summary>
        public double ZongHeUnitPrice { get; set; }
        /// <summary>
        /// 措施项目名（修正后的）
        /// </summary>
        public string QingDanName_OK { get; set; }
        /// <summary>
        /// 修正后的下浮率
        /// </summary>
        public double UnitPercent { get; set; }
        /// <summary>
        /// （显示值）修正后的下浮率
        /// </summary>
        public string ShowUnitPercent { get; set; }
        /// <summary>
        /// 自主拆分的措施项目小项的Id
        /// </summary>
        public string JjcxId { get; set; }
        #endregion
    }
    
    #region 导入清标错误的表
    public class QingBiao_Data_AnBiao
    {
        #region 属性
        public int ErrCnt { get; set; }
        /// <summary>
        /// 单位工程名称
        /// </summary>
        public string DanWeiGCName { get; set; }
        #endregion
    }
    public class QingBiao_Data_AnBiaoErrDetail
    {
        #region 属性
        public string ErrType { get; set; }
        public List<ZLGLEntity.CheckPointError> listAnBiaoErrDetail { get; set; }
        #endregion
    }
    #endregion
}
