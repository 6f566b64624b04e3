// The global address validation plug-ins' countries service: the countries configured on the
// server for a product ("GAV", "GAVUS", "GTA") and a database resource.
using System;
using System.Collections.Generic;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Schema;
using System.Xml.Serialization;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.WebServiceProxies.Protocols;

namespace Elvizo.IXNEDEX.PlugIn.GAV.WebServiceProxies
{
    public class country
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string code { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name { get; set; }
    }

    [WebServiceBinding(Name = "GlobalConfiguredCountriesBinding", Namespace = Ns)]
    public class GlobalConfiguredCountriesSvc : SoapProxy
    {
        private const string Ns = "urn:ixnedex:gav:countries";

        /// <summary>
        /// Bound to the host's connection through the web-service initialiser the context offers.
        /// </summary>
        public GlobalConfiguredCountriesSvc(IPlugInContext context)
        {
            IRuntimeWebServiceInitializer runtime = context.GetInterface<IRuntimeWebServiceInitializer>();
            if (runtime != null)
                runtime.Initialize(this, "/services/GlobalConfiguredCountries", context);
            else
                context.GetInterface<IWebServiceInitializer>().Initialize(this, "/services/GlobalConfiguredCountries", context);
        }

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public country[] getConfiguredCountries([XmlElement(Form = XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form = XmlSchemaForm.Unqualified)] string arg1)
        {
            return (country[])Invoke("getConfiguredCountries", new object[] { arg0, arg1 })[0];
        }

        /// <summary>
        /// Country code to upper-case name; empty, never null, when the server has none or cannot be reached.
        /// </summary>
        public Dictionary<string, string> getCountriesList(string product, string resourceName)
        {
            Dictionary<string, string> countries = new Dictionary<string, string>();
            try
            {
                foreach (country c in getConfiguredCountries(product, resourceName) ?? new country[0])
                    countries[c.code] = c.name.ToUpperInvariant();
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.TraceWarning("getCountriesList: " + e.Message);
            }
            return countries;
        }
    }
}

namespace Elvizo.IXNEDEX.PlugIn.GAV.WebServiceProxies.Services.BusinessServices
{
    // The global address validation plug-in imports this namespace without using a type from it.
    public class BusinessServicesNamespace { }
}

namespace Elvizo.IXNEDEX.PlugIn.GAV.BusinessComponents
{
    // The global address validation plug-in imports this namespace without using a type from it.
    public class BusinessComponentsNamespace { }
}

namespace Elvizo.IXNEDEX.PlugIn.GAV
{
    /// <summary>
    /// A dictionary (database) path, listed by its path.
    /// </summary>
    public class dictionaryPath_type
    {
        public string path { get; set; }

        public override string ToString() { return path; }
    }

    public class dictionaryInfo_type { }
}
