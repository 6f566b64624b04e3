/*
 * Declares a stage with a name that can be read and written.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IStage
	{
		string StageName {
			set;
			get;
		}
	}
}
