/*
 * Identifies an option on a stage by a stage id and an option name, and raises PropertyChanged
 * when either is set. ToString joins them for display, or falls back to the stage id alone.
 */
using Elvizo.IXNEDEX.SAL.Mapping.Data;
using System;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    [Serializable]
    public class StageTarget: OptionTarget
    {
        // change notification mechanism
        public event PropertyEventHandler PropertyChanged;

        private string stageId;
        private string optionName;
        
        /// <summary>
        /// Fields are assigned directly, so no PropertyChanged event fires during construction.
        /// </summary>
        public StageTarget(string StageId, string OptionName)
        {
            this.stageId = StageId;
            this.optionName = OptionName;
        }

        public StageTarget() { }


        [NameMapping("stageId")]
        public string StageId
        {
            get { return stageId; }
            set
            {
                stageId = value;
                // Both setters raise Property.value rather than a tag per field, and they raise
                // even when the new value equals the old one.
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.value));
            }
        }

        [NameMapping("optionName")]
        public string OptionName
        {
            get { return optionName; }
            set
            {
                optionName = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.value));
            }
        }

        /// <summary>
        /// For example, ("S1", "Limit") gives "Limit Of S1". A null or empty option name gives
        /// "S1", or null if stageId is also null.
        /// </summary>
        public override string ToString()
        {
            string retval = "";
            if (!string.IsNullOrEmpty(optionName))
                retval = optionName + " Of " + stageId;
            else
                retval = stageId;
            return retval;
        }

        

        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

    }
}
