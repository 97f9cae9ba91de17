/*
 * Holds one row of values as a plain class whose properties read and write private fields
 * directly, with no checks or conversion on any assignment.
 */
namespace Alvorio.QB.QingBiaoModel
{
    public class QingBiao_Data_TbTz_QingDanMessage
    {
        /// <summary>
        /// Xh is an int that starts at 0, while every string field starts as null until it is set.
        /// </summary>
        private int _Xh;
        private string _DwgcNo;
        private string _Dwgc;
        private string _Qdjmssh;
        private string _mac;
        private string _cpuxlh;
        private string _ypxlh;
        public int Xh
        {
            get { return _Xh; }
            set { _Xh = value; }
        }
        public string DwgcNo
        {
            get { return _DwgcNo; }
            set { _DwgcNo = value; }
        }
        public string Dwgc
        {
            get { return _Dwgc; }
            set { _Dwgc = value; }
        }
        public string Qdjmssh
        {
            get { return _Qdjmssh; }
            set { _Qdjmssh = value; }
        }
        /// <summary>
        /// The property is named MachineMac while its backing field is _mac, so code that binds by
        /// property name sees MachineMac, not mac.
        /// </summary>
        public string MachineMac
        {
            get { return _mac; }
            set { _mac = value; }
        }
        public string Cpuxlh
        {
            get { return _cpuxlh; }
            set { _cpuxlh = value; }
        }
        public string Ypxlh
        {
            get { return _ypxlh; }
            set { _ypxlh = value; }
        }
    }
}
