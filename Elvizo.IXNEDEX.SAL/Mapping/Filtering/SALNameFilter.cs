using System;
using System.Collections;

using log4net;

namespace Elvizo.IXNEDEX.SAL.Mapping.Filtering
{
    /// <summary>
    /// This is the SAL name filter class used by the object mapper when translating names from the web services to 
    /// MP external names.
    /// </summary>
    public class SALNameFilter : INameFilter
    {
        // The name translations, keyed by the name to translate.
        private Hashtable nameMaps = new Hashtable();

        /// <summary>
        /// Our default constructor.  Builds the name translation table.
        /// </summary>
        public SALNameFilter()
        {
            // Hook in our names to translate...
            nameMaps["IXNEDEXQuery"] = "JDOQuery";
            // Every entry has a reverse entry, so the same table translates names in both
            // directions.
            nameMaps["JDOQuery"] = "IXNEDEXQuery";
            
            nameMaps["IXNEDEXDataRow"] = "DataRow";
            nameMaps["DataRow"] = "IXNEDEXDataRow";
            
            nameMaps["IXNEDEXDataColumn"] = "DataColumn";
            nameMaps["DataColumn"] = "IXNEDEXDataColumn";
            
            nameMaps["IXNEDEXSortOrder"] = "SortOrder";
            nameMaps["SortOrder"] = "IXNEDEXSortOrder";

            nameMaps["DataSourceDriverParameter"] = "DriverOption";
            nameMaps["DriverOption"] = "DataSourceDriverParameter";

            nameMaps["PortSpecification"] = "Port";
            nameMaps["Port"] = "PortSpecification";

            nameMaps["SimpleFieldType"] = "FieldType";
            nameMaps["FieldType"] = "SimpleFieldType";
        }

        /// <summary>
        /// Gets the type when given a namespace, type, and assembly.  Can change the type name from what is passed in.
        /// </summary>
        /// <param name="namespacePrefix"></param>
        /// <param name="typeName"></param>
        /// <param name="assemblyName"></param>
        /// <returns></returns>
        public string GenTypeName(string namespacePrefix, string typeName, string assemblyName)
        {
            // Check to see if this is an array type...arrays should really be handled separately
            // in the ObjectMapper for this use, but I didn't want to go back in there and make major
            // changes this late...this works for now...
            bool isArray = false;
            // Array names are split so that the mapping applies to the element type: "Port[]" maps
            // to "PortSpecification[]".
            string coreType = typeName;

            if (typeName.EndsWith("[]"))
            {
                isArray = true;
                coreType = typeName.Substring(0, typeName.Length - 2);
            }                            
            
            // OK...check to see if we have the composite type in our map.  If so, we will use it.
            if(nameMaps.Contains(coreType))
            {
                // SimpleFieldType is renamed to FieldType only under the StageManager proxy
                // namespace; elsewhere it stays as it is. The check uses coreType, so
                // "SimpleFieldType[]" follows the same rule.
                if (!coreType.Equals("SimpleFieldType") ||
                    (coreType.Equals("SimpleFieldType") &&
                     namespacePrefix.Equals("Elvizo.IXNEDEX.WebServiceProxies.StageManager")))
                {
                    coreType = nameMaps[coreType] as string;
                }
            }

            // The array suffix is put back after the mapping so that Type.GetType is asked for an
            // array type.
            if (isArray)
                coreType = string.Format("{0}[]", coreType);

            // Return the map result...
            return String.Format("{0}.{1}, {2}", namespacePrefix, coreType, assemblyName);
        }
    }
}
