/*
 * Adds an options collection to ActivityMetadata; the setter assigns only when the value is a
 * different object reference, so setting the same instance again changes nothing.
 */
#region Using directives

using System.Web.Services.Protocols;

#endregion Using directives

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class JobActivityMetadata : ActivityMetadata
    {
        internal OptionCollection _options;
        public OptionCollection options
        {
            get { return _options; }
            set
            {
                if (!object.ReferenceEquals(_options, value))
                {
                    _options = value;
                }
            }
        }
    }
}
