/*
 * Declares width adjustment for Windows Forms controls, either for the whole set or with lists of
 * column indexes and control types as extra arguments.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IHorizontalAlignAdjustment
	{
		void UpdateControlsWidth(IEnumerable<Control> controls);
		void UpdateControlsWidth(IEnumerable<Control> controls, List<int> columnIndexes, List<Type> controlTypes);
	}
}
