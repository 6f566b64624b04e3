/*
 * Records the default option values a stage uses on one server, identified by id and name, and
 * whether that server is remote. All four properties are plain field accessors with no
 * notification or validation.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class serverStageDefaults
    {

        /// <summary>
        /// Starts null, and nothing in this class creates the collection.
        /// </summary>
        private DefinitionPropertyCollection _optionValuesField;

        /// <summary>
        /// Defaults to false; ServerStageDefaultsCollection.GetLocalServer treats an entry with
        /// remote false as the local server.
        /// </summary>
        private bool _remoteField;

        private string _serverIdField;

        private string _serverNameField;

        public DefinitionPropertyCollection optionValues
        {
            get
            {
                return this._optionValuesField;
            }
            set
            {
                this._optionValuesField = value;
            }
        }

        public bool remote
        {
            get
            {
                return this._remoteField;
            }
            set
            {
                this._remoteField = value;
            }
        }

        public string serverId
        {
            get
            {
                return this._serverIdField;
            }
            set
            {
                this._serverIdField = value;
            }
        }

        public string serverName
        {
            get
            {
                return this._serverNameField;
            }
            set
            {
                this._serverNameField = value;
            }
        }
    }
}
