/*
 * Carries per-project settings for a bid-checking run: file and folder paths, area and city codes,
 * a currency type, a unit name, and a set of on/off switches such as feature permissions and
 * success markers for initialization and washing. Every member is a plain get/set over its own
 * storage with no validation or cross-checks, so setting one flag never changes another and any
 * order of assignments gives the same final state. Defaults come only from field initializers
 * because the constructor is empty.
 */
using System.Collections.Generic;

namespace Alvorio.QB.QingBiaoModel
{
    public class QingBiao_Pro
    {
        /// <summary>
        /// 清单文件目录
        /// </summary>
        private string zbqdFilePath = string.Empty;
        /// <summary>
        /// Path strings here and below start as empty strings, so an unset path reads as "" rather
        /// than null; nothing in the class checks that a path exists or is well-formed.
        /// </summary>
        public string ZBQDFilePath
        {
            get { return zbqdFilePath; }
            set { zbqdFilePath = value; }
        }

        /// <summary>
        /// 暗标格式符合性检查结果文件
        /// </summary>
        private string anBiaoFormatPath = string.Empty;
        public string AnBiaoFormatPath
        {
            get { return anBiaoFormatPath; }
            set { anBiaoFormatPath = value; }
        }
        /// <summary>
        /// 数据库路径
        /// </summary>
        private string dbPath = string.Empty;
        public string DBPath
        {
            get { return dbPath; }
            set { dbPath = value; }
        }

        /// <summary>
        /// 投标文件路径
        /// </summary>
        private string tBFilePath = string.Empty;
        public string TBFilePath
        {
            get { return tBFilePath; }
            set { tBFilePath = value; }
        }

        /// <summary>
        /// 技术文件路径
        /// </summary>
        private string techDocFilePath = string.Empty;
        public string TechDocFilePath
        {
            get { return techDocFilePath; }
            set { techDocFilePath = value; }
        }

        /// <summary>
        /// 招标文件路径
        /// </summary>
        private string zBFilePath = string.Empty;
        public string ZBFilePath
        {
            get { return zBFilePath; }
            set { zBFilePath = value; }
        }

        /// <summary>
        /// 评标办要求
        /// </summary>
        private string pBZBFilePath = string.Empty;
        public string PBZBFilePath
        {
            get { return pBZBFilePath; }
            set { pBZBFilePath = value; }
        }

        /// <summary>
        /// 地区编码
        /// </summary>
        private string areaCode = string.Empty;
        public string AreaCode
        {
            get { return areaCode; }
            set { areaCode = value; }
        }


        /// <summary>
        /// 地区名称
        /// </summary>
        private string areaName = string.Empty;
        public string AreaName
        {
            get { return areaName; }
            set { areaName = value; }
        }

        /// <summary>
        /// Xsd检查编码
        /// </summary>
        private string checkXsdCode = string.Empty;
        public string CheckXsdCode
        {
            get { return checkXsdCode; }
            set { checkXsdCode = value; }
        }


        /// <summary>
        /// 城市名称
        /// </summary>
        private string cityCode = string.Empty;
        /// <summary>
        /// CityCode is stored independently of AreaCode and AreaName, and nothing here keeps the
        /// codes and names consistent with each other.
        /// </summary>
        public string CityCode
        {
            get { return cityCode; }
            set { cityCode = value; }
        }

        /// <summary>
        /// 当前单位使用币种类型
        /// </summary>
        private string useMoneyType = string.Empty;
        /// <summary>
        /// UseMoneyType is a free-form string with an empty default; no set of allowed currency
        /// values is enforced here.
        /// </summary>
        public string UseMoneyType
        {
            get { return useMoneyType; }
            set { useMoneyType = value; }
        }
        /// <summary>
        /// 是否是开专家
        /// </summary>
        private bool isKzj = false;
        /// <summary>
        /// Each boolean switch from here on starts false, so on a fresh instance every flag reads
        /// false until a caller enables it, with IsNewQb as the one exception.
        /// </summary>
        public bool IsKzj
        {
            get { return isKzj; }
            set { isKzj = value; }
        }

        /// <summary>
        /// 是否是高级版
        /// </summary>
        private bool isAdvanced = false;
        public bool IsAdvanced
        {
            get { return isAdvanced; }
            set { isAdvanced = value; }
        }

        /// <summary>
        /// 是否允许暗标导出
        /// </summary>
        private bool isAllowAnBiao = false;
        public bool IsAllowAnBiao
        {
            get { return isAllowAnBiao; }
            set { isAllowAnBiao = value; }
        }

        /// <summary>
        /// 是否允许BPH标段导出
        /// </summary>
        private bool isAllowBPHBj = false;
        public bool IsAllowBPHBj
        {
            get { return isAllowBPHBj; }
            set { isAllowBPHBj = value; }
        }

        /// <summary>
        /// 投标清单
        /// </summary>
        private string tbqdFile = string.Empty;
        public string TBQDFile
        {
            get { return tbqdFile; }
            set { tbqdFile = value; }
        }

        /// <summary>
        /// 单位名称
        /// </summary>
        private string dwName = string.Empty;
        /// <summary>
        /// DWName, like the other string properties, accepts any value, including null, through its
        /// setter.
        /// </summary>
        public string DWName
        {
            get { return dwName; }
            set { dwName = value; }
        }
        /// <summary>
        /// 使用智能扫描
        /// </summary>
        private bool isZnqb = false;
        public bool IsZnQb
        {
            get { return isZnqb; }
            set { isZnqb = value; }
        }


        /// <summary>
        /// 是否进行清单的经济数据校验文件
        /// 20181130，因为经济数据可以直接在导入sqlite后，再清单中进行检查，所以暂不支持单机版的独立检查，只适用于字典库的方式检查
        /// </summary>
        private bool isEcoCheck = false;
        public bool IsEcoCheck
        {
            get { return isEcoCheck; }
            set { isEcoCheck = value; }
        }

        /// <summary>
        /// 是否进行清单的技术数据校验文件
        /// </summary>
        private bool isTecCheck = false;
        public bool IsTecCheck
        {
            get { return isTecCheck; }
            set { isTecCheck = value; }
        }

        /// <summary>
        /// 是否进行清标数据初始化成功
        /// </summary>
        private bool isInitSuccess = false;
        /// <summary>
        /// IsInitSuccess and IsWashSuccess start false and nothing in this class resets them, so a
        /// reused instance keeps whatever result was last written to them.
        /// </summary>
        public bool IsInitSuccess
        {
            get { return isInitSuccess; }
            set { isInitSuccess = value; }
        }

        /// <summary>
        /// 是否添加计总组工种
        /// </summary>
        private bool isJzzGs = false;
        public bool IsJzzGs
        {
            get { return isJzzGs; }
            set { isJzzGs = value; }
        }

        /// <summary>
        /// 是否新清标
        /// </summary>
        private bool isNewQb = true;
        /// <summary>
        /// Unlike the other flags this one starts true, so IsNewQb reads true on a fresh instance
        /// unless a caller sets it to false.
        /// </summary>
        public bool IsNewQb
        {
            get { return isNewQb; }
            set { isNewQb = value; }
        }

        /// <summary>
        /// 部分单量，不需要抽取机械机组，而是直接走机械分析
        /// </summary>
        private List<string> listJzzGsValue = null;
        /// <summary>
        /// Both work-type lists start as null and the constructor does not create them, so code
        /// reading listJzzGs or listKfGs must check for null or assign a list before adding
        /// entries.
        /// </summary>
        public List<string> listJzzGs
        {
            get { return listJzzGsValue; }
            set { listJzzGsValue = value; }
        }

        /// <summary>
        /// 添加开始工种，比如电工，漆工，大工。。
        /// </summary>
        private List<string> listKfGsValue = null;
        public List<string> listKfGs
        {
            get { return listKfGsValue; }
            set { listKfGsValue = value; }
        }

        /// <summary>
        /// 是否是预算清单
        /// </summary>
        private bool isYSQD = false;
        public bool IsYSQD
        {
            get { return isYSQD; }
            set { isYSQD = value; }
        }

        /// <summary>
        /// 是否清洗成功
        /// </summary>
        private bool isWashSuccess = false;
        public bool IsWashSuccess
        {
            get { return isWashSuccess; }
            set { isWashSuccess = value; }
        }

        /// <summary>
        /// 暗标检查方式（“标注”时导出标注文件全文）
        /// </summary>
        public string CheckType { get; set; }

        /// <summary>
        /// 暗标一致性检查基础信息来源（基础设置，1：取自暗标一致性检查结果文件）
        /// </summary>
        public int ABYHInfoSource { get; set; }


        /// <summary>
        /// The constructor does no work, so every default comes from a field initializer; CheckType
        /// is an auto-property with no initializer and starts as null rather than empty like the
        /// string fields above, and ABYHInfoSource starts at 0 rather than the value 1 its note
        /// describes.
        /// </summary>
        public QingBiao_Pro()
        {
        }
    }
}
