namespace 심플PDF뷰어.Data
{
    public static class Enum_Varibles
    {
        public enum Is_PDFLoaded
        {
            No,
            Yes,
        }
    }

    /// <summary>The program's current state.</summary>
    public static class Curr_State
    {
        /// <summary>Whether a PDF is open; the ribbon starts disabled until one is.</summary>
        public static Enum_Varibles.Is_PDFLoaded _Is_PDF_Loaded = Enum_Varibles.Is_PDFLoaded.No;
    }
}
