// Part of the VintaSoft and Syncfusion PDF stand-ins (compiled into both): the work on a PDF's
// objects that both stand-ins' compression does, through PDFsharp and System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Filters;
using PdfSharp.Pdf.IO;

namespace PdfStandIn
{
    internal static class PdfTools
    {
        /// <summary>Opens a PDF from bytes, so that no file stays open.</summary>
        public static PdfDocument Open(byte[] bytes, PdfDocumentOpenMode mode)
        {
            return PdfReader.Open(new MemoryStream(bytes), mode);
        }

        /// <summary>
        /// Writes the document and gives its bytes, without what PDFsharp adds to every file it
        /// saves: a transparency group on each page, left out when no colour mode is set, and an XMP
        /// metadata stream in the catalog. PDFsharp writes that stream last, as the highest object,
        /// so it is cut from the end of the file, with its cross-reference entry, and the catalog's
        /// own metadata, if it had any, is put back in its place.
        /// </summary>
        public static byte[] Write(PdfDocument document)
        {
            document.Options.ColorMode = PdfColorMode.Undefined;
            PdfSharp.Pdf.Advanced.PdfReference own = document.Internals.Catalog.Elements["/Metadata"] as PdfSharp.Pdf.Advanced.PdfReference;
            Encoding bytes = Encoding.GetEncoding(28591);
            string text;
            using (MemoryStream written = new MemoryStream())
            {
                document.Save(written, false);
                text = bytes.GetString(written.ToArray());
            }
            int added = ((PdfSharp.Pdf.Advanced.PdfReference)document.Internals.Catalog.Elements["/Metadata"]).ObjectNumber;
            string reference = "/Metadata " + added + " 0 R";
            text = text.Replace(reference, (own != null ? "/Metadata " + own.ObjectNumber + " 0 R" : "").PadRight(reference.Length));
            int start = text.LastIndexOf("\n" + added + " 0 obj\n", StringComparison.Ordinal) + 1;
            int table = text.IndexOf("xref\n0 " + (added + 1) + "\n", start, StringComparison.Ordinal);
            int entries = text.IndexOf('\n', table + 5) + 1;
            int trailer = text.IndexOf("trailer\n", table, StringComparison.Ordinal);
            int end = text.LastIndexOf("startxref\n", StringComparison.Ordinal);
            // Cross-reference entries are 20 bytes long; the added stream's is the last.
            text = text.Substring(0, start) + "xref\n0 " + added + "\n" + text.Substring(entries, trailer - 20 - entries) +
                text.Substring(trailer, end - trailer).Replace("/Size " + (added + 1), "/Size " + added) +
                "startxref\n" + start + "\n%%EOF\n";
            return bytes.GetBytes(text);
        }

        /// <summary>
        /// Writes the document to the file and gives back its bytes and the document opened anew
        /// from them, since PDFsharp saves a document only once.
        /// </summary>
        public static PdfDocument SaveAndReopen(PdfDocument document, string path, out byte[] bytes)
        {
            bytes = Write(document);
            File.WriteAllBytes(path, bytes);
            return Open(bytes, PdfDocumentOpenMode.Modify);
        }

        public static IEnumerable<PdfDictionary> Streams(PdfDocument document)
        {
            return document.Internals.GetAllObjects().OfType<PdfDictionary>().Where(d => d.Stream != null).ToList();
        }

        public static bool IsImage(PdfDictionary dictionary)
        {
            return dictionary.Stream != null && dictionary.Elements.GetName("/Subtype") == "/Image";
        }

        /// <summary>The entry's value, its reference followed.</summary>
        public static PdfItem Item(PdfDictionary dictionary, string key)
        {
            PdfItem item = dictionary.Elements[key];
            PdfSharp.Pdf.Advanced.PdfReference reference = item as PdfSharp.Pdf.Advanced.PdfReference;
            return reference != null ? reference.Value : item;
        }

        /// <summary>The stream's only filter, or "" when it has none, or null when it has several.</summary>
        public static string SingleFilter(PdfDictionary dictionary)
        {
            PdfItem filter = Item(dictionary, "/Filter");
            if (filter == null)
            {
                return "";
            }
            if (filter is PdfName)
            {
                return filter.ToString();
            }
            PdfArray array = filter as PdfArray;
            if (array != null && array.Elements.Count == 1)
            {
                return array.Elements[0].ToString();
            }
            return array != null && array.Elements.Count == 0 ? "" : null;
        }

        /// <summary>Number of colour components of an image, or 0 when it is not plain gray or RGB.</summary>
        public static int Components(PdfDictionary image)
        {
            PdfItem space = Item(image, "/ColorSpace");
            string name = space != null ? space.ToString() : "";
            if (name == "/DeviceRGB" || name == "/CalRGB")
            {
                return 3;
            }
            if (name == "/DeviceGray" || name == "/CalGray")
            {
                return 1;
            }
            PdfArray array = space as PdfArray;
            if (array != null && array.Elements.Count == 2 && array.Elements.GetName(0) == "/ICCBased")
            {
                PdfDictionary profile = array.Elements.GetDictionary(1);
                int n = profile != null ? profile.Elements.GetInteger("/N") : 0;
                return n == 1 || n == 3 ? n : 0;
            }
            return 0;
        }

        /// <summary>Decodes a JPEG image, or an 8-bit gray or RGB image stored raw or with Flate; else null.</summary>
        public static Bitmap DecodeImage(PdfDictionary image)
        {
            string filter = SingleFilter(image);
            if (filter == "/DCTDecode")
            {
                using (Image decoded = Image.FromStream(new MemoryStream(image.Stream.Value)))
                {
                    return new Bitmap(decoded);
                }
            }
            int components = Components(image);
            if ((filter != "" && filter != "/FlateDecode") || components == 0 ||
                image.Elements.GetInteger("/BitsPerComponent") != 8 || image.Elements.GetBoolean("/ImageMask"))
            {
                return null;
            }
            int width = image.Elements.GetInteger("/Width");
            int height = image.Elements.GetInteger("/Height");
            byte[] samples = filter == "" ? image.Stream.Value : image.Stream.UnfilteredValue;
            if (width <= 0 || height <= 0 || samples == null || samples.Length < width * height * components)
            {
                return null;
            }
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] row = new byte[data.Stride];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int source = (y * width + x) * components;
                    byte r = samples[source];
                    byte g = components == 3 ? samples[source + 1] : r;
                    byte b = components == 3 ? samples[source + 2] : r;
                    row[x * 3] = b;
                    row[x * 3 + 1] = g;
                    row[x * 3 + 2] = r;
                }
                Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, data.Stride);
            }
            bitmap.UnlockBits(data);
            return bitmap;
        }

        public static Bitmap Scale(Bitmap bitmap, double factor)
        {
            int width = Math.Max(1, (int)Math.Round(bitmap.Width * factor));
            int height = Math.Max(1, (int)Math.Round(bitmap.Height * factor));
            Bitmap scaled = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            using (Graphics graphics = Graphics.FromImage(scaled))
            {
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(bitmap, 0, 0, width, height);
            }
            return scaled;
        }

        public static byte[] EncodeJpeg(Image image, int quality)
        {
            ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
            using (EncoderParameters parameters = new EncoderParameters(1))
            using (MemoryStream stream = new MemoryStream())
            {
                parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Math.Max(1, Math.Min(100, quality)));
                image.Save(stream, codec, parameters);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Re-encodes the image as JPEG at the quality, scaled by the factor (1 keeps its size). The
        /// image is replaced only when it gets smaller or is scaled; returns whether it was.
        /// </summary>
        public static bool RecompressImageToJpeg(PdfDictionary image, int quality, double factor)
        {
            Bitmap bitmap = DecodeImage(image);
            if (bitmap == null)
            {
                return false;
            }
            using (bitmap)
            {
                Bitmap target = factor < 1.0 ? Scale(bitmap, factor) : bitmap;
                byte[] jpeg = EncodeJpeg(target, quality);
                if (jpeg.Length >= image.Stream.Length && factor >= 1.0)
                {
                    return false;
                }
                image.Stream.Value = jpeg;
                image.Elements.SetName("/Filter", "/DCTDecode");
                image.Elements.Remove("/DecodeParms");
                image.Elements.Remove("/Decode");
                image.Elements.SetInteger("/Width", target.Width);
                image.Elements.SetInteger("/Height", target.Height);
                image.Elements.SetInteger("/BitsPerComponent", 8);
                image.Elements.SetName("/ColorSpace", "/DeviceRGB");
                image.Elements.SetInteger("/Length", jpeg.Length);
                if (target != bitmap)
                {
                    target.Dispose();
                }
                return true;
            }
        }

        /// <summary>Stores the stream's decoded bytes with Flate at the best level.</summary>
        public static void Deflate(PdfDictionary dictionary, byte[] decoded)
        {
            byte[] encoded = new FlateDecode().Encode(decoded, PdfFlateEncodeMode.BestCompression);
            dictionary.Stream.Value = encoded;
            dictionary.Elements.SetName("/Filter", "/FlateDecode");
            dictionary.Elements.Remove("/DecodeParms");
            dictionary.Elements.SetInteger("/Length", encoded.Length);
        }

        /// <summary>Re-deflates a stream whose only filter is Flate, keeping the smaller result.</summary>
        public static void RecompressFlate(PdfDictionary dictionary)
        {
            if (SingleFilter(dictionary) != "/FlateDecode" || dictionary.Elements.ContainsKey("/DecodeParms"))
            {
                return;
            }
            int before = dictionary.Stream.Value.Length;
            byte[] original = dictionary.Stream.Value;
            Deflate(dictionary, dictionary.Stream.UnfilteredValue);
            if (dictionary.Stream.Value.Length > before)
            {
                dictionary.Stream.Value = original;
                dictionary.Elements.SetInteger("/Length", original.Length);
            }
        }

        /// <summary>Removes the document's XMP metadata stream and those of its pages.</summary>
        public static void RemoveMetadata(PdfDocument document)
        {
            document.Internals.Catalog.Elements.Remove("/Metadata");
            foreach (PdfPage page in document.Pages)
            {
                page.Elements.Remove("/Metadata");
            }
        }
    }
}
