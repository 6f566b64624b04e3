namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	/// <summary>
	/// Varables Provider
	/// </summary>
	/// <returns>string array, with one element for each variable. As of JL2013.2, the label being a key that is user visible label of variables.</returns>
	public delegate string[] GetVariables();
}
