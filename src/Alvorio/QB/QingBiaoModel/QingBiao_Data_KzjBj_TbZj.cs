/*
 * Holds three values as a plain class with pass-through properties; TouBiaoTotal is kept as a
 * string rather than a number, so it is never parsed here, and OrderNum is a long that starts at
 * 0.
 */
namespace Alvorio.QB.QingBiaoModel
{
    public class QingBiao_Data_KzjBj_TbZj
    {
        private string _DanWeiGuid;
        private string _TouBiaoTotal;
        private long _OrderNum;
        public string DanWeiGuid
        {
            set { this._DanWeiGuid = value; }
            get { return this._DanWeiGuid; }
        }
        public string TouBiaoTotal
        {
            set { this._TouBiaoTotal = value; }
            get { return this._TouBiaoTotal; }
        }
        public long OrderNum
        {
            set { this._OrderNum = value; }
            get { return this._OrderNum; }
        }
    }
}
