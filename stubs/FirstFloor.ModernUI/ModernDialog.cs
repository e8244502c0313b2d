// Stand-in for ModernDialog from the ModernUI for WPF library (FirstFloor.ModernUI), which NuGet
// does not serve here: a plain WPF window with only the members this program calls.
using System.Windows;

namespace FirstFloor.ModernUI.Windows.Controls
{
    public class ModernDialog : Window
    {
        /// <summary>
        /// Shows a WPF message box and returns the button the user chose.
        /// </summary>
        public static MessageBoxResult ShowMessage(string text, string title, MessageBoxButton button)
        {
            return MessageBox.Show(text, title, button);
        }
    }
}
