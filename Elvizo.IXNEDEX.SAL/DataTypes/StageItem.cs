using System.Linq;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    /// <summary>
    /// A Stage item that has been placed onto a canvas, has visual attributes and
    /// local options specified but has not been executed yet (it is futher
    /// transformed into ProcessItem for execution as a process).  </summary>
    public class StageItem : Item
    {
        internal string _stageName;

        /// The name of the stage class to use when creating a new instance of
        /// this stage.
        /// 
        /// May differ from the <see cref="name"/> of the item, e.g. when
        /// creating a stage for the EE plugin installer, the item name is GUID
        /// and this property contains the stage name.
        public string stageName
        {
            get { return _stageName; }
            set
            {
                // Raises PropertyChanged only when the value actually changes; string comparison
                // is by value.
                if (_stageName != value)
                {
                    _stageName = value;
                    OnPropertyChanged(new PropertyEventArgs(
                        PropertyEventArgs.Property.stageName));
                }
            }
        }

        /// <summary>
        /// Default constructor for the StageItem
        /// </summary>
        public StageItem()
        {}

        /// <summary>
        /// StageItem constructor that accepts the base item and initializes 
        /// the StageItem
        /// </summary>
        /// <param name="item">base item for StageItem</param>
        public StageItem(Item item)
        {
            // item must not be null, or this line throws NullReferenceException. Fields are copied
            // directly, so no PropertyChanged fires, and stageName is not taken from item and
            // stays null until set.
            _helpFile = item.helpFile;
            _helpTopic = item.helpTopic;
            _icon = item.icon;
            _id = item.id;
            _label = item.label;
            _modelAssembly = item.modelAssembly;
            _modelClass = item.modelClass;
            _name = item.name;
            _transient = item.transient;
            _viewAssembly = item.viewAssembly;
            _viewClass = item.viewClass;
            _viewData = item.viewData;
        }
    }
}
