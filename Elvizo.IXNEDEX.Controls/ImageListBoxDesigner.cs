/*
 * Removes FlatMode and SupportThemes from the properties that the designer shows for the control
 * it is attached to.
 */
using System.Collections;


namespace Elvizo.IXNEDEX.Controls {
	public class ImageListBoxDesigner : GridDesigner {

		protected override void PostFilterProperties(IDictionary properties) {
			properties.Remove("FlatMode");
			properties.Remove("SupportThemes");
		}
		
	}//end class

}//end namespace
