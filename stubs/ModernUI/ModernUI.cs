// Stand-in for the called members of FirstFloor.ModernUI.Windows.Controls, which no package
// registry serves: ModernWindow is a plain WPF window and ModernDialog.ShowMessage a WPF message box.
using System.Windows;

namespace FirstFloor.ModernUI.Windows.Controls
{
    public class ModernWindow : Window
    {
    }

    public static class ModernDialog
    {
        public static MessageBoxResult ShowMessage(string text, string title, MessageBoxButton button)
        {
            return MessageBox.Show(text, title, button);
        }
    }
}
