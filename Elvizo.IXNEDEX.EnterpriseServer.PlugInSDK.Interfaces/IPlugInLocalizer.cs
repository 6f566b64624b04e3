/*
 * Supplies display data for a plug-in: an image, a label, a tooltip, a folder name and a folder
 * image. Initialize receives the model and the context, and Terminate ends its use.
 */
using System.Drawing;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IPlugInLocalizer
	{
		Image Image {
			get;
		}
		string Label {
			get;
		}
		string Tooltip {
			get;
		}
		string Folder {
			get;
		}
		Image FolderImage {
			get;
		}
		void Initialize(IPlugInModel model, IPlugInContext context);
		void Terminate();
	}
}
