/*
 * Static helpers on the partial user control each take their target as object, cast it to one
 * concrete WinForms, DSkin or model type, and then read one property, write one property, attach
 * one handler or forward one call. Getters hand reference results back as object, so a caller must
 * cast again before using them. The numeric getters return double directly. Every helper carries
 * NoInlining, which tells the JIT to keep it as its own call rather than fold it into the caller.
 * A target of the wrong type throws InvalidCastException at the cast, and a null target throws
 * NullReferenceException at the member access.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.Controls;
using DSkin.DirectUI;
using Alvorio.QB.QingBiaoModel;
using TalmeLia.QingBiao.Control.Properties;
using Alvorio.ZTBIntelligentEvaluation.Entity;
namespace TalmeLia.QingBiao.Control.Component
{
	public partial class QBResultKZJBJ : DSkin.Controls.DSkinUserControl
	{
		/// <summary>
		/// Requires a DSkinTextBox; a plain WinForms TextBox fails this cast. The Borders object is
		/// returned boxed as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTextBoxBorders(object d)
		{
			return ((DSkinTextBox)d).Borders;
		}

		/// <summary>
		/// Casts only to TextBoxBase, so any WinForms text box, including a RichTextBox, is
		/// accepted here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextBoxMultiline(object d, bool e)
		{
			((TextBoxBase)d).Multiline = e;
		}

		/// <summary>
		/// Needs at least a TextBox, because TextAlign is declared there rather than on
		/// TextBoxBase.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextBoxTextAlign(object d, HorizontalAlignment e)
		{
			((TextBox)d).TextAlign = e;
		}

		/// <summary>
		/// Returns the grid list's back-page button as object. The first, go, last and next page
		/// getters below work the same way, and their results must be cast back before their
		/// members can be touched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBackPageButton(object d)
		{
			return ((DSkinGridList)d).BackPageButton;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonBaseColor(object d, Color e)
		{
			((DuiButton)d).BaseColor = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonBorderColor(object d, Color e)
		{
			((DuiButton)d).ButtonBorderColor = e;
		}

		/// <summary>
		/// The cursor arrives as object and is cast with (Cursor). A null e passes that cast and is
		/// assigned as null. The font, name and text setters below treat their object arguments the
		/// same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDuiCursor(object d, object e)
		{
			((DuiBaseControl)d).Cursor = (Cursor)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDuiFont(object d, object e)
		{
			((DuiBaseControl)d).Font = (Font)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonHoverColor(object d, Color e)
		{
			((DuiButton)d).HoverColor = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonIsPureColor(object d, bool e)
		{
			((DuiButton)d).IsPureColor = e;
		}

		/// <summary>
		/// Point and Size are value types passed straight through, so only the target is cast and
		/// no unboxing occurs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDuiLocation(object d, Point e)
		{
			((DuiBaseControl)d).Location = e;
		}

		/// <summary>
		/// The string cast accepts null, so a null name reaches the control unchanged. Any other
		/// non-string object throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDuiName(object d, object e)
		{
			((DuiBaseControl)d).Name = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonPressColor(object d, Color e)
		{
			((DuiButton)d).PressColor = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonRadius(object d, int e)
		{
			((DuiButton)d).Radius = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDuiSize(object d, Size e)
		{
			((DuiBaseControl)d).Size = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDuiText(object d, object e)
		{
			((DuiBaseControl)d).Text = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelTextAlign(object d, ContentAlignment e)
		{
			((DuiLabel)d).TextAlign = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelTextRenderMode(object d, TextRenderingHint e)
		{
			((DuiLabel)d).TextRenderMode = e;
		}

		/// <summary>
		/// Casts to DSkinBrush, so an instance of any subclass of DSkinBrush passes the cast. The
		/// press-brush setter below follows the same rule.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeaderBrush(object d, object e)
		{
			((DSkinGridList)d).ColumnHeaderBrush = (DSkinBrush)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeaderPressBrush(object d, object e)
		{
			((DSkinGridList)d).ColumnHeaderPressBrush = (DSkinBrush)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeight(object d, int e)
		{
			((DSkinGridList)d).ColumnHeight = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDoubleItemsBackColor(object d, Color e)
		{
			((DSkinGridList)d).DoubleItemsBackColor = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEnabledOrder(object d, bool e)
		{
			((DSkinGridList)d).EnabledOrder = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEnablePage(object d, bool e)
		{
			((DSkinGridList)d).EnablePage = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFirstPageButton(object d)
		{
			return ((DSkinGridList)d).FirstPageButton;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGoPageButton(object d)
		{
			return ((DSkinGridList)d).GoPageButton;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridLineColor(object d, Color e)
		{
			((DSkinGridList)d).GridLineColor = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHeaderFont(object d, object e)
		{
			((DSkinGridList)d).HeaderFont = (Font)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHeaderForeColor(object d, Color e)
		{
			((DSkinGridList)d).HeaderForeColor = e;
		}

		/// <summary>
		/// Returns the grid's horizontal scroll bar as object. The vertical-bar getter does the
		/// same, and the DuiScrollBar setters further down cast their target back to DuiScrollBar.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHScrollBar(object d)
		{
			return ((DSkinGridList)d).HScrollBar;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDuiAutoSize(object d, bool e)
		{
			((DuiBaseControl)d).AutoSize = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetScrollBarFillet(object d, bool e)
		{
			((DuiScrollBar)d).Fillet = e;
		}

		/// <summary>
		/// The full System.Windows.Forms name pins this parameter to the WinForms Orientation enum,
		/// whatever other namespaces are imported above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetScrollBarOrientation(object d, System.Windows.Forms.Orientation e)
		{
			((DuiScrollBar)d).Orientation = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetScrollBarPartitionWidth(object d, Padding e)
		{
			((DuiScrollBar)d).ScrollBarPartitionWidth = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDuiVisible(object d, bool e)
		{
			((DuiBaseControl)d).Visible = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLastPageButton(object d)
		{
			return ((DSkinGridList)d).LastPageButton;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNextPageButton(object d)
		{
			return ((DSkinGridList)d).NextPageButton;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPageSize(object d, int e)
		{
			((DSkinGridList)d).PageSize = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedItem(object d, object e)
		{
			((DSkinGridList)d).SelectedItem = (DSkinGridListRow)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetVScrollBar(object d)
		{
			return ((DSkinGridList)d).VScrollBar;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDuiBitmapCache(object d, bool e)
		{
			((DuiBaseControl)d).BitmapCache = e;
		}

		/// <summary>
		/// LargeChange, Maximum and SmallChange each have their own setter. The value is passed on
		/// as given, with no range check against the other bounds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetScrollBarLargeChange(object d, int e)
		{
			((DuiScrollBar)d).LargeChange = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDuiMargin(object d, Padding e)
		{
			((DuiBaseControl)d).Margin = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetScrollBarMaximum(object d, int e)
		{
			((DuiScrollBar)d).Maximum = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetScrollBarSmallChange(object d, int e)
		{
			((DuiScrollBar)d).SmallChange = e;
		}

		/// <summary>
		/// A BlendColor's Color and Position are written by two separate calls. The float position
		/// is assigned unchanged, with no range check here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBlendColorColor(object d, Color e)
		{
			((BlendColor)d).Color = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBlendColorPosition(object d, float e)
		{
			((BlendColor)d).Position = e;
		}

		/// <summary>
		/// The argument is cast to BlendColor[] specifically, so passing a List&lt;BlendColor&gt;
		/// throws InvalidCastException. The whole array is appended in a single AddRange call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddBlendColors(object d, object e)
		{
			((DSkin.Common.Collection<BlendColor>)d).AddRange((BlendColor[])e);
		}

		/// <summary>
		/// Gamma correction and wrap mode are set on a DSkinLinearGradientBrush, a narrower type
		/// than the DSkinBrush taken by the header-brush setters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGammaCorrection(object d, bool e)
		{
			((DSkinLinearGradientBrush)d).GammaCorrection = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBrushWrapMode(object d, WrapMode e)
		{
			((DSkinLinearGradientBrush)d).WrapMode = e;
		}

		/// <summary>
		/// Subscribes with +=, so passing the same delegate twice attaches it twice, and it then
		/// runs twice for each key event. AddLoadHandler below behaves the same way for Load.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddPreviewKeyDownHandler(object d, object e)
		{
			((System.Windows.Forms.Control)d).PreviewKeyDown += (PreviewKeyDownEventHandler)e;
		}

		/// <summary>
		/// Casts to ScrollableControl, so the user control itself and any panel-like WinForms
		/// container qualify.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScroll(object d, bool e)
		{
			((ScrollableControl)d).AutoScroll = e;
		}

		/// <summary>
		/// Reads the ImportKZJBtn property of the project Resources class and returns it typed as
		/// object. GetNoDataImage does the same with NoDate.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetImportButtonImage()
		{
			return Resources.ImportKZJBtn;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNoDataImage()
		{
			return Resources.NoDate;
		}

		/// <summary>
		/// Requires a ContainerControl, because AutoScaleMode is declared there and not on Control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object d, AutoScaleMode e)
		{
			((ContainerControl)d).AutoScaleMode = e;
		}

		/// <summary>
		/// Returns the control's child collection as object. A caller must cast it back to
		/// Control.ControlCollection before adding children.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object d)
		{
			return ((System.Windows.Forms.Control)d).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object d, object e)
		{
			((System.Windows.Forms.Control)d).Name = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object d, Size e)
		{
			((System.Windows.Forms.Control)d).Size = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object d, object e)
		{
			((UserControl)d).Load += (EventHandler)e;
		}

		/// <summary>
		/// Calls ResumeLayout with the given flag. true also applies any pending layout at once,
		/// while false only lifts the suspension. ResumeControlLayoutFinal below has an identical
		/// body.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object d, bool e)
		{
			((System.Windows.Forms.Control)d).ResumeLayout(e);
		}

		/// <summary>
		/// Casts to ISupportInitialize rather than to a control type, so any component implementing
		/// that interface works. Only EndInit is called here, which closes a BeginInit made before
		/// the component's properties were set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndInitialize(object d)
		{
			((ISupportInitialize)d).EndInit();
		}

		/// <summary>
		/// Forces an immediate layout pass on the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object d)
		{
			((System.Windows.Forms.Control)d).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayoutFinal(object d, bool e)
		{
			((System.Windows.Forms.Control)d).ResumeLayout(e);
		}

		/// <summary>
		/// Returns UnitPercent as a double. The ShowUnitPercent getters below return object
		/// instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetTbDjUnitPercent(object d)
		{
			return ((QingBiao_Data_KzjBj_TbDj)d).UnitPercent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAreaCode(object d)
		{
			return ((QingBiaoInfo)d).AreaCode;
		}

		/// <summary>
		/// string.Equals(string) compares ordinally and case-sensitively, so StringEquals("ab",
		/// "AB") is false. A null d throws NullReferenceException, while a null e just yields
		/// false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object d, object e)
		{
			return ((string)d).Equals((string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTbDjShowUnitPercent(object d)
		{
			return ((QingBiao_Data_KzjBj_TbDj)d).ShowUnitPercent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCsfDjShowUnitPercent(object d)
		{
			return ((QingBiao_Data_KzjBj_CsfDj)d).ShowUnitPercent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTbDjZongHeUnitPrice(object d)
		{
			return ((QingBiao_Data_KzjBj_TbDj)d).ZongHeUnitPrice;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTbDjZongHeTotalPrice(object d)
		{
			return ((QingBiao_Data_KzjBj_TbDj)d).ZongHeTotalPrice;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ToDouble(double d)
		{
			return Convert.ToDouble(d);
		}

		/// <summary>
		/// The CsfDj price getters are declared to return double, whereas the TbDj price getters
		/// above return object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetCsfDjZongHeUnitPrice(object d)
		{
			return ((QingBiao_Data_KzjBj_CsfDj)d).ZongHeUnitPrice;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetCsfDjZongHeTotalPrice(object d)
		{
			return ((QingBiao_Data_KzjBj_CsfDj)d).ZongHeTotalPrice;
		}
	}
}
