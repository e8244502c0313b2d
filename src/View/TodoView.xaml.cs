using System.Windows;
using System.Windows.Controls;

namespace TodoList.View
{
    /// <summary>
    /// Interaction logic for TodoView.xaml
    /// </summary>
    public partial class TodoView : Page
    {
        public TodoView()
        {
            InitializeComponent();
        }
    }
}
