// Stands in for the third-party UI control library: Infragistics.Win core (appearances, value lists, shared enums,
// static style/theme notifiers the project's cleaner reflects on, designer base).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms.Design;
using Infragistics.Shared;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Inset, InsetSoft }
    public enum UIElementButtonStyle { Default, Button3D, FlatBorderless }
    public enum GradientStyle { Default, Elliptical, Horizontal, Vertical }
    public enum GradientAlignment { Default, Element, Container }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Middle }
    public enum HeaderStyle { Default, WindowsXPCommand }
    public enum DropDownStyle { Default, DropDown, DropDownList }
    public enum DropDownListAlignment { Default, Left, Right }
    public enum AutoCompleteMode { Default, Append }
    public enum ButtonDisplayStyle { Default, Always }
    public enum TextTrimming { Default, EllipsisCharacter }
    public enum TextRenderingMode { Default, GDIPlus }
    public enum Alpha { Default, Transparent }
    public enum ValueListSortStyle { None, Ascending }
    [Flags] public enum DrawPhase { None = 0, BeforeDrawBorders = 1, BeforeDrawFocus = 2, AfterDrawElement = 4 }
    [Flags] public enum AppearancePropFlags { None = 0, BorderColor = 1, FontData = 2 }
    public enum ConversionDirection { EditorToOwner, DisplayToEditor, EditorToDisplay }
    public enum EmbeddableEditorArea { Default }

    public delegate void SubObjectPropChangeEventHandler(PropChangeInfo propChange);

    // Named like a namespace on purpose: callers write UltraWinMaskedEdit.MaskMode with only Infragistics.Win imported.
    public class UltraWinMaskedEdit
    {
        public enum MaskMode { Raw, IncludeLiterals }
    }

    public class FontData
    {
        public string BoldAsString { get; set; }
        public float SizeInPoints { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Setting a property of this stub raises no SubObjectPropChanged, unlike Infragistics, where
    /// an appearance reports each property change to its listeners.
    /// </summary>
    public class Appearance : SubObjectBase
    {
        FontData fontData;
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BackColorDisabled { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public Color BorderColor { get; set; }
        public Alpha BorderAlpha { get; set; }
        public Color ForeColor { get; set; }
        public Color ForeColorDisabled { get; set; }
        public object Image { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public HAlign TextHAlign { get; set; }
        public string TextHAlignAsString { get { return TextHAlign.ToString(); } set { TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); } }
        public TextTrimming TextTrimming { get; set; }
        public FontData FontData { get { return fontData ?? (fontData = new FontData()); } }

        // Resolves Image (an Image or an index into the list) to a picture.
        internal static Image ImageOf(Appearance a, System.Windows.Forms.ImageList list)
        {
            if (a == null || a.Image == null) return null;
            if (a.Image is Image) return (Image)a.Image;
            return a.Image is int && list != null && (int)a.Image >= 0 && (int)a.Image < list.Images.Count ? list.Images[(int)a.Image] : null;
        }
    }

    public class ValueListItem
    {
        string displayText;
        public ValueListItem() { }
        public ValueListItem(object dataValue) { DataValue = dataValue; }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; this.displayText = displayText; }
        public object DataValue { get; set; }
        public string DisplayText { get { return displayText ?? (DataValue == null ? "" : DataValue.ToString()); } set { displayText = value; } }
        public Appearance Appearance { get; set; }
        public object Tag { get; set; }
        public override string ToString() { return DisplayText; }
    }

    public class ValueListChangedEventArgs : EventArgs
    {
        public ValueListChangedEventArgs(ValueListItem item) { ValueListItem = item; }
        public ValueListItem ValueListItem { get; private set; }
    }
    public delegate void ValueListChangedEventHandler(object sender, ValueListChangedEventArgs args);

    public interface IValueList { }

    public class ValueList : KeyedSubObjectBase, IValueList
    {
        public ValueList() { ValueListItems = new ValueListItemsCollection(this); }
        public ValueListItemsCollection ValueListItems { get; private set; }
        public event ValueListChangedEventHandler ListChanged;
        internal void OnListChanged(ValueListItem item) { if (ListChanged != null) ListChanged(this, new ValueListChangedEventArgs(item)); }
    }

    public class ValueListItemsCollection : IEnumerable
    {
        readonly List<ValueListItem> items = new List<ValueListItem>();
        internal ValueListItemsCollection(ValueList owner) { ValueList = owner; }
        public ValueList ValueList { get; private set; }
        public int Count { get { return items.Count; } }
        public ValueListItem this[int index] { get { return items[index]; } }
        public ValueListItem Add(object dataValue) { return Add(dataValue, null); }
        public ValueListItem Add(object dataValue, string displayText) { var i = new ValueListItem(dataValue, displayText); Add(i); return i; }
        public int Add(ValueListItem item) { items.Add(item); ValueList.OnListChanged(item); return items.Count - 1; }
        public void Clear() { items.Clear(); ValueList.OnListChanged(null); }
        public bool Contains(object item) { return items.Contains(item as ValueListItem) || items.Exists(i => Equals(i.DataValue, item)); }
        public int IndexOf(ValueListItem item) { return items.IndexOf(item); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    // Static notifiers: the project's cleaner reads these private delegate fields and public events by reflection.
    public class Office2007ColorTable
    {
        static EventHandler colorSchemeChanged;
        /// <summary>
        /// Nothing in this stub raises the event, unlike Infragistics, which raises it when the
        /// Office 2007 color scheme changes.
        /// </summary>
        public static event EventHandler ColorSchemeChanged { add { colorSchemeChanged += value; } remove { colorSchemeChanged -= value; } }
    }
    public class Office2007ColorSchemeChangedNotifier
    {
        static EventHandler colorSchemeChanged;
        /// <summary>
        /// Nothing in this stub raises the event, unlike Infragistics, which raises it when the
        /// Office 2007 color scheme changes.
        /// </summary>
        public static event EventHandler ColorSchemeChanged { add { colorSchemeChanged += value; } remove { colorSchemeChanged -= value; } }
    }
    public class XPThemes
    {
        static EventHandler themeChangedDelegate;
        /// <summary>
        /// Nothing in this stub raises the event, unlike Infragistics, which raises it when the
        /// Windows theme changes.
        /// </summary>
        public static event EventHandler ThemeChanged { add { themeChangedDelegate += value; } remove { themeChangedDelegate -= value; } }
    }

    public class EditorWithMask { }

    class AccessibleTextManager
    {
        static AccessibleTextManager Instance { get; } = new AccessibleTextManager();
        ListDictionary SubclassList { get; } = new ListDictionary();
        ListDictionary ControlList { get; } = new ListDictionary();
        ListDictionary EditorList { get; } = new ListDictionary();
    }

    public class UltraControlDesigner : ControlDesigner { }
}

namespace Infragistics.Win.AppStyling
{
    public class StyleManager
    {
        static EventHandler styleChangedDelegate;
        /// <summary>
        /// Nothing in this stub raises the event, unlike Infragistics, which raises it when the
        /// application style changes.
        /// </summary>
        public static event EventHandler StyleChanged { add { styleChangedDelegate += value; } remove { styleChangedDelegate -= value; } }
    }
}

namespace Infragistics.Win.AppStyling.Runtime
{
    public class RoleSelectionUI
    {
        static EventHandler queryComponentRoleDelegate;
        public static event EventHandler QueryComponentRole { add { queryComponentRoleDelegate += value; } remove { queryComponentRoleDelegate -= value; } }
    }
}
