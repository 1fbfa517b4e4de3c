/*
 * A dialog that lists the plugins held by a PluginManager, filtered by a type combo box, and shows
 * the details of the selected plugin. The constructor stores the manager and then selects the
 * first filter entry, which raises the combo box's change handler and fills the list through
 * RefreshPluginsListView. Each list row keeps its plugin object in Tag, and the selection handler
 * reads it back to fill the detail labels. The author link labels hand their text to the shell.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VDRNET.Core.Plugins;
using VDRNET.PluginTypes;
using VDRNET.PluginTypes.CaptureApplications;
using VDRNET.PluginTypes.ChannelImporters;

namespace VDRNET.GUI.Plugins
{

	public class PluginsForm : Form
	{

		/// <summary>
		/// Resource name under which the translated plugin type names are looked up.
		/// </summary>
		private const string RESOURCE = "Plugins.PluginsFormAddition";

		private PluginManager _pluginManager;

		private System.ComponentModel.IContainer components;
		private ColumnHeader typeColumnHeader;
		private SplitContainer splitContainer1;
		private LinkLabel authorWebsiteLinkLabel;
		private LinkLabel authorEMailLinkLabel;
		private Label pluginDescriptionLabel;
		private ListView pluginsListView;
		private Label label6;
		private Label label7;
		private Label pluginTypeLabel;
		private Label pluginVersionLabel;
		private Label pluginNameLabel;
		private Label label4;
		private Label label3;
		private Label label5;
		private Label authorNameLabel;
		private GroupBox groupBox3;
		private Label label1;
		private Label label2;
		private Button closeButton;
		private GroupBox groupBox2;
		private ToolTip toolTip1;
		private ComboBox pluginTypeComboBox;
		private GroupBox groupBox1;
		private ColumnHeader descriptionColumnHeader;
		private ColumnHeader versionColumnHeader;
		private ColumnHeader nameColumnHeader;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="PluginsForm"/> class.
		/// </summary>
		/// <param name="pluginManager">The plugin manager.</param>
		public PluginsForm(PluginManager pluginManager)
		{
			// The manager must be set before the next lines, because selecting index 0 raises
			// PluginTypeComboBoxSelectedIndexChanged, which reads it.
			_pluginManager = pluginManager;
			InitializeComponent();
			pluginTypeComboBox.SelectedIndex = 0;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Maps a plugin type to its localized display text; any type not listed here shows the
		/// literal "Unknown".
		/// </summary>
		private string GetText(PluginType type)
		{
			switch (type) 
			{
				case PluginType.CaptureApplications:
					return Global.ResourceManager.GetString(RESOURCE, "TypeCaptureApplication");

				case PluginType.ChannelImporters:
					return Global.ResourceManager.GetString(RESOURCE, "TypeChannelImporter");

				default:
					return "Unknown";
			}			
		}

		/// <summary>
		/// Rebuilds the list from scratch. BeginUpdate and EndUpdate suppress redrawing while rows
		/// are added, and the finally block resumes drawing even if reading a plugin throws.
		/// Passing false for both flags leaves the list empty.
		/// </summary>
		private void RefreshPluginsListView(bool showCaptureApplications, bool showChannelImporter)
		{
			pluginsListView.BeginUpdate();
			try
			{
				pluginsListView.Items.Clear();

				if (showCaptureApplications)
				{
					AddPluginsToListView<ICaptureApplication>(_pluginManager.CaptureApplicationPlugins);
				}

				if (showChannelImporter)
				{
					AddPluginsToListView<IChannelImporter>(_pluginManager.ChannelImporterPlugins);
				}
			}
			finally
			{
				pluginsListView.EndUpdate();
			}
		}

		/// <summary>
		/// Adds one row per plugin, with name, version, description and type in the same order as
		/// the column headers.
		/// </summary>
		private void AddPluginsToListView<T>(PluginManager.PluginList<T> plugins) where T : class
		{
			foreach (Plugin<T> plugin in plugins.Values)
			{
				PluginInformation pi = plugin.GetPluginInformation();
				ListViewItem item = new ListViewItem(pi.PluginName);
				item.SubItems.Add(pi.PluginVersion);
				item.SubItems.Add(pi.PluginDescription);
				item.SubItems.Add(GetText(pi.PluginType));
				// The selection handler depends on this Tag to find the plugin again.
				item.Tag = plugin;
				pluginsListView.Items.Add(item);
			}
		}

		#endregion

		#region Events

		void CloseButtonClick(object sender, EventArgs e)
		{
			this.Close();
		}

		void PluginsListViewSelectedIndexChanged(object sender, EventArgs e)
		{
			// The event also fires when the selection is cleared; in that case the detail labels
			// keep the last plugin's values.
			if (pluginsListView.SelectedItems.Count > 0)
			{
				Plugin plugin = pluginsListView.SelectedItems[0].Tag as Plugin;
				PluginInformation pi = plugin.GetPluginInformation();

				pluginNameLabel.Text = pi.PluginName;
				pluginVersionLabel.Text = pi.PluginVersion;
				pluginTypeLabel.Text = GetText(pi.PluginType);
				pluginDescriptionLabel.Text = pi.PluginDescription;
				authorNameLabel.Text = pi.AuthorName;
				authorWebsiteLinkLabel.Text = pi.AuthorWebsite;
				authorEMailLinkLabel.Text = pi.AuthorEMail;
			}
		}

		void PluginTypeComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			bool showCaptureApplications = false;
			bool showChannelImporter = false;

			// Indices follow the combo box items: 0 "All" sets both flags, 1 shows capture
			// applications only, and 2 shows channel importers only. Any other index leaves both
			// flags false and empties the list.
			switch (pluginTypeComboBox.SelectedIndex)
			{
				case 0:
					showCaptureApplications = true;
					showChannelImporter = true;
					break;

				case 1:
					showCaptureApplications = true;
					break;

				case 2:
					showChannelImporter = true;
					break;
			}

			RefreshPluginsListView(showCaptureApplications, showChannelImporter);
		}

		void AuthorEMailLinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The "mailto:" prefix makes the shell open the default mail program with the author's
			// address.
			System.Diagnostics.Process.Start("mailto:" + authorEMailLinkLabel.Text);
		}

		void AuthorWebsiteLinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start(authorWebsiteLinkLabel.Text);
		}

		#endregion

		#region Designer

		/// <summary>
		/// components owns the tooltip, so disposing it releases that as well.
		/// </summary>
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
			this.splitContainer1 = new SplitContainer();
			this.pluginsListView = new ListView();
			this.nameColumnHeader = new ColumnHeader();
			this.versionColumnHeader = new ColumnHeader();
			this.descriptionColumnHeader = new ColumnHeader();
			this.typeColumnHeader = new ColumnHeader();
			this.groupBox3 = new GroupBox();
			this.authorWebsiteLinkLabel = new LinkLabel();
			this.authorEMailLinkLabel = new LinkLabel();
			this.authorNameLabel = new Label();
			this.label5 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.closeButton = new Button();
			this.groupBox1 = new GroupBox();
			this.pluginTypeComboBox = new ComboBox();
			this.groupBox2 = new GroupBox();
			this.pluginNameLabel = new Label();
			this.pluginVersionLabel = new Label();
			this.pluginTypeLabel = new Label();
			this.pluginDescriptionLabel = new Label();
			this.label7 = new Label();
			this.label6 = new Label();
			this.label2 = new Label();
			this.label1 = new Label();
			this.toolTip1 = new ToolTip(this.components);
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.Location = new Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.pluginsListView);
			this.splitContainer1.Panel2.Controls.Add(this.groupBox3);
			this.splitContainer1.Panel2.Controls.Add(this.closeButton);
			this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
			this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
			this.splitContainer1.Size = new Size(537, 326);
			this.splitContainer1.SplitterDistance = 324;
			this.splitContainer1.TabIndex = 0;
			// 
			// pluginsListView
			// 
			this.pluginsListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pluginsListView.Columns.AddRange(new ColumnHeader[] {
				this.nameColumnHeader,
				this.versionColumnHeader,
				this.descriptionColumnHeader,
				this.typeColumnHeader});
			this.pluginsListView.FullRowSelect = true;
			this.pluginsListView.Location = new Point(12, 12);
			this.pluginsListView.MultiSelect = false;
			this.pluginsListView.Name = "pluginsListView";
			this.pluginsListView.Size = new Size(309, 302);
			this.pluginsListView.TabIndex = 0;
			this.pluginsListView.UseCompatibleStateImageBehavior = false;
			this.pluginsListView.View = View.Details;
			this.pluginsListView.SelectedIndexChanged += new EventHandler(this.PluginsListViewSelectedIndexChanged);
			// 
			// nameColumnHeader
			// 
			this.nameColumnHeader.Text = "Name";
			// 
			// versionColumnHeader
			// 
			this.versionColumnHeader.Text = "Version";
			this.versionColumnHeader.Width = 53;
			// 
			// descriptionColumnHeader
			// 
			this.descriptionColumnHeader.Text = "Description";
			// 
			// typeColumnHeader
			// 
			this.typeColumnHeader.Text = "Type";
			this.typeColumnHeader.Width = 113;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox3.Controls.Add(this.authorWebsiteLinkLabel);
			this.groupBox3.Controls.Add(this.authorEMailLinkLabel);
			this.groupBox3.Controls.Add(this.authorNameLabel);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Location = new Point(3, 64);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(194, 61);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Author information";
			// 
			// authorWebsiteLinkLabel
			// 
			this.authorWebsiteLinkLabel.AutoSize = true;
			this.authorWebsiteLinkLabel.Location = new Point(61, 42);
			this.authorWebsiteLinkLabel.Name = "authorWebsiteLinkLabel";
			this.authorWebsiteLinkLabel.Size = new Size(0, 13);
			this.authorWebsiteLinkLabel.TabIndex = 5;
			this.authorWebsiteLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.AuthorWebsiteLinkLabelLinkClicked);
			// 
			// authorEMailLinkLabel
			// 
			this.authorEMailLinkLabel.AutoSize = true;
			this.authorEMailLinkLabel.Location = new Point(61, 29);
			this.authorEMailLinkLabel.Name = "authorEMailLinkLabel";
			this.authorEMailLinkLabel.Size = new Size(0, 13);
			this.authorEMailLinkLabel.TabIndex = 3;
			this.authorEMailLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.AuthorEMailLinkLabelLinkClicked);
			// 
			// authorNameLabel
			// 
			this.authorNameLabel.AutoSize = true;
			this.authorNameLabel.Location = new Point(61, 16);
			this.authorNameLabel.Name = "authorNameLabel";
			this.authorNameLabel.Size = new Size(0, 13);
			this.authorNameLabel.TabIndex = 1;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(6, 42);
			this.label5.Name = "label5";
			this.label5.Size = new Size(49, 13);
			this.label5.TabIndex = 4;
			this.label5.Text = "Website:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(6, 29);
			this.label3.Name = "label3";
			this.label3.Size = new Size(39, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "E-Mail:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(6, 16);
			this.label4.Name = "label4";
			this.label4.Size = new Size(38, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Name:";
			// 
			// closeButton
			// 
			this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.closeButton.DialogResult = DialogResult.Cancel;
			this.closeButton.Location = new Point(122, 291);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new Size(75, 23);
			this.closeButton.TabIndex = 3;
			this.closeButton.Text = "&Close";
			this.toolTip1.SetToolTip(this.closeButton, "Closes the window");
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new EventHandler(this.CloseButtonClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.pluginTypeComboBox);
			this.groupBox1.Location = new Point(3, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(194, 46);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Plugin types";
			// 
			// pluginTypeComboBox
			// 
			this.pluginTypeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pluginTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.pluginTypeComboBox.FormattingEnabled = true;
			this.pluginTypeComboBox.Items.AddRange(new object[] {
				"All",
				"Capture applications",
				"Channel importer"});
			this.pluginTypeComboBox.Location = new Point(6, 19);
			this.pluginTypeComboBox.Name = "pluginTypeComboBox";
			this.pluginTypeComboBox.Size = new Size(182, 21);
			this.pluginTypeComboBox.TabIndex = 0;
			this.toolTip1.SetToolTip(this.pluginTypeComboBox, "Plugin type filter");
			this.pluginTypeComboBox.SelectedIndexChanged += new EventHandler(this.PluginTypeComboBoxSelectedIndexChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox2.Controls.Add(this.pluginNameLabel);
			this.groupBox2.Controls.Add(this.pluginVersionLabel);
			this.groupBox2.Controls.Add(this.pluginTypeLabel);
			this.groupBox2.Controls.Add(this.pluginDescriptionLabel);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Location = new Point(3, 131);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(194, 154);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Plugin information";
			// 
			// pluginNameLabel
			// 
			this.pluginNameLabel.AutoSize = true;
			this.pluginNameLabel.Location = new Point(75, 16);
			this.pluginNameLabel.Name = "pluginNameLabel";
			this.pluginNameLabel.Size = new Size(0, 13);
			this.pluginNameLabel.TabIndex = 1;
			// 
			// pluginVersionLabel
			// 
			this.pluginVersionLabel.AutoSize = true;
			this.pluginVersionLabel.Location = new Point(75, 29);
			this.pluginVersionLabel.Name = "pluginVersionLabel";
			this.pluginVersionLabel.Size = new Size(0, 13);
			this.pluginVersionLabel.TabIndex = 3;
			// 
			// pluginTypeLabel
			// 
			this.pluginTypeLabel.AutoSize = true;
			this.pluginTypeLabel.Location = new Point(75, 42);
			this.pluginTypeLabel.Name = "pluginTypeLabel";
			this.pluginTypeLabel.Size = new Size(0, 13);
			this.pluginTypeLabel.TabIndex = 5;
			// 
			// pluginDescriptionLabel
			// 
			this.pluginDescriptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pluginDescriptionLabel.Location = new Point(75, 55);
			this.pluginDescriptionLabel.Name = "pluginDescriptionLabel";
			this.pluginDescriptionLabel.Size = new Size(113, 96);
			this.pluginDescriptionLabel.TabIndex = 7;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new Point(6, 55);
			this.label7.Name = "label7";
			this.label7.Size = new Size(63, 13);
			this.label7.TabIndex = 6;
			this.label7.Text = "Description:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new Point(6, 42);
			this.label6.Name = "label6";
			this.label6.Size = new Size(34, 13);
			this.label6.TabIndex = 4;
			this.label6.Text = "Type:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(6, 29);
			this.label2.Name = "label2";
			this.label2.Size = new Size(45, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Version:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(6, 16);
			this.label1.Name = "label1";
			this.label1.Size = new Size(38, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Name:";
			// 
			// PluginsForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new Size(537, 326);
			this.Controls.Add(this.splitContainer1);
			this.Icon = Gfx.app_icon;
			this.MinimizeBox = false;
			this.Name = "PluginsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Plugins";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

	}

}
