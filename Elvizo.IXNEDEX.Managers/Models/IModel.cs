namespace Elvizo.IXNEDEX.Managers.Models
{
    #region Model Interface
    /// <summary>
    /// Base interface for all models.
    /// </summary>
    public interface IModel
	{
        /// <summary>
        /// Get an identifier for this model.
        /// </summary>
        string ID { get; }
        /// <summary>
        /// Initialization point for model.
        /// </summary>
        void Initialize();
        /// <summary>
        /// Shutdown point for model.
        /// </summary>
        void Shutdown();
	}
    #endregion
}
