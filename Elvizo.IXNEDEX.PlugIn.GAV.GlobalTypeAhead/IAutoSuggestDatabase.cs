/*
 * Maps a list of dictionaries onto flat, numbered property keys of a Database and back.
 * LoadDatabasePath reads the count key and each numbered name and path key, then joins them with
 * Separator into Keys, Path and SearchOrder. SaveDatabasePath does the reverse: it splits Keys and
 * Path, then writes the count, the numbered keys, the country code and a search order. Keys and
 * Path must be filled before a save, and the count and numbered keys must be set before a load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common.Applications.DatabaseResource.Databases;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;

namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalTypeAhead
{
    public class IAutoSuggestDatabase : Database
    {
        #region Constants
        /// <summary>
        /// Holds the number of dictionaries as text; NumDictionary parses it and LoadDatabasePath
        /// loops over it.
        /// </summary>
        public const string DictionaryCountKey = "DICTIONARY_COUNT";
        /// <summary>
        /// Formatted with a 1-based index, so the first dictionary's name sits under
        /// DICTIONARY_PATH_NAME1 and its path under DICTIONARY_PATH1.
        /// </summary>
        public const string DictionaryPathName = "DICTIONARY_PATH_NAME{0}"; //Name property value as displayed in server console
        public const string DictionaryPath = "DICTIONARY_PATH{0}";
        /// <summary>
        /// Joins the per-dictionary entries in Keys and Path; the entry at position n in Keys pairs
        /// with the one at position n in Path.
        /// </summary>
        public const char Separator = ';';
        public const string DictionaryCountryCodeKey = "DICTIONARY_COUNTRY_CODE";
        public const string DictionarySearchOrderKey = "DICTIONARY_SEARCH_ORDER";
        #endregion Constants

        #region Properties
        /// <summary>
        /// Gets or sets the keys.
        /// </summary>
        /// <value>The keys.</value>
        public string Keys { get; set; }
        /// <summary>
        /// Gets or sets the types.
        /// </summary>
        /// <value>The types.</value>
        public string Types { get; set; }

        /// <summary>
        /// After LoadDatabasePath this holds positions joined by Separator, for example "1;2;3" for
        /// three dictionaries.
        /// </summary>
        public string SearchOrder { get; set; }

        public string countrycode
        {
            get
            {
                return GetPropertyValue(DictionaryCountryCodeKey);
            }
            set
            {
                // A null or empty value removes the key, as SetPropertyValue does.
                SetPropertyValue(DictionaryCountryCodeKey, value);
            }
        }

        #endregion Properties

        #region Public Methods
        /// <summary>
        /// Gets or sets the num dictionary.
        /// </summary>
        /// <value>The num dictionary.</value>
        public int NumDictionary
        {
            get
            {
                int rvalue;
                string countStr = GetPropertyValue(DictionaryCountKey);
                // A missing or non-numeric count falls back to 0, so LoadDatabasePath then yields
                // empty Keys, Path and SearchOrder.
                if (!Int32.TryParse(countStr, out rvalue))
                    rvalue = 0;
                return rvalue;
            }
            set
            {
                SetPropertyValue(DictionaryCountKey, value.ToString());
            }
        }

        public override Object Clone()
        {
            // NumDictionary and countrycode are assigned through their setters, so the clone gets
            // its own count and country-code property entries.
            var clone = new IAutoSuggestDatabase { Name = this.Name, Path = Path, MaxActive = MaxActive, Keys = Keys, Types = Types, SearchOrder = SearchOrder, NumDictionary = NumDictionary, countrycode = countrycode };
            return clone;
        }
        #endregion Public Methods

        #region Public Methods
        /// <summary>
        /// Loads the database path.
        /// </summary>
        public void LoadDatabasePath()
        {
            // Dictionary path
            StringBuilder sbKey = new StringBuilder(), sbValue = new StringBuilder(), sbSearchOrder = new StringBuilder();
            // The count is read once, before the loop starts.
            int numDict = NumDictionary;
            for (int dictIndex = 0; dictIndex < numDict; ++dictIndex)
            {
                // The separator goes before every entry but the first, so two dictionaries give
                // "a;b" with no leading or trailing separator.
                if (dictIndex != 0)
                {
                    sbKey.Append(Separator);
                    sbValue.Append(Separator);
                    sbSearchOrder.Append(Separator);
                }
                // dictIndex starts at 0 but the keys are 1-based, so dictIndex 0 reads
                // DICTIONARY_PATH_NAME1.
                string key = GetPropertyValue(string.Format(DictionaryPathName, dictIndex + 1));
                string value = GetPropertyValue(string.Format(DictionaryPath, dictIndex + 1));
                string code = GetPropertyValue(DictionarySearchOrderKey);
                sbKey.Append(key);
                sbValue.Append(value);
                // The search order is just the 1-based position of each entry.
                sbSearchOrder.Append(dictIndex + 1);
            }
            Keys = sbKey.ToString();
            // Overwrites the inherited Path with all dictionary paths joined by Separator.
            Path = sbValue.ToString();
            SearchOrder = sbSearchOrder.ToString();
        }

        /// <summary>
        /// Saves the database path.
        /// </summary>
        public void SaveDatabasePath()
        {
            string[] pathList = Path.Split(Separator);
            string[] keyList = Keys.Split(Separator);
            int length = keyList.Length;
            string searchOrderNumbers = GetPropertyValue(DictionarySearchOrderKey);
            // Nothing is written unless both lists have the same length; Keys "a;b" with Path "p"
            // gives 2 against 1, so the save is skipped.
            if (length == pathList.Length)
            {
                // Match the count
                NumDictionary = length;

                StringBuilder sb = new StringBuilder();
                for (int i = 1; i <= length; ++i)
                {
                    SetPropertyValue(string.Format(DictionaryPathName, i), keyList[i - 1]);
                    SetPropertyValue(string.Format(DictionaryPath, i), pathList[i - 1]);
                    SetPropertyValue(DictionaryCountryCodeKey, countrycode);
                    // Builds the default order with commas, for example "1,2,3" when length is 3.
                    sb.Append(i);

                    if(i != length)
                    {
                        sb.Append(",");
                    }
                }

                // A search order already stored under the key wins; the default is used only when
                // that key has no value.
                if (searchOrderNumbers == null)
                {
                    SearchOrder = sb.ToString();
                }
                else
                {
                    SearchOrder = searchOrderNumbers;
                }

                SetPropertyValue(DictionarySearchOrderKey, SearchOrder);

            }

        }

        /// <summary>
        /// Does the same steps as SaveDatabasePath, with the same length check and the same
        /// search-order rule.
        /// </summary>
        public void SaveDatabasePath1()
        {
            string[] pathList = Path.Split(Separator);
            string[] keyList = Keys.Split(Separator);
            int length = keyList.Length;
            string searchOrderNumbers = GetPropertyValue(DictionarySearchOrderKey);
            if (length == pathList.Length)
            {
                // Match the count
                NumDictionary = length;

                StringBuilder sb = new StringBuilder();
                for (int i = 1; i <= length; ++i)
                {
                    SetPropertyValue(string.Format(DictionaryPathName, i), keyList[i - 1]);
                    SetPropertyValue(string.Format(DictionaryPath, i), pathList[i - 1]);
                    SetPropertyValue(DictionaryCountryCodeKey, countrycode);
                    sb.Append(i);

                    if (i != length)
                    {
                        sb.Append(",");
                    }
                }

                if (searchOrderNumbers == null)
                {
                    SearchOrder = sb.ToString();
                }
                else
                {
                    SearchOrder = searchOrderNumbers;
                }

                SetPropertyValue(DictionarySearchOrderKey, SearchOrder);

            }

        }
        #endregion Public Methods
    }
}
