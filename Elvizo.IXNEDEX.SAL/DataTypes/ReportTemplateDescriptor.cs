/*
 * Describes a report template: its type, name, referenced table names, parameters, data sets and
 * whether it has an embedded query.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class ReportTemplateDescriptor
    {
        public string type { get; set; }
        public string reportName { get; set; }
        public string[] tablenames { get; set; }
        public ReportTemplateParameter[] parameters { get; set; }
        public DataSetDescriptor[] dataSets { get; set; }
        public bool hasEmbeddedQuery { get; set; }
        public ReportTemplateDescriptor()
        {
            // reportName starts empty instead of null, while the other properties keep their
            // defaults.
            reportName = string.Empty;
        }
    }
}
