using Elvizo.IXNEDEX.SAL.AuthorizedServices;
using Elvizo.IXNEDEX.WebServiceProxies.VariableFormatFileRuntimeManagerService;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
    /// <summary>
    /// Passes metadata straight to the service and returns its schema string without conversion.
    /// </summary>
    class VariableFormatRunTimeManager
    {
        private VariableFormatFileManagerService service;
        
        /// <summary>
        /// Creates a new instance of the <see cref="VariableFormatRunTimeManager"/> class.
        /// </summary>
        public VariableFormatRunTimeManager()
        {
            // Created once per manager; the proxy is reused for every call.
            service = new VariableFormatFileManagerService();
        }
        /// <summary>
        /// Gets the schema from the metadata information.
        /// </summary>
        /// <param name="inputConfiguration">VariableFormatFile metadata information</param>
        /// <returns>The schema as string.</returns>
        public string GetSchema(variableFormatConfigurationMetadata inputConfiguration)
        {
            return service.getSchema(inputConfiguration);
        }
    }
}
