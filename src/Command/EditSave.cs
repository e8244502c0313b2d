using System;
using System.Windows.Input;
using TodoList.Converter;
using TodoList.Mode;
using System.Linq;
using System.Collections.Generic;
using TodoList.View;
using TodoList.ViewModel;
using FirstFloor.ModernUI.Windows.Controls;

namespace TodoList.Command
{
    class EditSave : ICommand
    {
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            var todoBind = parameter as TodoBind;
            var vm = todoBind.TodoViewModel;

            var editControl = todoBind.ObjectType as EditControl;

            var list = Common.Utils.GetTodoList(vm.FileName);
            var item = list.Where(todo => todo.Id.Equals(vm.Todo.Id)).FirstOrDefault();
            
            list.Remove(item);
            // The edited task is appended rather than put back in place, so after saving it moves
            // to the end and gets the last Id.
            list.Add(vm.Todo);

            Common.Utils.SaveTodoItem(vm.FileName,list);

            vm.TodoList = list;

            var dialog = editControl.Tag as ModernDialog;
            dialog.Close();


            Console.WriteLine("Item Edit");
        }
    }
}
