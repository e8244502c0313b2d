/*
 * Carries a bound object and the view model together as one command parameter; EditSave expects
 * the object to be the EditControl.
 */
using System;
using TodoList.ViewModel;

namespace TodoList.Converter
{
    public class TodoBind
    {
        public object ObjectType { get; set; }
        public TodoVM TodoViewModel { get; set; }
    }
}
