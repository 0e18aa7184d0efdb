/*
 * Registers the Syncfusion license when the application object is built, then at startup shows a
 * main window given the command-line arguments.
 */
using jldsfY4I9aVEODQn4Y;
using Syncfusion.Licensing;
using System.Windows;
namespace 스마트PDF뷰어
{
public partial class App : Application
{
public App()
{
SyncfusionLicenseProvider.RegisterLicense(StringLookup.Q9PlTH5nqD(0));
}
private void App_Startup(object sender, StartupEventArgs e)
{
MainWindow mainWindow = new MainWindow(e.Args);
mainWindow.Show();
}
}
}
