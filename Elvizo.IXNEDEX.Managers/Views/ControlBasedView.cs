using Elvizo.IXNEDEX.Managers.Models;
using System;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.Managers.Views
{
	/// <summary>
	/// Provides a class that implements the IView interface for a control, which means the control
	/// can be displayed in the Managers ShowViewControl.
	/// </summary>
	public class ControlBasedView : IView
	{
		#region private vars
		/// <summary>
		/// string identifies this class instance and therefore the displayed control
		/// </summary>
		private string id = string.Empty;
		private Control control = null;
		private bool active = false;
		private bool shown = false;
		private bool readOnly = false;
		#endregion

		#region constructor
		/// <summary>
		/// Constructor.
		/// A new id is created for this instance of the ControlBasedView class, which is also the id of the contained control
		/// </summary>
		/// <param name="control"></param>
		/// <exception cref="System.ArgumentNullException">For non-nullable arguments.</exception>
		public ControlBasedView(Control control)
		{
			if (control == null)
				throw new ArgumentNullException("control");

			this.control = control;
			// A fresh GUID per instance, so two views wrapping the same control still get distinct
			// IDs in the view cache.
			id = Guid.NewGuid().ToString();
		}
		#endregion

		#region IView Members

		public string ID
		{
			get { return id; }
		}

		public Control Control
		{
			get { return control; }
		}

		/// <summary>
		/// Never reports unsaved changes. SaveChanges and Validate likewise do nothing, and
		/// validation always succeeds.
		/// </summary>
		public bool Dirty
		{
			get { return false; }
		}

		public bool IsActive
		{
			get { return active; }
			set { active = value; }
		}

		public bool IsShown
		{
			get { return shown; }
			set { shown = value; }
		}

		public bool IsReadOnly
		{
			get { return readOnly; }
			set
			{
				readOnly = value;
				// Disabling the control also blocks input to all of its child controls.
				if (control != null)
					control.Enabled = !value;
			}
		}

		public void Initialize(IModel model)
		{
		}

		public void Revert()
		{
			// Revert resets only the wrapped control's own Text.
			control.ResetText();
		}

		public void SaveChanges()
		{
		}

		public bool Validate()
		{
			return true;
		}

		public void Shutdown()
		{
		}

		#endregion
	}
}
