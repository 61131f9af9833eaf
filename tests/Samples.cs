using System;
using System.IO;

namespace HHConverter.Tests
{
    /// <summary>
    /// Reads the hand histories of the test data.
    /// </summary>
    static class Samples
    {
        public static string Read(string name)
        {
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name));
        }

        public static ConvertSettings WithResults()
        {
            ConvertSettings settings = new ConvertSettings();
            settings.ShowResults = true;
            return settings;
        }
    }
}
