/*
 * Describes a stage type's capabilities and defaults: its name and type name, owning dataflow,
 * option values, table names, version, stage interface and per-server defaults. It also records
 * whether the stage allows dynamic input and output ports and whether it is a palette item, a
 * passthrough or a service. Most setters raise PropertyChanged, the object-valued ones only when a
 * different instance is assigned. hasSettings, configurable, distributable, reportable, tablenames
 * and serverStageDefaults change silently. hasRemote is not stored but computed from the
 * per-server defaults on each read.
 */
using System;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    /// <summary> 
    /// Descriptive information about a Stage.  Returned at run-time through a Stage interface
    /// to query its properties and state.
    /// </summary>
    public class StageDescriptor
    {
        #region Private variables

        internal bool _allowDynamicInputPorts;
        internal bool _allowDynamicOutputPorts;
        internal string _dataflow;
        internal string _name;
        internal string _typeName;
        internal DefinitionPropertyCollection _optionValues;
        internal bool _paletteItem;
        internal bool _passthrough;
        internal bool _service;
        internal StageInterface _stageInterface;
        internal string[] _tablenames;
        internal Version _version;
        /// <summary>
        /// Starts null and is not created here; hasRemote reads it directly.
        /// </summary>
        internal ServerStageDefaultsCollection _serverStageDefaults;
        #endregion // Private variables

        public event PropertyEventHandler PropertyChanged;

        public StageDescriptor() : base()
        {
            // This area intentionally left empty...
        }

        public bool hasSettings { get; set; }
        public bool configurable { get; set; }
        public bool hasRemote
        {
            get
            {
                bool hasRemoteDef = false;
                // A foreach over a null collection throws NullReferenceException, so
                // serverStageDefaults must be assigned before hasRemote is read.
                foreach (serverStageDefaults serverDefault in _serverStageDefaults)
                {
                    // ORs together the remote flag of every entry without stopping early: entries
                    // with remote false, true, false give true, and an empty collection gives
                    // false.
                    hasRemoteDef = hasRemoteDef || serverDefault.remote;
                }
                return hasRemoteDef;
            }
        }
        public ServerStageDefaultsCollection serverStageDefaults
        {
            get { return _serverStageDefaults; }
            // Assigned as given, with no notification; the next read of hasRemote reflects the new
            // collection.
            set { _serverStageDefaults = value; }

        }
        public bool allowDynamicInputPorts
        {
            get { return _allowDynamicInputPorts; }
            set
            {
                _allowDynamicInputPorts = value;
                // Like the other scalar setters, this raises on every assignment, even when the
                // value is unchanged.
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.allowDynamicInputPorts));
            }
        }
        public bool allowDynamicOutputPorts
        {
            get { return _allowDynamicOutputPorts; }
            set
            {
                _allowDynamicOutputPorts = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.allowDynamicOutputPorts));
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

        public string name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.name));
            }
        }
        public string typeName
        {
            get { return _typeName; }
            set
            {
                _typeName = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.typeName));
            }
        }
        public DefinitionPropertyCollection optionValues
        {
            get { return _optionValues; }
            set
            {
                // The object casts force a reference comparison, so an equal but distinct
                // collection still raises a change, while the same instance raises nothing.
                if ((object)_optionValues != (object)value)
                {
                    _optionValues = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.optionValues));
                }
            }
        }
        public bool paletteItem
        {
            get { return _paletteItem; }
            set
            {
                _paletteItem = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.paletteItem));
            }
        }
        public bool passthrough
        {
            get { return _passthrough; }
            set
            {
                _passthrough = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.passthrough));
            }
        }
        /// <summary>
        /// distributable and reportable are auto-properties that never raise PropertyChanged.
        /// </summary>
        public bool distributable { get; set; }
        public bool reportable { get; set; }
        public bool service
        {
            get { return _service; }
            set
            {
                _service = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.service));
            }
        }
        /// <remarks> Available at design/assembly time only.</remarks>
        public StageInterface stageInterface
        {
            get { return _stageInterface; }
            set
            {
                if ((object)_stageInterface != (object)value)
                {
                    _stageInterface = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.stageInterface));
                }
            }
        }

        /// <value> The list of table names this stage plans to reference. </value>
        public string[] tablenames
        {
            get
            {
                return _tablenames;
            }
            set
            {
                // Stores the array reference itself, with no notification, so later edits to the
                // caller's array show through.
                _tablenames = value;
            }
        }

        /// <remarks> Available at run/validation time only. </remarks>
        public Version version
        {
            get { return _version; }
            set
            {
                // Because this is a reference comparison, a new instance that is equal in value
                // still counts as a change.
                if ((object)_version != (object)value)
                {
                    _version = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.version));
                }
            }
        }

        #region Notification methods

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
        #endregion
    }
}
