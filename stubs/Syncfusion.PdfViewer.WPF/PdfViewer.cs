// Stand-in for Syncfusion's WPF PDF viewer (Syncfusion.Windows.PdfViewer: PdfViewerControl,
// PdfDocumentView) and its ColorPickerPalette (XAML namespace http://schemas.syncfusion.com/wpf),
// which no registry serves. Only the members 스마트PDF뷰어 calls are here. Rendering pages is a
// renderer's work, so the viewers are plain: they show which file is loaded and its page count, read
// through the Syncfusion PDF stand-in, which holds no file open. ExportAsImage gives one blank image
// per page, sized from that page.
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Syncfusion.Pdf.Parsing;

[assembly: System.Windows.Markup.XmlnsDefinition("http://schemas.syncfusion.com/wpf", "Syncfusion.Windows.Tools.Controls")]

namespace Syncfusion.Windows.PdfViewer
{
    /// <summary>The loaded file's folder, with a trailing separator, and name.</summary>
    public class PdfDocumentInfo
    {
        internal PdfDocumentInfo(string path)
        {
            FilePath = Path.GetDirectoryName(Path.GetFullPath(path)) + Path.DirectorySeparatorChar;
            FileName = Path.GetFileName(path);
        }

        public string FilePath { get; private set; }
        public string FileName { get; private set; }
    }

    /// <summary>Shows the name and page count of the loaded document.</summary>
    public class PdfDocumentView : UserControl
    {
        private readonly TextBlock status = new TextBlock { Margin = new Thickness(8) };

        public PdfDocumentView()
        {
            Content = status;
        }

        internal int PageCount { get; set; }

        /// <summary>Reads the file's pages; the file is not held open afterwards.</summary>
        public void Load(string path)
        {
            using (PdfLoadedDocument document = new PdfLoadedDocument(path))
            {
                PageCount = document.Pages.Count;
            }
            Show(Path.GetFileName(path));
        }

        public void Unload(bool dispose)
        {
            PageCount = 0;
            status.Text = string.Empty;
        }

        internal void Show(string name)
        {
            status.Text = name + " (" + PageCount + ")";
        }
    }

    /// <summary>The viewer: loads a file or a loaded document and exports its pages as images.</summary>
    public class PdfViewerControl : PdfDocumentView
    {
        private PdfLoadedDocument loaded;

        public event EventHandler DocumentLoaded;

        public PdfDocumentInfo DocumentInfo { get; private set; }

        public new void Load(string path)
        {
            base.Load(path);
            loaded = null;
            DocumentInfo = new PdfDocumentInfo(path);
            EventHandler handler = DocumentLoaded;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public void Load(PdfLoadedDocument document)
        {
            loaded = document;
            PageCount = document.Pages.Count;
            Show(string.Empty);
        }

        public new void Unload(bool dispose)
        {
            base.Unload(dispose);
            loaded = null;
            DocumentInfo = null;
        }

        /// <summary>One blank white image per page from first to last, inclusive, sized from the page.</summary>
        public BitmapSource[] ExportAsImage(int startPageIndex, int endPageIndex)
        {
            if (loaded == null)
            {
                return null;
            }
            BitmapSource[] images = new BitmapSource[endPageIndex - startPageIndex + 1];
            for (int i = startPageIndex; i <= endPageIndex; i++)
            {
                System.Drawing.SizeF size = loaded.PageSize(i);
                int width = Math.Max(1, (int)Math.Round(size.Width * 96 / 72));
                int height = Math.Max(1, (int)Math.Round(size.Height * 96 / 72));
                int stride = width * 4;
                byte[] pixels = new byte[stride * height];
                for (int p = 0; p < pixels.Length; p++)
                {
                    pixels[p] = 0xFF;
                }
                BitmapSource image = BitmapSource.Create(width, height, 96, 96, PixelFormats.Bgr32, null, pixels, stride);
                image.Freeze();
                images[i - startPageIndex] = image;
            }
            return images;
        }
    }
}

namespace Syncfusion.Windows.Tools.Controls
{
    /// <summary>A colour picker: a row of colours to choose from; black until one is picked.</summary>
    public class ColorPickerPalette : UserControl
    {
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register("Color", typeof(Color), typeof(ColorPickerPalette), new PropertyMetadata(Colors.Black));

        private static readonly Color[] Choices =
        {
            Colors.Black, Colors.Gray, Colors.White, Colors.Red, Colors.Orange, Colors.Yellow, Colors.Green, Colors.Blue, Colors.Purple,
        };

        public ColorPickerPalette()
        {
            StackPanel row = new StackPanel { Orientation = Orientation.Horizontal };
            foreach (Color choice in Choices)
            {
                Color picked = choice;
                Button button = new Button { Width = 18, Height = 18, Margin = new Thickness(1), Background = new SolidColorBrush(picked), ToolTip = picked.ToString() };
                button.Click += delegate { Color = picked; };
                row.Children.Add(button);
            }
            Content = row;
        }

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }
    }
}
