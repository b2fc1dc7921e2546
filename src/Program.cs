/*
 * Saves the command-line arguments as the recent locations, then prints the stored list one per
 * line.
 */
using System;

namespace SqlExecuter.Client {
    internal class Program {
        static void Main(string[] args) {
            SettingsManager.UpdateRecentLocations(args);
            foreach (string location in SettingsManager.GetRecentLocations())
                Console.WriteLine(location);
        }
    }
}
