/*
 * Holds one combo entry: the object shown, an index into the combo's ImageList, and an extra Tag
 * object that the drawing code never reads. ImageIndex -1, the default, tells ImageComboBox to
 * draw text only.
 */
namespace Elvizo.IXNEDEX.Controls {
	public class ImageComboBoxItem {
	
		private object item;
		private object tag;
		private int imageIndex = -1;
		
		public ImageComboBoxItem (){}

		public ImageComboBoxItem(object item, int imageIndex) {
			this.item = item;
			this.imageIndex = imageIndex;			
		}

		public ImageComboBoxItem(object item, int imageIndex, object tag) {
			this.item = item;
			this.imageIndex = imageIndex;
			this.tag = tag;		
		}
		public ImageComboBoxItem(object item) {
			this.item = item;			
		}

		public object Item {
			get {return item;}
			set {item = value;}
		}

		public int ImageIndex {
			get {return imageIndex;}
			set {imageIndex = value;}
		}

		public object Tag {
			get {return tag;}
			set {tag = value;}
		}

		/// <summary>
		/// The parameterless constructor leaves item null, so this throws NullReferenceException
		/// until Item is set.
		/// </summary>
		public override string ToString() {			
			return item.ToString();
		}
	}//end class
}//end namespace
