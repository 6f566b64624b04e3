namespace Elvizo.IXNEDEX.Managers.Startup.Tasks
{
    /// <summary>
    /// <para>
    /// 	Provides an interface for startup tasks to be performed by the 
    /// 	<see cref="StartupTaskManager"/>
    /// </para>
    /// </summary>
    public interface IStartupTask
    {
        /// <summary>
        /// The name of the task being executed.
        /// </summary>
        string TaskName { get; }

        /// <summary>
        /// Method to execute the task.  Implementations should throw 
        /// a <see cref="StartupTaskException"/> if there is a failure.
        /// </summary>
        void Execute();
    }
}
