/*
 * Tests that PluginConfiguration.Load creates and saves defaults when there are no settings, reads
 * back every saved field, moves the older settings file into the v3 file, and gives defaults
 * without writing anything when that move fails. Each test gets its folder from AppData.Clean,
 * which deletes the settings folder first, so no test sees another test's files. AppData's static
 * constructor points XDG_CONFIG_HOME at a temporary folder before any configuration path is fixed.
 * The assembly turns off parallel tests because every test class shares that folder and that
 * environment variable.
 */
using System.IO;
using pelranor.Outlook.EmailPlugin.Lib;
using pelranor.Outlook.EmailPlugin.Services;
using Xunit;

namespace pelranor.Outlook.EmailPlugin.Tests
{
    public class ConfigurationTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this initializer empties the settings
        /// folder before every test and keeps its path.
        /// </summary>
        private readonly string _dir = AppData.Clean();

        /// <summary>
        /// The current settings file; the older file that WriteLegacy writes has no version suffix.
        /// </summary>
        private string V3File { get { return Path.Combine(_dir, "OutlookPluginSettings-v3.xml"); } }

        private void WriteLegacy(string text)
        {
            // Clean may have deleted the folder, so it has to be created again before the file is
            // written.
            Directory.CreateDirectory(_dir);
            File.WriteAllText(Path.Combine(_dir, "OutlookPluginSettings.xml"), text);
        }

        /// <summary>
        /// Where no file exists at all, Load returns Ver3, three descriptions with no URL and no
        /// proxy server, and it also writes the v3 file.
        /// </summary>
        [Fact]
        public void LoadWithoutFileSavesAndReturnsDefaults()
        {
            var c = PluginConfiguration.Load();

            Assert.Equal(ServiceVersion.Ver3, c.ServiceVersion);
            Assert.Equal(3, c.Descriptions.Length);
            Assert.All(c.Descriptions, d => Assert.Null(d.Url));
            Assert.Null(c.Proxy.Server);
            Assert.True(File.Exists(V3File));
        }

        [Fact]
        public void SavedConfigurationLoadsBackWithEveryField()
        {
            // Version2 is not the default, so reading it back proves that the version was stored
            // and not just defaulted.
            var c = new PluginConfiguration { ServiceVersion = ServiceVersion.Version2 };
            c.Descriptions[1].Name = "Second";
            c.Descriptions[1].Key = "key2";
            c.Descriptions[1].Url = "http://two/";
            // The Windows-credentials flag is set along with a user and password, to show that all
            // three are kept even though the example program ignores the user when the flag is
            // set.
            c.Proxy = new ProxySettings { Server = "proxy", Port = 3128, User = "u", Password = "p", UseWindowsCredentials = true };
            c.Save();

            var l = PluginConfiguration.Load();

            Assert.Equal(ServiceVersion.Version2, l.ServiceVersion);
            Assert.Equal("Second", l.Descriptions[1].Name);
            Assert.Equal("key2", l.Descriptions[1].Key);
            Assert.Equal("http://two/", l.Descriptions[1].Url);
            Assert.Equal("proxy", l.Proxy.Server);
            Assert.Equal(3128, l.Proxy.Port);
            Assert.Equal("u", l.Proxy.User);
            Assert.Equal("p", l.Proxy.Password);
            Assert.True(l.Proxy.UseWindowsCredentials);
        }

        [Fact]
        public void LegacyFileIsMigratedAndSaved()
        {
            // UserSetting entries fill Descriptions in order, and ConfigurationSettings are key
            // and value pairs; the second entry has no Name and the third has no Key.
            WriteLegacy(@"<?xml version=""1.0""?>
<UserSettings xmlns=""http://tempuri.org/UserSettings.xsd"">
  <UserSetting><Key>k1</Key><Name>One</Name><URL>http://one/</URL></UserSetting>
  <UserSetting><Key>k2</Key><URL>http://two/</URL></UserSetting>
  <UserSetting><Name>Three</Name></UserSetting>
  <ConfigurationSettings><Key>ServiceVersion</Key><Value>V2</Value></ConfigurationSettings>
  <ConfigurationSettings><Key>ProxyServer</Key><Value>proxy</Value></ConfigurationSettings>
  <ConfigurationSettings><Key>ProxyPort</Key><Value>8080</Value></ConfigurationSettings>
  <ConfigurationSettings><Key>UseWindowsCredentials</Key><Value>true</Value></ConfigurationSettings>
  <ConfigurationSettings><Key>ProxyUser</Key><Value>user</Value></ConfigurationSettings>
  <ConfigurationSettings><Key>ProxyPassword</Key><Value>secret</Value></ConfigurationSettings>
</UserSettings>");

            var c = PluginConfiguration.Load();

            Assert.Equal(ServiceVersion.Version2, c.ServiceVersion);
            Assert.Equal("One", c.Descriptions[0].Name);
            Assert.Equal("k1", c.Descriptions[0].Key);
            Assert.Equal("http://one/", c.Descriptions[0].Url);
            // A missing Name is filled from the entry's URL.
            Assert.Equal("http://two/", c.Descriptions[1].Name);
            // A missing Key becomes an empty string after the move, while the plain defaults leave
            // it null.
            Assert.Equal(string.Empty, c.Descriptions[2].Key);
            Assert.Equal("proxy", c.Proxy.Server);
            Assert.Equal(8080, c.Proxy.Port);
            Assert.True(c.Proxy.UseWindowsCredentials);
            Assert.Equal("user", c.Proxy.User);
            Assert.Equal("secret", c.Proxy.Password);
            Assert.True(File.Exists(V3File));
            // The file is saved once moved, and a second Load gives the same values.
            Assert.Equal("http://one/", PluginConfiguration.Load().Descriptions[0].Url);
        }

        [Fact]
        public void LegacyFileWithUnknownServiceVersionAndNoProxyGetsVer3AndNoProxy()
        {
            // A file without an XML declaration is still read; an unknown version falls back to
            // Ver3, and missing proxy keys leave no server, port 0 and no Windows credentials.
            WriteLegacy(@"<UserSettings xmlns=""http://tempuri.org/UserSettings.xsd"">
  <UserSetting><Key>k1</Key><Name>One</Name><URL>http://one/</URL></UserSetting>
  <ConfigurationSettings><Key>ServiceVersion</Key><Value>Unknown</Value></ConfigurationSettings>
</UserSettings>");

            var c = PluginConfiguration.Load();

            Assert.Equal(ServiceVersion.Ver3, c.ServiceVersion);
            Assert.Equal("k1", c.Descriptions[0].Key);
            Assert.Null(c.Proxy.Server);
            Assert.Equal(0, c.Proxy.Port);
            Assert.False(c.Proxy.UseWindowsCredentials);
        }

        /// <summary>
        /// Two ways the move can fail: text that is not XML, and a ProxyPort value that is not a
        /// number.
        /// </summary>
        [Theory]
        [InlineData("not xml")]
        [InlineData(@"<UserSettings xmlns=""http://tempuri.org/UserSettings.xsd""><ConfigurationSettings><Key>ProxyPort</Key><Value>x</Value></ConfigurationSettings></UserSettings>")]
        public void LegacyFileThatFailsToMigrateGivesDefaultsAndIsTriedAgain(string text)
        {
            WriteLegacy(text);

            var c = PluginConfiguration.Load();

            // The plain defaults come back, with a null Key and not an empty one.
            Assert.Equal(ServiceVersion.Ver3, c.ServiceVersion);
            Assert.Null(c.Proxy.Server);
            Assert.Null(c.Descriptions[0].Key);
            Assert.False(File.Exists(V3File));

            // No v3 file was written, so the next Load reads the older file again and now moves
            // it.
            WriteLegacy(@"<UserSettings xmlns=""http://tempuri.org/UserSettings.xsd""><UserSetting><Key>k1</Key></UserSetting></UserSettings>");
            Assert.Equal("k1", PluginConfiguration.Load().Descriptions[0].Key);
        }
    }
}
