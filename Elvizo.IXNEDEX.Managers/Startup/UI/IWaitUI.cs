using System.Windows.Forms;

namespace Elvizo.IXNEDEX.Managers.Startup.UI
{
	/// <summary>
	/// <para>
	/// 	Provides an interface for showing UI while 
	/// 	a long-running task is executing.
	/// </para>
	/// </summary>
	public interface IWaitUI
	{
        /// <summary>
        /// Setters are used to configure a progress bar.
        /// </summary>
	    int TickMax { set; }

	    /// <summary>
		/// This method will get called prior to the method to be waited on.
		/// </summary>
		void BeginWait();

		/// <summary>
		/// This method will get called after each step of the method to be 
		/// waited on.
		/// </summary>
		/// <remarks>
		/// Optional--Indicate a step in the long-running method.
		/// </remarks>
		void Tick();

		/// <summary>
		/// This method will be called after the method to be waited on is 
		/// completed.
		/// </summary>
		void EndWait();
	}
}
