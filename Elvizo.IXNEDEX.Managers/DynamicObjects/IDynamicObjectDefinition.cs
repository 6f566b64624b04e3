namespace Elvizo.IXNEDEX.Managers.DynamicObjects
{
    /// <summary>
    /// <para>
    ///     Define a dynamic object.  It is an abstract concept for all dynamic objects.  For example,
    ///     checks, reports, and plant navigator plug-ins.  Each of these
    ///     are kinds of dynamic objects.
    /// </para>
    /// </summary>
    public interface IDynamicObjectDefinition
    {
        /// <summary>
        /// <para>
        ///     Get fully qualified class name of dynamic object type.  
        /// </para>
        /// </summary>
        string ClassName { get; }

        /// <summary>
        /// <para>
        ///     Get constructor arguments of dynamic object.  
        /// </para>
        /// </summary>
        /// <remarks>
        ///     May be <c>null</c> or empty.  If this is the case, the object is instatiated with a 
        ///     no-arg constructor.
        /// </remarks>
        object[] ConstructorArguments { get; }

        /// <summary>
        /// <para>Get the name of the assembly in which the dynamic object type to be loaded resides.</para>
        /// </summary>
        string AssemblyName { get; }
    }
}
