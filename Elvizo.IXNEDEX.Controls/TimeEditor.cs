using System;
using System.Windows.Forms;
using System.ComponentModel;
using Elvizo.IXNEDEX.SAL.DataTypes.Formatters;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Represents a DateTime editor with specific default behavior for collecting a time.
	/// </summary>
    [DesignerAttribute(typeof(DateTimeEditorDesigner))]
    public class TimeEditor : DateTimeEditor
    {
        #region Constructor
        /// <summary>
        /// Creates an instance of the TimeEditor class.
        /// </summary>
        public TimeEditor()
        {
            // Defaults are applied once at construction, so a FormatString or MaskInput set later
            // in the designer or by the caller replaces them.
            ApplyDefaults();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Gets and Sets the time value of the control.
        /// </summary>
        /// <remarks>
        /// Returns a nullable Time structure with a value if
        /// a time has been entered or selected; null otherwise.
        /// </remarks>
        public Nullable<Time> Time
        {
            get
            {
                // A null Value means nothing has been entered or selected, and the getter reports
                // that as a null Time.
                if (this.Value == null)
                {
                    return null;
                }
                // Only the time of day is meaningful here, although Value holds a full DateTime.
                return new Time((System.DateTime)this.Value);
            }
            set
            {
                if (value == null)
                {
                    // Clearing the Time also clears the underlying Value, which leaves the editor
                    // empty.
                    this.Value = null;
                    return;
                }
                this.Value = ((Nullable<Time>)value).Value.ToDateTime();
            }
        }

        /// <summary>
        /// Provides the current date/time display format
        /// </summary>
        [Browsable(false)]
        public override string CurrentFormat
        {
            get
            {
                // A new formatter is built on every read, so the format always follows the
                // formatter's current setting.
                DisplayDataTypeFormatter formatter = new DisplayDataTypeFormatter();
                return formatter.TimeFormatString;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Applies a set of default settings for the DateTimeEditor when initially created.
        /// </summary>
        private void ApplyDefaults()
        {
            this.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.MaskInput = "{longtime}";
            // The display format comes from the same formatter that CurrentFormat uses, so what is
            // displayed matches what CurrentFormat reports.
            this.FormatString = CurrentFormat;
        }
        #endregion
    }
}
