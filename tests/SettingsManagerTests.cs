/*
 * Checks how SettingsManager saves and lists recent locations, giving each test a fresh copy of
 * Settings.xml in its own temporary directory. xUnit creates a new instance for every test, so the
 * constructor's setup runs before each one.
 */
using System;
using System.IO;
using Xunit;

namespace SqlExecuter.Client {
    public class SettingsManagerTests {
        public SettingsManagerTests() {
            string dir = Directory.CreateTempSubdirectory().FullName;
            File.Copy(Path.Combine(AppContext.BaseDirectory, @"Settings.xml"), Path.Combine(dir, @"Settings.xml"));
            // Changing the process-wide current directory makes the relative path Settings.xml,
            // used in the last test, point to this copy rather than the one in the build output.
            Directory.SetCurrentDirectory(dir);
        }

        [Fact]
        public void ListReturnsSavedLocationsInOrder() {
            SettingsManager.UpdateRecentLocations(new[] { @"C:\Scripts", @"/srv/sql" });
            Assert.Equal(new[] { @"C:\Scripts", @"/srv/sql" }, SettingsManager.GetRecentLocations());
        }

        [Fact]
        public void SaveReplacesStoredLocations() {
            SettingsManager.UpdateRecentLocations(new[] { @"x" });
            SettingsManager.UpdateRecentLocations(new[] { @"y" });
            Assert.Equal(new[] { @"y" }, SettingsManager.GetRecentLocations());
        }

        [Fact]
        public void EmptySaveKeepsStoredLocations() {
            SettingsManager.UpdateRecentLocations(new[] { @"x" });
            // Saving an empty array should leave the earlier list in place rather than clear it.
            SettingsManager.UpdateRecentLocations(new string[0]);
            Assert.Equal(new[] { @"x" }, SettingsManager.GetRecentLocations());
        }

        [Fact]
        public void MissingSettingsFileIsIgnoredOnSaveAndThrowsOnList() {
            // With the file gone, saving should pass without error while listing throws.
            File.Delete(@"Settings.xml");
            SettingsManager.UpdateRecentLocations(new[] { @"x" });
            Assert.Throws<FileNotFoundException>(() => SettingsManager.GetRecentLocations());
        }
    }
}
