/*
 * Test helpers that run every form on a single background STA thread, fed through a blocking
 * queue, and reach the forms' private fields and methods by reflection. Run posts a test body to
 * that thread, closes any forms it left open and rethrows its failure on the test thread.
 * WithModal polls for modal windows with a timer, so a test can answer them while a blocking call
 * runs. The other helpers build main windows already holding files and an output folder, simulate
 * clicks and file drops, and write throwaway folders and small PDF files. Test parallelization is
 * off for the assembly, so only one test uses the thread at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PDFSizeReduction.Tests
{
    /// <summary>Runs the program's forms on one STA thread and reaches their members by name.</summary>
    internal static class Ui
    {
        /// <summary>
        /// Any test thread may add work here, and the single loop started in the static constructor
        /// runs the items in order.
        /// </summary>
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> Work = new System.Collections.Concurrent.BlockingCollection<Action>();

        static Ui()
        {
            // Windows Forms under Mono keeps one connection to the display: every test's forms
            // live on this one thread.
            Thread thread = new Thread(() =>
            {
                // GetConsumingEnumerable blocks while the queue is empty, so this loop lasts for
                // the whole process.
                foreach (Action action in Work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            // As a background thread it does not keep the process alive after the tests finish.
            thread.IsBackground = true;
            // Windows Forms needs a single-threaded apartment, and the apartment must be set
            // before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            Exception failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                // The exception is caught on the form thread and carried back through the captured
                // variable, because an exception thrown there would escape the worker loop rather
                // than reach the test.
                Work.Add(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    finally
                    {
                        // Forms are closed from a copied array, because closing one removes it
                        // from OpenForms during the loop.
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                        {
                            form.Close();
                        }
                        done.Set();
                    }
                });
                // Blocks the test thread until the body and its cleanup are done.
                done.Wait();
            }
            if (failure != null)
            {
                // Wrapping keeps the original exception and its stack trace as the inner
                // exception.
                throw new Exception(failure.Message, failure);
            }
        }

        /// <summary>
        /// Runs the action while a timer hands each new modal form that opens to the handler,
        /// which must close it.
        /// </summary>
        public static void WithModal(Action<Form> handler, Action action)
        {
            // Remembers the forms already handed over, so a form still open at a later tick is not
            // passed twice.
            HashSet<Form> handled = new HashSet<Form>();
            Exception failure = null;
            // Forms open before the action, such as the main window, are never treated as new
            // modals.
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            // A Windows Forms timer ticks on the form thread, including inside the message loop a
            // modal dialog runs, which is how the handler gets to run while the action is blocked.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (!before.Contains(form) && form.Visible && form.Modal && handled.Add(form))
                        {
                            try
                            {
                                handler(form);
                            }
                            catch (Exception e)
                            {
                                // Only the first handler failure is kept, and the form is closed
                                // so the blocked action can return.
                                failure = failure ?? e;
                                form.Close();
                            }
                        }
                    }
                };
                timer.Start();
                // The timer is disposed once the action returns, so modals opened later are not
                // handled.
                action();
            }
            if (failure != null)
            {
                throw new Exception(failure.Message, failure);
            }
        }

        /// <summary>The first control of the type inside the root, at any depth.</summary>
        public static T Find<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                // Depth-first: a child's own descendants are searched before its later siblings.
                T found = child as T ?? Find<T>(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static MainForm NewMainForm()
        {
            MainForm form = new MainForm();
            form.Show();
            // Lets the form handle the messages of its first showing before the test touches it.
            Application.DoEvents();
            return form;
        }

        /// <summary>A main window with the files in its list and the folder as its destination.</summary>
        public static MainForm NewMainForm(string output, params string[] files)
        {
            MainForm form = NewMainForm();
            Drop(form, files);
            // Both the private field and the text box get the folder, so whichever one the run
            // reads points to it.
            Set(form, "_DestPDF_Path", output);
            Get<Control>(form, "folderTextEdit").Text = output;
            return form;
        }

        public static T Get<T>(object target, string name)
        {
            // There is no null check, so a wrong field name fails with a NullReferenceException.
            FieldInfo field = target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return (T)field.GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] arguments)
        {
            MethodInfo method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                return method.Invoke(target, arguments);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the method's own exception instead of the reflection wrapper.
                throw e.InnerException;
            }
        }

        public static void Click(object form, string button)
        {
            // PerformClick is reached by reflection, so any control type that has it works, and
            // the click runs synchronously, modal windows included.
            Get<Control>(form, button).GetType().GetMethod("PerformClick").Invoke(Get<Control>(form, button), null);
        }

        /// <summary>Drops the files on the form's file list, as a drag from a file manager does.</summary>
        public static void Drop(MainForm form, params string[] files)
        {
            // The files go in under the file-drop format, the same shape a drag from a file
            // manager delivers.
            DataObject data = new DataObject(DataFormats.FileDrop, files);
            DragEventArgs e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            // The handler is called directly with the list box as sender, as the real drag-drop
            // event would pass it.
            Call(form, "OnSourceDragDrop", Get<Control>(form, "filesListBox"), e);
        }

        public static string NewFolder()
        {
            // A GUID name keeps each test's folder apart from the others; the folders are not
            // deleted afterwards.
            string folder = Path.Combine(Path.GetTempPath(), "pdfsr-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>A PDF with one page that holds a noisy photo-like image of the given width.</summary>
        public static string MakeImagePdf(string path, int width, int seed)
        {
            // A fixed seed makes each image repeatable, while different seeds give different
            // files.
            Random random = new Random(seed);
            using (Bitmap bitmap = new Bitmap(width, width))
            {
                for (int y = 0; y < width; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        // Random red and blue channels make the image hard to compress, while
                        // green follows a diagonal gradient.
                        bitmap.SetPixel(x, y, Color.FromArgb(random.Next(256), (x + y) % 256, random.Next(256)));
                    }
                }
                MemoryStream png = new MemoryStream();
                bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                // Rewound so the image is read from the start of the PNG data.
                png.Position = 0;
                using (PdfDocument document = new PdfDocument())
                {
                    PdfPage page = document.AddPage();
                    using (XGraphics graphics = XGraphics.FromPdfPage(page))
                    using (XImage image = XImage.FromStream(png))
                    {
                        // The image is stretched over the whole page.
                        graphics.DrawImage(image, 0, 0, page.Width.Point, page.Height.Point);
                    }
                    document.Save(path);
                }
            }
            return path;
        }

        /// <summary>
        /// A binary PDF 1.7 file that holds one empty page and nothing else, which compression can
        /// hardly make smaller.
        /// </summary>
        public static string MakeEmptyPdf(string path)
        {
            // Objects 1 to 3 are the catalog, the page tree and the page, in the order the
            // cross-reference table lists them.
            string[] objects = { "<</Type/Catalog/Pages 2 0 R>>", "<</Type/Pages/Kids[3 0 R]/Count 1>>", "<</Type/Page/Parent 2 0 R/MediaBox[0 0 595 842]>>" };
            StringBuilder pdf = new StringBuilder("%PDF-1.7\n%\u00e2\u00e3\u00cf\u00d3\n");
            StringBuilder xref = new StringBuilder("xref\n0 4\n0000000000 65535 f \n");
            for (int i = 0; i < objects.Length; i++)
            {
                // The offset is taken before the object is appended, so it points at the object's
                // first character, and D10 gives the ten-digit field each entry needs.
                xref.Append(pdf.Length.ToString("D10")).Append(" 00000 n \n");
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            // startxref must give the offset where the xref section begins.
            int start = pdf.Length;
            pdf.Append(xref).Append("trailer\n<</Size 4/Root 1 0 R>>\nstartxref\n").Append(start).Append("\n%%EOF\n");
            // A single-byte code page writes each character as one byte, so offsets counted in
            // characters match the file's bytes even with the non-ASCII header line.
            File.WriteAllText(path, pdf.ToString(), Encoding.GetEncoding(28591));
            return path;
        }

        public static string Header(string path)
        {
            // Reads the first eight bytes as characters, which is enough for a header such as
            // %PDF-1.7.
            return new string(File.ReadAllBytes(path).Take(8).Select(b => (char)b).ToArray());
        }
    }
}
