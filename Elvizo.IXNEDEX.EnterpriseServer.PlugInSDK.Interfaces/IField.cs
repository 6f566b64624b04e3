namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    /// <summary>
    /// Defines the data under a definition.
    /// </summary>
    public interface IField
    {
        /// <summary>
        /// Name of the data under a definition.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Determines whether the field data is required to be filled up.
        /// </summary>
        bool Required { get; set; }

        /// <summary>
        /// Determines the type of the referring field.
        /// </summary>
        string Type { get; }

        /// <summary>
        /// Determines the type of the referring field.
        /// </summary>
        IFieldType FieldType { get; set; }
    }
}
