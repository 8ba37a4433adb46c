namespace CALSANEX.Windows.UI
{
	partial class AdvancedNavBarItemControl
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
			this.panel = new CALSANEX.Windows.UI.AdvancedPanel();
			this.spacerPanel = new CALSANEX.Windows.UI.AdvancedPanel();
			this.button = new System.Windows.Forms.Button();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			//
			// panel
			//
			this.panel.BorderColor = System.Drawing.Color.FromArgb(43, 87, 154);
			this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel.BorderWidthBottom = 0;
			this.panel.BorderWidthLeft = 0;
			this.panel.BorderWidthRight = 0;
			this.panel.BorderWidthTop = 0;
			this.panel.Controls.Add(this.button);
			this.panel.Controls.Add(this.spacerPanel);
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 0);
			this.panel.Name = "panel";
			this.panel.PaddingControl = new System.Windows.Forms.Padding(0);
			this.panel.Size = new System.Drawing.Size(406, 54);
			this.panel.TabIndex = 0;
			//
			// spacerPanel
			//
			this.spacerPanel.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
			this.spacerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.spacerPanel.BorderWidthBottom = 1;
			this.spacerPanel.BorderWidthLeft = 1;
			this.spacerPanel.BorderWidthRight = 1;
			this.spacerPanel.BorderWidthTop = 1;
			this.spacerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.spacerPanel.Location = new System.Drawing.Point(0, 53);
			this.spacerPanel.Name = "spacerPanel";
			this.spacerPanel.Padding = new System.Windows.Forms.Padding(1);
			this.spacerPanel.PaddingControl = new System.Windows.Forms.Padding(0);
			this.spacerPanel.Size = new System.Drawing.Size(406, 1);
			this.spacerPanel.TabIndex = 1;
			//
			// button
			//
			this.button.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button.FlatAppearance.BorderSize = 0;
			this.button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button.Location = new System.Drawing.Point(0, 0);
			this.button.Name = "button";
			this.button.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.button.Size = new System.Drawing.Size(406, 53);
			this.button.TabIndex = 0;
			this.button.Text = "NavBar Item";
			this.button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.button.UseVisualStyleBackColor = true;
			//
			// AdvancedNavBarItemControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel);
			this.Name = "AdvancedNavBarItemControl";
			this.Size = new System.Drawing.Size(406, 54);
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private AdvancedPanel panel;
		private System.Windows.Forms.Button button;
		private AdvancedPanel spacerPanel;
	}
}
