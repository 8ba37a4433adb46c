// Does the setup host's part for ClientInstaller, which Mono's installutil cannot (it passes no
// parameters and leaves the installer's Context unset): hands on ClientRootPath, IconFilePath,
// RunAtStartup and ShortcutName from the environment, then runs Install, or Uninstall when
// Action=Uninstall. A script for Mono's csharp (which already imports System and
// System.Collections); the README shows how to run it.
using System.Configuration.Install;
using CALSANEX.XIA.Links.Client.InstallActions;

var installer = new ClientInstaller { Context = new InstallContext() };
foreach (string name in new[] { "ClientRootPath", "IconFilePath", "RunAtStartup", "ShortcutName" }) installer.Context.Parameters[name] = Environment.GetEnvironmentVariable(name);
// csharp reports an exception but still ends with exit code 0, so a failure ends the script with 1.
try { if (Environment.GetEnvironmentVariable("Action") == "Uninstall") installer.Uninstall(null); else installer.Install(new Hashtable()); }
catch (Exception e) { Console.Error.WriteLine(e); Environment.Exit(1); }
