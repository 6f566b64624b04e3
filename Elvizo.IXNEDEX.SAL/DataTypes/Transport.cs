/*
 * Holds a transport's id, name and type as plain strings, with no change notification.
 */
using System;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class Transport
    {
        ///<exclude />
        internal string idField;
        ///<exclude />
        internal string nameField;
        ///<excldue />
        internal string typeField;


        /// <summary>
        /// All three fields start as String.Empty, so a new instance reads as empty text rather
        /// than null. The setters still store null if it is given.
        /// </summary>
        public Transport()
        {
            idField = String.Empty;
            nameField = String.Empty;
            typeField = String.Empty;
        }

        ///<exclude />
        public String id
        {
            get { return idField; }
            set { idField = value; }
        }

        ///<exclude />
        public String name
        {
            get { return nameField; }
            set { nameField = value; }
        }

        ///<exclude />
        public String type
        {
            get
            {
                return typeField;
            }
            set
            {
                typeField = value;
            }
        }
    }
}
