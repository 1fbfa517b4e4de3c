/*
 * Main window of the program. It shows every task kept by the global scheduler as a row in a
 * details list view, and lets the user add, edit and delete tasks through TaskForm, each change
 * being saved to the scheduler and followed by a full rebuild of the list. Which columns are
 * shown, their widths, their order and the sort state live in the shared column manager; every
 * change made here is written back and saved at once. On load the form loads plugins and builds a
 * settings menu for each capture application, closing if none exist. Once shown, it carries out an
 * add or delete request passed to the constructor and sets the process exit code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Security;
using System.Windows.Forms;
using VDRNET;
using VDRNET.Core.Plugins;
using VDRNET.Core.Scheduler;
using VDRNET.Core.Tasks;
using VDRNET.GUI.Channels;
using VDRNET.GUI.Columns;
using VDRNET.GUI.Columns.Sorting;
using VDRNET.GUI.Commandline;
using VDRNET.GUI.Help;
using VDRNET.GUI.Log;
using VDRNET.GUI.Plugins;
using VDRNET.GUI.Profiles;
using VDRNET.GUI.Settings;
using VDRNET.GUI.Tasks;
using VDRNET.PluginTypes.CaptureApplications;

namespace VDRNET.GUI {
    public partial class MainForm : Form {
        /// <summary>
        /// Section name passed to every resource lookup in this form, so all of its texts come from
        /// one resource group.
        /// </summary>
        private const string RESOURCE = "MainFormAddition";
        /// <summary>
        /// Set only by the matching constructor; MainFormShown checks both fields for null to
        /// decide whether a command-line add or delete request has to be carried out.
        /// </summary>
        private readonly AddTaskArguments _addTaskArguments;
        private readonly DeleteTaskArguments _deleteTaskArguments;

        /// <summary>
        /// Initializes a new instance of the <see cref="MainForm"/> class.
        /// </summary>
        public MainForm() {
            // Plain start with no command-line request; both argument fields stay null, so
            // MainFormShown only checks the error log.
            InitializeComponent();
        }

        /// <summary>
        /// Used when the program is started with an add request; the task form is not opened here
        /// but in MainFormShown, once the window is visible.
        /// </summary>
        public MainForm(AddTaskArguments arguments) {
            InitializeComponent();

            _addTaskArguments = arguments;
        }

        /// <summary>
        /// Used for a delete request; the deletion runs in MainFormShown, which asks for
        /// confirmation by task name.
        /// </summary>
        public MainForm(DeleteTaskArguments arguments) {
            InitializeComponent();
            _deleteTaskArguments = arguments;
        }

        #region event handler

        #region plugin menu

        /// <summary>
        /// Opens the plugin list dialog modally on the shared plugin manager; the using block
        /// disposes of the form once it closes.
        /// </summary>
        private void PluginsToolStripMenuItemClick(object sender, EventArgs e) {
            using (var form = new PluginsForm(Global.PluginManager)) {
                form.ShowDialog();
            }
        }

        #endregion

        #region task menu

        /// <summary>
        /// Refreshes the tasks list view.
        /// </summary>
        private void RefreshTasksListView() {
            // BeginUpdate/EndUpdate stop the control from redrawing while the columns and all rows
            // are rebuilt; the finally block makes sure drawing resumes even if loading a task
            // throws.
            tasksListView.BeginUpdate();
            try {
                // Headers are rebuilt first so the number of subitems added below matches the
                // manager's current column list.
                RefreshListViewColumns();
                tasksListView.Items.Clear();

                // Every task is loaded before any row is built, because the conflict check and the
                // next-task lookup each need the complete list, not just the tasks seen so far.
                IList<Task> tasks = new List<Task>();
                foreach (string taskId in Global.Scheduler.TaskIds) {
                    tasks.Add(Global.Scheduler.LoadTask(taskId));
                }

                foreach (Task task in tasks) {
                    var taskEx = new TaskEx(Global.ChannelManager,
                                            Global.PluginManager, task);
                    var item = new ListViewItem();
                    item.SubItems.Clear();
                    // The row keeps only the task id; handlers reload the task from the scheduler
                    // through this id rather than reusing this copy.
                    item.Tag = task.Id;
                    item.ImageIndex = GetImageIndexFromState(task.State);
                    // A task that conflicts with others under the configured number of parallel
                    // captures gets a red row, so overlaps are visible without opening each task.
                    if (Utils.IsTaskConflicted(task, tasks, Global.Settings.ParallelCaptures)) {
                        item.BackColor = System.Drawing.Color.IndianRed;
                    }
                    for (int i = 0; i < Global.ColumnManager.Columns.Count; i++) {
                        Column column = Global.ColumnManager.Columns[i];
                        string text = column.GetTaskCellText(taskEx);
                        // The first manager column fills the item's own text and every later one
                        // becomes a subitem, so with columns Name, Channel, End a row gets Text =
                        // name and two subitems.
                        if (i == 0) {
                            item.Text = text;
                        } else {
                            item.SubItems.Add(text);
                        }
                    }
                    tasksListView.Items.Add(item);
                }
                // The status bar is updated from the same task list, so it always matches the rows
                // just shown.
                SetNextTask(Utils.GetNextTask(tasks));
            } finally {
                tasksListView.EndUpdate();
            }
        }

        /// <summary>
        /// Maps a task state to an index in the list's small image list, whose entries 2 to 5 are
        /// the disabled, not-scheduled, running and scheduled icons; entries 0 and 1 are the sort
        /// arrows used by column headers. Any other state gives -1, which shows no icon.
        /// </summary>
        private int GetImageIndexFromState(TaskState state) {
            switch (state) {
                case TaskState.Disabled:
                    return 2;
                case TaskState.NotScheduled:
                    return 3;
                case TaskState.Running:
                    return 4;
                case TaskState.Scheduled:
                    return 5;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Selects every row; used for Ctrl+A, which the list view does not do by itself.
        /// </summary>
        private void SelectAllListViewItems() {
            foreach (ListViewItem item in tasksListView.Items) {
                item.Selected = true;
            }
        }

        #region listview event handler

        /// <summary>
        /// Double-clicking a row goes through the Edit menu item, so it behaves exactly like Ctrl+E
        /// and edits the first selected row.
        /// </summary>
        private void TasksListViewDoubleClick(object sender, EventArgs e) {
            editTaskToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// Key handling reacts on key release: Delete runs the delete menu command, which asks for
        /// confirmation, and A selects all rows only while Control is held.
        /// </summary>
        private void TasksListViewKeyUp(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.Delete:
                    deleteTasksToolStripMenuItem.PerformClick();

                    break;

                case Keys.A:
                    if (e.Control) {
                        SelectAllListViewItems();
                    }
                    break;
            }
        }

        #endregion

        #endregion

        #region contextmenu event handler

        /// <summary>
        /// F5 or the Refresh menu reloads every task from the scheduler, picking up changes made
        /// outside this window.
        /// </summary>
        private void RefreshTasksToolStripMenuItemClick(object sender,
                                                        EventArgs e) {
            RefreshTasksListView();
        }

        #endregion

        #endregion

        #region settings

        #region columns

        /// <summary>
        /// Adds or removes the column of the given type in the shared column manager, rebuilds the
        /// list so headers and rows match, and then saves the manager so the choice is kept.
        /// </summary>
        private void EnableColumn(ColumnType type, bool enabled) {
            if (enabled) {
                Global.ColumnManager.InsertColumn(type);
            } else {
                Global.ColumnManager.RemoveColumn(type);
            }
            RefreshTasksListView();
            Global.SaveColumnManager();
        }

        /// <summary>
        /// Sets each column menu item's check mark from whether the column manager currently holds
        /// that column type, so the menu matches the saved layout at startup.
        /// </summary>
        private void SetColumnMenuCheckboxes() {
            nameColumnToolStripMenuItem.Checked =
                Global.ColumnManager.ColumnWithTypeExists(
                    ColumnType.TaskName);
            channelColumnToolStripMenuItem.Checked =
                Global.ColumnManager.ColumnWithTypeExists(
                    ColumnType.TaskChannel);
            profileToolStripMenuItem.Checked =
                Global.ColumnManager.ColumnWithTypeExists(
                    ColumnType.TaskProfile);
            captureApplicationPluginToolStripMenuItem.Checked =
                Global.ColumnManager.ColumnWithTypeExists(
                    ColumnType.TaskCaptureApplicationPlugin);
            filenameToolStripMenuItem.Checked =
                Global.ColumnManager.ColumnWithTypeExists(
                    ColumnType.TaskFileName);
            wakeupDelayToolStripMenuItem.Checked =
                Global.ColumnManager.ColumnWithTypeExists(
                    ColumnType.TaskWakeupDelay);
            preRecordingToolStripMenuItem.Checked =
                Global.ColumnManager.ColumnWithTypeExists(
                    ColumnType.TaskPreRecording);
            durationToolStripMenuItem.Checked =
                Global.ColumnManager.ColumnWithTypeExists(
                    ColumnType.TaskDuration);
            postRecordingToolStripMenuItem.Checked =
                Global.ColumnManager.ColumnWithTypeExists(
                    ColumnType.TaskPostRecording);
            totalRuntimeToolStripMenuItem.Checked =
                Global.ColumnManager.ColumnWithTypeExists(
                    ColumnType.TaskTotalRuntime);
            exitSystemToolStripMenuItem.Checked =
                Global.ColumnManager.ColumnWithTypeExists(
                    ColumnType.TaskExitSystem);
            nextRuntimeToolStripMenuItem.Checked =
                Global.ColumnManager.ColumnWithTypeExists(
                    ColumnType.TaskNextRuntime);
            endToolStripMenuItem.Checked = Global.ColumnManager.
                ColumnWithTypeExists(ColumnType.TaskEnd);
        }

        /// <summary>
        /// Rebuilds all headers from the column manager, taking text and stored width from each
        /// column. The header whose type equals the saved sort column gets the sort arrow as soon
        /// as it has been added.
        /// </summary>
        private void RefreshListViewColumns() {
            tasksListView.BeginUpdate();
            try {
                tasksListView.Columns.Clear();
                for (int i = 0; i < Global.ColumnManager.Columns.Count; i++) {
                    Column col = Global.ColumnManager.Columns[i];
                    var header = new ColumnHeader();
                    header.Text = col.GetText();
                    header.Width = col.Width;
                    tasksListView.Columns.Add(header);
                    if (Global.ColumnManager.SortColumnType == col.Type) {
                        ShowSortArrow(i, Global.ColumnManager.Ascending);
                    }
                }
            } finally {
                tasksListView.EndUpdate();
            }
        }

        /// <summary>
        /// Clears the image of every header before setting one, so only one column ever shows an
        /// arrow; image 0 is the ascending arrow and 1 the descending one.
        /// </summary>
        private void ShowSortArrow(int columnIndex, bool ascending) {
            foreach (ColumnHeader header in tasksListView.Columns) {
                header.ImageIndex = -1;
            }
            if (ascending) {
                tasksListView.Columns[columnIndex].ImageIndex = 0;
            } else {
                tasksListView.Columns[columnIndex].ImageIndex = 1;
            }
        }

        /// <summary>
        /// Sorts the tasks at the specified column.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="columnIndex">Index of the column.</param>
        /// <param name="ascending">if set to <c>true</c> sorts ascending,
        /// otherwise descending.</param>
        private void SortAtColumn(ColumnType type, int columnIndex,
                                  bool ascending) {
            // The arrow is set first, then the comparer; giving the list view a new item sorter
            // makes it sort its rows with that comparer.
            ShowSortArrow(columnIndex, ascending);
            tasksListView.ListViewItemSorter = new TaskComparer(type, ascending);
        }

        /// <summary>
        /// Sorts the tasks at the specified column.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="ascending">if set to <c>true</c> sorts ascending,
        /// otherwise descending</param>
        private void SortAtColumn(ColumnType type, bool ascending) {
            // Looks up where the column type currently sits. If the sort column is not among the
            // visible columns the index is -1 and nothing is sorted, so no header gets an arrow.
            int index = Global.ColumnManager.GetColumnIndexByType(type);
            if (index > -1) {
                SortAtColumn(type, index, ascending);
            }
        }

        #region columns event handler

        private void TasksListViewColumnClick(object sender,
                                              ColumnClickEventArgs e) {
            // e.Column is the clicked column's index, which matches the manager's column index
            // because headers are always built in manager order.
            int column = e.Column;
            int oldColumn =
                Global.ColumnManager.GetColumnIndexByType(
                    Global.ColumnManager.SortColumnType);

            bool ascending;
            // Clicking the column that is already sorted flips the direction; any other column
            // starts ascending. For example, with Name at index 0 sorted ascending, clicking index
            // 0 sorts descending, while clicking index 2 sorts that column ascending.
            if (column == oldColumn) {
                ascending = !Global.ColumnManager.Ascending;
            } else {
                ascending = true;
            }

            // The new direction and column type are stored in the manager before sorting and saved
            // afterwards, so the next start sorts the same way.
            Global.ColumnManager.Ascending = ascending;
            Global.ColumnManager.SortColumnType =
                Global.ColumnManager.Columns[column].Type;
            SortAtColumn(Global.ColumnManager.Columns[column].Type, ascending);
            Global.SaveColumnManager();
        }

        private void TasksListViewColumnWidthChanged(
            object sender, ColumnWidthChangedEventArgs e) {
            // Copies the width the user dragged into the manager column at the same index and
            // saves it, so the next rebuild of the headers and the next start use this width.
            Global.ColumnManager.Columns[e.ColumnIndex].Width =
                tasksListView.Columns[e.ColumnIndex].Width;
            Global.SaveColumnManager();
        }

        private void TasksListViewColumnReordered(
            object sender, ColumnReorderedEventArgs e) {
            // Display indices are passed so that the stored column order follows what the user
            // dragged. The list view's own reorder is cancelled and the headers are rebuilt in the
            // stored order, so the view and the manager keep sharing column indices.
            Global.ColumnManager.ReorderColumn(e.OldDisplayIndex,
                                               e.NewDisplayIndex);
            e.Cancel = true;
            RefreshTasksListView();
            Global.SaveColumnManager();
        }

        private void SetOptimalWidthToolStripMenuItemClick(
            object sender,
            EventArgs e) {
            // Sizes every column to fit its widest cell text.
            tasksListView.AutoResizeColumns(
                ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        /// <summary>
        /// CheckOnClick has already toggled the item before Click fires, so Checked is the new
        /// wanted state: checked adds the column, unchecked removes it. The other column handlers
        /// below work the same way.
        /// </summary>
        private void NameColumnToolStripMenuItemClick(object sender,
                                                      EventArgs e) {
            EnableColumn(ColumnType.TaskName,
                         ((ToolStripMenuItem)sender).Checked);
        }

        private void ChannelColumnToolStripMenuItemClick(object sender,
                                                         EventArgs e) {
            EnableColumn(ColumnType.TaskChannel,
                         ((ToolStripMenuItem)sender).Checked);
        }

        private void ProfileToolStripMenuItemClick(object sender, EventArgs e) {
            EnableColumn(ColumnType.TaskProfile,
                         ((ToolStripMenuItem)sender).Checked);
        }

        private void CaptureApplicationPluginToolStripMenuItemClick(object
                                                                        sender,
                                                                    EventArgs e) {
            EnableColumn(ColumnType.TaskCaptureApplicationPlugin,
                         ((ToolStripMenuItem)sender).Checked);
        }

        private void FilenameToolStripMenuItemClick(object sender,
                                                    EventArgs e) {
            EnableColumn(ColumnType.TaskFileName,
                         ((ToolStripMenuItem)sender).Checked);
        }

        private void WakeupDelayToolStripMenuItemClick(object sender,
                                                       EventArgs e) {
            EnableColumn(ColumnType.TaskWakeupDelay,
                         ((ToolStripMenuItem)sender).Checked);
        }

        private void PreRecordingToolStripMenuItemClick(object sender,
                                                        EventArgs e) {
            EnableColumn(ColumnType.TaskPreRecording,
                         ((ToolStripMenuItem)sender).Checked);
        }

        private void PostRecordingToolStripMenuItemClick(object sender,
                                                         EventArgs e) {
            EnableColumn(ColumnType.TaskPostRecording,
                         ((ToolStripMenuItem)sender).Checked);
        }

        private void TotalRuntimeToolStripMenuItemClick(object sender,
                                                        EventArgs e) {
            EnableColumn(ColumnType.TaskTotalRuntime,
                         ((ToolStripMenuItem)sender).Checked);
        }

        private void DurationToolStripMenuItemClick(object sender,
                                                    EventArgs e) {
            EnableColumn(ColumnType.TaskDuration,
                         ((ToolStripMenuItem)sender).Checked);
        }

        private void ExitSystemToolStripMenuItemClick(object sender,
                                                      EventArgs e) {
            EnableColumn(ColumnType.TaskExitSystem,
                         ((ToolStripMenuItem)sender).Checked);
        }

        private void NextRuntimeToolStripMenuItemClick(object sender,
                                                       EventArgs e) {
            EnableColumn(ColumnType.TaskNextRuntime,
                         ((ToolStripMenuItem)sender).Checked);
        }

        private void EndToolStripMenuItemClick(object sender, EventArgs e) {
            EnableColumn(ColumnType.TaskEnd,
                         ((ToolStripMenuItem)sender).Checked);
        }

        #endregion

        #endregion

        #region capture applications

        /// <summary>
        /// Builds the settings menu entries for capture application plugins. With no plugin the
        /// disabled placeholder item stays in the submenu.
        /// </summary>
        private void CreateCaptureApplicationsMenu() {
            if (Global.PluginManager.CaptureApplicationPlugins.Count > 0) {
                captureApplicationsToolStripMenuItem.DropDownItems.
                    Remove(noCaptureApplicationsInstalledToolStripMenuItem);
                // With exactly one plugin the submenu is left out: configure, channels and
                // profiles entries go straight into the Settings menu, and the configure entry
                // carries the plugin name so it is clear which plugin it refers to.
                if (Global.PluginManager.CaptureApplicationPlugins.Count ==
                    1) {
                    settingsToolStripMenuItem.DropDownItems.
                        Remove(captureApplicationsToolStripMenuItem);
                    Plugin<ICaptureApplication> plugin;
                    // The plugin collection has no index access here, so its single value is taken
                    // by moving an enumerator once; the count check above guarantees MoveNext
                    // finds an element.
                    using (IEnumerator<Plugin<ICaptureApplication>> iterator =
                        Global.PluginManager.CaptureApplicationPlugins.
                            Values.GetEnumerator()) {
                        iterator.MoveNext();
                        plugin = iterator.Current;
                    }
                    settingsToolStripMenuItem.DropDownItems.
                        Add(CreateConfigureMenuItem(plugin, true));
                    settingsToolStripMenuItem.DropDownItems.
                        Add(CreateChannelsMenuItem(plugin));
                    settingsToolStripMenuItem.DropDownItems.
                        Add(CreateProfilesMenuItem(plugin));
                } else {
                    // With several plugins each gets its own submenu named after the plugin,
                    // holding the same three entries; the configure text needs no plugin name
                    // because the submenu already shows it.
                    foreach (
                        Plugin<ICaptureApplication> plugin in
                            Global.PluginManager.CaptureApplicationPlugins.
                                Values) {
                        var item = new ToolStripMenuItem(plugin.PluginName);
                        item.DropDownItems.
                            Add(CreateConfigureMenuItem(plugin, false));
                        item.DropDownItems.Add(CreateChannelsMenuItem(plugin));
                        item.DropDownItems.Add(CreateProfilesMenuItem(plugin));
                        captureApplicationsToolStripMenuItem.DropDownItems.
                            Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// The menu item keeps its plugin in Tag; the shared click handler reads it back, so one
        /// handler serves all plugins.
        /// </summary>
        private ToolStripMenuItem CreateProfilesMenuItem(Plugin<ICaptureApplication> plugin) {
            var item =
                new ToolStripMenuItem(Global.ResourceManager.GetString
                                          (RESOURCE,
                                           "ProfilesMenuItem"));
            item.Tag = plugin;
            item.Click += ProfilesCaptureApplicationClick;
            return item;
        }

        private ToolStripMenuItem CreateChannelsMenuItem(Plugin<ICaptureApplication> plugin) {
            var item =
                new ToolStripMenuItem(Global.ResourceManager.GetString
                                          (RESOURCE,
                                           "ChannelsMenuItem"));
            item.Tag = plugin;
            item.Click += ChannelsCaptureApplicationClick;
            return item;
        }

        /// <summary>
        /// Builds the configure entry from the resource text, followed by a space and the plugin
        /// name when showPluginName is set; the plugin travels in Tag like the other entries.
        /// </summary>
        private ToolStripMenuItem CreateConfigureMenuItem(
            Plugin<ICaptureApplication> plugin, bool showPluginName) {
            string text =
                Global.ResourceManager.GetString(RESOURCE,
                                                 "ConfigurePluginMenuItem");
            if (showPluginName) {
                text = String.Format("{0} {1}", text, plugin.PluginName);
            }
            var item = new ToolStripMenuItem(text);
            item.Tag = plugin;
            item.Click += ConfigureCaptureApplicationClick;
            return item;
        }

        /// <summary>
        /// Loads the plugin stored in the clicked item's Tag and opens the plugin's own
        /// configuration.
        /// </summary>
        private void ConfigureCaptureApplicationClick(
            object sender, EventArgs e) {
            Plugin<ICaptureApplication> plugin =
                (sender as ToolStripMenuItem).Tag as Plugin<ICaptureApplication>;
            plugin.Load().Configure();
        }

        /// <summary>
        /// Opens the channel list kept for this plugin's id and saves the channel manager after the
        /// dialog closes, whichever button closed it.
        /// </summary>
        private void ChannelsCaptureApplicationClick(object sender,
                                                     EventArgs e) {
            Plugin<ICaptureApplication> plugin =
                (sender as ToolStripMenuItem).Tag as Plugin<ICaptureApplication>;
            using (var form = new ManageChannelsForm(Global.ChannelManager.
                                       GetChannelListForPlugin(plugin.PluginId))) {
                form.ShowDialog();
            }
            Global.SaveChannelManager();
        }

        /// <summary>
        /// The plugin is loaded first because only the instance can say whether it supports
        /// profiles; if it does, its profile manager is edited in a dialog, otherwise an
        /// information message is shown.
        /// </summary>
        private void ProfilesCaptureApplicationClick(object sender,
                                                     EventArgs e) {
            Plugin<ICaptureApplication> plugin =
                (sender as ToolStripMenuItem).Tag as Plugin<ICaptureApplication>;
            ICaptureApplication instance = plugin.Load();
            if (instance.SupportProfiles) {
                using (var form = new ManageProfilesForm(instance.GetProfileManager())) {
                    form.ShowDialog();
                }
            } else {
                MessageBox.Show(
                    Global.ResourceManager.GetString(RESOURCE,
                                                     "NoProfileSupport"),
                    "VDR.NET", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region help

        /// <summary>
        /// Writes the status bar text. A null task uses the no-next-task text; otherwise the task's
        /// next-runtime cell text and its name are joined as "runtime: name", and either string
        /// fills the {0} of the NextTask resource text.
        /// </summary>
        private void SetNextTask(Task task) {
            string taskString;
            if (task == null) {
                taskString = Global.ResourceManager.GetString(RESOURCE,
                                                              "NoNextTask");
            } else {
                var taskEx = new TaskEx(Global.ChannelManager,
                                        Global.PluginManager, task);
                taskString = String.Format("{0}: {1}",
                                           Column.GetTaskCellText(taskEx,
                                                                  ColumnType.
                                                                      TaskNextRuntime),
                                           task.Name);
            }
            nextTaskToolStripStatusLabel.Text =
                String.Format(Global.ResourceManager.
                                  GetString(RESOURCE,
                                            "NextTask"), taskString);
        }

        /// <summary>
        /// Settings are saved after the dialog closes, whichever button closed it.
        /// </summary>
        private void ConfigureVDRNETToolStripMenuItemClick(
            object sender, EventArgs e) {
            using (var form = new SettingsForm()) {
                form.ShowDialog();
                Global.SaveSettings();
            }
        }

        #endregion

        #region tasks

        /// <summary>
        /// Shows the task form.
        /// </summary>
        /// <param name="arguments">The arguments.</param>
        private void ShowTaskForm(AddTaskArguments arguments) {
            // Variant used for a command-line add request: on OK the built task gets a fresh id
            // from the scheduler, is saved and the list is refreshed, and the exit code becomes 0;
            // any other result sets it to 1 so the caller can tell whether a task was created.
            using (var form = new TaskForm(arguments)) {
                if (form.ShowDialog() == DialogResult.OK) {
                    var task = form.Build();
                    task.Id = Global.Scheduler.CreateNewTaskId();
                    Global.Scheduler.SaveTask(task.Id, task);

                    RefreshTasksListView();

                    Environment.ExitCode = 0;
                } else {
                    Environment.ExitCode = 1;
                }
            }
        }

        #region menu

        private void NewTaskToolStripMenuItemClick(object sender,
                                                   EventArgs e) {
            AddTask();
        }

        #endregion

        #region helper

        /// <summary>
        /// The row's Tag holds the task id, so the task is read fresh from the scheduler instead of
        /// from the row's cell texts.
        /// </summary>
        private Task GetTaskFromListViewItem(ListViewItem item) {
            var taskId = (string)item.Tag;
            return Global.Scheduler.LoadTask(taskId);
        }

        /// <summary>
        /// Only the first selected row is edited; nothing happens when no row is selected.
        /// </summary>
        private void EditTaskToolStripMenuItemClick(object sender, EventArgs e) {
            if (tasksListView.SelectedItems.Count > 0) {
                Task task = GetTaskFromListViewItem(tasksListView.SelectedItems[
                    0]);

                EditTask(task);
            }
        }

        /// <summary>
        /// Adds a task.
        /// </summary>
        private void AddTask() {
            // Interactive add from the menu or Ctrl+N: a new id is taken from the scheduler only
            // after the dialog returns OK, so cancelling creates nothing.
            using (var form = new TaskForm()) {
                if (form.ShowDialog() == DialogResult.OK) {
                    var task = form.Build();
                    task.Id = Global.Scheduler.CreateNewTaskId();
                    Global.Scheduler.SaveTask(task.Id, task);

                    RefreshTasksListView();
                }
            }
        }

        /// <summary>
        /// Edits the task.
        /// </summary>
        /// <param name="task">The task.</param>
        private void EditTask(Task task) {
            // The built task is saved under the original task's id, so editing replaces that task
            // instead of adding a new one.
            using (var form = new TaskForm(task)) {
                if (form.ShowDialog() == DialogResult.OK) {
                    Task updatedTask = form.Build();
                    Global.Scheduler.SaveTask(task.Id, updatedTask);

                    RefreshTasksListView();
                }
            }
        }

        #endregion

        #region contextmenu event handler

        /// <summary>
        /// Deletes the selected tasks.
        /// </summary>
        private void DeleteTasksToolStripMenuItemClick(object sender, EventArgs e) {
            // The confirmation is only asked when rows are selected, because && stops before the
            // message box otherwise. After Yes, each selected task is deleted by its id and the
            // list is rebuilt once at the end.
            if (tasksListView.SelectedItems.Count > 0 &&
                MessageBox.Show(Global.ResourceManager.
                                    GetString(RESOURCE, "DeleteTasks"), "VDR.NET",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes) {
                foreach (ListViewItem item in tasksListView.SelectedItems) {
                    var taskId = (string)item.Tag;
                    Global.Scheduler.DeleteTask(taskId);
                }
                RefreshTasksListView();
            }
        }

        /// <summary>
        /// Deletes a task by its name.
        /// </summary>
        /// <param name="taskName">Name of the task.</param>
        private bool DeleteTaskByName(string taskName) {
            // Loads each task in turn and compares names exactly. Only the first matching task is
            // offered: if the user declines, the loop stops and false is returned, so later tasks
            // with the same name are not asked about. True is returned only after a deletion.
            foreach (string taskId in Global.Scheduler.TaskIds) {
                Task task = Global.Scheduler.LoadTask(taskId);
                if (task.Name == taskName) {
                    string message = String.Format(Global.ResourceManager.GetString(RESOURCE,
                                                                                    "DeleteTask"),
                                                   taskName);
                    if (MessageBox.Show(message,
                        "VDR.NET", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) != DialogResult.Yes) {
                        break;
                    }

                    Global.Scheduler.DeleteTask(taskId);
                    RefreshTasksListView();
                    return true;
                }
            }
            return false;
        }

        #endregion

        #endregion

        #region error log handling

        /// <summary>
        /// Asks about the log only when its newest entry is later than the last one the user dealt
        /// with. Yes shows the log and No skips it, both recording the entry's time so it is not
        /// reported again; Cancel records nothing, so the same entry is reported at the next check.
        /// </summary>
        private void CheckErrorLog() {
            VDRNET.Core.Log.Entry entry = Global.LogManager.GetNewestEntry();
            if (entry != null && entry.DateTime > Global.Settings.LastLogEntry) {
                switch (
                    MessageBox.Show(Global.ResourceManager.GetString(RESOURCE,
                                                                     "NewErrorLogEntry"),
                                    "VDR.NET", MessageBoxButtons.YesNoCancel,
                                    MessageBoxIcon.Warning)) {
                    case DialogResult.Yes:
                        ShowLogManager();
                        Global.Settings.LastLogEntry = entry.DateTime;
                        Global.SaveSettings();
                        break;
                    case DialogResult.No:
                        Global.Settings.LastLogEntry = entry.DateTime;
                        Global.SaveSettings();
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the error log dialog modally on the shared log manager; used by the menu item and
        /// by the startup check.
        /// </summary>
        private void ShowLogManager() {
            using (var form = new ErrorLogForm(Global.LogManager)) {
                form.ShowDialog();
            }
        }

        private void ShowErrorLogToolStripMenuItemClick(object sender,
                                                        EventArgs e) {
            ShowLogManager();
        }

        #endregion

        #region form event handler

        private void MainFormLoad(object sender, EventArgs e) {
            #region load plugins

            // Plugins must be loaded before any menu is built. With no capture application plugin
            // the problem is reported and the form closes, and the return skips the view setup.
            Global.PluginManager.LoadPlugins();
            if (Global.PluginManager.CaptureApplicationPlugins.Count == 0) {
                ProblemForm.Show(Problem.NoCaptureApplicationPluginsInstalled);
                Close();
                return;
            }

            #endregion

            #region setup views

            // Order matters here: the list must be refreshed, which builds the headers, before
            // sorting, because sorting looks up the header index of the saved sort column and sets
            // its arrow.
            CreateCaptureApplicationsMenu();
            SetColumnMenuCheckboxes();
            RefreshTasksListView();

            SortAtColumn(Global.ColumnManager.SortColumnType,
                         Global.ColumnManager.Ascending);

            #endregion
        }

        /// <summary>
        /// Runs once the window is visible, so dialogs opened for command-line requests appear over
        /// the main window. An add request leaves its exit code from ShowTaskForm; a delete request
        /// sets 0 only when a task was deleted.
        /// </summary>
        private void MainFormShown(object sender, EventArgs e) {
            if (_addTaskArguments != null) {
                ShowTaskForm(_addTaskArguments);
            }

            if (_deleteTaskArguments != null) {
                if (DeleteTaskByName(_deleteTaskArguments.TaskName)) {
                    Environment.ExitCode = 0;
                } else {
                    Environment.ExitCode = 1;
                }
            }

            // The error log check runs last, after any command-line request has been handled.
            CheckErrorLog();
        }

        /// <summary>
        /// Shows the about dialog modally and disposes of it when it closes.
        /// </summary>
        private void AboutVDRNETToolStripMenuItemClick(object sender, EventArgs e) {
            using (var form = new AboutForm()) {
                form.ShowDialog();
            }
        }

        #endregion

        #endregion
    }
}
