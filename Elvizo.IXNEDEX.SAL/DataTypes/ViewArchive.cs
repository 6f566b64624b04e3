namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class ViewArchive
    {
        private const string VIEW_ARCHIVE_TYPE = "-..";

        public string name { get; set; }
        public string serverId { get; set; }
        public string version { get; set; }
        public string[] stages { get; set; }
        public bool remote { get; set; }

        /// <summary>
        /// checks whether the name has the form of a resource archive name.
        /// </summary> 
        /// 
        /// <returns>
        /// true if it has, else false.
        /// </returns>
        public bool IsResourceArchive()
        {
            // True only when name is longer than the constant and holds '-' at index Length minus
            // its length. Example: "ab-cd" checks index 2.
            if (string.IsNullOrEmpty(name))
                return false;
            else if (name.Length <= VIEW_ARCHIVE_TYPE.Length)
                return false;
            else if (name[name.Length - VIEW_ARCHIVE_TYPE.Length] != '-')
                return false;
            else
                return true;
        }
    }
}
