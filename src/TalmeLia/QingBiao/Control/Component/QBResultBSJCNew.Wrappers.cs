/*
 * Gathers the control's small static helpers: most take their arguments as object, cast them to a
 * concrete DSkin, WinForms, project-model or string type, and then perform one member access, call
 * or comparison. Because the cast happens inside the helper, a caller can hold grids, nodes,
 * enumerators and strings as plain object and still reach their members. A wrong runtime type
 * fails with InvalidCastException at the cast, while a null cast to a class type passes the cast
 * and fails at the member access instead. Each helper is marked NoInlining, so it stays a call of
 * its own rather than being merged into its caller. The helpers keep no state; the GlobalQingBiao
 * readers return whatever that global holds at the moment of the call. Tree-node iteration is
 * spread over several helpers that must run in order: get the enumerator, call MoveNext, read
 * Current, and dispose at the end.
 */
using EvteLio.AnBiaoOptimization.CheckControl;
using DSkin.Common;
using DSkin.Controls;
using DSkin.DirectUI;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.QB.QingBiaoHelper;
using Alvorio.QB.QingBiaoModel;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TalmeLia.QingBiao.Control.Component
{
    public partial class QBResultBSJCNew : DSkinUserControl
    {
        /// <summary>
        /// True only for a check-info entry whose IsVisibility flag is set and whose ItemFrom
        /// equals string-table entry 3644. Because &amp;&amp; short-circuits, ItemFrom is not read
        /// for a hidden entry. The comparison goes through StringEquals, which is ordinal and
        /// case-sensitive, so a difference in case or spacing gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsVisibleItemOfSource(object checkInfo)
        {
            return IsCheckInfoVisible(checkInfo) && StringEquals(GetCheckInfoItemFrom(checkInfo), StringTable.QingBiaoStrings.Get(3644));
        }

        /// <summary>
        /// Gives back the constant true. Since the method is not inlined, a caller that branches on
        /// it gets the value from a real call rather than from a literal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        /// <summary>
        /// Counterpart of AlwaysTrue: returns false from a separate, non-inlined call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Takes no arguments; any exception thrown by the initializer reaches the caller
        /// unhandled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            StartupSupport.RuntimeInitializer.Initialize();
        }

        /// <summary>
        /// The Set...Color helpers below cast their argument to DuiScrollBar, so the value returned
        /// here has to be one for those calls to succeed. The argument must be a DSkinGridList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVScrollBar(object grid)
        {
            return ((DSkinGridList)grid).VScrollBar;
        }

        /// <summary>
        /// The width is assigned as given, with no clamping here; the control applies its own
        /// limits, if any.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDuiWidth(object control, int width)
        {
            ((DuiBaseControl)control).Width = width;
        }

        /// <summary>
        /// Alpha is fixed at 255, so the colour is fully opaque. Each component must lie within
        /// 0–255, or Color.FromArgb throws ArgumentException. For example, (255, 0, 0) yields
        /// opaque red, and (256, 0, 0) throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// This setter and the five after it each write one colour of a DuiScrollBar: normal,
        /// pressed and hover for the arrows here, and the same three states for the bar from
        /// SetScrollBarNormalColor on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetArrowNormalColor(object scrollBar, Color color)
        {
            ((DuiScrollBar)scrollBar).ArrowNormalColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetArrowPressColor(object scrollBar, Color color)
        {
            ((DuiScrollBar)scrollBar).ArrowPressColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetArrowHoverColor(object scrollBar, Color color)
        {
            ((DuiScrollBar)scrollBar).ArrowHoverColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScrollBarNormalColor(object scrollBar, Color color)
        {
            ((DuiScrollBar)scrollBar).ScrollBarNormalColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScrollBarPressColor(object scrollBar, Color color)
        {
            ((DuiScrollBar)scrollBar).ScrollBarPressColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScrollBarHoverColor(object scrollBar, Color color)
        {
            ((DuiScrollBar)scrollBar).ScrollBarHoverColor = color;
        }

        /// <summary>
        /// The text must be a string or null. A null passes the cast and is assigned as the node
        /// text; any other type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeText(object node, object text)
        {
            ((DSkinTreeViewNode)node).Text = (string)text;
        }

        /// <summary>
        /// Turns a RuntimeTypeHandle, such as the one behind a typeof expression, into its Type
        /// object. SetNodeTemplate takes a Type, not an instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Assigns a Type, not an object, as the node's template.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeTemplate(object node, Type template)
        {
            ((DSkinTreeViewNode)node).Template = template;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenNode(object node)
        {
            ((DSkinTreeViewNode)node).Open();
        }

        /// <summary>
        /// The tag is stored without a cast, so any object, including null, is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeTag(object node, object tag)
        {
            ((DSkinTreeViewNode)node).Tag = tag;
        }

        /// <summary>
        /// Returns the nodes' enumerator as object. To walk it like foreach does, call
        /// EnumeratorMoveNext, read GetEnumeratorCurrent only after MoveNext has returned true, and
        /// pass the enumerator to DisposeObject when finished.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeEnumerator(object nodes)
        {
            return ((Collection<DSkinTreeViewNode>)nodes).GetEnumerator();
        }

        /// <summary>
        /// Reads through the non-generic IEnumerator, so the element comes back as object and must
        /// be cast again by the caller. Reading Current before the first MoveNext, or after
        /// MoveNext has returned false, falls outside the enumerator contract.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeText(object node)
        {
            return ((DSkinTreeViewNode)node).Text;
        }

        /// <summary>
        /// Both sides are cast to string, so a non-string argument throws instead of giving false.
        /// The string == operator compares ordinally and is case-sensitive: "Abc" against "abc" is
        /// false, and two nulls compare as equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeItem(object node)
        {
            return ((DSkinTreeViewNode)node).Item;
        }

        /// <summary>
        /// Returns false once the enumerator has moved past the last element; from then on Current
        /// should not be read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EnumeratorMoveNext(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// The argument must implement IDisposable; a null passes the cast and throws
        /// NullReferenceException at Dispose.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// Application.StartupPath is the folder of the executable and carries no trailing
        /// separator, so a path built from it needs its own separator piece.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGlobalProject()
        {
            return GlobalQingBiao.gPro;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAreaCode(object project)
        {
            return ((QingBiao_Pro)project).AreaCode;
        }

        /// <summary>
        /// Each part is cast to string, and string.Concat treats a null part as empty. For example,
        /// ("a", "/", "b", null) gives "a/b".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat4(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// File.Exists returns false rather than throwing for a null, empty or malformed path, or
        /// when access is denied, so false does not prove the file is absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        /// <summary>
        /// Shows the form modally and blocks until it closes. The owner must implement
        /// IWin32Window, and the returned DialogResult tells how the form was closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialogWithOwner(object form, object owner)
        {
            return ((Form)form).ShowDialog((IWin32Window)owner);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTBFilePath(object project)
        {
            return ((QingBiao_Pro)project).TBFilePath;
        }

        /// <summary>
        /// ToLower uses the current culture's casing rules; a null text throws
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerString(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// EndsWith(string) compares by culture and case, so ".DOCX" does not match ".docx".
        /// Lowering the text first with ToLowerString lets a lower-case suffix match: "A.DOCX"
        /// becomes "a.docx", which ends with ".docx".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEndsWith(object text, object suffix)
        {
            return ((string)text).EndsWith((string)suffix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTechDocFilePath(object project)
        {
            return ((QingBiao_Pro)project).TechDocFilePath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat2(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Directory.Exists returns false for a null, empty or missing path instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }

        /// <summary>
        /// Returns a string[] of full paths matching the pattern, in the top directory only. A
        /// missing directory throws DirectoryNotFoundException, so existence is checked with
        /// DirectoryExists first. The array order is not guaranteed. The result fits SetFilePaths,
        /// which casts to string[].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDirectoryFiles(object path, object pattern)
        {
            return Directory.GetFiles((string)path, (string)pattern);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        /// <summary>
        /// Clear removes the child controls from the collection but does not dispose them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearControls(object controls)
        {
            ((System.Windows.Forms.Control.ControlCollection)controls).Clear();
        }

        /// <summary>
        /// This setter and the two after it write fields of a checkResult object directly, with no
        /// validation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsFormat(object result, bool isFormat)
        {
            ((checkResult)result).isFormat = isFormat;
        }

        /// <summary>
        /// The paths must be a string[] or null; any other collection type, such as a
        /// List&lt;string&gt;, throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFilePaths(object result, object paths)
        {
            ((checkResult)result).filePath = (string[])paths;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnBiaoFormatPath(object result, object path)
        {
            ((checkResult)result).anbiaoformatPath = (string)path;
        }

        /// <summary>
        /// Adding a control that already belongs to another parent moves it into this collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabPages(object tabControl)
        {
            return ((DSkinTabControl)tabControl).TabPages;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitTabPage(object helper, object page, object pages, object tabControl)
        {
            ((DskinFormHelper)helper).InitPage((DSkinTabPage)page, (TabControl.TabPageCollection)pages, (DSkinTabControl)tabControl);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RecordAnBiao()
        {
            RecordHelper.RecordAnBiao();
        }

        /// <summary>
        /// The exception's Message, the platform new-line and its StackTrace are separate pieces
        /// for building a log text. StackTrace is null for an exception that was created but never
        /// thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionStackTrace(object exception)
        {
            return ((Exception)exception).StackTrace;
        }

        /// <summary>
        /// The message is cast to string before Log.Write2LogFiles receives it, so a non-string
        /// throws before anything is logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteLog(object message)
        {
            Log.Write2LogFiles((string)message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnHeadControl(object grid)
        {
            return ((DSkinGridList)grid).InnerColumnHeadBaseControl;
        }

        /// <summary>
        /// The control must be a DuiBaseControl; the Borders object it returns is what
        /// SetAllBorderColor, SetAllBorderWidth and SetBottomBorderColor expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBorders(object control)
        {
            return ((DuiBaseControl)control).Borders;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllBorderColor(object borders, Color color)
        {
            ((Borders)borders).AllColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllBorderWidth(object borders, int width)
        {
            ((Borders)borders).AllWidth = width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object control)
        {
            return ((System.Windows.Forms.Control)control).Width;
        }

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer and sends ties to the even one, rather
        /// than truncating: 2.5 gives 2, 3.5 gives 4 and 2.7 gives 3. NaN, or a value outside the
        /// Int32 range, throws OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt32(double value)
        {
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// Name, data property name and format are cast to string; width, colour and visibility are
        /// passed through unchanged to DskinFormHelper.GetColumn, and its column comes back as
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumn(object helper, object name, object dataPropertyName, int width, Color color, bool visible, object format)
        {
            return ((DskinFormHelper)helper).GetColumn((string)name, (string)dataPropertyName, width, color, visible, (string)format);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFill(object grid, bool columnFill)
        {
            ((DSkinGridList)grid).ColumnFill = columnFill;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGlobalSet()
        {
            return GlobalQingBiao.gSet;
        }

        /// <summary>
        /// This accessor and those for Mc, IsVisibility and ItemFrom below each read one member of
        /// a QingBiao_Set_DQCheckInfoMx.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCheckInfoTable(object checkInfo)
        {
            return ((QingBiao_Set_DQCheckInfoMx)checkInfo).Table;
        }

        /// <summary>
        /// True for null or "", but false for whitespace such as " ".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object text)
        {
            return (string.IsNullOrEmpty((string)text));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCheckInfoName(object checkInfo)
        {
            return ((QingBiao_Set_DQCheckInfoMx)checkInfo).Mc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCheckInfoVisible(object checkInfo)
        {
            return ((QingBiao_Set_DQCheckInfoMx)checkInfo).IsVisibility;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCheckInfoItemFrom(object checkInfo)
        {
            return ((QingBiao_Set_DQCheckInfoMx)checkInfo).ItemFrom;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCheckItemResultCount(object itemFrom)
        {
            return QingBiaoCommonHelper.getCheckItemResultCnt((string)itemFrom);
        }

        /// <summary>
        /// The argument must be an object[]; a string[] also passes the cast because arrays are
        /// covariant. Null elements count as empty and the others are turned into text, so {"n=",
        /// 3} gives "n=3". A null array throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatArray(object values)
        {
            return string.Concat((object[])values);
        }

        /// <summary>
        /// The cast needs a List&lt;QingBiao_Set_DQCheckInfoMx&gt; or a subclass of it; any other
        /// list type throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCheckInfoCount(object checkInfos)
        {
            return ((List<QingBiao_Set_DQCheckInfoMx>)checkInfos).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOriginalSource(object args)
        {
            return ((DuiMouseEventArgs)args).OriginalSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDuiText(object control)
        {
            return ((DuiBaseControl)control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGlobalDate()
        {
            return GlobalQingBiao.gDate;
        }

        /// <summary>
        /// This reader and the field readers below it cover one path: GetGlobalDate gives the
        /// QingBiao_Date, this gives its gTbtz_Qdxx, and the Get...Qd helpers read that object's
        /// fields one at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTbtzQdxx(object date)
        {
            return ((QingBiao_Date)date).gTbtz_Qdxx;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQdxmmc(object qdxx)
        {
            return ((QingBiao_Data_TbTz_Qdxx)qdxx).qdxmmc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((System.Windows.Forms.Control)control).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQdzbdl(object qdxx)
        {
            return ((QingBiao_Data_TbTz_Qdxx)qdxx).qdzbdl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQdbdbm(object qdxx)
        {
            return ((QingBiao_Data_TbTz_Qdxx)qdxx).qdbdbm;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQdtbdw(object qdxx)
        {
            return ((QingBiao_Data_TbTz_Qdxx)qdxx).qdtbdw;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQdtbzj(object qdxx)
        {
            return ((QingBiao_Data_TbTz_Qdxx)qdxx).qdtbzj;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((System.Windows.Forms.Control)control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool visible)
        {
            ((System.Windows.Forms.Control)control).Visible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, Point location)
        {
            ((System.Windows.Forms.Control)control).Location = location;
        }

        /// <summary>
        /// The data source is assigned without a cast, so the grid decides which source types it
        /// accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDataSource(object grid, object dataSource)
        {
            ((DSkinGridList)grid).DataSource = dataSource;
        }

        /// <summary>
        /// Returns whatever DskinFormHelper.SetToolTip gives back, as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SetGridToolTip(object helper, object grid, bool enabled)
        {
            return ((DskinFormHelper)helper).SetToolTip((DSkinGridList)grid, enabled);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBidFeatureCount(object features)
        {
            return ((List<BidFeatureEntity>)features).Count;
        }

        /// <summary>
        /// This getter and the ones after it each return one BidFeatureEntity member as object, for
        /// use with the string helpers here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBiaoDuanNo(object feature)
        {
            return ((BidFeatureEntity)feature).BiaoDuanNo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBiaoDuanName(object feature)
        {
            return ((BidFeatureEntity)feature).BiaoDuanName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTBMakeMacAddress(object feature)
        {
            return ((BidFeatureEntity)feature).TBMakeMacAddress;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetJianSheDanWei(object feature)
        {
            return ((BidFeatureEntity)feature).JianSheDanWei;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEndBiaoShuDate(object feature)
        {
            return ((BidFeatureEntity)feature).EndBiaoShuDate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDanWeiName(object feature)
        {
            return ((BidFeatureEntity)feature).DanWeiName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCreateGuid(object feature)
        {
            return ((BidFeatureEntity)feature).CreateGuid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrjName(object feature)
        {
            return ((BidFeatureEntity)feature).PrjName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDaiLiName(object feature)
        {
            return ((BidFeatureEntity)feature).DaiLiName;
        }

        /// <summary>
        /// Returns -1 when the value is not found and 0 when the value is empty; the search is
        /// culture-sensitive. Combined with StringLength and StringSubstring it can cut after a
        /// marker: in "ab:cd", ":" is at 2, so Substring(3, 5 - 3) gives "cd".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int StringIndexOf(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int StringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when startIndex or length is negative, or when
        /// startIndex + length exceeds the length. An unchecked IndexOf result of -1 used as
        /// startIndex therefore fails here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StringSubstring(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBottomBorderColor(object borders, Color color)
        {
            ((Borders)borders).BottomColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearGridColumns(object columns)
        {
            ((Collection<DSkinGridListColumn>)columns).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNewQb(object project)
        {
            return ((QingBiao_Pro)project).IsNewQb;
        }

        /// <summary>
        /// The new and old column builders take the same arguments, so the IsNewQb result can
        /// choose between them without any change to the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewQBListColumn(object table, Color color, object grid)
        {
            return QingBiaoCommonHelper.GetNewQBListColumn((string)table, color, (DSkinGridList)grid);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOldQBListColumn(object table, Color color, object grid)
        {
            return QingBiaoCommonHelper.GetOldQBListColumn((string)table, color, (DSkinGridList)grid);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemResultDataSource(object itemResult)
        {
            return ((QBItemResult)itemResult).dataSource;
        }

        /// <summary>
        /// Size and Point are structs returned by value, so changing the returned copy does not
        /// resize or move the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Size GetControlSize(object control)
        {
            return ((System.Windows.Forms.Control)control).Size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetControlLocation(object control)
        {
            return ((System.Windows.Forms.Control)control).Location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MouseButtons GetMouseButton(object args)
        {
            return ((MouseEventArgs)args).Button;
        }

        /// <summary>
        /// FileDialog is the base of both the open and save dialogs, so this setter and the two
        /// after it work for either.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFileName(object dialog, object fileName)
        {
            ((FileDialog)dialog).FileName = (string)fileName;
        }

        /// <summary>
        /// With RestoreDirectory set to true, the dialog puts back the process's current directory
        /// after it closes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogRestoreDirectory(object dialog, bool restoreDirectory)
        {
            ((FileDialog)dialog).RestoreDirectory = restoreDirectory;
        }

        /// <summary>
        /// The filter has the form "Text|*.txt|All|*.*"; a string with an odd number of '|' parts
        /// throws ArgumentException when it is assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }
    }
}
