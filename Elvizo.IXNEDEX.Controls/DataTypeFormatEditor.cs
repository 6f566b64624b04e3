/*
 * Lets a user pick a locale and edit format patterns for date, time, date-time and seven numeric
 * kinds, each row showing a live example beside its pattern. Each pattern combo box is paired at
 * construction with an AsyncDataTypeFormatter, kept in the box's Tag, which also gets the shared
 * locale combo box, the row's example label and the shared error provider. A text change in any
 * pattern box finds that formatter through the Tag, runs it, then raises ContentChanged. EditMode
 * flags decide which rows are visible and which patterns ValidationResult checks, while Pattern
 * reads or writes a row only when exactly one flag is set. Choosing a locale refills the pattern
 * lists from the chosen LocaleDescriptor, and format functions reach the formatters only through
 * the write-only FormatFunction setters.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Elvizo.IXNEDEX.Controls.Properties;
using Elvizo.IXNEDEX.Controls.Validators;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.Controls
{
    [ToolboxItem(true)]
    public partial class DataTypeFormatEditor : UserControl
    {

        #region Instance variables

        /// <summary>
        /// Date and time formatters; each is created in InitAsyncDateTimeFormatters and also stored
        /// in its combo box's Tag, which is how the shared text-changed handler reaches it.
        /// </summary>
        private AsyncDataTypeFormatter dateFormatter;
        private AsyncDataTypeFormatter timeFormatter;
        private AsyncDataTypeFormatter dateTimeFormatter;

        /// <summary>
        /// Numeric formatters. Int, Long and Wholes receive one shared function through
        /// LongFormatFunction; Float, Double, BigDecimal and Decimals receive one through
        /// DoubleFormatFunction.
        /// </summary>
        private AsyncDataTypeFormatter intFormatter;
        private AsyncDataTypeFormatter longFormatter;
        private AsyncDataTypeFormatter floatFormatter;
        private AsyncDataTypeFormatter doubleFormatter;
        private AsyncDataTypeFormatter bigDecimalFormatter;
        private AsyncDataTypeFormatter wholesFormatter;
        private AsyncDataTypeFormatter decimalsFormatter;


        /// <summary>
        /// Flags of the rows in use. The default is assigned to the field directly, so the EditMode
        /// setter's visibility and caption logic does not run for it; until EditMode is assigned,
        /// row visibility is whatever InitializeComponent applied.
        /// </summary>
        private DataTypeFormatEditorMode editorMode =
            DataTypeFormatEditorMode.Date |
            DataTypeFormatEditorMode.Time |
            DataTypeFormatEditorMode.DateTime;

        #endregion

        #region Events

        /// <summary>
        /// Raised after every pattern text change, including values set through the pattern
        /// properties, and after every locale selection change, even one that selects nothing.
        /// </summary>
        [Browsable(true)]
        public event EventHandler ContentChanged;
        #endregion

        /// <summary>
        /// Order matters: InitializeComponent creates the controls the later steps use, and
        /// TagComboBoxes reads the formatter fields, so it must follow InitAsyncDateTimeFormatters.
        /// Any TextChanged raised before the Tags are set finds no formatter and gets the
        /// NoOpFormatter fallback.
        /// </summary>
        public DataTypeFormatEditor()
        {
            InitializeComponent();
            InitLabels();
            InitAsyncDateTimeFormatters();
            TagComboBoxes();
        }

        #region Properties

        /// <summary>
        /// Setting rebuilds the whole layout inside one SuspendLayout/ResumeLayout pair: the
        /// control hides itself for None, each row is shown exactly when its flag is set, then
        /// OverrideLabelText may swap captions. Example: Int|Long shows those two rows and keeps
        /// their own captions, because the override acts only for a single flag.
        /// </summary>
        public DataTypeFormatEditorMode EditMode
        {
            get => editorMode;
            set
            {
                editorMode = value;
                SuspendLayout();
                Visible = editorMode != DataTypeFormatEditorMode.None;
                DateEditorVisible(editorMode.HasFlag(DataTypeFormatEditorMode.Date));
                TimeEditorVisible(editorMode.HasFlag(DataTypeFormatEditorMode.Time));
                DateTimeEditorVisible(editorMode.HasFlag(DataTypeFormatEditorMode.DateTime));
                IntEditorVisible(editorMode.HasFlag(DataTypeFormatEditorMode.Int));
                LongEditorVisible(editorMode.HasFlag(DataTypeFormatEditorMode.Long));
                FloatEditorVisible(editorMode.HasFlag(DataTypeFormatEditorMode.Float));
                DoubleEditorVisible(editorMode.HasFlag(DataTypeFormatEditorMode.Double));
                BigDecimalEditorVisible(editorMode.HasFlag(DataTypeFormatEditorMode.BigDecimal));
                WholesEditorVisible(editorMode.HasFlag(DataTypeFormatEditorMode.Wholes));
                DecimalsEditorVisible(editorMode.HasFlag(DataTypeFormatEditorMode.Decimals));
                OverrideLabelText();
                ResumeLayout();
            }
        }

        /// <summary>
        /// Write-only; applies one paused state to all ten formatters at once. ClearSelection saves
        /// and restores each formatter's own Paused value, so a state set here survives
        /// programmatic pattern changes.
        /// </summary>
        public bool FormattersPaused
        {
            set
            {
                dateFormatter.Paused = timeFormatter.Paused = dateTimeFormatter.Paused =
                    intFormatter.Paused = longFormatter.Paused = floatFormatter.Paused =
                        doubleFormatter.Paused = wholesFormatter.Paused =
                            decimalsFormatter.Paused = bigDecimalFormatter.Paused = value;
            }
        }

        /// <summary>
        /// Write-only setters hand the function straight to the formatter; ValidationResult later
        /// copies the formatter's current function into fresh validators, so validation always uses
        /// the latest one.
        /// </summary>
        public Func<Locale, string, string> DateFormatFunction
        {
            set => dateFormatter.FormatFunction = value;
        }

        public Func<Locale, string, string> TimeFormatFunction
        {
            set => timeFormatter.FormatFunction = value;
        }

        public Func<Locale, string, string> DateTimeFormatFunction
        {
            set => dateTimeFormatter.FormatFunction = value;
        }

        /// <summary>
        /// One function serves three integer-style rows at once.
        /// </summary>
        public Func<Locale, string, string> LongFormatFunction
        {
            set
            {
                intFormatter.FormatFunction = value;
                longFormatter.FormatFunction = value;
                wholesFormatter.FormatFunction = value;
            }
        }

        /// <summary>
        /// One function serves four fractional rows at once.
        /// </summary>
        public Func<Locale, string, string> DoubleFormatFunction
        {
            set
            {
                floatFormatter.FormatFunction = value;
                doubleFormatter.FormatFunction = value;
                bigDecimalFormatter.FormatFunction = value;
                decimalsFormatter.FormatFunction = value;
            }
        }

        public LocaleDescriptor[] LocaleDescriptors
        {
            // Returns an empty array rather than null when no data source is set or it is not a
            // LocaleDescriptor array, so the lookup in SelectedLocale can run before the list is
            // filled.
            get => comboBoxLocales.DataSource as LocaleDescriptor[] ?? new LocaleDescriptor[0];
            set => comboBoxLocales.DataSource = value;
        }

        public Locale SelectedLocale
        {
            // Null when nothing is selected or the selected item is not a Locale.
            get => comboBoxLocales.SelectedItem as Locale;
            set
            {
                // A null value is replaced by a default Locale so the field comparison below can
                // run; whatever fields that default holds decide which descriptor, if any,
                // matches.
                if (value == null)
                {
                    value = new Locale();
                }
                // Matches Country, Language and Variant together. With no match FirstOrDefault
                // gives null and the selection is cleared; a changed selection raises
                // SelectedIndexChanged, which refills the pattern lists.
                comboBoxLocales.SelectedItem = LocaleDescriptors.
                    FirstOrDefault(d => d.Country == value.Country && d.Language == value.Language &&
                                        d.Variant == value.Variant);
            }
        }

        /// <summary>
        /// The getter returns whatever text is in the box, typed or chosen from the list. Each
        /// setter of this group goes through SetComboBoxText, so the example label refreshes and
        /// ContentChanged fires.
        /// </summary>
        public string DatePattern {
            get => comboBoxDatePatterns.Text;
            set => SetComboBoxText(comboBoxDatePatterns, value);
        }

        public string TimePattern {
            get => comboBoxTimePatterns.Text;
            set => SetComboBoxText(comboBoxTimePatterns, value);
        }

        public string DateTimePattern {
            get => comboBoxDateTimePatterns.Text;
            set => SetComboBoxText(comboBoxDateTimePatterns, value);
        }

        public string IntPattern {
            get => comboBoxIntPatterns.Text;
            set => SetComboBoxText(comboBoxIntPatterns, value);
        }

        public string LongPattern {
            get => comboBoxLongPatterns.Text;
            set => SetComboBoxText(comboBoxLongPatterns, value);
        }

        public string FloatPattern {
            get => comboBoxFloatPatterns.Text;
            set => SetComboBoxText(comboBoxFloatPatterns, value);
        }

        public string DoublePattern {
            get => comboBoxDoublePatterns.Text;
            set => SetComboBoxText(comboBoxDoublePatterns, value);
        }

        public string BigDecimalPattern {
            get => comboBoxBigDecimalPatterns.Text;
            set => SetComboBoxText(comboBoxBigDecimalPatterns, value);
        }

        public string WholesPattern {
            get => comboBoxWholesPatterns.Text;
            set => SetComboBoxText(comboBoxWholesPatterns, value);
        }

        public string DecimalsPattern {
            get => comboBoxDecimalsPatterns.Text;
            set => SetComboBoxText(comboBoxDecimalsPatterns, value);
        }

        /// <summary>
        /// Reaches a row only when EditMode equals exactly one flag. For None or a combination such
        /// as Date|Time the getter returns null. Example: EditMode = Long returns LongPattern.
        /// </summary>
        public string Pattern {
            get {
                if (EditMode == DataTypeFormatEditorMode.Date)
                {
                    return DatePattern;
                }
                if (EditMode == DataTypeFormatEditorMode.Time)
                {
                    return TimePattern;
                }
                if (EditMode == DataTypeFormatEditorMode.DateTime)
                {
                    return DateTimePattern;
                }
                if (EditMode == DataTypeFormatEditorMode.Int)
                {
                    return IntPattern;
                }
                if (EditMode == DataTypeFormatEditorMode.Long)
                {
                    return LongPattern;
                }
                if (EditMode == DataTypeFormatEditorMode.Float)
                {
                    return FloatPattern;
                }
                if (EditMode == DataTypeFormatEditorMode.Double)
                {
                    return DoublePattern;
                }
                if (EditMode == DataTypeFormatEditorMode.BigDecimal)
                {
                    return BigDecimalPattern;
                }
                if (EditMode == DataTypeFormatEditorMode.Wholes)
                {
                    return WholesPattern;
                }
                if (EditMode == DataTypeFormatEditorMode.Decimals)
                {
                    return DecimalsPattern;
                }

                return null;
            }
            // Each test is an equality check, so at most one branch runs; in None or a combined
            // mode the value is ignored.
            set {
                if (EditMode == DataTypeFormatEditorMode.Date)
                {
                    DatePattern = value;
                }
                if (EditMode == DataTypeFormatEditorMode.Time)
                {
                    TimePattern = value;
                }
                if (EditMode == DataTypeFormatEditorMode.DateTime)
                {
                    DateTimePattern = value;
                }
                if (EditMode == DataTypeFormatEditorMode.Int)
                {
                    IntPattern = value;
                }
                if (EditMode == DataTypeFormatEditorMode.Long)
                {
                    LongPattern = value;
                }
                if (EditMode == DataTypeFormatEditorMode.Float)
                {
                    FloatPattern = value;
                }
                if (EditMode == DataTypeFormatEditorMode.Double)
                {
                    DoublePattern = value;
                }
                if (EditMode == DataTypeFormatEditorMode.BigDecimal)
                {
                    BigDecimalPattern = value;
                }
                if (EditMode == DataTypeFormatEditorMode.Wholes)
                {
                    WholesPattern = value;
                }
                if (EditMode == DataTypeFormatEditorMode.Decimals)
                {
                    DecimalsPattern = value;
                }
            } 
        }
        /// <summary>
        /// Starts as valid with no messages; fresh validators are built on every read, each
        /// carrying the row's current format function.
        /// </summary>
        public IValidationResult ValidationResult
        {
            get
            {
                IValidationResult result = new ValidationResult(new string[0], true);
                // Rows are checked in this fixed order and ValidatePatternForEditorMode skips
                // every row once one has failed, so the result reports only the first failure.
                // Example: with Date|Time and a bad date pattern, the time pattern is never
                // validated.
                ValidatePatternForEditorMode(DataTypeFormatEditorMode.Date, DatePattern,
                    new DateTimePatternValidator { FormatFunction = dateFormatter.FormatFunction },
                    ref result);
                ValidatePatternForEditorMode(DataTypeFormatEditorMode.Time, TimePattern,
                    new DateTimePatternValidator { FormatFunction = timeFormatter.FormatFunction },
                    ref result);
                ValidatePatternForEditorMode(DataTypeFormatEditorMode.DateTime, DateTimePattern,
                    new DateTimePatternValidator { FormatFunction = dateTimeFormatter.FormatFunction },
                    ref result);
                ValidatePatternForEditorMode(DataTypeFormatEditorMode.Int, IntPattern,
                    new NumericPatternValidator { FormatFunction = intFormatter.FormatFunction },
                    ref result);
                ValidatePatternForEditorMode(DataTypeFormatEditorMode.Long, LongPattern,
                    new NumericPatternValidator { FormatFunction = longFormatter.FormatFunction },
                    ref result);
                ValidatePatternForEditorMode(DataTypeFormatEditorMode.Float, FloatPattern,
                    new NumericPatternValidator { FormatFunction = floatFormatter.FormatFunction },
                    ref result);
                ValidatePatternForEditorMode(DataTypeFormatEditorMode.Double, DoublePattern,
                    new NumericPatternValidator { FormatFunction = doubleFormatter.FormatFunction },
                    ref result);
                ValidatePatternForEditorMode(DataTypeFormatEditorMode.BigDecimal, BigDecimalPattern,
                    new NumericPatternValidator { FormatFunction = bigDecimalFormatter.FormatFunction },
                    ref result);
                ValidatePatternForEditorMode(DataTypeFormatEditorMode.Wholes, WholesPattern,
                    new NumericPatternValidator { FormatFunction = wholesFormatter.FormatFunction },
                    ref result);
                ValidatePatternForEditorMode(DataTypeFormatEditorMode.Decimals, DecimalsPattern,
                    new NumericPatternValidator { FormatFunction = decimalsFormatter.FormatFunction },
                    ref result);
                return result;
            }
        }

        /// <summary>
        /// Runs the validator only while the result is still valid and the row's flag is set;
        /// HasFlag means combined modes are validated here, unlike in Pattern. The validator's
        /// result replaces the previous one, and it receives SelectedLocale, which may be null.
        /// </summary>
        private void ValidatePatternForEditorMode(DataTypeFormatEditorMode mode, string pattern,
            IPatternValidator validator, ref IValidationResult result)
        {
            if (result.Valid && editorMode.HasFlag(mode))
            {
                    result = validator.Validate(SelectedLocale, pattern);
            }
        }

        #endregion

        #region Init

        /// <summary>
        /// Gives captions to seven rows; the BigDecimal, Wholes and Decimals rows keep the text
        /// applied from resources. In single-flag modes OverrideLabelText replaces all of them.
        /// </summary>
        private void InitLabels()
        {
            labelDatePattern.Text = "Date:";
            labelTimePattern.Text = "Time:";
            labelDateTimePattern.Text = "DateTime:";
            labelIntPattern.Text = "Integer:";
            labelLongPattern.Text = "Long";
            labelFloatPattern.Text = "Float:";
            labelDoublePattern.Text = "Double:";
        }

        /// <summary>
        /// All formatters share the one locale combo box and the one error provider, but each gets
        /// its own pattern box, example label and validator instance. Date and time rows use
        /// DateTimePatternValidator; numeric rows use NumericPatternValidator.
        /// </summary>
        private void InitAsyncDateTimeFormatters()
        {
            dateFormatter = new AsyncDataTypeFormatter(
                comboBoxDatePatterns,
                comboBoxLocales,
                labelDatePatternEx,
                errorProvider,
                new DateTimePatternValidator());
            timeFormatter = new AsyncDataTypeFormatter(
                comboBoxTimePatterns,
                comboBoxLocales,
                labelTimePatternEx,
                errorProvider,
                new DateTimePatternValidator());
            dateTimeFormatter = new AsyncDataTypeFormatter(
                comboBoxDateTimePatterns,
                comboBoxLocales,
                labelDateTimePatternEx,
                errorProvider,
                new DateTimePatternValidator());
            intFormatter = new AsyncDataTypeFormatter(
                comboBoxIntPatterns,
                comboBoxLocales,
                labelIntPatternEx,
                errorProvider,
                new NumericPatternValidator());
            longFormatter = new AsyncDataTypeFormatter(
                comboBoxLongPatterns,
                comboBoxLocales,
                labelLongPatternEx,
                errorProvider,
                new NumericPatternValidator());
            floatFormatter = new AsyncDataTypeFormatter(
                comboBoxFloatPatterns,
                comboBoxLocales,
                labelFloatPatternEx,
                errorProvider,
                new NumericPatternValidator());
            doubleFormatter = new AsyncDataTypeFormatter(
                comboBoxDoublePatterns,
                comboBoxLocales,
                labelDoublePatternEx,
                errorProvider,
                new NumericPatternValidator());
            bigDecimalFormatter = new AsyncDataTypeFormatter(
                comboBoxBigDecimalPatterns,
                comboBoxLocales,
                labelBigDecimalPatternEx,
                errorProvider,
                new NumericPatternValidator());
            wholesFormatter = new AsyncDataTypeFormatter(
                comboBoxWholesPatterns,
                comboBoxLocales,
                labelWholesPatternEx,
                errorProvider,
                new NumericPatternValidator());
            decimalsFormatter = new AsyncDataTypeFormatter(
                comboBoxDecimalsPatterns,
                comboBoxLocales,
                labelDecimalsPatternEx,
                errorProvider,
                new NumericPatternValidator());
        }

        /// <summary>
        /// The Tag links each pattern box to its formatter for ComboBoxPatternsTextChanged and
        /// ClearSelection; it must run after the formatters exist.
        /// </summary>
        private void TagComboBoxes()
        {
            comboBoxDatePatterns.Tag = dateFormatter;
            comboBoxTimePatterns.Tag = timeFormatter;
            comboBoxDateTimePatterns.Tag = dateTimeFormatter;

            comboBoxIntPatterns.Tag = intFormatter;
            comboBoxLongPatterns.Tag = longFormatter;
            comboBoxFloatPatterns.Tag = floatFormatter;
            comboBoxDoublePatterns.Tag = doubleFormatter;

            comboBoxBigDecimalPatterns.Tag = bigDecimalFormatter;
            comboBoxWholesPatterns.Tag = wholesFormatter;
            comboBoxDecimalsPatterns.Tag = decimalsFormatter;
        }

        /// <summary>
        /// Each row is four controls: caption, pattern box, example caption, and the example label
        /// handed to the row's formatter. All four share one visibility.
        /// </summary>
        private void DateTimeEditorVisible(bool visible)
        {
            SetVisible(visible,
                labelDateTimePattern,
                comboBoxDateTimePatterns,
                labelDateTimeExample,
                labelDateTimePatternEx);
        }

        private void TimeEditorVisible(bool visible)
        {
            SetVisible(visible,
                labelTimePattern,
                comboBoxTimePatterns,
                labelTimeExample,
                labelTimePatternEx);
        }

        private void DateEditorVisible(bool visible)
        {
            SetVisible(visible,
                labelDatePattern,
                comboBoxDatePatterns,
                labelDateExample,
                labelDatePatternEx);
        }

        private void IntEditorVisible(bool visible)
        {
            SetVisible(visible,
                labelIntPattern,
                comboBoxIntPatterns,
                labelIntExample,
                labelIntPatternEx);
        }

        private void LongEditorVisible(bool visible)
        {
            SetVisible(visible,
                labelLongPattern,
                comboBoxLongPatterns,
                labelLongExample,
                labelLongPatternEx);
        }

        private void FloatEditorVisible(bool visible)
        {
            SetVisible(visible,
                labelFloatPattern,
                comboBoxFloatPatterns,
                labelFloatExample,
                labelFloatPatternEx);
        }

        private void DoubleEditorVisible(bool visible)
        {
            SetVisible(visible,
                labelDoublePattern,
                comboBoxDoublePatterns,
                labelDoubleExample,
                labelDoublePatternEx);
        }

        private void BigDecimalEditorVisible(bool visible)
        {
            SetVisible(visible,
                labelBigDecimalPattern,
                comboBoxBigDecimalPatterns,
                labelBigDecimalExample,
                labelBigDecimalPatternEx);
        }

        private void WholesEditorVisible(bool visible)
        {
            SetVisible(visible,
                labelWholesPattern,
                comboBoxWholesPatterns,
                labelWholesExample,
                labelWholesPatternEx);
        }

        private void DecimalsEditorVisible(bool visible)
        {
            SetVisible(visible,
                labelDecimalsPattern,
                comboBoxDecimalsPatterns,
                labelDecimalsExample,
                labelDecimalsPatternEx);
        }

        /// <summary>
        /// Applies one visibility value to every control passed; an empty list does nothing.
        /// </summary>
        private void SetVisible(bool visible, params System.Windows.Forms.Control[] controls)
        {
            foreach (System.Windows.Forms.Control control in controls)
            {
                control.Visible = visible;
            }
        }

        #endregion

        #region Listeners

        /// <summary>
        /// Passes the editor itself as sender, not the control that changed.
        /// </summary>
        private void OnContentChanged(object sender, EventArgs e)
        {
            ContentChanged?.Invoke(this, e);
        }

        /// <summary>
        /// A selection that is not a LocaleDescriptor, such as a cleared one, leaves the pattern
        /// lists as they were and only raises ContentChanged.
        /// </summary>
        private void ComboBoxLocalesSelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(comboBoxLocales.SelectedItem is LocaleDescriptor descriptor))
            {
                OnContentChanged(sender, e);
                return;
            }
            // Distinct drops repeated patterns, and all seven numeric rows get the same numeric
            // list. Each InitDataSource call sets the box's Text, which can raise TextChanged and
            // so run that row's formatter before ContentChanged fires here.
            InitDataSource(comboBoxDatePatterns, descriptor.DatePatterns.Distinct().ToArray());
            InitDataSource(comboBoxTimePatterns, descriptor.TimePatterns.Distinct().ToArray());
            InitDataSource(comboBoxDateTimePatterns, descriptor.DateTimePatterns.Distinct().ToArray());
            InitDataSource(comboBoxIntPatterns, descriptor.NumericPatterns.Distinct().ToArray());
            InitDataSource(comboBoxLongPatterns, descriptor.NumericPatterns.Distinct().ToArray());
            InitDataSource(comboBoxFloatPatterns, descriptor.NumericPatterns.Distinct().ToArray());
            InitDataSource(comboBoxDoublePatterns, descriptor.NumericPatterns.Distinct().ToArray());
            InitDataSource(comboBoxBigDecimalPatterns, descriptor.NumericPatterns.Distinct().ToArray());
            InitDataSource(comboBoxWholesPatterns, descriptor.NumericPatterns.Distinct().ToArray());
            InitDataSource(comboBoxDecimalsPatterns, descriptor.NumericPatterns.Distinct().ToArray());
            OnContentChanged(sender, e);
        }

        /// <summary>
        /// The first pattern becomes the text, so a locale change selects a concrete pattern; a
        /// null or empty list leaves the box empty.
        /// </summary>
        private void InitDataSource(ComboEditor editor, string[] data)
        {
            editor.DataSource = data;
            editor.Text = (data != null && data.Length != 0) ? data[0] : string.Empty;
        }

        /// <summary>
        /// Shared handler for all ten pattern boxes: refreshes that row's example through its
        /// formatter, then notifies listeners.
        /// </summary>
        private void ComboBoxPatternsTextChanged(object sender, EventArgs e)
        {
            GetFormatterFromTag(sender).Run();
            OnContentChanged(sender, e);
        }

        /// <summary>
        /// Falls back to a NoOpFormatter when the sender is not a control or its Tag holds no
        /// formatter, so callers never get null.
        /// </summary>
        private AsyncDataTypeFormatter GetFormatterFromTag(object sender)
        {
            if (sender is System.Windows.Forms.Control control && control.Tag is AsyncDataTypeFormatter formatter)
            {
                return formatter;
            }

            return new NoOpFormatter();
        }

        /// <summary>
        /// Clears the list selection first so the assigned text stands on its own, then calls the
        /// handler directly so the formatter runs even when setting Text raises no TextChanged, for
        /// example when the text is unchanged. If it does raise one, the handler runs twice.
        /// </summary>
        private void SetComboBoxText(ComboEditor editor, string value)
        {
            ClearSelection(editor);
            editor.Text = value;
            ComboBoxPatternsTextChanged(editor, EventArgs.Empty);
        }

        /// <summary>
        /// Pauses only this row's formatter while the index is reset to -1, so the reset starts no
        /// formatting run. The earlier state is restored rather than forced off: if
        /// FormattersPaused set true, it stays true afterwards.
        /// </summary>
        private void ClearSelection(ComboEditor editor)
        {
            AsyncDataTypeFormatter formatter = GetFormatterFromTag(editor);
            bool paused = formatter.Paused;
            formatter.Paused = true;
            editor.SelectedIndex = -1;
            formatter.Paused = paused;
        }

        /// <summary>
        /// Applies only in a single-flag mode, where one row is visible; there every caption,
        /// hidden rows included, becomes Resources.Format. In None or combined modes the per-type
        /// captions stay.
        /// </summary>
        private void OverrideLabelText()
        {
            if (editorMode == DataTypeFormatEditorMode.Date ||
                editorMode == DataTypeFormatEditorMode.Time ||
                editorMode == DataTypeFormatEditorMode.DateTime ||
                editorMode == DataTypeFormatEditorMode.Int ||
                editorMode == DataTypeFormatEditorMode.Long ||
                editorMode == DataTypeFormatEditorMode.Float ||
                editorMode == DataTypeFormatEditorMode.Double ||
                editorMode == DataTypeFormatEditorMode.BigDecimal ||
                editorMode == DataTypeFormatEditorMode.Wholes ||
                editorMode == DataTypeFormatEditorMode.Decimals)
            {
                labelDatePattern.Text = labelTimePattern.Text = labelDateTimePattern.Text = 
                    labelIntPattern.Text = labelLongPattern.Text = labelFloatPattern.Text = 
                    labelDoublePattern.Text = labelWholesPattern.Text = labelDecimalsPattern.Text = 
                    labelBigDecimalPattern.Text = Resources.Format;
            }
        }

        #endregion
    }
}
