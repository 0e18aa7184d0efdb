namespace 스마트PDF뷰어.Data
{
    /// <summary>
    /// The names Program_Setting_IO joins with +: file and folder names bring their own leading
    /// separator, and the two drive bases have no trailing one.
    /// </summary>
    public static class Global
    {
        public const string WATCH_DIFF_EXPORT_FILENAME = "\\LastUpdateTime.dat";
        public const string No_Update_Alarm = "\\NoUpdateAlarm.dat";
        /// <summary>Holds "PDF_Preview" and "Preview_", which the watermark windows' clean-up finds.</summary>
        public const string Temporary_Preview_PDF = "\\PDF_Preview_.pdf";
        public const string Advertisement_Folder = "\\Adv";
        public const string AdvTime_PathFilename = "\\LastAdvTime.dat";
        /// <summary>The probe folder, which differs from the data folder.</summary>
        public const string Program_Setting_ParentFoldername = "\\SmartPDFViewer_WriteTest";
        public const string pdf_xml_EnvSetting_FoldrName = "\\SmartPDFViewer";
        public const string write_check_testtxt_Filename = "\\SmartPDFViewer_WriteTest.txt";
        public const string write_check_txt_content = "1";
        public const string PublicDocument_Drive = "D:";
        public const string ProgramFolder_Drive = "C:";
    }
}
