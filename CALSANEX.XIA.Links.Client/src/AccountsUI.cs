/*
 * Edits a list of account names in a multi-value text box and keeps them in a
 * SerializableAccountReferences object. Whenever the box loses focus or the browse dialog adds
 * names, the server resolves the names and the box text is rewritten with the result. Setting
 * Accounts clones the value and loads the box, and reading it commits the box back first. IsValid
 * and ValidateForm both rest on whether that same resolve call throws.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using CALSANEX.Support;
using CALSANEX.XIA;
using CALSANEX.XIA.Links.Client.Support;

namespace CALSANEX.XIA.Links.Client
{
	public partial class AccountsUI : UserControl
    {
        #region Fields (1) 

        /// <summary>
        /// Brought up to date with the box only when Accounts is read.
        /// </summary>
        [NonSerialized]
        private SerializableAccountReferences accounts = new SerializableAccountReferences();

        #endregion Fields 

        #region Constructors (1) 

        public AccountsUI()
        {
			InitializeComponent();
        }

        #endregion Constructors 

        #region Methods (6) 

        // Private Methods (5) 

        private void AccountNamesTextBox_Leave(object sender, EventArgs e)
        {
            ResolveAccountNames();
        }

        private void BrowseAccountsButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (AccountBrowserForm form = new AccountBrowserForm())
                {
                    if (form.ShowDialog() != DialogResult.OK)
                        return;

                    // Picked names are added to those already in the box, and then all of them are
                    // resolved together.
                    SerializableStringCollection accounts = accountNamesTextBox.Values;

                    foreach (string accountName in form.SelectedAccountNames)
                        accounts.Add(accountName);

                    accountNamesTextBox.Values = accounts;
                    ResolveAccountNames();
                    accountNamesTextBox.Focus();
                }
            }
            catch (Exception exception)
            {
                // Resolve failures never arrive here, since ResolveAccountNames shows its own
                // message.
                MessageBox.Show(exception.Message, Resources.AccountsUI.BrowseAccountsTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void CommitSettings()
        {
            // Clears earlier items and adds the whole box collection as one item.
            accounts.Items.Clear();
            accounts.Items.Add(accountNamesTextBox.Values);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void LoadSettings()
        {
            accountNamesTextBox.Values = accounts.ToAccountNames();
        }

        private void ResolveAccountNames()
        {
            try
            {
                // In the designer the text stays as typed and no server call is made.
                if (DesignMode)
                    return;

                // The box text is replaced by the names the server returns, so the user sees their
                // resolved form.
                SerializableStringCollection accountNames = new SerializableStringCollection(ServerConnection.Administration.GET_ResolvedAccountNames(accountNamesTextBox.Values.ToArray()));
                accountNamesTextBox.Text = accountNames.ToString();
                accountNamesTextBox.ScrollToEnd();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, Resources.AccountsUI.ResolveAccountNamesTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

		#endregion Methods 

		#region Properties (2)

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SerializableAccountReferences Accounts
        {
            get
            {
                // Commits first, then hands back the control's own instance rather than a copy.
                CommitSettings();
                return accounts;
            }
            set
            {
                // Stores a clone so edits made here do not reach the caller's object; a null value
                // throws.
                accounts = value.Clone();
                LoadSettings();
            }
        }

		#endregion Properties

		#region Interface Methods (2)

        #region IValidateForm Methods (2)

        public bool IsValid
        {
            get
            {
                try
                {
                    // The returned names are discarded; only whether the call throws matters.
                    ServerConnection.Administration.GET_ResolvedAccountNames(accountNamesTextBox.Values.ToArray());
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public void ValidateForm()
        {
            try
            {
                ServerConnection.Administration.GET_ResolvedAccountNames(accountNamesTextBox.Values.ToArray());
            }
            catch (Exception)
            {
                // Focuses the box, then rethrows the original exception to the caller.
                accountNamesTextBox.Focus();
                throw;
            }
        }

        #endregion IValidateForm Methods

        #endregion Interface Methods

		#region Designer Ignore
		private IContainer components;
		#endregion

		#region Initialize Components
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountsUI));
			this.browseAccountsButton = new System.Windows.Forms.Button();
			this.accountNamesTextBox = new CALSANEX.Windows.UI.MultiValueTextBox();
			this.SuspendLayout();
			// 
			// browseAccountsButton
			// 
			this.browseAccountsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.browseAccountsButton.Location = new System.Drawing.Point(266, 71);
			this.browseAccountsButton.Name = "browseAccountsButton";
			this.browseAccountsButton.Size = new System.Drawing.Size(83, 22);
			this.browseAccountsButton.TabIndex = 1;
			this.browseAccountsButton.Text = "Browse...";
			this.browseAccountsButton.UseVisualStyleBackColor = true;
			this.browseAccountsButton.Click += new System.EventHandler(this.BrowseAccountsButton_Click);
			// 
			// accountNamesTextBox
			// 
			this.accountNamesTextBox.AcceptsReturn = true;
			this.accountNamesTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.accountNamesTextBox.Location = new System.Drawing.Point(0, 0);
			this.accountNamesTextBox.Multiline = true;
			this.accountNamesTextBox.Name = "accountNamesTextBox";
			this.accountNamesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.accountNamesTextBox.Size = new System.Drawing.Size(349, 67);
			this.accountNamesTextBox.TabIndex = 0;
			this.accountNamesTextBox.Values = ((CALSANEX.Support.SerializableStringCollection)(resources.GetObject("accountNamesTextBox.Values")));
			this.accountNamesTextBox.WordWrap = false;
			this.accountNamesTextBox.Leave += new System.EventHandler(this.AccountNamesTextBox_Leave);
			// 
			// AccountsUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.browseAccountsButton);
			this.Controls.Add(this.accountNamesTextBox);
			this.Name = "AccountsUI";
			this.Size = new System.Drawing.Size(349, 95);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region UI Controls
		private Button browseAccountsButton;
		private CALSANEX.Windows.UI.MultiValueTextBox accountNamesTextBox;
		#endregion
	}
}
