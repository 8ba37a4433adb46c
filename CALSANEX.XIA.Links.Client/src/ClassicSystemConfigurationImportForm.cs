/*
 * Loads a classic configuration XML file into the property grid, then rebuilds its content on the
 * server through ServerConnection.Administration. Import runs three steps in a fixed order: home
 * page settings, then sections, then applications. The sections step fills sectionMappings from
 * classic section IDs to new section identifiers, and the applications step reads that map to
 * place each shortcut. The Test Import button runs the same path with CommitChanges false, so
 * every object is built and validated but no SET_ call is made. Progress and messages go to the
 * status box through Log, which also pumps window messages, so controls are disabled while an
 * import runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Client.Resources.Classic;
using CALSANEX.XIA.Links.Client.Support;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
    {
    public partial class ClassicSystemConfigurationImportForm : Form
        {
        #region Fields

        /// <summary>
        /// Assigned only when Import starts, from the property grid's selected object, and read by
        /// the three import steps; the variable of the same name inside OpenFile is a separate
        /// local.
        /// </summary>
        private ClassicSystemConfiguration classicConfiguration;
        /// <summary>
        /// Maps each classic SectionID to the Identifier of the Section created for it;
        /// ImportSections rebuilds it on every run and ImportApplications reads it.
        /// </summary>
        private Dictionary<int, Guid> sectionMappings;

        #endregion

        #region Constructors

        public ClassicSystemConfigurationImportForm()
            {
            InitializeComponent();
            }

        #endregion

        #region Event Handlers

        // HelpProvider
        private void ClassicSystemConfigurationImportForm_Load(object sender, EventArgs e)
            {
            // The help menu item follows HelpProviderSupport.EnableHelp, and the F1 shortcut on
            // that item is only active when it is enabled.
            viewHelpMenu.Enabled = HelpProviderSupport.EnableHelp;
            HelpProviderSupport.SetupHelpProvider(helpProvider);
            }

        // SplitbarChanged
        private void SplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
            {
            // Moving the splitter takes focus, so focus is handed back to the grid.
            propertyGrid.Focus();
            }

        // Opening files
        private void CloseButton_Click(object sender, EventArgs e)
            {
            // Closes the form by disposing it; ToggleControls disables this button during an
            // import, so it cannot be clicked then.
            Dispose();
            }

        private void FileExitMenu_Click(object sender, EventArgs e)
            {
            // The menu item and the Close button share one state: while ToggleControls has the
            // button disabled, Exit does nothing, so the form cannot be closed mid-import.
            if (!closeButton.Enabled)
                {
                return;
                }
            Dispose();
            }

        private void OpenButton_Click(object sender, EventArgs e)
            {
            OpenFile();
            }

        private void FileOpenMenu_Click(object sender, EventArgs e)
            {
            // Open from the menu is blocked on the same condition as the Open button, which is off
            // during an import.
            if (!openButton.Enabled)
                {
                return;
                }
            OpenFile();
            }

        /// <summary>
        /// Shows a file dialog, loads the chosen file and shows it in the grid, then enables both
        /// import buttons; if the dialog is cancelled or loading throws, the grid and buttons keep
        /// their previous state.
        /// </summary>
        private void OpenFile()
            {
            try
                {
                using (OpenFileDialog openFile = new OpenFileDialog())
                    {
                    openFile.Filter = ClassicSystemConfigurationImport.FileFilter;

                    if (openFile.ShowDialog() != DialogResult.OK)
                        {
                        return;
                        }

                    // Set only after the dialog closes, so the dialog shows the normal cursor; the
                    // finally block restores it on every path, including the early return.
                    Cursor.Current = Cursors.WaitCursor;
                    ClassicSystemConfiguration classicConfiguration = ClassicSystemConfiguration.LoadXml(openFile.FileName);
                    propertyGrid.SelectedObject = classicConfiguration;

                    testImportButton.Enabled = true;
                    importButton.Enabled = true;
                    }
                }
            catch (Exception ex)
                {
                HandleException(ex);
                }
            finally
                {
                Cursor.Current = Cursors.Default;
                }
            }

        // Classic Import
        public bool CommitChanges
            {
            get { return _CommitChanges; }
            set { _CommitChanges = value; }
            }

        /// <summary>
        /// Defaults to true; each button sets it before calling Import, so its value always matches
        /// the button that was last pressed.
        /// </summary>
        private bool _CommitChanges = true;

        private void TestImportButton_Click(object sender, EventArgs e)
            {
            CommitChanges = false;
            Import();
            }

        private void ImportButton_Click(object sender, EventArgs e)
            {
            CommitChanges = true;
            Import();
            }

        /// <summary>
        /// Disables the controls, checks that a configuration is loaded, asks for confirmation,
        /// then runs the three import steps. Returning on a No answer still reaches the finally
        /// block, which resets the progress bar and re-enables the controls.
        /// </summary>
        private void Import()
            {
            try
                {
                Cursor.Current = Cursors.WaitCursor;
                ToggleControls(false);

                // Catches the state where nothing has been loaded yet; the thrown message reaches
                // the user through HandleException.
                if (!(propertyGrid.SelectedObject is ClassicSystemConfiguration))
                    {
                    throw new ArgumentException(ClassicSystemConfigurationImport.ClassicConfigurationNullException);
                    }

                // A real import asks with a Hand icon and a test import with a Question icon; both
                // messages include the application count and the client access URL, e.g. 12
                // applications.
                if (CommitChanges && MessageBox.Show(string.Format(ClassicSystemConfigurationImport.ClassicSystemConfigurationImportConfirmation, ((ClassicSystemConfiguration)propertyGrid.SelectedObject).Applications.Items.Count, ServerConnection.ClientAccessUrl),
                                                     ClassicSystemConfigurationImport.ClassicSystemConfigurationImportTitle, MessageBoxButtons.YesNo,
                                                     MessageBoxIcon.Hand) != DialogResult.Yes)
                    {
                    return;
                    }

                if (!CommitChanges && MessageBox.Show(string.Format(ClassicSystemConfigurationImport.ClassicSystemConfigurationTestImportConfirmation, ((ClassicSystemConfiguration)propertyGrid.SelectedObject).Applications.Items.Count, ServerConnection.ClientAccessUrl),
                                                      ClassicSystemConfigurationImport.ClassicSystemConfigurationTestImportTitle,
                                                      MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                    return;
                    }

                // Get the classic configuration
                classicConfiguration = (ClassicSystemConfiguration)propertyGrid.SelectedObject;
                // Set up status
                progressBar.Maximum = classicConfiguration.Applications.Items.Count;

                // The order matters, because ImportApplications looks up sections in the map that
                // ImportSections fills. ImportHomePageSettings and ImportApplications catch their
                // own errors, but an exception from ImportSections ends the run here and skips the
                // applications.
                ImportHomePageSettings();
                ImportSections();
                ImportApplications();

                // Complete
                Log(ClassicSystemConfigurationImport.ImportComplete);
                }
            catch (Exception ex)
                {
                HandleException(ex);
                }
            finally
                {
                // Clears the progress left by the last application whatever the outcome.
                progressBar.Value = 0;
                ToggleControls(true);
                Cursor.Current = Cursors.Default;
                }
            }

        private void ToggleControls(bool enabled)
            {
            // Hiding the control box removes the title-bar close button, which Log's DoEvents
            // would otherwise let the user press mid-import.
            ControlBox = enabled;
            importButton.Enabled = enabled;
            testImportButton.Enabled = enabled;
            closeButton.Enabled = enabled;
            openButton.Enabled = enabled;
            }
            
        /// <summary>
        /// Only when the option is checked: fetches the clients settings, enables the home page on
        /// every client, and writes the classic welcome title and notes into it. The settings are
        /// validated on both runs but sent back only when committing; any error is logged and the
        /// import continues.
        /// </summary>
        private void ImportHomePageSettings()
            {
            try
                {
                // Check Wether we're importing HomePage settings
                if (!importHomePageSettingsMenu.Checked)
                    {
                    return;
                    }

                Log(ClassicSystemConfigurationImport.ImportHomePageSettings);

                // Get the shortcuts clients setting
                ClientsSettings clientsSettings = ClientsSettings.FromXml(ServerConnection.Administration.GET_ClientsSettingsXml());

                // Change the homepage settings
                foreach (ClientSettings clientSetting in clientsSettings.Items)
                    {
                    clientSetting.HomePage.Enabled = true;
                    clientSetting.HomePage.Title = classicConfiguration.HomePageSettings.WelcomeTitle;
                    clientSetting.HomePage.Description = classicConfiguration.HomePageSettings.WelcomeNotes;
                    }

                // Validate and set
                clientsSettings.Validate();
                if (CommitChanges)
                    {
                    ServerConnection.Administration.SET_ClientsSettingsXml(clientsSettings.ToXml());
                    }
                }
            catch (Exception ex)
                {
                Log(ex.Message);
                }
            }

        /// <summary>
        /// Creates one Section per classic section and records its new Identifier in
        /// sectionMappings. A parent can only be resolved if it was mapped earlier in the loop, so
        /// the sort comes first; an unknown parent gives Guid.Empty, the top level.
        /// </summary>
        private void ImportSections()
            {
            // new section mappings
            sectionMappings = new Dictionary<int, Guid>();

            Log(ClassicSystemConfigurationImport.ImportSections);

            // Sort for correct import
            classicConfiguration.Sections.Items.SortForImport();

            foreach (ClassicSection classicSection in classicConfiguration.Sections.Items)
                {
                Log(string.Format(ClassicSystemConfigurationImport.ImportSection, classicSection.SectionName));

                // Import section 
                Section section = new Section();
                // Added before the parent lookup, so a section's own ID is already in the map when
                // its parent is resolved, which is why a self-parent needs its own test. A
                // repeated SectionID makes Dictionary.Add throw, which ends ImportSections.
                sectionMappings.Add(classicSection.SectionID, section.Identifier);

                // Set General
                section.Display.ExpandNavigation = classicConfiguration.HomePageSettings.ExpandAllSections;
                // Sections take the global ExpandAllSections setting from the classic home page
                // settings.
                section.General.DisplayName = classicSection.SectionName;
                section.General.Description = classicSection.SectionDescription;

                // parent; a section marked as its own parent is imported at the top level
                section.ParentSectionIdentifier = classicSection.ParentSectionID != classicSection.SectionID && sectionMappings.ContainsKey(classicSection.ParentSectionID) ? sectionMappings[classicSection.ParentSectionID] : Guid.Empty;
                // Validate
                section.Validate();

                // Set
                if (CommitChanges)
                    {
                    // Validate runs on test imports too, so validation errors show up without
                    // anything being written.
                    ServerConnection.Administration.SET_SectionXml(new SectionPackage(section).ToXml());
                    }
                }
            }

        /// <summary>
        /// Each application has its own try block, so a failure is logged under that application's
        /// name and the loop goes on to the next one.
        /// </summary>
        private void ImportApplications()
            {
            Log(ClassicSystemConfigurationImport.ImportApplications);

            foreach (ClassicApplication classicApplication in classicConfiguration.Applications.Items)
                {
                try
                    {
                    Log(string.Format(ClassicSystemConfigurationImport.ImportApplication, classicApplication.ClientApplication.ApplicationName));
                    // IndexOf gives the zero-based position: with 5 applications the last one sets
                    // 4 against a Maximum of 5, and the finally block in Import then resets the
                    // bar to 0.
                    progressBar.Value = classicConfiguration.Applications.Items.IndexOf(classicApplication);

                    ClassicClientApplication classicClientApplication = classicApplication.ClientApplication;
                    // Throws for an unknown type; the catch below logs it and skips the
                    // application.
                    BaseShortcut shortcut = CreateFromClassicApplicationType(classicClientApplication.Type);
                    // The shortcut is wrapped before the icon step because the custom icon data is
                    // stored on the package, not on the shortcut.
                    ShortcutPackage shortcutPackage = new ShortcutPackage(shortcut);

                    // Fill out the app with the values. Fill common values
                    shortcut.General.DisplayName = classicClientApplication.ApplicationName;
                    shortcut.General.Description = classicClientApplication.ApplicationDescription;
                    shortcut.General.Enabled = classicClientApplication.ApplicationEnabled;

                    shortcut.Behavior.IsFavorite = classicClientApplication.ShowOnHomePage;
                    shortcut.DragAndDrop.EnableToClientMachine = classicClientApplication.EnableDragAndDropToClient;

                    // An application whose section was not imported gets Guid.Empty, the same as a
                    // top-level section.
                    shortcut.ParentSectionIdentifier = sectionMappings.ContainsKey(classicClientApplication.SectionID) ? sectionMappings[classicClientApplication.SectionID] : Guid.Empty;

                    // Requirements
                    ImportClassicClientRequirements(classicClientApplication, shortcut);

                    // Networks
                    ImportClassicApplicationNetworks(classicClientApplication, shortcut);

                    // Import Icon
                    ImportClassicApplicationIcon(classicClientApplication, shortcutPackage);

                    // Targets
                    ImportClassicApplicationComputerTargets(classicApplication, shortcut);
                    // Machine-name targets and Active Directory group targets come from the same
                    // list; each method skips the entries of the other type.
                    ImportClassicApplicationUserTargets(classicApplication, shortcut);

                    // Import type specific
                    if (classicClientApplication.Type == ClassicApplicationType.StandardFileOrApplication)
                        {
                        // Each cast matches the concrete class that
                        // CreateFromClassicApplicationType returned for this Type value.
                        ImportStandardFileOrApplication(classicClientApplication, (FileShortcut)shortcut);
                        }

                    if (classicClientApplication.Type == ClassicApplicationType.WebSite)
                        {
                        ImportWebApplication(classicClientApplication, (WebShortcut)shortcut);
                        }

                    if (classicClientApplication.Type == ClassicApplicationType.Directory)
                        {
                        ImportDirectoryApplication(classicClientApplication, (DirectoryShortcut)shortcut);
                        }

                    // Validate and Set
                    shortcut.Validate();
                    if (CommitChanges)
                        {
                        // Sends the package, so a converted custom icon travels with the shortcut.
                        ServerConnection.Administration.SET_ShortcutXml(shortcutPackage.ToXml());
                        }
                    }
                catch (Exception ex)
                    {
                    Log(string.Format(ClassicSystemConfigurationImport.ImportApplicationException, classicApplication.ClientApplication.ApplicationName, ex.Message));
                    }
                }
            }

        /// <summary>
        /// Sets the required architecture and, only when the classic AdditonalRequiredFile is not
        /// null or empty, adds a single file requirement with fixed display text.
        /// </summary>
        private void ImportClassicClientRequirements(ClassicClientApplication clientApplication, BaseShortcut shortcut)
            {
            // Uses the ConvertProcessWindowStyle overload that takes ClassicArchitectureType, so
            // x86 and x64 carry over and anything else becomes Any.
            shortcut.ClientRequirements.OperatingSystemArchitecture = ConvertProcessWindowStyle(clientApplication.Requirements.Architecture);

            if (string.IsNullOrEmpty(clientApplication.AdditonalRequiredFile))
                {
                return;
                }

            ShortcutClientFileRequirement fileRequirement = new ShortcutClientFileRequirement();
            fileRequirement.General.DisplayName = ClassicSystemConfigurationImport.FileRequirementDisplayName;
            fileRequirement.General.Description = ClassicSystemConfigurationImport.FileRequirementDescription;

            fileRequirement.File.Path = clientApplication.AdditonalRequiredFile;

            shortcut.ClientRequirements.Items.Add(fileRequirement);
            }

        /// <summary>
        /// With AllowAllNetworks set, the shortcut's network settings are left as created;
        /// otherwise AllNetworks is turned off and each classic address and subnet mask is copied.
        /// An empty allowed list therefore leaves no networks at all.
        /// </summary>
        private void ImportClassicApplicationNetworks(ClassicClientApplication clientApplication, BaseShortcut shortcut)
            {
            if (clientApplication.ApplicationNetworks.AllowAllNetworks)
                {
                return;
                }

            shortcut.Networks.AllNetworks = false;
            foreach (ClassicApplicationNetwork allowedNetwork in clientApplication.ApplicationNetworks.AllowedNetworks)
                {
                SerializableIPAddress ipAddress = new SerializableIPAddress();
                ipAddress.Address = allowedNetwork.Address;
                ipAddress.SubnetMask = allowedNetwork.SubnetMask;
                shortcut.Networks.AllowedNetworks.Add(ipAddress);
                }
            }

        /// <summary>
        /// Only MachineName targets count. The first one switches off AllComputers, and its Path
        /// goes to the allowed or denied list according to its Action; a target with any other
        /// Action still turns AllComputers off.
        /// </summary>
        private void ImportClassicApplicationComputerTargets(ClassicApplication classicApplication, BaseShortcut shortcut)
            {
            foreach (ClassicApplicationTarget classicTarget in classicApplication.ApplicationTargets.Items)
                {
                if (classicTarget.ApplicationTargetType != ClassicApplicationTargetType.MachineName)
                    {
                    continue;
                    }

                shortcut.Computers.AllComputers = false;
                if (classicTarget.Action == ClassicApplicationTargetAction.Allow)
                    {
                    shortcut.Computers.AllowedComputers.Add(classicTarget.Path);
                    }

                if (classicTarget.Action == ClassicApplicationTargetAction.Deny)
                    {
                    shortcut.Computers.DeniedComputers.Add(classicTarget.Path);
                    }
                }
            }

        /// <summary>
        /// Inherit is turned off for every application, even one with no group targets. Each group
        /// path is resolved through the server before it is added; a failed lookup is logged as a
        /// warning and only that target is skipped.
        /// </summary>
        private void ImportClassicApplicationUserTargets(ClassicApplication classicApplication, BaseShortcut shortcut)
            {
            shortcut.Security.Inherit = false;
            foreach (ClassicApplicationTarget classicTarget in classicApplication.ApplicationTargets.Items)
                {
                if (classicTarget.ApplicationTargetType != ClassicApplicationTargetType.ActiveDirectoryUserGroup)
                    {
                    continue;
                    }

                try
                    {
                    string unresolvedName = ServerConnection.Administration.GET_ResolvedAccountName(classicTarget.Path);

                    if (classicTarget.Action == ClassicApplicationTargetAction.Allow)
                        {
                        shortcut.Security.Permissions.AllowedAccounts.Items.Add(unresolvedName);
                        }

                    if (classicTarget.Action == ClassicApplicationTargetAction.Deny)
                        {
                        shortcut.Security.Permissions.DeniedAccounts.Items.Add(unresolvedName);
                        }
                    }
                catch (Exception ex)
                    {
                    Log(string.Format(ClassicSystemConfigurationImport.ClassicApplicationUserTargetInvalidWarning,
                                      classicApplication.ClientApplication.ApplicationName,
                                      classicTarget.Path, ex.Message));
                    }
                }
            }

        /// <summary>
        /// When ExtractIcon is set, nothing changes here. Otherwise, with the convert option on and
        /// the icon file present, the icon is embedded as custom data. A missing file or a failed
        /// conversion is logged, and then, as when the option is off, the shortcut points at the
        /// classic icon path.
        /// </summary>
        private void ImportClassicApplicationIcon(ClassicClientApplication clientApplication, ShortcutPackage shortcutPackage)
            {
            // Ignore if we're using the file path
            if (clientApplication.ExtractIcon)
                {
                return;
                }

            // Try to convert the custom icon
            try
                {
                if (convertCustomIconsMenu.Checked)
                    {
                    // Goes to the diagnostics log only, not the status box.
                    DiagnosticsSupport.Log(string.Format(ClassicSystemConfigurationImport.ConvertCustomIcon, clientApplication.SpecificIconPath));

                    // Validate the icon path
                    if (!System.IO.File.Exists(clientApplication.SpecificIconPath))
                        {
                        // The message includes the application name, ID, icon path and directory
                        // path, so the entry can be found in the classic configuration.
                        throw new System.IO.FileNotFoundException(string.Format(ClassicSystemConfigurationImport.SpecificIconPathNotFoundException, clientApplication.ApplicationName, clientApplication.ApplicationID, clientApplication.SpecificIconPath, clientApplication.DirectoryPath));
                        }

                    shortcutPackage.Shortcut.Icon.IconSource = ShortcutIconSource.Custom;
                    shortcutPackage.CustomIconData = IconSupport.ConvertToBinary(IconSupport.ExtractIcon(clientApplication.SpecificIconPath));

                    // Returning here skips the unmanaged fallback below; it is reached only after
                    // a successful conversion.
                    return;
                    }
                }
            catch (Exception ex)
                {
                Log(string.Format(ClassicSystemConfigurationImport.ImportClassicApplicationIconException, clientApplication.ApplicationName, clientApplication.ApplicationID, ex.Message));
                }

            // If we're here, an exception occurred or we didn't convert the icon. Just use unmanaged.
            shortcutPackage.Shortcut.Icon.IconSource = ShortcutIconSource.UnmanagedFile;
            shortcutPackage.Shortcut.Icon.UnmanagedFilePath = clientApplication.SpecificIconPath;
            }

        /// <summary>
        /// Copies the file launch settings and the repair settings; RepairUsers is added as a
        /// single account entry.
        /// </summary>
        private void ImportStandardFileOrApplication(ClassicClientApplication clientApplication, FileShortcut shortcut)
            {
            shortcut.File.CommandLineParameters = clientApplication.CommandLineParameters;
            shortcut.File.ElevationMode = clientApplication.Elevate ? FileShortcutElevationMode.RunAsAdministrator : FileShortcutElevationMode.CurrentUser;
            shortcut.File.SearchLocations = clientApplication.PossibleApplicationPaths.Clone();
            shortcut.File.WindowStyle = ConvertProcessWindowStyle(clientApplication.WindowStyle);
            shortcut.File.WorkingDirectory = clientApplication.WorkingDirectory;

            // Repair
            shortcut.Repair.Enabled = clientApplication.RepairEnabled;
            shortcut.Repair.Accounts.Items.Add(clientApplication.RepairUsers);
            shortcut.Repair.CommandLineParameters = clientApplication.RepairParameters;
            shortcut.Repair.Path = clientApplication.RepairPath;

            // Checked after expanding environment variables, so a path like
            // %ProgramFiles%\App\repair.exe counts as rooted and repair.exe alone does not; the
            // result is only a warning and the path is kept.
            if (!string.IsNullOrWhiteSpace(shortcut.Repair.Path) && !System.IO.Path.IsPathRooted(Environment.ExpandEnvironmentVariables(shortcut.Repair.Path)))
                {
                Log(string.Format(ClassicSystemConfigurationImport.ClassicApplicationRepairPathNotAbsoluteWarning,
                                  shortcut.Repair.Path,
                                  clientApplication.ApplicationName));
                }
            }

        private void ImportWebApplication(ClassicClientApplication clientApplication, WebShortcut shortcut)
            {
            shortcut.Web.Url = clientApplication.WebSiteURL;
            }

        private void ImportDirectoryApplication(ClassicClientApplication clientApplication, DirectoryShortcut shortcut)
            {
            shortcut.Directory.Path = clientApplication.DirectoryPath;
            shortcut.Directory.WindowStyle = ConvertProcessWindowStyle(clientApplication.WindowStyle);
            }

        /// <summary>
        /// Only Maximized and Minimized carry over; Hidden and Normal both become Normal.
        /// </summary>
        private ShortcutWindowStyle ConvertProcessWindowStyle(ProcessWindowStyle windowStyle)
            {
            if (windowStyle == ProcessWindowStyle.Maximized)
                {
                return ShortcutWindowStyle.Maximized;
                }
            if (windowStyle == ProcessWindowStyle.Minimized)
                {
                return ShortcutWindowStyle.Minimized;
                }

            return ShortcutWindowStyle.Normal;
            }

        private ClientOperatingSystemArchitecture ConvertProcessWindowStyle(ClassicArchitectureType classicArchitectureType)
            {
            if (classicArchitectureType == ClassicArchitectureType.x86)
                {
                return ClientOperatingSystemArchitecture.x86;
                }
            if (classicArchitectureType == ClassicArchitectureType.x64)
                {
                return ClientOperatingSystemArchitecture.x64;
                }

            return ClientOperatingSystemArchitecture.Any;
            }

        /// <summary>
        /// Picks the concrete shortcut class for the classic type; the casts in ImportApplications
        /// rely on this mapping.
        /// </summary>
        private BaseShortcut CreateFromClassicApplicationType(ClassicApplicationType classicApplicationType)
            {
            if (classicApplicationType == ClassicApplicationType.Directory)
                {
                return new DirectoryShortcut();
                }
            if (classicApplicationType == ClassicApplicationType.StandardFileOrApplication)
                {
                return new FileShortcut();
                }
            if (classicApplicationType == ClassicApplicationType.WebSite)
                {
                return new WebShortcut();
                }

            throw new ArgumentException(string.Format(ClassicSystemConfigurationImport.UnknownClassicApplicationTypeException, classicApplicationType));
            }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Writes to the diagnostics log and the status box, then repaints and pumps messages so
        /// the text appears during a long import that runs on the UI thread. Because of that
        /// pumping, clicks are handled mid-import, which is why ToggleControls disables the
        /// controls first.
        /// </summary>
        private void Log(string message)
            {
            DiagnosticsSupport.Log(message);
            statusTextBox.AppendText(message);
            statusTextBox.AppendText(Environment.NewLine);
            Refresh();
            Application.DoEvents();
            }

        /// <summary>
        /// Shows the error to the user as well as logging it; used for whole-operation failures,
        /// while per-item problems go through Log.
        /// </summary>
        private void HandleException(Exception ex)
            {
            DiagnosticsSupport.Log(ex.Message);
            MessageBox.Show(ex.Message, ClassicSystemConfigurationImport.ClassicSystemConfigurationImportTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        #endregion

        // About
        private void AboutMenu_Click(object sender, EventArgs e)
            {
            using (AboutForm aboutForm = new AboutForm())
                {
                aboutForm.ShowDialog();
                }
            }

        private void ViewHelpMenu_Click(object sender, EventArgs e)
            {
            // Opens help topic 99, the same keyword the designer gives the help provider for this
            // form.
            Help.ShowHelp(this, HelpProviderSupport.HelpNamespace, HelpNavigator.TopicId, Convert.ToString(99));
            }
        }
    }
