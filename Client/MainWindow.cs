/*
 * Builds the client's main form: a stage palette tree on the left, a splitter, and a view host
 * filling the rest, plus File and Help menus. Palette selections and the File commands other than
 * Exit become application events sent through the application's event mediator, while the Help
 * commands call the help manager directly. On load the form fires the load event, sets Loaded and
 * then fills the palette, creating one view per stage through the view manager. When the form
 * closes, each of those views is shut down and then the session is logged out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Elvizo.IXNEDEX.ApplicationShell.Events;
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.Managers.Views;
using Elvizo.IXNEDEX.Managers.Views.Events;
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
        public readonly TreeView Palette = new TreeView { Dock = DockStyle.Left, Width = 220, HideSelection = false, ShowNodeToolTips = true };
        /// <summary>
        /// Views created while filling the palette, kept so OnFormClosed can call Shutdown on each
        /// of them.
        /// </summary>
        private readonly List<IView> stageViews = new List<IView>();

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
            // The fill control is added first because docking lays out the last added control
            // first: the menu takes the top, the palette the left edge, the splitter sits beside
            // it and the view host fills what remains.
            Controls.Add(ShowViewControl);
            Controls.Add(new Splitter { Dock = DockStyle.Left });
            Controls.Add(Palette);
            // Starts empty; AddImage appends one image for each folder or stage that has one.
            Palette.ImageList = new ImageList();
            Palette.AfterSelect += OnPaletteSelect;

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
            // Naming the strip as the form's main menu lets the form's menu keyboard handling use
            // it.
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
            // Loaded turns true only after the load event has fired, and the palette is filled
            // only after that.
            Loaded = true;
            FillPalette();
        }

        /// <summary>
        /// One entry per stage, under its folder, with the label, image and tooltip of its localizer.
        /// A stage whose plug-in cannot be created shows under its name and opens its error view.
        /// </summary>
        private void FillPalette()
        {
            foreach (StageDefinition stage in application.Stages)
            {
                // The id returned by Add becomes the node's key and Tag, so selecting the node can
                // show this view.
                string id = application.ViewManager.Add("StageView." + stage.Name);
                IView view = application.ViewManager.Get(id);
                stageViews.Add(view);
                var stageView = view as StageView;
                // A view that is not a StageView, or has no localizer, falls back to the stage
                // name with no folder, image or tooltip.
                IPlugInLocalizer localizer = stageView == null ? null : stageView.Localizer;
                TreeNodeCollection nodes = Palette.Nodes;
                if (localizer != null && !string.IsNullOrEmpty(localizer.Folder))
                {
                    // Folders are matched by their text, so stages with the same folder share one
                    // top-level node and the first of them sets its image.
                    TreeNode folder = nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == localizer.Folder)
                        ?? nodes.Add(localizer.Folder, localizer.Folder, AddImage(localizer.FolderImage));
                    // Using the same index when selected keeps the icon from changing as the node
                    // is chosen.
                    folder.SelectedImageIndex = folder.ImageIndex;
                    nodes = folder.Nodes;
                }
                TreeNode node = nodes.Add(id, localizer == null ? stage.Name : localizer.Label, AddImage(localizer == null ? null : localizer.Image));
                node.SelectedImageIndex = node.ImageIndex;
                node.ToolTipText = localizer == null ? null : localizer.Tooltip;
                node.Tag = id;
            }
            Palette.ExpandAll();
        }

        /// <summary>
        /// Returns the position of the appended image, for example 2 for the third image added;
        /// null adds nothing and gives -1.
        /// </summary>
        private int AddImage(Image image)
        {
            if (image == null)
                return -1;
            Palette.ImageList.Images.Add(image);
            return Palette.ImageList.Images.Count - 1;
        }

        private void OnPaletteSelect(object sender, TreeViewEventArgs e)
        {
            // Folder nodes have no Tag, so selecting one fires no event.
            var id = e.Node.Tag as string;
            if (id != null)
                Fire(new ShowViewEvent(id));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            foreach (IView view in stageViews)
                view.Shutdown();
            // Any exception from the logout is caught, so closing the form does not raise it.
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

        private ToolStripMenuItem Item(string text, Keys keys, EventHandler click)
        {
            // The click runs after the shortcut's key handling has returned: a server call inside Mono's
            // menu key handling would hold its lock while the session-expired dialog waits for keys.
            return new ToolStripMenuItem(text, null, (sender, e) => BeginInvoke(click, sender, e)) { ShortcutKeys = keys };
        }
    }
}
