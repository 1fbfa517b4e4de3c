namespace VDRNET.GUI {
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tasksListView = new System.Windows.Forms.ListView();
            this.tasksListViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.tasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteTasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshTasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureVDRNETToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.captureApplicationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noCaptureApplicationsInstalledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureApplicationPluginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nameColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.profileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filenameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitSystemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wakeupDelayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preRecordingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.durationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.postRecordingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.totalRuntimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nextRuntimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.setOptimalWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showErrorLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.pluginsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutVDRNETToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.nextTaskToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainMenuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tasksListView
            // 
            this.tasksListView.AllowColumnReorder = true;
            this.tasksListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tasksListView.FullRowSelect = true;
            this.tasksListView.Location = new System.Drawing.Point(12, 27);
            this.tasksListView.Name = "tasksListView";
            this.tasksListView.Size = new System.Drawing.Size(477, 221);
            this.tasksListView.SmallImageList = this.tasksListViewImageList;
            this.tasksListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.tasksListView.TabIndex = 0;
            this.tasksListView.UseCompatibleStateImageBehavior = false;
            this.tasksListView.View = System.Windows.Forms.View.Details;
            this.tasksListView.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.TasksListViewColumnWidthChanged);
            this.tasksListView.DoubleClick += new System.EventHandler(this.TasksListViewDoubleClick);
            this.tasksListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.TasksListViewColumnClick);
            this.tasksListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TasksListViewKeyUp);
            this.tasksListView.ColumnReordered += new System.Windows.Forms.ColumnReorderedEventHandler(this.TasksListViewColumnReordered);
            // 
            // tasksListViewImageList
            // 
            this.tasksListViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tasksListViewImageList.ImageStream")));
            this.tasksListViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.tasksListViewImageList.Images.SetKeyName(0, "sort-ascending.png");
            this.tasksListViewImageList.Images.SetKeyName(1, "sort-descending.png");
            this.tasksListViewImageList.Images.SetKeyName(2, "task-disabled.png");
            this.tasksListViewImageList.Images.SetKeyName(3, "task-not-scheduled.png");
            this.tasksListViewImageList.Images.SetKeyName(4, "task-running.png");
            this.tasksListViewImageList.Images.SetKeyName(5, "task-scheduled.png");
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tasksToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.columnsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(501, 24);
            this.mainMenuStrip.TabIndex = 1;
            this.mainMenuStrip.Text = "menuStrip1";
            // 
            // tasksToolStripMenuItem
            // 
            this.tasksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTaskToolStripMenuItem,
            this.editTaskToolStripMenuItem,
            this.deleteTasksToolStripMenuItem,
            this.toolStripMenuItem3,
            this.refreshTasksToolStripMenuItem});
            this.tasksToolStripMenuItem.Name = "tasksToolStripMenuItem";
            this.tasksToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.tasksToolStripMenuItem.Text = "&Tasks";
            // 
            // newTaskToolStripMenuItem
            // 
            this.newTaskToolStripMenuItem.Name = "newTaskToolStripMenuItem";
            this.newTaskToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.newTaskToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
            this.newTaskToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.newTaskToolStripMenuItem.Text = "&New";
            this.newTaskToolStripMenuItem.Click += new System.EventHandler(this.NewTaskToolStripMenuItemClick);
            // 
            // editTaskToolStripMenuItem
            // 
            this.editTaskToolStripMenuItem.Name = "editTaskToolStripMenuItem";
            this.editTaskToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control)));
            this.editTaskToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.editTaskToolStripMenuItem.Text = "&Edit";
            this.editTaskToolStripMenuItem.Click += new System.EventHandler(this.EditTaskToolStripMenuItemClick);
            // 
            // deleteTasksToolStripMenuItem
            // 
            this.deleteTasksToolStripMenuItem.Name = "deleteTasksToolStripMenuItem";
            this.deleteTasksToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.deleteTasksToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.deleteTasksToolStripMenuItem.Text = "&Delete";
            this.deleteTasksToolStripMenuItem.Click += new System.EventHandler(this.DeleteTasksToolStripMenuItemClick);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(142, 6);
            // 
            // refreshTasksToolStripMenuItem
            // 
            this.refreshTasksToolStripMenuItem.Name = "refreshTasksToolStripMenuItem";
            this.refreshTasksToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.refreshTasksToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.refreshTasksToolStripMenuItem.Text = "&Refresh";
            this.refreshTasksToolStripMenuItem.Click += new System.EventHandler(this.RefreshTasksToolStripMenuItemClick);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configureVDRNETToolStripMenuItem,
            this.toolStripMenuItem1,
            this.captureApplicationsToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.settingsToolStripMenuItem.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // configureVDRNETToolStripMenuItem
            // 
            this.configureVDRNETToolStripMenuItem.Name = "configureVDRNETToolStripMenuItem";
            this.configureVDRNETToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.configureVDRNETToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.configureVDRNETToolStripMenuItem.Text = "C&onfigure VDR.NET";
            this.configureVDRNETToolStripMenuItem.Click += new System.EventHandler(this.ConfigureVDRNETToolStripMenuItemClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(215, 6);
            // 
            // captureApplicationsToolStripMenuItem
            // 
            this.captureApplicationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noCaptureApplicationsInstalledToolStripMenuItem});
            this.captureApplicationsToolStripMenuItem.Name = "captureApplicationsToolStripMenuItem";
            this.captureApplicationsToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.captureApplicationsToolStripMenuItem.Text = "&Capture applications";
            // 
            // noCaptureApplicationsInstalledToolStripMenuItem
            // 
            this.noCaptureApplicationsInstalledToolStripMenuItem.Enabled = false;
            this.noCaptureApplicationsInstalledToolStripMenuItem.Name = "noCaptureApplicationsInstalledToolStripMenuItem";
            this.noCaptureApplicationsInstalledToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.noCaptureApplicationsInstalledToolStripMenuItem.Text = "No capture applications installed!";
            // 
            // columnsToolStripMenuItem
            // 
            this.columnsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.captureApplicationPluginToolStripMenuItem,
            this.nameColumnToolStripMenuItem,
            this.channelColumnToolStripMenuItem,
            this.profileToolStripMenuItem,
            this.filenameToolStripMenuItem,
            this.exitSystemToolStripMenuItem,
            this.timingToolStripMenuItem,
            this.toolStripMenuItem2,
            this.setOptimalWidthToolStripMenuItem});
            this.columnsToolStripMenuItem.Name = "columnsToolStripMenuItem";
            this.columnsToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.columnsToolStripMenuItem.Text = "&Columns";
            // 
            // captureApplicationPluginToolStripMenuItem
            // 
            this.captureApplicationPluginToolStripMenuItem.CheckOnClick = true;
            this.captureApplicationPluginToolStripMenuItem.Name = "captureApplicationPluginToolStripMenuItem";
            this.captureApplicationPluginToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.captureApplicationPluginToolStripMenuItem.Text = "C&apture application plugin";
            this.captureApplicationPluginToolStripMenuItem.Click += new System.EventHandler(this.CaptureApplicationPluginToolStripMenuItemClick);
            // 
            // nameColumnToolStripMenuItem
            // 
            this.nameColumnToolStripMenuItem.CheckOnClick = true;
            this.nameColumnToolStripMenuItem.Name = "nameColumnToolStripMenuItem";
            this.nameColumnToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.nameColumnToolStripMenuItem.Text = "&Name";
            this.nameColumnToolStripMenuItem.Click += new System.EventHandler(this.NameColumnToolStripMenuItemClick);
            // 
            // channelColumnToolStripMenuItem
            // 
            this.channelColumnToolStripMenuItem.CheckOnClick = true;
            this.channelColumnToolStripMenuItem.Name = "channelColumnToolStripMenuItem";
            this.channelColumnToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.channelColumnToolStripMenuItem.Text = "&Channel";
            this.channelColumnToolStripMenuItem.Click += new System.EventHandler(this.ChannelColumnToolStripMenuItemClick);
            // 
            // profileToolStripMenuItem
            // 
            this.profileToolStripMenuItem.CheckOnClick = true;
            this.profileToolStripMenuItem.Name = "profileToolStripMenuItem";
            this.profileToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.profileToolStripMenuItem.Text = "&Profile";
            this.profileToolStripMenuItem.Click += new System.EventHandler(this.ProfileToolStripMenuItemClick);
            // 
            // filenameToolStripMenuItem
            // 
            this.filenameToolStripMenuItem.CheckOnClick = true;
            this.filenameToolStripMenuItem.Name = "filenameToolStripMenuItem";
            this.filenameToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.filenameToolStripMenuItem.Text = "&Filename";
            this.filenameToolStripMenuItem.Click += new System.EventHandler(this.FilenameToolStripMenuItemClick);
            // 
            // exitSystemToolStripMenuItem
            // 
            this.exitSystemToolStripMenuItem.CheckOnClick = true;
            this.exitSystemToolStripMenuItem.Name = "exitSystemToolStripMenuItem";
            this.exitSystemToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.exitSystemToolStripMenuItem.Text = "&Exit system";
            this.exitSystemToolStripMenuItem.Click += new System.EventHandler(this.ExitSystemToolStripMenuItemClick);
            // 
            // timingToolStripMenuItem
            // 
            this.timingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wakeupDelayToolStripMenuItem,
            this.preRecordingToolStripMenuItem,
            this.durationToolStripMenuItem,
            this.postRecordingToolStripMenuItem,
            this.totalRuntimeToolStripMenuItem,
            this.nextRuntimeToolStripMenuItem,
            this.endToolStripMenuItem});
            this.timingToolStripMenuItem.Name = "timingToolStripMenuItem";
            this.timingToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.timingToolStripMenuItem.Text = "Timing";
            // 
            // wakeupDelayToolStripMenuItem
            // 
            this.wakeupDelayToolStripMenuItem.CheckOnClick = true;
            this.wakeupDelayToolStripMenuItem.Name = "wakeupDelayToolStripMenuItem";
            this.wakeupDelayToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.wakeupDelayToolStripMenuItem.Text = "&Wakeup delay";
            this.wakeupDelayToolStripMenuItem.Click += new System.EventHandler(this.WakeupDelayToolStripMenuItemClick);
            // 
            // preRecordingToolStripMenuItem
            // 
            this.preRecordingToolStripMenuItem.CheckOnClick = true;
            this.preRecordingToolStripMenuItem.Name = "preRecordingToolStripMenuItem";
            this.preRecordingToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.preRecordingToolStripMenuItem.Text = "&Pre-recording";
            this.preRecordingToolStripMenuItem.Click += new System.EventHandler(this.PreRecordingToolStripMenuItemClick);
            // 
            // durationToolStripMenuItem
            // 
            this.durationToolStripMenuItem.CheckOnClick = true;
            this.durationToolStripMenuItem.Name = "durationToolStripMenuItem";
            this.durationToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.durationToolStripMenuItem.Text = "&Duration";
            this.durationToolStripMenuItem.Click += new System.EventHandler(this.DurationToolStripMenuItemClick);
            // 
            // postRecordingToolStripMenuItem
            // 
            this.postRecordingToolStripMenuItem.CheckOnClick = true;
            this.postRecordingToolStripMenuItem.Name = "postRecordingToolStripMenuItem";
            this.postRecordingToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.postRecordingToolStripMenuItem.Text = "P&ost-recording";
            this.postRecordingToolStripMenuItem.Click += new System.EventHandler(this.PostRecordingToolStripMenuItemClick);
            // 
            // totalRuntimeToolStripMenuItem
            // 
            this.totalRuntimeToolStripMenuItem.CheckOnClick = true;
            this.totalRuntimeToolStripMenuItem.Name = "totalRuntimeToolStripMenuItem";
            this.totalRuntimeToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.totalRuntimeToolStripMenuItem.Text = "&Total runtime";
            this.totalRuntimeToolStripMenuItem.Click += new System.EventHandler(this.TotalRuntimeToolStripMenuItemClick);
            // 
            // nextRuntimeToolStripMenuItem
            // 
            this.nextRuntimeToolStripMenuItem.CheckOnClick = true;
            this.nextRuntimeToolStripMenuItem.Name = "nextRuntimeToolStripMenuItem";
            this.nextRuntimeToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.nextRuntimeToolStripMenuItem.Text = "&Next runtime";
            this.nextRuntimeToolStripMenuItem.Click += new System.EventHandler(this.NextRuntimeToolStripMenuItemClick);
            // 
            // endToolStripMenuItem
            // 
            this.endToolStripMenuItem.CheckOnClick = true;
            this.endToolStripMenuItem.Name = "endToolStripMenuItem";
            this.endToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.endToolStripMenuItem.Text = "&End";
            this.endToolStripMenuItem.Click += new System.EventHandler(this.EndToolStripMenuItemClick);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(206, 6);
            // 
            // setOptimalWidthToolStripMenuItem
            // 
            this.setOptimalWidthToolStripMenuItem.Name = "setOptimalWidthToolStripMenuItem";
            this.setOptimalWidthToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.setOptimalWidthToolStripMenuItem.Text = "Set optimal width";
            this.setOptimalWidthToolStripMenuItem.Click += new System.EventHandler(this.SetOptimalWidthToolStripMenuItemClick);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showErrorLogToolStripMenuItem,
            this.toolStripMenuItem4,
            this.pluginsToolStripMenuItem,
            this.aboutVDRNETToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(24, 20);
            this.helpToolStripMenuItem.Text = "&?";
            // 
            // showErrorLogToolStripMenuItem
            // 
            this.showErrorLogToolStripMenuItem.Name = "showErrorLogToolStripMenuItem";
            this.showErrorLogToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control)));
            this.showErrorLogToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.showErrorLogToolStripMenuItem.Text = "&Show error log";
            this.showErrorLogToolStripMenuItem.Click += new System.EventHandler(this.ShowErrorLogToolStripMenuItemClick);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(189, 6);
            // 
            // pluginsToolStripMenuItem
            // 
            this.pluginsToolStripMenuItem.Name = "pluginsToolStripMenuItem";
            this.pluginsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
            this.pluginsToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.pluginsToolStripMenuItem.Text = "&Plugins";
            this.pluginsToolStripMenuItem.Click += new System.EventHandler(this.PluginsToolStripMenuItemClick);
            // 
            // aboutVDRNETToolStripMenuItem
            // 
            this.aboutVDRNETToolStripMenuItem.Name = "aboutVDRNETToolStripMenuItem";
            this.aboutVDRNETToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.aboutVDRNETToolStripMenuItem.Text = "&About VDR.NET";
            this.aboutVDRNETToolStripMenuItem.Click += new System.EventHandler(this.AboutVDRNETToolStripMenuItemClick);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nextTaskToolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 251);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(501, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "statusStrip1";
            // 
            // nextTaskToolStripStatusLabel
            // 
            this.nextTaskToolStripStatusLabel.Name = "nextTaskToolStripStatusLabel";
            this.nextTaskToolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 273);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.tasksListView);
            this.Controls.Add(this.mainMenuStrip);
            this.Icon = global::VDRNET.GUI.Gfx.app_icon;
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VDR.NET";
            this.Load += new System.EventHandler(this.MainFormLoad);
            this.Shown += new System.EventHandler(this.MainFormShown);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem showErrorLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutVDRNETToolStripMenuItem;
        private System.Windows.Forms.ImageList tasksListViewImageList;
        private System.Windows.Forms.ToolStripMenuItem endToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshTasksToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel nextTaskToolStripStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem nextRuntimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitSystemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteTasksToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem configureVDRNETToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem durationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem totalRuntimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem postRecordingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preRecordingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wakeupDelayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filenameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem captureApplicationPluginToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tasksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem profileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noCaptureApplicationsInstalledToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem captureApplicationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setOptimalWidthToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem channelColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nameColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem columnsToolStripMenuItem;
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem pluginsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ListView tasksListView;
    }
}
