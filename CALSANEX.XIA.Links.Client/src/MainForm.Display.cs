/*
 * Builds and refreshes the main window's display: the section navigation tree, the shortcut list
 * view with its view modes and columns, and the favorites panel. SetupTreeView rebuilds the tree,
 * restores the earlier selection and calls ShowCurrentSection. That method shows the home page,
 * the all-shortcuts view or one section, and the last two call DisplayShortcuts. DisplayShortcuts
 * filters ProcessedShortcuts by availability, the selected section and the search text. Icons sit
 * in three image lists keyed by the shortcut identifier string, with the Guid.Empty key holding
 * the unknown-shortcut icon. An administration connection adds list columns, enables multi-select
 * and allows dropping onto the tree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CALSANEX.Support;
using CALSANEX.Windows.UI;
using CALSANEX.XIA.Links.Client.Model;
using CALSANEX.XIA.Links.Client.Support;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client;

public partial class MainForm : Form
{
    #region Events

    /// <summary>
    /// Shared by the four context-menu view items: sender is compared by reference with each item
    /// and the matching mode is assigned to ViewMode, whose setter updates the list and both menus.
    /// A sender that is none of the four changes nothing, and a sender that is not a
    /// ToolStripMenuItem makes the cast throw.
    /// </summary>
    private void ContextMenuViewModeItemsMenu_Click(object sender, EventArgs e)
    {
        var menu_item = (ToolStripMenuItem)sender;

        if (menu_item == viewLargeIconsContextMenu)
            ViewMode = ClientViewMode.LargeIcons;
        if (menu_item == viewMediumIconsContextMenu)
            ViewMode = ClientViewMode.MediumIcons;
        if (menu_item == viewDetailsContextMenu)
            ViewMode = ClientViewMode.Details;
        if (menu_item == viewTilesContextMenu)
            ViewMode = ClientViewMode.Tiles;
    }

    #endregion

    #region Properties

    public ClientViewMode ViewMode
    {
        get => _ViewMode;
        // Every assignment reapplies the list view mode and resyncs both menus' check marks, even
        // when the value is unchanged.
        set
        {
            _ViewMode = value;
            SetListViewViewMode();
            ToggleViewContextMenuCheckedStates();
            ToggleViewMenuCheckedStates();
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// For each of the four known modes exactly one View menu item ends up checked; any other value
    /// leaves all four unchecked.
    /// </summary>
    private void ToggleViewMenuCheckedStates()
    {
        viewLargeIconsMenu.Checked = ViewMode == ClientViewMode.LargeIcons;
        viewMediumIconsMenu.Checked = ViewMode == ClientViewMode.MediumIcons;
        viewDetailsMenu.Checked = ViewMode == ClientViewMode.Details;
        viewTilesMenu.Checked = ViewMode == ClientViewMode.Tiles;
    }

    /// <summary>
    /// Mirrors ToggleViewMenuCheckedStates for the context menu so both menus always agree.
    /// </summary>
    private void ToggleViewContextMenuCheckedStates()
    {
        viewLargeIconsContextMenu.Checked = ViewMode == ClientViewMode.LargeIcons;
        viewMediumIconsContextMenu.Checked = ViewMode == ClientViewMode.MediumIcons;
        viewDetailsContextMenu.Checked = ViewMode == ClientViewMode.Details;
        viewTilesContextMenu.Checked = ViewMode == ClientViewMode.Tiles;
    }

    private void SetListViewViewMode()
    {
        // Details gets no padding; every other mode gets 10 px left, top and bottom and 1 px right
        // (Padding takes left, top, right, bottom).
        shortcutsListViewPaddingPanel.Padding = ViewMode == ClientViewMode.Details
            ? new Padding(0, 0, 0, 0)
            : new Padding(10, 10, 1, 10);

        if (ViewMode == ClientViewMode.LargeIcons)
        {
            shortcutsListView.View = View.LargeIcon;
            shortcutsListView.LargeImageList = largeImageList;
        }
        // Medium icons reuse View.LargeIcon and differ from large icons only in which image list
        // is assigned as LargeImageList.
        if (ViewMode == ClientViewMode.MediumIcons)
        {
            shortcutsListView.View = View.LargeIcon;
            shortcutsListView.LargeImageList = mediumImageList;
        }
        if (ViewMode == ClientViewMode.Details)
        {
            shortcutsListView.View = View.Details;
            // Details draws from SmallImageList, so the small icons loaded by LoadShortcutIcons
            // appear only in this mode.
            shortcutsListView.SmallImageList = smallImageList;
        }
        if (ViewMode == ClientViewMode.Tiles)
        {
            // Tiles share mediumImageList with the medium-icons mode.
            shortcutsListView.View = View.Tile;
            shortcutsListView.LargeImageList = mediumImageList;
        }
    }
    #endregion

    #region UI Support Methods
    #region Main Shortcuts List View Methods

    private void SetupListView()
    {
        SetupListViewColumns();
        // Multiple selection is allowed only while an administration connection is open.
        shortcutsListView.MultiSelect = ServerConnection.IsAdministrationConnected;
    }

    /// <summary>
    /// Columns are cleared first so repeated calls never duplicate them. The order here must match
    /// the SubItems order in DisplayShortcuts: five base columns, nine more for administration, and
    /// a fifteenth usage column only when usage data is loaded.
    /// </summary>
    private void SetupListViewColumns()
    {
        shortcutsListView.Columns.Clear();
        shortcutsListView.Columns.Add(Resources.MainForm.DisplayName, 200);
        shortcutsListView.Columns.Add(Resources.MainForm.Type, 175);
        shortcutsListView.Columns.Add(Resources.MainForm.Description, 300);
        shortcutsListView.Columns.Add(Resources.MainForm.Status, 180);
        shortcutsListView.Columns.Add(Resources.MainForm.ProcessingTime, 120);

        if (ServerConnection.IsAdministrationConnected)
        {
            shortcutsListView.Columns.Add(Resources.MainForm.IsFavorite, 60);
            shortcutsListView.Columns.Add(Resources.MainForm.Path, 450);
            shortcutsListView.Columns.Add(Resources.MainForm.WorkingDirectory, 300);
            shortcutsListView.Columns.Add(Resources.MainForm.CommandLineParameters, 200);
            shortcutsListView.Columns.Add(Resources.MainForm.Elevation, 140);
            shortcutsListView.Columns.Add(Resources.MainForm.IconSource, 120);
            shortcutsListView.Columns.Add(Resources.MainForm.RepairAvailable, 100);
            shortcutsListView.Columns.Add(Resources.MainForm.Permissions, 120);
            shortcutsListView.Columns.Add(Resources.MainForm.Identifier, 220);
            // DisplayShortcuts makes the same null check, so this header exists exactly when the
            // usage subitem is written; columns must be rebuilt whenever this data turns null or
            // non-null, or rows and headers stop lining up.
            if (CurrentShortcutsUsageData != null)
                shortcutsListView.Columns.Add(Resources.MainForm.ShortcutUsage, 120);
        }
    }
    #endregion

    #region Favorites Methods

    private void SetupFavorites()
    {
        var favorites = CurrentClientSettings.Favorites;

        // The panel's visibility set here is later overwritten by DisplayFavorites, which hides it
        // when no favorites are listed.
        favoritesPanel.Visible = favorites.ShowFavorites;
        favoritesPanel.Width = favorites.FavoritesPanelWidth;

        favoritesListView.Columns.Add(Resources.MainForm.DisplayName, 200);
        favoritesListView.Dock = DockStyle.Fill;
        favoritesListView.View = View.LargeIcon;
        // The list and the tree both fill the panel, and visibility picks one by favorites view
        // mode; a mode that is neither leaves both hidden.
        favoritesListView.Visible = favorites.ViewMode == ClientFavoritesViewMode.LargeIcons;

        favoritesTreeView.Dock = DockStyle.Fill;
        favoritesTreeView.Visible = favorites.ViewMode == ClientFavoritesViewMode.SmallIcons;
    }
    #endregion

    #region Navigation Methods

    private void SetupTreeView()
    {
        // The current selection, or the configured default section when nothing is selected, is
        // captured before Clear destroys the nodes, so the user stays on the same section after a
        // rebuild.
        var selected_section_identifier = treeView.SelectedNode == null
            ? CurrentClientSettings.View.DefaultSectionIdentifier
            : (Guid)treeView.SelectedNode.Tag;

        treeView.Nodes.Clear();
        treeView.AllowDrop = ServerConnection.IsAdministrationConnected;
        AddTreeViewIcons();
        // Nodes are added in this order: home, all shortcuts, then sections. The first node
        // present becomes the fallback selection in SelectTreeViewNode.
        AddHomePageTreeViewNode();
        AddAllShortcutsTreeViewNode();
        AddSectionTreeViewNodes();
        SelectTreeViewNode(selected_section_identifier);
        ShowCurrentSection();
    }

    private void AddTreeViewIcons()
    {
        treeViewImageList.Images.Clear();
        // These keys match the ImageKey and SelectedImageKey values assigned to the navigation
        // nodes below.
        treeViewImageList.Images.Add("AllShortcuts", Resources.Images.AllShortcuts);
        treeViewImageList.Images.Add("Home", Resources.Images.Home);
        treeViewImageList.Images.Add("Section", Resources.Images.SectionSmall);
    }

    private void AddHomePageTreeViewNode()
    {
        if (!CurrentClientSettings.HomePage.Enabled)
            return;

        var node = new TreeNode(CurrentLocalizationValues.HomePageSectionName);

        node.ImageKey = "Home";
        node.SelectedImageKey = "Home";
        // Every navigation node's Tag holds a Guid, and other methods cast Tag to Guid without
        // checking, so any new node type must follow the same rule.
        node.Tag = WellKnownIdentifiers.HomePage;
        treeView.Nodes.Add(node);
    }

    private void AddAllShortcutsTreeViewNode()
    {
        if (!CurrentClientSettings.View.ShowAllShortcutsSection)
            return;

        var node = new TreeNode(CurrentLocalizationValues.AllShortcutsSectionName);

        node.ImageKey = "AllShortcuts";
        node.SelectedImageKey = "AllShortcuts";
        node.Tag = WellKnownIdentifiers.AllShortcuts;
        treeView.Nodes.Add(node);
    }

    private void AddSectionTreeViewNodes()
    {
        // Guid.Empty as the parent identifier selects the top-level sections. Expansion runs only
        // after the whole tree exists, so nested nodes can be expanded too.
        AddSectionTreeViewNodes(treeView.Nodes, Guid.Empty);
        RecurseExpandSectionsNode(treeView.Nodes);
    }

    private void AddSectionTreeViewNodes(TreeNodeCollection nodes, Guid parentSectionIdentifier)
    {
        // A section is added when administering, when empty sections are not hidden, or when it
        // has a visible shortcut. Because the recursion sits inside this test, a skipped section
        // also drops all of its child sections.
        foreach (var section in CurrentSections.Items.FindByParentSectionIdentifier(parentSectionIdentifier))
            if (ServerConnection.IsAdministrationConnected || !CurrentClientSettings.View.HideEmptySections ||
                !IsSectionEmpty(section))
            {
                var node = new TreeNode(section.General.DisplayName);

                node.ImageKey = "Section";
                node.SelectedImageKey = "Section";
                node.Tag = section.Identifier;
                nodes.Add(node);
                // Recursing with the new node's own collection places child sections under their
                // parent node.
                AddSectionTreeViewNodes(node.Nodes, section.Identifier);
            }
    }

    /// <summary>
    /// A section counts as non-empty as soon as it holds a shortcut that is available, or any
    /// shortcut while unavailable shortcuts are being shown. Its own shortcuts are checked first,
    /// then those of the sections returned by the child lookup. Example: a section holding only
    /// unavailable shortcuts, with the menu unchecked, is empty.
    /// </summary>
    private bool IsSectionEmpty(Section section)
    {
        foreach (var shortcut in ProcessedShortcuts.Items.FindByParentSectionIdentifier(section.Identifier))
            if (shortcut.IsAvailable || viewShowUnavailableShortcutsMenu.Checked)
                return false;

        foreach (var childSection in CurrentSections.Items.FindByParentSectionIdentifier(section.Identifier, true))
            foreach (var shortcut in ProcessedShortcuts.Items.FindByParentSectionIdentifier(childSection.Identifier))
                if (shortcut.IsAvailable || viewShowUnavailableShortcutsMenu.Checked)
                    return false;

        return true;
    }

    private void RecurseExpandSectionsNode(TreeNodeCollection nodes)
    {
        foreach (TreeNode node in nodes)
        {
            // The home and all-shortcuts nodes match no section, so they and anything under them
            // are skipped rather than expanded.
            var section = CurrentSections.Items.FindByIdentifier((Guid)node.Tag);

            if (section != null)
            {
                if (section.Display.ExpandNavigation)
                    node.Expand();
                RecurseExpandSectionsNode(node.Nodes);
            }
        }
    }

    private void SelectTreeViewNode(Guid identifier)
    {
        // An empty tree, for example with home and all-shortcuts disabled and no visible sections,
        // leaves no selection, which ShowCurrentSection treats as "no section".
        if (treeView.Nodes.Count == 0)
        {
            treeView.SelectedNode = null;
            return;
        }

        var node = treeView.Nodes.FindByTag(identifier);

        // An identifier that is no longer in the tree, such as a deleted or now-hidden section,
        // falls back to the first top-level node.
        treeView.SelectedNode = node ?? treeView.Nodes[0];
    }
    #endregion

    #region Shortcuts Display Support Methods

    private void LoadShortcutsIcons()
    {
        // The unknown icon is stored under the Guid.Empty key before the per-shortcut icons;
        // orphaned favorites reference that key.
        LoadUnkownShortcutIcons();
        foreach (var shortcut in ProcessedShortcuts.Items)
            LoadShortcutIcons(shortcut);
    }

    /// <summary>
    /// Icons are removed from all three lists by identifier key first, so reloading a shortcut
    /// replaces its images instead of adding a second entry under the same key.
    /// </summary>
    private void RemoveShortcutIcons(Guid identifier)
    {
        smallImageList.Images.RemoveByKey(Convert.ToString(identifier));
        mediumImageList.Images.RemoveByKey(Convert.ToString(identifier));
        largeImageList.Images.RemoveByKey(Convert.ToString(identifier));
    }

    private void LoadUnkownShortcutIcons()
    {
        RemoveShortcutIcons(Guid.Empty);
        smallImageList.Images.Add(Convert.ToString(Guid.Empty), Resources.Images.UnknownShortcutIconSmall);
        mediumImageList.Images.Add(Convert.ToString(Guid.Empty), Resources.Images.UnknownShortcutIconMedium);
        largeImageList.Images.Add(Convert.ToString(Guid.Empty), Resources.Images.UnknownShortcutIconExtraLarge);
    }

    private void LoadShortcutIcons(ProcessedShortcut shortcut)
    {
        RemoveShortcutIcons(shortcut.Identifier);
        // Each size falls back to its own unknown-icon resource when the shortcut has no image of
        // that size; the large list takes the extra-large image.
        smallImageList.Images.Add(Convert.ToString(shortcut.Identifier),
            shortcut.SmallIcon == null ? Resources.Images.UnknownShortcutIconSmall : shortcut.SmallIcon);
        mediumImageList.Images.Add(Convert.ToString(shortcut.Identifier),
            shortcut.MediumIcon == null ? Resources.Images.UnknownShortcutIconMedium : shortcut.MediumIcon);
        largeImageList.Images.Add(Convert.ToString(shortcut.Identifier),
            shortcut.ExtraLargeIcon == null ? Resources.Images.UnknownShortcutIconExtraLarge : shortcut.ExtraLargeIcon);
    }

    private void DisplayShortcuts()
    {
        try
        {
            // BeginUpdate suspends repainting while the list is rebuilt. The finally block always
            // calls EndUpdate, so a failure does not leave the list frozen; the exception is
            // logged and rethrown.
            shortcutsListView.BeginUpdate();

            shortcutsListView.Items.Clear();
            foreach (var shortcut in ProcessedShortcuts.Items)
            {
                // Filters run in order: availability (unless the menu shows unavailable
                // shortcuts), then the selected section, then the search text.
                if (!shortcut.IsAvailable && !viewShowUnavailableShortcutsMenu.Checked)
                    continue;

                if (!IsFoundWithinSection(shortcut) || !MatchesSearchCriteria(shortcut))
                    continue;

                var item = shortcutsListView.Items.Add(shortcut.DisplayName);

                // The red colour is reached only when unavailable shortcuts are shown, because
                // otherwise they were skipped above.
                if (!shortcut.IsAvailable)
                    item.ForeColor = Color.FromArgb(200, 0, 0);
                item.ImageKey = Convert.ToString(shortcut.Identifier);
                // Subitems are added in the same order as the headers in SetupListViewColumns;
                // reordering either one misplaces every later value.
                item.SubItems.Add(shortcut.ShortcutTypeDisplayName);
                item.SubItems.Add(string.IsNullOrEmpty(shortcut.Description)
                    ? Resources.MainForm.NoDescriptionSummary
                    : shortcut.Description);
                item.SubItems.Add(shortcut.StatusString);
                item.SubItems.Add(Convert.ToString(shortcut.ProcessingTime));

                if (ServerConnection.IsAdministrationConnected)
                {
                    item.SubItems.Add(shortcut.IsFavorite
                        ? Resources.MainForm.True
                        : Resources.MainForm.False);
                    item.SubItems.Add(shortcut.FileName);
                    item.SubItems.Add(shortcut.WorkingDirectory);
                    item.SubItems.Add(shortcut.CommandLineParameters);
                    item.SubItems.Add(shortcut.ElevationModeString);
                    item.SubItems.Add(shortcut.IconSourceString);
                    item.SubItems.Add(shortcut.RepairEnabled
                        ? Resources.MainForm.True
                        : Resources.MainForm.False);
                    item.SubItems.Add(shortcut.IsSecurityInherited
                        ? Resources.MainForm.Inherited
                        : Resources.MainForm.AppliedDirectly);
                    item.SubItems.Add(Convert.ToString(shortcut.Identifier));
                    // A shortcut with no usage record shows "n/a" rather than zero.
                    if (CurrentShortcutsUsageData != null)
                        item.SubItems.Add(CurrentShortcutsUsageData.Items.Exists(shortcut.Identifier)
                            ? Convert.ToString(CurrentShortcutsUsageData.Items
                                .FindByIdentifier(shortcut.Identifier).UsageCount)
                            : "n/a");
                }

                // The row's Tag holds the shortcut identifier rather than the shortcut object.
                item.Tag = shortcut.Identifier;
                item.ToolTipText = GetToolTipText(shortcut);
            }

            // The label shows only the filtered rows, not the total number of processed shortcuts.
            SetShortcutCountLabelValue(shortcutsListView.Items.Count);
        }
        catch (Exception ex)
        {
            DiagnosticsSupport.Log(ex);
            throw;
        }
        finally
        {
            shortcutsListView.EndUpdate();
        }
    }

    private void SetShortcutCountLabelValue(int shortcutCount)
    {
        // The [SHORTCUT_COUNT] token in the localized title is replaced by the formatted count.
        shortcutCountLabel.Text =
            CurrentLocalizationValues.ShortcutsTitle.Replace("[SHORTCUT_COUNT]",
                StringSupport.GetDisplayValue(shortcutCount));
        var textSize = TextRenderer.MeasureText(shortcutCountLabel.Text, shortcutCountLabel.Font);

        // The divider line starts 10 px after the rendered text. Example: a label at left 12 whose
        // text measures 150 px puts the panel at 172.
        shortcutCountLinePanel.Left = shortcutCountLabel.Left + textSize.Width + 10;
    }

    private void DisplayFavorites()
    {
        try
        {
            // With favorites switched off nothing is rebuilt, and the panel keeps the visibility
            // set in SetupFavorites.
            if (!CurrentClientSettings.Favorites.ShowFavorites)
                return;

            favoritesListView.BeginUpdate();
            favoritesListView.Items.Clear();
            favoritesTreeView.BeginUpdate();
            favoritesTreeView.Nodes.Clear();
            // A shortcut qualifies when it is marked as a favorite or the user has it in their own
            // favorites. It is added to both the list and the tree, whichever one is visible.
            foreach (var shortcut in ProcessedShortcuts.Items)
                if (shortcut.IsFavorite || CurrentUserFavorites.Items.Exists(shortcut.Identifier))
                    if (shortcut.IsAvailable || viewShowUnavailableShortcutsMenu.Checked)
                    {
                        AddFavoriteListView(shortcut);
                        AddFavoriteTreeView(shortcut);
                    }

            DisplayOrphanedUserFavorites();
            favoritesTreeView.Sort();
            favoritesListView.Sort();
            // The panel is hidden whenever nothing qualifies, even when favorites are enabled.
            favoritesPanel.Visible = favoritesListView.Items.Count > 0;
        }
        catch (Exception ex)
        {
            DiagnosticsSupport.Log(ex);
            throw;
        }
        finally
        {
            favoritesTreeView.EndUpdate();
            favoritesListView.EndUpdate();
        }
    }

    private void AddFavoriteListView(ProcessedShortcut shortcut)
    {
        // Names are shortened to the configured maximum length; the list and the tree use the same
        // truncation.
        var shortcut_display_name = StringSupport.Truncate(shortcut.DisplayName,
            CurrentClientSettings.Favorites.MaximumNameLength);
        var item = favoritesListView.Items.Add(shortcut_display_name);

        // Black is set explicitly for available shortcuts, so the colour always reflects the
        // current availability.
        item.ForeColor = !shortcut.IsAvailable ? Color.FromArgb(200, 0, 0) : Color.Black;
        item.ImageKey = Convert.ToString(shortcut.Identifier);
        item.SubItems.Add(shortcut.ShortcutTypeDisplayName);
        item.SubItems.Add(shortcut.Description);
        item.Tag = shortcut.Identifier;
        item.ToolTipText = GetToolTipText(shortcut);
    }

    private void AddFavoriteTreeView(ProcessedShortcut shortcut)
    {
        var shortcut_display_name = StringSupport.Truncate(shortcut.DisplayName,
            CurrentClientSettings.Favorites.MaximumNameLength);
        var node = favoritesTreeView.Nodes.Add(shortcut_display_name);

        node.ForeColor = !shortcut.IsAvailable ? Color.FromArgb(200, 0, 0) : Color.Black;
        node.ImageKey = Convert.ToString(shortcut.Identifier);
        node.SelectedImageKey = Convert.ToString(shortcut.Identifier);
        node.Tag = shortcut.Identifier;
        node.ToolTipText = GetToolTipText(shortcut);
    }

    /// <summary>
    /// Orphans are user favorites whose shortcut identifier no longer appears in
    /// ProcessedShortcuts. They are listed only when user favorites are enabled and unavailable
    /// shortcuts are being shown.
    /// </summary>
    private void DisplayOrphanedUserFavorites()
    {
        if (!CurrentClientSettings.Favorites.EnableUserFavorites)
            return;

        if (!viewShowUnavailableShortcutsMenu.Checked)
            return;

        foreach (UserFavorite item in CurrentUserFavorites.Items)
            if (!ProcessedShortcuts.Items.Exists(item.ShortcutIdentifier))
            {
                AddOrphanedFavoriteListView(item);
                AddOrphanedFavoriteTreeView(item);
            }
    }

    private void AddOrphanedFavoriteListView(UserFavorite userFavorite)
    {
        // No name is known for an orphan, so its identifier string is used as the text.
        var item = favoritesListView.Items.Add(Convert.ToString(userFavorite.ShortcutIdentifier));

        item.ForeColor = Color.FromArgb(200, 0, 0);
        // The Guid.Empty key selects the unknown-shortcut icon loaded by LoadUnkownShortcutIcons.
        item.ImageKey = Convert.ToString(Guid.Empty);
        // Two empty subitems give orphan rows the same shape as rows from AddFavoriteListView.
        item.SubItems.Add(string.Empty);
        item.SubItems.Add(string.Empty);
        item.Tag = userFavorite.ShortcutIdentifier;
        item.ToolTipText = Resources.MainForm.UnknownShortcut;
    }

    private void AddOrphanedFavoriteTreeView(UserFavorite userFavorite)
    {
        var node = favoritesTreeView.Nodes.Add(Convert.ToString(userFavorite.ShortcutIdentifier));

        node.ForeColor = Color.FromArgb(200, 0, 0);
        node.ImageKey = Convert.ToString(Guid.Empty);
        node.SelectedImageKey = Convert.ToString(Guid.Empty);
        node.Tag = userFavorite.ShortcutIdentifier;
        node.ToolTipText = Resources.MainForm.UnknownShortcut;
    }

    /// <summary>
    /// Available shortcuts pass name, description and type to the format string, while unavailable
    /// ones pass name and status; where each value appears depends on the resource text.
    /// </summary>
    private string GetToolTipText(ProcessedShortcut shortcut)
    {
        return shortcut.IsAvailable
            ? string.Format(Resources.MainForm.ToolTipText, shortcut.DisplayName,
                shortcut.Description, shortcut.ShortcutTypeDisplayName)
            : string.Format(Resources.MainForm.NotAvailableToolTipText, shortcut.DisplayName,
                shortcut.StatusString);
    }

    /// <summary>
    /// A right click selects the node under the pointer so the context menu acts on it. A click on
    /// empty space sets the selection to null.
    /// </summary>
    private void FavoritesTreeView_MouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Right)
            return;

        var hit = favoritesTreeView.HitTest(e.Location);

        favoritesTreeView.SelectedNode = hit.Node;
    }

    private bool IsFoundWithinSection(ProcessedShortcut shortcut)
    {
        // The Tag holds the identifier of the selected navigation node.
        var identifier = treeView.SelectedNode == null ? Guid.Empty : (Guid)treeView.SelectedNode.Tag;

        if (identifier == WellKnownIdentifiers.AllShortcuts)
            return true;

        // The home page lists no shortcuts in the grid.
        if (identifier == WellKnownIdentifiers.HomePage)
            return false;

        // Only direct children match: a shortcut in a nested section does not appear when its
        // parent section is selected. With no selection, nothing matches.
        return identifier != Guid.Empty && shortcut.ParentSectionIdentifier == identifier;
    }

    private bool MatchesSearchCriteria(ProcessedShortcut shortcut)
    {
        // An empty search matches every shortcut.
        if (string.IsNullOrEmpty(searchUI.SearchText))
            return true;

        if (StringSupport.Contains(shortcut.DisplayName, searchUI.SearchText))
            return true;
        // The identifier is compared for equality, not containment, so only the full identifier
        // string finds a shortcut this way.
        if (StringSupport.Equals(Convert.ToString(shortcut.Identifier), searchUI.SearchText))
            return true;
        // Display name and identifier are always searched; these three fields are searched only
        // when enabled in the search settings.
        if (CurrentClientSettings.Search.Fields.CommandLineParameters &&
            StringSupport.Contains(shortcut.CommandLineParameters, searchUI.SearchText))
            return true;
        if (CurrentClientSettings.Search.Fields.Description &&
            StringSupport.Contains(shortcut.Description, searchUI.SearchText))
            return true;
        if (CurrentClientSettings.Search.Fields.FileName &&
            StringSupport.Contains(shortcut.FileName, searchUI.SearchText))
            return true;

        return false;
    }
    #endregion

    #region Browser Control Support Methods

    private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
    {
        ShowCurrentSection();
    }

    private void ShowCurrentSection()
    {
        try
        {
            // The wait cursor is restored in the finally block whether or not showing the section
            // throws.
            Cursor.Current = Cursors.WaitCursor;

            var identifier = treeView.SelectedNode == null ? Guid.Empty : (Guid)treeView.SelectedNode.Tag;

            // Guid.Empty covers both no selected node and an empty tree; every other Guid that is
            // not home or all shortcuts is treated as a section identifier.
            if (identifier == Guid.Empty)
                ShowNoSection();
            else if (identifier == WellKnownIdentifiers.HomePage)
                ShowHomePage();
            else if (identifier == WellKnownIdentifiers.AllShortcuts)
                ShowAllShortcutsSection();
            else
                ShowSelectedSection();
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            Cursor.Current = Cursors.Default;
        }
    }

    private void ShowNoSection()
    {
        // Hides the title, list and title panel areas together, leaving the content area empty.
        listViewTitlePanel.Visible = false;
        shortcutsListViewPanel.Visible = false;
        titlePanelUI.Visible = false;
    }

    private void ShowHomePage()
    {
        listViewTitlePanel.Visible = false;
        shortcutsListViewPanel.Visible = false;
        // The list is hidden and the title panel fills the whole content area.
        titlePanelUI.Visible = true;
        titlePanelUI.Title = CurrentClientSettings.HomePage.Title;
        titlePanelUI.TitleImageData = CurrentClientTitleImage.ImageData;
        titlePanelUI.Description = CurrentClientSettings.HomePage.Description;
        titlePanelUI.Dock = DockStyle.Fill;
    }

    private void ShowAllShortcutsSection()
    {
        listViewTitlePanel.Visible = true;
        shortcutsListViewPanel.Visible = true;
        shortcutsListViewPanel.BringToFront();
        // The title panel is shown above the list only when the settings enable it for sections.
        titlePanelUI.Visible = CurrentClientSettings.TitlePanel.ShowInSections;
        titlePanelUI.Title = CurrentLocalizationValues.AllShortcutsSectionName;
        titlePanelUI.TitleImageData = CurrentClientTitleImage.ImageData;
        titlePanelUI.Description = CurrentClientSettings.View.AllShortcutsSectionDescription;
        titlePanelUI.Dock = DockStyle.Top;
        // The [SECTION_NAME] token in the search placeholder is replaced by the section's display
        // name.
        searchUI.PlaceholderText =
            CurrentLocalizationValues.SearchTitle.Replace("[SECTION_NAME]",
                CurrentLocalizationValues.AllShortcutsSectionName);
        // Clearing the search on every section change keeps the previous section's filter from
        // hiding this section's shortcuts.
        searchUI.ClearSearchText();
        // Refresh repaints the updated panels before DisplayShortcuts fills the list.
        Refresh();
        DisplayShortcuts();
    }

    private void ShowSelectedSection()
    {
        // The selected node cannot be null here, because ShowCurrentSection routes a null
        // selection to ShowNoSection.
        var section = CurrentSections.Items.FindByIdentifier((Guid)treeView.SelectedNode.Tag);

        listViewTitlePanel.Visible = true;
        shortcutsListViewPanel.Visible = true;
        shortcutsListViewPanel.BringToFront();
        titlePanelUI.Visible = CurrentClientSettings.TitlePanel.ShowInSections;
        titlePanelUI.Title = section.General.DisplayName;
        titlePanelUI.Description = section.General.Description;
        titlePanelUI.Dock = DockStyle.Top;
        // Unlike the all-shortcuts view, the title image is chosen per section by SetTitleImage.
        SetTitleImage(section);
        searchUI.PlaceholderText =
            CurrentLocalizationValues.SearchTitle.Replace("[SECTION_NAME]", section.General.DisplayName);
        searchUI.ClearSearchText();
        Refresh();
        DisplayShortcuts();
    }
    #endregion
    #endregion
}
