/*
 * Stamps a text watermark on every page of the PDF files the user picks, and saves each result
 * under the same file name in a destination folder. Source paths live in File_list_selected, which
 * the add, add-folder, drop and delete handlers edit; Set_ListBox copies it into lbSrcPDF in the
 * same order, so list-box indices address the list. btStart_Click validates the text boxes, then
 * loads each file with Syncfusion, draws the text on each page with the chosen transparency,
 * rotation, colour and CJK font, and saves it. While doing so it logs success or failure per file
 * to lbResult and advances the progress bar. A separate preview window draws the same settings
 * into a temporary PDF, and those temporary files in the data folder are deleted before each
 * preview and when this window closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Navigation;
using System.Windows.Controls;
using System.Windows.Shapes;

using System.ComponentModel;
using System.IO;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using Syncfusion.Pdf.Graphics;


namespace 스마트PDF뷰어.Conversion.PDF_Watermark_Text
{
    /// <summary>
    /// PDFWatermark_Text.xaml에 대한 상호 작용 논리
    /// </summary> 

    public partial class wndPDFWatermark_Text : Window
    {
        #region PDFWatermark_Text : PDF 텍스트 워터마킹 하기(PDFWatermark_Text.xaml)
        /*-----------------------------------------------------------------------------------------
        # 응답하기(Windows_Loaded)
        # PDF 저장경로 버튼(btDestPDF_Click)  
        # 저장폴더 열기 메뉴(mnuOpen_SavingFolder_Click)
        # PDF 추가 버튼(btAdd_Click)
        # PDF 폴더 추가 버튼(btAdd_Folder_Click)
        # PDF 삭제 버튼(btDelete_Click)
        # PDF 모두삭제 버튼(btDelete_All_Click)
        # 미리보기 버튼(btPreviewText_Click)
        # 실행(btStart_Click)
        # 닫기(btClose_Click)  
        # TopMost on(chkTopMost_Checked)
        # TopMost off(chkTopMost_UnChecked)
        
        # _PreviewClosed_Event
        # lbSrcPDF_DragEnter
        # lbSrcPDF_Drop
        # Window_ContentRendered
        # Window_Closing
        # Window_LocationChanged
        # Window_SizeChanged
        # Set_cbFont_Kind();
        # Set_ComboBox();
        # Add_Drag_Drop_Event();
        # Select_cbFont_Kind();
        # Set_ListBox();
        # Check_PDF_Extension(string = strPath);
        # Check_Is_Float(string = strData); 
        # Check_UnderZero(string = strData);  
        # PDF_fileName_newCreated(string = strFile_name, string = outFolder);
        # Delete_TempPDF();
        # Request_navigate(object, RequestNavigateEventArgs = e)
        //-------------------------------------------------------------------------------------------*/

        private MainWindow _main_window;
        /// <summary>
        /// Destination folder. mnuOpen_SavingFolder_Click and btStart_Click reload it from
        /// txtDestPDF_Path before use, so the text box, typed or filled by the dialog, is what
        /// counts.
        /// </summary>
        private string _folder_Path;

        /// <summary>
        /// Source PDF paths in the order shown in lbSrcPDF; an index into the list box is the same
        /// file here. Entries may repeat, since no handler checks for duplicates.
        /// </summary>
        private List<string> File_list_selected;
        /// <summary>
        /// Paths of the PDFs saved by the latest run; cleared at the start of each run and filled
        /// only for files whose Save succeeded.
        /// </summary>
        private List<string> lsResult;

        /// <summary>
        /// One folder dialog serves both the destination button and the add-folder button, so the
        /// folder last picked for one is where the other starts.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog dlg;
        private Microsoft.Win32.OpenFileDialog openFileDlg;
        
        public int _PreviewFile_Index = 0; // 미리보는 PDF 파일 번호        

        // 미리보기 폼_사용변수
        private wndPDFWatermarkText_Preview _PreviewFrm;
        
       // PDF txtText_Watermark 워터마킹 생성자
        public wndPDFWatermark_Text(MainWindow main_window)
        {
            InitializeComponent();

            // The lists and both dialogs are created once per window and reused by every handler.
            File_list_selected = new List<string>();
            lsResult = new List<string>();

            dlg = new System.Windows.Forms.FolderBrowserDialog();
            openFileDlg = new Microsoft.Win32.OpenFileDialog();

            _main_window = main_window;           
        }

        // 응답하기: OnLoad        
        private void Windows_Loaded(object sender, RoutedEventArgs e)
        {   //응답하기
            // Wires lbSrcPDF's drag and drop handlers, so dropping files on the list works only
            // after the window has loaded.
            Add_Drag_Drop_Event();        // 드래그 & 드롭 이벤트           
            btDestPDF.Focus();

            // The open dialog shows only .pdf files and lets several be chosen at once.
            openFileDlg.Filter = "PDF file(*.pdf)|*.pdf";
            openFileDlg.FileName = "*.pdf";
            openFileDlg.Multiselect = true;     
            // Items must exist before Set_ComboBox sets SelectedIndex to 0; otherwise SelectedItem
            // would stay null for the later SelectedItem.ToString() calls.
            Set_cbFont_Kind();                      // cbFont_Kind ComboBox 초기화
            Set_ComboBox();                         // 기본 설정

        }

        // 윈도우 마지막 로딩 후
        private void Window_ContentRendered(object sender, EventArgs e)
        {
        }

        // 저장폴더 열기 메뉴
        private void mnuOpen_SavingFolder_Click(object sender, RoutedEventArgs e)
        {
            // The path is the text box's, whether typed or set through the folder dialog.
            _folder_Path = txtDestPDF_Path.Text;
            // An empty path stops here with a message; otherwise the folder is handed to the shell
            // to open.
            if (string.IsNullOrEmpty(_folder_Path))
            {
                MessageBox.Show("저장폴더가 지정되지 않았습니다.");
                return;
            }
            System.Diagnostics.Process.Start(_folder_Path + "\\");
        }

        // PDF 저장경로 버튼
        private void btDestPDF_Click(object sender, RoutedEventArgs e)
        {
            // Only a confirmed choice changes the path; Cancel leaves the field and the text box
            // unchanged.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _folder_Path = dlg.SelectedPath;
                txtDestPDF_Path.Text =_folder_Path;
            }
        }
        #endregion

        # region lbSrcPDF_Drop PDF 워터마킹 ListBox(lbSrcPDF) 함수
        // PDF 추가 버튼
        private void btAdd_Click(object sender, RoutedEventArgs e)
        {        
            if (openFileDlg.ShowDialog() == true)
            {
                // Every chosen name is appended, including ones already listed; the list box is
                // rebuilt once after the loop.
                for (int i = 0; i < openFileDlg.FileNames.Length; ++i)
                {
                    File_list_selected.Add(openFileDlg.FileNames[i]);
                }
                Set_ListBox();
            }
        }
            
        // PDF 폴더 추가 버튼
        private void btAdd_Folder_Click(object sender, RoutedEventArgs e)
        {
            string path = "";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                path = dlg.SelectedPath;

                //변환하고자 하는 폴더에서 파일 읽어오기
                string[] files = System.IO.Directory.GetFiles(path);
                // Directory.GetFiles without a search option returns only files directly in the
                // folder, not in subfolders; non-PDF files are filtered out by extension.
                for (int i = 0; i < files.Length; i++)
                {
                    if (Check_PDF_Extension(files[i]))
                    {
                        File_list_selected.Add(files[i]);
                    }
                }

                Set_ListBox();
            }
        }
       
        
        // PDF 삭제
        private void btDelete_Click(object sender, RoutedEventArgs e)
        { 
            if (this.lbSrcPDF.Items.Count > 0)
            {
                int i = lbSrcPDF.SelectedIndex;
                // With nothing selected the index is -1 and nothing is removed.
                if (i < 0)
                    return;
                File_list_selected.RemoveAt(i);
                Set_ListBox();
                // Keeps the selection at the same position so repeated clicks delete successive
                // files. Example: three files, index 2 removed, two remain, so index 1 is selected
                // instead.
                if (i >= this.lbSrcPDF.Items.Count)
                    lbSrcPDF.SelectedIndex = lbSrcPDF.Items.Count - 1;
                else
                    lbSrcPDF.SelectedIndex = i; 
            }
        }

        // PDF 모두삭제 버튼
        private void btDelete_All_Click(object sender, RoutedEventArgs e)
        {
            // Empties the source list; lbResult keeps the last run's results.
            File_list_selected.Clear();
            Set_ListBox();
        }
        #endregion

        // 미리보기 버튼
        private void btPreviewText_Click(object sender, RoutedEventArgs e)
        {
            // The preview window is built on first use and reused while open; _PreviewClosed_Event
            // clears the reference when it closes, so the next click builds a new one.
            if (_PreviewFrm == null)
            {
                _PreviewFrm = new wndPDFWatermarkText_Preview(this);
                _PreviewFrm._PreviewClosed_Event += _PreviewClosed_Event;
            }

            // Order matters: old temporary files are removed, a fresh empty PDF is created, and
            // the watermark is drawn with the current font before the viewer loads that file.
            _PreviewFrm.Delete_TempPDF();
            _PreviewFrm.Create_NewEmptyPDF();
            _PreviewFrm.Draw_TextWatermark_ToPreviewPDF(cbFont_Kind.SelectedItem.ToString());
            _PreviewFrm.Show();
            try
            {
                // The previous document is unloaded before the new temporary PDF is loaded; any
                // viewer error is ignored and the preview window stays open.
                _PreviewFrm.pdfViewer1.Unload(false);
                _PreviewFrm.pdfViewer1.Load(_PreviewFrm._PreviewPDF_PathFilename);
            }
            catch
            { }   
        }
        
        #region 실행, 닫기       

        // 실행
        private void btStart_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in a fixed order and stop at the first failure, clearing and focusing the
            // offending box: destination, file list, five numeric fields, non-negative size and
            // transparency, transparency within 0 to 1, then non-empty text.
            if (txtDestPDF_Path.Text == "")
            {
                MessageBox.Show("'파일 저장폴더'가 지정되지 않았습니다.");
                this.btDestPDF.Focus();
                return;
            }
            if (this.lbSrcPDF.Items.Count <= 0)
            {
                MessageBox.Show("PDF 파일을 선택버튼을 이용하여 워터마킹할 PDF 파일을 선택하십시요");
                return;
            }
            // float.TryParse and the Convert.ToSingle calls below both use the current culture, so
            // once these five checks pass every later conversion of these boxes succeeds.
            if (Check_Is_Float(txtFont_Size.Text) == false)
            {
                MessageBox.Show("글꼴크기 숫자가 아닙니다");
                txtFont_Size.Text = "";
                txtFont_Size.Focus();
                return;
            }
            if (Check_Is_Float(txtText_Transparent.Text) == false)
            {
                MessageBox.Show("글자 투명값 숫자가 아닙니다");
                txtText_Transparent.Text = "";
                txtText_Transparent.Focus();
                return;
            }
            if (Check_Is_Float(txtRotating_Angle.Text) == false)
            {
                MessageBox.Show("글자 회전각도 숫자가 아닙니다");
                txtRotating_Angle.Text = "";
                txtRotating_Angle.Focus();
                return;
            }
            if (Check_Is_Float(txtOutput_X_Coordi.Text) == false)
            {
                MessageBox.Show("출력 X 좌표 숫자가 아닙니다");
                txtOutput_X_Coordi.Text = "";
                txtOutput_X_Coordi.Focus();
                return;
            }
            if (Check_Is_Float(txtOutput_Y_Coordi.Text) == false)
            {
                MessageBox.Show("출력 Y 좌표 숫자가 아닙니다");
                txtOutput_Y_Coordi.Text = "";
                txtOutput_Y_Coordi.Focus();
                return;
            }
            // 글꼴크기가 음수
            if (Check_UnderZero(txtFont_Size.Text) == false)
            {
                MessageBox.Show("글꼴크기를 -로 지정할 수 없습니다");
                txtFont_Size.Text = "";
                txtFont_Size.Focus();
                return;
            }
            // 투명도가 음수
            if (Check_UnderZero(txtText_Transparent.Text) == false)
            {
                MessageBox.Show("글자 투명값을 -로 지정할 수 없습니다");
                txtText_Transparent.Text = "";
                txtText_Transparent.Focus();
                return;
            }

            // 투명도 0~1 범위에서 지정
            Single _Trans = System.Convert.ToSingle(txtText_Transparent.Text);
            // Negatives are already rejected above, so this catches values above 1 such as 1.5; 0
            // and 1 themselves pass.
            if (_Trans < 0 || _Trans > 1)
            {
                MessageBox.Show("글자 투명값을 0~1의 범위에서 지정하십시요");
                txtText_Transparent.Text = "";
                txtText_Transparent.Focus();
                return;
            }

            // 워터마크 글자 검사
            if (txtWatermark_Text.Text == "")
            {
                MessageBox.Show("워터마킹 글자를 입력하십시요!!");
                txtWatermark_Text.Text = "";
                txtWatermark_Text.Focus();
                return;
            }

            string _saveTo_fileName = "";
            // Set in both the success and failure branches for every file, so each result line
            // reflects only that file.
            bool _success = false;
            // A typed destination counts as one chosen through the folder dialog.
            _folder_Path = txtDestPDF_Path.Text;

            // The bar counts files, not pages: with 4 files Maximum is 4 and each finished file
            // adds 1.
            progressBar1.Minimum = 0;
            progressBar1.Maximum = File_list_selected.Count;
            progressBar1.Value = 0;
            double prog_index = 0;
            // Wraps progressBar1.SetValue so the new value can be sent through the dispatcher
            // inside the loop.
            SetValueDelegate _prog = new SetValueDelegate(progressBar1.SetValue);

            lbResult.Items.Clear();
            lsResult.Clear();

            // Each file is handled on its own: an exception anywhere marks only that file as
            // failed and the loop goes on with the next.
            for (int i = 0; i < File_list_selected.Count; i++)
            {
                // Declared outside the try so the catch can close a document that loaded before
                // the failure.
                PdfLoadedDocument loadedDocument = null;
                try
                {
                    // 저장 파일 이름 생성
                    _saveTo_fileName = PDF_fileName_newCreated(File_list_selected[i], _folder_Path);

                    // 원본 PDF 파일 로드                   
                    loadedDocument = new PdfLoadedDocument(File_list_selected[i]);
                    // Every page gets the same text, font, transparency, angle, colour and
                    // position; the values are read from the text boxes again for each page.
                    for (int j = 0; j < loadedDocument.Pages.Count; j++)
                    {
                        // Transparency and rotation are set on this page's graphics before
                        // DrawString, so the text is drawn rotated about the page origin and the
                        // X/Y point is taken in that rotated frame; the defaults are 45 degrees
                        // and (225, 225).
                        PdfGraphics graphics = loadedDocument.Pages[j].Graphics;
                        // The family comes from Select_cbFont_Kind and the size from the validated
                        // txtFont_Size.
                        PdfFont _Font_TrueType = new PdfCjkStandardFont(Select_cbFont_Kind(), System.Convert.ToSingle(txtFont_Size.Text));

                        // 그래픽 기능 저장한다
                        graphics.Save();

                        // 투명도 설정    
                        graphics.SetTransparency(System.Convert.ToSingle(txtText_Transparent.Text));

                        // 회전 각도 설정
                        graphics.RotateTransform(System.Convert.ToSingle(txtRotating_Angle.Text));

                        // 글자 색상 돌출
                        System.Drawing.Color _color = System.Drawing.Color.FromArgb(cpFont_Color.Color.A, cpFont_Color.Color.R, cpFont_Color.Color.G, cpFont_Color.Color.B);
                        // The picker's colour, alpha included, is copied into a
                        // System.Drawing.Color; passing both a pen and a brush outlines and fills
                        // the text in that colour.
                        PdfPen _pen = new PdfPen(_color);                        
                        PdfBrush _brush = new PdfSolidBrush(_color);
                        
                        // 글자 출력
                        graphics.DrawString(txtWatermark_Text.Text, _Font_TrueType, _pen, _brush, new System.Drawing.PointF(Convert.ToSingle(txtOutput_X_Coordi.Text), Convert.ToSingle(txtOutput_Y_Coordi.Text)));
                    }

                    // 워터마킹 저장
                    loadedDocument.Save(_saveTo_fileName);

                    // 저장된 PDF 파일 리스트 대입
                    lsResult.Add(_saveTo_fileName);

                    // Closing with true releases the loaded document once its watermarked copy is
                    // saved.
                    loadedDocument.Close(true);
                    _success = true;
                }
                catch
                {
                    _success = false;
                    // The source is closed on failure too, so it is not left locked.
                    if (loadedDocument != null) loadedDocument.Close(true);
                }
                // The counter advances for failed files too, so the bar reaches Maximum after the
                // last file.
                prog_index += 1;
                // Setting Value through Dispatcher.Invoke at Background priority lets pending
                // rendering run first, so the bar visibly moves while this loop holds the UI
                // thread.
                this.Dispatcher.Invoke(_prog, System.Windows.Threading.DispatcherPriority.Background, System.Windows.Controls.Primitives.RangeBase.ValueProperty, prog_index);

                if (_success == true)
                {
                    lbResult.Items.Add("PDF 워터마킹 처리(성공): " + File_list_selected[i]);
                }
                else if (_success == false)
                {
                    lbResult.Items.Add("PDF 워터마킹 처리(실패): " + File_list_selected[i]);                        
                }
            }

            // Opens the destination after all files, whether or not any succeeded, when the box is
            // ticked; Set_ComboBox ticks it by default.
            if (chkOpen_SavingFolder.IsChecked == true)
                System.Diagnostics.Process.Start(_folder_Path + "\\");
        }                        

        // 닫기 : Close
        private void btClose_Click(object sender, RoutedEventArgs e)
        {
            // Reports true to the caller that opened this window with ShowDialog; Window_Closing
            // then runs its clean-up.
            this.DialogResult = true;
            this.Close();
        }      

        // chkTopMost Checked
        private void chkTopMost_Checked(object sender, RoutedEventArgs e)
        {
            this.Topmost = true;
        }

        // 최상단 Off: TopMost off
        private void chkTopMost_UnChecked(object sender, RoutedEventArgs e)
        {
            this.Topmost = false;
        }

        // _Preview 닫힘 이벤트
        private void _PreviewClosed_Event(object sender, EventArgs e)
        {
            // Dropping the reference makes the next preview click build a new window instead of
            // reusing a closed one.
            _PreviewFrm = null;
        }
        #endregion      

        #region 윈도우 조작 및 종료        
              
        // lbSrcPDF DragEnter 이벤트
        private void lbSrcPDF_DragEnter(object sender, System.Windows.DragEventArgs e)
        {
            // Only file drops show the copy cursor; any other data is refused.
            if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop))
                e.Effects = System.Windows.DragDropEffects.Copy;
            else
                e.Effects = System.Windows.DragDropEffects.None;
        }

        // lbSrcPDF Drag & drop 이벤트
        private void lbSrcPDF_Drop(object sender, System.Windows.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop))
            {
                // Folders and non-PDF files in the drop are skipped by extension; files already
                // listed are still added again.
                string[] files = (string[])e.Data.GetData(System.Windows.DataFormats.FileDrop);

                foreach (var file in files)
                {
                    if (Check_PDF_Extension(file))
                    {
                        File_list_selected.Add(file);
                    }
                }
                Set_ListBox();
            }
        }

        // Windows_Activated => Windows main active
        private void Window_Activated(object sender, EventArgs e)
        {
        }

        // 윈도우 종료
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Preview temporary files are removed first, then an open preview window is closed
            // with this one.
            Delete_TempPDF();

            if (_PreviewFrm != null)
            {
                _PreviewFrm.Close();
            }
        }

        // Window_LocationChanged
        private void Window_LocationChanged(object sender, EventArgs e)
        {
        }

        // Window_SizeChanged
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

        // 요청하기 링크
        private void Request_navigate(object sender, RequestNavigateEventArgs e)
        {
            // Opens a fixed web address through the shell's default handler.
            System.Diagnostics.Process.Start("https://request.example/");
        }

        #endregion

        #region Set ComboBox 기본 설정
        // Set cbFont_Kind Items
        private void Set_cbFont_Kind()
        {
            // These labels are matched exactly in Select_cbFont_Kind, so changing one here needs
            // the same change there.
            cbFont_Kind.Items.Add("세리프 폰트(SongTi_Light_UTF8)");
            cbFont_Kind.Items.Add("고딕계열 폰트(HeiTi_Light_UTF8)");
        }

        // PDF 파일 대상 폰트 종류 대입
        internal PdfCjkFontFamily Select_cbFont_Kind()
        {
            // This value is returned when the selected text matches neither case. The Korean
            // families hold Hangul glyphs.
            PdfCjkFontFamily _Font_Kind = PdfCjkFontFamily.HanyangSystemsGothicMedium;
            // Maps the selected label to a font family: the first item gives ShinMyeongJo, the
            // second Gothic. It is internal, so other classes in the assembly may call it as well
            // as btStart_Click.
            switch (cbFont_Kind.SelectedItem.ToString())
            {
                case "세리프 폰트(SongTi_Light_UTF8)":
                    _Font_Kind = PdfCjkFontFamily.HanyangSystemsShinMyeongJoMedium;
                    break;
                case "고딕계열 폰트(HeiTi_Light_UTF8)":
                    _Font_Kind = PdfCjkFontFamily.HanyangSystemsGothicMedium;
                    break;
            }

            return _Font_Kind;
        }

        // Init Combobox
        private void Set_ComboBox()
        {
            // Defaults shown on load: 64 pt, transparency 0.2, 45 degrees, position (225, 225),
            // and opening the folder after a run.
            cbFont_Kind.SelectedIndex = 0;
            txtFont_Size.Text = "64";
            txtText_Transparent.Text = "0.2";
            txtRotating_Angle.Text = "45";
            txtOutput_X_Coordi.Text = "225";
            txtOutput_Y_Coordi.Text = "225";
            txtWatermark_Text.Text = "Telvevan";
            chkOpen_SavingFolder.IsChecked = true;
        }
        #endregion

        #region 드래그앤 드롭
        // Add lb_FileList Drag&Drop Event
        private void Add_Drag_Drop_Event()
        {
            // Without AllowDrop the list box never receives DragEnter or Drop.
            this.lbSrcPDF.AllowDrop = true;
            this.lbSrcPDF.DragEnter += new DragEventHandler(lbSrcPDF_DragEnter);
            this.lbSrcPDF.Drop += new DragEventHandler(lbSrcPDF_Drop);
        }
        #endregion

        #region ListBox 조작       
        // 리스트박스(lbSrcPDF_FileList)에 PDF 추가
        private void Set_ListBox()
        {
            // Rebuilt from scratch on every change, so lbSrcPDF always mirrors File_list_selected
            // item for item.
            this.lbSrcPDF.Items.Clear();
            for (int i = 0; i < File_list_selected.Count; i++)
            {
                this.lbSrcPDF.Items.Add(File_list_selected[i]);
            }
        }

        // 오직 PDF 파일만을 File 컨트롤에 추가
        private bool Check_PDF_Extension(string strPath)
        {
            // GetExtension looks only at the last extension, so "a.pdf.txt" is refused, and a path
            // with no extension gives false.
            bool _result = false;
            // The comparison ignores case, so a file ending in ".PDF" is taken.
            if (string.Equals(System.IO.Path.GetExtension(strPath), ".pdf", StringComparison.OrdinalIgnoreCase))
                _result = true;

            return _result;
        }
        #endregion

        #region 데이터 검증
        // 데이터 검증: 실수 여부
        private bool Check_Is_Float(string strData)
        {
            float ret_value = 0;
            // TryParse returns false instead of throwing, for example on empty text or letters.
            bool isNumeric = float.TryParse(strData, out ret_value);
            return isNumeric;
        }

        // Check 음수
        private bool Check_UnderZero(string strData)
        {
            // Zero counts as valid; only negative values return false. The string must already be
            // a number, since Convert.ToSingle throws otherwise.
            if (System.Convert.ToSingle(strData) >= 0)
                return true;
            else
                return false;
        }
        #endregion

        // 저장대상 폴더에 파일 이름 생성
        private string PDF_fileName_newCreated(string strFile_name, string outFolder)
        {
            string _CreatedFileName = "";
            // Only the file name survives: "C:\in\Report.PDF" with outFolder "D:\out" gives
            // "D:\out\Report.pdf". Two sources with the same name in different folders share one
            // output path.
            _CreatedFileName = System.IO.Path.GetFileNameWithoutExtension(strFile_name) + ".pdf";

            return System.IO.Path.Combine(outFolder, _CreatedFileName);
        }


        #region Delete temperary Files        
        // 데이터 폴더에 있는 미리보기 임시 PDF 파일 삭제
        public void Delete_TempPDF()
        {
            bool _flag_fileName1 = false;
            bool _flag_fileName2 = false;

            // Scans only the top level of the folder named by
            // Data.Program_Setting.Basic_DataFolder_Path.
            DirectoryInfo dir_Basic_Folder = new DirectoryInfo(Data.Program_Setting.Basic_DataFolder_Path); // 생성대상 Data 상위 폴더

            foreach (FileInfo file in dir_Basic_Folder.GetFiles())
            {
                string _file_name_only = file.Name;

                // 파일 타입 검사
                _flag_fileName1 = _file_name_only.Contains("PDF_Preview");
                // A file is deleted only when its name contains both "PDF_Preview" and ".pdf",
                // matched case-sensitively.
                _flag_fileName2 = _file_name_only.Contains(".pdf");

                if (_flag_fileName1 == true)
                {
                    if (_flag_fileName2 == true)
                    {
                        // A deletion error is swallowed so the remaining files are still tried.
                        try
                        {
                            // 미리보기 임시 파일 삭제
                            File.Delete(file.FullName);
                        }
                        catch { }
                    }
                }
            }
        }
        #endregion
    }

    # region SetValueDelegate : 실행 프로그레스 바 설정
    public partial class wndPDFWatermark_Text : Window
    {
        /// <summary>
        /// Matches DependencyObject.SetValue(DependencyProperty, object), so progressBar1.SetValue
        /// can be wrapped and invoked through the dispatcher.
        /// </summary>
        private delegate void SetValueDelegate(DependencyProperty dp, object value);
    }
    # endregion
}
