/*
 * Shows a fixed-size modal dialog explaining a known problem. The private constructor fills the
 * label from the Problem value, so callers must go through the static Show. A Problem without a
 * case leaves the label empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VDRNET.GUI.Help
{

	/// <summary>
	/// Explains a known problem to the user.
	/// </summary>
	public class ProblemForm : Form
	{

		private Label problemLabel;
		private Button closeButton;

		private ProblemForm(Problem problem)
		{
			InitializeComponent();
			switch (problem)
			{
				case Problem.NoCaptureApplicationPluginsInstalled:
					problemLabel.Text = "No capture application plugin is installed.\n\n" +
						"VDR.NET records through capture application plugins, which it loads from the folder " +
						"\"plugins\" beside the program. Install at least one and start VDR.NET again.";
					break;
			}
		}

		/// <summary>
		/// Shows the explanation of the problem as a modal dialog.
		/// </summary>
		public static void Show(Problem problem)
		{
			using (ProblemForm form = new ProblemForm(problem))
			{
				// The close button's Cancel result ends the modal loop, and the using block then
				// disposes the form.
				form.ShowDialog();
			}
		}

		#region Designer

		private void InitializeComponent()
		{
			this.problemLabel = new Label();
			this.closeButton = new Button();
			this.SuspendLayout();
			// 
			// problemLabel
			// 
			this.problemLabel.Location = new Point(12, 12);
			this.problemLabel.Name = "problemLabel";
			this.problemLabel.Size = new Size(360, 90);
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = DialogResult.Cancel;
			this.closeButton.Location = new Point(297, 108);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new Size(75, 23);
			this.closeButton.TabIndex = 0;
			this.closeButton.Text = "&Close";
			this.closeButton.UseVisualStyleBackColor = true;
			// 
			// ProblemForm
			// 
			this.AcceptButton = this.closeButton;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new Size(384, 143);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.problemLabel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = Gfx.app_icon;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProblemForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "VDR.NET - Problem";
			this.ResumeLayout(false);
		}

		#endregion

	}

}
