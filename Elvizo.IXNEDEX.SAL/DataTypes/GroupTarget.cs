/*
 * An option target described only by a type string, which ToString returns and which carries the
 * mapping name "type". Setting Type raises this class's PropertyChanged. The string constructor
 * assigns the field directly and raises nothing.
 */
using Elvizo.IXNEDEX.SAL.Mapping.Data;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    public class GroupTarget : OptionTarget
    {
        private string type;

        [NameMapping("type")]
        public string Type {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.value));
            }
        }
        
        public GroupTarget()
        {
        }
        
        public GroupTarget(string Type)
        {
            this.type = Type;
        }

        /// <summary>
        /// Returns null when no type has been set.
        /// </summary>
        public override string ToString()
        {
            return Type;
        }

        public event PropertyEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, e);
            }
        }
    }
}
