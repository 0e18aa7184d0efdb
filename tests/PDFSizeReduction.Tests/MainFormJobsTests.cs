/*
 * Drives the main window of the PDF size reducer through its real controls, with one xUnit fact
 * per job: startup, the file list, folder import, destination choice, compression, cancel, the
 * verify pass, the report and the settings. Each fact runs its body inside Ui.Run and builds its
 * window with Ui.NewMainForm, except startup, which goes through Program.Main. Private controls
 * and fields are reached by name with Ui.Get. Modal windows go through Ui.WithModal: its first
 * lambda acts on the window that its second lambda opens, so the assertions after it see the state
 * left once that window has closed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PDFSizeReduction.Report;
using Vintasoft.Imaging.Pdf;
using Xunit;

namespace PDFSizeReduction.Tests
{
    /// <summary>One test for each job of the main window, through MainForm as Program.Main builds it.</summary>
    public class MainFormJobsTests
    {
        [Fact]
        public void Start_opens_the_main_window_with_its_settings_filled()
        {
            Ui.Run(() =>
            {
                string[] tabs = null;
                int versions = 0, modes = 0, colorCodecs = 0;
                // The test counts on Program.Main returning only after the form closes. A WinForms
                // timer therefore polls from inside that message loop every 200 ms until the main
                // form is visible.
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += delegate
                {
                    MainForm form = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
                    if (form != null && form.Visible)
                    {
                        // Stopping first keeps a later tick from reading the controls again after
                        // the form has begun closing.
                        timer.Stop();
                        // CheckedItems keeps list order, so the assertion below checks both the
                        // starting tab order and that all seven tabs start checked.
                        tabs = Ui.Get<CheckedListBox>(form, "tabCheckList").CheckedItems.Cast<string>().ToArray();
                        versions = Ui.Get<ComboBox>(form, "pdfVersionComboBox").Items.Count;
                        modes = Ui.Get<ComboBox>(form, "fileNameModeComboBox").Items.Count;
                        colorCodecs = Ui.Get<ComboBox>(form, "downsampleComboBox").Items.Count;
                        // Closing the form lets Program.Main return, so the assertions run on the
                        // values captured here.
                        form.Close();
                    }
                };
                timer.Start();
                Program.Main();

                Assert.Equal(new[] { "Optimization", "Invisible Text", "Metadata", "Files", "Document", "Images", "Flate" }, tabs);
                Assert.True(versions > 0);
                // The file-name mode box must hold exactly two entries. The other boxes only need
                // at least one.
                Assert.Equal(2, modes);
                Assert.True(colorCodecs > 0);
            });
        }

        [Fact]
        public void File_list_adds_dropped_files_and_moves_removes_and_clears_them()
        {
            Ui.Run(() =>
            {
                string folder = Ui.NewFolder();
                // The files have no extension. The list test only needs valid paths and no
                // destination folder.
                string a = Ui.MakeEmptyPdf(Path.Combine(folder, "a"));
                string b = Ui.MakeEmptyPdf(Path.Combine(folder, "b"));
                MainForm form = Ui.NewMainForm();
                ListBox list = Ui.Get<ListBox>(form, "filesListBox");

                // Files are listed in the order they are dropped.
                Ui.Drop(form, a, b);
                Assert.Equal(new[] { a, b }, list.Items.Cast<string>());

                list.SelectedIndex = 0;
                // Moving index 0 down swaps it with index 1. The selection follows the item to
                // index 1, and the backing path list changes along with the list box.
                Ui.Click(form, "moveDownButton");
                Assert.Equal(new[] { b, a }, form._SrcPDF_PathFilename);
                Assert.Equal(1, list.SelectedIndex);

                // The selected item is now a at index 1, so only b is left.
                Ui.Click(form, "removeFileButton");
                Assert.Equal(new[] { b }, form._SrcPDF_PathFilename);
                Assert.Equal(new[] { b }, list.Items.Cast<string>());

                // With nothing selected, Remove removes nothing.
                list.SelectedIndex = -1;
                Ui.Click(form, "removeFileButton");
                Assert.Equal(new[] { b }, form._SrcPDF_PathFilename);

                Ui.Click(form, "clearFilesButton");
                Assert.Empty(list.Items);
                form.Close();
            });
        }

        [Fact]
        public void Folder_commands_add_the_files_of_the_chosen_folders()
        {
            Ui.Run(() =>
            {
                // The nested sub folder with its own PDF shows that the single-folder command
                // takes only the top-level files of the chosen folder.
                string first = Ui.NewFolder();
                string second = Ui.NewFolder();
                string a = Ui.MakeEmptyPdf(Path.Combine(first, "a"));
                string b = Ui.MakeEmptyPdf(Path.Combine(second, "b"));
                Directory.CreateDirectory(Path.Combine(first, "sub"));
                Ui.MakeEmptyPdf(Path.Combine(first, "sub", "deeper"));
                MainForm form = Ui.NewMainForm();

                // Presetting SelectedPath means accepting the dialog picks the first folder.
                Ui.Get<FolderBrowserDialog>(form, "folderBrowserDialog").SelectedPath = first;
                Ui.WithModal(dialog => dialog.AcceptButton.PerformClick(), () => Ui.Click(form, "addDirectoryButton"));
                Assert.Equal(new[] { a }, form._SrcPDF_PathFilename);

                Ui.WithModal(dialog =>
                {
                    // The multi-folder dialog contains a FolderTree whose checked paths decide
                    // which folders are read.
                    Ui.Find<Etc_1.Folder_Browser.FolderTree>(dialog).CheckPaths(new[] { first, second });
                    dialog.AcceptButton.PerformClick();
                }, () => Ui.Click(form, "addFoldersButton"));
                // a is added again rather than merged, so duplicates are kept. OrderBy is stable
                // and puts every a first, so the check does not depend on the order in which the
                // two folders are read.
                Assert.Equal(new[] { a, a, b }, form._SrcPDF_PathFilename.OrderBy(f => f == a ? 0 : 1));

                // Clearing first means the folder-tree command's result is checked on its own.
                Ui.Click(form, "clearFilesButton");
                Ui.WithModal(dialog =>
                {
                    Ui.Find<Etc_1.Folder_Browser.FolderTree>(dialog).CheckPaths(new[] { second });
                    dialog.AcceptButton.PerformClick();
                }, () => Ui.Click(form, "folderTreeButton"));
                Assert.Equal(new[] { b }, Ui.Get<ListBox>(form, "filesListBox").Items.Cast<string>());
                form.Close();
            });
        }

        [Fact]
        public void Destination_is_the_folder_chosen_in_the_folder_dialog()
        {
            Ui.Run(() =>
            {
                string folder = Ui.NewFolder();
                MainForm form = Ui.NewMainForm();
                Ui.Get<FolderBrowserDialog>(form, "folderBrowserDialog").SelectedPath = folder;

                // Accepting the preset dialog must both store the folder in the destination field
                // and show it in the text box.
                Ui.WithModal(dialog => dialog.AcceptButton.PerformClick(), () => Ui.Click(form, "selectFolderButton"));

                Assert.Equal(folder, Ui.Get<string>(form, "_DestPDF_Path"));
                Assert.Equal(folder, Ui.Get<Control>(form, "folderTextEdit").Text);
                form.Close();
            });
        }

        [Fact]
        public void Compress_writes_smaller_pdfs_and_opens_the_report_with_every_file()
        {
            Ui.Run(() =>
            {
                string source = Ui.NewFolder();
                string output = Ui.NewFolder();
                string first = Ui.MakeImagePdf(Path.Combine(source, "first"), 300, 1);
                string second = Ui.MakeImagePdf(Path.Combine(source, "second"), 300, 2);
                // Builds a form with the output folder as destination and the two image PDFs as
                // sources.
                MainForm form = Ui.NewMainForm(output, first, second);

                Data_SizeReduction[] rows = null;
                // The report opens modally when the run ends. Its rows are read from each grid
                // row's bound item before it closes.
                Ui.WithModal(report =>
                {
                    DataGridView grid = Ui.Find<DataGridView>(report);
                    rows = grid.Rows.Cast<DataGridViewRow>().Select(r => (Data_SizeReduction)r.DataBoundItem).ToArray();
                    report.Close();
                }, () => Ui.Click(form, "startProcessButton"));

                // Each output keeps its source's file name and is written to the output folder.
                string firstOut = Path.Combine(output, "first");
                string secondOut = Path.Combine(output, "second");
                Assert.True(new FileInfo(firstOut).Length < new FileInfo(first).Length);
                Assert.True(new FileInfo(secondOut).Length < new FileInfo(second).Length);
                // With the default settings the compressor writes a version 1.4 header.
                Assert.Equal("%PDF-1.4", Ui.Header(firstOut));
                Assert.Equal(new[] { first, second }, rows.Select(r => r.OriginalFile));
                Assert.Equal(new[] { firstOut, secondOut }, rows.Select(r => r.ReducedFile));
                // Reduction is a percentage held as a string, and each file must shrink by more
                // than ten percent.
                Assert.All(rows, r => Assert.True(float.Parse(r.Reduction) > 10f));
                form.Close();
            });
        }

        [Fact]
        public void Cancel_during_a_file_leaves_it_failed_without_output_and_the_run_goes_on()
        {
            Ui.Run(() =>
            {
                string source = Ui.NewFolder();
                string output = Ui.NewFolder();
                string first = Ui.MakeImagePdf(Path.Combine(source, "first"), 200, 6);
                string second = Ui.MakeImagePdf(Path.Combine(source, "second"), 200, 7);
                // Both sources are image PDFs, so each would produce output if it were not
                // cancelled.
                MainForm form = Ui.NewMainForm(output, first, second);
                // The first file's first progress report, shown while the worker waits, clicks Cancel.
                bool clicked = false;
                Control log = Ui.Get<Control>(form, "logTextBox");
                int reductionLines = 0;
                // Each change to the log text runs this handler, on the UI thread, while
                // processing is in progress.
                log.TextChanged += delegate
                {
                    // A reduction is logged as lines appended after the progress text.
                    if (log.Text.EndsWith(Environment.NewLine))
                    {
                        // Only a change that ends in a newline counts as a reduction line.
                        // Progress text does not end that way.
                        reductionLines++;
                    }
                    // The first log change clicks Cancel once, while the first file is still being
                    // processed.
                    if (!clicked)
                    {
                        clicked = true;
                        Ui.Click(form, "cancelButton");
                    }
                };

                // The report still opens after a cancel and is closed at once.
                Ui.WithModal(report => report.Close(), () => Ui.Click(form, "startProcessButton"));

                Assert.True(clicked);
                // Only the second file's reduction is logged (its two lines).
                Assert.Equal(2, reductionLines);
                // The cancelled file has no output, while the second file is still processed.
                Assert.False(File.Exists(Path.Combine(output, "first")));
                Assert.True(File.Exists(Path.Combine(output, "second")));
                // After the run the source list holds only the second file.
                Assert.Equal(new[] { second }, form._SrcPDF_PathFilename);
                form.Close();
            });
        }

        [Fact]
        public void Verify_pass_recompresses_the_outputs_that_shrank_by_ten_percent_or_less()
        {
            Ui.Run(() =>
            {
                string source = Ui.NewFolder();
                string output = Ui.NewFolder();
                string image = Ui.MakeImagePdf(Path.Combine(source, "image"), 200, 3);
                string empty = Ui.MakeEmptyPdf(Path.Combine(source, "empty"));
                // An image page and an empty page give one output that shrinks clearly and one
                // that barely shrinks.
                MainForm form = Ui.NewMainForm(output, image, empty);

                Ui.WithModal(report => report.Close(), () => Ui.Click(form, "startProcessButton"));

                // The compressor writes version 1.4, as the version box says; the verify pass
                // rewrites the empty page's output from its source, which keeps the source's version.
                Assert.Equal("%PDF-1.4", Ui.Header(Path.Combine(output, "image")));
                Assert.Equal(Ui.Header(empty), Ui.Header(Path.Combine(output, "empty")));
                Assert.NotEqual("%PDF-1.4", Ui.Header(empty));
                // Only the empty file's output lands in the verifier's list, which by the test
                // name holds the outputs that shrank by ten percent or less.
                Assert.Equal(new[] { empty }, Ui.Get<Compress.Compress_Verfy>(form, "verifier").VerifyCompress_PathFilename);
                form.Close();
            });
        }

        [Fact]
        public void Report_lists_each_file_with_its_reduction()
        {
            Ui.Run(() =>
            {
                string folder = Ui.NewFolder();
                string original = Path.Combine(folder, "original");
                string reduced = Path.Combine(folder, "reduced");
                // Only the sizes matter here. The reduction is (1000 − 250) / 1000 × 100 = 75
                // percent.
                File.WriteAllBytes(original, new byte[1000]);
                File.WriteAllBytes(reduced, new byte[250]);
                // The report takes parallel lists of original and reduced paths, matched by index.
                using (frmReport_SizeReduction report = new frmReport_SizeReduction(new[] { original }.ToList(), new[] { reduced }.ToList()))
                {
                    Data_SizeReduction row = null;
                    Ui.WithModal(shown =>
                    {
                        DataGridView grid = Ui.Find<DataGridView>(shown);
                        row = (Data_SizeReduction)grid.Rows[0].DataBoundItem;
                        // The grid must show five columns, one per field of the row.
                        Assert.Equal(5, grid.Columns.Count);
                        shown.Close();
                    }, () => report.ShowDialog());

                    Assert.Equal(original, row.OriginalFile);
                    Assert.Equal(reduced, row.ReducedFile);
                    // Sizes are given as plain byte counts in string form.
                    Assert.Equal("1000", row.OriginalSize);
                    Assert.Equal("250", row.ReducedSize);
                    Assert.Equal("75", row.Reduction);
                }
            });
        }

        [Fact]
        public void Settings_follow_the_tabs_the_resolutions_the_version_and_the_encoder_dialog()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.NewMainForm();
                CheckedListBox tabs = Ui.Get<CheckedListBox>(form, "tabCheckList");

                // Unchecking a tab disables its settings panel, and checking it again enables the
                // panel.
                tabs.SetItemChecked(tabs.Items.IndexOf("Document"), false);
                Assert.False(Ui.Get<Panel>(form, "documentPanel").Enabled);
                tabs.SetItemChecked(tabs.Items.IndexOf("Document"), true);
                Assert.True(Ui.Get<Panel>(form, "documentPanel").Enabled);

                // Setting the resolution to 200 must move the height box to 250.
                Ui.Get<NumericUpDown>(form, "downsampleResolutionUpDown").Value = 200;
                Assert.Equal(250, Ui.Get<NumericUpDown>(form, "downsampleHeightUpDown").Value);

                ComboBox version = Ui.Get<ComboBox>(form, "pdfVersionComboBox");
                // The compressed cross-reference option is enabled for version 1.5 and disabled
                // for 1.4.
                version.SelectedItem = "1.5";
                Assert.True(Ui.Get<CheckBox>(form, "compressedXrefCheckBox").Enabled);
                version.SelectedItem = "1.4";
                Assert.False(Ui.Get<CheckBox>(form, "compressedXrefCheckBox").Enabled);

                Ui.WithModal(dialog =>
                {
                    // Single throws unless the encoder dialog holds exactly one NumericUpDown. The
                    // value 33 becomes the JPEG quality of the color compression settings.
                    dialog.Controls.OfType<NumericUpDown>().Single().Value = 33;
                    dialog.AcceptButton.PerformClick();
                }, () => Ui.Click(form, "downsampleSelectedButton"));
                Assert.Equal(33, Ui.Get<PdfCompressionSettings>(form, "colorCompressionSettings").JpegSettings.Quality);
                form.Close();
            });
        }
    }
}
