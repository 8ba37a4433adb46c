using System;
using System.IO;
using System.Threading;
using CALSANEX.XIA.Links.Client.Model;
using CALSANEX.XIA.Links.Server.Model;
using Xunit;

namespace CALSANEX.XIA.Links.Client.Support.Tests
{
	public class ShortcutProcessorTests
	{
		[Fact]
		public void ProcessShortcutsAsync_GivesEachShortcutItsStatus()
		{
			string existingFile = Path.GetTempFileName();
			FileShortcut available = NewFileShortcut("Available", existingFile);
			FileShortcut disabled = NewFileShortcut("Disabled", existingFile);
			disabled.General.Enabled = false;
			FileShortcut fileNotFound = NewFileShortcut("File not found", existingFile + ".missing");
			FileShortcut otherComputer = NewFileShortcut("Other computer", existingFile);
			otherComputer.Computers.AllComputers = false;
			otherComputer.Computers.AllowedComputers.Add("NO-SUCH-COMPUTER");
			FileShortcut otherNetwork = NewFileShortcut("Other network", existingFile);
			otherNetwork.Networks.AllNetworks = false;
			// TEST-NET-3: no interface of this machine is on it.
			otherNetwork.Networks.AllowedNetworks.Add("203.0.113.0", "255.255.255.0");

			Shortcuts shortcuts = new Shortcuts();
			foreach (BaseShortcut shortcut in new BaseShortcut[] { available, disabled, fileNotFound, otherComputer, otherNetwork })
			{
				shortcuts.Items.Add(shortcut);
			}

			ProcessedShortcuts result = null;
			using (ManualResetEventSlim completed = new ManualResetEventSlim())
			{
				// Without a synchronization context the workers complete on the thread pool.
				SynchronizationContext.SetSynchronizationContext(null);
				ShortcutProcessor processor = new ShortcutProcessor { MaximumThreads = 1 };
				processor.ProcessingCompleted += processedShortcuts => { result = processedShortcuts; completed.Set(); };
				processor.ProcessShortcutsAsync(shortcuts, new ShortcutCustomIcons());
				Assert.True(completed.Wait(TimeSpan.FromSeconds(60)));
			}

			Assert.Equal(5, result.Items.Count);
			ProcessedShortcut processedAvailable = result.Items.FindByIdentifier(available.Identifier);
			Assert.Equal(ProcessedShortcutStatus.Available, processedAvailable.Status);
			Assert.Equal(existingFile, processedAvailable.FileName);
			Assert.Equal(ProcessedShortcutType.FileShortcut, processedAvailable.ShortcutType);
			Assert.Equal(ProcessedShortcutStatus.NotEnabled, result.Items.FindByIdentifier(disabled.Identifier).Status);
			Assert.Equal(ProcessedShortcutStatus.NotFound, result.Items.FindByIdentifier(fileNotFound.Identifier).Status);
			Assert.Equal(ProcessedShortcutStatus.NotAvailableOnComputer, result.Items.FindByIdentifier(otherComputer.Identifier).Status);
			Assert.Equal(ProcessedShortcutStatus.NotAvailableOnNetwork, result.Items.FindByIdentifier(otherNetwork.Identifier).Status);
		}

		[Fact]
		public void ProcessShortcut_AllowsThisComputerByWildcardUnlessDenied()
		{
			string existingFile = Path.GetTempFileName();
			string machineName = Environment.MachineName;
			FileShortcut allowed = NewFileShortcut("Allowed", existingFile);
			allowed.Computers.AllComputers = false;
			allowed.Computers.AllowedComputers.Add(machineName.Substring(0, 1) + "%");
			FileShortcut denied = NewFileShortcut("Denied", existingFile);
			denied.Computers.AllComputers = false;
			denied.Computers.AllowedComputers.Add("%");
			denied.Computers.DeniedComputers.Add(machineName.ToLowerInvariant());

			ShortcutProcessor processor = new ShortcutProcessor();

			Assert.Equal(ProcessedShortcutStatus.Available, processor.ProcessShortcut(allowed).Status);
			Assert.Equal(ProcessedShortcutStatus.NotAvailableOnComputer, processor.ProcessShortcut(denied).Status);
		}

		[Fact]
		public void ProcessShortcut_ExistsRequiresTheFileAndNotExistsItsAbsence()
		{
			string existingFile = Path.GetTempFileName();
			ShortcutProcessor processor = new ShortcutProcessor();

			Assert.Equal(ProcessedShortcutStatus.Available, processor.ProcessShortcut(Requiring(existingFile, existingFile, ShortcutClientFileValidationType.Exists)).Status);
			Assert.Equal(ProcessedShortcutStatus.ClientRequirementsNotMet, processor.ProcessShortcut(Requiring(existingFile, existingFile + ".missing", ShortcutClientFileValidationType.Exists)).Status);
			Assert.Equal(ProcessedShortcutStatus.Available, processor.ProcessShortcut(Requiring(existingFile, existingFile + ".missing", ShortcutClientFileValidationType.NotExists)).Status);
			Assert.Equal(ProcessedShortcutStatus.ClientRequirementsNotMet, processor.ProcessShortcut(Requiring(existingFile, existingFile, ShortcutClientFileValidationType.NotExists)).Status);
		}

		[Fact]
		public void ProcessShortcut_StatusOfAnUnavailableShortcutNamesIt()
		{
			FileShortcut shortcut = NewFileShortcut("Payroll", Path.GetTempFileName());
			shortcut.Computers.AllComputers = false;
			shortcut.Computers.AllowedComputers.Add("NO-SUCH-COMPUTER");

			Assert.Equal("The shortcut \"Payroll\" is not available because the shortcut is not available on this computer.", new ShortcutProcessor().ProcessShortcut(shortcut).StatusString);
		}

		private static FileShortcut Requiring(string target, string requiredFile, ShortcutClientFileValidationType validationType)
		{
			FileShortcut shortcut = NewFileShortcut("Requiring", target);
			ShortcutClientFileRequirement requirement = new ShortcutClientFileRequirement();
			requirement.General.DisplayName = "Required file";
			requirement.File.Path = requiredFile;
			requirement.File.ValidationType = validationType;
			shortcut.ClientRequirements.Items.Add(requirement);
			return shortcut;
		}

		private static FileShortcut NewFileShortcut(string displayName, string path)
		{
			FileShortcut shortcut = new FileShortcut();
			shortcut.General.DisplayName = displayName;
			shortcut.File.SearchLocations.Add(path);
			return shortcut;
		}
	}
}
