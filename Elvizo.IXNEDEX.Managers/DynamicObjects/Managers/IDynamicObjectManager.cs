namespace Elvizo.IXNEDEX.Managers.DynamicObjects.Managers
{
    /// <summary>
    /// <para>
    ///     Interface for dynamic object management.  See
    ///     <see cref="IDynamicObjectDefinition"/> for description of a dynamic object.
    /// </para>
    /// </summary>
    /// <typeparam name="T">A type of <see cref="IDynamicObjectDefinition"/>.</typeparam>
    public interface IDynamicObjectManager<T>
    {
        /// <summary>
        /// <para>
        ///     Add a type of dynamic object.
        /// </para>
        /// </summary>
        /// <param name="dynamicObject">Type to be added.</param>
        void Add(T dynamicObject);

        /// <summary>
        /// <para>
        ///     Add the dynamic object specified by the name.
        /// </para>
        /// </summary>
        /// <param name="name">The id of the dynamic object.</param>
        /// <returns>The id of the object to be added.</returns>
        string Add(string name);

        /// <summary>
        /// <para>
        ///     Check whether a dynamic object is added.
        /// </para>
        /// </summary>
        /// <param name="id">Id of dynamic object to check.</param>
        /// <returns>Returns true if the object with the specified id is added to manager; otherwise, returns false.</returns>
        bool Contains(string id);

        /// <summary>
        /// <para>
        ///     Get a dynamic object.
        /// </para>
        /// </summary>
        /// <param name="id">Id of dynamic object desired.</param>
        /// <returns>The dynamic object.</returns>
        T Get(string id);

        /// <summary>
        /// <para>
        ///     Remove a type of dynamic object.
        /// </para>
        /// </summary>
        /// <param name="dynamicObject">Object to remove.</param>
        void Remove(T dynamicObject);

        /// <summary>
        /// Clears classes cache.
        /// </summary>
        void ClearCache();
    }
}
