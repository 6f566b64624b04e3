/*
 * Describes a data source driver: its identity, driver class name, connection string template,
 * options, URLs and read-only flag, with a NameMapping name on each mapped property. Drivers sort
 * by Name through CompareTo. ConnectionStringOptions derives an option list by scanning the
 * template for ${...} placeholders, so the template must be set before that property is read.
 */
using System;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    using System.Collections.Generic;
using Elvizo.IXNEDEX.SAL.Mapping.Data;
    using System.Text.RegularExpressions;
    /// <summary>
    /// Summary description for DataSourceDriver.
    /// </summary>
    public class DataSourceDriver : IComparable
    {
        private DriverOptionsCollection driverOptions;
        private DataSourceDriverURLCollection driverUrls;
        private String id;
        private String jdbcDriverClassName;
        private String connectionStringTemplate;
        private String name;
        private bool readOnly;

        /// <summary>
        /// Mapped as 'parameters', and DriverUrls below as 'driverURLs', so these two mapped names
        /// differ from the property names.
        /// </summary>
        [NameMapping("parameters")]
        public DriverOptionsCollection DriverOptions { get { return driverOptions; } set { driverOptions = value; } }
        [NameMapping("driverURLs")]
        public DataSourceDriverURLCollection DriverUrls { get { return driverUrls; } set { driverUrls = value; } }
        [NameMapping("id")]
        public String ID { get { return id; } set { id = value; } }
        [NameMapping("jdbcDriverClassName")]
        public String JdbcDriverClassName { get { return jdbcDriverClassName; } set { jdbcDriverClassName = value; } }
        [NameMapping("connectionStringTemplate")]
        public String ConnectionStringTemplate { get { return connectionStringTemplate; } set { connectionStringTemplate = value; } }
        [NameMapping("name")]
        public String Name { get { return name; } set { name = value; } }
        [NameMapping("readOnly")]
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; } }
        /// <summary>
        /// Rebuilt from the template on every read, so each call returns a new collection and edits
        /// to a returned one are not kept.
        /// </summary>
        public DriverOptionsCollection ConnectionStringOptions { get { return ParseConnStringForOptions(); } }

        public int CompareTo(Object obj)
        {
            // A null argument and an object of another type both give null from as, so both throw
            // InvalidCastException.
            DataSourceDriver dsd = obj as DataSourceDriver;
            if (dsd == null)
                throw new InvalidCastException("Object to compare to was not a DataSourceDriver");
            // Uses the culture-sensitive string comparison of the two Name values.
            return this.Name.CompareTo(dsd.Name);
        }
        private DriverOptionsCollection ParseConnStringForOptions()
        {
            DriverOptionsCollection dsc = new DriverOptionsCollection();
            // Matches each ${...} token, including an empty ${}; a null template makes
            // Regex.Matches throw ArgumentNullException.
            MatchCollection mc = Regex.Matches(connectionStringTemplate, @"\${[^}]*}");
            foreach (Match m in mc)
            {
                String s = m.ToString();
                // Strips the leading '${' and then the trailing '}', so '${port}' becomes 'port';
                // a placeholder used twice yields two options.
                s = s.Remove(0, 2);
                s = s.Remove(s.Length-1, 1);
                DriverOption o = new DriverOption();
                o.Name = s;
                dsc.Add(o);
            }
            return dsc;
        }
    }
}
