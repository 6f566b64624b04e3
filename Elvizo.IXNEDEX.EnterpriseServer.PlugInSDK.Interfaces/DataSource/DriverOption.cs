/*
 * Names a driver option; ConnectionStringOptions fills only Name and leaves Token null.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.DataSource
{
    public class DriverOption
    {
        public string Name { get; set; }

        public string Token { get; set; }
    }
}
