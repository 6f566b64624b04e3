using Elvizo.IXNEDEX.ApplicationShell.Events;
using System;

namespace Elvizo.IXNEDEX.Managers.Views.Events
{
	/// <summary>
	/// Base class for View Events
	/// </summary>
	public abstract class ViewEvent : AbstractEvent
	{
		/// <summary>
		/// Set by the constructor to a non-null value. An empty string is accepted.
		/// </summary>
		protected string viewID = string.Empty;

		/// <summary>
		/// ViewID is ID of View instance.
		/// </summary>
		public string ViewID
		{
			get { return viewID; }
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="viewID"></param>
		/// <exception cref="ArgumentNullException"></exception>
		public ViewEvent(string viewID)
		{
			// Only null is rejected here.
			if (viewID == null)
				throw new ArgumentNullException("viewID");

			this.viewID = viewID;
		}
	}
}
