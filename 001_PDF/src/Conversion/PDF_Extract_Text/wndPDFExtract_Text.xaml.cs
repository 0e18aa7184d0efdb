/*
 * Collects PDF paths from drag and drop, a multi-select file dialog or the top level of a chosen
 * folder into one ordered list, mirrors that list in a list box, and then extracts each PDF's page
 * text into a .txt file in a chosen output folder. dragging_src_file_list is the shared state:
 * every add or delete path changes it first and then calls RefreshSourceList, so list box indexes
 * always match list indexes. The export button reads the list, opens each file with the Vintasoft
 * PDF library, and reports success or failure per file while advancing the progress bar.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows;
using System.Windows.Controls;

using System.Windows.Forms;
using System.Collections.Generic;
using System.Windows.Documents;
using System.Windows.Shapes;
using Microsoft.Win32;
using System.Text;
using Vintasoft.Imaging;
using Vintasoft.Imaging.Codecs.Decoders;
using Vintasoft.Imaging.Codecs.Encoders;
using Vintasoft.Imaging.ImageProcessing;
using Vintasoft.Imaging.Pdf;
using Vintasoft.Imaging.Pdf.Tree;
using Vintasoft.Imaging.Pdf.Tree.Annotations;
using Vintasoft.Imaging.Pdf.Tree.InteractiveForms;
using System.ComponentModel;

using System.Windows.Ink;
using System.Windows.Threading;

namespace 스마트PDF뷰어.Conversion.PDF_Extract_Text
{
    public partial class wndPDFExtract_Text : Window
    {
        /// <summary>
        /// Owner window passed in by the constructor.
        /// </summary>
        MainWindow _main_window;

        /// <summary>
        /// Set to loaded once the window's content has first rendered.
        /// </summary>
        LoadState wmode;

        /// <summary>
        /// Matches DependencyObject.SetValue, so the progress bar's SetValue can be passed to
        /// Dispatcher.Invoke.
        /// </summary>
        delegate void ProgressSetter(DependencyProperty dp, object value);

        /// <summary>
        /// One buffer reused for every file; it is cleared before and after each document so text
        /// never carries over.
        /// </summary>
        StringBuilder sb;

        /// <summary>
        /// Source of truth for the input files, in display order. Despite the name, it also
        /// receives files added through the dialogs, and adding the same path twice keeps both
        /// entries.
        /// </summary>
        List<string> dragging_src_file_list;

        /// <summary>
        /// Last folder picked with the folder dialog; the export reads the text box instead, so a
        /// typed path also works.
        /// </summary>
        private string save_path;

        // PDF에서 텍스트 추출2
        Microsoft.Win32.OpenFileDialog singleFileDialog = new Microsoft.Win32.OpenFileDialog();
        /// <summary>
        /// Two dialogs share the PDF filter but differ in Multiselect; only the multi-select one is
        /// used by the add button.
        /// </summary>
        Microsoft.Win32.OpenFileDialog multiFileDialog = new Microsoft.Win32.OpenFileDialog();
        /// <summary>
        /// Shared by the output-folder button and the add-folder button, so each opens where the
        /// other last left off.
        /// </summary>
        FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
        public wndPDFExtract_Text(MainWindow main_window)
        {
            InitializeComponent();
            

            _main_window = main_window;

            sb = new StringBuilder();

            dragging_src_file_list = new List<string>();

           
           
        }

        /// <summary>
        /// Drop handlers are wired here rather than in the constructor, so drops are accepted only
        /// after the window has loaded.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            EnableFileDrop();

            // PDF에서 텍스트 추출2
            singleFileDialog.Filter = "PDF Files (*.pdf)|*.pdf";
            // The wildcard file name makes the dialog show only matching files when it opens.
            singleFileDialog.FileName = "*.pdf";
            singleFileDialog.Multiselect = false;

            multiFileDialog.Filter = "PDF Files (*.pdf)|*.pdf";
            multiFileDialog.FileName = "*.pdf";
            multiFileDialog.Multiselect = true;


            btDestTxt_Path.Focus();


            LoadSettings();
            InitializeLibraries();

           
        }

        private void mw_ContentRendered(object sender, EventArgs e)
        {
            wmode = LoadState.loaded;

         


        }



        

        

        private void Window_LocationChanged(object sender, EventArgs e)
        {
           

        }

     

        private void Window_Activated(object sender, EventArgs e)
        {

            

        }

        

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
        }

        /// <summary>
        /// Shows the copy cursor only for file drops; the Drop handler still filters out non-PDF
        /// files.
        /// </summary>
        private void SourcePdfList_DragEnter(object sender, System.Windows.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop))
            {
                e.Effects = System.Windows.DragDropEffects.Copy;
            }
            else
            {
                e.Effects = System.Windows.DragDropEffects.None;
            }
        }

        private void SourcePdfList_Drop(object sender, System.Windows.DragEventArgs e)
        {

            if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop))
            {
                // A drop can mix PDFs and other files; only those passing IsPdfFile are appended,
                // in drop order.
                string[] items = (string[])e.Data.GetData(System.Windows.DataFormats.FileDrop);
                foreach (string item in items)
                {
                    // .pdf 일 때
                    if (IsPdfFile(item) == true)
                    {
                       dragging_src_file_list.Add(item);
                    }
                   
                }

                RefreshSourceList();
            }
        }



        /// <summary>
        /// Opens the output folder in the shell, or shows a message when the box is empty.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {

            if (txtDestTxt_Path.Text != "")
            {
                // Process.Start on a folder path lets the shell open it in a file browser window.
                System.Diagnostics.Process.Start(txtDestTxt_Path.Text + "\\");
            }
            else if (txtDestTxt_Path.Text == "")
            {
                System.Windows.MessageBox.Show("쪼갤 파일이 있는 폴더를 여세요.", "폴더가 없어요.", MessageBoxButton.OK, MessageBoxImage.Information);

            }


        }

        private void btDest_Path_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            


            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                save_path = folderBrowserDialog.SelectedPath;

                txtDestTxt_Path.Text = save_path;
            }
        }

        private void btAdd_File_Click(object sender, System.Windows.RoutedEventArgs e)
        {

            // The dialog returns a nullable bool, and Value is true only when the user confirmed a
            // selection.
            if (multiFileDialog.ShowDialog().Value == true)
            {

                for (int i = 0; i < multiFileDialog.FileNames.Length; i++)
                {
                    dragging_src_file_list.Add(multiFileDialog.FileNames[i]);
                }
                RefreshSourceList();
            }

           


        }

        private void btAdd_Folder_Click(object sender, RoutedEventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // GetFiles lists only the chosen folder's own files, not subfolders.
                string[] src_file_list = Directory.GetFiles(folderBrowserDialog.SelectedPath);

                for (int i = 0; i < src_file_list.Length; i++)
                {
                   

                    // .pdf 일 때
                    if (IsPdfFile(src_file_list[i]) == true)
                    {
                      dragging_src_file_list.Add(src_file_list[i]);
                    }
                }
                RefreshSourceList();
            }
        }

        private void btDeleteOne_Click(object sender, RoutedEventArgs e)
        {
            if (SourcePdfList.Items.Count > 0)
            {
                int selected_index = SourcePdfList.SelectedIndex;

                if (selected_index < 0)
                {
                    return;
                }

                // Safe to use the list box index on the backing list, because RefreshSourceList
                // rebuilds the box in the same order.
                dragging_src_file_list.RemoveAt(selected_index);

                // Selection is lost when the box is rebuilt, so it is restored below.
                RefreshSourceList();

                // 마지막 인덱스가 아니면
                if (selected_index < SourcePdfList.Items.Count)
                {

                    // The item after the deleted one slid into its place. Example: with 3 items,
                    // deleting index 1 leaves 2 items and selects index 1.
                    SourcePdfList.SelectedIndex = selected_index;
                }
                else
                {
                    // The last item was deleted, so the new last is selected. Example: with 3
                    // items, deleting index 2 selects index 1; with one item, the index becomes -1
                    // and nothing is selected.
                    SourcePdfList.SelectedIndex = SourcePdfList.Items.Count - 1;
                }
            }
        }

        private void btDeleteAll_Click(object sender, RoutedEventArgs e)
        {
            dragging_src_file_list.Clear();

            RefreshSourceList();
        }

        /// <summary>
        /// Runs the export on the UI thread, one file after another, after checking that an output
        /// folder and at least one source exist.
        /// </summary>
        private void Button_Click2(object sender, RoutedEventArgs e)
        {
            if (txtDestTxt_Path.Text == "")
            {
                System.Windows.MessageBox.Show("쪼갤 파일이 있는 폴더를 여세요.");
                btDestTxt_Path.Focus();
                return;
            }

            if (SourcePdfList.Items.Count <= 0)
            {
                System.Windows.MessageBox.Show("내보낼 파일목록이 없어요.");
                btAdd_File.Focus();
                return;
            }

            string PDF_Filename = "";


            bool Success_Fail = false;

            lbResult.Items.Clear();

            progressBar1.Minimum = 0;
            // One progress step per source file, so the bar reaches Maximum after the last file.
            progressBar1.Maximum = dragging_src_file_list.Count;
            progressBar1.Value = 0;

            // Count of files processed, successful or not.
            double pgsb1_value = 0;





            // ---------------------진행바 설정---------------------

            ProgressSetter setprogressBarValueCallback = new ProgressSetter(this.progressBar1.SetValue);

            // ---------------------진행바 설정----------------------

            for (int i = 0; i < dragging_src_file_list.Count; i++)
            {
                // 파일 하나 불러와서 저장
                try
                {
                    /// <summary>
                    /// 원본 PDF 파일 불러온 뒤에 텍스트 추출하여 텍스트 파일로 저장하는 코드.
                    /// </summary>

                    PDF_Filename = GetTextFilePath(dragging_src_file_list[i], txtDestTxt_Path.Text);

                    // Text from a failed earlier file could remain in the buffer, so it is cleared
                    // before each new document.
                    sb.Clear();

                    // The stream is opened read-only, and both usings release the file and the
                    // document even when extraction throws.
                    using (FileStream fs = new FileStream(dragging_src_file_list[i], FileMode.Open, FileAccess.Read))
                    {

                        using (PdfDocument pdfDocument = PdfDocumentController.OpenDocument(fs))
                        {

                            for (int k = 0; k < pdfDocument.Pages.Count; k++)
                            {
                                // Pages are concatenated in order with no separator added between
                                // them.
                                sb.Append(pdfDocument.Pages[k].TextRegion.TextContent);
                            }


                            // WriteAllText creates or overwrites the target, so a second source
                            // with the same base name replaces the first one's text.
                            File.WriteAllText(PDF_Filename, sb.ToString());

                            sb.Clear();
                        }
                    }

                    Success_Fail = true;

                }
                catch
                {
                    // Any exception while opening, reading or writing marks only this file as
                    // failed; the loop continues with the next one.
                    Success_Fail = false;

                }


                // Counts failures too, so the bar still reaches its end.
                pgsb1_value = pgsb1_value + 1;



                // 진행바 설정 ------------------------------------- 시작
                this.Dispatcher.Invoke(setprogressBarValueCallback, System.Windows.Threading.DispatcherPriority.Background, System.Windows.Controls.ProgressBar.ValueProperty, pgsb1_value);

                // 진행바 설정 ------------------------------------- 끝

                if (Success_Fail == true)
                {
                    // Each result line holds the .txt path computed for this source, prefixed with
                    // a success or failure label.
                    lbResult.Items.Add(@"성공:" + PDF_Filename);
                }
                else if (Success_Fail == false)
                {
                    lbResult.Items.Add(@"실패:" + PDF_Filename);
                }




            }

            // Optional final step that runs only after every file has been tried.
            if (chkOpen_SavingFolder.IsChecked == true)
            {
                // This opens the folder in the box, typed or chosen, which the text files went to.
                System.Diagnostics.Process.Start(txtDestTxt_Path.Text + "\\");
            }
        }

      

        /// <summary>
        /// Setting DialogResult tells a ShowDialog caller the window was closed through this
        /// button.
        /// </summary>
        private void Button_Close_Click(object sender, RoutedEventArgs e)
        {

            this.DialogResult = true;
            this.Close();
        }

        private void LoadSettings()
        {
        }

        private void InitializeLibraries()
        {
        }



        #region DragDropFile

        /// <summary>
        /// Makes the source list box accept dropped files and routes drops through the PDF filter.
        /// </summary>
        void EnableFileDrop()
        {
            // 파일 Drag & Drop 가능하게 하는 법.
            {
                {
                    {
                        {
                            // 설정
                            SourcePdfList.AllowDrop = true;
                            // 드래그앤 드랍하면서 리스트 박스에 들어가는 이벤트
                            SourcePdfList.DragEnter += new System.Windows.DragEventHandler(SourcePdfList_DragEnter);
                            // 드랍하는 이벤트
                            SourcePdfList.Drop += new System.Windows.DragEventHandler(SourcePdfList_Drop);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// PDF 파일만 드래그앤드랍 하기
        /// </summary>
        bool IsPdfFile(string path)
        {
            // The comparison ignores case, so "scan.PDF" passes as "scan.pdf" does.
            if (string.Equals(System.IO.Path.GetExtension(path), ".pdf", StringComparison.OrdinalIgnoreCase))
            {

                // Only the last extension counts, so "a.pdf.txt" is rejected and "a.txt.pdf" is
                // accepted.
                return true;

            }

            return false;

        }
        #endregion

        /// <summary>
        /// Rebuilds the list box from scratch from the backing list, so both always hold the same
        /// order and count.
        /// </summary>
        void RefreshSourceList()
        {
            SourcePdfList.Items.Clear();
            for (int i = 0; i < dragging_src_file_list.Count; i++)
            {
                SourcePdfList.Items.Add(dragging_src_file_list[i]);
            }
        }

        /// <summary>
        /// Maps a source PDF path to its output text file in the chosen folder.
        /// </summary>
        private string GetTextFilePath(string pdfPath, string folderPath)
        {
            string file_name = "";
            // Example: "C:\a\report.pdf" saved to "D:\out" becomes "D:\out\report.txt". Only the
            // last extension is replaced.
            file_name = System.IO.Path.GetFileNameWithoutExtension(pdfPath) + ".txt";

            // Combine inserts a separator only when the folder path does not already end with one.
            return System.IO.Path.Combine(folderPath, file_name);
        }

    }
}
