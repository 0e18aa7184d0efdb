/*
 * Dialog window whose OK button closes it with a true dialog result.
 */
using System.Windows;
namespace 스마트PDF뷰어.Etc_1
{
public partial class wndOpensource_License : Window
{
public wndOpensource_License()
{
InitializeComponent();
}
private void BtnOk_Click(object sender, RoutedEventArgs e)
{
DialogResult = true;
Close();
}
}
}
