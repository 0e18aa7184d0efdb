/*
 * Reduces the size of a batch of PDF files with PdfDocumentCompressorCommand and writes each
 * result into one output folder. Paths enter _SrcPDF_PathFilename through file and folder dialogs,
 * a folder-tree form and drag and drop. The list box is rebuilt from that list after every change,
 * so their indices match. compressButton_Click walks the list and, for each file, closes the
 * previous document, opens the next, builds a command from the settings controls, runs it on the
 * background worker through RunCompression and writes the in-memory result with SaveDocument. The
 * fields sourceDocument, compressedStream, tempStream and compressedLength carry one file's state
 * across these steps and the worker's completion handler, so the steps must run in that order.
 * When at least one file succeeded, failed files are dropped from the list before the verify pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using PDFSizeReduction.Data;

using Vintasoft.Imaging;
using Vintasoft.Imaging.Pdf;
using Vintasoft.Imaging.Utils;

using Vintasoft.Imaging.Pdf.Processing;
using Vintasoft.Imaging.Processing;

using PDFSizeReduction.Etc_1.Folder_Browser;
using DemosCommonCode.Imaging.Codecs.Dialogs;

using PDFSizeReduction.Report;

namespace PDFSizeReduction
{
    /// <summary>
    /// The main form of the <see cref="Vintasoft.Imaging.Pdf.Processing.PdfDocumentCompressorCommand"/>.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Fields

        /// <summary>The source files, mirrored by filesListBox.</summary>
        public List<string> _SrcPDF_PathFilename;
        /// <summary>The outputs of the files that were compressed in the last run.</summary>
        private List<string> _DestPDF_PathFilename;
        /// <summary>Indices in _SrcPDF_PathFilename of the files that failed in the last run.</summary>
        private List<int> _OpenErrorOriPDF_Index;
        /// <summary>The output folder.</summary>
        internal string _DestPDF_Path;

        /// <summary>
        /// Receives the source and output lists after a run that had at least one success, then
        /// performs the verify pass.
        /// </summary>
        private Compress.Compress_Verfy verifier;
        /// <summary>
        /// Multi-select folder dialog used by addFoldersButton_Click; it is disposed when the form
        /// closes.
        /// </summary>
        private FolderMultiSelectDialog folderBrowser;
        /// <summary>
        /// Encoder settings for color images. The same instance is handed to every command built in
        /// a run, so edits made in ShowEncoderSettings apply to all later files.
        /// </summary>
        private PdfCompressionSettings colorCompressionSettings;
        /// <summary>
        /// Encoder settings for grayscale images, shared across files in the same way as the color
        /// settings.
        /// </summary>
        private PdfCompressionSettings grayscaleCompressionSettings;
        /// <summary>
        /// Encoder settings for bitonal images, shared across files; left at the library defaults.
        /// </summary>
        private PdfCompressionSettings bitonalCompressionSettings;

        /// <summary>
        /// The document being compressed. It is opened by OpenDocument, disposed by CloseDocument,
        /// and read by GetPdfFormat and the worker.
        /// </summary>
        private PdfDocument sourceDocument;
        /// <summary>
        /// Size on disk of the current source file, used as the base of the reduction percentage.
        /// </summary>
        private long sourceStreamLength;
        /// <summary>
        /// Command for the current file, built by CreateCompressorCommand before RunCompression
        /// starts the worker that executes it.
        /// </summary>
        private PdfDocumentCompressorCommand compressorCommand;
        /// <summary>
        /// In-memory output of the current file; SaveDocument copies it to disk.
        /// </summary>
        private Stream compressedStream;
        /// <summary>
        /// Earlier value of compressedStream, which CreateCompressorCommand moves here. It is
        /// disposed in the worker's completion handler.
        /// </summary>
        private Stream tempStream;
        /// <summary>
        /// Base length for the percentage; it is set before each run and reset to 0 after a run
        /// without error.
        /// </summary>
        private long compressedLength;

        #endregion

        public MainForm()
        {
            // Designer controls must exist before the lists and combo boxes below are filled.
            InitializeComponent();

            _SrcPDF_PathFilename = new List<string>();
            _DestPDF_PathFilename = new List<string>();
            _OpenErrorOriPDF_Index = new List<int>();
            verifier = new Compress.Compress_Verfy();
            folderBrowser = new FolderMultiSelectDialog();
            colorCompressionSettings = new PdfCompressionSettings();
            // A JPEG quality of 50 for color and 75 for grayscale are the starting values; the
            // encoder settings dialogs can change them.
            colorCompressionSettings.JpegSettings.Quality = 50;
            grayscaleCompressionSettings = new PdfCompressionSettings();
            grayscaleCompressionSettings.JpegSettings.Quality = 75;
            bitonalCompressionSettings = new PdfCompressionSettings();

            Program_Setting_IO settingIO = new Program_Setting_IO();
            settingIO.Process_FolderFile();

            InitializeFolderBrowser();
            EnableSourceListDragDrop();
            EnableFormDragDrop();
            sourceFileDialog.Multiselect = true;

            // Each tab gets a checked entry with the same text, and tabCheckList_ItemCheck uses
            // that text to find the tab again.
            foreach (TabPage tabPage in settingsTabControl.TabPages)
            {
                tabCheckList.Items.Add(tabPage.Text, true);
            }
            // Color and grayscale images share the three choices below. Bitonal images get only
            // Jbig2 or Zip.
            foreach (PdfCompression compression in new[] { PdfCompression.Jpeg, PdfCompression.Jpeg2000, PdfCompression.Zip })
            {
                downsampleComboBox.Items.Add(compression);
                recompressComboBox.Items.Add(compression);
            }
            indexedComboBox.Items.Add(PdfCompression.Jbig2);
            indexedComboBox.Items.Add(PdfCompression.Zip);
            // Index 0 is selected in every combo box, so the casts of SelectedItem in the settings
            // button handlers never see null.
            downsampleComboBox.SelectedIndex = 0;
            recompressComboBox.SelectedIndex = 0;
            indexedComboBox.SelectedIndex = 0;
            pdfVersionComboBox.Items.AddRange(new object[] { "1.0", "1.1", "1.2", "1.3", "1.4", "1.5", "1.6", "1.7" });
            // The selected version drives which format checkboxes UpdateFormatControls enables.
            pdfVersionComboBox.SelectedItem = "1.4";
            fileNameModeComboBox.Items.Add("Keep the file name");
            fileNameModeComboBox.Items.Add("Add '_PdfSizeReduction' to the file name");
            fileNameModeComboBox.SelectedIndex = 0;
            // Sets the enabled state of buttons and resolution boxes from the initial checkbox
            // values.
            UpdateUI();
        }

        #region Methods

        /// <summary>
        /// ItemCheck fires before the check state changes, so e.NewValue is used instead of the
        /// item's current state. Every control on a matching tab is enabled or disabled. When
        /// IsOptionChecked is given a panel among those controls, it then returns false, so the
        /// command leaves those options off.
        /// </summary>
        private void tabCheckList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            foreach (TabPage tabPage in settingsTabControl.TabPages)
            {
                if ((string)tabCheckList.Items[e.Index] == tabPage.Text)
                {
                    foreach (Control control in tabPage.Controls)
                    {
                        control.Enabled = e.NewValue == CheckState.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// Clicking an entry switches the settings view to the tab that has the same text. With no
        /// selection, nothing changes.
        /// </summary>
        private void tabCheckList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabCheckList.SelectedItem != null)
            {
                foreach (TabPage tabPage in settingsTabControl.TabPages)
                {
                    if ((string)tabCheckList.SelectedItem == tabPage.Text)
                    {
                        settingsTabControl.SelectedTab = tabPage;
                    }
                }
            }
        }

        /// <summary>
        /// The combo box selection is used even when its enabling checkbox is off. UpdateUI keeps
        /// the button disabled in that case.
        /// </summary>
        private void colorCompressionSettingsButton_Click(object sender, EventArgs e)
        {
            ShowEncoderSettings(colorCompressionSettings, (PdfCompression)downsampleComboBox.SelectedItem);
        }

        private void grayscaleCompressionSettingsButton_Click(object sender, EventArgs e)
        {
            ShowEncoderSettings(grayscaleCompressionSettings, (PdfCompression)recompressComboBox.SelectedItem);
        }

        private void bitonalCompressionSettingsButton_Click(object sender, EventArgs e)
        {
            ShowEncoderSettings(bitonalCompressionSettings, (PdfCompression)indexedComboBox.SelectedItem);
        }

        /// <summary>
        /// Returns true when the compression shares a bit with Jpeg, Jpeg2000 or Jbig2, which are
        /// the kinds with their own settings dialog. For example, None gives false and the button
        /// stays off.
        /// </summary>
        private bool HasEncoderSettings(PdfCompression compression)
        {
            return ((compression & PdfCompression.Jpeg) != 0) ||
                ((compression & PdfCompression.Jpeg2000) != 0) ||
                 ((compression & PdfCompression.Jbig2) != 0);
        }

        /// <summary>
        /// One dialog opens for each of the three bits set in compression, in the order Jpeg,
        /// Jpeg2000, Jbig2. Each dialog is handed the matching part of settings. When no bit
        /// matches, no dialog opens.
        /// </summary>
        private void ShowEncoderSettings(PdfCompressionSettings settings, PdfCompression compression)
        {
            if ((compression & PdfCompression.Jpeg) != 0)
            {
                using (JpegEncoderSettingsForm form = new JpegEncoderSettingsForm())
                {
                    form.EncoderSettings = settings.JpegSettings;
                    form.ShowDialog();
                }
            }
            if ((compression & PdfCompression.Jpeg2000) != 0)
            {
                using (Jpeg2000EncoderSettingsForm form = new Jpeg2000EncoderSettingsForm())
                {
                    form.EncoderSettings = settings.Jpeg2000Settings;
                    form.ShowDialog();
                }
            }
            if ((compression & PdfCompression.Jbig2) != 0)
            {
                using (Jbig2EncoderSettingsForm form = new Jbig2EncoderSettingsForm())
                {
                    form.EncoderSettings = settings.Jbig2Settings;
                    form.ShowDialog();
                }
            }
        }

        private void downsampleResolutionUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Sets the second box to 1.25 times the first. Math.Round rounds halves to even, so
            // 150 gives 187.5 and then 188, and 2 gives 2.5 and then 2. Setting a NumericUpDown
            // value outside its range throws.
            downsampleHeightUpDown.Value = (int)Math.Round((int)downsampleResolutionUpDown.Value * 1.25);
        }

        private void recompressResolutionUpDown_ValueChanged(object sender, EventArgs e)
        {
            recompressHeightUpDown.Value = (int)Math.Round((int)recompressResolutionUpDown.Value * 1.25);
        }

        private void indexedResolutionUpDown_ValueChanged(object sender, EventArgs e)
        {
            indexedHeightUpDown.Value = (int)Math.Round((int)indexedResolutionUpDown.Value * 1.25);
        }

        private void pdfVersionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Builds a format from the version text only to decide which format checkboxes to
            // enable.
            UpdateFormatControls(new PdfFormat((string)pdfVersionComboBox.SelectedItem));
        }

        private void destinationPathEdit_Click(object sender, EventArgs e)
        {
            // The chosen folder is stored both in _DestPDF_Path, which names the outputs, and in
            // folderTextEdit, which compressButton_Click checks for emptiness.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                _DestPDF_Path = folderBrowserDialog.SelectedPath;
                folderTextEdit.Text = _DestPDF_Path;
            }
        }

        private void addFilesButton_Click(object sender, EventArgs e)
        {
            // Every chosen file is appended without checking its extension or whether it is
            // already listed.
            if (sourceFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            for (int i = 0; i < sourceFileDialog.FileNames.Length; i++)
            {
                _SrcPDF_PathFilename.Add(sourceFileDialog.FileNames[i]);
            }
            Output_SrcPDF_PathFilename_ToListbox();
        }

        private void addFolderButton_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // Directory.GetFiles without a search option lists only the top level of the
                // folder, so subfolders are not searched.
                string[] fi = Directory.GetFiles(folderBrowserDialog.SelectedPath);
                for (int i = 0; i < fi.Length; i++)
                {
                    // Only files that pass Is_TransformableFile are added; duplicates are not
                    // checked.
                    if (Is_TransformableFile(fi[i]))
                    {
                        _SrcPDF_PathFilename.Add(fi[i]);
                    }
                }
                Output_SrcPDF_PathFilename_ToListbox();
            }
        }

        private void addFoldersButton_Click(object sender, EventArgs e)
        {
            if (folderBrowser.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // Each selected folder is scanned at its top level only, and the list box is rebuilt
            // after each folder.
            for (int i = 0; i < folderBrowser.SelectedPaths.Length; i++)
            {
                string[] fi = Directory.GetFiles(folderBrowser.SelectedPaths[i]);
                for (int j = 0; j < fi.Length; j++)
                {
                    if (Is_TransformableFile(fi[j]))
                    {
                        _SrcPDF_PathFilename.Add(fi[j]);
                    }
                }
                Output_SrcPDF_PathFilename_ToListbox();
            }
        }

        private void folderTreeButton_Click(object sender, EventArgs e)
        {
            // The form receives this instance and can read or change the public source list; the
            // list box is not refreshed here after it closes.
            using (frmFolder_Browser_Checked form = new frmFolder_Browser_Checked(this))
            {
                form.ShowDialog();
            }
        }

        private void removeFileButton_Click(object sender, EventArgs e)
        {
            // With an empty list or no selection there is nothing to remove.
            if (filesListBox.Items.Count <= 0 || filesListBox.SelectedIndex < 0)
            {
                return;
            }
            // The index is taken before the list box is rebuilt, because rebuilding clears the
            // selection.
            int selectedIndex = filesListBox.SelectedIndex;

            //Remove the pdf file selected in the file list.
            _SrcPDF_PathFilename.RemoveAt(selectedIndex);
            Output_SrcPDF_PathFilename_ToListbox();

            //Auto Select
            if (selectedIndex >= filesListBox.Items.Count)
            {
                // Example: with three files, removing index 2 leaves two, so index 1 is selected.
                // Removing the only file sets -1, which clears the selection.
                filesListBox.SelectedIndex = filesListBox.Items.Count - 1;
            }
            else
            {
                filesListBox.SelectedIndex = selectedIndex;
            }
        }

        private void clearFilesButton_Click(object sender, EventArgs e)
        {
            _SrcPDF_PathFilename.Clear();
            Output_SrcPDF_PathFilename_ToListbox();
        }

        private void compressButton_Click(object sender, EventArgs e)
        {
            // An empty output folder or an empty list stops the run before any state is cleared.
            if (folderTextEdit.Text == "")
            {
                System.Windows.Forms.MessageBox.Show(StringTable.Lookup.hsXfo2dyj5(7916), StringTable.Lookup.hsXfo2dyj5(8016), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                addFilesButton.Select();
                return;
            }
            if (filesListBox.Items.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.Lookup.hsXfo2dyj5(8024), StringTable.Lookup.hsXfo2dyj5(8016), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                addDirectoryButton.Select();
                return;
            }
            // The name is kept outside the try so the message after a failure can still show it.
            string saved_pdf_pathfilename = "";
            bool succeeded = false;

            // The results of the previous run are cleared, because the failure indices refer to
            // positions in the current list.
            messagesListBox.Items.Clear();
            _DestPDF_PathFilename.Clear();
            _OpenErrorOriPDF_Index.Clear();

            // Settings are locked for the run. Each iteration briefly re-enables them while the
            // command is built.
            tabCheckList.Enabled = false;
            settingsTabControl.Enabled = false;
            progressBarControl1.EditValue = 0;

            progressBarControl1.Properties.Step = 1;
            progressBarControl1.Properties.PercentView = true;
            // One step per source file, so the bar reaches its maximum after the last file,
            // whether it succeeded or not.
            progressBarControl1.Properties.Maximum = _SrcPDF_PathFilename.Count;
            progressBarControl1.Properties.Minimum = 0;            

            lblProgress_Message.Enabled = true;            

            //Doing Transformation.
            for (int i = 0; i < _SrcPDF_PathFilename.Count; i++)
            {
                try
                {
                    //Storage path
                    saved_pdf_pathfilename = Determine_SavingPathFilename_OfPDF(_SrcPDF_PathFilename[i], _DestPDF_Path);

                    // The previous document and output stream must be released before the next
                    // file is opened, because both fields are reused.
                    CloseDocument();
                    OpenDocument(_SrcPDF_PathFilename[i]);

                    //Before starting to record the action, obtain the length of the original stream as the length of the original file.
                    if (compressedStream != null)
                    {
                        // for reduce size,
                        // compressedStream (original stream)---> tempStream (previous stream) ---> PdfDocumentCompressorCommand.DocumentPackOutputStream (new stream)                  
                        compressedLength = compressedStream.Length;
                    }
                    else
                    {
                        // for reduce size, sourceStreamLength ---> PdfDocumentCompressorCommand.DocumentPackOutputStream
                        compressedLength = sourceStreamLength;
                    }

                    // This must follow the compressedLength capture above, because
                    // CreateCompressorCommand replaces compressedStream with a new empty stream.
                    // The lock is lifted while the options are read: IsOptionChecked reads
                    // Enabled, which a disabled settingsTabControl turns off for every option.
                    settingsTabControl.Enabled = true;
                    // Each file gets a new command, so settings are read again per file and
                    // GetPdfFormat can use this file's own format.
                    compressorCommand = CreateCompressorCommand();
                    settingsTabControl.Enabled = false;

                    // Blocks until the worker's completion handler has run, so compressedStream
                    // holds the finished output when SaveDocument reads it.
                    RunCompression();

                    //Storage from File.
                    SaveDocument(saved_pdf_pathfilename);
                    // The output path is recorded only after a successful save, so
                    // _DestPDF_PathFilename lists outputs in the order of the surviving sources.
                    _DestPDF_PathFilename.Add(saved_pdf_pathfilename);
                    succeeded = true;
                }
                catch
                {
                    // Any exception from naming, opening, building, running or saving marks this
                    // position as failed, and the loop continues with the next file.
                    _OpenErrorOriPDF_Index.Add(i);
                    succeeded = false;
                }

                // Update repaints the bar at once, because the loop holds the UI thread between
                // its calls to Application.DoEvents.
                progressBarControl1.PerformStep();
                progressBarControl1.Update();

                if (succeeded)
                {
                    messagesListBox.Items.Add(StringTable.Lookup.hsXfo2dyj5(8100) + saved_pdf_pathfilename);
                }
                else if (!succeeded)
                {
                    messagesListBox.Items.Add(StringTable.Lookup.hsXfo2dyj5(8128) + saved_pdf_pathfilename);
                }
            }

            //Open the output folder if requested.
            if (openOutputFolderCheckBox.CheckState == CheckState.Checked)
            {
                try
                {
                    // Process.Start on a folder path opens it in the shell. Any exception shows a
                    // message instead of leaving the handler.
                    System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(_DestPDF_Path + StringTable.Lookup.hsXfo2dyj5(8156)));
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(StringTable.Lookup.hsXfo2dyj5(8162));
                }
            }

            //Complete the task.
            mainProcessButton.Enabled = true;
            openOutputFolderButton.Enabled = true;

            tabCheckList.Enabled = true;
            settingsTabControl.Enabled = true;

            lblProgress_Message.Enabled = false;

            // When no file succeeded, failed sources stay in the list and neither the verify pass
            // nor the report runs. Failed sources are removed first, so that the verify pass pairs
            // each source with its own output.
            if (_DestPDF_PathFilename.Count > 0)
            {
                // The list box is rebuilt after the failed paths are removed, so it shows only
                // files that have outputs.
                RemoveFailedSourceFiles();
                Output_SrcPDF_PathFilename_ToListbox();

                //Verify compress level.
                verifier.Detect_Files_ForVerifyCompress(_SrcPDF_PathFilename, _DestPDF_PathFilename);
                verifier.Do_VerifyCompress(this);

                // Clicks mainProcessButton from code once the verify pass has finished.
                this.mainProcessButton.PerformClick();
            }
        }

        private void reportButton_Click(object sender, EventArgs e)
        {
            // The report gets the source and output lists as they stand after the last run.
            using (frmReport_SizeReduction frm = new frmReport_SizeReduction(_SrcPDF_PathFilename, _DestPDF_PathFilename))
            {
                frm.ShowDialog();
            }
        }

        private void openOutputFolderButton_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(_DestPDF_Path + StringTable.Lookup.hsXfo2dyj5(8156)));
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both null checks let the form close even when construction stopped before these
            // objects existed.
            if (folderBrowser != null)
            {
                folderBrowser.Dispose();
            }
            if (browserView != null)
            {
                browserView.Dispose();
            }
        }

        private void EmptyHandler(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every navigation is cancelled inside the browser. Only absolute http or https addresses
        /// are handed to the system through Process.Start, and all other schemes are dropped.
        /// </summary>
        private void OnBrowserBeforeNavigate(string url, int flags, string targetFrameName, ref object postData, string headers, ref bool cancel)
        {
            cancel = true;
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) &&
                (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(uri.AbsoluteUri);
            }
        }

        /// <summary>
        /// Runs on the worker thread and executes the command built for the current file against
        /// sourceDocument. The processing state reports progress through a handler that receives
        /// the log box, the progress bar and the worker, and the using block disposes that state
        /// once Execute returns.
        /// </summary>
        private void CompressionWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // An exception from Execute reaches RunWorkerCompleted as e.Error, so no reduction is
            // logged for a file that failed.
            using (ProcessingState pos = new ProcessingState(
                new ActionProgressController(new ActionProgressHandler(logTextBox, progressBar, backgroundWorker))))
            {
                compressorCommand.Execute(sourceDocument, pos);
            }
        }

        private void CompressionWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled run writes no log and leaves compressedLength and the buttons as they
            // are; tempStream is still released below.
            if (e.Cancelled) //Exit the task if the task was canceled.
            {
                return;
            }
            if (e.Error == null)
            {
                if (compressedStream != null)
                {
                    AddLogMessage("");
                    //The Original, The Reduced and About percentage.
                    double percentage = (double)(compressedLength - compressedStream.Length) * 100 / compressedLength;
                    AddLogMessage(string.Format(StringTable.Lookup.hsXfo2dyj5(8246), percentage));
                }

                //The progress bar changes to an identical state.
                progressBar.Value = 0;
                // The base is cleared, so the next file's length is set again before its run.
                compressedLength = 0;

                ResetButtons();
            }
            // Runs whether or not the worker failed, so the stream moved aside in
            // CreateCompressorCommand is always released here.
            if (tempStream != null)
            {
                tempStream.Dispose();
                tempStream = null;
            }
            UpdateUI();
        }

        private bool DataFolderExists()
        {
            // Checks the folder path held in the program settings.
            return Directory.Exists(Program_Settings.Basic_DataFolder_Path);
        }

        private void EnableSourceListDragDrop()
        {
            // The same handlers are attached to the list box and to the form, so files can be
            // dropped on either.
            this.filesListBox.AllowDrop = true;
            this.filesListBox.DragEnter += new DragEventHandler(this.OnSourceDragEnter);
            this.filesListBox.DragDrop += new DragEventHandler(this.OnSourceDragDrop);
        }

        private void EnableFormDragDrop()
        {
            this.AllowDrop = true;
            this.DragEnter += new DragEventHandler(this.OnSourceDragEnter);
            this.DragDrop += new DragEventHandler(this.OnSourceDragDrop);
        }

        private void InitializeFolderBrowser()
        {
            folderBrowser.Title = StringTable.Lookup.hsXfo2dyj5(8292);
            folderBrowser.Multiselect = true;
        }

        /// <summary>
        /// Rebuilds the list box from the list in the same order, so a list box index always equals
        /// the matching index in _SrcPDF_PathFilename.
        /// </summary>
        public void Output_SrcPDF_PathFilename_ToListbox()
        {
            filesListBox.Items.Clear();
            for (int i = 0; i < _SrcPDF_PathFilename.Count; i++)
            {
                filesListBox.Items.Add(_SrcPDF_PathFilename[i]);
            }
        }

        private bool IsPdfFile(string path)
        {
            // The extension must equal the looked-up string exactly, case included, unlike
            // Is_TransformableFile.
            if (System.IO.Path.GetExtension(path) == StringTable.Lookup.hsXfo2dyj5(8316))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the file's extension equals the looked-up string, ignoring case.
        /// A path without an extension gives an empty string and fails the test.
        /// </summary>
        public bool Is_TransformableFile(string checking_path_filename)
        {
            //Check if the file is a PDF.
            bool return_Is_TransformableFile = false;
            string fileExtension = System.IO.Path.GetExtension(checking_path_filename);
            // Extensions that differ only in case match.
            if (string.Equals(fileExtension, StringTable.Lookup.hsXfo2dyj5(8316), StringComparison.OrdinalIgnoreCase))
            {
                return_Is_TransformableFile = true;
            }
            return return_Is_TransformableFile;
        }

        public string Determine_SavingPathFilename_OfPDF(string src_pdf_pathfilename, string dest_path)
        {
            string file_name_of_saved_pdf = "";

            string file_name_without_extension = System.IO.Path.GetFileNameWithoutExtension(src_pdf_pathfilename);

            // Index 0 and index 1 each append their own looked-up string to the bare file name.
            // Any other index leaves the name empty, and Path.Combine then returns dest_path
            // alone.
            if (fileNameModeComboBox.SelectedIndex == 0)
            {
                file_name_of_saved_pdf = file_name_without_extension + StringTable.Lookup.hsXfo2dyj5(8316);
            }
            if (fileNameModeComboBox.SelectedIndex == 1)
            {
                file_name_of_saved_pdf = file_name_without_extension + StringTable.Lookup.hsXfo2dyj5(8328);
            }

            // Outputs all go into dest_path. Two sources that have the same file name in different
            // folders map to the same output, and FileMode.Create in SaveDocument replaces the
            // earlier one.
            return System.IO.Path.Combine(dest_path, file_name_of_saved_pdf);
        }

        /// <summary>
        /// Delete items that cause exceptions previously.
        /// </summary>
        private void RemoveFailedSourceFiles()
        {
            // The failed paths are collected first, then removed. Removing by index inside one
            // loop would shift the positions that later indices point to.
            List<string> pdfs_pathfilename_failed_open = new List<string>();

            for (int i = 0; i < _OpenErrorOriPDF_Index.Count; i++)
            {
                pdfs_pathfilename_failed_open.Add(_SrcPDF_PathFilename[_OpenErrorOriPDF_Index[i]]);
            }

            for (int i=0; i < pdfs_pathfilename_failed_open.Count; i++)
            {
                // List.Remove deletes the first entry equal to the path, so when a path is listed
                // twice, the first copy goes.
                _SrcPDF_PathFilename.Remove(pdfs_pathfilename_failed_open[i]);
            }
        }

        private bool IsOptionChecked(Panel panel, CheckBox checkBox)
        {
            // An option counts only when its panel and its checkbox are both enabled and the box
            // is checked. A disabled tab or panel turns it off whatever its checked state.
            return panel.Enabled && checkBox.Enabled && checkBox.Checked;
        }

        private Resolution GetResolution(NumericUpDown upDown)
        {
            // The decimal value is truncated to an int and used for both axes, so 150.7 becomes
            // 150 × 150.
            return new Resolution((int)upDown.Value, (int)upDown.Value);
        }

        /// <summary>
        /// An unchecked box gives None whatever the combo box shows. UpdateUI uses this to decide
        /// whether a settings button is enabled.
        /// </summary>
        private PdfCompression GetCompression(CheckBox checkBox, ComboBox comboBox)
        {
            if (checkBox.Checked)
            {
                return (PdfCompression)comboBox.SelectedItem;
            }
            else
            {
                return PdfCompression.None;
            }
        }

        /// <summary>
        /// Builds a new command from the current controls. It needs sourceDocument to be open,
        /// because GetPdfFormat reads its format, and it must be called after compressedLength has
        /// been set, because it replaces compressedStream.
        /// </summary>
        private PdfDocumentCompressorCommand CreateCompressorCommand()
        {
            PdfDocumentCompressorCommand command = new PdfDocumentCompressorCommand();

            command.SubsetFonts = IsOptionChecked(documentPanel, subsetFontsCheckBox);
            command.RemoveEmbeddedThumbnails = IsOptionChecked(documentPanel, removeThumbnailsCheckBox);
            command.RemoveEmbeddedFiles = IsOptionChecked(documentPanel, removeEmbeddedFilesCheckBox);
            command.RemoveMetadata = IsOptionChecked(documentPanel, removeMetadataCheckBox);
            command.RemoveDocumentInformation = IsOptionChecked(documentPanel, removeDocumentInformationCheckBox);
            command.RemoveBookmarks = IsOptionChecked(documentPanel, removeBookmarksCheckBox);
            command.RemoveInvalidBookmarks = IsOptionChecked(documentPanel, removeInvalidBookmarksCheckBox);
            command.RemoveAnnotations = IsOptionChecked(documentPanel, removeAnnotationsCheckBox);
            command.RemoveInvalidLinks = IsOptionChecked(documentPanel, removeInvalidLinksCheckBox);
            command.RemoveUnusedPages = IsOptionChecked(documentPanel, removeUnusedPagesCheckBox);
            command.RemoveUnusedNames = IsOptionChecked(documentPanel, removeUnusedNamesCheckBox);
            command.RemoveUnusedNamedResources = IsOptionChecked(documentPanel, removeUnusedNamedResourcesCheckBox);
            command.RemoveDuplicateResources = IsOptionChecked(documentPanel, removeDuplicateResourcesCheckBox);
            command.CleanupContentStreams = IsOptionChecked(documentPanel, cleanupContentStreamsCheckBox);
            command.RemoveInteractiveForm = IsOptionChecked(documentPanel, removeInteractiveFormCheckBox);
            command.RemoveStructureTree = IsOptionChecked(documentPanel, removeStructureTreeCheckBox);

            command.DetectBlackWhiteImageResources = IsOptionChecked(imagesPanel, detectBlackWhiteCheckBox);
            command.DetectGrayscaleImageResources = IsOptionChecked(imagesPanel, detectGrayscaleCheckBox);
            command.DetectBitonalImageResources = IsOptionChecked(imagesPanel, detectBitonalCheckBox);
            command.DetectIndexed8ImageResources = IsOptionChecked(imagesPanel, detectIndexed8CheckBox);
            // The upper limit for color depth detection is read from the box as a float.
            command.ColorDepthDetectionMaxInaccuracy = (float)maxInaccuracyUpDown.Value;

            //Color images.
            if (IsOptionChecked(imagesPanel, downsampleEnabledCheckBox))
            {
                command.ColorImagesCompression = (PdfCompression)downsampleComboBox.SelectedItem;
            }
            else
            {
                command.ColorImagesCompression = PdfCompression.None;
            }
            command.ColorImagesCompressionSettings = colorCompressionSettings;
            if (IsOptionChecked(imagesPanel, downsampleCheckBox))
            {
                command.ColorImagesCompressionResolution = GetResolution(downsampleResolutionUpDown);
                command.ColorImagesCompressionMinResolution = GetResolution(downsampleHeightUpDown);
            }
            else
            {
                command.ColorImagesCompressionResolution = Resolution.Empty;
                command.ColorImagesCompressionMinResolution = Resolution.Empty;
            }

            //Indexed images.
            if (IsOptionChecked(imagesPanel, downsampleCheckBox) || IsOptionChecked(imagesPanel, downsampleEnabledCheckBox))
            {
                // Indexed images are compressed whenever either color option is on. The method
                // depends on the output version: a minor version of 2 or more, such as 1.4, gives
                // Zip, and 1.0 or 1.1 gives Lzw.
                if (GetPdfFormat().MinorVersionNumber >= 2)
                {
                    command.IndexedImagesCompression = PdfCompression.Zip;
                }
                else
                {
                    command.IndexedImagesCompression = PdfCompression.Lzw;
                }
            }
            else
            {
                command.IndexedImagesCompression = PdfCompression.None;
            }

            //Grayscale images.
            if (IsOptionChecked(imagesPanel, recompressEnabledCheckBox))
            {
                command.GrayscaleImagesCompression = (PdfCompression)recompressComboBox.SelectedItem;
            }
            else
            {
                command.GrayscaleImagesCompression = PdfCompression.None;
            }
            command.GrayscaleImagesCompressionSettings = grayscaleCompressionSettings;
            if (IsOptionChecked(imagesPanel, recompressDownsampleCheckBox))
            {
                command.GrayscaleImagesCompressionResolution = GetResolution(recompressResolutionUpDown);
                command.GrayscaleImagesCompressionMinResolution = GetResolution(recompressHeightUpDown);
            }
            else
            {
                command.GrayscaleImagesCompressionResolution = Resolution.Empty;
                command.GrayscaleImagesCompressionMinResolution = Resolution.Empty;
            }

            //Bitonal images.
            if (IsOptionChecked(imagesPanel, indexedEnabledCheckBox))
            {
                command.BitonalImagesCompression = (PdfCompression)indexedComboBox.SelectedItem;
            }
            else
            {
                command.BitonalImagesCompression = PdfCompression.None;
            }
            command.BitonalImagesCompressionSettings = bitonalCompressionSettings;
            if (IsOptionChecked(imagesPanel, indexedCompressCheckBox))
            {
                command.BitonalImagesCompressionResolution = GetResolution(indexedResolutionUpDown);
                command.BitonalImagesCompressionMinResolution = GetResolution(indexedHeightUpDown);
            }
            else
            {
                command.BitonalImagesCompressionResolution = Resolution.Empty;
                command.BitonalImagesCompressionMinResolution = Resolution.Empty;
            }

            //Flate compression.
            command.FlateCompressionLevel = 9;
            command.RecompressFlateCompression = IsOptionChecked(flatePanel, recompressFlateCheckBox);
            command.UseFlateInsteadLzwCompression = IsOptionChecked(flatePanel, flateInsteadLzwCheckBox);
            command.UseFlateInsteadNoneCompression = IsOptionChecked(flatePanel, flateInsteadNoneCheckBox);

            //Output stream.
            command.PackDocument = true;
            command.DocumentPackFormat = GetPdfFormat();
            tempStream = compressedStream;
            compressedStream = new MemoryStream();
            command.DocumentPackOutputStream = compressedStream;

            return command;
        }

        private PdfFormat GetPdfFormat()
        {
            // While the format group is disabled, for example because its tab is unchecked, the
            // source document's own format is kept unchanged.
            PdfFormat format = sourceDocument.Format;
            if (formatGroupBox.Enabled)
            {
                bool binaryFormat = sourceDocument.Format.BinaryFormat;
                bool compressedXrefTable = sourceDocument.Format.CompressedCrossReferenceTable;
                string version = (string)pdfVersionComboBox.SelectedItem;

                // The compressed cross-reference setting comes from its checkbox only while that
                // box is enabled, which UpdateFormatControls allows from version 1.5. Otherwise it
                // is forced off, so "1.4" always gives an uncompressed table.
                if (compressedXrefCheckBox.Enabled)
                {
                    compressedXrefTable = compressedXrefCheckBox.Checked;
                }
                else
                {
                    compressedXrefTable = false;
                }
                // Binary or text follows the text checkbox only while that box is enabled. For
                // example, with "1.7" and the compressed table checked, the box is disabled and
                // the source's binary setting is kept.
                if (textFormatCheckBox.Enabled)
                {
                    binaryFormat = !textFormatCheckBox.Checked;
                }

                format = new PdfFormat(version, compressedXrefTable, binaryFormat);
            }
            return format;
        }

        private void OpenDocument(string path)
        {
            // Any exception here reaches the catch in compressButton_Click and marks the file as
            // failed.
            sourceDocument = new PdfDocument(path, true);
            // The size on disk, not the document's stream, is the base of the reduction
            // percentage.
            sourceStreamLength = new FileInfo(path).Length;
        }

        private void CloseDocument()
        {
            // The output of the previous file is dropped too, so that the next file is measured
            // against its own length.
            if (sourceDocument != null)
            {
                sourceDocument.Dispose();
                sourceDocument = null;
            }
            if (compressedStream != null)
            {
                compressedStream.Dispose();
                compressedStream = null;
            }
        }

        /// <summary>
        /// Runs compressorCommand on the background worker and waits, handling the window's
        /// messages, until its completion handler has run.
        /// </summary>
        private void RunCompression()
        {
            // The cancel button is enabled for the run; ResetButtons turns it off after a run
            // without error.
            cancelButton.Enabled = true;
            backgroundWorker.RunWorkerAsync();
            while (backgroundWorker.IsBusy)
            {
                // DoEvents lets the worker's progress and completion messages run on this thread.
                // The completion handler runs inside one of these calls, so the loop ends only
                // after it.
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        private void SaveDocument(string path)
        {
            // An empty or missing output stream throws, so a run that wrote nothing counts as a
            // failed file in compressButton_Click.
            if (compressedStream == null || compressedStream.Length == 0)
            {
                throw new InvalidOperationException("The document was not compressed.");
            }
            // Writing leaves the stream at its end, so it is rewound before copying; otherwise
            // nothing would be copied.
            compressedStream.Position = 0;
            using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                compressedStream.CopyTo(file);
            }
        }

        private void AddLogMessage(string message)
        {
            logTextBox.AppendText(message + Environment.NewLine);
        }

        private void ResetButtons()
        {
            cancelButton.Enabled = false;
        }

        /// <summary>Enables the controls that depend on the settings and the file list.</summary>
        private void UpdateUI()
        {
            // A settings button is enabled only when its enabling checkbox is on and the chosen
            // compression has a dialog. For example, Zip disables it.
            downsampleSelectedButton.Enabled = downsampleComboBox.SelectedItem != null && HasEncoderSettings(GetCompression(downsampleEnabledCheckBox, downsampleComboBox));
            recompressSelectedButton.Enabled = recompressComboBox.SelectedItem != null && HasEncoderSettings(GetCompression(recompressEnabledCheckBox, recompressComboBox));
            indexedSelectedButton.Enabled = indexedComboBox.SelectedItem != null && HasEncoderSettings(GetCompression(indexedEnabledCheckBox, indexedComboBox));
            downsampleResolutionUpDown.Enabled = downsampleCheckBox.Checked;
            downsampleHeightUpDown.Enabled = downsampleCheckBox.Checked;
            recompressResolutionUpDown.Enabled = recompressDownsampleCheckBox.Checked;
            recompressHeightUpDown.Enabled = recompressDownsampleCheckBox.Checked;
            indexedResolutionUpDown.Enabled = indexedCompressCheckBox.Checked;
            indexedHeightUpDown.Enabled = indexedCompressCheckBox.Checked;
            // Cancel is available only while the worker runs.
            cancelButton.Enabled = backgroundWorker.IsBusy;
            if (pdfVersionComboBox.SelectedItem != null)
            {
                UpdateFormatControls(new PdfFormat((string)pdfVersionComboBox.SelectedItem));
            }
        }

        /// <summary>
        /// A compressed cross-reference table needs PDF 1.5 or later, and it makes a file binary,
        /// so text format is offered only without it.
        /// </summary>
        private void UpdateFormatControls(PdfFormat format)
        {
            // The minor version decides availability; for example, "1.4" gives 4, which disables
            // the box.
            compressedXrefCheckBox.Enabled = format.MinorVersionNumber >= 5;
            // A checked but disabled compressed-table box does not block text format, because the
            // Enabled test comes first.
            textFormatCheckBox.Enabled = !(compressedXrefCheckBox.Enabled && compressedXrefCheckBox.Checked);
        }

        private void OnSourceDragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted, and they are shown as a copy; any other data shows no
            // drop effect.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void OnSourceDragDrop(object sender, DragEventArgs e)
        {
            // Only paths that pass Is_TransformableFile are added, so dropped folders and other
            // files are ignored. Duplicates are kept.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            foreach (string file in files)
            {
                if (Is_TransformableFile(file))
                {
                    _SrcPDF_PathFilename.Add(file);
                }
            }
            Output_SrcPDF_PathFilename_ToListbox();
            UpdateUI();
        }

        private void OnSettingChanged(object sender, EventArgs e)
        {
            // Shared handler that recomputes control states after any setting changes.
            UpdateUI();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void OnBrowserLoad(object sender, EventArgs e)
        {
            // Every link of the embedded browser goes through OnBrowserBeforeNavigate.
            browserView.Navigating += delegate (object s, WebBrowserNavigatingEventArgs args)
            {
                object postData = null;
                bool cancel = false;
                // The navigation is routed through OnBrowserBeforeNavigate with no flags, no post
                // data and empty headers; its cancel result decides whether the browser goes on.
                OnBrowserBeforeNavigate(args.Url.ToString(), 0, args.TargetFrameName, ref postData, "", ref cancel);
                args.Cancel = cancel;
            };
        }

        private void OnExitClick(object sender, EventArgs e)
        {
            Close();
        }

        private void OnAboutClick(object sender, EventArgs e)
        {
            // Product name and version come from the application's assembly attributes.
            System.Windows.Forms.MessageBox.Show(Application.ProductName + " " + Application.ProductVersion, helpMenu.Text);
        }

        private void OnMoveUpClick(object sender, EventArgs e)
        {
            MoveSelectedFile(-1);
        }

        private void OnMoveDownClick(object sender, EventArgs e)
        {
            MoveSelectedFile(1);
        }

        /// <summary>Moves the selected source file by the offset and keeps it selected.</summary>
        private void MoveSelectedFile(int offset)
        {
            // The list box index can be used on the list directly, because
            // Output_SrcPDF_PathFilename_ToListbox keeps them aligned.
            int index = filesListBox.SelectedIndex;
            int target = index + offset;
            // Moves that would leave the list are ignored: index 0 with -1 gives -1, and the last
            // index with +1 gives Count.
            if (index < 0 || target < 0 || target >= _SrcPDF_PathFilename.Count)
            {
                return;
            }
            string file = _SrcPDF_PathFilename[index];
            _SrcPDF_PathFilename.RemoveAt(index);
            _SrcPDF_PathFilename.Insert(target, file);
            // Rebuilding clears the selection, so the moved item is selected again at its new
            // index.
            Output_SrcPDF_PathFilename_ToListbox();
            filesListBox.SelectedIndex = target;
        }

        /// <summary>Copies the listed files into a chosen folder.</summary>
        private void OnSaveCopyClick(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            foreach (string file in _SrcPDF_PathFilename)
            {
                // Files with the same name overwrite each other in the target folder. An exception
                // from File.Copy stops the loop and leaves the remaining files uncopied.
                File.Copy(file, System.IO.Path.Combine(folderBrowserDialog.SelectedPath, System.IO.Path.GetFileName(file)), true);
            }
        }

        /// <summary>Writes the list of files, one path a line, to a chosen file.</summary>
        private void OnSaveListClick(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The file is created or replaced, with one line for each path in list order.
                File.WriteAllLines(saveFileDialog.FileName, _SrcPDF_PathFilename);
            }
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            if (backgroundWorker.IsBusy)
            {
                // CancelAsync only sets the worker's cancellation flag; the running command is not
                // stopped by this call itself.
                backgroundWorker.CancelAsync();
            }
        }

        #endregion
    }
}
