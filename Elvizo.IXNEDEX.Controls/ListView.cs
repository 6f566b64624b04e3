namespace Elvizo.IXNEDEX.Controls
{
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using Elvizo.IXNEDEX.Controls.Properties;

	/// <summary>
	/// This ListView class provides GridLines as well as default display text that can be displayed when there are no items present.
	/// </summary>
	public class ListView : System.Windows.Forms.ListView
	{
		private bool _gridLines = false;
		/// <summary>
		/// Windows erase-background message; handling it after base processing lets the empty
		/// message paint over the erased area.
		/// </summary>
		private const int WM_ERASEBKGND = 0x0014;
		private string _noItemsMessage = Resources.NoItemsToShow;

		public ListView() : base()
		{
			//Repainting the control when it is resized
			this.SetStyle(ControlStyles.ResizeRedraw, true);
		}

		/// <summary>
		/// This sets the property for gridlines support
		/// </summary>
		/// 
		[DefaultValue(false)]
		public bool GridLines
		{
			get
			{
				return _gridLines;
			}
			set
			{
				_gridLines = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// This attribute text is not tied to the actual default, which comes from
		/// Resources.NoItemsToShow; if the two differ, the designer marks the property as changed.
		/// </summary>
		[DefaultValue("There are no items to show in this view")]
		public string NoItemsMessage
		{
			set
			{
				_noItemsMessage = value;
				this.Invalidate();
			}
			get
			{
				return _noItemsMessage;
			}
		}

		//This is called to provide gridlines and providing default text when no
		//items are present.
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The base handles the message first, so the empty-state drawing below goes on top of
            // the normal erase.
            base.WndProc(ref m);
            //Handling the WM_ERASEBKGND message
            if (m.Msg == WM_ERASEBKGND)
            {
                if (this.Items.Count == 0 && this.Columns.Count > 0)
                {
                    // Native gridlines are turned off while the list is empty so they do not cross
                    // the message; the else branch brings them back once items exist.
                    if (this.GridLines)
                        base.GridLines = false;
                    // Centres the message over the summed column widths; for example, columns of
                    // 100 and 150 centre the text in the first 250 pixels.
                    int w = 0;
                    foreach (ColumnHeader clmn in this.Columns)
                    {
                        w = w + clmn.Width;
                    }
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    // The text starts one and a half font heights down so it sits under the column
                    // header row.
                    Rectangle rect = new Rectangle(0,(int)(this.Font.Height*1.5), w, this.Height);
                    using (Graphics g = this.CreateGraphics())
                    {
                        g.FillRectangle(SystemBrushes.Window, 0, 0, this.Width, this.Height);
                        g.DrawString(this.NoItemsMessage, this.Font, SystemBrushes.ControlText, rect, stringFormat);
                    }
                }
                else if (this.Items.Count == 0 && this.Columns.Count == 0)
                {
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    // With no columns the message is centred over the full control width.
                    int w = this.Width;
                    Rectangle rect = new Rectangle(0, (int)(this.Font.Height * 1.5), w, this.Height);
                    using (Graphics g = this.CreateGraphics())
                    {
                        g.FillRectangle(SystemBrushes.Window, 0, 0, this.Width, this.Height);
                        g.DrawString(this.NoItemsMessage, this.Font, SystemBrushes.ControlText, rect, stringFormat);
                    }
                }
                else
                {
                    base.GridLines = this.GridLines;
                }
            }
		}
	}
}
