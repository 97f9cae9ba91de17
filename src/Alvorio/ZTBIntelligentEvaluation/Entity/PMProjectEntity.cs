/*
 * Plain mutable record of one project row: an integer Xu and ten strings such as ProjectName,
 * PMName, ZhongBiaoDate, PubDate, ZhongBiaoMoneyDes and FloatRate. Every accessor just reads or
 * writes its backing field, and no constructor runs, so Xu starts at 0 and each string at null
 * until a caller sets it.
 */
using Alvorio.ZTBIntelligentEvaluation;
using System.Runtime.CompilerServices;

namespace Alvorio.ZTBIntelligentEvaluation.Entity
{
	public class PMProjectEntity
	{
		private int _Xu;
		private string _ProjectName;
		private string _PMName;
		/// <summary>
		/// ZhongBiaoDate and PubDate are kept as strings, not DateTime, so no parsing or format
		/// check happens here, and any date comparison needs the caller to parse them first.
		/// </summary>
		private string _ZhongBiaoDate;
		private string _PubDate;
		/// <summary>
		/// ZhongBiaoMoneyDes and FloatRate are also text, so amounts and rates are not checked as
		/// numbers and keep whatever formatting the caller supplied.
		/// </summary>
		private string _ZhongBiaoMoneyDes;
		private string _FloatRate;
		private string _GongQi;
		private string _AreaName;
		/// <summary>
		/// JianSheDanWeiName and ZBDanWeiName are independent fields; nothing here links them to
		/// ProjectName or to each other.
		/// </summary>
		private string _JianSheDanWeiName;
		private string _ZBDanWeiName;
		public int Xu
		{
			// NoInlining on every accessor keeps each get and set a real method call instead of
			// letting the JIT inline the field access.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._Xu;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._Xu = value;
			}
		}

		public string ProjectName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._ProjectName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._ProjectName = value;
			}
		}

		public string PMName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._PMName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._PMName = value;
			}
		}

		public string ZhongBiaoDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._ZhongBiaoDate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._ZhongBiaoDate = value;
			}
		}

		public string PubDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._PubDate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._PubDate = value;
			}
		}

		public string ZhongBiaoMoneyDes
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._ZhongBiaoMoneyDes;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._ZhongBiaoMoneyDes = value;
			}
		}

		public string FloatRate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._FloatRate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._FloatRate = value;
			}
		}

		public string GongQi
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._GongQi;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._GongQi = value;
			}
		}

		public string AreaName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._AreaName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._AreaName = value;
			}
		}

		public string JianSheDanWeiName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._JianSheDanWeiName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._JianSheDanWeiName = value;
			}
		}

		public string ZBDanWeiName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._ZBDanWeiName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._ZBDanWeiName = value;
			}
		}
	}
}
