using System;
using System.IO;
using System.Security.Principal;
using System.Threading;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model;
using Xunit;

// Every test shares the one SystemConfiguration file and cache, as a server process does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CALSANEX.XIA.Links.Server.Model.Tests
{
	/// <summary>Puts a configuration where the server reads it and signs a caller in.</summary>
	internal static class TestServer
	{
		/// <summary>Signs the caller in the way the web host does: a named user with its groups.</summary>
		public static void SignIn(string name, params string[] groups)
		{
			Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity(name, "Test"), groups);
		}

		/// <summary>Saves the configuration as the server's file and drops the cached copy.</summary>
		public static void Install(SystemConfiguration configuration)
		{
			configuration.SaveAs(SystemConfiguration.FilePath);
			SystemConfiguration.ClearCache();
		}

		public static Section AddSection(SystemConfiguration configuration, string name, Guid parent, params string[] allowed)
		{
			Section section = new Section(name, name);
			section.ParentSectionIdentifier = parent;
			if (allowed.Length > 0)
			{
				section.Security.Inherit = false;
				foreach (string account in allowed)
					section.Security.Permissions.AllowedAccounts.Items.Add(Account(account));
			}
			configuration.Sections.Items.Add(section);
			return section;
		}

		public static WebShortcut AddShortcut(SystemConfiguration configuration, string name, Guid parent)
		{
			WebShortcut shortcut = new WebShortcut();
			shortcut.General.DisplayName = name;
			shortcut.Web.Url = "http://intranet.example/" + name;
			shortcut.ParentSectionIdentifier = parent;
			configuration.Shortcuts.Items.Add(shortcut);
			return shortcut;
		}

		public static SerializableAccountReference Account(string name)
		{
			SerializableAccountReference account = new SerializableAccountReference();
			account.AccountName = name;
			return account;
		}

		public static void Delete(string path)
		{
			if (File.Exists(path))
				File.Delete(path);
		}
	}
}
