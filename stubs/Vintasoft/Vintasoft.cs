// Stand-in for VintaSoft Imaging (Vintasoft.Imaging and its PDF namespaces), which no registry
// serves. Only the members that PDFSizeReduction and the conversion windows call are here. PDFsharp
// opens, imports, changes and saves documents; PdfPig reads page text and image resources;
// System.Drawing decodes and encodes images. The Register* licence calls are accepted and grant
// nothing.
//
// PdfDocumentCompressorCommand carries out every Remove* option (RemoveUnusedPages through the
// packing itself, which writes only the objects that the document reaches), CleanupContentStreams,
// the Detect* options with ColorDepthDetectionMaxInaccuracy (as a percentage of the colour range),
// JPEG recompression of colour and grayscale images at the quality of their settings, downsampled
// to ...Resolution when above ...MinResolution, Flate for images when asked, FlateCompressionLevel,
// RecompressFlateCompression and UseFlateInstead*; it stops, writing nothing, when the progress
// handler asks it to. Accepted without effect, since no served package or System.Drawing can carry
// them out here: SubsetFonts, JPEG 2000, JBIG2 and LZW encoding, and the CompressedCrossReferenceTable
// and BinaryFormat of the output format (PDFsharp always writes a binary file with a plain
// cross-reference table).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using PdfStandIn;
using Sharp = PdfSharp.Pdf;

namespace Vintasoft.Imaging
{
    /// <summary>Licence registration with the outside library: accepted, grants nothing.</summary>
    public static class ImagingGlobalSettings
    {
        public static void RegisterImaging(string user, string email, string code) { }
        public static void RegisterAnnotation(string code) { }
        public static void RegisterPdfReader(string code) { }
        public static void RegisterPdfWriter(string code) { }
        public static void RegisterPdfVisualEditor(string code) { }
        public static void RegisterJbig2(string code) { }
        public static void RegisterJpeg2000(string code) { }
    }

    /// <summary>A horizontal and vertical resolution in DPI.</summary>
    public struct Resolution
    {
        public Resolution(float horizontal, float vertical)
        {
            Horizontal = horizontal;
            Vertical = vertical;
        }
        public float Horizontal { get; private set; }
        public float Vertical { get; private set; }
        public static Resolution Empty
        {
            get { return new Resolution(0, 0); }
        }
        public bool IsEmpty
        {
            get { return Horizontal <= 0 || Vertical <= 0; }
        }
    }

    /// <summary>A decoded image.</summary>
    public class VintasoftImage : IDisposable
    {
        private readonly Bitmap bitmap;
        internal VintasoftImage(Bitmap bitmap) { this.bitmap = bitmap; }

        /// <summary>Writes the image in the format the file extension names.</summary>
        public void Save(string path)
        {
            ImageFormat format;
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".png": format = ImageFormat.Png; break;
                case ".jpg":
                case ".jpeg": format = ImageFormat.Jpeg; break;
                case ".gif": format = ImageFormat.Gif; break;
                case ".tif":
                case ".tiff": format = ImageFormat.Tiff; break;
                default: format = ImageFormat.Bmp; break;
            }
            bitmap.Save(path, format);
        }

        public void Dispose()
        {
            bitmap.Dispose();
        }
    }
}

namespace Vintasoft.Imaging.Codecs.Encoders
{
    public class JpegEncoderSettings
    {
        public JpegEncoderSettings() { Quality = 75; }
        /// <summary>JPEG quality from 1 to 100.</summary>
        public int Quality { get; set; }
    }

    public class Jpeg2000EncoderSettings
    {
        public Jpeg2000EncoderSettings() { CompressionRatio = 20; }
        public int CompressionRatio { get; set; }
    }
}

namespace Vintasoft.Imaging.Codecs.ImageFiles.JBig2
{
    public class Jbig2EncoderSettings
    {
        public bool UseLossyCompression { get; set; }
    }
}

namespace Vintasoft.Imaging.Codecs.Decoders
{
    /// <summary>Decodes the image resources of a page through PdfPig.</summary>
    public static class PdfImageDecoder
    {
        public static Bitmap Decode(UglyToad.PdfPig.Content.IPdfImage image)
        {
            byte[] png;
            if (image.TryGetPng(out png))
            {
                using (Image decoded = Image.FromStream(new MemoryStream(png)))
                {
                    return new Bitmap(decoded);
                }
            }
            // JPEG data needs no decoding to be read by System.Drawing.
            using (Image decoded = Image.FromStream(new MemoryStream(image.RawBytes.ToArray())))
            {
                return new Bitmap(decoded);
            }
        }
    }
}

namespace Vintasoft.Imaging.ImageProcessing
{
    /// <summary>Finds how far an image must shrink to reach a target resolution.</summary>
    public static class ImageResampler
    {
        /// <summary>
        /// The image's resolution when it covers the page; the factor that brings it to the target
        /// when it is above the minimum, else 1.
        /// </summary>
        public static double GetScale(int width, int height, double pageWidthPt, double pageHeightPt, Resolution target, Resolution minimum)
        {
            if (target.IsEmpty || pageWidthPt <= 0 || pageHeightPt <= 0)
            {
                return 1.0;
            }
            double dpi = Math.Max(width / (pageWidthPt / 72.0), height / (pageHeightPt / 72.0));
            if (dpi <= minimum.Horizontal || dpi <= target.Horizontal)
            {
                return 1.0;
            }
            return target.Horizontal / dpi;
        }
    }
}

namespace Vintasoft.Imaging.Metadata
{
    /// <summary>Removes a document's metadata and information dictionary.</summary>
    public static class PdfMetadataCleaner
    {
        public static void RemoveMetadata(Sharp.PdfDocument document)
        {
            PdfTools.RemoveMetadata(document);
        }

        public static void RemoveDocumentInformation(Sharp.PdfDocument document)
        {
            document.Info.Elements.Clear();
        }
    }
}

namespace Vintasoft.Imaging.Pdf.Tree.Annotations
{
    /// <summary>Removes annotations from the pages.</summary>
    public static class PdfAnnotationCleaner
    {
        /// <summary>Removes the annotations that the filter accepts from every page.</summary>
        public static void Remove(Sharp.PdfDocument document, Func<Sharp.PdfDictionary, bool> filter)
        {
            foreach (Sharp.PdfPage page in document.Pages)
            {
                Sharp.PdfArray annotations = page.Elements.GetArray("/Annots");
                if (annotations == null)
                {
                    continue;
                }
                for (int i = annotations.Elements.Count - 1; i >= 0; i--)
                {
                    Sharp.PdfDictionary annotation = annotations.Elements.GetDictionary(i);
                    if (annotation == null || filter(annotation))
                    {
                        annotations.Elements.RemoveAt(i);
                    }
                }
                if (annotations.Elements.Count == 0)
                {
                    page.Elements.Remove("/Annots");
                }
            }
        }

        /// <summary>A link with neither an action nor a destination leads nowhere.</summary>
        public static bool IsInvalidLink(Sharp.PdfDictionary annotation)
        {
            return annotation.Elements.GetName("/Subtype") == "/Link" &&
                !annotation.Elements.ContainsKey("/A") && !annotation.Elements.ContainsKey("/Dest");
        }
    }
}

namespace Vintasoft.Imaging.Pdf.Tree.InteractiveForms
{
    /// <summary>Removes the interactive form and its widgets.</summary>
    public static class PdfInteractiveFormCleaner
    {
        public static void Remove(Sharp.PdfDocument document)
        {
            document.Internals.Catalog.Elements.Remove("/AcroForm");
            Vintasoft.Imaging.Pdf.Tree.Annotations.PdfAnnotationCleaner.Remove(document,
                a => a.Elements.GetName("/Subtype") == "/Widget");
        }
    }
}

namespace Vintasoft.Imaging.Pdf
{
    [Flags]
    public enum PdfCompression
    {
        None = 0,
        Zip = 1,
        Lzw = 2,
        Jpeg = 4,
        Jpeg2000 = 8,
        Jbig2 = 16,
    }

    /// <summary>The encoder settings of one kind of image, which the compressor reads.</summary>
    public class PdfCompressionSettings
    {
        public PdfCompressionSettings()
        {
            JpegSettings = new Codecs.Encoders.JpegEncoderSettings();
            Jpeg2000Settings = new Codecs.Encoders.Jpeg2000EncoderSettings();
            Jbig2Settings = new Codecs.ImageFiles.JBig2.Jbig2EncoderSettings();
        }
        public Codecs.Encoders.JpegEncoderSettings JpegSettings { get; private set; }
        public Codecs.Encoders.Jpeg2000EncoderSettings Jpeg2000Settings { get; private set; }
        public Codecs.ImageFiles.JBig2.Jbig2EncoderSettings Jbig2Settings { get; private set; }
    }

    /// <summary>A PDF version with its cross-reference and binary options.</summary>
    public class PdfFormat
    {
        public PdfFormat(string version) : this(version, false, true) { }

        public PdfFormat(string version, bool compressedCrossReferenceTable, bool binaryFormat)
        {
            Version = version;
            CompressedCrossReferenceTable = compressedCrossReferenceTable;
            BinaryFormat = binaryFormat;
        }

        public string Version { get; private set; }
        public bool CompressedCrossReferenceTable { get; private set; }
        public bool BinaryFormat { get; private set; }

        public int MinorVersionNumber
        {
            get { return int.Parse(Version.Substring(Version.IndexOf('.') + 1)); }
        }

        /// <summary>The version as PDFsharp numbers it (1.4 is 14).</summary>
        internal int Number
        {
            get { return int.Parse(Version.Substring(0, Version.IndexOf('.'))) * 10 + MinorVersionNumber; }
        }

        /// <summary>Reads the format of a PDF file from its bytes.</summary>
        internal static PdfFormat Read(byte[] bytes)
        {
            string head = Encoding.ASCII.GetString(bytes, 0, Math.Min(bytes.Length, 32));
            int start = head.IndexOf("%PDF-", StringComparison.Ordinal);
            string version = start >= 0 ? head.Substring(start + 5, 3) : "1.4";
            int lineEnd = Array.FindIndex(bytes, 0, Math.Min(bytes.Length, 64), b => b == '\n' || b == '\r');
            bool binary = lineEnd >= 0 && bytes.Skip(lineEnd).Take(16).Any(b => b >= 128);
            string text = Encoding.ASCII.GetString(bytes);
            bool xrefStream = text.Contains("/XRef");
            return new PdfFormat(version, xrefStream, binary);
        }
    }

    /// <summary>A PDF document, opened from a file or a stream or created at a path.</summary>
    public class PdfDocument : IDisposable
    {
        private readonly string boundPath;
        private byte[] bytes;
        private UglyToad.PdfPig.PdfDocument textDocument;
        internal Sharp.PdfDocument Document;
        internal PdfFormat OutputFormat;

        /// <summary>Creates an empty document bound to the path, replacing any file there.</summary>
        public PdfDocument(string path, FileMode mode, PdfFormat format)
        {
            boundPath = path;
            OutputFormat = format;
            Format = format;
            Document = new Sharp.PdfDocument();
            if (mode == FileMode.Create || mode == FileMode.CreateNew || mode == FileMode.Truncate)
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// The readOnly flag is ignored here: the whole file is read into memory and no file stays
        /// open, whereas VintaSoft keeps the source file open, with read-only access when the flag
        /// is true.
        /// </summary>
        public PdfDocument(string path, bool readOnly) : this(File.ReadAllBytes(path)) { }

        public PdfDocument(string path) : this(File.ReadAllBytes(path)) { }

        internal PdfDocument(byte[] bytes)
        {
            this.bytes = bytes;
            Format = PdfFormat.Read(bytes);
            Document = PdfTools.Open(bytes, Sharp.IO.PdfDocumentOpenMode.Import);
        }

        internal byte[] Bytes
        {
            get { return bytes; }
        }

        public PdfPageCollection Pages
        {
            get { return new PdfPageCollection(this); }
        }

        /// <summary>The format of the file, read once when it is opened or written.</summary>
        public PdfFormat Format { get; private set; }

        internal UglyToad.PdfPig.PdfDocument TextDocument
        {
            get { return textDocument ?? (textDocument = UglyToad.PdfPig.PdfDocument.Open(bytes)); }
        }

        /// <summary>Writes the document to the file it is bound to; may be called again after more changes.</summary>
        public void SaveChanges()
        {
            Document.Version = OutputFormat.Number;
            Document = PdfTools.SaveAndReopen(Document, boundPath, out bytes);
            Format = PdfFormat.Read(bytes);
        }

        /// <summary>Every image resource of the document, page by page.</summary>
        public Tree.PdfImageResource[] GetImages()
        {
            List<Tree.PdfImageResource> images = new List<Tree.PdfImageResource>();
            foreach (UglyToad.PdfPig.Content.Page page in TextDocument.GetPages())
            {
                images.AddRange(page.GetImages().Select(i => new Tree.PdfImageResource(i)));
            }
            return images.ToArray();
        }

        public void Dispose()
        {
            if (textDocument != null)
            {
                textDocument.Dispose();
                textDocument = null;
            }
            if (Document != null)
            {
                Document.Dispose();
            }
        }
    }

    public class PdfPageCollection
    {
        private readonly PdfDocument owner;
        internal PdfPageCollection(PdfDocument owner) { this.owner = owner; }

        public int Count
        {
            get { return owner.Document.PageCount; }
        }

        public PdfPage this[int index]
        {
            get { return new PdfPage(owner, index); }
        }

        public PdfPage[] ToArray()
        {
            return Enumerable.Range(0, Count).Select(i => new PdfPage(owner, i)).ToArray();
        }

        /// <summary>Appends copies of the pages, with their resources, from another document.</summary>
        public void AddRange(PdfPage[] pages)
        {
            foreach (PdfPage page in pages)
            {
                owner.Document.AddPage(page.Owner.Document.Pages[page.Index]);
            }
        }
    }

    public class PdfPage
    {
        internal readonly PdfDocument Owner;
        internal readonly int Index;
        internal PdfPage(PdfDocument owner, int index)
        {
            Owner = owner;
            Index = index;
        }

        public PdfTextRegion TextRegion
        {
            get { return new PdfTextRegion(Owner.TextDocument.GetPage(Index + 1)); }
        }
    }

    /// <summary>The text layer of a page.</summary>
    public class PdfTextRegion
    {
        private readonly UglyToad.PdfPig.Content.Page page;
        internal PdfTextRegion(UglyToad.PdfPig.Content.Page page) { this.page = page; }

        /// <summary>The page's text in reading order.</summary>
        public string TextContent
        {
            get { return UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor.ContentOrderTextExtractor.GetText(page); }
        }
    }

    public static class PdfDocumentController
    {
        public static PdfDocument OpenDocument(Stream stream)
        {
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            return new PdfDocument(copy.ToArray());
        }
    }
}

namespace Vintasoft.Imaging.Pdf.Tree
{
    public class PdfImageResource
    {
        private readonly UglyToad.PdfPig.Content.IPdfImage image;
        internal PdfImageResource(UglyToad.PdfPig.Content.IPdfImage image) { this.image = image; }

        public VintasoftImage GetImage()
        {
            return new VintasoftImage(Vintasoft.Imaging.Codecs.Decoders.PdfImageDecoder.Decode(image));
        }
    }
}

namespace Vintasoft.Imaging.Utils
{
    /// <summary>What receives the progress of an action.</summary>
    public interface IActionProgressHandler
    {
        /// <summary>
        /// Called with the action's name and its progress from 0 to 100; setting cancel stops the
        /// action.
        /// </summary>
        void OnProgress(string actionName, int progress, ref bool cancel);
    }

    /// <summary>Forwards progress steps to a handler.</summary>
    public class ActionProgressController
    {
        private readonly IActionProgressHandler handler;
        public ActionProgressController(IActionProgressHandler handler) { this.handler = handler; }

        /// <summary>Gives whether the handler asks the action to stop.</summary>
        internal bool Report(string actionName, int progress)
        {
            bool cancel = false;
            if (handler != null)
            {
                handler.OnProgress(actionName, progress, ref cancel);
            }
            return cancel;
        }
    }
}

namespace Vintasoft.Imaging.Processing
{
    using Vintasoft.Imaging.Utils;

    /// <summary>Carries an action's progress controller into the action.</summary>
    public class ProcessingState : IDisposable
    {
        public ProcessingState(ActionProgressController controller) { Controller = controller; }
        internal ActionProgressController Controller { get; private set; }
        public void Dispose() { }
    }
}

namespace Vintasoft.Imaging.Pdf.Processing
{
    using Vintasoft.Imaging.ImageProcessing;
    using Vintasoft.Imaging.Metadata;
    using Vintasoft.Imaging.Pdf.Tree.Annotations;
    using Vintasoft.Imaging.Pdf.Tree.InteractiveForms;
    using Vintasoft.Imaging.Processing;
    using Vintasoft.Imaging.Utils;

    /// <summary>Writes a document anew, smaller, as its options say.</summary>
    public class PdfDocumentCompressorCommand
    {
        public bool SubsetFonts { get; set; }
        public bool RemoveEmbeddedThumbnails { get; set; }
        public bool RemoveEmbeddedFiles { get; set; }
        public bool RemoveMetadata { get; set; }
        public bool RemoveDocumentInformation { get; set; }
        public bool RemoveBookmarks { get; set; }
        public bool RemoveInvalidBookmarks { get; set; }
        public bool RemoveAnnotations { get; set; }
        public bool RemoveInvalidLinks { get; set; }
        public bool RemoveUnusedPages { get; set; }
        public bool RemoveUnusedNames { get; set; }
        public bool RemoveUnusedNamedResources { get; set; }
        public bool RemoveDuplicateResources { get; set; }
        public bool CleanupContentStreams { get; set; }
        public bool RemoveInteractiveForm { get; set; }
        public bool RemoveStructureTree { get; set; }
        public bool DetectBlackWhiteImageResources { get; set; }
        public bool DetectGrayscaleImageResources { get; set; }
        public bool DetectBitonalImageResources { get; set; }
        public bool DetectIndexed8ImageResources { get; set; }
        public float ColorDepthDetectionMaxInaccuracy { get; set; }
        public PdfCompression ColorImagesCompression { get; set; }
        public PdfCompressionSettings ColorImagesCompressionSettings { get; set; }
        public Resolution ColorImagesCompressionResolution { get; set; }
        public Resolution ColorImagesCompressionMinResolution { get; set; }
        public PdfCompression IndexedImagesCompression { get; set; }
        public PdfCompression GrayscaleImagesCompression { get; set; }
        public PdfCompressionSettings GrayscaleImagesCompressionSettings { get; set; }
        public Resolution GrayscaleImagesCompressionResolution { get; set; }
        public Resolution GrayscaleImagesCompressionMinResolution { get; set; }
        public PdfCompression BitonalImagesCompression { get; set; }
        public PdfCompressionSettings BitonalImagesCompressionSettings { get; set; }
        public Resolution BitonalImagesCompressionResolution { get; set; }
        public Resolution BitonalImagesCompressionMinResolution { get; set; }
        public int FlateCompressionLevel { get; set; }
        public bool RecompressFlateCompression { get; set; }
        public bool UseFlateInsteadLzwCompression { get; set; }
        public bool UseFlateInsteadNoneCompression { get; set; }
        public bool PackDocument { get; set; }
        public PdfFormat DocumentPackFormat { get; set; }
        public Stream DocumentPackOutputStream { get; set; }

        /// <summary>
        /// Compresses the document and writes it, in DocumentPackFormat, to DocumentPackOutputStream;
        /// stops with nothing written where the state's progress handler asks it to.
        /// </summary>
        public void Execute(PdfDocument document, ProcessingState state)
        {
            ActionProgressController progress = state != null ? state.Controller : null;
            Sharp.PdfDocument target = PdfTools.Open(document.Bytes, Sharp.IO.PdfDocumentOpenMode.Modify);
            Sharp.PdfDictionary catalog = target.Internals.Catalog;
            Report(progress, 0);

            if (RemoveEmbeddedThumbnails)
            {
                foreach (Sharp.PdfPage page in target.Pages)
                {
                    page.Elements.Remove("/Thumb");
                }
            }
            if (RemoveEmbeddedFiles)
            {
                Sharp.PdfDictionary names = catalog.Elements.GetDictionary("/Names");
                if (names != null)
                {
                    names.Elements.Remove("/EmbeddedFiles");
                }
                PdfAnnotationCleaner.Remove(target, a => a.Elements.GetName("/Subtype") == "/FileAttachment");
            }
            if (RemoveMetadata)
            {
                PdfMetadataCleaner.RemoveMetadata(target);
            }
            if (RemoveDocumentInformation)
            {
                PdfMetadataCleaner.RemoveDocumentInformation(target);
            }
            if (RemoveBookmarks)
            {
                catalog.Elements.Remove("/Outlines");
            }
            if (RemoveAnnotations)
            {
                PdfAnnotationCleaner.Remove(target, a => a.Elements.GetName("/Subtype") != "/Widget" || RemoveInteractiveForm);
            }
            if (RemoveInvalidLinks)
            {
                PdfAnnotationCleaner.Remove(target, PdfAnnotationCleaner.IsInvalidLink);
            }
            if (RemoveInteractiveForm)
            {
                PdfInteractiveFormCleaner.Remove(target);
            }
            if (RemoveInvalidBookmarks)
            {
                Tree.PdfTreeCleaner.RemoveInvalidBookmarks(target);
            }
            if (RemoveUnusedNames)
            {
                Tree.PdfTreeCleaner.RemoveUnusedNames(target);
            }
            if (CleanupContentStreams)
            {
                Tree.PdfTreeCleaner.CleanupContentStreams(target);
            }
            if (RemoveUnusedNamedResources)
            {
                Tree.PdfTreeCleaner.RemoveUnusedNamedResources(target);
            }
            if (RemoveStructureTree)
            {
                catalog.Elements.Remove("/StructTreeRoot");
                catalog.Elements.Remove("/MarkInfo");
                foreach (Sharp.PdfPage page in target.Pages)
                {
                    page.Elements.Remove("/StructParents");
                }
            }
            Report(progress, 30);

            CompressImages(target, progress);
            if (RemoveDuplicateResources)
            {
                Tree.PdfTreeCleaner.RemoveDuplicateResources(target);
            }
            Report(progress, 70);

            target.Options.FlateEncodeMode = FlateCompressionLevel >= 9 ? Sharp.PdfFlateEncodeMode.BestCompression :
                FlateCompressionLevel <= 1 ? Sharp.PdfFlateEncodeMode.BestSpeed : Sharp.PdfFlateEncodeMode.Default;
            target.Options.CompressContentStreams = UseFlateInsteadNoneCompression;
            foreach (Sharp.PdfDictionary stream in PdfTools.Streams(target))
            {
                string filter = PdfTools.SingleFilter(stream);
                if (RecompressFlateCompression && filter == "/FlateDecode")
                {
                    PdfTools.RecompressFlate(stream);
                }
                else if (UseFlateInsteadLzwCompression && filter == "/LZWDecode")
                {
                    PdfTools.Deflate(stream, stream.Stream.UnfilteredValue);
                }
                else if (UseFlateInsteadNoneCompression && filter == "")
                {
                    PdfTools.Deflate(stream, stream.Stream.Value);
                }
            }

            PdfFormat format = DocumentPackFormat ?? document.Format;
            target.Version = format.Number;
            Report(progress, 90);
            byte[] packed = PdfTools.Write(target);
            DocumentPackOutputStream.Write(packed, 0, packed.Length);
            Report(progress, 100);
        }

        /// <summary>Recompresses the images of every page as the image options say.</summary>
        private void CompressImages(Sharp.PdfDocument target, ActionProgressController progress)
        {
            HashSet<Sharp.PdfDictionary> done = new HashSet<Sharp.PdfDictionary>();
            for (int index = 0; index < target.PageCount; index++)
            {
                Report(progress, 30 + 40 * index / target.PageCount);
                Sharp.PdfPage page = target.Pages[index];
                Sharp.PdfDictionary resources = page.Elements.GetDictionary("/Resources");
                Sharp.PdfDictionary xObjects = resources != null ? resources.Elements.GetDictionary("/XObject") : null;
                if (xObjects == null)
                {
                    continue;
                }
                foreach (string key in xObjects.Elements.Keys.ToList())
                {
                    Sharp.PdfDictionary image = xObjects.Elements.GetDictionary(key);
                    if (image == null || !PdfTools.IsImage(image) || !done.Add(image))
                    {
                        continue;
                    }
                    CompressImage(image, page.Width.Point, page.Height.Point);
                }
            }
        }

        private void CompressImage(Sharp.PdfDictionary image, double pageWidth, double pageHeight)
        {
            if (DetectBlackWhiteImageResources || DetectBitonalImageResources || DetectGrayscaleImageResources || DetectIndexed8ImageResources)
            {
                ColorDepthDetector.Reduce(image, ColorDepthDetectionMaxInaccuracy, DetectBlackWhiteImageResources,
                    DetectBitonalImageResources, DetectGrayscaleImageResources, DetectIndexed8ImageResources);
            }
            int width = image.Elements.GetInteger("/Width");
            int height = image.Elements.GetInteger("/Height");
            bool bitonal = image.Elements.GetInteger("/BitsPerComponent") == 1 || image.Elements.GetBoolean("/ImageMask");
            Sharp.PdfArray space = PdfTools.Item(image, "/ColorSpace") as Sharp.PdfArray;
            bool indexed = space != null && space.Elements.Count > 0 && space.Elements.GetName(0) == "/Indexed";
            int components = PdfTools.Components(image);
            string filter = PdfTools.SingleFilter(image);

            PdfCompression compression;
            if (bitonal)
            {
                compression = BitonalImagesCompression;
            }
            else if (indexed)
            {
                compression = IndexedImagesCompression;
            }
            else if (components == 1)
            {
                compression = GrayscaleImagesCompression;
            }
            else
            {
                compression = ColorImagesCompression;
            }

            if ((compression & PdfCompression.Jpeg) != 0 && !bitonal && !indexed && components != 0)
            {
                PdfCompressionSettings settings = components == 1 ? GrayscaleImagesCompressionSettings : ColorImagesCompressionSettings;
                Resolution resolution = components == 1 ? GrayscaleImagesCompressionResolution : ColorImagesCompressionResolution;
                Resolution minimum = components == 1 ? GrayscaleImagesCompressionMinResolution : ColorImagesCompressionMinResolution;
                double scale = ImageResampler.GetScale(width, height, pageWidth, pageHeight, resolution, minimum);
                int quality = settings != null ? settings.JpegSettings.Quality : 75;
                PdfTools.RecompressImageToJpeg(image, quality, scale);
            }
            else if ((compression & PdfCompression.Zip) != 0 && filter == "")
            {
                PdfTools.Deflate(image, image.Stream.Value);
            }
        }

        /// <summary>
        /// Reports the progress; where the handler asks to stop, the output is emptied and the
        /// compression ends with OperationCanceledException.
        /// </summary>
        private void Report(ActionProgressController progress, int value)
        {
            if (progress != null && progress.Report("Compress", value))
            {
                DocumentPackOutputStream.SetLength(0);
                throw new OperationCanceledException();
            }
        }
    }
}
