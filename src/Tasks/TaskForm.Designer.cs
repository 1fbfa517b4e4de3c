using VDRNET.GUI.Tasks;
namespace VDRNET.GUI.Tasks
{
	partial class TaskForm
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.captureApplicationPluginPanel = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.captureApplicationPluginComboBox = new System.Windows.Forms.ComboBox();
			this.mainPanel = new System.Windows.Forms.Panel();
			this.runOnlyIfLoggedOnCheckBox = new System.Windows.Forms.CheckBox();
			this.exitSystemComboBox = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.postRecordingNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label14 = new System.Windows.Forms.Label();
			this.preRecordingNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label13 = new System.Windows.Forms.Label();
			this.wakeupDelayNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.endDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.durationNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.wakeupSystemCheckBox = new System.Windows.Forms.CheckBox();
			this.startDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.label6 = new System.Windows.Forms.Label();
			this.onceTriggerRadioButton = new System.Windows.Forms.RadioButton();
			this.chooseFileNameButton = new System.Windows.Forms.Button();
			this.autoGenerateFileNameCheckBox = new System.Windows.Forms.CheckBox();
			this.fileNameTextBox = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.profileComboBox = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.channelComboBox = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonsPanel = new System.Windows.Forms.Panel();
			this.deleteWhenDoneCheckBox = new System.Windows.Forms.CheckBox();
			this.saveAsDefaultButton = new System.Windows.Forms.Button();
			this.enabledCheckBox = new System.Windows.Forms.CheckBox();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.captureApplicationPluginPanel.SuspendLayout();
			this.mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.postRecordingNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.preRecordingNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wakeupDelayNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.durationNumericUpDown)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.buttonsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// captureApplicationPluginPanel
			// 
			this.captureApplicationPluginPanel.Controls.Add(this.label2);
			this.captureApplicationPluginPanel.Controls.Add(this.captureApplicationPluginComboBox);
			this.captureApplicationPluginPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.captureApplicationPluginPanel.Location = new System.Drawing.Point(0, 0);
			this.captureApplicationPluginPanel.Name = "captureApplicationPluginPanel";
			this.captureApplicationPluginPanel.Size = new System.Drawing.Size(480, 33);
			this.captureApplicationPluginPanel.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(69, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Capture with:";
			// 
			// captureApplicationPluginComboBox
			// 
			this.captureApplicationPluginComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.captureApplicationPluginComboBox.FormattingEnabled = true;
			this.captureApplicationPluginComboBox.Location = new System.Drawing.Point(87, 12);
			this.captureApplicationPluginComboBox.Name = "captureApplicationPluginComboBox";
			this.captureApplicationPluginComboBox.Size = new System.Drawing.Size(381, 21);
			this.captureApplicationPluginComboBox.TabIndex = 1;
			this.toolTip.SetToolTip(this.captureApplicationPluginComboBox, "Capture application plugin which is used for capturing");
			this.captureApplicationPluginComboBox.SelectedIndexChanged += new System.EventHandler(this.CaptureApplicationPluginComboBoxSelectedIndexChanged);
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.runOnlyIfLoggedOnCheckBox);
			this.mainPanel.Controls.Add(this.exitSystemComboBox);
			this.mainPanel.Controls.Add(this.label16);
			this.mainPanel.Controls.Add(this.label15);
			this.mainPanel.Controls.Add(this.postRecordingNumericUpDown);
			this.mainPanel.Controls.Add(this.label14);
			this.mainPanel.Controls.Add(this.preRecordingNumericUpDown);
			this.mainPanel.Controls.Add(this.label13);
			this.mainPanel.Controls.Add(this.wakeupDelayNumericUpDown);
			this.mainPanel.Controls.Add(this.label12);
			this.mainPanel.Controls.Add(this.label11);
			this.mainPanel.Controls.Add(this.label10);
			this.mainPanel.Controls.Add(this.endDateTimePicker);
			this.mainPanel.Controls.Add(this.label9);
			this.mainPanel.Controls.Add(this.label8);
			this.mainPanel.Controls.Add(this.durationNumericUpDown);
			this.mainPanel.Controls.Add(this.label7);
			this.mainPanel.Controls.Add(this.groupBox1);
			this.mainPanel.Controls.Add(this.chooseFileNameButton);
			this.mainPanel.Controls.Add(this.autoGenerateFileNameCheckBox);
			this.mainPanel.Controls.Add(this.fileNameTextBox);
			this.mainPanel.Controls.Add(this.label5);
			this.mainPanel.Controls.Add(this.profileComboBox);
			this.mainPanel.Controls.Add(this.label4);
			this.mainPanel.Controls.Add(this.channelComboBox);
			this.mainPanel.Controls.Add(this.label3);
			this.mainPanel.Controls.Add(this.nameTextBox);
			this.mainPanel.Controls.Add(this.label1);
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.mainPanel.Location = new System.Drawing.Point(0, 33);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(480, 251);
			this.mainPanel.TabIndex = 1;
			// 
			// runOnlyIfLoggedOnCheckBox
			// 
			this.runOnlyIfLoggedOnCheckBox.AutoSize = true;
			this.runOnlyIfLoggedOnCheckBox.Location = new System.Drawing.Point(342, 227);
			this.runOnlyIfLoggedOnCheckBox.Name = "runOnlyIfLoggedOnCheckBox";
			this.runOnlyIfLoggedOnCheckBox.Size = new System.Drawing.Size(126, 17);
			this.runOnlyIfLoggedOnCheckBox.TabIndex = 27;
			this.runOnlyIfLoggedOnCheckBox.Text = "Run only if logged on";
			this.toolTip.SetToolTip(this.runOnlyIfLoggedOnCheckBox, "If checked, the task run only if the (current) user is logged on");
			this.runOnlyIfLoggedOnCheckBox.UseVisualStyleBackColor = true;
			// 
			// exitSystemComboBox
			// 
			this.exitSystemComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.exitSystemComboBox.FormattingEnabled = true;
			this.exitSystemComboBox.Items.AddRange(new object[] {
            "No",
            "Shutdown",
            "Restart",
            "Standby",
            "Hibernate",
            "Log off user"});
			this.exitSystemComboBox.Location = new System.Drawing.Point(300, 177);
			this.exitSystemComboBox.Name = "exitSystemComboBox";
			this.exitSystemComboBox.Size = new System.Drawing.Size(162, 21);
			this.exitSystemComboBox.TabIndex = 17;
			this.toolTip.SetToolTip(this.exitSystemComboBox, "What should happen if the capture is finished?");
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(232, 180);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(62, 13);
			this.label16.TabIndex = 16;
			this.label16.Text = "Exit system:";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(154, 233);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(44, 13);
			this.label15.TabIndex = 26;
			this.label15.Text = "Minutes";
			// 
			// postRecordingNumericUpDown
			// 
			this.postRecordingNumericUpDown.Location = new System.Drawing.Point(97, 229);
			this.postRecordingNumericUpDown.Name = "postRecordingNumericUpDown";
			this.postRecordingNumericUpDown.Size = new System.Drawing.Size(51, 20);
			this.postRecordingNumericUpDown.TabIndex = 25;
			this.toolTip.SetToolTip(this.postRecordingNumericUpDown, "Post-recording of the task");
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(154, 181);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(44, 13);
			this.label14.TabIndex = 23;
			this.label14.Text = "Minutes";
			// 
			// preRecordingNumericUpDown
			// 
			this.preRecordingNumericUpDown.Location = new System.Drawing.Point(97, 177);
			this.preRecordingNumericUpDown.Name = "preRecordingNumericUpDown";
			this.preRecordingNumericUpDown.Size = new System.Drawing.Size(51, 20);
			this.preRecordingNumericUpDown.TabIndex = 22;
			this.toolTip.SetToolTip(this.preRecordingNumericUpDown, "Pre-recording of the task");
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(154, 155);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(44, 13);
			this.label13.TabIndex = 20;
			this.label13.Text = "Minutes";
			// 
			// wakeupDelayNumericUpDown
			// 
			this.wakeupDelayNumericUpDown.Location = new System.Drawing.Point(97, 151);
			this.wakeupDelayNumericUpDown.Name = "wakeupDelayNumericUpDown";
			this.wakeupDelayNumericUpDown.Size = new System.Drawing.Size(51, 20);
			this.wakeupDelayNumericUpDown.TabIndex = 19;
			this.toolTip.SetToolTip(this.wakeupDelayNumericUpDown, "Wakeup delay of the task");
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(12, 155);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(79, 13);
			this.label12.TabIndex = 18;
			this.label12.Text = "Wakeup delay:";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(12, 233);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(78, 13);
			this.label11.TabIndex = 24;
			this.label11.Text = "Post-recording:";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(12, 181);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(73, 13);
			this.label10.TabIndex = 21;
			this.label10.Text = "Pre-recording:";
			// 
			// endDateTimePicker
			// 
			this.endDateTimePicker.CustomFormat = "";
			this.endDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.endDateTimePicker.Location = new System.Drawing.Point(300, 151);
			this.endDateTimePicker.Name = "endDateTimePicker";
			this.endDateTimePicker.Size = new System.Drawing.Size(162, 20);
			this.endDateTimePicker.TabIndex = 12;
			this.toolTip.SetToolTip(this.endDateTimePicker, "First end of the task. This is used to calculate the duration of the task");
			this.endDateTimePicker.ValueChanged += new System.EventHandler(this.EndDateTimePickerValueChanged);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(244, 155);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(50, 13);
			this.label9.TabIndex = 11;
			this.label9.Text = "First end:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(154, 207);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(44, 13);
			this.label8.TabIndex = 15;
			this.label8.Text = "Minutes";
			// 
			// durationNumericUpDown
			// 
			this.durationNumericUpDown.Location = new System.Drawing.Point(97, 203);
			this.durationNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.durationNumericUpDown.Name = "durationNumericUpDown";
			this.durationNumericUpDown.Size = new System.Drawing.Size(51, 20);
			this.durationNumericUpDown.TabIndex = 14;
			this.toolTip.SetToolTip(this.durationNumericUpDown, "Duration of the capture");
			this.durationNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.durationNumericUpDown.ValueChanged += new System.EventHandler(this.DurationNumericUpDownValueChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 207);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(50, 13);
			this.label7.TabIndex = 13;
			this.label7.Text = "Duration:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.wakeupSystemCheckBox);
			this.groupBox1.Controls.Add(this.startDateTimePicker);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.onceTriggerRadioButton);
			this.groupBox1.Location = new System.Drawing.Point(12, 84);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(456, 61);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Schedule";
			// 
			// wakeupSystemCheckBox
			// 
			this.wakeupSystemCheckBox.AutoSize = true;
			this.wakeupSystemCheckBox.Checked = true;
			this.wakeupSystemCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.wakeupSystemCheckBox.Location = new System.Drawing.Point(288, 38);
			this.wakeupSystemCheckBox.Name = "wakeupSystemCheckBox";
			this.wakeupSystemCheckBox.Size = new System.Drawing.Size(102, 17);
			this.wakeupSystemCheckBox.TabIndex = 3;
			this.wakeupSystemCheckBox.Text = "Wakeup system";
			this.wakeupSystemCheckBox.UseVisualStyleBackColor = true;
			// 
			// startDateTimePicker
			// 
			this.startDateTimePicker.CustomFormat = "";
			this.startDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.startDateTimePicker.Location = new System.Drawing.Point(288, 12);
			this.startDateTimePicker.Name = "startDateTimePicker";
			this.startDateTimePicker.Size = new System.Drawing.Size(162, 20);
			this.startDateTimePicker.TabIndex = 2;
			this.toolTip.SetToolTip(this.startDateTimePicker, "First start of the task");
			this.startDateTimePicker.ValueChanged += new System.EventHandler(this.StartDateTimePickerValueChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(230, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(52, 13);
			this.label6.TabIndex = 1;
			this.label6.Text = "First start:";
			// 
			// onceTriggerRadioButton
			// 
			this.onceTriggerRadioButton.AutoSize = true;
			this.onceTriggerRadioButton.Checked = true;
			this.onceTriggerRadioButton.Location = new System.Drawing.Point(6, 14);
			this.onceTriggerRadioButton.Name = "onceTriggerRadioButton";
			this.onceTriggerRadioButton.Size = new System.Drawing.Size(51, 17);
			this.onceTriggerRadioButton.TabIndex = 0;
			this.onceTriggerRadioButton.TabStop = true;
			this.onceTriggerRadioButton.Text = "Once";
			this.onceTriggerRadioButton.UseVisualStyleBackColor = true;
			// 
			// chooseFileNameButton
			// 
			this.chooseFileNameButton.Location = new System.Drawing.Point(347, 58);
			this.chooseFileNameButton.Name = "chooseFileNameButton";
			this.chooseFileNameButton.Size = new System.Drawing.Size(25, 20);
			this.chooseFileNameButton.TabIndex = 8;
			this.chooseFileNameButton.Text = "...";
			this.toolTip.SetToolTip(this.chooseFileNameButton, "Choose output filename");
			this.chooseFileNameButton.UseVisualStyleBackColor = true;
			this.chooseFileNameButton.Click += new System.EventHandler(this.ChooseFileNameButtonClick);
			// 
			// autoGenerateFileNameCheckBox
			// 
			this.autoGenerateFileNameCheckBox.AutoSize = true;
			this.autoGenerateFileNameCheckBox.Location = new System.Drawing.Point(378, 60);
			this.autoGenerateFileNameCheckBox.Name = "autoGenerateFileNameCheckBox";
			this.autoGenerateFileNameCheckBox.Size = new System.Drawing.Size(90, 17);
			this.autoGenerateFileNameCheckBox.TabIndex = 9;
			this.autoGenerateFileNameCheckBox.Text = "Autogenerate";
			this.toolTip.SetToolTip(this.autoGenerateFileNameCheckBox, "If checked, VDR.NET will generate an output filename for you. To do this, it uses" +
        " the default putput directory and the task name");
			this.autoGenerateFileNameCheckBox.UseVisualStyleBackColor = true;
			this.autoGenerateFileNameCheckBox.CheckedChanged += new System.EventHandler(this.AutoGenerateFileNameCheckBoxCheckedChanged);
			// 
			// fileNameTextBox
			// 
			this.fileNameTextBox.Location = new System.Drawing.Point(70, 58);
			this.fileNameTextBox.Name = "fileNameTextBox";
			this.fileNameTextBox.Size = new System.Drawing.Size(271, 20);
			this.fileNameTextBox.TabIndex = 7;
			this.toolTip.SetToolTip(this.fileNameTextBox, "In this file the capture application will outpur your capture");
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 61);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(52, 13);
			this.label5.TabIndex = 6;
			this.label5.Text = "Filename:";
			// 
			// profileComboBox
			// 
			this.profileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.profileComboBox.FormattingEnabled = true;
			this.profileComboBox.Location = new System.Drawing.Point(296, 32);
			this.profileComboBox.Name = "profileComboBox";
			this.profileComboBox.Size = new System.Drawing.Size(172, 21);
			this.profileComboBox.TabIndex = 5;
			this.toolTip.SetToolTip(this.profileComboBox, "Profile of the task");
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(251, 35);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(39, 13);
			this.label4.TabIndex = 4;
			this.label4.Text = "Profile:";
			// 
			// channelComboBox
			// 
			this.channelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.channelComboBox.FormattingEnabled = true;
			this.channelComboBox.Location = new System.Drawing.Point(70, 32);
			this.channelComboBox.Name = "channelComboBox";
			this.channelComboBox.Size = new System.Drawing.Size(175, 21);
			this.channelComboBox.TabIndex = 3;
			this.toolTip.SetToolTip(this.channelComboBox, "Channel of the task");
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 35);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(49, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Channel:";
			// 
			// nameTextBox
			// 
			this.nameTextBox.Location = new System.Drawing.Point(70, 6);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Size = new System.Drawing.Size(398, 20);
			this.nameTextBox.TabIndex = 1;
			this.toolTip.SetToolTip(this.nameTextBox, "Name of the task");
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(38, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Name:";
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Controls.Add(this.deleteWhenDoneCheckBox);
			this.buttonsPanel.Controls.Add(this.saveAsDefaultButton);
			this.buttonsPanel.Controls.Add(this.enabledCheckBox);
			this.buttonsPanel.Controls.Add(this.cancelButton);
			this.buttonsPanel.Controls.Add(this.okButton);
			this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.buttonsPanel.Location = new System.Drawing.Point(0, 284);
			this.buttonsPanel.Name = "buttonsPanel";
			this.buttonsPanel.Size = new System.Drawing.Size(480, 38);
			this.buttonsPanel.TabIndex = 2;
			// 
			// deleteWhenDoneCheckBox
			// 
			this.deleteWhenDoneCheckBox.AutoSize = true;
			this.deleteWhenDoneCheckBox.Location = new System.Drawing.Point(83, 7);
			this.deleteWhenDoneCheckBox.Name = "deleteWhenDoneCheckBox";
			this.deleteWhenDoneCheckBox.Size = new System.Drawing.Size(113, 17);
			this.deleteWhenDoneCheckBox.TabIndex = 3;
			this.deleteWhenDoneCheckBox.Text = "Delete when done";
			this.toolTip.SetToolTip(this.deleteWhenDoneCheckBox, "If checked, the task will be deleted if there are no more scheduled runtimes");
			this.deleteWhenDoneCheckBox.UseVisualStyleBackColor = true;
			// 
			// saveAsDefaultButton
			// 
			this.saveAsDefaultButton.Location = new System.Drawing.Point(205, 3);
			this.saveAsDefaultButton.Name = "saveAsDefaultButton";
			this.saveAsDefaultButton.Size = new System.Drawing.Size(101, 23);
			this.saveAsDefaultButton.TabIndex = 4;
			this.saveAsDefaultButton.Text = "&Save as default";
			this.toolTip.SetToolTip(this.saveAsDefaultButton, "Saves the current selections as default");
			this.saveAsDefaultButton.UseVisualStyleBackColor = true;
			this.saveAsDefaultButton.Click += new System.EventHandler(this.SaveAsDefaultButtonClick);
			// 
			// enabledCheckBox
			// 
			this.enabledCheckBox.AutoSize = true;
			this.enabledCheckBox.Checked = true;
			this.enabledCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.enabledCheckBox.Location = new System.Drawing.Point(12, 7);
			this.enabledCheckBox.Name = "enabledCheckBox";
			this.enabledCheckBox.Size = new System.Drawing.Size(65, 17);
			this.enabledCheckBox.TabIndex = 2;
			this.enabledCheckBox.Text = "Enabled";
			this.toolTip.SetToolTip(this.enabledCheckBox, "If checked the task is enabled");
			this.enabledCheckBox.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(393, 3);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "&Cancel";
			this.toolTip.SetToolTip(this.cancelButton, "Closes this window");
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(312, 3);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "&Ok";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.OkButtonClick);
			// 
			// toolTip
			// 
			this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTip.ToolTipTitle = "Info";
			// 
			// TaskForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(480, 322);
			this.Controls.Add(this.buttonsPanel);
			this.Controls.Add(this.mainPanel);
			this.Controls.Add(this.captureApplicationPluginPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = VDRNET.GUI.Gfx.app_icon;
			this.MaximizeBox = false;
			this.Name = "TaskForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "TaskForm";
			this.Load += new System.EventHandler(this.TaskFormLoad);
			this.captureApplicationPluginPanel.ResumeLayout(false);
			this.captureApplicationPluginPanel.PerformLayout();
			this.mainPanel.ResumeLayout(false);
			this.mainPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.postRecordingNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.preRecordingNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wakeupDelayNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.durationNumericUpDown)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.buttonsPanel.ResumeLayout(false);
			this.buttonsPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.CheckBox runOnlyIfLoggedOnCheckBox;
		private System.Windows.Forms.CheckBox deleteWhenDoneCheckBox;
		private System.Windows.Forms.Button saveAsDefaultButton;
		private System.Windows.Forms.ComboBox exitSystemComboBox;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.CheckBox wakeupSystemCheckBox;
		private System.Windows.Forms.CheckBox enabledCheckBox;
		private System.Windows.Forms.NumericUpDown wakeupDelayNumericUpDown;
		private System.Windows.Forms.NumericUpDown preRecordingNumericUpDown;
		private System.Windows.Forms.NumericUpDown postRecordingNumericUpDown;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.DateTimePicker endDateTimePicker;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown durationNumericUpDown;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.DateTimePicker startDateTimePicker;
		private System.Windows.Forms.RadioButton onceTriggerRadioButton;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button chooseFileNameButton;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox fileNameTextBox;
		private System.Windows.Forms.CheckBox autoGenerateFileNameCheckBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox profileComboBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox channelComboBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox captureApplicationPluginComboBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Panel buttonsPanel;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel mainPanel;
		private System.Windows.Forms.Panel captureApplicationPluginPanel;
	}
}
