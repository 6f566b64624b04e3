/*
 * Reports whether validation passed through Valid, and holds the messages in a StringCollection.
 */
using System.Collections.Specialized;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IValidationResult
	{
		bool Valid {
			get;
		}
		StringCollection Messages {
			get;
		}
	}
}
