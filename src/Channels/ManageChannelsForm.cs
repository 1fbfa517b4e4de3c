/*
 * A dialog that edits one plugin's channel list in place. Each list item's Tag holds the Channel
 * object itself, so Edit changes that object and Delete removes it from the caller's list by
 * reference. Every change rebuilds the whole list view from the list. Selecting an item copies its
 * name and id into the text boxes. From there, Add creates a new channel and Edit overwrites the
 * selected one, and both need both boxes filled. Changes take effect at once, however the dialog
 * is closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VDRNET.PluginTypes.Channels;

namespace VDRNET.GUI.Channels
{

	/// <summary>
	/// Lets the user add, edit and delete the channels of one capture application plugin. The
	/// list passed in is changed in place.
	/// </summary>
	public class ManageChannelsForm : Form
	{

		private List<Channel> _channels;

		private ColumnHeader nameColumnHeader;
		private ColumnHeader idColumnHeader;
		private ListView channelsListView;
		private Label nameLabel;
		private TextBox nameTextBox;
		private Label idLabel;
		private TextBox idTextBox;
		private Button addButton;
		private Button editButton;
		private Button deleteButton;
		private Button closeButton;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ManageChannelsForm"/> class.
		/// </summary>
		/// <param name="channels">The channel list of the plugin.</param>
		public ManageChannelsForm(List<Channel> channels)
		{
			InitializeComponent();
			// This is assigned after InitializeComponent, but the list is first read in Load,
			// which comes only when the form is shown.
			_channels = channels;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Rebuilds the list; each item's Tag holds its channel.
		/// </summary>
		private void RefreshChannelsListView()
		{
			channelsListView.BeginUpdate();
			try
			{
				channelsListView.Items.Clear();
				foreach (Channel channel in _channels)
				{
					ListViewItem item = new ListViewItem(channel.Name);
					item.SubItems.Add(channel.Id);
					item.Tag = channel;
					channelsListView.Items.Add(item);
				}
			}
			finally
			{
				// Placed in finally so that the view repaints again even if building the items
				// throws.
				channelsListView.EndUpdate();
			}
		}

		/// <summary>
		/// A channel needs both a name and the id its capture application knows it by.
		/// </summary>
		private bool IsInputComplete()
		{
			return nameTextBox.Text.Length > 0 && idTextBox.Text.Length > 0;
		}

		#endregion

		#region Events

		void ManageChannelsFormLoad(object sender, EventArgs e)
		{
			RefreshChannelsListView();
		}

		void ChannelsListViewSelectedIndexChanged(object sender, EventArgs e)
		{
			if (channelsListView.SelectedItems.Count > 0)
			{
				Channel channel = (Channel)channelsListView.SelectedItems[0].Tag;
				nameTextBox.Text = channel.Name;
				idTextBox.Text = channel.Id;
			}
		}

		void AddButtonClick(object sender, EventArgs e)
		{
			if (IsInputComplete())
			{
				// Names and ids are not checked against existing channels, so the same id can be
				// added twice.
				_channels.Add(new Channel { Name = nameTextBox.Text, Id = idTextBox.Text });
				RefreshChannelsListView();
			}
		}

		void EditButtonClick(object sender, EventArgs e)
		{
			if (channelsListView.SelectedItems.Count > 0 && IsInputComplete())
			{
				Channel channel = (Channel)channelsListView.SelectedItems[0].Tag;
				channel.Name = nameTextBox.Text;
				channel.Id = idTextBox.Text;
				RefreshChannelsListView();
			}
		}

		void DeleteButtonClick(object sender, EventArgs e)
		{
			foreach (ListViewItem item in channelsListView.SelectedItems)
			{
				// Channel does not override Equals, so Remove deletes the exact object taken from
				// the Tag.
				_channels.Remove((Channel)item.Tag);
			}
			RefreshChannelsListView();
		}

		#endregion

		#region Designer

		private void InitializeComponent()
		{
			this.channelsListView = new ListView();
			this.nameColumnHeader = new ColumnHeader();
			this.idColumnHeader = new ColumnHeader();
			this.nameLabel = new Label();
			this.nameTextBox = new TextBox();
			this.idLabel = new Label();
			this.idTextBox = new TextBox();
			this.addButton = new Button();
			this.editButton = new Button();
			this.deleteButton = new Button();
			this.closeButton = new Button();
			this.SuspendLayout();
			// 
			// channelsListView
			// 
			this.channelsListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.channelsListView.Columns.AddRange(new ColumnHeader[] {
				this.nameColumnHeader,
				this.idColumnHeader});
			this.channelsListView.FullRowSelect = true;
			this.channelsListView.HideSelection = false;
			this.channelsListView.Location = new Point(12, 12);
			this.channelsListView.Name = "channelsListView";
			this.channelsListView.Size = new Size(317, 181);
			this.channelsListView.TabIndex = 0;
			this.channelsListView.UseCompatibleStateImageBehavior = false;
			this.channelsListView.View = View.Details;
			this.channelsListView.SelectedIndexChanged += new EventHandler(this.ChannelsListViewSelectedIndexChanged);
			// 
			// nameColumnHeader
			// 
			this.nameColumnHeader.Text = "Name";
			this.nameColumnHeader.Width = 200;
			// 
			// idColumnHeader
			// 
			this.idColumnHeader.Text = "Id";
			this.idColumnHeader.Width = 100;
			// 
			// nameLabel
			// 
			this.nameLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.nameLabel.AutoSize = true;
			this.nameLabel.Location = new Point(12, 202);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Text = "&Name:";
			// 
			// nameTextBox
			// 
			this.nameTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.nameTextBox.Location = new Point(55, 199);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Size = new Size(150, 20);
			this.nameTextBox.TabIndex = 1;
			// 
			// idLabel
			// 
			this.idLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.idLabel.AutoSize = true;
			this.idLabel.Location = new Point(215, 202);
			this.idLabel.Name = "idLabel";
			this.idLabel.Text = "&Id:";
			// 
			// idTextBox
			// 
			this.idTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.idTextBox.Location = new Point(240, 199);
			this.idTextBox.Name = "idTextBox";
			this.idTextBox.Size = new Size(89, 20);
			this.idTextBox.TabIndex = 2;
			// 
			// addButton
			// 
			this.addButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.addButton.Location = new Point(12, 225);
			this.addButton.Name = "addButton";
			this.addButton.Size = new Size(75, 23);
			this.addButton.TabIndex = 3;
			this.addButton.Text = "&Add";
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new EventHandler(this.AddButtonClick);
			// 
			// editButton
			// 
			this.editButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.editButton.Location = new Point(93, 225);
			this.editButton.Name = "editButton";
			this.editButton.Size = new Size(75, 23);
			this.editButton.TabIndex = 4;
			this.editButton.Text = "&Edit";
			this.editButton.UseVisualStyleBackColor = true;
			this.editButton.Click += new EventHandler(this.EditButtonClick);
			// 
			// deleteButton
			// 
			this.deleteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.deleteButton.Location = new Point(174, 225);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new Size(75, 23);
			this.deleteButton.TabIndex = 5;
			this.deleteButton.Text = "&Delete";
			this.deleteButton.UseVisualStyleBackColor = true;
			this.deleteButton.Click += new EventHandler(this.DeleteButtonClick);
			// 
			// closeButton
			// 
			this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.closeButton.DialogResult = DialogResult.Cancel;
			this.closeButton.Location = new Point(255, 225);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new Size(75, 23);
			this.closeButton.TabIndex = 6;
			this.closeButton.Text = "&Close";
			this.closeButton.UseVisualStyleBackColor = true;
			// 
			// ManageChannelsForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new Size(341, 260);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.deleteButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.idTextBox);
			this.Controls.Add(this.idLabel);
			this.Controls.Add(this.nameTextBox);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.channelsListView);
			this.Icon = Gfx.app_icon;
			this.MinimumSize = new Size(349, 150);
			this.Name = "ManageChannelsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Manage channels";
			this.Load += new EventHandler(this.ManageChannelsFormLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}

}
