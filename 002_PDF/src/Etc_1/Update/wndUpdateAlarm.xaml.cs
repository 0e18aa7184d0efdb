using System.IO;
using System.Windows;
using 스마트PDF뷰어.Data;

namespace 스마트PDF뷰어.Etc_1.Update
{
    /// <summary>Tells of a new version with its notice; can be told not to alarm this version again.</summary>
    public partial class wndUpdateAlarm : Window
    {
        private readonly string version;

        public wndUpdateAlarm(string update_html, string version)
        {
            InitializeComponent();
            this.version = version;
            tbVersion.Text = "새 버전: " + version;
            if (!string.IsNullOrEmpty(update_html))
            {
                wbNotice.NavigateToString(update_html);
            }
        }

        private void btClose_Click(object sender, RoutedEventArgs e)
        {
            if (chkNoAlarm.IsChecked == true)
            {
                File.WriteAllText(Program_Setting._No_UpdateAlarm_PathFilename, version);
            }
            DialogResult = true;
        }
    }
}
