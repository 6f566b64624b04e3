namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	/// <summary>
	/// A view shown as a tab page of the Document Options dialog box.
	/// </summary>
	public interface IPlugInOptionView : IPlugInView
	{
		string Name {
			get;
			set;
		}
		bool HasPermission(string id, string type, int permission);
		bool HasWritePermission();
		bool IsControlEnabled();
	}
}
