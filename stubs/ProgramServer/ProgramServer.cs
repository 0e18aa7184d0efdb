// Stand-in for the promotion (advertising) and update servers that 스마트PDF뷰어's Check_Eyecover
// and Check_Update ask; neither can be had here. The promotion server is an ad service and is not
// rebuilt: it answers without any network, with the program's default interval and no promotion
// page. The update server is replaced by what is published on this machine, in plain files in the
// folder "UpdateServer" beside the program: version.txt (the latest version's number), notice.html
// (its notice) and interval.txt (the least time between two alarms, as d.hh:mm:ss; one day when
// absent). With nothing published, no newer version is known.
using System;
using System.Globalization;
using System.IO;

namespace ProgramServer
{
    public static class PromotionServer
    {
        /// <summary>The least time between two promotions.</summary>
        public static TimeSpan Get_AllowedInterval()
        {
            return TimeSpan.FromDays(1);
        }

        /// <summary>The promotion page to show; empty: there is none.</summary>
        public static string Get_PromotionUrl()
        {
            return string.Empty;
        }
    }

    public static class UpdateServer
    {
        /// <summary>The folder whose files publish the latest version.</summary>
        private static string Folder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateServer"); }
        }

        /// <summary>The least time between two update alarms.</summary>
        public static TimeSpan Get_AllowedInterval()
        {
            string interval = Read("interval.txt");
            return interval.Length > 0 ? TimeSpan.Parse(interval, CultureInfo.InvariantCulture) : TimeSpan.FromDays(1);
        }

        /// <summary>The latest version's number; empty: no newer version is known.</summary>
        public static string Get_LatestVersion()
        {
            return Read("version.txt");
        }

        /// <summary>The update notice to show, as HTML.</summary>
        public static string Get_UpdateHtml()
        {
            return Read("notice.html");
        }

        /// <summary>The published file's text, trimmed; empty when it is not published.</summary>
        private static string Read(string name)
        {
            string path = Path.Combine(Folder, name);
            return File.Exists(path) ? File.ReadAllText(path).Trim() : string.Empty;
        }
    }
}
