namespace CALSANEX.Windows.UI
{
	partial class IPv4AddressRange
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
			this.endAddressTextBox = new CALSANEX.Windows.UI.IPv4AddressTextBox();
			this.startAddressTextBox = new CALSANEX.Windows.UI.IPv4AddressTextBox();
			this.SuspendLayout();
			//
			// endAddressTextBox
			//
			this.endAddressTextBox.AllowSubnetMasks = false;
			this.endAddressTextBox.BackColor = System.Drawing.Color.White;
			this.endAddressTextBox.ForeColor = System.Drawing.Color.Black;
			this.endAddressTextBox.Location = new System.Drawing.Point(0, 26);
			this.endAddressTextBox.MaximumSize = new System.Drawing.Size(125, 21);
			this.endAddressTextBox.MinimumSize = new System.Drawing.Size(125, 21);
			this.endAddressTextBox.Name = "endAddressTextBox";
			this.endAddressTextBox.Size = new System.Drawing.Size(125, 21);
			this.endAddressTextBox.TabIndex = 1;
			this.endAddressTextBox.ValueChanged += new System.EventHandler(this.EndAddressTextBox_ValueChanged);
			//
			// startAddressTextBox
			//
			this.startAddressTextBox.AllowSubnetMasks = false;
			this.startAddressTextBox.BackColor = System.Drawing.Color.White;
			this.startAddressTextBox.ForeColor = System.Drawing.Color.Black;
			this.startAddressTextBox.Location = new System.Drawing.Point(0, 0);
			this.startAddressTextBox.MaximumSize = new System.Drawing.Size(125, 21);
			this.startAddressTextBox.MinimumSize = new System.Drawing.Size(125, 21);
			this.startAddressTextBox.Name = "startAddressTextBox";
			this.startAddressTextBox.Size = new System.Drawing.Size(125, 21);
			this.startAddressTextBox.TabIndex = 0;
			this.startAddressTextBox.ValueChanged += new System.EventHandler(this.StartAddressTextBox_ValueChanged);
			//
			// IPv4AddressRange
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.endAddressTextBox);
			this.Controls.Add(this.startAddressTextBox);
			this.MaximumSize = new System.Drawing.Size(125, 50);
			this.MinimumSize = new System.Drawing.Size(125, 50);
			this.Name = "IPv4AddressRange";
			this.Size = new System.Drawing.Size(125, 50);
			this.ResumeLayout(false);
		}

		#endregion

		private IPv4AddressTextBox startAddressTextBox;
		private IPv4AddressTextBox endAddressTextBox;
	}
}
