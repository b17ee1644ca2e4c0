using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace pelranor.Outlook.EmailPlugin.Tests
{
    /// <summary>
    /// Points the per-user application data folder ($XDG_CONFIG_HOME under Mono) at a folder of the
    /// tests' own, before PluginConfiguration fixes its paths, and empties it for each test.
    /// </summary>
    internal static class AppData
    {
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "pelranor-tests-" + Guid.NewGuid().ToString("N"));

        static AppData()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Folder);
        }

        public static string Clean()
        {
            var dir = Path.Combine(Folder, "pelranor AG");
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            return dir;
        }
    }
}
