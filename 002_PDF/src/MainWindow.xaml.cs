/*
 * Main window that hosts the PDF viewer, loads a file named by the first command-line argument
 * once the window has loaded, and opens each conversion tool from the menu as a modal dialog.
 * Three helper objects are created in the constructor and kept for the window's lifetime. Settings
 * processing runs first, then both server time-span calls. After rendering, __Check_Update may
 * show an update alarm and save the current time. On closing, __Check_Eyecover may open a URL in
 * the default browser and save its own time.
 */
using jldsfY4I9aVEODQn4Y;
using System;
using System.IO;
using System.ComponentModel;
using System.Windows;
using System.Diagnostics;
using 스마트PDF뷰어.Adv;
using 스마트PDF뷰어.Conversion.PDF_Merge;
using 스마트PDF뷰어.Data;
using 스마트PDF뷰어.Conversion.PDF_Watermark_Text;
using 스마트PDF뷰어.Conversion.PDF_Extract_Text;
using System.Windows.Navigation;
using 스마트PDF뷰어.Conversion.PDF_Watermark_Image_2;
using 스마트PDF뷰어.Conversion.PDF_Extract_Image;
using 스마트PDF뷰어.Conversion.PDF_to_Image;
using 스마트PDF뷰어.Conversion.Word_to_PDF;
using 스마트PDF뷰어.Etc_1;
using 스마트PDF뷰어.Etc_1.Update;
namespace 스마트PDF뷰어
{
public partial class MainWindow : Window
{
public MainWindow(string[] args)
{
// The helpers exist before InitializeComponent, so any handler raised while the XAML loads finds
// them non-null.
__Check_Eyecover = new Check_Eyecover();
__Check_Update = new Check_Update();
__Program_Setting_IO = new Program_Setting_IO();
InitializeComponent();
// Only args[0] is used and any further arguments are ignored; with none, _startupFilePath stays
// null.
if (args.Length >= 1)
{
_startupFilePath = args[0];
}
__Program_Setting_IO.Process_FolderFile(this);
// These calls run before the window is shown, ahead of the checks in Window_ContentRendered and
// Window_Closing that use the same helpers.
__Check_Eyecover.Get_TimeSpanAllowAdv_FromServer();
__Check_Update.Get_TimeSpanAllowUpdate_FromServer();
}
private void Window_Loaded(object sender, RoutedEventArgs e)
{
// A null path passes this test, but LoadStartupFile then does nothing because File.Exists returns
// false for null.
if (_startupFilePath != "")
{
LoadStartupFile();
}
}
private void Window_ContentRendered(object sender, EventArgs e)
{
// This call sets Is_Output_UpdateTime, which is read on the next line, so the two must stay in
// this order.
__Check_Update.Is_OutputUpdateTime(Title);
if (__Check_Update.Is_Output_UpdateTime)
{
wndUpdateAlarm wndU = new wndUpdateAlarm(__Check_Update._Update_Html, __Check_Update._Lastest_Version_Num);
wndU.ShowDialog();
// The time is saved only after the modal alarm closes, and only when it was shown.
__Check_Update.Save_CurrTime_ForUpdate();
}
}
private void MenuLaunchFile_Click(object sender, RoutedEventArgs e)
{
try
{
// The path is the startup folder joined directly to a looked-up suffix; any start failure is shown
// with a looked-up prefix.
Process.Start(System.Windows.Forms.Application.StartupPath + StringLookup.Q9PlTH5nqD(688));
}
catch (Exception ex)
{
MessageBox.Show(StringLookup.Q9PlTH5nqD(746) + ex.ToString());
}
}
private void MenuExit_Click(object sender, RoutedEventArgs e)
{
Application.Current.Shutdown();
}
private void MenuPdfMerge_Click(object sender, RoutedEventArgs e)
{
wndPDFMerge wndP = new wndPDFMerge(this);
wndP.ShowDialog();
}
private void MenuLaunchTool_Click(object sender, RoutedEventArgs e)
{
try
{
Process.Start(System.Windows.Forms.Application.StartupPath + StringLookup.Q9PlTH5nqD(792));
}
catch (Exception ex)
{
MessageBox.Show(StringLookup.Q9PlTH5nqD(894) + ex.ToString());
}
}
private void MenuWatermarkText_Click(object sender, RoutedEventArgs e)
{
wndPDFWatermark_Text wndP = new wndPDFWatermark_Text(this);
wndP.ShowDialog();
}
private void MenuWatermarkImage_Click(object sender, RoutedEventArgs e)
{
wndPDFWatermark_Image wndP = new wndPDFWatermark_Image(this);
wndP.ShowDialog();
}
private void MenuExtractText_Click(object sender, RoutedEventArgs e)
{
wndPDFExtract_Text wndP = new wndPDFExtract_Text(this);
wndP.ShowDialog();
}
private void MenuExtractImage_Click(object sender, RoutedEventArgs e)
{
wndPDFExtract_Image wndP = new wndPDFExtract_Image(this);
wndP.ShowDialog();
}
private void MenuPdfToImage_Click(object sender, RoutedEventArgs e)
{
wndPDFtoImage wndP = new wndPDFtoImage(this);
wndP.ShowDialog();
}
private void MenuImageToPdf_Click(object sender, RoutedEventArgs e)
{
wndImagetoPDF wndW = new wndImagetoPDF(this);
wndW.ShowDialog();
}
private void MenuWordToPdf_Click(object sender, RoutedEventArgs e)
{
// Unlike the other tools, this dialog is built without a reference to this window.
wndWordToPDF wndW = new wndWordToPDF();
wndW.ShowDialog();
}
private void MenuOpenLink1_Click(object sender, RoutedEventArgs e)
{
Process.Start(StringLookup.Q9PlTH5nqD(954));
}
private void MenuOpenLink2_Click(object sender, RoutedEventArgs e)
{
Process.Start(StringLookup.Q9PlTH5nqD(1270));
}
private void MenuProgramInfo_Click(object sender, RoutedEventArgs e)
{
wndProgram_Info wndW = new wndProgram_Info();
wndW.ShowDialog();
}
private void LinkRequest_RequestNavigate(object sender, RequestNavigateEventArgs e)
{
Process.Start(StringLookup.Q9PlTH5nqD(1322));
}
private void Window_Closing(object sender, CancelEventArgs e)
{
__Check_Eyecover.Is_OutputAdvTime();
if (__Check_Eyecover.Is_Output_AdvTime)
{
__Check_Eyecover.Output_Url_ToDefaultBrowser();
__Check_Eyecover.Save_CurrTime_ForAdvertise();
}
}
private void PdfViewer_DocumentLoaded(object sender, EventArgs e)
{
// FilePath and FileName are joined with no separator added here.
Title = _PDFViewer.DocumentInfo.FilePath + _PDFViewer.DocumentInfo.FileName;
}
private void LoadStartupFile()
{
if (_startupFilePath == "")
{
return;
}
if (File.Exists(_startupFilePath))
{
// The path is recorded before loading, so it stays set even when the load below fails.
_currentFilePath = _startupFilePath;
try
{
// The previous document is unloaded first. A load failure is shown, leaving the viewer empty and
// the title unchanged.
_PDFViewer.Unload(true);
_PDFViewer.Load(_currentFilePath);
Title = _currentFilePath;
}
catch (Exception ex)
{
MessageBox.Show(ex.ToString());
}
}
}
}
public partial class MainWindow : Window
{
private string _startupFilePath;
private string _currentFilePath;
/// <summary>
/// Created in the constructor, these helpers are never replaced afterwards.
/// </summary>
public Check_Eyecover __Check_Eyecover;
public Check_Update __Check_Update;
public Program_Setting_IO __Program_Setting_IO;
}
}
