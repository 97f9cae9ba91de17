/*
 * Plain mutable record of five strings for one PFD item: type, name, remark, a map URL and a map
 * path. Each property only copies to or from its backing field, so nothing checks, trims or
 * derives one value from another.
 */
using Alvorio.ZTBIntelligentEvaluation;
using System.Runtime.CompilerServices;

namespace Alvorio.ZTBIntelligentEvaluation.Entity
{
	public class PFDEntity
	{
		private string _PFDType;
		private string _PFDName;
		private string _PFDRemark;
		/// <summary>
		/// The URL and the path are stored separately; setting one never updates the other, so any
		/// link between them is left to the caller.
		/// </summary>
		private string _PFDMapUrl;
		private string _PFDMapPath;
		public string PFDType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._PFDType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._PFDType = value;
			}
		}

		public string PFDName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._PFDName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._PFDName = value;
			}
		}

		public string PFDRemark
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._PFDRemark;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._PFDRemark = value;
			}
		}

		public string PFDMapUrl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._PFDMapUrl;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._PFDMapUrl = value;
			}
		}

		public string PFDMapPath
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._PFDMapPath;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._PFDMapPath = value;
			}
		}
	}
}
