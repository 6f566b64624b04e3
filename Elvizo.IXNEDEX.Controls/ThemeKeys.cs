using System;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// The ThemeKeys class provides constant values that can be used when extracting
	/// themed values from application resources.
	/// </summary>
	/// <remarks>
	/// When looking up a themed value, there are certain
	/// common constructs (keys) used with application resources, such as BackColor (a
	/// Color) and Font (a Font), that are extracted from application resources based
	/// on the type of control doing the lookup.  In those cases, only the key name is
	/// given when the application resources lookup is made.  These common keys are
	/// defined here.
	/// <para>
	/// In other cases, the lookup requires that the key be prefaced with a control name
	/// to ensure that the correct value is extracted from the application resources.
	/// In those cases, the second part of the pertinent ThemeKeys value is placed at the
	/// end of the control name, as in TextEditorBackColor, and the entire name is used
	/// as the key when the lookup is made.
	/// </para>
	/// </remarks>
	public class ThemeKeys
	{
        /// <summary>
        /// General name of application resource element;
        /// May be used with any application resource element
        /// </summary>
        public const string NAME = "Name";

        /// <summary>
        /// General name of application resource element to be
        /// used if value not found with application element name;
        /// May be used with any application resource element
        /// </summary>
        public const string DEFAULT = "Default";

        /// <summary>
        /// Specifies whether the control should support the Windows XP theme;
        /// May be used with any application resource element
        /// </summary>
        public const string SUPPORT_XP_THEME = "SupportXPTheme";

        /// <summary>
        /// Specifies the appearance of the control;
        /// May be used with any application resource element
        /// </summary>
        public const string FLAT_STYLE = "FlatStyle";

        /// <summary>
        /// Specifies an Infragistics Appearance element
        /// </summary>
        public const string APPEARANCE = "Appearance";

        /// <summary>
        /// Specifies category of application resource element;
        /// May be used with any application resource element
        /// </summary>
        public const string CATEGORY = "Category";

        /// <summary>
        /// Specifies normal background color of control;
        /// May be used with any control
        /// </summary>
        public const string BACK_COLOR = "BackColor";

        /// <summary>
        /// Specifies secondary background color of control;
        /// May be used with any control
        /// </summary>
        public const string BACK_COLOR2 = "BackColor2";

        /// <summary>
        /// Specifies background color of control when disabled;
        /// May be used with any control
        /// </summary>
        public const string BACK_COLOR_DISABLED = "BackColorDisabled";

        /// <summary>
        /// Specifies color of control border;
        /// May be used with any control
        /// </summary>
        public const string BORDER_COLOR = "BorderColor";

        /// <summary>
        /// Specifies color of control border when disabled;
        /// May be used with any control
        /// </summary>
        public const string BORDER_COLOR_DISABLED = "BorderColorDisabled";

        /// <summary>
        /// Specifies text color for control
        /// May be used with any control
        /// </summary>
        public const string FORE_COLOR = "ForeColor";

        /// <summary>
        /// Specifies text color for control when disabled;
        /// May be used with any control
        /// </summary>
        public const string FORE_COLOR_DISABLED = "ForeColorDisabled";

        /// <summary>
        /// Specifies font for control text;
        /// May be used with any control
        /// </summary>
        public const string FONT = "Font";

        /// <summary>
        /// Specifies Bevel Label font style
        /// </summary>
        public const string BEVEL_LABEL = "BevelLabel";

        /// <summary>
        /// Specifies Title Label font style
        /// </summary>
        public const string TITLE_LABEL = "TitleLabel";

        /// <summary>
        /// Specifies Header Label font style
        /// </summary>
        public const string HEADER_LABEL = "HeaderLabel";

        /// <summary>
        /// Specifies Group Label font style
        /// </summary>
        public const string GROUP_LABEL = "GroupLabel";

        /// <summary>
        /// Specifies type of ResourceData value
        /// </summary>
        public const string COLOR = "Color";

        /// <summary>
        /// Specifies type of ResourceData value
        /// </summary>
        public const string INTEGER = "Integer";

        /// <summary>
        /// Specifies type of ResourceData value
        /// </summary>
        public const string TYPE = "Type";

        /// <summary>
        /// Specifies type of ResourceData value
        /// </summary>
        public const string SYSTEMDEFAULT = "SystemDefault";

        /// <summary>
        /// Specifies type of ResourceData value
        /// </summary>
        public const string IMAGE = "Image";

        /// <summary>
        /// Specifies type of ResourceData value
        /// </summary>
        public const string BITMAP = "Bitmap";

        /// <summary>
        /// Specifies type of ResourceData value
        /// </summary>
        public const string ICON = "Icon";

        /// <summary>
        /// Prefix for TextEditor configuration in application resources;
        /// Used only with ValidTextBox
        /// </summary>
        public const string BUTTON = "Button";

        /// <summary>
        /// Prefix for TextEditor configuration in application resources;
        /// Used only with ValidTextBox
        /// </summary>
        public const string HOT_TRACK = "HotTrack";

        /// <summary>
        /// Prefix for TextEditor configuration in application resources;
        /// Used only with ValidTextBox
        /// </summary>
        public const string BUTTON_PRESSED = "ButtonPressed";

        /// <summary>
        /// Prefix for TextEditor configuration in application resources;
        /// Used only with ValidTextBox
        /// </summary>
        public const string CLIENT_AREA = "ClientArea";

        /// <summary>
        /// Prefix value for TextEditor configuration in application resources;
        /// Used only with SQLEditor
        /// </summary>
        public const string TEXT_EDITOR = "TextEditor";

        /// <summary>
        /// Prefix value for ThemeForm configuration in application resources;
        /// Used only with ThemeForm
        /// </summary>
        public const string THEME_FORM = "ThemeForm";

        /// <summary>
        /// Prefix value for grid in application resources;
        /// Used with any control that contains a grid
        /// </summary>
        public const string GRID = "Grid";

        /// <summary>
        /// Prefix value for tab control in application resources;
        /// Used only with Tab
        /// </summary>
        public const string TAB_CONTROL = "TabControl";

        /// <summary>
        /// Prefix value for status bar in application resources;
        /// Used only with UltraStatusBar
        /// </summary>
        public const string STATUS_BAR = "StatusBar";

        /// <summary>
        /// Prefix value for ToolBar configuration in application resources;
        /// Used only with ToolBarsManager
        /// </summary>
        public const string TOOL_BAR = "ToolBar";

        /// <summary>
        /// Prefix value for ToolBar Menu Settings configuration in application resources;
        /// Used only with ToolBarsManager
        /// </summary>
        public const string MENU_SETTINGS = "MenuSettings";

        /// <summary>
        /// Prefix for TreeView configuration in application resources;
        /// Used only with TreeView
        /// </summary>
        public const string TREE_VIEW = "TreeView";

        /// <summary>
        /// Prefix for ScrollBar configuration in application resources;
        /// Used only with ValidButton
        /// </summary>
        public const string SCROLL_BAR = "ScrollBar";

        /// <summary>
        /// Prefix for Selected configuration in application resources;
        /// Used only with ValidButton
        /// </summary>
        public const string SELECTED = "Selected";

        /// <summary>
        /// Prefix for DockCaption configuration in application resources;
        /// Used only with SlidingPanel
        /// </summary>
        public const string DOCK_CAPTION = "DockCaption";

        /// <summary>
        /// Prefix for Resource configuration in application resources;
        /// Used with only DataFlow.PreviewDataPanel and DataFlow.GroupList
        /// </summary>
        public const string RESOURCE = "Resource";

        /// <summary>
        /// Prefix for SplitterBar configuration in application resources;
        /// Used only with SlidingPanel
        /// </summary>
        public const string SPLITTER_BAR = "SplitterBar";

        /// <summary>
        /// Prefix value for PasswordEditorBackColor configuration in application resources;
        /// Used only with PasswordBox
        /// </summary>
        public const string PASSWORD_EDITOR = "PasswordEditor";

        /// <summary>
        /// Prefix value for RecordProgressBar configuration in application resources;
        /// Used only with RecordProgressBar
        /// </summary>
        public const string PROGRESS_BAR = "ProgressBar";

        /// <summary>
        /// Prefix for Char configuration in application resources;
        /// Used only with MultivalueEditor
        /// </summary>
        public const string CHAR = "Char";

        /// <summary>
        /// Prefix for CheckBox configuration in application resources;
        /// Used only with CheckListBox
        /// </summary>
        public const string CHECKBOX = "CheckBox";

        /// <summary>
        /// Prefix for ExplorerBar configuration in application resources;
        /// Used only with ExplorerBar
        /// </summary>
        public const string EXPLORER_BAR = "ExplorerBar";

        /// <summary>
        /// Prefix for MessageBox configuration in application resources;
        /// Used with only UserMessages dialog;
        /// MessageBox has its own system font properties
        /// </summary>
        public const string MESSAGE_BOX = "MessageBox";

        /// <summary>
        /// Prefix value for Diagram configuration in application resources;
        /// Used only with Dialogs.Diagram and Diagram
        /// </summary>
        public const string DIAGRAM = "Diagram";

        /// <summary>
        /// Specifies the fill color of each node in the diagram
        /// Used only with Diagram
        /// </summary>
        public const string FILL_COLOR = "FillColor";

        /// <summary>
        /// Specifies the link color of each node in the diagram
        /// Used only with Diagram
        /// </summary>
        public const string LINK_COLOR = "LinkColor";

        /// <summary>
        /// Specifies the Draw color of the selector
        /// Used only with Diagram
        /// </summary>
        public const string DRAW_COLOR = "DrawColor";

        /// <summary>
        /// Specifies the shadow color of each node in the diagram
        /// Used only with Diagram
        /// </summary>
        public const string SHADOW_COLOR = "ShadowColor";

        /// <summary>
        /// Specifies the shadow style of each node in the diagram
        /// Used only with Diagram
        /// </summary>
        public const string SHADOW_STYLE = "ShadowStyle";

        /// <summary>
        /// Specifies the horizontal shadow offset of each node in the diagram
        /// Used only with Diagram
        /// </summary>
        public const string SHADOW_OFFSET_X = "ShadowOffsetX";

        /// <summary>
        /// Specifies the vertical shadow offset of each node in the diagram
        /// Used only with Diagram
        /// </summary>
        public const string SHADOW_OFFSET_Y = "ShadowOffsetY";

        /// <summary>
        /// Specifies the text color for each node in the diagram
        /// Used only with Diagram
        /// </summary>
        public const string TEXT_COLOR = "TextColor";

        /// <summary>
        /// Specifies whether a gradient is used for each node in the diagram
        /// Used only with Diagram
        /// </summary>
        public const string GRADIENT = "Gradient";

        /// <summary>
        /// Specifies the gradient color for each node in the diagram
        /// Used only with Diagram
        /// </summary>
        public const string GRADIENT_COLOR = "GradientColor";

        /// <summary>
        /// Specifies the gradient mode for each node in the diagram
        /// Used only with Diagram
        /// </summary>
        public const string GRADIENT_MODE = "GradientMode";

        /// <summary>
        /// Specifies width of links for each node in the diagram
        /// Used only with Diagram
        /// </summary>
        public const string LINK_WIDTH = "LinkWidth";

        /// <summary>
        /// Specifies the selection color for nodes in the diagram
        /// Used only with Diagram
        /// </summary>
        public const string SELECTION_COLOR = "SelectionColor";

        /// <summary>
        /// Specifies the secondary selection color for nodes in the diagram
        /// Used only with Diagram
        /// </summary>
        public const string SELECTION_COLOR2 = "SelectionColor2";

        /// <summary>
        /// Prefix value for PropertyGrid configuration in application resources;
        /// Used only with SlidingPanel
        /// </summary>
        public const string PROPERTY_GRID = "PropertyGrid";

        /// <summary>
        /// Prefix value for TabbedMdiManager configuration in application resources;
        /// Used only with WorkArea
        /// </summary>
        public const string TABBED_MDI_MANAGER = "TabbedMdiManager";
		#region Constructor
		/// <summary>
		/// Prevents instance construction of this class
		/// </summary>
		private ThemeKeys() {} 
		#endregion
	}
}
