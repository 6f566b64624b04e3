/*
 * Converts images to Base64 text by PNG encoding, and back again. The thumbnail variant resizes
 * before encoding. A null image becomes an empty string, and empty or undecodable text becomes a
 * null image.
 */
using System;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace Elvizo.IXNEDEX.Utilities
{

	public sealed class ImageConverter
	{
		public static string ImageToString( Image image )
		{
			if( image == null )
			{
				return string.Empty;
			}

			MemoryStream mStream = new MemoryStream();
			// The image is always re-encoded as PNG, whatever its source format, so the text
			// decodes with StringToImage.
			image.Save( mStream, ImageFormat.Png);
		    
			return Convert.ToBase64String( mStream.ToArray() );
		}

		/// <summary>
		/// Width and height are passed straight to GetThumbnailImage, so the aspect ratio is not
		/// preserved.
		/// </summary>
		public static string ThumbnailImageToString( Image image, int thumbnailWidth, int thumbnailHeight )
		{
			if( image == null )
			{
				return string.Empty;
			}
			
			// Create delegate to temporary function
			Image.GetThumbnailImageAbort myCallback = new Image.GetThumbnailImageAbort( ThumbnailCallback );

			//Getting thumbnail image from input image
			Image thumbnailImage = image.GetThumbnailImage( thumbnailWidth, thumbnailHeight, myCallback, IntPtr.Zero );
        
			MemoryStream mStream = new MemoryStream();
			thumbnailImage.Save( mStream, ImageFormat.Png);
		    
			return Convert.ToBase64String( mStream.ToArray() );
		}

		public static Image StringToImage(string imageText)
		{
			if( imageText == null || imageText.Length == 0 )
				return null;

			try
			{
				// The stream stays open because Image.FromStream requires it for the lifetime of
				// the returned image.
				MemoryStream mStream = new MemoryStream( Convert.FromBase64String( imageText ));
				return Image.FromStream( mStream );
			}
			catch( Exception )
			{
				// Bad Base64 or bytes that aren't a readable image both end here as null.
				return null;
			}
		}	
	
		/// <summary>
		/// Used as the abort callback required by GetThumbnailImage; returning false means never
		/// abort.
		/// </summary>
		public static bool ThumbnailCallback()
		{
		  return false;
		}
	}
}
