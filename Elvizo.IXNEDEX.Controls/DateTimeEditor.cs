/*
 * Provides a date-and-time editor whose mask accepts both a date and a time. Its display format
 * string comes from DisplayDataTypeFormatter. It also offers a nullable DateTime that maps to and
 * from an empty Value.
 */
using System.ComponentModel;
using Elvizo.IXNEDEX.SAL.DataTypes.Formatters;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Elvizo.IXNEDEX.Controls
{
    [Designer(typeof(DateTimeEditorDesigner))]
    public class DateTimeEditor : UltraDateTimeEditor
    {
        /// <summary>
        /// Defaults are applied in the constructor, so every instance starts with this mask and
        /// format.
        /// </summary>
        public DateTimeEditor()
        {
            this.ApplyDefaults();
        }
        //
        // Summary:
        //     Gets/Sets the date represented by the editor.
        //
        // Returns:
        //     The date represented by the editor, or null when it holds no value.
        public System.DateTime? DateTime
        {
            // When Value is null the property returns null, rather than reading the base DateTime.
            get
            {
                if (Value == null)
                {
                    return null;
                }

                return base.DateTime;
            }
            set
            {
                // Clearing is done through Value. Any non-null date is written through the base
                // property.
                if (!value.HasValue)
                {
                    this.Value = null;
                }
                else
                {
                    base.DateTime = value.Value;
                }
            }
        }

        /// <summary>
        /// A new formatter is created on each read. The format string is taken at that moment and
        /// not cached.
        /// </summary>
        public virtual string CurrentFormat
        {
            get
            {
                DisplayDataTypeFormatter displayFormatter = new DisplayDataTypeFormatter();
                return displayFormatter.DateTimeFormatString;
            }
        }

        #region [ Private Methods ]

        /// <summary>
        /// CurrentFormat is virtual and is read here from the constructor. An override therefore
        /// runs before a derived class's constructor body, so it must not rely on that class's
        /// fields.
        /// </summary>
        private void ApplyDefaults()
        {
            UseFlatMode = DefaultableBoolean.False;
            UseOsThemes = DefaultableBoolean.True;
            this.MaskInput = "{date} {time}";
            this.FormatString = CurrentFormat;
        }
        #endregion
    }
}
