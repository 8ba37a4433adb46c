/*
 * Main window of the links client: it holds the loaded settings, images, usage data and favorites,
 * then turns them into menus, panels, fonts, window layout and connection status. Callers assign
 * the Current* properties first, then call PerformInitialSetup, which runs the configuration steps
 * in a fixed sequence. CurrentClientSettings is shared by nearly every step and by CreateParams.
 * Localization values are derived from it once and cached. Refresh, manual connection and exit
 * dispose this form; the first two open a StartupForm in its place.
 */
using System;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CALSANEX.Support;
using CALSANEX.Windows.UI;
using CALSANEX.XIA.Links.Client.Model;
using CALSANEX.XIA.Links.Client.Support;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Read by CreateParams when the window handle is created, and by every Apply step, so it
		/// must hold the intended settings before the handle exists and before PerformInitialSetup
		/// runs.
		/// </summary>
		private ClientSettings _CurrentClientSettings = new ClientSettings();
		private ProcessedShortcuts _ProcessedShortcuts = new ProcessedShortcuts();
		private Sections _CurrentSections = new Sections();
		private SectionCustomImages _CurrentSectionCustomImages = new SectionCustomImages();
		/// <summary>
		/// Stays null until assigned. ApplyClientHeaderPanelSettings reads its ImageData without a
		/// null check, so it must be set before PerformInitialSetup.
		/// </summary>
		private ClientHeaderPanelImage _CurrentClientHeaderPanelImage = null;
		/// <summary>
		/// Like the header image, this is dereferenced unconditionally by
		/// ApplyClientTitlePanelSettings and must be assigned before setup.
		/// </summary>
		private ClientTitleImage _CurrentClientTitleImage = null;
		/// <summary>
		/// Read only after both server connections are confirmed in GetShortcutsUsageData; a null
		/// value there throws inside that method's try block and is reported through
		/// HandleException.
		/// </summary>
		private ShortcutUsageDataSettings _CurrentShortcutUsageDataSettings = null;
		private ShortcutsUsageData _CurrentShortcutsUsageData = null;
		/// <summary>
		/// Cache behind CurrentLocalizationValues. It is filled on the first read and never cleared
		/// in this file, so later changes to the localization settings do not reach it.
		/// </summary>
		private ClientLocalizationValues _CurrentLocalizationValues = null;
		/// <summary>
		/// Starting value only; MainForm_Shown replaces it with the configured default view mode.
		/// </summary>
		private ClientViewMode _ViewMode = ClientViewMode.Tiles;
		private UserFavorites _CurrentUserFavorites = null;
		private SerializableGuidCollection executedShortcutIdentifiers = new SerializableGuidCollection();
		private TreeNode currentHoverNode = null;
		private TreeNode rightClickedNode = null;
		private bool windowSizeSaved = false;
		private System.ComponentModel.BackgroundWorker worker = null;
		private bool isAutoReconnectAvailable = false;

		private System.ComponentModel.IContainer components;
		private AdvancedMenuStrip menuStrip;
		private ToolStripMenuItem fileMenu;
		private ToolStripMenuItem fileExitMenu;
		private ToolStripMenuItem administrationMenu;
		private ToolStripMenuItem clientsSettingsMenu;
		private ToolStripMenuItem helpMenu;
		private ToolStripMenuItem aboutMenu;
		private ToolStripMenuItem viewHelpMenu;
		private ToolStripSeparator helpMenuSeparator;
		private ToolStripMenuItem serverSettingsMenu;
		private ToolStripMenuItem fileMenuConnect;
		private ToolStripSeparator toolStripMenuItem1;
		private SplitContainer splitContainer;
		private ToolStripMenuItem viewMenu;
		private ToolStripMenuItem viewMenuRefresh;
		private ToolStripSeparator toolStripMenuItem2;
		private AdvancedContextMenuStrip contextMenu;
		private ToolStripMenuItem viewModeContextMenu;
		private ToolStripMenuItem viewDetailsContextMenu;
		private ToolStripMenuItem viewTilesContextMenu;
		private ToolStripMenuItem viewLargeIconsContextMenu;
		private ImageList smallImageList;
		private ImageList mediumImageList;
		private ImageList largeImageList;
		private ToolStripMenuItem viewMediumIconsContextMenu;
		private ToolStripMenuItem viewViewModeMenu;
		private ToolStripMenuItem viewLargeIconsMenu;
		private ToolStripMenuItem viewMediumIconsMenu;
		private ToolStripMenuItem viewDetailsMenu;
		private ToolStripMenuItem viewTilesMenu;
		private StatusStrip statusStrip;
		private TitlePanelUI titlePanelUI;
		private ImageList treeViewImageList;
		private ToolStripMenuItem viewShowUnavailableShortcutsMenu;
		private ToolStripSeparator toolStripMenuItem3;
		private Panel shortcutsListViewPanel;
		private ToolStripMenuItem openContextMenu;
		private ToolStripSeparator repairSeparatorContextMenu;
		private ToolStripSeparator viewModeSeparatorContextMenu;
		private ToolStripMenuItem newContextMenu;
		private ToolStripMenuItem newDirectoryShortcutContextMenu;
		private ToolStripMenuItem newFileShortcutContextMenu;
		private ToolStripMenuItem newWebShortcutContextMenu;
		private ToolStripMenuItem deleteContextMenu;
		private ToolStripMenuItem propertiesContextMenu;
		private ToolStripSeparator openSeparatorContextMenu;
		private ToolStripMenuItem renameContextMenu;
		private ToolStripMenuItem repairContextMenu;
		private AdvancedContextMenuStrip treeViewContextMenu;
		private ToolStripMenuItem deleteTreeViewContextMenu;
		private ToolStripSeparator toolStripMenuItem8;
		private ToolStripMenuItem propertiesTreeViewContextMenu;
		private ToolStripMenuItem newSectionTreeViewContextMenu;
		private ToolStripSeparator toolStripMenuItem9;
		private ToolStripMenuItem renameTreeViewContextMenu;
		private ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.Timer autoReconnectTimer;
		private ToolStripMenuItem toolsMenu;
		private ToolStripMenuItem diagnosticsMenu;
		private ToolStripMenuItem enableLoggingMenu;
		private ToolStripMenuItem showLoggingDirectoryMenu;
		private AdvancedTreeView treeView;
		private AdvancedPanel favoritesPanel;
		private Panel favoritesPaddingPanel;
		private AdvancedListView favoritesListView;
		private AdvancedContextMenuStrip favoritesContextMenu;
		private ToolStripMenuItem openFavoriteContextMenu;
		private ToolStripSeparator toolStripMenuItem4;
		private ToolStripMenuItem importClassicConfigurationMenu;
		private ToolStripMenuItem duplicateContextMenu;
		private ToolStripSeparator toolStripMenuItem5;
		private ToolStripMenuItem groupPolicyTemplatesMenu;
		private ToolStripMenuItem reloadShortcutUsageDataMenu;
		private ToolStripSeparator toolStripMenuItem6;
		private ToolStripMenuItem viewShowNavigationMenu;
		private ToolStripMenuItem refreshContentMenu;
		private HelpProvider helpProvider;
		private HeaderPanelUI headerPanelUI;
		private AdvancedPanel favoritesTitlePanel;
		private Label favoritesTitleLabel;
		private AdvancedPanel listViewTitlePanel;
		private SearchUI searchUI;
		private Panel panel1;
		private Label shortcutCountLabel;
		private AdvancedPanel shortcutCountLinePanel;
		private Panel shortcutsListViewPaddingPanel;
		private AdvancedListView shortcutsListView;
		private ToolStripSeparator favoriteSeparatorContextMenu;
		private ToolStripMenuItem addUserFavoritesContextMenu;
		private ToolStripMenuItem removeUserFavoritesContextMenu;
		private ToolStripMenuItem removeUserFavoriteContextMenu;
		private ToolStripSeparator favoritesContextMenuSeparatorContextMenu;
		private AdvancedTreeView favoritesTreeView;

		/// <summary>
		/// Only builds the designer controls; no settings or data are applied until
		/// PerformInitialSetup is called.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
		}

		public ClientSettings CurrentClientSettings
		{
			get { return this._CurrentClientSettings; }
			set { this._CurrentClientSettings = value; }
		}

		public ProcessedShortcuts ProcessedShortcuts
		{
			get { return this._ProcessedShortcuts; }
			set { this._ProcessedShortcuts = value; }
		}

		public Sections CurrentSections
		{
			get { return this._CurrentSections; }
			set { this._CurrentSections = value; }
		}

		public SectionCustomImages CurrentSectionCustomImages
		{
			get { return this._CurrentSectionCustomImages; }
			set { this._CurrentSectionCustomImages = value; }
		}

		public ClientHeaderPanelImage CurrentClientHeaderPanelImage
		{
			get { return this._CurrentClientHeaderPanelImage; }
			set { this._CurrentClientHeaderPanelImage = value; }
		}

		public ClientTitleImage CurrentClientTitleImage
		{
			get { return this._CurrentClientTitleImage; }
			set { this._CurrentClientTitleImage = value; }
		}

		public ShortcutUsageDataSettings CurrentShortcutUsageDataSettings
		{
			get { return this._CurrentShortcutUsageDataSettings; }
			set { this._CurrentShortcutUsageDataSettings = value; }
		}

		public ShortcutsUsageData CurrentShortcutsUsageData
		{
			get { return this._CurrentShortcutsUsageData; }
			set { this._CurrentShortcutsUsageData = value; }
		}

		public ClientLocalizationValues CurrentLocalizationValues
		{
			// Chosen once on first access: if localization is enabled, the configured values are
			// used; otherwise a fresh ClientLocalizationValues supplies the texts. Every later
			// call returns the same instance.
			get
			{
				if (this._CurrentLocalizationValues == null)
				{
					this._CurrentLocalizationValues = this.CurrentClientSettings.Localization.Enabled ? this.CurrentClientSettings.Localization.Values : new ClientLocalizationValues();
				}
				return this._CurrentLocalizationValues;
			}
		}

		public UserFavorites CurrentUserFavorites
		{
			get { return this._CurrentUserFavorites; }
			set { this._CurrentUserFavorites = value; }
		}

		protected override CreateParams CreateParams
		{
			// The window class style is read when the handle is created, so the close-button
			// setting in effect at that moment decides whether the close box is available. Later
			// changes have no effect until the handle is recreated.
			get
			{
				if (CurrentClientSettings.Window.ShowCloseButton)
				{
					return base.CreateParams;
				}
				// CS_NOCLOSE is the Win32 class style that disables the close command on the
				// window menu and title bar.
				const int CS_NOCLOSE = 0x200;
				CreateParams parms = base.CreateParams;
				parms.ClassStyle |= CS_NOCLOSE;
				return parms;
			}
		}

		private void MainForm_Load(object sender, EventArgs e)
		{

		}

		private void MainForm_Shown(object sender, EventArgs e)
		{
			// Applied on Shown rather than in setup, so the configured default view mode wins over
			// the Tiles field default.
			this.ViewMode = CurrentClientSettings.View.DefaultViewMode;
		}

		/// <summary>
		/// Runs the setup steps in a fixed sequence. Usage data is fetched first. Menu texts are
		/// localized before ConfigureOnlineStatus reads the status strings. Settings are applied
		/// before the tree, favorites and list are set up and filled.
		/// </summary>
		public void PerformInitialSetup()
		{
			GetShortcutsUsageData();
			ConfigureCustomIcon();
			ConfigureLocalization();
			ConfigureOnlineStatus();
			ApplyClientRegistrySettings();
			ApplyClientSettings();
			SetupTreeView();
			SetupFavorites();
			SetupListView();
			LoadShortcutsIcons();
			DisplayShortcuts();
			DisplayFavorites();
		}

		private void FileMenuConnect_Click(object sender, EventArgs e)
		{
			PerformManualConnection();
		}

		private void FileExitMenu_Click(object sender, EventArgs e)
		{
			// The size is saved while the form is still alive; after Dispose its dimensions can no
			// longer be read from a live window.
			SaveWindowSize();
			this.Dispose();
			Application.Exit();
		}

		private void ClientsSettingsMenu_Click(object sender, EventArgs e)
		{
			using (ClientsSettingsForm settings = new ClientsSettingsForm())
			{
				settings.ShowDialog();
			}
		}

		private void ServerSettingsMenu_Click(object sender, EventArgs e)
		{
			using (ServerSettingsForm settings = new ServerSettingsForm())
			{
				settings.ShowDialog();
			}
		}

		/// <summary>
		/// Replaces this window with a StartupForm forced into manual connection. The new form is
		/// shown before this one is disposed.
		/// </summary>
		private void PerformManualConnection()
		{
			StartupForm startup = new StartupForm();
			startup.Mode = StartupFormMode.ForceManualConnection;
			startup.Show();
			SaveWindowSize();
			this.Dispose();
		}

		private void AboutMenu_Click(object sender, EventArgs e)
		{
			using (AboutForm about = new AboutForm())
			{
				about.CurrentClientSettings = CurrentClientSettings;
				about.ShowDialog();
			}
		}

		private void GetShortcutsUsageData()
		{
			// The wait cursor is reset in finally, so both early returns and exceptions restore
			// the default cursor.
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// Usage data is fetched only when both the client access and administration
				// connections are up; otherwise CurrentShortcutsUsageData keeps whatever value it
				// already had.
				if (!ServerConnection.IsClientAccessConnected || !ServerConnection.IsAdministrationConnected)
				{
					return;
				}
				if (!CurrentShortcutUsageDataSettings.Enabled)
				{
					return;
				}
				// The server returns XML, which is parsed into the usage data model. A parse or
				// transport error lands in the catch block and is shown with the usage-data title.
				CurrentShortcutsUsageData = ShortcutsUsageData.FromXml(ServerConnection.Administration.GET_ShortcutsUsageDataXml());
			}
			catch (Exception ex)
			{
				HandleException(ex, Resources.MainForm.ShortcutsUsageDataTitle);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void ConfigureCustomIcon()
		{
			// Initialized empty so the catch-block log message has a value even if the failure
			// happens before the path is built.
			var path = string.Empty;
			try
			{
				// The icon is looked up beside the startup folder, not inside it. For example, a
				// startup path ending in \App\Bin yields \App\Common\Icons\CustomIcon.ico.
				var directory = new DirectoryInfo(Application.StartupPath).Parent.FullName;
				path = Path.Combine(directory, "Common\\Icons\\CustomIcon.ico");
				if (!File.Exists(path))
				{
					// No custom icon file means the designer icon stays in place and nothing is
					// logged.
					return;
				}
				DiagnosticsSupport.Log(string.Format(Resources.MainForm.ConfigureCustomIcon, path));
				Icon = new Icon(path);
			}
			catch (Exception ex)
			{
				// Failures such as an unreadable icon file are only logged, so a bad icon never
				// stops startup.
				DiagnosticsSupport.Log(string.Format(Resources.MainForm.ConfigureCustomIconException, path, ex.Message));
			}
		}

		/// <summary>
		/// Copies each localized string onto its control. Some strings serve two items: RefreshMenu
		/// labels both refresh commands, and RemoveUserFavoriteMenu labels both remove-favorite
		/// items.
		/// </summary>
		private void ConfigureLocalization()
		{
			aboutMenu.Text = CurrentLocalizationValues.AboutMenu;
			addUserFavoritesContextMenu.Text = CurrentLocalizationValues.AddUserFavoriteMenu;
			administrationMenu.Text = CurrentLocalizationValues.AdministrationMenu;
			clientsSettingsMenu.Text = CurrentLocalizationValues.ClientsSettingsMenu;
			deleteContextMenu.Text = CurrentLocalizationValues.DeleteShortcutMenu;
			diagnosticsMenu.Text = CurrentLocalizationValues.DiagnosticsMenu;
			duplicateContextMenu.Text = CurrentLocalizationValues.DuplicateShortcutMenu;
			enableLoggingMenu.Text = CurrentLocalizationValues.EnableLoggingMenu;
			favoritesTitleLabel.Text = CurrentLocalizationValues.FavoritesTitle;
			fileExitMenu.Text = CurrentLocalizationValues.ExitMenu;
			fileMenuConnect.Text = CurrentLocalizationValues.ConnectMenu;
			fileMenu.Text = CurrentLocalizationValues.FileMenu;
			groupPolicyTemplatesMenu.Text = CurrentLocalizationValues.GroupPolicyTemplatesMenu;
			helpMenu.Text = CurrentLocalizationValues.HelpMenu;
			importClassicConfigurationMenu.Text = CurrentLocalizationValues.ImportClassicConfigurationMenu;
			newContextMenu.Text = CurrentLocalizationValues.NewShortcutMenu;
			newDirectoryShortcutContextMenu.Text = CurrentLocalizationValues.NewDirectoryShortcutMenu;
			newFileShortcutContextMenu.Text = CurrentLocalizationValues.NewFileShortcutMenu;
			newWebShortcutContextMenu.Text = CurrentLocalizationValues.NewWebShortcutMenu;
			openFavoriteContextMenu.Text = CurrentLocalizationValues.OpenFavoriteMenu;
			openContextMenu.Text = CurrentLocalizationValues.OpenMenu;
			// PadRight(50) makes the text at least 50 characters long, which widens the context
			// menu. For example, a 10-character label gains 40 trailing spaces; text longer than
			// 50 is left unchanged.
			propertiesContextMenu.Text = CurrentLocalizationValues.ShortcutPropertiesMenu.PadRight(50);
			reloadShortcutUsageDataMenu.Text = CurrentLocalizationValues.ReloadShortcutUsageDataMenu;
			refreshContentMenu.Text = CurrentLocalizationValues.RefreshMenu;
			removeUserFavoriteContextMenu.Text = CurrentLocalizationValues.RemoveUserFavoriteMenu;
			removeUserFavoritesContextMenu.Text = CurrentLocalizationValues.RemoveUserFavoriteMenu;
			renameContextMenu.Text = CurrentLocalizationValues.RenameShortcutMenu;
			repairContextMenu.Text = CurrentLocalizationValues.RepairShortcutMenu;
			serverSettingsMenu.Text = CurrentLocalizationValues.ServerSettingsMenu;
			showLoggingDirectoryMenu.Text = CurrentLocalizationValues.ShowLoggingDirectoryMenu;
			toolsMenu.Text = CurrentLocalizationValues.ToolsMenu;
			viewHelpMenu.Text = CurrentLocalizationValues.ViewHelpMenu;
			viewMenu.Text = CurrentLocalizationValues.ViewMenu;
			viewViewModeMenu.Text = CurrentLocalizationValues.ViewModeMenu;
			viewDetailsMenu.Text = CurrentLocalizationValues.DetailsMenu;
			viewLargeIconsMenu.Text = CurrentLocalizationValues.LargeIconsMenu;
			viewMediumIconsMenu.Text = CurrentLocalizationValues.MediumIconsMenu;
			viewMenuRefresh.Text = CurrentLocalizationValues.RefreshMenu;
			viewShowNavigationMenu.Text = CurrentLocalizationValues.ShowNavigationMenu;
			viewShowUnavailableShortcutsMenu.Text = CurrentLocalizationValues.ShowUnavailableShortcutsMenu;
			viewTilesMenu.Text = CurrentLocalizationValues.TilesMenu;
			viewDetailsContextMenu.Text = CurrentLocalizationValues.DetailsMenu;
			viewLargeIconsContextMenu.Text = CurrentLocalizationValues.LargeIconsMenu;
			viewMediumIconsContextMenu.Text = CurrentLocalizationValues.MediumIconsMenu;
			viewModeContextMenu.Text = CurrentLocalizationValues.ViewModeMenu;
			viewTilesContextMenu.Text = CurrentLocalizationValues.TilesMenu;
		}

		private void ConfigureOnlineStatus()
		{
			// Status text and icon reflect only the client access connection, not the
			// administration connection.
			statusLabel.Text = ServerConnection.IsClientAccessConnected ? CurrentLocalizationValues.OnlineStatus : CurrentLocalizationValues.OfflineStatus;
			statusLabel.Image = ServerConnection.IsClientAccessConnected ? Resources.Images.Online : Resources.Images.Offline;
			// The setting is in seconds and the timer takes milliseconds, so 30 becomes 30000. A
			// setting of 0 yields an interval below 1, which the Windows Forms timer rejects with
			// ArgumentOutOfRangeException.
			autoReconnectTimer.Interval = CurrentClientSettings.OfflineMode.AutoReconnectInterval * 1000;
			// Auto-reconnect runs only when the client is offline, auto-reconnect is configured,
			// and the registry allows stored credentials.
			autoReconnectTimer.Enabled = !ServerConnection.IsClientAccessConnected && CurrentClientSettings.OfflineMode.AutoReconnect && ClientRegistry.Current.IsCurrentCredentialsEnabled;
		}

		private void ApplyClientRegistrySettings()
		{
			DiagnosticsSupport.Log(Resources.MainForm.ApplyClientRegistrySettings);
			// Manual connection needs a credential prompt, so the Connect item is enabled only
			// when prompting is allowed in the registry.
			fileMenuConnect.Enabled = ClientRegistry.Current.IsPromptCredentialsEnabled;
		}

		private void ApplyClientSettings()
		{
			// Each step below reads its own section of CurrentClientSettings.
			ApplyClientDragAndDropSettings();
			ApplyClientHeaderPanelSettings();
			ApplyClientLocalizationSettings();
			ApplyClientMenuSettings();
			ApplyClientNavigationSettings();
			ApplyClientSearchSettings();
			ApplyClientTitlePanelSettings();
			ApplyClientViewSettings();
			ApplyClientWindowSettings();
		}

		private void ApplyClientDragAndDropSettings()
		{
			ClientDragAndDropSettings dragAndDropSettings = CurrentClientSettings.DragAndDrop;
			// Dropping files from the client machine is accepted only with an administration
			// connection, because creating shortcuts is an administrative action.
			shortcutsListView.AllowDrop = dragAndDropSettings.EnableFromClientMachine && ServerConnection.IsAdministrationConnected;
		}

		private void ApplyClientHeaderPanelSettings()
		{
			ClientHeaderPanelSettings headerPanelSettings = CurrentClientSettings.HeaderPanel;
			headerPanelUI.Visible = headerPanelSettings.ShowHeaderPanel;
			headerPanelUI.BackColor = headerPanelSettings.BackgroundColor.Color;
			// Throws if CurrentClientHeaderPanelImage was never assigned.
			headerPanelUI.HeaderPanelImageData = CurrentClientHeaderPanelImage.ImageData;
			headerPanelUI.Height = headerPanelSettings.Height;
			headerPanelUI.LeftLabelText = headerPanelSettings.LeftLabelText;
			headerPanelUI.RightLabelText = headerPanelSettings.RightLabelText;
			headerPanelUI.TextColor = headerPanelSettings.TextColor.Color;
			// UpdateUI runs after every property is set, so the panel redraws once with the
			// complete configuration.
			headerPanelUI.UpdateUI();
		}

		private void ApplyClientLocalizationSettings()
		{
			// Only the split container is mirrored; the count label is forced back to
			// left-to-right regardless of the setting.
			splitContainer.RightToLeft = CurrentClientSettings.Localization.UseRightToLeft ? RightToLeft.Yes : RightToLeft.No;
			shortcutCountLabel.RightToLeft = RightToLeft.No;
			// In right-to-left mode the favorites panel moves to the left edge and gets a 1-pixel
			// right border toward the content; in left-to-right mode it docks right with no right
			// border.
			favoritesPanel.Dock = CurrentClientSettings.Localization.UseRightToLeft ? DockStyle.Left : DockStyle.Right;
			favoritesPanel.BorderWidthRight = CurrentClientSettings.Localization.UseRightToLeft ? 1 : 0;
		}

		private void ApplyClientMenuSettings()
		{
			ClientMenuSettings menuSettings = CurrentClientSettings.Menu;
			// The administration and editing items depend on the connection and are hidden, not
			// disabled, when there is none.
			administrationMenu.Visible = ServerConnection.IsAdministrationConnected;
			newContextMenu.Visible = ServerConnection.IsAdministrationConnected;
			renameContextMenu.Visible = ServerConnection.IsAdministrationConnected;
			deleteContextMenu.Visible = ServerConnection.IsAdministrationConnected;
			duplicateContextMenu.Visible = ServerConnection.IsAdministrationConnected;
			viewModeSeparatorContextMenu.Visible = ServerConnection.IsAdministrationConnected;
			propertiesContextMenu.Visible = ServerConnection.IsAdministrationConnected;
			// The menu settings below only toggle Enabled, so an item turned off by a setting
			// stays visible but greyed out.
			diagnosticsMenu.Enabled = menuSettings.ShowDiagnosticsMenu;
			enableLoggingMenu.Checked = DiagnosticsSupport.IsTraceEnabled;
			fileExitMenu.Enabled = menuSettings.ShowExitMenu;
			viewHelpMenu.Enabled = menuSettings.ShowViewHelpMenu;
			viewShowNavigationMenu.Enabled = menuSettings.ShowShowNavigationMenu;
			viewShowUnavailableShortcutsMenu.Enabled = menuSettings.ShowViewUnavailableShortcutsMenu;
			// The help flag is set before SetupHelpProvider so the provider is configured with the
			// current choice.
			HelpProviderSupport.EnableHelp = menuSettings.ShowViewHelpMenu;
			HelpProviderSupport.SetupHelpProvider(this.helpProvider);
		}

		private void ApplyClientNavigationSettings()
		{
			ClientNavigationSettings navigationSettings = CurrentClientSettings.Navigation;
			// The configured width is applied in pixels. Collapsing Panel1 hides the navigation
			// tree while keeping the configured width for when it is shown again.
			splitContainer.SplitterDistance = navigationSettings.NavigationPanelWidth;
			splitContainer.IsSplitterFixed = navigationSettings.FixNavigationPanelWidth;
			splitContainer.Panel1Collapsed = !navigationSettings.ShowNavigation;
			treeView.RightToLeftLayout = navigationSettings.UseRightToLeftLayout;
			// The menu check mirrors the initial visibility so the toggle starts in a consistent
			// state.
			viewShowNavigationMenu.Checked = navigationSettings.ShowNavigation;
		}

		private void ApplyClientSearchSettings()
		{
			ClientSearchSettings searchSettings = CurrentClientSettings.Search;
			searchUI.Visible = searchSettings.Enabled;
		}

		private void ApplyClientTitlePanelSettings()
		{
			titlePanelUI.ApplyClientTitlePanelSettings(CurrentClientSettings.TitlePanel);
			titlePanelUI.TitleImageData = CurrentClientTitleImage.ImageData;
		}

		private void ApplyClientViewSettings()
		{
			ClientViewSettings viewSettings = CurrentClientSettings.View;
			foreach (object obj in viewViewModeMenu.DropDownItems)
			{
				// Every drop-down entry is cast to ToolStripMenuItem, so these menus must contain
				// only menu items; a separator would throw InvalidCastException.
				ToolStripMenuItem menuItem = (ToolStripMenuItem)obj;
				menuItem.Enabled = viewSettings.AllowChangeViewMode;
			}
			foreach (object obj in viewModeContextMenu.DropDownItems)
			{
				ToolStripMenuItem menuItem = (ToolStripMenuItem)obj;
				menuItem.Enabled = viewSettings.AllowChangeViewMode;
			}
			// Menus and labels use 9 pt and content views use 10 pt. A new Font object is created
			// for each control.
			contextMenu.Font = new Font(viewSettings.FontName, 9);
			favoritesContextMenu.Font = new Font(viewSettings.FontName, 9);
			favoritesTitleLabel.Font = new Font(viewSettings.FontName, 9);
			favoritesListView.Font = new Font(viewSettings.FontName, 10);
			favoritesTreeView.Font = new Font(viewSettings.FontName, 10);
			headerPanelUI.FontName = viewSettings.FontName;
			menuStrip.Font = new Font(viewSettings.FontName, 9);
			// The default open commands are drawn bold in the configured font.
			openContextMenu.Font = new Font(viewSettings.FontName, 9, FontStyle.Bold);
			openFavoriteContextMenu.Font = new Font(viewSettings.FontName, 9, FontStyle.Bold);
			shortcutCountLabel.Font = new Font(viewSettings.FontName, 10);
			searchUI.FontName = viewSettings.FontName;
			shortcutsListView.Font = new Font(viewSettings.FontName, 10);
			statusStrip.Font = new Font(viewSettings.FontName, 10);
			titlePanelUI.FontName = viewSettings.FontName;
			treeView.Font = new Font(viewSettings.FontName, 10);
		}

		private void ApplyClientWindowSettings()
		{
			ClientWindowSettings windowSettings = CurrentClientSettings.Window;
			// Set title bar text.
			var titleBarText = windowSettings.TitleBarText.Replace("%AccountName%", 
				ServerConnection.IsClientAccessConnected ? ServerConnection.ClientAccess.GET_AuthenticatedUserName() : Resources.MainForm.NotConnected);
			Text = titleBarText;
			// Set window state.
			if (windowSettings.WindowState == ClientWindowState.Maximized)
			{
				this.WindowState = FormWindowState.Maximized;
			}
			if (windowSettings.WindowState == ClientWindowState.Minimized)
			{
				this.WindowState = FormWindowState.Minimized;
			}
			if (windowSettings.WindowState == ClientWindowState.Normal)
			{
				this.WindowState = FormWindowState.Normal;
			}
			// Set window size.
			this.Width = windowSettings.SaveWindowSize && ClientRegistry.Current.WindowWidth > 0 ? ClientRegistry.Current.WindowWidth : windowSettings.Width;
			this.Height = windowSettings.SaveWindowSize && ClientRegistry.Current.WindowHeight > 0 ? ClientRegistry.Current.WindowHeight : windowSettings.Height;
		}

		private void ViewHelpMenu_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.Help.ShowHelp(this, HelpProviderSupport.HelpNamespace, HelpNavigator.TopicId, Convert.ToString(10));
		}

		private void SplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
		{
			// Focus returns to the shortcut list after dragging the splitter, so the splitter does
			// not keep keyboard focus.
			this.shortcutsListView.Focus();
		}

		private void ViewMenuRefresh_Click(object sender, EventArgs e)
		{
			PerformRefresh();
		}

		private void RefreshContentMenu_Click(object sender, EventArgs e)
		{
			PerformRefresh();
		}

		/// <summary>
		/// Rebuilds the whole window by disposing it and starting a new StartupForm. If the client
		/// access connection is down, the new form is forced into manual connection instead of a
		/// plain refresh.
		/// </summary>
		private void PerformRefresh()
		{
			SaveWindowSize();
			this.Dispose();
			StartupFormMode mode = ServerConnection.IsClientAccessConnected ? StartupFormMode.Refresh : StartupFormMode.ForceManualConnection;
			StartupForm startup = new StartupForm();
			startup.Mode = mode;
			startup.Show();
		}

		/// <summary>
		/// Handler shared by the four view-mode menu items. It matches the sender by reference; a
		/// sender that matches none of them leaves the view mode unchanged.
		/// </summary>
		private void ViewModeItemsMenu_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
			if (menuItem == this.viewLargeIconsMenu)
			{
				ViewMode = ClientViewMode.LargeIcons;
			}
			if (menuItem == this.viewMediumIconsMenu)
			{
				ViewMode = ClientViewMode.MediumIcons;
			}
			if (menuItem == this.viewDetailsMenu)
			{
				ViewMode = ClientViewMode.Details;
			}
			if (menuItem == this.viewTilesMenu)
			{
				ViewMode = ClientViewMode.Tiles;
			}
		}
	}
}
