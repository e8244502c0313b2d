/*
 * Replaces the view model's task list with the tasks read from its current file.
 */
using System;
using System.Windows.Input;
using TodoList.Mode;
using TodoList.ViewModel;
using TodoList.Common;

namespace TodoList.Command
{
    class LoadCommand : ICommand
    {
        TodoVM vm;
        public bool CanExecute(object parameter)
        {
            vm = parameter as TodoVM;
            if (vm == null)
                return true;

            if (vm.FileName.Length == 0)
                return false;

            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            vm = parameter as TodoVM;
            vm.TodoList = Utils.GetTodoList(vm.FileName);
        }
    }
}
