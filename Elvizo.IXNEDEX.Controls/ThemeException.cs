using System;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Theme loading exceptions
	/// </summary>
	public class ThemeException : ApplicationException
	{
		/// <summary>
		/// Used by Theme for a missing Default category and unreadable values.
		/// </summary>
		public ThemeException(string Message) : base (Message) 
		{}
	}
}
