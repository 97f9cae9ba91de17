/*
 * Plain mutable record of one qualification row: an integer Xu, a ZiZhiName, a ZiZhiExpDate string
 * and an IfOutDate flag, each read and written directly through its backing field.
 */
using Alvorio.ZTBIntelligentEvaluation;
using System.Runtime.CompilerServices;

namespace Alvorio.ZTBIntelligentEvaluation.Entity
{
	public class QualificationInfoEntity
	{
		private int _Xu;
		private string _ZiZhiName;
		private string _ZiZhiExpDate;
		/// <summary>
		/// IfOutDate is stored, not computed: setting ZiZhiExpDate never changes it, so whoever
		/// sets the date must also set this flag, which otherwise stays false.
		/// </summary>
		private bool _IfOutDate;
		public int Xu
		{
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

		public string ZiZhiName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._ZiZhiName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._ZiZhiName = value;
			}
		}

		public string ZiZhiExpDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._ZiZhiExpDate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._ZiZhiExpDate = value;
			}
		}

		public bool IfOutDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._IfOutDate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._IfOutDate = value;
			}
		}
	}
}
