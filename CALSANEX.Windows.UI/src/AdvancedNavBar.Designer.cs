namespace CALSANEX.Windows.UI
{
	partial class AdvancedNavBar
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.controlsPanel = new CALSANEX.Windows.UI.AdvancedPanel();
			this.SuspendLayout();
			//
			// controlsPanel
			//
			this.controlsPanel.BorderColor = System.Drawing.Color.DarkGray;
			this.controlsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.controlsPanel.BorderWidthBottom = 1;
			this.controlsPanel.BorderWidthLeft = 1;
			this.controlsPanel.BorderWidthRight = 1;
			this.controlsPanel.BorderWidthTop = 1;
			this.controlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.controlsPanel.Location = new System.Drawing.Point(0, 0);
			this.controlsPanel.Name = "controlsPanel";
			this.controlsPanel.Padding = new System.Windows.Forms.Padding(1);
			this.controlsPanel.PaddingControl = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.controlsPanel.Size = new System.Drawing.Size(246, 410);
			this.controlsPanel.TabIndex = 0;
			//
			// AdvancedNavBar
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.controlsPanel);
			this.ForeColor = System.Drawing.Color.Black;
			this.Name = "AdvancedNavbar";
			this.Size = new System.Drawing.Size(246, 410);
			this.Load += new System.EventHandler(this.NavBar_Load);
			this.ResumeLayout(false);
		}

		#endregion

		private AdvancedPanel controlsPanel;
	}
}
