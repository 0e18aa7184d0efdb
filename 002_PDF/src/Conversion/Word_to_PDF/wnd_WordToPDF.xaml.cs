/*
 * Converts a user-built list of Word files (.doc and .docx) into PDF files in one chosen folder.
 * Source paths enter a private list in three ways: a multi-select file dialog, a scan of one
 * folder, or drag and drop onto the list box. After each change the list box is rebuilt from that
 * list, so the two stay index-aligned. The create button walks the list in order and converts each
 * file with the Syncfusion DocIO and DocToPDF converters on the UI thread. For each file it
 * advances the progress bar through the dispatcher and logs one success or failure line.
 */
using Syncfusion.DocIO.DLS;
using Syncfusion.DocToPDFConverter;
using Syncfusion.OfficeChart;
using Syncfusion.OfficeChartToImageConverter;
using Syncfusion.Pdf;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using 스마트PDF뷰어.Data;

namespace 스마트PDF뷰어.Conversion.Word_to_PDF
{
    public partial class wndWordToPDF : Window
    {
        /// <summary>
        /// Has the same shape as DependencyObject.SetValue, so progressBar1.SetValue can be handed
        /// to Dispatcher.Invoke together with a property and a boxed value.
        /// </summary>
        private delegate void SetProgressValueDelegate(DependencyProperty dp, object value);

        /// <summary>
        /// Holds the source paths; Refresh_ListBoxSourceFiles copies it in order into lbSrcDoc, so
        /// a list box index is also an index into this list, which the delete handler relies on.
        /// </summary>
        private List<string> _List_sourceFilePathFile;//변환할 원본문서파일 목록.

        /// <summary>
        /// One instance is shared by the destination-folder button and the add-folder button.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog _FolderBrowserDialog;

        private System.Windows.Forms.OpenFileDialog Open_File_Dlg;

        public wndWordToPDF()
        {
            InitializeComponent();

            _List_sourceFilePathFile = new List<string>();

            _FolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();

            Open_File_Dlg = new System.Windows.Forms.OpenFileDialog();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Set_FileDrag_Drop();

            // Both filter entries use the same pattern, and Multiselect lets one pick add several
            // files in the order FileNames returns them.
            Open_File_Dlg.Filter = "Word documents|*.doc;*.docx|All supported Formats|*.doc;*.docx";

            Open_File_Dlg.FileName = "test.doc";

            Open_File_Dlg.Multiselect = true;

            btDestPDF_Path.Focus();
        }

        private void btOpenDestFolder_Click(object sender, RoutedEventArgs e)
        {
            // Opens the folder in the shell by passing the path with a trailing backslash to
            // Process.Start; only emptiness is checked, not whether the folder exists.
            if (txtDestPDF_Path.Text != "")
            {
                System.Diagnostics.Process.Start(txtDestPDF_Path.Text + @"\"); 
            }
            else if (txtDestPDF_Path.Text == "")
            {
                MessageBox.Show("저장된 폴더가 없습니다.");
            }
        }

        private void btDestPDF_Path_Click(object sender, RoutedEventArgs e)
        {
            if (_FolderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtDestPDF_Path.Text = _FolderBrowserDialog.SelectedPath;
            }
        }

        private void btAdd_File_Click(object sender, RoutedEventArgs e)
        {
            if (Open_File_Dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Every picked file is appended with no duplicate check, so picking the same file
                // twice lists it twice and converts it twice.
                for (int i = 0; i < Open_File_Dlg.FileNames.Length; i++)
                {
                    _List_sourceFilePathFile.Add(Open_File_Dlg.FileNames[i]);
                }

                Refresh_ListBoxSourceFiles();
            }
        }

        private void btAddFolder_Click(object sender, RoutedEventArgs e)
        {
            if (_FolderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string[] filePaths = Directory.GetFiles(_FolderBrowserDialog.SelectedPath);

                for (int i = 0; i < filePaths.Length; i++)
                {
                    // Only the top folder is scanned, not subfolders. The extension check ignores
                    // case, so ".DOC" is taken. Duplicates are not filtered.
                    if (Check_Wordfilename(filePaths[i]))
                    {
                        _List_sourceFilePathFile.Add(filePaths[i]);
                    }
                }

                Refresh_ListBoxSourceFiles();
            }
        }

        private void btDelete_Selected_Item_Click(object sender, RoutedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so both checks are needed before
            // RemoveAt.
            if (lbSrcDoc.Items.Count > 0 && lbSrcDoc.SelectedIndex >= 0)
            {
                int index = lbSrcDoc.SelectedIndex;

                _List_sourceFilePathFile.RemoveAt(index);

                Refresh_ListBoxSourceFiles();

                // Keeps a selection after removal: with three items and index 2 deleted, the count
                // drops to 2, so item 1 is selected; otherwise the item that moved into the
                // removed slot is selected.
                if (index >= lbSrcDoc.Items.Count)
                {
                    lbSrcDoc.SelectedIndex = lbSrcDoc.Items.Count - 1;
                }
                else
                {
                    lbSrcDoc.SelectedIndex = index;
                }
            }
        }

        private void btClear_List_Click(object sender, RoutedEventArgs e)
        {
            _List_sourceFilePathFile.Clear();

            Refresh_ListBoxSourceFiles();
        }

        private void btCreate_PDF_Click(object sender, RoutedEventArgs e)
        {
            if (txtDestPDF_Path.Text == "")
            {
                MessageBox.Show("상단에 있는 상세설정 -> 저장폴더 -> 폴더의 경로를 지정 해 주세요.");

                btDestPDF_Path.Focus();

                return;
            }

            // The list box count stands in for the list count; they match because every change
            // goes through Refresh_ListBoxSourceFiles.
            if (lbSrcDoc.Items.Count <= 0)
            {
                MessageBox.Show("워드 파일을 추가해 주세요. 상단에 있는 파일리스트에서 하나 선택 해 주세요.");

                btAdd_File.Focus();

                return;
            }

            string pdfFilename_withPath = "";

            bool succeeded = false;

            lbResult.Items.Clear();

            progressBar1.Minimum = 0;

            // One step per source file, so with 4 files the bar ends at 4 whether they pass or
            // fail.
            progressBar1.Maximum = _List_sourceFilePathFile.Count;

            progressBar1.Value = 0;

            double p_value = 0;

            SetProgressValueDelegate del = new SetProgressValueDelegate(progressBar1.SetValue);

            // The loop runs on the UI thread, so the window stays busy until every file has been
            // tried.
            for (int i = 0; i < _List_sourceFilePathFile.Count; i++)
            {
                try
                {
                    // The output is the source's base name plus .pdf in the destination folder, so
                    // "a.doc" and "a.docx" map to the same "a.pdf".
                    pdfFilename_withPath = ConfirmWordFilename(_List_sourceFilePathFile[i], txtDestPDF_Path.Text);


                    // The format is detected from the file, so .doc and .docx files both load.
                    using (WordDocument myDoc = new WordDocument(_List_sourceFilePathFile[i], Syncfusion.DocIO.FormatType.Automatic))
                    {
                        // Gives the document a chart converter so charts inside it can be rendered
                        // as images during PDF conversion.
                        myDoc.ChartToImageConverter = new ChartToImageConverter();

                        //PDF 변환 작업
                        using (DocToPDFConverter myPdfConverter = new DocToPDFConverter())
                        {
                            //Converts Word document into PDF document 
                            PdfDocument myPDFDocument = myPdfConverter.ConvertToPDF(myDoc);

                            // The finally block closes the PDF even when Save throws; the
                            // exception still reaches the outer catch and marks this file as
                            // failed.
                            try
                            {
                                myPDFDocument.Save(pdfFilename_withPath);
                            }
                            finally
                            {
                                myPDFDocument.Close(true);
                            }
                        }
                    }

                    succeeded = true;
                }
                catch
                {
                    // Any error from loading, converting or saving lands here, so one bad file
                    // only logs a failure line and the loop goes on to the next.
                    succeeded = false;
                }

                p_value =p_value+1;

                // The value is set through the dispatcher at Background priority rather than
                // directly, a common WPF way to give the bar a chance to repaint while this loop
                // holds the UI thread.
                this.Dispatcher.Invoke(del, DispatcherPriority.Background, new object[] { ProgressBar.ValueProperty, p_value });

                if (succeeded == true)
                {
                    lbResult.Items.Add("윈도우문서 -> PDF문서로 변환완료 - " + pdfFilename_withPath);
                }
                else if (succeeded == false)
                {
                    lbResult.Items.Add("윈도우문서 -> PDF문서로 변환실패 - " + pdfFilename_withPath);
                }
            }

            // The folder is opened once after the whole batch, not once per file.
            if (chkOpen_SavingFolder.IsChecked == true)
            {
                System.Diagnostics.Process.Start(txtDestPDF_Path.Text + @"\");
            }
        }

        private void btExit_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult assumes the window was opened with ShowDialog; WPF throws
            // otherwise.
            this.DialogResult = true;

            this.Close();
        }

        private void lbSrcDoc_PreviewDragOver(object sender, DragEventArgs e)    //파일을 드래그앤드랍 시 발동하는 이벤트
        {
            // Any file-drop payload shows the copy cursor; the Word-extension filter runs only
            // later, in lbSrcDoc_Drop.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        private void lbSrcDoc_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] filePaths = (string[])e.Data.GetData(DataFormats.FileDrop);

                for (int i = 0; i < filePaths.Length; i++)
                {
                    // Dropped items without a .doc or .docx extension are skipped silently;
                    // accepted ones go after the existing entries.
                    if (Check_Wordfilename(filePaths[i]))
                    {
                        _List_sourceFilePathFile.Add(filePaths[i]);
                    }
                }

                Refresh_ListBoxSourceFiles();
            }
        }

        private void Set_FileDrag_Drop()
        {
            lbSrcDoc.AllowDrop = true;

            // Wired in code from Window_Loaded, so dropping works only once the window has loaded;
            // the effect handler runs on DragEnter.
            lbSrcDoc.DragEnter += lbSrcDoc_PreviewDragOver;

            lbSrcDoc.Drop += lbSrcDoc_Drop;
        }

        private void Refresh_ListBoxSourceFiles()
        {
            // Clears and re-adds every path so the list box order always equals the list order.
            lbSrcDoc.Items.Clear();

            for (int i = 0; i < _List_sourceFilePathFile.Count; i++)
            {
                lbSrcDoc.Items.Add(_List_sourceFilePathFile[i]);
            }
        }

        private bool Check_Wordfilename(string file)
        {
            bool retult = false;

            // Path.GetExtension returns only the last extension, so "memo.DOCX" passes but
            // "memo.doc.bak" fails.
            string extension = Path.GetExtension(file);

            if (string.Equals(extension, ".doc", System.StringComparison.OrdinalIgnoreCase) || string.Equals(extension, ".docx", System.StringComparison.OrdinalIgnoreCase))
            {
                retult = true;
            }

            return retult;
        }

        private string ConfirmWordFilename(string srcFilePath, string destFolderPathFilename)
        {
            string destFileName_withPath = null;

            // For example, "C:\in\report.docx" with destination "D:\out" gives
            // "D:\out\report.pdf"; Path.Combine supplies the separator.
            string destPDF_Filename = Path.GetFileNameWithoutExtension(srcFilePath) + ".pdf";

            destFileName_withPath = Path.Combine(destFolderPathFilename, destPDF_Filename);
            
            return destFileName_withPath;
        }
    }
}
