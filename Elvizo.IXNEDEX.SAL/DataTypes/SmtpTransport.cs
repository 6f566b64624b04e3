/*
 * Describes an SMTP mail transport as a Transport subclass: the sender address, host name and
 * port, plus a user name and password for logging in. Each property is a plain getter and setter
 * over an internal field, with no validation or change notification.
 */
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class SmtpTransport : Transport
    {
        public SmtpTransport() : base()
        {
        }

        /// <remarks/>
        public string fromAddress
        {
            get
            {
                return this.fromAddressField;
            }
            set
            {
                this.fromAddressField = value;
            }
        }

        /// <remarks/>
        public string hostname
        {
            get
            {
                return this.hostnameField;
            }
            set
            {
                this.hostnameField = value;
            }
        }

        /// <remarks/>
        public string password
        {
            get
            {
                return this.passwordField;
            }
            set
            {
                this.passwordField = value;
            }
        }

        /// <remarks/>
        public int port
        {
            get
            {
                return this.portField;
            }
            set
            {
                this.portField = value;
            }
        }

        /// <remarks/>
        public string username
        {
            get
            {
                return this.usernameField;
            }
            set
            {
                this.usernameField = value;
            }
        }

        /// <summary>
        /// The fields are internal, so code in the same assembly can read or write them directly.
        /// </summary>
        internal string fromAddressField;

        internal string hostnameField;

        internal string passwordField;

        /// <summary>
        /// port defaults to 0 and is not range-checked here.
        /// </summary>
        internal int portField;

        internal string usernameField;
    }
}
