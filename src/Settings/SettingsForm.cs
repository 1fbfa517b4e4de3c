/*
 * Copies the parallel capture count, stored password and default output directory from Global when
 * constructed, and writes them back only in the OK handler. Cancel closes through its DialogResult
 * without writing anything. The first tab shown is chosen by casting NavigationSection to a tab
 * index. Only the password manager is saved here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VDRNET.GUI.Settings
{

	/// <summary>
	/// Edits the program's settings and the stored password; OK writes them to Global.
	/// </summary>
	public class SettingsForm : Form
	{

		/// <summary>
		/// The sections of the dialog, in the order of its tabs.
		/// </summary>
		public enum NavigationSection
		{
			/// <summary>
			/// The values are tab indexes and must follow the order in which the tab pages are
			/// added.
			/// </summary>
			General = 0,
			FileName = 1
		}

		private TabControl tabControl;
		private TabPage generalTabPage;
		private TabPage fileNameTabPage;
		private Label parallelCapturesLabel;
		private NumericUpDown parallelCapturesNumericUpDown;
		private Label passwordLabel;
		private TextBox passwordTextBox;
		private Label outputDirectoryLabel;
		private TextBox outputDirectoryTextBox;
		private Button chooseOutputDirectoryButton;
		private Button okButton;
		private Button cancelButton;

		#region Constructor

		public SettingsForm() : this(NavigationSection.General)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SettingsForm"/> class showing a section.
		/// </summary>
		public SettingsForm(NavigationSection section)
		{
			InitializeComponent();
			tabControl.SelectedIndex = (int)section;
			// A stored value outside the control's range, whose minimum is 1, makes NumericUpDown
			// throw ArgumentOutOfRangeException.
			parallelCapturesNumericUpDown.Value = Global.Settings.ParallelCaptures;
			passwordTextBox.Text = Global.PasswordManager.Password;
			outputDirectoryTextBox.Text = Global.Settings.DefaultOutputDirectory;
		}

		#endregion

		#region Events

		void OkButtonClick(object sender, EventArgs e)
		{
			Global.Settings.ParallelCaptures = (int)parallelCapturesNumericUpDown.Value;
			Global.Settings.DefaultOutputDirectory = outputDirectoryTextBox.Text;
			// An empty box removes the stored password.
			Global.PasswordManager.Password = passwordTextBox.Text.Length > 0 ? passwordTextBox.Text : null;
			Global.SavePasswordManager();
			// The OK button has no DialogResult of its own, so the modal dialog closes here, after
			// the writes.
			DialogResult = DialogResult.OK;
		}

		void ChooseOutputDirectoryButtonClick(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				// The browser opens at the path currently in the box.
				dialog.SelectedPath = outputDirectoryTextBox.Text;
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					outputDirectoryTextBox.Text = dialog.SelectedPath;
				}
			}
		}

		#endregion

		#region Designer

		private void InitializeComponent()
		{
			this.tabControl = new TabControl();
			this.generalTabPage = new TabPage();
			this.fileNameTabPage = new TabPage();
			this.parallelCapturesLabel = new Label();
			this.parallelCapturesNumericUpDown = new NumericUpDown();
			this.passwordLabel = new Label();
			this.passwordTextBox = new TextBox();
			this.outputDirectoryLabel = new Label();
			this.outputDirectoryTextBox = new TextBox();
			this.chooseOutputDirectoryButton = new Button();
			this.okButton = new Button();
			this.cancelButton = new Button();
			((System.ComponentModel.ISupportInitialize)(this.parallelCapturesNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.generalTabPage);
			this.tabControl.Controls.Add(this.fileNameTabPage);
			this.tabControl.Location = new Point(12, 12);
			this.tabControl.Name = "tabControl";
			this.tabControl.Size = new Size(360, 110);
			this.tabControl.TabIndex = 0;
			// 
			// generalTabPage
			// 
			this.generalTabPage.Controls.Add(this.parallelCapturesLabel);
			this.generalTabPage.Controls.Add(this.parallelCapturesNumericUpDown);
			this.generalTabPage.Controls.Add(this.passwordLabel);
			this.generalTabPage.Controls.Add(this.passwordTextBox);
			this.generalTabPage.Name = "generalTabPage";
			this.generalTabPage.Text = "General";
			// 
			// parallelCapturesLabel
			// 
			this.parallelCapturesLabel.AutoSize = true;
			this.parallelCapturesLabel.Location = new Point(6, 15);
			this.parallelCapturesLabel.Name = "parallelCapturesLabel";
			this.parallelCapturesLabel.Text = "&Parallel captures:";
			// 
			// parallelCapturesNumericUpDown
			// 
			this.parallelCapturesNumericUpDown.Location = new Point(150, 13);
			this.parallelCapturesNumericUpDown.Minimum = 1;
			this.parallelCapturesNumericUpDown.Name = "parallelCapturesNumericUpDown";
			this.parallelCapturesNumericUpDown.Size = new Size(60, 20);
			this.parallelCapturesNumericUpDown.TabIndex = 0;
			// 
			// passwordLabel
			// 
			this.passwordLabel.AutoSize = true;
			this.passwordLabel.Location = new Point(6, 45);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Text = "&Stored account password:";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new Point(150, 42);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new Size(195, 20);
			this.passwordTextBox.TabIndex = 1;
			// 
			// fileNameTabPage
			// 
			this.fileNameTabPage.Controls.Add(this.outputDirectoryLabel);
			this.fileNameTabPage.Controls.Add(this.outputDirectoryTextBox);
			this.fileNameTabPage.Controls.Add(this.chooseOutputDirectoryButton);
			this.fileNameTabPage.Name = "fileNameTabPage";
			this.fileNameTabPage.Text = "File name";
			// 
			// outputDirectoryLabel
			// 
			this.outputDirectoryLabel.AutoSize = true;
			this.outputDirectoryLabel.Location = new Point(6, 15);
			this.outputDirectoryLabel.Name = "outputDirectoryLabel";
			this.outputDirectoryLabel.Text = "&Default output directory:";
			// 
			// outputDirectoryTextBox
			// 
			this.outputDirectoryTextBox.Location = new Point(6, 35);
			this.outputDirectoryTextBox.Name = "outputDirectoryTextBox";
			this.outputDirectoryTextBox.Size = new Size(300, 20);
			this.outputDirectoryTextBox.TabIndex = 0;
			// 
			// chooseOutputDirectoryButton
			// 
			this.chooseOutputDirectoryButton.Location = new Point(312, 33);
			this.chooseOutputDirectoryButton.Name = "chooseOutputDirectoryButton";
			this.chooseOutputDirectoryButton.Size = new Size(33, 23);
			this.chooseOutputDirectoryButton.TabIndex = 1;
			this.chooseOutputDirectoryButton.Text = "...";
			this.chooseOutputDirectoryButton.UseVisualStyleBackColor = true;
			this.chooseOutputDirectoryButton.Click += new EventHandler(this.ChooseOutputDirectoryButtonClick);
			// 
			// okButton
			// 
			this.okButton.Location = new Point(216, 128);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "&OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.OkButtonClick);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(297, 128);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "&Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// SettingsForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(384, 163);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.tabControl);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = Gfx.app_icon;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Configure VDR.NET";
			((System.ComponentModel.ISupportInitialize)(this.parallelCapturesNumericUpDown)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

	}

}
