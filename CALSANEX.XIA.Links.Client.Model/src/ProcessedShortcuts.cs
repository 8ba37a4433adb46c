/*
 * Models the result of processing shortcuts: a ProcessedShortcuts root holds a
 * ProcessedShortcutCollection of ProcessedShortcut items, written to XML with each item as a
 * ProcessedShortcut element. The collection is backed by a List so its helpers can cast Items back
 * to List for sorting and searching. Sorting goes through ProcessedShortcut.CompareTo, which
 * orders by display name ignoring case, and items are found by Identifier or grouped by
 * ParentSectionIdentifier. Each shortcut stores launch, repair and icon settings. It also exposes
 * display strings resolved from the ProcessedShortcuts resources and a helper that derives a .url
 * or .lnk file name from its display name.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Design;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Client.Model.Resources;


namespace CALSANEX.XIA.Links.Client.Model
{
	/// <summary>
	/// Processed shortcuts information
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlRoot("ProcessedShortcuts")]
	[CALSANEX.Support.GlobalizedClass("CALSANEX.XIA.Links.Client.Model.Resources.ProcessedShortcuts")]
	public class ProcessedShortcuts : GlobalSerializableBase
	{
		#region Private Fields
		/// <summary>
		/// Starts as an empty collection so Items and ToString work on a new instance; the setter
		/// replaces it wholesale, and a null assigned there makes ToString throw.
		/// </summary>
		private ProcessedShortcutCollection _Items = new ProcessedShortcutCollection();
		#endregion


		#region Public Constructor
		public ProcessedShortcuts()
		{
		}
		#endregion

	
		#region Public Methods
		#region ToString()
		public override string ToString()
		{
			// Passes Items.Count as the single format argument to the summary resource text.
			return string.Format(Resources.ProcessedShortcuts.ProcessedShortcutsSummary, this.Items.Count);
		}
		#endregion
		#endregion


		#region Properties
		#region Items
		/// <summary>
		/// XmlElement on a collection writes each item as a repeated ProcessedShortcut child
		/// directly under the root, with no wrapping container element.
		/// </summary>
		[System.Xml.Serialization.XmlElement("ProcessedShortcut")]
		public ProcessedShortcutCollection Items
		{
			get { return _Items; }
			set { _Items = value; }
		}
		#endregion
		#endregion
	}

  
	/// <summary>
	/// Strongly typed collection of <see cref="ProcessedShortcut"/>
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlRoot("ProcessedShortcuts")]
  [System.ComponentModel.Editor(typeof(CALSANEX.Support.AdvancedCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public class ProcessedShortcutCollection : System.Collections.ObjectModel.Collection<ProcessedShortcut>
	{
		#region Public Constructor
		/// <summary>
		/// Passing a List to the base constructor makes Items that List, which the casts in Sort
		/// and FindByIdentifier rely on; another backing type would make those casts throw.
		/// </summary>
		public ProcessedShortcutCollection()
			: base(new System.Collections.Generic.List<ProcessedShortcut>())
		{
		}
		#endregion


		#region Public Methods
		#region Sort()
		/// <summary>
		/// Sorts in place with List.Sort, which calls ProcessedShortcut.CompareTo, so names are
		/// compared case-insensitively and 'alpha' equals 'Alpha'; List.Sort is not stable, so
		/// items with equal names may swap order.
		/// </summary>
		public void Sort()
		{
			((System.Collections.Generic.List<ProcessedShortcut>)this.Items).Sort();
		}
		#endregion

		#region FindByIdentifier()
		/// <summary>
		/// Returns the first item whose Identifier equals the argument, or null when none does;
		/// Guid.Empty matches any item whose Identifier was never assigned, since that is the field
		/// default.
		/// </summary>
		public ProcessedShortcut FindByIdentifier(System.Guid identifier)
		{
			return ((System.Collections.Generic.List<ProcessedShortcut>)this.Items).Find
				(
					delegate(ProcessedShortcut processedShortcut)
					{
						return identifier == processedShortcut.Identifier;
					}
				);
		}
		#endregion

		#region Exists()
		/// <summary>
		/// Reuses the first-match search, so duplicates of an identifier do not change the result.
		/// </summary>
		public bool Exists(System.Guid identifier)
		{
			ProcessedShortcut processedShortcut = null;

			processedShortcut = this.FindByIdentifier(identifier);

			return processedShortcut != null;
		}
		#endregion

		#region Remove()
		/// <summary>
		/// Removes only the first item with this identifier. When none matches, null reaches
		/// Collection.Remove, which finds no such item and removes nothing; its bool result is
		/// discarded.
		/// </summary>
		public void Remove(System.Guid identifier)
		{
			this.Remove(this.FindByIdentifier(identifier));
		}
		#endregion

		#region FindByParentSectionIdentifier()
		/// <summary>
		/// Builds a new collection holding the same item instances, not copies, in their current
		/// order, so edits to an item show in both; returns an empty collection, never null, when
		/// nothing matches.
		/// </summary>
		public ProcessedShortcutCollection FindByParentSectionIdentifier(System.Guid parentSectionIdentifier)
		{
			ProcessedShortcutCollection processedShortcuts = null;

			processedShortcuts = new ProcessedShortcutCollection();
			foreach (ProcessedShortcut processedShortcut in this.Items)
			{
				if (processedShortcut.ParentSectionIdentifier == parentSectionIdentifier)
				{
					// Adds to the new collection's inner list directly, bypassing that
					// collection's InsertItem.
					processedShortcuts.Items.Add(processedShortcut);
				}
			}

			return processedShortcuts;
		}
		#endregion


		#endregion
	}

  
	/// <summary>
	/// Strongly typed processed shortcut
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlRoot("ProcessedShortcut")]
  [CALSANEX.Support.GlobalizedClass("CALSANEX.XIA.Links.Client.Model.Resources.ProcessedShortcuts")]
  public class ProcessedShortcut : CALSANEX.Support.GlobalSerializableBase, System.IComparable<ProcessedShortcut>
	{
		#region Private Fields
		private string _CommandLineParameters = string.Empty;
		private string _DisplayName = string.Empty;
		private string _Description = string.Empty;
		/// <summary>
		/// EnableDragAndDrop, IsFavorite and IsSecurityInherited default to true; the other flags
		/// default to false.
		/// </summary>
		private bool _EnableDragAndDrop = true;
		private ProcessedShortcutElevationMode _ElevationMode;
		/// <summary>
		/// Stays Guid.Empty until assigned; the collection lookups compare against this value.
		/// </summary>
		private System.Guid _Identifier = System.Guid.Empty;
		private bool _IsFavorite = true;
		private bool _IsSecurityInherited = true;
		private bool _MinimizeOnOpen;
		private System.Guid _ParentSectionIdentifier = System.Guid.Empty;
		private long _ProcessingTime;
		private ProcessedShortcutType _ShortcutType;
		private ProcessedShortcutStatus _Status;
		private string _FileName = string.Empty;
		/// <summary>
		/// The three bitmaps live only in memory; their properties are excluded from XML.
		/// </summary>
		private System.Drawing.Bitmap _SmallIcon;
		private System.Drawing.Bitmap _MediumIcon;
		private System.Drawing.Bitmap _ExtraLargeIcon;
		private ProcessedShortcutIconSource _IconSource;
		private string _IconUnmanagedFilePath = string.Empty;
		private bool _RepairEnabled;
		private string _RepairPath = string.Empty;
		private string _RepairCommandLineParameters = string.Empty;
		private ProcessedShortcutElevationMode _RepairElevationMode;
		private string _WorkingDirectory = string.Empty;
		private System.Diagnostics.ProcessWindowStyle _WindowStyle;
		#endregion


		#region Public Constructor
		public ProcessedShortcut()
		{
    }
    #endregion


		#region Public Methods
		#region ToString()
		/// <summary>
		/// Uses the NotConfigured resource when DisplayName is null or empty; otherwise gives the
		/// name followed by the resolved type text in brackets, e.g. DisplayName 'Notepad' gives
		/// 'Notepad [' plus the type text plus ']'.
		/// </summary>
		public override string ToString()
		{
			string display = null;

			if (string.IsNullOrEmpty(this.DisplayName))
			{
				return Resources.ProcessedShortcuts.NotConfigured;
			}

			display = string.Format("{0} [{1}]", this.DisplayName, this.ShortcutTypeDisplayName);

			return display;
		}
		#endregion

		#region GetEquivalentWindowsFileName();
		/// <summary>
		/// Returns a file name that is equivalent to the shortcut.
		/// </summary>
		public string GetEquivalentWindowsFileName()
		{
			string name = string.Empty;

			// Strips whatever FileSupport treats as invalid in file names; if nothing remains, for
			// an empty or wholly invalid name, an ArgumentException is thrown.
			name = FileSupport.RemoveFilenameInvalidCharacters(this.DisplayName);

			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentException(Resources.ProcessedShortcuts.DisplayNameInvalidException);
			}

			// Only WebShortcut gets .url, and every other type gets .lnk; e.g. DisplayName
			// 'Reports' gives 'Reports.url' for a web shortcut and 'Reports.lnk' otherwise.
			if (this.ShortcutType == ProcessedShortcutType.WebShortcut)
			{
				return string.Format("{0}.url", name);
			}
			else
			{
				return string.Format("{0}.lnk", name);
			}
		}
		#endregion
		#endregion


		#region Properties
		#region CommandLineParameters
		[System.Xml.Serialization.XmlAttribute]
		public string CommandLineParameters
		{
			get { return _CommandLineParameters; }
			set { _CommandLineParameters = value; }
		}
		#endregion

		#region DisplayName
		[System.Xml.Serialization.XmlAttribute]
		public string DisplayName
		{
			get { return _DisplayName; }
			set { _DisplayName = value; }
		}
		#endregion

		#region Description
		[System.Xml.Serialization.XmlAttribute]
    [System.ComponentModel.Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string Description
		{
			get { return _Description; }
			set { _Description = value; }
		}
		#endregion

		#region ElevationMode
		[System.Xml.Serialization.XmlAttribute]
		public ProcessedShortcutElevationMode ElevationMode
		{
			get { return _ElevationMode; }
			set { _ElevationMode = value; }
		}
		#endregion

		#region ElevationModeString
		/// <summary>
		/// The empty setter lets XmlSerializer write this computed value as an attribute while
		/// discarding it on read; the text always follows ElevationMode.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute]
		public string ElevationModeString
		{
			get { return StringSupport.ResolveString(Resources.ProcessedShortcuts.ResourceManager, this.ElevationMode); }
			set { }
		}
		#endregion

		#region EnableDragAndDrop
		[System.Xml.Serialization.XmlAttribute]
		public bool EnableDragAndDrop
		{
			get { return _EnableDragAndDrop; }
			set { _EnableDragAndDrop = value; }
		}
		#endregion

		#region Identifier
		[System.Xml.Serialization.XmlAttribute]
		public System.Guid Identifier
		{
			get { return _Identifier; }
			set { _Identifier = value; }
		}
		#endregion

		#region IsFavorite
		[System.Xml.Serialization.XmlAttribute]
		public bool IsFavorite
		{
			get { return _IsFavorite; }
			set { _IsFavorite = value; }
		}
		#endregion

		#region IsSecurityInherited
		[System.Xml.Serialization.XmlAttribute]
		public bool IsSecurityInherited
		{
			get { return _IsSecurityInherited; }
			set { _IsSecurityInherited = value; }
		}
		#endregion

		#region MinimizeOnOpen
		[System.Xml.Serialization.XmlAttribute]
		public bool MinimizeOnOpen
		{
			get { return _MinimizeOnOpen; }
			set { _MinimizeOnOpen = value; }
		}
		#endregion

		#region ParentSectionIdentifier
		[System.Xml.Serialization.XmlAttribute]
		public System.Guid ParentSectionIdentifier
		{
			get { return _ParentSectionIdentifier; }
			set { _ParentSectionIdentifier = value; }
		}
		#endregion

		#region ProcessingTime
		/// <summary>
		/// ProcessingTimeString treats this value as milliseconds.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute]
		public long ProcessingTime
		{
			get { return _ProcessingTime; }
			set { _ProcessingTime = value; }
		}
		#endregion

		#region ProcessingTimeString
		[System.Xml.Serialization.XmlAttribute]
		public string ProcessingTimeString
		{
			get
      {
        int seconds = 0;

        // Values below 1000, negatives included, use the milliseconds text with the raw number.
        if (this.ProcessingTime < 1000)
        {
          return string.Format(Resources.ProcessedShortcuts.ProcessingTimeMillisecondsString, this.ProcessingTime);	
        }

        // ProcessingTime / 1000 is long integer division, so the fraction is dropped before Round
        // sees it: 1999 gives 1 and 2500 gives 2. Convert.ToInt32 throws OverflowException if the
        // seconds exceed int.MaxValue.
        seconds = System.Convert.ToInt32(System.Math.Round(Convert.ToDecimal(this.ProcessingTime / 1000)));

        return string.Format(Resources.ProcessedShortcuts.ProcessingTimeSecondsString, seconds);	
      }
      // Empty setter for the same XML reason as ElevationModeString.
      set { }
		}
		#endregion

		#region ShortcutType
		[System.Xml.Serialization.XmlAttribute]
		public ProcessedShortcutType ShortcutType
		{
			get { return _ShortcutType; }
			set { _ShortcutType = value; }
		}
		#endregion

		#region ShortcutTypeDisplayName
		[System.Xml.Serialization.XmlAttribute]
		[System.ComponentModel.ReadOnly(true)]
		public string ShortcutTypeDisplayName
		{
			get { return StringSupport.ResolveString(Resources.ProcessedShortcuts.ResourceManager, this.ShortcutType); }
			set { }
		}
		#endregion

		#region Status
		[System.Xml.Serialization.XmlAttribute]
		public ProcessedShortcutStatus Status
		{
			get { return _Status; }
			set { _Status = value; }
		}
		#endregion

		#region StatusString
		[System.Xml.Serialization.XmlAttribute]
		[System.ComponentModel.ReadOnly(true)]
		public string StatusString
		{
			// The resolved status text is itself used as a format string with DisplayName as
			// argument {0}; a resource holding any higher placeholder makes string.Format throw
			// FormatException.
			get { return string.Format(StringSupport.ResolveString(Resources.ProcessedShortcuts.ResourceManager, this.Status), this.DisplayName); }
			set { }
		}
		#endregion

    #region SmallIcon
    /// <summary>
    /// Excluded from XML, so after XML deserialization these bitmaps stay null until assigned.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public System.Drawing.Bitmap SmallIcon
    {
      get { return _SmallIcon; }
      set { _SmallIcon = value; }
    }
    #endregion

    #region MediumIcon
    [System.Xml.Serialization.XmlIgnore]
    public System.Drawing.Bitmap MediumIcon
    {
      get { return _MediumIcon; }
      set { _MediumIcon = value; }
    }
    #endregion

    #region ExtraLargeIcon
    [System.Xml.Serialization.XmlIgnore]
		public System.Drawing.Bitmap ExtraLargeIcon
    {
      get { return _ExtraLargeIcon; }
      set { _ExtraLargeIcon = value; }
    }
    #endregion

		#region FileName
		[System.Xml.Serialization.XmlAttribute]
		public string FileName
		{
			get { return _FileName; }
			set { _FileName = value; }
		}
		#endregion

		#region IsAvailable
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.ReadOnly(true)]
		public bool IsAvailable
		{
			// True only for Status Available; every other status counts as unavailable.
			get { return (this.Status == ProcessedShortcutStatus.Available); }
		}
		#endregion

		#region IconSource
		[System.Xml.Serialization.XmlAttribute]
		public ProcessedShortcutIconSource IconSource
		{
			get { return _IconSource; }
			set { _IconSource = value; }
		}
		#endregion

		#region IconSourceString
		[System.Xml.Serialization.XmlAttribute]
		public string IconSourceString
		{
			get { return StringSupport.ResolveString(Resources.ProcessedShortcuts.ResourceManager, this.IconSource); }
			set { }
		}
		#endregion

		#region IconUnmanagedFilePath
		[System.Xml.Serialization.XmlAttribute]
		public string IconUnmanagedFilePath
		{
			get { return _IconUnmanagedFilePath; }
			set { _IconUnmanagedFilePath = value; }
		}
		#endregion

		#region RepairEnabled
		[System.Xml.Serialization.XmlAttribute]
		public bool RepairEnabled
		{
			get { return _RepairEnabled; }
			set { _RepairEnabled = value; }
		}
		#endregion

		#region RepairPath
		[System.Xml.Serialization.XmlAttribute]
		public string RepairPath
		{
			get
			{
				// While repair is disabled the getter returns empty, so the XML output carries an
				// empty path, but the stored value is kept in case repair is enabled again.
				if (this.RepairEnabled == false)
				{
					return string.Empty;
				}

				return _RepairPath;
			}
			set { _RepairPath = value; }
		}
		#endregion

		#region RepairCommandLineParameters
		[System.Xml.Serialization.XmlAttribute]
		public string RepairCommandLineParameters
		{
			get
			{
				// Gated on RepairEnabled like RepairPath; RepairElevationMode is not gated and is
				// always returned as stored.
				if (this.RepairEnabled == false)
				{
					return string.Empty;
				}

				return _RepairCommandLineParameters;
			}
			set { _RepairCommandLineParameters = value; }
		}
		#endregion

		#region RepairElevationMode
		[System.Xml.Serialization.XmlAttribute]
		public ProcessedShortcutElevationMode RepairElevationMode
		{
			get { return _RepairElevationMode; }
			set { _RepairElevationMode = value; }
		}
		#endregion

		#region WorkingDirectory
		[System.Xml.Serialization.XmlAttribute]
		public string WorkingDirectory
		{
			get { return _WorkingDirectory; }
			set { _WorkingDirectory = value; }
		}
		#endregion

		#region WindowStyle
		[System.Xml.Serialization.XmlAttribute]
		public System.Diagnostics.ProcessWindowStyle WindowStyle
		{
			get { return _WindowStyle; }
			set { _WindowStyle = value; }
		}
		#endregion
		#endregion


		#region Implements IComparable
		public int CompareTo(ProcessedShortcut other)
		{
			// Compares DisplayName case-insensitively. other must not be null, since its
			// DisplayName is read directly; string.Compare ranks a null name before any non-null
			// name.
			return string.Compare(this.DisplayName, other.DisplayName, true);
		}
		#endregion
	}
}
