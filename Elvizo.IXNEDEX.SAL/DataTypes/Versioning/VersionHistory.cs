using System;
using System.Collections.Generic;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.SAL.Mapping.Data;

namespace Elvizo.IXNEDEX.SAL.DataTypes.Versioning
{
    /// 
    /// Represents a the verion history record.
    public class VersionHistory : NotifyPropertyChanged
    {
        /// <summary>
        /// Records form a tree through Children; Children may be null for a leaf.
        /// </summary>
        private VersionHistory[] children;
        private string comment;
        private string createdBy;
        private Boolean isExposed;
        private string name;
        private DateTime timestamp;
        private string versionId;

        /// 
        /// Gets the value of the Children property.
        /// May be null if this Resource has no children.
        /// 
        [NameMapping("children")]
        public VersionHistory[] Children
        {
            get
            {
                return this.children;
            }
            set
            {
                // Array comparison is by reference, so assigning a new array with the same
                // elements still raises PropertyChanged.
                if (value != this.children)
                {
                    this.children = value;
                    this.RaisePropertyChanged<VersionHistory[]>(() => this.Children);
                }
            }
        }

        /// 
        /// Gets the value of the Comment property.
        /// May be null.
        /// 
        [NameMapping("comment")]
        public string Comment
        {
            get
            {
                return this.comment;
            }
            set
            {
                // String comparison is by value, so assigning equal text raises nothing.
                if (value != this.comment)
                {
                    this.comment = value;
                    this.RaisePropertyChanged<string>(() => this.Comment);
                }
            }
        }

        /// 
        /// Gets the value of the CreatedBy property.
        /// May be null.
        /// 
        [NameMapping("createdBy")]
        public string CreatedBy
        {
            get
            {
                return this.createdBy;
            }
            set
            {
                if (value != this.createdBy)
                {
                    this.createdBy = value;
                    this.RaisePropertyChanged<string>(() => this.CreatedBy);
                }
            }
        }

        /// 
        /// Gets the value of the IsExposed property.
        /// 
        [NameMapping("exposed")]
        public Boolean IsExposed
        {
            get
            {
                return this.isExposed;
            }
            set
            {
                if (value != this.isExposed)
                {
                    this.isExposed = value;
                    this.RaisePropertyChanged<Boolean>(() => this.IsExposed);
                }
            }
        }

        /// 
        /// Gets the value of the Name property.
        /// May be null.
        /// 
        [NameMapping("name")]
        public virtual string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                if (value != this.name)
                {
                    this.name = value;
                    this.RaisePropertyChanged<string>(() => this.Name);
                }
            }
        }

        /// 
        /// Gets the value of the Timestamp property.
        /// 
        [NameMapping("timestamp")]
        public DateTime Timestamp
        {
            get
            {
                return this.timestamp;
            }
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so equal ticks with a
                // different Kind raise nothing.
                if (value != this.timestamp)
                {
                    this.timestamp = value;
                    this.RaisePropertyChanged<DateTime>(() => this.Timestamp);
                }
            }
        }

        /// 
        /// Gets the value of the VersionID property.
        /// May be null.
        /// 
        [NameMapping("versionId")]
        public string VersionId
        {
            get
            {
                return this.versionId;
            }
            set
            {
                if (value != this.versionId)
                {
                    this.versionId = value;
                    this.RaisePropertyChanged<string>(() => this.VersionId);
                }
            }
        }

        /// 
        /// Recursively generates a list of this VersionHistory and all of its children.
        /// 
        public IList<VersionHistory> ToList()
        {
            List<VersionHistory> list = new List<VersionHistory>();
            list.Add(this);
            // Depth-first, parent before children. Example: root with children A (holding A1) and
            // B yields root, A, A1, B. A null element in Children throws NullReferenceException,
            // and a record reachable from its own children recurses until the stack overflows.
            for (int i = 0; (Children != null && i < Children.Length); i++)
            {
                list.AddRange(Children[i].ToList());
            }
            return list;
        }

    }

}
