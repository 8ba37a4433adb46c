/*
 * Runs client startup behind a splash screen. A timer tick calls Startup, which connects to the
 * server, either automatically from registry settings or through a connection dialog. If no
 * client-access connection results, it restores data from a zipped offline cache. If connected, it
 * checks licensing, pulls settings, images, sections, shortcuts and favorites, and rewrites that
 * cache. Every loaded item is kept in this form's fields, so ProcessShortcuts can run only after
 * one of the two load paths has filled clientSettings and shortcuts. When processing completes,
 * the handler hands all fields to a new MainForm and disposes the splash.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CALSANEX.Support;
using CALSANEX.Support.Compression;
using CALSANEX.XIA.Links.Client.Model;
using CALSANEX.XIA.Links.Client.Support;
using CALSANEX.XIA.Links.Server.Model;
using Xceed.FileSystem;
using Xceed.Zip;

namespace CALSANEX.XIA.Links.Client
{	
	public class StartupForm : System.Windows.Forms.Form 
	{
        #region Properties
        /// <summary>
        /// Connect is the default. Refresh makes Startup skip PerformConnection and reuse the
        /// current server connection, or fall back to offline data if there is none.
        /// </summary>
        private StartupFormMode _Mode = StartupFormMode.Connect;
        /// <summary>
        /// Filled from the registry by PerformConnection and handed to ConnectionForm. In Refresh
        /// mode it stays unset.
        /// </summary>
        private ClientRegistrySettings settings;
        private Sections sections;
        private SectionCustomImages sectionCustomImages;
        private Shortcuts shortcuts;
        private ShortcutCustomIcons shortcutCustomIcons;
        private ClientSettings clientSettings;
        private ClientHeaderPanelImage clientHeaderPanelImage;
        private ClientTitleImage clientTitleImage;
        private ShortcutProcessor shortcutProcessor;
        private ShortcutUsageDataSettings shortcutUsageDataSettings;
        /// <summary>
        /// Set by PerformAutomaticConnection only when the failure carried HTTP 401.
        /// PerformConnection then prompts for credentials even though a URL is stored.
        /// </summary>
        private bool automationConnectUnauthorized = false;
        /// <summary>
        /// Set by LoadOfflineData's catch block. Application.Exit does not stop the running method,
        /// so Startup needs this flag to stop.
        /// </summary>
        private bool offlineDataLoadFailed = false;
        private UserFavorites userFavorites;
        #endregion

        #region Constructor/Destructor
        public StartupForm()
		{
			InitializeComponent();
		}
        #endregion

        #region Form Events
        private void StartupForm_Load(object sender, EventArgs e)
        {
            Version currentVersion = Assembly.GetEntryAssembly().GetName().Version;
            titleLabel.Text = string.Format(Resources.StartupForm.Title, currentVersion.Major, currentVersion.Minor);
        }

        /// <summary>
        /// The timer is enabled in InitializeComponent, so startup work runs on a later tick rather
        /// than in Load, after the splash has been shown.
        /// </summary>
        private void startupTimer_Tick(object sender, EventArgs e)
        {
            // Disabled before Startup because Startup opens modal dialogs that pump messages. A
            // still-enabled timer would tick again and re-enter Startup.
            startupTimer.Enabled = false;
            Startup();
        }

        private void StartupForm_Shown(object sender, EventArgs e) {}
        #endregion

        #region Properties
		/// <summary>
		/// Read once when Startup begins. Set it before the first timer tick for it to take effect.
		/// </summary>
		public StartupFormMode Mode
		{
			get
			{
				return _Mode;
			}
			set
			{
				_Mode = value;
			}
		}
        #endregion

        #region Support
        private void Startup()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Repaints now, because the rest of Startup blocks the UI thread.
                this.Update();       
                
                // Example: Refresh is requested, refresh is unavailable, and client access is
                // connected, so a full reconnect runs. If client access is not connected, Mode
                // stays Refresh and the offline cache is used.
                if (Mode == StartupFormMode.Refresh && !ServerConnection.IsRefreshAvailable && ServerConnection.IsClientAccessConnected)
                    Mode = StartupFormMode.Connect;
                    
                if (Mode != StartupFormMode.Refresh) PerformConnection();

                // Covers both a failed or declined connection and Refresh without a connection.
                if (!ServerConnection.IsClientAccessConnected)
                    LoadOfflineData();

                // A failed offline load has already shown its error and requested exit.
                if (offlineDataLoadFailed) return;

                // ValidateServerLicensing runs first so an unlicensed server throws before any
                // data is pulled. UpdateOfflineData runs last because it serializes every field
                // fetched before it.
                if (ServerConnection.IsClientAccessConnected)
                {                
                    ValidateServerLicensing();
                    GetShortcutUsageDataSettings();
                    GetClientSettings();
                    GetClientHeaderPanelImage();
                    GetClientTitleImage();
                    GetSections();
                    GetSectionCustomImages();
                    GetShortcuts();
                    GetShortcutCustomIcons();
                    GetUserFavorites();
                    UpdateOfflineData();
                }

                // Runs on both the online and offline paths. It reads clientSettings and
                // shortcuts, so one of those paths must have set them.
                ProcessShortcuts();                
            }
            catch (Exception exception)
            {                
                // Any exception from the connection, licensing or fetch steps ends the application
                // after this message.
                MessageBox.Show(exception.Message, Resources.StartupForm.StartupExceptionTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();            
            }
        }

        /// <summary>
        /// Returns at once if the server is licensed. A non-administrator gets an exception. An
        /// administrator is warned, shown the licensing page of the server settings dialog, and is
        /// allowed through only if the server is licensed when the dialog closes.
        /// </summary>
        private void ValidateServerLicensing()
        {
            if (ServerConnection.ClientAccess.GET_IsLicensed()) return;

            if (!ServerConnection.IsAdministrationConnected)
                throw new InvalidOperationException(Resources.StartupForm.ServerNotLicensedUserException);

            MessageBox.Show(Resources.StartupForm.ServerNotLicensedSystemAdministratorWarning, Resources.StartupForm.ServerNotLicensedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

            using (ServerSettingsForm form = new ServerSettingsForm())
            {
                form.ShowLicensing();
                form.ShowDialog();
            }
        
            if (!ServerConnection.ClientAccess.GET_IsLicensed())
                throw new InvalidOperationException(Resources.StartupForm.ServerNotLicensedSystemAdministratorException);
        }

        private void GetShortcutUsageDataSettings()
        {
            DisplayStatus(Resources.StartupForm.GetShortcutUsageDataSettings);
            // The usage-data settings are parsed from XML without a null or empty check, unlike
            // client settings.
            shortcutUsageDataSettings = ShortcutUsageDataSettings.FromXml(ServerConnection.ClientAccess.GET_ShortcutUsageDataSettingsXml());
        }

        private void GetClientSettings()
        {
            DisplayStatus(Resources.StartupForm.GetClientSettings);

			string clientSettingsXml = ServerConnection.ClientAccess.GET_CurrentClientSettingsXml();            
			// A null or empty XML string is treated as no settings at all.
			clientSettings = string.IsNullOrEmpty(clientSettingsXml) ? null : ClientSettings.FromXml(clientSettingsXml);
            
            if (clientSettings == null && !ServerConnection.IsAdministrationConnected)
                throw new InvalidOperationException(Resources.StartupForm.ClientSettingsNotAvailableException);

            // Only an administrator connection may continue without server settings. It gets a
            // default ClientSettings whose display name marks it as temporary.
            if (clientSettings == null && ServerConnection.IsAdministrationConnected)
            {
                MessageBox.Show(Resources.StartupForm.ClientSettingsNotAvailableWarning, Resources.StartupForm.ClientSettingsTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                clientSettings = new ClientSettings();
                clientSettings.General.DisplayName = Resources.StartupForm.TemporaryClientSettings;
            }
        }

        private void GetClientHeaderPanelImage()
        {
            DisplayStatus(Resources.StartupForm.GetClientHeaderPanelImage);
            clientHeaderPanelImage = ClientHeaderPanelImage.FromXml(ServerConnection.ClientAccess.GET_CurrentClientHeaderPanelImageXml());
        }

        private void GetClientTitleImage()
        {
            DisplayStatus(Resources.StartupForm.GetClientTitleImage);
            clientTitleImage = ClientTitleImage.FromXml(ServerConnection.ClientAccess.GET_CurrentClientTitleImageXml());
        }

        private void GetSections()
        {
            DisplayStatus(Resources.StartupForm.GetSections);
            sections = Sections.FromXml(ServerConnection.ClientAccess.GET_AvailableSectionsXml());
        }

        private void GetSectionCustomImages()
        {
            DisplayStatus(Resources.StartupForm.GetSectionCustomImages);
            // Custom images arrive compressed and are decompressed into XML before parsing.
            // Shortcut icons below are handled the same way.
            sectionCustomImages = SectionCustomImages.FromXml(CompressionSupport.DecompressString(ServerConnection.ClientAccess.GET_AvailableSectionCustomImagesCompressedXml()));
        }

        private void GetShortcuts()
        {
            DisplayStatus(Resources.StartupForm.GetShortcuts);
            shortcuts = Shortcuts.FromXml(ServerConnection.ClientAccess.GET_AvailableShortcutsXml());
        }

        private void GetShortcutCustomIcons()
        {
            DisplayStatus(Resources.StartupForm.GetShortcutCustomIcons);
            shortcutCustomIcons = ShortcutCustomIcons.FromXml(CompressionSupport.DecompressString(ServerConnection.ClientAccess.GET_AvailableShortcutCustomIconsCompressedXml()));
        }

        private void GetUserFavorites()
        {
            DisplayStatus(Resources.StartupForm.GetUserFavorites);
            userFavorites = UserFavorites.FromXml(ServerConnection.ClientAccess.GET_UserFavoritesXml());
        }

        /// <summary>
        /// Handlers are attached before ProcessShortcutsAsync starts, so no progress or completion
        /// event is missed. MaximumThreads comes from the current client settings.
        /// </summary>
        private void ProcessShortcuts()
        {
            DisplayStatus(Resources.StartupForm.ProcessShortcuts);

            shortcutProcessor = new ShortcutProcessor();
            shortcutProcessor.MaximumThreads = clientSettings.ShortcutProcessor.MaximumThreads;
            shortcutProcessor.ProcessingCompleted += new ShortcutProcessor.ProcessingCompletedEventHandler(ShortcutProcessor_ProcessingCompleted);
            shortcutProcessor.ShortcutProcessingCompleted += new ShortcutProcessor.ShortcutProcessingCompletedEventHandler(ShortcutProcessor_ShortcutProcessingCompleted);
            shortcutProcessor.ShortcutIconProcessing += new ShortcutProcessor.ShortcutIconProcessingEventHandler(ShortcutProcessor_ShortcutIconProcessing);
            shortcutProcessor.ProcessShortcutsAsync(shortcuts, shortcutCustomIcons);
        }

        private void ShortcutProcessor_ShortcutIconProcessing(ProcessedShortcut processedShortcut)
        {
            if (!processedShortcut.IsAvailable) return;
            // Unavailable shortcuts are skipped. Names are cut to 30 characters, and false keeps
            // these frequent updates out of the log.
            DisplayStatus(string.Format(Resources.StartupForm.ProcessShortcutIcon, StringSupport.Truncate(processedShortcut.DisplayName, 30)), false);
        }

        private void ShortcutProcessor_ShortcutProcessingCompleted(ProcessedShortcut processedShortcut, int totalProcessed)
        {
            // Shows progress as the running count against the full shortcut total, for example 12
            // and 40.
            DisplayStatus(string.Format(Resources.StartupForm.ProcessedShortcut, totalProcessed, shortcuts.Items.Count), false);
        }

        /// <summary>
        /// Opens the main window once processing finishes. PerformInitialSetup runs before Show.
        /// The 750 ms pause keeps the final status visible before the splash is disposed.
        /// </summary>
        private void ShortcutProcessor_ProcessingCompleted(ProcessedShortcuts processedShortcuts)
        {
            DisplayStatus(string.Format(Resources.StartupForm.ProcessedShortcuts, shortcuts.Items.Count));

            MainForm form = new MainForm();            
            form.CurrentClientHeaderPanelImage = clientHeaderPanelImage;
            form.CurrentClientSettings = clientSettings;
            form.CurrentClientTitleImage = clientTitleImage;            
            form.CurrentSectionCustomImages = sectionCustomImages;
            form.CurrentSections = sections;
            form.CurrentShortcutUsageDataSettings = shortcutUsageDataSettings;
            form.CurrentUserFavorites = userFavorites;
            form.ProcessedShortcuts = processedShortcuts;

            form.PerformInitialSetup();

            System.Threading.Thread.Sleep(750);

            form.Show();
            this.Dispose();
        }
        
        public string OfflineDataDirectoryPath
        {
            get
            {
                // Expands per user through %APPDATA%. Both UpdateOfflineData and LoadOfflineData
                // use this folder.
                return Environment.ExpandEnvironmentVariables(@"%APPDATA%\CALSANEX Solutions\XIA Links Client\Offline Data");
            }
        }

        /// <summary>
        /// Failures here are only logged and shown as a warning, so startup continues with the data
        /// already fetched.
        /// </summary>
        private void UpdateOfflineData()
        {
            try
            {            
                DisplayStatus(Resources.StartupForm.UpdateOfflineData);

                // With offline mode off, the whole cache folder and its contents are deleted, and
                // nothing is written.
                if (!clientSettings.OfflineMode.Enabled)
                {
                    DiagnosticsSupport.Log(string.Format(Resources.StartupForm.DeleteOfflineData, OfflineDataDirectoryPath));

                    if (Directory.Exists(OfflineDataDirectoryPath))
                        Directory.Delete(OfflineDataDirectoryPath, true);

                    return;
                }

                DiagnosticsSupport.Log(string.Format(Resources.StartupForm.SaveOfflineData, OfflineDataDirectoryPath));

                Directory.CreateDirectory(OfflineDataDirectoryPath);                               
                
                // Clones are taken only when filtering, so the in-memory shortcuts and icons used
                // by ProcessShortcuts stay complete. Without filtering, the same objects are
                // serialized as they are.
                Shortcuts storedShortcuts = clientSettings.OfflineMode.RemoveShortcutsNotAvailableOffline ? shortcuts.Clone() : shortcuts;
                ShortcutCustomIcons storedShortcutCustomIcons = clientSettings.OfflineMode.RemoveShortcutsNotAvailableOffline ? shortcutCustomIcons.Clone() : shortcutCustomIcons;
                
                if (clientSettings.OfflineMode.RemoveShortcutsNotAvailableOffline)
                {
                    // Each shortcut not available offline is removed by identifier from both the
                    // shortcut list and the icon list, so the cache keeps no icon without its
                    // shortcut.
                    foreach(BaseShortcut shortcut in storedShortcuts.Items.FindByOfflineAvailability(false))
                    {
                        storedShortcuts.Items.Remove(shortcut.Identifier);
                        storedShortcutCustomIcons.Items.Remove(shortcut.Identifier);
                    }                    
                }

                // Uses the same archive path and entry names that LoadOfflineData reads back.
                ZipArchive zip = new ZipArchive(new DiskFile(Path.Combine(OfflineDataDirectoryPath, "OfflineData.zip")));
                AddZippedFile(zip, "ClientSettings.xml", clientSettings.ToXml(true));
                AddZippedFile(zip, "ClientHeaderPanelImage.xml", clientHeaderPanelImage.ToXml(true));
                AddZippedFile(zip, "ClientTitleImage.xml", clientTitleImage.ToXml(true));
                AddZippedFile(zip, "Sections.xml", sections.ToXml(true));
                AddZippedFile(zip, "SectionCustomImages.xml", sectionCustomImages.ToXml(true));
                AddZippedFile(zip, "Shortcuts.xml", storedShortcuts.ToXml(true));
                AddZippedFile(zip, "ShortcutCustomIcons.xml", storedShortcutCustomIcons.ToXml(true));
                AddZippedFile(zip, "UserFavorites.xml", userFavorites.ToXml(true));
            }
            catch (Exception exception)
            {
                DiagnosticsSupport.Log(string.Format(Resources.StartupForm.UpdateOfflineDataException, exception.Message));
                MessageBox.Show(exception.Message, Resources.StartupForm.UpdateOfflineDataTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Creates the entry if it is not already in the archive, then writes the string into it as
        /// UTF-8 bytes.
        /// </summary>
        private void AddZippedFile(ZipArchive zip, string fileName, string value)
        {
            ZippedFile zippedFile = (ZippedFile)zip.GetFile(fileName);
            
            if (!zippedFile.Exists)
                zippedFile.Create();
            
            using (Stream zippedFileStream = zippedFile.OpenWrite(true))
            {                
                byte[] zippedFileContentBuffer = Encoding.UTF8.GetBytes(value);
                zippedFileStream.Write(zippedFileContentBuffer, 0, zippedFileContentBuffer.Length);
            }
        }

        /// <summary>
        /// Reads every cache entry into the same fields the server fetch fills. Any failure is
        /// logged, shown as a fatal error, sets offlineDataLoadFailed and requests exit.
        /// </summary>
        private void LoadOfflineData()
        {
            try
            {
                DisplayStatus(Resources.StartupForm.LoadOfflineData);

                string path = Path.Combine(OfflineDataDirectoryPath, "OfflineData.zip");

                // With no archive there is nothing to run from offline, so this becomes the fatal
                // path through the catch below.
                if (!File.Exists(path))
                    throw new FileNotFoundException(Resources.StartupForm.OfflineDataNotFound); 

                ZipArchive zip = new ZipArchive(new DiskFile(path));
                clientSettings = ClientSettings.FromXml(GetZippedFileContents(zip, "ClientSettings.xml"), true);
                clientHeaderPanelImage = ClientHeaderPanelImage.FromXml(GetZippedFileContents(zip, "ClientHeaderPanelImage.xml"), true);
                clientTitleImage = ClientTitleImage.FromXml(GetZippedFileContents(zip, "ClientTitleImage.xml"), true);
                sections = Sections.FromXml(GetZippedFileContents(zip, "Sections.xml"), true);
                sectionCustomImages = SectionCustomImages.FromXml(GetZippedFileContents(zip, "SectionCustomImages.xml"), true);
                shortcuts = Shortcuts.FromXml(GetZippedFileContents(zip, "Shortcuts.xml"), true);
                shortcutCustomIcons = ShortcutCustomIcons.FromXml(GetZippedFileContents(zip, "ShortcutCustomIcons.xml"), true);
                // UserFavorites.xml is the only entry allowed to be missing. It then parses from
                // an empty string.
                userFavorites = UserFavorites.FromXml(GetZippedFileContents(zip, "UserFavorites.xml", true), true);

                // The age check comes after loading because MaximumAge comes from the cached
                // settings. Example: MaximumAge 7 and an archive last written 10 days ago is
                // earlier than now minus 7 days, so it throws.
                if (File.GetLastWriteTime(path) < DateTime.Now.AddDays(-clientSettings.OfflineMode.MaximumAge))
                    throw new InvalidOperationException(string.Format(Resources.StartupForm.OfflineDataMaximumAgeExceededException, clientSettings.OfflineMode.MaximumAge));
            }
            catch (Exception exception)
            {
                DiagnosticsSupport.Log(string.Format(Resources.StartupForm.LoadOfflineDataException, exception.Message));
                MessageBox.Show(string.Format(Resources.StartupForm.LoadOfflineDataFatalException, exception.Message), Resources.StartupForm.LoadOfflineDataTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                offlineDataLoadFailed = true;
                Application.Exit();
            }
        }

        private string GetZippedFileContents(ZipArchive zip, string fileName)
        {
            return GetZippedFileContents(zip, fileName, false);
        }
                
        /// <summary>
        /// With allowFileNotFound, a missing entry is logged and yields an empty string. Otherwise
        /// the entry is opened and read whole, with StreamReader's default UTF-8, matching how
        /// AddZippedFile writes.
        /// </summary>
        private string GetZippedFileContents(ZipArchive zip, string fileName, bool allowFileNotFound)
        {            
            ZippedFile zippedFile = (ZippedFile)zip.GetFile(fileName);
                
            if (!zippedFile.Exists && allowFileNotFound)
            {            
                DiagnosticsSupport.Log(string.Format(Resources.StartupForm.OfflineDataZippedFileNotFoundWarning, zippedFile.Name));               
                return string.Empty;
            }
                        
            using (Stream zippedFileStream = zippedFile.OpenRead())
            {
                using (StreamReader zippedFileStreamReader = new StreamReader(zippedFileStream))
                {
                    return zippedFileStreamReader.ReadToEnd();
                }
            }             
        }

        /// <summary>
        /// Always disconnects first, so no earlier connection survives a reconnect. A URL failure
        /// that is not a 401 does not prompt, and Startup then falls back to the offline cache.
        /// </summary>
        private void PerformConnection()
        {
            ServerConnection.Disconnect();

            DisplayStatus(Resources.StartupForm.LoadingRegistrySettings);
            settings = ClientRegistry.LoadSettings();

            // Automatic login runs only in Connect mode with current-credential login enabled.
            // Every other case goes straight to the connection dialog.
            if (Mode == StartupFormMode.Connect && settings.IsCurrentCredentialsEnabled)
            {
                PerformAutomaticConnection();

                if (!ServerConnection.IsClientAccessConnected && settings.IsPromptCredentialsEnabled)
                {
                    // Prompts only when there is no stored URL, or when the stored URL rejected
                    // the current credentials with 401.
                    if (string.IsNullOrEmpty(settings.Url) || this.automationConnectUnauthorized)
                        PerformConnectionUsingForm();
                }
            }
            else
            {
                PerformConnectionUsingForm();
            }
        }

        /// <summary>
        /// Errors are absorbed. The caller judges success only by
        /// ServerConnection.IsClientAccessConnected.
        /// </summary>
        private void PerformAutomaticConnection()
        {
            try
            {
                // Without configured settings, no connection is attempted, and
                // automationConnectUnauthorized keeps its previous value.
                if (!settings.IsConfigured) return;
                if (!settings.IsCurrentCredentialsEnabled) return;

                DisplayStatus(Resources.StartupForm.PerformAutomaticConnection);

                ServerConnectionSettings connectionSettings = new ServerConnectionSettings();
                connectionSettings.Url = settings.Url;
                connectionSettings.MaxReceivedMessageSize = settings.MaxReceivedMessageSize;
                connectionSettings.ReceiveTimeout = settings.ReceiveTimeout;
                connectionSettings.SendTimeout = settings.SendTimeout;
                ServerConnection.ConnectClientAccess(connectionSettings);

                // The administration connection is opened only when the server reports this user
                // as a system administrator. Licensing and client-settings checks depend on it.
                if (ServerConnection.ClientAccess.GET_IsSystemAdministrator())
                    ServerConnection.ConnectAdministration(connectionSettings);
                
                this.automationConnectUnauthorized = false;
            }
            catch (Exception exception)
            {
                // Only an exception carrying HTTP 401 sets the flag. Timeouts and other errors
                // clear it.
                this.automationConnectUnauthorized = ExceptionSupport.HasHttpStatusCode(exception) && ExceptionSupport.GetHttpStatusCode(exception) == HttpStatusCode.Unauthorized;

                // Disconnects so that a half-opened client access connection does not count as
                // connected.
                ServerConnection.Disconnect();
                DiagnosticsSupport.Log(string.Format(Resources.StartupForm.PerformAutomaticConnectionExeption, exception.Message));
            }
        }

        /// <summary>
        /// The dialog receives the registry settings. Its outcome is read afterwards through
        /// ServerConnection's connection state.
        /// </summary>
        private void PerformConnectionUsingForm()
        {
            using (ConnectionForm form = new ConnectionForm())
            {
                DisplayStatus(Resources.StartupForm.PromptingConnectionSettings);
                form.Settings = settings;
                form.ShowDialog();
            }
        }

        private void DisplayStatus(string status)
        {
            DisplayStatus(status, true);
        }

        /// <summary>
        /// Logs unless told not to, then forces the label to repaint at once, since the UI thread
        /// is busy with startup work.
        /// </summary>
        private void DisplayStatus(string status, bool log)
        {            
			if (log) DiagnosticsSupport.Log(status);

            statusLabel.Text = status;
            statusLabel.Update();
        }
        #endregion

        #region Windows Form Designer generated code
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Timer startupTimer;
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed components, such as the startup timer, are disposed, and only when
            // called through Dispose rather than a finalizer.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartupForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.titleLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.startupTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(109, 49);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(221, 123);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.ForeColor = System.Drawing.Color.White;
            this.titleLabel.Location = new System.Drawing.Point(19, 219);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(141, 37);
            this.titleLabel.TabIndex = 2;
            this.titleLabel.Text = "[VERSION]";
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel.ForeColor = System.Drawing.Color.White;
            this.statusLabel.Location = new System.Drawing.Point(23, 256);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(87, 15);
            this.statusLabel.TabIndex = 3;
            this.statusLabel.Text = "Getting ready...";
            // 
            // startupTimer
            // 
            this.startupTimer.Enabled = true;
            this.startupTimer.Tick += new System.EventHandler(this.startupTimer_Tick);
            // 
            // StartupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.ClientSize = new System.Drawing.Size(445, 294);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StartupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "StartupForm";
            this.Load += new System.EventHandler(this.StartupForm_Load);
            this.Shown += new System.EventHandler(this.StartupForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
    }
}
