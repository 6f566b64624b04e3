/*
 * Persistent item holding display, help, model and view details, whose setters each report a
 * change through the inherited OnPropertyChanged with the matching property tag. Setting
 * modelAssembly also upgrades a reference to the older default model assembly to the current
 * default before the change is reported. Listeners and later reads therefore see the rewritten
 * name.
 */
using Elvizo.IXNEDEX.SAL.Mapping.Data;


namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    using System.Xml.Serialization;

    public class Item : PersistentObject
    {
        /// <summary>
        /// The file name that CheckForOldModel looks for at the end of modelAssembly.
        /// </summary>
        private const string OLD_DEFAULT_MODEL_ASSEMBLY = "Service.v1.0.dll";

        /// <summary>
        /// The replacement for OLD_DEFAULT_MODEL_ASSEMBLY.
        /// </summary>
        private const string DEFAULT_MODEL_ASSEMBLY = "Service.v2.2.dll";

        /// <summary>
        /// The backing fields are protected, so subclasses can assign them directly; doing so skips
        /// both the change report and the assembly-name rewrite.
        /// </summary>
        protected string _helpFile;

        protected string _helpTopic;

        protected string _icon;

        protected string _label;

        /// <summary>
        /// May hold a path before the file name, because CheckForOldModel only looks at the end of
        /// the string.
        /// </summary>
        protected string _modelAssembly;

        protected string _modelClass;

        protected string _name;

        protected string _viewAssembly;

        protected string _viewClass;

        protected string _viewData;

        public string helpFile
        {
            get
            {
                return this._helpFile;
            }
            set
            {
                this._helpFile = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.helpFile));
            }
        }

        public string helpTopic
        {
            get
            {
                return this._helpTopic;
            }
            set
            {
                this._helpTopic = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.helpTopic));
            }
        }

        public string icon
        {
            get
            {
                return this._icon;
            }
            set
            {
                this._icon = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.icon));
            }
        }

        public string label
        {
            get
            {
                return this._label;
            }
            set
            {
                this._label = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.label));
            }
        }

        public string modelAssembly
        {
            get
            {
                return this._modelAssembly;
            }
            set
            {
                this._modelAssembly = value;
                // The rewrite runs before OnPropertyChanged, so the reported value is already
                // upgraded.
                CheckForOldModel();
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.modelAssembly));
            }
        }

        public string modelClass
        {
            get
            {
                return this._modelClass;
            }
            set
            {
                this._modelClass = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.modelClass));
            }
        }

        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.name));
            }
        }

        public string viewAssembly
        {
            get
            {
                return this._viewAssembly;
            }
            set
            {
                this._viewAssembly = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.viewAssembly));
            }
        }

        public string viewClass
        {
            get
            {
                return this._viewClass;
            }
            set
            {
                this._viewClass = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.viewClass));
            }
        }

        public string viewData
        {
            get
            {
                return this._viewData;
            }
            set
            {
                this._viewData = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.viewData));
            }
        }

        public Item()
        {
        }

        private void CheckForOldModel()
        {
            // Matches only when the value ends with the old name, using the case-sensitive,
            // culture-sensitive comparison of EndsWith(string); Replace then swaps every
            // occurrence. Example: "plugins\Service.v1.0.dll" becomes "plugins\Service.v2.2.dll",
            // while "Service.v1.0.dll.bak" stays unchanged. A null value is left alone.
            if (_modelAssembly != null && _modelAssembly.EndsWith(OLD_DEFAULT_MODEL_ASSEMBLY))
            {
                _modelAssembly = _modelAssembly.Replace(OLD_DEFAULT_MODEL_ASSEMBLY, DEFAULT_MODEL_ASSEMBLY);
            }
        }
    }
}
