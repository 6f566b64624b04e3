/*
 * Describes a column selection as a start position and a length. The two ints are set only in the
 * constructor, then read through get-only properties.
 */
using System;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for SelectionColumn.
	/// </summary>
	public struct SelectionColumn
	{
		// Private attributes.
		private int startPosition;
		/// <summary>
		/// The default value of the struct has both fields at zero.
		/// </summary>
		private int length;

		#region Constructor.
		/// <summary>
		/// Neither value is range-checked, so negative numbers are stored as given.
		/// </summary>
		public SelectionColumn(int StartPosition, int Length)
		{
			startPosition = StartPosition;
			length = Length;
		}

		#endregion Constructor.

		#region Public properties on get only.
		public int StartPosition 
		{
			get { return (this.startPosition);}
		}

		public int Length 
		{
			get { return (this.length);}
		}
		#endregion Public properties on get only.

		// Public functions
		#region Convertion to string.
		public override string ToString()
		{
			// For example, new SelectionColumn(5, 3) gives "5, 3".
			return (String.Format("{0}, {1}", this.startPosition, this.length));
		}
		#endregion Convertion to string.
	}
}
