/*
 * Describes a remote server by id, name and version, each tagged with a NameMapping key, plus an
 * availability flag that carries no mapping attribute; ToString gives the name, which makes the
 * descriptor display readably in lists.
 */
#region Using directives

using System;
using System.Xml.Serialization;

using Elvizo.IXNEDEX.SAL.Mapping.Data;

#endregion Using directives


namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    #region Documented classes

    public class RemoteServerDescriptor
    {
        private string idField;

        private string nameField;

        private string versionField;
        private bool status;


        [NameMapping("id")]
        public string ID
        {
            get { return this.idField; }
            set { this.idField = value; }
        }

        [NameMapping("name")]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [NameMapping("version")]
        public string Version
        {
            get { return this.versionField; }
            set { this.versionField = value; }
        }

        /// <summary>
        /// Set by callers rather than mapped, so it stays false until assigned.
        /// </summary>
        public bool IsAvailable
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// Returns null when Name was never set.
        /// </summary>
        public override string ToString()
        {
            return nameField;
        }
    }
}
    #endregion
