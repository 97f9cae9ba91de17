using Alvorio.ZTBIntelligentEvaluation.Entity;
using System.Collections.Generic;

namespace Alvorio.QB.QingBiaoModel
{
    /// <summary>
    /// 清标报告相关
    /// </summary>
    public class QingBiao_Date
    {
        public QingBiao_Date()
        {
            listQingDanAccordCheck = new List<QingBiao_Date_QingDanAccordCheck>();
            listQingDanItem = new List<QingBiao_Date_QingDanItem>();
            listMeasureAccordCheck = new List<QingBiao_Date_MeasureAccordCheck>();
            listMeasuresXMCheck = new List<QingBiao_Date_MeasuresXMCheck>();
            listOtherAccordCheck = new List<QingBiao_Date_OtherAccordCheck>();
            listQuFeiCheck = new List<QingBiao_Date_QuFeiCheck>();
            listMathErrors = new List<QingBiao_Date_MathErrors>();
            listKzjBj_TbDj = new List<QingBiao_Data_KzjBj_TbDj>();
            listKzjBj_RcjDj = new List<QingBiao_Data_KzjBj_RcjDj>();
            listKzjBj_CsfDj = new List<QingBiao_Data_KzjBj_CsfDj>();
            listKzjBj_TbDjSx = new List<QingBiao_Data_KzjBj_TbDj>();
            listKzjBj_RcjDjSx = new List<QingBiao_Data_KzjBj_RcjDj>();

            listKzjBj_TbZj = new List<string>();
            listKzjBj_CsfHj = new List<string>();
            gTbtz_Qdxx = new QingBiao_Data_TbTz_Qdxx();
            listBidFeature = new List<BidFeatureEntity>();
            listQualificationInfo = new List<QualificationInfoEntity>();
            listPMProject = new List<PMProjectEntity>();
            listBadBehavior = new List<BadBehaviorEntity>();
            listOriginalWarn = new List<OriginalWarnEntity>();
            listPFD = new List<PFDEntity>();
            listFormulaInfo_JzzGs = new List<FormulaInfo>();
            listFormulaInfo_KfGs = new List<FormulaInfo>();
            listQDTBQingDan = new List<QD_TB_QingDan>();
            listQDCsXmQingDan =new List<QD_CsXm_QingDan>();
            DicQDDataErrors = new Dictionary<string, List<QD_Data_Errors>>();
            DicQDDataErrors.Add("查询文件数据源", new List<QD_Data_Errors>());
            DicQDDataErrors.Add("查询厂商响应数据源", new List<QD_Data_Errors>());
            DicQDDataErrors.Add("数据库Ken_APP_Data_Tender中被评审厂商保证金信息为空", new List<QD_Data_Errors>());
            DicQDDataErrors.Add("数据库Ken_APP_Data_Tender中被评审厂商报价文件大纲号有误", new List<QD_Data_Errors>());
            DicQDDataErrors.Add("查询数据库中的建标单位询标工作量表", new List<QD_Data_Errors>());
            DicQDDataErrors.Add("查询数据库中的建标单位询标工作量表.计算项目", new List<QD_Data_Errors>());
            DicQDDataErrors.Add("获取招标文件中投标人须知中计算机打印填写", new List<QD_Data_Errors>());
            DicQDDataErrors.Add("清单报价分析.特殊标记", new List<QD_Data_Errors>());
            BphBjInfo = new BphInfo();
            AnBiaoInfo = new QingBiao_Data_AnBiao();
            listAnBiaoErrDetail = new List<QingBiao_Data_AnBiaoErrDetail>();
        }

        /// <summary>
        /// 清单标准化检测
        /// </summary>
        public List<QingBiao_Date_QingDanAccordCheck> listQingDanAccordCheck { get; set; }
        /// <summary>
        /// 清单项目列表
        /// </summary>
        public List<QingBiao_Date_QingDanItem> listQingDanItem { get; set; }
        /// <summary>
        /// 措施项目标准化检测 
        /// </summary>
        public List<QingBiao_Date_MeasureAccordCheck> listMeasureAccordCheck { get; set; }
        /// <summary>
        /// 措施项目清单项目
        /// </summary>
        public List<QingBiao_Date_MeasuresXMCheck> listMeasuresXMCheck { get; set; }
        /// <summary>
        /// 其他项目标准化检测 
        /// </summary>
        public List<QingBiao_Date_OtherAccordCheck> listOtherAccordCheck { get; set; }
        /// <summary>
        /// 清单不平衡
        /// </summary>
        public List<QingBiao_Date_QuFeiCheck> listQuFeiCheck { get; set; }
        /// <summary>
        /// 数学错误。
        /// </summary>
        public List<QingBiao_Date_MathErrors> listMathErrors { get; set; }
        public List<QingBiao_Data_KzjBj_TbDj> listKzjBj_TbDj { get; set; }
        public List<QingBiao_Data_KzjBj_CsfDj> listKzjBj_CsfDj { get; set; }

        public List<QingBiao_Data_KzjBj_TbDj> listKzjBj_TbDjSx { get; set; }
        /// <summary>
        /// 人材机不平衡
        /// </summary>
        public List<QingBiao_Data_KzjBj_RcjDj> listKzjBj_RcjDj { get; set; }
        /// <summary>
        /// 按数量人材机不平衡
        /// </summary>
        public List<QingBiao_Data_KzjBj_RcjDj> listKzjBj_RcjDjSx { get; set; }
        public List<string> listKzjBj_TbZj { get; set; }
        public List<string> listKzjBj_CsfHj { get; set; }
        public QingBiao_Data_TbTz_Qdxx gTbtz_Qdxx { get; set; }
        public List<BidFeatureEntity> listBidFeature { get; set; }
        public List<QualificationInfoEntity> listQualificationInfo { get; set; }
        public List<PMProjectEntity> listPMProject { get; set; }
        public List<BadBehaviorEntity> listBadBehavior { get; set; }
        public List<OriginalWarnEntity> listOriginalWarn { get; set; }
        public List<PFDEntity> listPFD { get; set; }
        public List<FormulaInfo> listFormulaInfo_JzzGs { get; set; }
        public List<FormulaInfo> listFormulaInfo_KfGs { get; set; }
        public FormulaInfo selFormulaInfo_JzzGs { get; set; }
        public FormulaInfo selFormulaInfo_KfGs { get; set; }
        public List<QD_TB_QingDan> listQDTBQingDan { get; set; }
        public List<QD_CsXm_QingDan> listQDCsXmQingDan { get; set; }
        public Dictionary<string, List<QD_Data_Errors>> DicQDDataErrors { get; set; }

        public BphInfo BphBjInfo { get; set; }
        /// <summary>
        /// 暗标检测
        /// </summary>
        public QingBiao_Data_AnBiao AnBiaoInfo { get; set; }
        /// <summary>
        /// 暗标不合格明细
        /// </summary>
        public List<QingBiao_Data_AnBiaoErrDetail> listAnBiaoErrDetail { get; set; }
    }
}
