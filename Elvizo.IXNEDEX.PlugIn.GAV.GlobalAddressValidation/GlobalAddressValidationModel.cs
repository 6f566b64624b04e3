/*
 * Holds a stage's options and its XML configuration, and builds the stage's output field list from
 * them. GetOutputMetadata first takes the fields under the output-port path of the configuration.
 * It then adds the fields under an option-specific path for each option set to "Y". A
 * configuration must be assigned before metadata is asked for, or the list comes back empty. The
 * GetConfiguredCountriesList overloads replace configuredCountiesList with country code/name pairs
 * fetched through a service built from the model's Context.
 */
namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation
{
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Collections;

    using Elvizo.IXNEDEX.PlugIn.GAV.WebServiceProxies;
    using Elvizo.IXNEDEX.ClientInterfaces;
    using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
    using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
    using System.Linq;



    public class GlobalAddressValidationModel : BaseModel, IStageOptions, IDynamicMetadata, IConfigurable
    {
        private Dictionary<string, string> countryCollection = new Dictionary<string, string>();
        /// <summary>
        /// Maps country key to display name; each GetConfiguredCountriesList overload replaces this
        /// whole dictionary, so callers read it after the call.
        /// </summary>
        public Dictionary<string, string> configuredCountiesList = new Dictionary<string, string>();
        #region IStageOptions Members

        public IDataflowNode DataflowNode { get; set; }

        public NameValueCollection Options
        {
            get
            {
                return myOptions;
            }
            set
            {
                myOptions = value;
            }
        }

        protected string _configuration;
 
       	  private const string DYNAMIC_METADATA_OUTPUT_PATH = "/field_schema/dynamic_metadata/output/field";
        private const string OUTPUT_PORT_PATH = "/field_schema/output_ports/port/metadata/field";
        private const string OUTPUT_COUNTRY_TYPE_FIELDS = "DefaultCountry";
        private const string FIELD = "field";
        /// <summary>
        /// Write-only; null or empty values are ignored, so the last non-empty configuration stays
        /// in place.
        /// </summary>
        public string Configuration
        {
            set
            {
                if (value != null && value != string.Empty)
                {
                    _configuration = value;
                }
            }
        }


        
        /// <summary>
        /// Each read builds a new service bound to the current Context, so two uses in one method
        /// make two instances.
        /// </summary>
        public GlobalConfiguredCountriesSvc GlobalConfiguredCountriesSvc
        {
            get
            {
  				GlobalConfiguredCountriesSvc svc =
                    new GlobalConfiguredCountriesSvc(this.Context);
                return svc;
            }
        }
        NameValueCollection myOptions;
      
	  #endregion IStageOptions Members


        #region IDynamicMetadata Members

        /// <summary>
        /// No input metadata is given for any port.
        /// </summary>
        public IList GetInputMetadata(int portIndex)
        {
            return null;
        }

        /// <summary>
        /// portIndex is not used, so every port gets the same list: port fields first, then enabled
        /// option fields, with repeats dropped by Contains.
        /// </summary>
        public IList GetOutputMetadata(int portIndex)
        {
            IList fieldArray = new ArrayList();

            UpdateDynameMetaData(OUTPUT_PORT_PATH, fieldArray);

            fieldArray = UpdateOptionMetaData(fieldArray);

            return fieldArray;
        }

        #endregion IDynamicMetadata Members


       /// <summary>
       /// Takes the "GAV" list for the resource as it stands, with no sorting.
       /// </summary>
       public void GetConfiguredCountriesList(string resourceName)
        {
            configuredCountiesList = new Dictionary<string,string>();
            configuredCountiesList = GlobalConfiguredCountriesSvc.getCountriesList("GAV", resourceName);

        }

        /// <summary>
        /// USA is added only when usResourceName is non-null and the key is not already present; a
        /// null resourceName leaves just that entry.
        /// </summary>
        public void GetConfiguredCountriesList(string resourceName, string usResourceName)
        {

            configuredCountiesList = new Dictionary<string, string>();
            if (resourceName != null)
            {
                configuredCountiesList = GlobalConfiguredCountriesSvc.getCountriesList("GAV", resourceName);
            }
            if (usResourceName != null)
            {
                if (!configuredCountiesList.ContainsKey("USA"))
                    configuredCountiesList.Add("USA", "UNITED STATES");
            }
            // Rebuilds the dictionary in order of display name, so "CANADA" comes before "UNITED
            // STATES" however the service ordered them.
            configuredCountiesList = configuredCountiesList.OrderBy(kvp => kvp.Value).ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }
        /// <summary>
        /// International entries go in first, then "GAVUS" entries with new keys only, so on a
        /// shared key the "GAV" name is kept; this result is not sorted.
        /// </summary>
        public void GetConfiguredCountriesList(string resourceName, bool EnableIntl, bool EnableUS)
        {
                
            configuredCountiesList = new Dictionary<string, string>();
            if (EnableIntl)
            {
                configuredCountiesList = GlobalConfiguredCountriesSvc.getCountriesList("GAV", resourceName);
            }
            if (EnableUS)
            {
                foreach (KeyValuePair<string, string> country in GlobalConfiguredCountriesSvc.getCountriesList("GAVUS", resourceName))
                {
                    if (!configuredCountiesList.ContainsKey(country.Key))
                        configuredCountiesList.Add(country.Key, country.Value);
                }
            }




        }

        public override object Clone()
        {
            // Shallow copy: the clone shares the Options collection and both dictionaries with
            // this model.
            return this.MemberwiseClone();
        }

        #region Private Methods
        /// <summary>
        /// Appends fields for each option in OptionsEnumType, in enum order, to the same list and
        /// returns it.
        /// </summary>
        IList UpdateOptionMetaData(IList fieldArray)
        {
            // LastIndexOf finds the final "field" segment, so the insert below turns
            // "/field_schema/dynamic_metadata/output/field" into
            // "/field_schema/dynamic_metadata/output/X/field" for option X.
            int portionIndex = DYNAMIC_METADATA_OUTPUT_PATH.LastIndexOf(FIELD);

            try
            {
                foreach (string optionName in System.Enum.GetNames(typeof(GlobalAddressEnumTypes.OptionsEnumType)))
                {
                    // The match is case-sensitive on "Y". A missing option key is skipped; null
                    // Options throws here, and the catch then skips all options.
                    if ("Y".Equals(Options[optionName]))
                    {
                        string outputPath = DYNAMIC_METADATA_OUTPUT_PATH.Insert(portionIndex, optionName + "/");
                        UpdateDynameMetaData(outputPath, fieldArray);
                    }
                }
                
            }
            catch (System.NullReferenceException)
            {
                // Options have not been set, so no option fields are added.
            }

            return fieldArray;
        }

        /// <summary>
        /// Adds a Field for each matching node in the stored configuration; it does nothing when no
        /// configuration or no path is present.
        /// </summary>
        private void UpdateDynameMetaData(string xmlPath, IList fieldArray)
        {
            if (_configuration != null && _configuration != string.Empty)
            {
                if (xmlPath != string.Empty)
                {
                    XmlDocument configDoc = new XmlDocument();
                    // LoadXml throws on malformed XML, and that exception reaches the caller.
                    configDoc.LoadXml(_configuration);
                    // The path starts with "/", so it is evaluated from the document root and
                    // matches only when the root element is field_schema.
                    XmlNodeList outNodeList = configDoc.DocumentElement.SelectNodes(xmlPath);
                    foreach (XmlNode node in outNodeList)
                    {
                        // Each node needs both name and type child elements; a missing one gives
                        // null here and the InnerText read throws.
                        string name = node["name"].InnerText;
                        string type = node["type"].InnerText;
                        if (name != null && name != string.Empty)
                        {
                            if (type == null || type == string.Empty)
                            {
                                // A field with an empty type defaults to "string"; a field with an
                                // empty name is skipped.
                                type = "string";
                            }
                            Field field = new Field(name, type);
                            // Contains relies on Field equality, so whether a name/type pair can
                            // appear twice depends on how Field compares.
                            if (!fieldArray.Contains(field))
                            {
                                fieldArray.Add(field);
                            }
                        }
                    }
                }
            }
        }



        #endregion


    }
}
