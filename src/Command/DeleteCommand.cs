/*
 * Deletes one task after a Yes/No confirmation. The parameter carries the task Id and the view
 * model. The file is read again, the task with that Id is removed, and the list is saved. Saving
 * renumbers the Ids, and the saved list is then handed back to the view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace TodoList.Command
{
    class DeleteCommand : ICommand
    {
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            var result = FirstFloor.ModernUI.Windows.Controls.ModernDialog.ShowMessage("Are you sure do you want to delete ?", "Todo Delete", System.Windows.MessageBoxButton.YesNo);

            if (result == System.Windows.MessageBoxResult.Yes)
            {
                var todoBind = parameter as Converter.TodoDeleteBind;
                var vm = todoBind.TodoViewModel;
                string id = todoBind.Id as string;
                var list = Common.Utils.GetTodoList(vm.FileName);
                // If no task has this Id, item is null and Remove changes nothing, so the file is
                // rewritten with only its Ids renumbered.
                var item = list.Where(to => to.Id.Equals(id)).FirstOrDefault();
                list.Remove(item);
                Common.Utils.SaveTodoItem(vm.FileName,list);
                vm.TodoList = list;
                Console.WriteLine("Item Deleted");
            }
        }
    }
}
