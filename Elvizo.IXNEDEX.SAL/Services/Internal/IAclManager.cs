/*
 * Permission checks by entity id and type, or by type alone.
 */
namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
  public interface IAclManager
  {
    bool HasPermission(string id, string type, int permission);
    bool HasDefaultOrOverridePermission(string type, int permission);
  }
}
