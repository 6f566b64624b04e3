/*
 * Abstract base for field types that holds only a name and leaves Clone to subclasses.
 */
using System;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
	/// <summary>
	/// This class specifies a field type.
	/// </summary>
	public abstract class FieldType : IFieldType, ICloneable
    {
        #region IFieldDescriptor Members
        public virtual string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                // A null or empty value is ignored and the previous name is kept, so a new
                // instance's name stays null until a real name is set.
                if (!String.IsNullOrEmpty(value))
                {
                    this.name = value;
                }
            }
        }

        protected string name;

        #endregion

        #region ICloneable Members

        public abstract object Clone();

        #endregion

    }
}
