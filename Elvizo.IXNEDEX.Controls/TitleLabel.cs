/*
 * Shows a bold title three points larger than the default font, with a six-pixel gradient strip
 * along the bottom that fades from the active caption color to the back color. An optional 26 by
 * 26 help button sits at the top-right corner, and when it is shown the strip stops short by the
 * button's width. Clicking the button raises the control's help request at the cursor position,
 * and hovering sets its tooltip.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Reflection;
using Infragistics.Win.Misc;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// A label control used exclusively for section titles on a platform page.  Functionality
	/// is added to allow for an optional help icon on the label line that will trigger the 
	/// context sensitive help on the page it is being used.
	/// </summary>
	[Designer( typeof( LabelDesigner ) )]
	[ToolboxBitmap( typeof( Label ) )]
	public class TitleLabel : System.Windows.Forms.Label
	{
		#region Member Variables

		private const int			LINE_HEIGHT			= 6;
		private const string		HELP_IMAGE			= "Elvizo.IXNEDEX.Controls.Images.help.png";

		private bool				showHelpButton;
		private UltraButton			helpButton;
		private ToolTip				toolTip				= new ToolTip();
		private Assembly			assembly			= Assembly.GetExecutingAssembly();

		#endregion

		#region Properties

		public bool ShowHelpButton
		{
			get{ return showHelpButton; }
			set
			{
				showHelpButton = value;
				helpButton.Visible = showHelpButton;
				if( showHelpButton )
					buttonAreaWidth = helpButton.Width;
				else
					buttonAreaWidth = 0;
			}
		}

		/// <summary>
		/// Width kept clear of the strip at the right. The constructor replaces this starting value
		/// with 0, or with the button width once the button is shown.
		/// </summary>
		private int buttonAreaWidth	= 32;

		#endregion	

		public TitleLabel()
		{
			// The button must exist before ShowHelpButton is set, because the setter reads
			// helpButton.
			CreateHelpButton();
			ShowHelpButton = showHelpButton;
			ApplyDefaults();
		}


		private void CreateHelpButton()
		{
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();

			helpButton = new Infragistics.Win.Misc.UltraButton();

			appearance.BorderColor		= System.Drawing.SystemColors.Control;
			appearance.Image			= Image.FromStream( assembly.GetManifestResourceStream( HELP_IMAGE ) );
			helpButton.Appearance		= appearance;
			helpButton.ButtonStyle		= Infragistics.Win.UIElementButtonStyle.Button3D;
			helpButton.Name				= "helpButton";
			helpButton.ImageSize		= new System.Drawing.Size(24, 24);
			helpButton.ShapeImage		= Image.FromStream( assembly.GetManifestResourceStream( HELP_IMAGE ) );
			helpButton.ShowFocusRect	= false;
			helpButton.ShowOutline		= false;
			// This 26-pixel width is the value ShowHelpButton copies into buttonAreaWidth.
			helpButton.Size				= new System.Drawing.Size(26, 26);
			helpButton.TabIndex			= 1;
			helpButton.UseAppStyling	= false;
			helpButton.Visible			= showHelpButton;
			helpButton.Click			+= new EventHandler(helpButton_Click);
			helpButton.MouseEnter		+= new EventHandler(helpButton_MouseEnter);
			Controls.Add( helpButton );
		}


		private void ApplyDefaults()
		{
			Font	f1 = this.Font;
			Font	f2 = new Font( f1.Name, f1.Size + 3, FontStyle.Bold );

			this.Font	= f2;
			this.Height = 25;
		}


		protected override void OnPaint( System.Windows.Forms.PaintEventArgs e )
		{
			base.OnPaint( e );
			LinearGradientBrush brush = new LinearGradientBrush(new Point(this.ClientRectangle.Left, this.ClientRectangle.Bottom - LINE_HEIGHT), new Point(this.ClientRectangle.Right - buttonAreaWidth, this.ClientRectangle.Bottom - buttonAreaWidth), SystemColors.ActiveCaption, this.BackColor);
			// Example: a 300 by 25 control with the button shown fills a strip 274 wide and 6
			// tall, starting at y 19.
			e.Graphics.FillRectangle(brush, this.ClientRectangle.Left, this.ClientRectangle.Bottom - LINE_HEIGHT, this.ClientRectangle.Right - this.ClientRectangle.Left - buttonAreaWidth, LINE_HEIGHT);
		}


		protected override void OnSizeChanged( EventArgs e )
		{
			// Keeps the button pinned to the top-right corner whenever the size changes.
			this.helpButton.Location = new Point(this.ClientRectangle.Right - helpButton.Width, 0);
			base.OnSizeChanged( e );
		}


		private void helpButton_Click( object sender, EventArgs e )
		{
			// Routes the click into the normal help request path, so HelpRequested handlers on
			// this control receive the screen cursor position.
			this.OnHelpRequested( new HelpEventArgs( Cursor.Position ) );
		}


		private void helpButton_MouseEnter( object sender, EventArgs e )
		{
			toolTip.SetToolTip( helpButton, Properties.Resources.HelpTooltip );
		}
	
	}
}
