/*
 * Builds a preview of an image watermark on a PDF. Create_NewEmptyPDF writes a one-page PDF with a
 * line of text into the program's data folder under an indexed name and stores its path.
 * Draw_ImageWatermark_ToPreviewPDF then reopens that file and stamps the image from the owning
 * window onto each page, using that window's transparency, position and size settings. Create must
 * run first, since Draw reads the path it sets. Delete_TempPDF clears matching files from the data
 * folder, and closing the window raises _PreviewClosed_Event.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using Syncfusion.Pdf.Graphics;
using System.IO;
using System.Drawing;
using 스마트PDF뷰어.Data;
using 스마트PDF뷰어.Utils_Common;
using zhmundf0MLO6rnmSPh;

namespace 스마트PDF뷰어.Conversion.PDF_Watermark_Image_2
{
    public partial class wndPDFWatermarkImage_Preview : Window
    {
        /// <summary>
        /// Owning window that supplies the input fields, the size mode, the zoom ratio and the
        /// preview file counter.
        /// </summary>
        wndPDFWatermark_Image main_window;

        /// <summary>
        /// Null until Create_NewEmptyPDF sets it.
        /// </summary>
        public String _PreviewPDF_PathFilename;

        public wndPDFWatermarkImage_Preview(wndPDFWatermark_Image main_window)
        {
            InitializeComponent();
            this.main_window = main_window;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        public event EventHandler _PreviewClosed_Event;
        /// <summary>
        /// Raised from Closing, so subscribers hear of every close, not only those from btnClose.
        /// </summary>
        private void wndPDFWatermarkImage_Preview_Closing(object sender, CancelEventArgs e)
        {
            // 이벤트 핸들러 호출
            if (_PreviewClosed_Event != null)
                _PreviewClosed_Event(this, new EventArgs());
        }

        public void Delete_TempPDF()
        {
            Boolean isPreviewPDF = false;
            Boolean isExtionPDF = false;

            DirectoryInfo di = new DirectoryInfo(Program_Setting.Basic_DataFolder_Path);
            // A file is deleted only when its name contains both resource strings; the second is
            // the suffix Create_NewEmptyPDF appends. Delete failures are swallowed so the loop
            // moves on.
            foreach (FileInfo fi in di.GetFiles())
            {
                string filename = fi.Name;
                isPreviewPDF = filename.Contains(ResourceUnpacker.DecryptResourceString(3008));
                isExtionPDF = filename.Contains(ResourceUnpacker.DecryptResourceString(3026));
                if (false == isPreviewPDF)
                    continue;
                if (false == isExtionPDF)
                    continue;

                try
                {
                    File.Delete(fi.FullName);
                }
                catch
                {
                }
            }
        }

        public void Create_NewEmptyPDF()
        {
            PdfDocument doc = new PdfDocument();
            PdfGraphics graph = doc.Pages.Add().Graphics;
            PdfFont font = new PdfStandardFont(PdfFontFamily.Helvetica, 20f);
            graph.DrawString(ResourceUnpacker.DecryptResourceString(3038), font, PdfBrushes.Black, new PointF(0, 0));
            // The name joins a resource prefix, the base name of the setting's preview file, the
            // current index and the suffix. With index 3, the base name is followed by "3" and
            // then the suffix.
            _PreviewPDF_PathFilename = Program_Setting.Basic_DataFolder_Path + ResourceUnpacker.DecryptResourceString(3064) + Path.GetFileNameWithoutExtension(Program_Setting._PreviewPDF_PathFilename) + main_window._PreviewFile_Index.ToString() + ResourceUnpacker.DecryptResourceString(3026);
            doc.Save(_PreviewPDF_PathFilename);
            doc.Close(true);

            // The increment gives the next preview a distinct name.
            main_window._PreviewFile_Index++;
        }

        public void Draw_ImageWatermark_ToPreviewPDF()
        {
            PdfLoadedDocument lDoc = null;
            try
            {
                float transparency_rate;
                float label_x;
                float label_y;
                float zoom_x;
                float zoom_y;
                float zoom_ratio;

                lDoc = new PdfLoadedDocument(_PreviewPDF_PathFilename);
                for (int pageIndex = 0; pageIndex < lDoc.Pages.Count; pageIndex++)
                {
                    PdfPageBase page = lDoc.Pages[pageIndex];
                    PdfGraphics graphics = page.Graphics;

                    // A bad path or non-numeric text throws here, and the catch leaves the saved
                    // empty page as it was.
                    PdfImage image = new PdfBitmap(main_window.txtSrcImage_PathFilename.Text);
                    transparency_rate = Convert.ToSingle(main_window.txtText_Transparent.Text);
                    label_x = Convert.ToSingle(main_window.txtImage_X.Text);
                    label_y = Convert.ToSingle(main_window.txtImage_Y.Text);
                    zoom_ratio = main_window.Get_ZoomRatio_OfWatermarkImage();

                    // 투명도 조절
                    graphics.SetTransparency(transparency_rate);

                    // Mode 0 draws at natural size at X,Y. Mode 1 stretches the image over the
                    // page's client area from the origin and ignores X,Y. Mode 2 scales by the
                    // zoom ratio: a 200x100 image at 0.5 is drawn as 100x50. Any other value draws
                    // nothing.
                    if (main_window._SelectedIndex_ImageSize == 0)
                    {
                        graphics.DrawImage(image, label_x, label_y, image.Width, image.Height);
                    }
                    else if (main_window._SelectedIndex_ImageSize == 1)
                    {
                        graphics.DrawImage(image, new PointF((float)0.0, (float)0.0), page.Graphics.ClientSize);
                    }
                    else if (main_window._SelectedIndex_ImageSize == 2)
                    {
                        zoom_x = image.Width * zoom_ratio;
                        zoom_y = image.Height * zoom_ratio;
                        graphics.DrawImage(image, label_x, label_y, zoom_x, zoom_y);
                    }
                }

                // Overwrites the file it was loaded from.
                lDoc.Save(_PreviewPDF_PathFilename);
                lDoc.Close(true);

            }
            catch
            {
                // The preview file is closed on failure too, so it can be deleted later.
                if (lDoc != null) lDoc.Close(true);
            }
        }
    }
}
