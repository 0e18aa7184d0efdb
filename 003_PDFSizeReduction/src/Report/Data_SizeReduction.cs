namespace PDFSizeReduction.Report
{
    /// <summary>One row of the size-reduction report, in the order of the report's columns.</summary>
    public class Data_SizeReduction
    {
        public Data_SizeReduction(string originalFile, string reducedFile, string originalSize, string reducedSize, string reduction)
        {
            OriginalFile = originalFile;
            ReducedFile = reducedFile;
            OriginalSize = originalSize;
            ReducedSize = reducedSize;
            Reduction = reduction;
        }

        public string OriginalFile { get; private set; }
        public string ReducedFile { get; private set; }
        public string OriginalSize { get; private set; }
        public string ReducedSize { get; private set; }
        public string Reduction { get; private set; }
    }
}
