using System;
using System.Windows.Input;
using TodoList.ViewModel;

namespace TodoList
{
    class SaveCommand : ICommand
    {
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            var vm = parameter as TodoVM;

            var items = TodoList.Common.Utils.GetTodoList(vm.FileName);
            // The new task has no Id assigned yet; SaveTodoItem numbers it by its position when it
            // writes the file.
            items.Add(vm.Todo);

            TodoList.Common.Utils.SaveTodoItem(vm.FileName,items);

            vm.TodoList = items;
            // SaveTodoItem has already set the Ids; reloading from disk gives the view its own
            // objects, apart from vm.Todo, which the add form still edits.
            vm.LoadAction.Execute(parameter);

            Console.WriteLine("Save clicked");            
        }
    }
}
