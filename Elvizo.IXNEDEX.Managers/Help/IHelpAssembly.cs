namespace Elvizo.IXNEDEX.Managers.Help
{
    /// <summary>
    /// <para>
    ///     Provides a set of methods for access of assemblies containing help files.
    /// </para>
    /// </summary>
    public interface IHelpAssembly
    {
        /// <summary>
        /// <para>
        ///     Assembly containing resources for this type of help class.
        /// </para>
        /// <para>
        ///     Resource files help the help class know where the help files are located and what they are.
        /// </para>
        /// </summary>
        System.Reflection.Assembly Assembly { get; }
    }
}
