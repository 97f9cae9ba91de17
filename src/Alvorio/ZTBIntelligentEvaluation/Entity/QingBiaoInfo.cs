/*
 * Plain mutable record of fourteen strings and one object, grouping area codes and name, a DllName
 * and DllVersion pair, several file suffix strings, a FileUrl, an XsdCode and the IsAnBiao and
 * IsBPHBJ values. Each accessor only reads or writes its backing field; no constructor or method
 * fills, checks or relates the values, so all start at null and stay as the caller sets them.
 */
using Alvorio.ZTBIntelligentEvaluation;
using System.Runtime.CompilerServices;

namespace Alvorio.ZTBIntelligentEvaluation.Entity
{
	public class QingBiaoInfo
	{
		/// <summary>
		/// AreaCode, CityCode and AreaName are separate fields; setting one never looks up or
		/// updates the others.
		/// </summary>
		private string _AreaCode;
		private string _CityCode;
		private string _AreaName;
		/// <summary>
		/// DllName and DllVersion are plain text; nothing here loads, checks or compares a version.
		/// </summary>
		private string _DllName;
		private string _DllVersion;
		/// <summary>
		/// The suffix fields are stored exactly as given, so whether a leading dot is included
		/// depends on the caller.
		/// </summary>
		private string _ZBFileSuffix;
		private string _ZBSuffix;
		private string _TBSuffix;
		private string _KZJSuffix;
		private string _UnencryptedTBFileSuffix;
		private string _FileUrl;
		/// <summary>
		/// ProjectType is typed object, so it accepts any value, such as a boxed number or a
		/// string; readers must test or cast it and handle a failed cast or null.
		/// </summary>
		private object _ProjectType;
		private string _XsdCode;
		/// <summary>
		/// IsAnBiao and IsBPHBJ are strings rather than bool, so any text can be stored and callers
		/// decide which values count as set.
		/// </summary>
		private string _IsAnBiao;
		private string _IsBPHBJ;
		public string AreaCode
		{
			// NoInlining keeps each accessor a separate method call.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._AreaCode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._AreaCode = value;
			}
		}

		public string CityCode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._CityCode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._CityCode = value;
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

		public string DllName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._DllName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._DllName = value;
			}
		}

		public string DllVersion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._DllVersion;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._DllVersion = value;
			}
		}

		public string ZBFileSuffix
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._ZBFileSuffix;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._ZBFileSuffix = value;
			}
		}

		public string ZBSuffix
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._ZBSuffix;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._ZBSuffix = value;
			}
		}

		public string TBSuffix
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._TBSuffix;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._TBSuffix = value;
			}
		}

		public string KZJSuffix
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._KZJSuffix;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._KZJSuffix = value;
			}
		}

		public string UnencryptedTBFileSuffix
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._UnencryptedTBFileSuffix;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._UnencryptedTBFileSuffix = value;
			}
		}

		public string FileUrl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._FileUrl;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._FileUrl = value;
			}
		}

		public object ProjectType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._ProjectType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._ProjectType = value;
			}
		}

		public string XsdCode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._XsdCode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._XsdCode = value;
			}
		}

		public string IsAnBiao
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._IsAnBiao;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._IsAnBiao = value;
			}
		}

		public string IsBPHBJ
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._IsBPHBJ;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._IsBPHBJ = value;
			}
		}
	}
}
