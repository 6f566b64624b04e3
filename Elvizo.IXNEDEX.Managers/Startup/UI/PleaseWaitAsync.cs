using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using log4net;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.Managers.Startup.UI
{
	/// <summary>
	/// Asynchronous version of the PleaseWaitDialog class.
	/// </summary>
	public class PleaseWaitAsync : IWaitUI
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(PleaseWaitAsync));

		#region public properties

		/// <summary>
		/// The thread that shows the wait dialog.
		/// </summary>
		protected Thread showThread;
		private IWin32Window parentWindow;
		private int tickMax;

		/// <summary>
		/// The parent (i.e. owner) window for this dialog.
		/// </summary>
		public IWin32Window ParentWindow
		{
			get { return parentWindow; }
			set { parentWindow = value; }
		}

		public int TickMax
		{
			set { tickMax = value; }
		}
		#endregion
		#region constructor
		/// <summary>
		/// Default constructor.
		/// </summary>
		public PleaseWaitAsync()
		{
		}
		#endregion
		#region IWaitUI Members

		public void BeginWait()
		{
			ShowWaitDialog();
		}

		public void EndWait()
		{
			CloseWaitDialog();
		}

		/// <summary>
		/// Wait dialog method used for asynchronous wait dialog; empty because the animation provides the visual effect.
		/// </summary>
		public void Tick()
		{
		}
		#endregion

		#region private methods

		public void ShowWaitDialog()
		{
			// Show the dialog in its own thread, or the caller will block
			showThread = new Thread(new ThreadStart(ThreadMethod));
			// A new thread is foreground by default, so the dialog keeps the process alive until
			// it closes.
			showThread.Start();
			log.Debug("Thread started");
		}
		
		/// <summary>
		/// Closes the wait dialog.
		/// </summary>
		public void CloseWaitDialog()
		{
			// Calling EndWait before BeginWait does nothing.
			if (showThread != null)
			{
				// Interrupt does not close the dialog itself. It surfaces in the Thread.Sleep
				// inside the dialog's timer handler, which then closes the form.
				showThread.Interrupt();
				if (showThread.IsAlive)
					showThread.Join(500);
				log.Debug("Thread ended");
			}
		}

		/// <summary>
		/// Start a new form and execute it in its own thread.
		/// </summary>
		private void ThreadMethod()
		{
			string defaultCultureInfoName =
					Thread.CurrentThread.CurrentUICulture.Name;
			string cultureInfoName = Settings.LoadSetting("CultureInfo", defaultCultureInfoName);
			// Resources load in the configured CultureInfo setting, falling back to this thread's
			// own UI culture.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureInfoName);

			PleaseWaitDialog dlg = new PleaseWaitDialog();
			// Blocks this thread until the timer handler closes the form.
			try
			{
				dlg.ShowDialog(parentWindow);
			}
			catch (ThreadInterruptedException)
			{
				// Mono's message loop waits interruptibly, so the interrupt can end the loop itself.
				dlg.Dispose();
			}
		}
		#endregion
	}
}
