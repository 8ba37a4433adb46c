/*
 * Lets the user pick accounts from a server-provided account source and returns their security
 * identifiers or resolved names. On load it fills the source list from
 * ServerConnection.Administration. Changing the source clears the results and enables the name
 * filter only for non-Windows sources. Search, or Enter in the filter box, queries accounts with a
 * wildcard pattern built by SearchFilter and lists them, keeping each Sid in the item's Tag. OK
 * stays disabled until a row is selected, and callers read SelectedSecurityIdentifiers or
 * SelectedAccountNames after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using CALSANEX.Support;
using CALSANEX.Windows.UI;
using CALSANEX.XIA.Links.Client.Support;
using CALSANEX.XIA.Links.Client.Support.AdministrationWebServiceReference;

namespace CALSANEX.XIA.Links.Client
{
	public partial class AccountBrowserForm : Form
	{
		public AccountBrowserForm()
		{
			InitializeComponent();
		}

		private void AccountBrowserForm_Load(object sender, EventArgs e)
		{
			HelpProviderSupport.SetupHelpProvider(helpProvider);
			// Index 0 is "Starts with", so by default SearchFilter appends a trailing wildcard.
			this.filterTypeComboBox.SelectedIndex = 0;
			this.LoadAccountSources();
		}

		#region Public Property(s)

		[Description("Determines whether multiple users can be selected.")]
		public bool AllowMultiSelect
		{
			get { return accountsListView.MultiSelect; }
			set { accountsListView.MultiSelect = value; }
		}

		#endregion

		#region Private Method(s)

		private void LoadAccountSources()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				AccountSources sources = ServerConnection.Administration.GET_AccountSources();
				// A null AccountSource array is replaced by an empty one, so no items are added.
				foreach (AccountSource source in sources.AccountSource ?? new AccountSource[0])
				{
					ComboBoxItem item = sourceComboBox.Items.Add(source.Name, source);
					// A Windows source is preselected only when it is the sole source, while a
					// Metabase source is always preselected, and the last one wins if there are
					// several. Setting SelectedIndex raises SourceComboBox_SelectedIndexChanged.
					if ((source.SourceType == AccountSourceType.Windows) && (sources.AccountSource.Length == 1))
					{
						sourceComboBox.SelectedIndex = sourceComboBox.Items.IndexOf(item);
					}
					if (source.SourceType == AccountSourceType.Metabase)
					{
						sourceComboBox.SelectedIndex = sourceComboBox.Items.IndexOf(item);
					}
				}
				// Called directly because when nothing is selected no SelectedIndexChanged fires
				// to set the filter controls.
				ToggleControls();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void LoadAccounts()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				this.accountsListView.Items.Clear();
				this.okButton.Enabled = false;

				AccountSource accountSource = (AccountSource)this.sourceComboBox.SelectedItem.Value;
				Accounts accounts = ServerConnection.Administration.GET_Accounts(accountSource, SearchFilter);
				// A null Account array means no matches; the list is already cleared and OK
				// disabled.
				if (accounts.Account == null) { return; }

				foreach (Account account in accounts.Account)
				{
					// The image key picks "User", "Group" or "UserDisabled" from
					// listViewImageList.
					ListViewItem item = this.accountsListView.Items.Add(account.Name, GetImageKey(account));
					item.SubItems.Add(account.Description);
					// The Sid is kept in Tag so SelectedSecurityIdentifiers can read it back.
					item.Tag = account.Sid;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, global::CALSANEX.XIA.Links.Client.Resources.AccountBrowserForm.LoadAccountsErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		#endregion

		#region Internal Property(s)

		internal string SearchFilter
		{
			get
			{
				// Stars the user typed are dropped so only the chosen match type adds wildcards,
				// e.g. "ad*min" with "Contains" becomes "*admin*".
				string temp = this.searchFilterTextBox.Text.Replace("*", string.Empty);

				if (this.filterTypeComboBox.SelectedIndex == 0)
				{
					return String.Format("{0}*", temp);
				}
				else if (this.filterTypeComboBox.SelectedIndex == 1)
				{
					return String.Format("*{0}*", temp);
				}
				else
				{
					// "Is exactly" (index 2), or no selection, sends the bare text.
					return temp;
				}
			}
		}

		#endregion

		#region Private Methodes

		private string GetImageKey(Account account)
		{
			if (account.IsEnabled)
			{
				// AccountType's string form is the key, and a disabled account gets the "Disabled"
				// suffix, e.g. "UserDisabled".
				return Convert.ToString(account.AccountType);
			}
			else
			{
				return String.Format("{0}Disabled", Convert.ToString(account.AccountType));
			}
		}

		#endregion

		#region Event Handler(s)

		private void SearchButton_Click(object sender, EventArgs e)
		{
			this.LoadAccounts();
		}

		private void SourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.searchFilterTextBox.Clear();
			this.ToggleControls();

			if (searchFilterTextBox.Enabled)
			{
				this.searchFilterTextBox.Focus();
			}
			else
			{
				this.searchButton.Focus();
			}		
		}

		private void ToggleControls()
		{
			this.accountsListView.Items.Clear();

			// With a Windows source the filter box is disabled after being cleared, so a search
			// sends "*" under "Starts with".
			bool applyDisable = (this.sourceComboBox.SelectedItem == null) || (((AccountSource)this.sourceComboBox.SelectedItem.Value).SourceType == AccountSourceType.Windows);

			this.searchFilterTextBox.Enabled = !applyDisable;
			this.filterTypeComboBox.Enabled = !applyDisable;
			this.okButton.Enabled = false;
		}

		private void AccountBrowserForm_Shown(object sender, EventArgs e)
		{
			if (searchFilterTextBox.Enabled)
			{
				this.searchFilterTextBox.Focus();
			}
			else
			{
				this.searchButton.Focus();
			}
		}

		private void AccountsListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.okButton.Enabled = accountsListView.IsItemSelected;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			// okButton carries DialogResult.OK from the designer, so the dialog returns OK.
			this.Close();
		}

		public SerializableStringCollection SelectedSecurityIdentifiers
		{
			get
			{
				SerializableStringCollection result = new SerializableStringCollection();
				foreach (ListViewItem item in this.accountsListView.SelectedItems)
				{
					result.Add((string)item.Tag);
				}
				return result;
			}
		}

		public SerializableStringCollection SelectedAccountNames
		{
			get
			{
				// Each read makes a server call that resolves the currently selected Sids.
				return new SerializableStringCollection(ServerConnection.Administration.GET_ResolvedSecurityIdentifiers(this.SelectedSecurityIdentifiers.ToArray()));
			}
		}

		private void AccountsListView_DoubleClick(object sender, EventArgs e)
		{
			if (accountsListView.IsItemSelected)
			{
				// Set explicitly because a double-click, unlike okButton, carries no preset
				// DialogResult.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void SearchFilterTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Return))
			{
				LoadAccounts();
				// Keeps the Enter key from being processed further by the text box.
				e.SuppressKeyPress = true;
			}
		}

		private void FilterTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.searchFilterTextBox.Focus();
			// Moves the caret to the end so typing continues after the existing text.
			this.searchFilterTextBox.SelectionStart = this.searchFilterTextBox.TextLength;
		}

		#endregion
	}
}
