using Elvizo.IXNEDEX.SAL.Mapping.Data;


namespace Elvizo.IXNEDEX.SAL.DataTypes.Versioning
{
    /// Contains the XML contents of a VersionHistorys path snapshot.
    public class Snapshot
    {

        /// <summary>
        /// Holds the snapshot XML as a single unparsed string.
        /// </summary>
        [NameMapping("contents")]
        public string Contents { get; set; }

    }

}
