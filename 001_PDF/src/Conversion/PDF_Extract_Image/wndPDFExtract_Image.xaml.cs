/*
 * Collects PDF paths in a list and, for each one, writes every image resource found in the PDF to
 * a chosen folder as a numbered .bmp file. Paths enter srcPDF_List from the file dialog, a
 * whole-folder scan or drag and drop onto lbSrcPDF, and update_lbDocSrc_list rebuilds the list box
 * from that list so both keep the same order and indexes. The destination folder is stored in
 * strInitFolder and shown in txtDestPDF_Path. stepConvert checks the text box, but output paths
 * are built from the field. One progress step and one lbResult line are produced per source file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;

using System.IO;
using System.Diagnostics;
using Vintasoft.Imaging;
using Vintasoft.Imaging.Codecs.ImageFiles.JBig2;
using Vintasoft.Imaging.Metadata;
using Vintasoft.Imaging.Pdf;
using Vintasoft.Imaging.Pdf.Tree;
using Vintasoft.Imaging.Pdf.Tree.Annotations;
using Vintasoft.Imaging.Utils;

namespace 스마트PDF뷰어.Conversion.PDF_Extract_Image
{
    /// <summary>
    /// Interaction logic for wndPDFExtract_Image.xaml
    /// </summary>
    public partial class wndPDFExtract_Image : Window
    {

        MainWindow _main_window;
        /// <summary>
        /// Destination folder set only by btDestTxt_Path_Click; it stays null until a folder is
        /// picked.
        /// </summary>
        string strInitFolder;
        /// <summary>
        /// Paths in the order they were added; Add does no duplicate check, so a file added twice
        /// is processed twice.
        /// </summary>
        List<string> srcPDF_List;
        List<System.Drawing.Image> bmpImages;

        /// <summary>
        /// Single instances are kept so settings made in Window_Loaded last for every later
        /// ShowDialog; the folder dialog serves both the destination pick and the whole-folder add.
        /// </summary>
        System.Windows.Forms.OpenFileDialog openFileDialog1;
        System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;

        public wndPDFExtract_Image(MainWindow main_window)
        {
            srcPDF_List = new List<string>();
            bmpImages = new List<System.Drawing.Image>();  // create a list of bitmaps

            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();


            //
            // register imaging, annotation, PDF reader, PDF writer, PDF Visual Editor, JBIG2 and Jpeg2000 licenses
            //
            ImagingGlobalSettings.RegisterImaging("YOUR_USER_NAME", "YOUR_EMAIL", "YOUR_IMAGING_REGISTRATION_CODE");
            ImagingGlobalSettings.RegisterAnnotation("YOUR_ANNOTATION_REGISTRATION_CODE");
            ImagingGlobalSettings.RegisterPdfReader("YOUR_PDF_READER_REGISTRATION_CODE");
            ImagingGlobalSettings.RegisterPdfWriter("YOUR_PDF_WRITER_REGISTRATION_CODE");
            ImagingGlobalSettings.RegisterPdfVisualEditor("YOUR_PDF_VISUAL_EDITOR_REGISTRATION_CODE");
            ImagingGlobalSettings.RegisterJbig2("YOUR_JBIG2_REGISTRATION_CODE");
            ImagingGlobalSettings.RegisterJpeg2000("YOUR_JPEG2000_REGISTRATION_CODE");

            // Controls declared in XAML exist only after this call, and the constructor touches
            // none of them before it.
            InitializeComponent();

            _main_window = main_window;

        }


        //===================================================================
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The handlers are attached on each Loaded event.
            Allow_Dragdrop();

            openFileDialog1.Filter = "Document Files(PDF)|*.pdf|All files (*.*)|*.*";
            openFileDialog1.FileName = "Select Image File";

            // Multiselect fills FileNames with every pick, and btAdd_File_Click appends them all.
            openFileDialog1.Multiselect = true;

            btDestTxt_Path.Focus();
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {

        }


        private void stepDestTxtWordBinder(object sender ,RoutedEventArgs e)
        {
            // Opens the destination folder in the shell; an empty path only shows a notice.
            if (this.txtDestPDF_Path.Text != "")
            {
                Process.Start(this.txtDestPDF_Path.Text + @"\");               
            }
            else if (this.txtDestPDF_Path.Text == "")
            {
                MessageBox.Show("폴더 변경은 PDF파일 추출 완료 후에 가능합니다", "알림", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        private void btDestTxt_Path_Click(object sender, RoutedEventArgs e)
        {
            // On Cancel both the field and the text box keep their old values.
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                strInitFolder = folderBrowserDialog.SelectedPath;
                txtDestPDF_Path.Text = strInitFolder;
            }

        }  // private void btDestTxt_Path_Click(object sender, RoutedEventArgs e)


        private void btAdd_File_Click(object sender, RoutedEventArgs e)
        {

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                // Files are appended in FileNames order, and the list box is rebuilt once after
                // the loop.
                for (int i = 0; i < openFileDialog1.FileNames.Length; i++)
                {
                    srcPDF_List.Add(openFileDialog1.FileNames[i]);
                }

                update_lbDocSrc_list();
            }

        }

        private void btWhole_dir_Click(object sender, RoutedEventArgs e)
        {

            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // GetFiles without a pattern lists only files directly in the folder, not in
                // subfolders; isDocFile_PDF then keeps the .pdf ones.
                string[] str_path_to_docFiles = Directory.GetFiles(folderBrowserDialog.SelectedPath);

                for (int i = 0; i < str_path_to_docFiles.Length; i++)
                {
                    if (isDocFile_PDF(str_path_to_docFiles[i]))
                    {
                        srcPDF_List.Add(str_path_to_docFiles[i]);
                    }
                }

                update_lbDocSrc_list();
            }
        }


        private void lbSrcPDF_RemoveItem(object sender, RoutedEventArgs e)
        {
            if (lbSrcPDF.Items.Count <= 0)
            {
                return;
            }

            int selectedIndex = lbSrcPDF.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected.
            if (selectedIndex < 0)
            {
                return;
            }
            // Removing by the list box index works because the list box mirrors srcPDF_List item
            // for item.
            srcPDF_List.RemoveAt(selectedIndex);
            update_lbDocSrc_list();

            // Example: with 3 items, removing index 2 leaves 2 items; 2 >= 2, so index 1 is
            // selected. Removing the only item selects -1, which clears the selection.
            if (selectedIndex >= lbSrcPDF.Items.Count)
            {
                lbSrcPDF.SelectedIndex = (lbSrcPDF.Items.Count - 1);
            }
            else
                lbSrcPDF.SelectedIndex = selectedIndex;
        }

        private void lbSrcPDF_RemoveAllItems(object sender, RoutedEventArgs e)
        {
            srcPDF_List.Clear();
            update_lbDocSrc_list();
        }

        private void stepConvert(object sender, RoutedEventArgs e)
        {

            if (txtDestPDF_Path.Text == "")
            {
                MessageBox.Show("기준 폴더를 선택하세요.\n 잘못된 문서경로(txt폴더)", "알림", MessageBoxButton.OK, MessageBoxImage.Information);
                btDestTxt_Path.Focus();
                return;
            }

            if (lbSrcPDF.Items.Count <= 0)
            {
                MessageBox.Show("PDF 파일을 선택 후 실행이 가능합니다.", "알림", MessageBoxButton.OK, MessageBoxImage.Information);
                btAdd_File.Focus();
                return;
            }


            string save_pathfilename = "";

            bool isConvert = false;
            lbResult.Items.Clear();

            progressBar1.Minimum = 0;
            // Each source file is one step, so after the last file Value equals Maximum.
            progressBar1.Maximum = srcPDF_List.Count;
            progressBar1.Value = 0;
            double pagePrgVal = 0;
            // Bound to progressBar1.SetValue. Invoking it at Background priority from the UI
            // thread lets higher-priority work, such as rendering, run first, so the bar can
            // repaint during the loop.
            ProgressValueSetter prg_page = new ProgressValueSetter(progressBar1.SetValue);

            for (int i = 0; i < srcPDF_List.Count; i++)
            {
                try
                {
                    // This is the destination folder plus the source name without extension, and
                    // it is used only in the result message.
                    save_pathfilename = get_save_DocWPFilename(srcPDF_List[i], strInitFolder);
                    // An exception from opening the PDF lands in the catch below and marks the
                    // file as failed; errors on single images are handled inside
                    // Extract_Image_FromOnePDF.
                    Extract_Image_FromOnePDF(srcPDF_List[i]);

                    isConvert = true;
                }
                catch
                {
                    isConvert = false;
                }

                // The pre-increment makes the first file report 1.
                progressBar1.Dispatcher.Invoke(
                                 prg_page,
                                 DispatcherPriority.Background,
                                 new object[] { ProgressBar.ValueProperty, ++pagePrgVal });

                if (isConvert == true)
                    lbResult.Items.Add("성공: 텍스트와 이미지 추출 성공 " + save_pathfilename + ".bmp");

                if (isConvert == false)
                    lbResult.Items.Add("실패: 텍스트와 이미지 추출 실패 " + save_pathfilename + ".bmp");
            }

            // IsChecked is bool?, so a null state counts as unchecked.
            if (chkOpen_SavingFolder.IsChecked == true)
            {
                Process.Start(txtDestPDF_Path.Text + @"\");                    
            }
        }   //private void stepConvert(object sender, RoutedEventArgs e)

        private void doneClick(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult is only allowed on a window shown with ShowDialog; on a window
            // opened with Show it throws InvalidOperationException.
            this.DialogResult = true;
            this.Close();
        }

        //======================= Argument Window ========================
        private void arg_wndPDF2Image_Activated(object sender, EventArgs e)
        {
        }

        private void arg_wndPDF2Image_LocationChanged(object sender, EventArgs e)
        {
        }

        private void arg_wndPDF2Image_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

        private void arg_wndPDF2Image_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        //===================================================================


        private void Allow_Dragdrop()
        {
            // DragEnter and Drop fire only when AllowDrop is true.
            lbSrcPDF.AllowDrop = true;

            lbSrcPDF.DragEnter += new DragEventHandler(lbDest_Txt_DragEnter);
            lbSrcPDF.Drop += new DragEventHandler(lbSrcDoc_Drop);
        }


        private void lbDest_Txt_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect; any other data gets None.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effects = DragDropEffects.Copy;
            else
                e.Effects = DragDropEffects.None;
        }


        private void lbSrcDoc_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Every dropped path is checked by extension before it is added.
                string[] dragdroppedFile = ((string[])e.Data.GetData(DataFormats.FileDrop));

                for (int i = 0; i < dragdroppedFile.Length; i++)
                {
                    if (isDocFile_PDF(dragdroppedFile[i]))
                    {
                        srcPDF_List.Add(dragdroppedFile[i]);
                    }
                }

                update_lbDocSrc_list();
            }
        }

        private void update_lbDocSrc_list()
        {
            // The list box is fully rebuilt each time to keep its indexes aligned with
            // srcPDF_List.
            lbSrcPDF.Items.Clear();

            for (int i = 0; i < srcPDF_List.Count; i++)
            {
                lbSrcPDF.Items.Add(srcPDF_List[i]);
            }
        }


        private bool isDocFile_PDF(string str_path_toFile)
        {
            bool isDocFile = false;

            string cur_ext;

            // GetExtension returns the extension with its leading dot, or an empty string when the
            // path has none.
            cur_ext = System.IO.Path.GetExtension(str_path_toFile);

            // The comparison ignores case, so "a.PDF" is taken by folder add and drag and drop.
            // Files picked in the file dialog are not filtered by this method.
            if (string.Equals(cur_ext, ".pdf", StringComparison.OrdinalIgnoreCase))
            {
                isDocFile = true;
            }

            return isDocFile;
        }

        //==============================================================================
        private string get_save_DocWPFilename(string strFullPathFilename, string destPath)
        {
            string cur_fullpath_docFilename;
            string final_cur_fullpath_docFilename;

            // Example: "C:\docs\report.pdf" gives "report", which combined with "D:\out" gives
            // "D:\out\report".
            cur_fullpath_docFilename = System.IO.Path.GetFileNameWithoutExtension(strFullPathFilename);

            final_cur_fullpath_docFilename = System.IO.Path.Combine(destPath, cur_fullpath_docFilename);

            return final_cur_fullpath_docFilename;
        }

        /// <summary>
        /// Any failure while opening the document propagates to the caller. Failures on single
        /// images are reported in a message box, and the loop goes on with the next image.
        /// </summary>
        public void Extract_Image_FromOnePDF(string src_pdf_pathfilename)
        {
            string dest_img_pathfilename = "";
            string only_file_name = System.IO.Path.GetFileNameWithoutExtension(src_pdf_pathfilename);
            string combined_folder_file_fullname = System.IO.Path.Combine(strInitFolder, only_file_name);


            using (PdfDocument pdfDocument = new PdfDocument(src_pdf_pathfilename))
            {
                // The index of each resource in this array becomes the number in its output file
                // name.
                PdfImageResource[] pdfImageResources = pdfDocument.GetImages();


                for (int i = 0; i < pdfImageResources.Length; i++)
                {
                    try
                    {
                        // Example: the third resource of "report.pdf" goes to
                        // "D:\out\report_image_2.bmp". Two sources with the same file name in
                        // different folders produce the same output names.
                        dest_img_pathfilename = combined_folder_file_fullname + "_image_" + i.ToString() + ".bmp";
                        // Both the PDF document and each decoded image are disposed by their using
                        // blocks once they have been used.
                        using (VintasoftImage image = pdfImageResources[i].GetImage())
                        {
                            image.Save(dest_img_pathfilename);
                        }
                    }
                    catch (Exception e1)
                    {
                        // The message box waits for the user on each failing image, so a PDF with
                        // many bad images shows one box per image.
                        MessageBox.Show(e1.ToString());
                    }
                }
            }
        }


        /// <summary>
        /// Its signature matches DependencyObject.SetValue(DependencyProperty, object), so
        /// progressBar1.SetValue can be bound to it as a method group.
        /// </summary>
        private delegate void ProgressValueSetter(DependencyProperty dp, object value);
    }
}
