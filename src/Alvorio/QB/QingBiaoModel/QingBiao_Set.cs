/*
 * Groups configuration lists for a check: rule-check entries, new-data check entries,
 * decompression entries, XSD check entries, display details and license entries, plus a single
 * Instance and the LicenseID for the current section. All members are auto-properties, so nothing
 * ties LicenseID to an entry in listLicenseID.
 */
using System.Collections.Generic;
using Alvorio.QB.QingBiaoModel;

namespace Alvorio.QB.QingBiaoModel
{
    /// <summary>
    /// 配置文件信息
    /// 1、检查信息列表
    /// </summary>
    public class QingBiao_Set
    {
        /// <summary>
        /// 单量规则检查信息
        /// </summary>
        public List<QingBiao_Set_DQCheckInfo> listDQCheckInfo { get; set; }

        /// <summary>
        /// 新增数据规整等检查信息
        /// </summary>
        public List<QingBiao_Set_NewDBCheckInfo> listNewDBCheckInfo { get; set; }

        /// <summary>
        /// 单量规则解压信息
        /// </summary>
        public List<QingBiao_Set_DQDecompress> listDQDecompress { get; set; }

        /// <summary>
        /// 单量规则规则强制性校验
        /// </summary>
        public List<QingBiao_Set_XsdCheck> listDQXsdCheck { get; set; }

        /// <summary>
        /// 20190608 凭证id--客户信息
        /// </summary>
        public List<ZLGL_Set_LicenseID> listLicenseID { get; set; }

        /// <summary>
        /// 实例
        /// </summary>
        public Instance Instance { get; set; }

        /// <summary>
        /// 当前标段的客户信息
        /// </summary>
        public ZLGL_Set_LicenseID LicenseID { get; set; }

        /// <summary>
        /// 单量规则展示明细
        /// </summary>
        public List<QingBiao_Set_DQCheckInfoMx> showDQCheckInfo { get; set; }

        /// <summary>
        /// Only four of the six lists are created here; listDQXsdCheck and showDQCheckInfo, along
        /// with Instance and LicenseID, stay null until assigned, so readers must guard them.
        /// </summary>
        public QingBiao_Set()
        {
            listDQCheckInfo = new List<QingBiao_Set_DQCheckInfo>();
            listNewDBCheckInfo = new List<QingBiao_Set_NewDBCheckInfo>();
            listDQDecompress = new List<QingBiao_Set_DQDecompress>();
            listLicenseID = new List<ZLGL_Set_LicenseID>();
        }
    }
}
