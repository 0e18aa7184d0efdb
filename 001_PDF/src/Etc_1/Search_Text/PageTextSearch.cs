using System;
using PdfiumViewer;

namespace 심플PDF뷰어.Etc_1.Search_Text
{
    /// <summary>The search behind wndSearchText's find-next action.</summary>
    public static class PageTextSearch
    {
        /// <summary>
        /// The first page after the current one, going round to the start, whose text holds the
        /// searched text, ignoring case; -1 when no page does.
        /// </summary>
        public static int Find_NextPage(PdfDocument document, int currentPage, string text)
        {
            if (document == null || string.IsNullOrEmpty(text))
            {
                return -1;
            }
            for (int i = 1; i <= document.PageCount; i++)
            {
                int page = (currentPage + i) % document.PageCount;
                if (document.GetPageText(page).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    return page;
                }
            }
            return -1;
        }
    }
}
