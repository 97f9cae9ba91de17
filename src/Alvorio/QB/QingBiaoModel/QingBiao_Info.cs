/*
 * Holds client environment details (an IP value, its area name, OS and software version strings, a
 * MAC string) together with a list of QingBiaoInfo records and one current record. Each string
 * property reads and writes its own private field, which starts as an empty string, so a new
 * instance yields "" rather than null for these until a caller assigns something else. The
 * constructor creates the list, while CurQBInfo stays null until set, and the class itself never
 * links the current record to the list.
 */
using System.Collections.Generic;
using Alvorio.ZTBIntelligentEvaluation.Entity;

namespace Alvorio.QB.QingBiaoModel
{
    /// <summary>
    /// 清标基本信息
    /// </summary>
    public class QingBiao_Info
    {
        /// <summary>
        /// ip
        /// </summary>
        private string ipValue = string.Empty;
        public string IP
        {
            get { return ipValue; }
            set { ipValue = value; }
        }

        /// <summary>
        /// ip地址
        /// </summary>
        private string ipAreaNameValue = string.Empty;
        public string IPAreaName
        {
            get { return ipAreaNameValue; }
            set { ipAreaNameValue = value; }
        }

        /// <summary>
        /// 系统版本
        /// </summary>
        private string oSVersionValue = string.Empty;
        public string OSVersion
        {
            get { return oSVersionValue; }
            set { oSVersionValue = value; }
        }

        /// <summary>
        /// 软件版本
        /// </summary>
        private string softwareVersionValue = string.Empty;
        public string SoftwareVersion
        {
            get { return softwareVersionValue; }
            set { softwareVersionValue = value; }
        }

        /// <summary>
        /// mac地址
        /// </summary>
        private string macValue = string.Empty;
        public string Mac
        {
            get { return macValue; }
            set { macValue = value; }
        }

        /// <summary>
        /// 清标信息
        /// </summary>
        private List<QingBiaoInfo> listQingBiaoInfoValue;
        public List<QingBiaoInfo> listQingBiaoInfo
        {
            get { return listQingBiaoInfoValue; }
            set { listQingBiaoInfoValue = value; }
        }

        /// <summary>
        /// 当前清标信息
        /// </summary>
        private QingBiaoInfo curQBInfoValue;
        public QingBiaoInfo CurQBInfo
        {
            get { return curQBInfoValue; }
            set { curQBInfoValue = value; }
        }

        public QingBiao_Info()
        {
            // Creating the list here lets callers call Add without a null check; a later
            // assignment through the setter can replace it with any list, including null.
            listQingBiaoInfo = new List<QingBiaoInfo>();
        }
    }
}
