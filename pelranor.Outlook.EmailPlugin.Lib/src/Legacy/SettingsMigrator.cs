/*
 * Reads an older XML settings file into the version 2 UserSettings types and maps it onto a new
 * PluginConfiguration. Keyed values come from the settings indexer, which gives null for a missing
 * key, and the solution entries fill Descriptions in file order.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using pelranor.Outlook.EmailPlugin.Lib.Legacy.Version2;
using pelranor.Outlook.EmailPlugin.Services;

namespace pelranor.Outlook.EmailPlugin.Lib.Legacy
{
    public class SettingsMigrator
    {
        public static PluginConfiguration FromVersion2ToVersion3(string version2SettingsFilename)
        {
            var s = new XmlSerializer(typeof(UserSettings));

            UserSettings v2Settings;
            using (var fs = File.OpenRead(version2SettingsFilename))
            {
                v2Settings = (UserSettings) s.Deserialize(fs);
            }

            return CreateVersion3Settings(v2Settings);
        }

        private static PluginConfiguration CreateVersion3Settings(UserSettings settings)
        {
            var result = new PluginConfiguration();

            try
            {
                // A missing or empty value, or one that names no ServiceVersion member, leaves the
                // result at Ver3.
                result.ServiceVersion = !string.IsNullOrEmpty(settings["ServiceVersion"])
                                            ? (ServiceVersion) Enum.Parse(typeof (ServiceVersion), settings["ServiceVersion"])
                                            : ServiceVersion.Ver3;
           }
            catch (Exception)
            {
                result.ServiceVersion = ServiceVersion.Ver3;
            }

            var i = 0;
            // Each UserSetting entry fills the next of the description slots the
            // PluginConfiguration constructor creates, in file order, and null fields become empty
            // strings.
            foreach (var userSetting in settings.UserSetting)
            {
                result.Descriptions[i].Name = userSetting.Name != null ? userSetting.Name : string.Empty;
                result.Descriptions[i].Key = userSetting.Key != null ? userSetting.Key : string.Empty;
                result.Descriptions[i].Url = userSetting.URL != null ? userSetting.URL : string.Empty;
                i++;
            }

            result.Proxy.Server = settings["ProxyServer"];
            // Unlike ServiceVersion, a malformed port or credentials flag is not caught here, so
            // the parse exception reaches the caller; missing values give 0 and false.
            result.Proxy.Port = !string.IsNullOrEmpty(settings["ProxyPort"]) ? int.Parse(settings["ProxyPort"]) : 0;
            result.Proxy.UseWindowsCredentials = !string.IsNullOrEmpty(settings["UseWindowsCredentials"])
                                                     ? bool.Parse(settings["UseWindowsCredentials"])
                                                     : false;

            // User and password are copied as they stand, null when the key is absent.
            result.Proxy.User = settings["ProxyUser"];
            result.Proxy.Password = settings["ProxyPassword"];


            return result;
        }
    }
}
