// Stands in for the third-party UI control library: tab control, tree, explorer bar, status bar, scroll bar, progress bar,
// and the dock, toolbars and tabbed-MDI manager components, each on the closest plain Windows Forms control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle { Default, VisualStudio2005 }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public class UltraTabPageControl : TabPage { }
    public class UltraTabSharedControlsPage : TabPage { }

    public class UltraTab : KeyedSubObjectBase
    {
        UltraTabPageControl page;
        string text;
        bool enabled = true;
        public UltraTabPageControl TabPage { get { return page; } set { page = value; Show(); } }
        public string Text { get { return text; } set { text = value; Show(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Show(); } }
        /// <summary>
        /// Kept without effect; the library paints the selected tab with this appearance.
        /// </summary>
        public Appearance SelectedAppearance { get; set; }
        void Show() { if (page != null) { if (text != null) page.Text = text; page.Enabled = enabled; } }
    }

    public class UltraTabsCollection : IEnumerable
    {
        readonly List<UltraTab> tabs = new List<UltraTab>();
        readonly UltraTabControl owner;
        internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }
        public int Count { get { return tabs.Count; } }
        public UltraTab this[int i] { get { return tabs[i]; } }
        public void AddRange(UltraTab[] items) { tabs.AddRange(items); owner.ShowTabs(); }
        public IEnumerator GetEnumerator() { return tabs.GetEnumerator(); }
    }

    // Pages show in Tabs order; the shared page never shows as a tab; a disabled tab cannot be selected.
    public class UltraTabControl : System.Windows.Forms.TabControl, ISupportInitialize
    {
        UltraTabSharedControlsPage shared;
        public UltraTabControl() { Tabs = new UltraTabsCollection(this); }
        public UltraTabsCollection Tabs { get; private set; }
        public UltraTabSharedControlsPage SharedControlsPage { get { return shared; } set { shared = value; if (value != null) TabPages.Remove(value); } }
        /// <summary>
        /// UseFlatMode and UseOsThemes, here and on the other controls and components in this file,
        /// are only stored; the library draws flat or themed by them, while these controls draw as
        /// their Windows Forms bases do.
        /// </summary>
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        internal void ShowTabs()
        {
            var pages = new List<TabPage>();
            foreach (UltraTab t in Tabs) if (t.TabPage != null) pages.Add(t.TabPage);
            foreach (TabPage p in TabPages) if (!pages.Contains(p) && p != shared) pages.Add(p);
            TabPages.Clear();
            TabPages.AddRange(pages.ToArray());
        }
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            foreach (UltraTab t in Tabs) if (t.TabPage == e.TabPage && !t.Enabled) e.Cancel = true;
            base.OnSelecting(e);
        }
    }
}

namespace Infragistics.Win.UltraWinTabControl.Design
{
    public class UltraTabControlBaseDesigner : ControlDesigner { }
}

namespace Infragistics.Win.UltraWinTree
{
    public enum ShowExpansionIndicator { Default, Always, CheckOnExpand, Never }

    public class Override
    {
        EmbeddableEditorBase editor;
        internal UltraTreeNode Node;
        /// <summary>
        /// ShowExpansionIndicator and the node spacings are kept without effect: the base tree
        /// decides its expand signs and no extra room is added around nodes, while the library
        /// applies both.
        /// </summary>
        public ShowExpansionIndicator ShowExpansionIndicator { get; set; }
        // A tree draws its nodes itself once one of them has an editor.
        public EmbeddableEditorBase Editor
        {
            get { return editor; }
            set { editor = value; if (value != null && Node != null && Node.TreeView != null) Node.TreeView.DrawMode = TreeViewDrawMode.OwnerDrawText; }
        }
        public int NodeSpacingBefore { get; set; }
        public int NodeSpacingAfter { get; set; }
    }

    // Shows the first left image when it is an index into the tree's image list.
    class LeftImageList : ArrayList
    {
        readonly TreeNode node;
        public LeftImageList(TreeNode node) { this.node = node; }
        public override int Add(object value)
        {
            // Only an int index added first is shown; an Image or any later entry is kept but not
            // drawn, unlike the library, which draws each left image.
            if (Count == 0 && value is int) node.ImageIndex = node.SelectedImageIndex = (int)value;
            return base.Add(value);
        }
    }

    public class UltraTreeNode : TreeNode
    {
        Override over;
        internal EmbeddableUIElementBase Element;
        internal EmbeddableEditorBase Editor { get { return over == null ? null : over.Editor; } }
        public UltraTreeNode() : this(null, null) { }
        // A node made from a key alone shows the key as its text.
        public UltraTreeNode(string key) : this(key, key) { }
        public UltraTreeNode(string key, string text)
        {
            Name = key; Text = text;
            Nodes = new TreeNodesCollection(base.Nodes);
            LeftImages = new LeftImageList(this);
        }
        public string Key { get { return Name; } set { Name = value; } }
        public new TreeNodesCollection Nodes { get; private set; }
        public bool Expanded { get { return IsExpanded; } set { if (value) Expand(); else Collapse(); } }
        /// <summary>
        /// Selecting and activating are one thing here: true makes this node the tree's selected
        /// node, and false clears the selection even when another node is the selected one; the
        /// library keeps ActiveNode apart from its SelectedNodes collection.
        /// </summary>
        public bool Selected { get { return IsSelected; } set { var t = TreeView as UltraTree; if (t != null) t.ActiveNode = value ? this : null; } }
        public bool IsRootLevelNode { get { return Parent == null; } }
        // Node texts from the root, joined by a backslash; works for detached nodes too.
        public new string FullPath { get { return Parent == null ? Text : ((UltraTreeNode)Parent).FullPath + "\\" + Text; } }
        public ArrayList LeftImages { get; private set; }
        public Override Override { get { return over ?? (over = new Override { Node = this }); } set { over = value; } }
        public string ForceApplyResources { get; set; }
    }

    public class TreeNodesCollection : IEnumerable
    {
        readonly TreeNodeCollection nodes;
        internal TreeNodesCollection(TreeNodeCollection nodes) { this.nodes = nodes; }
        public int Count { get { return nodes.Count; } }
        public UltraTreeNode this[int i] { get { return (UltraTreeNode)nodes[i]; } }
        public UltraTreeNode this[string key] { get { return (UltraTreeNode)nodes[key]; } }
        public bool Exists(string key) { return nodes.ContainsKey(key); }
        public UltraTreeNode Add(string key) { return Add(key, key); }
        public UltraTreeNode Add(string key, string text) { var n = new UltraTreeNode(key, text); nodes.Add(n); return n; }
        public void Add(UltraTreeNode node) { nodes.Add(node); }
        public void AddRange(UltraTreeNode[] items) { nodes.AddRange(items); }
        public void Clear() { nodes.Clear(); }
        public IEnumerator GetEnumerator() { return nodes.GetEnumerator(); }
    }

    public class SelectedNodesCollection : IEnumerable
    {
        readonly List<UltraTreeNode> items = new List<UltraTreeNode>();
        /// <summary>
        /// Holds at most the one node it is given; the library's collection can list several
        /// selected nodes.
        /// </summary>
        internal SelectedNodesCollection(TreeNode node) { if (node is UltraTreeNode) items.Add((UltraTreeNode)node); }
        public int Count { get { return items.Count; } }
        public UltraTreeNode this[int i] { get { return items[i]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(SelectedNodesCollection newSelections) { NewSelections = newSelections; }
        public SelectedNodesCollection NewSelections { get; private set; }
    }
    public class BeforeSelectEventArgs : CancelEventArgs
    {
        public BeforeSelectEventArgs(SelectedNodesCollection newSelections) { NewSelections = newSelections; }
        public SelectedNodesCollection NewSelections { get; private set; }
    }
    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
    public delegate void BeforeNodeSelectEventHandler(object sender, BeforeSelectEventArgs e);

    public class UltraTree : System.Windows.Forms.TreeView, ISupportInitialize
    {
        TreeNodesCollection nodes;
        public UltraTree() { nodes = new TreeNodesCollection(base.Nodes); HideSelection = false; }
        public new TreeNodesCollection Nodes
        {
            get { return nodes; }
            set { if (value == nodes) return; var list = new List<UltraTreeNode>(); foreach (UltraTreeNode n in value) list.Add(n); nodes.Clear(); foreach (var n in list) { n.Remove(); nodes.Add(n); } }
        }
        // Without a handle the base raises no select events, so they are raised here.
        public UltraTreeNode ActiveNode
        {
            get { return SelectedNode as UltraTreeNode; }
            set
            {
                if (IsHandleCreated || value == SelectedNode) { SelectedNode = value; return; }
                var e = new TreeViewCancelEventArgs(value, false, TreeViewAction.Unknown);
                OnBeforeSelect(e);
                if (e.Cancel) return;
                SelectedNode = value;
                OnAfterSelect(new TreeViewEventArgs(value));
            }
        }
        /// <summary>
        /// Kept without effect; the library treats this colour in the node images as transparent.
        /// </summary>
        public Color ImageTransparentColor { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public new event AfterNodeSelectEventHandler AfterSelect;
        public new event BeforeNodeSelectEventHandler BeforeSelect;
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            var a = new BeforeSelectEventArgs(new SelectedNodesCollection(e.Node));
            if (BeforeSelect != null) BeforeSelect(this, a);
            e.Cancel |= a.Cancel;
            base.OnBeforeSelect(e);
        }
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (AfterSelect != null) AfterSelect(this, new SelectEventArgs(new SelectedNodesCollection(e.Node)));
        }
        // A node with an editor shows the editor's element, at the size the editor asks, in place of its text;
        // rows grow to the tallest such element.
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            var node = e.Node as UltraTreeNode;
            EmbeddableEditorBase editor = node == null ? null : node.Editor;
            // Mono paints no selection behind an owner-drawn node's highlight-coloured text.
            if (editor == null && e.Node.IsSelected && Focused) e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
            e.DrawDefault = editor == null;
            if (editor != null)
            {
                Size size = editor.SizeOf(node);
                if (size.Height > ItemHeight) { ItemHeight = size.Height; return; }
                node.Element = editor.GetEmbeddableElement(new ControlUIElementBase(this), editor.Owner, node, false, false, true, false, node.Element);
                node.Element.Rect = new Rectangle(e.Bounds.Location, size);
                node.Element.Draw(e.Graphics);
            }
            base.OnDrawNode(e);
        }
    }
}

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum GroupStyle { Default, LargeImagesWithTextBelow }
    public enum ItemStyle { Default, StateButton }
    public enum StateButtonCheckStyle { Default, ExclusiveWithinGroup }
    public enum UltraExplorerBarStyle { Default, Listbar }
    public enum UltraExplorerBarViewStyle { Default, XP }

    public class ItemAppearances
    {
        public Appearance Appearance { get; set; }
        public Appearance ActiveAppearance { get; set; }
        public Appearance CheckedAppearance { get; set; }
        public Appearance EditAppearance { get; set; }
        public Appearance HotTrackAppearance { get; set; }
    }
    public class ItemSettings
    {
        public ItemSettings() { AppearancesLarge = new ItemAppearances { Appearance = new Appearance(), CheckedAppearance = new Appearance() }; }
        /// <summary>
        /// Kept without effect; every item shows as the same push-like box whatever its style.
        /// </summary>
        public ItemStyle Style { get; set; }
        public ItemAppearances AppearancesLarge { get; private set; }
    }
    public class GroupSettings
    {
        public DefaultableBoolean AllowDrag { get; set; }
        public DefaultableBoolean AllowEdit { get; set; }
        public DefaultableBoolean AllowItemUncheck { get; set; }
        public UIElementBorderStyle BorderStyleItemArea { get; set; }
        public UIElementButtonStyle HeaderButtonStyle { get; set; }
        public DefaultableBoolean HeaderVisible { get; set; }
        public int MaxLines { get; set; }
        public GroupStyle Style { get; set; }
    }

    public class UltraExplorerBarItem : KeyedSubObjectBase
    {
        bool isChecked;
        internal UltraExplorerBarGroup Group;
        public UltraExplorerBarItem() { Settings = new ItemSettings(); }
        public string Text { get; set; }
        public ItemSettings Settings { get; private set; }
        public bool Active { get; internal set; }
        // Every change raises ItemCheckStateChanged; with ExclusiveWithinGroup checking one unchecks the others.
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                UltraExplorerBar bar = Group == null ? null : Group.Bar;
                if (bar == null) return;
                if (value && bar.StateButtonCheckStyle == StateButtonCheckStyle.ExclusiveWithinGroup)
                    foreach (UltraExplorerBarItem other in Group.Items) if (other != this) other.Checked = false;
                bar.OnCheckChanged(this);
            }
        }
    }

    public class UltraExplorerBarItemsCollection : IEnumerable
    {
        readonly List<UltraExplorerBarItem> items = new List<UltraExplorerBarItem>();
        readonly UltraExplorerBarGroup group;
        internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup group) { this.group = group; }
        public int Count { get { return items.Count; } }
        public UltraExplorerBarItem this[int i] { get { return items[i]; } }
        public UltraExplorerBarItem Add(UltraExplorerBarItem item) { item.Group = group; items.Add(item); group.Changed(); return item; }
        public void AddRange(UltraExplorerBarItem[] range) { foreach (var i in range) Add(i); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class UltraExplorerBarGroup : KeyedSubObjectBase
    {
        internal UltraExplorerBar Bar;
        public UltraExplorerBarGroup() { Items = new UltraExplorerBarItemsCollection(this); ItemSettings = new ItemSettings(); }
        public string Text { get; set; }
        public UltraExplorerBarItemsCollection Items { get; private set; }
        public ItemSettings ItemSettings { get; private set; }
        internal void Changed() { if (Bar != null) Bar.ShowItems(); }
    }

    public class UltraExplorerBarGroupsCollection : IEnumerable
    {
        readonly List<UltraExplorerBarGroup> groups = new List<UltraExplorerBarGroup>();
        readonly UltraExplorerBar bar;
        internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar) { this.bar = bar; }
        public int Count { get { return groups.Count; } }
        public UltraExplorerBarGroup this[int i] { get { return groups[i]; } }
        public UltraExplorerBarGroup Add(UltraExplorerBarGroup g) { g.Bar = bar; groups.Add(g); bar.ShowItems(); return g; }
        public void AddRange(UltraExplorerBarGroup[] range) { foreach (var g in range) Add(g); }
        public void Clear() { groups.Clear(); bar.ShowItems(); }
        public IEnumerator GetEnumerator() { return groups.GetEnumerator(); }
    }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item) { Item = item; }
        public UltraExplorerBarItem Item { get; private set; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);
    public delegate void ItemCheckStateChangedEventHandler(object sender, ItemEventArgs e);

    // A column of push-like check boxes, one per item; a click activates the item and raises ItemClick.
    public class UltraExplorerBar : FlowLayoutPanel, ISupportInitialize
    {
        readonly Dictionary<UltraExplorerBarItem, System.Windows.Forms.CheckBox> boxes = new Dictionary<UltraExplorerBarItem, System.Windows.Forms.CheckBox>();
        public UltraExplorerBar() { FlowDirection = FlowDirection.TopDown; WrapContents = false; Groups = new UltraExplorerBarGroupsCollection(this); GroupSettings = new GroupSettings(); }
        public UltraExplorerBarGroupsCollection Groups { get; private set; }
        public GroupSettings GroupSettings { get; private set; }
        /// <summary>
        /// Style, ViewStyle, GroupSettings, ImageSizeLarge and GroupSpacing change nothing in this
        /// stub, and group texts are never shown; the library lays out its groups and items by
        /// them.
        /// </summary>
        public UltraExplorerBarStyle Style { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }
        public StateButtonCheckStyle StateButtonCheckStyle { get; set; }
        public ImageList ImageListLarge { get; set; }
        public Size ImageSizeLarge { get; set; }
        public int GroupSpacing { get; set; }
        public DefaultableBoolean AcceptsFocus { get; set; }
        public new UIElementBorderStyle BorderStyle { get; set; }
        public bool NavigationCurrentGroupAreaHeaderVisible { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public event ItemClickEventHandler ItemClick;
        public event ItemCheckStateChangedEventHandler ItemCheckStateChanged;
        public void BeginInit() { }
        public void EndInit() { }

        internal void ShowItems()
        {
            Controls.Clear();
            boxes.Clear();
            foreach (UltraExplorerBarGroup g in Groups)
                foreach (UltraExplorerBarItem item in g.Items)
                {
                    var it = item;
                    var box = new System.Windows.Forms.CheckBox { Appearance = System.Windows.Forms.Appearance.Button, AutoCheck = false, Text = it.Text, Checked = it.Checked, Width = Math.Max(Width - 8, 40), Height = 64, TextAlign = ContentAlignment.BottomCenter, ImageAlign = ContentAlignment.TopCenter };
                    box.Image = Appearance.ImageOf(it.Settings.AppearancesLarge.Appearance, ImageListLarge);
                    box.Click += (s, e) => Click(it);
                    boxes[it] = box;
                    Controls.Add(box);
                }
        }
        /// <summary>
        /// Marks the item active and raises ItemClick but leaves Checked as it is, because the
        /// boxes do not check themselves; the library's state-button items toggle their checked
        /// state when clicked.
        /// </summary>
        void Click(UltraExplorerBarItem item)
        {
            foreach (UltraExplorerBarGroup g in Groups) foreach (UltraExplorerBarItem i in g.Items) i.Active = i == item;
            if (ItemClick != null) ItemClick(this, new ItemEventArgs(item));
        }
        internal void OnCheckChanged(UltraExplorerBarItem item)
        {
            System.Windows.Forms.CheckBox box;
            if (boxes.TryGetValue(item, out box)) box.Checked = item.Checked;
            if (ItemCheckStateChanged != null) ItemCheckStateChanged(this, new ItemEventArgs(item));
        }
    }

    public class UltraExplorerBarDesigner : ControlDesigner { }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelSizingMode { Default, Fixed, Spring }
    public enum ViewStyle { Default, Office2007 }

    public class UltraStatusPanel : KeyedSubObjectBase
    {
        internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
        PanelSizingMode sizingMode;
        public override string Key { get { return Label.Name; } set { Label.Name = value; } }
        public string Text { get { return Label.Text; } set { Label.Text = value; } }
        public int Width { get { return Label.Width; } set { Label.Width = value; } }
        /// <summary>
        /// MinWidth, Padding and WrapText are kept without effect, while the library's panel
        /// applies them to its size and text.
        /// </summary>
        public int MinWidth { get; set; }
        public Size Padding { get; set; }
        public PanelSizingMode SizingMode { get { return sizingMode; } set { sizingMode = value; Label.Spring = value == PanelSizingMode.Spring; } }
        public DefaultableBoolean WrapText { get; set; }
    }

    public class StatusPanelsCollection : IEnumerable
    {
        readonly List<UltraStatusPanel> panels = new List<UltraStatusPanel>();
        readonly UltraStatusBar bar;
        internal StatusPanelsCollection(UltraStatusBar bar) { this.bar = bar; }
        public int Count { get { return panels.Count; } }
        public UltraStatusPanel this[int i] { get { return panels[i]; } }
        public UltraStatusPanel this[string key] { get { return panels.Find(p => p.Key == key); } }
        public void AddRange(UltraStatusPanel[] range) { foreach (var p in range) { panels.Add(p); bar.Items.Add(p.Label); } }
        public IEnumerator GetEnumerator() { return panels.GetEnumerator(); }
    }

    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        public UltraStatusBar() { Panels = new StatusPanelsCollection(this); }
        public StatusPanelsCollection Panels { get; private set; }
        /// <summary>
        /// BorderStyle and ViewStyle are kept without effect; the StatusStrip keeps its own border
        /// and look.
        /// </summary>
        public new UIElementBorderStyle BorderStyle { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    public class ScrollBarInfo
    {
        readonly UltraScrollBar owner;
        internal ScrollBarInfo(UltraScrollBar owner) { this.owner = owner; }
        public bool Enabled { get { return owner.Enabled; } set { owner.Enabled = value; } }
        public int LargeChange { get { return owner.LargeChange; } set { owner.LargeChange = value; } }
        public int Maximum { get { return owner.Maximum; } set { owner.Maximum = value; } }
        public int Minimum { get { return owner.Minimum; } set { owner.Minimum = value; } }
        public Orientation Orientation { get { return owner.Bar is VScrollBar ? Orientation.Vertical : Orientation.Horizontal; } set { owner.SetOrientation(value); } }
    }

    // Hosts a horizontal scroll bar, or a vertical one once ScrollBarInfo.Orientation says so.
    public class UltraScrollBar : UserControl
    {
        internal System.Windows.Forms.ScrollBar Bar;
        public UltraScrollBar() { ScrollBarInfo = new ScrollBarInfo(this); SetOrientation(Orientation.Horizontal); }
        internal void SetOrientation(Orientation o)
        {
            var old = Bar;
            Bar = o == Orientation.Vertical ? (System.Windows.Forms.ScrollBar)new VScrollBar() : new HScrollBar();
            Bar.Dock = DockStyle.Fill;
            if (old != null) { Bar.Minimum = old.Minimum; Bar.Maximum = old.Maximum; Bar.SmallChange = old.SmallChange; Bar.LargeChange = old.LargeChange; Bar.Value = old.Value; Controls.Remove(old); }
            Bar.Scroll += (s, e) => { if (Scroll != null) Scroll(this, e); };
            Controls.Add(Bar);
        }
        public ScrollBarInfo ScrollBarInfo { get; private set; }
        public int Minimum { get { return Bar.Minimum; } set { Bar.Minimum = value; } }
        public int Maximum { get { return Bar.Maximum; } set { Bar.Maximum = value; } }
        public int Value { get { return Bar.Value; } set { Bar.Value = value; } }
        public int SmallChange { get { return Bar.SmallChange; } set { Bar.SmallChange = value; } }
        public int LargeChange { get { return Bar.LargeChange; } set { Bar.LargeChange = value; } }
        public Size NonAutoSize { get { return Size; } set { Size = value; } }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public new event ScrollEventHandler Scroll;
    }

    public class UltraScrollBarDesigner : ControlDesigner { }
}

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : System.Windows.Forms.ProgressBar
    {
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
    }
    public class UltraProgressBarDesigner : ControlDesigner { }
}

namespace Infragistics.Win.UltraWinDock
{
    public enum CaptionStyle { Default, VisualStudio2005 }
    public enum PaneButton { Close }

    public class CancelablePaneButtonEventArgs : CancelEventArgs
    {
        public CancelablePaneButtonEventArgs(PaneButton button, DockablePaneBase pane) { Button = button; Pane = pane; }
        public PaneButton Button { get; private set; }
        public DockablePaneBase Pane { get; private set; }
    }
    public class DockablePaneBase : KeyedSubObjectBase { public string Text { get; set; } }
    public class DockAreaGroupSettings { public Infragistics.Win.UltraWinTabs.TabStyle TabStyle { get; set; } }

    // No panes exist in the program: the manager only keeps its settings.
    public class UltraDockManager : Component, ISerializable
    {
        public UltraDockManager() { DefaultGroupSettings = new DockAreaGroupSettings(); }
        public UltraDockManager(IContainer container) : this() { container.Add(this); }
        protected UltraDockManager(SerializationInfo info, StreamingContext context) : this() { }
        /// <summary>
        /// Writes nothing, and the serialization constructor reads nothing back, so a deserialized
        /// manager has default settings; the library's manager serializes its layout.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) { }
        public DockablePaneBase ActivePane { get; set; }
        public CaptionStyle CaptionStyle { get; set; }
        public DockAreaGroupSettings DefaultGroupSettings { get; private set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public event CancelEventHandler BeforePaneButtonClick;
        /// <summary>
        /// Nothing in this stub calls this, so BeforePaneButtonClick is never raised; the library
        /// raises it when a pane's caption button is clicked and lets handlers cancel the action.
        /// </summary>
        protected virtual void OnBeforePaneButtonClick(CancelablePaneButtonEventArgs args) { if (BeforePaneButtonClick != null) BeforePaneButtonClick(this, args); }
    }
}

namespace Infragistics.Win.UltraWinDock.Design
{
    public class UltraDockManagerDesigner : ComponentDesigner { }
}

namespace Infragistics.Win.UltraWinToolbars
{
    public class MenuSettings { public Appearance Appearance { get; set; } }
    /// <summary>
    /// Holds only look settings and creates no toolbars or menus, while the library's manager
    /// builds and docks toolbars on its form.
    /// </summary>
    public class UltraToolbarsManager : Component
    {
        public UltraToolbarsManager() { MenuSettings = new MenuSettings(); }
        public Appearance Appearance { get; set; }
        public MenuSettings MenuSettings { get; private set; }
        public Color ImageTransparentColor { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
    }
}

namespace Infragistics.Win.UltraWinToolbars.Design
{
    public class UltraToolbarsManagerDesigner : ComponentDesigner { }
}

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class TabbedMdiTabSettings
    {
        Appearance active;
        public Appearance ActiveTabAppearance { get { return active ?? (active = new Appearance()); } set { active = value; } }
    }
    /// <summary>
    /// Only keeps its settings: MDI child forms stay ordinary windows instead of being shown as
    /// tabs, as the library's manager shows them.
    /// </summary>
    public class UltraTabbedMdiManager : Component
    {
        public UltraTabbedMdiManager() { TabSettings = new TabbedMdiTabSettings(); }
        public TabbedMdiTabSettings TabSettings { get; private set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
    }
}

namespace Infragistics.Win.UltraWinTabbedMdi.Design
{
    public class UltraTabbedMdiManagerDesigner : ComponentDesigner { }
}
