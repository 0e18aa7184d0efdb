/*
 * Builds a one-page temporary preview PDF in the program's data folder, then draws the text
 * watermark on it using the settings currently entered in the owning watermark window.
 * Create_NewEmptyPDF sets the path that Draw_TextWatermark_ToPreviewPDF loads, so it must run
 * first. Each new preview takes the owner's running index in its file name. Delete_TempPDF removes
 * matching PDFs from the same folder, and closing the window raises _PreviewClosed_Event to any
 * subscriber.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Parsing;

namespace 스마트PDF뷰어.Conversion.PDF_Watermark_Text
{
    public partial class wndPDFWatermarkText_Preview : Window
    {

        /// <summary>
        /// Owning window: source of the watermark text, font, size, color, angle, position and the
        /// preview file index.
        /// </summary>
        wndPDFWatermark_Text main_window;
        /// <summary>
        /// Empty until Create_NewEmptyPDF assigns it.
        /// </summary>
        public string _PreviewPDF_PathFilename = "";
        /// <summary>
        /// Raised from Window_Closing, so it fires for the cancel button and for every other way
        /// the window closes.
        /// </summary>
        public event EventHandler _PreviewClosed_Event;

        public wndPDFWatermarkText_Preview(wndPDFWatermark_Text window)
        {
            InitializeComponent();
            this.main_window = window;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_PreviewClosed_Event != null)
                _PreviewClosed_Event(this, new EventArgs());
        }

        public void Delete_TempPDF()
        {
            bool solid_check = false;
            bool pdf_check = false;
            DirectoryInfo info = new DirectoryInfo(Data.Program_Setting.Basic_DataFolder_Path);
            foreach (FileInfo file in info.GetFiles())
            {
                string file_Name = file.Name;

                // A file is deleted only when both substrings occur anywhere in its name; ".pdf"
                // need not be the extension.
                solid_check = file_Name.Contains("바탕화면-Solid");
                pdf_check = file_Name.Contains(".pdf");

                if (solid_check == true && pdf_check == true)
                {

                    try
                    {
                        // Delete failures are ignored so one locked file does not stop the loop
                        // over the rest.
                        File.Delete(file.FullName);
                    }
                    catch
                    {

                    }
                }
            }

        }

        public void Create_NewEmptyPDF()
        {

            PdfDocument document = new PdfDocument();
            PdfPage page = document.Pages.Add();
            PdfGraphics graphics = page.Graphics;
            PdfFont _Font = new PdfStandardFont(PdfFontFamily.Helvetica, 20);
            graphics.DrawString("문서 미리보기", _Font, PdfBrushes.Black, new PointF(0, 0));

            // Example: a setting file name of "Preview.pdf" with index 2 gives "<data
            // folder>\Preview2.pdf".
            _PreviewPDF_PathFilename = Data.Program_Setting.Basic_DataFolder_Path + @"\" + Path.GetFileNameWithoutExtension(Data.Program_Setting._PreviewPDF_PathFilename) + main_window._PreviewFile_Index.ToString() + @".pdf";
            document.Save(_PreviewPDF_PathFilename);
            document.Close(true);

            // Incremented after saving so the next preview gets a new name instead of overwriting
            // this one.
            main_window._PreviewFile_Index++;
        }

        public void Draw_TextWatermark_ToPreviewPDF(string font_kind)
        {
            PdfLoadedDocument loadedDocument = null;
            try
            {

                loadedDocument = new PdfLoadedDocument(_PreviewPDF_PathFilename);

                for (int pageIndex = 0; pageIndex < loadedDocument.Pages.Count; pageIndex++)
                {

                    PdfGraphics g = loadedDocument.Pages[pageIndex].Graphics;

                    // The font and size are taken as the watermark job takes them.
                    PdfFont pdfFont = new PdfCjkStandardFont(main_window.Select_cbFont_Kind(), Convert.ToSingle(main_window.txtFont_Size.Text));
                    g.Save();

                    // Convert.ToSingle throws on non-numeric text box input; the catch below then
                    // closes the file and the preview is left without a watermark.
                    g.SetTransparency(Convert.ToSingle(main_window.txtText_Transparent.Text));
                    // Rotation is applied before drawing, so the X and Y coordinates below are
                    // measured in the rotated space.
                    g.RotateTransform(Convert.ToSingle(main_window.txtRotating_Angle.Text));

                    // Copies the picker's ARGB into a System.Drawing color, which the PdfPen and
                    // PdfSolidBrush constructors take.
                    System.Drawing.Color color_ = System.Drawing.Color.FromArgb(main_window.cpFont_Color.Color.A, main_window.cpFont_Color.Color.R, main_window.cpFont_Color.Color.G, main_window.cpFont_Color.Color.B);
                    PdfPen color = new PdfPen(color_);
                    PdfBrush fontColor = new PdfSolidBrush(color_);

                    // The pen outlines the glyphs and the brush fills them, both in the same
                    // color.
                    g.DrawString(main_window.txtWatermark_Text.Text, pdfFont, color, fontColor, new PointF(Convert.ToSingle(main_window.txtOutput_X_Coordi.Text), Convert.ToSingle(main_window.txtOutput_Y_Coordi.Text)));
                }

                // Saved over the same path it was loaded from.
                loadedDocument.Save(_PreviewPDF_PathFilename);
                loadedDocument.Close(true);
            }
            catch
            {
                // The preview file is closed on failure too, so it can be deleted later.
                if (loadedDocument != null) loadedDocument.Close(true);
            }
            
        }

        private PdfCjkFontFamily Find_KoreanFontFamily(string get_font)
        {
            // Any font name not listed below falls back to this family. Both are gothic Korean
            // faces, which hold Hangul glyphs.
            PdfCjkFontFamily FF = PdfCjkFontFamily.HanyangSystemsGothicMedium;

            // Both listed names map to the same family as the default, so every input returns the
            // same value.
            switch (get_font)
            {
                case "맑은 고딕":
                    FF = PdfCjkFontFamily.HanyangSystemsGothicMedium;
                    break;
                case "맑은 고딕-bold":
                    FF = PdfCjkFontFamily.HanyangSystemsGothicMedium;
                    break;
            }

            return FF;
        }
    }
}
