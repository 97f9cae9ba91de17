/*
 * Plain mutable record pairing a Title with a RowGuid string; both start as null and are read and
 * written directly with no checks.
 */
using Alvorio.ZTBIntelligentEvaluation;
using System.Runtime.CompilerServices;

namespace Alvorio.ZTBIntelligentEvaluation.Entity
{
	public class QuestionInfo
	{
		private string _Title;
		/// <summary>
		/// RowGuid is text, not a Guid, so its format is never checked.
		/// </summary>
		private string _RowGuid;
		public string Title
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._Title;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._Title = value;
			}
		}

		public string RowGuid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._RowGuid;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._RowGuid = value;
			}
		}
	}
}
