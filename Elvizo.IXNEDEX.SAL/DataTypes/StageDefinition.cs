/*
 * Describes one stage inside a dataflow definition. It holds the stage's id, label, stage name and
 * version, and the owning dataflow. It also holds input and output port collections, option and
 * property collections and a settings string. The rest are execution hints (instance count,
 * distribution, grouping field and batch size), a target server, a tablespace and an optional
 * child dataflow. dataflow, id, label, stageName and stageVersion raise PropertyChanged on every
 * assignment, the collection properties only when a different instance is assigned, and settings
 * only when its text changes; the remaining properties raise nothing.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class StageDefinition
    {
        internal DataflowDefinition _childDataflowDefinition;
        internal string _dataflow;
        internal string _id;
        /// <summary>
        /// The port, option and property collections start null and are never created here, so
        /// readers must check for null before using them.
        /// </summary>
        internal PortDefinitionCollection _inputPorts = null;
        internal string _label;
        internal DefinitionPropertyCollection _options = null;
        internal PortDefinitionCollection _outputPorts = null;
        internal DefinitionPropertyCollection _properties = null;
        internal string _settings = null;
        internal string _stageName;
        internal string _stageVersion;
        internal string _tablespaceId;
        /// <summary>
        /// numInstances and batchSize read 0 until assigned and are stored without range checks.
        /// </summary>
        internal int _numInstancesField;
        internal bool _distributed;
        internal string _groupFieldName;
        internal int _batchSize;
        internal string _serverId;
        /// <summary>
        /// Kept in step with serverId by that property's setter; it stays false until a non-null id
        /// is assigned.
        /// </summary>
        private bool _serverIdSpecified = false;

        public event PropertyEventHandler PropertyChanged;

        public StageDefinition() : base()
        {
            // This area intentionally left empty...
        }

        /// <remarks/>
        public string serverId
        {
            get
            {
                return this._serverId;
            }
            set
            {
                this._serverId = value;
                
                // Only null counts as unspecified: assigning "" still sets serverIdSpecified to
                // true, while assigning null clears it.
                if (this._serverId != null)
                {
                    this._serverIdSpecified = true;
                }
                else
                {
                    this._serverIdSpecified = false;
                }
            }
        }

        /// <remarks/>
        public bool serverIdSpecified
        {
            get
            {
                return this._serverIdSpecified;
            }
            set
            {
                // Writing the flag directly leaves serverId untouched, and the next serverId
                // assignment overwrites the flag again.
                this._serverIdSpecified = value;
            }
        }

        public string dataflow
        {
            get { return _dataflow; }
            set
            {
                _dataflow = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.dataflow));
            }
        }
        public string id
        {
            get { return _id; }
            set
            {
                _id = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.id));
            }
        }
        public PortDefinitionCollection inputPorts
        {
            get { return _inputPorts; }
            set
            {
                // The object casts force a reference comparison, so assigning the same collection
                // instance again raises nothing, while a different instance with identical
                // contents still raises a change.
                if ((object)_inputPorts != (object)value)
                {
                    _inputPorts = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.inputPorts));
                }
            }
        }
        public string label
        {
            get { return _label; }
            set
            {
                _label = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.label));
            }
        }

        /// <remarks/>
        public int numInstances
        {
            get
            {
                return this._numInstancesField;
            }
            set
            {
                // Stored silently: unlike the identity properties, these execution hints raise no
                // PropertyChanged.
                this._numInstancesField = value;
            }
        }

        /// <remarks/>
        public bool distributed
        {
            get
            {
                return this._distributed;
            }
            set
            {
                this._distributed = value;
            }
        }

        /// <remarks/>
        public string groupFieldName
        {
            get
            {
                return this._groupFieldName;
            }
            set
            {
                this._groupFieldName = value;
            }
        }

        /// <remarks/>
        public int batchSize
        {
            get
            {
                return this._batchSize;
            }
            set
            {
                this._batchSize = value;
            }
        }

        /// <remarks/>
        public DefinitionPropertyCollection options
        {
            get
            {
                return _options;
            }
            set
            {
                if ((object)_options != (object)value)
                {
                    _options = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.options));
                }
            }
        }
        public PortDefinitionCollection outputPorts
        {
            get { return _outputPorts; }
            set
            {
                if ((object)_outputPorts != (object)value)
                {
                    _outputPorts = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.outputPorts));
                }
            }
        }
        public DefinitionPropertyCollection properties
        {
            get { return _properties; }
            set
            {
                if ((object)_properties != (object)value)
                {
                    _properties = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.properties));
                }
            }
        }
        public string settings
        {
            get { return _settings; }
            set
            {
                // String != compares text, so setting "abc" twice raises one notification, and
                // setting null when the value is already null raises none.
                if (_settings != value)
                {
                    _settings = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.settings));
                }
            }
        }
        public string stageName
        {
            get { return _stageName; }
            set
            {
                _stageName = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.stageName));
            }
        }
        public string stageVersion
        {
            get { return _stageVersion; }
            set
            {
                _stageVersion = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.stageVersion));
            }
        }
        public string tablespaceId
        {
            get { return _tablespaceId; }
            set
            {
                // tablespaceId and childDataflowDefinition change without notification, so
                // subscribers are not told when they are replaced.
                _tablespaceId = value;
            }
        }
        public DataflowDefinition childDataflowDefinition
        {
            get { return _childDataflowDefinition; }
            set
            {
                // Stores the reference as given, so edits made to that DataflowDefinition object
                // show through here.
                _childDataflowDefinition = value;
            }
        }
        /// <summary>
        /// Subscribers are checked first, so with none attached the setters only store values.
        /// </summary>
        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
    }
}
