// Stands in for the third-party UI control library: UI elements (hit testing), draw and creation filter interfaces,
// embeddable editors and their owners.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class UIElementsCollection : ArrayList { }

    public struct AppearanceData
    {
        FontData fontData;
        public Color BorderColor { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public FontData FontData { get { return fontData ?? (fontData = new FontData()); } }
    }

    public struct UIElementDrawParams
    {
        public UIElementDrawParams(UIElement element, Graphics graphics) : this() { Element = element; Graphics = graphics; }
        public UIElement Element { get; private set; }
        public Graphics Graphics { get; private set; }
        public void DrawBorders(UIElementBorderStyle style, Border3DSide sides, Rectangle rect)
        {
            // Every style other than None is drawn as the same etched 3D border on the given sides
            // in this stub, whereas the library draws the style that is asked for.
            if (Graphics != null && style != UIElementBorderStyle.None) ControlPaint.DrawBorder3D(Graphics, rect, Border3DStyle.Etched, sides);
        }
    }

    public interface IUIElementDrawFilter
    {
        DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
        bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
    }

    public interface IUIElementCreationFilter
    {
        bool BeforeCreateChildElements(UIElement parent);
        void AfterCreateChildElements(UIElement parent);
    }

    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element) { Element = element; }
        public UIElement Element { get; private set; }
    }
    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    // An element of a control's surface: a rectangle with a parent, children and the objects it stands for.
    public class UIElement : IDisposable
    {
        protected Rectangle rectValue;
        protected UIElementsCollection childElementsCollection;
        public UIElement(UIElement parent) { Parent = parent; }
        public UIElement Parent { get; private set; }
        public Rectangle Rect { get { return rectValue; } set { rectValue = value; } }
        public virtual Rectangle RectInsideBorders { get { return BorderStyle == UIElementBorderStyle.None ? rectValue : Rectangle.Inflate(rectValue, -1, -1); } }
        public UIElementsCollection ChildElements { get { return childElementsCollection ?? (childElementsCollection = new UIElementsCollection()); } }
        public virtual UIElementBorderStyle BorderStyle { get { return UIElementBorderStyle.None; } }
        public bool IsMouseOverElement
        {
            get { Control c = Control; return c != null && rectValue.Contains(c.PointToClient(Control.MousePosition)); }
        }
        internal virtual Control Control { get { return Parent == null ? null : Parent.Control; } }
        // The objects this element stands for (cell, row, column, header...), asked by GetContext.
        internal virtual object[] Contexts { get { return new object[0]; } }
        public event UIElementEventHandler ElementClick;
        internal void OnElementClick() { if (ElementClick != null) ElementClick(this, new UIElementEventArgs(this)); }

        public object GetContext(Type type)
        {
            for (UIElement e = this; e != null; e = e.Parent)
                foreach (object o in e.Contexts) if (o != null && type.IsInstanceOfType(o)) return o;
            return null;
        }
        public UIElement GetAncestor(Type type)
        {
            for (UIElement e = this; e != null; e = e.Parent) if (type.IsInstanceOfType(e)) return e;
            return null;
        }
        public UIElement GetDescendant(Type type)
        {
            foreach (UIElement c in ChildElements)
            {
                if (type.IsInstanceOfType(c)) return c;
                UIElement d = c.GetDescendant(type);
                if (d != null) return d;
            }
            return null;
        }
        public virtual UIElement ElementFromPoint(Point point) { return ElementFromPoint(point, true); }
        public virtual UIElement ElementFromPoint(Point point, bool ignoreHidden)
        {
            if (!rectValue.Contains(point)) return null;
            foreach (UIElement c in ChildElements) { UIElement e = c.ElementFromPoint(point, ignoreHidden); if (e != null) return e; }
            return this;
        }
        // Column borders are not adjustable here.
        public UIElement AdjustableElementFromPoint(Point point) { return null; }
        public static UIElement ExtractExistingElement(ArrayList list, Type type, bool remove)
        {
            if (list == null) return null;
            foreach (UIElement e in list)
                if (e.GetType() == type) { if (remove) list.Remove(e); return e; }
            return null;
        }
        protected virtual void PositionChildElements() { }
        protected virtual void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps) { }
        protected virtual void DrawForeground(ref UIElementDrawParams drawParams) { }
        protected virtual void DrawBorders(ref UIElementDrawParams drawParams) { }
        public virtual void Dispose() { }
        // Lays out and paints the element: its borders, its foreground, then each child.
        internal void Draw(Graphics graphics)
        {
            PositionChildElements();
            var drawParams = new UIElementDrawParams(this, graphics);
            DrawBorders(ref drawParams);
            DrawForeground(ref drawParams);
            foreach (UIElement c in ChildElements) c.Draw(graphics);
        }
    }

    public class TextUIElement : UIElement
    {
        public TextUIElement(UIElement parent, string text) : base(parent) { Text = text; }
        public string Text { get; set; }
        /// <summary>
        /// TextHAlign and TextVAlign are only stored, and DrawForeground never reads them, unlike
        /// the library, which aligns the text by them.
        /// </summary>
        public HAlign TextHAlign { get; set; }
        public VAlign TextVAlign { get; set; }
        // Drawn left-aligned and vertically centred in the control's font and colour.
        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            Control c = Control;
            if (c != null) TextRenderer.DrawText(drawParams.Graphics, Text, c.Font, rectValue, c.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    public class CheckBoxUIElement : UIElement
    {
        public CheckBoxUIElement(UIElement parent) : base(parent) { }
        public CheckState CheckState { get; set; }
        public Size CheckSize { get { return new Size(13, 13); } }
    }

    // The element for a whole control; ElementFromPoint answers the innermost element and never null over the control.
    public class ControlUIElementBase : UIElement
    {
        readonly Control control;
        internal ControlUIElementBase(Control control) : base(null) { this.control = control; }
        internal override Control Control { get { return control; } }
        public UIElement LastElementEntered { get; internal set; }
    }

    // Embeddable editors and owners: kept for the project's own editors; only the tree renders them, on its nodes.
    public abstract class EmbeddableEditorOwnerBase
    {
        public virtual bool DesignMode { get { return false; } }
        public virtual EmbeddableEditorBase GetEditor(object ownerContext) { return null; }
        public virtual object GetValue(object ownerContext) { return null; }
        public virtual EmbeddableUIElementBase GetEditorElement(object ownerContext) { return null; }
        public virtual Type GetDataType(object ownerContext) { return typeof(object); }
        public virtual bool GetMaskInfo(object ownerContext, out string mask, out UltraWinMaskedEdit.MaskMode dataMode, out UltraWinMaskedEdit.MaskMode displayMode, out UltraWinMaskedEdit.MaskMode clipMode)
        {
            mask = null; dataMode = displayMode = clipMode = UltraWinMaskedEdit.MaskMode.Raw; return false;
        }
        public virtual bool GetExtendedInfo(object ownerContext, ref object info) { return false; }
        public virtual bool ResolveAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea) { return false; }
        public bool ResolveAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking)
        {
            return ResolveAppearance(ownerContext, ref appearance, ref requestedProps, area, hotTracking, null);
        }
        public virtual bool GetFormatInfo(object ownerContext, out string format, out IFormatProvider provider) { format = null; provider = null; return false; }
        public virtual bool ShouldDrawFocus(object ownerContext) { return false; }
    }

    public class EmbeddableUIElementBase : UIElement
    {
        public EmbeddableUIElementBase(UIElement parent, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext, bool a, bool b, bool c, bool d)
            : base(parent) { Owner = owner; Editor = editor; OwnerContext = ownerContext; }
        public EmbeddableEditorOwnerBase Owner { get; private set; }
        public EmbeddableEditorBase Editor { get; private set; }
        public object OwnerContext { get; private set; }
        protected virtual bool DrawsFocusRect { get { return false; } }
    }

    public class EditorSizeInfo
    {
        public EmbeddableEditorOwnerBase Owner { get; set; }
        public object OwnerContext { get; set; }
    }

    public interface IEditorDataFilter { object Convert(EditorDataFilterConvertArgs args); }

    public class EditorDataFilterConvertArgs
    {
        public EditorDataFilterConvertArgs(ConversionDirection direction, object value) { Direction = direction; Value = value; }
        public ConversionDirection Direction { get; private set; }
        public object Value { get; private set; }
        public bool Handled { get; set; }
        public bool IsValid { get; set; }
    }

    public class EmbeddableEditorBase
    {
        protected EmbeddableEditorBase() { }
        protected EmbeddableEditorBase(EmbeddableEditorOwnerBase owner) { Owner = owner; }
        public EmbeddableEditorOwnerBase Owner { get; private set; }
        public virtual bool Focused { get { return false; } }
        public virtual bool CanFocus { get { return false; } }
        public virtual bool IsValid { get { return true; } }
        public virtual object Value { get; set; }
        public virtual string CurrentEditText { get { return Value == null ? "" : Value.ToString(); } }
        public virtual bool CanEditType(Type type) { return false; }
        public virtual bool CanRenderType(Type type) { return true; }
        public virtual bool Focus() { return false; }
        public virtual EmbeddableUIElementBase GetEmbeddableElement(UIElement parent, EmbeddableEditorOwnerBase owner, object ownerContext, bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip, EmbeddableUIElementBase previousElement) { return null; }
        protected virtual Size GetSize(ref EditorSizeInfo sizeInfo) { return Size.Empty; }
        internal Size SizeOf(object ownerContext) { var info = new EditorSizeInfo { Owner = Owner, OwnerContext = ownerContext }; return GetSize(ref info); }
        public virtual bool IsInputKey(Keys keyData) { return false; }
        public virtual EmbeddableEditorBase Clone(EmbeddableEditorOwnerBase owner) { return (EmbeddableEditorBase)MemberwiseClone(); }
        public virtual Type GetEmbeddableElementType() { return typeof(EmbeddableUIElementBase); }
        public IEditorDataFilter DataFilter { get; set; }
        public event KeyPressEventHandler KeyPress;
        public event EventHandler AfterEnterEditMode;
        internal void OnKeyPress(KeyPressEventArgs e) { if (KeyPress != null) KeyPress(this, e); }
        internal void OnAfterEnterEditMode() { if (AfterEnterEditMode != null) AfterEnterEditMode(this, EventArgs.Empty); }
        // Passes a value through the data filter in one direction (unchanged without a filter).
        internal object Convert(ConversionDirection direction, object value)
        {
            return DataFilter == null ? value : DataFilter.Convert(new EditorDataFilterConvertArgs(direction, value));
        }
    }

    // A text editor; while a grid cell is being edited with it, TextBox is the cell's edit box.
    public class EditorWithText : EmbeddableEditorBase
    {
        public TextBox TextBox { get; internal set; }
        public void SelectAll() { if (TextBox != null) TextBox.SelectAll(); }
    }

    public class EmbeddableImageRenderer : EmbeddableEditorBase
    {
        public int BorderShadowDepth { get; set; }
    }
}
