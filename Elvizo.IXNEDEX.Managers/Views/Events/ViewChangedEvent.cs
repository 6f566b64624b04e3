namespace Elvizo.IXNEDEX.Managers.Views.Events
{
	/// <summary>
	/// Fired when the given View has changed.
	/// </summary>
	public class ViewChangedEvent : ViewEvent
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="viewID"></param>
		public ViewChangedEvent(string viewID) : base(viewID)
		{
		}
	}
}
