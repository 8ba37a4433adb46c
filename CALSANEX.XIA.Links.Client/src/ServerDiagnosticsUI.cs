using System;
using System.Windows.Forms;

using CALSANEX.Support;
using CALSANEX.XIA.Links.Client.Support;

namespace CALSANEX.XIA.Links.Client
{
	/// <summary>
	/// Shows whether the server writes its trace log, and where, and switches the trace on or off
	/// on the server at once; it is not part of the server settings the dialog saves.
	/// </summary>
	public partial class ServerDiagnosticsUI : UserControl
	{
		#region Fields

		/// <summary>
		/// Set while the page itself sets the check box, so that loading does not call the server.
		/// </summary>
		private bool loading;

		#endregion

		#region Constructors

		public ServerDiagnosticsUI()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods

		public void LoadDiagnosticsSettings()
		{
			try
			{
				if (DesignMode)
					return;

				loading = true;
				enableTraceCheckBox.Checked = ServerConnection.Administration.GET_IsTraceEnabled();
				traceLogPathTextBox.Text = ServerConnection.Administration.GET_TraceLogPath();
			}
			catch (Exception exception)
			{
				DiagnosticsSupport.Log(exception);
				MessageBox.Show(exception.Message, Resources.ServerDiagnosticsUI.LoadDiagnosticsSettingsTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				loading = false;
			}
		}

		#endregion

		#region Control Events

		private void EnableTraceCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (loading)
				return;

			try
			{
				Cursor.Current = Cursors.WaitCursor;

				if (enableTraceCheckBox.Checked)
					ServerConnection.Administration.DO_EnableTrace();
				else
					ServerConnection.Administration.DO_DisableTrace();
			}
			catch (Exception exception)
			{
				DiagnosticsSupport.Log(exception);
				MessageBox.Show(exception.Message, Resources.ServerDiagnosticsUI.ChangeTraceTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}

			// Shows the server's state, whether the change went through or not.
			LoadDiagnosticsSettings();
		}

		#endregion
	}
}
