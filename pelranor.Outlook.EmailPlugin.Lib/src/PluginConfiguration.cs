/*
 * Holds the plugin's settings (service version, three solution descriptions and proxy settings)
 * and stores them as XML under the user's application data folder. Load reads the current file if
 * there is one, otherwise migrates the older file through SettingsMigrator and saves the result as
 * the current file, and otherwise falls back to defaults. Save and Load both create the settings
 * folder when it is missing. XmlSerializer uses the public parameterless constructor, so its
 * defaults stay wherever the file has no value.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using pelranor.Outlook.EmailPlugin.Lib.Legacy;
using pelranor.Outlook.EmailPlugin.Services;

namespace pelranor.Outlook.EmailPlugin.Lib
{
    public class PluginConfiguration
    {
        /// <summary>
        /// Both paths lie in the same folder, so the one directory check in Load covers them.
        /// </summary>
        static PluginConfiguration()
        {
            ConfigFilename = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                @"pelranor AG\OutlookPluginSettings-v3.xml");

            LegacyConfigFilenameVersion2 = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                @"pelranor AG\OutlookPluginSettings.xml");
        }

        public static string ConfigFilename { get; private set; }

        internal static string LegacyConfigFilenameVersion2 { get; private set; }

        public ServiceVersion ServiceVersion { get; set; }
        public PluginConfiguration()
        {
            // Three empty slots, which the migrator fills by index.
            Descriptions = new[]
                {
                    new SolutionDescription(),
                    new SolutionDescription(),
                    new SolutionDescription()
                };

            Proxy = new ProxySettings();

            ServiceVersion = ServiceVersion.Ver3;
        }

        [XmlArray]
        [XmlArrayItem("Description")]
        public SolutionDescription[] Descriptions { get; set; }

        public ProxySettings Proxy { get; set; }

        public void Save()
        {
            var dirName = Path.GetDirectoryName(ConfigFilename);
            if (!Directory.Exists(dirName))
            {
                Directory.CreateDirectory(dirName);
            }

            var s = new XmlSerializer(typeof(PluginConfiguration));
            // File.Create truncates an existing file, so each save replaces the whole file.
            using (var fs = File.Create(ConfigFilename))
            {
                s.Serialize(fs, this);
            }
        }

        public static PluginConfiguration Load()
        {
            var dirName = Path.GetDirectoryName(ConfigFilename);
            if (!Directory.Exists(dirName))
            {
                Directory.CreateDirectory(dirName);
            }

            PluginConfiguration result = null;
            if (File.Exists(ConfigFilename))
            {
                var s = new XmlSerializer(typeof (PluginConfiguration));
                using (var fs = File.OpenRead(ConfigFilename))
                {
                    // A corrupt current file throws out of Load; only the migration branch catches
                    // errors.
                    result = (PluginConfiguration) s.Deserialize(fs);
                }
            }
            else if (File.Exists(LegacyConfigFilenameVersion2))
            {
                try
                {
                    // If migration succeeds but Save throws, the migrated settings are still
                    // returned, only unsaved.
                    result = SettingsMigrator.FromVersion2ToVersion3(LegacyConfigFilenameVersion2);
                    result.Save();
                }
                catch
                {

                }
            }


            // A failed migration also ends here. Its defaults are not saved, so the legacy file is
            // tried again at the next Load.
            if (result == null)
            {
                result = new PluginConfiguration();
                // Defaults are written only when no legacy file exists, so a fresh current file
                // never hides a legacy one that could still be migrated.
                if (!File.Exists(LegacyConfigFilenameVersion2))
                    result.Save();
            }

            return result;
        }
    }
}
