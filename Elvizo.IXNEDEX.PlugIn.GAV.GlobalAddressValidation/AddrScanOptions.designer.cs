namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation 
{
    partial class AddrScanOptions 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddrScanOptions));
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new Elvizo.IXNEDEX.Controls.Label();
            this.label2 = new Elvizo.IXNEDEX.Controls.Label();
            this.label3 = new Elvizo.IXNEDEX.Controls.Label();
            this.label4 = new Elvizo.IXNEDEX.Controls.Label();
            this.chkPreventPound = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.chkPreventPeriod = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.chkPreventDangling = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.chkSkipMerge = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.chkSkipFirm = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.chkSkipURB = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.chkSkipCityState = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.cboReturnLine1 = new Elvizo.IXNEDEX.Controls.ComboBox();
            this.cboReturnLine2 = new Elvizo.IXNEDEX.Controls.ComboBox();
            this.cboSpecialOptions = new Elvizo.IXNEDEX.Controls.ComboBox();
            this.txtReturnLineOrder = new Elvizo.IXNEDEX.Controls.TextEditor();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreventPound)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreventPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreventDangling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkipMerge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkipFirm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkipURB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkipCityState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReturnLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReturnLine2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSpecialOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnLineOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.chkPreventPound, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkPreventPeriod, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkPreventDangling, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.chkSkipMerge, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.chkSkipFirm, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.chkSkipURB, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.chkSkipCityState, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.cboReturnLine1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cboReturnLine2, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.cboSpecialOptions, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtReturnLineOrder, 1, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // chkPreventPound
            // 
            resources.ApplyResources(this.chkPreventPound, "chkPreventPound");
            this.chkPreventPound.Name = "chkPreventPound";
            this.chkPreventPound.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.chkPreventPound.UseMnemonics = true;
            this.chkPreventPound.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.chkPreventPound.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // chkPreventPeriod
            // 
            resources.ApplyResources(this.chkPreventPeriod, "chkPreventPeriod");
            this.chkPreventPeriod.Name = "chkPreventPeriod";
            this.chkPreventPeriod.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.chkPreventPeriod.UseMnemonics = true;
            this.chkPreventPeriod.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.chkPreventPeriod.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // chkPreventDangling
            // 
            resources.ApplyResources(this.chkPreventDangling, "chkPreventDangling");
            this.chkPreventDangling.Name = "chkPreventDangling";
            this.chkPreventDangling.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.chkPreventDangling.UseMnemonics = true;
            this.chkPreventDangling.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.chkPreventDangling.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // chkSkipMerge
            // 
            resources.ApplyResources(this.chkSkipMerge, "chkSkipMerge");
            this.chkSkipMerge.Name = "chkSkipMerge";
            this.chkSkipMerge.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.chkSkipMerge.UseMnemonics = true;
            this.chkSkipMerge.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.chkSkipMerge.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // chkSkipFirm
            // 
            resources.ApplyResources(this.chkSkipFirm, "chkSkipFirm");
            this.chkSkipFirm.Name = "chkSkipFirm";
            this.chkSkipFirm.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.chkSkipFirm.UseMnemonics = true;
            this.chkSkipFirm.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.chkSkipFirm.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // chkSkipURB
            // 
            resources.ApplyResources(this.chkSkipURB, "chkSkipURB");
            this.chkSkipURB.Name = "chkSkipURB";
            this.chkSkipURB.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.chkSkipURB.UseMnemonics = true;
            this.chkSkipURB.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.chkSkipURB.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // chkSkipCityState
            // 
            resources.ApplyResources(this.chkSkipCityState, "chkSkipCityState");
            this.chkSkipCityState.Name = "chkSkipCityState";
            this.chkSkipCityState.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.chkSkipCityState.UseMnemonics = true;
            this.chkSkipCityState.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.chkSkipCityState.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // cboReturnLine1
            // 
            this.cboReturnLine1.DisplayGridLines = false;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            this.cboReturnLine1.DisplayLayout.Appearance = appearance13;
            this.cboReturnLine1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.cboReturnLine1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cboReturnLine1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance14.FontData, "appearance14.FontData");
            resources.ApplyResources(appearance14, "appearance14");
            appearance14.ForceApplyResources = "FontData|";
            this.cboReturnLine1.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance15.FontData, "appearance15.FontData");
            resources.ApplyResources(appearance15, "appearance15");
            appearance15.ForceApplyResources = "FontData|";
            this.cboReturnLine1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.cboReturnLine1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance16.FontData, "appearance16.FontData");
            resources.ApplyResources(appearance16, "appearance16");
            appearance16.ForceApplyResources = "FontData|";
            this.cboReturnLine1.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.cboReturnLine1.DisplayLayout.MaxColScrollRegions = 1;
            this.cboReturnLine1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance17.FontData, "appearance17.FontData");
            resources.ApplyResources(appearance17, "appearance17");
            appearance17.ForceApplyResources = "FontData|";
            this.cboReturnLine1.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance18.FontData, "appearance18.FontData");
            resources.ApplyResources(appearance18, "appearance18");
            appearance18.ForceApplyResources = "FontData|";
            this.cboReturnLine1.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.cboReturnLine1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cboReturnLine1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance19.FontData, "appearance19.FontData");
            resources.ApplyResources(appearance19, "appearance19");
            appearance19.ForceApplyResources = "FontData|";
            this.cboReturnLine1.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.cboReturnLine1.DisplayLayout.Override.CellAppearance = appearance20;
            this.cboReturnLine1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cboReturnLine1.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance21.FontData, "appearance21.FontData");
            resources.ApplyResources(appearance21, "appearance21");
            appearance21.ForceApplyResources = "FontData|";
            this.cboReturnLine1.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            this.cboReturnLine1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cboReturnLine1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.cboReturnLine1.DisplayLayout.Override.RowAppearance = appearance22;
            this.cboReturnLine1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance24.FontData, "appearance24.FontData");
            resources.ApplyResources(appearance24, "appearance24");
            appearance24.ForceApplyResources = "FontData|";
            this.cboReturnLine1.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.cboReturnLine1.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.cboReturnLine1.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.cboReturnLine1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cboReturnLine1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cboReturnLine1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cboReturnLine1.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.cboReturnLine1, "cboReturnLine1");
            this.cboReturnLine1.Name = "cboReturnLine1";
            this.cboReturnLine1.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.cboReturnLine1.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.cboReturnLine1.ValueChanged += new System.EventHandler(this.ControlChanged);
            // 
            // cboReturnLine2
            // 
            this.cboReturnLine2.DisplayGridLines = false;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            this.cboReturnLine2.DisplayLayout.Appearance = appearance25;
            this.cboReturnLine2.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.cboReturnLine2.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cboReturnLine2.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance26.FontData, "appearance26.FontData");
            resources.ApplyResources(appearance26, "appearance26");
            appearance26.ForceApplyResources = "FontData|";
            this.cboReturnLine2.DisplayLayout.GroupByBox.Appearance = appearance26;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance27.FontData, "appearance27.FontData");
            resources.ApplyResources(appearance27, "appearance27");
            appearance27.ForceApplyResources = "FontData|";
            this.cboReturnLine2.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.cboReturnLine2.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance28.BackColor2 = System.Drawing.SystemColors.Control;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance28.FontData, "appearance28.FontData");
            resources.ApplyResources(appearance28, "appearance28");
            appearance28.ForceApplyResources = "FontData|";
            this.cboReturnLine2.DisplayLayout.GroupByBox.PromptAppearance = appearance28;
            this.cboReturnLine2.DisplayLayout.MaxColScrollRegions = 1;
            this.cboReturnLine2.DisplayLayout.MaxRowScrollRegions = 1;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance29.FontData, "appearance29.FontData");
            resources.ApplyResources(appearance29, "appearance29");
            appearance29.ForceApplyResources = "FontData|";
            this.cboReturnLine2.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Highlight;
            appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance30.FontData, "appearance30.FontData");
            resources.ApplyResources(appearance30, "appearance30");
            appearance30.ForceApplyResources = "FontData|";
            this.cboReturnLine2.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.cboReturnLine2.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cboReturnLine2.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance31.FontData, "appearance31.FontData");
            resources.ApplyResources(appearance31, "appearance31");
            appearance31.ForceApplyResources = "FontData|";
            this.cboReturnLine2.DisplayLayout.Override.CardAreaAppearance = appearance31;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            this.cboReturnLine2.DisplayLayout.Override.CellAppearance = appearance32;
            this.cboReturnLine2.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cboReturnLine2.DisplayLayout.Override.CellPadding = 0;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance33.FontData, "appearance33.FontData");
            resources.ApplyResources(appearance33, "appearance33");
            appearance33.ForceApplyResources = "FontData|";
            this.cboReturnLine2.DisplayLayout.Override.GroupByRowAppearance = appearance33;
            this.cboReturnLine2.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cboReturnLine2.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.cboReturnLine2.DisplayLayout.Override.RowAppearance = appearance34;
            this.cboReturnLine2.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance36.FontData, "appearance36.FontData");
            resources.ApplyResources(appearance36, "appearance36");
            appearance36.ForceApplyResources = "FontData|";
            this.cboReturnLine2.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.cboReturnLine2.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.cboReturnLine2.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.cboReturnLine2.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cboReturnLine2.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cboReturnLine2.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cboReturnLine2.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.cboReturnLine2, "cboReturnLine2");
            this.cboReturnLine2.Name = "cboReturnLine2";
            this.cboReturnLine2.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.cboReturnLine2.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.cboReturnLine2.ValueChanged += new System.EventHandler(this.ControlChanged);
            // 
            // cboSpecialOptions
            // 
            this.cboSpecialOptions.DisplayGridLines = false;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            this.cboSpecialOptions.DisplayLayout.Appearance = appearance37;
            this.cboSpecialOptions.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.cboSpecialOptions.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cboSpecialOptions.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance38.FontData, "appearance38.FontData");
            resources.ApplyResources(appearance38, "appearance38");
            appearance38.ForceApplyResources = "FontData|";
            this.cboSpecialOptions.DisplayLayout.GroupByBox.Appearance = appearance38;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance39.FontData, "appearance39.FontData");
            resources.ApplyResources(appearance39, "appearance39");
            appearance39.ForceApplyResources = "FontData|";
            this.cboSpecialOptions.DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
            this.cboSpecialOptions.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance40.BackColor2 = System.Drawing.SystemColors.Control;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance40.FontData, "appearance40.FontData");
            resources.ApplyResources(appearance40, "appearance40");
            appearance40.ForceApplyResources = "FontData|";
            this.cboSpecialOptions.DisplayLayout.GroupByBox.PromptAppearance = appearance40;
            this.cboSpecialOptions.DisplayLayout.MaxColScrollRegions = 1;
            this.cboSpecialOptions.DisplayLayout.MaxRowScrollRegions = 1;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance41.FontData, "appearance41.FontData");
            resources.ApplyResources(appearance41, "appearance41");
            appearance41.ForceApplyResources = "FontData|";
            this.cboSpecialOptions.DisplayLayout.Override.ActiveCellAppearance = appearance41;
            appearance42.BackColor = System.Drawing.SystemColors.Highlight;
            appearance42.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance42.FontData, "appearance42.FontData");
            resources.ApplyResources(appearance42, "appearance42");
            appearance42.ForceApplyResources = "FontData|";
            this.cboSpecialOptions.DisplayLayout.Override.ActiveRowAppearance = appearance42;
            this.cboSpecialOptions.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cboSpecialOptions.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance43.FontData, "appearance43.FontData");
            resources.ApplyResources(appearance43, "appearance43");
            appearance43.ForceApplyResources = "FontData|";
            this.cboSpecialOptions.DisplayLayout.Override.CardAreaAppearance = appearance43;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            this.cboSpecialOptions.DisplayLayout.Override.CellAppearance = appearance44;
            this.cboSpecialOptions.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cboSpecialOptions.DisplayLayout.Override.CellPadding = 0;
            appearance45.BackColor = System.Drawing.SystemColors.Control;
            appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance45.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance45.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance45.FontData, "appearance45.FontData");
            resources.ApplyResources(appearance45, "appearance45");
            appearance45.ForceApplyResources = "FontData|";
            this.cboSpecialOptions.DisplayLayout.Override.GroupByRowAppearance = appearance45;
            this.cboSpecialOptions.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cboSpecialOptions.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance46.BorderColor = System.Drawing.SystemColors.Window;
            this.cboSpecialOptions.DisplayLayout.Override.RowAppearance = appearance46;
            this.cboSpecialOptions.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance48.FontData, "appearance48.FontData");
            resources.ApplyResources(appearance48, "appearance48");
            appearance48.ForceApplyResources = "FontData|";
            this.cboSpecialOptions.DisplayLayout.Override.TemplateAddRowAppearance = appearance48;
            this.cboSpecialOptions.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.cboSpecialOptions.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.cboSpecialOptions.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cboSpecialOptions.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cboSpecialOptions.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cboSpecialOptions.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.cboSpecialOptions, "cboSpecialOptions");
            this.cboSpecialOptions.Name = "cboSpecialOptions";
            this.cboSpecialOptions.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.cboSpecialOptions.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.cboSpecialOptions.ValueChanged += new System.EventHandler(this.ControlChanged);
            // 
            // txtReturnLineOrder
            // 
            resources.ApplyResources(this.txtReturnLineOrder, "txtReturnLineOrder");
            this.txtReturnLineOrder.Name = "txtReturnLineOrder";
            this.txtReturnLineOrder.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.txtReturnLineOrder.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.txtReturnLineOrder.TextChanged += new System.EventHandler(this.ControlChanged);
            // 
            // AddrScanOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AddrScanOptions";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreventPound)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreventPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreventDangling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkipMerge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkipFirm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkipURB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkipCityState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReturnLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReturnLine2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSpecialOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnLineOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Elvizo.IXNEDEX.Controls.Label label1;
        private Elvizo.IXNEDEX.Controls.Label label2;
        private Elvizo.IXNEDEX.Controls.Label label3;
        private Elvizo.IXNEDEX.Controls.Label label4;
        private Elvizo.IXNEDEX.Controls.CheckBox chkPreventPound;
        private Elvizo.IXNEDEX.Controls.CheckBox chkPreventPeriod;
        private Elvizo.IXNEDEX.Controls.CheckBox chkPreventDangling;
        private Elvizo.IXNEDEX.Controls.CheckBox chkSkipMerge;
        private Elvizo.IXNEDEX.Controls.CheckBox chkSkipFirm;
        private Elvizo.IXNEDEX.Controls.CheckBox chkSkipURB;
        private Elvizo.IXNEDEX.Controls.CheckBox chkSkipCityState;
        private Elvizo.IXNEDEX.Controls.ComboBox cboReturnLine1;
        private Elvizo.IXNEDEX.Controls.ComboBox cboReturnLine2;
        private Elvizo.IXNEDEX.Controls.ComboBox cboSpecialOptions;
        private Elvizo.IXNEDEX.Controls.TextEditor txtReturnLineOrder;
    }
}
