/*
 * Wraps single member reads, writes and calls on DSkin grids, trees and scroll bars, WinForms
 * controls, WPF file dialogs, an Aspose license object and QingBiao model types, so that callers
 * pass plain objects and each helper casts its argument to the type it needs. The helpers keep no
 * fields of their own, and the values taken from GlobalQingBiao are read again on every call, so
 * callers see any reassignment of those statics. Every helper is marked NoInlining, so the JIT
 * keeps each one as a separate call instead of folding it into its caller. A wrong argument type
 * makes the cast throw InvalidCastException, and a null target that reaches a member access throws
 * NullReferenceException. The enumerator helpers follow IEnumerator's order: obtain the
 * enumerator, call MoveNext until it returns false, read Current only after a true result, and
 * pass the enumerator to DisposeObject when it implements IDisposable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Controls;
using Alvorio.QB.QingBiaoModel;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.QB.QingBiaoHelper;
namespace TalmeLia.QingBiao.Control.Component
{
    public partial class QBResultBSJC : DSkin.Controls.DSkinUserControl
    {
        /// <summary>
        /// Returns true only when the check item is visible and its ItemFrom matches the
        /// string-table entry. The &amp;&amp; short-circuits, so ItemFrom and the table lookup are
        /// not reached for hidden items. The match uses string ==, which is ordinal and
        /// case-sensitive, and it treats two nulls as equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsVisibleForSource(object f) { return IsCheckInfoVisible(f) && StringEquals(GetCheckInfoItemFrom(f), StringTable.QingBiaoStrings.Get(12952)); }

        /// <summary>
        /// Fixed results. Because NoInlining keeps these calls out of their callers, the JIT cannot
        /// fold a branch on them into a constant.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() { return true; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() { return false; }
        /// <summary>
        /// Passes startup straight to StartupSupport.RuntimeInitializer.Initialize. Any exception
        /// from that initializer reaches the caller unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime() { StartupSupport.RuntimeInitializer.Initialize(); }
        /// <summary>
        /// The license text is cast to string before SetLicense receives it. How Aspose interprets
        /// that text, and how it reports a failure, is left entirely to Aspose.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAsposeLicense(object d, object e) { ((Aspose.Words.License)d).SetLicense((string)e); }
        /// <summary>
        /// Hands back the grid's own vertical scroll bar object, not a copy. The color setters
        /// below can therefore change it in place once the caller casts it to DuiScrollBar.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetVScrollBar(object d) { return ((DSkin.Controls.DSkinGridList)d).VScrollBar; }
        /// <summary>
        /// Sets the width of a DirectUI element, for example a scroll bar returned by
        /// GetVScrollBar. The value is in pixels.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDuiWidth(object d, int e) { ((DSkin.DirectUI.DuiBaseControl)d).Width = e; }
        /// <summary>
        /// Color.FromArgb with three arguments gives a fully opaque color (alpha 255). Each
        /// argument must lie in 0..255, otherwise FromArgb throws ArgumentException. For example,
        /// (240, 240, 240) gives an opaque light grey.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color ColorFromRgb(int d, int e, int f) { return System.Drawing.Color.FromArgb(d, e, f); }
        /// <summary>
        /// The six scroll bar setters each change one state color (normal, pressed or hover) on
        /// either the arrows or the thumb. A color that should look the same in every state has to
        /// be set through all three calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetArrowNormalColor(object d, System.Drawing.Color e) { ((DSkin.DirectUI.DuiScrollBar)d).ArrowNormalColor = e; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetArrowPressColor(object d, System.Drawing.Color e) { ((DSkin.DirectUI.DuiScrollBar)d).ArrowPressColor = e; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetArrowHoverColor(object d, System.Drawing.Color e) { ((DSkin.DirectUI.DuiScrollBar)d).ArrowHoverColor = e; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetScrollBarNormalColor(object d, System.Drawing.Color e) { ((DSkin.DirectUI.DuiScrollBar)d).ScrollBarNormalColor = e; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetScrollBarPressColor(object d, System.Drawing.Color e) { ((DSkin.DirectUI.DuiScrollBar)d).ScrollBarPressColor = e; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetScrollBarHoverColor(object d, System.Drawing.Color e) { ((DSkin.DirectUI.DuiScrollBar)d).ScrollBarHoverColor = e; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeText(object d, object e) { ((DSkin.Controls.DSkinTreeViewNode)d).Text = (string)e; }
        /// <summary>
        /// Turns a RuntimeTypeHandle into its System.Type. The result can go straight into
        /// SetNodeTemplate, which takes a Type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle d) { return System.Type.GetTypeFromHandle(d); }
        /// <summary>
        /// Gives the tree node the Type of the template DSkin uses for it. A value of any other
        /// runtime type would fail at this call site, because e is already typed as System.Type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeTemplate(object d, System.Type e) { ((DSkin.Controls.DSkinTreeViewNode)d).Template = e; }
        /// <summary>
        /// Calls the node's own Open method on the DSkinTreeViewNode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void OpenNode(object d) { ((DSkin.Controls.DSkinTreeViewNode)d).Open(); }
        /// <summary>
        /// Tag takes any object. GetNodeItem, two members below, reads the node's Item property,
        /// which is a different member from Tag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeTag(object d, object e) { ((DSkin.Controls.DSkinTreeViewNode)d).Tag = e; }
        /// <summary>
        /// Returns the enumerator of a DSkin node collection as a plain object. It is then driven
        /// through MoveNext and GetCurrent, and released through DisposeObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeEnumerator(object d) { return ((DSkin.Common.Collection<DSkin.Controls.DSkinTreeViewNode>)d).GetEnumerator(); }
        /// <summary>
        /// Current is valid only after MoveNext has returned true. The non-generic IEnumerator
        /// contract leaves Current undefined before the first MoveNext and after the end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object d) { return ((System.Collections.IEnumerator)d).Current; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeText(object d) { return ((DSkin.Controls.DSkinTreeViewNode)d).Text; }
        /// <summary>
        /// Both arguments are cast to string, so the == operator compares by value and ordinally,
        /// not by reference. A null on either side gives false unless both sides are null. A
        /// non-string argument throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object d, object e) { return (string)d == (string)e; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeItem(object d) { return ((DSkin.Controls.DSkinTreeViewNode)d).Item; }
        /// <summary>
        /// Moves to the next element and returns false once the collection is exhausted.
        /// Collections whose enumerators check for changes throw InvalidOperationException if the
        /// collection was modified during the walk.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveNext(object d) { return ((System.Collections.IEnumerator)d).MoveNext(); }
        /// <summary>
        /// Works for any IDisposable. It is the last step of an enumeration, or the release of any
        /// other disposable object the caller is done with.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object d) { ((System.IDisposable)d).Dispose(); }
        /// <summary>
        /// Returns the grid's inner column-header element. GetBorders and the border setters can
        /// then style its edges.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnHeadControl(object d) { return ((DSkin.Controls.DSkinGridList)d).InnerColumnHeadBaseControl; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBorders(object d) { return ((DSkin.DirectUI.DuiBaseControl)d).Borders; }
        /// <summary>
        /// AllColor and AllWidth apply the same value to all four edges at once.
        /// SetBordersBottomColor further down changes only the bottom edge, so calling it after
        /// AllColor overrides just that one edge.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBordersAllColor(object d, System.Drawing.Color e) { ((DSkin.DirectUI.Borders)d).AllColor = e; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBordersAllWidth(object d, int e) { ((DSkin.DirectUI.Borders)d).AllWidth = e; }
        /// <summary>
        /// Reads the WinForms width in pixels. Paired with ToInt32, it lets a caller size columns
        /// from a computed fraction of the control's width.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object d) { return ((System.Windows.Forms.Control)d).Width; }
        /// <summary>
        /// Convert.ToInt32(double) rounds to the nearest integer and sends halves to the even
        /// neighbour. For example, 2.5 becomes 2, 3.5 becomes 4 and 120.4 becomes 120. NaN, or
        /// values outside the Int32 range, throw OverflowException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt32(double d) { return System.Convert.ToInt32(d); }
        /// <summary>
        /// Forwards all seven arguments to DskinFormHelper.GetColumn. The three object arguments at
        /// positions two, three and seven are cast to string, and the column object that GetColumn
        /// builds is returned as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumn(object d, object e, object f, int g, System.Drawing.Color o, bool p, object s) { return ((DskinFormHelper)d).GetColumn((string)e, (string)f, g, o, p, (string)s); }
        /// <summary>
        /// Sets the grid's ColumnFill flag to the value given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnFill(object d, bool e) { ((DSkin.Controls.DSkinGridList)d).ColumnFill = e; }
        /// <summary>
        /// Reads the static GlobalQingBiao.gSet at the moment of the call. A later reassignment of
        /// that field is visible to the next call; it is not cached here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGlobalSet() { return GlobalQingBiao.gSet; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCheckInfoTable(object d) { return ((QingBiao_Set_DQCheckInfoMx)d).Table; }
        /// <summary>
        /// A null or zero-length string gives true. A non-string argument throws
        /// InvalidCastException before the test runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object d) { return string.IsNullOrEmpty((string)d); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCheckInfoName(object d) { return ((QingBiao_Set_DQCheckInfoMx)d).Mc; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsCheckInfoVisible(object d) { return ((QingBiao_Set_DQCheckInfoMx)d).IsVisibility; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCheckInfoItemFrom(object d) { return ((QingBiao_Set_DQCheckInfoMx)d).ItemFrom; }
        /// <summary>
        /// Passes the argument as a string to QingBiaoCommonHelper.getCheckItemResultCnt and
        /// returns the count it yields. How the count is worked out is left to that helper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCheckItemResultCount(object d) { return QingBiaoCommonHelper.getCheckItemResultCnt((string)d); }
        /// <summary>
        /// The argument must be an object array. string.Concat turns null elements into empty text
        /// and calls ToString on the rest; for example, {"a", null, 3} gives "a3". A null array
        /// throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object d) { return string.Concat((object[])d); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCheckInfoCount(object d) { return ((List<QingBiao_Set_DQCheckInfoMx>)d).Count; }
        /// <summary>
        /// OriginalSource is the DirectUI element the mouse event started on. That can be a child
        /// element rather than the control the handler was attached to.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOriginalSource(object d) { return ((DSkin.DirectUI.DuiMouseEventArgs)d).OriginalSource; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDuiText(object d) { return ((DSkin.DirectUI.DuiBaseControl)d).Text; }
        /// <summary>
        /// Reads the static GlobalQingBiao.gDate afresh on each call. GetBidListInfo then takes the
        /// gTbtz_Qdxx record from that object, and the five getters below read single fields from
        /// that record.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGlobalDate() { return GlobalQingBiao.gDate; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBidListInfo(object d) { return ((QingBiao_Date)d).gTbtz_Qdxx; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBidListProjectName(object d) { return ((QingBiao_Data_TbTz_Qdxx)d).qdxmmc; }
        /// <summary>
        /// Casts the value to string before assigning it, so a non-string throws
        /// InvalidCastException. A null value is passed on to Control.Text as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object d, object e) { ((System.Windows.Forms.Control)d).Text = (string)e; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBidListAgency(object d) { return ((QingBiao_Data_TbTz_Qdxx)d).qdzbdl; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBidListSectionCode(object d) { return ((QingBiao_Data_TbTz_Qdxx)d).qdbdbm; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBidListBidder(object d) { return ((QingBiao_Data_TbTz_Qdxx)d).qdtbdw; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBidListTotal(object d) { return ((QingBiao_Data_TbTz_Qdxx)d).qdtbzj; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlText(object d) { return ((System.Windows.Forms.Control)d).Text; }
        /// <summary>
        /// Control.Visible also cascades: setting it to false hides the child controls as well.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object d, bool e) { ((System.Windows.Forms.Control)d).Visible = e; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object d, System.Drawing.Point e) { ((System.Windows.Forms.Control)d).Location = e; }
        /// <summary>
        /// Assigns the object the grid will bind to. The object is not copied, so later changes to
        /// it are not isolated from the grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridDataSource(object d, object e) { ((DSkin.Controls.DSkinGridList)d).DataSource = e; }
        /// <summary>
        /// Passes the grid and the flag to DskinFormHelper.SetToolTip and returns whatever that
        /// call produces, as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SetGridToolTip(object d, object e, bool f) { return ((DskinFormHelper)d).SetToolTip((DSkin.Controls.DSkinGridList)e, f); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTabPages(object d) { return ((DSkin.Controls.DSkinTabControl)d).TabPages; }
        /// <summary>
        /// The second argument must be a DSkinTabPage, the third the WinForms TabPageCollection
        /// (for example from GetTabPages) and the fourth the DSkinTabControl. Each is cast before
        /// the three are forwarded to DskinFormHelper.InitPage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitTabPage(object d, object e, object f, object g) { ((DskinFormHelper)d).InitPage((DSkin.Controls.DSkinTabPage)e, (System.Windows.Forms.TabControl.TabPageCollection)f, (DSkin.Controls.DSkinTabControl)g); }
        /// <summary>
        /// The feature getters below read single fields of a BidFeatureEntity. The count helper
        /// expects the whole List&lt;BidFeatureEntity&gt;, so a caller can check Count before it
        /// indexes into the list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetFeatureCount(object d) { return ((List<BidFeatureEntity>)d).Count; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFeatureSectionNo(object d) { return ((BidFeatureEntity)d).BiaoDuanNo; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFeatureSectionName(object d) { return ((BidFeatureEntity)d).BiaoDuanName; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFeatureMacAddress(object d) { return ((BidFeatureEntity)d).TBMakeMacAddress; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFeatureOwner(object d) { return ((BidFeatureEntity)d).JianSheDanWei; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFeatureEndDate(object d) { return ((BidFeatureEntity)d).EndBiaoShuDate; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFeatureCompanyName(object d) { return ((BidFeatureEntity)d).DanWeiName; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFeatureCreateGuid(object d) { return ((BidFeatureEntity)d).CreateGuid; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFeatureProjectName(object d) { return ((BidFeatureEntity)d).PrjName; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFeatureAgentName(object d) { return ((BidFeatureEntity)d).DaiLiName; }
        /// <summary>
        /// GetExceptionMessage, GetNewLine, GetExceptionStackTrace and ConcatFour together let a
        /// caller build message + newline + stack trace for WriteLog. StackTrace is null for an
        /// exception that was never thrown, and string.Concat treats that null as empty text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object d) { return ((Exception)d).Message; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewLine() { return System.Environment.NewLine; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionStackTrace(object d) { return ((Exception)d).StackTrace; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object d, object e, object f, object g) { return string.Concat((string)d, (string)e, (string)f, (string)g); }
        /// <summary>
        /// Passes the text, cast to string, to Log.Write2LogFiles. Where and how it is written is
        /// left to that method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteLog(object d) { Log.Write2LogFiles((string)d); }
        /// <summary>
        /// Uses String.IndexOf(string), which compares with the current culture. It returns -1 when
        /// the text is not found and 0 for an empty search string, and throws ArgumentNullException
        /// when the search string is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object d, object e) { return ((string)d).IndexOf((string)e); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object d) { return ((string)d).Length; }
        /// <summary>
        /// Substring(start, length) throws ArgumentOutOfRangeException when start + length exceeds
        /// the text length. For example, on "ABCDEF", IndexOfText with "CD" gives 2, and
        /// SubstringOf(text, 2, 2) returns "CD".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringOf(object d, int e, int f) { return ((string)d).Substring(e, f); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBordersBottomColor(object d, System.Drawing.Color e) { ((DSkin.DirectUI.Borders)d).BottomColor = e; }
        /// <summary>
        /// Removes every column from a DSkin column collection. Columns then come from
        /// GetNewListColumns or GetOldListColumns, which IsNewQbProject on GlobalQingBiao.gPro
        /// chooses between.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearColumns(object d) { ((DSkin.Common.Collection<DSkin.Controls.DSkinGridListColumn>)d).Clear(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGlobalProject() { return GlobalQingBiao.gPro; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNewQbProject(object d) { return ((QingBiao_Pro)d).IsNewQb; }
        /// <summary>
        /// The new and the old column builders take the same arguments: a key string, a color and
        /// the target grid. Each returns its own column set, so the caller must pick one according
        /// to IsNewQbProject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewListColumns(object d, System.Drawing.Color e, object f) { return QingBiaoCommonHelper.GetNewQBListColumn((string)d, e, (DSkin.Controls.DSkinGridList)f); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOldListColumns(object d, System.Drawing.Color e, object f) { return QingBiaoCommonHelper.GetOldQBListColumn((string)d, e, (DSkin.Controls.DSkinGridList)f); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemResultDataSource(object d) { return ((QBItemResult)d).dataSource; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object d, object e) { return string.Concat((string)d, (string)e); }
        /// <summary>
        /// Size and Location are value types, so the caller gets copies. Changing the returned
        /// Point or Size does not move or resize the control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Size GetControlSize(object d) { return ((System.Windows.Forms.Control)d).Size; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Point GetControlLocation(object d) { return ((System.Windows.Forms.Control)d).Location; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static MouseButtons GetMouseButton(object d) { return ((MouseEventArgs)d).Button; }
        /// <summary>
        /// These setters work on the WPF Microsoft.Win32.FileDialog, not the WinForms one. In
        /// Filter, description and pattern alternate around '|', for example "Excel|*.xls;*.xlsx".
        /// A malformed filter string throws ArgumentException when it is assigned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDialogFileName(object d, object e) { ((Microsoft.Win32.FileDialog)d).FileName = (string)e; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDialogRestoreDirectory(object d, bool e) { ((Microsoft.Win32.FileDialog)d).RestoreDirectory = e; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDialogFilter(object d, object e) { ((Microsoft.Win32.FileDialog)d).Filter = (string)e; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDialogFileName(object d) { return ((Microsoft.Win32.FileDialog)d).FileName; }
        /// <summary>
        /// Passes the chosen file path and the integer on to ImportExcel.ImportAll. Any exception
        /// from the import reaches the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ImportAllExcel(object d, object e, int f) { ((Alvorio.QB.QingBiaoBizlogic.ImportExcel)d).ImportAll((string)e, f); }
        /// <summary>
        /// ShowDialog is modal and blocks until the form closes. It then returns the DialogResult
        /// the form set, such as OK or Cancel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object d) { return ((Form)d).ShowDialog(); }
        /// <summary>
        /// InvokeRequired, Disposing, IsDisposed and IsHandleCreated are the checks to make before
        /// InvokeOnControl. Control.Invoke throws InvalidOperationException when the control has no
        /// window handle, and ObjectDisposedException when it has been disposed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsInvokeRequired(object d) { return ((System.Windows.Forms.Control)d).InvokeRequired; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsControlDisposing(object d) { return ((System.Windows.Forms.Control)d).Disposing; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsControlDisposed(object d) { return ((System.Windows.Forms.Control)d).IsDisposed; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasControlHandle(object d) { return ((System.Windows.Forms.Control)d).IsHandleCreated; }
        /// <summary>
        /// Control.Invoke runs the delegate on the control's UI thread with the given argument
        /// array and returns the delegate's result. The calling thread blocks until that run
        /// finishes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeOnControl(object d, object e, object f) { return ((System.Windows.Forms.Control)d).Invoke((System.Delegate)e, (object[])f); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetListBoxItems(object d) { return ((DSkin.Controls.DSkinListBox)d).Items; }
        /// <summary>
        /// Returns an enumerator over a DirectUI child collection, to be walked with MoveNext and
        /// GetCurrent. GetDuiTag and GetDuiText can then read each child.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDuiControlEnumerator(object d) { return ((DSkin.DirectUI.DuiControlCollection)d).GetEnumerator(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDuiTag(object d) { return ((DSkin.DirectUI.DuiBaseControl)d).Tag; }
        /// <summary>
        /// Calls the protected Dispose(bool) of QBResultBSJC. Passing true releases managed
        /// resources as well as unmanaged ones; false is the finalizer path, which leaves managed
        /// objects untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeUserControl(object d, bool e) { ((QBResultBSJC)d).Dispose(e); }
        /// <summary>
        /// SuspendLayout stops layout logic until ResumeLayout is called on the same control.
        /// Suspensions nest, so each call needs its own matching resume.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object d) { ((System.Windows.Forms.Control)d).SuspendLayout(); }
        /// <summary>
        /// ISupportInitialize.BeginInit lets the component put off acting on property changes until
        /// EndInit is called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginComponentInit(object d) { ((System.ComponentModel.ISupportInitialize)d).BeginInit(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendChildLayout(object d) { ((System.Windows.Forms.Control)d).SuspendLayout(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor() { return System.Drawing.Color.White; }
    }
}
