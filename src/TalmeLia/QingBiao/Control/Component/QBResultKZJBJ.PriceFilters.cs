using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TalmeLia.QingBiao.Control.Component
{
    public partial class QBResultKZJBJ : global::DSkin.Controls.DSkinUserControl
    {
        /// <summary>
        /// Hands the object unchanged to ik and returns its result as a double.
        /// </summary>
        private static double ConvertToNumber(object s)=>ik(s);

        /// <summary>
        /// The null check short-circuits, so n2PC9KPZDMhmYp0dvp6 only runs when UISobmPeXAecBcD9wji
        /// yields a value; it then gets that value together with the area code of the project held
        /// in GlobalQingBiao.gPro, read at call time.
        /// </summary>
        private static bool MatchesProjectArea(object x)=>UISobmPeXAecBcD9wji(x)!=null&&n2PC9KPZDMhmYp0dvp6(UISobmPeXAecBcD9wji(x),GetAreaCode(GetGlobalProject()));

        /// <summary>
        /// A null result passes through as null; a non-string result throws InvalidCastException.
        /// </summary>
        private static string GetItemString(object o)=>(string)UISobmPeXAecBcD9wji(o);

        /// <summary>
        /// Assigning to the parameter has no effect outside the method; the result is the table
        /// string followed by d, and a null d adds nothing.
        /// </summary>
        private static string PrependFixedText(object d)=>(string)(d=ConcatStrings(StringTable.QingBiaoStrings.Get(18404),d));

        /// <summary>
        /// The row's price text has every occurrence of one table string removed before parsing,
        /// while the threshold is parsed from another table string followed by the text box
        /// content. Example: row text parsing to 120 against a threshold parsing to 100 gives 120
        /// &lt; 100, so the row is excluded.
        /// </summary>
        private bool IsTbPriceBelowInput(Alvorio.QB.QingBiaoModel.QingBiao_Data_KzjBj_TbDj x)=>ToDoubleValue(ReplaceText(AGvJRfPAySlJfHXaGr6(x),StringTable.QingBiaoStrings.Get(18412),""))<ToDoubleValue(ConcatStrings(StringTable.QingBiaoStrings.Get(18418),GetControlText(xflTextBox)));

        /// <summary>
        /// Here the threshold is the raw text box content, so typing "100" keeps a row whose
        /// cleaned price parses to 120.
        /// </summary>
        private bool IsTbPriceAboveInput(Alvorio.QB.QingBiaoModel.QingBiao_Data_KzjBj_TbDj x)=>ToDoubleValue(ReplaceText(AGvJRfPAySlJfHXaGr6(x),StringTable.QingBiaoStrings.Get(18424),""))>ToDoubleValue(GetControlText(xflTextBox));

        /// <summary>
        /// Match is exact double equality after parsing, so "100" and "100.00" both give 100 and
        /// match, while 100.001 does not.
        /// </summary>
        private bool IsTbPriceEqualInput(Alvorio.QB.QingBiaoModel.QingBiao_Data_KzjBj_TbDj x)=>ToDoubleValue(ReplaceText(AGvJRfPAySlJfHXaGr6(x),StringTable.QingBiaoStrings.Get(18430),""))==ToDoubleValue(GetControlText(xflTextBox));

        /// <summary>
        /// Same rules as the below-price filter for the other row type, with the price read through
        /// ysWN8iPb06FtSM3ANSn.
        /// </summary>
        private bool IsCsfPriceBelowInput(Alvorio.QB.QingBiaoModel.QingBiao_Data_KzjBj_CsfDj x)=>ToDoubleValue(ReplaceText(ysWN8iPb06FtSM3ANSn(x),StringTable.QingBiaoStrings.Get(18436),""))<ToDoubleValue(ConcatStrings(StringTable.QingBiaoStrings.Get(18442),GetControlText(xflTextBox)));

        /// <summary>
        /// Uses the raw text box content as the threshold, like the matching filter for the first
        /// row type.
        /// </summary>
        private bool IsCsfPriceAboveInput(Alvorio.QB.QingBiaoModel.QingBiao_Data_KzjBj_CsfDj x)=>ToDoubleValue(ReplaceText(ysWN8iPb06FtSM3ANSn(x),StringTable.QingBiaoStrings.Get(18448),""))>ToDoubleValue(GetControlText(xflTextBox));

        /// <summary>
        /// Exact equality on parsed values, as in the first row type's equal filter.
        /// </summary>
        private bool IsCsfPriceEqualInput(Alvorio.QB.QingBiaoModel.QingBiao_Data_KzjBj_CsfDj x)=>ToDoubleValue(ReplaceText(ysWN8iPb06FtSM3ANSn(x),StringTable.QingBiaoStrings.Get(18454),""))==ToDoubleValue(GetControlText(xflTextBox));

        /// <summary>
        /// Both fields are parsed, subtracted in that order and passed to nvmjI5PYwoZ4qN34Tmw
        /// before comparison; with fields 150 and 120 the difference handed on is 30. The threshold
        /// is built the same way as in the below-price filter.
        /// </summary>
        private bool IsTbDifferenceBelowInput(Alvorio.QB.QingBiaoModel.QingBiao_Data_KzjBj_TbDj x)=>nvmjI5PYwoZ4qN34Tmw(ToDoubleValue(eTxNPqPMyhyuSLlqolP(x))-ToDoubleValue(F4XAWAPCHj9t0HV68Yh(x)))<ToDoubleValue(ConcatStrings(StringTable.QingBiaoStrings.Get(18460),GetControlText(xflTextBox)));

        /// <summary>
        /// Same difference as the below filter, compared with the raw text box number.
        /// </summary>
        private bool IsTbDifferenceAboveInput(Alvorio.QB.QingBiaoModel.QingBiao_Data_KzjBj_TbDj x)=>nvmjI5PYwoZ4qN34Tmw(ToDoubleValue(eTxNPqPMyhyuSLlqolP(x))-ToDoubleValue(F4XAWAPCHj9t0HV68Yh(x)))>ToDoubleValue(GetControlText(xflTextBox));

        /// <summary>
        /// Exact equality between the processed difference and the parsed text box number.
        /// </summary>
        private bool IsTbDifferenceEqualInput(Alvorio.QB.QingBiaoModel.QingBiao_Data_KzjBj_TbDj x)=>nvmjI5PYwoZ4qN34Tmw(ToDoubleValue(eTxNPqPMyhyuSLlqolP(x))-ToDoubleValue(F4XAWAPCHj9t0HV68Yh(x)))==ToDoubleValue(GetControlText(xflTextBox));

        /// <summary>
        /// The two row values are subtracted directly without string parsing, so only the threshold
        /// side can throw a parse exception.
        /// </summary>
        private bool IsCsfDifferenceBelowInput(Alvorio.QB.QingBiaoModel.QingBiao_Data_KzjBj_CsfDj x)=>nvmjI5PYwoZ4qN34Tmw(vo3vSmPsY6LMn5gQT1I(x)-YARhSgPGI5iKQCZafNs(x))<ToDoubleValue(ConcatStrings(StringTable.QingBiaoStrings.Get(18466),GetControlText(xflTextBox)));

        /// <summary>
        /// Same unparsed difference, compared with the raw text box number.
        /// </summary>
        private bool IsCsfDifferenceAboveInput(Alvorio.QB.QingBiaoModel.QingBiao_Data_KzjBj_CsfDj x)=>nvmjI5PYwoZ4qN34Tmw(vo3vSmPsY6LMn5gQT1I(x)-YARhSgPGI5iKQCZafNs(x))>ToDoubleValue(GetControlText(xflTextBox));

        /// <summary>
        /// Exact double equality, so a difference of 30 matches "30" but not "29.99".
        /// </summary>
        private bool IsCsfDifferenceEqualInput(Alvorio.QB.QingBiaoModel.QingBiao_Data_KzjBj_CsfDj x)=>nvmjI5PYwoZ4qN34Tmw(vo3vSmPsY6LMn5gQT1I(x)-YARhSgPGI5iKQCZafNs(x))==ToDoubleValue(GetControlText(xflTextBox));

        /// <summary>
        /// Constant predicate returning true.
        /// </summary>
        internal static global::System.Boolean ReturnTrue()
        {
            return true;
        }

        /// <summary>
        /// Constant predicate returning false.
        /// </summary>
        internal static global::System.Boolean ReturnFalse()
        {
            return false;
        }

        internal static void InitializeRuntime()
        {
            StartupSupport.RuntimeInitializer.Initialize();
        }

        /// <summary>
        /// The item collection comes back as object and must be cast back before use.
        /// </summary>
        internal static System.Object GetComboBoxItems(System.Object d)
        {
            return ((global::DSkin.Controls.DSkinComboBox)d).Items;
        }

        /// <summary>
        /// Removes every child control from the given DirectUI collection.
        /// </summary>
        internal static void ClearDuiControls(System.Object d)
        {
            ((global::DSkin.DirectUI.DuiControlCollection)d).Clear();
        }

        internal static void SetTreeNodeText(System.Object d, System.Object e)
        {
            ((global::DSkin.Controls.DSkinTreeViewNode)d).Text = (global::System.String)e;
        }

        /// <summary>
        /// A default (empty) handle yields null rather than a Type.
        /// </summary>
        internal static global::System.Type GetTypeFromHandle(global::System.RuntimeTypeHandle d)
        {
            return System.Type.GetTypeFromHandle(d);
        }

        internal static void SetTreeNodeTemplate(System.Object d, global::System.Type e)
        {
            ((global::DSkin.Controls.DSkinTreeViewNode)d).Template = e;
        }

        /// <summary>
        /// The enumerator must be advanced with MoveNextEnumerator before GetEnumeratorCurrent is
        /// read, and released with DisposeObject when done.
        /// </summary>
        internal static System.Object GetTreeNodeEnumerator(System.Object d)
        {
            return ((global::DSkin.Common.Collection<DSkin.Controls.DSkinTreeViewNode>)d).GetEnumerator();
        }

        /// <summary>
        /// Reading Current before the first MoveNext or after it returns false is not valid.
        /// </summary>
        internal static System.Object GetEnumeratorCurrent(System.Object d)
        {
            return ((global::System.Collections.IEnumerator)d).Current;
        }

        internal static System.Object GetTreeNodeItem(System.Object d)
        {
            return ((global::DSkin.Controls.DSkinTreeViewNode)d).Item;
        }

        internal static global::System.Boolean MoveNextEnumerator(System.Object d)
        {
            // Returns false once the collection is exhausted; that ends a loop over the nodes.
            return ((global::System.Collections.IEnumerator)d).MoveNext();
        }

        internal static void DisposeObject(System.Object d)
        {
            ((global::System.IDisposable)d).Dispose();
        }

        /// <summary>
        /// Returns the static field as it stands at the moment of the call.
        /// </summary>
        internal static System.Object GetGlobalDate()
        {
            return Alvorio.QB.QingBiaoModel.GlobalQingBiao.gDate;
        }

        internal static global::System.Int32 GetStringListCount(System.Object d)
        {
            return ((System.Collections.Generic.List<System.String>)d).Count;
        }

        internal static System.Object GetTabPages(System.Object d)
        {
            return ((global::DSkin.Controls.DSkinTabControl)d).TabPages;
        }

        /// <summary>
        /// Arguments are cast and forwarded in the order page, page collection, tab control; a
        /// wrong type throws InvalidCastException.
        /// </summary>
        internal static void InitTabPage(System.Object d, System.Object e, System.Object f, System.Object g)
        {
            ((global::Alvorio.QB.QingBiaoHelper.DskinFormHelper)d).InitPage((global::DSkin.Controls.DSkinTabPage)e,(global::System.Windows.Forms.TabControl.TabPageCollection)f,(global::DSkin.Controls.DSkinTabControl)g);
        }

        internal static System.Object ConcatStrings(System.Object d, System.Object e)
        {
            // A null operand counts as empty, so ("a", null) gives "a".
            return ((System.String)d)+((System.String)e);
        }

        internal static void SetControlText(System.Object d, System.Object e)
        {
            ((global::System.Windows.Forms.Control)d).Text = (global::System.String)e;
        }

        internal static global::System.Drawing.Color ColorFromRgb(global::System.Int32 d, global::System.Int32 e, global::System.Int32 f)
        {
            // Alpha is always 255; each component must be 0 to 255 or an ArgumentException is
            // thrown, e.g. (255, 0, 0) gives opaque red.
            return global::System.Drawing.Color.FromArgb(d,e,f);
        }

        internal static void SetDuiForeColor(System.Object d, global::System.Drawing.Color e)
        {
            ((global::DSkin.DirectUI.DuiBaseControl)d).ForeColor = e;
        }

        internal static System.Object GetOriginalSource(System.Object d)
        {
            return ((global::DSkin.DirectUI.DuiMouseEventArgs)d).OriginalSource;
        }

        internal static System.Object GetDuiText(System.Object d)
        {
            return ((global::DSkin.DirectUI.DuiBaseControl)d).Text;
        }

        internal static global::System.Boolean StringEquals(System.Object d, System.Object e)
        {
            // String == compares by value and ordinally; two nulls are equal, but null and "" are
            // not.
            return ((global::System.String)d)==((global::System.String)e);
        }

        internal static System.Object GetColumnHeadControl(System.Object d)
        {
            return ((global::DSkin.Controls.DSkinGridList)d).InnerColumnHeadBaseControl;
        }

        internal static System.Object GetDuiBorders(System.Object d)
        {
            return ((global::DSkin.DirectUI.DuiBaseControl)d).Borders;
        }

        internal static void SetBordersColor(System.Object d, global::System.Drawing.Color e)
        {
            ((global::DSkin.DirectUI.Borders)d).AllColor = e;
        }

        internal static void SetBordersWidth(System.Object d, global::System.Int32 e)
        {
            ((global::DSkin.DirectUI.Borders)d).AllWidth = e;
        }

        internal static void ClearGridColumns(System.Object d)
        {
            ((global::DSkin.Common.Collection<DSkin.Controls.DSkinGridListColumn>)d).Clear();
        }

        internal static global::System.Int32 GetControlWidth(System.Object d)
        {
            // Width in pixels of the WinForms control.
            return ((global::System.Windows.Forms.Control)d).Width;
        }

        internal static global::System.Int32 DoubleToInt32(global::System.Double d)
        {
            // Convert.ToInt32 rounds halves to even, so 2.5 gives 2 and 3.5 gives 4; a value
            // outside the Int32 range throws OverflowException.
            return System.Convert.ToInt32(d);
        }

        internal static System.Object CreateGridColumn(System.Object d, System.Object e, System.Object f, global::System.Int32 g, global::System.Drawing.Color o, global::System.Boolean p, System.Object s)
        {
            // Each object argument is cast to string and forwarded with the width, color and flag
            // unchanged, in the same order.
            return ((global::Alvorio.QB.QingBiaoHelper.DskinFormHelper)d).GetColumn((global::System.String)e,(global::System.String)f,g, o,p, (global::System.String)s);
        }

        internal static void SetColumnFill(System.Object d, global::System.Boolean e)
        {
            ((global::DSkin.Controls.DSkinGridList)d).ColumnFill = e;
        }

        internal static void SetGridDataSource(System.Object d, System.Object e)
        {
            ((global::DSkin.Controls.DSkinGridList)d).DataSource = e;
        }

        internal static System.Object SetGridToolTip(System.Object d, System.Object e, global::System.Boolean f)
        {
            // The helper's result comes back as object.
            return ((global::Alvorio.QB.QingBiaoHelper.DskinFormHelper)d).SetToolTip((global::DSkin.Controls.DSkinGridList)e,f);
        }

        internal static System.Windows.Forms.MouseButtons GetMouseButton(System.Object d)
        {
            // The value is a flags enum, so compare with MouseButtons members rather than assuming
            // a single button.
            return ((global::System.Windows.Forms.MouseEventArgs)d).Button;
        }

        internal static void InitGlobalQingBiao()
        {
            Alvorio.QB.QingBiaoModel.GlobalQingBiao.InitQB();
        }

        internal static System.Object GetGlobalInfo()
        {
            return Alvorio.QB.QingBiaoModel.GlobalQingBiao.gInfo;
        }

        internal static global::System.Int32 GetQingBiaoInfoCount(System.Object d)
        {
            // The number of entries in the given list.
            return ((global::System.Collections.Generic.List<Alvorio.ZTBIntelligentEvaluation.Entity.QingBiaoInfo>)d).Count;
        }

        internal static System.Object GetKzjSuffix(System.Object d)
        {
            return ((global::Alvorio.ZTBIntelligentEvaluation.Entity.QingBiaoInfo)d).KZJSuffix;
        }

        internal static System.Object SplitString(System.Object d, System.Object e)
        {
            // Empty entries are kept, so "a,,b" split on ',' gives three parts, the middle one
            // empty.
            return ((global::System.String)d).Split((global::System.Char[])e);
        }

        internal static void SetMultiselect(System.Object d, global::System.Boolean e)
        {
            ((global::Microsoft.Win32.OpenFileDialog)d).Multiselect = e;
        }

        internal static void SetDialogTitle(System.Object d, System.Object e)
        {
            ((global::Microsoft.Win32.FileDialog)d).Title = (global::System.String)e;
        }

        internal static System.Object ConcatFourStrings(System.Object d, System.Object e, System.Object f, System.Object g)
        {
            return ((global::System.String)d)+((global::System.String)e)+((global::System.String)f)+((global::System.String)g);
        }

        internal static void SetDialogFilter(System.Object d, System.Object e)
        {
            ((global::Microsoft.Win32.FileDialog)d).Filter = (global::System.String)e;
        }

        internal static System.Object GetDialogFileName(System.Object d)
        {
            // After a selection, this is the full path of the chosen file.
            return ((global::Microsoft.Win32.FileDialog)d).FileName;
        }

        internal static System.Object GetFileName(System.Object d)
        {
            // Strips the directory, so a full path ending in "data\\a.xml" gives "a.xml".
            return System.IO.Path.GetFileName((global::System.String)d);
        }

        internal static global::System.Int32 GetStringLength(System.Object d)
        {
            return ((global::System.String)d).Length;
        }

        internal static System.Object SubstringOf(System.Object d, global::System.Int32 e, global::System.Int32 f)
        {
            // Example: ("abcdef", 2, 3) gives "cde"; a start or length reaching past the end
            // throws ArgumentOutOfRangeException.
            return ((global::System.String)d).Substring(e, f);
        }

        internal static System.Object ConcatStringArray(System.Object d)
        {
            // Null elements count as empty; a null array throws ArgumentNullException.
            return global::System.String.Concat((global::System.String[])d);
        }

        internal static System.Object ConcatThreeStrings(System.Object d, System.Object e, System.Object f)
        {
            return ((global::System.String)d)+((global::System.String)e)+((global::System.String)f);
        }

        internal static global::System.Windows.Forms.DialogResult ShowDialogWithOwner(System.Object d, System.Object e)
        {
            // Blocks until the dialog closes and returns how it was closed; the second argument
            // becomes the owner window.
            return ((global::System.Windows.Forms.Form)d).ShowDialog((global::System.Windows.Forms.IWin32Window)e);
        }

        internal static System.Object GetGlobalProject()
        {
            // Reads the current project from the global model at call time.
            return Alvorio.QB.QingBiaoModel.GlobalQingBiao.gPro;
        }

        internal static System.Object GetTbFilePath(System.Object d)
        {
            return ((global::Alvorio.QB.QingBiaoModel.QingBiao_Pro)d).TBFilePath;
        }

        internal static System.Object GetZbFilePath(System.Object d)
        {
            return ((global::Alvorio.QB.QingBiaoModel.QingBiao_Pro)d).ZBFilePath;
        }

        internal static System.Object GetAreaCode(System.Object d)
        {
            return ((global::Alvorio.QB.QingBiaoModel.QingBiao_Pro)d).AreaCode;
        }

        internal static void HideControl(System.Object d)
        {
            ((global::System.Windows.Forms.Control)d).Hide();
        }

        internal static global::System.Windows.Forms.DialogResult ShowDialogForOwner(System.Object d, System.Object e)
        {
            // Behaves the same as ShowDialogWithOwner.
            return ((global::System.Windows.Forms.Form)d).ShowDialog((global::System.Windows.Forms.IWin32Window)e);
        }

        internal static System.Object GetControlText(System.Object d)
        {
            return ((global::System.Windows.Forms.Control)d).Text;
        }

        internal static global::System.Boolean StringContains(System.Object d, System.Object e)
        {
            // Ordinal and case-sensitive; a null search string throws ArgumentNullException.
            return ((global::System.String)d).Contains((global::System.String)e);
        }

        internal static global::System.Windows.Forms.DialogResult ShowFormDialog(System.Object d)
        {
            return ((global::System.Windows.Forms.Form)d).ShowDialog();
        }

        internal static global::System.Boolean CheckIsNumber(System.Object d)
        {
            // Casts the text to string and forwards it to CheckIsNum, returning its answer.
            return Alvorio.QB.QingBiaoHelper.QingBiaoCommonHelper.CheckIsNum((global::System.String)d);
        }

        internal static System.Object GetSelectedDuiControl(System.Object d)
        {
            return ((global::DSkin.Controls.DSkinComboBox)d).SelectedDuiControl;
        }

        internal static System.Object GetExceptionMessage(System.Object d)
        {
            // Message, NewLine and StackTrace can be joined into one text for WriteLog.
            return ((global::System.Exception)d).Message;
        }

        internal static System.Object GetNewLine()
        {
            return System.Environment.NewLine;
        }

        internal static System.Object GetExceptionStackTrace(System.Object d)
        {
            return ((global::System.Exception)d).StackTrace;
        }

        internal static void WriteLog(System.Object d)
        {
            // The argument must be a string or the cast throws before anything is written.
            Alvorio.ZTBIntelligentEvaluation.Common.Log.Write2LogFiles((global::System.String)d);
        }

        internal static System.Object GetShowMaterialUnitPrice(System.Object d)
        {
            return ((global::Alvorio.QB.QingBiaoModel.QingBiao_Data_KzjBj_RcjDj)d).ShowMaterialUnitPrice;
        }

        internal static System.Object ReplaceText(System.Object d, System.Object e, System.Object f)
        {
            return ((global::System.String)d).Replace((global::System.String)e, (global::System.String)f);
        }

        internal static global::System.Double ToDoubleValue(System.Object d)
        {
            return System.Convert.ToDouble((global::System.String)d);
        }

        internal static System.Object GetShowLaborUnitPrice(System.Object d)
        {
            return ((global::Alvorio.QB.QingBiaoModel.QingBiao_Data_KzjBj_RcjDj)d).ShowLaborUnitPrice;
        }

        internal static System.Object GetShowMachineUnitPrice(System.Object d)
        {
            return ((global::Alvorio.QB.QingBiaoModel.QingBiao_Data_KzjBj_RcjDj)d).ShowMachineUnitPrice;
        }

        internal static System.Object GetShowOverheadUnitPrice(System.Object d)
        {
            return ((global::Alvorio.QB.QingBiaoModel.QingBiao_Data_KzjBj_RcjDj)d).ShowOverheadUnitPrice;
        }

        internal static void SetControlVisible(System.Object d, global::System.Boolean e)
        {
            ((global::System.Windows.Forms.Control)d).Visible = e;
        }

        internal static void DisposeUserControl(System.Object d, global::System.Boolean e)
        {
            ((QBResultKZJBJ)d).Dispose(e);
        }

        internal static void SuspendControlLayout(System.Object d)
        {
            ((global::System.Windows.Forms.Control)d).SuspendLayout();
        }

        internal static void BeginInitComponent(System.Object d)
        {
            ((global::System.ComponentModel.ISupportInitialize)d).BeginInit();
        }

        internal static System.Object GetInnerListBox(System.Object d)
        {
            // The combo box's inner list box, returned as object.
            return ((global::DSkin.Controls.DSkinComboBox)d).InnerListBox;
        }
    }
}
