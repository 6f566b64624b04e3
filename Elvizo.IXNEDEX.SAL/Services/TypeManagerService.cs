/*
 * Answers type conversion questions by delegating to an authorized TypeManagerService, with
 * results cached in the InMemoryCache store through Spring caching attributes.
 */
using log4net;
namespace Elvizo.IXNEDEX.SAL.Services
{
    public class TypeManagerService : ITypeManagerService
    {

        private static readonly ILog log = LogManager.GetLogger(typeof(TypeManagerService));

        private readonly Elvizo.IXNEDEX.SAL.AuthorizedServices.TypeManagerService service;

        public TypeManagerService()
        {
            service = new AuthorizedServices.TypeManagerService();
        }

        /// <summary>
        /// The cache key is built from both names; for example, type1 int and type2 long give
        /// 'TypeManagerService.CanConvert type1=int type2=long'.
        /// </summary>
        [Spring.Caching.CacheResultAttribute("InMemoryCache", "'TypeManagerService.CanConvert type1=' + #type1 + ' type2=' + #type2")]
        public bool CanConvert(string type1, string type2)
        {
            // Identical names count as convertible without a call to the service; the comparison
            // is case-sensitive.
            if(type1 == type2)
            {
                return true;
            }
            else
            {
                return service.canConvert(type1, type2);
            }
        }

        /// <summary>
        /// The key is a fixed string, so one cached result serves every call.
        /// </summary>
        [Spring.Caching.CacheResultAttribute("InMemoryCache", "'TypeManagerService.ListTypes'")]
        public WebServiceProxies.TypeManagerService.typeDescriptor[] ListTypes()
        {
            return service.listTypes();
        }
    }
}
