using System;
using System.IO;
using System.Windows.Forms;

using CALSANEX.Support;
using CALSANEX.XIA.Links.Client.Support;
using CALSANEX.XIA.Links.Server.Model.Licensing;

namespace CALSANEX.XIA.Links.Client
{
	/// <summary>
	/// Shows the server's licensing information and uploads a license file to the server. The
	/// server checks the file's signature and its terms; this page only hands the file on.
	/// </summary>
	public partial class LicensingInformationUI : UserControl
	{
		#region Constructors

		public LicensingInformationUI()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Reads the licensing information from the server and shows it. A failure is shown as a
		/// warning and leaves the page empty.
		/// </summary>
		public void LoadLicensingInformation()
		{
			try
			{
				if (DesignMode)
					return;

				ShowLicensingInformation(LicensingInformation.FromXml(ServerConnection.Administration.GET_LicensingInformationXml()));
			}
			catch (Exception exception)
			{
				DiagnosticsSupport.Log(exception);
				MessageBox.Show(exception.Message, Resources.LicensingInformationUI.LoadLicensingInformationExceptionTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void ShowLicensingInformation(LicensingInformation licensingInformation)
		{
			licenseListView.Items.Clear();
			// The server's reason for refusing the license, when it refuses it.
			statusLabel.Text = licensingInformation.IsLicensed ? String.Empty : licensingInformation.ExceptionMessage;

			BaseLicense license = licensingInformation.License;

			if (license == null)
			{
				AddValue(Resources.LicensingInformationUI.LicenseType, Resources.LicensingInformationUI.NotConfigured);
				return;
			}

			string coverageType;
			string coverageValue;

			if (license is XiaLinksEnterpriseLicense)
			{
				XiaLinksEnterpriseLicense enterpriseLicense = (XiaLinksEnterpriseLicense)license;
				coverageType = enterpriseLicense.CoverageTypeString;
				coverageValue = enterpriseLicense.CoverageValues.Count == 0 ? Resources.LicensingInformationUI.AnyMachine : enterpriseLicense.CoverageValues.ToCsv();
			}
			else if (license is XiaLinksTrialLicense)
			{
				coverageType = Resources.LicensingInformationUI.AnyMachine;
				coverageValue = Resources.LicensingInformationUI.AnyMachine;
			}
			else
			{
				throw new ArgumentException(String.Format(Resources.LicensingInformationUI.LicenseTypeUnknownException, license.GetType().Name));
			}

			AddValue(Resources.LicensingInformationUI.LicenseType, license.LicenseTypeDisplayName);
			AddValue(Resources.LicensingInformationUI.CustomerName, license.CustomerName);
			AddValue(Resources.LicensingInformationUI.CoverageType, coverageType);
			AddValue(Resources.LicensingInformationUI.CoverageValue, coverageValue);
			AddValue(Resources.LicensingInformationUI.ExpiryDate, license.ExpiryDate == DateTime.MaxValue ? Resources.LicensingInformationUI.NeverExpires : license.ExpiryDate.ToLongDateString());
			AddValue(Resources.LicensingInformationUI.SupportExpiryDate, license.SupportExpiryDate.ToLongDateString());
			AddValue(Resources.LicensingInformationUI.Notes, license.Notes);
		}

		private void AddValue(string name, string value)
		{
			licenseListView.Items.Add(name).SubItems.Add(value);
		}

		#endregion

		#region Control Events

		/// <summary>
		/// The file goes to the server as it is; the server refuses one that is not signed or
		/// whose terms do not hold, and the page then shows the server's current state again.
		/// </summary>
		private void UploadLicenseButton_Click(object sender, EventArgs e)
		{
			try
			{
				using (OpenFileDialog dialog = new OpenFileDialog())
				{
					dialog.Title = Resources.LicensingInformationUI.SelectLicenseFile;
					dialog.Filter = Resources.LicensingInformationUI.LicenseFileFilter;

					if (dialog.ShowDialog() != DialogResult.OK)
						return;

					Cursor.Current = Cursors.WaitCursor;
					ServerConnection.Administration.DO_UploadLicenseFile(File.ReadAllText(dialog.FileName));
				}
			}
			catch (Exception exception)
			{
				DiagnosticsSupport.Log(exception);
				MessageBox.Show(exception.Message, Resources.LicensingInformationUI.UploadLicenseExceptionTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}

			LoadLicensingInformation();
		}

		#endregion
	}
}
