namespace Elvizo.IXNEDEX.Managers.Views.Events
{
	/// <summary>
	/// Typically thrown by a view (usually a ShowView) that contains a Refresh View tool so that Views other
	/// than ShowView can update their contents if necessary.
	/// </summary>
	public class RefreshViewEvent : ViewEvent
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="viewID"></param>
		public RefreshViewEvent(string viewID) : base(viewID)
		{
		}
	}
}
