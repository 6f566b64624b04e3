/*
 * Extends IField with a settable output name and a settable path string.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface ITagField : IField
	{
		string OutputName {
			set;
			get;
		}
		string Path {
			set;
			get;
		}
	}
}
