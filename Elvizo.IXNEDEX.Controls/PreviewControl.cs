/*
 * Abstract base for controls that show a preview and let the user select columns in it. It holds
 * the shared appearance state and the current PreviewData, and leaves data access, read-only mode
 * and column selection to derived classes. Derived classes raise ColumnSelected through
 * OnColumnSelected.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Common.Applications.Dataflow.Preview;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for PreviewControl.
	/// </summary>
	public abstract class PreviewControl : System.Windows.Forms.Control, IPreviewControl
	{
		/// <summary>
		/// Derived classes store the preview they display here; the abstract PreviewData property
		/// is where they expose it.
		/// </summary>
		protected PreviewData previewData;

		/// <summary>
		/// Derived classes read these four fields directly. Only the BorderStyle and BorderColor
		/// setters trigger a repaint.
		/// </summary>
		protected Color borderColor = Color.FromKnownColor(KnownColor.ControlDarkDark);
		protected Color selectionForeColor = SystemColors.HighlightText;
		protected Color selectionBackColor = SystemColors.Highlight;
		protected Border3DStyle borderStyle = Border3DStyle.Sunken;	
		#region "Designer code"

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PreviewControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#endregion

		#region Drawing support

		protected override void OnPaint(PaintEventArgs pe)
		{			
			// Painting adds nothing here beyond the base control, so all visible drawing comes
			// from derived classes.
			base.OnPaint (pe);
			
		}
		#endregion

		#region Public interface

		[DefaultValue(typeof(Border3DStyle), "Sunken")] 
		[Description("The border style use the Windows.Forms.Border3DStyle type")]
		[Category("Appearance")]
		public Border3DStyle BorderStyle
		{
			// Invalidate schedules a repaint so a new border style shows at once.
			set {borderStyle = value; Invalidate();}
			get {return borderStyle;}
		}

		[Description("The color used to lines and numbers on the ruler")]
		public Color BorderColor
		{
			set {borderColor = value; Invalidate();}
			get {return borderColor;}
		}

		/// <summary>
		/// This setter and SelectionBackColor's only store the value and do not call Invalidate.
		/// </summary>
		[DefaultValue(typeof(Color), "White")] 
		[Description("The Forecolor used to display selection")]
		[Category("Appearance")]
		public Color SelectionForeColor 
		{			
			set {selectionForeColor = value;}
			get {return selectionForeColor;}
		}

		[DefaultValue(typeof(Color), "Blue")] 
		[Description("The Back Color used to display selection")]
		[Category("Appearance")]
		public Color SelectionBackColor 
		{			
			set {selectionBackColor = value;}
			get {return selectionBackColor;}
		}
		/// <summary>
		/// Being virtual, derived classes may override how handlers are added and removed.
		/// </summary>
		public virtual event ColumnSelectedEventHandler ColumnSelected;
		protected void OnColumnSelected(RecordPreviewEventArg e)
		{
			// Checking for null first means raising the event with no subscribers does nothing
			// instead of throwing.
			if( ColumnSelected!=null ) ColumnSelected(this,e);
		}

		/// <summary>
		/// Each derived class decides how it stores and displays the assigned preview data.
		/// </summary>
		public abstract PreviewData PreviewData 
			{
			get;
			set;
		}

		#region IPreviewControl Members

		public abstract bool ReadOnly 
		{
			get;
			set;
		}

		/// <summary>
		/// Derived classes implement how a given column becomes selected; the base class does not
		/// call this itself.
		/// </summary>
		public abstract void SelectColumn(PreviewColumn column);
		#endregion

		#endregion
	}
}
