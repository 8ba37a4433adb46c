using System;
using System.IO;
using System.Web.Caching;
using System.Web.Hosting;
using System.Xml.Serialization;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Resources;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    /// Represents the shortcuts usage data
    /// </summary>
    [Serializable]
    [XmlRoot("ShortcutsUsageData")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutsUsageData")]
    public class ShortcutsUsageData : GlobalSerializableBase
    {
        // Private Fields
        private ShortcutUsageDataCollection _Items = new ShortcutUsageDataCollection();


        #region Constructor

        public ShortcutsUsageData() { }

        #endregion

        #region Public Methods

        /// <summary>
        ///   Creates a clone of the current object
        /// </summary>
        /// <returns>The new clone</returns>
        public ShortcutsUsageData Clone()
        {
            return (ShortcutsUsageData)BinarySerializationSupport.Clone(this);
        }
        #endregion

        #region Static Properties

        /// <summary>
        /// Gets the path to the shortcut usage data
        /// </summary>
        public static string FilePath
        {
            get
            {
                // One file per machine name, so each server in a farm keeps its own counts; under
                // ASP.NET it lives in App_Data, otherwise next to the executing assembly.
                if (HostingEnvironment.IsHosted)
                    return HostingEnvironment.MapPath(string.Format("~/App_Data/Shortcuts Usage Data/{0}.xml", Environment.MachineName));
                return Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), string.Format(@"Shortcuts Usage Data/{0}.xml", Environment.MachineName));
            }
        }

        /// <summary>
        /// Indicates whether the file exists
        /// </summary>
        public static bool FileExists
        {
            get { return File.Exists(FilePath); }
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Deletes the shortcuts usage data
        /// </summary>
        public static void DeleteShortcutsUsageData()
        {
            try
            {
                // Nothing to do when neither a file nor a cached instance exists.
                if (!File.Exists(FilePath) && HostingEnvironment.Cache["ShortcutsUsageData"] == null)
                    return;

                DiagnosticsSupport.Log(Resources.ShortcutsUsageData.DeleteShortcutsUsageData);

                // Cache removal raises RemovedCallback, which saves the cached instance, so the
                // cache is cleared before the file is deleted.
                ClearCache();

                if (File.Exists(FilePath))
                {
                    DiagnosticsSupport.Log(string.Format(Resources.ShortcutsUsageData.DeleteShortcutsUsageDataFile, FilePath));
                    File.Delete(FilePath);
                }
            }
            catch (Exception e)
            { throw new InvalidOperationException(string.Format(Resources.ShortcutsUsageData.DeleteShortcutsUsageDataException, e.Message), e); }
        }

        /// <summary>
        /// Gets the current shortcut usage data
        /// </summary>
        public static ShortcutsUsageData Current
        {
            get
            {
                try
                {
                    // The cached instance is the single shared copy; callers modify it in place
                    // and it is written to disk only when it leaves the cache.
                    if (HostingEnvironment.Cache["ShortcutsUsageData"] != null)
                        return (ShortcutsUsageData)HostingEnvironment.Cache["ShortcutsUsageData"];

                    if (!File.Exists(FilePath))
                    {
                        // With no file an empty instance is cached and returned, so this never
                        // returns null.
                        SetCache(new ShortcutsUsageData());
                        return (ShortcutsUsageData)HostingEnvironment.Cache["ShortcutsUsageData"];
                    }

                    DiagnosticsSupport.Log(string.Format(Resources.ShortcutsUsageData.LoadShortcutsUsageData, FilePath));
                    ShortcutsUsageData shortcutsUsageData = (ShortcutsUsageData)XmlSerializationSupport.LoadXml(FilePath, typeof(ShortcutsUsageData));
                    SetCache(shortcutsUsageData);

                    return shortcutsUsageData;
                }
                catch (Exception e)
                { throw new InvalidOperationException(string.Format(Resources.ShortcutsUsageData.LoadShortcutsUsageDataException, FilePath, e.Message), e); }
            }
        }

        /// <summary>
        /// Sets the cache item
        /// </summary>
        private static void SetCache(ShortcutsUsageData shortcutsUsageData)
        {
            // Save to cache
            if (HostingEnvironment.Cache["ShortcutsUsageData"] != null)
                HostingEnvironment.Cache.Remove("ShortcutsUsageData");

            // Absolute expiry after 60 minutes: the removal callback then saves the data, so
            // counts reach the file at least hourly while in use. Cache.Add does not replace an
            // existing entry, which is why any old entry is removed first.
            HostingEnvironment.Cache.Add("ShortcutsUsageData", shortcutsUsageData, null, DateTime.Now.AddMinutes(60), Cache.NoSlidingExpiration, CacheItemPriority.High, new CacheItemRemovedCallback(RemovedCallback));
        }

        /// <summary>
        /// Handles the removed callback
        /// </summary>
        public static void RemovedCallback(string key, object value, CacheItemRemovedReason reason)
        {
            // Only the usage data entry is persisted; other keys are ignored.
            if (!StringSupport.Equals(key, "ShortcutsUsageData"))
                return;

            ShortcutsUsageData shortcutsUsageData = (ShortcutsUsageData)value;
            // Runs on every removal reason, including expiry, explicit removal and memory
            // pressure, so the in-memory counts are written out whenever the entry leaves the
            // cache.
            shortcutsUsageData.Save();
        }

        /// <summary>
        /// Removes the cache item
        /// </summary>
        public static void ClearCache()
        {
            DiagnosticsSupport.Log(Resources.ShortcutsUsageData.ClearCache);
            HostingEnvironment.Cache.Remove("ShortcutsUsageData");
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Saves the shortcut usage data
        /// </summary>
        public void Save()
        {
            // Always writes to the per-machine path from FilePath.
            this.SaveAs(FilePath);
        }

        /// <summary>
        /// Saves the configuration to the specified path
        /// </summary>
        /// <param name="path">Save to path</param>
        public override void SaveAs(string path)
        {
            DiagnosticsSupport.Log(string.Format(Resources.ShortcutsUsageData.SaveToFile, path));
            XmlSerializationSupport.SaveXml(path, this);
        }

        /// <summary>
        /// Loads the configuration from the specified path
        /// </summary>
        /// <param name="path">Load from path</param>
        public static ShortcutsUsageData LoadFromFile(string path)
        {
            DiagnosticsSupport.Log(string.Format(Resources.ShortcutsUsageData.LoadFromFile, path));
            return (ShortcutsUsageData)XmlSerializationSupport.LoadXml(path, typeof(ShortcutsUsageData));
        }

        /// <summary>
        /// Creates a ShortcutsUsageData object based on a serialized XML string
        /// </summary>
        /// <param name="xml">XML string containing a ShortcutsUsageData object</param>
        /// <returns>ShortcutsUsageData object</returns>
        public static ShortcutsUsageData FromXml(string xml)
        {
            return (ShortcutsUsageData)(XmlSerializationSupport.FromXml(xml, typeof(ShortcutsUsageData)));
        }

        /// <summary>
        /// Merges the specified ShortcutsUsageData object
        /// </summary>
        public void Merge(ShortcutsUsageData shortcutsUsageData)
        {
            // Counts for identifiers already present are added together; new identifiers are added
            // as copies, so the source items are not shared. Duplicate identifiers in the source
            // are summed into one entry after the first is added.
            foreach (ShortcutUsageData itemToMerge in shortcutsUsageData.Items)
                if (this.Items.Exists(itemToMerge.Identifier))
                    this.Items.FindByIdentifier(itemToMerge.Identifier).UsageCount += itemToMerge.UsageCount;
                else
                    this.Items.Add(new ShortcutUsageData() { Identifier = itemToMerge.Identifier, UsageCount = itemToMerge.UsageCount });
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets/sets the shortcut usage data collection
        /// </summary>
        [XmlElement("ShortcutUsageData")]
        public ShortcutUsageDataCollection Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

        #endregion
    }
}
