using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for Panel.
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.Panel))]
	[System.ComponentModel.Designer(typeof(PanelDesigner))]
	public class Panel : System.Windows.Forms.Panel
	{
		private bool isBordered;
		private Color borderColor = SystemColors.ControlText;

		public Panel()
		{
			// Paint only in OnPaint, off-screen, and repaint the whole client area on resize so
			// the border is redrawn at the new size.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
				ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

			//The default property is to stay uncolored
            DockPadding.All = 2;
			BorderStyle = BorderStyle.None;
			// isBordered is still false at this point, so this leaves BorderStyle as None.
			ApplyDefaults();
		}

		#region Custom Define Properties

		[ System.ComponentModel.Browsable( false )]
		public Color BorderColor
		{
			get { return borderColor; }
			set { borderColor = value; Invalidate(); }
		}
		
		[ System.ComponentModel.Category("Appearance")]
		[ System.ComponentModel.Browsable( true )]
		[ System.ComponentModel.DefaultValue( false )]
		public bool Border
		{
			get { return isBordered; }
			set { isBordered = value; Invalidate(); }
		}

		#endregion

		/// <summary>
		/// The custom border is drawn after the base paint, so it sits on top.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{			
			//This puts in the nice 3D or 2D borders.  Because the paint method is overridden by the base class we need
			//to call the base symbol.
			base.OnPaint(pe);			
			
			//Draws the border in when you need it.			
			if(isBordered)
			{
				Rectangle borderRect = new Rectangle(0,0, ClientRectangle.Width, ClientRectangle.Height);
				ControlPaint.DrawBorder(pe.Graphics, borderRect, borderColor, ButtonBorderStyle.Solid);				
			}
		}
		
		private void ApplyDefaults()
		{
			if(isBordered)
			{
				BorderColor = SystemColors.ControlDarkDark;
				BorderStyle = BorderStyle.Fixed3D;
			}
			else
			{
				BorderStyle = BorderStyle.None;
			}
		}

	}
}
