using System.Reflection;

namespace Elvizo.IXNEDEX.Managers.Help
{
    /// <summary>
    /// <para>
    ///     This interface provides views a list of properties so that help
    ///     items can be retrieved using the <see cref="HelpMap"/>.
    /// </para>
    /// </summary> 
    public interface IViewHelpItem
    {
        /// <summary>
        /// <para>
        ///     Get the view class.  This helps to distinguish help items of different view-types.
        /// </para>
        /// </summary>
        string ViewClass { get; }

        /// <summary>
        /// <para>
        ///     Get the view identifying.  This helps to distingish help items of different views.
        /// </para>
        /// </summary>
        string ViewID { get; }

        /// <summary>
        /// <para>
        ///     Get the specific help topic of a view.  One view may have different help topics.
        /// </para>
        /// </summary>
        string HelpTopic { get; }

        /// <summary>
        /// <para>
        ///     Get the assembly where the help file and resource files are located.
        /// </para>
        /// </summary>
        Assembly HelpAssembly { get; }
    }
}
