namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	/// <summary>
	/// Defines interface of an object which has access to variables.
	/// </summary>
	public interface IActivityVariableAware
	{
		/// <summary>
		/// points to function which provides dynamic variables to the plugin.
		/// </summary>
		GetVariables Variables { get; set; }
	}
}
