/*
 * Describes a driver by its URLs, options, connection string template, class name and read-only
 * flag, and derives option placeholders from the template.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.DataSource
{
    public class DataSourceDriver
    {
        public List<DataSourceDriverUrl> DriverUrls { get; set; }

        public List<DriverOption> DriverOptions { get; set; }

        public string ConnectionStringTemplate { get; set; }

        public string JdbcDriverClassName { get; set; }

        public string Name { get; set; }

        public string Id { get; set; }

        public bool ReadOnly { get; set; }

        /// <summary>
        /// Recomputed on every read, so an edit to the template shows up immediately.
        /// </summary>
        public List<DriverOption> ConnectionStringOptions
        {
            get { return ParseConnStringForOptions(); }
        }

        private List<DriverOption> ParseConnStringForOptions()
        {
            return Regex.Matches(ConnectionStringTemplate, "\\${[^}]*}")
                .Cast<Match>()
                .Select(match => match.ToString())
                .Select(propName => propName.Remove(0, 2))
                .Select(propName => propName.Remove(propName.Length - 1, 1))
                .Select(propName => new DriverOption { Name = propName })
                .ToList();
        }
    }
}
