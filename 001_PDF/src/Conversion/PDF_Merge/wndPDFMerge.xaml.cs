/*
 * Lets the user build an ordered list of PDF files and merge all their pages, in that order, into
 * one new PDF file. The list m_arSrcPDF holds the order. Every add, delete and move changes that
 * list first and then calls ShowListBox, which rebuilds lbSrcPDF from it so list box indices match
 * list indices. Files come from a multi-select open dialog, from a chosen folder, or by dragging
 * them onto the list. The destination path comes from a save dialog into txtDestPDF. The merge
 * button walks the list, appends each file's pages to the output, advances the progress bar and
 * writes a success or fail line per file to lbResult.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Microsoft.Win32;
using Vintasoft.Imaging;
using Vintasoft.Imaging.Pdf;
using System.Collections.Generic;

namespace 스마트PDF뷰어.Conversion.PDF_Merge
{
    /// <summary>
    /// wndPDFMerge.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndPDFMerge : Window
    {
        private MainWindow mainwindow;

        #region "변수"
        private string _DestPDF;  // 결과 파일 이름

        /// <summary>
        /// Source paths in merge order; duplicates are kept, so a file added twice has its pages
        /// merged twice.
        /// </summary>
        private List<string> m_arSrcPDF = new List<string>();

        /// <summary>
        /// The dialogs are created once and reused, so the settings applied in Window_Loaded hold
        /// for every click while the window is open.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog dlg_Open = new System.Windows.Forms.OpenFileDialog();
        private System.Windows.Forms.SaveFileDialog dlg_Save = new System.Windows.Forms.SaveFileDialog();
        private System.Windows.Forms.FolderBrowserDialog dlg_Folder = new System.Windows.Forms.FolderBrowserDialog();

        #endregion

        /// <summary>
        /// Matches the signature of DependencyObject.SetValue, so progressBar1.SetValue can be
        /// passed to Dispatcher.Invoke in btConvert_Click.
        /// </summary>
        private delegate void SetValueCallback(DependencyProperty dp, object value);

        public wndPDFMerge(MainWindow main_window)
        {
            // The library registration calls run before InitializeComponent, so they complete
            // before any control of the window is built.
            ImagingGlobalSettings.RegisterImaging("Imaging-User", "Imaging-Email", "Imaging-Reader-PDF");
            ImagingGlobalSettings.RegisterAnnotation("Annotations");
            ImagingGlobalSettings.RegisterPdfReader("PDF-Reader");
            ImagingGlobalSettings.RegisterPdfWriter("PDF-Writer");
            ImagingGlobalSettings.RegisterPdfVisualEditor("PDF-VisualEditor");
            ImagingGlobalSettings.RegisterJbig2("JBIG2-Codecs");
            ImagingGlobalSettings.RegisterJpeg2000("JPEG2000-Codecs");
            InitializeComponent();

            mainwindow = main_window;
        }

        #region "Form Basic 관련 핸들러"
        // 이 폼이 처음 표시될 때
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Dropping is wired here; listBox1_DragEnter offers a copy effect only for file drops,
            // and listBox1_DragDrop filters the dropped paths by extension.
            lbSrcPDF.AllowDrop = true;
            lbSrcPDF.DragEnter += new System.Windows.DragEventHandler(listBox1_DragEnter); //DragEnter 이벤트 핸들러
            lbSrcPDF.Drop += new System.Windows.DragEventHandler(listBox1_DragDrop); //DragDrop 이벤트 핸들러

            btDestPDF.Focus();

            dlg_Open.Filter = "PDF file (*.pdf)|*.pdf";
            dlg_Open.FileName = "";  // Default openFileDialog box에 Title값이 Default로 표시되게 한다.
            // Multiselect lets btAddF_Click append several files at once, in the order FileNames
            // returns them.
            dlg_Open.Multiselect = true;

            dlg_Save.Title = "Save PDF";
            dlg_Save.DefaultExt = ".pdf";
            dlg_Save.Filter = "Text documents (.pdf)|*.pdf";  // PDF format
            dlg_Save.FilterIndex = 0;
            dlg_Save.RestoreDirectory = false;
        }

        private void fLDGImgByPdfMerge_ContentRendered(object sender, EventArgs e)
        {
        }

        #endregion

        #region "PDF Merge Group이벤트"
        private void miOpenSavingFolder_Click(object sender, RoutedEventArgs e)
        {
            // With a destination such as dir\merged.pdf, the folder path dir\ is handed to
            // Process.Start; an empty box shows a warning instead.
            if (txtDestPDF.Text != "")
            {
                System.Diagnostics.Process.Start(Path.GetDirectoryName(txtDestPDF.Text) + @"\");
            }
            else if (txtDestPDF.Text == "")
            {
                System.Windows.MessageBox.Show("저장할 폴더를 선택해주세요", "Warning~!!", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
        }

        private void btDestBmpFile_Click(object sender, RoutedEventArgs e)
        {
            if (dlg_Save.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The merge reads txtDestPDF.Text, so the path shown in the box is the one
                // written.
                txtDestPDF.Text = _DestPDF = dlg_Save.FileName;
            }
        }

        private void btAddF_Click(object sender, RoutedEventArgs e)
        {
            if (dlg_Open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Files picked here are added without FileChk; only the dialog's filter limits
                // them to .pdf.
                for (int i = 0; i < dlg_Open.FileNames.Length; i++)
                {
                    m_arSrcPDF.Add(dlg_Open.FileNames[i]);
                }
                ShowListBox();
            }
        }

        private void btAddD_Click(object sender, RoutedEventArgs e)
        {
            if (dlg_Folder.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // GetFiles without a pattern lists only the folder's top level, so subfolders are
                // not searched; FileChk then keeps the .pdf files in the order GetFiles returns
                // them.
                string[] AllFile = System.IO.Directory.GetFiles(dlg_Folder.SelectedPath);

                for (int i = 0; i < AllFile.Length; i++)
                {
                    if (FileChk(AllFile[i]))
                    {
                        m_arSrcPDF.Add(AllFile[i]);
                    }
                }

                ShowListBox();
            }
        }

        private void btDelSrcPDF_Click(object sender, RoutedEventArgs e)
        {
            if (lbSrcPDF.Items.Count <= 0)
                return;

            int idx = lbSrcPDF.SelectedIndex;

            if (idx < 0)
                return;

            // The list box index can be used on m_arSrcPDF because ShowListBox keeps both in the
            // same order.
            m_arSrcPDF.RemoveAt(idx);

            ShowListBox();

            //----------------------
            // 선택 위치를 다시 잡는다.
            //----------------------
            if (idx >= lbSrcPDF.Items.Count)
            {
                // Removing the last item leaves the old index out of range, so the new last item
                // is selected; e.g. with three items and idx 2, two remain and index 1 is
                // selected. If the list is now empty this sets -1, which clears the selection.
                lbSrcPDF.SelectedIndex = lbSrcPDF.Items.Count - 1;
            }
            else
            {
                lbSrcPDF.SelectedIndex = idx;
            }
        }

        private void btDelAllSrcPDF_Click(object sender, RoutedEventArgs e)
        {
            m_arSrcPDF.Clear();

            ShowListBox();
        }

        // Up
        private void btUpSrcPDF_Click(object sender, RoutedEventArgs e)
        {
            if (lbSrcPDF.Items.Count <= 0)
                return;

            int idx = lbSrcPDF.SelectedIndex;

            if (idx <= 0)  // If first element, return.
                return;

            String tempStr = m_arSrcPDF[idx];

            m_arSrcPDF.RemoveAt(idx);
            // Removing and reinserting at idx - 1 swaps the item with the one above it; e.g. the
            // item at 2 moves to 1 and the former item 1 shifts to 2.
            m_arSrcPDF.Insert(idx - 1, tempStr);

            ShowListBox();

            // The selection is set again after ShowListBox because clearing the items drops it, so
            // repeated clicks keep moving the same file.
            lbSrcPDF.SelectedIndex = idx - 1;
        }

        // Down
        private void btDownSrcPDF_Click(object sender, RoutedEventArgs e)
        {
            if (lbSrcPDF.Items.Count <= 0)
                return;

            int idx = lbSrcPDF.SelectedIndex;

            // With three items, idx 2 is the last one (2 >= 3 - 1), so nothing moves; idx < 0
            // means nothing is selected.
            if (idx < 0 || idx >= lbSrcPDF.Items.Count - 1) // If last element, return.
                return;

            String tempStr = m_arSrcPDF[idx];
            m_arSrcPDF.RemoveAt(idx);

            // After RemoveAt, the neighbour below has slid into idx, so inserting at idx + 1
            // places the item after it.
            m_arSrcPDF.Insert(idx + 1, tempStr);

            ShowListBox();

            lbSrcPDF.SelectedIndex = idx + 1;
        }

        private void btConvert_Click(object sender, RoutedEventArgs e)
        {
            //----------------------
            // Check the validity of variables.
            //----------------------
            if (txtDestPDF.Text == "")
            {
                System.Windows.MessageBox.Show("You have to specify the destination file name.", "Warning~!!", MessageBoxButton.OK, MessageBoxImage.Information);
                btDestPDF.Focus();
                return;
            }
            if (lbSrcPDF.Items.Count <= 0)
            {
                System.Windows.MessageBox.Show("You have to select source files.", "Warning~!!", MessageBoxButton.OK, MessageBoxImage.Information);
                btAdd.Focus();
                return;
            }

            // succeeded is reassigned in both try and catch on every pass, so each result line reflects
            // only the current file.
            bool succeeded = false;
            //--------------------
            // Progress status bar.
            //--------------------
            progressBar1.Minimum = 0;
            // One step per source file, so the bar is full once every file has been tried, whether
            // it succeeded or failed.
            progressBar1.Maximum = m_arSrcPDF.Count;
            progressBar1.Value = 0;

            double progressValue = 0;
            SetValueCallback updateBar = new SetValueCallback(progressBar1.SetValue);  // Progress status bar control code

            lbResult.Items.Clear();

            // FileMode.Create makes a new destination file or overwrites an existing one; the
            // output document is disposed when the using block ends.
            using (PdfDocument outDoc = new PdfDocument(txtDestPDF.Text, FileMode.Create, new PdfFormat("1.4", true, true)))
            {
                for (int j = 0; j < m_arSrcPDF.Count; j++)
                {
                    try
                    {
                        // If opening or copying a source throws, the catch marks only that file as
                        // failed and the loop goes on, so one bad file does not stop the rest.
                        PdfDocument inDoc = new PdfDocument(m_arSrcPDF[j], true);
                        outDoc.Pages.AddRange(inDoc.Pages.ToArray());
                        inDoc.Dispose();
                        // Saving after each source writes the pages merged so far before the next
                        // file is opened.
                        outDoc.SaveChanges();
                        succeeded = true;
                    }
                    catch
                    {
                        succeeded = false;
                    }

                    progressValue++;

                    // The loop runs on the UI thread. Invoking the setter at Background priority
                    // lets the dispatcher run pending higher-priority work, such as rendering, so
                    // the bar can move during the merge.
                    Dispatcher.Invoke(updateBar, System.Windows.Threading.DispatcherPriority.Background       //Progress status bar control code
                                   , new object[] { System.Windows.Controls.Primitives.RangeBase.ValueProperty, progressValue });

                    // Result 항목을 표시하기 위해
                    if (succeeded)
                    {
                        // Result lines follow the list order, one per source, so a failed file can
                        // be matched to its position.
                        lbResult.Items.Add("Success : " + m_arSrcPDF[j]);
                    }
                    else if (!succeeded)
                    {
                        lbResult.Items.Add("Fail : " + m_arSrcPDF[j]);
                    }
                }
            }

            //----------------------
            // Opening the destination folder
            //----------------------
            if (cbOpen_SavingFolder.IsChecked == true)
            {
                // This runs after the using block, so the output document is already disposed when
                // its folder is opened.
                System.Diagnostics.Process.Start(Path.GetDirectoryName(txtDestPDF.Text) + @"\");
            }
        }
        #endregion

        #region "Forcus Menu"
        private void btClose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Setting DialogResult on a window shown with ShowDialog makes that call return true
            // to the caller.
            this.DialogResult = true;
            this.Close();
        }
        #endregion

        #region "Form Close시에 처리함"

        private void btnMainToDocumentConvert_Activated(object sender, EventArgs e)
        {
        }

        private void fLDGImgByPdfMerge_LocationChanged(object sender, EventArgs e)
        {
        }

        private void fLDGImgByPdfMerge_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

        #region "폼 종료"

        // 폼 종료 직전
        private void fLDGImgByPdfMerge_FormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        #endregion

        #endregion

        #region "Drag & Drop"

        private void listBox1_DragEnter(object sender, System.Windows.DragEventArgs e)
        {
            // Any drag that is not a file drop gets no effect, so the list accepts only files.
            if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop)) //파일형태로 Drag&Drop 됬찌 확인
            {
                e.Effects = System.Windows.DragDropEffects.Copy;
            }
            else
            {
                e.Effects = System.Windows.DragDropEffects.None;
            }
        }

        private void listBox1_DragDrop(object sender, System.Windows.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop))
            {
                // Each dropped path goes through FileChk, so paths without a .pdf extension are
                // skipped without a message.
                string[] paths = (string[])e.Data.GetData(System.Windows.DataFormats.FileDrop);
                foreach (string val in paths)
                {
                    if (FileChk(val))
                    {
                        m_arSrcPDF.Add(val);
                    }
                }
                ShowListBox();
            }
        }

        #endregion

        #region "운영용 함수 모음"
        private bool FileChk(string filename)
        {
            string extension = Path.GetExtension(filename);

            // Only the extension is compared, ignoring case, so a name ending in .PDF passes; the
            // file's contents are not read.
            if (string.Equals(extension, ".pdf", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void ShowListBox()
        {
            // Rebuilding from scratch also clears the selection, so callers that need one set
            // SelectedIndex afterwards.
            lbSrcPDF.Items.Clear();

            for (int i = 0; i < m_arSrcPDF.Count; i++)
            {
                lbSrcPDF.Items.Add(m_arSrcPDF[i]);
            }
        }

        #endregion
    }
}
