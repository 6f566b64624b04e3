/*
 * Keeps a snapshot of a form's position, size and maximized flag, and persists it through Settings
 * under keys made of the form's Name plus a fixed suffix. The constructor takes the starting
 * values and subscribes to Resize and Move so the snapshot follows the user. Bounds are copied
 * only while the window is Normal, so a maximized or minimized form keeps its last normal bounds.
 * Save writes the snapshot. Restore reads it back, using the current snapshot as the default for
 * each integer key, and then applies it to the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;

namespace Elvizo.IXNEDEX.Utilities
{
	public class FormState
	{
		/// <summary>
		/// Suffixes are appended to form.Name, so a form named "MainForm" stores its left edge
		/// under "MainForm.Location.X"; two forms sharing a Name share settings.
		/// </summary>
		private const string FORM_LOCATION_X = ".Location.X";
		private const string FORM_LOCATION_Y = ".Location.Y";
		private const string FORM_WIDTH  = ".Width";
		private const string FORM_HEIGHT = ".Height";
		private const string FORM_MAXIMIZED = ".Maximized";

		private Form  form;
		private Point desktopLocation;
		private Size  size;
		private bool  maximized;

		public FormState(Form form)
		{
			this.form = form;
			desktopLocation = form.DesktopLocation;
			size = form.Size;
			maximized = (form.WindowState == FormWindowState.Maximized) ? true : false;
			
			// From here on the handlers overwrite the snapshot, so Save stores the latest normal
			// bounds rather than the ones taken at construction.
			form.Resize += new EventHandler(OnFormResize);
			form.Move   += new EventHandler(OnFormMove);
		}

		public void Save()
		{
			Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.Settings.SaveSetting(form.Name + FORM_LOCATION_X, desktopLocation.X);
			Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.Settings.SaveSetting(form.Name + FORM_LOCATION_Y, desktopLocation.Y);
			Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.Settings.SaveSetting(form.Name + FORM_WIDTH, size.Width);
			Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.Settings.SaveSetting(form.Name + FORM_HEIGHT, size.Height);
			Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.Settings.SaveSetting(form.Name + FORM_MAXIMIZED, maximized);
		}

		public void Restore()
		{
			desktopLocation.X = Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.Settings.LoadIntSetting(form.Name + FORM_LOCATION_X, desktopLocation.X);
			desktopLocation.Y = Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.Settings.LoadIntSetting(form.Name + FORM_LOCATION_Y, desktopLocation.Y);
			size.Width = Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.Settings.LoadIntSetting(form.Name + FORM_WIDTH, size.Width);
			size.Height = Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.Settings.LoadIntSetting(form.Name + FORM_HEIGHT, size.Height);
			// Bounds are applied before WindowState, so a restored maximized form still has these
			// normal bounds to return to when un-maximized.
			form.DesktopLocation = desktopLocation;
			form.Size = size;
			maximized = Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.Settings.LoadBoolSetting(form.Name + FORM_MAXIMIZED);
			form.WindowState = maximized ? FormWindowState.Maximized : FormWindowState.Normal;
		}

		private void OnFormResize(object sender, EventArgs e)
		{
			// Skipping non-Normal states keeps the remembered size; maximizing an 800x600 window
			// leaves size at 800x600 while maximized becomes true.
			if (form.WindowState == FormWindowState.Normal)
				size = form.Size;
			maximized = (form.WindowState == FormWindowState.Maximized) ? true : false;
		}

		private void OnFormMove(object sender, EventArgs e)
		{
			// Same rule as the resize handler: moves while maximized or minimized don't overwrite
			// the remembered location.
			if (form.WindowState == FormWindowState.Normal)
				desktopLocation = form.DesktopLocation;
		}
	}
}
