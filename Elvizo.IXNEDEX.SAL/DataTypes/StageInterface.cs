namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    /// <summary>
    /// Describes a stage's name, ports and options. Fields are internal, so same-assembly code
    /// writing them directly raises no event.
    /// </summary>
    public class StageInterface
    {
        ///<exclude />
        internal string _name;
        ///<exclude />
        internal PortSpecificationCollection _inputPorts;
        ///<exclude />
        internal OptionCollection _options;
        ///<exclude />
        internal PortSpecificationCollection _outputPorts;

        ///<summary>
        ///Holds the collection of input Ports defined on a Stage.
        ///</summary>
        public PortSpecificationCollection inputPorts
        {
            get
            {
                return _inputPorts;
            }
            set
            {
                // Reference comparison: assigning the same collection instance raises nothing,
                // while an equal but distinct collection still raises PropertyChanged.
                if (_inputPorts != value)
                {
                    _inputPorts = value;
                    OnPropertyChanged(new PropertyEventArgs(
                        PropertyEventArgs.Property.inputPorts));
                }
            }
        }

        ///<summary>
        ///Holds the collection of output Ports defined on a Stage.
        ///</summary>
        public PortSpecificationCollection outputPorts
        {
            get
            {
                return _outputPorts;
            }
            set
            {
                if (_outputPorts != value)
                {
                    _outputPorts = value;
                    OnPropertyChanged(new PropertyEventArgs(
                        PropertyEventArgs.Property.outputPorts));
                }
            }
        }

        ///<summary>
        ///Returns all Options defined for a Stage.
        ///</summary>
        public OptionCollection options
        {
            get { 
                return _options; 
            }
            set
            {
                if (_options != value)
                {
                    _options = value;
                    OnPropertyChanged(new PropertyEventArgs(
                        PropertyEventArgs.Property.options));
                }
            }
        }

        ///<summary>
        ///Returns the name of the Stage.
        ///</summary>
        public string name
        {
            get { return _name; }
            // Unlike the other setters, this raises PropertyChanged on every assignment, even when
            // the name is unchanged.
            set
            {
                _name = value;
                OnPropertyChanged(new PropertyEventArgs(
                    PropertyEventArgs.Property.name));
            }
        }

        // change notification mechanism
        public event PropertyEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

    }
}
