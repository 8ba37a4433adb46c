using System;
using System.ComponentModel;
using System.Windows.Forms;

using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
	/// <summary>
	/// Edits a clone of a shortcut's client requirements: the operating system architecture and
	/// the list of requirements, each opened in a ShortcutClientRequirementForm.
	/// </summary>
	public partial class ShortcutClientRequirementsUI : UserControl
	{
		#region Private Variables

		[NonSerialized]
		private ShortcutClientRequirements settings = new ShortcutClientRequirements();

		#endregion

		#region Construction

		public ShortcutClientRequirementsUI()
		{
			InitializeComponent();

			listViewImageList.Images.Add("FileRequirement", Resources.Images.FileRequirement);
			listViewImageList.Images.Add("RegistryRequirement", Resources.Images.RegistryRequirement);
			operatingSystemArchitectureComboBox.SelectedIndex = 0;
		}

		#endregion

		#region Public Properties

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ShortcutClientRequirements Settings
		{
			get
			{
				CommitSettings();
				return settings;
			}
			set
			{
				settings = value.Clone();
				LoadSettings();
			}
		}

		#endregion

		#region Events

		private void ContextMenu_Opening(object sender, CancelEventArgs e)
		{
			contextMenuDelete.Enabled = requirementsListView.IsItemSelected;
			contextMenuProperties.Enabled = requirementsListView.IsItemSelected;
		}

		private void ContextMenuNewRegistryRequirement_Click(object sender, EventArgs e)
		{
			// The new requirement is added only when the editor returns OK.
			ShowRequirement(new ShortcutClientRegistryRequirement());
		}

		private void ContextMenuDelete_Click(object sender, EventArgs e)
		{
			DeleteRequirement();
		}

		private void ContextMenuProperties_Click(object sender, EventArgs e)
		{
			ShowRequirement();
		}

		private void RequirementsListView_DoubleClick(object sender, EventArgs e)
		{
			ShowRequirement();
		}

		private void RequirementsListView_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				DeleteRequirement();
			}

			if (e.KeyCode == Keys.Return)
			{
				ShowRequirement();
			}
		}

		#endregion

		#region Private Methods

		private void LoadSettings()
		{
			// The combo items follow the numeric order of ClientOperatingSystemArchitecture.
			operatingSystemArchitectureComboBox.SelectedIndex = (int)settings.OperatingSystemArchitecture;
			LoadRequirements(Guid.Empty);
		}

		private void CommitSettings()
		{
			settings.OperatingSystemArchitecture = (ClientOperatingSystemArchitecture)operatingSystemArchitectureComboBox.SelectedIndex;
		}

		private void LoadRequirements(Guid selectedIdentifier)
		{
			requirementsListView.Items.Clear();

			foreach (ShortcutClientRequirementBase requirement in settings.Items)
			{
				ListViewItem item = requirementsListView.Items.Add(requirement.General.DisplayName);
				item.SubItems.Add(requirement.RequirementTypeDisplayName);
				item.SubItems.Add(requirement.General.Enabled ? Resources.ShortcutClientRequirementsUI.Enabled : Resources.ShortcutClientRequirementsUI.Disabled);
				item.Tag = requirement.Identifier;
				item.ImageKey = requirement is ShortcutClientRegistryRequirement ? "RegistryRequirement" : "FileRequirement";
				item.Selected = requirement.Identifier == selectedIdentifier;
			}
		}

		private void DeleteRequirement()
		{
			if (!requirementsListView.IsItemSelected)
			{
				return;
			}

			if (MessageBox.Show(Resources.ShortcutClientRequirementsUI.DeleteRequirementConfirmation, Resources.ShortcutClientRequirementsUI.DeleteRequirementTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}

			settings.Items.Remove((Guid)requirementsListView.SelectedItems[0].Tag);
			LoadRequirements(Guid.Empty);
		}

		private void ShowRequirement()
		{
			if (!requirementsListView.IsItemSelected)
			{
				return;
			}

			ShowRequirement(settings.Items.FindByIdentifier((Guid)requirementsListView.SelectedItems[0].Tag));
		}

		/// <summary>
		/// An edited requirement is put back at its old index, a new one is appended.
		/// </summary>
		private void ShowRequirement(ShortcutClientRequirementBase requirement)
		{
			using (ShortcutClientRequirementForm form = new ShortcutClientRequirementForm())
			{
				form.Requirement = requirement;

				if (form.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				ShortcutClientRequirementBase editedRequirement = form.Requirement;
				int index = settings.Items.IndexOf(settings.Items.FindByIdentifier(editedRequirement.Identifier));

				if (index < 0)
				{
					settings.Items.Add(editedRequirement);
				}
				else
				{
					settings.Items[index] = editedRequirement;
				}

				LoadRequirements(editedRequirement.Identifier);
			}
		}

		#endregion
	}
}
