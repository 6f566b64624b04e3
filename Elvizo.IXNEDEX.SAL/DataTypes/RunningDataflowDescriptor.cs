/*
 * Describes a dataflow that is currently running by its numeric id, label and start time. Each
 * setter stores the value and then raises PropertyChanged naming that property, even when the
 * value is unchanged, so subscribers see every assignment.
 */
using System;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{

    public class RunningDataflowDescriptor
    {

        #region Private variables

        internal int _id;
        internal string _label = null;
        /// <summary>
        /// Reads DateTime.MinValue until startTime is first assigned.
        /// </summary>
        internal DateTime _startTime;
        #endregion

        #region Public interface

        public event PropertyEventHandler PropertyChanged;

        public RunningDataflowDescriptor() : base()
        {
            // This area intentionally left empty...
        }

        public int id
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
        public DateTime startTime
        {
            get { return _startTime; }
            set
            {
                _startTime = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.startTime));
            }
        }
        #endregion

        #region Notification methods

        /// <summary>
        /// With no subscribers the event field is null, so this check keeps the setters from
        /// throwing and leaves them only storing the value.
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
