/*
 * Static helpers for this user control, each taking its target as a plain object, casting it to a
 * concrete WinForms or DSkin type and then setting one property, reading one value or attaching
 * one event handler. The getters return their values typed as object, so callers pass them
 * straight into other helpers here: GetControls feeds AddControl, GetBorders feeds the four
 * border-colour setters, GetToolStripDropDown feeds the drop-down setters, and the colour, image,
 * cursor and resource getters supply values for the setters. The helpers keep no state. A target
 * of the wrong type throws InvalidCastException at the cast, and a null target throws
 * NullReferenceException when the member is used. Every helper carries NoInlining, so the JIT
 * keeps each one as a separate call.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DSkin;
using DSkin.Controls;
using DSkin.DirectUI;

namespace TalmeLia.QingBiao.Control.Component
{
    public partial class QBResultKZJBJ : DSkinUserControl
    {
        /// <summary>
        /// Layout for this control and its children is put off until a matching ResumeLayout on the
        /// same control. The calls nest, so two suspends need two resumes before layout runs again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        /// <summary>
        /// Named colours compare unequal to unnamed ones with the same ARGB, because Color equality
        /// also checks name and state. Color.White == ColorFromArgb(255, 255, 255, 255) is false
        /// even though both have the same ToArgb value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        /// <summary>
        /// A standard control throws ArgumentException when given a BackColor with alpha below 255,
        /// such as GetTransparentColor's result, unless its SupportsTransparentBackColor style is
        /// set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, Color value)
        {
            ((System.Windows.Forms.Control)control).BackColor = value;
        }

        /// <summary>
        /// The cast is to DSkinTabControl, so a plain WinForms TabControl fails here even though
        /// SetSizeMode and SetItemSize accept one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabControlBitmapCache(object tabControl, bool value)
        {
            ((DSkinTabControl)tabControl).BitmapCache = value;
        }

        /// <summary>
        /// Returns the live child collection, not a copy, so adding through AddControl changes the
        /// control itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        /// <summary>
        /// Adding a control makes the collection's owner its parent. Order of adds sets z-order,
        /// and docking is resolved in reverse z-order, so changing the add order can change which
        /// docked child gets which edge.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
        }

        /// <summary>
        /// Alpha is 0, so the red, green and blue parts have no visible effect. See SetBackColor
        /// for where this value throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// Each argument must be in 0..255, or Color.FromArgb throws ArgumentException. For
        /// example, (255, 30, 144, 255) gives an opaque colour and (0, 30, 144, 255) a fully
        /// transparent one. The result has no name, so it never equals a named colour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromArgb(int alpha, int red, int green, int blue)
        {
            return Color.FromArgb(alpha, red, green, blue);
        }

        /// <summary>
        /// A non-array object fails the Color[] cast, while null passes through the cast and is
        /// assigned as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHoverBackColors(object tabControl, object colors)
        {
            ((DSkinTabControl)tabControl).HoverBackColors = (Color[])colors;
        }

        /// <summary>
        /// This helper and the two after it set the tab item image for the normal, hover and
        /// selected states. A null image passes the Image cast unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemBackgroundImage(object tabControl, object image)
        {
            ((DSkinTabControl)tabControl).ItemBackgroundImage = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemBackgroundImageHover(object tabControl, object image)
        {
            ((DSkinTabControl)tabControl).ItemBackgroundImageHover = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemBackgroundImageSelected(object tabControl, object image)
        {
            ((DSkinTabControl)tabControl).ItemBackgroundImageSelected = (Image)image;
        }

        /// <summary>
        /// Location is relative to the parent's client area. When Dock is not None, the parent's
        /// layout positions the control and overrides this value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, Point value)
        {
            ((System.Windows.Forms.Control)control).Location = value;
        }

        /// <summary>
        /// The name is the key used by ControlCollection.Find and the string indexer. A null name
        /// passes the string cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        /// <summary>
        /// Together with SetHoverBackColors and SetSelectedBackColors, this sets one colour array
        /// per tab state, each passed through an unchecked Color[] cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNormalBackColors(object tabControl, object colors)
        {
            ((DSkinTabControl)tabControl).NormalBackColors = (Color[])colors;
        }

        /// <summary>
        /// The enum arrives already typed, so only the target is cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageImagePosition(object tabControl, ePageImagePosition value)
        {
            ((DSkinTabControl)tabControl).PageImagePosition = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedBackColors(object tabControl, object colors)
        {
            ((DSkinTabControl)tabControl).SelectedBackColors = (Color[])colors;
        }

        /// <summary>
        /// The requested size is limited by the control's MinimumSize and MaximumSize, so the final
        /// Size can differ from the value passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, Size value)
        {
            ((System.Windows.Forms.Control)control).Size = value;
        }

        /// <summary>
        /// Casts to the WinForms TabControl base, so any tab control works. With TabSizeMode.Fixed,
        /// every tab takes the width from ItemSize, and with Normal each tab sizes to its own
        /// content.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSizeMode(object tabControl, TabSizeMode value)
        {
            ((TabControl)tabControl).SizeMode = value;
        }

        /// <summary>
        /// Control.TabIndex throws ArgumentOutOfRangeException for a negative value. Zero and up
        /// are accepted, and duplicates are allowed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int value)
        {
            ((System.Windows.Forms.Control)control).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// This and the next three setters all cast to DSkinTabControl and store one colour each
        /// for the UpdownBtn properties. GetBlackColor and GetGrayColor are the named colours
        /// supplied beside them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUpdownBtnArrowNormalColor(object tabControl, Color value)
        {
            ((DSkinTabControl)tabControl).UpdownBtnArrowNormalColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUpdownBtnArrowPressColor(object tabControl, Color value)
        {
            ((DSkinTabControl)tabControl).UpdownBtnArrowPressColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUpdownBtnBackColor(object tabControl, Color value)
        {
            ((DSkinTabControl)tabControl).UpdownBtnBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUpdownBtnBorderColor(object tabControl, Color value)
        {
            ((DSkinTabControl)tabControl).UpdownBtnBorderColor = value;
        }

        /// <summary>
        /// DockStyle.Fill takes whatever space is left after siblings docked to the edges, so its
        /// result depends on the add order used with AddControl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, DockStyle value)
        {
            ((System.Windows.Forms.Control)control).Dock = value;
        }

        /// <summary>
        /// Cast to TabPage rather than Control, so only tab pages are accepted, although the
        /// property set is the same Location as in SetLocation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object tabPage, Point value)
        {
            ((TabPage)tabPage).Location = value;
        }

        /// <summary>
        /// Same TabIndex rule as SetTabIndex: a negative value throws, because TabPage inherits the
        /// Control setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageTabIndex(object tabPage, int value)
        {
            ((TabPage)tabPage).TabIndex = value;
        }

        /// <summary>
        /// Requires a DSkinTabPage. Where the image is drawn depends on the owning tab control's
        /// PageImagePosition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabItemImage(object tabPage, object image)
        {
            ((DSkinTabPage)tabPage).TabItemImage = (Image)image;
        }

        /// <summary>
        /// ResourceManager.GetObject looks the name up for the current UI culture. It returns null
        /// when no resource has that name and throws ArgumentNullException for a null name. A null
        /// result then flows on into whichever setter receives it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resourceManager, object name)
        {
            return ((ResourceManager)resourceManager).GetObject((string)name);
        }

        /// <summary>
        /// CloseHover, CloseNormal and ClosePressed, with the matching Open setters further down,
        /// give the tree view three image states for each of its Close and Open sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCloseHover(object treeView, object image)
        {
            ((DSkinTreeView)treeView).CloseHover = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCloseNormal(object treeView, object image)
        {
            ((DSkinTreeView)treeView).CloseNormal = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClosePressed(object treeView, object image)
        {
            ((DSkinTreeView)treeView).ClosePressed = (Image)image;
        }

        /// <summary>
        /// Cursors.Hand is a shared system cursor, so a receiver must not dispose it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        /// <summary>
        /// The cast is to DSkinBaseControl, not Control, so a plain WinForms control passed here
        /// throws, unlike the Control-based setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursor(object control, object cursor)
        {
            ((DSkinBaseControl)control).Cursor = (Cursor)cursor;
        }

        /// <summary>
        /// This and the next three setters give the tree view hover and selected item colours, each
        /// for the background and the border.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemBackColorHover(object treeView, Color value)
        {
            ((DSkinTreeView)treeView).ItemBackColorHover = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemBorderColorHover(object treeView, Color value)
        {
            ((DSkinTreeView)treeView).ItemBorderColorHover = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSelectedBackColor(object treeView, Color value)
        {
            ((DSkinTreeView)treeView).ItemSelectedBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSelectedBorderColor(object treeView, Color value)
        {
            ((DSkinTreeView)treeView).ItemSelectedBorderColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOpenHover(object treeView, object image)
        {
            ((DSkinTreeView)treeView).OpenHover = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOpenNormal(object treeView, object image)
        {
            ((DSkinTreeView)treeView).OpenNormal = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOpenPressed(object treeView, object image)
        {
            ((DSkinTreeView)treeView).OpenPressed = (Image)image;
        }

        /// <summary>
        /// Casts to TabControl. ItemSize's height sets tab height, while its width matters only
        /// when SizeMode is Fixed (see SetSizeMode).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object tabControl, Size value)
        {
            ((TabControl)tabControl).ItemSize = value;
        }

        /// <summary>
        /// With AutoSize on, a control that supports it recomputes its size from content, which can
        /// override an earlier SetSize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).AutoSize = value;
        }

        /// <summary>
        /// Assigning a null Font makes the control inherit its parent's font again instead of
        /// keeping a value of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object control, object font)
        {
            ((System.Windows.Forms.Control)control).Font = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object control, Color value)
        {
            ((System.Windows.Forms.Control)control).ForeColor = value;
        }

        /// <summary>
        /// Only DSkinLabel is accepted; the alignment places the text inside the label's bounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelTextAlign(object label, ContentAlignment value)
        {
            ((DSkinLabel)label).TextAlign = value;
        }

        /// <summary>
        /// Each resource getter returns its image typed as object so it can go directly into
        /// SetPictureBoxImage, SetBackgroundImage or a button image setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXFLImage()
        {
            return Properties.Resources.XFL;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxImage(object pictureBox, object image)
        {
            ((DSkinPictureBox)pictureBox).Image = (Image)image;
        }

        /// <summary>
        /// Takes an Image[] as a whole; a non-array object fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxImages(object pictureBox, object images)
        {
            ((DSkinPictureBox)pictureBox).Images = (Image[])images;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetKZJZJImage()
        {
            return Properties.Resources.KZJZJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTBBJZJImage()
        {
            return Properties.Resources.TBBJZJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXFLBackgroundImage()
        {
            return Properties.Resources.XFLBackground;
        }

        /// <summary>
        /// How the image is stretched or tiled depends on the control's BackgroundImageLayout,
        /// which is not set here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImage(object control, object image)
        {
            ((System.Windows.Forms.Control)control).BackgroundImage = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetKZJZJBackgroundImage()
        {
            return Properties.Resources.KZJZJBackground;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTBZJBackgroundImage()
        {
            return Properties.Resources.TBZJBackground;
        }

        /// <summary>
        /// Like SetTabControlBitmapCache but cast to DSkinTextBox, so each control type needs its
        /// own helper for a property of the same name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxBitmapCache(object textBox, bool value)
        {
            ((DSkinTextBox)textBox).BitmapCache = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxBorderColor(object textBox, Color value)
        {
            ((DSkinTextBox)textBox).BorderColor = value;
        }

        /// <summary>
        /// Casts to the WinForms TextBoxBase, so any standard text box is accepted, unlike the
        /// DSkinTextBox-only setters nearby.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxBorderStyle(object textBox, System.Windows.Forms.BorderStyle value)
        {
            ((TextBoxBase)textBox).BorderStyle = value;
        }

        /// <summary>
        /// FocusedBorderColor and HoverBorderColor, with SetTextBoxBorderColor, give the text box
        /// one border colour each for its focused, hover and normal states.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFocusedBorderColor(object textBox, Color value)
        {
            ((DSkinTextBox)textBox).FocusedBorderColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHoverBorderColor(object textBox, Color value)
        {
            ((DSkinTextBox)textBox).HoverBorderColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTransparencyKey(object textBox, Color value)
        {
            ((DSkinTextBox)textBox).TransparencyKey = value;
        }

        /// <summary>
        /// SetWaterColor, SetWaterFont, SetWaterText and SetWaterTextOffset all target
        /// DSkinTextBox. A null font or text passes through the cast unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWaterColor(object textBox, Color value)
        {
            ((DSkinTextBox)textBox).WaterColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWaterFont(object textBox, object font)
        {
            ((DSkinTextBox)textBox).WaterFont = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWaterText(object textBox, object text)
        {
            ((DSkinTextBox)textBox).WaterText = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWaterTextOffset(object textBox, Point value)
        {
            ((DSkinTextBox)textBox).WaterTextOffset = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAdaptImage(object button, bool value)
        {
            ((DSkinButton)button).AdaptImage = value;
        }

        /// <summary>
        /// The property name keeps the spelling AutoDrawSelecedItem exactly, since it must match
        /// the member on DSkinComboBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoDrawSelecedItem(object comboBox, bool value)
        {
            ((DSkinComboBox)comboBox).AutoDrawSelecedItem = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonBaseColor(object button, Color value)
        {
            ((DSkinButton)button).BaseColor = value;
        }

        /// <summary>
        /// Returns the control's Borders object. The four border-colour setters below take that
        /// result and change one side each.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBorders(object control)
        {
            return ((DSkinBaseControl)control).Borders;
        }

        /// <summary>
        /// The bottom, left, right and top setters each take the object from GetBorders and change
        /// one edge's colour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderBottomColor(object borders, Color value)
        {
            ((Borders)borders).BottomColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderLeftColor(object borders, Color value)
        {
            ((Borders)borders).LeftColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderRightColor(object borders, Color value)
        {
            ((Borders)borders).RightColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderTopColor(object borders, Color value)
        {
            ((Borders)borders).TopColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonBorderColor(object button, Color value)
        {
            ((DSkinButton)button).ButtonBorderColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonBorderWidth(object button, int value)
        {
            ((DSkinButton)button).ButtonBorderWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object button, DialogResult value)
        {
            ((DSkinButton)button).DialogResult = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHoverColor(object button, Color value)
        {
            ((DSkinButton)button).HoverColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHoverImage(object button, object image)
        {
            ((DSkinButton)button).HoverImage = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScrollBarWidth(object listBox, int value)
        {
            ((DSkinListBox)listBox).ScrollBarWidth = value;
        }

        /// <summary>
        /// Takes a double, unlike the int-based setters, matching the type of DSkinListBox.Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListBoxValue(object listBox, double value)
        {
            ((DSkinListBox)listBox).Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsDrawText(object label, bool value)
        {
            ((DSkinLabel)label).IsDrawText = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsPureColor(object button, bool value)
        {
            ((DSkinButton)button).IsPureColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemHoverBackColor(object comboBox, Color value)
        {
            ((DSkinComboBox)comboBox).ItemHoverBackColor = value;
        }

        /// <summary>
        /// Margin is the space outside the control that layout containers such as FlowLayoutPanel
        /// respect; docking and absolute positioning ignore it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object control, Padding value)
        {
            ((System.Windows.Forms.Control)control).Margin = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNormalImage(object button, object image)
        {
            ((DSkinButton)button).NormalImage = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPaddingLeft(object comboBox, int value)
        {
            ((DSkinComboBox)comboBox).PaddingLeft = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPressColor(object button, Color value)
        {
            ((DSkinButton)button).PressColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPressedImage(object button, object image)
        {
            ((DSkinButton)button).PressedImage = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadius(object button, int value)
        {
            ((DSkinButton)button).Radius = value;
        }

        /// <summary>
        /// The index is passed through as given, and DSkinComboBox handles any range checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object comboBox, int value)
        {
            ((DSkinComboBox)comboBox).SelectedIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowArrow(object comboBox, bool value)
        {
            ((DSkinComboBox)comboBox).ShowArrow = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowButtonBorder(object button, bool value)
        {
            ((DSkinButton)button).ShowButtonBorder = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextPadding(object button, int value)
        {
            ((DSkinButton)button).TextPadding = value;
        }

        /// <summary>
        /// Returns the combo box's drop-down host, which goes into SetDropDownBorderColor,
        /// SetResizable, SetResizeGridColor, SetResizeGridSize and SetWhereIsResizeGrid. Being a
        /// control, it can also go into Control-based setters such as SetMinimumSize and
        /// SetPadding.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripDropDown(object comboBox)
        {
            return ((DSkinComboBox)comboBox).ToolStripDropDown;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownBorderColor(object dropDown, Color value)
        {
            ((DSkinToolStripDropDown)dropDown).BorderColor = value;
        }

        /// <summary>
        /// Casts to the WinForms ToolStrip base, so the drop-down from GetToolStripDropDown or any
        /// other tool strip is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutStyle(object toolStrip, ToolStripLayoutStyle value)
        {
            ((ToolStrip)toolStrip).LayoutStyle = value;
        }

        /// <summary>
        /// If the new minimum is larger than the current Size in either dimension, the control
        /// grows to meet it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimumSize(object control, Size value)
        {
            ((System.Windows.Forms.Control)control).MinimumSize = value;
        }

        /// <summary>
        /// Padding is space inside the control's bounds, and it shrinks the area given to docked
        /// children and content.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPadding(object control, Padding value)
        {
            ((System.Windows.Forms.Control)control).Padding = value;
        }

        /// <summary>
        /// Resizable and the resize-grid colour, size and location setters after it all require a
        /// DSkinToolStripDropDown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetResizable(object dropDown, bool value)
        {
            ((DSkinToolStripDropDown)dropDown).Resizable = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetResizeGridColor(object dropDown, Color value)
        {
            ((DSkinToolStripDropDown)dropDown).ResizeGridColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetResizeGridSize(object dropDown, Size value)
        {
            ((DSkinToolStripDropDown)dropDown).ResizeGridSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWhereIsResizeGrid(object dropDown, ResizeGridLocation value)
        {
            ((DSkinToolStripDropDown)dropDown).WhereIsResizeGrid = value;
        }

        /// <summary>
        /// Handlers are only ever added. Adding the same delegate twice makes it run twice per
        /// change, and a null handler is a no-op. Each subscription keeps its target alive until
        /// removed or until the control is released.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTextChanged(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).TextChanged += (EventHandler)handler;
        }

        /// <summary>
        /// Same subscription rules as AddTextChanged, with the handler cast to MouseEventHandler,
        /// so an EventHandler delegate fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseClick(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).MouseClick += (MouseEventHandler)handler;
        }
    }
}
