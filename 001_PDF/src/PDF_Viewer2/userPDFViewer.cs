using System.Windows.Forms;

namespace PDF_Viewer2
{
    /// <summary>The Windows Forms control that MainWindow hosts: the PDF viewer, filling it.</summary>
    public class userPDFViewer : UserControl
    {
        public PdfiumViewer.PdfViewer pdfViewer1;

        public userPDFViewer()
        {
            pdfViewer1 = new PdfiumViewer.PdfViewer();
            pdfViewer1.Dock = DockStyle.Fill;
            Controls.Add(pdfViewer1);
        }
    }
}
