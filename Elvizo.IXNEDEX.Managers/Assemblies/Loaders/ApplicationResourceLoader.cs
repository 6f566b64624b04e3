/*
 * Names an application's server archive as name, hyphen, culture language code and ".zip", so
 * "App" under a French culture gives "App-fr.zip".
 */
namespace Elvizo.IXNEDEX.Managers.Assemblies.Loaders
{
    public class ApplicationResourceLoader : ResourceFileLoader<string>
    {
        public ApplicationResourceLoader(IWebClient client, IFileExtractor fileExtractor) 
            : base(client, fileExtractor) { }

        protected override string GetServerFileName(string applicationName)
        {
            return string.Format(@"{0}-{1}.zip", applicationName, Culture.TwoLetterISOLanguageName);
        }
    }
}
