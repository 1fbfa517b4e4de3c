/*
 * Modal countdown dialog. A one-second timer counts down from the given number and updates the
 * progress bar and the label. Once the count drops below zero, the dialog closes with OK. The
 * abort button is also the cancel button and closes the dialog with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VDRNET.GUI.Capture
{
	/// <summary>
	/// Shows the countdown before exiting the operating system.
	/// </summary>
	public class SystemExitCountdownForm : Form
	{
		private const string RESOURCE = "Capture.SystemExitCountdownFormAddition";
		
		private int _countdown;
		private int _current;
		
		private System.ComponentModel.IContainer components;
		private Timer timer;
		private Button abortButton;
		private ProgressBar progressBar;
		private Label countdownLabel;
		
		public SystemExitCountdownForm(int countdown)
		{
			InitializeComponent();
			
			_countdown = countdown;
			_current = countdown;
		}
		
		private void SystemExitCountdownFormLoad(object sender, EventArgs e)
		{
			progressBar.Maximum = _countdown;
			SetProgressbar(_current);
			timer.Enabled = true;
		}
		
		private void SetProgressbar(int val)
		{
			// Zero is still displayed, and the dialog closes on the following tick. A countdown of
			// 5 therefore shows 5 down to 0 and closes about six seconds after load.
			if(val >= 0)
			{
				progressBar.Value = val;
				countdownLabel.Text =
					String.Format(Global.ResourceManager.GetString(RESOURCE, "CountdownLabel"), val);
			}
			else
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}
		
		private void TimerTick(object sender, EventArgs e)
		{
			SetProgressbar(--_current);
		}
		
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.countdownLabel = new Label();
			this.abortButton = new Button();
			this.progressBar = new ProgressBar();
			this.timer = new Timer(this.components);
			this.SuspendLayout();
			// 
			// countdownLabel
			// 
			this.countdownLabel.AutoSize = true;
			this.countdownLabel.Location = new Point(12, 9);
			this.countdownLabel.Name = "countdownLabel";
			this.countdownLabel.Size = new Size(0, 13);
			this.countdownLabel.TabIndex = 0;
			// 
			// abortButton
			// 
			this.abortButton.DialogResult = DialogResult.Cancel;
			this.abortButton.Location = new Point(205, 54);
			this.abortButton.Name = "abortButton";
			this.abortButton.Size = new Size(75, 23);
			this.abortButton.TabIndex = 1;
			this.abortButton.Text = "&Abort";
			this.abortButton.UseVisualStyleBackColor = true;
			// 
			// progressBar
			// 
			this.progressBar.Location = new Point(12, 25);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size(268, 23);
			this.progressBar.TabIndex = 3;
			// 
			// timer
			// 
			this.timer.Interval = 1000;
			this.timer.Tick += new EventHandler(this.TimerTick);
			// 
			// SystemExitCountdownForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.abortButton;
			this.ClientSize = new Size(292, 87);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.abortButton);
			this.Controls.Add(this.countdownLabel);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Name = "SystemExitCountdownForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Exiting system...";
			this.TopMost = true;
			this.Load += new EventHandler(this.SystemExitCountdownFormLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
