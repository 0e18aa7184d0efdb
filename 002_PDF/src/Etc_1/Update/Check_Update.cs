using System;
using System.IO;
using 스마트PDF뷰어.Adv;
using 스마트PDF뷰어.Data;

namespace 스마트PDF뷰어.Etc_1.Update
{
    /// <summary>
    /// Shows the update alarm, after the first render, when the update server knows a version that
    /// the program's title does not show, at most once per allowed interval, and not for a version
    /// the user asked not to be told of again.
    /// </summary>
    public class Check_Update
    {
        public TimeSpan _TimeSpan_AllowUpdate = TimeSpan.MaxValue;
        public string _Lastest_Version_Num = string.Empty;
        public string _Update_Html = string.Empty;
        public bool Is_Output_UpdateTime;

        /// <summary>Asks the update server for the allowed interval, the latest version and its notice.</summary>
        public void Get_TimeSpanAllowUpdate_FromServer()
        {
            _TimeSpan_AllowUpdate = ProgramServer.UpdateServer.Get_AllowedInterval();
            _Lastest_Version_Num = ProgramServer.UpdateServer.Get_LatestVersion();
            _Update_Html = ProgramServer.UpdateServer.Get_UpdateHtml();
        }

        /// <summary>Sets Is_Output_UpdateTime for the program whose title is given.</summary>
        public void Is_OutputUpdateTime(string current_title)
        {
            Is_Output_UpdateTime = !string.IsNullOrEmpty(_Lastest_Version_Num)
                && (current_title == null || !current_title.Contains(_Lastest_Version_Num))
                && !Is_Alarm_Refused(_Lastest_Version_Num)
                && TimeFile.IntervalPassed(Program_Setting._Last_UpdateTime_PathFilename, _TimeSpan_AllowUpdate, DateTime.Now);
        }

        public void Save_CurrTime_ForUpdate()
        {
            TimeFile.Write(Program_Setting._Last_UpdateTime_PathFilename, DateTime.Now);
        }

        /// <summary>Whether the user asked not to be told of this version again.</summary>
        public static bool Is_Alarm_Refused(string version)
        {
            string path = Program_Setting._No_UpdateAlarm_PathFilename;
            return path != null && File.Exists(path) && File.ReadAllText(path).Trim() == version;
        }
    }
}
