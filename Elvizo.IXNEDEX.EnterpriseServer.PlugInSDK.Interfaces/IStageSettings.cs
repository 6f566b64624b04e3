/*
 * Declares stage settings held as one settable string.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IStageSettings
	{
		string Settings {
			set;
			get;
		}
	}
}
