/*
 * Declares two enumerations, one of search kinds and one of option kinds, with implicit integer
 * values.
 */
namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalTypeAhead.GavCompleteEnumTypes
{
    /// <summary>
    /// Members number from 0 to 4 in the order declared, so reordering them changes their stored
    /// values.
    /// </summary>
    public enum SearchType
    {
        GeoCompleteAddress,
        GeoCompletePOI,
        GeoCompleteCategory,
        GeoCompleteALL,
        FindNearestPOI
    }

    public enum OptionsEnumType
    {
        TestText,
        SomethingElse
    }
}
