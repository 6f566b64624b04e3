using Elvizo.IXNEDEX.SAL.AuthorizedServices;
using Elvizo.IXNEDEX.SAL.DataTypes;
using Spring.Caching;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
    /// <summary>
    /// Separator reference data is cached in "InMemoryCache"; each read key is cleared by the
    /// matching save and delete methods.
    /// </summary>
    public class DataServerManager : IDataServerManager
    {
        #region fields

        /// <summary>
        /// The authorized reference data service.
        /// </summary>
        private readonly DataService service;

        #endregion

        #region constructors

        /// <summary>
        /// Creates a new instance of the DataServerManager class.
        /// </summary>
        public DataServerManager()
        {
            service = new DataService();
        }

        #endregion

        #region reference data operations for field separators

        /// <summary>
        /// Gets a collection of the available field separators.
        /// </summary>
        /// <returns>The separators available.</returns>
        [CacheResult("InMemoryCache", "'DataServerManager.FieldSeparators'")]
        public Separator[] GetFieldSeparators()
        {
            // A direct cast, unlike the "as" casts elsewhere: an unexpected conversion result
            // throws InvalidCastException instead of returning null.
            return (Separator[]) ServiceFacade.Instance.ConvertToOM(service.getFieldSeparators());
        }

        /// <summary>
        /// Saves a field separator reference data item.
        /// </summary>
        /// <param name="fieldSeparator">The field separator to save.</param>
        [InvalidateCache("InMemoryCache", Keys = "'DataServerManager.FieldSeparators'")]
        public void SaveFieldSeparator(Separator fieldSeparator)
        {
            // The attribute clears the cached field separator list so the next GetFieldSeparators
            // call reads from the server again.
            service.saveFieldSeparator(
                (WebServiceProxies.Data.Separator)ServiceFacade.Instance.ConvertToWS(
                    fieldSeparator, "Elvizo.IXNEDEX.WebServiceProxies.Data"));
        }

        /// <summary>
        /// Deletes a field separator reference data item.
        /// </summary>
        /// <param name="fieldSeparator">The field separator to delete.</param>
        [InvalidateCache("InMemoryCache", Keys = "'DataServerManager.FieldSeparators'")]
        public void DeleteFieldSeparators(Separator fieldSeparator)
        {
            // Uses the same cache key as GetFieldSeparators; if the key strings drift apart, stale
            // data is served.
            service.deleteFieldSeparator(
                (WebServiceProxies.Data.Separator)ServiceFacade.Instance.ConvertToWS(
                    fieldSeparator, "Elvizo.IXNEDEX.WebServiceProxies.Data"));
        }

        #endregion

        #region reference data operations for record separators

        /// <summary>
        /// Gets a collection of the available record separators.
        /// </summary>
        /// <returns>The separators available.</returns>
        [CacheResult("InMemoryCache", "'DataServerManager.RecordSeparators'")]
        public Separator[] GetRecordSeparators()
        {
            // Cached under a key separate from field separators, so changes to one kind never
            // clear the other.
            return (Separator[]) ServiceFacade.Instance.ConvertToOM(service.getRecordSeparators());
        }

        /// <summary>
        /// Saves a record separator reference data item.
        /// </summary>
        /// <param name="recordSeparator">The record separator to save.</param>
        [InvalidateCache("InMemoryCache", Keys = "'DataServerManager.RecordSeparators'")]
        public void SaveRecordSeparator(Separator recordSeparator)
        {
            // Clears only the record separator key.
            service.saveRecordSeparator(
                (WebServiceProxies.Data.Separator)ServiceFacade.Instance.ConvertToWS(recordSeparator,
                    "Elvizo.IXNEDEX.WebServiceProxies.Data"));
        }

        /// <summary>
        /// Deletes a record separator reference data item.
        /// </summary>
        /// <param name="recordSeparator">The record separator to delete.</param>
        [InvalidateCache("InMemoryCache", Keys = "'DataServerManager.RecordSeparators'")]
        public void DeleteRecordSeparator(Separator recordSeparator)
        {
            service.deleteRecordSeparator(
                (WebServiceProxies.Data.Separator)ServiceFacade.Instance.ConvertToWS(
                    recordSeparator, "Elvizo.IXNEDEX.WebServiceProxies.Data"));
        }

        #endregion

        #region reference data operations for text qualifiers

        /// <summary>
        /// Gets a collection of the available text qualifiers.
        /// </summary>
        /// <returns>The qualifiers available.</returns>
        [CacheResult("InMemoryCache", "'DataServerManager.TextQualifiers'")]
        public Separator[] GetTextQualifiers()
        {
            // Text qualifiers share the Separator type but have their own cache key.
            return (Separator[]) ServiceFacade.Instance.ConvertToOM(service.getTextQualifiers());
        }

        /// <summary>
        /// Saves a text qualifier reference data item.
        /// </summary>
        /// <param name="textQualifier">The text qualifier to save.</param>
        [InvalidateCache("InMemoryCache", Keys = "'DataServerManager.TextQualifiers'")]
        public void SaveTextQualifier(Separator textQualifier)
        {
            // Clears only the text qualifier key.
            service.saveTextQualifier(
                (WebServiceProxies.Data.Separator)ServiceFacade.Instance.ConvertToWS(textQualifier,
                    "Elvizo.IXNEDEX.WebServiceProxies.Data"));
        }

        /// <summary>
        /// Deletes a text qualifier reference data item.
        /// </summary>
        /// <param name="textQualifier">The text qualifier to delete.</param>
        [InvalidateCache("InMemoryCache", Keys = "'DataServerManager.TextQualifiers'")]
        public void DeleteTextQualifier(Separator textQualifier)
        {
            // Clears only the text qualifier key.
            service.deleteTextQualifier(
                (WebServiceProxies.Data.Separator)ServiceFacade.Instance.ConvertToWS(
                    textQualifier, "Elvizo.IXNEDEX.WebServiceProxies.Data"));
        }
        #endregion

    }
}
