namespace Elvizo.IXNEDEX.Managers.Views.Events
{
	/// <summary>
	/// This event is fired to show the View instance associated with the ViewID.
	/// </summary>
	public class ShowViewEvent : ViewEvent
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="viewID">View instance ID</param>
		public ShowViewEvent(string viewID) : base(viewID)
		{
		}
	}
}
