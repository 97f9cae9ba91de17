/*
 * Carries one row of values as a plain class whose properties each pass straight through to a
 * private field, with no validation and no values derived from other fields.
 */
namespace Alvorio.QB.QingBiaoModel
{
	/// <summary>
	/// 实体类QD_TB_QingDan 。
	/// </summary>
	public class QD_TB_QingDan
	{
		#region Model
		/// <summary>
		/// Row_ID is a double that starts at 0 until a caller sets it; nothing here keeps it unique
		/// or a whole number.
		/// </summary>
		private double _Row_ID;
		private string _BiaoDuanGuid;
		private string _DanWeiGuid;
		private string _DanWeiGCNo;
		private string _DanWeiGCName;
		private string _Bh;
		private string _Mc;
		private string _Xmtz;
		/// <summary>
		/// The decimal fields start at 0 and keep full decimal precision; nothing here rounds them
		/// or computes one from another, so setting Sl to 2 and Dj to 3.5 leaves Rgf, Clf, Jxf and
		/// Glf at 0.
		/// </summary>
		private decimal _Sl;
		private string _Dw;
		private decimal _Dj;
		private decimal _Rgf;
		private decimal _Clf;
		private decimal _Jxf;
		private decimal _Glf;
		private string _JjcxId;
		public double Row_ID
		{
			set{ _Row_ID=value;}
			get{return _Row_ID;}
		}
		public string BiaoDuanGuid
		{
			set{ _BiaoDuanGuid=value;}
			get{return _BiaoDuanGuid;}
		}
		public string DanWeiGuid
		{
			set{ _DanWeiGuid=value;}
			get{return _DanWeiGuid;}
		}
		public string DanWeiGCNo
		{
			set{ _DanWeiGCNo=value;}
			get{return _DanWeiGCNo;}
		}
		public string DanWeiGCName
		{
			set{ _DanWeiGCName=value;}
			get{return _DanWeiGCName;}
		}
		public string Bh
		{
			set{ _Bh=value;}
			get{return _Bh;}
		}
		public string Mc
		{
			set{ _Mc=value;}
			get{return _Mc;}
		}
		public string Xmtz
		{
			set{ _Xmtz=value;}
			get{return _Xmtz;}
		}
		public decimal Sl
		{
			set{ _Sl=value;}
			get{return _Sl;}
		}
		public string Dw
		{
			set{ _Dw=value;}
			get{return _Dw;}
		}
		public decimal Dj
		{
			set{ _Dj=value;}
			get{return _Dj;}
		}
		public decimal Rgf
		{
			set{ _Rgf=value;}
			get{return _Rgf;}
		}
		public decimal Clf
		{
			set{ _Clf=value;}
			get{return _Clf;}
		}
		public decimal Jxf
		{
			set{ _Jxf=value;}
			get{return _Jxf;}
		}
		public decimal Glf
		{
			set{ _Glf=value;}
			get{return _Glf;}
		}
		public string JjcxId
		{
			set{ _JjcxId=value;}
			get{return _JjcxId;}
		}
		#endregion Model
	}
}
