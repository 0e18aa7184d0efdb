namespace 스마트PDF뷰어.Conversion.PDF_Extract_Text
{
    /// <summary>Whether the text-extraction window has been rendered.</summary>
    public enum LoadState
    {
        notLoaded,
        loaded,
    }
}
