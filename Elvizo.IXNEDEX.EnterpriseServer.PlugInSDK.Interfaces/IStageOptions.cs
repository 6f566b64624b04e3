/*
 * Declares stage options as a settable NameValueCollection, which can hold several values under
 * one key.
 */
using System.Collections.Specialized;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IStageOptions
	{
		NameValueCollection Options {
			set;
			get;
		}
	}
}
