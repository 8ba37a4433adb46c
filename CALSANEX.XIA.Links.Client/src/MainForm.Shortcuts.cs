using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
//
using DD = CALSANEX.Support.DiagnosticsSupport;
using LSM = CALSANEX.XIA.Links.Server.Model;
using LCS = CALSANEX.XIA.Links.Client.Support;
using LCM = CALSANEX.XIA.Links.Client.Model;
using CR = CALSANEX.XIA.Links.Client.Resources;
using XS = CALSANEX.Support;
namespace CALSANEX.XIA.Links.Client
{
  public partial class MainForm: Form
  {
    #region SetTitleImage Method & Related
    /// <summary>Set the title image based on the specified section's image settings.</summary>
    private void SetTitleImage(LSM.Section section)
    {
      try
      {
        // Any failure, including a missing custom section image, falls through to the catch. The
        // catch logs it and uses the client title image, so the title never stays without an
        // image.
        if (section.Image.ImageSource == LSM.SectionImageSource.Default)
          titlePanelUI.TitleImageData = CurrentClientTitleImage.ImageData;
        else
        {
          var customSectionImage = CurrentSectionCustomImages.Items.FindByIdentifier(section.Identifier);
          if (customSectionImage == null)
            throw new ArgumentException(CR.MainForm.SectionCustomImageNotFoundException);
          titlePanelUI.TitleImageData = customSectionImage.ImageData;
        }
      }
      catch (Exception ex)
      {
        // The log entry names both the section display name and identifier, because the caller
        // does not see the fallback.
        DD.Log(string.Format(CR.MainForm.SetTitleImageSectionException, section.General.DisplayName, section.Identifier, ex.Message));
        titlePanelUI.TitleImageData = CurrentClientTitleImage.ImageData;
      }
    }
    #endregion
    #region SearchUI_SearchTextChanged Method
    /// <summary>Called when the search text box is used to tread down a collection of shortcuts.</summary>
    private void SearchUI_SearchTextChanged(string searchText)
    {
      DisplayShortcuts();
    }
    #endregion
    #region View_ShowUnavailableShortcutsMenu_Click Method
    /// <summary>Called when the 'Show unavailable shortcuts' menu checkbox is clicked.</summary>
    /// <summary>Requires the client-access server only.</summary>
    private void ViewShowUnavailableShortcutsMenu_Click(object sender, EventArgs e)
    {
      // The tree is rebuilt only without an administration connection. With one, only the shortcut
      // and favorite lists are redrawn.
      if (!LCS.ServerConnection.IsAdministrationConnected)
        SetupTreeView();
      DisplayShortcuts();
      DisplayFavorites();
    }
    #endregion
    #region Open Related
    /// <summary>Called when the 'Open' context menu is clicked.</summary>
    private void OpenContextMenu_Click(object sender, EventArgs e)
    {
      OpenSelectedShortcut();
    }
    /// <summary>Open the selected shortcut.</summary>
    private void OpenSelectedShortcut()
    {
      if (!IsSingleShortcutSelected)
        return;
      OpenShortcut(SelectedShortcut);
    }
    /// <summary>Open the selected favorite.</summary>
    private void OpenSelectedFavorite()
    {
      if (!IsFavoriteSelected)
        return;
      OpenShortcut(SelectedFavoriteShortcut);
    }
    /// <summary>Is a favorite selected.</summary>
    public bool IsFavoriteSelected
    {
      get
      {
        return favoritesListView.Visible
          ? favoritesListView.IsItemSelected
          : favoritesTreeView.SelectedNode != null;
      }
    }
    /// <summary>True if the selected favorite is orphaned.</summary>
    /// <summary>A favorite is orphaned if the shortcut identifier can not be found (returns null).</summary>
    public bool IsOrphanedFavoriteSelected
    {
      // A favorite counts as orphaned only when one is selected; with no selection this is false.
      get { return IsFavoriteSelected && SelectedFavoriteShortcut == null; }
    }
    /// <summary>Returns the selected favorites' shortcut identifier.</summary>
    /// <summary>Returns Guid.Empty if no favorites is selected.</summary>
    public Guid SelectedFavoriteShortcutIdentifier
    {
      get
      {
        if (!IsFavoriteSelected)
          return Guid.Empty;
        // Both views store the shortcut Guid in Tag. Only the view that is currently visible is
        // read.
        return !favoritesListView.Visible
          ? (Guid)favoritesTreeView.SelectedNode.Tag
          : (Guid)favoritesListView.SelectedItems[0].Tag;
      }
    }
    /// <summary>Returns the selected favorites' processed shortcut or null.</summary>
    public LCM.ProcessedShortcut SelectedFavoriteShortcut
    {
      // Returns null either when no favorite is selected or when the selected identifier no longer
      // matches a processed shortcut, which is an orphaned favorite.
      get { return IsFavoriteSelected ? ProcessedShortcuts.Items.FindByIdentifier(SelectedFavoriteShortcutIdentifier) : null; }
    }
    /// <summary>Open the specified processed shortcut.</summary>
    private void OpenShortcut(LCM.ProcessedShortcut shortcut)
    {
      try
      {
        if (shortcut == null)
          throw new ArgumentException(CR.MainForm.ShortcutNotFoundException);
        // The thrown message carries StatusString, so the user sees why the shortcut cannot be
        // opened.
        if (!shortcut.IsAvailable)
          throw new ArgumentException(string.Format(CR.MainForm.ShortcutNotAvailableException, shortcut.StatusString));
        //
        Cursor.Current = Cursors.WaitCursor;
        //
        var info = new System.Diagnostics.ProcessStartInfo();
        info.Arguments = shortcut.CommandLineParameters;
        info.FileName = shortcut.FileName;
        // Shell execution lets FileName be a folder, a document or a web address as well as a
        // program, opened by its registered handler. The runas and runasuser verbs below also only
        // take effect with shell execution.
        info.UseShellExecute = true;
        info.WindowStyle = shortcut.WindowStyle;
        info.WorkingDirectory = shortcut.WorkingDirectory;
        if (shortcut.ElevationMode == LCM.ProcessedShortcutElevationMode.RunAsAdministrator)
          info.Verb = "runas";
        if (shortcut.ElevationMode == LCM.ProcessedShortcutElevationMode.RunAsUser)
          info.Verb = "runasuser";
        // Mono's shell execute finds xdg-open but never runs it, so on Unix a folder or web
        // address is handed to xdg-open itself.
        if (Environment.OSVersion.Platform == PlatformID.Unix && shortcut.ShortcutType != LCM.ProcessedShortcutType.FileShortcut)
          info = new System.Diagnostics.ProcessStartInfo("xdg-open", "\"" + shortcut.FileName + "\"") { UseShellExecute = false };
        //
        System.Diagnostics.Process.Start(info);
        //
        if (shortcut.MinimizeOnOpen)
          WindowState = FormWindowState.Minimized;
        //
        IncrementShortcutUsageCount(shortcut);
      }
      catch (Exception ex)
      {
        HandleException(ex, CR.MainForm.OpenShortcutTitle);
      }
      finally
      {
        // The finally block also restores the cursor when the null or availability checks throw,
        // before the wait cursor was set.
        Cursor.Current = Cursors.Default;
      }
    }
    /// <summary>Called to increment the usage count for the speciified shortcut.</summary>
    private void IncrementShortcutUsageCount(LCM.ProcessedShortcut shortcut)
    {
      try
      {
        // Usage reporting is best effort. A missing client-access connection, disabled usage
        // settings or a repeat open in the same session skip it silently, and no failure here
        // reaches the user.
        if (!LCS.ServerConnection.IsClientAccessConnected)
          return;
        if (!CurrentShortcutUsageDataSettings.Enabled)
          return;
        if (CurrentShortcutUsageDataSettings.IgnoreSameSession)
        {
          // With IgnoreSameSession on, the identifier is recorded before the server call. A
          // shortcut is then sent at most once per session, even if that first call later faults.
          if (executedShortcutIdentifiers.Contains(shortcut.Identifier))
            return;
          executedShortcutIdentifiers.Add(shortcut.Identifier);
        }
        // The server call is not awaited, so opening a shortcut never waits on usage reporting.
        // The continuation only logs a fault. Exceptions thrown while starting the call are caught
        // by the handler below.
        LCS.ServerConnection.ClientAccess.DO_IncrementShortcutUsageCountAsync(
          LSM.WellKnownIdentifiers.IncrementShortcutUsageCountAuthorization, shortcut.Identifier).ContinueWith(
          completionTask =>
            {
              if (completionTask.IsFaulted)
                DD.Log(string.Format(CR.MainForm.IncrementShortcutUsageCountException, shortcut.DisplayName, completionTask.Exception));
            });
      }
      catch (Exception ex)
      {
        DD.Log(string.Format(CR.MainForm.IncrementShortcutUsageCountException, shortcut.DisplayName, ex));
      }
    }
    #endregion
    #region ContextMenu_Opening Method
    private void ContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      deleteContextMenu.Enabled = LCS.ServerConnection.IsAdministrationConnected && shortcutsListView.IsItemSelected;
      duplicateContextMenu.Enabled = LCS.ServerConnection.IsAdministrationConnected && shortcutsListView.IsSingleItemSelected;
      // Open is enabled only for a single selection whose shortcut is available. This matches the
      // checks OpenShortcut repeats before starting anything.
      openContextMenu.Enabled = IsSingleShortcutSelected && SelectedShortcut.IsAvailable;
      newContextMenu.Enabled = LCS.ServerConnection.IsAdministrationConnected;
      propertiesContextMenu.Enabled = LCS.ServerConnection.IsAdministrationConnected && IsSingleShortcutSelected;
      renameContextMenu.Enabled = LCS.ServerConnection.IsAdministrationConnected && IsSingleShortcutSelected;
      repairContextMenu.Enabled = IsSingleShortcutSelected && SelectedShortcut.RepairEnabled;
      //
      addUserFavoritesContextMenu.Visible = IsUserFavoritesEnabled && LCS.ServerConnection.IsClientAccessConnected && !CanRemoveUserFavorites;
      addUserFavoritesContextMenu.Enabled = CanAddUserFavorites;
      addUserFavoritesContextMenu.Text = IsSingleShortcutSelected ? CurrentLocalizationValues.AddUserFavoriteMenu : CurrentLocalizationValues.AddUserFavoritesMenu;
      // Remove also requires that adding is not possible, which keeps the two menu items mutually
      // exclusive.
      removeUserFavoritesContextMenu.Visible = IsUserFavoritesEnabled && LCS.ServerConnection.IsClientAccessConnected && !CanAddUserFavorites && CanRemoveUserFavorites;
      removeUserFavoritesContextMenu.Enabled = CanRemoveUserFavorites;
      removeUserFavoritesContextMenu.Text = IsSingleShortcutSelected ? CurrentLocalizationValues.RemoveUserFavoriteMenu : CurrentLocalizationValues.RemoveUserFavoritesMenu;
      // The separator follows only the feature and connection state, not the selection.
      favoriteSeparatorContextMenu.Visible = IsUserFavoritesEnabled && LCS.ServerConnection.IsClientAccessConnected;
    }
    #endregion
    #region CanAddUserFavorites
    /// <summary>Returns true if the selected shortcut(s) can be added as user favorites.</summary>
    public bool CanAddUserFavorites
    {
      get
      {
        if (!LCS.ServerConnection.IsClientAccessConnected)
          return false;
        if (!IsShortcutSelected)
          return false;
        if (!IsUserFavoritesEnabled)
          return false;
        // The test is all-or-nothing. In a mixed selection, where some shortcuts are user
        // favorites and some are not, neither adding nor removing is possible.
        foreach (var shortcut in SelectedShortcuts.Items)
        {
          if (shortcut.IsFavorite)
            return false;
          if (CurrentUserFavorites.Items.Exists(shortcut.Identifier))
            return false;
        }
        return true;
      }
    }
    #endregion
    #region CanRemoveUserFavorites
    /// <summary>Returns true if the selected shortcut(s) can be removed as user favorites.</summary>
    public bool CanRemoveUserFavorites
    {
      get
      {
        if (!LCS.ServerConnection.IsClientAccessConnected)
          return false;
        if (!IsUserFavoritesEnabled)
          return false;
        if (!IsShortcutSelected)
          return false;
        foreach (var shortcut in SelectedShortcuts.Items)
        {
          // Shortcuts with IsFavorite set are excluded from user-favorite handling. One such
          // shortcut in the selection disables the action for the whole selection.
          if (shortcut.IsFavorite)
            return false;
          if (!CurrentUserFavorites.Items.Exists(shortcut.Identifier))
            return false;
        }
        return true;
      }
    }
    #endregion
    #region CanRemoveUserFavorite Method
    /// <summary>Returns true if the selected favorite can be removed as a user favorite.</summary>
    public bool CanRemoveUserFavorite
    {
      get
      {
        if (!LCS.ServerConnection.IsClientAccessConnected)
          return false;
        if (!IsUserFavoritesEnabled)
          return false;
        if (!IsFavoriteSelected)
          return false;
        // An orphaned favorite is always removable. This check must come before the next two,
        // which dereference SelectedFavoriteShortcut and would fail when it is null.
        if (IsOrphanedFavoriteSelected)
          return true;
        if (SelectedFavoriteShortcut.IsFavorite)
          return false;
        if (!CurrentUserFavorites.Items.Exists(SelectedFavoriteShortcut.Identifier))
          return false;
        return true;
      }
    }
    #endregion
    #region IsSingleShortcutSelected Method
    /// <summary>Returns true if a single shortcut is selected.</summary>
    public bool IsSingleShortcutSelected
    {
      get { return shortcutsListView.IsSingleItemSelected; }
    }
    #endregion
    #region IsShortcutSelected Method
    /// <summary>Returns true if a single or multiple shortcuts are selected.</summary>
    public bool IsShortcutSelected
    {
      get { return shortcutsListView.IsItemSelected; }
    }
    #endregion
    #region IsUserFavoritesEnabled
    /// <summary>Returns true if favorites and user favorites are enabled.</summary>
    public bool IsUserFavoritesEnabled
    {
      get { return CurrentClientSettings.Favorites.ShowFavorites && CurrentClientSettings.Favorites.EnableUserFavorites; }
    }
    #endregion
    #region SelectedShortcut Method
    /// <summary>Returns the single selected shortcut or null.</summary>
    public LCM.ProcessedShortcut SelectedShortcut
    {
      get
      {
        if (!shortcutsListView.IsSingleItemSelected)
          return null;
        return ProcessedShortcuts.Items.FindByIdentifier((Guid)shortcutsListView.SelectedItems[0].Tag);
      }
    }
    #endregion
    #region SelectedShortcuts Method
    /// <summary>Returns the selected shortcuts.</summary>
    public LCM.ProcessedShortcuts SelectedShortcuts
    {
      get
      {
        var shortcuts = new LCM.ProcessedShortcuts();
        foreach (ListViewItem item in shortcutsListView.SelectedItems)
          shortcuts.Items.Add(ProcessedShortcuts.Items.FindByIdentifier((Guid)item.Tag));
        return shortcuts;
      }
    }
    #endregion
    #region ShortcutsListView_DoubleClick Method
    /// <summary>Called when a list item is double-clicked.</summary>
    private void ShortcutsListView_DoubleClick(object sender, EventArgs e)
    {
      OpenSelectedShortcut();
    }
    #endregion
    #region Properties Related
    /// <summary>Called when the 'Properties' context menu is clicked.</summary>
    /// <summary>Requires the administration server only.</summary>
    private void PropertiesContextMenu_Click(object sender, EventArgs e)
    {
      ShowShortcutProperties();
    }
    /// <summary>Shows the properties for the selected shortcut.</summary>
    private void ShowShortcutProperties()
    {
      try
      {
        if (!IsSingleShortcutSelected || !LCS.ServerConnection.IsAdministrationConnected)
          return;
        Cursor.Current = Cursors.WaitCursor;
        if (SelectedShortcut.ShortcutType == LCM.ProcessedShortcutType.DirectoryShortcut)
        {
          // Properties are read fresh from the server rather than from the processed copy, so the
          // form shows the stored definition and custom icon.
          var package = LSM.ShortcutPackage.FromXml(LCS.ServerConnection.Administration.GET_ShortcutXml(SelectedShortcut.Identifier));
          ShowDirectoryShortcut((LSM.DirectoryShortcut)package.Shortcut, package.CustomIconData);
        }
        else if (SelectedShortcut.ShortcutType == LCM.ProcessedShortcutType.FileShortcut)
        {
          var package = LSM.ShortcutPackage.FromXml(LCS.ServerConnection.Administration.GET_ShortcutXml(SelectedShortcut.Identifier));
          ShowFileShortcut((LSM.FileShortcut)package.Shortcut, package.CustomIconData);
        }
        else if (SelectedShortcut.ShortcutType == LCM.ProcessedShortcutType.WebShortcut)
        {
          var package = LSM.ShortcutPackage.FromXml(LCS.ServerConnection.Administration.GET_ShortcutXml(SelectedShortcut.Identifier));
          ShowWebShortcut((LSM.WebShortcut)package.Shortcut, package.CustomIconData);
        }
        else
          throw new ArgumentException(string.Format(CR.MainForm.UnknownShortcutTypeException, SelectedShortcut.ShortcutTypeDisplayName));
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, CR.MainForm.ShowShortcutPropertiesTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }
    /// <summary>Updates the shortcut.</summary>
    /// <summary>Requires the administration server only.</summary>
    public void UpdateShortcut(LSM.BaseShortcut shortcut, Byte[] customIconData)
    {
      // This overload always refreshes the shortcut and favorite lists after the update.
      UpdateShortcut(shortcut, customIconData, true);
    }
    /// <summary>Updates the shortcut.</summary>
    /// <summary>Requires the administration server only.</summary>
    public void UpdateShortcut(LSM.BaseShortcut shortcut, Byte[] customIconData, Boolean refreshUserInterface)
    {
      Cursor.Current = Cursors.WaitCursor;
      //
      LCS.ServerConnection.Administration.SET_ShortcutXml(new LSM.ShortcutPackage(shortcut, customIconData).ToXml());
      using (var processor = new LCS.ShortcutProcessor())
      {
        var processedShortcut = processor.ProcessShortcut(shortcut, customIconData);
        // Remove the old and add the new. This will ensure any changes to sort order will be correctly applied.
        ProcessedShortcuts.Items.Remove(processedShortcut.Identifier);
        ProcessedShortcuts.Items.Add(processedShortcut);
        LoadShortcutIcons(processedShortcut);
      }
      // Callers updating many shortcuts can pass false and refresh once at the end.
      if (refreshUserInterface)
      {
        DisplayShortcuts();
        DisplayFavorites();
      }
    }
    #endregion
    #region Delete Related
    /// <summary>Called when the 'Delete' context menu is clicked.</summary>
    /// <summary>Requires the administration server only.</summary>
    private void DeleteContextMenu_Click(object sender, EventArgs e)
    {
      DeleteShortcuts();
    }
    /// <summary>Called when there is a key-down event with the list view.</summary>
    /// <summary>Requires the administration server only.</summary>
    private void ShortcutsListView_KeyDown(object sender, KeyEventArgs e)
    {
      // Each key is checked on its own. Delete and F2 depend on the permission checks inside
      // DeleteShortcuts and StartShortcutRename, so without an administration connection they do
      // nothing.
      if (e.KeyCode == Keys.A && e.Modifiers == Keys.Control)
        shortcutsListView.SelectAll();
      if (e.KeyCode == Keys.Delete)
        DeleteShortcuts();
      if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
        OpenSelectedShortcut();
      if (e.KeyCode == Keys.F2)
        StartShortcutRename();
    }
    /// <summary>Called for handling command key-press events.</summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // Needed for search to work.
      if (keyData == (Keys.Control | Keys.F))
      {
        searchUI.Focus();
        // Returning true marks Ctrl+F as handled, so no child control processes it as well.
        return true;
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }
    /// <summary>Deleted the selected shortcuts.</summary>
    private void DeleteShortcuts()
    {
      try
      {
        if (!LCS.ServerConnection.IsAdministrationConnected || !shortcutsListView.IsItemSelected)
          return;
        // The confirmation shows the number of selected items, for example 3 when three shortcuts
        // are selected. Any answer other than Yes deletes nothing.
        if (MessageBox.Show(string.Format(CR.MainForm.DeleteShortcutsConfirmation, shortcutsListView.SelectedItems.Count), CR.MainForm.DeleteShortcutsTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) != DialogResult.Yes)
          return;
        Cursor.Current = Cursors.WaitCursor;
        // The identifiers are copied before the server call, so local removal uses exactly the set
        // that was sent, independent of later list changes.
        var sourceIdentifiers = new XS.SerializableGuidCollection();
        foreach (ListViewItem listItem in shortcutsListView.SelectedItems)
          sourceIdentifiers.Add((Guid)listItem.Tag);
        // The server delete comes before any local removal. If it throws, the local list and icons
        // stay as they were and the message box below shows the error.
        LCS.ServerConnection.Administration.DO_DeleteShortcuts(sourceIdentifiers.ToArray());
        foreach (Guid sourceIdentifier in sourceIdentifiers)
        {
          RemoveShortcutIcons(sourceIdentifier);
          ProcessedShortcuts.Items.Remove(sourceIdentifier);
        }
        DisplayShortcuts();
        DisplayFavorites();
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, CR.MainForm.DeleteShortcutsTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }
    #endregion
    #region Duplicate Related
    /// <summary>Called when the 'Duplicate' context menu is clicked.</summary>
    /// <summary>Requires the administration server only.</summary>
    private void DuplicateContextMenu_Click(object sender, EventArgs e)
    {
      DuplicateShortcut();
    }
    /// <summary>Opens the properties form for the duplicated shortcut.</summary>
    private void DuplicateShortcut()
    {
      try
      {
        if (!LCS.ServerConnection.IsAdministrationConnected || !shortcutsListView.IsSingleItemSelected)
          return;
        Cursor.Current = Cursors.WaitCursor;
        if (SelectedShortcut.ShortcutType == LCM.ProcessedShortcutType.DirectoryShortcut)
        {
          var package = LSM.ShortcutPackage.FromXml(LCS.ServerConnection.Administration.GET_ShortcutXml(SelectedShortcut.Identifier));
          // Duplicate() produces a copy that is edited in the normal properties form. Nothing
          // reaches the server unless that form ends with OK.
          ShowDirectoryShortcut(((LSM.DirectoryShortcut)package.Shortcut).Duplicate(), package.CustomIconData);
        }
        else if (SelectedShortcut.ShortcutType == LCM.ProcessedShortcutType.FileShortcut)
        {
          var package = LSM.ShortcutPackage.FromXml(LCS.ServerConnection.Administration.GET_ShortcutXml(SelectedShortcut.Identifier));
          ShowFileShortcut(((LSM.FileShortcut)package.Shortcut).Duplicate(), package.CustomIconData);
        }
        else if (SelectedShortcut.ShortcutType == LCM.ProcessedShortcutType.WebShortcut)
        {
          var package = LSM.ShortcutPackage.FromXml(LCS.ServerConnection.Administration.GET_ShortcutXml(SelectedShortcut.Identifier));
          ShowWebShortcut(((LSM.WebShortcut)package.Shortcut).Duplicate(), package.CustomIconData);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, CR.MainForm.DuplicateShortcutTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }
    #endregion
    #region New File Related
    /// <summary>Called when the 'New -> File' context menu is clicked.</summary>
    /// <summary>Requires the administration server only.</summary>
    private void NewFileShortcutContextMenu_Click(object sender, EventArgs e)
    {
      // A well-known section identifier is not stored as a parent, so a shortcut created there
      // gets Guid.Empty as its parent.
      Guid parentIdentifier = LSM.WellKnownIdentifiers.IsWellKnown((Guid)treeView.SelectedNode.Tag) ? Guid.Empty : (Guid)treeView.SelectedNode.Tag;
      var shortcut = new LSM.FileShortcut { ParentSectionIdentifier = parentIdentifier };
      ShowFileShortcut(shortcut, null);
    }
    /// <summary>Opens the properties form for the file shortcut.</summary>
    private void ShowFileShortcut(LSM.FileShortcut shortcut, Byte[] customIconData)
    {
      try
      {
        using (var form = new FileShortcutForm { Shortcut = shortcut, CustomIconData = customIconData })
        {
          // Cancelling the dialog leaves the server and the local list unchanged.
          if (form.ShowDialog() != DialogResult.OK)
            return;
          Cursor.Current = Cursors.WaitCursor;
          UpdateShortcut(form.Shortcut, form.CustomIconData);
        }
      }
      catch (Exception ex)
      {
        HandleException(ex, CR.MainForm.FileShortcutTitle);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }
    #endregion
    #region New Directory Related
    /// <summary>Called when the 'New -> Directory' context menu is clicked.</summary>
    /// <summary>Requires the administration server only.</summary>
    private void NewDirectoryShortcutContextMenu_Click(object sender, EventArgs e)
    {
      Guid parentIdentifier = LSM.WellKnownIdentifiers.IsWellKnown((Guid)treeView.SelectedNode.Tag) ? Guid.Empty : (Guid)treeView.SelectedNode.Tag;
      var shortcut = new LSM.DirectoryShortcut { ParentSectionIdentifier = parentIdentifier };
      ShowDirectoryShortcut(shortcut, null);
    }
    /// <summary>Opens the properties form for the directory shortcut.</summary>
    private void ShowDirectoryShortcut(LSM.DirectoryShortcut shortcut, Byte[] customIconData)
    {
      try
      {
        using (var form = new DirectoryShortcutForm { Shortcut = shortcut, CustomIconData = customIconData })
        {
          if (form.ShowDialog() != DialogResult.OK)
            return;
          Cursor.Current = Cursors.WaitCursor;
          UpdateShortcut(form.Shortcut, form.CustomIconData);
        }
      }
      catch (Exception ex)
      {
        HandleException(ex, CR.MainForm.DirectoryShortcutTitle);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }
    #endregion
    #region New Web Related
    /// <summary>Called when the 'New -> Web' context menu is clicked.</summary>
    /// <summary>Requires the administration server only.</summary>
    private void NewWebShortcutContextMenu_Click(object sender, EventArgs e)
    {
      Guid parentIdentifier = LSM.WellKnownIdentifiers.IsWellKnown((Guid)treeView.SelectedNode.Tag) ? Guid.Empty : (Guid)treeView.SelectedNode.Tag;
      var shortcut = new LSM.WebShortcut { ParentSectionIdentifier = parentIdentifier };
      ShowWebShortcut(shortcut, null);
    }
    /// <summary>Opens the properties form for the web shortcut.</summary>
    private void ShowWebShortcut(LSM.WebShortcut shortcut, Byte[] customIconData)
    {
      try
      {
        using (var form = new WebShortcutForm { Shortcut = shortcut, CustomIconData = customIconData })
        {
          if (form.ShowDialog() != DialogResult.OK)
            return;
          Cursor.Current = Cursors.WaitCursor;
          UpdateShortcut(form.Shortcut, form.CustomIconData);
        }
      }
      catch (Exception ex)
      {
        HandleException(ex, CR.MainForm.WebShortcutTitle);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }
    #endregion
    #region Rename Related
    /// <summary>Called when the 'Rename' context menu is clicked.</summary>
    /// <summary>Requires the administration server only.</summary>
    private void RenameContextMenu_Click(object sender, EventArgs e)
    {
      StartShortcutRename();
    }
    /// <summary>Starts in-place editting of the selected shortcut name.</summary>
    private void StartShortcutRename()
    {
      if (!LCS.ServerConnection.IsAdministrationConnected || !IsSingleShortcutSelected)
        return;
      shortcutsListView.LabelEdit = true;
      shortcutsListView.SelectedItems[0].BeginEdit();
    }
    /// <summary>Called after editing a shortcut name.</summary>
    private void ShortcutsListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
    {
      try
      {
        // LabelEdit is switched off again at once, so in-place editing can only start through
        // StartShortcutRename and its administration check.
        shortcutsListView.LabelEdit = false;
        // WinForms passes a null Label when the edit was cancelled or the text left unchanged, so
        // nothing is sent. An empty label is refused through CancelEdit, which restores the old
        // text.
        if (e.Label == null)
          return;
        if (string.IsNullOrEmpty(e.Label))
        {
          e.CancelEdit = true;
          return;
        }
        Cursor.Current = Cursors.WaitCursor;
        var shortcutIdentifier = (Guid)shortcutsListView.Items[e.Item].Tag;
        LCS.ServerConnection.Administration.DO_RenameShortcut(shortcutIdentifier, e.Label);
        //
        ProcessedShortcuts.Items.FindByIdentifier(shortcutIdentifier).DisplayName = e.Label;
        // The list view already shows the new label, but favorites are drawn separately and must
        // be redrawn to pick up the name.
        DisplayFavorites();
      }
      catch (Exception ex)
      {
        HandleException(ex, CR.MainForm.RenameShortcutTitle);
        e.CancelEdit = true;
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }
    #endregion
    #region ShortcutsListView_DragEnter Method
    private void ShortcutsListView_DragEnter(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.FileDrop))
      {
        // There are one or more files being dragged.
        var filenames = (string[])e.Data.GetData(DataFormats.FileDrop, false);
        // If the file array is null or zero length then allow the link.
        if (filenames == null || filenames.Length == 0)
          e.Effect = DragDropEffects.Link;
        // Check to see if the file(s) are coming from a temporary directory.
        // This would mean that the shortcut is coming from an archive.
        else
        {
          foreach (var filename in filenames)
          {
            // A single file under the exporter's temporary directory refuses the whole drop. The
            // comparison ignores case because Windows paths are case-insensitive.
            if (filename.StartsWith(LCS.ShortcutExporter.TempDirectory, StringComparison.CurrentCultureIgnoreCase))
            {
              e.Effect = DragDropEffects.None;
              return;
            }
          }
          e.Effect = DragDropEffects.Link;
        }
      }
      else
        e.Effect = DragDropEffects.None;
      // Mono's X11 drag and drop delivers no drop answered with Link; on Unix the files are taken as a copy.
      if (e.Effect == DragDropEffects.Link && Environment.OSVersion.Platform == PlatformID.Unix)
        e.Effect = DragDropEffects.Copy;
    }
    #endregion
  }
}
