/*
 * Checks that PageTextSearch.Find_NextPage starts after the current page, wraps round to the first
 * page and ignores letter case. It also checks that the method returns -1 when nothing matches,
 * when the query is empty and when there is no document. MakePdf writes a minimal PDF by hand, so
 * each page holds known text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PdfiumViewer;
using Xunit;
using 심플PDF뷰어.Etc_1.Search_Text;

namespace SimplePDFViewer.Tests
{
    /// <summary>The find-next rule of the text-search window.</summary>
    public class TextSearchTests
    {
        /// <summary>A PDF with one page per text, each word drawn apart from the others in Helvetica.</summary>
        private static string MakePdf(params string[] pageTexts)
        {
            // Objects 1 to 3 are fixed, and each page then adds a page object and its content
            // stream, so page i is object 4 + 2i and its stream is object 5 + 2i.
            List<string> objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pageTexts.Select((t, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pageTexts.Length + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
            };
            foreach (string text in pageTexts)
            {
                // Each word is its own text operation placed 60 points right of the previous one,
                // so "apple pie" draws apple at 72,720 and pie 60 points further on.
                string content = "BT /F1 12 Tf 72 720 Td " + string.Join(" 60 0 Td ", text.Split(' ').Select(w => "(" + w + ") Tj")) + " ET";
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objects.Count + 2) + " 0 R >>");
                // The length counts characters, which equal bytes because the file is written as
                // ASCII.
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
            }
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                // The offset is recorded before the object is appended, so it marks the object's
                // start.
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
            {
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            }
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            string path = Path.Combine(Path.GetTempPath(), "search-" + Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);
            return path;
        }

        [Fact]
        public void Find_next_goes_on_from_the_current_page_round_to_the_start()
        {
            // Pages are 0 "apple pie", 1 "banana" and 2 "Apple tart".
            using (PdfDocument document = PdfDocument.Load(MakePdf("apple pie", "banana", "Apple tart")))
            {
                // From page 0 the next page holding "apple" in any case is 2, and from page 2 the
                // search wraps round to page 0.
                Assert.Equal(2, PageTextSearch.Find_NextPage(document, 0, "APPLE"));
                Assert.Equal(0, PageTextSearch.Find_NextPage(document, 2, "apple"));
                // When only the current page matches, the search comes back round to it and
                // returns 1.
                Assert.Equal(1, PageTextSearch.Find_NextPage(document, 1, "banana"));
                // The query spans the two words drawn apart on page 0 and is found there after
                // wrapping from page 2.
                Assert.Equal(0, PageTextSearch.Find_NextPage(document, 2, "Apple Pie"));
                Assert.Equal(-1, PageTextSearch.Find_NextPage(document, 0, "cherry"));
                Assert.Equal(-1, PageTextSearch.Find_NextPage(document, 0, ""));
                Assert.Equal(-1, PageTextSearch.Find_NextPage(null, 0, "apple"));
            }
        }
    }
}
