using System;
using System.Windows.Forms;
using Elvizo.IXNEDEX.ApplicationShell.Events;
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;
using Elvizo.IXNEDEX.Managers.Views;
using Elvizo.IXNEDEX.SAL;

namespace Client
{
    /// <summary>
    /// The main window: hosts the current view and offers the commands that fire the shell events.
    /// </summary>
    public class MainWindow : Form
    {
        private readonly ClientApplication application;
        public readonly ShowViewControl ShowViewControl;

        public MainWindow(ClientApplication application)
        {
            this.application = application;
            Text = ClientApplication.ApplicationName;
            Size = new System.Drawing.Size(1000, 700);
            KeyPreview = true;

            ShowViewControl = new ShowViewControl(application.ViewManager, application.HelpManager)
            {
                EventMediator = application.EventMediator,
                Dock = DockStyle.Fill
            };
            Controls.Add(ShowViewControl);

            var menu = new MenuStrip();
            menu.Items.Add(Menu("&File",
                Item("&Save", Keys.Control | Keys.S, delegate { Fire(new SaveEvent()); }),
                Item("&Revert", Keys.None, delegate { Fire(new RevertEvent()); }),
                Item("Re&fresh", Keys.F5, delegate { Fire(new RefreshEvent()); }),
                Item("E&xit", Keys.None, delegate { Close(); })));
            menu.Items.Add(Menu("&Help",
                Item("Help on this &view", Keys.F1, delegate { application.HelpManager.ShowHelp(ShowViewControl); }),
                Item("&Contents", Keys.None, delegate { application.HelpManager.ShowAllHelp(); }),
                Item("Help &settings", Keys.None, delegate { application.HelpManager.CheckHelpSettings(); })));
            MainMenuStrip = menu;
            Controls.Add(menu);
        }

        /// <summary>
        /// True once the window has loaded and told the startup manager to close the wait UI.
        /// </summary>
        public bool Loaded { get; private set; }

        public void Fire(IApplicationEvent applicationEvent)
        {
            application.EventMediator.FireEvent(applicationEvent);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Fire(new MainFormLoadEvent());
            Loaded = true;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            try
            {
                ServiceFacade.Instance.TokenService.Logout();
            }
            catch (Exception)
            {
                // The session may already be gone; nothing is left to end.
            }
        }

        private static ToolStripMenuItem Menu(string text, params ToolStripItem[] items)
        {
            var menu = new ToolStripMenuItem(text);
            menu.DropDownItems.AddRange(items);
            return menu;
        }

        private static ToolStripMenuItem Item(string text, Keys keys, EventHandler click)
        {
            return new ToolStripMenuItem(text, null, click) { ShortcutKeys = keys };
        }
    }
}
