using System;
using System.Windows.Input;
using TodoList.Converter;
using TodoList.Mode;
using TodoList.ViewModel;
using System.Linq;
using TodoList.View;
using FirstFloor.ModernUI.Windows.Controls;

namespace TodoList.Command
{
    class EditCommand : ICommand
    {
        TodoDeleteBind todoBind;
        TodoVM vm;
        /// <summary>
        /// Determines whether the command can execute with the specified parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>
        ///   <c>true</c> if this instance can execute the specified parameter; otherwise, <c>false</c>.
        /// </returns>
        public bool CanExecute(object parameter)
        {
            // Execute reads the fields cached here rather than its own parameter, so it relies on
            // CanExecute having been called with the same parameter.
            todoBind = parameter as TodoDeleteBind;
            if (todoBind == null)
                return true;

            vm = todoBind.TodoViewModel;

            string id = todoBind.Id as string;

            if (id == null)
                return false;

            return true;
        }

        /// <summary>
        /// Occurs when [can execute changed].
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void Execute(object parameter)
        {
            string id = todoBind.Id as string;
            if (id == null)
                return;

            var list = Common.Utils.GetTodoList(vm.FileName);
            var item = list.Where(to => to.Id.Equals(id)).FirstOrDefault();            

            ModernDialog dialog = new ModernDialog();
            dialog.Title = "Edit Task";

            vm.Todo = item;

            EditControl editControl = new EditControl();
            // The dialog is kept in Tag so EditSave can close it when the edit is saved.
            editControl.Tag = dialog;
            editControl.DataContext = vm;

            dialog.Content = editControl;
            dialog.ShowDialog();

        }
    }
}
