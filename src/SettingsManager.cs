/*
 * Reads and rewrites the recent-location list in an XML settings file resolved against the current
 * directory; each call reloads the file, and updates replace the whole list.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace SqlExecuter.Client {
    internal class SettingsManager {
        const string settingsFilename = @"Settings.xml";
        public static string[] GetRecentLocations() {
            // A missing or malformed file throws here, uncaught.
            XDocument x = XDocument.Load(settingsFilename);
            var recentLocations = from dir in x.Descendants(@"RecentLocations").Descendants(@"RecentLocation")
                                  select dir.Value;
            return recentLocations.ToArray();
        }

        public static void UpdateRecentLocations(System.Collections.Generic.IEnumerable<string> recentPaths) {
            // Empty input leaves the stored list unchanged.
            if (recentPaths.Count() > 0) {
                try {
                    XDocument x = XDocument.Load(settingsFilename);
                    x.Descendants(@"RecentLocations").Descendants().Remove();
                    // Without a RecentLocations element this is null, so Add throws and the catch
                    // below skips saving.
                    XElement recentLocationsNode = x.Descendants(@"RecentLocations").FirstOrDefault();
                    foreach (string path in recentPaths)
                        recentLocationsNode.Add(new XElement(@"RecentLocation", path));
                    x.Save(settingsFilename);
                }
                catch(Exception) { } // Might be that the settingsfile does not exists.
            }
        }
    }
}
