/*
 * A named database entry with a MaxActive count and string properties; Database stores Path as one
 * of those properties.
 */
using System.Collections.Generic;

namespace Common.Applications.DatabaseResource.Interfaces
{
    public interface IDatabase
    {
        string Name { get; set; }
        string Path { get; set; }
        int MaxActive { get; set; }
        Dictionary<string, string> Properties { get; set; }
        string GetPropertyValue(string key);
        void SetPropertyValue(string key, string path);
        bool IsPropertyExist(string key);
    }
}
