/*
 * Handles the main form's drag-and-drop, favorites, repair and section actions, each of which
 * calls the server through ServerConnection and then refreshes a local cache (CurrentSections,
 * ProcessedShortcuts or CurrentUserFavorites) and the matching view. Dragging list items carries
 * exported file paths plus a SerializableGuidCollection of shortcut identifiers, and dragging tree
 * nodes carries the TreeNode itself; the tree's DragOver and DragDrop handlers read these two
 * formats back. TreeView_MouseDown records rightClickedNode, which the new-section and properties
 * menu handlers later read, so it must run before those menus are used. currentHoverNode holds the
 * node highlighted during a drag and is reset on leave or drop.
 */
using CALSANEX.Support;
using CALSANEX.Windows.UI;
using CALSANEX.XIA.Links.Client.Model;
using CALSANEX.XIA.Links.Client.Support;
using CALSANEX.XIA.Links.Server.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CALSANEX.XIA.Links.Client
{
  public partial class MainForm : Form
  {
    #region Control Events
    /// <summary>
    /// Imports dropped files, or shell items that carry no file paths, as new shortcuts in the
    /// selected section; data without the FileDrop format is ignored, and the list is redisplayed
    /// in every case, including after a declined confirmation.
    /// </summary>
    private void ShortcutsListView_DragDrop(object sender, DragEventArgs e)
    {
      try
      {
        Activate();
        Cursor.Current = Cursors.WaitCursor;

        // A well-known section such as All Shortcuts is replaced by Guid.Empty, so imported
        // shortcuts get no parent section.
        Guid targetSectionIdentifier = WellKnownIdentifiers.IsWellKnown((Guid) treeView.SelectedNode.Tag) ? Guid.Empty : (Guid) treeView.SelectedNode.Tag;

        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
          String[] filenames;
          
          filenames = (String[]) e.Data.GetData(DataFormats.FileDrop, false);

          // FileDrop can be present yet yield null when the dragged items have no file system
          // paths; those are read from the "Shell IDList Array" stream and imported as modern
          // applications.
          if (filenames == null)
          {
            using (ShellItem2Collection modernApplications = ShellItem2Collection.FromIDListArray(((MemoryStream)e.Data.GetData("Shell IDList Array")).ToArray()))
            {
              if (MessageBox.Show(String.Format(Client.Resources.MainForm.ImportModernApplicationsConfirmation, modernApplications.Count), Client.Resources.MainForm.ImportModernApplicationsTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

              foreach (ShellItem2 modernApplication in modernApplications)
              {
                ShortcutPackage shortcutPackage = ShortcutImporter.ImportModernApplication(modernApplication);

                shortcutPackage.Shortcut.ParentSectionIdentifier = targetSectionIdentifier;

                UpdateShortcut(shortcutPackage.Shortcut, shortcutPackage.CustomIconData, false);
              }
            }

            // Returns so the file-path branch below never runs on a null array.
            return;
          }

          if (MessageBox.Show(String.Format(Client.Resources.MainForm.ImportFilesConfirmation, filenames.Length), Client.Resources.MainForm.ImportFilesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            return;

          // Files are imported one at a time, so if one throws, the loop stops, shortcuts already
          // saved stay saved, and the catch shows the error.
          foreach (String filename in filenames)
          {
            ShortcutPackage shortcutPackage = ShortcutImporter.Import(filename);

            shortcutPackage.Shortcut.ParentSectionIdentifier = targetSectionIdentifier;

            UpdateShortcut(shortcutPackage.Shortcut, shortcutPackage.CustomIconData, false);
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, Client.Resources.MainForm.DragAndDropTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      finally
      {
        DisplayShortcuts();
        Cursor.Current = Cursors.Default;
      }
    }
    /// <summary>
    /// Builds one drag payload for two targets: exported shortcut files for dropping onto the
    /// client machine, and shortcut identifiers for TreeView_DragDrop to move into a section. For
    /// example, with three shortcuts selected, no administration connection and one shortcut with
    /// drag disabled, the payload holds two files and an empty identifier list.
    /// </summary>
    private void ShortcutsListView_ItemDrag(object sender, ItemDragEventArgs e)
    {
      try
      {
        SerializableStringCollection exportFilenames = new SerializableStringCollection();
        SerializableGuidCollection movedShortcutIdentifiers = new SerializableGuidCollection();

        foreach (ProcessedShortcut shortcut in this.SelectedShortcuts.Items)
        {
          // Export needs all three conditions: the shortcut is available, it allows drag and drop,
          // and the client settings allow dropping onto the client machine.
          if (shortcut.IsAvailable && shortcut.EnableDragAndDrop && CurrentClientSettings.DragAndDrop.EnableToClientMachine)
            exportFilenames.Add(ShortcutExporter.Export(shortcut));

          // Identifiers are collected only with an administration connection, because only then
          // can a tree drop move shortcuts on the server.
          if (ServerConnection.IsAdministrationConnected)
            movedShortcutIdentifiers.Add(shortcut.Identifier);
        }

        // Nothing qualifies for either target, so no drag is started.
        if (exportFilenames.Count == 0 && movedShortcutIdentifiers.Count == 0)
          return;

        DataObject dataObject = new DataObject();
        if (exportFilenames.Count > 0)
          dataObject.SetData(DataFormats.FileDrop, exportFilenames.ToArray());

        // Set even when empty; the tree handlers treat an empty collection as no shortcut move.
        dataObject.SetData(typeof(SerializableGuidCollection), movedShortcutIdentifiers);

        shortcutsListView.DoDragDrop(dataObject, DragDropEffects.Copy);
      }
      catch (Exception ex)
      {
        HandleException(ex, Client.Resources.MainForm.DragAndDropTitle);
      }
    }
    /// <summary>
    /// Unlike the handlers that call MessageBox.Show directly, this also logs the exception through
    /// DiagnosticsSupport before showing its message.
    /// </summary>
    private void HandleException(Exception ex, String title)
    {
      DiagnosticsSupport.Log(ex);

      MessageBox.Show(ex.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    private void AddUserFavoritesContextMenu_Click(Object sender, EventArgs e)
    {
      AddUserFavorites();
    }
    /// <summary>
    /// Adds each selected shortcut with a separate server call, then reloads the whole favorites
    /// list from the server's XML instead of patching the local copy, so the display matches what
    /// the server stored.
    /// </summary>
    private void AddUserFavorites()
    {
      try
      {
        if (!CanAddUserFavorites)
          return;

        Cursor.Current = Cursors.WaitCursor;

        foreach (ProcessedShortcut shortcut in this.SelectedShortcuts.Items)
          ServerConnection.ClientAccess.DO_AddUserFavorite(shortcut.Identifier);

        CurrentUserFavorites = UserFavorites.FromXml(ServerConnection.ClientAccess.GET_UserFavoritesXml());

        DisplayFavorites();
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, Client.Resources.MainForm.AddUserFavoriteTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    private void RemoveUserFavoritesContextMenu_Click(Object sender, EventArgs e)
    {
      RemoveUserFavorites();
    }
    /// <summary>
    /// Same flow as AddUserFavorites but with a confirmation first; the localized text's
    /// [SHORTCUT_COUNT] placeholder is replaced with the formatted selection count.
    /// </summary>
    private void RemoveUserFavorites()
    {
      try
      {
        if (!CanRemoveUserFavorites)
          return;

        if (MessageBox.Show(CurrentLocalizationValues.RemoveUserFavoritesConfirmation.Replace("[SHORTCUT_COUNT]", StringSupport.GetDisplayValue(this.SelectedShortcuts.Items.Count)), CurrentLocalizationValues.RemoveUserFavoritesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
          return;

        Cursor.Current = Cursors.WaitCursor;
        
        foreach (ProcessedShortcut shortcut in this.SelectedShortcuts.Items)
          ServerConnection.ClientAccess.DO_RemoveUserFavorite(shortcut.Identifier);

        CurrentUserFavorites = UserFavorites.FromXml(ServerConnection.ClientAccess.GET_UserFavoritesXml());

        DisplayFavorites();
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, CurrentLocalizationValues.RemoveUserFavoritesTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    private void RemoveUserFavoriteContextMenu_Click(Object sender, EventArgs e)
    {
      RemoveSelectedUserFavorite();
    }
    /// <summary>
    /// Removes the one favorite selected in the favorites view rather than the list selection.
    /// </summary>
    private void RemoveSelectedUserFavorite()
    {
      try
      {
        // An orphaned favorite always qualifies; a selected favorite qualifies only when its
        // IsFavorite flag is false and its identifier is in CurrentUserFavorites.
        Boolean isFavoriteAvailable = this.IsOrphanedFavoriteSelected || (this.IsFavoriteSelected && !this.SelectedFavoriteShortcut.IsFavorite && this.CurrentUserFavorites.Items.Exists(this.SelectedFavoriteShortcut.Identifier));

        if (!this.IsUserFavoritesEnabled || !isFavoriteAvailable || !ServerConnection.IsClientAccessConnected)
          return;

        if (MessageBox.Show(CurrentLocalizationValues.RemoveUserFavoriteConfirmation, CurrentLocalizationValues.RemoveUserFavoriteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
          return;

        Cursor.Current = Cursors.WaitCursor;

        ServerConnection.ClientAccess.DO_RemoveUserFavorite(this.SelectedFavoriteShortcutIdentifier);

        CurrentUserFavorites = UserFavorites.FromXml(ServerConnection.ClientAccess.GET_UserFavoritesXml());

        DisplayFavorites();
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, CurrentLocalizationValues.RemoveUserFavoriteTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    private void RepairContextMenu_Click(Object sender, EventArgs e)
    {
      StartRepair();
    }
    /// <summary>
    /// Runs the selected shortcut's repair command; a multiple or empty selection does nothing.
    /// </summary>
    private void StartRepair()
    {
      try
      {
        if (!this.IsSingleShortcutSelected)
          return;

        // Thrown on purpose so the catch below reports it through HandleException with the
        // shortcut's name.
        if (!this.SelectedShortcut.RepairEnabled)
          throw new ArgumentException(String.Format(Client.Resources.MainForm.RepairNotEnabledException, this.SelectedShortcut.DisplayName));

        Cursor.Current = Cursors.WaitCursor;

        System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();

        startInfo.Arguments = this.SelectedShortcut.RepairCommandLineParameters;
        startInfo.FileName = this.SelectedShortcut.RepairPath;
        // Shell execution is required for the Verb values below to take effect.
        startInfo.UseShellExecute = true;

        // Elevation modes other than these two leave Verb empty, so the default shell action runs.
        if (SelectedShortcut.RepairElevationMode == ProcessedShortcutElevationMode.RunAsAdministrator)
          startInfo.Verb = "runas";

        if (SelectedShortcut.RepairElevationMode == ProcessedShortcutElevationMode.RunAsUser)
          startInfo.Verb = "runasuser";

        System.Diagnostics.Process.Start(startInfo);
      }
      catch (Exception ex)
      {
        HandleException(ex, Client.Resources.MainForm.StartRepairTitle);

        return;
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// A left or middle click clears rightClickedNode, so the context menu handlers that follow
    /// treat it as the empty tree area.
    /// </summary>
    private void TreeView_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Right)
      {
        rightClickedNode = null;

        return;
      }

      rightClickedNode = treeView.HitTest(e.X, e.Y).Node;
      // Right-clicking empty space keeps the current selection instead of clearing it.
      treeView.SelectedNode = rightClickedNode ?? treeView.SelectedNode;

      // Without an administration connection the tree context menu is never shown.
      if (!ServerConnection.IsAdministrationConnected)
        return;

      Guid sectionIdentifier = rightClickedNode == null ? Guid.Empty : (Guid) rightClickedNode.Tag;

      // Rename and delete need a real, non-well-known section. Properties is also enabled on empty
      // space, where ShowSection edits the server's default permissions; right-clicking All
      // Shortcuts disables all three.
      this.renameTreeViewContextMenu.Enabled = sectionIdentifier != Guid.Empty && !WellKnownIdentifiers.IsWellKnown(sectionIdentifier);
      this.deleteTreeViewContextMenu.Enabled = sectionIdentifier != Guid.Empty && !WellKnownIdentifiers.IsWellKnown(sectionIdentifier);
      this.propertiesTreeViewContextMenu.Enabled = rightClickedNode == null || (sectionIdentifier != Guid.Empty && !WellKnownIdentifiers.IsWellKnown(sectionIdentifier));

      this.treeViewContextMenu.Show(treeView, e.X, e.Y);
    }
    /// <summary>
    /// Starts a section drag; the payload wraps the TreeNode itself, which TreeView_DragOver and
    /// TreeView_DragDrop read back by type.
    /// </summary>
    private void TreeView_ItemDrag(object sender, ItemDragEventArgs e)
    {
      try
      {
        if (!ServerConnection.IsAdministrationConnected)
          return;

        if (WellKnownIdentifiers.IsWellKnown((Guid) ((TreeNode) e.Item).Tag))
          return;

        shortcutsListView.DoDragDrop(new DataObject(e.Item), DragDropEffects.Copy);
      }
      catch (Exception ex)
      {
        HandleException(ex, Client.Resources.MainForm.DragAndDropTitle);
      }
    }
    /// <summary>
    /// Completes either a shortcut move or a section move, each confirmed first, with server calls
    /// and local updates applied in that order.
    /// </summary>
    private void TreeView_DragDrop(object sender, DragEventArgs e)
    {
      try
      {
        SerializableGuidCollection existingShortcutIdentifiers = (SerializableGuidCollection) e.Data.GetData(typeof(SerializableGuidCollection));
        TreeNode movingNode = (TreeNode) e.Data.GetData(typeof(TreeNode));

        Boolean isShortcutMove = existingShortcutIdentifiers != null && existingShortcutIdentifiers.Count > 0;
        Boolean isSectionMove = movingNode != null;

        if (!isShortcutMove && !isSectionMove)
          return;

        TreeNode targetNode = treeView.GetNodeAt(treeView.PointToClient(new Point(e.X, e.Y)));

        // Shortcuts need a node to land on; only sections can be dropped on empty space, which
        // means the root.
        if (isShortcutMove && targetNode == null)
          return;

        Guid sectionIdentifier = targetNode == null ? Guid.Empty : (Guid) targetNode.Tag;
        // Null when the target is the root or a well-known section; the confirmations below avoid
        // its display name in those cases.
        Section targetSection = this.CurrentSections.Items.FindByIdentifier(sectionIdentifier);
        Boolean isTargetWellKnown = WellKnownIdentifiers.IsWellKnown(sectionIdentifier);
        
        if (isSectionMove && isTargetWellKnown)
          return;

        if (isSectionMove && isTargetWellKnown && sectionIdentifier != WellKnownIdentifiers.AllShortcuts)
          return;

        // When shortcuts are moved to All Shortcuts move them to the root instead
        if (isShortcutMove)
        {
          String message;
          
          if (sectionIdentifier == WellKnownIdentifiers.AllShortcuts)
            message = String.Format(Client.Resources.MainForm.MoveShortcutsRemoveSectionConfirmation, existingShortcutIdentifiers.Count);
          else
            message = String.Format(Client.Resources.MainForm.MoveShortcutsSectionConfirmation, existingShortcutIdentifiers.Count, targetSection.General.DisplayName);

          if (MessageBox.Show(message, Client.Resources.MainForm.MoveShortcutsSectionTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            return;

          // All Shortcuts maps to Guid.Empty, which clears the parent. For example, dropping two
          // shortcuts there sends two DO_MoveShortcut(id, Guid.Empty) calls.
          sectionIdentifier = sectionIdentifier == WellKnownIdentifiers.AllShortcuts ? Guid.Empty : sectionIdentifier;

          foreach (Guid identifier in existingShortcutIdentifiers)
          {
            ServerConnection.Administration.DO_MoveShortcut(identifier, sectionIdentifier);

            // The cached shortcut is updated to match the server, so DisplayShortcuts in the
            // finally block shows the new placement.
            this.ProcessedShortcuts.Items.FindByIdentifier(identifier).ParentSectionIdentifier = sectionIdentifier;
          }

          return;
        }

        // If node wasn't repositioned drop the move operation
        if (movingNode.Parent == targetNode)
          return;

        // The server move happens before the tree is changed, so a failed call leaves the tree as
        // it was.
        Guid id = (Guid) movingNode.Tag;
        
        if (MessageBox.Show(targetSection == null ? String.Format(Client.Resources.MainForm.MoveSectionRootConfirmation, movingNode.Text) : String.Format(Client.Resources.MainForm.MoveSectionConfirmation, movingNode.Text, targetSection.General.DisplayName), Client.Resources.MainForm.MoveSectionTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
          return;

        ServerConnection.Administration.DO_MoveSection(id, sectionIdentifier);

        // The node is detached first, because a TreeNode that already belongs to a tree cannot be
        // added to another collection.
        movingNode.Remove();

        if (targetNode == null)
          treeView.Nodes.Add(movingNode);
        else
        {
          targetNode.Nodes.Add(movingNode);
          targetNode.Expand();
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, Client.Resources.MainForm.DragAndDropTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      finally
      {
        // Also clears the highlight set by TreeView_DragOver, whether the drop succeeded, was
        // declined or failed.
        DisplayShortcuts();
        ClearCurrentHoverNode();
        Cursor.Current = Cursors.Default;
      }
    }
    /// <summary>
    /// Decides the drop effect and highlights the node under the pointer.
    /// </summary>
    private void TreeView_DragOver(object sender, DragEventArgs e)
    {
      try
      {
        SerializableGuidCollection existingShortcutIdentifiers = (SerializableGuidCollection) e.Data.GetData(typeof(SerializableGuidCollection));
        TreeNode sectionNode = (TreeNode) e.Data.GetData(typeof(TreeNode));
        TreeNode parentSectionNode = sectionNode == null ? null : sectionNode.Parent;
        Boolean isShortcutMove = existingShortcutIdentifiers != null && existingShortcutIdentifiers.Count > 0;
        Boolean isSectionMove = sectionNode != null;

        if (!isShortcutMove && !isSectionMove)
          return;

        // Current target node
        TreeNode targetNode = treeView.GetNodeAt(treeView.PointToClient(new Point(e.X, e.Y)));
        Guid targetSectionIdentifier = targetNode == null ? Guid.Empty : (Guid) targetNode.Tag;

        // A section may go to the root, or to a non-well-known node that is not itself, not its
        // current parent, and not reported as its child by IsChildSection. For example, dragging
        // section A over its child B gives None, which blocks circular nesting.
        Boolean canMoveSection = isSectionMove && targetNode != sectionNode && targetNode != parentSectionNode && (targetNode == null || (!WellKnownIdentifiers.IsWellKnown(targetSectionIdentifier) && (targetSectionIdentifier == Guid.Empty || !this.CurrentSections.Items.IsChildSection((Guid) sectionNode.Tag, targetSectionIdentifier))));
        // Shortcuts may go to a normal section or All Shortcuts, but not to the selected node,
        // whose shortcuts are the ones being shown.
        Boolean canMoveShortcut = isShortcutMove && targetNode != null && (!WellKnownIdentifiers.IsWellKnown(targetSectionIdentifier) || targetSectionIdentifier == WellKnownIdentifiers.AllShortcuts) && targetNode != treeView.SelectedNode;

        e.Effect = canMoveShortcut || canMoveSection ? DragDropEffects.Copy : DragDropEffects.None;

        // Reset the current hover node when exiting
        if (currentHoverNode != targetNode && currentHoverNode != null)
        {
          currentHoverNode.BackColor = Color.Empty;
          currentHoverNode.ForeColor = Color.Black;
        }

        // Can't accept structure changes when the root is selected.
        if (targetNode == null || (!canMoveSection && !canMoveShortcut))
        {
          currentHoverNode = null;

          return;
        }

        // Highlight the hover node
        currentHoverNode = targetNode;
        currentHoverNode.BackColor = Color.FromArgb(43, 87, 154);
        currentHoverNode.ForeColor = Color.White;
      }
      catch (Exception ex)
      {
        HandleException(ex, Client.Resources.MainForm.DragAndDropTitle);
      }
    }
    private void TreeView_DragLeave(Object sender, EventArgs e)
    {
      ClearCurrentHoverNode();
    }
    /// <summary>
    /// Shared by TreeView_DragLeave and the drop's finally block, so the highlight never stays
    /// after a drag ends.
    /// </summary>
    private void ClearCurrentHoverNode()
    {
      // Reset the hover node to its original color
      if (currentHoverNode == null)
        return;

      currentHoverNode.BackColor = Color.Empty;
      currentHoverNode.ForeColor = Color.Black;
      currentHoverNode = null;
    }

    private void DeleteTreeViewContextMenu_Click(Object sender, EventArgs e)
    {
      DeleteSection();
    }
    /// <summary>
    /// Deletes the selected section, which the right-click in TreeView_MouseDown selected.
    /// </summary>
    private void DeleteSection()
    {
      try
      {
        // The wait cursor is set before the guard; the finally block restores it on every return
        // path.
        Cursor.Current = Cursors.WaitCursor;

        Guid sectionIdentifier = treeView.SelectedNode == null ? Guid.Empty : (Guid) treeView.SelectedNode.Tag;

        if (!ServerConnection.IsAdministrationConnected || sectionIdentifier == Guid.Empty || WellKnownIdentifiers.IsWellKnown(sectionIdentifier))
          return;

        Section section = this.CurrentSections.Items.FindByIdentifier(sectionIdentifier);

        if (MessageBox.Show(String.Format(Client.Resources.MainForm.DeleteSectionConfirmation, section.General.DisplayName), Client.Resources.MainForm.DeleteSectionTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Stop) != DialogResult.Yes)
          return;

        // After the server delete, the local cache is pruned. This removes the sections that
        // FindByParentSectionIdentifier returns and their shortcuts, then this section's own
        // shortcuts, then the section itself.
        ServerConnection.Administration.DO_DeleteSection(sectionIdentifier);

        foreach (Section currentSection in this.CurrentSections.Items.FindByParentSectionIdentifier(sectionIdentifier))
        {
          foreach (ProcessedShortcut shortcut in this.ProcessedShortcuts.Items.FindByParentSectionIdentifier(currentSection.Identifier))
            this.ProcessedShortcuts.Items.Remove(shortcut);

          this.CurrentSections.Items.Remove(currentSection);
        }
        
        foreach (ProcessedShortcut shortcut in this.ProcessedShortcuts.Items.FindByParentSectionIdentifier(sectionIdentifier))
          this.ProcessedShortcuts.Items.Remove(shortcut);

        this.CurrentSections.Items.Remove(section);

        treeView.SelectedNode.Remove();
        ShowCurrentSection();
      }
      catch (Exception ex)
      {
        this.HandleException(ex, Client.Resources.MainForm.DeleteSectionTitle);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    private void PropertiesTreeViewContextMenu_Click(Object sender, EventArgs e)
    {
      ShowSection();
    }
    /// <summary>
    /// A new section's parent is the right-clicked node; empty space or a well-known node gives
    /// Guid.Empty, the root. The editor then opens for the unsaved section.
    /// </summary>
    private void NewSectionTreeViewContextMenu_Click(Object sender, EventArgs e)
    {
      Guid parentSectionIdentifier = rightClickedNode == null || WellKnownIdentifiers.IsWellKnown((Guid) rightClickedNode.Tag) ? Guid.Empty : (Guid) rightClickedNode.Tag;

      Section section = new Section { ParentSectionIdentifier = parentSectionIdentifier };

      this.ShowSection(new SectionPackage(section));
    }

    /// <summary>
    /// Right-clicking empty space edits the server-wide default shortcut permissions through a
    /// read, modify and write of the settings XML. Otherwise, the section is loaded fresh from the
    /// server and opened in the editor.
    /// </summary>
    private void ShowSection()
    {
      try
      {
        if (!ServerConnection.IsAdministrationConnected)
          return;

        if (rightClickedNode == null)
        {
          ServerSettings settings = ServerSettings.FromXml(ServerConnection.Administration.GET_ServerSettingsXml());

          using (DefaultShortcutSecurityPermissionsForm form = new DefaultShortcutSecurityPermissionsForm())
          {
            form.Settings = settings.Security.DefaultPermissions;

            if (form.ShowDialog() == DialogResult.OK)
            {
              settings.Security.DefaultPermissions = form.Settings;

              ServerConnection.Administration.SET_ServerSettingsXml(settings.ToXml());
            }
          }

          return;
        }

        Guid sectionIdentifier = rightClickedNode == null ? Guid.Empty : (Guid) rightClickedNode.Tag;

        if (sectionIdentifier == Guid.Empty || WellKnownIdentifiers.IsWellKnown(sectionIdentifier))
          return;

        Cursor.Current = Cursors.WaitCursor;

        SectionPackage sectionPackage = SectionPackage.FromXml(ServerConnection.Administration.GET_SectionXml(sectionIdentifier));

        ShowSection(sectionPackage);
      }
      catch (Exception ex)
      {
        this.HandleException(ex, Client.Resources.MainForm.ShowSectionPropertiesTitle);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }
    /// <summary>
    /// Opens the section editor and, on OK, saves to the server, then updates the cache and tree;
    /// Cancel changes nothing.
    /// </summary>
    private void ShowSection(SectionPackage sectionPackage)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        using (SectionForm form = new SectionForm())
        {
          form.Section = sectionPackage.Section;
          form.CustomImageData = sectionPackage.CustomImageData;

          if (form.ShowDialog() != DialogResult.OK)
            return;

          Section section = form.Section;

          ServerConnection.Administration.SET_SectionXml(new SectionPackage(section, form.CustomImageData).ToXml());

          // ResetSecurityInheritance asks its own confirmation and handles its own errors, so the
          // cache and tree updates below still run if it fails.
          if (form.ResetSecurityInheritance)
            this.ResetSecurityInheritance(section.Identifier);

          // Removing by identifier before adding replaces an edited section's old cache entry, so
          // one entry per identifier remains.
          this.CurrentSections.Items.Remove(section.Identifier);
          this.CurrentSections.Items.Add(section);
          this.CurrentSectionCustomImages.Items.Add(section.Identifier, form.CustomImageData);

          TreeNode node = treeView.Nodes.FindByTag(section.Identifier);

          // An existing node means an edit: only its text changes, and the details pane refreshes
          // if the node is selected.
          if (node != null)
          {
            node.Text = section.General.DisplayName;

            if (node == treeView.SelectedNode)
              this.ShowCurrentSection();

            return;
          }

          // A new section with no parent node found in the tree, such as a root section with
          // Guid.Empty, is added at the top level.
          TreeNode parentNode = treeView.Nodes.FindByTag(section.ParentSectionIdentifier);

          node = new TreeNode(section.General.DisplayName);
          node.ImageKey = "Section";
          node.SelectedImageKey = "Section";
          node.Tag = section.Identifier;

          if (parentNode == null)
            treeView.Nodes.Add(node);
          else
          {
            parentNode.Nodes.Add(node);
            parentNode.Expand();
          }

          // The new node is selected so the created section is shown at once.
          treeView.SelectedNode = node;
        }
      }
      catch (Exception ex)
      {
        this.HandleException(ex, Client.Resources.MainForm.ShowSectionPropertiesTitle);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }
    /// <summary>
    /// Asks for confirmation, logs the section identifier, then resets security inheritance on the
    /// server; failures are reported here, not to the caller.
    /// </summary>
    private void ResetSecurityInheritance(Guid sectionIdentifier)
    {
      try
      {
        if (MessageBox.Show(Client.Resources.MainForm.ResetSecurityInheritanceConfirmation, Client.Resources.MainForm.ResetSecurityInheritanceTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
          return;

        DiagnosticsSupport.Log(String.Format(Client.Resources.MainForm.ResetSecurityInheritance, sectionIdentifier));
        ServerConnection.Administration.DO_ResetSecurityInheritance(sectionIdentifier);
      }
      catch (Exception ex)
      {
        this.HandleException(ex, Client.Resources.MainForm.ResetSecurityInheritanceTitle);
      }
    }

    private void RenameTreeViewContextMenu_Click(object sender, EventArgs e)
    {
      StartSectionRename();
    }
    #endregion
  }
}
