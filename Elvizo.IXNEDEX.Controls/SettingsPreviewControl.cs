/*
 * Lets a user type sample rows into an editable grid, sends them with a stage name and a settings
 * string to a preview service, and shows what comes back in a second grid that ignores typed keys.
 * The host sets Context, then calls Initialize with the input fields and, optionally, output
 * fields. Initialize rebuilds, in place, the columns of the one DataTable bound to the input grid.
 * On preview, GetPreviewInput gives one input table per port and GetHiddenColumns names the hidden
 * input columns; the results grid then shows only the output and status columns. ToggleButtons
 * decides from the settings, the row count, the field count and the read-only flag whether the
 * buttons can be clicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using System.Linq;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewStage;
using Elvizo.IXNEDEX.Controls.Properties;
using Infragistics.Shared;

namespace Elvizo.IXNEDEX.Controls
{

	/// <summary>
	/// for editing the Preview Data
	/// </summary>
	[ToolboxItem(true)]
	public class SettingsPreviewControl : UserControl
	{
        /// <summary>
        /// Used only by the preview handler, to record an exception before it is shown to the user.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SettingsPreviewControl));
        /// <summary>
		/// For editing DataSagPreview data
		/// </summary>
        private readonly DataTable _inputData = new DataTable();
        /// <summary>
        /// Stays bound to the results grid only until the first non-empty preview replaces the
        /// binding.
        /// </summary>
        private readonly DataSet _resultsData = new DataSet();
		/// <summary>
		/// Contains hidden configuration data
		/// </summary>
		string _settings;
		/// <summary>
		/// Assigned by InitializeInputFields. ToggleButtons reads its Count (zero fields allow
		/// preview with no rows), and UpdateInputDataTypes looks up new column types in it.
		/// </summary>
		private List<IField> _inputFields;
		/// <summary>
		/// Rebuilt by InitializeOutputFields on every Initialize; an empty list makes the preview
		/// show every result column.
		/// </summary>
		private List<IField> _outputFields;
		/// <summary>
		/// Appended after the output fields so status columns stay visible in the results; they are
		/// never added when no output fields are given.
		/// </summary>
		private List<IField> statusFields = new List<IField>()
		    {
		        new Field("Status", "string"),
                new Field("Status.Description", "string"),
            };
		/// <summary>
		/// Passed unchanged to PreviewStage.
		/// </summary>
		private string _stageName;
	    private IDialog dialog;
	    private IPortInfo portInfo;
	    private IPreviewStageService previewStageService;
	    /// <summary>
	    /// Compared against the input grid's row count in BeforeRowInsert.
	    /// </summary>
	    private int _maxInputRows = 10;
		/// <summary>
		/// -1 is the sentinel for using the stage's port count; any other value is used directly as
		/// the count.
		/// </summary>
		private int _overrideInputPortCount = -1;
	    /// <summary>
	    /// Read only inside ToggleButtons, so a change through IsReadOnly takes effect at the next
	    /// Initialize, row activation, row deletion or clear.
	    /// </summary>
	    private bool ReadOnly;

        /// <summary>
		/// Construct a new SettingsPreviewControl
		/// </summary>
		public SettingsPreviewControl()
		{
			InitializeComponent();
		    // Bound once for the control's lifetime; Initialize changes this table's columns in
		    // place and never replaces the instance, so the binding stays valid.
		    inputUltraGrid.DataSource = _inputData;
            resultsUltraGrid.DataSource = _resultsData;

            // The customizer is shared by every UltraWinGrid in the process, so these captions
            // apply beyond this control.
            ResourceCustomizer resources = Infragistics.Win.UltraWinGrid.Resources.Customizer;
            resources.SetCustomizedString("ColumnChooserButtonToolTip", Properties.Resources.FieldChooserTooltip);
            resources.SetCustomizedString("ColumnChooserDialogCaption", Properties.Resources.FieldChooserCaption);

             // _settings is still null here, so the condition in ToggleButtons stops before it
             // reads _inputFields (also null), and both buttons start disabled.
             ToggleButtons();
		}

        /// <summary>
        /// Set to limit the number of input rows users can enter
        /// in the Data Entry table.
        /// </summary>
        public int MaxInputRows
        {
            set
            {
                _maxInputRows = value;
            }
        }

        /// <summary>
        /// Sets the number of input ports returned by this control's GetPreviewInput() method.
        /// Set to -1 to have GetPreviewInput() return a number of inputs equal to the number
        /// of input ports provided by the stage.
        /// </summary>
        public int OverrideInputPortCount
        {
            set
            {
                // Any value other than -1 is used as the loop bound in GetPreviewInput: 0, or a
                // negative value such as -2, gives an empty list.
                _overrideInputPortCount = value;
            }
        }

        /// <summary>
        /// Sets the data context for this control to use when generating
        /// preview results. This must be set before calling Initialize.
        /// </summary>
        public IPlugInContext Context
        {
            set
            {
                // Context must be set before either button is clicked, because both handlers use
                // these services.
                dialog = value.GetInterface<IDialog>();
                portInfo = value.GetInterface<IPortInfo>();
                previewStageService = value.GetInterface<IPreviewStageService>();
            }
        }

        /// <summary>
        /// Write-only; the flag is applied by ToggleButtons, which keeps both buttons disabled
        /// while it is true.
        /// </summary>
        public bool IsReadOnly
        {
            set
            {
                ReadOnly = value;
            }
        }

	    /// <summary>
	    /// Passes null output fields, so the results grid later shows every column it gets back.
	    /// </summary>
	    public void Initialize(string stageName,  string settings, List<IField> inputFields)
	    {
            Initialize(stageName, settings, inputFields, null);
        }

        /// <summary>
        /// inputFields must not be null, since it is enumerated; an empty list is allowed. The
        /// order matters: settings and fields are stored before ToggleButtons reads them. Rows
        /// already entered are kept across repeated calls.
        /// </summary>
        public void Initialize(string stageName, string settings, List<IField> inputFields, List<IField> outputFields)
        {
            _stageName = stageName;

            _settings = settings;
            InitializeInputFields(inputFields);
            InitializeOutputFields(outputFields);
            ToggleButtons();
        }

        /// <summary>
        /// GetPreviewInput and GetHiddenColumns are evaluated before the service call, so any
        /// exception they throw is handled by the same catch block.
        /// </summary>
        private void previewButton_Click(object sender, System.EventArgs e)
		{
            try
		    {
                Cursor = Cursors.WaitCursor;
                var resultsSets = previewStageService.PreviewStage(_stageName, _settings, null, GetPreviewInput(), GetHiddenColumns());
			    // A null or empty result leaves the previous binding and column visibility as they
			    // were.
			    if (resultsSets != null && resultsSets.Count > 0)
			    {
			        // Each assignment replaces the previous binding, so the grid ends up showing
			        // only the last data set in the list.
			        foreach (var dataSet in resultsSets)
			        {
			            resultsUltraGrid.DataSource = dataSet; 
			        }
			        // All result columns are hidden first, then only output and status fields are
			        // shown again. If Initialize got no output fields, _outputFields is empty and
			        // every column stays visible.
			        var columns = resultsUltraGrid.DisplayLayout.Bands[0].Columns;
			        foreach (UltraGridColumn column in columns)
			        {
			            // For example, with outputs "A" plus the two status fields, every column
			            // is hidden here and only "A", "Status" and "Status.Description" are shown
			            // again below.
			            column.Hidden = _outputFields != null && _outputFields.Count > 0;
			        }
                    if (_outputFields != null) {
                        foreach (IField field in _outputFields) {
                        	// Only fields the returned data actually contains are shown again; the
                        	// check avoids looking up a key the band doesn't have.
                        	if (columns.IndexOf(field.Name) != -1) {
                        		columns[field.Name].Hidden = false;
                        	}
                        }
                    }
			    }
            }
		    catch (Exception ex)
		    {
                // The exception is logged before it is shown; the cursor is reset by the finally
                // block either way.
                log.Error("Preview error", ex);
                dialog.ShowError(ex.Message, ex);
            }
            finally
            {
                // Restores the cursor on success or failure.
                Cursor = Cursors.Default;
            }
		}

        private void clearButton_Click(object sender, EventArgs e)
        {
            // Answering anything other than Yes leaves the input rows and the results untouched.
            var button = dialog.ShowMessageBox(Properties.Resources.RemoveAllMessage, Properties.Resources.RemoveCaption, MessageButtons.YesNo);
            if (button == MessageResult.Yes)
            {
                // Input rows are removed and the results grid is unbound, so no stale results
                // remain.
                _inputData.Clear();
                resultsUltraGrid.DataSource = null;
                ToggleButtons();
            }
        }

        /// <summary>
        /// Row activation and row deletion are the events after which the input row count may
        /// differ, so the button state is recomputed here.
        /// </summary>
        private void inputUltraGrid_AfterRowActivate(object sender, EventArgs e)
        {
            ToggleButtons();
        }

        private void inputUltraGrid_AfterRowsDeleted(object sender, EventArgs e)
        {
            ToggleButtons();
        }

        private void inputUltraGrid_BeforeRowInsert(object sender, BeforeRowInsertEventArgs e)
        {
            // With the default limit of 10, the 11th row is refused. Rows already present are not
            // removed if the limit is lowered later.
            if (inputUltraGrid.Rows.Count >= _maxInputRows)
            {
                e.Cancel = true;
            }
        }

        private void resultsUltraGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows typed keys so results can't be edited from the keyboard.
            e.Handled = true;
        }

        /// <summary>
        /// Turns on row selectors, which the designer switched off for this grid, so that the
        /// column chooser button, using the captions set in the constructor, appears in the row
        /// selector header.
        /// </summary>
        private void resultsUltraGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
             e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True; //turn on row headers
             e.Layout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ColumnChooserButton;
        }

	    /// <summary>
	    /// Existing columns are reused and re-cased rather than recreated, so rows already entered
	    /// survive a new field list when the types still match.
	    /// </summary>
	    private void InitializeInputFields(List<IField> inputFields)
	    {
	        _inputFields = inputFields;
	        // Clears any earlier lost-data message before the columns are rebuilt.
	        errorProvider1.SetError(inputUltraGrid, string.Empty);
	        // Collected across all fields so that UpdateInputDataTypes runs at most once, after
	        // every new column has been added.
	        bool columnTypeMismatch = false;
	        foreach (IField field in inputFields)
	        {
	            if (!_inputData.Columns.Contains(field.Name))
	            {
	                // Existing rows hold DBNull in a newly added column until the user fills it.
	                _inputData.Columns.Add(field.Name, SimpleFieldType.GetPrimitiveTypeFor(field.Type));
	            }
	            else
	            {
	                // Lookup by column name ignores case, so this makes the column's name match
	                // the field's casing.
	                _inputData.Columns[field.Name].ColumnName = field.Name;
	                var type = SimpleFieldType.GetPrimitiveTypeFor(field.Type);
	                if (!_inputData.Columns[field.Name].DataType.Equals(type))
	                {
	                    // A column's DataType can't be changed while the table holds rows, so the
	                    // change is done in UpdateInputDataTypes.
	                    columnTypeMismatch = true;
	                }
	            }
	        }

	        if (columnTypeMismatch)
	        {
	            UpdateInputDataTypes();
	        }
	        // Columns left over from an earlier Initialize stay in the table but are hidden here.
	        // GetHiddenColumns then reports them, so the preview call is told to hide them.
	        foreach (UltraGridColumn ultraGridColumn in inputUltraGrid.DisplayLayout.Bands[0].Columns)
	        {
	            // Every column is hidden first; SetupGridColumnBehavior below shows each column
	            // that is in the current field list again.
	            ultraGridColumn.Hidden = true;
	        }
	        foreach (IField field in inputFields)
	        {
	            SetupGridColumnBehavior(field);
	        }
	    }

        /// <summary>
        /// One factory instance configures every bigdecimal column.
        /// </summary>
        private readonly BigDecimalEditorFactory bigDecimalEditorFactory = new BigDecimalEditorFactory();

        /// <summary>
        /// The column is certain to exist, because InitializeInputFields adds it before calling
        /// this. A type not matched below, such as string, gets only the common settings above the
        /// switch.
        /// </summary>
        private void SetupGridColumnBehavior(IField field)
        {
            UltraGridColumn ultraGridColumn = inputUltraGrid.DisplayLayout.Bands[0].Columns[field.Name];
            // An invalid entry keeps its text and the focus until the user corrects it.
            ultraGridColumn.InvalidValueBehavior = InvalidValueBehavior.RetainValueAndFocus;
            ultraGridColumn.Hidden = false;
            ultraGridColumn.Width = 100; // handle wide numbers

            switch (field.Type)
            {
                case "boolean":
                    ultraGridColumn.DefaultCellValue = false;
                    // Enable row editing using a combo box, as buttons aren't
                    // really good with boolean editing
                    ultraGridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    Infragistics.Win.ValueList boolvlist = new Infragistics.Win.ValueList();
                    boolvlist.ValueListItems.Add(false);
                    boolvlist.ValueListItems.Add(true);
                    ultraGridColumn.ValueList = boolvlist;
                    break;
                case "double":
                    ultraGridColumn.DefaultCellValue = 0;
                    ultraGridColumn.MinValue = double.MinValue;
                    ultraGridColumn.MaxValue = double.MaxValue;
                    // Sign plus up to 16 integer and 6 fraction digits. The float case uses the
                    // same mask.
                    ultraGridColumn.MaskInput = "{double:-16.6}";
                    ultraGridColumn.PromptChar = ' ';
                    ultraGridColumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    break;
                case "bigdecimal":
                    // This case sets no default, range or mask of its own; the factory sets up the
                    // column.
                    bigDecimalEditorFactory.Configure(ultraGridColumn, true);
                    break;
                case "float":
                    ultraGridColumn.DefaultCellValue = 0;
                    // float's range is narrower than double's, so MaxValue rejects entries the
                    // shared mask would still let the user type.
                    ultraGridColumn.MinValue = float.MinValue;
                    ultraGridColumn.MaxValue = float.MaxValue;
                    ultraGridColumn.MaskInput = "{double:-16.6}";
                    ultraGridColumn.PromptChar = ' ';
                    ultraGridColumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    break;
                case "integer":
                    ultraGridColumn.DefaultCellValue = 0;
                    ultraGridColumn.MinValue = int.MinValue;
                    ultraGridColumn.MaxValue = int.MaxValue;
                    // 10 integer digits, enough for int.MaxValue (2147483647); MaxValue rejects
                    // larger 10-digit numbers.
                    ultraGridColumn.MaskInput = "{double:-10.0}";
                    ultraGridColumn.PromptChar = ' ';
                    ultraGridColumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    break;
                case "long":
                    ultraGridColumn.DefaultCellValue = 0;
                    ultraGridColumn.MinValue = long.MinValue;
                    ultraGridColumn.MaxValue = long.MaxValue;
                    // 19 digits, matching long.MaxValue (9223372036854775807).
                    ultraGridColumn.MaskInput = "{double:-19.0}";
                    ultraGridColumn.PromptChar = ' ';
                    ultraGridColumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    break;
            }
        }

        /// <summary>
        /// Workaround for DataTable. If the type of a column
        /// must be changed, all rows must be deleted, the type
        /// must be changed, and re-add the data.
        /// </summary>
        private void UpdateInputDataTypes()
        {
            // Values are copied out before the rows are cleared. Columns are removed and added
            // back in their original order, so each ItemArray still lines up by position.
            var rows = new List<object[]>();
            // ItemArray returns a fresh array, so the values survive clearing the rows below.
            foreach (DataRow row in _inputData.Rows)
            {
                rows.Add(row.ItemArray);
            }

            _inputData.Rows.Clear();

            // The same DataColumn objects are kept; clearing the collection detaches them so their
            // DataType can be changed while no rows exist.
            var existingColumns = new DataColumn[_inputData.Columns.Count];
            _inputData.Columns.CopyTo(existingColumns, 0);
            _inputData.Columns.Clear();

            foreach (var column in existingColumns)
            {
                // The match is case-sensitive, which works because InitializeInputFields has
                // already given each column its field's exact casing.
                var field = _inputFields.Find(f => f.Name == column.ColumnName);
                // Columns no longer among the input fields keep their old type.
                if (field != null)
                    column.DataType = SimpleFieldType.GetPrimitiveTypeFor(field.Type);
            }

            // The columns are added back in their old order, the order the saved ItemArrays use.
            _inputData.Columns.AddRange(existingColumns);

            foreach (var row in rows)
            {
                // Each row is added on its own, so a value that won't convert drops only that row.
                // For example, text in a column now typed integer drops that row, flags the grid,
                // and the rest are restored.
                try
                {
                    // Rows.Add converts each value to the column's new type and throws when a
                    // value can't be converted.
                    _inputData.Rows.Add(row);
                }
                catch
                {
                    // Every failed row sets the same message, so the user sees one error however
                    // many rows were lost.
                    errorProvider1.SetError(inputUltraGrid, Properties.Resources.InputDataLostError);
                }
            }
        }

        /// <summary>
        /// Setup grid
        /// </summary>
        private void InitializeOutputFields(List<IField> outputFields)
        {
            // A fresh list on every call, so the status fields are never appended twice. They are
            // added only when output fields are given.
            _outputFields = new List<IField>();
            // Null leaves the list empty, which tells the preview handler to keep every result
            // column visible.
            if (outputFields != null)
            {
                foreach (var field in outputFields)
                {
                    _outputFields.Add(field);
                }
                foreach (var field in statusFields)
                {
                    _outputFields.Add(field);
                }
            }
        }

        /// <summary>
        /// Preview needs non-empty settings and either at least one input row or no input fields at
        /// all; for example, two fields with zero rows disable both buttons.
        /// </summary>
        private void ToggleButtons()
        {
			// if input rows exist (or no input fields) and configuration okay, then can preview
			if (String.IsNullOrEmpty(_settings) == false 
				&& (inputUltraGrid.Rows.Count > 0 || _inputFields.Count == 0))
			{
				// In read-only mode both buttons stay disabled even when previewing would
				// otherwise be allowed.
				previewButton.Enabled = (ReadOnly == false) ? true : false;
				clearButton.Enabled = (ReadOnly == false) ? true : false;
			}
			else
			{
				// Clear is disabled together with preview, so an empty input grid can't be
				// cleared.
				previewButton.Enabled = false;
				clearButton.Enabled = false;
			}
        }

        /// <summary>
        /// Builds a collection of column names to hide in output. This is
        /// generated from hidden columns in the DataSag input grid.
        /// </summary>
        private List<string> GetHiddenColumns()
        {
            // Keys of the hidden input columns, including columns hidden by the user in the input
            // grid.
            return inputUltraGrid.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().Where(column => column.Hidden).Select(column => column.Key).ToList();
        }

		/// <summary>
		/// Every entry refers to the same table, so a change to it shows through all entries.
		/// </summary>
		private List<DataTable> GetPreviewInput()
		{
			var result = new List<DataTable>();
			// -1 means use the stage's input port count. Every entry is the same _inputData
			// instance, so an override of 3 gives a list of 3 references to one table.
			int inputPortCount = _overrideInputPortCount != -1 ? _overrideInputPortCount : portInfo.InputPortCount;
			for (int i = 0; i < inputPortCount; i++)
			{
				result.Add(_inputData);
			}
			return result;
		}

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposing the container also releases the components registered with it, such as
            // errorProvider1.
            if ( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds a split container with the input label, input grid, preview and clear buttons on
        /// one side and the results label and grid on the other, applies the texts and layout from
        /// resources, and wires up the grid and button event handlers.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsPreviewControl));
			this.inputBevelLabel = new Elvizo.IXNEDEX.Controls.BevelLabel();
			this.resultsBevelLabel = new Elvizo.IXNEDEX.Controls.BevelLabel();
			this.inputUltraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.previewButton = new System.Windows.Forms.Button();
			this.resultsUltraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.clearButton = new System.Windows.Forms.Button();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.inputUltraGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsUltraGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// inputBevelLabel
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.inputBevelLabel, 2);
			resources.ApplyResources(this.inputBevelLabel, "inputBevelLabel");
			this.inputBevelLabel.MinimumSize = new System.Drawing.Size(0, 25);
			this.inputBevelLabel.Name = "inputBevelLabel";
			this.inputBevelLabel.TabStop = false;
			// 
			// resultsBevelLabel
			// 
			resources.ApplyResources(this.resultsBevelLabel, "resultsBevelLabel");
			this.resultsBevelLabel.MinimumSize = new System.Drawing.Size(0, 25);
			this.resultsBevelLabel.Name = "resultsBevelLabel";
			this.resultsBevelLabel.TabStop = false;
			// 
			// inputUltraGrid
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			resources.ApplyResources(appearance1.FontData, "appearance25.FontData");
			resources.ApplyResources(appearance1, "appearance25");
			appearance1.ForceApplyResources = "FontData|";
			this.inputUltraGrid.DisplayLayout.Appearance = appearance1;
			this.inputUltraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.inputUltraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.inputUltraGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(appearance2.FontData, "appearance26.FontData");
			resources.ApplyResources(appearance2, "appearance26");
			appearance2.ForceApplyResources = "FontData|";
			this.inputUltraGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			resources.ApplyResources(appearance3.FontData, "appearance27.FontData");
			resources.ApplyResources(appearance3, "appearance27");
			appearance3.ForceApplyResources = "FontData|";
			this.inputUltraGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.inputUltraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			resources.ApplyResources(appearance4.FontData, "appearance28.FontData");
			resources.ApplyResources(appearance4, "appearance28");
			appearance4.ForceApplyResources = "FontData|";
			this.inputUltraGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.inputUltraGrid.DisplayLayout.MaxColScrollRegions = 1;
			this.inputUltraGrid.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance5.FontData, "appearance29.FontData");
			resources.ApplyResources(appearance5, "appearance29");
			appearance5.ForceApplyResources = "FontData|";
			this.inputUltraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			resources.ApplyResources(appearance6.FontData, "appearance30.FontData");
			resources.ApplyResources(appearance6, "appearance30");
			appearance6.ForceApplyResources = "FontData|";
			this.inputUltraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.inputUltraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
			this.inputUltraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
			this.inputUltraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.inputUltraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(appearance7.FontData, "appearance31.FontData");
			resources.ApplyResources(appearance7, "appearance31");
			appearance7.ForceApplyResources = "FontData|";
			this.inputUltraGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			resources.ApplyResources(appearance8.FontData, "appearance32.FontData");
			resources.ApplyResources(appearance8, "appearance32");
			appearance8.ForceApplyResources = "FontData|";
			this.inputUltraGrid.DisplayLayout.Override.CellAppearance = appearance8;
			this.inputUltraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.inputUltraGrid.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(appearance9.FontData, "appearance33.FontData");
			resources.ApplyResources(appearance9, "appearance33");
			appearance9.ForceApplyResources = "FontData|";
			this.inputUltraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			resources.ApplyResources(appearance10, "appearance34");
			resources.ApplyResources(appearance10.FontData, "appearance34.FontData");
			appearance10.ForceApplyResources = "|FontData";
			this.inputUltraGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.inputUltraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.inputUltraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			resources.ApplyResources(appearance11.FontData, "appearance35.FontData");
			resources.ApplyResources(appearance11, "appearance35");
			appearance11.ForceApplyResources = "FontData|";
			this.inputUltraGrid.DisplayLayout.Override.RowAppearance = appearance11;
			this.inputUltraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			resources.ApplyResources(appearance12.FontData, "appearance36.FontData");
			resources.ApplyResources(appearance12, "appearance36");
			appearance12.ForceApplyResources = "FontData|";
			this.inputUltraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.inputUltraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.inputUltraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			resources.ApplyResources(this.inputUltraGrid, "inputUltraGrid");
			this.inputUltraGrid.Name = "inputUltraGrid";
			this.tableLayoutPanel1.SetRowSpan(this.inputUltraGrid, 2);
			this.inputUltraGrid.AfterRowActivate += new System.EventHandler(this.inputUltraGrid_AfterRowActivate);
			this.inputUltraGrid.AfterRowsDeleted += new System.EventHandler(this.inputUltraGrid_AfterRowsDeleted);
			this.inputUltraGrid.BeforeRowInsert += new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(this.inputUltraGrid_BeforeRowInsert);
			// 
			// previewButton
			// 
			resources.ApplyResources(this.previewButton, "previewButton");
			this.previewButton.MaximumSize = new System.Drawing.Size(110, 23);
			this.previewButton.MinimumSize = new System.Drawing.Size(75, 23);
			this.previewButton.Name = "previewButton";
			this.previewButton.UseVisualStyleBackColor = true;
			this.previewButton.Click += new System.EventHandler(this.previewButton_Click);
			// 
			// resultsUltraGrid
			// 
			appearance13.BackColor = System.Drawing.SystemColors.Window;
			appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			resources.ApplyResources(appearance13.FontData, "appearance37.FontData");
			resources.ApplyResources(appearance13, "appearance37");
			appearance13.ForceApplyResources = "FontData|";
			this.resultsUltraGrid.DisplayLayout.Appearance = appearance13;
			ultraGridBand1.CardSettings.ShowCaption = false;
			this.resultsUltraGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.resultsUltraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.resultsUltraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance14.BorderColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(appearance14.FontData, "appearance38.FontData");
			resources.ApplyResources(appearance14, "appearance38");
			appearance14.ForceApplyResources = "FontData|";
			this.resultsUltraGrid.DisplayLayout.GroupByBox.Appearance = appearance14;
			appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
			resources.ApplyResources(appearance15.FontData, "appearance39.FontData");
			resources.ApplyResources(appearance15, "appearance39");
			appearance15.ForceApplyResources = "FontData|";
			this.resultsUltraGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
			this.resultsUltraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance16.BackColor2 = System.Drawing.SystemColors.Control;
			appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
			resources.ApplyResources(appearance16.FontData, "appearance40.FontData");
			resources.ApplyResources(appearance16, "appearance40");
			appearance16.ForceApplyResources = "FontData|";
			this.resultsUltraGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
			this.resultsUltraGrid.DisplayLayout.MaxColScrollRegions = 1;
			this.resultsUltraGrid.DisplayLayout.MaxRowScrollRegions = 1;
			appearance17.BackColor = System.Drawing.SystemColors.Window;
			appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance17.FontData, "appearance41.FontData");
			resources.ApplyResources(appearance17, "appearance41");
			appearance17.ForceApplyResources = "FontData|";
			this.resultsUltraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance17;
			appearance18.BackColor = System.Drawing.SystemColors.Highlight;
			appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
			resources.ApplyResources(appearance18.FontData, "appearance42.FontData");
			resources.ApplyResources(appearance18, "appearance42");
			appearance18.ForceApplyResources = "FontData|";
			this.resultsUltraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance18;
			this.resultsUltraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.resultsUltraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance19.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(appearance19.FontData, "appearance43.FontData");
			resources.ApplyResources(appearance19, "appearance43");
			appearance19.ForceApplyResources = "FontData|";
			this.resultsUltraGrid.DisplayLayout.Override.CardAreaAppearance = appearance19;
			appearance20.BorderColor = System.Drawing.Color.Silver;
			appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			resources.ApplyResources(appearance20.FontData, "appearance44.FontData");
			resources.ApplyResources(appearance20, "appearance44");
			appearance20.ForceApplyResources = "FontData|";
			this.resultsUltraGrid.DisplayLayout.Override.CellAppearance = appearance20;
			this.resultsUltraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.resultsUltraGrid.DisplayLayout.Override.CellPadding = 0;
			appearance21.BackColor = System.Drawing.SystemColors.Control;
			appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance21.BorderColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(appearance21.FontData, "appearance45.FontData");
			resources.ApplyResources(appearance21, "appearance45");
			appearance21.ForceApplyResources = "FontData|";
			this.resultsUltraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance21;
			resources.ApplyResources(appearance22, "appearance46");
			resources.ApplyResources(appearance22.FontData, "appearance46.FontData");
			appearance22.ForceApplyResources = "|FontData";
			this.resultsUltraGrid.DisplayLayout.Override.HeaderAppearance = appearance22;
			this.resultsUltraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.resultsUltraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance23.BackColor = System.Drawing.SystemColors.Window;
			appearance23.BorderColor = System.Drawing.Color.Silver;
			resources.ApplyResources(appearance23.FontData, "appearance47.FontData");
			resources.ApplyResources(appearance23, "appearance47");
			appearance23.ForceApplyResources = "FontData|";
			this.resultsUltraGrid.DisplayLayout.Override.RowAppearance = appearance23;
			this.resultsUltraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.resultsUltraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.SingleAutoDrag;
			appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
			resources.ApplyResources(appearance24.FontData, "appearance48.FontData");
			resources.ApplyResources(appearance24, "appearance48");
			appearance24.ForceApplyResources = "FontData|";
			this.resultsUltraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
			this.resultsUltraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.resultsUltraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			resources.ApplyResources(this.resultsUltraGrid, "resultsUltraGrid");
			this.resultsUltraGrid.Name = "resultsUltraGrid";
			this.resultsUltraGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.resultsUltraGrid_InitializeLayout);
			this.resultsUltraGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.resultsUltraGrid_KeyPress);
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
			this.errorProvider1.SetIconAlignment(this.splitContainer1.Panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainer1.Panel1.IconAlignment"))));
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel2);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.previewButton, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.inputBevelLabel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.clearButton, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.inputUltraGrid, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// clearButton
			// 
			resources.ApplyResources(this.clearButton, "clearButton");
			this.clearButton.MaximumSize = new System.Drawing.Size(110, 23);
			this.clearButton.MinimumSize = new System.Drawing.Size(75, 23);
			this.clearButton.Name = "clearButton";
			this.clearButton.UseVisualStyleBackColor = true;
			this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			resources.ApplyResources(this.errorProvider1, "errorProvider1");
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.resultsBevelLabel, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.resultsUltraGrid, 0, 1);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// SettingsPreviewControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.splitContainer1);
			this.MinimumSize = new System.Drawing.Size(501, 340);
			this.Name = "SettingsPreviewControl";
			((System.ComponentModel.ISupportInitialize)(this.inputUltraGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsUltraGrid)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.tableLayoutPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

        private System.ComponentModel.IContainer components;
        private Elvizo.IXNEDEX.Controls.BevelLabel inputBevelLabel;
        private Elvizo.IXNEDEX.Controls.BevelLabel resultsBevelLabel;
        /// <summary>
        /// Bound to _inputData in the constructor; its hidden columns become the hidden-column list
        /// sent with each preview.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid inputUltraGrid;
        private System.Windows.Forms.Button previewButton;
        /// <summary>
        /// Rebound to the last returned data set on each successful preview and unbound when the
        /// input is cleared.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid resultsUltraGrid;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button clearButton;
        /// <summary>
        /// Shows the lost-data message on the input grid when a row can't be restored after a type
        /// change.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        
        #endregion
    }
}
