/*
 * Draws each entry of an owner-drawn combo box with an optional image from an ImageList and its
 * text beside it. Because DrawMode is OwnerDrawFixed, WinForms calls OnDrawItem for every visible
 * entry, and that method reads ImageComboBoxItem's ImageIndex and Item to lay out each row.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace Elvizo.IXNEDEX.Controls {

	public class ImageComboBox : System.Windows.Forms.ComboBox {
		private ImageList imgs = new ImageList();

		public ImageComboBox() {
			DrawMode = DrawMode.OwnerDrawFixed; 
		}

		public ImageList ImageList {
			get {return imgs;}
			set {imgs = value;}
		}

		protected override void OnDrawItem(DrawItemEventArgs e) {
			
			// When an ImageList is set, all text starts one image width in, even for entries
			// without an image, so text lines up; with an ImageList 16 wide and bounds starting at
			// 0, text starts at 16.
			int _TextStart = 0;
			if (imgs == null)
            {
                _TextStart = e.Bounds.Left;
            }
            else
            {
                _TextStart = e.Bounds.Left + imgs.ImageSize.Width;
            }

            BackColor = this.Enabled ? Color.FromKnownColor(KnownColor.Window) : Color.FromKnownColor(KnownColor.Control);
            Color c = this.Enabled ? e.ForeColor : Color.FromKnownColor(KnownColor.ControlDark);
			e.DrawBackground();
			e.DrawFocusRectangle();

			// Index -1 is the edit portion with no entry behind it, so the control's Text is drawn
			// instead.
			if(e.Index < 0) {
				e.Graphics.DrawString(this.Text, e.Font, new SolidBrush(c),_TextStart,e.Bounds.Top);
			}
			else if (this.Items[e.Index].GetType() == typeof(ImageComboBoxItem)) {
				ImageComboBoxItem _ImageItem  = (ImageComboBoxItem) this.Items[e.Index];
				string _Text = _ImageItem.Item.ToString();
				if (_ImageItem.ImageIndex != -1 && imgs != null) {
                    // The image sits at the left edge and the text at _TextStart, just past it.
                    this.ImageList.Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top, _ImageItem.ImageIndex);
                    e.Graphics.DrawString(_ImageItem.Item.ToString(), e.Font, new SolidBrush(c), _TextStart, e.Bounds.Top);
                }
                else {
                    e.Graphics.DrawString(_ImageItem.Item.ToString(), e.Font, new SolidBrush(c), _TextStart, e.Bounds.Top);
                }				
			}
            else {
                e.Graphics.DrawString(this.Items[e.Index].ToString(), e.Font, new SolidBrush(c), _TextStart, e.Bounds.Top);
            }
			
			base.OnDrawItem(e);
			
		}//end onDrawItem

	}//end class
}//end namespace
