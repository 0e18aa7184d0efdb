/*
 * Takes the search text from the box, asks PageTextSearch for the next matching page after the
 * renderer's current one, then moves the renderer there or reports that nothing was found.
 */
using System.Windows;
using PdfiumViewer;

namespace 심플PDF뷰어.Etc_1.Search_Text
{
    /// <summary>Finds the next page of the open document that holds the text and shows it.</summary>
    public partial class wndSearchText : Window
    {
        private readonly PdfRenderer renderer;

        public wndSearchText(PdfRenderer renderer)
        {
            InitializeComponent();
            this.renderer = renderer;
        }

        private void btFindNext_Click(object sender, RoutedEventArgs e)
        {
            int page = PageTextSearch.Find_NextPage(renderer.Document, renderer.Page, txtSearch.Text);
            // A negative result also covers a renderer with no document and empty search text.
            if (page < 0)
            {
                tbResult.Text = "찾는 텍스트가 없습니다.";
                return;
            }
            renderer.Page = page;
            // The page is zero-based, so the first page shows as 1.
            tbResult.Text = (page + 1).ToString() + " 페이지";
        }
    }
}
