/*
 * Edits an ordered list of client settings, along with two image collections keyed by each
 * settings' Guid identifier. On Shown, LoadClientsSettings fetches any of the three collections
 * that is still null as XML through ServerConnection.Administration. It then rebuilds the list
 * view from CurrentSettings.Items and tags each row with its identifier so that the handlers can
 * find the model item again. Menu, key and double-click handlers change the collections in memory,
 * reload the view with the affected row reselected, and call ChangeOccurred to enable Apply.
 * Nothing is written back until Apply or OK calls SaveClientsSettings.
 */
using CALSANEX.Support;
using CALSANEX.XIA.Links.Client.Resources;
using CALSANEX.XIA.Links.Client.Support;
using CALSANEX.XIA.Links.Server.Model;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using CALSANEX.Windows.UI;

namespace CALSANEX.XIA.Links.Client
{
	/// <summary>
	/// Displays Client Settings being edited.
	/// </summary>
	public partial class ClientsSettingsForm : System.Windows.Forms.Form
	{
		#region Construction

		public ClientsSettingsForm()
		{
			InitializeComponent();
		}

		#endregion

		#region Private Variables

		/// <summary>
		/// These three collections are filled lazily: setting one through its property before the
		/// form is shown makes LoadClientsSettings skip the server fetch for it.
		/// </summary>
		private ClientHeaderPanelImages _CurrentClientHeaderPanelImages;
		private ClientTitleImages _CurrentClientTitleImages;
		private ClientsSettings _CurrentSettings;

		#endregion

		#region Public Properties

		public ClientHeaderPanelImages CurrentClientHeaderPanelImages
		{
			get { return _CurrentClientHeaderPanelImages; }
			set { _CurrentClientHeaderPanelImages = value; }
		}

		public ClientTitleImages CurrentClientTitleImages
		{
			get { return _CurrentClientTitleImages; }
			set { _CurrentClientTitleImages = value; }
		}

		public ClientsSettings CurrentSettings
		{
			get { return _CurrentSettings; }
			set { _CurrentSettings = value; }
		}

		#endregion

		#region Events

		private void ClientsSettingsForm_Load(object sender, EventArgs e)
		{
			HelpProviderSupport.SetupHelpProvider(helpProvider);
		}

		/// <summary>
		/// Loading runs on Shown rather than Load, so the form is already displayed when the wait
		/// cursor appears or when a load error closes it.
		/// </summary>
		private void ClientsSettingsForm_Shown(object sender, EventArgs e)
		{
			LoadClientsSettings();
		}

		private void ContextMenu_Opening(object sender, CancelEventArgs e)
		{
			// Both flags check for a selection first, so SelectedIndices[0] is never read when
			// nothing is selected, and MultiSelect is false, so index 0 is the only selected row.
			// With a single item both flags are true and all four move entries are disabled.
			bool topIndexSelected = clientsSettingsListView.IsItemSelected && clientsSettingsListView.SelectedIndices[0] == 0;
			bool bottomIndexSelected = clientsSettingsListView.IsItemSelected && clientsSettingsListView.SelectedIndices[0] == clientsSettingsListView.Items.Count - 1;

			contextMenuDelete.Enabled = clientsSettingsListView.IsItemSelected;
			contextMenuDuplicate.Enabled = clientsSettingsListView.IsItemSelected;
			contextMenuProperties.Enabled = clientsSettingsListView.IsItemSelected;
			contextMenuMoveToTop.Enabled = clientsSettingsListView.IsItemSelected && !topIndexSelected;
			contextMenuMoveUp.Enabled = clientsSettingsListView.IsItemSelected && !topIndexSelected;
			contextMenuMoveDown.Enabled = clientsSettingsListView.IsItemSelected && !bottomIndexSelected;
			contextMenuMoveToBottom.Enabled = clientsSettingsListView.IsItemSelected && !bottomIndexSelected;
		}

		/// <summary>
		/// cancelButton is also the form's CancelButton, so Escape reaches this handler as well.
		/// </summary>
		private void CancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ApplyButton_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				SaveClientsSettings();
				// Apply is disabled again only after SaveClientsSettings returns; if it throws,
				// the button stays enabled so the user can retry.
				applyButton.Enabled = false;
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// Close is reached only when SaveClientsSettings returns without throwing; on
				// failure the edits stay in memory.
				SaveClientsSettings();
				Close();
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void ContextMenuDelete_Click(object sender, EventArgs e)
		{
			DeleteClientSettings();
		}

		private void ClientsSettingsListView_KeyDown(object sender, KeyEventArgs e)
		{
			//In order to use the KeyCodes only, we have to ignore the modifiers (see MSDN: Keys Enumeration (http://msdn.microsoft.com/en-us/library/system.windows.forms.keys.aspx))...

			if (e.KeyCode == Keys.Delete)
			{
				DeleteClientSettings();
			}

			if (e.KeyCode == Keys.Return)
			{
				ShowClientSettings();
			}
		}

		private void ContextMenuDuplicate_Click(object sender, EventArgs e)
		{
			DuplicateClientSettings();
		}

		private void ContextMenuMoveToTop_Click(object sender, EventArgs e)
		{
			// Tag holds the identifier set in LoadClientsSettings, and the menu enables move
			// entries only with a selection, so SelectedItems[0] exists here. Reloading with the
			// same identifier keeps the moved row selected.
			Guid selectedItem = (Guid)clientsSettingsListView.SelectedItems[0].Tag;

			GenericsSupport.MoveTop<ClientSettings>(CurrentSettings.Items, CurrentSettings.Items.FindByIdentifier(selectedItem));
			LoadClientsSettings(selectedItem);
			ChangeOccurred();
		}

		private void ContextMenuMoveUp_Click(object sender, EventArgs e)
		{
			Guid selectedItem = (Guid)clientsSettingsListView.SelectedItems[0].Tag;

			GenericsSupport.MoveUp<ClientSettings>(CurrentSettings.Items, CurrentSettings.Items.FindByIdentifier(selectedItem));
			LoadClientsSettings(selectedItem);
			ChangeOccurred();
		}

		private void ContextMenuMoveDown_Click(object sender, EventArgs e)
		{
			Guid selectedItem = (Guid)clientsSettingsListView.SelectedItems[0].Tag;

			GenericsSupport.MoveDown<ClientSettings>(CurrentSettings.Items, CurrentSettings.Items.FindByIdentifier(selectedItem));
			LoadClientsSettings(selectedItem);
			ChangeOccurred();
		}

		private void ContextMenuMoveToBottom_Click(object sender, EventArgs e)
		{
			Guid selectedItem = (Guid)clientsSettingsListView.SelectedItems[0].Tag;

			GenericsSupport.MoveBottom<ClientSettings>(CurrentSettings.Items, CurrentSettings.Items.FindByIdentifier(selectedItem));
			LoadClientsSettings(selectedItem);
			ChangeOccurred();
		}

		private void ContextMenuNew_Click(object sender, EventArgs e)
		{
			ShowClientSettings(new ClientSettings());
		}

		private void ContextMenuProperties_Click(object sender, EventArgs e)
		{
			ShowClientSettings();
		}

		private void ClientsSettingsListView_DoubleClick(object sender, EventArgs e)
		{
			ShowClientSettings();
		}

		#endregion

		#region Private Methods

		private void LoadClientsSettings()
		{
			// Guid.Empty means no row to reselect, which makes the overload select the first row
			// instead.
			LoadClientsSettings(Guid.Empty);
		}

		/// <summary>
		/// Load Client Settings from Administration Server.
		/// </summary>
		/// <param name="selectedClientSettingsIdentifier"></param>
		private void LoadClientsSettings(Guid selectedClientSettingsIdentifier)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// Each collection is fetched only while null, so later reloads rebuild the view
				// from the edited in-memory data without another server call.
				if (CurrentClientHeaderPanelImages == null)
				{
					CurrentClientHeaderPanelImages = ClientHeaderPanelImages.FromXml(ServerConnection.Administration.GET_ClientHeaderPanelImagesXml());
				}

				if (CurrentClientTitleImages == null)
				{
					CurrentClientTitleImages = ClientTitleImages.FromXml(ServerConnection.Administration.GET_ClientTitleImagesXml());
				}

				if (CurrentSettings == null)
				{
					CurrentSettings = ClientsSettings.FromXml(ServerConnection.Administration.GET_ClientsSettingsXml());
				}

				clientsSettingsListView.Items.Clear();

				foreach (ClientSettings clientSettings in CurrentSettings.Items)
				{
					ListViewItem item = clientsSettingsListView.Items.Add(clientSettings.General.DisplayName);
					// Priority is the 1-based position, except for the last item, which shows the
					// Lowest resource string: with three items the rows read 1, 2, Lowest, and a
					// single item reads Lowest.
					item.SubItems.Add(CurrentSettings.Items.IndexOf(clientSettings) == CurrentSettings.Items.Count - 1 ? Resources.ClientsSettingsForm.Lowest : Convert.ToString(CurrentSettings.Items.IndexOf(clientSettings) + 1));
					item.SubItems.Add(clientSettings.General.Enabled ? Resources.ClientsSettingsForm.Enabled : Resources.ClientsSettingsForm.Disabled);
					item.SubItems.Add(clientSettings.General.Description);
					// Every handler recovers the model item from this Guid, so the view never
					// holds the settings object itself.
					item.Tag = clientSettings.Identifier;
					// These keys match the names given to the two images in listViewImageList.
					item.ImageKey = clientSettings.General.Enabled ? "ClientSettings" : "ClientSettingsDisabled";
					// Only the row whose identifier matches is selected; the Guid.Empty check
					// leaves all rows unselected here when no identifier was given.
					item.Selected = selectedClientSettingsIdentifier != Guid.Empty && clientSettings.Identifier == selectedClientSettingsIdentifier;
				}

				if (selectedClientSettingsIdentifier == Guid.Empty)
				{
					clientsSettingsListView.SelectFirstItem();
				}
			}
			catch (Exception ex)
			{
				// A load failure is reported and then closes the form.
				HandleException(ex);
				Close();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Central handling for all exceptions. Logs and provides user with appropriate feedback.
		/// </summary>
		/// <param name="ex"></param>
		private void HandleException(Exception ex)
		{
			DiagnosticsSupport.Log(ex);
			// The message shown is the exception's own Message, after the exception has been
			// logged.
			MessageBox.Show(ex.Message, Resources.ClientsSettingsForm.ErrorTItle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Call whenever data changes to ensure Apply button becomes enabled.
		/// </summary>
		private void ChangeOccurred()
		{
			applyButton.Enabled = true;
		}

		/// <summary>
		/// Save Client Settings to Administration Server.
		/// </summary>
		private void SaveClientsSettings()
		{
			// The three writes are separate calls in this order; if a later one throws, the
			// earlier ones have already been sent.
			ServerConnection.Administration.SET_ClientsSettingsXml(CurrentSettings.ToXml());
			ServerConnection.Administration.SET_ClientHeaderPanelImagesXml(CurrentClientHeaderPanelImages.ToXml());
			ServerConnection.Administration.SET_ClientTitleImagesXml(CurrentClientTitleImages.ToXml());
		}

		/// <summary>
		/// Inform user of consequences, then delete Client Settings from Administration Server.
		/// </summary>
		private void DeleteClientSettings()
		{
			try
			{
				if (!clientsSettingsListView.IsItemSelected)
				{
					return;
				}

				// The user confirms before anything is read or removed; any answer other than Yes
				// leaves all collections unchanged.
				if (MessageBox.Show(Resources.ClientsSettingsForm.DeleteClientSettingsConfirmation, Resources.ClientsSettingsForm.DeleteClientSettingsTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return;
				}

				Guid selectedIdentifier = (Guid)clientsSettingsListView.SelectedItems[0].Tag;

				// Removing by identifier from all three collections keeps no image entry keyed to
				// settings that no longer exist.
				CurrentSettings.Items.Remove(selectedIdentifier);
				CurrentClientHeaderPanelImages.Items.Remove(selectedIdentifier);
				CurrentClientTitleImages.Items.Remove(selectedIdentifier);

				// Reloading with no identifier moves the selection to the first row.
				LoadClientsSettings();
				ChangeOccurred();
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Duplicate Client Settings.
		/// </summary>
		private void DuplicateClientSettings()
		{
			try
			{
				if (!clientsSettingsListView.IsItemSelected)
				{
					return;
				}

				Guid selectedIdentifier = (Guid)clientsSettingsListView.SelectedItems[0].Tag;
				ClientSettings clientSettings = CurrentSettings.Items.FindByIdentifier(selectedIdentifier);
				// The clone's Identifier keys its copied images and its reselection after the
				// reload.
				ClientSettings clientSettingsClone = clientSettings.Duplicate();

				// The copy goes right after the original, so duplicating the item at index 2 puts
				// the copy at index 3 and moves every later item down one priority.
				CurrentSettings.Items.Insert(CurrentSettings.Items.IndexOf(clientSettings) + 1, clientSettingsClone);

				DuplicateClientHeaderPanelImage(selectedIdentifier, clientSettingsClone.Identifier);
				DuplicateClientTitleImage(selectedIdentifier, clientSettingsClone.Identifier);
				LoadClientsSettings(clientSettingsClone.Identifier);
				ChangeOccurred();
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Duplicate ClientHeaderPanelImage for Client Settings being displayed in ClientSettingsForm.
		/// </summary>
		/// <param name="identifier"></param>
		/// <param name="duplicateHeaderPanelImageIdentifier"></param>
		private void DuplicateClientHeaderPanelImage(Guid identifier, Guid duplicateHeaderPanelImageIdentifier)
		{
			ClientHeaderPanelImage clientHeaderPanelImage = CurrentClientHeaderPanelImages.Items.FindByIdentifier(identifier);

			// Settings with no header image leave the duplicate with none, and nothing is added.
			if (clientHeaderPanelImage == null)
			{
				return;
			}

			ClientHeaderPanelImage clientHeaderPanelImageClone = clientHeaderPanelImage.Clone();
			// The clone is given the duplicate's identifier so that it and the original's image
			// are kept as separate entries.
			clientHeaderPanelImageClone.Identifier = duplicateHeaderPanelImageIdentifier;

			CurrentClientHeaderPanelImages.Items.Add(clientHeaderPanelImageClone);
		}

		/// <summary>
		/// Duplicate ClientTitleImage for Client Settings being displayed in ClientSettingsForm.
		/// </summary>
		/// <param name="identifier"></param>
		/// <param name="duplicateTitleImageIdentifier"></param>
		private void DuplicateClientTitleImage(Guid identifier, Guid duplicateTitleImageIdentifier)
		{
			ClientTitleImage clientTitleImage = CurrentClientTitleImages.Items.FindByIdentifier(identifier);

			if (clientTitleImage == null)
			{
				return;
			}

			ClientTitleImage clientTitleImageClone = clientTitleImage.Clone();
			clientTitleImageClone.Identifier = duplicateTitleImageIdentifier;

			CurrentClientTitleImages.Items.Add(clientTitleImageClone);
		}

		/// <summary>
		/// Show Client Settings being displayed in ClientSettingsForm.
		/// </summary>
		private void ShowClientSettings()
		{
			if (!clientsSettingsListView.IsItemSelected)
			{
				return;
			}

			// Double-click, Return and Properties all reach here, and with no selection they do
			// nothing.
			Guid selectedIdentifier = (Guid)clientsSettingsListView.SelectedItems[0].Tag;
			ClientSettings clientSettings = CurrentSettings.Items.FindByIdentifier(selectedIdentifier);
			ShowClientSettings(clientSettings);
		}

		/// <summary>
		/// Shows ClientSettingsForm.
		/// </summary>
		/// <param name="clientSettings"></param>
		private void ShowClientSettings(ClientSettings clientSettings)
		{
			try
			{
				using (ClientSettingsForm clientSettingsForm = new ClientSettingsForm())
				{
					clientSettingsForm.Settings = clientSettings;
					clientSettingsForm.HeaderPanelImageData = CurrentClientHeaderPanelImages.Items.GetImageData(clientSettings.Identifier);
					clientSettingsForm.TitleImageData = CurrentClientTitleImages.Items.GetImageData(clientSettings.Identifier);

					// On any result other than OK this method changes none of the collections and
					// does not enable Apply.
					if (clientSettingsForm.ShowDialog() != DialogResult.OK)
					{
						return;
					}

					// Validate runs before the list is touched, so if it throws, the catch below
					// reports it and the collections stay as they were.
					clientSettingsForm.Settings.Validate();

					// An existing identifier is replaced at its old index to keep its priority; a
					// new one is appended and so becomes Lowest.
					if (CurrentSettings.Items.Contains(clientSettingsForm.Settings.Identifier))
					{
						int index = CurrentSettings.Items.IndexOf(CurrentSettings.Items.FindByIdentifier(clientSettingsForm.Settings.Identifier));
						CurrentSettings.Items.Remove(clientSettingsForm.Settings.Identifier);
						CurrentSettings.Items.Insert(index, clientSettingsForm.Settings);
					}
					else
					{
						CurrentSettings.Items.Add(clientSettingsForm.Settings);
					}

					// Both images are removed first and re-added only when non-null, so clearing
					// an image in the dialog deletes its entry.
					CurrentClientHeaderPanelImages.Items.Remove(clientSettingsForm.Settings.Identifier);
					CurrentClientTitleImages.Items.Remove(clientSettingsForm.Settings.Identifier);

					if (clientSettingsForm.HeaderPanelImageData != null)
					{
						CurrentClientHeaderPanelImages.Items.Add(clientSettingsForm.Settings.Identifier, clientSettingsForm.HeaderPanelImageData);
					}

					if (clientSettingsForm.TitleImageData != null)
					{
						CurrentClientTitleImages.Items.Add(clientSettingsForm.Settings.Identifier, clientSettingsForm.TitleImageData);
					}

					LoadClientsSettings(clientSettingsForm.Settings.Identifier);
					ChangeOccurred();
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		#endregion
	}
}
