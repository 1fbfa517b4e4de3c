/*
 * Lists the entries of a LogManager in a details list and shows the full text of the selected
 * entry in the box below. The manager is read only when the Load event fires, so it must be passed
 * in before the form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VDRNET.Core.Log;

namespace VDRNET.GUI.Log
{

	/// <summary>
	/// Lists the error log entries, newest first, and shows the whole message of the selected one.
	/// </summary>
	public class ErrorLogForm : Form
	{

		private LogManager _logManager;

		private ColumnHeader dateTimeColumnHeader;
		private ColumnHeader messageColumnHeader;
		private ListView entriesListView;
		private TextBox messageTextBox;
		private Button closeButton;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ErrorLogForm"/> class.
		/// </summary>
		/// <param name="logManager">The log manager.</param>
		public ErrorLogForm(LogManager logManager)
		{
			InitializeComponent();
			_logManager = logManager;
		}

		#endregion

		#region Events

		void ErrorLogFormLoad(object sender, EventArgs e)
		{
			entriesListView.BeginUpdate();
			try
			{
				foreach (Entry entry in _logManager.Entries)
				{
					// The list shows the first line; the text box below shows the whole message.
					ListViewItem item = new ListViewItem(entry.DateTime.ToString("G"));
					// A message without '\n' stays whole, and "a\r\nb" keeps its trailing '\r' in
					// the first line.
					item.SubItems.Add(entry.Message.Split('\n')[0]);
					item.Tag = entry;
					entriesListView.Items.Add(item);
				}
			}
			finally
			{
				// The finally block runs EndUpdate even if an entry throws, so the list never
				// stays stuck without redrawing.
				entriesListView.EndUpdate();
			}
		}

		void EntriesListViewSelectedIndexChanged(object sender, EventArgs e)
		{
			if (entriesListView.SelectedItems.Count > 0)
			{
				// CRLF is first collapsed to LF so that the second replace cannot double the CR. A
				// cleared selection leaves the previous text in place.
				messageTextBox.Text = ((Entry)entriesListView.SelectedItems[0].Tag).Message.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
			}
		}

		#endregion

		#region Designer

		private void InitializeComponent()
		{
			this.entriesListView = new ListView();
			this.dateTimeColumnHeader = new ColumnHeader();
			this.messageColumnHeader = new ColumnHeader();
			this.messageTextBox = new TextBox();
			this.closeButton = new Button();
			this.SuspendLayout();
			// 
			// entriesListView
			// 
			this.entriesListView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.entriesListView.Columns.AddRange(new ColumnHeader[] {
				this.dateTimeColumnHeader,
				this.messageColumnHeader});
			this.entriesListView.FullRowSelect = true;
			this.entriesListView.HideSelection = false;
			this.entriesListView.Location = new Point(12, 12);
			this.entriesListView.MultiSelect = false;
			this.entriesListView.Name = "entriesListView";
			this.entriesListView.Size = new Size(468, 180);
			this.entriesListView.TabIndex = 0;
			this.entriesListView.UseCompatibleStateImageBehavior = false;
			this.entriesListView.View = View.Details;
			this.entriesListView.SelectedIndexChanged += new EventHandler(this.EntriesListViewSelectedIndexChanged);
			// 
			// dateTimeColumnHeader
			// 
			this.dateTimeColumnHeader.Text = "Date";
			this.dateTimeColumnHeader.Width = 130;
			// 
			// messageColumnHeader
			// 
			this.messageColumnHeader.Text = "Message";
			this.messageColumnHeader.Width = 330;
			// 
			// messageTextBox
			// 
			this.messageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.messageTextBox.Location = new Point(12, 198);
			this.messageTextBox.Multiline = true;
			this.messageTextBox.Name = "messageTextBox";
			this.messageTextBox.ReadOnly = true;
			this.messageTextBox.ScrollBars = ScrollBars.Both;
			this.messageTextBox.Size = new Size(468, 120);
			this.messageTextBox.TabIndex = 1;
			// 
			// closeButton
			// 
			this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.closeButton.DialogResult = DialogResult.Cancel;
			this.closeButton.Location = new Point(405, 324);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new Size(75, 23);
			this.closeButton.TabIndex = 2;
			this.closeButton.Text = "&Close";
			this.closeButton.UseVisualStyleBackColor = true;
			// 
			// ErrorLogForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new Size(492, 359);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.messageTextBox);
			this.Controls.Add(this.entriesListView);
			this.Icon = Gfx.app_icon;
			this.Name = "ErrorLogForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Error log";
			this.Load += new EventHandler(this.ErrorLogFormLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}

}
