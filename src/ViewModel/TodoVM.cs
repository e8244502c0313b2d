using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using TodoList.Command;
using TodoList.Mode;

namespace TodoList.ViewModel
{
    public class TodoVM : INotifyPropertyChanged
    {
        private Todo todo;
        private List<Todo> todoList;
        private string fileName;

        private SaveCommand _saveCommand;
        private DeleteCommand _deleteCommand;
        private EditCommand _editCommand;
        private LoadCommand _loadCommand;
        private SetCommand setCommand;
        private EditSave _editSave;


        public TodoVM()
        {
            // Default new task: no progress, medium priority, not started, and due now as text in
            // the current culture's format. This initializer sets no Id.
            this.todo = new Todo()
            {
                CompletedStatus = (int)Common.CompleteStatus.ZeroPercent,
                Description = string.Empty,
                DueDate = DateTime.Now.ToString(),
                Priority = ((int)Common.Priorities.Medium).ToString(),
                State = ((int)Common.States.NotStarted).ToString(),
                Title = string.Empty
            };

            this.todoList = new List<Todo>();

            // FileName must be set before the list is read. If the settings cannot be read,
            // GetLastFile returns empty text, GetTodoList then fails on the empty path, reports it
            // in a dialog and returns an empty list.
            this.FileName = Common.Utils.GetLastFile(Properties.Settings.Default.LastFileItem);

            this.TodoList = Common.Utils.GetTodoList(FileName);
        }

        public string FileName
        {
            get
            {
                return this.fileName;
            }
            set
            {
                this.fileName = value;
                OnPropertyChanged("FileName");
            }
        }


        public Todo Todo
        {
            get
            {
                return todo;
            }
            set
            {
                this.todo = value;
                OnPropertyChanged("Todo");
            }
        }

        public List<Todo> TodoList
        {
            get { return this.todoList; }
            set
            {
                // Views refresh only when this setter runs; List<T> raises no change events, so
                // callers assign a new or reloaded list instead of editing it in place.
                this.todoList = value;
                OnPropertyChanged("TodoList");
            }
        }

        public ICommand SaveCommand
        {
            // Each command is created on first access and then reused for the life of this view
            // model.
            get { if (_saveCommand == null)
                    _saveCommand = new SaveCommand();
                return _saveCommand;
            }
        }

        public ICommand DeleteAction
        {
             get
            {
                if (_deleteCommand == null)
                    _deleteCommand = new DeleteCommand();
                return _deleteCommand;
            }
        }

        public ICommand EditAction
        {
            get { if (_editCommand == null)
                    _editCommand = new EditCommand();
                return _editCommand;
            }
        }

        public ICommand LoadAction
        {
            get { if (_loadCommand == null)
                    _loadCommand = new LoadCommand();
                return _loadCommand;
            }
        }

        public ICommand SetAction
        {
            get
            {
                if (setCommand == null)
                    setCommand = new SetCommand();
                return setCommand;
            }
        }

        public ICommand EditSaveAction
        {
            get { if (_editSave == null)
                    _editSave = new EditSave();
                return _editSave;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string prop)
        {
            // The null check skips raising the event when nothing has subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
    }
}
