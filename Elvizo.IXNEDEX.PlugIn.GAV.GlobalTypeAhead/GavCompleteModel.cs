using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml;
using Common.Applications.DatabaseResource.Databases;
using Elvizo.IXNEDEX.ClientInterfaces;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.PlugIn.GAV.WebServiceProxies;

namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalTypeAhead
{
    /// <summary>
    /// Model for the Global Validate Address stage.
    /// </summary>
    public class GavCompleteModel : BaseModel, IStageOptions
    {
        #region Constants

        private const string DYNAMIC_METADATA_OUTPUT_PATH = "/field_schema/dynamic_metadata/output/field";
        private const string OUTPUT_PORT_PATH = "/field_schema/output_ports/port/metadata/field";
        private const string OUTPUT_COUNTRY_TYPE_FIELDS = "DefaultCountry";

        private const string FIELD = "field";

        #endregion Constants

        #region Fields

        private List<IAutoSuggestDatabase> databaseList;
        private NameValueCollection myOptions;
        protected string _configuration;
        #endregion Fields

        #region Properties

        public bool IsSearchOrderValid { get; set; }
        public bool OverrideDefaultSearchOrder { get; set; }

        public List<String> DatabaseNames { get; set; }

        public List<dictionaryPath_type> DefaultDatabaseResource { get; set; }

        public List<dictionaryPath_type> DatabaseResource { get; set; }
        public List<dictionaryPath_type> UnselectedDatabaseResource { get; set; }
        public List<dictionaryInfo_type> DefaultDBResourceType { get; set; }

        public List<IAutoSuggestDatabase> getDataBaseList
        {
            get { return databaseList; }
        }

        /// <summary>
        /// Provide access to the dataflow node.
        /// </summary>
        public IDataflowNode DataflowNode { get; set; }

        public Dictionary<string, string> configuredCountiesList;

        /// <summary>
        /// Provide access to the GAV options NameValue collection.
        /// </summary>
        public NameValueCollection Options
        {
            get { return myOptions; }
            set { myOptions = value; }
        }

        /// <summary>
        /// Provide access to the configured countries list
        /// </summary>
        public GlobalConfiguredCountriesSvc GlobalConfiguredCountriesSvc
        {
            get
            {
                // A new service object is built on every read, so each access gets a fresh
                // instance tied to the current Context.
                return new GlobalConfiguredCountriesSvc(this.Context);
            }
        }

        #endregion Properties

        #region Public Methods

        public override Object Clone()
        {
            return null;
        }

        public IList GetInputMetadata(Int32 portIndex)
        {
            return null;
        }


        private Dictionary<string, string> countryCollection = new Dictionary<string, string>();

        public void GetConfiguredCountriesList(string resourceName)
        {
            // This first assignment is replaced at once by the service result, so the list holds
            // exactly what getCountriesList returns for "GTA" and the given resource.
            configuredCountiesList = new Dictionary<string, string>();
            configuredCountiesList = GlobalConfiguredCountriesSvc.getCountriesList("GTA", resourceName);
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Given a string array of the field names for the option metadata and an 
        /// array list of metadata fields, this method will add the metadata fields for
        /// each field name in the array list. 
        /// </summary>
        /// <param name="fieldArray"></param>
        /// <returns></returns>
        private IList UpdateOptionMetaData(IList fieldArray)
        {
            // fieldIndex marks where "field" starts in the path, so an option name inserted there
            // becomes a folder one level above the field element.
            Int32 fieldIndex = DYNAMIC_METADATA_OUTPUT_PATH.LastIndexOf(FIELD);

            // if any of the options are in the enumeration above and they are
            // set to output metadata then the dynamic metadata needs to be added
            // to the output ports.
            try
            {
                // Every option in the enumeration must have an entry in myOptions; a missing entry
                // gives null, and calling Equals on it throws NullReferenceException, which the
                // catch below absorbs.
                foreach (String name in Enum.GetNames(typeof(GavCompleteEnumTypes.OptionsEnumType)))
                {
                    // if this option is set to true (Y) then all of the dynamic metadata
                    // for this option needs to be added to the metadata array list.
                    if (myOptions[name].Equals("Y"))
                    {
                        // For example, an option named Foo gives the path
                        // "/field_schema/dynamic_metadata/output/Foo/field".
                        String dataPath = DYNAMIC_METADATA_OUTPUT_PATH.Insert(fieldIndex, name + "/");

                        UpdateDynamicMetaData(dataPath, fieldArray);
                    } // end if ( myOptions[ name ].Equals( "Y" ) )
                } // end foreach ( String name in
            }
            catch (NullReferenceException)
            {
                // here for backward compatibility purposes
            }
            // The list passed in is changed in place and also returned.
            return fieldArray;
        }

        /// <summary>
        /// Given an xmlpath to the dynamic metadata and an array list, the method will
        /// add the fields found in the XML to the array list.
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <param name="fieldArray"></param>
        private void UpdateDynamicMetaData(String xmlPath, IList fieldArray)
        {
            // With no configuration XML or an empty path, nothing is added and the list is left as
            // it came in.
            if ((_configuration != null) &&
                !_configuration.Equals(String.Empty) &&
                !xmlPath.Equals(String.Empty))
            {
                // Get the XML document containing all of the fields in the 
                // current configuration. Note don't want to add fields that already
                // exist
                XmlDocument xmlDoc = new XmlDocument();

                // LoadXml throws XmlException on malformed configuration; nothing here catches it.
                xmlDoc.LoadXml(_configuration);

                // now dive into the xml to get the list of dynamic metadata fields
                // that need to be added to the output port.
                XmlNodeList fieldNodeList = xmlDoc.DocumentElement.SelectNodes(xmlPath);

                foreach (XmlNode node in fieldNodeList)
                {
                    // now get the individula field name and datatype
                    String fieldName = node["name"].InnerText;
                    String type = node["type"].InnerText;

                    if ((fieldName != null) && !fieldName.Equals(String.Empty))
                    {
                        // var checks for possible null values
                        if ((type == null) || type.Equals(String.Empty))
                        {
                            // An empty type element falls back to "string".
                            type = "string";
                        }

                        var field = new Field(fieldName, type);

                        // Contains keeps duplicates out only to the extent that Field defines
                        // equality; with reference equality every new Field counts as new.
                        if (!fieldArray.Contains(field))
                        {
                            fieldArray.Add(field);
                        }
                    } // end if ( fieldName != null ...
                } // end foreach ( XmlNode node in
            } // end if ( _configuration != null &&
        }

        #endregion Private Methods
    }
}
