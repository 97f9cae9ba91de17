/*
 * Extends the partial user control with a static helper that resumes layout on a control passed as
 * object, and two delegate types for callbacks with no arguments or a label and flag.
 */
using TalmeLia.QingBiao.Control.Bizlogic;
using TalmeLia.QingBiao.Control.Model;
using TalmeLia.QingBiao.Control.MyDll;
using TalmeLia.QingBiao.Control.UserControl;
using DSkin.Controls;
using DSkin.Core.Common;

namespace TalmeLia.QingBiao.Control.Component
{
	public partial class QBResultBSJC : DSkinUserControl
	{
		/// <summary>
		/// The object is cast to a Windows Forms control, so any other type throws; passing true
		/// for e makes the control run its pending layout at once.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object d, bool e)
		{
			((System.Windows.Forms.Control)d).ResumeLayout(e);
		}
		public delegate void InitCheckResultDelegate();

		public delegate void SetCheckResultDelegate(string lbl, bool isFit);
	}
}
