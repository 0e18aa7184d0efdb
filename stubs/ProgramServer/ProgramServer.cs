// Stand-in for the promotion (advertising) and update servers that 스마트PDF뷰어's Check_Eyecover
// and Check_Update ask. Those servers can't be had here and are not rebuilt: this plain stand-in
// answers without any network, with the program's default interval, no promotion page and no newer
// version.
using System;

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
        /// <summary>The least time between two update alarms.</summary>
        public static TimeSpan Get_AllowedInterval()
        {
            return TimeSpan.FromDays(1);
        }

        /// <summary>The latest version's number; empty: no newer version is known.</summary>
        public static string Get_LatestVersion()
        {
            return string.Empty;
        }

        /// <summary>The update notice to show, as HTML.</summary>
        public static string Get_UpdateHtml()
        {
            return string.Empty;
        }
    }
}
