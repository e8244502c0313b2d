/*
 * Creates the ModernTodo folder under the user's Personal (Documents) folder if it is missing,
 * since Utils keeps the settings file and default task file there.
 */
using System.IO;
using System.Windows;
using TodoList.Common;

namespace TodoList
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {            
            DirectoryInfo info = new DirectoryInfo(Utils.DefaultFolderLocation);
            if (!info.Exists)
            {
                Directory.CreateDirectory(Utils.DefaultFolderLocation);
            }
        }
    }
}
