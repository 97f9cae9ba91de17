/*
 * Holds the data gathered for a clearing report in one mutable object: check results for bill
 * items, measures, other items, fees and math errors, unit-price comparison lists, bidder records,
 * formulas, and the AnBiao checks. The constructor gives every list, the dictionary and the three
 * nested objects an empty instance, so readers can enumerate or add to them without null checks.
 * The two selected-formula properties are the only members left null. Every member is a public
 * settable property, so any caller may swap in a new collection, and readers must not assume the
 * constructor's instance is still in place.
 */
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
            // The ten seeded keys are distinct, so these Adds cannot collide. A later Add with any
            // of the same names would throw, because Dictionary rejects duplicate keys. Callers
            // should append to the existing entry's list instead.
            DicQDDataErrors = new Dictionary<string, List<QD_Data_Errors>>();
            //键为检查项名称（DQCheckItem 中的 name），由 NewQingBiaoDataHelper 填入
            foreach (string checkItem in new[] { "清单记录遗漏", "清单记录多余", "清单记录重复", "未计价或未综合计价清单", "单价和合价为0的清单", "项目编码重复",
                "工程量与招标清单不一致", "清单合价不符合计算规则", "投标清单合计检查错误", "单价偏高的清单" })
            {
                // Each key gets its own new list, so errors appended under one check never appear
                // under another.
                DicQDDataErrors.Add(checkItem, new List<QD_Data_Errors>());
            }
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

        /// <summary>
        /// Uses the same element type as listKzjBj_TbDj but is a separate list that starts empty.
        /// Records added to one are not reflected in the other.
        /// </summary>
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
        /// <summary>
        /// The constructor leaves these two null until a caller assigns one, so read them with a
        /// null check. Nothing in this class ties them to membership in listFormulaInfo_JzzGs or
        /// listFormulaInfo_KfGs.
        /// </summary>
        public FormulaInfo selFormulaInfo_JzzGs { get; set; }
        public FormulaInfo selFormulaInfo_KfGs { get; set; }
        public List<QD_TB_QingDan> listQDTBQingDan { get; set; }
        public List<QD_CsXm_QingDan> listQDCsXmQingDan { get; set; }
        /// <summary>
        /// Reading a key other than the ten seeded in the constructor through the indexer throws
        /// KeyNotFoundException, unless some caller added that key first. TryGetValue avoids the
        /// exception for names that may be absent.
        /// </summary>
        public Dictionary<string, List<QD_Data_Errors>> DicQDDataErrors { get; set; }

        /// <summary>
        /// Starts as a fresh empty instance like AnBiaoInfo and gTbtz_Qdxx, so it is not null
        /// unless a caller assigns null.
        /// </summary>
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
