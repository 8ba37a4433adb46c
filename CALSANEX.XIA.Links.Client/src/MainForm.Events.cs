/*
 * Handles the main form's user-interface events: renaming sections in the navigation tree,
 * keyboard shortcuts, saving the window size on close, periodic background reconnection, logging
 * and folder menus, and opening or removing favorites. A section rename goes from F2 through
 * StartSectionRename, which turns on label editing, to TreeView_AfterLabelEdit, which sends the
 * new name to the server, updates the local section model and shows the section again. The
 * reconnect timer drives AutoReconnect, which runs one lazily created BackgroundWorker. Its DoWork
 * stores isAutoReconnectAvailable off the UI thread, and its completion handler reads that flag to
 * decide whether to refresh. Most handlers pass exceptions to HandleException with a title for the
 * action.
 */
namespace CALSANEX.XIA.Links.Client {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using CALSANEX.Support;
    using CALSANEX.Windows.UI;
    using CALSANEX.XIA.Links.Client.Model;
    using CALSANEX.XIA.Links.Client.Support;
    using CALSANEX.XIA.Links.Server.Model;

    public partial class MainForm : Form {
        private void StartSectionRename() {
            // A null selection maps to Guid.Empty; otherwise the node's Tag is cast to Guid, so
            // every tree node is expected to carry a Guid tag.
            Guid selectedSectionID = this.treeView.SelectedNode == null ? Guid.Empty : (Guid)this.treeView.SelectedNode.Tag;
            // Renaming needs an administration connection and a selected section that is not a
            // well-known identifier; otherwise nothing happens and LabelEdit stays off.
            if(!ServerConnection.IsAdministrationConnected || selectedSectionID == Guid.Empty || WellKnownIdentifiers.IsWellKnown(selectedSectionID)) {
                return;
            }
            // LabelEdit is switched on only for this edit; TreeView_AfterLabelEdit switches it off
            // again when the edit ends.
            this.treeView.LabelEdit = true;
            this.treeView.SelectedNode.BeginEdit();
        }
        private void TreeView_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.F2) {
                this.StartSectionRename();
            }
            // Ctrl+F moves focus to the search box; the key press is suppressed so the tree does
            // not also receive it as a character.
            if(e.KeyCode == Keys.F && e.Modifiers == Keys.Control) {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.searchUI.Focus();
                return;
            }
        }
        private void TreeView_KeyUp(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Delete) {
                // The handler is detached while the deletion runs and DoEvents pumps pending
                // messages, so a repeated or queued Delete key-up cannot start a second deletion;
                // it is attached again afterwards.
                this.treeView.KeyUp -= new KeyEventHandler(TreeView_KeyUp);
                e.SuppressKeyPress = true;
                e.Handled = true;
                this.DeleteSection();
                Application.DoEvents();
                this.treeView.KeyUp += new KeyEventHandler(TreeView_KeyUp);
            }
        }
        private void TreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e) {
            try {
                this.treeView.LabelEdit = false;
                // A null label means the edit was cancelled or left unchanged, so there is nothing
                // to send to the server.
                if(e.Label == null) {
                    return;
                }
                // An empty name is rejected and the node keeps its old text.
                if(String.IsNullOrEmpty(e.Label)) {
                    e.CancelEdit = true;
                    return;
                }
                // The server rename runs first; if it throws, the local model is left unchanged
                // and the catch cancels the edit, so the tree label reverts.
                ServerConnection.Administration.DO_RenameSection((Guid)this.treeView.SelectedNode.Tag, e.Label);
                this.CurrentSections.Items.FindByIdentifier((Guid)this.treeView.SelectedNode.Tag).General.DisplayName = e.Label;
                this.ShowCurrentSection();
                return;
            }
            catch(Exception ex) {
                this.HandleException(ex, Resources.MainForm.RenameSectionTitle);
                e.CancelEdit = true;
                return;
            }
            finally {
                // The cursor is reset on every exit path, including the early returns.
                Cursor.Current = Cursors.Default;
            }
        }
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            this.SaveWindowSize();
            // Closing the main form ends the whole application, including any other open forms.
            // Application.Exit closes this form too; under Mono that raises FormClosing again, which must not exit again.
            if(e.CloseReason != CloseReason.ApplicationExitCall) {
                Application.Exit();
            }
        }
        private void SaveWindowSize() {
            try {
                // SaveWindowSize runs at most once per session, because the finally block sets
                // windowSizeSaved even when saving fails. Application.Exit can raise FormClosing
                // again, and that call then does nothing.
                if(this.windowSizeSaved || !this.CurrentClientSettings.Window.SaveWindowSize) {
                    return;
                }
                DiagnosticsSupport.Log(String.Format(Resources.MainForm.SaveWindowSize, this.Size));
                ClientRegistrySettings clientRegistrySettings = ClientRegistry.Current;
                // When the form is maximized or minimized, Width and Height describe that state,
                // so RestoreBounds supplies the normal-state size to restore next time.
                clientRegistrySettings.WindowWidth = ((this.WindowState == FormWindowState.Normal) ? this.Width : this.RestoreBounds.Width);
                clientRegistrySettings.WindowHeight = ((this.WindowState == FormWindowState.Normal) ? this.Height : this.RestoreBounds.Height);
                ClientRegistry.SaveSettings(clientRegistrySettings);
                return;
            }
            catch(Exception ex) {
                DiagnosticsSupport.Log(String.Format(Resources.MainForm.SaveWindowSizeException, ex.Message));
                return;
            }
            finally {
                this.windowSizeSaved = true;
            }
        }
        private void AutoReconnectTimer_Tick(object sender, EventArgs e) {
            this.AutoReconnect();
        }
        private void AutoReconnect() {
            try {
                // The worker is created and wired once, on the first tick, and reused on later
                // ticks.
                if(this.worker == null) {
                    this.worker = new BackgroundWorker();
                    this.worker.DoWork += new DoWorkEventHandler(this.Worker_DoWork);
                    this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
                }
                // A tick that arrives while a previous check is still running is skipped, so
                // checks never overlap.
                if(this.worker.IsBusy) {
                    return;
                }
                // Refresh repaints the status strip at once, so the message shows before control
                // returns to the message loop.
                this.statusLabel.Text = Resources.MainForm.AutoReconnectStatus;
                this.statusStrip.Refresh();
                this.worker.RunWorkerAsync();
                return;
            }
            catch(Exception ex) {
                this.HandleException(ex, Resources.MainForm.AutomaticReconnectTitle);
                return;
            }
            finally {
                this.statusLabel.Text = this.CurrentLocalizationValues.OfflineStatus; ;
            }
        }
        private void Worker_DoWork(object sender, DoWorkEventArgs e) {
            // Runs on a worker thread and only stores the result in a field; the completion
            // handler reads it back on the UI thread.
            this.isAutoReconnectAvailable = ServerConnection.IsAutoReconnectAvailable;
        }
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            try {
                // While the server is unreachable nothing more is done; once it is available,
                // PerformRefresh is called.
                if(!this.isAutoReconnectAvailable) {
                    return;
                }
                this.PerformRefresh();
                return;
            }
            catch(Exception ex) {
                this.HandleException(ex, Resources.MainForm.AutomaticReconnectTitle);
                return;
            }
            finally {
                this.statusLabel.Text = this.CurrentLocalizationValues.OfflineStatus;
            }
        }
        private void EnableLoggingMenu_Click(object sender, EventArgs e) {
            try {
                // The check mark is read back from DiagnosticsSupport after toggling rather than
                // flipped locally, so it shows the actual trace state.
                DiagnosticsSupport.ToggleTrace();
                this.enableLoggingMenu.Checked = DiagnosticsSupport.IsTraceEnabled;
            }
            catch(Exception ex) {
                this.HandleException(ex, Resources.MainForm.EnableLoggingTitle);
            }
        }
        private void ShowLoggingDirectoryMenu_Click(object sender, EventArgs e) {
            try {
                OpenFolder(DiagnosticsSupport.TraceDirectory);
            }
            catch(Exception ex) {
                this.HandleException(ex, Resources.MainForm.ShowLoggingDirectoryTitle);
            }
        }
        /// <summary>Opens a folder in the shell. Mono's shell execute finds xdg-open but never runs it, so on Unix
        /// xdg-open is started with the folder itself.</summary>
        private static void OpenFolder(string folder) {
            if(Environment.OSVersion.Platform == PlatformID.Unix) {
                // The path is wrapped in quotes so a folder name containing spaces stays a single
                // argument.
                Process.Start("xdg-open", "\"" + folder + "\"");
            }
            else {
                Process.Start(folder);
            }
        }
        private void FavoritesListView_DoubleClick(object sender, EventArgs e) {
            this.OpenSelectedFavorite();
        }
        private void FavoritesTreeView_DoubleClick(object sender, EventArgs e) {
            this.OpenSelectedFavorite();
        }
        private void FavoritesContextMenu_Opening(object sender, CancelEventArgs e) {
            // Orphaned favorites can be selected but not opened.
            this.openFavoriteContextMenu.Enabled = this.IsFavoriteSelected && !this.IsOrphanedFavoriteSelected;
            // The remove item and its separator appear only when user favorites are enabled and
            // the client-access connection is up; whether the item is enabled depends separately
            // on CanRemoveUserFavorite.
            this.removeUserFavoriteContextMenu.Visible = this.IsUserFavoritesEnabled && ServerConnection.IsClientAccessConnected;
            this.removeUserFavoriteContextMenu.Enabled = this.CanRemoveUserFavorite;
            this.favoritesContextMenuSeparatorContextMenu.Visible = this.IsUserFavoritesEnabled && ServerConnection.IsClientAccessConnected;
        }
        private void OpenFavoriteContextMenu_Click(object sender, EventArgs e) {
            this.OpenSelectedFavorite();
        }
        private void FavoritesListView_KeyDown(object sender, KeyEventArgs e) {
            // Keys.Enter and Keys.Return share one value, so either test matches the Enter key.
            if(e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return) {
                this.OpenSelectedFavorite();
            }
            // Delete in the list view goes to the same removal path as in the tree view.
            if(e.KeyCode == Keys.Delete) {
                this.RemoveSelectedUserFavorite();
            }
        }
        private void FavoritesTreeView_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return) {
                this.OpenSelectedFavorite();
            }
            if(e.KeyCode == Keys.Delete) {
                // The tree view handles keys the same way as the list view, Enter to open and
                // Delete to remove.
                this.RemoveSelectedUserFavorite();
            }
        }
        private void ImportClassicConfigurationMenu_Click(object sender, EventArgs e) {
            try {
                using(ClassicSystemConfigurationImportForm form = new ClassicSystemConfigurationImportForm()) {
                    form.ShowDialog();
                    // The refresh runs after the dialog closes, whatever its result, so any
                    // imported configuration appears.
                    this.PerformRefresh();
                }
            }
            catch(Exception ex) {
                this.HandleException(ex, Resources.MainForm.ImportClassicConfigurationTitle);
            }
        }
        private void GroupPolicyTemplatesMenu_Click(object sender, EventArgs e) {
            try {
                // The templates folder is looked up beside the executing assembly, so it follows
                // the install location.
                OpenFolder(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Group Policy Templates"));
            }
            catch(Exception ex) {
                this.HandleException(ex, Resources.MainForm.ShowGroupPolicyTemplatesTitle);
            }
        }
        private void ReloadShortcutUsageDataMenu_Click(object sender, EventArgs e) {
            try {
                // Usage data is fetched again before redrawing, so the shortcut display reflects
                // the reloaded counts.
                this.GetShortcutsUsageData();
                this.DisplayShortcuts();
            }
            catch(Exception ex) {
                this.HandleException(ex, Resources.MainForm.ShortcutsUsageDataTitle);
            }
        }
        private void ViewShowNavigationMenu_Click(object sender, EventArgs e) {
            // Toggles the navigation panel; collapsing Panel1 gives the whole width to the other
            // panel.
            this.splitContainer.Panel1Collapsed = !this.splitContainer.Panel1Collapsed;
        }
        #region Designer
        protected override void Dispose(bool disposing) {
            // The components container is disposed only on explicit disposal, not from a
            // finalizer.
            if(disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
