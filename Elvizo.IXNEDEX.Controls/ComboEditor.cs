/*
 * Widens the drop-down list of an Infragistics combo editor so the longest item text fits. Each
 * ValueList change measures the affected item's display text and records the widest text that is
 * wider than the control, plus padding. Just before the list opens, that width is applied, or 0 if
 * the control is already wider than it. The designer class hides the flat-mode and theme
 * properties and sets default values for newly placed instances.
 */
using System;
using System.ComponentModel;
using Drawing = System.Drawing;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Controls;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// An Ultra combo editor that automatically sizes the DropDownList.
    /// The DropDownList size is determined by the value in any value list that CHANGES, e.g. a new item is added that is wider than the current width
    /// </summary>
    [Designer(typeof(ComboEditorDesigner))]
    public class ComboEditor : UltraComboEditor
    {
        /// <summary>
        /// Created on the first measurement and kept until Dispose, so later measurements reuse it.
        /// </summary>
        private Drawing.Graphics g;
        /// <summary>
        /// Pixels added to the measured text width when it is stored.
        /// </summary>
        private const int PADDING = 25;
        /// <summary>
        /// Only grows; items removed later never shrink it. Example: Width 100, an item measured at
        /// 150 stores 175; a later item measured at 170 passes the Width test but not the 175 test,
        /// so 175 stays.
        /// </summary>
        private int minDropDownListWidth;
        private bool dropDownAutoSize = true;

        public ComboEditor() : base()
        {
            ApplyDefaults();
            BeforeDropDown += new CancelEventHandler(ComboEditorBeforeDropDown);
            // Items added before this line is reached are never measured.
            Items.ValueList.ListChanged += new Infragistics.Win.ValueListChangedEventHandler(ValueList_ListChanged);
        }
        
        private void ApplyDefaults()
        {            
            Theme.GetTheme();
            UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
        }

        private void ValueList_ListChanged(object sender, Infragistics.Win.ValueListChangedEventArgs args)
        {
            // ValueListItem can be null for some list changes, and items added while
            // DropDownAutoSize is false are never measured afterwards.
            if ((dropDownAutoSize) && (args.ValueListItem != null))
                CalculateMinDropDownWidth(args.ValueListItem.DisplayText);
        }

        #region Private Methods

        private void CalculateMinDropDownWidth(string text)
        {
            if (g == null)
                g = CreateGraphics();
            // MeasureString returns a float width, which Convert.ToInt32 rounds to the nearest
            // whole number.
            int stringWidth = System.Convert.ToInt32(g.MeasureString(text, Font).Width);
            if ((stringWidth > Width) && (stringWidth > minDropDownListWidth))
                minDropDownListWidth = stringWidth + PADDING;
        }

        #endregion
        #region Properties

        ///<summary>
        ///  Automatically size the drop down to accomodate the widest element (Default = true)
        ///</summary>
        [Browsable(true)]
        public bool DropDownAutoSize
        {
            set { dropDownAutoSize = value; }
            get { return dropDownAutoSize; }
        }

        #endregion
        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (g != null)
                {
                    g.Dispose();
                    g = null;
                }
                // A new delegate instance still removes the handler, because delegates compare
                // equal when they share the same target and method.
                Items.ValueList.ListChanged -= new Infragistics.Win.ValueListChangedEventHandler(ValueList_ListChanged);
            }
            base.Dispose(disposing);
        }

        #endregion

        #region UI

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        
        void ComboEditorBeforeDropDown(object sender, CancelEventArgs e)
        {
            // Example: a stored width of 175 on a control 100 wide gives a list 175 wide. If the
            // control is later resized to 200, the width is 0 and the list uses its default width.
            DropDownListWidth = (minDropDownListWidth > Width) ? minDropDownListWidth : 0;    
        }       
        #endregion
    }

    public class ComboEditorDesigner : UltraComboEditorDesigner
    {
        protected override void PostFilterProperties(System.Collections.IDictionary properties)
        {
            properties.Remove("FlatMode");
            properties.Remove("SupportThemes");         
        }

        /// <summary>
        /// Initializes a new component
        /// </summary>
        /// <param name="defaultValues">defaultValues are the properties of the UltraComboEditor class</param>
        public override void InitializeNewComponent(System.Collections.IDictionary defaultValues)
        {
            // These values apply only when a new instance is created on a design surface.
            defaultValues["ShowOverflowIndicator"] = true;
            defaultValues["DropDownListAlignment"] = Infragistics.Win.DropDownListAlignment.Left;
            base.InitializeNewComponent(defaultValues);
        }
    }
}
