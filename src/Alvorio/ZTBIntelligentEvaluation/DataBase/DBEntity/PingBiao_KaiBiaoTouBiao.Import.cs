using System.Data;

namespace Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity
{
    /// <summary>
    /// 投标单位：投标文件导入时写入的信息
    /// </summary>
    public partial class PingBiao_KaiBiaoTouBiao
    {
        /// <summary>
        /// 委托单位名称（即投标单位名称 DanWeiName）
        /// </summary>
        public string WeiTuoDanWeiMC
        {
            get { return DanWeiName; }
            set { DanWeiName = value; }
        }

        /// <summary>
        /// 投标价（即投标总价 TouBiaoTotal）
        /// </summary>
        public string TouBiaoJiaMoney
        {
            get { return TouBiaoTotal; }
            set { TouBiaoTotal = value; }
        }

        /// <summary>
        /// 投标价大写
        /// </summary>
        public string TouBiaoJiaUpperCapital
        {
            set { Record("TouBiaoJiaUpperCapital", DbType.String, value); }
        }

        /// <summary>
        /// 委托人
        /// </summary>
        public string WeiTuoRenName
        {
            set { Record("WeiTuoRenName", DbType.String, value); }
        }

        /// <summary>
        /// 证书号
        /// </summary>
        public string ZhengShuNo
        {
            set { Record("ZhengShuNo", DbType.String, value); }
        }

        /// <summary>
        /// 广告文件GUID
        /// </summary>
        public string GuangGaoFileGUID
        {
            set { Record("GuangGaoFileGUID", DbType.String, value); }
        }

        /// <summary>
        /// 是否中标
        /// </summary>
        public void SetIsWin(bool p_bIsWin)
        {
            Record("IsWin", DbType.Int32, p_bIsWin ? 1 : 0);
        }

        /// <summary>
        /// 是否投标
        /// </summary>
        public void SetIsBid(bool p_bIsBid)
        {
            Record("IsBid", DbType.Int32, p_bIsBid ? 1 : 0);
        }
    }
}
