/*
 * Describes a web service header with flags, a message, a name and its parameter list, and can
 * produce a copy whose parameter list holds clones of each parameter.
 */
#region Using directives

using System;
using System.Web.Services.Protocols;
using System.Collections.Generic;

#endregion Using directives

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class WebServiceHeader : ICloneable
    {
        public bool Included { get; set; }
        public string HeaderMessage { get; set; }
        public string Name { get; set; }
        public List<WebServiceParameter> Parameters { get; set; }
        public bool Required { get; set; }

        public WebServiceHeader()
        {
            // Starts with an empty list so Clone and callers can iterate without a null check.
            Parameters = new List<WebServiceParameter>();
        }

        public object Clone()
        {
            WebServiceHeader header = new WebServiceHeader { Included = Included, HeaderMessage = HeaderMessage, Name = Name, Required = Required };
            foreach (WebServiceParameter prm in Parameters)
            {
                // The as cast yields a null entry if a parameter's Clone returns another type; a
                // Parameters list set to null makes this loop throw.
                header.Parameters.Add(prm.Clone() as WebServiceParameter);
            }
            return header;
        }
    }
}
