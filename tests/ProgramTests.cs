/*
 * The constructor prepares a temporary home, a scheduler folder and a profile file. It then
 * initialises Global, replaces Global's plugin manager by reflection, loads the plugins and adds
 * one channel. Tests save tasks through Global.Scheduler, build the forms and read their private
 * controls by reflection, or call the column, comparer and command-line classes directly. Task
 * times come from CoreTests.NewTask, so each row's runtime follows from the start and length given
 * in minutes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using VDRNET.Core.ExitSystem;
using VDRNET.Core.Plugins;
using VDRNET.Core.Tasks;
using VDRNET.Core.Triggers;
using VDRNET.GUI;
using VDRNET.GUI.Columns;
using VDRNET.GUI.Columns.Sorting;
using VDRNET.GUI.Commandline;
using VDRNET.GUI.Tasks;
using VDRNET.PluginTypes.Channels;
using Xunit;
using Action = VDRNET.GUI.Commandline.Action;

namespace VDRNET.Tests
{
    /// <summary>
    /// The program's own classes, joined through Global as Program.Main joins them, with the
    /// user's folder and the scheduler's jobs in a folder of the test's own.
    /// </summary>
    public class ProgramTests
    {
        public ProgramTests()
        {
            string home = CoreTests.NewDirectory();
            // On Unix, .NET takes the application data folder from XDG_CONFIG_HOME, so the profile
            // recorder stub reads its profiles from this home.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            Environment.SetEnvironmentVariable("VDRNET_TASKS_DIR", Path.Combine(home, "tasks"));
            Directory.CreateDirectory(Path.Combine(home, "vdrnet"));
            // One profile, id p1 named HD, which CellTextOfEachColumn expects in the profile
            // column.
            File.WriteAllText(Path.Combine(home, "vdrnet", "stub-profiles.txt"), "p1\tHD\n");
            Global.Init(false);
            // Global looks for plugins beside the entry assembly, which is the test host here.
            typeof(Global).GetField("_pluginManager", BindingFlags.Static | BindingFlags.NonPublic)
                          .SetValue(null, new PluginManager(Path.Combine(CoreTests.OutputDirectory, "plugins")));
            Global.PluginManager.LoadPlugins();
            // Channel 2 is listed only under the profile recorder. The form tests and cell tests
            // look up its name there.
            Global.ChannelManager.GetChannelListForPlugin("stub-profile-recorder").Add(new Channel { Id = "2", Name = "ZDF" });
        }

        private static Task Save(Task task)
        {
            task.CaptureApplicationPluginId = "stub-profile-recorder";
            // Each task gets a new id from the scheduler, and the tests later load the task back
            // by that id.
            task.Id = Global.Scheduler.CreateNewTaskId();
            Global.Scheduler.SaveTask(task.Id, task);
            return task;
        }

        private static T GetField<T>(object form, string name)
        {
            // Reads a private field of a form by name. If that field is renamed in the form,
            // GetField finds nothing and the test fails with a null reference.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void CommandlineActions()
        {
            // No arguments give None and an unknown option gives Invalid. The short and long forms
            // of an option map to the same action.
            Assert.Equal(Action.None, CommandlineScanner.GetAction(new string[0]));
            Assert.Equal(Action.Capture, CommandlineScanner.GetAction(new[] { "--capture", "x" }));
            Assert.Equal(Action.AddTask, CommandlineScanner.GetAction(new[] { "-a" }));
            Assert.Equal(Action.DeleteTask, CommandlineScanner.GetAction(new[] { "-d", "News" }));
            Assert.Equal(Action.Invalid, CommandlineScanner.GetAction(new[] { "-x" }));
            Assert.Equal("cfg", CommandlineScanner.GetCaptureArguments(new[] { "-c", "cfg" }).TaskConfigurationString);
            Assert.Equal("News", CommandlineScanner.GetDeleteTaskArguments(new[] { "--deletetask", "News" }).TaskName);
            // Asking for add-task arguments from a delete command, or giving -c without its value,
            // is expected to throw.
            Assert.Throws<ArgumentException>(() => CommandlineScanner.GetAddTaskArguments(new[] { "-d", "News" }));
            Assert.Throws<ArgumentException>(() => CommandlineScanner.GetCaptureArguments(new[] { "-c" }));
        }

        [Fact]
        public void AddTaskOptionsFillTheTaskForm()
        {
            AddTaskArguments arguments = CommandlineScanner.GetAddTaskArguments(new[] {
                "-a", "-n", "Film", "-c", "2", "-sf", "02.01.2030 20:15", "dd.MM.yyyy HH:mm", "-dm", "90",
                "-f", "/rec/film.ts", "-af", "-noaf", "-wdm", "2", "-prr", "300", "-porm", "10", "-ws", "-dwd", "-noe" });
            // -dm takes minutes: 90 × 60 = 5400 seconds. Likewise -wdm 2 gives 120 and -porm 10
            // gives 600, while -prr 300 stays 300.
            Assert.Equal(5400, arguments.Duration);
            // The channel belongs to the plugin that the saved defaults choose.
            Global.Settings.DefaultCaptureApplicationId = "stub-profile-recorder";

            Task task;
            using (var form = new TaskForm(arguments))
            {
                form.Show();
                task = form.Build();
            }
            Assert.Equal("Film", task.Name);
            Assert.Equal("2", task.ChannelId);
            Assert.Equal(new DateTime(2030, 1, 2, 20, 15, 0), task.Trigger.DateTime);
            Assert.Equal(typeof(RunOnceTrigger), task.Trigger.GetType());
            Assert.Equal(5400, task.Duration);
            Assert.Equal("/rec/film.ts", task.FileName);
            Assert.False(task.AutogenerateFileName);
            Assert.Equal(120, task.WakeupDelay);
            Assert.Equal(300, task.PreRecording);
            Assert.Equal(600, task.PostRecording);
            Assert.True(task.WakeupSystem);
            Assert.True(task.DeleteWhenDone);
            // -noe leaves the task disabled.
            Assert.False(task.Enabled);
        }

        [Fact]
        public void MainWindowListsTasks()
        {
            // first runs from minute 10 to 70 and second from 20 to 80, so they overlap. alone is
            // disabled and comes much later.
            Task first = CoreTests.NewTask("first", 10, 60);
            first.ChannelId = "2";
            Save(first);
            Save(CoreTests.NewTask("second", 20, 60));
            Task alone = CoreTests.NewTask("alone", 200, 30);
            alone.Enabled = false;
            Save(alone);

            using (var form = new MainForm())
            {
                form.Show();
                Application.DoEvents();
                ListView list = GetField<ListView>(form, "tasksListView");
                Assert.Equal(3, list.Items.Count);
                Assert.Equal(5, list.Columns.Count);
                Assert.Equal(6, list.SmallImageList.Images.Count);
                // Sorted by next runtime: the two overlapping tasks are conflicted.
                Assert.Equal(new[] { "first", "second", "alone" }, new[] { list.Items[0].SubItems[1].Text, list.Items[1].SubItems[1].Text, list.Items[2].SubItems[1].Text });
                Assert.Equal(Color.IndianRed, list.Items[0].BackColor);
                Assert.Equal(Color.IndianRed, list.Items[1].BackColor);
                Assert.NotEqual(Color.IndianRed, list.Items[2].BackColor);
                Assert.Equal(5, list.Items[0].ImageIndex);
                Assert.Equal(2, list.Items[2].ImageIndex);
                Assert.Equal(0, list.Columns[0].ImageIndex);
                // Column 2 shows the channel's name from the list set up in the constructor.
                // second has no channel set.
                Assert.Equal("ZDF", list.Items[0].SubItems[2].Text);
                string status = GetField<ToolStripStatusLabel>(form, "nextTaskToolStripStatusLabel").Text;
                // The status bar names the task that runs next.
                Assert.EndsWith(": first", status);

                // The Duration header dragged to the front, then the Name header widened: the
                // stored Name column takes the new width.
                typeof(MainForm).GetMethod("TasksListViewColumnReordered", BindingFlags.Instance | BindingFlags.NonPublic)
                                .Invoke(form, new object[] { list, new ColumnReorderedEventArgs(3, 0, list.Columns[3]) });
                // Moving list column 3 to position 0 is expected to make TaskDuration the first
                // stored column.
                Assert.Equal(ColumnType.TaskDuration, Global.ColumnManager.Columns[0].Type);
                foreach (ColumnHeader header in list.Columns)
                {
                    // Headers are matched by their text, because the reorder has changed their
                    // positions.
                    if (header.Text == new Column(ColumnType.TaskName, 0).GetText())
                    {
                        header.Width = 170;
                    }
                }
                // The stored width is looked up by type, since the Name column's index moved with
                // the reorder.
                Assert.Equal(170, Global.ColumnManager.Columns[Global.ColumnManager.GetColumnIndexByType(ColumnType.TaskName)].Width);
                form.Close();
            }
        }

        [Fact]
        public void ColumnManagerRules()
        {
            var manager = new ColumnManager();
            // Columns are appended in insertion order, so TaskEnd lands at index 2.
            manager.InsertColumn(ColumnType.TaskName, 100);
            manager.InsertColumn(ColumnType.TaskDuration);
            manager.InsertColumn(ColumnType.TaskEnd, 50);
            Assert.Equal(2, manager.GetColumnIndexByType(ColumnType.TaskEnd));
            // A type that is not in the list gives -1.
            Assert.Equal(-1, manager.GetColumnIndexByType(ColumnType.TaskProfile));
            Assert.False(manager.ColumnWithTypeExists(ColumnType.TaskProfile));

            // Moving index 2 to 0 gives TaskEnd, TaskName, TaskDuration. Removing TaskName then
            // shifts TaskDuration from index 2 to 1.
            manager.ReorderColumn(2, 0);
            Assert.Equal(new[] { ColumnType.TaskEnd, ColumnType.TaskName, ColumnType.TaskDuration },
                         manager.Columns.ConvertAll(column => column.Type).ToArray());
            manager.RemoveColumn(ColumnType.TaskName);
            Assert.False(manager.ColumnWithTypeExists(ColumnType.TaskName));
            Assert.Equal(1, manager.GetColumnIndexByType(ColumnType.TaskDuration));

            manager.Ascending = true;
            manager.SortColumnType = ColumnType.TaskDuration;
            string file = Path.Combine(CoreTests.NewDirectory(), "columns.xml");
            manager.SaveToFile(file);
            ColumnManager read = ColumnManager.LoadFromFile(file);
            // The sort direction and sort column survive the file round trip along with the
            // columns.
            Assert.Equivalent(manager, read, true);
        }

        [Fact]
        public void TaskComparerOrdersWithNullsLast()
        {
            // The durations work out as 1560 s for 30 minutes, 3360 s for 60 and 2460 s for 45.
            // The runs start at minute 10, at minute 5, and never for the task without a trigger.
            Task shortSoon = CoreTests.NewTask("short", 10, 30);
            Task longSooner = CoreTests.NewTask("long", 5, 60);
            Task unscheduled = CoreTests.NewTask("none", 5, 45);
            unscheduled.Trigger = null;
            var items = new List<ListViewItem>();
            foreach (Task task in new[] { unscheduled, shortSoon, longSooner })
            {
                // Each item carries only the saved task's id. Sort maps each id back to a name
                // through the scheduler.
                items.Add(new ListViewItem { Tag = Save(task).Id });
            }

            Assert.Equal(new[] { "short", "none", "long" }, Sort(items, ColumnType.TaskDuration, true));
            Assert.Equal(new[] { "long", "none", "short" }, Sort(items, ColumnType.TaskDuration, false));
            // By next runtime, long (minute 5) comes before short (minute 10), and the task
            // without a trigger comes last.
            Assert.Equal(new[] { "long", "short", "none" }, Sort(items, ColumnType.TaskNextRuntime, true));
            // short ends at minute 40 and long at minute 65. With no trigger there is no end, so
            // none comes last.
            Assert.Equal(new[] { "short", "long", "none" }, Sort(items, ColumnType.TaskEnd, true));
            Assert.Equal(new[] { "long", "none", "short" }, Sort(items, ColumnType.TaskName, true));
        }

        private static string[] Sort(List<ListViewItem> items, ColumnType type, bool ascending)
        {
            var comparer = new TaskComparer(type, ascending);
            // Sorts a copy, so the items keep their original order for the next call.
            var sorted = new List<ListViewItem>(items);
            sorted.Sort((x, y) => comparer.Compare(x, y));
            return sorted.ConvertAll(item => Global.Scheduler.LoadTask((string)item.Tag).Name).ToArray();
        }

        [Fact]
        public void CellTextOfEachColumn()
        {
            // Thirty minutes give a duration of 1560 s, shown as 26 min, and a total of 1800 s,
            // shown as 30 min. Wakeup 60 s, pre-recording 120 s and post-recording 60 s show as 1,
            // 2 and 1 min.
            Task task = CoreTests.NewTask("News", 10, 30);
            task.CaptureApplicationPluginId = "stub-profile-recorder";
            task.ChannelId = "2";
            task.ProfileId = "p1";
            task.FileName = "/rec/news.ts";
            task.ExitSystem = ExitSystemMode.Shutdown;
            var taskEx = new TaskEx(Global.ChannelManager, Global.PluginManager, task);
            DateTime next = task.GetNextRuntime().Value;

            // Times use the current culture's short date and time format ("g"). The end is the
            // next runtime plus the 30-minute total runtime.
            var expected = new Dictionary<ColumnType, string>
            {
                { ColumnType.TaskName, "News" },
                { ColumnType.TaskChannel, "ZDF" },
                { ColumnType.TaskProfile, "HD" },
                { ColumnType.TaskCaptureApplicationPlugin, "Profile recorder" },
                { ColumnType.TaskFileName, "/rec/news.ts" },
                { ColumnType.TaskDuration, "26 min" },
                { ColumnType.TaskTotalRuntime, "30 min" },
                { ColumnType.TaskWakeupDelay, "1 min" },
                { ColumnType.TaskPreRecording, "2 min" },
                { ColumnType.TaskPostRecording, "1 min" },
                { ColumnType.TaskExitSystem, "Shutdown" },
                { ColumnType.TaskNextRuntime, next.ToString("g") },
                { ColumnType.TaskEnd, next.AddMinutes(30).ToString("g") }
            };
            // There are thirteen column types, one for each entry above, so a newly added type
            // fails here until its expected text is added.
            Assert.Equal(13, Enum.GetValues(typeof(ColumnType)).Length);
            foreach (KeyValuePair<ColumnType, string> cell in expected)
            {
                Assert.Equal(cell.Value, Column.GetTaskCellText(taskEx, cell.Key));
                // Every type must also have a non-empty header text.
                Assert.False(String.IsNullOrEmpty(new Column(cell.Key, 10).GetText()));
            }

            // The same TaskEx is reused, so the test expects the cells to follow changes made to
            // the task.
            task.ChannelId = "9";
            task.ProfileId = null;
            task.Trigger = null;
            // Channel 9 is not in the list.
            Assert.Equal("(no channel)", Column.GetTaskCellText(taskEx, ColumnType.TaskChannel));
            Assert.Equal("(no profile)", Column.GetTaskCellText(taskEx, ColumnType.TaskProfile));
            // With no trigger, the end is the empty string.
            Assert.Equal("", Column.GetTaskCellText(taskEx, ColumnType.TaskEnd));
        }
    }
}
