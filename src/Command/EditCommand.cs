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
        TodoDeleteBind todoMerget;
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
            todoMerget = parameter as TodoDeleteBind;
            if (todoMerget == null)
                return true;

            vm = todoMerget.TodoViewModel;

            string id = todoMerget.Id as string;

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
            string id = todoMerget.Id as string;
            if (id == null)
                return;

            var list = Common.Utils.GetTodoList(vm.FileName);
            var item = list.Where(to => to.Id.Equals(id)).FirstOrDefault();            

            ModernDialog editControl = new ModernDialog();
            editControl.Title = "Edit Task";

            vm.Todo = item;

            EditControl editControl1 = new EditControl();
            // The dialog is kept in Tag so EditSave can close it when the edit is saved.
            editControl1.Tag = editControl;
            editControl1.DataContext = vm;

            editControl.Content = editControl1;
            editControl.ShowDialog();

        }
    }
}
