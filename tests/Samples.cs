using System;
using System.IO;

namespace HHConverter.Tests
{
    /// <summary>
    /// Reads the hand histories of the test data and gives their 2+2 posts.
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

        /// <summary>
        /// The hand's 2+2 post, with its results.
        /// </summary>
        public static string Post(Hand hand)
        {
            return HandConverter.ConvertToTwoPlusTwo(hand, WithResults());
        }
    }
}
