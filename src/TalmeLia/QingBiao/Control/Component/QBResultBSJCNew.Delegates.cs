/*
 * Declares two delegate signatures for this control, plus static helpers that cast an object
 * argument to a WinForms control and call its layout methods.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DSkin.Controls;

namespace TalmeLia.QingBiao.Control.Component
{
	public partial class QBResultBSJCNew : DSkinUserControl
	{
		public delegate void InitCheckResultDelegate();
		public delegate void SetCheckResultDelegate(string lbl, bool isFit);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokePerformLayout(object d)
		{
			((System.Windows.Forms.Control)d).PerformLayout();
		}

		/// <summary>
		/// Passing true for e makes ResumeLayout also apply any pending layout at once; an argument
		/// that is not a Control throws InvalidCastException at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeResumeLayout(object d, bool e)
		{
			((System.Windows.Forms.Control)d).ResumeLayout(e);
		}
	}
}
