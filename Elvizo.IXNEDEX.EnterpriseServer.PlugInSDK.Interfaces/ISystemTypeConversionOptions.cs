namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	/// <summary>
	/// The server's system-wide type conversion options.
	/// </summary>
	public interface ISystemTypeConversionOptions : ITypeConversionOptions
	{
	}
}
