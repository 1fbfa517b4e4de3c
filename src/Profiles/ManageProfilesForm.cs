/*
 * A dialog for adding, editing and deleting profiles through an IProfileManager. Each list row
 * shows a profile name and keeps its id in Tag. The list is first filled on Load, so it doesn't
 * matter that the manager is assigned after InitializeComponent. The list is refilled after each
 * add or edit that returns non-null and after each confirmed delete.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VDRNET.PluginTypes.Profiles;

namespace VDRNET.GUI.Profiles
{

	public class ManageProfilesForm : Form
	{

		private const string RESOURCE = "Profiles.ManageProfilesForm";

		private IProfileManager _profileManager;

		private System.ComponentModel.IContainer components;
		private ColumnHeader nameColumnHeader;
		private ListView profilesListView;
		private ToolTip toolTip1;
		private Button closeButton;
		private Button deleteButton;
		private Button editButton;
		private Button addButton;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ManageProfilesForm"/> class.
		/// </summary>
		/// <param name="profileManager">The profile manager.</param>
		public ManageProfilesForm(IProfileManager profileManager)
		{
			InitializeComponent();
			_profileManager = profileManager;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Because the single column's header is hidden, it is widened to the list's client width
		/// after filling so that names are not cut off.
		/// </summary>
		private void RefreshProfilesListView()
		{
			profilesListView.BeginUpdate();
			try
			{
				profilesListView.Items.Clear();
				foreach (string id in _profileManager.ProfileIds)
				{
					ListViewItem item = new ListViewItem();
					item.Text = _profileManager.GetProfileName(id);
					item.Tag = id;
					profilesListView.Items.Add(item);
				}

				nameColumnHeader.Width = profilesListView.ClientRectangle.Width;
			}
			finally
			{
				profilesListView.EndUpdate();
			}
		}

		#endregion

		#region Events

		void CloseButtonClick(object sender, EventArgs e)
		{
			this.Close();
		}

		void AddButtonClick(object sender, EventArgs e)
		{
			// A null result is taken to mean nothing was added, so the list is left as it is.
			if (_profileManager.AddProfile() != null)
				RefreshProfilesListView();
		}

		void ManageProfilesFormLoad(object sender, EventArgs e)
		{
			RefreshProfilesListView();
		}

		void DeleteButtonClick(object sender, EventArgs e)
		{
			// The user is asked only once. Then every selected profile is deleted, and the list is
			// rebuilt a single time at the end.
			if (profilesListView.SelectedItems.Count > 0 &&
				MessageBox.Show(Global.ResourceManager.GetString(RESOURCE, "DeleteProfiles"),
					"VDR.NET", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				foreach (ListViewItem item in profilesListView.SelectedItems)
				{
					string id = (string)item.Tag;
					_profileManager.DeleteProfile(id);
				}
				RefreshProfilesListView();
			}
		}

		void EditButtonClick(object sender, EventArgs e)
		{
			if (profilesListView.SelectedItems.Count > 0)
			{
				// Only the first selected profile is edited, even when several are selected.
				string id = (string)profilesListView.SelectedItems[0].Tag;
				if (_profileManager.EditProfile(id) != null)
					RefreshProfilesListView();
			}
		}

		void ProfilesListViewDoubleClick(object sender, EventArgs e)
		{
			// Double-clicking goes through the Edit button, so it follows exactly the same path as
			// pressing it.
			editButton.PerformClick();
		}
		#endregion

		#region Designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.profilesListView = new ListView();
			this.nameColumnHeader = new ColumnHeader();
			this.addButton = new Button();
			this.editButton = new Button();
			this.deleteButton = new Button();
			this.closeButton = new Button();
			this.toolTip1 = new ToolTip(this.components);
			this.SuspendLayout();
			// 
			// profilesListView
			// 
			this.profilesListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.profilesListView.Columns.AddRange(new ColumnHeader[] {
				this.nameColumnHeader});
			this.profilesListView.FullRowSelect = true;
			this.profilesListView.HeaderStyle = ColumnHeaderStyle.None;
			this.profilesListView.Location = new Point(12, 12);
			this.profilesListView.Name = "profilesListView";
			this.profilesListView.Size = new Size(317, 207);
			this.profilesListView.TabIndex = 0;
			this.profilesListView.UseCompatibleStateImageBehavior = false;
			this.profilesListView.View = View.Details;
			this.profilesListView.DoubleClick += new EventHandler(this.ProfilesListViewDoubleClick);
			// 
			// addButton
			// 
			this.addButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.addButton.Location = new Point(12, 225);
			this.addButton.Name = "addButton";
			this.addButton.Size = new Size(75, 23);
			this.addButton.TabIndex = 1;
			this.addButton.Text = "&Add";
			this.toolTip1.SetToolTip(this.addButton, "Adds a new channel");
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new EventHandler(this.AddButtonClick);
			// 
			// editButton
			// 
			this.editButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.editButton.Location = new Point(93, 225);
			this.editButton.Name = "editButton";
			this.editButton.Size = new Size(75, 23);
			this.editButton.TabIndex = 2;
			this.editButton.Text = "&Edit";
			this.toolTip1.SetToolTip(this.editButton, "Edits the selected channel");
			this.editButton.UseVisualStyleBackColor = true;
			this.editButton.Click += new EventHandler(this.EditButtonClick);
			// 
			// deleteButton
			// 
			this.deleteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.deleteButton.Location = new Point(174, 225);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new Size(75, 23);
			this.deleteButton.TabIndex = 3;
			this.deleteButton.Text = "&Delete";
			this.toolTip1.SetToolTip(this.deleteButton, "Deletes the selected channel(s)");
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
			this.closeButton.TabIndex = 4;
			this.closeButton.Text = "&Close";
			this.toolTip1.SetToolTip(this.closeButton, "Closes the window");
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new EventHandler(this.CloseButtonClick);
			// 
			// ManageProfilesForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new Size(341, 260);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.deleteButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.profilesListView);
			this.Icon = Gfx.app_icon;
			this.MinimumSize = new Size(349, 102);
			this.Name = "ManageProfilesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Manage profiles";
			this.Load += new EventHandler(this.ManageProfilesFormLoad);
			this.ResumeLayout(false);
		}

		#endregion

	}

}
