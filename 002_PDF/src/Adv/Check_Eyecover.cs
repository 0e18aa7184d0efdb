using System;
using System.Diagnostics;

namespace 스마트PDF뷰어.Adv
{
    /// <summary>
    /// Shows the promotion page, when closing, at most once per interval that the promotion server
    /// allows; the time it was last shown is kept in _Last_AdvTime_PathFilename.
    /// </summary>
    public class Check_Eyecover
    {
        /// <summary>The folder of the promotion data, under the data folder.</summary>
        public string _Adv_Folder;
        public string _Last_AdvTime_PathFilename;
        public TimeSpan _TimeSpan_AllowAdv = TimeSpan.MaxValue;
        public string _Adv_Url = string.Empty;
        public bool Is_Output_AdvTime;

        /// <summary>Asks the promotion server for the allowed interval and the page to show.</summary>
        public void Get_TimeSpanAllowAdv_FromServer()
        {
            _TimeSpan_AllowAdv = ProgramServer.PromotionServer.Get_AllowedInterval();
            _Adv_Url = ProgramServer.PromotionServer.Get_PromotionUrl();
        }

        /// <summary>Sets Is_Output_AdvTime: there is a page to show and the interval has passed.</summary>
        public void Is_OutputAdvTime()
        {
            Is_Output_AdvTime = Is_WebUrl(_Adv_Url) &&
                TimeFile.IntervalPassed(_Last_AdvTime_PathFilename, _TimeSpan_AllowAdv, DateTime.Now);
        }

        public void Output_Url_ToDefaultBrowser()
        {
            if (Is_WebUrl(_Adv_Url))
            {
                Process.Start(_Adv_Url);
            }
        }

        public void Save_CurrTime_ForAdvertise()
        {
            TimeFile.Write(_Last_AdvTime_PathFilename, DateTime.Now);
        }

        /// <summary>Only absolute http and https addresses are handed to the browser.</summary>
        public static bool Is_WebUrl(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
    }
}
