using System;
using System.Globalization;
using System.IO;

namespace 스마트PDF뷰어.Adv
{
    /// <summary>Reads and writes the time files that keep when something was last shown.</summary>
    public static class TimeFile
    {
        /// <summary>The time kept in the file, or DateTime.MinValue when there is none.</summary>
        public static DateTime Read(string path)
        {
            DateTime time;
            if (path != null && File.Exists(path) &&
                DateTime.TryParse(File.ReadAllText(path).Trim(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out time))
            {
                return time;
            }
            return DateTime.MinValue;
        }

        public static void Write(string path, DateTime time)
        {
            File.WriteAllText(path, time.ToString("o", CultureInfo.InvariantCulture));
        }

        /// <summary>Whether at least the interval has passed since the time kept in the file.</summary>
        public static bool IntervalPassed(string path, TimeSpan interval, DateTime now)
        {
            return now - Read(path) >= interval;
        }
    }
}
