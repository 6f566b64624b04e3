/*
 * Edits three sort settings laid out in a two-column table: the in-memory record limit, the
 * maximum temporary file usage and compression. Initialize must run before LoadData, because it
 * reads the numeric bounds and the server's own settings from the sort configuration service, and
 * LoadData relies on both. LoadData fills the editors, clamping each number into its editor's
 * range, and SaveData builds a new descriptor from what the editors show. Edits made by the user
 * raise ContentChanged and set IsDirty. Writes made by LoadData itself are muted by the loading
 * flag.
 */
using System;
using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.Sort;

namespace Elvizo.IXNEDEX.Controls.SortOptions
{
    /// <summary>
    /// Edits sort options: the in-memory record limit and the temporary file usage, each within
    /// the server's bounds, and compression. A null descriptor shows the server's settings.
    /// </summary>
    public class SortOptionsControl : UserControl
    {
        private readonly NumericEditor inMemoryRecordLimitEditor = new NumericEditor();
        private readonly NumericEditor maxTempFileUsageEditor = new NumericEditor();
        private readonly System.Windows.Forms.CheckBox enableCompressionCheckBox = new System.Windows.Forms.CheckBox();
        private SortOptionsDescriptor serverOptions;
        /// <summary>
        /// True only while LoadData writes the editors, so the change events those writes raise
        /// neither mark the control dirty nor reach ContentChanged.
        /// </summary>
        private bool loading;

        public event EventHandler ContentChanged;

        public SortOptionsControl()
        {
            var table = new TableLayoutPanel { ColumnCount = 2, RowCount = 3, Dock = DockStyle.Fill };
            table.Controls.Add(new Label { Text = "In-memory record limit:", AutoSize = true }, 0, 0);
            table.Controls.Add(inMemoryRecordLimitEditor, 1, 0);
            table.Controls.Add(new Label { Text = "Maximum temporary file usage:", AutoSize = true }, 0, 1);
            table.Controls.Add(maxTempFileUsageEditor, 1, 1);
            inMemoryRecordLimitEditor.Name = "inMemoryRecordLimitEditor";
            maxTempFileUsageEditor.Name = "maxTempFileUsageEditor";
            enableCompressionCheckBox.Name = "enableCompressionCheckBox";
            enableCompressionCheckBox.Text = "Enable compression";
            enableCompressionCheckBox.AutoSize = true;
            table.Controls.Add(enableCompressionCheckBox, 1, 2);
            Controls.Add(table);
            inMemoryRecordLimitEditor.ValueChanged += OnEdited;
            maxTempFileUsageEditor.ValueChanged += OnEdited;
            // All three editors share one handler, so any edit to any of them sets IsDirty and
            // raises ContentChanged in the same way.
            enableCompressionCheckBox.CheckedChanged += OnEdited;
        }

        public bool IsDirty { get; set; }

        /// <summary>
        /// Takes the bounds and the server's settings from the context's sort configuration service.
        /// </summary>
        public void Initialize(IPlugInContext context)
        {
            ISortConfigurationService service = context.GetInterface<ISortConfigurationService>();
            SortConfigurationBounds bounds = service.GetSortConfigurationBounds();
            inMemoryRecordLimitEditor.MinValue = bounds.InternalBounds.Min;
            inMemoryRecordLimitEditor.MaxValue = bounds.InternalBounds.Max;
            maxTempFileUsageEditor.MinValue = bounds.ExternalBounds.Min;
            maxTempFileUsageEditor.MaxValue = bounds.ExternalBounds.Max;
            // Kept as LoadData's fallback for a null descriptor; if Initialize has not run it
            // stays null and LoadData falls back to a new, default descriptor instead.
            serverOptions = service.GetSortConfiguration();
        }

        public void LoadData(SortOptionsDescriptor data)
        {
            // Fallback order: the given descriptor, then the server's settings, then a default
            // descriptor, so the code below never sees null.
            data = data ?? serverOptions ?? new SortOptionsDescriptor();
            loading = true;
            // A stored number outside the server's range is shown at the nearest bound; with
            // bounds 1000 to 50000, a stored 200 is shown as 1000.
            inMemoryRecordLimitEditor.Value = Within(inMemoryRecordLimitEditor, data.InMemoryRecordLimit);
            maxTempFileUsageEditor.Value = Within(maxTempFileUsageEditor, data.MaxTempFileUsage);
            enableCompressionCheckBox.Checked = data.EnableCompression;
            loading = false;
            // Cleared after the writes so that freshly loaded data always counts as unchanged,
            // whatever the editors fired while loading.
            IsDirty = false;
        }

        public SortOptionsDescriptor SaveData()
        {
            // Builds a new descriptor on each call from what the editors show, converting the
            // numbers with Convert.ToInt32; the control keeps no reference to it.
            return new SortOptionsDescriptor
            {
                InMemoryRecordLimit = Convert.ToInt32(inMemoryRecordLimitEditor.Value),
                MaxTempFileUsage = Convert.ToInt32(maxTempFileUsageEditor.Value),
                EnableCompression = enableCompressionCheckBox.Checked
            };
        }

        /// <summary>
        /// Raises the value to MinValue and then lowers it to MaxValue, skipping any bound that is
        /// null; for example, 70000 with bounds 1000 to 50000 gives 50000.
        /// </summary>
        private static int Within(NumericEditor editor, int value)
        {
            if (editor.MinValue != null) value = Math.Max(value, Convert.ToInt32(editor.MinValue));
            if (editor.MaxValue != null) value = Math.Min(value, Convert.ToInt32(editor.MaxValue));
            return value;
        }

        private void OnEdited(object sender, EventArgs e)
        {
            // Ignores the events raised by LoadData's own writes.
            if (loading) return;
            IsDirty = true;
            ContentChanged?.Invoke(this, e);
        }
    }
}
