using System;
using System.Windows.Forms;

using CALSANEX.Support;
using CALSANEX.XIA.Links.Client.Support;

namespace CALSANEX.XIA.Links.Client
{
	/// <summary>
	/// Removes from every user's favorites the shortcuts that no longer exist. The action runs on the server at once, apart from the settings the dialog saves.
	/// </summary>
	public partial class UserFavoritesUI : UserControl
	{
		#region Constructors

		public UserFavoritesUI()
		{
			InitializeComponent();
		}

		#endregion

		#region Control Events

		private void RemoveOrphanedUserFavoritesButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (MessageBox.Show(Resources.UserFavoritesUI.RemoveOrphanedUserFavoritesConfirmation, Resources.UserFavoritesUI.RemoveOrphanedUserFavoritesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;

				Cursor.Current = Cursors.WaitCursor;
				ServerConnection.Administration.DO_RemoveOrphanedUserFavorites();
				Cursor.Current = Cursors.Default;

				MessageBox.Show(Resources.UserFavoritesUI.RemoveOrphanedUserFavoritesCompleted, Resources.UserFavoritesUI.RemoveOrphanedUserFavoritesTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception exception)
			{
				DiagnosticsSupport.Log(exception);
				MessageBox.Show(exception.Message, Resources.UserFavoritesUI.RemoveOrphanedUserFavoritesTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		#endregion
	}
}
