/*
 * Holds the plain data objects that describe dataflows, their descriptors, connections, channels,
 * inputs, outputs, options and driver options, plus one typed collection per element type built on
 * CollectionBase. Most classes are property bags: each setter stores the value in a backing field,
 * and in the observable classes it then calls OnPropertyChanged, which raises PropertyChanged with
 * a PropertyEventArgs naming the property, but only when a handler is attached. Each typed
 * collection wraps InnerList and raises its own EventHandler event after Add, Remove and Insert.
 * DataflowDefinition ties many of these together, and DataflowOptionCollection.RemapTargets
 * rewrites the stage ids its options point at. Many properties carry NameMapping attributes that
 * pair them with lower-camel-case names.
 */
using Elvizo.IXNEDEX.SAL.Mapping.Data;
using Elvizo.IXNEDEX.SAL.Runtime;
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    /// <summary>
    /// Base descriptor for stored flows: author, timestamps, id and published flag, with no change
    /// notification. The two dates are nullable, so a missing date reads as null rather than
    /// DateTime.MinValue. They are stored exactly as given with no time-zone conversion, unlike the
    /// date setters of DataflowDefinition, which turn UTC values into local time.
    /// </summary>
    public class FlowDescriptor
    {
        private string createdByField;
        private System.Nullable<System.DateTime> createdDateField;
        private string idField;
        private string lastModifiedByField;
        private System.Nullable<System.DateTime> lastModifiedDateField;
        /// <summary>
        /// Defaults to false, so a descriptor read without a published value reports the flow as
        /// unpublished.
        /// </summary>
        private bool publishedField;
        
        [NameMapping("createdBy")]
        public string CreatedBy
        {
            get
            {
                return this.createdByField;
            }
            set
            {
                this.createdByField = value;
            }
        }
        
        [NameMapping("createdDate")]
        public System.Nullable<System.DateTime> CreatedDate
        {
            get
            {
                return this.createdDateField;
            }
            set
            {
                this.createdDateField = value;
            }
        }

        [NameMapping("id")]
        public string ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [NameMapping("lastModifiedBy")]
        public string LastModifiedBy
        {
            get
            {
                return this.lastModifiedByField;
            }
            set
            {
                this.lastModifiedByField = value;
            }
        }
        
        [NameMapping("lastModifiedDate")]
        public System.Nullable<System.DateTime> LastModifiedDate
        {
            get
            {
                return this.lastModifiedDateField;
            }
            set
            {
                this.lastModifiedDateField = value;
            }
        }
        
        [NameMapping("published")]
        public bool Published
        {
            get
            {
                return this.publishedField;
            }
            set
            {
                this.publishedField = value;
            }
        }
    }

    /// <summary>
    /// previewPathField starts as string.Empty, so a fresh object returns an empty string rather
    /// than null. The setter does not guard against null, so assigning null is kept and later
    /// returned as null.
    /// </summary>
    public class InspectionInfo
    {
        private string previewPathField = string.Empty;
        
        [NameMapping("previewPath")]
        public string PreviewPath
        {
            get
            {
                return this.previewPathField;
            }
            set
            {
                this.previewPathField = value;
            }
        }
    }

    /// <summary>
    /// Four string settings, all null until assigned. The setters store values verbatim with no
    /// validation, so WhereClause keeps whatever text is assigned, and no checking of its form
    /// happens in this class.
    /// </summary>
    public class JdbcDataSourceLocation
    {
        private string connectionName;
        private string databaseEntity;
        private string databaseEntityType;
        private string whereClause;
        
        [NameMapping("connectionName")]
        public string ConnectionName
        {
            get
            {
                return this.connectionName;
            }
            set
            {
                this.connectionName = value;
            }
        }
        
        [NameMapping("databaseEntity")]
        public string DatabaseEntity
        {
            get
            {
                return this.databaseEntity;
            }
            set
            {
                this.databaseEntity = value;
            }
        }
        
        [NameMapping("databaseEntityType")]
        public string DatabaseEntityType
        {
            get
            {
                return this.databaseEntityType;
            }
            set
            {
                this.databaseEntityType = value;
            }
        }

        [NameMapping("whereClause")]
        public string WhereClause
        {
            get
            {
                return this.whereClause;
            }
            set
            {
                this.whereClause = value;
            }
        }
    }

    /// <summary>
    /// Adds only JoinType to whatever AbstractBranch provides. The value is a free string with no
    /// check against a fixed set, and setting it raises no event.
    /// </summary>
    public class JoinDefinition : AbstractBranch
    {
        private string joinTypeField;
        
        [NameMapping("joinType")]
        public string JoinType
        {
            get
            {
                return this.joinTypeField;
            }
            set
            {
                this.joinTypeField = value;
            }
        }
    }

    /// <summary>
    /// Plain holder without NameMapping attributes or change events. EntityType is an unconstrained
    /// int. Fields keeps the array reference it is given, so later edits to that array by the
    /// caller show through this property.
    /// </summary>
    public class MetaData
    {
        private DataSourceConnection connection;
        private string entityName;
        private int entityType;
        private string[] fields;

        public DataSourceConnection Connection
        {
            get
            {
                return this.connection;
            }
            set
            {
                this.connection = value;
            }
        }

        public string EntityName
        {
            get
            {
                return this.entityName;
            }
            set
            {
                this.entityName = value;
            }
        }

        public int EntityType
        {
            get
            {
                return this.entityType;
            }
            set
            {
                this.entityType = value;
            }
        }

        public string[] Fields
        {
            get
            {
                return this.fields;
            }
            set
            {
                this.fields = value;
            }
        }
    }

    /// <summary>
    /// Lower-case property names with no NameMapping attributes and no change events. The
    /// destinations array is kept by reference, not copied, and every member is null until
    /// assigned.
    /// </summary>
    public class Notification
    {
        private string[] destinationsField;
        private string messageField;
        private string subjectField;

        public string[] destinations
        {
            get
            {
                return this.destinationsField;
            }
            set
            {
                this.destinationsField = value;
            }
        }

        public string message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }

        public string subject
        {
            get
            {
                return this.subjectField;
            }
            set
            {
                this.subjectField = value;
            }
        }
    }

    /// <summary>
    /// Declares no members of its own, so it carries exactly the six FlowDescriptor properties and
    /// differs from FlowDescriptor only in its type.
    /// </summary>
    public class ProcessFlowDescriptor : FlowDescriptor
    {
    }

    /// <summary>
    /// Holder for one driver setting. Required and ConnStringProperty default to false and ID to 0
    /// until set. Required and ConnStringProperty have no NameMapping attribute, unlike Name, Token
    /// and ID.
    /// </summary>
    public class DriverOption
    {
        private string _name;
        private bool _required;
        private string token;
        private long id;
        private bool connStringProperty;

        public event PropertyEventHandler PropertyChanged;

        [NameMapping("name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [NameMapping("token")]
        public string Token
        {
            get
            {
                return this.token;
            }
            set
            {
                this.token = value;
            }
        }

        public bool Required
        {
            get { return _required; }
            set { _required = value; }
        }

        [NameMapping("id")]
        public long ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public bool ConnStringProperty
        {
            get 
            { 
                return connStringProperty; 
            }
            set 
            { 
                connStringProperty = value; 
            }
        }

        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        /// <summary>
        /// Returns the stored name unchanged, which is null for an option never named, so callers
        /// that format it should allow for null.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }
    }

    /// <summary>
    /// Typed wrapper over the InnerList of CollectionBase. Add, Remove and Insert each raise
    /// AvailableOptionsCollectionChanged after changing the list. Replacing an element through the
    /// indexer, or the inherited Clear and RemoveAt, raise no event here.
    /// </summary>
    public class DriverOptionsCollection : CollectionBase
    {
        public event EventHandler AvailableOptionsCollectionChanged;

        public DriverOption this[int index]
        {
            get { return (DriverOption)InnerList[index]; }
            // Assigns in place with no change event. An index outside 0..Count-1 throws
            // ArgumentOutOfRangeException from InnerList.
            set { InnerList[index] = value; }
        }

        /// <summary>
        /// Returns the index from ArrayList.Add, which equals the count before adding. For example,
        /// the first option added gets 0 and the third gets 2.
        /// </summary>
        public int Add(DriverOption value)
        {
            int i = InnerList.Add(value);
            OnAvailableOptionsCollectionChanged();
            return i;
        }

        public void Remove(DriverOption value)
        {
            // Removes only the first element equal to value. If none matches, the list is left as
            // it was, yet the change event below still fires.
            InnerList.Remove(value);
            OnAvailableOptionsCollectionChanged();
        }

        public int IndexOf(DriverOption value)
        {
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, DriverOption value)
        {
            // Throws ArgumentOutOfRangeException when index is below 0 or above Count. Because
            // that happens before the notify call, a failed insert raises no event.
            InnerList.Insert(index, value);
            OnAvailableOptionsCollectionChanged();
        }
        public bool Contains(DriverOption value)
        {
            return InnerList.Contains(value);
        }

        /// <summary>
        /// Handlers receive EventArgs.Empty, which does not say what changed, so they must re-read
        /// the collection.
        /// </summary>
        protected void OnAvailableOptionsCollectionChanged()
        {
            if (AvailableOptionsCollectionChanged != null)
                AvailableOptionsCollectionChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Channel holding an id and its field transformers. The transformer array starts empty rather
    /// than null, so a new channel can be iterated without a null check. Only the id setter raises
    /// PropertyChanged. Replacing fieldTransformers raises nothing, and setting it to null is
    /// allowed.
    /// </summary>
    public class ChannelDefinition 
    {
        public event PropertyEventHandler PropertyChanged;

        internal FieldTransformerDefinition[] _fieldTransformersField = new FieldTransformerDefinition[0];
        internal string _id;

        public ChannelDefinition()
        {
        }

        public FieldTransformerDefinition[] fieldTransformers
        {
            get
            {
                return _fieldTransformersField;
            }
            set
            {
                _fieldTransformersField = value;
            }
        }

        public string id
        {
            get { return _id; }
            // Raises PropertyChanged on every assignment, even when the new id equals the old one.
            set
            {
                _id = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.id));
            }
        }

        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
    }

    /// <summary>
    /// Typed list of ChannelDefinition. It follows the same pattern as the other collections: Add,
    /// Remove and Insert raise ChannelDefinitionCollectionChanged, while indexer writes do not.
    /// </summary>
    public class ChannelDefinitionCollection : CollectionBase
    {
        public event EventHandler ChannelDefinitionCollectionChanged;

        public ChannelDefinitionCollection()
        {
        }

        public ChannelDefinition this[int index]
        {
            get { return (ChannelDefinition)InnerList[index]; }
            set { InnerList[index] = value; }
        }

        /// <summary>
        /// The returned index is the position the channel landed at, the count before the call. For
        /// example, adding to a list of two channels returns 2.
        /// </summary>
        public int Add(ChannelDefinition value)
        {
            int i = InnerList.Add(value);
            OnChannelDefinitionCollectionChanged();
            return i;
        }

        public void Remove(ChannelDefinition value)
        {
            // ArrayList.Remove compares with Equals. ChannelDefinition does not override it here,
            // so only the same instance is removed. The event fires whether or not a match was
            // found.
            InnerList.Remove(value);
            OnChannelDefinitionCollectionChanged();
        }

        public int IndexOf(ChannelDefinition value)
        {
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, ChannelDefinition value)
        {
            InnerList.Insert(index, value);
            OnChannelDefinitionCollectionChanged();
        }

        public bool Contains(ChannelDefinition value)
        {
            return InnerList.Contains(value);
        }

        /// <summary>
        /// Fires only when a handler is attached. The sender passed is this collection.
        /// </summary>
        protected void OnChannelDefinitionCollectionChanged()
        {
            if (ChannelDefinitionCollectionChanged != null)
                ChannelDefinitionCollectionChanged(this, EventArgs.Empty);
        }
    }




    /// <summary>
    /// Endpoint settings for a connection. PersistentObject supplies the OnPropertyChanged these
    /// setters call, so the event plumbing is inherited, not declared here. Each setter raises a
    /// change event unconditionally, even for an unchanged value. The port is an int taken without
    /// range checks.
    /// </summary>
    public class Connection : PersistentObject
    {
        public Connection()
        {
        }

        internal string _name;
        internal int _port;
        internal string _account;
        internal bool _local;
        internal string _password;
        internal string _host;
        internal string _protocol;

        public string name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.name));
            }
        }

        /// <summary>
        /// Any int is stored, including zero or negative values; nothing here checks it against the
        /// valid port range.
        /// </summary>
        public int port
        {
            get { return _port; }
            set
            {
                _port = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.port));
            }
        }

        public string account
        {
            get { return _account; }
            set
            {
                _account = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.account));
            }
        }

        public bool local
        {
            get { return _local; }
            set
            {
                _local = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.local));
            }
        }

        public string password
        {
            get { return _password; }
            set
            {
                _password = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.password));
            }
        }

        public string host
        {
            get { return _host; }
            set
            {
                _host = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.host));
            }
        }

        public string protocol
        {
            get { return _protocol; }
            set
            {
                _protocol = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.protocol));
            }
        }
    }

    /// <summary>
    /// Typed list of Connection. Add, Remove and Insert raise ConnectionCollectionChanged after
    /// changing InnerList. The indexer and the inherited Clear and RemoveAt do not raise it.
    /// </summary>
    public class ConnectionCollection : CollectionBase
    {
        public event EventHandler ConnectionCollectionChanged;

        public ConnectionCollection()
        {
        }

        public Connection this[int index]
        {
            get { return (Connection)InnerList[index]; }
            set { InnerList[index] = value; }
        }

        /// <summary>
        /// Returns the new element's index, which is the count before the call, so an empty
        /// collection yields 0.
        /// </summary>
        public int Add(Connection value)
        {
            int i = InnerList.Add(value);
            OnConnectionCollectionChanged();
            return i;
        }

        public void Remove(Connection value)
        {
            InnerList.Remove(value);
            OnConnectionCollectionChanged();
        }

        public int IndexOf(Connection value)
        {
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, Connection value)
        {
            InnerList.Insert(index, value);
            OnConnectionCollectionChanged();
        }

        public bool Contains(Connection value)
        {
            return InnerList.Contains(value);
        }

        protected void OnConnectionCollectionChanged()
        {
            if (ConnectionCollectionChanged != null)
                ConnectionCollectionChanged(this, EventArgs.Empty);
        }

    }

    /// <summary>
    /// Full in-memory model of one dataflow. The constructor assigns nothing, so every collection
    /// and object reference is null until set. Scalar setters and options always raise
    /// PropertyChanged. Setters for the other collections and object-typed members raise it only
    /// when the new value differs from the current one by the != operator. reports and
    /// notifications are auto-properties and raise nothing.
    /// </summary>
    public class DataflowDefinition : IFlowDefinition
    {
        public DataflowDefinition()
        {
        }

        public event PropertyEventHandler PropertyChanged;

        /// <summary>
        /// A const, so its value is copied into calling assemblies when they compile, and they keep
        /// the old text until rebuilt.
        /// </summary>
        public const string ENTITY_TYPE = "Dataflow";

        internal ChannelDefinitionCollection _channels;
        internal bool _checkedOut;
        internal string _createdBy;
        internal DateTime _createdDate;
        internal ExceptionHandlerDefinitionCollection _exceptionHandlers;
        internal string _icon;
        internal string _id;
        internal DataflowInputCollection _inputs;
        internal string _lastModifiedBy;
        internal DateTime _lastModifiedDate;
        internal DataflowOutputCollection _outputs;
        internal DefinitionPropertyCollection _properties;
        internal DefinitionPropertyCollection _exposureSettings;
        internal ReportConfiguration _reportConfiguration;
        internal StageDefinitionCollection _stages;
        internal DataflowDefinitionServiceExposures _serviceExposures;
        internal int _type;
        internal string _user;
        internal string _vendor;
        internal string _version;
        internal DataflowOptionCollection _options;

        /// <summary>
        /// Unlike the other collection setters, this one raises PropertyChanged even when the same
        /// instance is assigned again.
        /// </summary>
        public DataflowOptionCollection options
        {
            set
            {
                _options = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.options));
            }
            get { return _options; }
        }

        public ChannelDefinitionCollection channels
        {
            get { return _channels; }
            set
            {
                // ChannelDefinitionCollection defines no == operator, so this is a reference
                // comparison. Assigning the same instance raises nothing, while a different
                // collection with identical contents still raises channels.
                if (_channels != value)
                {
                    _channels = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.channels));
                }
            }
        }

        /// <summary>
        /// Any assignment raises checkedOut, with no check for an unchanged value.
        /// </summary>
        [NameMapping("checkedOut")]
        public bool CheckedOut
        {
            get { return _checkedOut; }
            set
            {
                _checkedOut = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.checkedOut));
            }
        }

        [NameMapping("createdBy")]
        public string CreatedBy
        {
            get { return _createdBy; }
            set
            {
                _createdBy = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.createdBy));
            }
        }

        [NameMapping("createdDate")]
        public DateTime CreatedDate
        {
            set
            {
                // UTC values are converted to local time; Local and Unspecified values are stored
                // untouched. For example, 10:00 UTC on a machine at UTC+2 is stored as 12:00 with
                // Kind Local, while 10:00 Unspecified stays 10:00 Unspecified.
                _createdDate = (value.Kind == DateTimeKind.Utc) ? value.ToLocalTime() : value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.createdDate));
            }
            // Returns the stored value, which is local time whenever a UTC value was assigned.
            // DateTime is a struct, so the default is DateTime.MinValue, not null.
            get { return _createdDate; }
        }

        public ExceptionHandlerDefinitionCollection exceptionHandlers
        {
            get { return _exceptionHandlers; }
            set
            {
                if (_exceptionHandlers != value)
                {
                    _exceptionHandlers = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.exceptionHandlers));
                }
            }
        }

        public string icon
        {
            get { return _icon; }
            set
            {
                _icon = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.icon));
            }
        }

        [NameMapping("id")]
        public string ID
        {
            get { return _id; }
            set
            {
                _id = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.id));
            }
        }

        public DataflowInputCollection inputs
        {
            get { return _inputs; }
            set
            {
                if (_inputs != value)
                {
                    _inputs = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.inputs));
                }
            }
        }

        [NameMapping("lastModifiedBy")]
        public string LastModifiedBy
        {
            get { return _lastModifiedBy; }
            set
            {
                _lastModifiedBy = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.lastModifiedBy));
            }
        }

        [NameMapping("lastModifiedDate")]
        public DateTime LastModifiedDate
        {
            set
            {
                // Same rule as CreatedDate: a UTC value becomes local via ToLocalTime, and any
                // other Kind is stored as given.
                _lastModifiedDate = (value.Kind == DateTimeKind.Utc) ? value.ToLocalTime() : value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.lastModifiedDate));
            }
            get { return _lastModifiedDate; }
        }

        public DataflowOutputCollection outputs
        {
            get { return _outputs; }
            set
            {
                // != decides whether to notify, so reassigning the current outputs instance is
                // silent.
                if (_outputs != value)
                {
                    _outputs = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.outputs));
                }
            }
        }

        public DefinitionPropertyCollection properties
        {
            get { return _properties; }
            set
            {
                if (_properties != value)
                {
                    _properties = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.properties));
                }
            }
        }

        public DataflowDefinitionServiceExposures serviceExposures
        {
            get { return _serviceExposures; }
            set
            {
                if (_serviceExposures != value)
                {
                    _serviceExposures = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.serviceExposures));
                }
            }
        }

        public ReportConfiguration reportConfiguration
        {
            get { return _reportConfiguration; }
            set
            {
                if (_reportConfiguration != value)
                {
                    _reportConfiguration = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.reportConfiguration));
                }
            }
        }

        /// <summary>
        /// No backing field or notification. Assigning a new array, or changing its elements,
        /// raises no PropertyChanged, so listeners that track other members do not see it.
        /// </summary>
        public ReportDefinition[] reports
        {
            get;
            set;
        }

        public NotificationDefinition[] notifications
        {
            get;
            set;
        }

        public StageDefinitionCollection stages
        {
            get { return _stages; }
            set
            {
                if (_stages != value)
                {
                    _stages = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.stages));
                }
            }
        }

        /// <summary>
        /// Stored as a plain int with no check on its range. Every assignment raises type.
        /// </summary>
        public int type
        {
            get { return _type; }
            set
            {
                _type = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.type));
            }
        }

        public string user
        {
            get { return _user; }
            set
            {
                _user = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.user));
            }
        }

        public string vendor
        {
            get { return _vendor; }
            set
            {
                _vendor = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.vendor));
            }
        }

        public string version
        {
            get { return _version; }
            set
            {
                _version = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.version));
            }
        }

        /// <summary>
        /// Checks for subscribers before invoking, so with no handlers a setter just stores its
        /// value. Handlers run synchronously inside the setter, in the order they were attached.
        /// </summary>
        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
    }

    /// <summary>
    /// Adds Type and Icon to the FlowDescriptor fields for dataflow listings. Neither raises an
    /// event, and Type defaults to 0 and Icon to null.
    /// </summary>
    public class DataflowDescriptor : FlowDescriptor
    {
        private string _icon;
        private int _type;

        [NameMapping("type")]
        public int Type
        {
            get { return _type; }
            set { _type = value; }
        }
        [NameMapping("icon")]
        public string Icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
    }




    /// <summary>
    /// Typed list of DataflowDescriptor. It adds ContainsID for lookups by id, on top of the usual
    /// Add, Remove, Insert, IndexOf and Contains, with the change event raised after Add, Remove
    /// and Insert.
    /// </summary>
    public class DataflowDescriptorCollection : CollectionBase
    {
        public DataflowDescriptorCollection()
        {
        }

        public event EventHandler DataflowDescriptorCollectionChanged;

        public DataflowDescriptor this[int index]
        {
            get { return (DataflowDescriptor)InnerList[index]; }
            set { InnerList[index] = value; }
        }

        /// <summary>
        /// The return value is the index from ArrayList.Add, the count before adding.
        /// </summary>
        public int Add(DataflowDescriptor value)
        {
            int i = InnerList.Add(value);
            OnDataflowDescriptorCollectionChanged();
            return i;
        }

        public void Remove(DataflowDescriptor value)
        {
            InnerList.Remove(value);
            OnDataflowDescriptorCollectionChanged();
        }

        public int IndexOf(DataflowDescriptor value)
        {
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, DataflowDescriptor value)
        {
            InnerList.Insert(index, value);
            OnDataflowDescriptorCollectionChanged();
        }

        public bool Contains(DataflowDescriptor value)
        {
            return InnerList.Contains(value);
        }

        /// <summary>
        /// Linear scan that stops at the first descriptor whose ID equals the argument. string ==
        /// is ordinal and case-sensitive, so "abc" does not match "ABC". A null argument matches a
        /// descriptor whose ID is null. An empty collection yields false.
        /// </summary>
        public bool ContainsID(string ID)
        {
            // Stays false. Only the early return inside the loop produces true.
            bool returnValue = false;

            foreach (DataflowDescriptor dfd in this.List)
            {
                if (dfd.ID == ID)
                {
                    return true;
                }
            }

            return returnValue;
        }

        protected void OnDataflowDescriptorCollectionChanged()
        {
            if (DataflowDescriptorCollectionChanged != null)
                DataflowDescriptorCollectionChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Dataflow input, which adds an outputPort to the interface definition. Its setter notifies
    /// with Property.outputPort only when the new port differs by !=, using the base class's
    /// PropertyChanged.
    /// </summary>
    public class DataflowInput : DataflowInterfaceDefinition
    {
        internal PortDefinition _outputPort;

        public DataflowInput()
        {
        }

        public PortDefinition outputPort
        {
            get { return _outputPort; }
            set
            {
                if (_outputPort != value)
                {
                    _outputPort = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.outputPort));
                }
            }
        }
    }

    /// <summary>
    /// Typed list of DataflowInput. Add, Remove and Insert raise DataflowInputCollectionChanged
    /// after changing InnerList, while indexer writes do not.
    /// </summary>
    public class DataflowInputCollection : CollectionBase
    {
        public event EventHandler DataflowInputCollectionChanged;

        public DataflowInputCollection()
        {
        }

        public DataflowInput this[int index]
        {
            get { return (DataflowInput)InnerList[index]; }
            set { InnerList[index] = value; }
        }

        /// <summary>
        /// Returns the index the input was stored at, the count before the call.
        /// </summary>
        public int Add(DataflowInput value)
        {
            int i = InnerList.Add(value);
            OnDataflowInputCollectionChanged();
            return i;
        }

        public void Remove(DataflowInput value)
        {
            InnerList.Remove(value);
            OnDataflowInputCollectionChanged();
        }

        public int IndexOf(DataflowInput value)
        {
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, DataflowInput value)
        {
            InnerList.Insert(index, value);
            OnDataflowInputCollectionChanged();
        }

        public bool Contains(DataflowInput value)
        {
            return InnerList.Contains(value);
        }

        protected void OnDataflowInputCollectionChanged()
        {
            if (DataflowInputCollectionChanged != null)
                DataflowInputCollectionChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Shared base for dataflow inputs and outputs, holding schema, id, label and properties. The
    /// id and label setters always raise PropertyChanged. The properties setter raises only when
    /// the value differs by !=. The schema setter raises nothing.
    /// </summary>
    public class DataflowInterfaceDefinition
    {
        public event PropertyEventHandler PropertyChanged;

        internal Schema _schema;
        internal string _id;
        internal string _label;
        internal DefinitionPropertyCollection _properties;

        /// <summary>
        /// Assigning a schema is silent, so listeners tracking this object learn nothing from
        /// schema changes.
        /// </summary>
        public Schema schema
        {
            get { return _schema; }
            set { _schema = value; }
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

        public string label
        {
            get { return _label; }
            set
            {
                _label = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.label));
            }
        }

        public DefinitionPropertyCollection properties
        {
            get { return _properties; }
            set
            {
                if (_properties != value)
                {
                    _properties = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.properties));
                }
            }
        }

        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
    }

    /// <summary>
    /// Pairs an Option with the targets it applies to. Both setters report Property.attributes, so
    /// a handler cannot tell from the event arguments alone whether Option or Targets changed.
    /// </summary>
    public class DataflowOption
    {
        public event PropertyEventHandler PropertyChanged;

        public DataflowOption() { }
        public DataflowOption(Option option, DataflowOptionTargets Targets)
        {
            // Writes the fields directly, skipping the setters, so constructing with values raises
            // no PropertyChanged. No handler could be attached yet in any case.
            this.option = option;
            this.targets = Targets;
        }

        private Option option;
        [NameMapping("option")]
        public Option Option
        {
            get { return option; }
            set
            {
                option = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.attributes));
            }
        }
        private DataflowOptionTargets targets;
        [NameMapping("targets")]
        public DataflowOptionTargets Targets
        {
            get { return targets; }
            set
            {
                targets = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.attributes));
            }
        }

        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
    }

    /// <summary>
    /// Typed list of DataflowOption. It can be built from an untyped IList and offers RemapTargets
    /// to rewrite stage ids in the targets of its options. Add, Remove and Insert raise
    /// DataflowOptionCollectionChanged after changing InnerList.
    /// </summary>
    public class DataflowOptionCollection : CollectionBase
    {
        public event EventHandler DataflowOptionCollectionChanged;
        public DataflowOptionCollection() { }
        public DataflowOptionCollection(IList list)
            : this()
        {
            // A null list gives an empty collection instead of throwing.
            if (list != null)
            {
                foreach (var item in list)
                {
                    // Items that are not DataflowOption are skipped silently. For example, a list
                    // holding an option, the string "x" and null yields one element, since null
                    // fails the is test. Each Add raises the change event, but no handler can be
                    // attached yet during construction.
                    if (item is DataflowOption)
                        Add(item as DataflowOption);
                }
            }
        }

        public DataflowOption this[int index]
        {
            get { return (DataflowOption)InnerList[index]; }
            set { InnerList[index] = value; }
        }

        /// <summary>
        /// Returns the index from ArrayList.Add, equal to the count before the call.
        /// </summary>
        public int Add(DataflowOption value)
        {
            int i = InnerList.Add(value);
            OnDataflowOptionCollectionChanged();
            return i;
        }

        public void Remove(LegalValue value)
        {
            InnerList.Remove(value);
            OnDataflowOptionCollectionChanged();
        }

        public void Remove(DataflowOption value)
        {
            // Removes the first element equal to value, if any. The event fires even when nothing
            // matched.
            InnerList.Remove(value);
            OnDataflowOptionCollectionChanged();
        }

        public int IndexOf(DataflowOption value)
        {
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, DataflowOption value)
        {
            InnerList.Insert(index, value);
            OnDataflowOptionCollectionChanged();
        }

        public bool Contains(DataflowOption value)
        {
            return InnerList.Contains(value);
        }

        /// <summary>
        /// Rewrites stage ids in place. idMappings maps old stage ids to new ones. Every key must
        /// be a string or the foreach cast throws InvalidCastException, and a null table throws on
        /// Keys. A mapped value that is not a string makes the as cast yield null, so the matching
        /// StageId becomes null. The work is keys times options times targets.
        /// </summary>
        public void RemapTargets(Hashtable idMappings)
        {
            // Each key scans the targets as already updated by earlier keys, so a chain can apply
            // twice. With {A→B, B→C}, a target at A ends at C if A is visited first, but at B if B
            // is visited first. Hashtable key order is not defined.
            foreach (string key in idMappings.Keys)
            {
                //OK, each time a key is found we need to map all of the options again
                foreach (DataflowOption option in InnerList)
                {
                    // Options with null Targets or null Items are skipped, not treated as errors.
                    if (option.Targets != null && option.Targets.Items != null)
                    {
                        foreach (var target in option.Targets.Items)
                        {
                            // Only StageTarget items are remapped. Other target types fail the as
                            // cast and are left unchanged.
                            StageTarget stageTarg = target as StageTarget;
                            // Ordinal, case-sensitive match, so a key differing only in case
                            // leaves the target untouched.
                            if (stageTarg != null && stageTarg.StageId == key)
                            {
                                stageTarg.StageId = idMappings[key] as string;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raised only from Add, Remove and Insert, not from RemapTargets, which edits targets
        /// inside options already held and leaves the list unchanged.
        /// </summary>
        protected void OnDataflowOptionCollectionChanged()
        {
            if (DataflowOptionCollectionChanged != null)
                DataflowOptionCollectionChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Dataflow output, the counterpart of DataflowInput. It adds an inputPort whose setter raises
    /// Property.inputPort only when the new port differs by !=.
    /// </summary>
    public class DataflowOutput : DataflowInterfaceDefinition
    {
        internal PortDefinition _inputPort;

        public DataflowOutput()
        {
        }

        public PortDefinition inputPort
        {
            get { return _inputPort; }
            set
            {
                if (_inputPort != value)
                {
                    _inputPort = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.inputPort));
                }
            }
        }
    }

    /// <summary>
    /// Typed list of DataflowOutput. Add, Remove and Insert raise DataflowOutputCollectionChanged,
    /// while indexer writes and the inherited Clear and RemoveAt do not.
    /// </summary>
    public class DataflowOutputCollection : CollectionBase
    {
        public event EventHandler DataflowOutputCollectionChanged;

        public DataflowOutputCollection()
        {
        }

        public DataflowOutput this[int index]
        {
            get { return (DataflowOutput)InnerList[index]; }
            set { InnerList[index] = value; }
        }

        /// <summary>
        /// Returns the index from ArrayList.Add, the count before adding.
        /// </summary>
        public int Add(DataflowOutput value)
        {
            int i = InnerList.Add(value);
            OnDataflowOutputCollectionChanged();
            return i;
        }

        public void Remove(DataflowOutput value)
        {
            InnerList.Remove(value);
            OnDataflowOutputCollectionChanged();
        }

        public int IndexOf(DataflowOutput value)
        {
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, DataflowOutput value)
        {
            InnerList.Insert(index, value);
            OnDataflowOutputCollectionChanged();
        }

        public bool Contains(DataflowOutput value)
        {
            return InnerList.Contains(value);
        }

        protected void OnDataflowOutputCollectionChanged()
        {
            if (DataflowOutputCollectionChanged != null)
                DataflowOutputCollectionChanged(this, EventArgs.Empty);
        }
    }


    /// <summary>
    /// Address and port of a data server, each raising PropertyChanged on every assignment. The
    /// address setter reports Property.host, so handlers listening for host see address changes.
    /// </summary>
    public class DataServerConnection
    {
        public event PropertyEventHandler PropertyChanged;
        
        public DataServerConnection()
        {

        }

        internal string _address;
        internal int _port;

        public string address
        {
            get
            {
                return _address;
            }
            set
            {
                _address = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.host));
            }
        }

        /// <summary>
        /// Any int is stored without a range check, and Property.port is raised each time.
        /// </summary>
        public int port
        {
            get
            {
                return _port;
            }
            set
            {
                _port = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.port));
            }
        }

        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
    }


    /// <summary>
    /// Named connection to a data source, with a driver and option properties. Every setter raises
    /// PropertyChanged unconditionally. The DataSourceDriver setter reports Property.id, the same
    /// value as the ID setter, so the two cannot be told apart from the event arguments.
    /// </summary>
    public class DataSourceConnection
    {
        public event PropertyEventHandler PropertyChanged;
    
        public DataSourceConnection()
        {

        }

        internal DataSourceDriver _dataSourceDriver;
        internal string _id;
        internal string _name;
        internal DefinitionPropertyCollection _options;

        [NameMapping("dataSourceDriver")]
        public DataSourceDriver DataSourceDriver
        {
            get { return _dataSourceDriver; }
            set
            {
                _dataSourceDriver = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.id));
            }
        }

        [NameMapping("id")]
        public string ID
        {
            get { return _id; }
            set
            {
                _id = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.id));
            }
        }

        [NameMapping("name")]
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.name));
            }
        }

        /// <summary>
        /// Keeps the collection reference it is given, so later edits to that collection are seen
        /// through this property without a further event.
        /// </summary>
        [NameMapping("options")]
        public DefinitionPropertyCollection Options
        {
            get { return _options; }
            set
            {
                _options = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.options));
            }
        }

        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        /// <summary>
        /// Returns Name as is, which is null for a connection never named.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Typed list of DataSourceConnection. Add, Remove and Insert raise
    /// DataSourceConnectionCollectionChanged after changing InnerList, while the indexer setter
    /// does not.
    /// </summary>
    public class DataSourceConnectionCollection : CollectionBase
    {
        public event EventHandler DataSourceConnectionCollectionChanged;

        public DataSourceConnectionCollection()
        {
        }

        public DataSourceConnection this[int index]
        {
            get { return (DataSourceConnection)InnerList[index]; }
            set { InnerList[index] = value; }
        }

        /// <summary>
        /// Returns the index from ArrayList.Add, so the first connection added is at 0.
        /// </summary>
        public int Add(DataSourceConnection value)
        {
            int i = InnerList.Add(value);
            OnDataSourceConnectionCollectionChanged();
            return i;
        }

        public void Remove(DataSourceConnection value)
        {
            InnerList.Remove(value);
            OnDataSourceConnectionCollectionChanged();
        }

        public int IndexOf(DataSourceConnection value)
        {
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, DataSourceConnection value)
        {
            InnerList.Insert(index, value);
            OnDataSourceConnectionCollectionChanged();
        }

        public bool Contains(DataSourceConnection value)
        {
            return InnerList.Contains(value);
        }

        protected void OnDataSourceConnectionCollectionChanged()
        {
            if (DataSourceConnectionCollectionChanged != null)
                DataSourceConnectionCollectionChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Data source entity that adds a field list to DataSourceEntityRef. The PropertyChanged
    /// plumbing comes from that base type.
    /// </summary>
    public class DataSourceEntity : DataSourceEntityRef
    {
        public DataSourceEntity()
        {

        }

        /// <summary>
        /// Starts as an empty FieldCollection, so a new entity's fields can be read and added to
        /// without a null check.
        /// </summary>
        internal FieldCollection _fields = new FieldCollection();

        public FieldCollection fields
        {
            get { return _fields; }
            // Any value is accepted, null included, and Property.fields is raised on every
            // assignment, even when the same collection is set again.
            set
            {
                _fields = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.fields));
            }
        }
    }
}
