/*
 * Checks Utils' settings and task-file handling against a throwaway home folder. The constructor
 * creates HOME/Documents and repoints HOME before any test body runs. Dispose restores HOME and
 * deletes the folder, so each test starts without a settings file. The tests cover reopening the
 * last file, falling back when the settings file is unreadable or empty, and saving tasks with
 * renumbered Ids.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using TodoList.Common;
using TodoList.Mode;
using TodoList.Properties;
using Xunit;

namespace TodoList.Tests
{
    /// <summary>
    /// Runs Utils against a temporary Documents folder: HOME points at a new folder for each test,
    /// and the tests stop before anything is written if Documents does not follow it (as on Windows).
    /// </summary>
    public class UtilsTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance, and xUnit builds one instance per test, so tests never share a
        /// folder.
        /// </summary>
        private readonly string home = Path.Combine(Path.GetTempPath(), "todolist-tests-" + Guid.NewGuid());
        /// <summary>
        /// Captured before the constructor changes HOME so Dispose can put it back; null if HOME
        /// was unset, and restoring null removes the variable again.
        /// </summary>
        private readonly string oldHome = Environment.GetEnvironmentVariable("HOME");

        public UtilsTests()
        {
            Directory.CreateDirectory(Path.Combine(home, "Documents"));
            Environment.SetEnvironmentVariable("HOME", home);
            if (!Utils.DefaultFolderLocation.StartsWith(home))
                throw new InvalidOperationException("The Documents folder does not follow HOME here; the tests would touch the real one.");
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("HOME", oldHome);
            // Recursive delete also removes the settings and task files the tests created under
            // it.
            Directory.Delete(home, true);
        }

        private static string SettingsPath => Utils.DefaultFolderLocation + "\\" + Settings.Default.SettingFile;

        private static string DefaultTaskFile => Utils.DefaultFolderLocation + "\\" + Settings.Default.DefaultFileName;

        [Fact]
        public void StartReopensTheLastFile()
        {
            // With no settings file yet, the first call returns the default task file and creates
            // a settings file.
            Assert.Equal(DefaultTaskFile, Utils.GetLastFile("lastFile"));
            Assert.True(File.Exists(SettingsPath));

            var other = Path.Combine(home, "other.xml");
            Utils.SetLastFile(Settings.Default.LastFileItem, other);

            Assert.Equal(other, Utils.GetLastFile("lastFile"));
        }

        [Fact]
        public void BrokenSettingsFile()
        {
            // Text that is not XML yields an empty string, while valid XML lacking the entry falls
            // back to the default file.
            File.WriteAllText(SettingsPath, "not xml");
            Assert.Equal(string.Empty, Utils.GetLastFile("lastFile"));

            File.WriteAllText(SettingsPath, "<settings></settings>");
            Assert.Equal(DefaultTaskFile, Utils.GetLastFile("lastFile"));
        }

        [Fact]
        public void SaveWritesEveryTaskAndRenumbersIds()
        {
            var file = Path.Combine(home, "tasks.xml");
            // Ids 7 and null go in; saving numbers them 1 and 2 by position, both in the file and
            // in these objects.
            var tasks = new List<Todo>
            {
                new Todo { Id = "7", Title = "Shop", Description = "milk", DueDate = "1/2/2027", Priority = "0", State = "1", CompletedStatus = 2 },
                new Todo { Id = null, Title = "Call", Description = "", DueDate = "3/4/2027", Priority = "3", State = "2", CompletedStatus = 4 },
            };

            Utils.SaveTodoItem(file, tasks);

            // Children come back in document order, which must match list order for the index loop
            // below.
            var items = XDocument.Load(file).Element("todo").Elements("todoitem").ToList();
            Assert.Equal(new[] { "1", "2" }, items.Select(i => (string)i.Attribute("Id")));
            Assert.Equal(new[] { "1", "2" }, tasks.Select(t => t.Id));
            for (int i = 0; i < tasks.Count; i++)
            {
                Assert.Equal(tasks[i].Title, (string)items[i].Attribute("Title"));
                Assert.Equal(tasks[i].Description, (string)items[i].Attribute("Description"));
                Assert.Equal(tasks[i].DueDate, (string)items[i].Attribute("DueDate"));
                Assert.Equal(tasks[i].Priority, (string)items[i].Attribute("Priority"));
                Assert.Equal(tasks[i].State, (string)items[i].Attribute("State"));
                Assert.Equal(tasks[i].CompletedStatus, (int)items[i].Attribute("CompletedStatus"));
            }
        }
    }
}
