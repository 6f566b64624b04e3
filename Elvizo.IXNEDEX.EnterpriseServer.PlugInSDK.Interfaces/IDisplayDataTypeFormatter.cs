namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	/// <summary>
	/// Formats values in the form shown to the user.
	/// </summary>
	public interface IDisplayDataTypeFormatter : IFormatter
	{
	}
}
