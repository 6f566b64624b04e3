/*
 * Lets the user build one condition of field, operator and value, and returns it as an
 * IExpression. Initialize must run first, since it supplies the operator dictionary that LoadData,
 * SaveData and the operator list all read; SupportedFields fills the field list with IField items.
 * Choosing a field rebuilds the operator list to the operators that accept the field's type, then
 * SetupValueControl sets the type flags and shows one value editor. SetValue, GetValue and
 * ValidateOperationValue all branch on those flags, so they depend on SetupValueControl having run
 * for the current field. Validation updates IsValid, the host dialog's Finish or OK button and the
 * error icons, and raises ContentChanged through IsDirty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Services;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using log4net;

namespace Elvizo.IXNEDEX.Controls.ExpressionEditor
{
    /// <summary>
    /// This user control is for creating and editing an expression.
    /// </summary>
    public partial class ExpressionControl : UserControl, IExpressionControl
    {
        #region Private Members

        /// <summary>
        /// The object given to LoadData; SaveData writes the edited parts back into this same
        /// object and returns it, so SaveData needs a prior LoadData.
        /// </summary>
        private IExpression _expr;
        /// <summary>
        /// Holds the list the caller assigned, after it has been sorted in place with
        /// IFieldComparer.
        /// </summary>
        private List<IField> supportedFields;
        /// <summary>
        /// Keyed by the operator key stored in IExpression.ExpressionOperator; the operator combo
        /// shows labels, and SaveData maps a label back to its key.
        /// </summary>
        private Dictionary<string, IExpressionOperator> fieldOperators;
        /// <summary>
        /// The type flags below are all computed from a single field.Type string, so at most one is
        /// true; all are false when no field is selected or the type is not one of the listed
        /// names, and the value is then handled as plain text.
        /// </summary>
        private bool isBooleanValue;
        private bool isLongValue;
        private bool isDoubleValue;
        private bool isBigDecimalValue;
        private bool isFloatValue;
        private bool isIntegerValue;
        private bool isDateValue;
        private bool isTimeValue;
        private bool isDateTimeValue;
        /// <summary>
        /// Starts true; ValidateOperationValue sets it either way, while ValidateControl can only
        /// set it to false.
        /// </summary>
        private bool _valid = true;
        /// <summary>
        /// Cleared by LoadData when the expression already names a field; nothing sets it back to
        /// true.
        /// </summary>
        private bool _create = true;
        /// <summary>
        /// Optional host dialog; while it is null, validation skips enabling or disabling its
        /// buttons.
        /// </summary>
        private ICommonEditorDialog _commonEditorDialog = null;
        private bool _dirty = false;
        /// <summary>
        /// Supplies the internal string form that GetValue uses for date, time and date-time
        /// values.
        /// </summary>
        private IInternalDataTypeFormatter internalDataTypeFormatter;

        #endregion

        /// <summary>
        /// CTOR
        /// </summary>
        public ExpressionControl() {
            // The boolean combo and text box are sized like the operator combo, so the value
            // editors, which SetupValueControl stacks at the text box location, line up with the
            // column above.
            InitializeComponent();
            this.booleanComboBox.Size = operatorComboEditor.Size;
            this.valueTextBox.Size = operatorComboEditor.Size;
        }

        /// <summary>
        /// Event Handler to notify when the content of this control has been modified
        /// </summary>
        [Category("General"), Description("Event handler for when the User Control has changed")]
        public event EventHandler ContentChanged;

        /// <summary>
        /// This method initializes the Control
        /// </summary>
        /// <param name="expressionOperators">A list of IExpressionOperator</param>
        public void Initialize(Dictionary<string, IExpressionOperator> expressionOperators, IInternalDataTypeFormatter formatter)
        {
            // The dictionary is kept by reference, so later changes the caller makes to it show up
            // in the next operator list rebuild.
            fieldOperators = expressionOperators;
            internalDataTypeFormatter = formatter;
            // The text box is the control that ValidateOperationValue marks with the error icon.
            this.errorProvider.SetIconAlignment(valueTextBox, ErrorIconAlignment.MiddleRight);
        }

        /// <summary>
        /// Loads an IExpression object into the control
        /// </summary>
        /// <param name="expression">An IExpression object to be edited</param>
        public void LoadData(IExpression expression)
        {
            // Order matters: the field is set first so that the selected IField decides the value
            // editor, then the operator, and the value last, so SetValue converts it using the
            // flags and operator already in place.
            _expr = expression;

            // An expression with an empty field is treated as new; a non-empty one switches the
            // control to editing mode.
            if (!_expr.ExpressionField.Equals(string.Empty)) _create = false;

            fieldComboBox.Text = _create ? string.Empty : _expr.ExpressionField;
            ExpressionField = _expr.ExpressionField;
            SetupValueControl(fieldComboBox.Value as IField);
            // Stored operator keys are shown by their label; a key with no entry in the dictionary
            // is shown as the raw key text.
            ExpressionOperator = fieldOperators.ContainsKey(_expr.ExpressionOperator) ? fieldOperators[_expr.ExpressionOperator].Label : _expr.ExpressionOperator; ;
            ExpressionValue = _expr.ExpressionValue;
            // This check only fails when the field or operator combo has no matched value, for
            // example when the stored field name is not among SupportedFields.
            ValidateControl();
        }

        /// <summary>
        /// A supplying function for obtaining the updated IExpression object for this control
        /// </summary>
        /// <returns>An IExpression object representing the current state of the control</returns>
        public IExpression SaveData()
        {
            // The field is saved as the typed or selected text, not as the IField object.
            _expr.ExpressionField = fieldComboBox.Text;
            // Reverse lookup from label to key; with no matching label the default pair is
            // returned and the key is null, and if two operators share a label the first in
            // dictionary order wins.
            _expr.ExpressionOperator = fieldOperators.FirstOrDefault(o => o.Value.Label == operatorComboEditor.Text).Key;
            // GetValue turns the editor contents into invariant-culture text, so the saved value
            // does not depend on the user's locale.
            _expr.ExpressionValue = GetValue();
            return _expr;
        }

        /// <summary>
        /// Getter and setter for the collection of IField attributes
        /// </summary>
        public List<IField> SupportedFields
        {
            get
            {
                return supportedFields;
            }
            // The assigned list is sorted in place, so the caller's own list order changes too;
            // each item carries the IField as its data value and the Name as display text, which
            // is why fieldComboBox.Value can be cast to IField.
            set
            {
                supportedFields = value;
                supportedFields.Sort(new IFieldComparer());
                fieldComboBox.Items.Clear();

                foreach (var field in supportedFields)
                {
                    fieldComboBox.Items.Add(field, field.Name);
                }
            }
        }

        /// <summary>
        /// Getter for the reporesntation of the control.
        /// </summary>
        public IExpression Expression {get {return _expr;}}

        /// <summary>
        /// Provide a reference to the parent that contains this control.  This is to
        /// allow for the error provider of the form to be updated when a textbox has
        /// an incorrect value and also allows for the common buttons to be disabled correctly.
        /// </summary>
        [Category("General"), Description("Provide a reference to the parent that contains this control."), ReadOnly(true)]
        public ICommonEditorDialog CommonEditorDialog
        {
            // Write-only; the control never hands the dialog back out.
            set
            {
                _commonEditorDialog = value;
            }
        }

        /// <summary>
        /// Notify the outside world if anything the controls change within this control changed
        /// </summary>
        public bool IsValid { get { return _valid; } }

        /// <summary>
        /// Notify the outside world if anything that changed within this control is dirty.
        /// </summary>
        public bool IsDirty { get { return _dirty; } set { _dirty = value; if (_dirty) OnContentChanged(); } }

        /// <summary>
        /// Event Handler when a valid operator is selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void operatorComboEditor_ValueChanged(object sender, EventArgs e) {
            // Typed text that matches no list item leaves SelectedItem null, and the change is
            // then ignored.
            if (operatorComboEditor.SelectedItem != null)
            {
                var expressionOperator = (IExpressionOperator)operatorComboEditor.SelectedItem.DataValue;
                // An operator that takes no value disables the value editors and clears them
                // through EnableExpressionValue.
                EnableExpressionValue = expressionOperator.HasValue;
                // The editor is set up again after the enable or clear step so the visible editor
                // and its content match the current field.
                SetupValueControl(fieldComboBox.Value as IField);
                ValidateOperationValue();


                // ValidateControl runs only after a passing value check; it can still mark the
                // control invalid when the field has no matched value.
                if (_valid == true)
                {
                    ValidateControl();
                }
            }
        }

        /// <summary>
        /// Event Handler to rebuild the operator based on the current field selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fieldComboBox_ValueChanged(object sender, EventArgs e) {
            // Field changes run three steps in order: filter operators by the field's type, swap
            // the value editor, then validate against the new type.
            var field = fieldComboBox.Value as IField;
            RegenerateValueLists(field);
            SetupValueControl(fieldComboBox.Value as IField);
            ValidateOperationValue();
        }

        /// <summary>
        /// Shared by the text box TextChanged event and the ValueChanged events of the date, time
        /// and date-time editors.
        /// </summary>
        private void valueControl_TextChanged(object sender, EventArgs e) {
            ValidateOperationValue();
        }

        /// <summary>
        /// Boolean values come from a fixed two-item list, so a selection change only marks the
        /// control dirty and skips validation.
        /// </summary>
        private void booleanComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        /// <summary>
        /// Raised every time IsDirty is set to true, including from each validation run.
        /// </summary>
        public void OnContentChanged()
        {
            if (ContentChanged != null)
            {
                ContentChanged(this, EventArgs.Empty);
            }
        }

        #region Validation and test support methods

        /// <summary>
        /// The three private properties below wrap the editors so the rest of the class can read
        /// and write field, operator and value as strings.
        /// </summary>
        private string ExpressionField {
            set {
                fieldComboBox.Text = value;
            }
            get {
                return fieldComboBox.Text;
            }
        }

        private string ExpressionOperator {
            set {
                operatorComboEditor.Text = value;
            }
            get {
                return operatorComboEditor.Text;
            }
        }

        private string ExpressionValue {
            set {
                SetValue(value);
            }
            get {
                return GetValue();
            }
        }

        /// <summary>
        /// Common method to validate the control - for now skip the data validation
        /// </summary>
        private void ValidateControl()
        {
            // Only checks that both combos hold a matched value; the value text itself is not
            // checked here, and a passing check leaves _valid as it was.
            if (fieldComboBox.Value == null || operatorComboEditor.Value == null)
            {
                _valid = false;

                // Optional argument if implementation doesn't support this notification
                if (_commonEditorDialog != null)
                {
                    // Dialogs that throw when asked about the Finish button are given the OK
                    // button instead; any exception type triggers the fallback.
                    try
                    {
                        _commonEditorDialog.EnableButton(EditorButtons.Finish, _valid);
                    }
                    catch (Exception)
                    {
                        _commonEditorDialog.EnableButton(EditorButtons.OK, _valid);
                    }
                                                            
                }
                // Setting IsDirty to true also raises ContentChanged.
                IsDirty = true;
            }
        }

        /// <summary>
        /// Determines whether the expression comparison value in the related UI controls are enabled/disabled.
        /// </summary>
        private bool EnableExpressionValue {
            set {
                // All five value editors share one enabled state; the getter reads only the text
                // box, which stands for all of them.
                valueTextBox.Enabled = booleanComboBox.Enabled = dateEditor.Enabled = timeEditor.Enabled = dateTimeEditor.Enabled = value;
                if (!value) {
                    // Disabling clears every editor, so an operator without a value leaves no
                    // stale value behind for GetValue.
                    valueTextBox.Text = booleanComboBox.Text = dateEditor.Text = timeEditor.Text = dateTimeEditor.Text = string.Empty;
                }
            }
            get {
                return valueTextBox.Enabled;
            }
        }

        /// <summary>
        /// Subroutine to regenerate the operators list
        /// </summary>
        /// <param name="field"></param>
        private void RegenerateValueLists(IField field) {
            // The dictionary is walked through the non-generic enumerator, so each Value is cast
            // back to IExpressionOperator and null entries are skipped.
            var enumerator = (IDictionaryEnumerator)fieldOperators.GetEnumerator();
            ValueListItem itemToSelect = null;
            // The current operator text is remembered so the same operator can be selected again
            // after the list is rebuilt.
            var itemString = operatorComboEditor.Text;
            // Always need to clear indiscriminately
            operatorComboEditor.Items.Clear();

            while (enumerator.MoveNext()) {
                var expressionOperator = enumerator.Value as IExpressionOperator;
                if (expressionOperator == null) {
                    continue;
                }

                // With no field selected every operator is listed; otherwise an operator stays
                // only if its ValueTypes contains the field's type, for example a "date" field
                // keeps just the operators that list "date".
                if (field != null && !expressionOperator.ValueTypes.Contains(field.Type)) {
                    continue;
                }

                var valueListItem = new ValueListItem();
                valueListItem.Appearance = new Infragistics.Win.Appearance { Image = expressionOperator.Image };
                valueListItem.DataValue = expressionOperator;
                operatorComboEditor.Items.Add(valueListItem);

                if (itemString == expressionOperator.ToString()) {
                    itemToSelect = valueListItem;
                }
            }

            // When the previous operator is not in the rebuilt list, itemToSelect is null and the
            // first operator is selected instead.
            if (operatorComboEditor.Items.Contains(itemToSelect))
            {
                operatorComboEditor.SelectedItem = itemToSelect;
            }
            else
            {
                operatorComboEditor.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Subroutine to show the value editor that matches the type of the field
        /// </summary>
        /// <param name="field"></param>
        private void SetupValueControl(IField field) {
            // The old boolean flag is captured before the flags are recomputed, so text is carried
            // over only when switching from a non-boolean field to a boolean one.
            var wasBooleanValue = isBooleanValue;
            isBooleanValue = field != null && field.Type == "boolean";
            isDoubleValue = field != null && field.Type == "double";
            isBigDecimalValue = field != null && field.Type == "bigdecimal";
            isFloatValue = field != null && field.Type == "float";
            isLongValue = field != null && field.Type == "long";
            isIntegerValue = field != null && field.Type == "integer";
            isDateValue = field != null && field.Type == "date";
            isTimeValue = field != null && field.Type == "time";
            isDateTimeValue = field != null && field.Type == "datetime";
            // Every editor is hidden first and exactly one is shown below; non-text editors are
            // moved onto the text box location so they occupy the same spot.
            valueTextBox.Visible = booleanComboBox.Visible = dateEditor.Visible = timeEditor.Visible = dateTimeEditor.Visible = false;
            
            if (isBooleanValue) {
                booleanComboBox.Location = valueTextBox.Location;
                // An empty boolean combo defaults to FalseString. Otherwise the text box content
                // is carried over when the previous field was not boolean.
                if (string.IsNullOrEmpty(booleanComboBox.Text)) {
                    booleanComboBox.Text = ExpressionEditorResource.FalseString;
                }
                else if (!wasBooleanValue) {
                    SetValue(valueTextBox.Text);
                }
                booleanComboBox.Visible = true;
                return;
            }

            if (isDateValue) {
                dateEditor.Location = valueTextBox.Location;
                // The text box content is carried into the date editor; empty text yields today's
                // date in SetValue.
                SetValue(valueTextBox.Text);
                dateEditor.Visible = true;
                return;
            }

            if (isTimeValue) {
                timeEditor.Location = valueTextBox.Location;
                SetValue(valueTextBox.Text);
                timeEditor.Visible = true;
                return;
            }

            if (isDateTimeValue) {
                dateTimeEditor.Location = valueTextBox.Location;
                SetValue(valueTextBox.Text);
                dateTimeEditor.Visible = true;
                return;
            }
            valueTextBox.Visible = true;
        }

        /// <summary>
        /// Clears the error icons, then writes the string into the editor picked by the type flags.
        /// Numeric types are parsed with the invariant culture and shown in the current culture,
        /// for example "1.5" for a float field shows as "1,5" under a culture with a comma decimal
        /// separator. Any conversion failure, such as empty or non-numeric text for a numeric type,
        /// falls to the catch and the raw string is put into the text box.
        /// </summary>
        private void SetValue(string value) {
            ClearErrorProvider();
            try {
                var expressionOperator = operatorComboEditor.Value as IExpressionOperator;
                if (isBooleanValue) {
                    booleanComboBox.Text = value;
                }
                else if (isDateValue) {
                    dateEditor.Date = string.IsNullOrEmpty(value) ? Date.Now : Date.Parse(value);
                }
                else if (isTimeValue) {
                    timeEditor.Time = string.IsNullOrEmpty(value) ? new Time(0,0,0) : Time.Parse(value);
                }
                else if (isDateTimeValue) {
                    // Empty input gives today's date at midnight rather than the current time.
                    dateTimeEditor.DateTime = string.IsNullOrEmpty(value) ? new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day) : DateTime.Parse(value);
                }
                else if (isLongValue){
                    valueTextBox.Text = Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString();
                }
                else if (isIntegerValue){
                    valueTextBox.Text = Convert.ToInt32(value, CultureInfo.InvariantCulture).ToString();
                }
                else if (isFloatValue){
                    valueTextBox.Text = Convert.ToSingle(value, CultureInfo.InvariantCulture).ToString();
                }
                else if (isDoubleValue || (!isBigDecimalValue && expressionOperator != null && expressionOperator.NumericStringsOnly)) {
                    valueTextBox.Text = Convert.ToDouble(value, CultureInfo.InvariantCulture).ToString();
                }
                else if (isBigDecimalValue) {
                    // BigDecimal is parsed with the invariant culture and shown in the current
                    // culture; GetValue reverses this when saving.
                    valueTextBox.Text = BigDecimal.Parse(value, NumberStyles.Any, CultureInfo.InvariantCulture).ToString(CultureInfo.CurrentCulture);
                }
                else {
                    valueTextBox.Text = value;
                }
            }
            catch(Exception ex) {
                valueTextBox.Text = value;
            }
        }

        private void ClearErrorProvider() {
            // Clears the icon on every editor except the boolean combo, which is never validated.
            errorProvider.SetError(valueTextBox, string.Empty);
            errorProvider.SetError(dateEditor, string.Empty);
            errorProvider.SetError(timeEditor, string.Empty);
            errorProvider.SetError(dateTimeEditor, string.Empty);
        }

        /// <summary>
        /// Mirror of SetValue: reads the editor chosen by the flags and returns the internal form.
        /// Disabled boolean, date and time editors return empty text. Numeric text is parsed in the
        /// current culture and written in the invariant culture; a failed parse leaves 0, so an
        /// integer field holding "12a" saves as "0". Numeric types with disabled or empty text fall
        /// through to the raw text box content.
        /// </summary>
        private string GetValue() {
            try {
                var expressionOperator = operatorComboEditor.Value as IExpressionOperator;
                if (isBooleanValue) {
                    return booleanComboBox.Enabled ? booleanComboBox.Text : string.Empty;
                }
                if (isDateValue) {
                    // Dates, times and date-times are written through the internal formatter, not
                    // through a culture.
                    return dateEditor.Enabled && dateEditor.Date.HasValue ? dateEditor.Date.Value.ToString(internalDataTypeFormatter) : string.Empty;
                }
                if (isTimeValue) {
                    return timeEditor.Enabled && timeEditor.Time.HasValue ? timeEditor.Time.Value.ToString(internalDataTypeFormatter) : string.Empty;
                }
                if (isDateTimeValue) {
                    return dateTimeEditor.Enabled && dateTimeEditor.DateTime.HasValue ? dateTimeEditor.DateTime.Value.ToString(internalDataTypeFormatter) : string.Empty;
                }
                if (isIntegerValue && valueTextBox.Enabled && !string.IsNullOrEmpty(valueTextBox.Text)) {
                    int i;
                    Int32.TryParse(valueTextBox.Text, out i);
                    return i.ToString(CultureInfo.InvariantCulture);
                }
                if (isLongValue && valueTextBox.Enabled && !string.IsNullOrEmpty(valueTextBox.Text)) {
                    long l;
                    Int64.TryParse(valueTextBox.Text, out l);
                    return l.ToString(CultureInfo.InvariantCulture);
                }
                if (isFloatValue && valueTextBox.Enabled && !string.IsNullOrEmpty(valueTextBox.Text)) {
                    float f;
                    float.TryParse(valueTextBox.Text, out f);
                    return f.ToString(CultureInfo.InvariantCulture);
                }
                // The second half of this condition does not check for empty or disabled text, so
                // with a NumericStringsOnly operator on a non-bigdecimal field an empty box parses
                // as failed and returns "0".
                if ((isDoubleValue && valueTextBox.Enabled && !string.IsNullOrEmpty(valueTextBox.Text)) ||
                    (!isBigDecimalValue && expressionOperator != null && expressionOperator.NumericStringsOnly)) {
                    double d;
                    double.TryParse(valueTextBox.Text, out d);
                    return d.ToString(CultureInfo.InvariantCulture);
                }
                if (isBigDecimalValue && valueTextBox.Enabled && !string.IsNullOrEmpty(valueTextBox.Text)) {
                    BigDecimal big;
                    BigDecimal.TryParse(valueTextBox.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out big);
                    return big.ToString(CultureInfo.InvariantCulture);
                }
            }
            catch(Exception ex) {}
            // Reached for text fields, for numeric fields left empty or disabled, and after any
            // exception in the branches above.
            return valueTextBox.Text;
        }

        /// <summary>
        /// Checks the value against the field type and the selected operator, then publishes the
        /// result to _valid, the dialog buttons and the error icons. Numeric types are checked by
        /// TryParse on the text box in the current culture; date, time and date-time types pass
        /// when their editor holds a value. Operators without a value always pass, as do boolean
        /// fields.
        /// </summary>
        private void ValidateOperationValue() {
            var good = true;
            var errorText = string.Empty;

            // Verify that the selected operator is valid.
            var selectedOperator = operatorComboEditor.Value as IExpressionOperator;
            // The error text stays empty here, so the buttons are disabled but no error icon
            // appears on the text box.
            if (selectedOperator == null) {
                // Operator is not valid, force user to select new operator.
                good = false;
            }
            else if (selectedOperator.HasValue && !isBooleanValue) {
                // Boolean values can be selected from the boolean dropdown.  Dates, Times and
                // Datetimes use their own editor types and must pass an explicit c# conversion
                // test.
                if (isIntegerValue) {
                    int i;
                    // For example "42" passes, while "4.2" or an empty box fails and shows the
                    // integer error message.
                    good = int.TryParse(valueTextBox.Text, out i);
                    errorText = ExpressionEditorResource.InvalidIntegerValueMsg;
                }
                else if (isLongValue) {
                    long l;
                    good = long.TryParse(valueTextBox.Text, out l);
                    errorText = ExpressionEditorResource.InvalidLongValueMsg;
                }
                else if (isFloatValue) {
                    float f;
                    good = float.TryParse(valueTextBox.Text, out f);
                    errorText = ExpressionEditorResource.InvalidFloatValueMsg;
                }
                else if (isDoubleValue) {
                    double d;
                    good = double.TryParse(valueTextBox.Text, out d);
                    errorText = ExpressionEditorResource.InvalidDoubleValueMsg;
                }
                else if (isBigDecimalValue) {
                    BigDecimal big;
                    good = BigDecimal.TryParse(valueTextBox.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out big);
                    errorText = ExpressionEditorResource.InvalidBigDecimalValueMsg;
                }
                else if (isDateValue) {
                    // The date editor contains a valid date if date is populated.
                    if (!dateEditor.Date.HasValue) {
                        good = false;
                        errorText = ExpressionEditorResource.InvalidDateValueMsg;
                    }
                    // Date, time and date-time errors are shown on their own editor as well as on
                    // the text box below.
                    errorProvider.SetError(dateEditor, good ? string.Empty : errorText);
                }
                else if (isTimeValue) {
                    // The time editor contains a valid datetime if date is populated.
                    if (!timeEditor.Time.HasValue) {
                        good = false;
                        errorText = ExpressionEditorResource.InvalidTimeValueMsg;
                    }
                    errorProvider.SetError(timeEditor, good ? string.Empty : errorText);
                }
                else if (isDateTimeValue) {
                    // The datetime editor contains a valid datetime if date is populated.
                    if (!dateTimeEditor.DateTime.HasValue) {
                        good = false;
                        errorText = ExpressionEditorResource.InvalidDateTimeValueMsg;
                    }
                    errorProvider.SetError(dateTimeEditor, good ? string.Empty : errorText);
                }
                else if (selectedOperator.NumericStringsOnly) {
                    // if there is a good datatype passed into the control provided
                    // where they can declare the proper datatype, this failsafe mechanism
                    // is no longer used.

                    //no registered datatype set it as a double.
                    double d;
                    // Text types used with a numeric-only operator are checked as doubles,
                    // matching the double conversion in SetValue and GetValue.
                    good = double.TryParse(valueTextBox.Text, out d);
                    errorText = ExpressionEditorResource.InvalidNumericDataMsg;
                }
            }

            // Unlike ValidateControl, this can turn _valid back to true once the value passes.
            _valid = good;
            // Optional argument if implementation doesn't support this notification
            if (_commonEditorDialog != null)
            {
                try
                {
                    _commonEditorDialog.EnableButton(EditorButtons.Finish, good);
                }
                catch (Exception)
                {
                    _commonEditorDialog.EnableButton(EditorButtons.OK, good);
                }
            }

            if (good) {
                errorProvider.SetError(valueTextBox, string.Empty);
            }
            else {
                errorProvider.SetError(valueTextBox, errorText);
            }
            // Every validation run marks the control dirty and raises ContentChanged, whether or
            // not the value passed.
            IsDirty = true;
        }
        #endregion
    }
}
