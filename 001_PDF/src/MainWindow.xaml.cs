/*
 * Hosts a PdfiumViewer control inside a WPF window through a WindowsFormsHost, and drives it from
 * WPF buttons and text boxes for opening, printing, paging, zooming, rotating and searching. The
 * renderer's zoom and display-rectangle events flow back into the zoom and page text boxes.
 * Curr_State._Is_PDF_Loaded decides, through Update_MenuState, which controls are enabled.
 * Window_Loaded wires those events before it opens the file named by the first command-line
 * argument. After the content renders, a web browser is pointed at resource strings, its
 * new-window event is hooked through dynamic binding so absolute http and https links go to
 * Process.Start, and a timer navigates it once more.
 */
using Microsoft.CSharp.RuntimeBinder;
using PdfiumViewer;
using PDF_Viewer2;
using 심플PDF뷰어.Data;
using 스마트PDF뷰어.Etc_1;
using 심플PDF뷰어.Etc_1.Search_Text;
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using zhmundf0MLO6rnmSPh;
using Input = System.Windows.Input;

namespace 심플PDF뷰어
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The WinForms user control wrapped by the host; its pdfViewer1 member holds the document
        /// and renderer that every handler below works on.
        /// </summary>
        userPDFViewer _pdfViewer1;
        public PDFSizeReduction.Data.Program_Setting_IO __ProgramSettings_IO = new PDFSizeReduction.Data.Program_Setting_IO();
        /// <summary>
        /// Assigned before loading starts, so it keeps the chosen path even when the load then
        /// fails.
        /// </summary>
        private string pdfFilePath;
        /// <summary>
        /// The first command-line argument, or null when none was given.
        /// </summary>
        private string OpenFile_Arg;
        /// <summary>
        /// The zoom as a whole percent, written only by Renderer_ZoomChanged.
        /// </summary>
        private Int32 _Curr_Zoompercent = 0;
        /// <summary>
        /// The open search window, or null; btSearchText_Click creates one only while this is null,
        /// and SearchText_Closed resets it.
        /// </summary>
        private wndSearchText _wnd_SearchText = null;
        /// <summary>
        /// One dialog is reused for every open; Init_OpenFileDialog sets it up once.
        /// </summary>
        private Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();

        /// <summary>
        /// Started in Window_ContentRendered and stopped by its own tick handler after the second
        /// tick.
        /// </summary>
        public System.Windows.Forms.Timer _Timer_Change_Adv = new System.Windows.Forms.Timer();

        public MainWindow(String[] args)
        {
            InitializeComponent();

            // A WinForms control cannot be placed in a WPF panel directly, so it is created in
            // code and wrapped in a WindowsFormsHost inside gridPDFViewer.
            _pdfViewer1 = new userPDFViewer();
            WindowsFormsHost formsHost = new WindowsFormsHost();

            formsHost.Child = _pdfViewer1;
            gridPDFViewer.Children.Add(formsHost);

            // Only the first argument is kept; any further arguments are ignored.
            if (args.Length >= 1)
            {
                OpenFile_Arg = args[0];
            }

            __ProgramSettings_IO.Process_FolderFile();
        }

        private void Window_Loaded(Object sender, RoutedEventArgs e)
        {
            // The control's own toolbar is hidden, but btPrint_Click still clicks its print button
            // in code.
            _pdfViewer1.pdfViewer1.ShowToolbar = false;
            // Sets the enabled state of the controls from the load flag before any file is opened.
            Update_MenuState();
            Init_OpenFileDialog();
            ((CustomScrollControl)_pdfViewer1.pdfViewer1.Renderer).DisplayRectangleChanged += new EventHandler(Renderer_DisplayRectangleChanged);
            ((PanningZoomingScrollControl)_pdfViewer1.pdfViewer1.Renderer).ZoomChanged += new EventHandler(Renderer_ZoomChanged);
            txtPageNum1.KeyDown += new Input.KeyEventHandler(txtPageNum1_KeyDown);
            txtZoomPercent.KeyDown += new Input.KeyEventHandler(txtZoomPercent_KeyDown);

            // This runs last, after the renderer and text-box handlers are attached, so zoom or
            // display changes raised while loading reach those handlers.
            Open_FileFromArgs();
        }

        private void Window_ContentRendered(Object sender, EventArgs e)
        {
            // The interval is 10,000 ms; Timer_Change_Adv_Tick counts two ticks before it acts.
            _Timer_Change_Adv.Interval = 10000;
            _Timer_Change_Adv.Tick += new EventHandler(Timer_Change_Adv_Tick);
            _Timer_Change_Adv.Start();

            //AD.
            adBrowser.ScriptErrorsSuppressed = true;
            adBrowser.ScrollBarsEnabled = false;
            adBrowser.IsWebBrowserContextMenuEnabled = false;
            adBrowser.AllowWebBrowserDrop = false;

            // The browser first navigates to resource string 688; both exits below then navigate
            // it to resource string 766.
            adBrowser.Navigate(ResourceUnpacker.DecryptResourceString(688));

            // browser external object 가져오기
            System.Object ActiveX = adBrowser.ActiveXInstance;

            // 이벤트 핸들러 설정
            string eventName = ResourceUnpacker.DecryptResourceString(714);
            // An empty hidden event name names no member to hook, and the binder would throw.
            if (eventName == "")
            {
                adBrowser.Navigate(ResourceUnpacker.DecryptResourceString(766));
                return;
            }
            // This block performs a runtime-bound "ActiveX.eventName += handler". Each call site
            // is created on first use and kept in the static CallSiteCache, so later calls reuse
            // the binding. IsEvent asks whether the runtime object exposes that name as an event.
            if (CallSiteCache.IsEventSite == null)
                CallSiteCache.IsEventSite = CallSite<Func<CallSite, object, bool>>.Create(
                    Binder.IsEvent(CSharpBinderFlags.None, eventName, typeof(MainWindow)));
            bool isEvent = CallSiteCache.IsEventSite.Target(CallSiteCache.IsEventSite, ActiveX);

            // Filled only when the member is not an event, so that its current value can be
            // combined with the handler below.
            object currentHandlers = null;
            if (!isEvent)
            {
                if (CallSiteCache.GetMemberSite == null)
                    CallSiteCache.GetMemberSite = CallSite<Func<CallSite, object, object>>.Create(
                        Binder.GetMember(CSharpBinderFlags.None, eventName, typeof(MainWindow),
                            new[] { CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null) }));
                currentHandlers = CallSiteCache.GetMemberSite.Target(CallSiteCache.GetMemberSite, ActiveX);
            }

            // Wraps Browser_NewWindow in the private delegate type, which the binders receive as a
            // compile-time type.
            NavigateNewWindowHandler newWindowHandler = new NavigateNewWindowHandler(Browser_NewWindow);

            if (isEvent)
            {
                // For an event, the accessor named by resource string 736 is invoked with the
                // handler, and the result is discarded.
                if (CallSiteCache.InvokeMemberSite == null)
                    CallSiteCache.InvokeMemberSite = CallSite<Func<CallSite, object, NavigateNewWindowHandler, object>>.Create(
                        Binder.InvokeMember(CSharpBinderFlags.InvokeSpecialName | CSharpBinderFlags.ResultDiscarded,
                            ResourceUnpacker.DecryptResourceString(736), null, typeof(MainWindow),
                            new[]
                            {
                                CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null),
                                CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null)
                            }));
                CallSiteCache.InvokeMemberSite.Target(CallSiteCache.InvokeMemberSite, ActiveX, newWindowHandler);
            }
            else
            {
                // For a non-event member, the current value and the handler are combined by an
                // AddAssign operation, and the result is written back through SetMember. This is
                // how += works on a field or property.
                if (CallSiteCache.SetMemberSite == null)
                    CallSiteCache.SetMemberSite = CallSite<Func<CallSite, object, object, object>>.Create(
                        Binder.SetMember(CSharpBinderFlags.ValueFromCompoundAssignment, eventName, typeof(MainWindow),
                            new[]
                            {
                                CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null),
                                CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null)
                            }));
                if (CallSiteCache.AddAssignSite == null)
                    CallSiteCache.AddAssignSite = CallSite<Func<CallSite, object, NavigateNewWindowHandler, object>>.Create(
                        Binder.BinaryOperation(CSharpBinderFlags.None, ExpressionType.AddAssign, typeof(MainWindow),
                            new[]
                            {
                                CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null),
                                CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null)
                            }));
                object combinedHandlers = CallSiteCache.AddAssignSite.Target(CallSiteCache.AddAssignSite, currentHandlers, newWindowHandler);
                CallSiteCache.SetMemberSite.Target(CallSiteCache.SetMemberSite, ActiveX, combinedHandlers);
            }

            adBrowser.Navigate(ResourceUnpacker.DecryptResourceString(766));
        }

        private void btOpen_Click(object sender, RoutedEventArgs e)
        {            
            // ShowDialog returns a nullable bool whose Value is true only when the user confirmed
            // a file.
            if (openFileDialog.ShowDialog().Value)
            {
                try
                {
                    pdfFilePath = openFileDialog.FileName;

                    // The old document is disposed first. If the load fails, Document becomes null
                    // rather than pointing to the disposed document.
                    _pdfViewer1.pdfViewer1.Document?.Dispose();

                    // Load_PdfDocument shows a message and returns null on failure, so the
                    // PageCount read on the next line throws into the catch.
                    _pdfViewer1.pdfViewer1.Document = Load_PdfDocument(pdfFilePath);
                    // Resource string 916 is the prefix of the total-page label.
                    tbTotalPageCount.Text = ResourceUnpacker.DecryptResourceString(916) + _pdfViewer1.pdfViewer1.Document.PageCount.ToString();
                    Title = pdfFilePath;
                    txtZoomPercent.Text = (((PanningZoomingScrollControl)_pdfViewer1.pdfViewer1.Renderer).Zoom * 100d).ToString();
                    // The load flag is set only after the page count and title succeed, because a
                    // throw above skips it, and the catch turns the menus off, since the old
                    // document is already disposed.
                    Curr_State._Is_PDF_Loaded = Enum_Varibles.Is_PDFLoaded.Yes;
                    Update_MenuState();
                }
                catch
                {
                    Curr_State._Is_PDF_Loaded = Enum_Varibles.Is_PDFLoaded.No;
                    Update_MenuState();
                }
            }
        }
        private void btPrint_Click(object sender, RoutedEventArgs e)
        {
            _pdfViewer1.pdfViewer1._printButton.PerformClick();
        }

        private void btPreviousPage_Click(object sender, RoutedEventArgs e)
        {
            // Page is zero-based, and Update_PageButtons enables or disables this button and Next
            // at the first and last pages.
            _pdfViewer1.pdfViewer1.Renderer.Page -= 1;
        }

        private void btNextPage_Click(object sender, RoutedEventArgs e)
        {
            _pdfViewer1.pdfViewer1.Renderer.Page += 1;
        }

        private void btZoomIn_Click(object sender, RoutedEventArgs e)
        {                        
            ((PanningZoomingScrollControl)_pdfViewer1.pdfViewer1.Renderer).ZoomIn();
        }

        private void btZoomOut_Click(object sender, RoutedEventArgs e)
        {
            ((PanningZoomingScrollControl)_pdfViewer1.pdfViewer1.Renderer).ZoomOut();
        }

        private void btBestFit_Click(object sender, RoutedEventArgs e)
        {
            // Zoom is a factor, so 1.25 shows as 125. Unlike Renderer_ZoomChanged, this text is
            // not truncated to a whole number.
            Set_ZoomMode(PdfViewerZoomMode.FitBest);
            txtZoomPercent.Text = (((PanningZoomingScrollControl)_pdfViewer1.pdfViewer1.Renderer).Zoom * 100d).ToString();
        }

        private void btFitWidth_Click(object sender, RoutedEventArgs e)
        {
            Set_ZoomMode(PdfViewerZoomMode.FitWidth);
            txtZoomPercent.Text = (((PanningZoomingScrollControl)_pdfViewer1.pdfViewer1.Renderer).Zoom * 100d).ToString();
        }

        private void btFitHeight_Click(object sender, RoutedEventArgs e)
        {
            Set_ZoomMode(PdfViewerZoomMode.FitHeight);
            txtZoomPercent.Text = (((PanningZoomingScrollControl)_pdfViewer1.pdfViewer1.Renderer).Zoom * 100d).ToString();
        }

        private void btRotate_CounterClock_Click(object sender, RoutedEventArgs e)
        {
            _pdfViewer1.pdfViewer1.Renderer.RotateLeft();
        }

        private void btRotate_Clock_Click(object sender, RoutedEventArgs e)
        {
            _pdfViewer1.pdfViewer1.Renderer.RotateRight();
        }

        private void btSearchText_Click(object sender, RoutedEventArgs e)
        {
            if (_wnd_SearchText == null)
            {
                // The search window receives the renderer itself, and this window becomes its
                // owner.
                _wnd_SearchText = new wndSearchText(_pdfViewer1.pdfViewer1.Renderer);
                _wnd_SearchText.Owner = this;
                _wnd_SearchText.Closed += new EventHandler(SearchText_Closed);
                _wnd_SearchText.Show();
            }
            // Runs for both a new and an existing search window, so a second click only refocuses
            // it.
            _wnd_SearchText.Focus();
        }

        private void btSoftwareInfo_Click(object sender, RoutedEventArgs e)
        {
            // btHomepage_Click starts the same resource string 940.
            Process.Start(ResourceUnpacker.DecryptResourceString(940));
        }

        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            // Shuts down the whole application, not only this window.
            System.Windows.Application.Current.Shutdown();
        }

        private void btHowTo_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(ResourceUnpacker.DecryptResourceString(992));
        }

        private void btBugReport_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(ResourceUnpacker.DecryptResourceString(1162));
        }

        private void btHomepage_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(ResourceUnpacker.DecryptResourceString(940));
        }

        private void btProgramInfo_Click(object sender, RoutedEventArgs e)
        {
            wndProgram_Info newFrm = new wndProgram_Info();
            // Shown modally, so the main window waits until it closes.
            newFrm.ShowDialog();
        }

        private void Renderer_ZoomChanged(object sender, EventArgs e)
        {
            // The cast truncates: a Zoom of 1.257 gives 125.
            _Curr_Zoompercent = (Int32)(((PanningZoomingScrollControl)_pdfViewer1.pdfViewer1.Renderer).Zoom * 100d);
            txtZoomPercent.Text = _Curr_Zoompercent.ToString();
        }

        private void Renderer_DisplayRectangleChanged(object sender, EventArgs e)
        {
            // Converts the zero-based page to the number the user sees: Page 0 shows "1".
            txtPageNum1.Text = (_pdfViewer1.pdfViewer1.Renderer.Page + 1).ToString();
            Update_PageButtons();
        }

        private void txtPageNum1_KeyDown(Object sender, Input.KeyEventArgs e)
        {
            // Only Return acts. Handled stops further processing of the key.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                if (Int32.TryParse(((System.Windows.Controls.TextBox)sender).Text, out Int32 page))
                {
                    // Typing "3" sets Page to 2. Text that does not parse is ignored and stays in
                    // the box.
                    _pdfViewer1.pdfViewer1.Renderer.Page = page - 1;
                }
            }
        }
        private void txtZoomPercent_KeyDown(Object sender, Input.KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                // Parsing uses the current culture. Typing "150" sets Zoom to 1.5.
                if (Single.TryParse(((System.Windows.Controls.TextBox)sender).Text, out Single zoomPercent))
                {
                    ((PanningZoomingScrollControl)_pdfViewer1.pdfViewer1.Renderer).Zoom = zoomPercent / 100;
                }
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The browser is released when the window closes.
            if (adBrowser != null)
                adBrowser.Dispose();
        }

        private Int32 _Count_Open_Adv = 0;
        private void Timer_Change_Adv_Tick(object sender, EventArgs e)
        {
            // The count starts at 0, so the first tick (about 10 s) only raises it to 1. The
            // second tick (about 20 s) navigates to resource string 1478, raises the count to 2
            // and stops the timer.
            if (_Count_Open_Adv >= 1)
            {
                adBrowser.Navigate(ResourceUnpacker.DecryptResourceString(1478));                
                _Count_Open_Adv += 1;
                _Timer_Change_Adv.Stop();
            }
            else if (_Count_Open_Adv < 1)
            {
                _Count_Open_Adv += 1;
            }
        }

        /// <summary>
        /// Delegate shape handed to the dynamic binders; two of its parameters are passed by ref.
        /// </summary>
        private delegate void NavigateNewWindowHandler(string URL, int Flags, string TargetFrameName, ref object PostData, string Headers, ref bool Processed);
        private void Browser_NewWindow(string url, int flags, string targetFrameName, ref object postData, string headers, ref bool processed)
        {
            Uri target;
            // Only absolute http or https URLs are started. Relative URLs and other schemes are
            // ignored.
            if (Uri.TryCreate(url, UriKind.Absolute, out target)
                && (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(url);
            }
        }

        private void Init_OpenFileDialog()
        {
            // The filter, default file name and title come from resource strings 1610, 1652 and
            // 1668.
            openFileDialog.Filter = ResourceUnpacker.DecryptResourceString(1610);
            openFileDialog.FileName = ResourceUnpacker.DecryptResourceString(1652);
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Title = ResourceUnpacker.DecryptResourceString(1668);
        }

        private void Open_FileFromArgs()
        {
            // With no argument the value is null, not "", so this check passes. File.Exists then
            // returns false for null, so nothing opens.
            if (OpenFile_Arg == "")
                return;

            if (System.IO.File.Exists(OpenFile_Arg))
            {
                pdfFilePath = OpenFile_Arg;

                try
                {
                    _pdfViewer1.pdfViewer1.Document?.Dispose();

                    _pdfViewer1.pdfViewer1.Document = Load_PdfDocument(pdfFilePath);
                    tbTotalPageCount.Text = ResourceUnpacker.DecryptResourceString(916) + _pdfViewer1.pdfViewer1.Document.PageCount.ToString();
                    Title = pdfFilePath;
                    txtZoomPercent.Text = (((PanningZoomingScrollControl)_pdfViewer1.pdfViewer1.Renderer).Zoom * 100d).ToString();
                    // Same order as btOpen_Click: the flag is set only after the page count and
                    // title succeed.
                    Curr_State._Is_PDF_Loaded = Enum_Varibles.Is_PDFLoaded.Yes;
                    Update_MenuState();
                }
                catch { }
            }
        }

        private PdfDocument Load_PdfDocument(String path)
        {            
            try
            {
                // Any exception from loading is shown with resource string 1690 as a prefix,
                // followed by the full exception text.
                return PdfDocument.Load(path);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ResourceUnpacker.DecryptResourceString(1690) + ex.ToString());
                return null;
            }
        }

        private void Set_ZoomMode(PdfViewerZoomMode zoomMode)
        {
            // The page index is read before the mode change and restored afterwards. The view
            // therefore returns to that page after the zoom is reset to 1 and the mode applies.
            int page = _pdfViewer1.pdfViewer1.Renderer.Page;
            _pdfViewer1.pdfViewer1.ZoomMode = zoomMode;
            ((PanningZoomingScrollControl)_pdfViewer1.pdfViewer1.Renderer).Zoom = 1d;
            _pdfViewer1.pdfViewer1.Renderer.Page = page;
        }

        /// <summary>
        /// 프로그램 내부 메뉴 및 버튼 활성화, 비활성화 역할
        /// </summary>
        private void Update_MenuState()
        {
            // Both branches set the same fourteen controls, all off or all on.
            if (Curr_State._Is_PDF_Loaded == Enum_Varibles.Is_PDFLoaded.No)
            {                
                btPrint.IsEnabled = false;
                btPreviousPage.IsEnabled = false;
                btNextPage.IsEnabled = false;
                txtPageNum1.IsEnabled = false;
                tbTotalPageCount.IsEnabled = false;
                btZoomIn.IsEnabled = false;
                btZoomOut.IsEnabled = false;
                txtZoomPercent.IsEnabled = false;
                btBestFit.IsEnabled = false;
                btFitWidth.IsEnabled = false;
                btFitHeight.IsEnabled = false;
                btRotate_CounterClock.IsEnabled = false;
                btRotate_Clock.IsEnabled = false;
                btSearchText.IsEnabled = false;
            }
            else if (Curr_State._Is_PDF_Loaded == Enum_Varibles.Is_PDFLoaded.Yes)
            {
                btPrint.IsEnabled = true;
                btPreviousPage.IsEnabled = true;
                btNextPage.IsEnabled = true;
                txtPageNum1.IsEnabled = true;
                tbTotalPageCount.IsEnabled = true;
                btZoomIn.IsEnabled = true;
                btZoomOut.IsEnabled = true;
                txtZoomPercent.IsEnabled = true;
                btBestFit.IsEnabled = true;
                btFitWidth.IsEnabled = true;
                btFitHeight.IsEnabled = true;
                btRotate_CounterClock.IsEnabled = true;
                btRotate_Clock.IsEnabled = true;
                btSearchText.IsEnabled = true;
            }
        }

        /// <summary>
        /// 이전, 다음 페이지 활성화, 비활성화
        /// </summary>
        private void Update_PageButtons()
        {
            // The page index is zero-based, so the last page is PageCount minus one. With one
            // page, index 0 takes the first branch, which turns Next off for a one-page document.
            if (_pdfViewer1.pdfViewer1.Renderer.Page <= 0)
            {
                btPreviousPage.IsEnabled = false;
                // A missing Document makes the comparison null != 1, which is true, so Next stays
                // enabled.
                btNextPage.IsEnabled = _pdfViewer1.pdfViewer1.Document?.PageCount != 1;
            }
            else if (_pdfViewer1.pdfViewer1.Renderer.Page == (_pdfViewer1.pdfViewer1.Document.PageCount - 1))
            {
                // Reached only when Page is above 0 and equals the last index, so Next is
                // disabled.
                btPreviousPage.IsEnabled = true;
                btNextPage.IsEnabled = false;                
            }
            else
            {
                btPreviousPage.IsEnabled = true;
                btNextPage.IsEnabled = true;                
            }
        }
        private void SearchText_Closed(object sender, EventArgs e)
        {
            // Clearing the field lets the next search click create a fresh window.
            _wnd_SearchText = null;
        }

        /// <summary>
        /// Static holders for the dynamic call sites in Window_ContentRendered. Each site is
        /// created once and shared by every MainWindow.
        /// </summary>
        private static class CallSiteCache
        {
            public static CallSite<Func<CallSite, object, object>> GetMemberSite;
            public static CallSite<Func<CallSite, object, bool>> IsEventSite;
            public static CallSite<Func<CallSite, object, NavigateNewWindowHandler, object>> InvokeMemberSite;
            public static CallSite<Func<CallSite, object, NavigateNewWindowHandler, object>> AddAssignSite;
            public static CallSite<Func<CallSite, object, object, object>> SetMemberSite;
        }
    }
}
