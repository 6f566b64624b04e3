/*
 * Fills format editors from the plug-in locale service and the type-conversion options. The first
 * Initialize loads the locale list, picks the system locale, wires the date, time, long and double
 * format functions, and copies the system patterns. The override variant first runs that on its
 * inner editor. It then chooses defaults, taken from the dataflow options when they carry a locale
 * and otherwise from the inner editor's current values. Those defaults are pushed back into the
 * inner editor, and the control width is adjusted last.
 */
using System.Collections.Generic;
using System.Linq;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// Extension methods for  <see cref="DataTypeFormatEditor"/>
    /// </summary>
    public static class DataTypeFormatEditorExtensionMethods
    {
        #region [ DataTypeFormatEditor ]

        /// <summary>
        /// Initializes an <see cref="DataTypeFormatEditor"/>
        /// </summary>
        /// <param name="editor">The <see cref="DataTypeFormatEditor"/> to be initialized.</param>
        /// <param name="context">The <see cref="IPlugInContext"/> to be used in the initialization.</param>
        public static void Initialize(this DataTypeFormatEditor editor, IPlugInContext context)
        {
            // Resolves the two services from the context and delegates. No dataflow options are
            // involved here.
            editor.Initialize(context.GetInterface<ILocaleService>(), context.GetInterface<ISystemTypeConversionOptions>());
        }

        /// <summary>
        /// Initializes an <see cref="DataTypeFormatEditor"/>
        /// </summary>
        /// <param name="editor">The <see cref="DataTypeFormatEditor"/> to be initialized.</param>
        /// <param name="localeService">The <see cref="ILocaleService"/> to be used in the initialization.</param>
        /// <param name="systemOptions">The <see cref="ISystemTypeConversionOptions"/> to be used in the initialization.</param>
        public static void Initialize(this DataTypeFormatEditor editor, ILocaleService localeService, ISystemTypeConversionOptions systemOptions)
        {
            Locale systemLocale = systemOptions.Locale;
            LocaleDescriptor[] descriptors = localeService.LocaleDescriptors;
            // The locale list and the selected locale are set while formatters are paused. The
            // format functions and patterns are set after formatters resume.
            editor.FormattersPaused = true;
            editor.LocaleDescriptors = descriptors;
            // A locale is chosen only when country, language and variant all match. For example, a
            // system locale with the same language but a different country matches nothing, and
            // SelectedLocale becomes null. A null descriptor array makes FirstOrDefault throw.
            editor.SelectedLocale = descriptors.FirstOrDefault(d => d.Country == systemLocale.Country && d.Language == systemLocale.Language && d.Variant == systemLocale.Variant);
            editor.FormattersPaused = false;
            editor.DateFormatFunction = localeService.FormatDate;
            editor.TimeFormatFunction = localeService.FormatTime;
            editor.DateTimeFormatFunction = localeService.FormatDateTime;
            editor.LongFormatFunction = localeService.FormatLong;
            editor.DoubleFormatFunction = localeService.FormatDouble;
            editor.DatePattern = systemOptions.DatePattern;
            editor.TimePattern = systemOptions.TimePattern;
            editor.DateTimePattern = systemOptions.DateTimePattern;
            // The int, long and wholes patterns all come from WholesPattern. The float, double,
            // big-decimal and decimals patterns below all come from DecimalsPattern.
            editor.IntPattern = systemOptions.WholesPattern;
            editor.LongPattern = systemOptions.WholesPattern;
            editor.FloatPattern = systemOptions.DecimalsPattern;
            editor.DoublePattern = systemOptions.DecimalsPattern;
            editor.BigDecimalPattern = systemOptions.DecimalsPattern;
            editor.WholesPattern = systemOptions.WholesPattern;
            editor.DecimalsPattern = systemOptions.DecimalsPattern;
        }

        #endregion

        #region [ DataTypeFormatEditorOverride ]

        /// <summary>
        /// Initializes an <see cref="DataTypeFormatEditorOverride"/>
        /// </summary>
        /// <param name="editor">The <see cref="DataTypeFormatEditorOverride"/> to be initialized.</param>
        /// <param name="context">The <see cref="IPlugInContext"/> to be used in the initialization.</param>
        public static void Initialize(this DataTypeFormatEditorOverride editor, IPlugInContext context)
        {
            // All four services come from the context. A missing dataflow service is handled by
            // the null check further down, but the aligner is used without a check.
            editor.Initialize(context.GetInterface<ILocaleService>(), context.GetInterface<ISystemTypeConversionOptions>(), context.GetInterface<IDataflowTypeConversionOptions>(), context.GetInterface<IHorizontalAlignAdjustment>());
        }

        /// <summary>
        /// Initializes an <see cref="DataTypeFormatEditorOverride"/>
        /// </summary>
        /// <param name="editor">The <see cref="DataTypeFormatEditorOverride"/> to be initialized.</param>
        /// <param name="localeService">The <see cref="ILocaleService"/> to be used in the initialization.</param>
        /// <param name="systemOptions">The <see cref="ISystemTypeConversionOptions"/> to be used in the initialization.</param>
        /// <param name="dataflowTypeConversionOptions">The <see cref="IDataflowTypeConversionOptions"/> to be used in the initialization.</param>
        /// <param name="aligner">The class <see cref="IHorizontalAlignAdjustment"/> to be used in the initialization.</param>
        public static void Initialize(this DataTypeFormatEditorOverride editor, ILocaleService localeService, ISystemTypeConversionOptions systemOptions, IDataflowTypeConversionOptions dataflowTypeConversionOptions, IHorizontalAlignAdjustment aligner)
        {
            // The inner editor is first filled from the system options. The fallback branch below
            // depends on this, because it reads those values back.
            editor.DataTypeFormatEditor.Initialize(localeService, systemOptions);
            // Dataflow options win only when they exist and have a locale. Options without a
            // locale fall through to the system values, as a null service does.
            if (dataflowTypeConversionOptions != null && dataflowTypeConversionOptions.Locale != null)
            {
                editor.DefaultLocale = dataflowTypeConversionOptions.Locale;
                editor.DefaultDatePattern = dataflowTypeConversionOptions.DatePattern;
                editor.DefaultTimePattern = dataflowTypeConversionOptions.TimePattern;
                editor.DefaultDateTimePattern = dataflowTypeConversionOptions.DateTimePattern;
                editor.DefaultIntPattern = dataflowTypeConversionOptions.WholesPattern;
                editor.DefaultLongPattern = dataflowTypeConversionOptions.WholesPattern;
                editor.DefaultFloatPattern = dataflowTypeConversionOptions.DecimalsPattern;
                editor.DefaultDoublePattern = dataflowTypeConversionOptions.DecimalsPattern;
                editor.DefaultBigDecimalPattern = dataflowTypeConversionOptions.DecimalsPattern;
                editor.DefaultWholesPattern = dataflowTypeConversionOptions.WholesPattern;
                editor.DefaultDecimalsPattern = dataflowTypeConversionOptions.DecimalsPattern;
            }
            else
            {
                // The defaults are copied from the values the inner editor has just received. On
                // this path the write-back below reassigns the same values.
                editor.DefaultLocale = editor.DataTypeFormatEditor.SelectedLocale;
                editor.DefaultDatePattern = editor.DataTypeFormatEditor.DatePattern;
                editor.DefaultTimePattern = editor.DataTypeFormatEditor.TimePattern;
                editor.DefaultDateTimePattern = editor.DataTypeFormatEditor.DateTimePattern;
                editor.DefaultIntPattern = editor.DataTypeFormatEditor.IntPattern;
                editor.DefaultLongPattern = editor.DataTypeFormatEditor.LongPattern;
                editor.DefaultFloatPattern = editor.DataTypeFormatEditor.FloatPattern;
                editor.DefaultDoublePattern = editor.DataTypeFormatEditor.DoublePattern;
                editor.DefaultBigDecimalPattern = editor.DataTypeFormatEditor.BigDecimalPattern;
                editor.DefaultWholesPattern = editor.DataTypeFormatEditor.WholesPattern;
                editor.DefaultDecimalsPattern = editor.DataTypeFormatEditor.DecimalsPattern;

            }
            // Writes the chosen defaults into the inner editor. With dataflow options present,
            // this replaces the system locale and patterns set in the first step.
            editor.DataTypeFormatEditor.SelectedLocale = editor.DefaultLocale;
            editor.DataTypeFormatEditor.DatePattern = editor.DefaultDatePattern;
            editor.DataTypeFormatEditor.TimePattern = editor.DefaultTimePattern;
            editor.DataTypeFormatEditor.DateTimePattern = editor.DefaultDateTimePattern;
            editor.DataTypeFormatEditor.IntPattern = editor.DefaultIntPattern;
            editor.DataTypeFormatEditor.LongPattern = editor.DefaultLongPattern;
            editor.DataTypeFormatEditor.FloatPattern = editor.DefaultFloatPattern;
            editor.DataTypeFormatEditor.DoublePattern = editor.DefaultDoublePattern;
            editor.DataTypeFormatEditor.BigDecimalPattern = editor.DefaultBigDecimalPattern;
            editor.DataTypeFormatEditor.WholesPattern = editor.DefaultWholesPattern;
            editor.DataTypeFormatEditor.DecimalsPattern = editor.DefaultDecimalsPattern;
            // Width is adjusted only after every locale and pattern value is in place.
            aligner.UpdateControlsWidth(new List<System.Windows.Forms.Control>() {editor});
        }

        #endregion
    }
}
