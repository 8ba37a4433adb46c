using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALSANEX.Windows.UI;
using CALSANEX.XIA.Links.Client.Model;
using CALSANEX.XIA.Links.Client.Support;
using CALSANEX.XIA.Links.Server.Model;
using Xunit;
using static CALSANEX.XIA.Links.Client.Tests.ClientSession;

namespace CALSANEX.XIA.Links.Client.Tests
{
	/// <summary>
	/// The main window's jobs, each from a MainForm that StartupForm built from the stand-in's answers.
	/// </summary>
	public class MainFormTests : IClassFixture<StandInServer>
	{
		private readonly StandInServer server;

		public MainFormTests(StandInServer server)
		{
			this.server = server;
		}

		private MainForm StartOnline()
		{
			server.Connect();
			return ClientSession.StartOnline();
		}

		private static void SelectSection(MainForm form, string name)
		{
			AdvancedTreeView treeView = Field<AdvancedTreeView>(form, "treeView");
			treeView.SelectedNode = treeView.Nodes.Cast<TreeNode>().Single(node => node.Text == name);
		}

		private static string[] ShownShortcuts(MainForm form)
		{
			return Field<AdvancedListView>(form, "shortcutsListView").Items.Cast<ListViewItem>().Select(item => item.Text).OrderBy(name => name).ToArray();
		}

		private static void SelectShortcut(MainForm form, string name)
		{
			AdvancedListView listView = Field<AdvancedListView>(form, "shortcutsListView");
			foreach (ListViewItem item in listView.Items)
				item.Selected = item.Text == name;
		}

		/// <summary>Opens the shortcut list's context menu, as a right click does, and clicks one of its entries.</summary>
		private static void ClickContextMenu(MainForm form, string entry)
		{
			AdvancedContextMenuStrip contextMenu = Field<AdvancedContextMenuStrip>(form, "contextMenu");
			contextMenu.Show(Field<AdvancedListView>(form, "shortcutsListView"), new Point(5, 5));
			Field<ToolStripMenuItem>(form, entry).PerformClick();
			contextMenu.Close();
		}

		[Fact]
		public void ASectionShowsItsShortcuts()
		{
			Run(() =>
			{
				MainForm form = StartOnline();

				SelectSection(form, "Tools");
				Assert.Equal(new[] { "Local page", "Team site" }, ShownShortcuts(form));

				SelectSection(form, "Reference");
				Assert.Equal(new[] { "Handbook" }, ShownShortcuts(form));
			});
		}

		[Fact]
		public void SearchKeepsOnlyMatchingNames()
		{
			Run(() =>
			{
				MainForm form = StartOnline();
				SelectSection(form, form.CurrentLocalizationValues.AllShortcutsSectionName);
				Assert.Equal(3, ShownShortcuts(form).Length);

				Field<SearchUI>(form, "searchUI").SearchText = "SITE";

				WaitFor(() => ShownShortcuts(form).Length == 1, "the search filters the list");
				Assert.Equal(new[] { "Team site" }, ShownShortcuts(form));
			});
		}

		[Fact]
		public void OpeningAWebShortcutStartsItsTarget()
		{
			Run(() =>
			{
				MainForm form = StartOnline();
				SelectSection(form, "Tools");
				SelectShortcut(form, "Local page");

				ClickContextMenu(form, "openContextMenu");

				WaitFor(() => File.Exists(server.MarkerPath) && File.ReadAllText(server.MarkerPath).Length > 0, "xdg-open has run");
				Assert.Equal("http://intranet.example/local\n", File.ReadAllText(server.MarkerPath));
			});
		}

		[Fact]
		public void AFavouriteIsAddedAndRemovedThroughTheServer()
		{
			Run(() =>
			{
				MainForm form = StartOnline();
				AdvancedListView favorites = Field<AdvancedListView>(form, "favoritesListView");
				SelectSection(form, "Reference");
				SelectShortcut(form, "Handbook");

				ClickContextMenu(form, "addUserFavoritesContextMenu");

				Assert.Contains("Handbook", favorites.Items.Cast<ListViewItem>().Select(item => item.Text));
				Assert.True(UserFavorites.FromXml(ServerConnection.ClientAccess.GET_UserFavoritesXml()).Items.Exists(server.Handbook.Identifier));

				AnswerYes();
				ClickContextMenu(form, "removeUserFavoritesContextMenu");

				Assert.DoesNotContain("Handbook", favorites.Items.Cast<ListViewItem>().Select(item => item.Text));
				Assert.False(UserFavorites.FromXml(ServerConnection.ClientAccess.GET_UserFavoritesXml()).Items.Exists(server.Handbook.Identifier));
			});
		}

		[Fact]
		public void SwitchingTheViewModeChangesTheList()
		{
			Run(() =>
			{
				MainForm form = StartOnline();
				AdvancedListView listView = Field<AdvancedListView>(form, "shortcutsListView");

				Field<ToolStripMenuItem>(form, "viewDetailsMenu").PerformClick();
				Assert.Equal(View.Details, listView.View);
				Assert.True(Field<ToolStripMenuItem>(form, "viewDetailsContextMenu").Checked);

				Field<ToolStripMenuItem>(form, "viewLargeIconsMenu").PerformClick();
				Assert.Equal(View.LargeIcon, listView.View);
				Assert.Same(Field<ImageList>(form, "largeImageList"), listView.LargeImageList);

				Field<ToolStripMenuItem>(form, "viewMediumIconsContextMenu").PerformClick();
				Assert.Same(Field<ImageList>(form, "mediumImageList"), listView.LargeImageList);
				Assert.True(Field<ToolStripMenuItem>(form, "viewMediumIconsMenu").Checked);
				Assert.False(Field<ToolStripMenuItem>(form, "viewLargeIconsMenu").Checked);
			});
		}

		[Fact]
		public void ClosingTheWindowEndsItAndSavesItsSize()
		{
			Run(() =>
			{
				MainForm form = StartOnline();
				form.CurrentClientSettings.Window.SaveWindowSize = true;
				form.Size = new Size(700, 500);

				// The close button's path: a close message, then FormClosing, whose Application.Exit closes the form again.
				form.Close();
				Application.DoEvents();

				Assert.True(form.IsDisposed);
				ClientRegistrySettings saved = ClientRegistry.LoadSettings();
				Assert.Equal(new Size(700, 500), new Size(saved.WindowWidth, saved.WindowHeight));
			});
		}

		[Fact]
		public void OfflineDataWrittenOnlineIsReadBackOffline()
		{
			Run(() =>
			{
				StartOnline().Dispose();

				MainForm form = StartOffline();

				Assert.False(ServerConnection.IsClientAccessConnected);
				Assert.Equal(form.CurrentLocalizationValues.OfflineStatus, Field<ToolStripStatusLabel>(form, "statusLabel").Text);
				SelectSection(form, form.CurrentLocalizationValues.AllShortcutsSectionName);
				Assert.Equal(new[] { "Handbook" }, ShownShortcuts(form));
			});
		}
	}
}
