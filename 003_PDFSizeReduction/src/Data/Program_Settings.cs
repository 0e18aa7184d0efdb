namespace PDFSizeReduction.Data
{
    /// <summary>The program's paths, decided by Program_Setting_IO.Process_FolderFile.</summary>
    public static class Program_Settings
    {
        /// <summary>The data folder, without a trailing separator.</summary>
        public static string Basic_DataFolder_Path;

        /// <summary>The file in the data folder that keeps the folders last checked in the folder tree.</summary>
        public static string _Temp_SelectedFolder_PathFilename;
    }
}
