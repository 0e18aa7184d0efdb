/*
 * Checks the two interval alarms: Check_Eyecover decides whether to show a promotion, and
 * Check_Update decides whether to announce a newer version. Each compares the current time with a
 * time file saved at the last showing, and each test points those files at a fresh temp folder.
 * The update test also writes and then deletes the files the update check reads from an
 * UpdateServer folder beside the program. It sets static paths in Program_Setting that stay set
 * for the rest of the process.
 */
using System;
using System.IO;
using Xunit;
using 스마트PDF뷰어.Adv;
using 스마트PDF뷰어.Data;
using 스마트PDF뷰어.Etc_1.Update;

namespace SmartPDFViewer.Tests
{
    /// <summary>The promotion and update alarms show at most once per allowed interval.</summary>
    public class IntervalRulesTests
    {
        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "smart-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void Promotion_shows_only_with_a_page_and_once_per_interval()
        {
            string folder = NewFolder();
            // The allowed gap is one hour, and the last-shown time lives in the new folder, so no
            // earlier run counts.
            Check_Eyecover eyecover = new Check_Eyecover
            {
                _Last_AdvTime_PathFilename = Path.Combine(folder, "LastAdvTime.dat"),
                _TimeSpan_AllowAdv = TimeSpan.FromHours(1),
            };

            // With no URL set the promotion stays hidden, even though no time has been saved yet.
            eyecover.Is_OutputAdvTime();
            Assert.False(eyecover.Is_Output_AdvTime);

            eyecover._Adv_Url = "https://example.invalid/promotion";
            eyecover.Is_OutputAdvTime();
            Assert.True(eyecover.Is_Output_AdvTime);

            // Saving the current time blocks the promotion for the next hour.
            eyecover.Save_CurrTime_ForAdvertise();
            eyecover.Is_OutputAdvTime();
            Assert.False(eyecover.Is_Output_AdvTime);

            // A time two hours back is beyond the one-hour interval, so the promotion shows again.
            TimeFile.Write(eyecover._Last_AdvTime_PathFilename, DateTime.Now.AddHours(-2));
            eyecover.Is_OutputAdvTime();
            Assert.True(eyecover.Is_Output_AdvTime);

            // A file URL keeps the promotion hidden even though the interval has passed.
            eyecover._Adv_Url = "file:///etc/passwd";
            eyecover.Is_OutputAdvTime();
            Assert.False(eyecover.Is_Output_AdvTime);
        }

        [Fact]
        public void Update_alarm_shows_for_a_newer_version_once_per_interval_unless_refused()
        {
            string folder = NewFolder();
            Program_Setting._Last_UpdateTime_PathFilename = Path.Combine(folder, "LastUpdateTime.dat");
            Program_Setting._No_UpdateAlarm_PathFilename = Path.Combine(folder, "NoUpdateAlarm.dat");
            // What the update server publishes lies beside the program.
            string published = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateServer");
            Check_Update update = new Check_Update();

            // With no published files there is no newer version, so nothing is announced.
            update.Get_TimeSpanAllowUpdate_FromServer();
            update.Is_OutputUpdateTime("스마트PDF뷰어 1.0");
            Assert.False(update.Is_Output_UpdateTime);

            Directory.CreateDirectory(published);
            try
            {
                File.WriteAllText(Path.Combine(published, "version.txt"), "1.1\n");
                File.WriteAllText(Path.Combine(published, "notice.html"), "<p>1.1</p>");
                File.WriteAllText(Path.Combine(published, "interval.txt"), "01:00:00");
                // The published version, notice and one-hour interval are read before the folder
                // is deleted, and they stay in the Check_Update object.
                update.Get_TimeSpanAllowUpdate_FromServer();
            }
            finally
            {
                Directory.Delete(published, true);
            }
            Assert.Equal("<p>1.1</p>", update._Update_Html);
            // A running version equal to the published 1.1 gives no alarm, while 1.0 is older and
            // gets one.
            update.Is_OutputUpdateTime("스마트PDF뷰어 1.1");
            Assert.False(update.Is_Output_UpdateTime);

            update.Is_OutputUpdateTime("스마트PDF뷰어 1.0");
            Assert.True(update.Is_Output_UpdateTime);

            // Saving the current time blocks the alarm for the published one-hour interval.
            update.Save_CurrTime_ForUpdate();
            update.Is_OutputUpdateTime("스마트PDF뷰어 1.0");
            Assert.False(update.Is_Output_UpdateTime);

            TimeFile.Write(Program_Setting._Last_UpdateTime_PathFilename, DateTime.Now.AddHours(-2));
            // Two hours back the interval has passed, yet the refusal file naming version 1.1
            // keeps the alarm hidden.
            File.WriteAllText(Program_Setting._No_UpdateAlarm_PathFilename, "1.1");
            update.Is_OutputUpdateTime("스마트PDF뷰어 1.0");
            Assert.False(update.Is_Output_UpdateTime);
        }
    }
}
