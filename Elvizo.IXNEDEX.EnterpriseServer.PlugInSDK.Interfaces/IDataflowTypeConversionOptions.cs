namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	/// <summary>
	/// The type conversion options of the current dataflow; unset values fall back to the system options.
	/// </summary>
	public interface IDataflowTypeConversionOptions : ITypeConversionOptions
	{
	}
}
