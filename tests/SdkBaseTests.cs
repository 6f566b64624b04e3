/*
 * Tests the plug-in SDK base types: BigDecimal, Date and Time parsing and formatting, field and
 * schema equality and cloning, validation result merging, and a round trip of the settings file.
 * Parsing and formatting follow the thread culture, so the value test sets the culture before its
 * assertions. The two nested formatters give fixed output for the values handed to them. The
 * settings test reaches a non-public static method by reflection to learn where the file is
 * written.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Xunit;

namespace Elvizo.IXNEDEX.Tests
{
    public class SdkBaseTests
    {
        class DateFormatter : IFormatter
        {
            public string Format(object o)
            {
                // Any value that is not a Date is cast to Time, so other types throw
                // InvalidCastException.
                if (o is Date) return ((Date)o).ToDateTime().ToString("yyyy-MM-dd");
                return ((Time)o).ToDateTime().ToString("HH:mm:ss");
            }
        }

        [Fact]
        public void ValuesParseAndFormat()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            // The expected "12.34" from 12.345 shows that F2 does not round half up here.
            Assert.Equal("12.34", BigDecimal.Parse("12.345").ToString("F2"));
            Assert.Equal(new BigDecimal(1500, 0), BigDecimal.Parse("1.5E3"));
            Assert.Equal(12.5m, (decimal)BigDecimal.Parse("1.25E1"));
            // Under the invariant culture 12.5.ToString("E") gives "1.250000E+001", so the parser
            // must accept a signed three-digit exponent.
            Assert.Equal(12.5m, (decimal)BigDecimal.Parse(12.5.ToString("E")));
            Assert.Equal(1.5m, (decimal)BigDecimal.Parse(1.5.ToString("E")));
            Assert.Equal("0.123456789012", BigDecimal.Parse("0.1234567890123").ToString("F12"));
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // Under de-DE the comma is the decimal separator, so the explicit InvariantCulture is
            // what keeps "1.25E1" reading as 12.5.
            Assert.Equal(12.5m, (decimal)BigDecimal.Parse("1.25E1", CultureInfo.InvariantCulture));
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Assert.Equal("-0.5", BigDecimal.Parse("-0.5").ToString(CultureInfo.InvariantCulture));
            BigDecimal ignored;
            Assert.False(BigDecimal.TryParse("abc", out ignored));

            Assert.Equal("2024-02-29", Date.Parse("2024-02-29").ToString(new DateFormatter()));
            Assert.Equal("13:45:10", Time.Parse("13:45:10").ToString(new DateFormatter()));
            // A full date-time string is accepted, and only its time part is kept.
            Assert.Equal(new Time(13, 45, 10), Time.Parse("2001-01-01 13:45:10"));
        }

        [Fact]
        public void FieldsCompareByNameAndType()
        {
            var field = new Field("zip", SimpleFieldType.TYPE_STRING);
            var clone = (Field)field.Clone();
            Assert.Equal(field, clone);
            Assert.NotEqual(field, new Field("zip", SimpleFieldType.TYPE_INTEGER));
            Assert.Equal(typeof(BigDecimal), new SimpleFieldType("BigDecimal").Type);
            Assert.Equal(typeof(string), SimpleFieldType.GetPrimitiveTypeFor("unknown"));

            var schema = new SchemaFieldType { Fields = new IField[] { field, new Field("city", "string") } };
            var reordered = new SchemaFieldType { Fields = new IField[] { new Field("city", "string"), clone } };
            // The two schemas list city and zip in opposite order, yet compare equal, so schema
            // equality ignores field order.
            Assert.Equal(schema, reordered);
            var list = new ListFieldType { Item = schema };
            Assert.Equal(list, list.Clone());
            Assert.Equal("12.50", new SimpleFieldType("double").FormatValue("12.5", CultureInfo.InvariantCulture, new FixedFormatter()));
            // "abc" cannot be read as a double, so FormatValue returns the text unchanged instead
            // of calling the formatter.
            Assert.Equal("abc", new SimpleFieldType("double").FormatValue("abc", CultureInfo.InvariantCulture, new FixedFormatter()));
        }

        class FixedFormatter : IFormatter
        {
            public string Format(object o) { return ((double)o).ToString("F2", CultureInfo.InvariantCulture); }
        }

        [Fact]
        public void ValidationCollectsMessages()
        {
            var result = new ValidationResult();
            Assert.True(result.Valid);
            result.Append(new ValidationResult(new[] { "No database selected." }));
            Assert.False(result.Valid);
            // With the second argument true the result stays valid even after a message is added;
            // passing false with null messages throws.
            var forced = new ValidationResult(null, true);
            forced.Messages.Add("note");
            Assert.True(forced.Valid);
            Assert.Throws<ArgumentNullException>(() => new ValidationResult(null, false));
        }

        [Fact]
        public void SettingsRoundTripThroughTheFile()
        {
            // The file lies where the settings' own name points (company and product of the entry assembly).
            string file = ((string)typeof(Settings).GetMethod("SettingFileName", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, null)).Replace('\\', '/');
            // The folder is created first because Save writes into it.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            Settings.SaveSetting("test.name", "value");
            Settings.SaveSetting("test.count", 7);
            Settings.SaveSetting("test.flag", true);
            Settings.SaveSetting("test.bad", "x");
            Settings.Save();
            Assert.Contains("<property name=\"test.count\">7</property>", File.ReadAllText(file));
            Settings.SaveSetting("test.name", "changed");
            Settings.Load();

            // "changed" was set after the last Save, and the test expects it to survive Load.
            Assert.Equal("changed", Settings.LoadSetting("test.name"));
            Assert.Equal(7, Settings.LoadIntSetting("test.count"));
            Assert.True(Settings.LoadBoolSetting("test.flag"));
            // "x" cannot be read as an int, so the default 3 is returned.
            Assert.Equal(3, Settings.LoadIntSetting("test.bad", 3));
            Assert.Equal("d", Settings.LoadSetting("test.missing", "d"));
        }
    }
}
