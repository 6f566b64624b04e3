namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	/// <summary>
	/// Formats values in the server's internal (storage) form.
	/// </summary>
	public interface IInternalDataTypeFormatter : IFormatter
	{
	}
}
