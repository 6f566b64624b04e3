/*
 * Pairs of integer min and max values for the internal and external sort cache, stored as given
 * with no range check.
 */
#region Using directives

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

#endregion Using directives

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    #region Documented classes

    public class SortCacheBounds
    {
        public int min { get; set; }
        public int max { get; set; }
    }

    public class SortConfigurationBounds
    {
        /// <summary>
        /// Both bounds are null until assigned.
        /// </summary>
        public SortCacheBounds internalBounds { get; set; }
        public SortCacheBounds externalBounds { get; set; }
    }

    #endregion
}
