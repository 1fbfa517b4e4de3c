/*
 * Shows an unhandled exception in a fixed-size dialog with no control box, so the quit button is
 * the only way to close it. The constructor stores the exception, and Load writes its ToString
 * text into the read-only box. Shown then focuses and selects that text so it can be copied.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace VDRNET.GUI
{
    public class UnhandledExceptionForm : Form
    {
        private Exception _exception;

        private System.ComponentModel.IContainer components;
        private LinkLabel bugTrackerLinkLabel;
        private Label label2;
        private TextBox exceptionTextBox;
        private Button quitButton;
        private Button copyButton;
        private Label label1;

        public UnhandledExceptionForm(Exception exception) {
            InitializeComponent();

            _exception = exception;
        }

        private void QuitButtonClick(object sender, EventArgs e) {
            // FailFast ends the process at once without running finally blocks or finalizers, so
            // no more application code runs after the fault.
            Environment.FailFast("VDR.NET quits after unhandled exception.");
        }

        private void UnhandledExceptionFormLoad(object sender, EventArgs e) {
            exceptionTextBox.Text = _exception.ToString();
        }

        private void CopyButtonClick(object sender, EventArgs e) {
            Clipboard.SetText(exceptionTextBox.Text);
        }

        private void UnhandledExceptionFormShown(object sender, EventArgs e) {
            // Shown fires after Load has filled the box, so the whole exception text is there to
            // be selected.
            exceptionTextBox.Focus();
            exceptionTextBox.SelectAll();
        }

        private void BugTrackerLinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Process.Start("https://bugtracker.example/tracker/?func=add");
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.label1 = new Label();
            this.exceptionTextBox = new TextBox();
            this.copyButton = new Button();
            this.quitButton = new Button();
            this.label2 = new Label();
            this.bugTrackerLinkLabel = new LinkLabel();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(394, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "VDR.NET has caught an unhandled exception and cannot continue.";
            // 
            // exceptionTextBox
            // 
            this.exceptionTextBox.Location = new Point(12, 38);
            this.exceptionTextBox.Multiline = true;
            this.exceptionTextBox.Name = "exceptionTextBox";
            this.exceptionTextBox.ReadOnly = true;
            this.exceptionTextBox.Size = new Size(507, 277);
            this.exceptionTextBox.TabIndex = 3;
            // 
            // copyButton
            // 
            this.copyButton.Location = new Point(12, 321);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new Size(75, 23);
            this.copyButton.TabIndex = 4;
            this.copyButton.Text = "C&opy exception";
            this.copyButton.UseVisualStyleBackColor = true;
            this.copyButton.Click += new EventHandler(this.CopyButtonClick);
            // 
            // quitButton
            // 
            this.quitButton.Location = new Point(424, 321);
            this.quitButton.Name = "quitButton";
            this.quitButton.Size = new Size(95, 23);
            this.quitButton.TabIndex = 5;
            this.quitButton.Text = "&Quit VDR.NET";
            this.quitButton.UseVisualStyleBackColor = true;
            this.quitButton.Click += new EventHandler(this.QuitButtonClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 22);
            this.label2.Name = "label2";
            this.label2.Size = new Size(138, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Please report this bug in the";
            // 
            // bugTrackerLinkLabel
            // 
            this.bugTrackerLinkLabel.AutoSize = true;
            this.bugTrackerLinkLabel.Location = new Point(147, 22);
            this.bugTrackerLinkLabel.Name = "bugTrackerLinkLabel";
            this.bugTrackerLinkLabel.Size = new Size(61, 13);
            this.bugTrackerLinkLabel.TabIndex = 2;
            this.bugTrackerLinkLabel.TabStop = true;
            this.bugTrackerLinkLabel.Text = "bug tracker";
            this.bugTrackerLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.BugTrackerLinkLabelLinkClicked);
            // 
            // UnhandledExceptionForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(531, 356);
            this.ControlBox = false;
            this.Controls.Add(this.bugTrackerLinkLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.quitButton);
            this.Controls.Add(this.copyButton);
            this.Controls.Add(this.exceptionTextBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "UnhandledExceptionForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Unhandled exception occured";
            this.Load += new EventHandler(this.UnhandledExceptionFormLoad);
            this.Shown += new EventHandler(this.UnhandledExceptionFormShown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
