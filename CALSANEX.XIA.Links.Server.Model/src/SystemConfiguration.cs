using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Web.Hosting;
using System.Security.AccessControl;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	/// <summary>Configuration of an intranet. Currently a single element</summary>
	[Serializable]
	[XmlRoot("SystemConfiguration")]
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.SystemConfiguration")]
	public class SystemConfiguration : GlobalSerializableBase
	{
		private int _SchemaVersion = 0;
		private ClientsSettings _Clients = new ClientsSettings();
		private Sections _Sections = new Sections();
		private ServerSettings _Server = new ServerSettings();
		private Shortcuts _Shortcuts = new Shortcuts();

		/// <summary>Default initializer</summary>
		public SystemConfiguration() : base()
		{
		}

		/// <summary>Deep clones this instance of SystemConfiguration.</summary>
		/// <remarks>The ClearCache method can be used to replace the Current instance with a modified instance.</remarks>
		/// <returns>SystemConfiguration</returns>
		public SystemConfiguration Clone()
		{
			return (SystemConfiguration)BinarySerializationSupport.Clone(this);
		}

		/// <summary>Used to validate the XIALinks.config file.</summary>
		public void Validate()
		{
			Clients.Validate();
			Shortcuts.Validate();
		}

		/// <summary>XML schema version</summary>
		[XmlAttribute()]
		[ReadOnly(true)]
		public int SchemaVersion
		{
			get
			{
				// Zero means not yet computed, so the first read fills it from the executing
				// assembly's version as Major * 100 + Minor. For example, version 4.8 gives 408
				// and version 12.3 gives 1203.
				if (_SchemaVersion == 0)
				{
					Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
					_SchemaVersion = version.Major * 100 + version.Minor;
				}
				return _SchemaVersion;
			}
			// The setter deliberately discards the value so that XML deserialization can still
			// assign the attribute. The schema version written on save therefore always comes from
			// the running assembly, never from the file that was loaded.
			set { }
		}

		/// <summary>Path to the SystemConfiguration.xml Configuration File</summary>
		/// <remarks>Use the SaveAs(string) method to write it as XML to this path.</remarks>
		public static string FilePath
		{
			get
			{
				if (HostingEnvironment.IsHosted)
					return HostingEnvironment.MapPath("~/App_Data/SystemConfiguration.xml");
				else
					return string.Format("{0}\\SystemConfiguration.xml", System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));
			}
		}

		/// <summary>Whether the executing code web site contains the SystemConfiguration.xml file.</summary>
		public static bool FileExists
		{
			get { return File.Exists(FilePath); }
		}

		/// <summary>Creates a SystemConfiguration instance from the Configuration File at the Configuration Path.</summary>
		/// <remarks>Caches as a 'SystemConfiguration' HostingEnvironment.Cache item.</remarks>
		public static SystemConfiguration Current
		{
			get
			{
				try
				{
					// A cached instance is returned as is, without any check that the file has
					// changed since it was loaded. Only ClearCache or Save removes the entry so
					// that the next read reloads from disk.
					if (HostingEnvironment.Cache["SystemConfiguration"] != null)
						return (SystemConfiguration)HostingEnvironment.Cache["SystemConfiguration"];

					// With no file present, an empty default configuration is cached and returned,
					// and nothing is written to disk. Later reads keep returning that empty
					// instance until the cache is cleared.
					if (!File.Exists(FilePath))
					{
						HostingEnvironment.Cache["SystemConfiguration"] = new SystemConfiguration();
						return (SystemConfiguration)HostingEnvironment.Cache["SystemConfiguration"];
					}

					// Read config file and cache the results
					DiagnosticsSupport.Log(String.Format(Resources.SystemConfiguration.LoadingSystemConfiguration, FilePath));
					SystemConfiguration result = (SystemConfiguration)XmlSerializationSupport.LoadXml(FilePath, typeof(SystemConfiguration));
					// Account names must be resolved from the stored security identifiers before
					// the result is cached. Otherwise every caller of Current would see
					// permissions without account details.
					ResolveAccountNames(result);
					HostingEnvironment.Cache["SystemConfiguration"] = result;
					return result;
				}
				catch (Exception ex)
				{
					// Every load failure is wrapped with the file path, including XML errors,
					// account resolution errors and a cached entry of another type. The original
					// exception is kept as the inner exception.
					throw new InvalidOperationException(String.Format(Resources.SystemConfiguration.LoadCurrentSystemConfigurationException, FilePath, ex.Message), ex);
				}
			}
		}

		/// <summary>Clears any cached instance of SystemConfiguration.</summary>
		/// <remarks>Sometimes the cache contains a SystemConfiguration instance which is not relevant. If CALSANEX.XIA.Links.Server.dll is shared
		/// with a CALSANEX.XIA.Links.WebViewer.dll, the cache will contain a WebViewerConfiguration. You can overwrite the Current SystemConfiguration
		/// by manipulating the cache using Clone and Clear.        
		/// </remarks>
		public static void ClearCache()
		{
			DiagnosticsSupport.Log(Resources.SystemConfiguration.ClearCache);
            HostingEnvironment.Cache.Remove("SystemConfiguration");
		}

		/// <summary>Used to create a SystemConfiguration.xml in the web site.</summary>
		public static void CreateSettings()
		{
			new SystemConfiguration().SaveAs(FilePath);
		}

		/// <summary>Saves the current configuration.</summary>
		/// <remarks>A member of the Administrators group must be calling to save.</remarks>
		public void Save()
		{
			DiagnosticsSupport.Log(Resources.SystemConfiguration.Save);

			// The administrator check applies only when running under ASP.NET. Outside a hosted
			// environment, Save writes the file without any permission validation.
			if (HostingEnvironment.IsHosted)                 // No permission validation in a Windows aplication
				SystemSecurity.ValidateIsSystemAdministrator();

			SaveAs(FilePath);
            // The cache entry is removed only after the write succeeds. The next read of Current
            // then reloads the file from disk instead of returning this instance.
            HostingEnvironment.Cache.Remove("SystemConfiguration");
		}

		/// <summary>Writes the current configuration as XML to the specified path.</summary>
		/// <param name="path">Path of an XML file to create or overwrite.</param>
		public override void SaveAs(string path)
		{
			DiagnosticsSupport.Log(String.Format(Resources.SystemConfiguration.SaveSystemConfigurationFile, path));

			// Security identifiers are resolved from account names before serialization so that
			// the file stores identifiers. Any exception from a shortcut aborts the save before
			// the file is touched.
			ResolveSecurityIdentifiers();
			XmlSerializationSupport.SaveXml(path, this);
		}

		/// <summary>Returns an XML representation of the current configuration.</summary>
		public override string ToXml()
		{
			// This resolves identifiers as a side effect, so the XML matches what SaveAs would
			// write.
			ResolveSecurityIdentifiers();
			return base.ToXml();
		}

		/// <summary>Creates a new SystemConfiguration object from the specified file.</summary>
		/// <param name="path">Path to SystemConfiguration.xml to load from.</param>
		public static SystemConfiguration LoadFromFile(String path)
		{
			DiagnosticsSupport.Log(String.Format(Resources.SystemConfiguration.LoadSystemConfiguration, path));
			SystemConfiguration result = (SystemConfiguration)XmlSerializationSupport.LoadXml(path, typeof(SystemConfiguration));
			ResolveAccountNames(result);
			return result;
		}

		/// <summary>Creates a new SystemConfiguration object from the supplied XML text.</summary>
		/// <param name="xml">Content of a SystemConfiguration.xml file.</param>
		public static SystemConfiguration FromXml(string xml)
		{
			SystemConfiguration result = (SystemConfiguration)XmlSerializationSupport.FromXml(xml, typeof(SystemConfiguration));
			ResolveAccountNames(result);
			return result;
		}

		/// <summary>Resolves and sets account details of all IntranetConfigurationPermissions with SecurityIdentifiers</summary>
		public static void ResolveAccountNames(SystemConfiguration systemConfiguration)
		{
			foreach (Section s in systemConfiguration.Sections.Items)
				s.Security.Permissions.ResolveAccountNames();
			foreach (BaseShortcut d in systemConfiguration.Shortcuts.Items)
			{
				d.Security.Permissions.ResolveAccountNames();
				if (d is FileShortcut)
					((FileShortcut)d).Repair.Accounts.ResolveAccountNames();
			}
			foreach (ClientSettings c in systemConfiguration.Clients.Items)
				c.Permissions.Accounts.ResolveAccountNames();
			systemConfiguration.Server.Security.ResolveAccountNames();
		}

		/// <summary>Resolves all IntranetConfigurationPermissions with SecurityIdentifiers</summary>
		public void ResolveSecurityIdentifiers()
		{
			foreach (Section s in Sections.Items)
				s.Security.Permissions.ResolveSecurityIdentifiers();
			foreach (BaseShortcut d in Shortcuts.Items)
			{
				try
				{
					d.Security.Permissions.ResolveSecurityIdentifiers();
					if (d is FileShortcut)
						((FileShortcut)d).Repair.Accounts.ResolveSecurityIdentifiers();
				}
				catch (Exception ex)
				{
					// The exception is rethrown with the shortcut's display name and identifier so
					// that a failing entry can be located. Section and server failures propagate
					// unwrapped.
					throw new ArgumentException(String.Format(Resources.SystemConfiguration.ResolveShortcutSecurityIdentifiersException, d.General.DisplayName, d.Identifier, ex.Message), ex);
				}
			}
			foreach (ClientSettings c in Clients.Items)
				c.Permissions.Accounts.ResolveSecurityIdentifiers();
			Server.Security.ResolveSecurityIdentifiers();
		}

		/// <summary>Calculates the permissions in effect for a shortcut</summary>
		/// <param name="shortcut">Properties of the shortcut to calculate effective permissions for</param>
		/// <returns>IntranetConfigurationPermissions - effective collection of permissions which apply to this intranet item</returns>
		/// <remarks>Inheritance is not indicated through a presence or absence of a section, but rather an explicit setting, so
		/// searching for sections for settings is not required.
		/// If the shortcut parent section cannot be found, the default effective permissions are returned.
		/// </remarks>
		public ShortcutSecurityPermissions GetEffectivePermissions(BaseShortcut shortcut)
		{
			try
			{
				// Membership is checked with Contains, so a shortcut from another configuration
				// instance falls through to the catch block and gets the default permissions.
				if (!Shortcuts.Items.Contains(shortcut))
					throw new ArgumentException(String.Format(Resources.SystemConfiguration.ShortcutNotFoundException));

				// Explicit permissions on the shortcut win. Only Inherit decides whether section
				// permissions apply, not whether the shortcut has any permissions set.
				if (!shortcut.Security.Inherit)
					return shortcut.Security.Permissions;

				// An empty parent identifier marks a top-level item, which inherits the server
				// default permissions.
				if (shortcut.ParentSectionIdentifier == Guid.Empty)
					return Server.Security.DefaultPermissions;
				Section parentSection = Sections.Items.FindByIdentifier(shortcut.ParentSectionIdentifier);
				if (parentSection == null)
					throw new ArgumentException(String.Format(Resources.SystemConfiguration.ParentSectionNotFoundException, shortcut.ParentSectionIdentifier));
				return GetEffectivePermissions(parentSection);
			}
			catch (Exception ex)
			{
				// Errors are logged and never thrown to the caller. A missing parent or unknown
				// shortcut silently yields the server default permissions.
				DiagnosticsSupport.Log(String.Format(Resources.SystemConfiguration.GetEffectivePermissionsException, shortcut.General.DisplayName, shortcut.Identifier, ex.Message));
				return Server.Security.DefaultPermissions;
			}
		}

		/// <summary>Calculates the permissions in effect for a section.</summary>
		/// <param name="section">Section to calculate effective permissions for</param>
		/// <returns>IntranetConfigurationPermissions - effective collection of permissions which apply to this intranet section</returns>
		/// <remarks>Retained for backwards compatibility</remarks>
		public ShortcutSecurityPermissions GetEffectivePermissions(Section section)
		{
			return GetEffectivePermissionsRecurse(section);
		}

		private ShortcutSecurityPermissions GetEffectivePermissionsRecurse(Section section)
		{
			try
			{
				// The search walks up the parent chain until it reaches a section with Inherit set
				// to false or a top-level section. For example, if C inherits from B and B has
				// Inherit false, the result for C is B's permissions.
				if (!section.Security.Inherit)
					return section.Security.Permissions;

				if (section.ParentSectionIdentifier == Guid.Empty)
					return Server.Security.DefaultPermissions;

				Section parentSection = Sections.Items.FindByIdentifier(section.ParentSectionIdentifier);
				if (parentSection == null)
					throw new ArgumentException(String.Format(Resources.SystemConfiguration.ParentSectionNotFoundException, section.ParentSectionIdentifier));
				// Nothing here detects a cycle of parent identifiers. Each level adds a stack
				// frame, and any exception along the chain is caught and logged at the level where
				// it occurs.
				return GetEffectivePermissionsRecurse(parentSection);
			}
			catch (Exception ex)
			{
				DiagnosticsSupport.Log(String.Format(Resources.SystemConfiguration.GetSectionEffectivePermissionsException, section.General.DisplayName, section.Identifier, ex.Message));
				return Server.Security.DefaultPermissions;
			}
		}

		/// <summary>Resets the ShortcutSecurity.Inherit properties 
		/// of all Sections and Shortcuts within a section to true</summary>
		/// <param name="sectionIdentifier">SectionIdentifier</param>
		/// <remarks>Used to reset the security for all Links within a section back to the parent security. Useful as
		/// a post upgrade step.</remarks>
		public void ResetSecurityInheritance(Guid sectionIdentifier)
		{
			try
			{
				DiagnosticsSupport.Log(String.Format(Resources.SystemConfiguration.ResetSecurityInheritance, sectionIdentifier));

				Section uiSection = Sections.Items.FindByIdentifier(sectionIdentifier);
				if (uiSection == null)
					throw new ArgumentException(String.Format(Resources.SystemConfiguration.SectionNotFoundException, sectionIdentifier));
				// Shortcuts sitting directly in the target section are reset first. The target
				// section's own Inherit flag is left unchanged.
				foreach (BaseShortcut linkItem in Shortcuts.Items.FindByParentSectionIdentifier(sectionIdentifier))
					linkItem.Security.Inherit = true;
				// The second argument is passed as true, and each section returned has its own
				// Inherit flag and the flags of its direct shortcuts reset.
				foreach (Section section in Sections.Items.FindByParentSectionIdentifier(sectionIdentifier, true))
				{
					section.Security.Inherit = true;
					foreach (BaseShortcut shortcut in Shortcuts.Items.FindByParentSectionIdentifier(section.Identifier))
						shortcut.Security.Inherit = true;
				}
			}
			catch (Exception ex)
			{
				// The original exception is not attached as the inner exception, so only its
				// message survives.
				throw new InvalidOperationException(String.Format(Resources.SystemConfiguration.ResetSecurityInheritanceException, sectionIdentifier, ex.Message));
			}
		}

		/// <summary>XML element containing client-related configuration options</summary>
		[XmlElement()]
		public ClientsSettings Clients
		{
			get { return _Clients; }
			set { _Clients = value; }
		}

		/// <summary>XML element containing section to view and security properties</summary>
		[XmlElement()]
		public Sections Sections
		{
			get { return _Sections; }
			set { _Sections = value; }
		}

		/// <summary>XML element containing the server-related configuration options</summary>
		[XmlElement()]
		public ServerSettings Server
		{
			get { return _Server; }
			set { _Server = value; }
		}

		/// <summary>XML element containing shortcut to view and security properties</summary>
		[XmlElement()]
		public Shortcuts Shortcuts
		{
			get { return _Shortcuts; }
			set { _Shortcuts = value; }
		}
	}

	/// <summary>Provides access to well-known configuration information intended as a template for intranet
	/// settings.</summary>
	public class WellKnownData
	{
		/// <summary>Fresh set of default sections</summary>
		public static Sections WellKnownSections
		{
			get
			{
				// Each read parses the resource XML again and returns a new instance. Callers can
				// modify the result without affecting later reads.
				return Sections.FromXml(Resources.WellKnownData.WellKnownSections);
			}
		}

		/// <summary>Fresh set of default shortcuts</summary>
		public static Shortcuts WellKnownShortcuts
		{
			get
			{
				return Shortcuts.FromXml(Resources.WellKnownData.WellKnownShortcuts);
			}
		}

		/// <summary>Access to Calculator icon</summary>
		public static Icon CalculatorIcon
		{
			get { return Resources.WellKnownData.CalculatorIcon; }
		}

		/// <summary>Access to Paint 3D icon</summary>
		public static Icon Paint3DIcon
		{
			get { return Resources.WellKnownData.Paint3DIcon; }
		}
	}
}
