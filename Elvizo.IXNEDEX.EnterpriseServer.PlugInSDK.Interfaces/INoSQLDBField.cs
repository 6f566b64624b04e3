/*
 * Extends IField with a settable output name and a settable Data string.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface INoSQLDBField : IField
	{
		string OutputName {
			set;
			get;
		}
		string Data {
			set;
			get;
		}
	}
}
