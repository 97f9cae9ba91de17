/*
 * Holds one record of mutable values as a plain class: each public property reads and writes its
 * own private field with no checks, conversion or events, so whatever a caller assigns, including
 * null, is returned unchanged.
 */
namespace Alvorio.QB.QingBiaoModel
{
    /// <summary>
    /// 实体类QD_Data_Errors 。
    /// </summary>
    public class QD_Data_Errors
    {
        /// <summary>
        /// Every string field starts as null and keeps that value until it is set, so code that
        /// reads any of these properties must handle null.
        /// </summary>
        private string _DanWeiGCNo;
        private string _DanWeiGCName;
        private string _Bh;
        private string _Mc;
        private string _Summary;
        private string _ErrorCode;
        private string _CheckType;
        private string _Bz;
        private string _StrRight;
        private string _StrError;
        private string _Xh;
        /// <summary>
        /// IsOK is a double rather than a bool, so any number, such as 0, 1 or 0.5, is stored
        /// exactly as given and starts at 0; nothing here maps it to a yes or no.
        /// </summary>
        private double _IsOK;
        /// <summary>
        /// NumA and NumB are kept as text; nothing here parses or compares them, so a value like
        /// "12.5" stays a string and an unparsable value is accepted just the same.
        /// </summary>
        private string _NumA;
        private string _NumB;
        private string _Bz2;
        public string DanWeiGCNo
        {
            set { _DanWeiGCNo = value; }
            get { return _DanWeiGCNo; }
        }
        public string DanWeiGCName
        {
            set { _DanWeiGCName = value; }
            get { return _DanWeiGCName; }
        }
        public string Bh
        {
            set { _Bh = value; }
            get { return _Bh; }
        }
        public string Mc
        {
            set { _Mc = value; }
            get { return _Mc; }
        }
        public string Summary
        {
            set { _Summary = value; }
            get { return _Summary; }
        }
        public string ErrorCode
        {
            set { _ErrorCode = value; }
            get { return _ErrorCode; }
        }
        public string CheckType
        {
            set { _CheckType = value; }
            get { return _CheckType; }
        }
        public string Bz
        {
            set { _Bz = value; }
            get { return _Bz; }
        }
        public string StrRight
        {
            set { _StrRight = value; }
            get { return _StrRight; }
        }
        public string StrError
        {
            set { _StrError = value; }
            get { return _StrError; }
        }
        public string Xh
        {
            set { _Xh = value; }
            get { return _Xh; }
        }
        public double IsOK
        {
            set { _IsOK = value; }
            get { return _IsOK; }
        }
        public string NumA
        {
            set { _NumA = value; }
            get { return _NumA; }
        }
        public string NumB
        {
            set { _NumB = value; }
            get { return _NumB; }
        }
        public string Bz2
        {
            set { _Bz2 = value; }
            get { return _Bz2; }
        }
    }
}
