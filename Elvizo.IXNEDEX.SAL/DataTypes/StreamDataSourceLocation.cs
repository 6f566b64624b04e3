/*
 * Describes a stream location as URI parts held in a UriBuilder, so Host, Path, Port and Protocol
 * read and write that builder directly. Setting Url replaces the builder with one parsed from the
 * string, dropping parts set earlier.
 */
using Elvizo.IXNEDEX.SAL.Mapping.Data;
using System;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class StreamDataSourceLocation: DataSourceLocation
    {
        private UriBuilder builder = new UriBuilder();
        private string id;
        private string url;

        public String Host
        {
            get { return builder.Host; }
            set { builder.Host = value; }
        }

        [NameMapping("id")]
        public String ID
        {
            get { return id; }
            set { id = value; }
        }

        public String Path
        {
            get { return builder.Path; }
            set { builder.Path = value; }
        }

        public int Port
        {
            get { return builder.Port; }
            set { builder.Port = value; }
        }

        public String Protocol
        {
            get { return builder.Scheme; }
            set { builder.Scheme = value; }
        }

        [NameMapping("url")]
        public string Url {
            // The URI is rebuilt from the current parts and then URL-decoded, so escapes such as
            // %20 come back as characters and the text can differ from what was set.
            get { return System.Web.HttpUtility.UrlDecode(builder.Uri.ToString()); }
   
            
            set {url = value;
                // A string that UriBuilder cannot parse throws from this setter.
                builder = new UriBuilder(url);}
        }

   }
}
