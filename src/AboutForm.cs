/*
 * Shows a fixed-size about dialog with the program name, the running version and clickable credit
 * and contact links. The version is filled in when the form loads. Each link label's click handler
 * passes its target to the shell, which opens it with the program the system associates with that
 * address scheme. The close button is also the accept and cancel button, so Enter and Escape close
 * the dialog too.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VDRNET.GUI
{
	/// <summary>
	/// Displays a standard about dialog.
	/// </summary>
	public class AboutForm : Form
	{
		private System.ComponentModel.IContainer components;
		private Button closeButton;
		private LinkLabel vdrnetLinkLabel;
		private LinkLabel eMailLinkLabel;
		private Label label4;
		private LinkLabel windowsControllerLinkLabel;
		private LinkLabel taskSchedulerLibLinkLabel;
		private LinkLabel tangoLinkLabel;
		private Label label3;
		private Label versionLabel;
		private Label label2;
		private Label label1;
		
		public AboutForm()
		{
			InitializeComponent();
		}
		
		private void TaskSchedulerLibLinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.codeproject.com/KB/cs/tsnewlib.aspx");
		}
		
		private void TangoLinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("http://tango.freedesktop.org/Tango_Desktop_Project");
		}
		
		private void WindowsControllerLinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.mentalis.org/soft/class.qpx?id=7");
		}
		
		private void EMailLinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// A mailto target makes the shell open the default mail program with the recipient
			// already filled in.
			System.Diagnostics.Process.Start("mailto:jane.doe@mail.example");
		}
		
		private void VdrnetLinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("http://vdrnet.example/");
		}
		
		private void CloseButtonClick(object sender, EventArgs e)
		{
			Close();
		}
		
		private void AboutFormLoad(object sender, EventArgs e)
		{
			// GetEntryAssembly reports the executable that started the process, so the version
			// shown is that program's rather than the version of whatever assembly holds this
			// form.
			versionLabel.Text = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString();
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
			this.label1 = new Label();
			this.label2 = new Label();
			this.versionLabel = new Label();
			this.label3 = new Label();
			this.tangoLinkLabel = new LinkLabel();
			this.taskSchedulerLibLinkLabel = new LinkLabel();
			this.windowsControllerLinkLabel = new LinkLabel();
			this.label4 = new Label();
			this.eMailLinkLabel = new LinkLabel();
			this.vdrnetLinkLabel = new LinkLabel();
			this.closeButton = new Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new Size(100, 24);
			this.label1.TabIndex = 1;
			this.label1.Text = "VDR.NET";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(12, 33);
			this.label2.Name = "label2";
			this.label2.Size = new Size(45, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Version:";
			// 
			// versionLabel
			// 
			this.versionLabel.AutoSize = true;
			this.versionLabel.Location = new Point(63, 33);
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.Size = new Size(0, 13);
			this.versionLabel.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(12, 122);
			this.label3.Name = "label3";
			this.label3.Size = new Size(147, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "This software uses work from:";
			// 
			// tangoLinkLabel
			// 
			this.tangoLinkLabel.AutoSize = true;
			this.tangoLinkLabel.Location = new Point(12, 135);
			this.tangoLinkLabel.Name = "tangoLinkLabel";
			this.tangoLinkLabel.Size = new Size(117, 13);
			this.tangoLinkLabel.TabIndex = 8;
			this.tangoLinkLabel.TabStop = true;
			this.tangoLinkLabel.Text = "Tango Desktop Project";
			this.tangoLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.TangoLinkLabelLinkClicked);
			// 
			// taskSchedulerLibLinkLabel
			// 
			this.taskSchedulerLibLinkLabel.AutoSize = true;
			this.taskSchedulerLibLinkLabel.Location = new Point(12, 148);
			this.taskSchedulerLibLinkLabel.Name = "taskSchedulerLibLinkLabel";
			this.taskSchedulerLibLinkLabel.Size = new Size(162, 13);
			this.taskSchedulerLibLinkLabel.TabIndex = 9;
			this.taskSchedulerLibLinkLabel.TabStop = true;
			this.taskSchedulerLibLinkLabel.Text = "John Smith / codeproject.com";
			this.taskSchedulerLibLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.TaskSchedulerLibLinkLabelLinkClicked);
			// 
			// windowsControllerLinkLabel
			// 
			this.windowsControllerLinkLabel.AutoSize = true;
			this.windowsControllerLinkLabel.Location = new Point(12, 161);
			this.windowsControllerLinkLabel.Name = "windowsControllerLinkLabel";
			this.windowsControllerLinkLabel.Size = new Size(59, 13);
			this.windowsControllerLinkLabel.TabIndex = 10;
			this.windowsControllerLinkLabel.TabStop = true;
			this.windowsControllerLinkLabel.Text = "KPD-Team";
			this.windowsControllerLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.WindowsControllerLinkLabelLinkClicked);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(12, 76);
			this.label4.Name = "label4";
			this.label4.Size = new Size(136, 13);
			this.label4.TabIndex = 5;
			this.label4.Text = "Written by Jane Doe";
			// 
			// eMailLinkLabel
			// 
			this.eMailLinkLabel.AutoSize = true;
			this.eMailLinkLabel.Location = new Point(12, 89);
			this.eMailLinkLabel.Name = "eMailLinkLabel";
			this.eMailLinkLabel.Size = new Size(129, 13);
			this.eMailLinkLabel.TabIndex = 6;
			this.eMailLinkLabel.TabStop = true;
			this.eMailLinkLabel.Text = "jane.doe@mail.example";
			this.eMailLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.EMailLinkLabelLinkClicked);
			// 
			// vdrnetLinkLabel
			// 
			this.vdrnetLinkLabel.AutoSize = true;
			this.vdrnetLinkLabel.Location = new Point(12, 46);
			this.vdrnetLinkLabel.Name = "vdrnetLinkLabel";
			this.vdrnetLinkLabel.Size = new Size(145, 13);
			this.vdrnetLinkLabel.TabIndex = 4;
			this.vdrnetLinkLabel.TabStop = true;
			this.vdrnetLinkLabel.Text = "http://vdrnet.example";
			this.vdrnetLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.VdrnetLinkLabelLinkClicked);
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = DialogResult.Cancel;
			this.closeButton.Location = new Point(99, 181);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new Size(75, 23);
			this.closeButton.TabIndex = 0;
			this.closeButton.Text = "&Close";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new EventHandler(this.CloseButtonClick);
			// 
			// AboutForm
			// 
			this.AcceptButton = this.closeButton;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new Size(185, 213);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.vdrnetLinkLabel);
			this.Controls.Add(this.eMailLinkLabel);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.windowsControllerLinkLabel);
			this.Controls.Add(this.taskSchedulerLibLinkLabel);
			this.Controls.Add(this.tangoLinkLabel);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "About VDR.NET";
			this.Load += new EventHandler(this.AboutFormLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
