/*
 * Bumps the last component a Version actually has.
 */
using System;

namespace Elvizo.IXNEDEX.Core.ExtensionMethods
{
    public static class VersionExtensions
    {
        public static Version Increment( this Version v )
        {
            return v.Build == -1 ? new Version( v.Major, v.Minor + 1 ) : v.Revision == -1
                ? new Version( v.Major, v.Minor, v.Build + 1 ) : new Version( v.Major, v.Minor, v.Build, v.Revision + 1 );
        }
    }
}
