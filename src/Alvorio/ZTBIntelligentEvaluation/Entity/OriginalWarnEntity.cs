/*
 * Plain mutable record of an integer Xu and two strings, PageNo and Details; each property only
 * reads or writes its backing field, with no checks or conversion.
 */
using Alvorio.ZTBIntelligentEvaluation;
using System.Runtime.CompilerServices;

namespace Alvorio.ZTBIntelligentEvaluation.Entity
{
	public class OriginalWarnEntity
	{
		/// <summary>
		/// Xu starts at 0 and the strings at null, since no constructor sets them.
		/// </summary>
		private int _Xu;
		private string _PageNo;
		private string _Details;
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

		public string PageNo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._PageNo;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._PageNo = value;
			}
		}

		public string Details
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._Details;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._Details = value;
			}
		}
	}
}
