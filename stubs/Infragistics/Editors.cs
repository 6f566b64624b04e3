// Stands in for the third-party UI control library: buttons, labels, formatted text, text/check/combo/numeric/date
// editors, animation control, and their designer bases, each on the closest plain Windows Forms control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    public class UltraButton : System.Windows.Forms.Button
    {
        Appearance appearance;
        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set { appearance = value; if (value != null) { value.SubObjectPropChanged += p => ShowImage(); ShowImage(); } }
        }
        void ShowImage() { base.Image = Appearance.ImageOf(appearance, ImageList); }
        /// <summary>
        /// ButtonStyle, ImageSize, ShapeImage, ShowFocusRect, ShowOutline and the flags below are
        /// only stored in this stub, and the plain button draws as usual. In the library they
        /// change how the button is drawn; for example, ShapeImage gives the button its shape.
        /// </summary>
        public UIElementButtonStyle ButtonStyle { get; set; }
        public Size ImageSize { get; set; }
        public Image ShapeImage { get; set; }
        public bool ShowFocusRect { get; set; }
        public bool ShowOutline { get; set; }
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseHotTracking { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
    }

    /// <summary>
    /// This stub is a plain button that shows no drop-down part and opens nothing when pressed,
    /// unlike the library's control, which opens its drop-down.
    /// </summary>
    public class UltraDropDownButton : System.Windows.Forms.Button
    {
        public UIElementButtonStyle ButtonStyle { get; set; }
        public bool ShowOutline { get; set; }
        public DefaultableBoolean UseHotTracking { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
    }

    public class UltraLabel : System.Windows.Forms.Label
    {
        Appearance appearance;
        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            // Only a non-empty BackColor is taken over, and only once, when the Appearance is
            // assigned. Later changes to the Appearance and its other settings are not applied
            // here, unlike the library's label.
            set { appearance = value; if (value != null && !value.BackColor.IsEmpty) BackColor = value.BackColor; }
        }
        public UIElementBorderStyle BorderStyleInner { get; set; }
        public UIElementBorderStyle BorderStyleOuter { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
    }
}

namespace Infragistics.Win.Misc.Design
{
    public class UltraDropDownButtonDesigner : ControlDesigner { }
}

namespace Infragistics.Win.Misc.CommonControls
{
    public enum AnimationType { Yin_Yang__Classic }

    // A placeholder picture: no animation is played.
    public class AnimationControl : PictureBox
    {
        public AnimationType AnimationSource { get; set; }
        public bool AutoPlay { get; set; }
    }
}

namespace Infragistics.Win.FormattedLinkLabel
{
    public enum TextSectionBreakMode { Default, ContinuousWordWrap }
    public enum TextSmoothingMode { Default }

    // Shows its text read-only and wrapped; markup is not parsed.
    public class UltraFormattedTextEditor : TextBox
    {
        public UltraFormattedTextEditor() { Multiline = true; ReadOnly = true; }
        public new UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D; }
        }
        UIElementBorderStyle borderStyle;
        public void ResetBorderStyle() { BorderStyle = UIElementBorderStyle.Default; }
        public TextRenderingMode TextRenderingMode { get; set; }
        public TextSectionBreakMode TextSectionBreakMode { get; set; }
        public TextSmoothingMode TextSmoothingMode { get; set; }
        public bool WrapText { get { return WordWrap; } set { WordWrap = value; } }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraCheckEditor : System.Windows.Forms.CheckBox, ISupportInitialize
    {
        public bool UseMnemonics { get { return UseMnemonic; } set { UseMnemonic = value; } }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class EditorButtonBase
    {
        public Appearance Appearance { get; set; }
    }

    public class DropDownEditorButton : EditorButtonBase
    {
        public Control Control { get; set; }
    }

    public class EditorButtonsCollection : IEnumerable
    {
        readonly List<EditorButtonBase> items = new List<EditorButtonBase>();
        readonly UltraTextEditor owner;
        internal EditorButtonsCollection(UltraTextEditor owner) { this.owner = owner; }
        public int Count { get { return items.Count; } }
        public EditorButtonBase this[int i] { get { return items[i]; } }
        public int Add(EditorButtonBase button) { items.Add(button); owner.AddButton(button); return items.Count - 1; }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class EditorButtonEventArgs : EventArgs
    {
        public EditorButtonEventArgs(EditorButtonBase button) { Button = button; }
        public EditorButtonBase Button { get; private set; }
    }
    public class BeforeEditorButtonDropDownEventArgs : CancelEventArgs
    {
        public BeforeEditorButtonDropDownEventArgs(EditorButtonBase button) { Button = button; }
        public EditorButtonBase Button { get; private set; }
    }
    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);
    public delegate void BeforeEditorButtonDropDownEventHandler(object sender, BeforeEditorButtonDropDownEventArgs e);

    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        Appearance appearance;
        UIElementBorderStyle borderStyle;
        public UltraTextEditor() { ButtonsRight = new EditorButtonsCollection(this); }
        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
        public new UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D; }
        }
        public EditorButtonsCollection ButtonsRight { get; private set; }
        public ImageList ImageList { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public event EventHandler ValueChanged;
        public event EventHandler AfterEnterEditMode;
        public event EventHandler AfterExitEditMode;
        public event BeforeEditorButtonDropDownEventHandler BeforeEditorButtonDropDown;
        public event EditorButtonEventHandler AfterEditorButtonCloseUp;
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); if (ValueChanged != null) ValueChanged(this, e); }
        protected override void OnEnter(EventArgs e) { base.OnEnter(e); if (AfterEnterEditMode != null) AfterEnterEditMode(this, e); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); if (AfterExitEditMode != null) AfterExitEditMode(this, e); }

        // A small button at the right; a drop-down button shows its Control on the form under the editor, outside the
        // editor's container like a drop-down, or hides it again.
        internal void AddButton(EditorButtonBase button)
        {
            var b = new System.Windows.Forms.Button { Dock = DockStyle.Right, Width = 18, Text = "\u25BE", Cursor = Cursors.Default, TabStop = false };
            b.Click += (s, e) => PressButton(button);
            Controls.Add(b);
        }

        internal void PressButton(EditorButtonBase button)
        {
            var drop = button as DropDownEditorButton;
            Control c = drop == null ? null : drop.Control;
            if (c == null) return;
            if (!c.Visible)
            {
                var e = new BeforeEditorButtonDropDownEventArgs(button);
                if (BeforeEditorButtonDropDown != null) BeforeEditorButtonDropDown(this, e);
                if (e.Cancel || c.Visible) return;
                Control top = TopLevelControl;
                if (top != null && c.Parent != top) top.Controls.Add(c);
                if (c.Parent != null && Parent != null) c.Location = c.Parent.PointToClient(Parent.PointToScreen(new Point(Left, Bottom)));
                c.Visible = true;
                c.BringToFront();
                c.Focus();
            }
            else
            {
                c.Visible = false;
                if (AfterEditorButtonCloseUp != null) AfterEditorButtonCloseUp(this, new EditorButtonEventArgs(button));
            }
        }
    }

    // Items, selection, value and text are kept in step with the underlying combo box.
    public class UltraComboEditor : System.Windows.Forms.ComboBox, ISupportInitialize
    {
        object dataSource, lastValue;
        DropDownStyle dropDownStyle = Infragistics.Win.DropDownStyle.DropDown;

        public UltraComboEditor()
        {
            Items = new ValueList().ValueListItems;
            Items.ValueList.ListChanged += (s, e) => { if (e.ValueListItem == null) base.Items.Clear(); else base.Items.Add(e.ValueListItem); };
        }
        public new ValueListItemsCollection Items { get; private set; }
        public new ValueListItem SelectedItem { get { return base.SelectedItem as ValueListItem; } set { base.SelectedItem = value; } }
        public object Value
        {
            get
            {
                var item = SelectedItem;
                if (item != null) return item.DataValue;
                return dropDownStyle == Infragistics.Win.DropDownStyle.DropDownList || string.IsNullOrEmpty(Text) ? null : Text;
            }
            set
            {
                foreach (ValueListItem item in Items)
                    if (Equals(item.DataValue, value)) { SelectedItem = item; return; }
                SelectedIndex = -1;
                base.Text = value == null ? "" : value.ToString();
            }
        }
        public override string Text
        {
            get { return base.Text; }
            set { int i = value == null ? -1 : FindStringExact(value); if (i >= 0) SelectedIndex = i; else { SelectedIndex = -1; base.Text = value; } }
        }
        public new object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Items.Clear(); if (value is IEnumerable) foreach (object o in (IEnumerable)value) Items.Add(o); }
        }
        public new DropDownStyle DropDownStyle
        {
            get { return dropDownStyle; }
            set { dropDownStyle = value; base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
        // 0 means as wide as the control.
        public int DropDownListWidth { get { return DropDownWidth; } set { DropDownWidth = value > 0 ? value : Math.Max(1, Width); } }
        /// <summary>
        /// DropDownListAlignment, AutoCompleteMode, NullText, ShowOverflowIndicator and SortStyle
        /// are only stored in this stub. The library's combo uses them; for example, it shows
        /// NullText while no value is set and sorts its items by SortStyle.
        /// </summary>
        public DropDownListAlignment DropDownListAlignment { get; set; }
        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public string NullText { get; set; }
        public bool ShowOverflowIndicator { get; set; }
        public ValueListSortStyle SortStyle { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool IsItemInList(string text) { return FindStringExact(text) >= 0; }
        public event EventHandler ValueChanged;
        public event CancelEventHandler BeforeDropDown;
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// Cancel on the event arguments is ignored here, so the list still drops down. In the
        /// library, cancelling BeforeDropDown keeps it closed.
        /// </summary>
        protected override void OnDropDown(EventArgs e) { if (BeforeDropDown != null) BeforeDropDown(this, new CancelEventArgs()); base.OnDropDown(e); }
        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); CheckValue(); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); CheckValue(); }
        void CheckValue()
        {
            object v = Value;
            if (Equals(v, lastValue)) return;
            lastValue = v;
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }
    }

    // A text box holding an int or null within MinValue..MaxValue; text is padded to the mask width with PromptChar.
    public class UltraNumericEditor : TextBox, ISupportInitialize
    {
        object value;
        bool showing;
        char promptChar = '_';
        public object Value
        {
            get { return value; }
            set
            {
                if (value == DBNull.Value) value = null;
                if (value == null && !Nullable) value = 0;
                if (value != null)
                {
                    decimal d = Convert.ToDecimal(value);
                    if (!InRange(d)) throw new ArgumentOutOfRangeException("Value", value, "Value is outside MinValue..MaxValue.");
                    value = Convert.ToInt32(d);
                }
                bool changed = !Equals(this.value, value);
                this.value = value;
                Show();
                if (changed && ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public string MaskInput { get; set; }
        public char PromptChar { get { return promptChar; } set { promptChar = value; Show(); } }
        public bool Nullable { get; set; }
        /// <summary>
        /// SpinButtonDisplayStyle is only stored, and no spin buttons are drawn in this stub; only
        /// the Up and Down keys step the value. The library shows spin buttons according to this
        /// setting.
        /// </summary>
        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public event EventHandler ValueChanged;
        public event EventHandler AfterEnterEditMode;
        public void BeginInit() { }
        public void EndInit() { Show(); }

        int Digits
        {
            get
            {
                // Only the count of 'n' and '#' characters in MaskInput is used, as the number of
                // digit places; "nnn" gives 3. Other mask characters have no effect here, unlike
                // the library's masked input.
                if (!string.IsNullOrEmpty(MaskInput)) return MaskInput.Split('n', '#').Length - 1;
                return MaxValue == null ? 0 : Convert.ToDecimal(MaxValue).ToString("0").Length;
            }
        }
        public override string Text
        {
            get { return value == null ? new string(promptChar, Digits) : value.ToString().PadLeft(Digits, promptChar); }
            set { base.Text = value; }
        }
        void Show() { showing = true; base.Text = Text; showing = false; }

        bool InRange(decimal d) { return (MinValue == null || d >= Convert.ToDecimal(MinValue)) && (MaxValue == null || d <= Convert.ToDecimal(MaxValue)); }
        // Typing updates Value (when the text is a number in range, or empty and Nullable) without reformatting the text.
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (showing) return;
            string t = base.Text.Replace(promptChar, ' ').Trim();
            int n;
            object v = t.Length == 0 ? (Nullable ? null : value) : int.TryParse(t, out n) && InRange(n) ? n : value;
            if (Equals(v, value)) return;
            value = v;
            if (ValueChanged != null) ValueChanged(this, e);
        }
        protected override void OnLeave(EventArgs e) { Show(); base.OnLeave(e); }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-') e.Handled = true;
            base.OnKeyPress(e);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            int step = e.KeyCode == Keys.Up ? 1 : e.KeyCode == Keys.Down ? -1 : 0;
            if (step != 0) { try { Value = (value == null ? 0 : (int)value) + step; } catch (ArgumentOutOfRangeException) { } e.Handled = true; }
            base.OnKeyDown(e);
        }
        protected override void OnEnter(EventArgs e) { base.OnEnter(e); if (AfterEnterEditMode != null) AfterEnterEditMode(this, e); }
    }

    // A date-time picker whose Value is a boxed DateTime or null (shown blank).
    public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
    {
        bool isNull, settingNull;
        string formatString;
        public new object Value
        {
            get { return isNull ? null : (object)base.Value; }
            set
            {
                if (value == null || value == DBNull.Value)
                {
                    if (isNull) return;
                    isNull = true; ShowFormat();
                    settingNull = true; OnValueChanged(EventArgs.Empty); settingNull = false;
                }
                else DateTime = (DateTime)value;
            }
        }
        public DateTime DateTime
        {
            get { return base.Value; }
            set { bool wasNull = isNull; isNull = false; ShowFormat(); if (base.Value != value) base.Value = value; else if (wasNull) OnValueChanged(EventArgs.Empty); }
        }
        public string FormatString { get { return formatString; } set { formatString = value; ShowFormat(); } }
        /// <summary>
        /// MaskInput is only stored, and the picker formats by FormatString alone in this stub,
        /// whereas the library's editor edits through this mask.
        /// </summary>
        public string MaskInput { get; set; }
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        void ShowFormat()
        {
            if (isNull) { Format = DateTimePickerFormat.Custom; CustomFormat = " "; }
            else if (formatString != null) { Format = DateTimePickerFormat.Custom; CustomFormat = formatString; }
            else Format = DateTimePickerFormat.Long;
        }
        protected override void OnValueChanged(EventArgs e)
        {
            if (!settingNull && isNull) { isNull = false; ShowFormat(); }
            base.OnValueChanged(e);
        }
    }

    public class UltraComboEditorDesigner : ControlDesigner { }
    public class UltraDateTimeEditorDesigner : ControlDesigner { }
    public class UltraNumericEditorDesigner : ControlDesigner { }
}
