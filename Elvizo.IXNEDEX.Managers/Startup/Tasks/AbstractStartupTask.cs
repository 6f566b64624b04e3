namespace Elvizo.IXNEDEX.Managers.Startup.Tasks
{
	/// <summary>
	/// Base class for IStartupTask implementations.
	/// <remarks>The TaskName property returns the Type name of the class.</remarks>
	/// </summary>
	public abstract class AbstractStartupTask : IStartupTask
	{
		#region IStartupTask Members

		/// <summary>
		/// This is the method that all tasks must implement.  This method should not throw and pass exceptions up, but 
		/// should instead through an exception appropriate for the task or wrap any raised exceptions.
		/// </summary>
		public abstract void Execute();

		/// <summary>
		/// This returns the full type name of the implementing class.
		/// </summary>
		public string TaskName
		{
			// Identifies the task in startup log messages. All instances of one class report the
			// same name.
			get { return GetType().FullName; }
		}
		#endregion
	}
}
