// Stand-in for Syncfusion's PDF library (Syncfusion.Pdf, .Parsing, .Graphics) and its licence
// provider, which no registry serves. Only the members that the programs call are here; PDFsharp does
// the work. Text is drawn with a TrueType font found on the machine (NanumGothic or NanumMyeongjo
// from Debian's fonts-nanum, which show Korean and Latin text; DejaVu or Liberation otherwise); a
// pen given to DrawString is drawn as the text's colour where no brush is given. PdfCompressionOptions
// carries out CompressImages with ImageQuality (JPEG through System.Drawing), OptimizePageContents
// and PdfCompressionLevel.Best (streams at the best Flate level) and RemoveMetadata; OptimizeFont is
// accepted without effect, since nothing served can subset the fonts of a loaded file here.
// RegisterLicense is accepted and grants nothing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfStandIn;
using Sharp = PdfSharp.Pdf;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Syncfusion.PdfViewer.WPF")]

namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        /// <summary>Licence registration with the outside library: accepted, grants nothing.</summary>
        public static void RegisterLicense(string licenseKey) { }
    }
}

namespace Syncfusion.Pdf
{
    using Syncfusion.Pdf.Graphics;

    public enum PdfCompressionLevel
    {
        None,
        BestSpeed,
        Normal,
        Best,
    }

    public class PdfCompressionOptions
    {
        public bool CompressImages { get; set; }
        public int ImageQuality { get; set; } = 100;
        public bool OptimizeFont { get; set; }
        public bool OptimizePageContents { get; set; }
        public bool RemoveMetadata { get; set; }
    }

    /// <summary>A page of a loaded document: its whole area is drawable.</summary>
    public class PdfPageBase
    {
        private PdfGraphics graphics;
        internal readonly Sharp.PdfPage Page;
        private readonly float margin;

        internal PdfPageBase(Sharp.PdfPage page, float margin)
        {
            Page = page;
            this.margin = margin;
        }

        /// <summary>Draws over the page's existing content; the same object on every read.</summary>
        public PdfGraphics Graphics
        {
            get
            {
                if (graphics == null)
                {
                    XGraphics surface = XGraphics.FromPdfPage(Page, XGraphicsPdfPageOptions.Append);
                    surface.TranslateTransform(margin, margin);
                    graphics = new PdfGraphics(surface, ClientArea);
                }
                return graphics;
            }
        }

        internal SizeF ClientArea
        {
            get { return new SizeF((float)Page.Width.Point - 2 * margin, (float)Page.Height.Point - 2 * margin); }
        }

        internal void EndDrawing()
        {
            if (graphics != null)
            {
                graphics.End();
                graphics = null;
            }
        }
    }

    /// <summary>A page of a new document, A4 with a 40 point margin on each side.</summary>
    public class PdfPage : PdfPageBase
    {
        internal PdfPage(Sharp.PdfPage page) : base(page, 40f) { }

        public SizeF GetClientSize()
        {
            return ClientArea;
        }
    }

    public class PdfPageCollection
    {
        private readonly PdfDocument owner;
        internal PdfPageCollection(PdfDocument owner) { this.owner = owner; }

        public PdfPage Add()
        {
            Sharp.PdfPage page = owner.Document.AddPage();
            page.Size = PdfSharp.PageSize.A4;
            PdfPage added = new PdfPage(page);
            owner.Drawn.Add(added);
            return added;
        }
    }

    /// <summary>What a new and a loaded document share: the pages drawn on, saving, closing.</summary>
    public abstract class PdfDocumentBase : IDisposable
    {
        internal Sharp.PdfDocument Document;
        internal readonly List<PdfPageBase> Drawn = new List<PdfPageBase>();

        /// <summary>Puts what was drawn into the pages.</summary>
        internal void EndDrawing()
        {
            foreach (PdfPageBase page in Drawn)
            {
                page.EndDrawing();
            }
            Drawn.Clear();
        }

        /// <summary>Ends the drawing on the pages, writes the file and keeps working on it.</summary>
        internal void WriteTo(string path)
        {
            EndDrawing();
            byte[] bytes;
            Document = PdfTools.SaveAndReopen(Document, path, out bytes);
        }

        public void Close(bool completely)
        {
            Dispose();
        }

        /// <summary>Safe after Close.</summary>
        public void Dispose()
        {
            Drawn.Clear();
            if (Document != null)
            {
                Document.Dispose();
                Document = null;
            }
        }
    }

    /// <summary>A new PDF being built; Save may be called again after more pages are added.</summary>
    public class PdfDocument : PdfDocumentBase
    {
        public PdfDocument()
        {
            Document = new Sharp.PdfDocument();
        }

        public PdfPageCollection Pages
        {
            get { return new PdfPageCollection(this); }
        }

        public void Save(string path)
        {
            WriteTo(path);
        }
    }
}

namespace Syncfusion.Pdf.Parsing
{
    public class PdfLoadedPageCollection
    {
        private readonly PdfLoadedDocument owner;
        internal PdfLoadedPageCollection(PdfLoadedDocument owner) { this.owner = owner; }

        public int Count
        {
            get { return owner.Document.PageCount; }
        }

        public PdfPageBase this[int index]
        {
            get
            {
                Sharp.PdfPage source = owner.Document.Pages[index];
                PdfPageBase page = owner.Drawn.FirstOrDefault(p => p.Page == source);
                if (page == null)
                {
                    page = new PdfPageBase(source, 0f);
                    owner.Drawn.Add(page);
                }
                return page;
            }
        }
    }

    /// <summary>An existing PDF opened for editing; the file is read whole and not kept open.</summary>
    public class PdfLoadedDocument : PdfDocumentBase
    {
        public PdfLoadedDocument(string path)
        {
            Document = PdfTools.Open(File.ReadAllBytes(path), Sharp.IO.PdfDocumentOpenMode.Modify);
            Compression = PdfCompressionLevel.Normal;
        }

        public PdfLoadedPageCollection Pages
        {
            get { return new PdfLoadedPageCollection(this); }
        }

        /// <summary>A page's size in points.</summary>
        internal SizeF PageSize(int index)
        {
            Sharp.PdfPage page = Document.Pages[index];
            return new SizeF((float)page.Width.Point, (float)page.Height.Point);
        }

        public PdfCompressionOptions CompressionOptions { get; set; }
        public PdfCompressionLevel Compression { get; set; }

        /// <summary>Writes the document, with what was drawn, applying the compression options.</summary>
        public void Save(string path)
        {
            EndDrawing();
            bool best = Compression == PdfCompressionLevel.Best;
            Document.Options.FlateEncodeMode = best ? Sharp.PdfFlateEncodeMode.BestCompression : Sharp.PdfFlateEncodeMode.Default;
            PdfCompressionOptions options = CompressionOptions;
            if (options != null && options.RemoveMetadata)
            {
                PdfTools.RemoveMetadata(Document);
            }
            foreach (Sharp.PdfDictionary stream in PdfTools.Streams(Document))
            {
                if (options != null && options.CompressImages && PdfTools.IsImage(stream))
                {
                    PdfTools.RecompressImageToJpeg(stream, options.ImageQuality, 1.0);
                }
                else if ((best || (options != null && options.OptimizePageContents)) && !PdfTools.IsImage(stream))
                {
                    string filter = PdfTools.SingleFilter(stream);
                    if (filter == "/FlateDecode")
                    {
                        PdfTools.RecompressFlate(stream);
                    }
                    else if (filter == "")
                    {
                        PdfTools.Deflate(stream, stream.Stream.Value);
                    }
                }
            }
            WriteTo(path);
        }
    }
}

namespace Syncfusion.Pdf.Graphics
{
    /// <summary>Finds TrueType fonts on the machine for the two faces the stand-in draws with.</summary>
    internal class MachineFontResolver : IFontResolver
    {
        internal const string Sans = "StandInSans";
        internal const string Serif = "StandInSerif";
        private static readonly string[] SansFiles = { "NanumGothic.ttf", "malgun.ttf", "DejaVuSans.ttf", "LiberationSans-Regular.ttf", "arial.ttf" };
        private static readonly string[] SerifFiles = { "NanumMyeongjo.ttf", "batang.ttc", "DejaVuSerif.ttf", "LiberationSerif-Regular.ttf", "NanumGothic.ttf", "times.ttf" };
        private static readonly object Gate = new object();
        private static bool installed;

        internal static void Install()
        {
            lock (Gate)
            {
                if (!installed && GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new MachineFontResolver();
                }
                installed = true;
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            return new FontResolverInfo(familyName == Serif ? Serif : Sans);
        }

        public byte[] GetFont(string faceName)
        {
            string[] wanted = faceName == Serif ? SerifFiles : SansFiles;
            List<string> folders = new List<string> { "/usr/share/fonts", "/usr/local/share/fonts",
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts"),
                Environment.GetFolderPath(Environment.SpecialFolder.Fonts) };
            List<string> files = folders.Where(f => !string.IsNullOrEmpty(f) && Directory.Exists(f))
                .SelectMany(f => Directory.GetFiles(f, "*.tt?", SearchOption.AllDirectories)).ToList();
            foreach (string name in wanted)
            {
                string file = files.FirstOrDefault(f => string.Equals(Path.GetFileName(f), name, StringComparison.OrdinalIgnoreCase));
                if (file != null && !file.EndsWith(".ttc", StringComparison.OrdinalIgnoreCase))
                {
                    return File.ReadAllBytes(file);
                }
            }
            throw new FileNotFoundException("No TrueType font found: install fonts-nanum.");
        }
    }

    public abstract class PdfFont
    {
        protected PdfFont(string face, float size)
        {
            MachineFontResolver.Install();
            Size = size;
            Face = face;
        }
        internal string Face { get; private set; }
        public float Size { get; private set; }
    }

    public enum PdfFontFamily
    {
        Helvetica,
        Courier,
        TimesRoman,
        Symbol,
        ZapfDingbats,
    }

    public enum PdfCjkFontFamily
    {
        HanyangSystemsGothicMedium,
        HanyangSystemsShinMyeongJoMedium,
        HeiseiKakuGothicW5,
        HeiseiMinchoW3,
        MonotypeHeiMedium,
        MonotypeSungLight,
        SinoTypeSongLight,
    }

    public class PdfStandardFont : PdfFont
    {
        /// <summary>
        /// Only Times Roman gets the serif face in this stub. Helvetica, Courier, Symbol and
        /// ZapfDingbats all draw with the sans machine font, while Syncfusion uses the matching PDF
        /// standard fonts, so Courier text here is not monospaced and symbol glyphs are not mapped.
        /// </summary>
        public PdfStandardFont(PdfFontFamily family, float size)
            : base(family == PdfFontFamily.TimesRoman ? MachineFontResolver.Serif : MachineFontResolver.Sans, size) { }
    }

    public class PdfCjkStandardFont : PdfFont
    {
        /// <summary>
        /// The family is reduced to serif or sans by its name alone. For example, HeiseiMinchoW3
        /// contains Mincho and gets the serif face, while HeiseiKakuGothicW5 gets the sans one.
        /// Syncfusion instead uses the named CJK standard font itself.
        /// </summary>
        public PdfCjkStandardFont(PdfCjkFontFamily family, float size)
            : base(family.ToString().Contains("Mincho") || family.ToString().Contains("MyeongJo") || family.ToString().Contains("Song")
                ? MachineFontResolver.Serif : MachineFontResolver.Sans, size) { }
    }

    public class PdfPen
    {
        public PdfPen(Color color) { Color = color; }
        internal Color Color { get; private set; }
    }

    public abstract class PdfBrush
    {
        internal abstract Color Color { get; }
    }

    public class PdfSolidBrush : PdfBrush
    {
        private readonly Color color;
        public PdfSolidBrush(Color color) { this.color = color; }
        internal override Color Color
        {
            get { return color; }
        }
    }

    public static class PdfBrushes
    {
        public static PdfBrush Black
        {
            get { return new PdfSolidBrush(Color.Black); }
        }
    }

    public abstract class PdfImage
    {
        internal abstract Bitmap Bitmap { get; }
        public int Width
        {
            get { return Bitmap.Width; }
        }
        public int Height
        {
            get { return Bitmap.Height; }
        }
    }

    /// <summary>A raster image loaded from a file.</summary>
    public class PdfBitmap : PdfImage, IDisposable
    {
        private Bitmap bitmap;
        public PdfBitmap(string path)
        {
            using (Image image = Image.FromFile(path))
            {
                bitmap = new Bitmap(image);
            }
        }
        internal override Bitmap Bitmap
        {
            get { return bitmap; }
        }
        public void Dispose()
        {
            if (bitmap != null)
            {
                bitmap.Dispose();
            }
        }
    }

    /// <summary>Draws on a page, in points, with the origin at the top left of the client area.</summary>
    public class PdfGraphics
    {
        private XGraphics surface;
        private float transparency = 1f;
        private readonly SizeF clientSize;

        internal PdfGraphics(XGraphics surface, SizeF clientSize)
        {
            this.surface = surface;
            this.clientSize = clientSize;
        }

        public SizeF ClientSize
        {
            get { return clientSize; }
        }

        /// <summary>
        /// In this stub, Save pushes the drawing state and returns nothing, and there is no
        /// Restore. Syncfusion's Save returns a PdfGraphicsState that is passed to Restore.
        /// </summary>
        public void Save()
        {
            surface.Save();
        }

        /// <summary>Sets the alpha, from 0 to 1, of what is drawn next.</summary>
        public void SetTransparency(float alpha)
        {
            transparency = Math.Max(0f, Math.Min(1f, alpha));
        }

        /// <summary>Rotates the coordinate system about the current origin for what is drawn next.</summary>
        public void RotateTransform(float angle)
        {
            surface.RotateTransform(angle);
        }

        public void DrawString(string text, PdfFont font, PdfBrush brush, PointF point)
        {
            DrawString(text, font, null, brush, point);
        }

        public void DrawString(string text, PdfFont font, PdfPen pen, PdfBrush brush, PointF point)
        {
            Color color = brush != null ? brush.Color : pen.Color;
            XFont xFont = new XFont(font.Face, font.Size);
            XSolidBrush xBrush = new XSolidBrush(XColor.FromArgb((int)(color.A * transparency), color.R, color.G, color.B));
            surface.DrawString(text ?? "", xFont, xBrush, point.X, point.Y, XStringFormats.TopLeft);
        }

        public void DrawImage(PdfImage image, RectangleF bounds)
        {
            DrawImage(image, bounds.X, bounds.Y, bounds.Width, bounds.Height);
        }

        public void DrawImage(PdfImage image, PointF location, SizeF size)
        {
            DrawImage(image, location.X, location.Y, size.Width, size.Height);
        }

        public void DrawImage(PdfImage image, float x, float y, float width, float height)
        {
            using (XImage xImage = XImage.FromStream(Encode(image.Bitmap)))
            {
                surface.DrawImage(xImage, x, y, width, height);
            }
        }

        /// <summary>PNG of the image, its alpha scaled by the transparency.</summary>
        private Stream Encode(Bitmap bitmap)
        {
            MemoryStream stream = new MemoryStream();
            if (transparency >= 1f)
            {
                bitmap.Save(stream, ImageFormat.Png);
            }
            else
            {
                using (Bitmap faded = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format32bppArgb))
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(faded))
                {
                    ColorMatrix matrix = new ColorMatrix { Matrix33 = transparency };
                    using (ImageAttributes attributes = new ImageAttributes())
                    {
                        attributes.SetColorMatrix(matrix);
                        graphics.DrawImage(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height), 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, attributes);
                    }
                    faded.Save(stream, ImageFormat.Png);
                }
            }
            stream.Position = 0;
            return stream;
        }

        internal void End()
        {
            if (surface != null)
            {
                surface.Dispose();
                surface = null;
            }
        }
    }
}
