/*
 * Declares a view that exposes a Windows Forms control. It is set up by Initialize, takes a model
 * in LoadFromModel and is ended by Terminate. StoreToModel takes no model argument, and
 * ContentChanged signals a change of content.
 */
using System;
using System.Windows.Forms;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IPlugInView
	{
		Control Control {
			get;
		}
		event EventHandler ContentChanged;
		string HelpTopic {
			get;
		}
		void Initialize(IPlugInContext context);
		void LoadFromModel(IPlugInModel model);
		void StoreToModel();
		void Terminate();
	}
}
