using System.Windows;
namespace 스마트PDF뷰어.Etc_1
{
public partial class wndProgram_Info : Window
{
public wndProgram_Info()
{
InitializeComponent();
// The running program's own name and version, so each viewer shows its own.
System.Reflection.AssemblyName program = System.Reflection.Assembly.GetEntryAssembly().GetName();
txtProgram.Text = program.Name + " " + program.Version;
}
private void BtnClose_Click(object sender, RoutedEventArgs e)
{
Close();
}
private void BtnOpensourceLicense_Click(object sender, RoutedEventArgs e)
{
wndOpensource_License wndW = new wndOpensource_License();
// This opens modally over the info window, which stays open underneath.
wndW.ShowDialog();
}
}
}
