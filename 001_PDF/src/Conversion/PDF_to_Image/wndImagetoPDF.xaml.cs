/*
 * Builds PDF files from a user-chosen list of image files, either one PDF per image saved into a
 * folder or one PDF holding one page per image saved under a single file name. The window keeps
 * the chosen paths in m_lstFiles and redraws the lbSrcImage list from it after every change, so
 * list index and list-box index always match. Files come from a multi-select open dialog, a folder
 * scan or a drag and drop, and can be removed, cleared or reordered. btOK_Click checks the inputs,
 * then draws each image onto a page scaled by SetDestImage. It reports each file's outcome in
 * lbResult, advances progressBar1 and can open the output folder in the shell.
 */
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Windows.Threading;
using System.Drawing;

namespace 스마트PDF뷰어.Conversion.PDF_to_Image
{ 
    public partial class wndImagetoPDF : Window
    {
        MainWindow m_MainWindow;

        /// <summary>
        /// EACH_PDF writes one PDF per image into the folder in txtDestPDF_Path. ONE_ALL_PDF writes
        /// every image as a page of the single file named in txtDestPDF_PathFilename.
        /// </summary>
        enum PdfOutputMode { EACH_PDF, ONE_ALL_PDF };
        /// <summary>
        /// Set only by the two radio-button handlers; before either fires it holds EACH_PDF, the
        /// enum's default value.
        /// </summary>
        PdfOutputMode m_Mode;

        /// <summary>
        /// The one list of source paths; lbSrcImage only mirrors it, and in the one-PDF mode its
        /// order is the page order.
        /// </summary>
        List<string> m_lstFiles;
        /// <summary>
        /// The same dialog instance picks both the output folder and the source folder to scan, so
        /// its SelectedPath is shared between the two uses.
        /// </summary>
        System.Windows.Forms.FolderBrowserDialog m_pdfOption;
        System.Windows.Forms.FolderBrowserDialog m_folderOption;
        System.Windows.Forms.SaveFileDialog m_saveFile;
        System.Windows.Forms.OpenFileDialog m_openFileList;

        /// <summary>
        /// Has the same shape as DependencyObject.SetValue, so progressBar1.SetValue can be bound
        /// to it and called through the dispatcher.
        /// </summary>
        private delegate void ProgressUpdater(DependencyProperty dp, object value);

        /// <summary>
        /// The dialogs are created once and reused, so settings made on them in Window_Loaded or
        /// btPdf_Path_Click persist across later openings.
        /// </summary>
        public wndImagetoPDF(MainWindow main_window)
        {
            InitializeComponent();

            m_lstFiles = new List<string>();

            m_pdfOption = new System.Windows.Forms.FolderBrowserDialog();
            m_folderOption = new System.Windows.Forms.FolderBrowserDialog();
            m_saveFile = new System.Windows.Forms.SaveFileDialog();
            m_openFileList = new System.Windows.Forms.OpenFileDialog();
            m_MainWindow = main_window;

        }

        /// <summary>
        /// InitControls runs last; it checks rbEach_PDF, whose Checked handler sets the mode and
        /// the option panels.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e) 
        {
            SetAcceptDrag();

            m_openFileList.Filter = "Image files (*.jpg;*.tiff;*.bmp;*.png) | *.jpg;*.tiff;*.bmp;*.png";
            m_openFileList.FileName = "Image File (*.jpg;*.png;*.tiff;*.bmp)";
            m_openFileList.Multiselect = true;
            btDestPDF_Path.Focus();

            InitControls();
        }
        private void Window_ContentRendered(object sender, EventArgs e) {  }
        /// <summary>
        /// Opens the current mode's output folder in the shell. In one-PDF mode that is the folder
        /// of the output file; if the matching text box is empty it shows a message instead.
        /// </summary>
        private void MenuClose_Click(object sender, RoutedEventArgs e)
        {
            if (m_Mode == PdfOutputMode.EACH_PDF)
            {
                if (txtDestPDF_Path.Text != "")
                {
                    System.Diagnostics.Process.Start(txtDestPDF_Path.Text + @"\");
                }
                else if (txtDestPDF_Path.Text == "")
                {
                    MessageBox.Show("PDF 저장 경로를 선택해주세요. ");
                }
            }
            else if(m_Mode == PdfOutputMode.ONE_ALL_PDF)
            {
                if (txtDestPDF_PathFilename.Text != "")
                {
                    System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(txtDestPDF_PathFilename.Text)) + @"\");
                }
                else if (txtDestPDF_PathFilename.Text == "")
                {
                    MessageBox.Show("PDF 출력 파일명을 입력해주세요. ");
                }
            }
        }
        /// <summary>
        /// Stores the chosen output folder for the one-PDF-per-image mode.
        /// </summary>
        private void btSrcDir_Search_Click(object sender, RoutedEventArgs e)
        {
            if (m_pdfOption.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtDestPDF_Path.Text = m_pdfOption.SelectedPath;
            }
        }
        /// <summary>
        /// Sets the output file for the one-PDF mode; the dialog adds ".pdf" when the user types a
        /// name without an extension.
        /// </summary>
        private void btPdf_Path_Click(object sender, RoutedEventArgs e)
        {
            m_saveFile.Title = "Please enter the name to be output";
            m_saveFile.DefaultExt = "pdf";
            m_saveFile.Filter = "Portable Document Format file(*.pdf)|*.pdf";
            m_saveFile.FilterIndex = 0;
            m_saveFile.RestoreDirectory = false;

            if (m_saveFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtDestPDF_PathFilename.Text = m_saveFile.FileName;
            }
        }
        /// <summary>
        /// Appends every selected file as picked, with no extension check and no check for
        /// duplicates, then redraws the list box.
        /// </summary>
        private void IMAGE(object sender, RoutedEventArgs e)
        {
            if (m_openFileList.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                for (int i = 0; i < m_openFileList.FileNames.Length; i++)
                {
                    m_lstFiles.Add(m_openFileList.FileNames[i]);
                }
                AddItemInit();
            }
        }
        /// <summary>
        /// Directory.GetFiles lists only the top level of the chosen folder. Only files passing
        /// CompareExt are appended, in the order GetFiles returns them.
        /// </summary>
        private void IMAGE_IN_DIRECTORY(object sender, RoutedEventArgs e)
        {
            if (m_pdfOption.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string[] files = Directory.GetFiles(m_pdfOption.SelectedPath);

                for (int i = 0; i < files.Length; i++)
                {
                    if (CompareExt(files[i]))
                    {
                        m_lstFiles.Add(files[i]);
                    }
                }
                AddItemInit();
            }
        }
        /// <summary>
        /// Because the list box is rebuilt from m_lstFiles, its selected index is also the index to
        /// remove from the list.
        /// </summary>
        private void btRemove_Click(object sender, RoutedEventArgs e)
        {
            if(lbSrcImage.Items.Count <= 0)
            {
                return;
            }

            int index = lbSrcImage.SelectedIndex;
            if (index < 0)
            {
                return;
            }

            m_lstFiles.RemoveAt(index);

            AddItemInit();

            // Keeps a selection after the removal. Removing index 2 of 3 items leaves 2, so the
            // selection moves to index 1; removing index 0 selects the item that moved up into
            // index 0.
            if (index >= lbSrcImage.Items.Count)
            {
                lbSrcImage.SelectedIndex = lbSrcImage.Items.Count - 1;
            }
            else
            {
                lbSrcImage.SelectedIndex = index;
            }
        }
        private void btClear_Click(object sender, RoutedEventArgs e)
        {
            m_lstFiles.Clear();
            AddItemInit();
        }
        /// <summary>
        /// Index 0 cannot move up. Otherwise the item is removed and reinserted one place earlier;
        /// for example index 2 goes to 1, and the selection follows it.
        /// </summary>
        private void btUp_Click(object sender, RoutedEventArgs e)
        {
            if (lbSrcImage.Items.Count <= 0)
            {
                return;
            }
            int index = lbSrcImage.SelectedIndex;
            if (index <= 0)
            {
                return;
            }
            string item = m_lstFiles[index];

            m_lstFiles.RemoveAt(index);
            m_lstFiles.Insert(index-1, item);
            AddItemInit();
            lbSrcImage.SelectedIndex = index - 1;
        }
        /// <summary>
        /// The last item cannot move down; with 4 items, index 3 returns at once.
        /// </summary>
        private void btDown_Click(object sender, RoutedEventArgs e)
        {
            if (lbSrcImage.Items.Count <= 0)
            {
                return;
            }
            int index = lbSrcImage.SelectedIndex;
            if (index < 0 || index >= lbSrcImage.Items.Count - 1)
            {
                return;
            }
            string item = m_lstFiles[index];
            m_lstFiles.RemoveAt(index);
            m_lstFiles.Insert(index + 1, item);
            AddItemInit();
            lbSrcImage.SelectedIndex = index + 1;
        }
        /// <summary>
        /// Checks first the output path for the current mode, then that at least one image is
        /// listed. Each failed check shows a message, focuses the relevant button and returns
        /// before anything is written.
        /// </summary>
        private void btOK_Click(object sender, RoutedEventArgs e)
        {
            if ((m_Mode == PdfOutputMode.EACH_PDF)&&(txtDestPDF_Path.Text == ""))
            {
                MessageBox.Show("PDF 저장 경로를 선택해주세요. ");
                btDestPDF_Path.Focus();
                return;
            }
            else if((m_Mode == PdfOutputMode.ONE_ALL_PDF) && (txtDestPDF_PathFilename.Text == ""))
            {
                MessageBox.Show("PDF 출력 파일명을 입력해주세요. ");
                btDestPDF_PathFilename.Focus();
                return;
            }

            if (lbSrcImage.Items.Count <= 0)
            {
                MessageBox.Show("이미지 파일을 선택해주세요. ");
                btAdd_File.Focus();
                return;
            }

            // These starting values are replaced by SetDestImage before each drawing; the same two
            // variables are reused for every image.
            System.Drawing.Point DestImagePoint = new System.Drawing.Point(0, 0);
            System.Drawing.SizeF DestImageSize = new System.Drawing.SizeF(5.0f, 5.0f);

            bool bSuccess = false;

            string lastFilePath = "";

            // The bar's maximum equals the file count, so it moves one step per file, whether that
            // file succeeded or failed.
            lbResult.Items.Clear();
            progressBar1.Minimum = 0;
            progressBar1.Maximum = m_lstFiles.Count;
            progressBar1.Value = 0;

            // Kept as a double because ProgressBar.Value is a double dependency property, and
            // SetValue rejects a boxed value of another type.
            double progress = 0;
            ProgressUpdater updateProgress = new ProgressUpdater(progressBar1.SetValue);

            if (m_Mode == PdfOutputMode.EACH_PDF)
            {
                // PDF 파일을 여러개를 만드실 경우 
                for (int i = 0; i < m_lstFiles.Count; i++)
                {
                    // A fresh document for each image, disposed at the end of each iteration.
                    using (PdfDocument doc = new PdfDocument())
                    {
                        try
                        {
                            // PDF 페이지 추가
                            PdfPage page = doc.Pages.Add();
                            // The page's client size is the area the image must fit into;
                            // SetDestImage scales against it.
                            SizeF pageSize = page.GetClientSize();
                            PdfGraphics graphics = page.Graphics;
                            // The output is named before the image loads, so a failure names this file.
                            lastFilePath = Compute(m_lstFiles[i], txtDestPDF_Path.Text);

                            // '이미지 로드'
                            using (PdfBitmap image = new PdfBitmap(m_lstFiles[i]))
                            {
                                SetDestImage(new SizeF(image.Width, image.Height), pageSize, ref DestImagePoint, ref DestImageSize);

                                graphics.DrawImage(image,
                                    new RectangleF(DestImagePoint.X, DestImagePoint.Y, DestImageSize.Width, DestImageSize.Height));

                                // '출력물 저장'
                                // Each image gets its own document, which is saved and closed
                                // within this iteration. One image that fails does not stop the
                                // rest of the loop.
                                doc.Save(lastFilePath);
                                doc.Close(true);
                            }

                            // Reached only if loading, drawing and saving all completed without an
                            // exception.
                            bSuccess = true;
                        }
                        catch
                        {
                            bSuccess = false;
                        }
                    }

                    progress++;
                    // Runs after every file, failed or not, so the bar ends at the file count.
                    this.Dispatcher.Invoke(updateProgress, DispatcherPriority.Background, ProgressBar.ValueProperty, progress);

                    if (bSuccess)
                    {
                        lbResult.Items.Add("파일이 성공적으로 생성되었습니다. " + lastFilePath);
                    }
                    else if (!bSuccess)
                    {
                        lbResult.Items.Add("파일 생성에 실패했습니다. " + lastFilePath);
                    }
                }

                // After the loop, optionally opens the output folder in the shell, as
                // MenuClose_Click does.
                if (chkOpen_SavingFolder.IsChecked == true)
                {
                    if (m_Mode == PdfOutputMode.EACH_PDF)
                    {
                        if (txtDestPDF_Path.Text != "")
                        {
                            System.Diagnostics.Process.Start(txtDestPDF_Path.Text + @"\");
                        }
                        else if (txtDestPDF_Path.Text == "")
                        {
                            MessageBox.Show("PDF 저장 경로를 선택해주세요. ", "심플PDF뷰어", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                    }
                    else if (m_Mode == PdfOutputMode.ONE_ALL_PDF)
                    {
                        if (txtDestPDF_PathFilename.Text != "")
                        {
                            System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(txtDestPDF_PathFilename.Text)) + @"\");
                        }
                        else if (txtDestPDF_PathFilename.Text == "")
                        {
                            MessageBox.Show("PDF 출력 파일명을 입력해주세요. ", "심플PDF뷰어", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                    }
                }
            }
            else if(m_Mode == PdfOutputMode.ONE_ALL_PDF)
            {
                // PDF 파일을 1개만 만드실경우
                using (PdfDocument doc = new PdfDocument())
                {
                    for (int i = 0; i < m_lstFiles.Count; i++)
                    {
                        try
                        {
                            // PDF 페이지 추가
                            PdfPage page = doc.Pages.Add();
                            SizeF pageSize = page.GetClientSize();
                            PdfGraphics graphics = page.Graphics;

                            using (PdfBitmap image = new PdfBitmap(m_lstFiles[i]))
                            {
                                SetDestImage(new SizeF(image.Width, image.Height), pageSize, ref DestImagePoint, ref DestImageSize);

                                graphics.DrawImage(image,
                                    new RectangleF(DestImagePoint.X, DestImagePoint.Y, DestImageSize.Width, DestImageSize.Height));

                                // '출력물 저장'
                                lastFilePath = txtDestPDF_PathFilename.Text;
                                // Saved after every page to the same path, so each later save
                                // writes the file again with the pages added so far.
                                doc.Save(lastFilePath);
                            }

                            bSuccess = true;
                        }
                        catch
                        {
                            bSuccess = false;
                        }

                        progress++;
                        this.Dispatcher.Invoke(updateProgress, DispatcherPriority.Background, ProgressBar.ValueProperty, progress);

                        if (bSuccess)
                        {
                            // The message carries the 1-based position of the image in the list,
                            // which is also its page number.
                            lbResult.Items.Add("파일이 성공적으로 생성되었습니다. " + lastFilePath + " | " + (i+1).ToString() + "번째 파일");
                        }
                        else if (!bSuccess)
                        {
                            lbResult.Items.Add("파일 생성에 실패했습니다. " + lastFilePath + " | " + (i+1).ToString() + "번째 파일");
                        }
                    }
                    // Closing with true also disposes the document's internal objects before the
                    // using block ends.
                    doc.Close(true);
                }

                // Opens the folder holding the output file when the checkbox is set; GetFullPath
                // resolves a relative name against the current directory first.
                if (chkOpen_SavingFolder.IsChecked == true)
                {
                    if (m_Mode == PdfOutputMode.EACH_PDF)
                    {
                        if (txtDestPDF_Path.Text != "")
                        {
                            System.Diagnostics.Process.Start(txtDestPDF_Path.Text + @"\");
                        }
                        else if (txtDestPDF_Path.Text == "")
                        {
                            MessageBox.Show("PDF 저장 경로를 선택해주세요. ", "심플PDF뷰어", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                    }
                    else if (m_Mode == PdfOutputMode.ONE_ALL_PDF)
                    {
                        if (txtDestPDF_PathFilename.Text != "")
                        {
                            System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(txtDestPDF_PathFilename.Text)) + @"\");
                        }
                        else if (txtDestPDF_PathFilename.Text == "")
                        {
                            MessageBox.Show("PDF 출력 파일명을 입력해주세요. ", "심플PDF뷰어", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Setting DialogResult works only when the window was opened with ShowDialog, which then
        /// returns true to the caller.
        /// </summary>
        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }
        private void Window_Activated(object sender, EventArgs e) { }
        private void Window_LocationChanged(object sender, EventArgs e) { }
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e) { }
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e) { }
        /// <summary>
        /// Both radio handlers store the mode and then refresh the option panels and buttons
        /// through SelectMode.
        /// </summary>
        private void rbEach_PDF_Checked(object sender, RoutedEventArgs e)
        {
            m_Mode = PdfOutputMode.EACH_PDF;
            SelectMode();
        }
        private void rbOneAll_PDF_Checked(object sender, RoutedEventArgs e)
        {
            m_Mode = PdfOutputMode.ONE_ALL_PDF;
            SelectMode();
        }
        /// <summary>
        /// Wired to DragEnter in SetAcceptDrag, so the copy or none effect is decided when the drag
        /// enters the list box.
        /// </summary>
        private void DragOver(object sender, System.Windows.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effects = System.Windows.DragDropEffects.Copy;
            }
            else
            {
                e.Effects = System.Windows.DragDropEffects.None;
            }
        }
        /// <summary>
        /// Only dropped paths passing CompareExt are kept, so a dropped folder, whose path has no
        /// image extension, is ignored.
        /// </summary>
        private void Drop(object sender, System.Windows.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string file in files)
                {
                    if (CompareExt(file))
                    {
                        m_lstFiles.Add(file);
                    }
                }
                AddItemInit();
            }
        }
        /// <summary>
        /// Drag and drop is enabled only on the source list box.
        /// </summary>
        private void SetAcceptDrag()
        {
            lbSrcImage.AllowDrop = true;
            lbSrcImage.DragEnter += DragOver;
            lbSrcImage.Drop += Drop;
        }
        /// <summary>
        /// Checking rbEach_PDF raises its Checked handler, which sets EACH_PDF mode and the
        /// matching panels. Both output text boxes get default paths so either mode can run at
        /// once.
        /// </summary>
        private void InitControls()
        {
            rbEach_PDF.IsChecked = true;
            txtDestPDF_Path.Text = @"C:\PDF";
            txtDestPDF_PathFilename.Text = @"C:\PDF\출력물.pdf";
        }
        /// <summary>
        /// The up and down buttons are shown only in the one-PDF mode, where list order decides
        /// page order.
        /// </summary>
        private void SelectMode()
        {
            if (m_Mode == PdfOutputMode.EACH_PDF)
            {
                gridEachPDF_Option.Visibility = Visibility.Visible;
                gridOneAllPDF_Option.Visibility = Visibility.Collapsed;
                MoveUpButton.Visibility = Visibility.Collapsed;
                btDown.Visibility = Visibility.Collapsed;
            }
            else if (m_Mode == PdfOutputMode.ONE_ALL_PDF)
            {
                gridEachPDF_Option.Visibility = Visibility.Collapsed;
                gridOneAllPDF_Option.Visibility = Visibility.Visible;
                MoveUpButton.Visibility = Visibility.Visible;
                btDown.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// Rebuilds the whole list box from m_lstFiles after every change, keeping the two in the
        /// same order.
        /// </summary>
        private void AddItemInit()
        {
            lbSrcImage.Items.Clear();

            for (int i = 0; i < m_lstFiles.Count; i++)
            {
                lbSrcImage.Items.Add(m_lstFiles[i]);
            }
        }
        /// <summary>
        /// Matching ignores case. Only ".jpg", ".tiff", ".bmp" and ".png" are accepted, so ".JPG"
        /// passes while ".jpeg" and ".tif" are rejected. Files added through the open-file
        /// dialog are not passed through this check; only folder and drop additions are.
        /// </summary>
        private bool CompareExt(string filePath_)
        {
            bool bResult = false;

            // Path.GetExtension returns an empty string for a name without an extension, which
            // falls to the default case and gives false.
            string fileExt = Path.GetExtension(filePath_);
            switch (fileExt.ToLowerInvariant())
            {
                case ".jpg":
                    bResult = true;
                    break;
                case ".tiff":
                    bResult = true;
                    break;
                case ".bmp":
                    bResult = true;
                    break;
                case ".png":
                    bResult = true;
                    break;
                default:
                    break;
            }

            return bResult;
        }
        /// <summary>
        /// Returns its result through the two ref parameters. The image's pixel width and height
        /// are compared directly with the page's client size, in the page's own units.
        /// </summary>
        private void SetDestImage(System.Drawing.SizeF SrcImageSize_, System.Drawing.SizeF DestPageSize_,
            ref System.Drawing.Point DestImagePoint_, ref System.Drawing.SizeF DestImageSize_)
        {
            // '원본 이미지 크기가 PDF 페이지 크기 보다 작은 경우'
            if (SrcImageSize_.Width <= DestPageSize_.Width && SrcImageSize_.Height <= DestPageSize_.Height)
            {
                // An image that fits is drawn at its own size with no enlargement: 300 x 200 on a
                // 500 x 700 page stays 300 x 200.
                DestImagePoint_ = new System.Drawing.Point(0, 0);
                DestImageSize_ = new System.Drawing.SizeF(SrcImageSize_.Width, SrcImageSize_.Height);
                return;
            }

            // '원본 이미지 크기가 PDF 페이지 크기 보다 큰 경우'
            float aspectRatio = 1;

            float widthRatio = DestPageSize_.Width / SrcImageSize_.Width;
            float heightRatio = DestPageSize_.Height / SrcImageSize_.Height;
            // When the image is larger than the page in at least one direction, the side that
            // needs the smaller scale to fit sets it, and both sides are multiplied by it so the
            // aspect ratio is kept and the image fits. Example: page 500 x 700, image 1000 x 800
            // gives widthRatio 0.5 and heightRatio 0.875, so the scale is 500 / 1000 = 0.5 and the
            // image is drawn at 500 x 400. The image is always drawn from the top-left corner at
            // (0, 0), never centred.
            if (widthRatio <= heightRatio)
            {
                aspectRatio = (DestPageSize_.Width / SrcImageSize_.Width);

                DestImageSize_ = new System.Drawing.SizeF(SrcImageSize_.Width * aspectRatio, SrcImageSize_.Height * aspectRatio);
                DestImagePoint_ = new System.Drawing.Point(0, 0);
                return;
            }

            // Here the height needs the smaller scale, so the page height sets it. Example: page
            // 500 x 700, image 600 x 1400 gives widthRatio 0.83 and heightRatio 0.5, so the scale
            // is 700 / 1400 = 0.5 and the image is drawn at 300 x 700.
            if (widthRatio > heightRatio)
            {
                aspectRatio = (DestPageSize_.Height / SrcImageSize_.Height);

                DestImageSize_ = new System.Drawing.SizeF(SrcImageSize_.Width * aspectRatio, SrcImageSize_.Height * aspectRatio);
                DestImagePoint_ = new System.Drawing.Point(0, 0);
                return;
            }
        }
        /// <summary>
        /// Keeps the source file's base name, swaps its extension for ".PDF" and places it in the
        /// output folder. For example, "D:\pics\a.jpg" with "C:\PDF" gives "C:\PDF\a.PDF", so two
        /// sources with the same base name give the same output path.
        /// </summary>
        private string Compute(string src, string dest)
        {
            string FileName = System.IO.Path.GetFileNameWithoutExtension(src) + ".PDF";
            return System.IO.Path.Combine(dest, FileName);
        }
    }
}
