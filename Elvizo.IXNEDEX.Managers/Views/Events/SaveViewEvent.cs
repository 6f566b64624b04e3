namespace Elvizo.IXNEDEX.Managers.Views.Events
{
	public class SaveViewEvent : ViewEvent
	{
		/// <summary>
		/// Both flags start false. The event is mutable, so whoever handles it can set them to
		/// report validation back to the sender.
		/// </summary>
		private bool hasValidated;
		private bool isValid;

		public SaveViewEvent(string viewID) : base(viewID)
		{
		}

		#region public properties
		/// <summary>
		/// Define if the view can validate its data.
		/// </summary>
		public bool HasValidated
		{
			get { return hasValidated; }
			set { hasValidated = value; }
		}

		/// <summary>
		/// Define the data in the view is valid or not.
		/// </summary>
		public bool IsValid
		{
			get { return isValid; }
			set { isValid = value; }
		}
		#endregion
	}
}
