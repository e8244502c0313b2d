using FirstFloor.ModernUI.Windows.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using TodoList.Mode;

namespace TodoList.Common
{
    public sealed class Utils
    {
        /// <summary>
        /// The user's Documents folder plus ModernTodo. App startup creates it before any file is
        /// written there.
        /// </summary>
        public static string DefaultFolderLocation
        {
            get
            {
                var myDocument = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                return myDocument + "\\" + "ModernTodo";
            }
        }

        public static List<Todo> GetTodoList(string FileName)
        {
            List<Todo> todos = new List<Todo>();

            try
            {
                FileInfo fileInfo = new FileInfo(FileName);
                if (!fileInfo.Exists)
                {
                    StreamWriter sw = new StreamWriter(FileName);
                    sw.WriteLine("<?xml version=\"1.0\"?><todo></todo>");
                    sw.Flush();
                    sw.Close();

                    Utils.SetLastFile(Properties.Settings.Default.LastFileItem, FileName);
                }

                XDocument document = LoadDocument(FileName);
                var xmlList = document.Element("todo").Elements("todoitem");

                foreach (XElement element in xmlList)
                {
                    // A missing Id is read as empty; a missing Priority or State, or a
                    // CompletedStatus that is not a number, takes the new-task default; other
                    // missing attributes stay null. So one bad element does not cut off the rest.
                    Todo todoItem = new Todo()
                    {
                        Id = (string)element.Attribute("Id") ?? string.Empty,
                        Title = (string)element.Attribute("Title"),
                        CompletedStatus = Int32.TryParse((string)element.Attribute("CompletedStatus"), out int completedStatus) ? completedStatus : (int)CompleteStatus.ZeroPercent,
                        DueDate = (string)element.Attribute("DueDate"),
                        Priority = (string)element.Attribute("Priority") ?? ((int)Priorities.Medium).ToString(),
                        State = (string)element.Attribute("State") ?? ((int)States.NotStarted).ToString(),
                        Description = (string)element.Attribute("Description")
                    };

                    todos.Add(todoItem);
                }
            }
            catch (Exception ex)
            {
                // Errors come before the first task is read (a file that cannot be written or
                // loaded, or has no todo element), so the list is returned empty.
                var dialog = new ModernDialog()
                {
                    Content = string.Format("Error! {0} ", ex.Message),
                    Title = "Todo List Error"
                };                

                dialog.ShowDialog();
            }

            return todos;
        }

        /// <summary>
        /// Writes the list in order as the whole file, replacing its contents. Ids are renumbered
        /// from 1, in the file and on the tasks given, so the third task always gets Id 3, stored
        /// Ids never carry over, and the list still matches the file.
        /// </summary>
        public static void SaveTodoItem(string FileName,List<Todo> todoList)
        {            

            XElement element = new XElement("todo");
            int i = 1;
            foreach(Todo todo in todoList)
            {
                XElement item = new XElement("todoitem");

                todo.Id = i.ToString();
                item.SetAttributeValue("Id", i);
                item.SetAttributeValue("Title",todo.Title);
                item.SetAttributeValue("CompletedStatus",todo.CompletedStatus);
                item.SetAttributeValue("DueDate",todo.DueDate);
                item.SetAttributeValue("Priority",todo.Priority);
                item.SetAttributeValue("State",todo.State);
                item.SetAttributeValue("Description",todo.Description);
                element.Add(item);
                i++;
            }
            // A null FileName or an unwritable path throws to the caller; this method catches
            // nothing.
            element.Save(FileName);
        }

        /// <summary>
        /// Overwrites the settings file with the SettingContent format string filled in with key as
        /// {0} and value as {1}.
        /// </summary>
        public static void SetLastFile(string key,string value)
        {
            var defaultFileLocation = DefaultFolderLocation + "\\" + Properties.Settings.Default.SettingFile;
            StreamWriter sw = new StreamWriter(defaultFileLocation);
            string data = string.Format(Properties.Settings.Default.SettingContent, key, value);
            sw.WriteLine(data);
            sw.Flush();
            sw.Close();
            Console.WriteLine(data);
        }

        /// <summary>
        /// Returns the last task file. With no settings file, one pointing at the default file name
        /// is written first. Any error returns an empty string.
        /// </summary>
        public static string GetLastFile(string key)
        {
           
            try
            {                
                var defaultFileLocation = DefaultFolderLocation + "\\" + Properties.Settings.Default.SettingFile;

                FileInfo fileInfo = new FileInfo(defaultFileLocation);
                var newFile = DefaultFolderLocation + "\\" + Properties.Settings.Default.DefaultFileName;

                if (!fileInfo.Exists)
                {
                    SetLastFile(key, newFile);
                }

                XDocument document = LoadDocument(defaultFileLocation);
                var xmlElement = document.Element("settings").Element("item");

                // If something wrong another option we send default settings..
                if (xmlElement == null)
                {
                    return newFile;
                }

                // The value is always read from the attribute named by the LastFileItem setting;
                // key only matters when a new settings file is written.
                return xmlElement.Attribute(Properties.Settings.Default.LastFileItem).Value;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                return string.Empty;
            }
            
        }

        /// <summary>
        /// Parses with DTDs skipped and no resolver, so no external resources are fetched during
        /// loading.
        /// </summary>
        private static XDocument LoadDocument(string fileName)
        {
            var settings = new XmlReaderSettings() { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(fileName, settings))
            {
                return XDocument.Load(reader);
            }
        }
    }
}
