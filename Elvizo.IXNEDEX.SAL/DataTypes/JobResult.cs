/*
 * Holds the outcome details of a job: identity, user, status, comment, start and finish times,
 * record counts, and the attached report and resource-bundle descriptors. It is a plain data
 * holder without change notifications. Its only logic is that both time setters store UTC values
 * as local time.
 */
using Elvizo.IXNEDEX.SAL.Mapping.Data;


namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    using System;
    using System.Xml.Serialization;

    public class JobResult
    {
        private string _comment;

        /// <summary>
        /// Stays DateTime.MinValue until it is set.
        /// </summary>
        private System.DateTime _finished;

        private string _id;

        public int num { get; set; }

        private string _name;

        /// <summary>
        /// The three counts are independent long tallies; nothing here checks that they are
        /// non-negative or that they relate to one another.
        /// </summary>
        private long _recordsFailed;

        private long _recordsMalformed;

        private long _recordsSucceeded;

        /// <summary>
        /// The arrays are stored by reference, so later changes to a caller's array show through
        /// this object.
        /// </summary>
        private ReportDescriptor[] _reports;

        private ResourceBundleDescriptor[] _resourceBundles;

        private System.DateTime _started;

        private string _status;

        private string _user;

        public JobResult()
        {
        }

        public string comment
        {
            get
            {
                return this._comment;
            }
            set
            {
                this._comment = value;
            }
        }

        public System.DateTime finished
        {
            get
            {
                return this._finished;
            }
            set
            {
                // Utc values are converted with ToLocalTime, while Local and Unspecified values
                // are stored unchanged, so an unspecified time is treated as already local.
                // Example: 12:00 UTC on a machine at UTC+2 is stored as 14:00 with kind Local.
                if ((value.Kind == System.DateTimeKind.Utc))
                {
                    this._finished = value.ToLocalTime();
                }
                else
                {
                    this._finished = value;
                }
            }
        }

        public string id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        public long recordsFailed
        {
            get
            {
                return this._recordsFailed;
            }
            set
            {
                this._recordsFailed = value;
            }
        }

        public long recordsMalformed
        {
            get
            {
                return this._recordsMalformed;
            }
            set
            {
                this._recordsMalformed = value;
            }
        }

        public long recordsSucceeded
        {
            get
            {
                return this._recordsSucceeded;
            }
            set
            {
                this._recordsSucceeded = value;
            }
        }

        public ReportDescriptor[] reports
        {
            get
            {
                return this._reports;
            }
            set
            {
                this._reports = value;
            }
        }

        public ResourceBundleDescriptor[] resourceBundles
        {
            get
            {
                return this._resourceBundles;
            }
            set
            {
                this._resourceBundles = value;
            }
        }

        public System.DateTime started
        {
            get
            {
                return this._started;
            }
            set
            {
                // Same conversion as finished: a Utc value becomes local time, and any other kind
                // is kept as given.
                if ((value.Kind == System.DateTimeKind.Utc))
                {
                    this._started = value.ToLocalTime();
                }
                else
                {
                    this._started = value;
                }
            }
        }

        public string status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
            }
        }

        public string user
        {
            get
            {
                return this._user;
            }
            set
            {
                this._user = value;
            }
        }
    }
}
