/*
 * Custom install and uninstall actions for the client. Each run first sets up trace logging in the
 * temp directory, hooks assembly resolution, copies the installer parameters into the static
 * ClientInstallerSupport settings and validates the root path. Install then generates encryption
 * keys, copies the custom icon and creates shortcuts, while Uninstall deletes the shortcuts. Any
 * exception is logged and rethrown, so the base Install or Uninstall runs only after the custom
 * steps succeed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using CALSANEX.Support;
// Added to remove ambiguity.
using ResourceStrings = CALSANEX.XIA.Links.Client.InstallActions.Resources.ClientInstaller;

namespace CALSANEX.XIA.Links.Client.InstallActions
{
	[RunInstaller(true)]
	public class ClientInstaller
	: AdvancedInstaller
	{
		public override void Install(IDictionary stateSaver)
		{
			try
			{
				SetupInstaller();
				ClientInstallerSupport.GenerateClientEncryptionKeys();
				// The icon is copied before the shortcuts are created so that CreateShortcut finds
				// it at the target path and uses it.
				ClientInstallerSupport.CopyCustomIcon();
				ClientInstallerSupport.CreateShortcuts();
				DiagnosticsSupport.Log(ResourceStrings.ClientInstallComplete);
			}
			catch (Exception exception)
			{
				DiagnosticsSupport.Log(exception);
				throw;
			} // End of try/catch block.

			base.Install(stateSaver);
		} // End of Install method.


		public override void Uninstall(IDictionary savedState)
		{
			try
			{
				SetupInstaller();
				ClientInstallerSupport.DeleteShortcuts();
				DiagnosticsSupport.Log(ResourceStrings.ClientUninstallComplete);
			}
			catch (Exception exception)
			{
				DiagnosticsSupport.Log(exception);
				throw;
			} // End of try/catch block.

			base.Uninstall(savedState);
		} // End of Uninstall method.


		private void SetupInstaller()
		{
			DiagnosticsSupport.TraceDirectory = Path.GetTempPath();
			DiagnosticsSupport.TraceLogName = @"XIA Links Client Installation Actions.log";
			DiagnosticsSupport.EnableTrace();

			// Lets dependencies be loaded from this assembly's own folder when normal probing
			// cannot find them.
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

			ClientInstallerSupport.ClientRootPath = Context.Parameters["ClientRootPath"];
			ClientInstallerSupport.IconFilePath = Context.Parameters["IconFilePath"];
			ClientInstallerSupport.RunAtStartup = StringSupport.Equals(Context.Parameters["RunAtStartup"], "true");
			ClientInstallerSupport.ShortcutName = Context.Parameters["ShortcutName"];
			ClientInstallerSupport.ValidateRootPath();
		} // End of SetupInstaller method.


		private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			string assemblyPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), string.Format("{0}.dll", new AssemblyName(args.Name).Name));

			if (!File.Exists(assemblyPath))
			{
				// Returning null leaves the runtime to report the load failure as usual.
				return null;
			} // End of if block.

			DiagnosticsSupport.Log(string.Format(ResourceStrings.LoadingAssembly, assemblyPath));

			return Assembly.LoadFrom(assemblyPath);
		} // End of CurrentDomain_AssemblyResolve method.

	} // End of ClientInstaller class.
} // End of XIA.Links.Client.InstallActions namespace.
