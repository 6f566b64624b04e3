using System;
using Elvizo.IXNEDEX.Controls;
using Elvizo.IXNEDEX.SAL.DataTypes.Formatters;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// Provides a DateTimeEditor with fixed MaskInput allowing for a simple wrapper with a Nullable Date data type.
    /// </summary>
    [System.ComponentModel.Designer(typeof(DateTimeEditorDesigner))]
    public class DateEditor : DateTimeEditor
    {
        public DateEditor()
        {
            // Fixed so input always uses a date-only mask, whatever CurrentFormat returns.
            this.MaskInput = "{date}";
        }

        #region DateTimeEditor Implementation (Display Data Type)

        /// <summary>
        /// Specifies the current display data type format, sourced using <see cref="DisplayDataTypeFormatter.DateFormatString"/>.
        /// </summary>
        public override string CurrentFormat
        {
            get
            {
                return new DisplayDataTypeFormatter().DateFormatString;
            }
        }

        #endregion
        #region Public Properties

        public Date? Date
        {
            // A null Value maps to null. Any other Value must be a DateTime, or the cast throws.
            get { return (Value != null) ? new Date((DateTime)Value) : (Date?)null; }
            set
            {
                if (!value.HasValue)
                {
                    // A null date clears the editor.
                    Value = null;
                }
                else
                {
                    Value = ((Date)value).ToDateTime();
                }
            }
        }

        #endregion
    }
}
