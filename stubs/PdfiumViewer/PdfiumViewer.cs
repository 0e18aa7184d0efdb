// Stand-in for PdfiumViewer, the Windows Forms PDF viewer that 심플PDF뷰어 hosts, which no registry
// serves for .NET Framework here. Only the members the program calls are here. The state is real:
// PdfDocument.Load reads the page count, page sizes and page text with PdfPig and fails on a file
// that is not a PDF; the renderer keeps the current page, rotation and zoom. Rendering pages is a
// renderer's work and printing a device's, so both are plain: each page is painted, and printed,
// as a blank sheet of the page's size, rotated and zoomed as set, with its number.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PdfiumViewer
{
    public enum PdfViewerZoomMode
    {
        FitHeight,
        FitWidth,
        FitBest,
    }

    /// <summary>A loaded PDF: its pages' sizes in points and their text.</summary>
    public class PdfDocument : IDisposable
    {
        private UglyToad.PdfPig.PdfDocument document;
        private readonly List<SizeF> pageSizes;

        private PdfDocument(UglyToad.PdfPig.PdfDocument document)
        {
            this.document = document;
            pageSizes = document.GetPages().Select(p => new SizeF((float)p.Width, (float)p.Height)).ToList();
        }

        /// <summary>Opens a PDF file; the file is read whole and not kept open.</summary>
        public static PdfDocument Load(string path)
        {
            return new PdfDocument(UglyToad.PdfPig.PdfDocument.Open(File.ReadAllBytes(path)));
        }

        public int PageCount
        {
            get { return pageSizes.Count; }
        }

        internal SizeF PageSize(int page)
        {
            return pageSizes[page];
        }

        /// <summary>The text of a page, zero-based: its words in order, a space between two.</summary>
        public string GetPageText(int page)
        {
            return string.Join(" ", document.GetPage(page + 1).GetWords().Select(w => w.Text));
        }

        public void Dispose()
        {
            if (document != null)
            {
                document.Dispose();
                document = null;
            }
        }
    }

    /// <summary>A scrollable control that tells when its visible area changes.</summary>
    public class CustomScrollControl : ScrollableControl
    {
        public event EventHandler DisplayRectangleChanged;

        protected void OnDisplayRectangleChanged()
        {
            Invalidate();
            EventHandler handler = DisplayRectangleChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            OnDisplayRectangleChanged();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            OnDisplayRectangleChanged();
        }
    }

    /// <summary>A scroll control with a zoom factor, 1 being the fit of the zoom mode.</summary>
    public class PanningZoomingScrollControl : CustomScrollControl
    {
        private const double ZoomFactor = 1.2;
        private double zoom = 1d;

        public event EventHandler ZoomChanged;

        public double Zoom
        {
            get { return zoom; }
            set
            {
                zoom = Math.Max(0.01, Math.Min(100d, value));
                OnZoomChanged();
            }
        }

        public void ZoomIn()
        {
            Zoom = zoom * ZoomFactor;
        }

        public void ZoomOut()
        {
            Zoom = zoom / ZoomFactor;
        }

        protected virtual void OnZoomChanged()
        {
            OnDisplayRectangleChanged();
            EventHandler handler = ZoomChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>Shows the current page of the document.</summary>
    public class PdfRenderer : PanningZoomingScrollControl
    {
        private const float PixelsPerPoint = 96f / 72f;
        private PdfDocument document;
        private int page;
        private int rotation;
        private PdfViewerZoomMode zoomMode = PdfViewerZoomMode.FitWidth;

        public PdfRenderer()
        {
            DoubleBuffered = true;
            BackColor = Color.Gray;
            AutoScroll = true;
        }

        public PdfDocument Document
        {
            get { return document; }
            internal set
            {
                document = value;
                page = 0;
                rotation = 0;
                UpdateScrollSize();
                OnDisplayRectangleChanged();
            }
        }

        internal PdfViewerZoomMode ZoomMode
        {
            get { return zoomMode; }
            set
            {
                zoomMode = value;
                UpdateScrollSize();
                OnDisplayRectangleChanged();
            }
        }

        /// <summary>The current page, zero-based, kept within the document.</summary>
        public int Page
        {
            get { return page; }
            set
            {
                int last = document != null ? document.PageCount - 1 : 0;
                page = Math.Max(0, Math.Min(last, value));
                UpdateScrollSize();
                OnDisplayRectangleChanged();
            }
        }

        public void RotateLeft()
        {
            rotation = (rotation + 270) % 360;
            UpdateScrollSize();
            OnDisplayRectangleChanged();
        }

        public void RotateRight()
        {
            rotation = (rotation + 90) % 360;
            UpdateScrollSize();
            OnDisplayRectangleChanged();
        }

        protected override void OnZoomChanged()
        {
            UpdateScrollSize();
            base.OnZoomChanged();
        }

        /// <summary>The current page's size on screen, rotated and zoomed.</summary>
        internal Size SheetSize()
        {
            if (document == null || document.PageCount == 0)
            {
                return Size.Empty;
            }
            SizeF points = document.PageSize(page);
            float width = (rotation % 180 == 0 ? points.Width : points.Height) * PixelsPerPoint;
            float height = (rotation % 180 == 0 ? points.Height : points.Width) * PixelsPerPoint;
            double fitWidth = Math.Max(1, ClientSize.Width - 20) / width;
            double fitHeight = Math.Max(1, ClientSize.Height - 20) / height;
            double fit = zoomMode == PdfViewerZoomMode.FitWidth ? fitWidth :
                zoomMode == PdfViewerZoomMode.FitHeight ? fitHeight : Math.Min(fitWidth, fitHeight);
            double scale = fit * Zoom;
            return new Size(Math.Max(1, (int)(width * scale)), Math.Max(1, (int)(height * scale)));
        }

        private void UpdateScrollSize()
        {
            Size sheet = SheetSize();
            AutoScrollMinSize = sheet.IsEmpty ? Size.Empty : new Size(sheet.Width + 20, sheet.Height + 20);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Size sheet = SheetSize();
            if (sheet.IsEmpty)
            {
                return;
            }
            int x = Math.Max(10, (ClientSize.Width - sheet.Width) / 2) + AutoScrollPosition.X;
            int y = 10 + AutoScrollPosition.Y;
            DrawSheet(e.Graphics, new Rectangle(x, y, sheet.Width, sheet.Height), page);
        }

        internal static void DrawSheet(Graphics graphics, Rectangle bounds, int page)
        {
            graphics.FillRectangle(Brushes.White, bounds);
            graphics.DrawRectangle(Pens.Black, bounds);
            TextRenderer.DrawText(graphics, (page + 1).ToString(), SystemFonts.DefaultFont, bounds, Color.Black,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>The viewer: a toolbar with a print button above the renderer.</summary>
    public class PdfViewer : UserControl
    {
        private readonly ToolStrip toolStrip;
        public readonly ToolStripButton _printButton;

        public PdfViewer()
        {
            Renderer = new PdfRenderer { Dock = DockStyle.Fill };
            toolStrip = new ToolStrip { Dock = DockStyle.Top };
            _printButton = new ToolStripButton("Print");
            _printButton.Click += delegate { Print(); };
            toolStrip.Items.Add(_printButton);
            Controls.Add(Renderer);
            Controls.Add(toolStrip);
        }

        public PdfRenderer Renderer { get; private set; }

        public bool ShowToolbar
        {
            get { return toolStrip.Visible; }
            set { toolStrip.Visible = value; }
        }

        public PdfDocument Document
        {
            get { return Renderer.Document; }
            set { Renderer.Document = value; }
        }

        public PdfViewerZoomMode ZoomMode
        {
            get { return Renderer.ZoomMode; }
            set { Renderer.ZoomMode = value; }
        }

        /// <summary>Shows the print dialog and prints each page as a sheet with its number.</summary>
        private void Print()
        {
            PdfDocument document = Document;
            if (document == null)
            {
                return;
            }
            using (PrintDocument printDocument = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog { Document = printDocument, AllowSomePages = false })
            {
                int next = 0;
                printDocument.PrintPage += (sender, e) =>
                {
                    SizeF size = document.PageSize(next);
                    Rectangle bounds = new Rectangle(e.MarginBounds.Location,
                        new Size((int)(size.Width * 100 / 72), (int)(size.Height * 100 / 72)));
                    PdfRenderer.DrawSheet(e.Graphics, Rectangle.Intersect(bounds, e.MarginBounds), next);
                    next++;
                    e.HasMorePages = next < document.PageCount;
                };
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    printDocument.Print();
                }
            }
        }
    }
}
