namespace 스마트PDF뷰어.Data
{
    /// <summary>The program's data paths, decided by Program_Setting_IO.Process_FolderFile.</summary>
    public static class Program_Setting
    {
        /// <summary>The data folder, without a trailing separator.</summary>
        public static string Basic_DataFolder_Path;

        /// <summary>The file that keeps when the update alarm was last shown.</summary>
        public static string _Last_UpdateTime_PathFilename;

        /// <summary>The file that, once written, holds the version whose alarm is not to be shown again.</summary>
        public static string _No_UpdateAlarm_PathFilename;

        /// <summary>The watermark previews' file; its base name is what their clean-up looks for.</summary>
        public static string _PreviewPDF_PathFilename;
    }
}
