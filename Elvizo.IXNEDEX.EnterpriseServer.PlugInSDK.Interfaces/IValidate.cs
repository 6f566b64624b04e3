/*
 * Declares one Validate method that returns an IValidationResult holding a flag and messages.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IValidate
	{
		IValidationResult Validate();
	}
}
