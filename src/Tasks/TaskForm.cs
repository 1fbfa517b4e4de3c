using System;
using System.Windows.Forms;

using VDRNET.Core.ExitSystem;
using VDRNET.Core.Plugins;
using VDRNET.Core.Scheduler;
using VDRNET.Core.Triggers;
using VDRNET.GUI.Commandline;
using VDRNET.PluginTypes.CaptureApplications;
using VDRNET.PluginTypes.Channels;
using VDRNET.PluginTypes.Profiles;
using VDRNET.GUI.Settings;
using VDRNET.Core.Tasks;

namespace VDRNET.GUI.Tasks
{
    /// <summary>
    /// Form for adding tasks
    /// </summary>
    public partial class TaskForm : Form
    {
        /// <summary>
        /// Resource name
        /// </summary>
        private const String RESOURCE = "Tasks.TaskFormAddition";
        /// <summary>
        /// Task to edit
        /// </summary>
        private Task _edit;
        /// <summary>
        /// For disabling differential calculation
        /// </summary>
        private Boolean _disableTimeCalculation;
        /// <summary>
        /// Arguments for the task
        /// </summary>
        private AddTaskArguments _arguments;

        /// <summary>
        /// Creates a new instance of <see cref="TaskForm"/> and loads the specified arguments
        /// </summary>
        /// <param name="arguments">Arguments to load</param>
        public TaskForm(AddTaskArguments arguments)
        {
            InitializeComponent();
            InitControls();
            SetAddMode();
            _arguments = arguments;
        }

        /// <summary>
        /// Creates a new instance of <see cref="TaskForm"/>
        /// </summary>
        public TaskForm()
        {
            InitializeComponent();
            InitControls();
            SetAddMode();
        }

        /// <summary>
        /// Creates a new instance of <see cref="TaskForm"/> and loads the task to edit
        /// </summary>
        /// <param name="edit">Task to load</param>
        public TaskForm(Task edit)
        {
            InitializeComponent();
            InitControls();
            _edit = edit;
            SetEditMode();
        }

        /// <summary>
        /// Inits the controls of the form
        /// </summary>
        private void InitControls()
        {
            // The designer leaves these boxes at the NumericUpDown default maximum of 100, so 100
            // minutes would be the upper limit without this. The getters multiply by 60 into
            // Int32, so values above Int32.MaxValue / 60 overflow.
            wakeupDelayNumericUpDown.Maximum = Int32.MaxValue;
            preRecordingNumericUpDown.Maximum = Int32.MaxValue;
            durationNumericUpDown.Maximum = Int32.MaxValue;
            postRecordingNumericUpDown.Maximum = Int32.MaxValue;
            // The pickers show the weekday plus the current culture's short date and short time.
            // Seconds are not shown, which matches GetStart and GetEnd dropping them.
            System.Globalization.DateTimeFormatInfo dateTimeFormat = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat;
            startDateTimePicker.CustomFormat = String.Format("ddd, {0} - {1}", dateTimeFormat.ShortDatePattern, dateTimeFormat.ShortTimePattern);
            endDateTimePicker.CustomFormat = startDateTimePicker.CustomFormat;
        }

        /// <summary>
        /// Sets add mode
        /// </summary>
        private void SetAddMode()
        {
            Text = Global.ResourceManager.GetString(RESOURCE, "AddTask");
        }

        /// <summary>
        /// Sets the edit mode
        /// </summary>
        private void SetEditMode()
        {
            Text = Global.ResourceManager.GetString(RESOURCE, "EditTask");
        }

        #region Event Handling

        private void TaskFormLoad(Object sender, EventArgs e)
        {
            // The plugin list is filled first, which selects index 0 and so fills the channel and
            // profile lists that the Load and Set calls below search.
            FillCaptureApplicationPluginComboBox();
            // With one plugin or none there is nothing to choose, so the panel is hidden.
            captureApplicationPluginPanel.Visible = Global.PluginManager.CaptureApplicationPlugins.Count > 1;

            if (_edit == null)
            {
                // Defaults are applied first, so command-line values override only the fields they
                // supply.
                LoadDefaults();

                // Load arguments if set by commandline
                if (_arguments != null)
                    LoadArguments(_arguments);
            }
            else
            {
                LoadFromTask(_edit);
            }

            // Resize form
            Int32 height = mainPanel.Height + buttonsPanel.Height;
            if (captureApplicationPluginPanel.Visible)
                height += captureApplicationPluginPanel.Height;

            ClientSize = new System.Drawing.Size(ClientSize.Width, height);
        }

        /// <summary>
        /// Loads an <see cref="AddTaskArguments"/> object
        /// </summary>
        /// <param name="arguments">Argument to load</param>
        private void LoadArguments(AddTaskArguments arguments)
        {
            if (arguments.TaskName != null)
                SetName(arguments.TaskName);

            if (arguments.ChannelId != null)
                SetChannel(arguments.ChannelId);

            // A command-line start always produces a run-once trigger.
            if (arguments.Start != null)
                SetTrigger(new RunOnceTrigger(arguments.Start.Value));

            if (arguments.Duration != null)
                SetDuration(arguments.Duration.Value);

            if (arguments.FileName != null)
                SetFileName(arguments.FileName);

            if (arguments.AutoGenerateFileName != null)
                SetAutoGenerateFileName(arguments.AutoGenerateFileName.Value);

            if (arguments.PreRecording != null)
                SetPreRecording(arguments.PreRecording.Value);

            if (arguments.PostRecording != null)
                SetPostRecording(arguments.PostRecording.Value);

            if (arguments.WakeupDelay != null)
                SetWakeupDelay(arguments.WakeupDelay.Value);

            if (arguments.WakeupSystem != null)
                SetWakeupSystem(arguments.WakeupSystem.Value);

            if (arguments.DeleteTaskWhenDone != null)
                SetDeleteWhenDone(arguments.DeleteTaskWhenDone.Value);

            if (arguments.TaskEnabled != null)
                SetEnabled(arguments.TaskEnabled.Value);
        }

        /// <summary>
        /// Loads a task
        /// </summary>
        /// <param name="task">Task to load</param>
        private void LoadFromTask(Task task)
        {
            SetName(task.Name);
            SetAutoGenerateFileName(task.AutogenerateFileName);
            // Selecting the plugin refills the channel and profile lists through
            // CaptureApplicationPluginComboBoxSelectedIndexChanged. The channel and profile must
            // therefore be set after it, or their selection would be reset to index 0.
            SetCaptureApplicationPlugin(task.CaptureApplicationPluginId);
            SetChannel(task.ChannelId);
            SetFileName(task.FileName);
            SetProfile(task.ProfileId);
            SetTrigger(task.Trigger);
            SetWakeupDelay(task.WakeupDelay);
            SetPreRecording(task.PreRecording);
            // Must come after SetTrigger. The start change above recalculates the duration from
            // the old end picker, and this line puts back the value stored in the task.
            SetDuration(task.Duration);
            SetPostRecording(task.PostRecording);
            SetWakeupSystem(task.WakeupSystem);
            // The index maps directly to ExitSystemMode, so the designer's item order must match
            // the enum order.
            exitSystemComboBox.SelectedIndex = (Int32)task.ExitSystem;
            SetRunOnlyIfLoggedOn(task.RunOnlyIfLoggedOn);
            SetDeleteWhenDone(task.DeleteWhenDone);
            SetEnabled(task.Enabled);

            // The end picker is not set directly from the task. Setting the trigger moves the
            // start, which fires CalculateDuration with a stale end and can overwrite the duration
            // that SetDuration loaded afterwards, so the end is derived from the loaded duration
            // last.
            CalculateEndTime();
        }

        /// <summary>
        /// Saves settings to a given task
        /// </summary>
        /// <param name="task"></param>
        private void SaveToTask(Task task)
        {
            task.Name = GetName();
            task.AutogenerateFileName = GetAutoGenerateFileName();
            task.CaptureApplicationPluginId
                = GetCaptureApplicationPlugin().PluginId;
            task.ChannelId = GetChannelId();
            task.FileName = GetFileName();
            task.ProfileId = GetProfileId();
            task.Trigger = GetTrigger();
            task.WakeupDelay = GetWakeupDelay();
            task.PreRecording = GetPreRecording();
            task.Duration = GetDuration();
            task.PostRecording = GetPostRecording();
            task.WakeupSystem = GetWakeupSystem();
            task.RunOnlyIfLoggedOn = GetRunOnlyIfLoggedOn();
            // The same index-to-enum mapping as in LoadFromTask, so the combo box items and the
            // enum have to stay in the same order.
            task.ExitSystem = (ExitSystemMode)exitSystemComboBox.SelectedIndex;
            task.DeleteWhenDone = GetDeleteWhenDone();
            task.Enabled = GetEnabled();
        }

        /// <summary>
        /// Gets a value indicating if a task should run only if user is logged on
        /// </summary>
        /// <returns>Value to check</returns>
        private Boolean GetRunOnlyIfLoggedOn()
        {
            return runOnlyIfLoggedOnCheckBox.Checked;
        }

        /// <summary>
        /// Sets a value indicating if a task should run only if logged on
        /// </summary>
        /// <param name="runOnlyIfLoggedOn">Value to set</param>
        private void SetRunOnlyIfLoggedOn(Boolean runOnlyIfLoggedOn)
        {
            runOnlyIfLoggedOnCheckBox.Checked = runOnlyIfLoggedOn;
        }

        /// <summary>
        /// Gets the name of the task
        /// </summary>
        /// <returns>Name to retrieve</returns>
        private String GetName()
        {
            return nameTextBox.Text;
        }

        /// <summary>
        /// Sets the name of a task
        /// </summary>
        /// <param name="name">Name to set</param>
        private void SetName(String name)
        {
            nameTextBox.Text = name;
        }

        /// <summary>
        /// Sets the trigger of the task
        /// </summary>
        /// <param name="trigger">Trigger to set</param>
        private void SetTrigger(Trigger trigger)
        {
            // Only the start and, for a RunOnceTrigger, the Once radio button are restored. No
            // other trigger type has a control.
            startDateTimePicker.Value = trigger.DateTime;

            // The exact type is compared, so a subclass of RunOnceTrigger does not check the radio
            // button.
            if (trigger.GetType() == typeof(RunOnceTrigger))
                onceTriggerRadioButton.Checked = true;
        }

        /// <summary>
        /// Gets the trigger of the task
        /// </summary>
        /// <returns>Trigger to retrieve</returns>
        private Trigger GetTrigger()
        {
            // Null is returned when Once is not checked. Once is the only trigger option in the
            // form.
            Trigger trigger = null;

            if (onceTriggerRadioButton.Checked)
                trigger = new RunOnceTrigger(GetStart());

            return trigger;
        }

        /// <summary>
        /// Sets the profile id
        /// </summary>
        /// <param name="profileId">Id to set</param>
        private void SetProfile(String profileId)
        {
            // Null means "no profile", shown by the placeholder at index 0.
            if (profileId == null)
            {
                profileComboBox.SelectedIndex = 0;
                return;
            }

            // The search starts at 1 because index 0 holds the placeholder string, not a
            // ProfileStorage, and the cast would fail there. An unknown id leaves the current
            // selection unchanged.
            for (Int32 i = 1; i < profileComboBox.Items.Count; ++i)
            {
                ProfileStorage storage = (ProfileStorage)profileComboBox.Items[i];
                if (storage.Id == profileId)
                {
                    profileComboBox.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Fills the profile combo box with profiles
        /// </summary>
        private void FillProfileComboBox()
        {
            profileComboBox.BeginUpdate();

            try
            {
                profileComboBox.Items.Clear();
                // Index 0 is always the placeholder, which GetProfileId maps back to null.
                profileComboBox.Items.Add(Global.ResourceManager.GetString("Columns.Column", "NoProfileCellText"));
                Plugin<ICaptureApplication> plugin = GetCaptureApplicationPlugin();
                ICaptureApplication captureApplicationPlugin = plugin.Load();

                if (captureApplicationPlugin.SupportProfiles)
                {
                    IProfileManager profileManager = captureApplicationPlugin.GetProfileManager();
                    foreach (String profileId in profileManager.ProfileIds)
                    {
                        profileComboBox.Items.Add(new ProfileStorage(profileId, profileManager.GetProfileName(profileId)));
                    }
                }

                // Without profile support the list holds only the placeholder and stays disabled,
                // so the selected id stays null.
                profileComboBox.Enabled = captureApplicationPlugin.SupportProfiles;
                profileComboBox.SelectedIndex = 0;
            }
            finally
            {
                profileComboBox.EndUpdate();
            }
        }

        /// <summary>
        /// Gets the current selected profile id
        /// </summary>
        /// <returns>Id to retrieve</returns>
        private String GetProfileId()
        {
            // Index 0 is the placeholder, so null is returned instead of casting it.
            if (profileComboBox.SelectedIndex == 0)
                return null;

            return ((ProfileStorage)profileComboBox.SelectedItem).Id;
        }

        /// <summary>
        /// Sets a channel
        /// </summary>
        /// <param name="channelId">Channel to set</param>
        private void SetChannel(String channelId)
        {
            if (channelId == null)
            {
                channelComboBox.SelectedIndex = 0;
                return;
            }

            // The search starts at 1 because index 0 is the placeholder string. An unknown id
            // leaves the placeholder or the current selection in place.
            for (Int32 i = 1; i < channelComboBox.Items.Count; ++i)
            {
                Channel channel = (Channel)channelComboBox.Items[i];
                if (channel.Id == channelId)
                {
                    channelComboBox.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Fills the channel combo box with channels
        /// </summary>
        private void FillChannelComboBox()
        {
            channelComboBox.BeginUpdate();

            try
            {
                channelComboBox.Items.Clear();
                // Index 0 is the "no channel" entry, which GetChannelId maps to null.
                channelComboBox.Items.Add(Global.ResourceManager.GetString("Columns.Column", "NoChannelCellText"));

                Plugin<ICaptureApplication> plugin = GetCaptureApplicationPlugin();
                // The channels depend on the chosen capture plugin, so this list is rebuilt on
                // every plugin change.
                foreach (Channel channel in Global.ChannelManager.GetChannelListForPlugin(plugin.PluginId))
                {
                    channelComboBox.Items.Add(channel);
                }

                // select the first channel
                channelComboBox.SelectedIndex = 0;
            }
            finally
            {
                channelComboBox.EndUpdate();
            }
        }

        /// <summary>
        /// Gets the current selected channel id
        /// </summary>
        /// <returns>Id to retrieve</returns>
        private String GetChannelId()
        {
            // Index 0 is the placeholder, so null is returned instead of casting it.
            if (channelComboBox.SelectedIndex == 0)
                return null;

            return ((Channel)channelComboBox.SelectedItem).Id;
        }

        /// <summary>
        /// Sets the capture application plugin
        /// </summary>
        /// <param name="pluginId">Id to set</param>
        private void SetCaptureApplicationPlugin(String pluginId)
        {
            // A null id keeps the current selection, which is index 0 after the list has been
            // filled.
            if (pluginId == null)
                return;

            for (Int32 i = 0; i < captureApplicationPluginComboBox.Items.Count; ++i)
            {
                Plugin<ICaptureApplication> plugin = (Plugin<ICaptureApplication>)captureApplicationPluginComboBox.Items[i];
                if (plugin.PluginId == pluginId)
                {
                    captureApplicationPluginComboBox.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Fill capture application plugin combo box
        /// </summary>
        private void FillCaptureApplicationPluginComboBox()
        {
            captureApplicationPluginComboBox.BeginUpdate();

            try
            {
                captureApplicationPluginComboBox.Items.Clear();
                foreach (Plugin<ICaptureApplication> plugin in Global.PluginManager.CaptureApplicationPlugins.Values)
                {
                    captureApplicationPluginComboBox.Items.Add(plugin);
                }

                // With no plugins nothing is selected, and GetCaptureApplicationPlugin returns
                // null.
                if (captureApplicationPluginComboBox.Items.Count > 0)
                    captureApplicationPluginComboBox.SelectedIndex = 0;
            }
            finally
            {
                captureApplicationPluginComboBox.EndUpdate();
            }
        }

        /// <summary>
        /// Returns a reference to the selected capture application plugin
        /// </summary>
        /// <returns>Plugin to retrieve</returns>
        private Plugin<ICaptureApplication> GetCaptureApplicationPlugin()
        {
            return (Plugin<ICaptureApplication>)captureApplicationPluginComboBox.SelectedItem;
        }

        /// <summary>
        /// Gets the start date time
        /// </summary>
        /// <returns>Datetime to retrieve</returns>
        private DateTime GetStart()
        {
            // Seconds and milliseconds are zeroed, so a start of 20:15:42 is used as 20:15:00.
            DateTime date = startDateTimePicker.Value;
            return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, 0, 0);
        }

        /// <summary>
        /// Gets the end date time
        /// </summary>
        /// <returns>DateTime to retrieve</returns>
        private DateTime GetEnd()
        {
            DateTime date = endDateTimePicker.Value;
            return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, 0, 0);
        }

        /// <summary>
        /// Calculates the end time
        /// </summary>
        private void CalculateEndTime()
        {
            // Runs on every duration change and after a task is loaded. It does nothing while
            // CalculateDuration is writing the duration.
            if (!_disableTimeCalculation)
            {
                // The flag breaks the loop between the pickers and the duration box: setting the
                // end fires EndDateTimePickerValueChanged, which would call CalculateDuration and
                // write the duration back again.
                _disableTimeCalculation = true;
                DateTime start = GetStart();
                // The duration is stored in seconds, so 30 minutes in the box becomes 1800
                // seconds, and the end is the start plus 1800 seconds.
                endDateTimePicker.Value = start.AddSeconds(GetDuration());
                _disableTimeCalculation = false;
            }
        }

        /// <summary>
        /// Calculates the duration
        /// </summary>
        private void CalculateDuration()
        {
            // Runs whenever either picker changes. The flag set here keeps SetDuration, through
            // DurationNumericUpDownValueChanged, from moving the end picker while it is being
            // read.
            if (!_disableTimeCalculation)
            {
                _disableTimeCalculation = true;
                DateTime start = GetStart();
                DateTime end = GetEnd();

                // Whole minutes only: GetStart and GetEnd drop seconds, and the (Int32) cast
                // truncates, so an end 90 minutes after start gives 5400 seconds, which
                // SetDuration turns into 90.
                Int32 seconds = (Int32)end.Subtract(start).TotalSeconds;
                // An end at or before the start gives zero or fewer seconds. The minimum of 1
                // (seconds compared with a minute value) lets any positive difference through, and
                // SetDuration then divides it by 60.
                if (seconds >= durationNumericUpDown.Minimum)
                {
                    SetDuration(seconds);
                }
                else
                {
                    // Clamping to the minimum instead of leaving the old value keeps the duration
                    // valid when the end is moved before the start. The flag is still set, so the
                    // end picker is not pushed back here.
                    durationNumericUpDown.Value = durationNumericUpDown.Minimum;
                }
                _disableTimeCalculation = false;
            }
        }

        /// <summary>
        /// Gets the wakeup delay
        /// </summary>
        /// <returns>Seconds to retrieve</returns>
        private Int32 GetWakeupDelay()
        {
            // The box shows minutes and the task stores seconds, so 5 minutes becomes 300.
            return ((Int32)wakeupDelayNumericUpDown.Value) * 60;
        }

        /// <summary>
        /// Gets the pre recording
        /// </summary>
        /// <returns>Seconds to retrieve</returns>
        private Int32 GetPreRecording()
        {
            return ((Int32)preRecordingNumericUpDown.Value) * 60;
        }

        /// <summary>
        /// Gets the duration
        /// </summary>
        /// <returns>Seconds to retrieve</returns>
        private Int32 GetDuration()
        {
            return ((Int32)durationNumericUpDown.Value) * 60;
        }

        /// <summary>
        /// Gets the post recording
        /// </summary>
        /// <returns>Seconds to retrieve</returns>
        private Int32 GetPostRecording()
        {
            return ((Int32)postRecordingNumericUpDown.Value) * 60;
        }

        /// <summary>
        /// Sets the wakeup delay
        /// </summary>
        /// <param name="wakeupDelay">Delay to set</param>
        private void SetWakeupDelay(Int32 wakeupDelay)
        {
            // Integer division drops leftover seconds, so 150 seconds is shown as 2 minutes and
            // saved back as 120.
            wakeupDelayNumericUpDown.Value = wakeupDelay / 60;
        }

        /// <summary>
        /// Sets the pre recording
        /// </summary>
        /// <param name="preRecording">Seconds to set</param>
        private void SetPreRecording(Int32 preRecording)
        {
            preRecordingNumericUpDown.Value = preRecording / 60;
        }

        /// <summary>
        /// Sets the duration
        /// </summary>
        /// <param name="duration">Seconds to set</param>
        private void SetDuration(Int32 duration)
        {
            durationNumericUpDown.Value = duration / 60;
        }

        /// <summary>
        /// Sets the post recording
        /// </summary>
        /// <param name="postRecording">Seconds to set</param>
        private void SetPostRecording(Int32 postRecording)
        {
            postRecordingNumericUpDown.Value = postRecording / 60;
        }

        /// <summary>
        /// Loads a task from default settings
        /// </summary>
        private void LoadDefaults()
        {
            // One minute ahead, so a new task does not start in the past. The flag keeps the start
            // change from recalculating the duration from the stale end picker, so the end time is
            // then set from the designer's default duration.
            _disableTimeCalculation = true;
            startDateTimePicker.Value = DateTime.Now.AddMinutes(1);
            _disableTimeCalculation = false;
            CalculateEndTime();

            // Must come before SetChannel and SetProfile, because changing the plugin clears both
            // lists and selects entry 0.
            SetCaptureApplicationPlugin(Global.Settings.DefaultCaptureApplicationId);

            SetPreRecording(Global.Settings.DefaultPreRecording);
            SetPostRecording(Global.Settings.DefaultPostRecording);
            SetWakeupDelay(Global.Settings.DefaultWakeupDelay);
            exitSystemComboBox.SelectedIndex = (Int32)Global.Settings.DefaultExitSystem;
            SetEnabled(Global.Settings.DefaultEnableTask);
            SetWakeupSystem(Global.Settings.DefaultWakeupSystem);
            SetAutoGenerateFileName(Global.Settings.DefaultAutogenerateFileName);
            SetDeleteWhenDone(Global.Settings.DefaultDeleteTaskWhenDone);
            SetChannel(Global.Settings.DefaultChannelId);
            SetProfile(Global.Settings.DefaultProfileId);
            SetRunOnlyIfLoggedOn(Global.Settings.DefaultRunOnlyIfLoggedOn);
        }

        /// <summary>
        /// Handles the Click event of the saveAsDefaultButton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveAsDefaultButtonClick(Object sender, EventArgs e)
        {
            Global.Settings.DefaultCaptureApplicationId = GetCaptureApplicationPlugin().PluginId;
            Global.Settings.DefaultPostRecording = GetPostRecording();
            Global.Settings.DefaultPreRecording = GetPreRecording();
            Global.Settings.DefaultWakeupDelay = GetWakeupDelay();
            Global.Settings.DefaultExitSystem = (ExitSystemMode)exitSystemComboBox.SelectedIndex;
            Global.Settings.DefaultEnableTask = GetEnabled();
            Global.Settings.DefaultWakeupSystem = GetWakeupSystem();
            Global.Settings.DefaultAutogenerateFileName = GetAutoGenerateFileName();
            Global.Settings.DefaultChannelId = GetChannelId();
            Global.Settings.DefaultProfileId = GetProfileId();
            Global.Settings.DefaultDeleteTaskWhenDone = GetDeleteWhenDone();
            Global.Settings.DefaultRunOnlyIfLoggedOn = GetRunOnlyIfLoggedOn();

            // Defaults are written to storage at once, not when the dialog closes, so they persist
            // even if the dialog is cancelled.
            Global.SaveSettings();
            MessageBox.Show(Global.ResourceManager.GetString(RESOURCE, "SavedDefaults"), "VDR.NET", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Sets the filename
        /// </summary>
        /// <param name="fileName">Filename to set</param>
        private void SetFileName(String fileName)
        {
            fileNameTextBox.Text = fileName;
        }

        /// <summary>
        /// Gets the filename
        /// </summary>
        /// <returns>Filename to retrieve</returns>
        private String GetFileName()
        {
            return fileNameTextBox.Text;
        }

        /// <summary>
        /// Sets autogenerate filename option
        /// </summary>
        /// <param name="autoGenerate"></param>
        private void SetAutoGenerateFileName(Boolean autoGenerate)
        {
            autoGenerateFileNameCheckBox.Checked = autoGenerate;
        }

        /// <summary>
        /// Gets a value indicating if filename should be autogenerated
        /// </summary>
        /// <returns>Value to retrieve</returns>
        private Boolean GetAutoGenerateFileName()
        {
            return autoGenerateFileNameCheckBox.Checked;
        }

        /// <summary>
        /// Gets a value indicating if the system should be wakeup
        /// </summary>
        /// <returns>Value to retrieve</returns>
        private Boolean GetWakeupSystem()
        {
            return wakeupSystemCheckBox.Checked;
        }

        /// <summary>
        /// Sets a value indicating if the system should be waked up
        /// </summary>
        /// <param name="wakeup">Value to set</param>
        private void SetWakeupSystem(Boolean wakeup)
        {
            wakeupSystemCheckBox.Checked = wakeup;
        }

        /// <summary>
        /// Gets a value indicating if the task should be deleted when done
        /// </summary>
        /// <returns>Value to retrieve</returns>
        private Boolean GetDeleteWhenDone()
        {
            return deleteWhenDoneCheckBox.Checked;
        }

        /// <summary>
        /// Sets a value indicating if the task should be deleted when done
        /// </summary>
        /// <param name="deleteWhenDone">Value to set</param>
        private void SetDeleteWhenDone(Boolean deleteWhenDone)
        {
            deleteWhenDoneCheckBox.Checked = deleteWhenDone;
        }

        /// <summary>
        /// Sets a value indicating if the task is enabled
        /// </summary>
        /// <param name="enabled">Value to set</param>
        private void SetEnabled(Boolean enabled)
        {
            enabledCheckBox.Checked = enabled;
        }

        /// <summary>
        /// Gets a value indicating if the task is enabled
        /// </summary>
        /// <returns></returns>
        private Boolean GetEnabled()
        {
            return enabledCheckBox.Checked;
        }

        #region Events

        /// <summary>
        /// Handles the Selected index change event of the capture application plugin combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CaptureApplicationPluginComboBoxSelectedIndexChanged(Object sender, EventArgs e)
        {
            // The channel list is refilled before the profile list. Both reset their selection to
            // index 0.
            FillChannelComboBox();
            FillProfileComboBox();
        }

        /// <summary>
        /// Handles the CheckChange event of the AutoGenerateFileNameCheckBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AutoGenerateFileNameCheckBoxCheckedChanged(Object sender, EventArgs e)
        {
            Boolean autoGenerate = autoGenerateFileNameCheckBox.Checked;

            // A generated filename replaces manual entry, so the text box and browse button are
            // turned off.
            fileNameTextBox.Enabled = !autoGenerate;
            chooseFileNameButton.Enabled = !autoGenerate;

            // Generating a name needs the default output directory. Without one, the user is
            // offered the settings page.
            if (autoGenerate && !IsDefaultOutputDirectorySet())
            {
                if (MessageBox.Show(Global.ResourceManager.GetString(RESOURCE, "CantAutoGenerateFileName"), "VDR.NET", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    using (var form = new SettingsForm(SettingsForm.NavigationSection.FileName))
                    {
                        form.ShowDialog();
                        // Settings are saved whether or not the settings dialog was confirmed.
                        Global.SaveSettings();
                    }
                }

                // Check if default output directory was setted
                autoGenerateFileNameCheckBox.Checked = IsDefaultOutputDirectorySet();
            }
        }

        /// <summary>
        /// Gets a value indicating if default output directory is set
        /// </summary>
        /// <returns></returns>
        private Boolean IsDefaultOutputDirectorySet()
        {
            return !String.IsNullOrEmpty(Global.Settings.DefaultOutputDirectory);
        }

        /// <summary>
        /// Builds the task
        /// </summary>
        /// <returns></returns>
        public Task Build()
        {
            Task task;
            // In edit mode the task passed in is changed in place and returned, so the caller's
            // instance changes too.
            if (_edit == null)
            {
                task = new Task();
            }
            else
            {
                task = _edit;
            }

            SaveToTask(task);

            return task;
        }

        /// <summary>
        /// Checks if scheduler needs an account and prompts user
        /// </summary>
        /// <returns>Value to retrieve</returns>
        private Boolean SetSchedulerAccountInformation()
        {
            // Check if scheduler need account information
            if (Global.Scheduler.NeedAccount)
            {
                // An account that is already set is reused without asking again.
                if (Global.Scheduler.Account == null)
                {
                    // Check if password is stored in the password manager
                    // and use this as account information
                    if (Global.PasswordManager.Password != null)
                    {
                        // A stored password is paired with the current user name.
                        Global.Scheduler.Account = new AccountInformation(Utils.GetCurrentUserName(), Global.PasswordManager.Password);
                        return true;
                    }
                    // Check if task should run only if logged on
                    // nor need the scheduler an account. Task will ran in the current user context
                    else if (GetRunOnlyIfLoggedOn())
                    {
                        // A task that runs only while the user is logged on gets the current user
                        // with a null password.
                        Global.Scheduler.Account = new AccountInformation(Utils.GetCurrentUserName(), null);
                        return true;
                    }
                    else
                    {
                        // Whether the account dialog accepts an empty password is decided by the
                        // scheduler.
                        using (AccountInformationForm form = new AccountInformationForm(Global.Scheduler.AcceptEmptyPassword))
                        {
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                Global.Scheduler.Account = new AccountInformation(form.UserName, form.Password);
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }

            // Reached only when the account dialog is cancelled. The OK button then leaves the
            // dialog open.
            return false;
        }

        /// <summary>
        /// Handles the Click event of the OkButton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OkButtonClick(Object sender, EventArgs e)
        {
            // No task name entered
            if (String.IsNullOrEmpty(GetName()))
            {
                MessageBox.Show(Global.ResourceManager.GetString(RESOURCE, "NoTaskNameMessage"), "VDR.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
                nameTextBox.Focus();
                return;
            }

            // No filename entered
            if (!autoGenerateFileNameCheckBox.Checked && String.IsNullOrEmpty(fileNameTextBox.Text))
            {
                MessageBox.Show(Global.ResourceManager.GetString(RESOURCE, "NoFileNameMessage"), "VDR.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
                fileNameTextBox.Focus();
                return;
            }

            // DialogResult is set only once account information exists, and setting it closes the
            // modal dialog.
            if (SetSchedulerAccountInformation())
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Handles the ValueChanged event of the duration numeric up down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DurationNumericUpDownValueChanged(Object sender, EventArgs e)
        {
            CalculateEndTime();
        }

        /// <summary>
        /// Handles the ValueChanged event of the end date time picker
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EndDateTimePickerValueChanged(Object sender, EventArgs e)
        {
            CalculateDuration();
        }

        /// <summary>
        /// Handles the ValueChanged event of the start date time picker
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StartDateTimePickerValueChanged(Object sender, EventArgs e)
        {
            CalculateDuration();
        }

        /// <summary>
        /// Handles the Click event of the chooseFileNameButton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChooseFileNameButtonClick(Object sender, EventArgs e)
        {
            Plugin<ICaptureApplication> plugin = GetCaptureApplicationPlugin();
            // The extension can depend on the selected profile. Null or empty gives no filter, so
            // the dialog shows every file.
            String fileExtension = plugin.Load().GetCaptureFileExtension(GetProfileId());
            String filenameFilter = null;
            if (!String.IsNullOrEmpty(fileExtension))
            {
                filenameFilter = String.Format(Global.ResourceManager.GetString(RESOURCE, "FileNameFilter"), plugin.PluginName, fileExtension);
            }

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = filenameFilter;
                dialog.InitialDirectory = Global.Settings.DefaultOutputDirectory;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    fileNameTextBox.Text = dialog.FileName;
                }
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Holds a profile id together with its display name
        /// </summary>
        private class ProfileStorage
        {
            /// <summary>
            /// Id of the profile
            /// </summary>
            private String _id;
            /// <summary>
            /// Name of the profile
            /// </summary>
            private String _name;

            /// <summary>
            /// Gets the id of the profile
            /// </summary>
            public String Id
            {
                get { return _id; }
            }

            /// <summary>
            /// Gets the name of the profile
            /// </summary>
            public String Name
            {
                get { return _name; }
            }

            /// <summary>
            /// Creates a new instance of <see cref="ProfileStorage"/>
            /// </summary>
            /// <param name="id">Id of the profile</param>
            /// <param name="name">Name of the profile</param>
            public ProfileStorage(String id, String name)
            {
                _id = id;
                _name = name;
            }

            /// <summary>
            /// Returns the name of the profile
            /// </summary>
            /// <returns>Name to display</returns>
            public override String ToString()
            {
                // The combo box shows the profile name through ToString, while lookups use Id.
                return _name;
            }
        }
    }
}
