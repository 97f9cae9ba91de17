namespace Alvorio.PingBiao.QingBiao
{
    /// <summary>
    /// 地区编码
    /// </summary>
    public class GAC
    {
        /// <summary>南宁（分册清单 .bdcqd）</summary>
        public const string A06A0122_CODE = "A06A0122";

        /// <summary>另比较措施费单价的地区</summary>
        public const string A06A0300_CODE = "A06A0300";
    }

    /// <summary>
    /// 招投标清单的名称与文件类型编码（与 XSDHelper.文件类型 一致）
    /// </summary>
    public class ZTBConst
    {
        public const string ZTB_ZB_NAME = "招标清单";
        public const string ZTB_ZB_CODE = "15";
        public const string ZTB_TB_NAME = "投标清单";
        public const string ZTB_TB_CODE = "16";
    }

    /// <summary>
    /// 地区清单插件（OldQingDan\地区\QBDll.dll）中的类型
    /// </summary>
    public class Events
    {
        /// <summary>清单导入类</summary>
        public const string Plugin_Name = "QingDanPlug.QingDanImport";
    }
}
