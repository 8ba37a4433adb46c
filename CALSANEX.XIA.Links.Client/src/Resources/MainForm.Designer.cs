namespace CALSANEX.XIA.Links.Client.Resources
{
    using System;
    
    /// <summary>     
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class MainForm
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        ///   Initializes a new instance of the <see cref="MainForm"/> class.
        /// </summary>
        internal MainForm()
        {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("CALSANEX.XIA.Links.Client.Resources.MainForm", typeof(MainForm).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string AddUserFavoriteTitle
        {
            get
            {
                return ResourceManager.GetString("AddUserFavoriteTitle", resourceCulture);
            }
        }

        internal static string AppliedDirectly
        {
            get
            {
                return ResourceManager.GetString("AppliedDirectly", resourceCulture);
            }
        }

        internal static string ApplyClientRegistrySettings
        {
            get
            {
                return ResourceManager.GetString("ApplyClientRegistrySettings", resourceCulture);
            }
        }

        internal static string AutomaticReconnectTitle
        {
            get
            {
                return ResourceManager.GetString("AutomaticReconnectTitle", resourceCulture);
            }
        }

        internal static string AutoReconnectStatus
        {
            get
            {
                return ResourceManager.GetString("AutoReconnectStatus", resourceCulture);
            }
        }

        internal static string CommandLineParameters
        {
            get
            {
                return ResourceManager.GetString("CommandLineParameters", resourceCulture);
            }
        }

        internal static string ConfigureCustomIcon
        {
            get
            {
                return ResourceManager.GetString("ConfigureCustomIcon", resourceCulture);
            }
        }

        internal static string ConfigureCustomIconException
        {
            get
            {
                return ResourceManager.GetString("ConfigureCustomIconException", resourceCulture);
            }
        }

        internal static string DeleteSectionConfirmation
        {
            get
            {
                return ResourceManager.GetString("DeleteSectionConfirmation", resourceCulture);
            }
        }

        internal static string DeleteSectionTitle
        {
            get
            {
                return ResourceManager.GetString("DeleteSectionTitle", resourceCulture);
            }
        }

        internal static string DeleteShortcutsConfirmation
        {
            get
            {
                return ResourceManager.GetString("DeleteShortcutsConfirmation", resourceCulture);
            }
        }

        internal static string DeleteShortcutsTitle
        {
            get
            {
                return ResourceManager.GetString("DeleteShortcutsTitle", resourceCulture);
            }
        }

        internal static string Description
        {
            get
            {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }

        internal static string DirectoryShortcutTitle
        {
            get
            {
                return ResourceManager.GetString("DirectoryShortcutTitle", resourceCulture);
            }
        }

        internal static string DisplayName
        {
            get
            {
                return ResourceManager.GetString("DisplayName", resourceCulture);
            }
        }

        internal static string DragAndDropTitle
        {
            get
            {
                return ResourceManager.GetString("DragAndDropTitle", resourceCulture);
            }
        }

        internal static string DuplicateShortcutTitle
        {
            get
            {
                return ResourceManager.GetString("DuplicateShortcutTitle", resourceCulture);
            }
        }

        internal static string Elevation
        {
            get
            {
                return ResourceManager.GetString("Elevation", resourceCulture);
            }
        }

        internal static string EnableLoggingTitle
        {
            get
            {
                return ResourceManager.GetString("EnableLoggingTitle", resourceCulture);
            }
        }

        internal static string False
        {
            get
            {
                return ResourceManager.GetString("False", resourceCulture);
            }
        }

        internal static string Favorites
        {
            get
            {
                return ResourceManager.GetString("Favorites", resourceCulture);
            }
        }

        internal static string FileShortcutTitle
        {
            get
            {
                return ResourceManager.GetString("FileShortcutTitle", resourceCulture);
            }
        }

        internal static string IconSource
        {
            get
            {
                return ResourceManager.GetString("IconSource", resourceCulture);
            }
        }

        internal static string Identifier
        {
            get
            {
                return ResourceManager.GetString("Identifier", resourceCulture);
            }
        }

        internal static string ImportClassicConfigurationTitle
        {
            get
            {
                return ResourceManager.GetString("ImportClassicConfigurationTitle", resourceCulture);
            }
        }

        internal static string ImportFilesConfirmation
        {
            get
            {
                return ResourceManager.GetString("ImportFilesConfirmation", resourceCulture);
            }
        }

        internal static string ImportFilesTitle
        {
            get
            {
                return ResourceManager.GetString("ImportFilesTitle", resourceCulture);
            }
        }

        internal static string ImportModernApplicationsConfirmation
        {
            get
            {
                return ResourceManager.GetString("ImportModernApplicationsConfirmation", resourceCulture);
            }
        }

        internal static string ImportModernApplicationsTitle
        {
            get
            {
                return ResourceManager.GetString("ImportModernApplicationsTitle", resourceCulture);
            }
        }

        internal static string IncrementShortcutUsageCountException
        {
            get
            {
                return ResourceManager.GetString("IncrementShortcutUsageCountException", resourceCulture);
            }
        }

        internal static string Inherited
        {
            get
            {
                return ResourceManager.GetString("Inherited", resourceCulture);
            }
        }

        internal static string IsFavorite
        {
            get
            {
                return ResourceManager.GetString("IsFavorite", resourceCulture);
            }
        }

        internal static string MoveSectionConfirmation
        {
            get
            {
                return ResourceManager.GetString("MoveSectionConfirmation", resourceCulture);
            }
        }

        internal static string MoveSectionRootConfirmation
        {
            get
            {
                return ResourceManager.GetString("MoveSectionRootConfirmation", resourceCulture);
            }
        }

        internal static string MoveSectionTitle
        {
            get
            {
                return ResourceManager.GetString("MoveSectionTitle", resourceCulture);
            }
        }

        internal static string MoveShortcutsRemoveSectionConfirmation
        {
            get
            {
                return ResourceManager.GetString("MoveShortcutsRemoveSectionConfirmation", resourceCulture);
            }
        }

        internal static string MoveShortcutsSectionConfirmation
        {
            get
            {
                return ResourceManager.GetString("MoveShortcutsSectionConfirmation", resourceCulture);
            }
        }

        internal static string MoveShortcutsSectionTitle
        {
            get
            {
                return ResourceManager.GetString("MoveShortcutsSectionTitle", resourceCulture);
            }
        }

        internal static string NoDescriptionSummary
        {
            get
            {
                return ResourceManager.GetString("NoDescriptionSummary", resourceCulture);
            }
        }

        internal static string NotAvailableToolTipText
        {
            get
            {
                return ResourceManager.GetString("NotAvailableToolTipText", resourceCulture);
            }
        }

        internal static string NotConnected
        {
            get
            {
                return ResourceManager.GetString("NotConnected", resourceCulture);
            }
        }

        internal static string OpenShortcutTitle
        {
            get
            {
                return ResourceManager.GetString("OpenShortcutTitle", resourceCulture);
            }
        }

        internal static string Path
        {
            get
            {
                return ResourceManager.GetString("Path", resourceCulture);
            }
        }

        internal static string Permissions
        {
            get
            {
                return ResourceManager.GetString("Permissions", resourceCulture);
            }
        }

        internal static string ProcessingTime
        {
            get
            {
                return ResourceManager.GetString("ProcessingTime", resourceCulture);
            }
        }

        internal static string RenameSectionTitle
        {
            get
            {
                return ResourceManager.GetString("RenameSectionTitle", resourceCulture);
            }
        }

        internal static string RenameShortcutTitle
        {
            get
            {
                return ResourceManager.GetString("RenameShortcutTitle", resourceCulture);
            }
        }

        internal static string RepairAvailable
        {
            get
            {
                return ResourceManager.GetString("RepairAvailable", resourceCulture);
            }
        }

        internal static string RepairNotEnabledException
        {
            get
            {
                return ResourceManager.GetString("RepairNotEnabledException", resourceCulture);
            }
        }

        internal static string ResetSecurityInheritance
        {
            get
            {
                return ResourceManager.GetString("ResetSecurityInheritance", resourceCulture);
            }
        }

        internal static string ResetSecurityInheritanceConfirmation
        {
            get
            {
                return ResourceManager.GetString("ResetSecurityInheritanceConfirmation", resourceCulture);
            }
        }

        internal static string ResetSecurityInheritanceTitle
        {
            get
            {
                return ResourceManager.GetString("ResetSecurityInheritanceTitle", resourceCulture);
            }
        }

        internal static string SaveWindowSize
        {
            get
            {
                return ResourceManager.GetString("SaveWindowSize", resourceCulture);
            }
        }

        internal static string SaveWindowSizeException
        {
            get
            {
                return ResourceManager.GetString("SaveWindowSizeException", resourceCulture);
            }
        }

        internal static string SectionCustomImageNotFoundException
        {
            get
            {
                return ResourceManager.GetString("SectionCustomImageNotFoundException", resourceCulture);
            }
        }

        internal static string Security
        {
            get
            {
                return ResourceManager.GetString("Security", resourceCulture);
            }
        }

        internal static string SetTitleImageSectionException
        {
            get
            {
                return ResourceManager.GetString("SetTitleImageSectionException", resourceCulture);
            }
        }

        internal static string ShortcutNotAvailableException
        {
            get
            {
                return ResourceManager.GetString("ShortcutNotAvailableException", resourceCulture);
            }
        }

        internal static string ShortcutNotFoundException
        {
            get
            {
                return ResourceManager.GetString("ShortcutNotFoundException", resourceCulture);
            }
        }

        internal static string ShortcutsUsageDataTitle
        {
            get
            {
                return ResourceManager.GetString("ShortcutsUsageDataTitle", resourceCulture);
            }
        }

        internal static string ShortcutUsage
        {
            get
            {
                return ResourceManager.GetString("ShortcutUsage", resourceCulture);
            }
        }

        internal static string ShowGroupPolicyTemplatesTitle
        {
            get
            {
                return ResourceManager.GetString("ShowGroupPolicyTemplatesTitle", resourceCulture);
            }
        }

        internal static string ShowLoggingDirectoryTitle
        {
            get
            {
                return ResourceManager.GetString("ShowLoggingDirectoryTitle", resourceCulture);
            }
        }

        internal static string ShowSectionPropertiesTitle
        {
            get
            {
                return ResourceManager.GetString("ShowSectionPropertiesTitle", resourceCulture);
            }
        }

        internal static string ShowShortcutPropertiesTitle
        {
            get
            {
                return ResourceManager.GetString("ShowShortcutPropertiesTitle", resourceCulture);
            }
        }

        internal static string StartRepairTitle
        {
            get
            {
                return ResourceManager.GetString("StartRepairTitle", resourceCulture);
            }
        }

        internal static string Status
        {
            get
            {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }

        internal static string ToolTipText
        {
            get
            {
                return ResourceManager.GetString("ToolTipText", resourceCulture);
            }
        }

        internal static string TreeViewKeyDownTitle
        {
            get
            {
                return ResourceManager.GetString("TreeViewKeyDownTitle", resourceCulture);
            }
        }

        internal static string True
        {
            get
            {
                return ResourceManager.GetString("True", resourceCulture);
            }
        }

        internal static string Type
        {
            get
            {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }

        internal static string UnknownShortcut
        {
            get
            {
                return ResourceManager.GetString("UnknownShortcut", resourceCulture);
            }
        }

        internal static string UnknownShortcutTypeException
        {
            get
            {
                return ResourceManager.GetString("UnknownShortcutTypeException", resourceCulture);
            }
        }

        internal static string WebShortcutTitle
        {
            get
            {
                return ResourceManager.GetString("WebShortcutTitle", resourceCulture);
            }
        }

        internal static string WorkingDirectory
        {
            get
            {
                return ResourceManager.GetString("WorkingDirectory", resourceCulture);
            }
        }
    }
}
