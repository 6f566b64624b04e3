/*
 * Holds the data type and an extra payload for one tree node. CustomEditorOwner reads them from
 * the node's Tag.
 */
using System;

namespace Elvizo.IXNEDEX.Controls
{
    internal class ExtendedNodeInfo
    {
        #region [ Constructor ]
        /// <summary>
        /// The constructor always replaces the string initializer with the given type, so passing
        /// null leaves DataType null. The string fallback only applies when a node has no
        /// ExtendedNodeInfo at all.
        /// </summary>
        public ExtendedNodeInfo(Type dataType)
        {
            this.dataType = dataType;
        }
        #endregion

        #region [ Private Members ]
        private object tag;
        private Type dataType = typeof(string);
        #endregion

        #region [ Public Properties ]
        public Type DataType
        {
            get
            {
                return this.dataType;
            }
        }
        public object Tag
        {
            get
            {
                return this.tag;
            }
            set
            {
                this.tag = value;
            }
        }
        #endregion
    }
}
