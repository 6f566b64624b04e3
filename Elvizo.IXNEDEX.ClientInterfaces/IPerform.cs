/*
 * Lets callers check for and run a named action with parameters.
 */
namespace Elvizo.IXNEDEX.ClientInterfaces
{
    public interface IPerform
    {
        bool CanPerform(string action);
        object Perform(string action, IParameterList parameters);
    }
}
