/*
 * Shows a fixed wait dialog with an auto-playing animation and a text label, and closes itself
 * when its own UI thread is interrupted. When the form loads, a 5 ms timer starts; each tick
 * briefly blocks so that a Thread.Interrupt issued from another thread surfaces as
 * ThreadInterruptedException inside the form's own message loop, where Close runs on the thread
 * that owns the form.
 */
using Elvizo.IXNEDEX.Controls;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Infragistics.Win.Misc.CommonControls;
using log4net;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.Managers.Startup.UI
{
	public class PleaseWaitDialog : ThemeForm
	{
		#region private log
		private static readonly ILog log = LogManager.GetLogger(typeof(PleaseWaitDialog));
		#endregion

		#region public properties
		protected Thread showThread;
		protected bool closeWindow;
		private Elvizo.IXNEDEX.Controls.Label waitText;
		private System.Windows.Forms.Timer closeTimer;
		private Infragistics.Win.Misc.CommonControls.AnimationControl animationControl1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// WaitText.
		/// </summary>
		public string WaitText
		{
			get { return waitText.Text; }
			set
			{
				waitText.Text = value;
			}
		}

		/// <summary>
		/// WaitCaption.
		/// </summary>
		public string WaitCaption
		{
			// The caption is the form's own Text, shown in its title bar.
			get { return Text; }
			set { Text = value; }
		}

		/// <summary>
		/// CloseWindow.
		/// </summary>
		public bool CloseWindow
		{
			get { return closeWindow; }
			set { closeWindow = value; }
		}
		#endregion

		#region constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public PleaseWaitDialog()
		{
			log.Debug("Constructed");
			try
			{
				// Errors from building the controls are logged and swallowed, so the constructor
				// still returns normally.
				InitializeComponent();
			}
			catch( Exception ex )
			{
				log.Error(ex);
			}
		}

		#endregion

		#region Component Designer generated code

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PleaseWaitDialog));
			this.waitText = new Elvizo.IXNEDEX.Controls.Label();
			this.closeTimer = new System.Windows.Forms.Timer(this.components);
			this.animationControl1 = new Infragistics.Win.Misc.CommonControls.AnimationControl();
			this.SuspendLayout();
			// 
			// waitText
			// 
			resources.ApplyResources(this.waitText, "waitText");
			this.waitText.Name = "waitText";
			// 
			// closeTimer
			// 
			this.closeTimer.Interval = 5;
			this.closeTimer.Tick += new System.EventHandler(this.OnCloseTimerTick);
			// 
			// animationControl1
			// 
			this.animationControl1.AnimationSource = Infragistics.Win.Misc.CommonControls.AnimationType.Yin_Yang__Classic;
			this.animationControl1.AutoPlay = true;
			this.animationControl1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.animationControl1, "animationControl1");
			this.animationControl1.Name = "animationControl1";
			// 
			// PleaseWaitDialog
			// 
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.animationControl1);
			this.Controls.Add(this.waitText);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "PleaseWaitDialog";
			this.Load += new System.EventHandler(this.OnPleaseWaitDialogLoad);
			this.ResumeLayout(false);

		}
		#endregion


		#endregion
		#region event handling methods
		private void OnPleaseWaitDialogLoad(object sender, EventArgs e)
		{
			// The timer is only enabled after Load, so its ticks are raised by the dialog's
			// running message loop.
			closeTimer.Interval = 5;
			closeTimer.Enabled = true;
			log.Debug("Loaded");
		}

		private void OnCloseTimerTick(object sender, EventArgs e)
		{
			try 
			{
				// This is the blocking call where an interrupt from another thread is delivered;
				// an interrupt that arrived while the thread was not blocked stays pending until
				// this call throws.
				Thread.Sleep(1);
			} 
			catch(ThreadInterruptedException) 
			{
				// Closing here, on the dialog's own thread, ends the ShowDialog modal loop.
				Close();
			}
		}
		#endregion
	}
}
