/*
 * Stamps one image onto every page of a list of PDF files with the Syncfusion PDF library and
 * saves each result under the same base name in a chosen folder. The source list is built from a
 * file dialog, a folder scan or drag and drop. _SrcPDF_PathFilenameList is the master copy, and
 * UpdatelistbSrcPDF rebuilds lbSrcPDF from it, so list box indices always match list indices.
 * Apply first checks the text boxes, then watermarks each file in turn, logging success or failure
 * in lbResult and moving the progress bar. Preview hands the work to a companion preview window,
 * and closing removes temporary preview PDFs from the program data folder.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;


using System.IO;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using Syncfusion.Pdf.Graphics;





namespace 스마트PDF뷰어.Conversion.PDF_Watermark_Image_2
{
    /// <summary>
    /// Interaction logic for wndPDFWatermark_Image.xaml
    /// </summary>
    public partial class wndPDFWatermark_Image : Window
    {
        private enum PreviewStage
        {
            NotRendered,
            Rendered
        }

        private enum ViewStage
        {
            NotLoaded,
            Loaded
        }

        /// <summary>
        /// Its signature matches DependencyObject.SetValue(DependencyProperty, object), so
        /// progressBar1.SetValue can be wrapped and queued through the Dispatcher during the apply
        /// loop.
        /// </summary>
        private delegate void SetProgressValueDelegate(DependencyProperty dp, object value);

        private MainWindow mMainWindow;
        /// <summary>
        /// Set to Rendered once the window's content has first been drawn.
        /// </summary>
        private PreviewStage _InitWindow_Loaded_Flag;
        private ViewStage _MainWindow_Loaded_Flag;

        private string _SavingFolder;
        private string _ImageFilename;
        /// <summary>
        /// The master list of source paths. It is never de-duplicated, so adding the same file
        /// twice gives two entries and two passes in Apply.
        /// </summary>
        private List<string> _SrcPDF_PathFilenameList = new List<string>();
        private List<string> _ResultPDF_PathFilenameList = new List<string>();
        /// <summary>
        /// Indices into _SrcPDF_PathFilenameList that DeleteList reads.
        /// </summary>
        private List<int> _SelIndexList = new List<int>();

        private Microsoft.Win32.OpenFileDialog openFileDlg_Image = new Microsoft.Win32.OpenFileDialog();
        private Microsoft.Win32.OpenFileDialog openFileDlg_PDF = new Microsoft.Win32.OpenFileDialog();
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();


                

        /// <summary>
        /// Get_ZoomRatio_OfWatermarkImage refreshes this from cbImage_Size on every call, and the
        /// draw branch in btApply_Click reads it right after that call.
        /// </summary>
        public int _SelectedIndex_ImageSize;//0:100%, 1:full page, 2:zoom ratio
        public int _PreviewFile_Index;


        /// <summary>
        /// Held so repeated previews reuse one window; it is reset to null when that window reports
        /// it has closed.
        /// </summary>
        private wndPDFWatermarkImage_Preview mPDFWatermarkImage_Preview;


        public wndPDFWatermark_Image(MainWindow main_window)
        {

            InitializeComponent();

            this.mMainWindow = main_window;

               
        }




        //image drag & drawing event
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //1st drawing event
            Define_DragAndDrop_Files();


            // The trailing semicolon leaves an empty last pattern, but the listed image extensions
            // are what the dialog filters on.
            openFileDlg_Image.Filter = "Image Files|*.jpg;*.png;*.gif;*.bmp;*.tif;*.tiff;"; //최초 필터링
            openFileDlg_Image.FileName = "Image"; //셀렉트 파일창에 나타난 기본 문구 ; 확정 시 나타냄
            openFileDlg_Image.Multiselect = false; //single file selection

            openFileDlg_PDF.Filter = "PDF Files|*.pdf";
            openFileDlg_PDF.FileName = "PDF"; //셀렉트 파일창에 나타난 기본 문구 ; 확정 시 나타냄
            // Multi-select lets btAdd_File_Click append every chosen file in one pass.
            openFileDlg_PDF.Multiselect = true; //multiple file selection

            btDestPDF_Path.Focus();

            // The items must be added before Image_Size_Combobox sets index 1, because index 1
            // needs at least two items to exist.
            Add_Items_Combobox_ImageSize();
            Image_Size_Combobox();

            return;
        }


        private void Window_ContentRendered(object sender, EventArgs e)
        {
            _InitWindow_Loaded_Flag = PreviewStage.Rendered;            
        }


        private void Window_Activated(object sender, EventArgs e)
           {         
                
        }



        private void Window_LocationChanged(object sender, EventArgs e)
        {

        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {

        }


        private void PDFWatermarkImage_Preview_Closed_Event(object sender, EventArgs e)
        {
            // Clearing the reference makes the next Preview click build a fresh window instead of
            // using a closed one.
            mPDFWatermarkImage_Preview = null;
        }



        //for image overlay drag & drop event
        private void Define_DragAndDrop_Files()
        {
            // Only lbSrcPDF accepts dropped files; the handlers below decide the cursor and which
            // paths are kept.
            lbSrcPDF.AllowDrop = true;
            lbSrcPDF.DragEnter += new DragEventHandler(listview_DragEnter);
            lbSrcPDF.Drop += new DragEventHandler(listview_DragDrop);
        }

        private void listview_DragEnter(object sender, DragEventArgs e)
        {
            //drag&drop file

            // 리스트사진으로 드래그 되었을 때  
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // 마우스의 커서를 복사표시로 변경  
                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                // 마우스의 커서를 금지표시로 변경  
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Each dropped path is filtered by extension, so folders and non-PDF files are silently
        /// skipped. Kept paths are appended after any already listed.
        /// </summary>
        private void listview_DragDrop(object sender, DragEventArgs e)
        {

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                foreach (string s in (string[])e.Data.GetData(DataFormats.FileDrop))
                {
                    if (Check_StringPathFile_PDF(s))
                    {
                        _SrcPDF_PathFilenameList.Add(s);
                    }
                }
                
                UpdatelistbSrcPDF();

            }
        }

        



        private void btDestPDF_Open_Click(object sender, RoutedEventArgs e)
        {
            // The folder is taken from the text box. Starting the path with a trailing backslash
            // lets the shell open it as a folder window.
            if (txtDestPDF_Path.Text != "")
            {
                System.Diagnostics.Process.Start(txtDestPDF_Path.Text + "\\");
            }
            else if (txtDestPDF_Path.Text == "")
            {
                // With no folder chosen, an information message asks the user to select one.
                System.Windows.MessageBox.Show("저장 폴더가 없습니다. \r\n 폴더를 선택하세요.", "Information_30", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }


        private void btDestPDF_Path_Click(object sender, RoutedEventArgs e)
        {
            if (folderBrowserDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Apply builds output paths from _SavingFolder, while it checks txtDestPDF_Path;
                // both are set here together.
                _SavingFolder = folderBrowserDlg.SelectedPath;
                txtDestPDF_Path.Text = _SavingFolder;
            }
        }

        private void btSrcImage_Click(object sender, RoutedEventArgs e)
        {
            if (openFileDlg_Image.ShowDialog() == true)
            {
                _ImageFilename = openFileDlg_Image.FileName;
                txtSrcImage_PathFilename.Text = _ImageFilename;
            }
        }


        /// <summary>
        /// Unlike the drop and folder paths, these names are not re-checked by
        /// Check_StringPathFile_PDF, so only the dialog's PDF filter limits them.
        /// </summary>
        private void btAdd_File_Click(object sender, RoutedEventArgs e)
        {
            if (openFileDlg_PDF.ShowDialog() == true)
            {
                for (int i = 0; i < openFileDlg_PDF.FileNames.Length; i++)
                {
                    _SrcPDF_PathFilenameList.Add(openFileDlg_PDF.FileNames[i]);
                }
                UpdatelistbSrcPDF();
            }
        }

        private void btAdd_Folder_Click(object sender, RoutedEventArgs e)
        {
            if (folderBrowserDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only the top level of the chosen folder is scanned; subfolders are not searched.
                string[] files = System.IO.Directory.GetFiles(folderBrowserDlg.SelectedPath);
                for (int i = 0; i < files.Length; i++)
                {
                    if (Check_StringPathFile_PDF(files[i]))
                    {
                        _SrcPDF_PathFilenameList.Add(files[i]);
                    }
                }
                UpdatelistbSrcPDF();
            }
        }

        private void btDeleteFile_Click(object sender, RoutedEventArgs e)
        {

            if (lbSrcPDF.Items.Count <= 0)
                return;

            // The selected index can be used on the master list directly because the list box
            // mirrors it one-to-one.
            int selIndex = lbSrcPDF.SelectedIndex;
            if (selIndex < 0)
                return;
            
            _SrcPDF_PathFilenameList.RemoveAt(selIndex);
            UpdatelistbSrcPDF();

            // Keeps a selection near the removed row. With 3 items and index 2 removed, 2 items
            // remain and index 1 is selected. When the list empties, Count - 1 is -1, which clears
            // the selection.
            if (selIndex >= lbSrcPDF.Items.Count)
                lbSrcPDF.SelectedIndex = lbSrcPDF.Items.Count - 1;
            else
                lbSrcPDF.SelectedIndex = selIndex;
            
           
        }


        private void btDeleteAll_Click(object sender, RoutedEventArgs e)
        {
            _SrcPDF_PathFilenameList.Clear();
            UpdatelistbSrcPDF();

        }

        
        private void btPreview_Click(object sender, RoutedEventArgs e)
        {
            //preview ui: _PDFWatermarkImage_Preview
            //preview logic:
            //1. step:create a temp empty PDF file       
            //2. step:apply watermark to the temp PDF file


            if (mPDFWatermarkImage_Preview == null)
            {
                // The preview window gets this window so it can reach its settings; the closed
                // event is hooked only once, when the window is created.
                mPDFWatermarkImage_Preview = new wndPDFWatermarkImage_Preview(this);
                mPDFWatermarkImage_Preview._PreviewClosed_Event += new EventHandler(PDFWatermarkImage_Preview_Closed_Event);
            }


            //delete temp PDF
            mPDFWatermarkImage_Preview.Delete_TempPDF();

            //create preview PDF
            mPDFWatermarkImage_Preview.Create_NewEmptyPDF();

            //draw image watermark
            mPDFWatermarkImage_Preview.Draw_ImageWatermark_ToPreviewPDF();


            // Order matters here: the old temp file is removed, a new empty PDF is made, the
            // watermark is drawn into it, and only then is the window shown.
            mPDFWatermarkImage_Preview.Show();

            try
            {
                // The viewer is unloaded first so the newly written temp file is read again rather
                // than the old one kept. Any load error is swallowed and the viewer is left as it
                // was.
                mPDFWatermarkImage_Preview.pdfViewer1.Unload(false);
                mPDFWatermarkImage_Preview.pdfViewer1.Load(mPDFWatermarkImage_Preview._PreviewPDF_PathFilename);
            }
            catch
            {
                
            }

        }



        /// <summary>
        /// Each field is checked in turn and the first failure shows a message, clears the field if
        /// its value was bad, moves focus there and stops. No file is touched until every check
        /// passes.
        /// </summary>
        private void btApply_Click(object sender, RoutedEventArgs e)
        {
            //apply watermark

            //check param.
            if (txtDestPDF_Path.Text == "")
            {
                System.Windows.MessageBox.Show("The saving folder is not selected.");
                btDestPDF_Path.Focus();
                return;
            }
            if (txtSrcImage_PathFilename.Text == "")
            {
                System.Windows.MessageBox.Show("The watermark image is not selected.");
                btSrcImage.Focus();
                return;
            }

            if (txtText_Transparent.Text == "")
            {
                System.Windows.MessageBox.Show("Transparent value is not entered.");
                txtText_Transparent.Focus();
                return;
            }
            if (Check_Number_Float(txtText_Transparent.Text) == false)
            {
                System.Windows.MessageBox.Show("Entered transparent value is not numeric.");
                txtText_Transparent.Text = "";
                txtText_Transparent.Focus();
                return;
            }
            if (Check_Unsigned_Number_Float(txtText_Transparent.Text) == false)
            {
                System.Windows.MessageBox.Show("Entered transparent value is not unsigned type.");
                txtText_Transparent.Text = "";
                txtText_Transparent.Focus();
                return;
            }
            // Accepts values above 0 up to and including 1. For example 0.5 and 1 pass, while 0
            // and 1.2 are rejected.
            float ztransparent = Convert.ToSingle(txtText_Transparent.Text);
            if (ztransparent <= 0 || ztransparent > 1)
            {
                System.Windows.MessageBox.Show("The transparent value have to be bigger than 0 and less than 1.");
                txtText_Transparent.Text = "";
                txtText_Transparent.Focus();
                return;
            }




            // These X, Y and zoom checks run in every image-size mode, so fields hidden by the
            // combo box still need valid numbers.
            if (txtImage_X.Text == "")
            {
                System.Windows.MessageBox.Show("Image_X value is not entered.");
                txtImage_X.Focus();
                return;
            }
            if (Check_Number_Float(txtImage_X.Text) == false)
            {
                System.Windows.MessageBox.Show("Entered Image_X value is not numeric.");
                txtImage_X.Text = "";
                txtImage_X.Focus();
                return;
            }
            if (Check_Unsigned_Number_Float(txtImage_X.Text) == false)
            {
                System.Windows.MessageBox.Show("Entered Image_X value is not unsigned type.");
                txtImage_X.Text = "";
                txtImage_X.Focus();
                return;
            }
            if (txtImage_Y.Text == "")
            {
                System.Windows.MessageBox.Show("Image_Y value is not entered.");
                txtImage_Y.Focus();
                return;
            }
            if (Check_Number_Float(txtImage_Y.Text) == false)
            {
                System.Windows.MessageBox.Show("Entered Image_Y value is not numeric.");
                txtImage_Y.Text = "";
                txtImage_Y.Focus();
                return;
            }
            if (Check_Unsigned_Number_Float(txtImage_Y.Text) == false)
            {
                System.Windows.MessageBox.Show("Entered Image_Y value is not unsigned type.");
                txtImage_Y.Text = "";
                txtImage_Y.Focus();
                return;
            }

            if (txtImageSize_ZoomRatio.Text == "")
            {
                System.Windows.MessageBox.Show("The image size zoom ratio value is not entered.");
                txtImageSize_ZoomRatio.Focus();
                return;
            }
            if (Check_Number_Float(txtImageSize_ZoomRatio.Text) == false)
            {
                System.Windows.MessageBox.Show("Entered image size zoom ratio value is not numeric.");
                txtImageSize_ZoomRatio.Text = "";
                txtImageSize_ZoomRatio.Focus();
                return;
            }
            if (Check_Unsigned_Number_Float(txtImageSize_ZoomRatio.Text) == false)
            {
                System.Windows.MessageBox.Show("Entered image size zoom ratio value is not unsigned type.");
                txtImageSize_ZoomRatio.Text = "";
                txtImageSize_ZoomRatio.Focus();
                return;
            }
            // Zero passes the unsigned check, so this separate test is what rejects a zero ratio.
            float zImageSize_ZoomRatio = Convert.ToSingle(txtImageSize_ZoomRatio.Text);
            if (zImageSize_ZoomRatio <= 0)
            {
                System.Windows.MessageBox.Show("The image size zoom ratio value have to be bigger than 0.");
                txtImageSize_ZoomRatio.Text = "";
                txtImageSize_ZoomRatio.Focus();
                return;
            }



            // The list box count stands in for the source list count, since the two always match.
            if (lbSrcPDF.Items.Count <= 0)
            {
                System.Windows.MessageBox.Show("No file selected. Please select PDF files to watermark.");
                btAdd_File.Focus();
                return;
            }

            string destFilename = "";
            bool isOk = false;

            //progress bar
            progressBar1.Minimum = 0;
            // One progress step per source file, so the bar is full after the last file whether it
            // passed or failed.
            progressBar1.Maximum = _SrcPDF_PathFilenameList.Count;
            progressBar1.Value = 0;

            // progressBar1.SetValue is wrapped in the delegate so the Dispatcher.Invoke below can
            // call it.
            var updateProgress = new SetProgressValueDelegate(progressBar1.SetValue);
            double progressValue = 0;

            lbResult.Items.Clear();
            _ResultPDF_PathFilenameList.Clear();

            // Each file is handled on its own; an exception in one is caught, logged as "fail",
            // and the loop goes on to the next.
            for (int i = 0; i < _SrcPDF_PathFilenameList.Count; i++)
            {
                PdfLoadedDocument LDocument = null;
                try
                {
                    // Only the base name is kept. For example, C:\a\report.pdf and C:\b\report.pdf
                    // both become report.pdf in the saving folder, so the later file overwrites
                    // the earlier one.
                    destFilename = Make_Filename_Only_PDF(_SrcPDF_PathFilenameList[i], _SavingFolder);

                    #region  apply watermark , 5 Image from Image file @ C# Syncfusion PDF Library 7.19.0.41();

                    // Load an existing PDF document.
                    LDocument = new PdfLoadedDocument(_SrcPDF_PathFilenameList[i]);

                    // Access a PDF page.
                    for (int n = 0; n < LDocument.Pages.Count; n++)
                    {
                        // The image and every text value are read again for each page, so each
                        // page gets the same settings.
                        PdfPageBase LPage = LDocument.Pages[n];

                        // Get the PDF page graphics.
                        PdfGraphics graphics = LPage.Graphics;

                        // Load an image and draw the modified values.

                        //1. load image
                        PdfBitmap image = new PdfBitmap(_ImageFilename);

                        //2.1 transparent
                        float z_transparent = Convert.ToSingle(txtText_Transparent.Text);
                        //2.2 image_x
                        float z_imageX = Convert.ToSingle(txtImage_X.Text);
                        //2.3 image_y
                        float z_imageY = Convert.ToSingle(txtImage_Y.Text);
                        //2.4 zoomRatio: increase of decrease of ratio of image size
                        //_SelectedIndex_ImageSize=0 : set 1
                        //_SelectedIndex_ImageSize=1 : full page
                        //_SelectedIndex_ImageSize=2 : set zoom ratio (user define)
                        float z_zoomRatio_ImageSize = Get_ZoomRatio_OfWatermarkImage();


                        //3. apply transparent
                        graphics.SetTransparency(z_transparent);

                        //4. draw image watermark
                        if (_SelectedIndex_ImageSize == 0)
                        {
                            // Mode 0 draws the image at its own width and height with its top-left
                            // at X, Y.
                            graphics.DrawImage(image, z_imageX, z_imageY, image.Width, image.Height);
                        }
                        else if (_SelectedIndex_ImageSize == 1)
                        {
                            // Mode 1 ignores X, Y and the returned ratio and stretches the image
                            // from the page origin to the page client size.
                            graphics.DrawImage(image, new System.Drawing.PointF(0, 0), LPage.Graphics.ClientSize);
                        }
                        else if (_SelectedIndex_ImageSize == 2)
                        {
                            // Mode 2 scales both sides by the ratio. For example, a 200 x 100
                            // image at ratio 0.5 is drawn 100 x 50 at X, Y.
                            float z_imageW = image.Width * z_zoomRatio_ImageSize; 
                            float z_imageH = image.Height * z_zoomRatio_ImageSize;
                            graphics.DrawImage(image, z_imageX, z_imageY, z_imageW, z_imageH);
                        }

                    }

                    // Save the PDF document.
                    LDocument.Save(destFilename);

                    // A path is recorded only after Save returns, so a failed file adds no result
                    // entry.
                    _ResultPDF_PathFilenameList.Add(destFilename);

                    // Close the document.
                    LDocument.Close(true);


                    #endregion

                    

                    // isOk is set on both the success and the failure path, so no value carries
                    // over from the previous file.
                    isOk = true;
            

                }
                catch
                {
                    isOk = false;
                    // The source is closed on failure too, so it is not left locked.
                    if (LDocument != null) LDocument.Close(true);
                }



                //progress bar
                progressValue++;
                // Invoking at Background priority from the UI thread lets higher-priority work
                // such as rendering run first, so the bar can redraw while this loop holds the
                // thread.
                this.Dispatcher.Invoke(updateProgress,System.Windows.Threading.DispatcherPriority.Background,ProgressBar.ValueProperty, progressValue);
                if(isOk)
                    lbResult.Items.Add("success: " + _SrcPDF_PathFilenameList[i]);
                else if(!isOk)
                    lbResult.Items.Add("fail: " + _SrcPDF_PathFilenameList[i]);


            }


            //open saving folder
            if (chkOpen_SavingFolder.IsChecked == true)
            {
                // The folder is opened even if some or all files failed.
                System.Diagnostics.Process.Start(_SavingFolder +"\\");
            }



            return;
        }



        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult and then closing raises Window_Closing, which does the cleanup.
            this.DialogResult = true;
            this.Close();
        }







	    private void Window_UnLoaded(object sender, EventArgs e)
        {
        }
        

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // Temp previews are deleted before the preview window is closed.
            Delete_TempPDF();

            if (mPDFWatermarkImage_Preview != null)
                mPDFWatermarkImage_Preview.Close();
        }





        private void Image_Size_Combobox()
        {
            // The dialog starts in full-page mode, index 1.
            cbImage_Size.SelectedIndex = 1;
        }
        void cbImage_Size_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {


            // The index decides which inputs are shown. Index 0 shows X and Y, index 1 hides all
            // three, and index 2 shows X, Y and the zoom ratio. Any other index leaves the
            // visibility as it was.
            int nSelectedItem = cbImage_Size.SelectedIndex;
            switch (nSelectedItem)
            {
                case 0:
                    tbImage_X_1.Visibility = tbImage_X_2.Visibility = txtImage_X.Visibility = System.Windows.Visibility.Visible;
                    tbImage_Y_1.Visibility = tbImage_Y_2.Visibility = txtImage_Y.Visibility = System.Windows.Visibility.Visible;
                    tbageSize_ZoomRatio_1.Visibility = tbageSize_ZoomRatio_2.Visibility = txtImageSize_ZoomRatio.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case 1:
                    tbImage_X_1.Visibility = tbImage_X_2.Visibility = txtImage_X.Visibility = System.Windows.Visibility.Collapsed;
                    tbImage_Y_1.Visibility = tbImage_Y_2.Visibility = txtImage_Y.Visibility = System.Windows.Visibility.Collapsed;
                    tbageSize_ZoomRatio_1.Visibility = tbageSize_ZoomRatio_2.Visibility = txtImageSize_ZoomRatio.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case 2:
                    tbImage_X_1.Visibility = tbImage_X_2.Visibility = txtImage_X.Visibility = System.Windows.Visibility.Visible;
                    tbImage_Y_1.Visibility = tbImage_Y_2.Visibility = txtImage_Y.Visibility = System.Windows.Visibility.Visible;
                    tbageSize_ZoomRatio_1.Visibility = tbageSize_ZoomRatio_2.Visibility = txtImageSize_ZoomRatio.Visibility = System.Windows.Visibility.Visible;
                    break;
                default:
                    break;
            }
        }

        private void Add_Items_Combobox_ImageSize()
        {
            // The order of these items sets the index meanings that the draw branch and
            // Get_ZoomRatio_OfWatermarkImage depend on.
            cbImage_Size.Items.Add("image size 100%");
            cbImage_Size.Items.Add("image size restore to pdf size");
            cbImage_Size.Items.Add("image size zoom ratio");
        }





                   private bool Check_StringPathFile_PDF(string pathfilename)
        {
            // The comparison ignores case, so a file ending in ".PDF" is accepted.
            if (string.Equals(System.IO.Path.GetExtension(pathfilename), ".pdf", StringComparison.OrdinalIgnoreCase))
                return true;
            else
                return false;
        }

        /// <summary>
        /// The list box is cleared and refilled from the master list, so it always shows the master
        /// list's contents and order.
        /// </summary>
        private void UpdatelistbSrcPDF()
        {
            lbSrcPDF.Items.Clear();
            for (int i = 0; i < _SrcPDF_PathFilenameList.Count; i++)
            {
                lbSrcPDF.Items.Add(_SrcPDF_PathFilenameList[i]);
            }
        }
        
        /// <summary>
        /// For example, with folder D:\out, "C:\in\Book.v2.PDF" becomes "D:\out\Book.v2.pdf". Only
        /// the last extension is replaced, and it is always written in lower case.
        /// </summary>
        private string Make_Filename_Only_PDF(string s, string savingFolder)
        {
            string strfilename;
            strfilename = System.IO.Path.GetFileNameWithoutExtension(s) + ".pdf";
            return System.IO.Path.Combine(savingFolder, strfilename);
        }

        /// <summary>
        /// The selected indices are turned into paths first, so removing entries cannot shift the
        /// indices still to be read. Remove drops the first matching path, so with duplicates the
        /// earliest copy goes.
        /// </summary>
        private void DeleteList()
        {
            List<string> szlistTemp = new List<string>();
            for (int i=0;i<_SelIndexList.Count;i++)
            {
                szlistTemp.Add(_SrcPDF_PathFilenameList[_SelIndexList[i]]);
            }
            for(int i=0;i<szlistTemp.Count;i++)
            {
                _SrcPDF_PathFilenameList.Remove(szlistTemp[i]);
            }
        }
        
        private bool Check_Number_Integer(string s)
        {
            int i;
            return Int32.TryParse(s, out i);
        }

        /// <summary>
        /// Uses the current culture, like the Convert.ToSingle calls that follow it, so both read
        /// the same decimal separator.
        /// </summary>
        private bool Check_Number_Float(string s)
        {
            float i;
            return float.TryParse(s, out i);
        }

        /// <summary>
        /// Convert.ToSingle throws on text it cannot parse, so Check_Number_Float must pass first,
        /// as it does in btApply_Click. Zero counts as unsigned here.
        /// </summary>
        private bool Check_Unsigned_Number_Float(string s)
        {
            if (Convert.ToSingle(s) >= 0)
                return true;
            else
                return false;
        }




        /// <summary>
        /// Besides returning the ratio, this updates _SelectedIndex_ImageSize, which btApply_Click
        /// reads right after the call. Index 0 gives 1, index 1 gives 2000, and any other index
        /// parses the zoom text box.
        /// </summary>
        public float Get_ZoomRatio_OfWatermarkImage()
        {
            _SelectedIndex_ImageSize = cbImage_Size.SelectedIndex;

            if (_SelectedIndex_ImageSize == 0)
                return 1;
            else if (_SelectedIndex_ImageSize == 1)
                return 2000;
            else
                return Convert.ToSingle(txtImageSize_ZoomRatio.Text);
        }

        /// <summary>
        /// Deletes every file in the program data folder whose name contains both "Preview_" and
        /// ".pdf" anywhere, using a case-sensitive match. A file that cannot be deleted is skipped
        /// without error, and subfolders are not searched.
        /// </summary>
        public void Delete_TempPDF()
        {
            //get files
            bool bstart = false, bend = false;
            System.IO.DirectoryInfo di = new DirectoryInfo(스마트PDF뷰어.Data.Program_Setting.Basic_DataFolder_Path);
            foreach (var files in di.GetFiles())
            {
                string szFilename = files.Name;

                bstart = szFilename.Contains("Preview_");
                bend = szFilename.Contains(".pdf");
                if (bstart)
                {
                    if (bend)
                    {
                        try
                        {
                            File.Delete(files.FullName);
                        }
                        catch
                        {

                        }
                    }
                }
            }
        }


    }
}
