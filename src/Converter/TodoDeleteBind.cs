/*
 * Pairs a task's Id with the view model as one command parameter; the commands read Id as a
 * string.
 */
using System;
using TodoList.ViewModel;

namespace TodoList.Converter
{
    public class TodoDeleteBind
    {
        public object Id { get; set; }

        public TodoVM TodoViewModel { get; set; }
    }
}
