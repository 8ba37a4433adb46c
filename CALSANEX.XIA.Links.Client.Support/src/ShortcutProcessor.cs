/*
 * Turns configured shortcuts into ProcessedShortcut results that hold a resolved target, a status,
 * launch settings and icons. ProcessShortcutsAsync queues the shortcuts and hands them out to a
 * pool of BackgroundWorker instances. Each worker calls ProcessShortcut, adds its result to a
 * shared collection under a lock and, when it completes, is given the next queued item. When the
 * queue is empty and no worker is busy, the pool is disposed, a second pass fetches three icon
 * sizes for every result, and ProcessingCompleted delivers the whole collection. The status comes
 * from an ordered chain of checks: enablement, target existence, offline use, computer and network
 * lists, OS architecture and file or registry requirements.
 */
using CALSANEX.Support;
using CALSANEX.XIA.Links.Client.Model;
using CALSANEX.XIA.Links.Server.Model;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using ShortcutProcessorResources = CALSANEX.XIA.Links.Client.Support.Resources.ShortcutProcessor;

namespace CALSANEX.XIA.Links.Client.Support
{
  /// <summary>
  /// Processes shortcuts.
  /// </summary>
  public class ShortcutProcessor : IDisposable
  {
    /// <summary>
    /// Source shortcuts of the current run; the icon pass at the end looks up each original
    /// shortcut here by identifier.
    /// </summary>
    private Shortcuts currentShortcuts;
    /// <summary>
    /// Custom icon data keyed by shortcut identifier; shortcuts whose icon source is Custom read
    /// their icons from here.
    /// </summary>
    private ShortcutCustomIcons currentShortcutCustomIcons;
    /// <summary>
    /// Results of the current run, shared by all workers; each ProcessShortcutsAsync call replaces
    /// it, so a caller holding the old collection keeps the old results.
    /// </summary>
    private ProcessedShortcuts processedShortcuts = new ProcessedShortcuts();
    /// <summary>
    /// Shortcuts still waiting for a worker; AssignWork takes items from it under a lock on the
    /// queue itself.
    /// </summary>
    private Queue<BaseShortcut> processQueue = new Queue<BaseShortcut>();
    /// <summary>
    /// Worker pool of the current run; it is rebuilt at the start of each run and disposed once all
    /// work is done.
    /// </summary>
    private Collection<BackgroundWorker> workers = new Collection<BackgroundWorker>();

    #region Public Properties
    /// <summary>
    /// Raw setting; the getter clamps it and writes the clamped value back.
    /// </summary>
    private int _MaximumThreads = 10;
    /// <summary>
    /// Gets or sets the maximum number of threads to use when processing shortcuts.
    /// </summary>
    public int MaximumThreads
    {
      get
      {
        // Clamps the setting to 1..100; for example a stored 0 reads as 1 and 250 reads as 100,
        // and the clamped value replaces the stored one.
        if (this._MaximumThreads <= 0)
        {
          this._MaximumThreads = 1;
        }
        if (this._MaximumThreads > 100)
        {
          this._MaximumThreads = 100;
        }
        return this._MaximumThreads;
      }
      set
      {
        this._MaximumThreads = value;
      }
    }

    /// <summary>
    /// Gets whether this instance is processing shortcuts.
    /// </summary>
    public bool IsBusy
    {
      get
      {
        // Pending items count as busy even when every worker is idle, so the gap between one
        // worker finishing and AssignWork starting the next item is still reported as busy.
        if (this.processQueue.Count > 0)
        {
          return true;
        }

        foreach (BackgroundWorker worker in this.workers)
        {
          if (worker.IsBusy)
          {
            return true;
          }
        }

        return false;
      }
    }

    private ApartmentState _ThreadApartmentState = ApartmentState.Unknown;
    /// <summary>
    /// Gets the apartment state to use when creating a new thread within <see cref="ShortcutProcessor"/>.
    /// </summary>
    public ApartmentState ThreadApartmentState
    {
      get
      {
        // The value is cached on first read, so whichever thread reads it first fixes it for the
        // life of the instance; later reads from other threads do not change it.
        if (this._ThreadApartmentState == ApartmentState.Unknown)
        {
          // Use the same apartment state setting as the calling thread.
          this._ThreadApartmentState = Thread.CurrentThread.GetApartmentState();
        }

        return this._ThreadApartmentState;
      }
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Processes the shortcuts asynchronously.
    /// </summary>
    public void ProcessShortcutsAsync(Shortcuts shortcuts, ShortcutCustomIcons shortcutCustomIcons)
    {
      // A run in progress blocks a new one, because the queue, the results and the worker pool are
      // all replaced below.
      if (this.IsBusy)
      {
        throw new InvalidOperationException(ShortcutProcessorResources.ProcessInProgressException);
      }

      this.currentShortcuts = shortcuts;
      this.currentShortcutCustomIcons = shortcutCustomIcons;
      // A fresh result collection per run, so counts reported by ShortcutProcessingCompleted start
      // from zero.
      this.processedShortcuts = new ProcessedShortcuts();
      this.processQueue.Clear();

      // With nothing to process, no workers are created and ProcessingCompleted is raised at once,
      // on the calling thread, with an empty collection.
      if (shortcuts.Items.Count == 0)
      {
        this.OnProcessingCompleted();
        return;
      }

      // Queue order follows the input list, but results land in completion order, which can differ
      // when several workers run at once.
      foreach (BaseShortcut shortcut in shortcuts.Items)
      {
        this.processQueue.Enqueue(shortcut);
      }

      // Old workers are dropped and MaximumThreads new ones are created; for example 25 shortcuts
      // with 10 threads start 10 jobs and leave 15 queued.
      this.DisposeWorkers();
      this.InitializeWorkers();
      // Starts one item on each idle worker; the rest are handed out one at a time from
      // Worker_RunWorkerCompleted.
      this.AssignWork();
    }

    /// <summary>
    /// Processes the shortcut with the specified custom icon <paramref name="customIconData"/>.
    /// </summary>
    public ProcessedShortcut ProcessShortcut(BaseShortcut shortcut, byte[] customIconData)
    {
      // Lets a single shortcut be processed without an earlier async run having supplied a custom
      // icon collection.
      if (this.currentShortcutCustomIcons == null)
      {
        this.currentShortcutCustomIcons = new ShortcutCustomIcons();
      }
      // The icon data is stored under the shortcut's identifier, which is where
      // GetProcessedShortcutIcon looks for Custom icons.
      this.currentShortcutCustomIcons.Items.Add(shortcut.Identifier, customIconData);

      return this.ProcessShortcut(shortcut);
    }

    /// <summary>
    /// Processes the shortcut.
    /// </summary>
    public ProcessedShortcut ProcessShortcut(BaseShortcut shortcut)
    {
      // Created before the try block so the catch and finally blocks can still fill in status and
      // timing on the same object.
      ProcessedShortcut processedShortcut = new ProcessedShortcut();
      Stopwatch processingStopwatch = new Stopwatch();
      try
      {
        DiagnosticsSupport.Log(string.Format(ShortcutProcessorResources.ProcessingShortcut, shortcut.General.DisplayName, shortcut.Identifier));
        processingStopwatch.Start();

        processedShortcut.FileName = this.GetFileName(shortcut);
        // Command line, working directory and repair fields only apply to file shortcuts; every
        // other type gets empty strings.
        processedShortcut.CommandLineParameters = shortcut is FileShortcut ? Environment.ExpandEnvironmentVariables(((FileShortcut)shortcut).File.CommandLineParameters) : string.Empty;
        processedShortcut.DisplayName = shortcut.General.DisplayName;
        processedShortcut.Description = shortcut.General.Description;
        processedShortcut.EnableDragAndDrop = shortcut.DragAndDrop.EnableToClientMachine;
        processedShortcut.ElevationMode = this.GetProcessedShortcutElevationMode(shortcut);
        processedShortcut.Identifier = shortcut.Identifier;
        // Cast between two enums by numeric value, so the two must keep matching underlying
        // values.
        processedShortcut.IconSource = (ProcessedShortcutIconSource)shortcut.Icon.IconSource;
        processedShortcut.IconUnmanagedFilePath = Environment.ExpandEnvironmentVariables(shortcut.Icon.UnmanagedFilePath);
        processedShortcut.IsFavorite = shortcut.Behavior.IsFavorite;
        processedShortcut.IsSecurityInherited = shortcut.Security.Inherit;
        processedShortcut.MinimizeOnOpen = shortcut.Behavior.MinimizeOnOpen;
        processedShortcut.ParentSectionIdentifier = shortcut.ParentSectionIdentifier;
        processedShortcut.RepairEnabled = this.GetProcessedShortcutRepairEnabled(shortcut);
        processedShortcut.RepairElevationMode = this.GetProcessedShortcutRepairElevationMode(shortcut);
        // The cast to FileShortcut cannot fail here, because RepairEnabled is true only for file
        // shortcuts.
        processedShortcut.RepairPath = processedShortcut.RepairEnabled ? Environment.ExpandEnvironmentVariables(((FileShortcut)shortcut).Repair.Path) : string.Empty;
        processedShortcut.RepairCommandLineParameters = processedShortcut.RepairEnabled ? Environment.ExpandEnvironmentVariables(((FileShortcut)shortcut).Repair.CommandLineParameters) : string.Empty;
        processedShortcut.ShortcutType = this.GetProcessedShortcutType(shortcut);
        // Must run after FileName is set, since an empty file name gives the NotFound status.
        processedShortcut.Status = this.GetProcessedShortcutStatus(shortcut, processedShortcut.FileName);
        processedShortcut.WindowStyle = this.GetProcessedShortcutWindowStyle(shortcut);
        processedShortcut.WorkingDirectory = shortcut is FileShortcut ? Environment.ExpandEnvironmentVariables(((FileShortcut)shortcut).File.WorkingDirectory) : string.Empty;

        // Icons are fetched here only when the cached apartment state is STA; otherwise they are
        // left empty and the icon pass at the end of an async run fills them in.
        if (this.ThreadApartmentState == ApartmentState.STA)
        {
          processedShortcut.SmallIcon = this.GetProcessedShortcutIcon(shortcut, processedShortcut.FileName, IconSize.Small);
          processedShortcut.MediumIcon = this.GetProcessedShortcutIcon(shortcut, processedShortcut.FileName, IconSize.Medium);
          processedShortcut.ExtraLargeIcon = this.GetProcessedShortcutIcon(shortcut, processedShortcut.FileName, IconSize.ExtraLarge);
        }

        return processedShortcut;
      }
      catch (Exception ex)
      {
        // Any failure, such as an unparsable network address or an unknown requirement type, ends
        // up here: the partly filled result is returned with status Unknown rather than thrown.
        DiagnosticsSupport.Log(string.Format(ShortcutProcessorResources.ProcessingShortcutException, shortcut.General.DisplayName, shortcut.Identifier, ex));
        processedShortcut.Status = ProcessedShortcutStatus.Unknown;

        return processedShortcut;
      }
      finally
      {
        // The finally block runs after the return value is chosen, but the result is a reference,
        // so the elapsed milliseconds still land on the returned object, including on failure.
        processingStopwatch.Stop();
        processedShortcut.ProcessingTime = processingStopwatch.ElapsedMilliseconds;
      }
    }

    /// <summary>
    /// Checks run in a fixed order and the first failure wins. A disabled shortcut therefore
    /// reports NotEnabled even if its configuration is also invalid, and a missing target hides every
    /// later condition.
    /// </summary>
    private ProcessedShortcutStatus GetProcessedShortcutStatus(BaseShortcut shortcut, string filename)
    {
      if (!shortcut.General.Enabled)
      {
        return ProcessedShortcutStatus.NotEnabled;
      }

      if (!shortcut.IsValid)
      {
        return ProcessedShortcutStatus.InvalidConfiguration;
      }

      if (string.IsNullOrEmpty(filename))
      {
        return ProcessedShortcutStatus.NotFound;
      }

      // The offline check only applies while there is no client access connection; when connected,
      // the IsAvailableOffline flag has no effect.
      if (!ServerConnection.IsClientAccessConnected && !shortcut.Behavior.IsAvailableOffline)
      {
        return ProcessedShortcutStatus.NotAvailableOffline;
      }

      // Computer, network, architecture and requirement checks follow, each reached only if every
      // earlier check passed.
      if (!this.GetProcessedShortcutAvailableOnComputer(shortcut))
      {
        return ProcessedShortcutStatus.NotAvailableOnComputer;
      }

      if (!this.GetProcessedShortcutAvailableOnNetwork(shortcut))
      {
        return ProcessedShortcutStatus.NotAvailableOnNetwork;
      }

      if (!this.GetProcessedShortcutMeetsClientArchitectureRequirement(shortcut))
      {
        return ProcessedShortcutStatus.ClientArchitectureRequirementNotMet;
      }

      // The file name is passed on so that relative requirement paths can be resolved next to the
      // target.
      if (!this.GetProcessedShortcutMeetsClientRequirements(shortcut, filename))
      {
        return ProcessedShortcutStatus.ClientRequirementsNotMet;
      }

      return ProcessedShortcutStatus.Available;
    }

    private bool GetProcessedShortcutMeetsClientRequirements(BaseShortcut shortcut, string filename)
    {
      // Every requirement must be met; the first one that fails stops the loop, and an empty list
      // counts as met.
      foreach (ShortcutClientRequirementBase clientRequirement in shortcut.ClientRequirements.Items)
      {
        if (!this.GetProcessedShortcutMeetsClientRequirement(clientRequirement, filename))
        {
          return false;
        }
      }

      return true;
    }

    private bool GetProcessedShortcutMeetsClientRequirement(ShortcutClientRequirementBase clientRequirement, string filename)
    {
      // A disabled requirement counts as met, so it never blocks a shortcut.
      if (!clientRequirement.General.Enabled)
      {
        return true;
      }

      if (clientRequirement is ShortcutClientFileRequirement)
      {
        return this.GetProcessedShortcutMeetsClientFileRequirement((ShortcutClientFileRequirement)clientRequirement, filename);
      }

      if (clientRequirement is ShortcutClientRegistryRequirement)
      {
        return this.GetProcessedShortcutMeetsClientRegistryRequirement((ShortcutClientRegistryRequirement)clientRequirement);
      }

      // An unrecognised requirement type is not caught here; the exception reaches
      // ProcessShortcut, which sets the status to Unknown.
      throw new ArgumentException(string.Format(ShortcutProcessorResources.UnknownClientRequirementTypeException, clientRequirement.GetType().Name));
    }

    private bool GetProcessedShortcutMeetsClientFileRequirement(ShortcutClientFileRequirement clientRequirement, string filename)
    {
      // A relative path is resolved against the target's directory; for example target
      // C:\App\app.exe with path lib\x.dll checks C:\App\lib\x.dll. The file name is non-empty
      // here because NotFound is checked earlier.
      string path = Path.IsPathRooted(Environment.ExpandEnvironmentVariables(clientRequirement.File.Path)) ?
         Environment.ExpandEnvironmentVariables(clientRequirement.File.Path) : Path.Combine(Path.GetDirectoryName(filename), Environment.ExpandEnvironmentVariables(clientRequirement.File.Path));

      if (clientRequirement.File.ValidationType == ShortcutClientFileValidationType.NotExists)
      {
        // With validation type NotExists, the requirement is met only when the file is absent;
        // Exists requires the file to be present, within its version bounds.
        return !File.Exists(path);
      }

      if (!File.Exists(path))
      {
        return false;
      }

      // With no version bound configured, the file only has to exist, and its version is never
      // read.
      if (!clientRequirement.File.MinimumVersion.IsConfigured && !clientRequirement.File.MaximumVersion.IsConfigured)
      {
        return true;
      }

      try
      {
        // The file version is read only when a bound is set; a missing or unparsable version
        // throws and is treated below as not met.
        SerializableVersion fileVersion = SerializableVersion.FromString(FileVersionInfo.GetVersionInfo(path).FileVersion);
        // Both bounds are inclusive and each applies only if configured; for example min 2.0 and
        // max 3.0 accept a file at 3.0 but reject 3.0.1.
        bool valid = (!clientRequirement.File.MinimumVersion.IsConfigured || fileVersion >= clientRequirement.File.MinimumVersion);
        valid &= (!clientRequirement.File.MaximumVersion.IsConfigured || fileVersion <= clientRequirement.File.MaximumVersion);
        return valid;
      }
      catch (Exception ex)
      {
        DiagnosticsSupport.Log(string.Format(ShortcutProcessorResources.GetProcessedShortcutMeetsClientFileRequirementException, clientRequirement.General.DisplayName, clientRequirement.Identifier, ex.Message));
        return false;
      }
    }

    private bool GetProcessedShortcutMeetsClientRegistryRequirement(ShortcutClientRegistryRequirement clientRequirement)
    {
      try
      {
        // Key requirement does not have a value.
        if (clientRequirement.Registry.ValueValidationType == RegistryValueValidationType.Exists && string.IsNullOrEmpty(clientRequirement.Registry.ValueName))
        {
          // Only the key has to exist when no value name is given, so the value lookup below is
          // skipped.
          return RegistrySupport.KeyExists(clientRequirement.Registry.KeyName);
        }

        // Get the registry value.
        object registryValue = Registry.GetValue(clientRequirement.Registry.KeyName, clientRequirement.Registry.ValueName, null);
        // A null default makes a missing key and a missing value both read as null, so either one
        // fails the requirement.
        if (registryValue == null)
        {
          return false;
        }

        // Perform validation.
        if (clientRequirement.Registry.ValueValidationType == RegistryValueValidationType.Exists)
        {
          return true;
        }
        
        if (clientRequirement.Registry.ValueValidationType == RegistryValueValidationType.Numeric)
        {
          // Numeric validation accepts only values that come back as int, such as DWORD values;
          // other data types throw and are caught below as not met.
          if (!(registryValue is int))
          {
            throw new ArgumentException(string.Format(ShortcutProcessorResources.RegistryInvalidNumericDataTypeException, registryValue.GetType().Name));
          }

          // The signed value is converted to uint before comparing it against the inclusive
          // minimum and maximum.
          uint registryNumericValue = NumericSupport.ConvertSignedInteger((int)registryValue);
          return (registryNumericValue >= clientRequirement.Registry.MinimumValue && registryNumericValue <= clientRequirement.Registry.MaximumValue);
        }

        if (clientRequirement.Registry.ValueValidationType == RegistryValueValidationType.String)
        {
          if (!(registryValue is string))
          {
            throw new ArgumentException(string.Format(ShortcutProcessorResources.RegistryInvalidStringDataTypeException, registryValue.GetType().Name));
          }

          // Regex.IsMatch finds a match anywhere in the string unless the pattern itself is
          // anchored.
          return Regex.IsMatch((string)registryValue, clientRequirement.Registry.RegularExpression);
        }

        // All the throws in this method are caught below, logged, and turned into not met, so a
        // bad registry requirement never fails the whole shortcut.
        throw new ArgumentException(string.Format(ShortcutProcessorResources.UnexpectedRegistryValueValidationTypeException, clientRequirement.Registry.ValueValidationType));
      }
      catch (Exception ex)
      {
        DiagnosticsSupport.Log(string.Format(ShortcutProcessorResources.GetProcessedShortcutMeetsClientRegistryRequirementException, clientRequirement.General.DisplayName, clientRequirement.Identifier, ex.Message));
        return false;
      }
    }

    private bool GetProcessedShortcutMeetsClientArchitectureRequirement(BaseShortcut shortcut)
    {
      // Any matches every OS; x64 needs a 64-bit OS.
      if (shortcut.ClientRequirements.OperatingSystemArchitecture == ClientOperatingSystemArchitecture.Any)
      {
        return true;
      }

      if (shortcut.ClientRequirements.OperatingSystemArchitecture == ClientOperatingSystemArchitecture.x64)
      {
        return Environment.Is64BitOperatingSystem;
      }

      // Every architecture value other than Any and x64 requires a 32-bit OS.
      return !Environment.Is64BitOperatingSystem;
    }

    private bool GetProcessedShortcutAvailableOnComputer(BaseShortcut shortcut)
    {
      if (shortcut.Computers.AllComputers)
      {
        return true;
      }

      // The deny list is checked before the allow list, so a computer matching both is denied.
      foreach (string deniedComputer in shortcut.Computers.DeniedComputers)
      {
        if (this.IsComputerNameMatch(deniedComputer))
        {
          return false;
        }
      }
      // A computer that matches nothing on the allow list is not available; an empty allow list
      // therefore admits no computer unless AllComputers is set.
      foreach (string allowedComputer in shortcut.Computers.AllowedComputers)
      {
        if (this.IsComputerNameMatch(allowedComputer))
        {
          return true;
        }
      }

      return false;
    }

    private bool IsComputerNameMatch(string computerName)
    {
      // Leading and trailing percent signs act as wildcards: both mean contains, only a leading
      // one means ends-with, and only a trailing one means starts-with. For example %LAB matches
      // PC-LAB. Replace strips every percent sign, including inner ones.
      if (computerName.StartsWith("%") && computerName.EndsWith("%"))
      {
        return StringSupport.Contains(Environment.MachineName, computerName.Replace("%", string.Empty));
      }
      // Ends-with and starts-with ignore case under the current culture.
      if (computerName.StartsWith("%"))
      {
        return Environment.MachineName.EndsWith(computerName.Replace("%", string.Empty), StringComparison.CurrentCultureIgnoreCase);
      }
      if (computerName.EndsWith("%"))
      {
        return Environment.MachineName.StartsWith(computerName.Replace("%", string.Empty), StringComparison.CurrentCultureIgnoreCase);
      }

      // Without a percent sign at either end the name must equal the machine name.
      return StringSupport.Equals(Environment.MachineName, computerName);
    }

    private bool GetProcessedShortcutAvailableOnNetwork(BaseShortcut shortcut)
    {
      if (shortcut.Networks.AllNetworks)
      {
        return true;
      }

      foreach (SerializableIPAddress allowedNetwork in shortcut.Networks.AllowedNetworks)
      {
        // Any one matching IPv4 subnet is enough. IPAddress.Parse throws on a malformed address,
        // and that exception reaches ProcessShortcut, which sets the status to Unknown.
        if (NetworkSupport.IsLocalMachineInIPv4Subnet(IPAddress.Parse(allowedNetwork.Address), IPAddress.Parse(allowedNetwork.SubnetMask)))
        {
          return true;
        }
      }

      return false;
    }

    private Bitmap GetProcessedShortcutIcon(BaseShortcut shortcut, string filename, IconSize iconSize)
    {
      try
      {
        // Only these three sizes are produced; any other value throws and, through the catch
        // below, yields a null icon.
        if (!(iconSize == IconSize.Small || iconSize == IconSize.Medium || iconSize == IconSize.ExtraLarge))
        {
          throw new ArgumentException(string.Format(ShortcutProcessorResources.InvalidIconSizeException, iconSize));
        }

        if (shortcut.Icon.IconSource == ShortcutIconSource.Custom)
        {
          // A Custom shortcut with no stored data throws, and the catch below turns that into a
          // logged null icon.
          ShortcutCustomIcon customIcon = this.currentShortcutCustomIcons.Items.FindByIdentifier(shortcut.Identifier);
          if (customIcon == null || customIcon.IconData == null)
          {
            throw new ArgumentException(ShortcutProcessorResources.ShortcutCustomIconNotFoundException);
          }

          if (iconSize == IconSize.Small)
          {
            // Custom data is converted at 16 by 16 for Small and 48 by 48 for Medium; the icon is
            // disposed once it has been copied into a Bitmap.
            using (Icon customIconData = IconSupport.ConvertToIcon(customIcon.IconData, new Size(16, 16)))
            {
              return customIconData.ToBitmap();
            }
          }
          if (iconSize == IconSize.Medium)
          {
            using (Icon customIconData = IconSupport.ConvertToIcon(customIcon.IconData, new Size(48, 48)))
            {
              return customIconData.ToBitmap();
            }
          }
          if (iconSize == IconSize.ExtraLarge)
          {
            using (Icon customIconData = IconSupport.ConvertToIcon(customIcon.IconData, new Size(-1, -1)))
            {
              return customIconData.ToBitmap();
            }
          }
        }

        if (shortcut.Icon.IconSource == ShortcutIconSource.UnmanagedFile)
        {
          string unmanagedFilePath = Environment.ExpandEnvironmentVariables(shortcut.Icon.UnmanagedFilePath);
          // A missing unmanaged icon file gives null without logging, unlike the other failure
          // cases.
          if (!File.Exists(unmanagedFilePath))
          {
            return null;
          }

          using (Icon unmanagedFileIcon= IconSupport.ExtractIcon(unmanagedFilePath, iconSize))
          {
            return unmanagedFileIcon.ToBitmap();
          }
        }

        // Web shortcuts with automatic icons use the icon registered for a *.htm path, since their
        // file name is a URL.
        if (shortcut.Icon.IconSource == ShortcutIconSource.Automatic && shortcut is WebShortcut)
        {
          using(Icon webIcon = IconSupport.ExtractIcon("*.htm", iconSize))
          {
            return webIcon.ToBitmap();
          }
        }

        // An automatic icon needs a resolved target; a shortcut reported NotFound gets no icon.
        if (shortcut.Icon.IconSource == ShortcutIconSource.Automatic && string.IsNullOrEmpty(filename))
        {
          return null;
        }

        if (shortcut.Icon.IconSource == ShortcutIconSource.Automatic)
        {
          using (Icon defaultIcon = IconSupport.ExtractIcon(filename, iconSize))
          {
            return defaultIcon.ToBitmap();
          }
        }

        // Reached only for an icon source not handled above; the throw is caught and logged, and
        // the icon is null.
        throw new ArgumentException(string.Format(ShortcutProcessorResources.UnknownIconSourceException, shortcut.Icon.IconSource));

      }
      catch (Exception ex)
      {
        // Every failure gives a null icon instead of an exception, so a missing icon never changes
        // the shortcut's status.
        DiagnosticsSupport.Log(string.Format(ShortcutProcessorResources.GetProcessedShortcutIconException, iconSize.ToString(), shortcut.General.DisplayName, shortcut.Identifier, ex.Message));
        return null;
      }
    }

    private string GetFileName(BaseShortcut shortcut)
    {
      // A web shortcut's URL is returned as is, with no check that it can be reached.
      if (shortcut is WebShortcut)
      {
        return ((WebShortcut)shortcut).Web.Url;
      }
      if (shortcut is DirectoryShortcut)
      {
        // A directory shortcut whose path is missing yields an empty name, which is reported as
        // NotFound.
        string directoryPath = Environment.ExpandEnvironmentVariables(((DirectoryShortcut)shortcut).Directory.Path);
        if (!Directory.Exists(directoryPath))
        {
          return string.Empty;
        }

        return directoryPath;
      }
      if (shortcut is FileShortcut)
      {
        FileShortcut fileShortcut = (FileShortcut)shortcut;
        // When the existence check is excluded, the first search location is returned unchecked.
        // An empty list gives an empty name, which the status check reports as NotFound.
        if (fileShortcut.File.ExcludeFileExistenceCheck)
        {
          return fileShortcut.File.SearchLocations.Count == 0 ? string.Empty : Environment.ExpandEnvironmentVariables(fileShortcut.File.SearchLocations[0]);
        }

        // Search locations are tried in list order and the first existing file wins; if none
        // exists the method falls through to an empty name.
        foreach (string searchLocation in fileShortcut.File.SearchLocations)
        {
          if (File.Exists(Environment.ExpandEnvironmentVariables(searchLocation)))
          {
            return Environment.ExpandEnvironmentVariables(searchLocation);
          }
        }
      }

      // Unknown shortcut types also get an empty name and therefore NotFound, unless an earlier
      // status check catches them first.
      return string.Empty;
    }

    private ProcessedShortcutElevationMode GetProcessedShortcutElevationMode(BaseShortcut shortcut)
    {
      if (shortcut is FileShortcut)
      {
        // Cast between enums by numeric value; every non-file shortcut runs as the current user.
        return (ProcessedShortcutElevationMode)((FileShortcut)shortcut).File.ElevationMode;
      }

      return ProcessedShortcutElevationMode.CurrentUser;
    }

    private ProcessedShortcutElevationMode GetProcessedShortcutRepairElevationMode(BaseShortcut shortcut)
    {
      if (shortcut is FileShortcut)
      {
        return (ProcessedShortcutElevationMode)((FileShortcut)shortcut).Repair.ElevationMode;
      }

      return ProcessedShortcutElevationMode.CurrentUser;
    }

    private bool GetProcessedShortcutRepairEnabled(BaseShortcut shortcut)
    {
      // Each check below logs its own warning before disabling repair, so the log shows why repair
      // is off for a shortcut.
      if (!(shortcut is FileShortcut) || !((FileShortcut)shortcut).Repair.Enabled)
      {
        return false;
      }

      if (!((FileShortcut)shortcut).Repair.IsValid)
      {
        DiagnosticsSupport.Log(string.Format(ShortcutProcessorResources.ShortcutRepairInvalidWarning, shortcut.General.DisplayName));
        return false;
      }

      // The repair executable must exist on this machine at processing time.
      if (!File.Exists(Environment.ExpandEnvironmentVariables(((FileShortcut)shortcut).Repair.Path)))
      {
        DiagnosticsSupport.Log(string.Format(ShortcutProcessorResources.ShortcutRepairPathNotFoundWarning, Environment.ExpandEnvironmentVariables(((FileShortcut)shortcut).Repair.Path), shortcut.General.DisplayName));
        return false;
      }

      // The role check is skipped while an administration connection exists; otherwise the current
      // user must be in the repair accounts.
      if (!ServerConnection.IsAdministrationConnected && !((FileShortcut)shortcut).Repair.Accounts.IsCurrentUserInRole())
      {
        DiagnosticsSupport.Log(string.Format(ShortcutProcessorResources.ShortcutRepairAccessDeniedWarning, shortcut.General.DisplayName));
        return false;
      }

      return true;
    }

    private ProcessWindowStyle GetProcessedShortcutWindowStyle(BaseShortcut shortcut)
    {
      if (shortcut is WebShortcut)
      {
        // Web shortcuts always open normally; directory and file shortcuts use their configured
        // style.
        return ProcessWindowStyle.Normal;
      }
      if (shortcut is DirectoryShortcut)
      {
        return this.ConvertToProcessWindowStyle(((DirectoryShortcut)shortcut).Directory.WindowStyle);
      }
      if (shortcut is FileShortcut)
      {
        return this.ConvertToProcessWindowStyle(((FileShortcut)shortcut).File.WindowStyle);
      }

      return ProcessWindowStyle.Normal;
    }

    private ProcessWindowStyle ConvertToProcessWindowStyle(ShortcutWindowStyle windowStyle)
    {
      // Any style other than Maximized or Minimized maps to Normal.
      if (windowStyle == ShortcutWindowStyle.Maximized)
      {
        return ProcessWindowStyle.Maximized;
      }
      if (windowStyle == ShortcutWindowStyle.Minimized)
      {
        return ProcessWindowStyle.Minimized;
      }

      return ProcessWindowStyle.Normal;
    }

    private ProcessedShortcutType GetProcessedShortcutType(BaseShortcut shortcut)
    {
      // Type tests run in this order; a type none of them matches is reported as Unknown.
      if (shortcut is DirectoryShortcut)
      {
        return ProcessedShortcutType.DirectoryShortcut;
      }
      if (shortcut is FileShortcut)
      {
        return ProcessedShortcutType.FileShortcut;
      }
      if (shortcut is WebShortcut)
      {
        return ProcessedShortcutType.WebShortcut;
      }

      return ProcessedShortcutType.Unknown;
    }

    /// <summary>
    /// Occurs when the shortcut items is processed.
    /// </summary>
    public event ShortcutProcessingCompletedEventHandler ShortcutProcessingCompleted;

    private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // The per-shortcut event fires for every finished item, with the number of results collected
      // so far.
      this.OnShortcutProcessingCompleted((ProcessedShortcut)e.Result);

      // Once the queue is empty and no worker is busy, the run ends: workers are disposed, icons
      // are fetched, and then ProcessingCompleted is raised, in that order.
      if (!this.IsBusy)
      {
        this.DisposeWorkers();
        this.ProcessShortcutIcons();
        this.OnProcessingCompleted();
      }
      else
      {
        // The finished worker is idle again, so AssignWork can give it the next queued shortcut.
        this.AssignWork();
      }
    }
    private void DisposeWorkers()
    {
      // Workers are disposed and the collection is replaced, so InitializeWorkers always starts
      // from an empty pool.
      foreach (BackgroundWorker worker in this.workers)
      {
        worker.Dispose();
      }

      this.workers = new Collection<BackgroundWorker>();
    }

    private void InitializeWorkers()
    {
      // Fills the pool up to the clamped MaximumThreads; every worker shares the same two
      // handlers.
      while (this.workers.Count < this.MaximumThreads)
      {
        BackgroundWorker worker = new BackgroundWorker();
        worker.WorkerReportsProgress = false;
        worker.WorkerSupportsCancellation = false;
        worker.DoWork += new DoWorkEventHandler(this.Worker_DoWork);
        worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);

        this.workers.Add(worker);
      }
    }

    private void AssignWork()
    {
      // The lock keeps the checks and the dequeue together so that no two callers take the same
      // item; each idle worker gets at most one item per call.
      lock (this.processQueue)
      {
        foreach (BackgroundWorker worker in this.workers)
        {
          // With fewer queued items than workers, the extra workers stay idle.
          if (!worker.IsBusy && this.processQueue.Count > 0)
          {
            BaseShortcut shortcut = this.processQueue.Dequeue();
            worker.RunWorkerAsync(shortcut);
          }
        }
      }
    }

    private void Worker_DoWork(object sender, DoWorkEventArgs e)
    {
      // Runs on a background thread; the result goes back to Worker_RunWorkerCompleted through
      // e.Result.
      ProcessedShortcut processedShortcut = this.ProcessShortcut((BaseShortcut)e.Argument);
      e.Result = processedShortcut;

      // Several workers add results at the same time, so the shared collection is changed only
      // under its own lock.
      lock (this.processedShortcuts)
      {
        this.processedShortcuts.Items.Add(processedShortcut);
      }
    }

    private void OnShortcutProcessingCompleted(ProcessedShortcut processedShortcut)
    {
      if (ShortcutProcessingCompleted != null)
      {
        // The count is the size of the shared result collection when the event is raised, not the
        // total number queued.
        ShortcutProcessingCompleted(processedShortcut, this.processedShortcuts.Items.Count);
      }
    }

    /// <summary>
    /// Occurs when processing of all shortcut items is completed.
    /// </summary>
    public event ProcessingCompletedEventHandler ProcessingCompleted;

    private void OnProcessingCompleted()
    {
      if (ProcessingCompleted != null)
      {
        // The same collection object built during the run is passed, with icons already filled in
        // when the run was asynchronous.
        ProcessingCompleted(processedShortcuts);
      }
    }

    /// <summary>
    /// Occurs before the shortcut icon is processed.
    /// </summary>
    public event ShortcutIconProcessingEventHandler ShortcutIconProcessing;

    private void OnShortcutIconProcessing(ProcessedShortcut processedShortcut)
    {
      if (ShortcutIconProcessing != null)
      {
        // Raised just before a result's icons are fetched in the icon pass, once for each result.
        ShortcutIconProcessing(processedShortcut);
      }
    }

    /// <summary>
    /// Handles clean-up which includes disposing of managed resources.
    /// </summary>
    public void Dispose()
    {
      // Workers are disposed and the queue, results and source shortcuts are released.
      this.DisposeWorkers();
      this.processedShortcuts = null;
      this.processQueue = null;
      this.currentShortcuts = null;
    }

    private void ProcessShortcutIcons()
    {
      // Runs after all workers have finished, on the thread that raises RunWorkerCompleted, so
      // icons are fetched outside the worker threads.
      foreach (ProcessedShortcut processedShortcut in processedShortcuts.Items)
      {
        DiagnosticsSupport.Log(string.Format(ShortcutProcessorResources.ProcessShortcutIcon, processedShortcut.DisplayName, processedShortcut.Identifier));
        this.OnShortcutIconProcessing(processedShortcut);

        // The original shortcut is found by identifier, because the icon lookup needs its icon
        // settings, which the processed result does not keep.
        BaseShortcut shortcut = this.currentShortcuts.Items.FindByIdentifier(processedShortcut.Identifier);
        // Icons set here overwrite any that ProcessShortcut fetched on an STA thread; failures
        // leave the size null.
        processedShortcut.SmallIcon = this.GetProcessedShortcutIcon(shortcut, processedShortcut.FileName, IconSize.Small);
        processedShortcut.MediumIcon = this.GetProcessedShortcutIcon(shortcut, processedShortcut.FileName, IconSize.Medium);
        processedShortcut.ExtraLargeIcon = this.GetProcessedShortcutIcon(shortcut, processedShortcut.FileName, IconSize.ExtraLarge);
      }
    }
    #endregion

    #region Public Delegates
    /// <summary>
    /// Represents the method that will handle the shortcut item processed event.
    /// </summary>
    public delegate void ShortcutProcessingCompletedEventHandler(ProcessedShortcut processedShortcut, int totalProcessed);

    /// <summary>
    /// Represents the method that will handle the processing completed event.
    /// </summary>
    public delegate void ProcessingCompletedEventHandler(ProcessedShortcuts processedShortcuts);

    /// <summary>
    /// Represents the method that will handle the shortcut icon processing event.
    /// </summary>
    public delegate void ShortcutIconProcessingEventHandler(ProcessedShortcut processedShortcut);
    #endregion
  }
}
