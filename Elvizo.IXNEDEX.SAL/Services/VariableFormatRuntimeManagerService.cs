/*
 * Returns a schema string for a variable-format configuration by forwarding it to a
 * VariableFormatRunTimeManager that each instance creates through its field initializer.
 */
using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.SAL.Services.Internal;
using Elvizo.IXNEDEX.WebServiceProxies.VariableFormatFileRuntimeManagerService;

namespace Elvizo.IXNEDEX.SAL.Services
{
    public class VariableFormatRuntimeManagerService
    {
        public string GetSchema(variableFormatConfigurationMetadata inputConfig)
        {
            return variableFormatRuntimeMgr.GetSchema(inputConfig);
        }

        private VariableFormatRunTimeManager variableFormatRuntimeMgr = new VariableFormatRunTimeManager();
    }
}
