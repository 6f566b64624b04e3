/*
 * Declares opening a read stream or a write stream for a resource named by an address string.
 */
using System.IO;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IResource
	{
		Stream GetStream(string address);
		Stream GetWriteStream(string address);
	}
}
