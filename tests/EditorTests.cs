/*
 * Exercises the editor controls through their public members. Every interface they depend on is a
 * Fake proxy: fields, the editor dialog, sort configuration, locale service and conversion
 * options. Each proxy's handler returns canned values keyed by method name, and some handlers also
 * record the arguments they receive so the test can assert on them. Controls are located by their
 * designer names through Dialogs.Find. Validation messages are read from each control's private
 * errorProvider field by reflection. The format-editor test installs a Windows Forms
 * synchronization context and pumps messages until the displayed examples update, then restores
 * the previous context.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Controls;
using Elvizo.IXNEDEX.Controls.ExpressionEditor;
using Elvizo.IXNEDEX.Controls.SortOptions;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.Sort;
using Elvizo.IXNEDEX.SAL.DataTypes.Formatters;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Elvizo.IXNEDEX.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// Minimal IExpressionOperator whose ToString returns Label; the tests pick an operator by
        /// setting the operator combo's Text to one of these labels, for example differs from.
        /// </summary>
        class Operator : IExpressionOperator
        {
            public string Key { get; set; }
            public string Label { get; set; }
            public bool HasValue { get; set; }
            public List<string> ValueTypes { get; set; }
            public bool NumericStringsOnly { get; set; }
            public string Script { get; set; }
            public string DisplayString { get; set; }
            public string Method { get; set; }
            public System.Drawing.Image Image { get; set; }
            public string FieldScript { get; set; }
            public string FieldMethod { get; set; }
            public override string ToString() { return Label; }
        }

        /// <summary>
        /// Plain IExpression used both to feed LoadData and to compare against what SaveData
        /// returns.
        /// </summary>
        class Condition : IExpression
        {
            public string ExpressionField { get; set; }
            public string ExpressionOperator { get; set; }
            public string ExpressionValue { get; set; }
        }

        /// <summary>
        /// Fakes an IField whose Name and Type getters return the given strings; any other member
        /// answers null, or the default value when its return type is a value type.
        /// </summary>
        static IField Field(string name, string type)
        {
            return Fake.Of<IField>((m, a) => m.Name == "get_Name" ? name : m.Name == "get_Type" ? type : null);
        }

        /// <summary>
        /// Reads the owner's private instance field errorProvider by reflection and returns the
        /// error text set on the single descendant control with the given name;
        /// ErrorProvider.GetError gives an empty string when no error is set.
        /// </summary>
        static string Error(Control owner, string name)
        {
            var provider = (ErrorProvider)owner.GetType().GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
            return provider.GetError(Dialogs.Find(owner, name));
        }

        /// <summary>
        /// Round-trips an equals condition for every field type, then checks value editors across
        /// field and operator switches, very long decimals, and the validation messages for bad or
        /// missing values.
        /// </summary>
        [Fact]
        public void ConditionsAreBuiltForEachFieldTypeAndBadValuesAreFlagged()
        {
            // Parallel arrays: values[i] is a well-formed literal for types[i], so each pair
            // loaded with eq must validate and save back unchanged.
            string[] types = { "string", "boolean", "integer", "long", "float", "double", "bigdecimal", "date", "time", "datetime" };
            string[] values = { "abc", "True", "42", "9000000000", "1.5", "2.25", "12.345", "2024-03-05", "13:45:10", "2024-03-05T13:45:10" };
            // Keys are what ExpressionOperator refers to in LoadData. All four operators accept
            // all ten types, is empty takes no value, and gt is the only one restricted to numeric
            // strings.
            var operators = new Dictionary<string, IExpressionOperator>
            {
                { "eq", new Operator { Key = "eq", Label = "equals", HasValue = true, ValueTypes = types.ToList() } },
                { "empty", new Operator { Key = "empty", Label = "is empty", HasValue = false, ValueTypes = types.ToList() } },
                { "ne", new Operator { Key = "ne", Label = "differs from", HasValue = true, ValueTypes = types.ToList() } },
                { "gt", new Operator { Key = "gt", Label = "greater than", HasValue = true, NumericStringsOnly = true, ValueTypes = types.ToList() } }
            };
            // Collects every value passed for the Finish button, so enabled.Last() is the most
            // recent state the control pushed to the dialog.
            var enabled = new List<bool>();
            var control = new ExpressionControl();
            control.Initialize(operators, new InternalDataTypeFormatter());
            // Only EnableButton calls for EditorButtons.Finish are recorded; every other dialog
            // call gets null back.
            control.CommonEditorDialog = Fake.Of<ICommonEditorDialog>((m, a) =>
            {
                if (m.Name == "EnableButton" && (EditorButtons)a[0] == EditorButtons.Finish) enabled.Add((bool)a[1]);
                return null;
            });
            // Built in reverse type order, so this list starts with F_datetime. The assertion
            // after the assignment expects the same list instance to be reordered, with
            // F_bigdecimal first, as it is alphabetically.
            var fields = types.Reverse().Select(t => Field("F_" + t, t)).ToList();
            control.SupportedFields = fields;
            Assert.Equal("F_bigdecimal", fields[0].Name);

            // For each type: load, require validity, then SaveData must return field, operator and
            // value exactly as loaded.
            for (int i = 0; i < types.Length; i++)
            {
                control.LoadData(new Condition { ExpressionField = "F_" + types[i], ExpressionOperator = "eq", ExpressionValue = values[i] });
                Assert.True(control.IsValid, types[i]);
                IExpression saved = control.SaveData();
                Assert.Equal(new[] { "F_" + types[i], "eq", values[i] }, new[] { saved.ExpressionField, saved.ExpressionOperator, saved.ExpressionValue });
            }

            // A string condition followed by a boolean one with the same value switches the value
            // editor. For the boolean field the saved value follows booleanComboBox, and changing
            // to another value-taking operator keeps it.
            control.LoadData(new Condition { ExpressionField = "F_string", ExpressionOperator = "eq", ExpressionValue = "True" });
            control.LoadData(new Condition { ExpressionField = "F_boolean", ExpressionOperator = "eq", ExpressionValue = "True" });
            Dialogs.Find(control, "booleanComboBox").Text = "False";
            ((ComboEditor)Dialogs.Find(control, "operatorComboEditor")).Text = "differs from";
            Assert.Equal("False", control.SaveData().ExpressionValue);
            // Twenty integer digits plus three decimals exceed both long and double precision, yet
            // under gt on a bigdecimal field the value must save digit for digit.
            control.LoadData(new Condition { ExpressionField = "F_bigdecimal", ExpressionOperator = "gt", ExpressionValue = "12345678901234567890.123" });
            Assert.Equal("12345678901234567890.123", control.SaveData().ExpressionValue);

            // Typing 4x2 into valueTextBox makes the control invalid at once, pushes false for
            // Finish, and sets the integer message. Switching to is empty, which takes no value,
            // restores validity and saves an empty value.
            control.LoadData(new Condition { ExpressionField = "F_integer", ExpressionOperator = "eq", ExpressionValue = "42" });
            Dialogs.Find(control, "valueTextBox").Text = "4x2";
            Assert.False(control.IsValid);
            Assert.False(enabled.Last());
            Assert.Equal("The value must be a valid integer", Error(control, "valueTextBox"));
            ((ComboEditor)Dialogs.Find(control, "operatorComboEditor")).Text = "is empty";
            Assert.True(control.IsValid);
            Assert.Equal("empty", control.SaveData().ExpressionOperator);
            Assert.Equal("", control.Expression.ExpressionValue);

            // Clearing the date editor leaves no value, which is invalid and puts the date message
            // on dateEditor.
            control.LoadData(new Condition { ExpressionField = "F_date", ExpressionOperator = "eq", ExpressionValue = "2024-03-05" });
            ((DateEditor)Dialogs.Find(control, "dateEditor")).Value = null;
            Assert.False(control.IsValid);
            Assert.Equal("The value must be a valid date", Error(control, "dateEditor"));

            // A new valid date restores validity. An all-empty condition then selects no field, so
            // the control is invalid and saves an empty value.
            control.LoadData(new Condition { ExpressionField = "F_date", ExpressionOperator = "eq", ExpressionValue = "2023-11-30" });
            Assert.True(control.IsValid);
            control.LoadData(new Condition { ExpressionField = "", ExpressionOperator = "", ExpressionValue = "" });
            Assert.False(control.IsValid);
            Assert.Null(((ComboEditor)Dialogs.Find(control, "fieldComboBox")).Value);
            Assert.Equal("", control.SaveData().ExpressionValue);
        }

        [Fact]
        public void SortOptionsAreSavedOnlyWhenOverridden()
        {
            // GetSortConfiguration answers with defaults of 1000 records, 50 for temp file usage,
            // and compression on. Every other call answers with bounds of 10 to 5000 internal and
            // 1 to 100 external.
            var service = Fake.Of<ISortConfigurationService>((m, a) => m.Name == "GetSortConfiguration"
                ? (object)new SortOptionsDescriptor { InMemoryRecordLimit = 1000, MaxTempFileUsage = 50, EnableCompression = true }
                : new SortConfigurationBounds { InternalBounds = new SortCacheBounds { Min = 10, Max = 5000 }, ExternalBounds = new SortCacheBounds { Min = 1, Max = 100 } });
            var control = new SortOptionsOverrideControl();
            // The context's GetInterface hands the control this service, since it is the only one
            // given.
            control.Initialize(Fake.Context(service));
            // Flattens SaveData to a boxed array so whole-descriptor comparisons are single
            // assertions.
            Func<object[]> saved = () => { var d = control.SaveData(); return new object[] { d.InMemoryRecordLimit, d.MaxTempFileUsage, d.EnableCompression }; };

            // Loading null means no override: the options panel is disabled and SaveData returns
            // null; turning Override on saves the service defaults.
            control.LoadData(null);
            Assert.False(Dialogs.Find(control, "sortOptionsControl1").Enabled);
            Assert.Null(control.SaveData());
            control.Override = true;
            Assert.Equal(new object[] { 1000, 50, true }, saved());

            // A loaded descriptor turns Override on without marking the control dirty.
            // InMemoryRecordLimit 99999 comes back as 5000, the internal maximum; 20 lies inside 1
            // to 100 and stays; compression left false is kept rather than taken from the
            // defaults.
            control.LoadData(new SortOptionsDescriptor { InMemoryRecordLimit = 99999, MaxTempFileUsage = 20 });
            Assert.True(control.Override);
            Assert.False(control.IsDirty);
            Assert.Equal(new object[] { 5000, 20, false }, saved());

            // Ticking compression must raise ContentChanged with the control itself as sender,
            // mark it dirty, and change only the compression flag in the saved data.
            object sender = null;
            control.ContentChanged += (s, e) => sender = s;
            ((System.Windows.Forms.CheckBox)Dialogs.Find(control, "enableCompressionCheckBox")).Checked = true;
            Assert.True(control.IsDirty);
            Assert.Same(control, sender);
            Assert.Equal(new object[] { 5000, 20, true }, saved());
        }

        /// <summary>
        /// Fixed instant that the fake locale service formats for every date, time and date-time
        /// request, so the displayed examples are predictable.
        /// </summary>
        static readonly DateTime Sample = new DateTime(2024, 3, 5, 13, 45, 10);

        /// <summary>
        /// Two locales: en-US with several patterns per kind and de-DE with one each;
        /// LocaleDescriptors returns this array.
        /// </summary>
        static ILocaleService LocaleService()
        {
            var descriptors = new[]
            {
                new LocaleDescriptor { Language = "en", Country = "US", Variant = "", Name = "English (United States)", DatePatterns = new[] { "MM/dd/yyyy", "yyyy-MM-dd" }, TimePatterns = new[] { "HH:mm:ss" }, DateTimePatterns = new[] { "yyyy-MM-dd HH:mm:ss" }, NumericPatterns = new[] { "#,##0.00", "0" } },
                new LocaleDescriptor { Language = "de", Country = "DE", Variant = "", Name = "Deutsch (Deutschland)", DatePatterns = new[] { "dd.MM.yyyy" }, TimePatterns = new[] { "HH:mm" }, DateTimePatterns = new[] { "dd.MM.yyyy HH:mm" }, NumericPatterns = new[] { "#,##0.00" } }
            };
            return Fake.Of<ILocaleService>((m, a) =>
            {
                if (m.Name == "get_LocaleDescriptors") return descriptors;
                // Every other member is treated as a format call taking a Locale and a pattern;
                // different arguments would fail the casts, and Fake rethrows that exception to
                // the caller.
                CultureInfo culture = ((Locale)a[0]).ToCultureInfo();
                string pattern = (string)a[1];
                // FormatLong formats 1234567 and FormatDouble formats 1234.5; any other name
                // formats Sample, each with the locale's culture.
                return m.Name == "FormatLong" ? 1234567L.ToString(pattern, culture)
                    : m.Name == "FormatDouble" ? 1234.5.ToString(pattern, culture) : Sample.ToString(pattern, culture);
            });
        }

        /// <summary>
        /// Fakes a conversion-options interface. The locale string goes to new Locale and the date
        /// pattern is the argument. Time, date-time, wholes and decimals patterns are fixed, and
        /// other getters return null.
        /// </summary>
        static T Options<T>(string locale, string datePattern)
        {
            return Fake.Of<T>((m, a) => m.Name == "get_Locale" ? (object)new Locale(locale) : m.Name == "get_DatePattern" ? datePattern
                : m.Name == "get_TimePattern" ? "HH:mm:ss" : m.Name == "get_DateTimePattern" ? "yyyy-MM-dd HH:mm:ss"
                : m.Name == "get_WholesPattern" ? "0" : m.Name == "get_DecimalsPattern" ? "#,##0.00" : null);
        }

        /// <summary>
        /// Pumps the message loop in 10 ms steps for up to 10 seconds, then asserts the condition
        /// once more, so a condition that never holds fails the test after the deadline.
        /// </summary>
        static void WaitFor(Func<bool> condition)
        {
            DateTime deadline = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < deadline)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        [Fact]
        public void FormatEditorShowsExamplesValidatesPatternsAndKeepsDefaults()
        {
            // Installs a Windows Forms context so that anything posted to this thread's context
            // runs during Application.DoEvents in WaitFor; the previous context is restored in
            // finally.
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                var system = Options<ISystemTypeConversionOptions>("en|US|", "yyyy-MM-dd");
                var editor = new DataTypeFormatEditor();
                editor.Initialize(Fake.Context(LocaleService(), system));
                editor.EditMode = DataTypeFormatEditorMode.Date;
                // The example label first shows Sample in the system date pattern, then follows
                // each new Pattern.
                Control example = Dialogs.Find(editor, "labelDatePatternEx");
                WaitFor(() => example.Text == "2024-03-05");
                editor.Pattern = "dd MMM yyyy";
                WaitFor(() => example.Text == "05 Mar 2024");
                Assert.True(editor.ValidationResult.Valid);

                // An unmatched quote makes the pattern invalid. ValidationResult reports it at
                // once, while the cleared example and the error on comboBoxDatePatterns are waited
                // for.
                editor.Pattern = "yyyy-'MM";
                IValidationResult result = editor.ValidationResult;
                Assert.False(result.Valid);
                Assert.StartsWith("Invalid date/time pattern: ", result.Messages[0]);
                WaitFor(() => example.Text == "" && Error(editor, "comboBoxDatePatterns") == result.Messages[0]);
                editor.Pattern = "";
                Assert.Equal("No Pattern", editor.ValidationResult.Messages[0]);

                // Records the controls passed to the aligner so the test can check what registered
                // for horizontal alignment.
                var aligned = new List<Control>();
                var aligner = Fake.Of<IHorizontalAlignAdjustment>((m, a) => { aligned.AddRange((IEnumerable<Control>)a[0]); return null; });
                var dataflow = Options<IDataflowTypeConversionOptions>("de|DE|", "dd.MM.yyyy");
                var overrideEditor = new DataTypeFormatEditorOverride();
                // With dataflow options in the context, the override editor takes its defaults
                // from them rather than from the system options, and passes only itself to the
                // aligner.
                overrideEditor.Initialize(Fake.Context(LocaleService(), system, dataflow, aligner));
                Assert.Same(overrideEditor, aligned.Single());
                Assert.True(overrideEditor.UseDefaults);
                Assert.Null(overrideEditor.SelectedLocale);
                Assert.Equal("de", overrideEditor.DefaultLocale.Language);
                Assert.Equal("dd.MM.yyyy", overrideEditor.DatePattern);
                // While UseDefaults is on, setting DatePattern has no visible effect. Once off,
                // the set value holds; turning it back on shows the default again.
                overrideEditor.DatePattern = "yyyy";
                Assert.Equal("dd.MM.yyyy", overrideEditor.DatePattern);
                overrideEditor.UseDefaults = false;
                overrideEditor.DatePattern = "yyyy";
                Assert.Equal("yyyy", overrideEditor.DatePattern);
                overrideEditor.UseDefaults = true;
                Assert.Equal("dd.MM.yyyy", overrideEditor.DatePattern);

                // Without dataflow options, the defaults come from the system options instead.
                var systemDefaults = new DataTypeFormatEditorOverride();
                systemDefaults.Initialize(Fake.Context(LocaleService(), system, aligner));
                Assert.Equal("en", systemDefaults.DefaultLocale.Language);
                Assert.Equal("yyyy-MM-dd", systemDefaults.DefaultDatePattern);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        [Fact]
        public void DateTimeAndBigDecimalEditorsUseTheDisplayFormats()
        {
            // The editors' format strings follow the current culture's short date and long time
            // patterns, while their typed values, passed to InternalDataTypeFormatter, come out as
            // year-month-day and hours:minutes:seconds.
            DateTimeFormatInfo info = CultureInfo.CurrentCulture.DateTimeFormat;
            var formatter = new InternalDataTypeFormatter();
            var date = new DateEditor();
            Assert.Equal(info.ShortDatePattern, date.FormatString);
            date.Date = new Date(2024, 3, 5);
            Assert.Equal("2024-03-05", date.Date.Value.ToString(formatter));
            date.Date = null;
            Assert.Null(date.Value);
            var time = new TimeEditor();
            Assert.Equal(info.LongTimePattern, time.FormatString);
            time.Time = new Time(13, 45, 10);
            Assert.Equal("13:45:10", time.Time.Value.ToString(formatter));
            var dateTime = new DateTimeEditor();
            Assert.Equal(info.ShortDatePattern + " " + info.LongTimePattern, dateTime.FormatString);
            dateTime.DateTime = null;
            Assert.Null(dateTime.DateTime);
            Assert.Equal('*', new PasswordEditor().PasswordChar);

            // A one-row BigDecimal column shown in a grid; once configured, the cell text must
            // equal 1234.5 formatted by the current culture.
            var table = new DataTable();
            table.Columns.Add("Amount", typeof(BigDecimal));
            table.Rows.Add(BigDecimal.Parse("1234.5"));
            var grid = new UltraGrid { DataSource = table };
            UltraGridColumn column = grid.DisplayLayout.Bands[0].Columns["Amount"];
            new BigDecimalEditorFactory().Configure(column, true);
            Assert.Equal(1234.5.ToString(CultureInfo.CurrentCulture), grid.Rows[0].Cells["Amount"].Text);
            // The editor's data filter parses display text into BigDecimal. Text that does not
            // parse becomes a default BigDecimal, compared through ToString.
            var filter = ((EmbeddableEditorBase)column.Editor).DataFilter;
            Assert.Equal(BigDecimal.Parse("7.25"), filter.Convert(new EditorDataFilterConvertArgs(ConversionDirection.DisplayToEditor, "7.25")));
            Assert.Equal(new BigDecimal().ToString(), filter.Convert(new EditorDataFilterConvertArgs(ConversionDirection.DisplayToEditor, "abc")).ToString());

            // Under de-DE the comma is the decimal separator, so editing the cell to 987,65 must
            // store 987.65 in the table row. The culture is restored in finally before the check.
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (var form = new Form())
                {
                    form.Controls.Add(grid);
                    form.Show();
                    grid.CurrentCell = grid[0, 0];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = "987,65";
                    grid.EndEdit();
                }
            }
            finally { CultureInfo.CurrentCulture = culture; }
            Assert.Equal(BigDecimal.Parse("987.65", CultureInfo.InvariantCulture), table.Rows[0]["Amount"]);
        }
    }
}
