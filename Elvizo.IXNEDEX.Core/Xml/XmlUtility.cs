using System;
using System.Xml;


namespace Elvizo.IXNEDEX.Core.Xml
{
	public static class XmlUtility
	{
		/// <summary>
		/// This method returns the value of the attribute with the specified name from the given node.
		/// </summary>
		/// <param name="node">The Xml node from which to extract the values.</param>
		/// <param name="attributeName">The name of the attribute.</param>
		/// <returns>The value of the specified attribute, or null if there is no attribute with the given name.</returns>
		public static string GetAttributeValue( XmlNode node, string attributeName )
		{
			if ( node == null || node.Attributes == null || node.Attributes[ attributeName ] == null )
			{
				return null;
			}

			return node.Attributes[ attributeName ].Value;
		}

		/// <summary>
		/// Removes a declaration only at the start, after leading whitespace. "&lt;?xml
		/// version=\"1.0\"?&gt;&lt;a/&gt;" gives "&lt;a/&gt;"; text after "?&gt;" keeps its
		/// whitespace.
		/// </summary>
		public static string RemoveXmlDeclaration( string xml )
		{
			if ( xml != null && xml.Trim().StartsWith( "<?xml" ) )
			{
		  	int firstChar = xml.IndexOf( "?>" );

				if ( firstChar > -1 )
				{
					xml = xml.Substring( firstChar + "?>".Length );
				}
			}

			return xml;
		}

		/// <summary>
		/// Returns the text from the first startTag through the first endTag. For example,
		/// "x&lt;a&gt;1&lt;/a&gt;" with "&lt;a&gt;" and "&lt;/a&gt;" gives "&lt;a&gt;1&lt;/a&gt;".
		/// Null if either tag is missing.
		/// </summary>
		public static string GetXmlFragment( string xml, string startTag, string endTag )
		{
			if ( xml != null )
			{
				int firstChar = xml.IndexOf( startTag );
		  	int lastChar = xml.IndexOf( endTag );

				if ( ( firstChar > -1 ) && ( lastChar > -1 ) )
				{
					return xml.Substring( firstChar , ( lastChar + endTag.Length ) - firstChar );
				}
			}

			return null;
		}
	}
}
