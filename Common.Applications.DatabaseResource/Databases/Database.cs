/*
 * Holds a named database entry as a dictionary of string properties, with Path stored as one of
 * them. A null or empty value removes a key, and a missing key reads back as an empty string.
 * Clone gives a Database with its own copy of the dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Applications.DatabaseResource.Interfaces;

namespace Common.Applications.DatabaseResource.Databases
{
    public class Database : IDatabase
    {
        public const string NAME = "Name";
        public const string PATH = "Path";
        /// <summary>
        /// This is an instance field, not a constant, so changing it on an object changes which
        /// property key Path reads and writes.
        /// </summary>
        public string BaseDbPathKey = "BASE_DB_PATH";

        public Database()
        {
            Properties = new Dictionary<string, string>();
            Name = string.Empty;
            Path = string.Empty;
            // One is the default until a configuration sets another value.
            MaxActive = 1;
        }

        public string Name { get; set; }

        public virtual string Path
        {
            get { return GetPropertyValue(BaseDbPathKey); }
            set { SetPropertyValue(BaseDbPathKey, value); }
        }

        public int MaxActive { get; set; }

        public Dictionary<string, string> Properties { get; set; }

        public bool IsPropertyExist(string key)
        {
            var retVal = false;
            if (Properties.ContainsKey(key)) retVal = true;
            return retVal;
        }

        /// <summary>
        /// A missing key gives an empty string, so callers cannot tell an absent property from an
        /// empty one; use IsPropertyExist for that.
        /// </summary>
        public string GetPropertyValue(string key)
        {
            var retVal = string.Empty;
            if (Properties.ContainsKey(key)) retVal = Properties[key];
            return retVal;
        }

        /// <summary>
        /// A null or empty value removes the key rather than storing it, so Properties never holds
        /// empty strings.
        /// </summary>
        public void SetPropertyValue(string key, string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                if (Properties.ContainsKey(key)) Properties.Remove(key);
            }
            else
            {
                if (Properties.ContainsKey(key))
                    Properties[key] = path;
                else
                    Properties.Add(key, path);
            }
        }

        /// <summary>
        /// The Path assignment lands in the new object's constructor dictionary, which the copied
        /// Properties then replaces; the path still comes through because the copy contains its
        /// key.
        /// </summary>
        public virtual object Clone()
        {
            return new Database
                   {
                       Name = Name,
                       MaxActive = MaxActive,
                       Path = Path,
                       Properties = Properties.ToDictionary(property => property.Key, property => property.Value)
                   };
        }
    }
}
