using System;
using System.Windows.Forms;

using CALSANEX.Support;
using CALSANEX.XIA.Links.Client.Support;

namespace CALSANEX.XIA.Links.Client
{
	/// <summary>
	/// The server keeps the system configuration in memory. Clearing the cache makes it read the configuration again. The action runs on the server at once, apart from the settings the dialog saves.
	/// </summary>
	public partial class ServerCacheUI : UserControl
	{
		#region Constructors

		public ServerCacheUI()
		{
			InitializeComponent();
		}

		#endregion

		#region Control Events

		private void ClearCacheButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (MessageBox.Show(Resources.ServerCacheUI.ClearCacheConfirmation, Resources.ServerCacheUI.ClearCacheTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;

				Cursor.Current = Cursors.WaitCursor;
				ServerConnection.Administration.DO_ClearSystemConfigurationCache();
				Cursor.Current = Cursors.Default;

				MessageBox.Show(Resources.ServerCacheUI.ClearCacheCompleted, Resources.ServerCacheUI.ClearCacheTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception exception)
			{
				DiagnosticsSupport.Log(exception);
				MessageBox.Show(exception.Message, Resources.ServerCacheUI.ClearCacheTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		#endregion
	}
}
