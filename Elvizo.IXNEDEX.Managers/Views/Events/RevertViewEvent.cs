namespace Elvizo.IXNEDEX.Managers.Views.Events
{
	/// <summary>
	/// Specified the given View's Revert action.
	/// </summary>
	public class RevertViewEvent : ViewEvent
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="viewID"></param>
		public RevertViewEvent(string viewID) : base(viewID)
		{
		}
	}
}
