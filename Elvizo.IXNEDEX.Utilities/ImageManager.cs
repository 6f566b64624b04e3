/*
 * Provides two image services. GetImage loads images embedded in this library under its Images
 * resource prefix and caches them in a static dictionary by name. A name with no resource falls
 * back to default.bmp. GetAppIcon asks the Windows shell, through SHGetFileInfo, for the icon of
 * the entry executable. It returns null when there is no entry assembly, shell32 is missing or no
 * icon handle comes back.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;

using log4net;

using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;

namespace Elvizo.IXNEDEX.Utilities
{
	public class ImageManager
	{
	    /// <summary>
	    /// Logger...
	    /// </summary>
	    private static readonly ILog log = LogManager.GetLogger(typeof(ImageManager));

		/// <summary>
		/// SHGFI_ICON asks the shell for an icon handle; with no size flag added, SHGFI_LARGEICON
		/// (zero) is what applies.
		/// </summary>
		private const uint SHGFI_ICON = 0x100;
		private const uint SHGFI_LARGEICON = 0x0;
		private const uint SHGFI_SMALLICON = 0x1;

		private const string IMAGE_PREFIX = "Elvizo.IXNEDEX.Utilities.Resources.Images.";

		/// <summary>
		/// Created on the first GetImage call and shared by all callers. A null imageName makes
		/// ContainsKey throw.
		/// </summary>
		private static Dictionary<string, Image> imageCache = null;

		public static Image GetImage(string imageName)
		{
			if (imageCache == null)
			{
				imageCache = new Dictionary<string, Image>();
			}

			Image image = null;
			if (imageCache.ContainsKey(imageName))
			{
				image = imageCache[imageName];
			}
			else
			{
				// Get the stream containing the embedded image
				Assembly assembly = Assembly.GetExecutingAssembly();
				if (assembly != null)
				{
					Stream stream = assembly.GetManifestResourceStream(IMAGE_PREFIX + imageName);
					if (stream != null)
					{
						image = Image.FromStream(stream);
					}
					else
					{
						// The fallback image is cached under the requested name, so later calls
						// for that name return default.bmp without searching again.
						stream = assembly.GetManifestResourceStream(IMAGE_PREFIX + "default.bmp");
						image = Image.FromStream(stream);
					}
				}

				// Verify we got something that we can use
				if (image != null)
				{
					imageCache[imageName] = image;
				}
			}
			return image;
		}

		[DllImport("shell32.dll")]
		private static extern IntPtr SHGetFileInfo(
			string pszPath, 
			uint dwFileAttributes,
			ref SHFILEINFO psfi,
			uint cbSizeFileInfo,
			uint uFlags);

		/// <summary>
		/// The field order and fixed string lengths follow the native shell structure, so that
		/// Marshal.SizeOf passes the size the API expects.
		/// </summary>
		private struct SHFILEINFO
		{
			public IntPtr hIcon;
			public IntPtr iIcon;
			public uint dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string szTypeName;
		}

		public static Icon GetAppIcon()
		{
			if (Assembly.GetEntryAssembly() == null)
				return null;
			
			string name = Assembly.GetEntryAssembly().CodeBase.Substring(8).Replace('/', '\\');

			// Find the icon that is displayed next to the form and with the task bar item
			SHFILEINFO shInfo = new SHFILEINFO();
			try
			{
				// The return value is ignored; success is judged only by whether hIcon was filled
				// in.
				SHGetFileInfo(name, 0, ref shInfo, (uint)Marshal.SizeOf(shInfo), SHGFI_ICON);
			}
			catch (DllNotFoundException)
			{
				return null;
			}
			if (shInfo.hIcon.ToInt32() != 0)
			{
				// Icon.FromHandle wraps the shell's handle without taking ownership of it.
				return Icon.FromHandle(shInfo.hIcon);
			}
			return null;
		}
	}
}
