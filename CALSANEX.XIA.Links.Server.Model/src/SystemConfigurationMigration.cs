using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Migration;
using CALSANEX.XIA.Links.Server.Model.Resources;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    ///   Handles migration of previous system configurations during upgrade
    /// </summary>
    public class SystemConfigurationMigration
    {
        #region Public Static Methods

        /// <summary>
        ///   Migrates the specified configuration file to the current version
        /// </summary>
        /// <param name="filename">The full path to the configuration file</param>
        public static void Migrate(string filename)
        {
            // Rewrites the file in place: it is read, migrated and saved back under the same name.
            DiagnosticsSupport.Log(string.Format(Resources.SystemConfigurationMigration.MigratingSystemConfigurationFile, filename));

            // Migrate the XML file
            string xml = MigrateXml(File.ReadAllText(filename));

            // Convert XML to a system configuration object
            SystemConfiguration systemConfiguration = SystemConfiguration.FromXml(xml);

            // Save the object to the specified file
            systemConfiguration.SaveAs(filename, true);
        }

        /// <summary>
        ///   Migrates the specified Links configuration XML
        /// </summary>
        /// <param name="xml">The XML to migrate, SystemConfiguration element</param>
        /// <returns>The migrated XML</returns>
        public static string MigrateXml(string xml)
        {
            // Any failure in parsing, migrating or re-serializing is wrapped in
            // SystemConfigurationMigrationException with the original as the inner exception.
            try
            {
                DiagnosticsSupport.Log(Resources.SystemConfigurationMigration.MigratingSystemConfiguration);

                // Convert XML string into an XML document
                XmlDocument document = new XmlDocument();
                document.LoadXml(xml);

                // A document whose root is not SystemConfiguration yields null here and is treated
                // as schema version 0.
                XPathNavigator systemConfigurationNode = document.CreateNavigator().SelectSingleNode("/SystemConfiguration");

                // Stays 0 when the root or the SchemaVersion attribute is missing or not an
                // integer, so such files run every migration step.
                int schemaVersion = 0;
                if (systemConfigurationNode != null)
                    int.TryParse(systemConfigurationNode.GetAttribute("SchemaVersion", string.Empty), out schemaVersion);

                DiagnosticsSupport.Log(string.Format(Resources.SystemConfigurationMigration.MigratingSystemConfigurationVersion, schemaVersion));

                // Steps run in version order; a file at 700 or above skips the step and is only
                // round-tripped below.
                if (schemaVersion < 700)
                    SystemConfigurationMigrationV700.Migrate(document);

                // Convert the XML document back into an XML string
                return SystemConfiguration.FromXml(document.OuterXml).ToXml(true);
            }
            catch (Exception e)
            {
                throw new SystemConfigurationMigrationException(string.Format(Resources.SystemConfigurationMigration.SystemConfigurationMigrationException, e.Message), e);
            }
        }

        #endregion
    }
}
