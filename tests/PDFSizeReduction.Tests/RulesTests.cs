/*
 * Drives the main window through its fields and handlers to pin down the rules its jobs rest on. A
 * broken source file is dropped from the list while the other files are still processed and
 * reported. The data-folder probe keeps the first writable candidate, the saving path depends on
 * the file-name mode, and files that barely shrank are queued for a second compression pass. The
 * output PDF format follows the format controls. The window tests run inside Ui.Run so every form
 * lives on the shared STA thread, while the verify test only touches files and runs directly.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PDFSizeReduction.Compress;
using PDFSizeReduction.Report;
using Vintasoft.Imaging.Pdf;
using Xunit;

namespace PDFSizeReduction.Tests
{
    /// <summary>The rules and error paths that the main window's jobs rest on.</summary>
    public class RulesTests
    {
        [Fact]
        public void A_file_that_fails_to_open_leaves_the_list_and_the_run_goes_on()
        {
            Ui.Run(() =>
            {
                string source = Ui.NewFolder();
                string output = Ui.NewFolder();
                // The files have no extension, which is why the test later looks for an output
                // file named exactly like the broken source.
                string good1 = Ui.MakeImagePdf(Path.Combine(source, "good1"), 200, 4);
                string broken = Path.Combine(source, "broken");
                File.WriteAllText(broken, "not a PDF");
                string good2 = Ui.MakeImagePdf(Path.Combine(source, "good2"), 200, 5);
                MainForm form = Ui.NewMainForm(output, good1, broken, good2);

                int rows = 0;
                // The report window opens modally when the run ends, so its grid is read and the
                // window closed from the WithModal timer; without that the click would not return.
                Ui.WithModal(report =>
                {
                    rows = Ui.Find<DataGridView>(report).Rows.Count;
                    report.Close();
                }, () => Ui.Click(form, "startProcessButton"));

                // The broken file is taken out of both the path list and the visible list box, and
                // the good files keep their order.
                Assert.Equal(new[] { good1, good2 }, form._SrcPDF_PathFilename);
                Assert.Equal(new[] { good1, good2 }, Ui.Get<ListBox>(form, "filesListBox").Items.Cast<string>());
                // The run logs exactly three messages, while the report lists only the two files
                // that opened.
                Assert.Equal(3, Ui.Get<ListBox>(form, "messagesListBox").Items.Count);
                Assert.Equal(2, rows);
                Assert.False(File.Exists(Path.Combine(output, "broken")));
                form.Close();
            });
        }

        [Fact]
        public void The_first_writable_data_folder_is_chosen_and_left_in_place()
        {
            // Process_FolderFile sets a static setting, so the chosen folder stays visible to
            // anything else in the process that reads Program_Settings.
            new PDFSizeReduction.Data.Program_Setting_IO().Process_FolderFile();

            // Here the D: probe, which is tried first, writes a folder of that name in the working directory.
            Assert.Equal("D:\\PDFSizeReduction", PDFSizeReduction.Data.Program_Settings.Basic_DataFolder_Path);
            // The probed folder is kept after the write succeeds rather than removed.
            Assert.True(Directory.Exists(PDFSizeReduction.Data.Program_Settings.Basic_DataFolder_Path));
        }

        [Fact]
        public void Saving_path_takes_the_name_from_the_mode_and_no_mode_gives_the_folder()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.NewMainForm();
                ComboBox mode = Ui.Get<ComboBox>(form, "fileNameModeComboBox");

                // Mode 0 gives the source name without its extension inside the output folder.
                mode.SelectedIndex = 0;
                Assert.Equal(Path.Combine("/out", "report"), form.Determine_SavingPathFilename_OfPDF("/in/report.pdf", "/out"));
                mode.SelectedIndex = 1;
                // Only the start of the result is fixed, because this mode may add to the name.
                Assert.StartsWith(Path.Combine("/out", "report"), form.Determine_SavingPathFilename_OfPDF("/in/report.pdf", "/out"));
                // With no mode selected the method falls back to the bare output folder.
                mode.SelectedIndex = -1;
                Assert.Equal("/out", form.Determine_SavingPathFilename_OfPDF("/in/report.pdf", "/out"));
                form.Close();
            });
        }

        [Fact]
        public void Files_that_shrank_by_ten_percent_or_less_or_grew_are_queued_for_the_verify_pass()
        {
            string folder = Ui.NewFolder();
            string original = Path.Combine(folder, "original");
            File.WriteAllBytes(original, new byte[1000]);
            Dictionary<int, bool> queued = new Dictionary<int, bool>();
            // Against the 1000-byte original, 850 and 899 bytes are cuts of more than ten percent
            // and are not queued. 900 is exactly ten percent, 920 is eight percent and 1100 is
            // growth, so all three are queued.
            foreach (int size in new[] { 850, 899, 900, 920, 1100 })
            {
                string reduced = Path.Combine(folder, "reduced" + size);
                File.WriteAllBytes(reduced, new byte[size]);
                // A fresh verifier per size keeps one size's queue from counting in the next.
                Compress_Verfy verifier = new Compress_Verfy();
                verifier.Detect_Files_ForVerifyCompress(new List<string> { original }, new List<string> { reduced });
                queued[size] = verifier.VerifyCompress_PathFilename.Count == 1;
            }

            Assert.False(queued[850]);
            Assert.False(queued[899]);
            Assert.True(queued[900]);
            Assert.True(queued[920]);
            Assert.True(queued[1100]);
        }

        [Fact]
        public void Output_format_follows_the_format_controls_or_keeps_the_source_format()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.NewMainForm();
                // A document must be open before GetPdfFormat, because the kept-source case reads
                // the open document's format.
                Ui.Call(form, "OpenDocument", Ui.MakeEmptyPdf(Path.Combine(Ui.NewFolder(), "source")));
                ComboBox version = Ui.Get<ComboBox>(form, "pdfVersionComboBox");
                CheckBox xref = Ui.Get<CheckBox>(form, "compressedXrefCheckBox");
                CheckBox text = Ui.Get<CheckBox>(form, "textFormatCheckBox");

                // Version 1.6 with the compressed cross-reference box checked gives a binary file
                // with a compressed table.
                version.SelectedItem = "1.6";
                xref.Checked = true;
                PdfFormat format = (PdfFormat)Ui.Call(form, "GetPdfFormat");
                Assert.Equal("1.6", format.Version);
                Assert.True(format.CompressedCrossReferenceTable);
                Assert.True(format.BinaryFormat);

                // Under 1.4 the compressed table is off even though its box is still checked, and
                // the text-format box makes the file non-binary.
                version.SelectedItem = "1.4";
                text.Checked = true;
                format = (PdfFormat)Ui.Call(form, "GetPdfFormat");
                Assert.False(format.CompressedCrossReferenceTable);
                Assert.False(format.BinaryFormat);

                // With the format group disabled the controls are ignored and the source
                // document's 1.7 version is kept.
                Ui.Get<GroupBox>(form, "formatGroupBox").Enabled = false;
                format = (PdfFormat)Ui.Call(form, "GetPdfFormat");
                Assert.Equal("1.7", format.Version);
                form.Close();
            });
        }
    }
}
