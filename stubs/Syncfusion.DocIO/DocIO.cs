// Stand-in for Syncfusion DocIO (Syncfusion.DocIO, .DLS), its Word-to-PDF converter
// (Syncfusion.DocToPDFConverter) and chart converter (Syncfusion.OfficeChart,
// Syncfusion.OfficeChartToImageConverter), which no registry serves. Only the members that
// 스마트PDF뷰어's Word-to-PDF window calls are here. WordDocument reads the paragraphs of an Open XML
// document with DocumentFormat.OpenXml, whatever format it is told, so a .doc that is not Open XML
// fails to open. ConvertToPDF lays the paragraphs' text out top to bottom, over as many pages as it
// needs, in a PdfDocument of the Syncfusion PDF stand-in. Charts are not rendered: the chart
// converter is a plain stand-in.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.DocIO
{
    public enum FormatType
    {
        Automatic,
        Doc,
        Docx,
    }
}

namespace Syncfusion.OfficeChart
{
    /// <summary>What turns a document's charts into images.</summary>
    public interface IOfficeChartToImageConverter
    {
    }
}

namespace Syncfusion.OfficeChartToImageConverter
{
    /// <summary>Plain stand-in: charts are not rendered.</summary>
    public class ChartToImageConverter : Syncfusion.OfficeChart.IOfficeChartToImageConverter
    {
    }
}

namespace Syncfusion.DocIO.DLS
{
    /// <summary>A Word document's paragraphs, read from an Open XML file.</summary>
    public class WordDocument : IDisposable
    {
        public WordDocument(string path, FormatType format)
        {
            using (WordprocessingDocument document = WordprocessingDocument.Open(path, false))
            {
                DocumentFormat.OpenXml.Wordprocessing.Body body = document.MainDocumentPart.Document.Body;
                Paragraphs = body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText).ToList();
            }
        }

        internal List<string> Paragraphs { get; private set; }

        public Syncfusion.OfficeChart.IOfficeChartToImageConverter ChartToImageConverter { get; set; }

        public void Dispose()
        {
        }
    }
}

namespace Syncfusion.DocToPDFConverter
{
    using Syncfusion.DocIO.DLS;

    public class DocToPDFConverter : IDisposable
    {
        private const float FontSize = 11f;
        private const float LineHeight = FontSize * 1.5f;

        /// <summary>Lays the document's text out top to bottom over as many pages as it needs.</summary>
        public PdfDocument ConvertToPDF(WordDocument document)
        {
            PdfDocument pdf = new PdfDocument();
            PdfFont font = new PdfCjkStandardFont(PdfCjkFontFamily.HeiseiKakuGothicW5, FontSize);
            PdfPage page = pdf.Pages.Add();
            SizeF client = page.GetClientSize();
            float y = 0;
            foreach (string paragraph in document.Paragraphs)
            {
                foreach (string line in Wrap(paragraph, client.Width))
                {
                    if (y + LineHeight > client.Height)
                    {
                        page = pdf.Pages.Add();
                        y = 0;
                    }
                    page.Graphics.DrawString(line, font, PdfBrushes.Black, new PointF(0, y));
                    y += LineHeight;
                }
            }
            return pdf;
        }

        /// <summary>Breaks a paragraph into lines that fit the width, at spaces where it can.</summary>
        internal static List<string> Wrap(string text, float width)
        {
            List<string> lines = new List<string>();
            int start = 0;
            while (start < text.Length || lines.Count == 0)
            {
                float used = 0;
                int end = start;
                int lastSpace = -1;
                while (end < text.Length && used + CharWidth(text[end]) <= width)
                {
                    used += CharWidth(text[end]);
                    if (text[end] == ' ')
                    {
                        lastSpace = end;
                    }
                    end++;
                }
                if (end < text.Length && lastSpace > start)
                {
                    end = lastSpace + 1;
                }
                if (end == start && start < text.Length)
                {
                    end = start + 1;
                }
                lines.Add(text.Substring(start, end - start).TrimEnd());
                start = end;
            }
            return lines;
        }

        /// <summary>An estimate of a character's width: full width for CJK and Hangul, else about half.</summary>
        private static float CharWidth(char c)
        {
            return c >= 0x1100 ? FontSize : FontSize * 0.55f;
        }

        public void Dispose()
        {
        }
    }
}
