namespace Elvizo.IXNEDEX.Managers.Naming.Format
{
    /// <summary>
    /// <para>
    /// 	Describes an interface that can be applied to naming functionality.  
    /// </para>
    /// </summary>
    public interface INamingFormat
    {
        /// <summary>
        /// Name of the naming format.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// <para>
        /// 	Generate a name to be used by the client.  This name 
        /// 	could already exist in the existing name collection.
        /// </para>
        /// </summary>
        /// <param name="thing">Thing naming a name for.</param>
        /// <param name="formattedCount">Count number appropriately formatted.</param>
        /// <returns>Generated name.</returns>
        string GenerateName(object thing, string formattedCount);

        /// <summary>
        /// Turns a counter value into the string that GenerateName receives as its formattedCount
        /// argument.
        /// </summary>
        string FormatCount(int count);
    }
}
