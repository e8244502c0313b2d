/*
 * Lets the user pick an XML task file, points the view model at it, reloads the list through
 * LoadAction and records that file as the last one used.
 */
using System;
using System.Windows.Input;
using Microsoft.Win32;

namespace TodoList.Command
{
    class SetCommand : ICommand
    {
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Xml files (*.xml)|*.xml";           

            bool? result = openFileDialog.ShowDialog();
            // Cancelling or closing the dialog gives false or null, so nothing changes.
            if (result != true)
                return;

            var vm = parameter as ViewModel.TodoVM;

            vm.FileName = openFileDialog.FileName;

            vm.LoadAction.Execute(parameter);

            Common.Utils.SetLastFile(Properties.Settings.Default.LastFileItem,
                vm.FileName);
        }
    }
}
