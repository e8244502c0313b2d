using System.Windows;
using System.Windows.Controls;

namespace TodoList.View
{
    /// <summary>
    /// Interaction logic for EditControl.xaml
    /// </summary>
    public partial class EditControl : UserControl
    {
        /// <summary>
        /// Hosted inside a ModernDialog; its Tag holds that dialog.
        /// </summary>
        public EditControl()
        {
            InitializeComponent();
        }
    }
}
