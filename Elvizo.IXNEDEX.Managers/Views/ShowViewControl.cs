/*
 * Hosts one view's control at a time, chosen by view ID through a ShowViewEvent or ShowView and
 * looked up in the ViewManager. Once EventMediator is set, SaveEvent and RevertEvent are turned
 * into SaveViewEvent and RevertViewEvent carrying the current view's ID and fired back through the
 * same mediator. Switching views clears the hosted controls, deactivates the previous view,
 * activates the new one and sizes this control to it; an exception while doing so puts an error
 * view showing that exception in its place.
 */
using Elvizo.IXNEDEX.ApplicationShell.Events;
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;
using Elvizo.IXNEDEX.Managers.Help;
using Elvizo.IXNEDEX.Managers.Views.Events;
using log4net;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.Managers.Views
{
	/// <summary>
	/// A control that hosts the current view, selected through show view events, and forwards save and revert
	/// events to it.
	/// </summary>
	public class ShowViewControl : UserControl, IHasIView
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(ShowViewControl));

		private readonly Container components = null;
		private IEventMediator eventMediator = null;
		private IEventSubscription[] eventSubscriptions = null;
		private ViewManager viewManager = null;
		private IView currentView = null;

		/// <summary>
		/// Event mediator for handling events agnostically (no knowledge of the other controller type)
		/// </summary>
		public IEventMediator EventMediator
		{
			get { return eventMediator; }
			// The setter moves the subscriptions from the old mediator to the new one; assigning
			// null only unsubscribes.
			set { SubscribeEvents(value); }
		}

		/// <summary>
		/// Get the current View.
		/// </summary>
		public IView CurrentView
		{
			get { return currentView; }
		}

		/// <summary>
		/// Implements IHasIView interface, returns the CurrentView object.
		/// </summary>
		public IView View
		{
			get { return currentView; }
		}

		/// <summary>
		/// Constructor.
		/// <remarks>Throws an ArgumentNullException if the ViewManager or the HelpManager is null.</remarks>
		/// </summary>
		/// <param name="viewManager"></param>
		public ShowViewControl(ViewManager viewManager, HelpManager helpManager)
		{
			if (viewManager == null)
				throw new ArgumentNullException("viewManager");
			// helpManager is checked but not stored.
			if (helpManager == null)
				throw new ArgumentNullException("helpManager");

			InitializeComponent();
			// The subscription array must exist before EventMediator is set, because
			// SubscribeEvents passes it to the mediator.
			InitializeEventSubscriptions();
			this.viewManager = viewManager;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// Clearing detaches the hosted view control without disposing it.
				Controls.Clear();

				currentView = null;
				viewManager = null;

				// Unsubscribes from the current mediator before the references are dropped.
				SubscribeEvents(null);
				eventMediator = null;
				eventSubscriptions = null;
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			SuspendLayout();
			Name = "ShowViewControl";
			ResumeLayout(false);
		}

		#endregion

		#region private methods

		private void SetupCurrentView(IView view)
		{
			// With a null view the previous one is still flagged inactive and hidden, but
			// currentView keeps pointing at it and nothing is added.
			if (currentView != null)
			{
				currentView.IsActive = false;
				currentView.IsShown = false;
			}
			if (view != null)
			{
				view.IsActive = true;
				view.IsShown = true;
				currentView = view;

				Control viewControl = view.Control;
				if (viewControl != null)
				{
					// Would like to just set view control's Dock and Size properties, but
					// can't get to work correctly. So doing work around that works...
					DockStyle dockStyle = Dock;
					// Both controls are undocked so the size assignments take effect; for a view
					// control of 400x300, this control becomes 400x300 and then gets its original
					// Dock back while the view control fills it.
					Dock = DockStyle.None;
					viewControl.Dock = DockStyle.None;
					MinimumSize = viewControl.MinimumSize;
					MaximumSize = viewControl.MaximumSize;
					Size = viewControl.Size;
					Dock = dockStyle;
					viewControl.Dock = DockStyle.Fill;

					Controls.Add(viewControl);
				}
			}
		}

		private void SetCurrentUntrustedView(IView view)
		{
			// Clearing first keeps only one view control hosted; if setup fails, the error view
			// goes into the emptied collection.
			Controls.Clear();

			try
			{
				SetupCurrentView(view);
			}
			catch (Exception e)
			{
				// SetupCurrentView deactivates whichever view had become current before the
				// failure and makes the error view current.
				SetCurrentViewToErrorView(e);
				log.Error(string.Format("Error displaying current view: {0}", e));
			}
		}

		private void SetCurrentViewToErrorView(Exception e)
		{
			// The error view is built for each failure and is not stored in the ViewManager.
			ControlBasedView errorView = new ControlBasedView(new NullViewControl(e));
			SetupCurrentView(errorView);
		}

		private void FireEvent(IApplicationEvent applicationEvent)
		{
			if (eventMediator != null)
				eventMediator.FireEvent(applicationEvent);
		}

		#region Event handling methods

		private void SubscribeEvents(IEventMediator value)
		{
			if (eventMediator != null)
				eventMediator.Unsubscribe(eventSubscriptions);
			eventMediator = value;
			if (eventMediator != null)
				eventMediator.Subscribe(eventSubscriptions);
		}

		private void InitializeEventSubscriptions()
		{
			eventSubscriptions = new IEventSubscription[]
			{
				new EventSubscription(typeof(ShowViewEvent), new EventFiredHandler(OnShowViewEvent)),
				new EventSubscription(typeof (SaveEvent), new EventFiredHandler(OnSaveEvent)),
				new EventSubscription(typeof (RevertEvent), new EventFiredHandler(OnRevertEvent))
			};
		}

		private void OnShowViewEvent(IApplicationEvent applicationEvent)
		{
			ShowViewEvent viewEvent = applicationEvent as ShowViewEvent;
			ShowViewInternal(viewEvent.ViewID);
		}

		public void ShowView(string viewID)
		{
			ShowViewInternal(viewID);
		}

		private void ShowViewInternal(string viewID)
		{
			// Get checks the ViewManager's error views before its cache; an unknown ID yields
			// null, which SetupCurrentView treats as described above.
			IView view = viewManager.Get(viewID);
			SetCurrentUntrustedView(view);
		}

		private void OnSaveEvent(IApplicationEvent applicationEvent)
		{
			FireViewEvent(typeof(SaveViewEvent));
		}

		private void OnRevertEvent(IApplicationEvent applicationEvent)
		{
			FireViewEvent(typeof(RevertViewEvent));
		}

		private void FireViewEvent(Type eventType)
		{
			if (currentView != null)
			{
				// The event type is built through its single string constructor, which both
				// SaveViewEvent and RevertViewEvent have; with no current view nothing is fired.
				IApplicationEvent viewEvent = Activator.CreateInstance(eventType, new object[] {currentView.ID}) as IApplicationEvent;
				if (viewEvent != null)
					FireEvent(viewEvent);
				else
					log.Error(string.Format("Failed to create type: {0}", eventType.FullName));
			}
		}

		#endregion

		#endregion
	}
}
