/*
 * Collects a user name, prefilled with the current user, and a password. Callers read both through
 * the properties after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VDRNET.GUI.Tasks
{

	/// <summary>
	/// Asks for the account that scheduled tasks run under. OK stays disabled while the password
	/// is empty and the scheduler does not accept an empty one.
	/// </summary>
	public class AccountInformationForm : Form
	{

		private bool _acceptEmptyPassword;

		private Label userNameLabel;
		private TextBox userNameTextBox;
		private Label passwordLabel;
		private TextBox passwordTextBox;
		private Button okButton;
		private Button cancelButton;

		public string UserName
		{
			get { return userNameTextBox.Text; }
		}

		public string Password
		{
			get { return passwordTextBox.Text; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AccountInformationForm"/> class for the
		/// current user.
		/// </summary>
		public AccountInformationForm(bool acceptEmptyPassword)
		{
			InitializeComponent();
			_acceptEmptyPassword = acceptEmptyPassword;
			userNameTextBox.Text = Utils.GetCurrentUserName();
			// Runs the check once to set the initial OK state, because TextChanged does not fire
			// for the box's empty start.
			PasswordTextBoxTextChanged(this, EventArgs.Empty);
		}

		void PasswordTextBoxTextChanged(object sender, EventArgs e)
		{
			// With acceptEmptyPassword false and an empty box, OK is disabled, and typing one
			// character enables it.
			okButton.Enabled = _acceptEmptyPassword || passwordTextBox.Text.Length > 0;
		}

		#region Designer

		private void InitializeComponent()
		{
			this.userNameLabel = new Label();
			this.userNameTextBox = new TextBox();
			this.passwordLabel = new Label();
			this.passwordTextBox = new TextBox();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			// 
			// userNameLabel
			// 
			this.userNameLabel.AutoSize = true;
			this.userNameLabel.Location = new Point(12, 15);
			this.userNameLabel.Name = "userNameLabel";
			this.userNameLabel.Text = "&User name:";
			// 
			// userNameTextBox
			// 
			this.userNameTextBox.Location = new Point(90, 12);
			this.userNameTextBox.Name = "userNameTextBox";
			this.userNameTextBox.Size = new Size(190, 20);
			this.userNameTextBox.TabIndex = 0;
			// 
			// passwordLabel
			// 
			this.passwordLabel.AutoSize = true;
			this.passwordLabel.Location = new Point(12, 41);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Text = "&Password:";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new Point(90, 38);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new Size(190, 20);
			this.passwordTextBox.TabIndex = 1;
			this.passwordTextBox.TextChanged += new EventHandler(this.PasswordTextBoxTextChanged);
			// 
			// okButton
			// 
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(124, 68);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "&OK";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(205, 68);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "&Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// AccountInformationForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(292, 103);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.passwordTextBox);
			this.Controls.Add(this.passwordLabel);
			this.Controls.Add(this.userNameTextBox);
			this.Controls.Add(this.userNameLabel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = Gfx.app_icon;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AccountInformationForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Account information";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}

}
