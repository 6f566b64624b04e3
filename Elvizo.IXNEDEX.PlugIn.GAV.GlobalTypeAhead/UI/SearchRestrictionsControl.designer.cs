namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalTypeAhead.UI
{
    partial class SearchRestrictionsControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion1 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(0);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion2 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(0);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion3 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(0);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion4 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(0);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion5 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(-30);
            this.bevelLabelSearchRestrictions = new Elvizo.IXNEDEX.Controls.BevelLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxFuzzyMatch = new Elvizo.IXNEDEX.Controls.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFuzzyMatch)).BeginInit();
            this.SuspendLayout();
            // 
            // bevelLabelSearchRestrictions
            // 
            this.bevelLabelSearchRestrictions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top |
                        System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bevelLabelSearchRestrictions.Location = new System.Drawing.Point(3, 3);
            this.bevelLabelSearchRestrictions.Name = "bevelLabelSearchRestrictions";
            this.bevelLabelSearchRestrictions.Size = new System.Drawing.Size(429, 23);
            this.bevelLabelSearchRestrictions.TabIndex = 4;
            this.bevelLabelSearchRestrictions.Text = "Search Restrictions";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.75F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxFuzzyMatch, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(14, 33);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(320, 29);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 5, 3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Fuzzy Match Settings";
            // 
            // comboBoxFuzzyMatch
            // 
            this.comboBoxFuzzyMatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFuzzyMatch.DisplayGridLines = false;
            this.comboBoxFuzzyMatch.DisplayLayout.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxFuzzyMatch.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.comboBoxFuzzyMatch.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.comboBoxFuzzyMatch.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.comboBoxFuzzyMatch.DisplayLayout.ColScrollRegions.Add(new Infragistics.Win.UltraWinGrid.ColScrollRegion(-2));
            this.comboBoxFuzzyMatch.DisplayLayout.ColScrollRegions.Add(new Infragistics.Win.UltraWinGrid.ColScrollRegion(-2));
            this.comboBoxFuzzyMatch.DisplayLayout.ColScrollRegions.Add(new Infragistics.Win.UltraWinGrid.ColScrollRegion(-2));
            this.comboBoxFuzzyMatch.DisplayLayout.ColScrollRegions.Add(new Infragistics.Win.UltraWinGrid.ColScrollRegion(-2));
            this.comboBoxFuzzyMatch.DisplayLayout.ColScrollRegions.Add(new Infragistics.Win.UltraWinGrid.ColScrollRegion(-2));
            this.comboBoxFuzzyMatch.DisplayLayout.GroupByBox.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.comboBoxFuzzyMatch.DisplayLayout.GroupByBox.Appearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.comboBoxFuzzyMatch.DisplayLayout.GroupByBox.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.comboBoxFuzzyMatch.DisplayLayout.GroupByBox.Appearance.BorderColor = System.Drawing.SystemColors.Window;
            this.comboBoxFuzzyMatch.DisplayLayout.GroupByBox.BandLabelAppearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.comboBoxFuzzyMatch.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.comboBoxFuzzyMatch.DisplayLayout.GroupByBox.PromptAppearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.comboBoxFuzzyMatch.DisplayLayout.GroupByBox.PromptAppearance.BackColor2 = System.Drawing.SystemColors.Control;
            this.comboBoxFuzzyMatch.DisplayLayout.GroupByBox.PromptAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.comboBoxFuzzyMatch.DisplayLayout.GroupByBox.PromptAppearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.comboBoxFuzzyMatch.DisplayLayout.MaxColScrollRegions = 1;
            this.comboBoxFuzzyMatch.DisplayLayout.MaxRowScrollRegions = 1;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.ActiveCellAppearance.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.ActiveCellAppearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.ActiveRowAppearance.BackColor = System.Drawing.SystemColors.Highlight;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.ActiveRowAppearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.CardAreaAppearance.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.CellAppearance.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.CellPadding = 0;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.GroupByRowAppearance.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.GroupByRowAppearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.GroupByRowAppearance.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.GroupByRowAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.GroupByRowAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.HeaderAppearance.TextHAlignAsString = "Left";
            this.comboBoxFuzzyMatch.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.RowAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.TemplateAddRowAppearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            rowScrollRegion1.FirstRow = null;
            rowScrollRegion1.ScrollPosition = 0;
            rowScrollRegion2.FirstRow = null;
            rowScrollRegion2.ScrollPosition = 0;
            rowScrollRegion3.FirstRow = null;
            rowScrollRegion3.ScrollPosition = 0;
            rowScrollRegion4.FirstRow = null;
            rowScrollRegion4.ScrollPosition = 0;
            rowScrollRegion5.FirstRow = null;
            rowScrollRegion5.ScrollPosition = 0;
            this.comboBoxFuzzyMatch.DisplayLayout.RowScrollRegions.Add(rowScrollRegion1);
            this.comboBoxFuzzyMatch.DisplayLayout.RowScrollRegions.Add(rowScrollRegion2);
            this.comboBoxFuzzyMatch.DisplayLayout.RowScrollRegions.Add(rowScrollRegion3);
            this.comboBoxFuzzyMatch.DisplayLayout.RowScrollRegions.Add(rowScrollRegion4);
            this.comboBoxFuzzyMatch.DisplayLayout.RowScrollRegions.Add(rowScrollRegion5);
            this.comboBoxFuzzyMatch.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.comboBoxFuzzyMatch.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.comboBoxFuzzyMatch.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.comboBoxFuzzyMatch.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.comboBoxFuzzyMatch.Location = new System.Drawing.Point(183, 3);
            this.comboBoxFuzzyMatch.Name = "comboBoxFuzzyMatch";
            this.comboBoxFuzzyMatch.Size = new System.Drawing.Size(134, 22);
            this.comboBoxFuzzyMatch.TabIndex = 1;
            this.comboBoxFuzzyMatch.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.comboBoxFuzzyMatch.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.comboBoxFuzzyMatch.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.comboBoxFuzzyMatchX_InitializeLayout);
            this.comboBoxFuzzyMatch.ValueChanged += new System.EventHandler(this.ControlChanged);
            // 
            // SearchRestrictionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.bevelLabelSearchRestrictions);
            this.Name = "SearchRestrictionsControl";
            this.Size = new System.Drawing.Size(448, 71);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFuzzyMatch)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Elvizo.IXNEDEX.Controls.BevelLabel bevelLabelSearchRestrictions;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private Elvizo.IXNEDEX.Controls.ComboBox comboBoxFuzzyMatch;
    }
}
