/*
 * Exposes one shared factory that creates its file server service on first access and returns that
 * same object on every later access.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Services
{
    public class FileServerServiceFactory
    {
        private static FileServerServiceFactory Factory;

        /// <summary>
        /// The private constructor means instances come only from Instance.
        /// </summary>
        private FileServerServiceFactory()
        {
        }

        public static FileServerServiceFactory Instance => Factory = Factory ?? new FileServerServiceFactory();

        private IFileServerService Service;

        public IFileServerService FileServerService => Service = Service ?? new FileServerServiceImpl();
    }
}
