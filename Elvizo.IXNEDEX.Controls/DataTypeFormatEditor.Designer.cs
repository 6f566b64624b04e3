namespace Elvizo.IXNEDEX.Controls
{
    partial class DataTypeFormatEditor
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFormats;
        private System.Windows.Forms.Label labelLocale;
        protected System.Windows.Forms.ComboBox comboBoxLocales;
        protected ComboEditor comboBoxDatePatterns;
        private System.Windows.Forms.Label labelDatePattern;
        private System.Windows.Forms.Label labelTimePattern;
        protected ComboEditor comboBoxTimePatterns;
        protected ComboEditor comboBoxDateTimePatterns;
        private System.Windows.Forms.Label labelDateTimePattern;
        private System.Windows.Forms.Label labelDatePatternEx;
        private System.Windows.Forms.Label labelDateExample;
        private System.Windows.Forms.Label labelTimePatternEx;
        private System.Windows.Forms.Label labelDateTimePatternEx;
        private System.Windows.Forms.Label labelTimeExample;
        private System.Windows.Forms.Label labelDateTimeExample;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label labelIntPattern;
        protected ComboEditor comboBoxIntPatterns;
        private System.Windows.Forms.Label labelIntPatternEx;
        protected ComboEditor comboBoxLongPatterns;
        protected ComboEditor comboBoxFloatPatterns;
        protected ComboEditor comboBoxDoublePatterns;
        protected ComboEditor comboBoxWholesPatterns;
        protected ComboEditor comboBoxDecimalsPatterns;
        private System.Windows.Forms.Label labelLongPattern;
        private System.Windows.Forms.Label labelFloatPattern;
        private System.Windows.Forms.Label labelDoublePattern;
        private System.Windows.Forms.Label labelWholesPattern;
        private System.Windows.Forms.Label labelDecimalsPattern;
        private System.Windows.Forms.Label labelLongPatternEx;
        private System.Windows.Forms.Label labelFloatPatternEx;
        private System.Windows.Forms.Label labelDoublePatternEx;
        private System.Windows.Forms.Label labelWholesPatternEx;
        private System.Windows.Forms.Label labelDecimalsPatternEx;
        private System.Windows.Forms.Label labelIntExample;
        private System.Windows.Forms.Label labelLongExample;
        private System.Windows.Forms.Label labelFloatExample;
        private System.Windows.Forms.Label labelDoubleExample;
        private System.Windows.Forms.Label labelWholesExample;
        private System.Windows.Forms.Label labelDecimalsExample;
        private System.Windows.Forms.Label labelBigDecimalPattern;
        protected ComboEditor comboBoxBigDecimalPatterns;
        private System.Windows.Forms.Label labelBigDecimalPatternEx;
        private System.Windows.Forms.Label labelBigDecimalExample;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataTypeFormatEditor));
            this.tableLayoutPanelFormats = new System.Windows.Forms.TableLayoutPanel();
            this.labelLocale = new System.Windows.Forms.Label();
            this.comboBoxLocales = new System.Windows.Forms.ComboBox();
            this.comboBoxDatePatterns = new ComboEditor();
            this.labelDatePattern = new System.Windows.Forms.Label();
            this.labelTimePattern = new System.Windows.Forms.Label();
            this.comboBoxTimePatterns = new ComboEditor();
            this.comboBoxDateTimePatterns = new ComboEditor();
            this.labelDateTimePattern = new System.Windows.Forms.Label();
            this.labelDatePatternEx = new System.Windows.Forms.Label();
            this.labelDateExample = new System.Windows.Forms.Label();
            this.labelTimePatternEx = new System.Windows.Forms.Label();
            this.labelDateTimePatternEx = new System.Windows.Forms.Label();
            this.labelTimeExample = new System.Windows.Forms.Label();
            this.labelDateTimeExample = new System.Windows.Forms.Label();
            this.labelIntPattern = new System.Windows.Forms.Label();
            this.comboBoxIntPatterns = new ComboEditor();
            this.labelIntPatternEx = new System.Windows.Forms.Label();
            this.comboBoxLongPatterns = new ComboEditor();
            this.comboBoxFloatPatterns = new ComboEditor();
            this.comboBoxDoublePatterns = new ComboEditor();
            this.comboBoxWholesPatterns = new ComboEditor();
            this.comboBoxDecimalsPatterns = new ComboEditor();
            this.labelLongPattern = new System.Windows.Forms.Label();
            this.labelFloatPattern = new System.Windows.Forms.Label();
            this.labelDoublePattern = new System.Windows.Forms.Label();
            this.labelWholesPattern = new System.Windows.Forms.Label();
            this.labelDecimalsPattern = new System.Windows.Forms.Label();
            this.labelLongPatternEx = new System.Windows.Forms.Label();
            this.labelFloatPatternEx = new System.Windows.Forms.Label();
            this.labelDoublePatternEx = new System.Windows.Forms.Label();
            this.labelWholesPatternEx = new System.Windows.Forms.Label();
            this.labelDecimalsPatternEx = new System.Windows.Forms.Label();
            this.labelIntExample = new System.Windows.Forms.Label();
            this.labelLongExample = new System.Windows.Forms.Label();
            this.labelFloatExample = new System.Windows.Forms.Label();
            this.labelDoubleExample = new System.Windows.Forms.Label();
            this.labelWholesExample = new System.Windows.Forms.Label();
            this.labelDecimalsExample = new System.Windows.Forms.Label();
            this.labelBigDecimalPattern = new System.Windows.Forms.Label();
            this.comboBoxBigDecimalPatterns = new ComboEditor();
            this.labelBigDecimalPatternEx = new System.Windows.Forms.Label();
            this.labelBigDecimalExample = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanelFormats.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDatePatterns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTimePatterns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDateTimePatterns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxIntPatterns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLongPatterns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFloatPatterns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDoublePatterns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxWholesPatterns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDecimalsPatterns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBigDecimalPatterns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelFormats
            // 
            resources.ApplyResources(this.tableLayoutPanelFormats, "tableLayoutPanelFormats");
            this.tableLayoutPanelFormats.Controls.Add(this.labelLocale, 0, 0);
            this.tableLayoutPanelFormats.Controls.Add(this.comboBoxLocales, 1, 0);
            this.tableLayoutPanelFormats.Controls.Add(this.comboBoxDatePatterns, 1, 1);
            this.tableLayoutPanelFormats.Controls.Add(this.labelDatePattern, 0, 1);
            this.tableLayoutPanelFormats.Controls.Add(this.labelTimePattern, 0, 2);
            this.tableLayoutPanelFormats.Controls.Add(this.comboBoxTimePatterns, 1, 2);
            this.tableLayoutPanelFormats.Controls.Add(this.comboBoxDateTimePatterns, 1, 3);
            this.tableLayoutPanelFormats.Controls.Add(this.labelDateTimePattern, 0, 3);
            this.tableLayoutPanelFormats.Controls.Add(this.labelDatePatternEx, 3, 1);
            this.tableLayoutPanelFormats.Controls.Add(this.labelDateExample, 2, 1);
            this.tableLayoutPanelFormats.Controls.Add(this.labelTimePatternEx, 3, 2);
            this.tableLayoutPanelFormats.Controls.Add(this.labelDateTimePatternEx, 3, 3);
            this.tableLayoutPanelFormats.Controls.Add(this.labelTimeExample, 2, 2);
            this.tableLayoutPanelFormats.Controls.Add(this.labelDateTimeExample, 2, 3);
            this.tableLayoutPanelFormats.Controls.Add(this.labelIntPattern, 0, 4);
            this.tableLayoutPanelFormats.Controls.Add(this.comboBoxIntPatterns, 1, 4);
            this.tableLayoutPanelFormats.Controls.Add(this.labelIntPatternEx, 3, 4);
            this.tableLayoutPanelFormats.Controls.Add(this.comboBoxLongPatterns, 1, 5);
            this.tableLayoutPanelFormats.Controls.Add(this.comboBoxFloatPatterns, 1, 6);
            this.tableLayoutPanelFormats.Controls.Add(this.comboBoxDoublePatterns, 1, 7);
            this.tableLayoutPanelFormats.Controls.Add(this.comboBoxWholesPatterns, 1, 9);
            this.tableLayoutPanelFormats.Controls.Add(this.comboBoxDecimalsPatterns, 1, 10);
            this.tableLayoutPanelFormats.Controls.Add(this.labelLongPattern, 0, 5);
            this.tableLayoutPanelFormats.Controls.Add(this.labelFloatPattern, 0, 6);
            this.tableLayoutPanelFormats.Controls.Add(this.labelDoublePattern, 0, 7);
            this.tableLayoutPanelFormats.Controls.Add(this.labelWholesPattern, 0, 9);
            this.tableLayoutPanelFormats.Controls.Add(this.labelDecimalsPattern, 0, 10);
            this.tableLayoutPanelFormats.Controls.Add(this.labelLongPatternEx, 3, 5);
            this.tableLayoutPanelFormats.Controls.Add(this.labelFloatPatternEx, 3, 6);
            this.tableLayoutPanelFormats.Controls.Add(this.labelDoublePatternEx, 3, 7);
            this.tableLayoutPanelFormats.Controls.Add(this.labelWholesPatternEx, 3, 9);
            this.tableLayoutPanelFormats.Controls.Add(this.labelDecimalsPatternEx, 3, 10);
            this.tableLayoutPanelFormats.Controls.Add(this.labelIntExample, 2, 4);
            this.tableLayoutPanelFormats.Controls.Add(this.labelLongExample, 2, 5);
            this.tableLayoutPanelFormats.Controls.Add(this.labelFloatExample, 2, 6);
            this.tableLayoutPanelFormats.Controls.Add(this.labelDoubleExample, 2, 7);
            this.tableLayoutPanelFormats.Controls.Add(this.labelWholesExample, 2, 9);
            this.tableLayoutPanelFormats.Controls.Add(this.labelDecimalsExample, 2, 10);
            this.tableLayoutPanelFormats.Controls.Add(this.labelBigDecimalPattern, 0, 8);
            this.tableLayoutPanelFormats.Controls.Add(this.comboBoxBigDecimalPatterns, 1, 8);
            this.tableLayoutPanelFormats.Controls.Add(this.labelBigDecimalPatternEx, 3, 8);
            this.tableLayoutPanelFormats.Controls.Add(this.labelBigDecimalExample, 2, 8);
            this.tableLayoutPanelFormats.Name = "tableLayoutPanelFormats";
            // 
            // labelLocale
            // 
            resources.ApplyResources(this.labelLocale, "labelLocale");
            this.labelLocale.Name = "labelLocale";
            // 
            // comboBoxLocales
            // 
            this.comboBoxLocales.DisplayMember = "Name";
            this.comboBoxLocales.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLocales.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxLocales, "comboBoxLocales");
            this.comboBoxLocales.Name = "comboBoxLocales";
            this.comboBoxLocales.SelectedIndexChanged += new System.EventHandler(this.ComboBoxLocalesSelectedIndexChanged);
            // 
            // comboBoxDatePatterns
            // 
            this.comboBoxDatePatterns.DropDownAutoSize = true;
            resources.ApplyResources(this.comboBoxDatePatterns, "comboBoxDatePatterns");
            this.comboBoxDatePatterns.Name = "comboBoxDatePatterns";
            this.comboBoxDatePatterns.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.comboBoxDatePatterns.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.comboBoxDatePatterns.TextChanged += new System.EventHandler(this.ComboBoxPatternsTextChanged);
            // 
            // labelDatePattern
            // 
            resources.ApplyResources(this.labelDatePattern, "labelDatePattern");
            this.labelDatePattern.Name = "labelDatePattern";
            // 
            // labelTimePattern
            // 
            resources.ApplyResources(this.labelTimePattern, "labelTimePattern");
            this.labelTimePattern.Name = "labelTimePattern";
            // 
            // comboBoxTimePatterns
            // 
            this.comboBoxTimePatterns.DropDownAutoSize = true;
            resources.ApplyResources(this.comboBoxTimePatterns, "comboBoxTimePatterns");
            this.comboBoxTimePatterns.Name = "comboBoxTimePatterns";
            this.comboBoxTimePatterns.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.comboBoxTimePatterns.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.comboBoxTimePatterns.TextChanged += new System.EventHandler(this.ComboBoxPatternsTextChanged);
            // 
            // comboBoxDateTimePatterns
            // 
            this.comboBoxDateTimePatterns.DropDownAutoSize = true;
            resources.ApplyResources(this.comboBoxDateTimePatterns, "comboBoxDateTimePatterns");
            this.comboBoxDateTimePatterns.Name = "comboBoxDateTimePatterns";
            this.comboBoxDateTimePatterns.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.comboBoxDateTimePatterns.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.comboBoxDateTimePatterns.TextChanged += new System.EventHandler(this.ComboBoxPatternsTextChanged);
            // 
            // labelDateTimePattern
            // 
            resources.ApplyResources(this.labelDateTimePattern, "labelDateTimePattern");
            this.labelDateTimePattern.Name = "labelDateTimePattern";
            // 
            // labelDatePatternEx
            // 
            resources.ApplyResources(this.labelDatePatternEx, "labelDatePatternEx");
            this.labelDatePatternEx.Name = "labelDatePatternEx";
            // 
            // labelDateExample
            // 
            resources.ApplyResources(this.labelDateExample, "labelDateExample");
            this.labelDateExample.Name = "labelDateExample";
            // 
            // labelTimePatternEx
            // 
            resources.ApplyResources(this.labelTimePatternEx, "labelTimePatternEx");
            this.labelTimePatternEx.Name = "labelTimePatternEx";
            // 
            // labelDateTimePatternEx
            // 
            resources.ApplyResources(this.labelDateTimePatternEx, "labelDateTimePatternEx");
            this.labelDateTimePatternEx.Name = "labelDateTimePatternEx";
            // 
            // labelTimeExample
            // 
            resources.ApplyResources(this.labelTimeExample, "labelTimeExample");
            this.labelTimeExample.Name = "labelTimeExample";
            // 
            // labelDateTimeExample
            // 
            resources.ApplyResources(this.labelDateTimeExample, "labelDateTimeExample");
            this.labelDateTimeExample.Name = "labelDateTimeExample";
            // 
            // labelIntPattern
            // 
            resources.ApplyResources(this.labelIntPattern, "labelIntPattern");
            this.labelIntPattern.Name = "labelIntPattern";
            // 
            // comboBoxIntPatterns
            // 
            this.comboBoxIntPatterns.DropDownAutoSize = true;
            resources.ApplyResources(this.comboBoxIntPatterns, "comboBoxIntPatterns");
            this.comboBoxIntPatterns.Name = "comboBoxIntPatterns";
            this.comboBoxIntPatterns.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.comboBoxIntPatterns.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.comboBoxIntPatterns.TextChanged += new System.EventHandler(this.ComboBoxPatternsTextChanged);
            // 
            // labelIntPatternEx
            // 
            resources.ApplyResources(this.labelIntPatternEx, "labelIntPatternEx");
            this.labelIntPatternEx.Name = "labelIntPatternEx";
            // 
            // comboBoxLongPatterns
            // 
            this.comboBoxLongPatterns.DropDownAutoSize = true;
            resources.ApplyResources(this.comboBoxLongPatterns, "comboBoxLongPatterns");
            this.comboBoxLongPatterns.Name = "comboBoxLongPatterns";
            this.comboBoxLongPatterns.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.comboBoxLongPatterns.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.comboBoxLongPatterns.TextChanged += new System.EventHandler(this.ComboBoxPatternsTextChanged);
            // 
            // comboBoxFloatPatterns
            // 
            this.comboBoxFloatPatterns.DropDownAutoSize = true;
            resources.ApplyResources(this.comboBoxFloatPatterns, "comboBoxFloatPatterns");
            this.comboBoxFloatPatterns.Name = "comboBoxFloatPatterns";
            this.comboBoxFloatPatterns.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.comboBoxFloatPatterns.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.comboBoxFloatPatterns.TextChanged += new System.EventHandler(this.ComboBoxPatternsTextChanged);
            // 
            // comboBoxDoublePatterns
            // 
            this.comboBoxDoublePatterns.DropDownAutoSize = true;
            resources.ApplyResources(this.comboBoxDoublePatterns, "comboBoxDoublePatterns");
            this.comboBoxDoublePatterns.Name = "comboBoxDoublePatterns";
            this.comboBoxDoublePatterns.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.comboBoxDoublePatterns.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.comboBoxDoublePatterns.TextChanged += new System.EventHandler(this.ComboBoxPatternsTextChanged);
            // 
            // comboBoxWholesPatterns
            // 
            this.comboBoxWholesPatterns.DropDownAutoSize = true;
            resources.ApplyResources(this.comboBoxWholesPatterns, "comboBoxWholesPatterns");
            this.comboBoxWholesPatterns.Name = "comboBoxWholesPatterns";
            this.comboBoxWholesPatterns.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.comboBoxWholesPatterns.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.comboBoxWholesPatterns.TextChanged += new System.EventHandler(this.ComboBoxPatternsTextChanged);
            // 
            // comboBoxDecimalsPatterns
            // 
            this.comboBoxDecimalsPatterns.DropDownAutoSize = true;
            resources.ApplyResources(this.comboBoxDecimalsPatterns, "comboBoxDecimalsPatterns");
            this.comboBoxDecimalsPatterns.Name = "comboBoxDecimalsPatterns";
            this.comboBoxDecimalsPatterns.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.comboBoxDecimalsPatterns.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.comboBoxDecimalsPatterns.TextChanged += new System.EventHandler(this.ComboBoxPatternsTextChanged);
            // 
            // labelLongPattern
            // 
            resources.ApplyResources(this.labelLongPattern, "labelLongPattern");
            this.labelLongPattern.Name = "labelLongPattern";
            // 
            // labelFloatPattern
            // 
            resources.ApplyResources(this.labelFloatPattern, "labelFloatPattern");
            this.labelFloatPattern.Name = "labelFloatPattern";
            // 
            // labelDoublePattern
            // 
            resources.ApplyResources(this.labelDoublePattern, "labelDoublePattern");
            this.labelDoublePattern.Name = "labelDoublePattern";
            // 
            // labelWholesPattern
            // 
            resources.ApplyResources(this.labelWholesPattern, "labelWholesPattern");
            this.labelWholesPattern.Name = "labelWholesPattern";
            // 
            // labelDecimalsPattern
            // 
            resources.ApplyResources(this.labelDecimalsPattern, "labelDecimalsPattern");
            this.labelDecimalsPattern.Name = "labelDecimalsPattern";
            // 
            // labelLongPatternEx
            // 
            resources.ApplyResources(this.labelLongPatternEx, "labelLongPatternEx");
            this.labelLongPatternEx.Name = "labelLongPatternEx";
            // 
            // labelFloatPatternEx
            // 
            resources.ApplyResources(this.labelFloatPatternEx, "labelFloatPatternEx");
            this.labelFloatPatternEx.Name = "labelFloatPatternEx";
            // 
            // labelDoublePatternEx
            // 
            resources.ApplyResources(this.labelDoublePatternEx, "labelDoublePatternEx");
            this.labelDoublePatternEx.Name = "labelDoublePatternEx";
            // 
            // labelWholesPatternEx
            // 
            resources.ApplyResources(this.labelWholesPatternEx, "labelWholesPatternEx");
            this.labelWholesPatternEx.Name = "labelWholesPatternEx";
            // 
            // labelDecimalsPatternEx
            // 
            resources.ApplyResources(this.labelDecimalsPatternEx, "labelDecimalsPatternEx");
            this.labelDecimalsPatternEx.Name = "labelDecimalsPatternEx";
            // 
            // labelIntExample
            // 
            resources.ApplyResources(this.labelIntExample, "labelIntExample");
            this.labelIntExample.Name = "labelIntExample";
            // 
            // labelLongExample
            // 
            resources.ApplyResources(this.labelLongExample, "labelLongExample");
            this.labelLongExample.Name = "labelLongExample";
            // 
            // labelFloatExample
            // 
            resources.ApplyResources(this.labelFloatExample, "labelFloatExample");
            this.labelFloatExample.Name = "labelFloatExample";
            // 
            // labelDoubleExample
            // 
            resources.ApplyResources(this.labelDoubleExample, "labelDoubleExample");
            this.labelDoubleExample.Name = "labelDoubleExample";
            // 
            // labelWholesExample
            // 
            resources.ApplyResources(this.labelWholesExample, "labelWholesExample");
            this.labelWholesExample.Name = "labelWholesExample";
            // 
            // labelDecimalsExample
            // 
            resources.ApplyResources(this.labelDecimalsExample, "labelDecimalsExample");
            this.labelDecimalsExample.Name = "labelDecimalsExample";
            // 
            // labelBigDecimalPattern
            // 
            resources.ApplyResources(this.labelBigDecimalPattern, "labelBigDecimalPattern");
            this.labelBigDecimalPattern.Name = "labelBigDecimalPattern";
            // 
            // comboBoxBigDecimalPatterns
            // 
            this.comboBoxBigDecimalPatterns.DropDownAutoSize = true;
            resources.ApplyResources(this.comboBoxBigDecimalPatterns, "comboBoxBigDecimalPatterns");
            this.comboBoxBigDecimalPatterns.Name = "comboBoxBigDecimalPatterns";
            this.comboBoxBigDecimalPatterns.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.comboBoxBigDecimalPatterns.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.comboBoxBigDecimalPatterns.TextChanged += new System.EventHandler(this.ComboBoxPatternsTextChanged);
            // 
            // labelBigDecimalPatternEx
            // 
            resources.ApplyResources(this.labelBigDecimalPatternEx, "labelBigDecimalPatternEx");
            this.labelBigDecimalPatternEx.Name = "labelBigDecimalPatternEx";
            // 
            // labelBigDecimalExample
            // 
            resources.ApplyResources(this.labelBigDecimalExample, "labelBigDecimalExample");
            this.labelBigDecimalExample.Name = "labelBigDecimalExample";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // DataTypeFormatEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanelFormats);
            this.Name = "DataTypeFormatEditor";
            this.tableLayoutPanelFormats.ResumeLayout(false);
            this.tableLayoutPanelFormats.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDatePatterns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTimePatterns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDateTimePatterns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxIntPatterns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLongPatterns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFloatPatterns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDoublePatterns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxWholesPatterns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDecimalsPatterns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBigDecimalPatterns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
