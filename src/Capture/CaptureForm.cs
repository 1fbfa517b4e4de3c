/*
 * Runs one capture task and shows its state only through a tray icon and its menu. The constructor
 * decodes the task from the command-line configuration string, records the expected end time and
 * task name for the balloon tip, loads the plugin the task names, and builds a CaptureManager. The
 * exit mode and the event handlers are set before StartCapture, so events raised while starting
 * still reach this form. The tray menu changes the exit mode or aborts the capture. A countdown
 * event opens a modal dialog, and cancelling it aborts the capture; finishing and aborting both
 * end the whole application.
 */
using System;
using System.Windows.Forms;

using VDRNET.Core.Capture;
using VDRNET.Core.ExitSystem;
using VDRNET.Core.Tasks;

namespace VDRNET.GUI.Capture
{
	/// <summary>
	/// Used for displaying the capture process and the tray icon.
	/// </summary>
	public class CaptureForm : Form
	{
		/// <summary>
		/// Section under which every localized string of this form is looked up.
		/// </summary>
		private const string RESOURCE = "Capture.CaptureFormAddition";
		
		private CaptureManager _captureManager;
		/// <summary>
		/// Estimated end time, used only for the balloon text.
		/// </summary>
		private DateTime _captureFinished;
		private string _taskName;
		
		private System.ComponentModel.IContainer components;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem cancelCaptureToolStripMenuItem;
		private ToolStripMenuItem logOffUserToolStripMenuItem;
		private ToolStripMenuItem hibernateToolStripMenuItem;
		private ToolStripMenuItem standbyToolStripMenuItem;
		private ToolStripMenuItem restartToolStripMenuItem;
		private ToolStripMenuItem shutdownToolStripMenuItem;
		private ToolStripMenuItem noneToolStripMenuItem;
		private ContextMenuStrip trayIconContextMenuStrip;
		private NotifyIcon notifyIcon;
		
		public CaptureForm(VDRNET.GUI.Commandline.CaptureArguments arguments)
		{
			InitializeComponent();
			
			Task task = Task.FromConfigurationString(arguments.TaskConfigurationString);
			// For a task whose total runtime is 3600 seconds, the balloon reports a time one hour
			// after this constructor ran.
			_captureFinished = DateTime.Now.AddSeconds(task.CalculateTotalRuntime());
			_taskName = task.Name;
			
			Global.PluginManager.LoadPlugins(task.CaptureApplicationPluginId);
			
			_captureManager = new CaptureManager(Global.PluginManager, Global.Settings);
			SetExitSystemMode(task.ExitSystem);
			_captureManager.CaptureFinished += CaptureFinished;
			// An abort is handled exactly like a finish: the tray icon is removed and the
			// application exits.
			_captureManager.CaptureAborted += CaptureFinished;
			_captureManager.SystemExitCountdownStarted += ExitSystemCountdownStarted;
			_captureManager.ExceptionThrown += ExceptionThrown;
			_captureManager.StartCapture(task);
		}
		
		private void ExceptionThrown(object sender, CaptureManager.ExceptionThrownEventArgs e)
		{
			// Exact type comparison: a subclass of either exception falls through to the generic
			// branch.
			if(e.Exception.GetType() == typeof(DefaultOutputDirectoryNotSetException))
			{
				Global.LogManager.AddEntry(Global.ResourceManager.GetString(RESOURCE, "DefaultOutputDirectoryNotSet"));
			}
			else if(e.Exception.GetType() == typeof(CaptureApplicationPluginNotFoundException))
			{
				Global.LogManager.AddEntry(Global.ResourceManager.GetString(RESOURCE, "CaptureApplicationPluginNotFound"));
			}
			else
			{
				// The full exception text, including its stack trace, is inserted into the format
				// string's placeholder.
				Global.LogManager.AddEntry(String.Format(Global.ResourceManager.GetString(RESOURCE, "OtherException"), e.Exception.ToString()));
			}
		}
		
		private void ExitSystemCountdownStarted(object sender, CaptureManager.SystemExitCountdownStartedEventArgs e)
		{
			using(Form form = new SystemExitCountdownForm(e.Countdown))
			{
				// Cancel comes from the dialog's abort button. When the countdown runs out, the
				// dialog returns OK and nothing further is done here.
				if(form.ShowDialog() == DialogResult.Cancel)
				{
					_captureManager.AbortCapture();
				}
			}
		}
		
		private void CaptureFinished(object sender, EventArgs e)
		{
			// Disposing the icon before exiting removes it from the tray at once, instead of
			// leaving a stale icon until the mouse passes over it.
			notifyIcon.Dispose();
			Application.Exit();
		}
		
		/// <summary>
		/// Keeps the manager's mode and the menu check marks in step; for any of the six listed
		/// modes, exactly one item ends up checked.
		/// </summary>
		private void SetExitSystemMode(ExitSystemMode mode)
		{
			_captureManager.ExitSystem = mode;
			
			noneToolStripMenuItem.Checked = (mode == ExitSystemMode.None);
			shutdownToolStripMenuItem.Checked = (mode == ExitSystemMode.Shutdown);
			restartToolStripMenuItem.Checked = (mode == ExitSystemMode.Restart);
			standbyToolStripMenuItem.Checked = (mode == ExitSystemMode.Standby);
			hibernateToolStripMenuItem.Checked = (mode == ExitSystemMode.Hibernate);
			logOffUserToolStripMenuItem.Checked = (mode == ExitSystemMode.LogOffUser);
		}
		
		private void NoneToolStripMenuItemClick(object sender, EventArgs e)
		{
			SetExitSystemMode(ExitSystemMode.None);
		}
		
		private void ShutdownToolStripMenuItemClick(object sender, EventArgs e)
		{
			SetExitSystemMode(ExitSystemMode.Shutdown);
		}
		
		private void RestartToolStripMenuItemClick(object sender, EventArgs e)
		{
			SetExitSystemMode(ExitSystemMode.Restart);
		}
		
		private void StandbyToolStripMenuItemClick(object sender, EventArgs e)
		{
			SetExitSystemMode(ExitSystemMode.Standby);
		}
		
		private void HibernateToolStripMenuItemClick(object sender, EventArgs e)
		{
			SetExitSystemMode(ExitSystemMode.Hibernate);
		}
		
		private void LogOffUserToolStripMenuItemClick(object sender, EventArgs e)
		{
			SetExitSystemMode(ExitSystemMode.LogOffUser);
		}
		
		private void NotifyIconMouseUp(object sender, MouseEventArgs e)
		{
			// Only left clicks show the balloon; right clicks are left to the context menu.
			if(e.Button == MouseButtons.Left)
			{
				string text = String.Format(Global.ResourceManager.GetString(RESOURCE, "BalloonText"), _captureFinished);
				string caption = String.Format(Global.ResourceManager.GetString(RESOURCE, "BalloonCaption"), _taskName);
				// The balloon timeout is given in milliseconds, here 5000, which is five seconds.
				notifyIcon.ShowBalloonTip(5000, caption, text, ToolTipIcon.Info);
			}
		}
		
		private void CancelCaptureToolStripMenuItemClick(object sender, EventArgs e)
		{
			_captureManager.AbortCapture();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaptureForm));
			this.notifyIcon = new NotifyIcon(this.components);
			this.trayIconContextMenuStrip = new ContextMenuStrip(this.components);
			this.noneToolStripMenuItem = new ToolStripMenuItem();
			this.shutdownToolStripMenuItem = new ToolStripMenuItem();
			this.restartToolStripMenuItem = new ToolStripMenuItem();
			this.standbyToolStripMenuItem = new ToolStripMenuItem();
			this.hibernateToolStripMenuItem = new ToolStripMenuItem();
			this.logOffUserToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripSeparator();
			this.cancelCaptureToolStripMenuItem = new ToolStripMenuItem();
			this.trayIconContextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// notifyIcon
			// 
			this.notifyIcon.ContextMenuStrip = this.trayIconContextMenuStrip;
			this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
			this.notifyIcon.Text = "VDR.NET";
			this.notifyIcon.Visible = true;
			this.notifyIcon.MouseUp += new MouseEventHandler(this.NotifyIconMouseUp);
			// 
			// trayIconContextMenuStrip
			// 
			this.trayIconContextMenuStrip.Items.AddRange(new ToolStripItem[] {
				this.noneToolStripMenuItem,
				this.shutdownToolStripMenuItem,
				this.restartToolStripMenuItem,
				this.standbyToolStripMenuItem,
				this.hibernateToolStripMenuItem,
				this.logOffUserToolStripMenuItem,
				this.toolStripMenuItem1,
				this.cancelCaptureToolStripMenuItem});
			this.trayIconContextMenuStrip.Name = "trayIconContextMenuStrip";
			this.trayIconContextMenuStrip.Size = new System.Drawing.Size(158, 164);
			// 
			// noneToolStripMenuItem
			// 
			this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
			this.noneToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.noneToolStripMenuItem.Text = "&None";
			this.noneToolStripMenuItem.Click += new EventHandler(this.NoneToolStripMenuItemClick);
			// 
			// shutdownToolStripMenuItem
			// 
			this.shutdownToolStripMenuItem.Name = "shutdownToolStripMenuItem";
			this.shutdownToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.shutdownToolStripMenuItem.Text = "&Shutdown";
			this.shutdownToolStripMenuItem.Click += new EventHandler(this.ShutdownToolStripMenuItemClick);
			// 
			// restartToolStripMenuItem
			// 
			this.restartToolStripMenuItem.Name = "restartToolStripMenuItem";
			this.restartToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.restartToolStripMenuItem.Text = "&Restart";
			this.restartToolStripMenuItem.Click += new EventHandler(this.RestartToolStripMenuItemClick);
			// 
			// standbyToolStripMenuItem
			// 
			this.standbyToolStripMenuItem.Name = "standbyToolStripMenuItem";
			this.standbyToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.standbyToolStripMenuItem.Text = "S&tandby";
			this.standbyToolStripMenuItem.Click += new EventHandler(this.StandbyToolStripMenuItemClick);
			// 
			// hibernateToolStripMenuItem
			// 
			this.hibernateToolStripMenuItem.Name = "hibernateToolStripMenuItem";
			this.hibernateToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.hibernateToolStripMenuItem.Text = "&Hibernate";
			this.hibernateToolStripMenuItem.Click += new EventHandler(this.HibernateToolStripMenuItemClick);
			// 
			// logOffUserToolStripMenuItem
			// 
			this.logOffUserToolStripMenuItem.Name = "logOffUserToolStripMenuItem";
			this.logOffUserToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.logOffUserToolStripMenuItem.Text = "&Log off user";
			this.logOffUserToolStripMenuItem.Click += new EventHandler(this.LogOffUserToolStripMenuItemClick);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(154, 6);
			// 
			// cancelCaptureToolStripMenuItem
			// 
			this.cancelCaptureToolStripMenuItem.Name = "cancelCaptureToolStripMenuItem";
			this.cancelCaptureToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.cancelCaptureToolStripMenuItem.Text = "&Cancel capture";
			this.cancelCaptureToolStripMenuItem.Click += new EventHandler(this.CancelCaptureToolStripMenuItemClick);
			// 
			// CaptureForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Icon = Gfx.app_icon;
			this.Name = "CaptureForm";
			this.trayIconContextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
