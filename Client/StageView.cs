/*
 * Wraps one stage's plug-in as a main-window view. The constructor creates the model, view and
 * localizer from the stage's assembly, initializes them in a set order, loads the view from the
 * model and subscribes to save and revert events. A copy of the model's options, taken at each
 * load and save, is the snapshot that Revert restores, and Dirty records content changes since
 * then. Save and revert events carry a view ID, and only the view whose ID matches acts on them.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.Managers.Models;
using Elvizo.IXNEDEX.Managers.Views;
using Elvizo.IXNEDEX.Managers.Views.Events;
using CM = Elvizo.IXNEDEX.CM;

namespace Client
{
    /// <summary>
    /// One stage's options as a view of the main window: drives the plug-in's model, view and
    /// localizer, and is the view state its context hands out. Save stores the view into the model
    /// after validation, Revert reloads the options last saved.
    /// </summary>
    public class StageView : IView, IViewState, IHelpTopic
    {
        private readonly StageDefinition stage;
        private readonly IPlugInModel model;
        private readonly IPlugInView view;
        /// <summary>
        /// Always a copy, so later edits to the model's options leave the snapshot unchanged.
        /// </summary>
        private NameValueCollection saved;
        private bool isActive;
        private bool isReadOnly;

        public event EventHandler ActiveChanged;
        public event EventHandler ReadOnlyChanged;

        public StageView(StageDefinition stage, IEventMediator eventMediator)
        {
            this.stage = stage;
            // Must equal the registry key built in ClientApplication, since save and revert events
            // are matched against it.
            ID = "StageView." + stage.Name;
            // The context is created before the plug-in types, so their Initialize calls can
            // already look up this view.
            Context = new PlugInContext(eventMediator, this);
            model = (IPlugInModel)stage.Create(stage.Model);
            view = (IPlugInView)stage.Create(stage.View);
            Localizer = (IPlugInLocalizer)stage.Create(stage.Localizer);

            // Options are set after Initialize, from a copy, so the model's edits never reach the
            // stage definition; a model that is not IStageOptions makes the cast throw.
            model.Initialize(Context);
            ((IStageOptions)model).Options = new NameValueCollection(stage.Options);
            var configurable = model as IConfigurable;
            if (configurable != null)
                configurable.Configuration = stage.Configuration;
            // The localizer gets a model that is already configured, and the view is initialized
            // last.
            Localizer.Initialize(model, Context);
            view.Initialize(Context);
            view.ContentChanged += delegate { Dirty = true; };
            // Load runs after ContentChanged is wired, and it resets Dirty last, so changes raised
            // while loading don't leave the view dirty.
            Load();

            eventMediator.Subscribe(typeof(SaveViewEvent), OnSaveViewEvent);
            eventMediator.Subscribe(typeof(RevertViewEvent), OnRevertViewEvent);
        }

        public PlugInContext Context { get; private set; }
        public IPlugInLocalizer Localizer { get; private set; }
        public IPlugInModel Model { get { return model; } }
        public string ID { get; private set; }
        public Control Control { get { return view.Control; } }
        public bool Dirty { get; private set; }
        public bool IsShown { get; set; }
        public string Topic { get { return view.HelpTopic; } }

        public bool IsActive
        {
            get { return isActive; }
            set
            {
                // The change events fire only when the value actually changes.
                if (isActive == value) return;
                isActive = value;
                if (ActiveChanged != null) ActiveChanged(this, EventArgs.Empty);
            }
        }

        public bool IsReadOnly
        {
            get { return isReadOnly; }
            set
            {
                if (isReadOnly == value) return;
                isReadOnly = value;
                if (ReadOnlyChanged != null) ReadOnlyChanged(this, EventArgs.Empty);
            }
        }

        public void Initialize(IModel model)
        {
        }

        /// <summary>
        /// Reports the view's validation failures through the message box.
        /// </summary>
        public bool Validate()
        {
            var validate = view as IValidate;
            IValidationResult result = validate == null ? null : validate.Validate();
            // A view without IValidate, or a null result, counts as valid.
            if (result == null || result.Valid)
                return true;
            CM.MessageBox.Show(result, Localizer.Label);
            return false;
        }

        public void SaveChanges()
        {
            // The view stores into the model first, so the new snapshot includes the values just
            // saved.
            view.StoreToModel();
            saved = new NameValueCollection(((IStageOptions)model).Options);
            Dirty = false;
        }

        public void Revert()
        {
            ((IStageOptions)model).Options = new NameValueCollection(saved);
            // Load takes a fresh copy of the restored options, reloads the view and clears Dirty.
            Load();
        }

        public void Shutdown()
        {
            // The view is terminated and disposed before the model and the localizer it uses.
            view.Terminate();
            var disposable = view as IDisposable;
            if (disposable != null) disposable.Dispose();
            model.Terminate();
            Localizer.Terminate();
        }

        private void Load()
        {
            saved = new NameValueCollection(((IStageOptions)model).Options);
            view.LoadFromModel(model);
            Dirty = false;
        }

        private void OnSaveViewEvent(IApplicationEvent applicationEvent)
        {
            var saveEvent = (SaveViewEvent)applicationEvent;
            // Events for other views are ignored; for this view HasValidated is set whatever the
            // outcome.
            if (saveEvent.ViewID != ID) return;
            saveEvent.HasValidated = true;
            saveEvent.IsValid = Validate();
            if (saveEvent.IsValid)
                SaveChanges();
        }

        private void OnRevertViewEvent(IApplicationEvent applicationEvent)
        {
            // The snapshot comes from the constructor's Load or a later save, so Revert always has
            // one.
            if (((RevertViewEvent)applicationEvent).ViewID == ID)
                Revert();
        }
    }
}
