/*
 * An immutable record of one preview column header: its outer border rectangle, the rectangle its
 * label is drawn in, and the label text. Hit tests are made against the border only.
 */
using System;
using System.Drawing;

namespace Elvizo.IXNEDEX.Controls
{
	public class PreviewColumnHeader 
	{
		private Rectangle nameRectangle;
		private Rectangle boarderRectangle;
		private string text;
		
		public PreviewColumnHeader(Rectangle BoarderRectangle, Rectangle NameRectangle, string Text)
		{
			this.nameRectangle = NameRectangle;
			this.boarderRectangle = BoarderRectangle;
			this.text = Text;
		}

		//Contains: determines if a particular pixel is contained in
		//			the border rectangle.
		public bool Contains(Point point) 
		{
			// Rectangle.Contains counts the left and top edges as inside and the right and bottom
			// edges as outside.
			return boarderRectangle.Contains(point);
		}

		public Rectangle BoarderRectangle 
		{
			get 
			{
				return this.boarderRectangle;
			}
		}

		public Rectangle NameRectangle 
		{
			get 
			{
				return this.nameRectangle;
			}
		}

		public string Text 
		{
			get 
			{
				return this.text;
			}
		}
	}
}
