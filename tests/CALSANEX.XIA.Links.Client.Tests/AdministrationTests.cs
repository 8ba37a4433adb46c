using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALSANEX.Windows.UI;
using CALSANEX.XIA.Links.Client.Support;
using CALSANEX.XIA.Links.Server.Model;
using CALSANEX.XIA.Links.Server.Model.Licensing;
using Xunit;
using static CALSANEX.XIA.Links.Client.Tests.AdministrationSession;
using static CALSANEX.XIA.Links.Client.Tests.ClientSession;

namespace CALSANEX.XIA.Links.Client.Tests
{
	/// <summary>
	/// The administration jobs, each started from the main window of a system administrator the way its menu
	/// or context menu starts it, against the stand-in.
	/// </summary>
	public class AdministrationTests : IClassFixture<StandInServer>
	{
		private readonly StandInServer server;

		public AdministrationTests(StandInServer server)
		{
			this.server = server;
		}

		private static AdvancedTreeView Tree(MainForm form)
		{
			return Field<AdvancedTreeView>(form, "treeView");
		}

		private static TreeNode Node(MainForm form, string name)
		{
			return Nodes(Tree(form).Nodes).Single(node => node.Text == name);
		}

		private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
		{
			return nodes.Cast<TreeNode>().SelectMany(node => new[] { node }.Concat(Nodes(node.Nodes)));
		}

		private static string[] ShownShortcuts(MainForm form)
		{
			return Field<AdvancedListView>(form, "shortcutsListView").Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
		}

		/// <summary>Selects the listed shortcut of that name alone, as a click does, and gives its identifier.</summary>
		private static Guid SelectShortcut(MainForm form, string name)
		{
			Guid identifier = Guid.Empty;
			foreach (ListViewItem item in Field<AdvancedListView>(form, "shortcutsListView").Items)
			{
				item.Selected = item.Text == name;
				if (item.Selected) identifier = (Guid)item.Tag;
			}
			return identifier;
		}

		private static Section ServerSection(string name)
		{
			return Sections.FromXml(ServerConnection.Administration.GET_SectionsXml()).Items.Cast<Section>().SingleOrDefault(section => section.General.DisplayName == name);
		}

		private static TextBox Text(Control page, string name)
		{
			return Field<TextBox>(page, name);
		}

		[Fact]
		public void AClientSettingsProfileMovedUpKeepsItsPlaceAfterSaving()
		{
			Run(() =>
			{
				MainForm form = StartAsAdministrator(server);
				Guid[] before = ClientsSettings.FromXml(ServerConnection.Administration.GET_ClientsSettingsXml()).Items.Select(item => item.Identifier).ToArray();

				OnDialog<ClientsSettingsForm>(dialog =>
				{
					AdvancedListView list = Field<AdvancedListView>(dialog, "clientsSettingsListView");
					WaitFor(() => list.Items.Count == before.Length, "the profiles are listed");
					// A copy of the first profile goes right below it; moved up, it comes first.
					list.Items[0].Selected = true;
					Field<ToolStripMenuItem>(dialog, "contextMenuDuplicate").PerformClick();
					Field<ToolStripMenuItem>(dialog, "contextMenuMoveUp").PerformClick();
					// Without automatic reconnect, the interval is not checked.
					OnDialog<ClientSettingsForm>(properties =>
					{
						ClientOfflineModeSettingsUI offline = Field<ClientOfflineModeSettingsUI>(properties, "offlineModeSettingsUI");
						Field<CheckBox>(offline, "autoReconnectCheckBox").Checked = false;
						Field<SignedIntegerTextBox>(offline, "autoReconnectIntervalTextBox").Value = 10;
						Field<Button>(properties, "okButton").PerformClick();
						properties.Close();
					});
					Field<ToolStripMenuItem>(dialog, "contextMenuProperties").PerformClick();
					Field<Button>(dialog, "okButton").PerformClick();
				});
				Field<ToolStripMenuItem>(form, "clientsSettingsMenu").PerformClick();

				ClientsSettings saved = ClientsSettings.FromXml(ServerConnection.Administration.GET_ClientsSettingsXml());
				Assert.Equal(before.Length + 1, saved.Items.Count);
				Assert.Equal(before[0], saved.Items[1].Identifier);
				Assert.NotEqual(before[0], saved.Items[0].Identifier);
				Assert.False(saved.Items[0].OfflineMode.AutoReconnect);
			});
		}

		[Fact]
		public void ANewWebShortcutSavedShowsInItsSection()
		{
			Run(() =>
			{
				MainForm form = StartAsAdministrator(server);
				Tree(form).SelectedNode = Node(form, "Tools");
				Guid tools = (Guid)Node(form, "Tools").Tag;

				OnDialog<WebShortcutForm>(dialog =>
				{
					Text(Field<ShortcutGeneralSettingsUI>(dialog, "generalSettingsUI"), "displayNameTextBox").Text = "Wiki";
					Text(Field<WebShortcutWebLaunchSettingsUI>(dialog, "webLaunchSettingsUI"), "urlTextBox").Text = "http://intranet.example/wiki";
					Field<Button>(dialog, "okButton").PerformClick();
				});
				Field<ToolStripMenuItem>(form, "newWebShortcutContextMenu").PerformClick();

				Assert.Contains("Wiki", ShownShortcuts(form));
				// The user the section is for finds it there too.
				server.Connect();
				BaseShortcut saved = Shortcuts.FromXml(ServerConnection.ClientAccess.GET_AvailableShortcutsXml()).Items.Cast<BaseShortcut>().Single(shortcut => shortcut.General.DisplayName == "Wiki");
				Assert.Equal(tools, saved.ParentSectionIdentifier);
				Assert.Equal("http://intranet.example/wiki", ((WebShortcut)saved).Web.Url);
			});
		}

		[Fact]
		public void ASectionIsCreatedRenamedMovedAndDeleted()
		{
			Run(() =>
			{
				MainForm form = StartAsAdministrator(server);

				// New Section on the tree's empty space makes a section at the top, here with its own security.
				OnDialog<SectionForm>(dialog =>
				{
					Text(Field<SectionGeneralSettingsUI>(dialog, "generalSettingsUI"), "displayNameTextBox").Text = "Projects";
					ShortcutSecuritySettingsUI security = Field<ShortcutSecuritySettingsUI>(dialog, "securitySettingsUI");
					Field<CheckBox>(security, "inheritCheckBox").Checked = false;
					Field<MultiValueTextBox>(Field<AccountsUI>(security, "allowedAccountsAccountsUI"), "accountNamesTextBox").Text = StandInServer.UserName;
					Field<Button>(dialog, "okButton").PerformClick();
				});
				Field<ToolStripMenuItem>(form, "newSectionTreeViewContextMenu").PerformClick();
				Assert.Equal(Guid.Empty, ServerSection("Projects").ParentSectionIdentifier);

				TreeNode node = Node(form, "Projects");
				Tree(form).SelectedNode = node;
				Raise(form, "TreeView_AfterLabelEdit", new NodeLabelEditEventArgs(node, "Archive"));
				Assert.NotNull(ServerSection("Archive"));
				Assert.Null(ServerSection("Projects"));

				// Dragged onto Reference, after the confirmation.
				TreeNode reference = Node(form, "Reference");
				Point target = Tree(form).PointToScreen(new Point(reference.Bounds.X + 2, reference.Bounds.Y + 2));
				AnswerYes();
				Raise(form, "TreeView_DragDrop", new DragEventArgs(new DataObject(node), 0, target.X, target.Y, DragDropEffects.Move, DragDropEffects.Move));
				Assert.Equal(ServerSection("Reference").Identifier, ServerSection("Archive").ParentSectionIdentifier);
				Assert.Same(reference, node.Parent);

				// Reference's properties, with "Reset child security" ticked on its security tab, make its child
				// section and its shortcut (given its own security here) inherit again, after the confirmation.
				ShortcutPackage handbook = ShortcutPackage.FromXml(ServerConnection.Administration.GET_ShortcutXml(server.Handbook.Identifier));
				handbook.Shortcut.Security.Inherit = false;
				handbook.Shortcut.Security.Permissions.AllowedAccounts.Items.Add(new CALSANEX.Support.SerializableAccountReference { AccountName = StandInServer.UserName });
				ServerConnection.Administration.SET_ShortcutXml(handbook.ToXml());
				Assert.False(ServerSection("Archive").Security.Inherit);
				Point inside = new Point(reference.Bounds.X + 2, reference.Bounds.Y + 2);
				Raise(form, "TreeView_MouseDown", new MouseEventArgs(MouseButtons.Right, 1, inside.X, inside.Y, 0));
				OnDialog<SectionForm>(dialog =>
				{
					Field<TabControl>(dialog, "tabControl").SelectedTab = Field<TabPage>(dialog, "securityTab");
					CheckBox reset = Field<CheckBox>(Field<ShortcutSecuritySettingsUI>(dialog, "securitySettingsUI"), "resetSecurityInheritanceCheckBox");
					// Only a box that shows can be ticked.
					reset.Checked = reset.Visible;
					AnswerYes();
					Field<Button>(dialog, "okButton").PerformClick();
				});
				Field<ToolStripMenuItem>(form, "propertiesTreeViewContextMenu").PerformClick();
				Field<ContextMenuStrip>(form, "treeViewContextMenu").Close();
				Assert.True(ServerSection("Archive").Security.Inherit);
				Assert.True(ShortcutPackage.FromXml(ServerConnection.Administration.GET_ShortcutXml(server.Handbook.Identifier)).Shortcut.Security.Inherit);

				Tree(form).SelectedNode = node;
				AnswerYes();
				Field<ToolStripMenuItem>(form, "deleteTreeViewContextMenu").PerformClick();
				Assert.Null(ServerSection("Archive"));
				Assert.DoesNotContain(node, Nodes(Tree(form).Nodes));
			});
		}

		[Fact]
		public void SectionFormRefusesAnEmptyDisplayName()
		{
			Run(() =>
			{
				MainForm form = StartAsAdministrator(server);
				int sections = Sections.FromXml(ServerConnection.Administration.GET_SectionsXml()).Items.Count;
				bool stayedOpen = false;

				OnDialog<SectionForm>(dialog =>
				{
					// The validation message is shown and the dialog stays open for a correction.
					AnswerYes();
					Field<Button>(dialog, "okButton").PerformClick();
					stayedOpen = dialog.Visible && dialog.DialogResult != DialogResult.OK;
					Field<Button>(dialog, "cancelButton").PerformClick();
				});
				Field<ToolStripMenuItem>(form, "newSectionTreeViewContextMenu").PerformClick();

				Assert.True(stayedOpen);
				Assert.Equal(sections, Sections.FromXml(ServerConnection.Administration.GET_SectionsXml()).Items.Count);
			});
		}

		[Fact]
		public void APermissionDeniedHidesAShortcutFromThatAccount()
		{
			Run(() =>
			{
				MainForm form = StartAsAdministrator(server);
				Tree(form).SelectedNode = Node(form, "Tools");
				Guid teamSite = SelectShortcut(form, "Team site");

				OnDialog<WebShortcutForm>(dialog =>
				{
					ShortcutSecuritySettingsUI security = Field<ShortcutSecuritySettingsUI>(dialog, "securitySettingsUI");
					Field<CheckBox>(security, "inheritCheckBox").Checked = false;
					Field<MultiValueTextBox>(Field<AccountsUI>(security, "deniedAccountsAccountsUI"), "accountNamesTextBox").Text = StandInServer.UserName;
					Field<Button>(dialog, "okButton").PerformClick();
				});
				Field<ToolStripMenuItem>(form, "propertiesContextMenu").PerformClick();

				// The form refuses an account both allowed and denied, so the saved denial itself is checked too.
				BaseShortcut saved = ShortcutPackage.FromXml(ServerConnection.Administration.GET_ShortcutXml(teamSite)).Shortcut;
				Assert.Equal(new[] { StandInServer.UserName }, saved.Security.Permissions.DeniedAccounts.ToAccountNames());
				server.Connect();
				string[] available = Shortcuts.FromXml(ServerConnection.ClientAccess.GET_AvailableShortcutsXml()).Items.Cast<BaseShortcut>().Select(shortcut => shortcut.General.DisplayName).ToArray();
				Assert.DoesNotContain("Team site", available);
				Assert.Contains("Local page", available);
			});
		}

		[Fact]
		public void AClassicConfigurationImportsItsSectionsAndShortcuts()
		{
			Run(() =>
			{
				// A small classic configuration: a section with a child section holding a web site for alice.
				ClassicSystemConfiguration classic = new ClassicSystemConfiguration();
				classic.Sections.Items.Add(new ClassicSection { SectionID = 1, SectionName = "Classic Tools" });
				classic.Sections.Items.Add(new ClassicSection { SectionID = 2, ParentSectionID = 1, SectionName = "Classic Links" });
				// A section marked as its own parent is a top-level section.
				classic.Sections.Items.Add(new ClassicSection { SectionID = 4, ParentSectionID = 3, SectionName = "Classic Reports" });
				classic.Sections.Items.Add(new ClassicSection { SectionID = 3, ParentSectionID = 3, SectionName = "Classic Archive" });
				classic.HomePageSettings.WelcomeTitle = "Welcome";
				ClassicApplication AddWebSite(string name, string url)
				{
					ClassicApplication application = new ClassicApplication();
					application.ClientApplication.ApplicationName = name;
					application.ClientApplication.ApplicationEnabled = true;
					application.ClientApplication.Type = ClassicApplicationType.WebSite;
					application.ClientApplication.WebSiteURL = url;
					application.ClientApplication.SectionID = 2;
					application.ApplicationTargets.Items.Add(new ClassicApplicationTarget { ApplicationTargetType = ClassicApplicationTargetType.ActiveDirectoryUserGroup, Action = ClassicApplicationTargetAction.Allow, Path = StandInServer.UserName });
					classic.Applications.Items.Add(application);
					return application;
				}
				AddWebSite("Classic Wiki", "http://intranet.example/classic").ClientApplication.ExtractIcon = true;
				// A second web site whose icon file is missing keeps that path as an unmanaged icon.
				ClassicApplication notes = AddWebSite("Classic Notes", "http://intranet.example/notes");
				notes.ClientApplication.ExtractIcon = false;
				notes.ClientApplication.SpecificIconPath = Path.Combine(server.Folder, "missing.ico");
				string file = Path.Combine(server.Folder, "classic.xml");
				File.WriteAllText(file, classic.ToXml());

				MainForm form = StartAsAdministrator(server);
				string log = null;
				OnDialog<ClassicSystemConfigurationImportForm>(dialog =>
				{
					OnFileDialog(file);
					Field<Button>(dialog, "openButton").PerformClick();
					AnswerYes();
					Field<Button>(dialog, "importButton").PerformClick();
					log = Field<TextBox>(dialog, "statusTextBox").Text;
					Field<Button>(dialog, "closeButton").PerformClick();
				});
				Field<ToolStripMenuItem>(form, "importClassicConfigurationMenu").PerformClick();
				// The main window reloads after the import; this test reads the server instead.
				foreach (StartupForm startup in Application.OpenForms.OfType<StartupForm>())
					Field<Timer>(startup, "startupTimer").Enabled = false;

				Section tools = ServerSection("Classic Tools");
				Section links = ServerSection("Classic Links");
				Assert.Equal(Guid.Empty, tools.ParentSectionIdentifier);
				Assert.Equal(tools.Identifier, links.ParentSectionIdentifier);
				Assert.Equal(Guid.Empty, ServerSection("Classic Archive").ParentSectionIdentifier);
				Assert.Equal(ServerSection("Classic Archive").Identifier, ServerSection("Classic Reports").ParentSectionIdentifier);
				server.Connect();
				BaseShortcut wiki = Shortcuts.FromXml(ServerConnection.ClientAccess.GET_AvailableShortcutsXml()).Items.Cast<BaseShortcut>().Single(shortcut => shortcut.General.DisplayName == "Classic Wiki");
				Assert.Equal(links.Identifier, wiki.ParentSectionIdentifier);
				Assert.Equal("http://intranet.example/classic", ((WebShortcut)wiki).Web.Url);
				BaseShortcut notesShortcut = Shortcuts.FromXml(ServerConnection.ClientAccess.GET_AvailableShortcutsXml()).Items.Cast<BaseShortcut>().Single(shortcut => shortcut.General.DisplayName == "Classic Notes");
				Assert.Equal(ShortcutIconSource.UnmanagedFile, notesShortcut.Icon.IconSource);
				Assert.Equal(notes.ClientApplication.SpecificIconPath, notesShortcut.Icon.UnmanagedFilePath);
				Assert.Contains("Classic Notes", log);
				Assert.Contains("missing.ico", log);
			});
		}

		[Fact]
		public void ServerSettingsRefuseAnUnsignedLicenceAndSaveTheUsageSettings()
		{
			Run(() =>
			{
				string licence = Path.Combine(server.Folder, "unsigned.licx");
				XiaLinksEnterpriseLicense terms = new XiaLinksEnterpriseLicense { CustomerName = "Example", CoverageType = LicenseCoverageType.MachineNetBiosName };
				terms.CoverageValues.Add(Environment.MachineName);
				File.WriteAllText(licence, new LicenseFile { License = terms }.ToXml());
				MainForm form = StartAsAdministrator(server);
				bool usageEnabled = !ServerSettings.FromXml(ServerConnection.Administration.GET_ServerSettingsXml()).ShortcutUsageData.Enabled;
				string status = null;

				OnDialog<ServerSettingsForm>(dialog =>
				{
					LicensingInformationUI licensing = Field<LicensingInformationUI>(dialog, "licensingInformationUI");
					status = Field<Label>(licensing, "statusLabel").Text;
					// The server refuses the file, and the page says so.
					OnFileDialog(licence);
					AnswerYes();
					Field<Button>(licensing, "uploadLicenseButton").PerformClick();

					Field<CheckBox>(Field<ShortcutUsageDataSettingsUI>(dialog, "shortcutUsageDataSettingsUI"), "enabledCheckBox").Checked = usageEnabled;
					Field<Button>(dialog, "okButton").PerformClick();
				});
				Field<ToolStripMenuItem>(form, "serverSettingsMenu").PerformClick();

				// The page showed why the server is not licensed, and it still is not.
				Assert.False(string.IsNullOrEmpty(status));
				Assert.False(ServerConnection.ClientAccess.GET_IsLicensed());
				Assert.False(LicensingInformation.FromXml(ServerConnection.Administration.GET_LicensingInformationXml()).IsLicensed);
				Assert.Equal(usageEnabled, ServerSettings.FromXml(ServerConnection.Administration.GET_ServerSettingsXml()).ShortcutUsageData.Enabled);
			});
		}

		[Fact]
		public void AShortcutIsImportedByDropRenamedMovedAndDeleted()
		{
			Run(() =>
			{
				string folder = Path.Combine(server.Folder, "Drop box");
				Directory.CreateDirectory(folder);
				MainForm form = StartAsAdministrator(server);
				AdvancedListView list = Field<AdvancedListView>(form, "shortcutsListView");
				Tree(form).SelectedNode = Node(form, "Tools");

				// A folder dropped on the list becomes a directory shortcut of the selected section.
				DragEventArgs entered = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { folder }), 0, 0, 0, DragDropEffects.Copy | DragDropEffects.Link, DragDropEffects.None);
				Raise(form, "ShortcutsListView_DragEnter", entered);
				Assert.NotEqual(DragDropEffects.None, entered.Effect);
				AnswerYes();
				Raise(form, "ShortcutsListView_DragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { folder }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
				ListViewItem item = list.Items.Cast<ListViewItem>().Single(listItem => listItem.Text == "Drop box");
				Guid identifier = (Guid)item.Tag;
				Func<BaseShortcut> saved = () => ShortcutPackage.FromXml(ServerConnection.Administration.GET_ShortcutXml(identifier)).Shortcut;
				Assert.Equal(folder, ((DirectoryShortcut)saved()).Directory.Path);
				Assert.Equal(Node(form, "Tools").Tag, saved().ParentSectionIdentifier);

				// Dragged out of the list, it is exported to the exporter's folder; a drop from there is refused.
				SelectShortcut(form, "Drop box");
				string exported = ShortcutExporter.Export(form.SelectedShortcuts.Items.Single());
				DragEventArgs back = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { exported }), 0, 0, 0, DragDropEffects.Copy | DragDropEffects.Link, DragDropEffects.Copy);
				Raise(form, "ShortcutsListView_DragEnter", back);
				Assert.Equal(DragDropEffects.None, back.Effect);

				Raise(form, "ShortcutsListView_AfterLabelEdit", new LabelEditEventArgs(item.Index, "Shared folder"));
				Assert.Equal("Shared folder", saved().General.DisplayName);

				// Dragged from the list onto Reference, after the confirmation.
				TreeNode reference = Node(form, "Reference");
				Point target = Tree(form).PointToScreen(new Point(reference.Bounds.X + 2, reference.Bounds.Y + 2));
				DataObject moved = new DataObject();
				moved.SetData(typeof(CALSANEX.Support.SerializableGuidCollection), new CALSANEX.Support.SerializableGuidCollection { identifier });
				AnswerYes();
				Raise(form, "TreeView_DragDrop", new DragEventArgs(moved, 0, target.X, target.Y, DragDropEffects.Move, DragDropEffects.Move));
				Assert.Equal(reference.Tag, saved().ParentSectionIdentifier);

				Tree(form).SelectedNode = reference;
				foreach (ListViewItem listItem in list.Items)
					listItem.Selected = (Guid)listItem.Tag == identifier;
				AnswerYes();
				Field<ToolStripMenuItem>(form, "deleteContextMenu").PerformClick();
				Assert.DoesNotContain(identifier, Shortcuts.FromXml(ServerConnection.ClientAccess.GET_AvailableShortcutsXml()).Items.Cast<BaseShortcut>().Select(shortcut => shortcut.Identifier));
				Assert.DoesNotContain("Shared folder", ShownShortcuts(form));
			});
		}

		[Fact]
		public void AClientRequirementAddedInAShortcutsPropertiesIsSaved()
		{
			Run(() =>
			{
				MainForm form = StartAsAdministrator(server);
				Tree(form).SelectedNode = Node(form, "Tools");
				Guid identifier = SelectShortcut(form, "Local page");

				OnDialog<WebShortcutForm>(dialog =>
				{
					ShortcutClientRequirementsUI requirements = Field<ShortcutClientRequirementsUI>(dialog, "clientRequirementsUI");
					Field<ComboBox>(requirements, "operatingSystemArchitectureComboBox").SelectedIndex = (int)ClientOperatingSystemArchitecture.x64;
					// New Registry Requirement opens the requirement in its own dialog.
					OnDialog<ShortcutClientRequirementForm>(requirement =>
					{
						Text(Field<ShortcutClientRequirementGeneralSettingsUI>(requirement, "generalSettingsUI"), "displayNameTextBox").Text = "Example installed";
						ShortcutClientRegistryRequirementRegistrySettingsUI registry = Field<ShortcutClientRegistryRequirementRegistrySettingsUI>(requirement, "registrySettingsUI");
						Text(registry, "keyNameTextBox").Text = @"HKEY_LOCAL_MACHINE\Software\Example";
						Text(registry, "valueNameTextBox").Text = "Version";
						Field<RadioButton>(registry, "validationTypeStringRadioButton").Checked = true;
						Text(registry, "regularExpressionTextBox").Text = "^7\\.";
						Field<Button>(requirement, "okButton").PerformClick();
					});
					Field<ToolStripMenuItem>(requirements, "contextMenuNewRegistryRequirement").PerformClick();
					Field<Button>(dialog, "okButton").PerformClick();
				});
				Field<ToolStripMenuItem>(form, "propertiesContextMenu").PerformClick();

				ShortcutClientRequirements saved = ShortcutPackage.FromXml(ServerConnection.Administration.GET_ShortcutXml(identifier)).Shortcut.ClientRequirements;
				Assert.Equal(ClientOperatingSystemArchitecture.x64, saved.OperatingSystemArchitecture);
				ShortcutClientRegistryRequirement added = Assert.IsType<ShortcutClientRegistryRequirement>(Assert.Single(saved.Items));
				Assert.Equal("Example installed", added.General.DisplayName);
				Assert.Equal(@"HKEY_LOCAL_MACHINE\Software\Example", added.Registry.KeyName);
				Assert.Equal(RegistryValueValidationType.String, added.Registry.ValueValidationType);
				Assert.Equal("^7\\.", added.Registry.RegularExpression);
			});
		}
	}
}
