/*
 * Loads images embedded as manifest resources, with the resource name formed as the namespace
 * prefix plus the image name, and caches them by image name.
 */
using System.Drawing;
using System.IO;
using System.Collections;
using System.Reflection;

namespace Elvizo.IXNEDEX.Utilities
{
	public class ImageCache
	{
		string resourceNamespace = string.Empty;
		Hashtable imageCache = new Hashtable();
		
		public ImageCache( string resourceNamespace )	
		{
			this.resourceNamespace = resourceNamespace;
		}

		public string ResourceNamespace
		{
			get	{ return resourceNamespace; }
		}

		public Image GetImage( string name )
		{
			Image image = null;
			// A null or empty name returns null. A name with no matching resource also returns
			// null and isn't cached, so it is looked up again next time.
			if( name != null && name.Length > 0)
			{
				image = (Image)imageCache[ name ];
				if( image == null )
				{
					// GetCallingAssembly is the assembly of the code that called GetImage, so
					// resources come from the caller's assembly; "My.App.Images." + "open.png"
					// names the resource.
					Stream resourceStream = Assembly.GetCallingAssembly().GetManifestResourceStream(resourceNamespace + name);
					if (resourceStream != null)
					{
						image = Image.FromStream(resourceStream);
						imageCache.Add(name, image);
					}
				}
			}
			return image;
		}
 
	}
}
