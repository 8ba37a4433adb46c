namespace CALSANEX.Windows.UI {
    partial class IPv4AddressTextBox {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.mainPanel = new System.Windows.Forms.Panel();
            this.secondOctetTextBox = new IPAddressTextBoxInternal();
            this.thirdOctetTextBox = new IPAddressTextBoxInternal();
            this.firstOctetTextBox = new IPAddressTextBoxInternal();
            this.fourthOctetTextBox = new IPAddressTextBoxInternal();
            this.thirdPeriod = new System.Windows.Forms.Label();
            this.secondPeriod = new System.Windows.Forms.Label();
            this.firstPeriod = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mainPanel.Controls.Add(this.secondOctetTextBox);
            this.mainPanel.Controls.Add(this.thirdOctetTextBox);
            this.mainPanel.Controls.Add(this.firstOctetTextBox);
            this.mainPanel.Controls.Add(this.fourthOctetTextBox);
            this.mainPanel.Controls.Add(this.thirdPeriod);
            this.mainPanel.Controls.Add(this.secondPeriod);
            this.mainPanel.Controls.Add(this.firstPeriod);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(125, 21);
            this.mainPanel.TabIndex = 0;
            // 
            // secondOctetTextBox
            // 
            this.secondOctetTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.secondOctetTextBox.Location = new System.Drawing.Point(35, 3);
            this.secondOctetTextBox.MaxLength = 3;
            this.secondOctetTextBox.Name = "secondOctetTextBox";
            this.secondOctetTextBox.Size = new System.Drawing.Size(22, 13);
            this.secondOctetTextBox.TabIndex = 14;
            this.secondOctetTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.secondOctetTextBox.AddressPaste += new System.EventHandler(this.TextBox_AddressPaste);
            this.secondOctetTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.secondOctetTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.secondOctetTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // thirdOctetTextBox
            // 
            this.thirdOctetTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.thirdOctetTextBox.Location = new System.Drawing.Point(62, 3);
            this.thirdOctetTextBox.MaxLength = 3;
            this.thirdOctetTextBox.Name = "thirdOctetTextBox";
            this.thirdOctetTextBox.Size = new System.Drawing.Size(22, 13);
            this.thirdOctetTextBox.TabIndex = 16;
            this.thirdOctetTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.thirdOctetTextBox.AddressPaste += new System.EventHandler(this.TextBox_AddressPaste);
            this.thirdOctetTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.thirdOctetTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.thirdOctetTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // firstOctetTextBox
            // 
            this.firstOctetTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.firstOctetTextBox.Location = new System.Drawing.Point(8, 3);
            this.firstOctetTextBox.MaxLength = 3;
            this.firstOctetTextBox.Name = "firstOctetTextBox";
            this.firstOctetTextBox.Size = new System.Drawing.Size(22, 13);
            this.firstOctetTextBox.TabIndex = 12;
            this.firstOctetTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.firstOctetTextBox.AddressPaste += new System.EventHandler(this.TextBox_AddressPaste);
            this.firstOctetTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.firstOctetTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.firstOctetTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // fourthOctetTextBox
            // 
            this.fourthOctetTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fourthOctetTextBox.Location = new System.Drawing.Point(89, 3);
            this.fourthOctetTextBox.MaxLength = 3;
            this.fourthOctetTextBox.Name = "fourthOctetTextBox";
            this.fourthOctetTextBox.Size = new System.Drawing.Size(22, 13);
            this.fourthOctetTextBox.TabIndex = 18;
            this.fourthOctetTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.fourthOctetTextBox.AddressPaste += new System.EventHandler(this.TextBox_AddressPaste);
            this.fourthOctetTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.fourthOctetTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.fourthOctetTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // thirdPeriod
            // 
            this.thirdPeriod.AutoSize = true;
            this.thirdPeriod.BackColor = System.Drawing.Color.Transparent;
            this.thirdPeriod.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.thirdPeriod.Location = new System.Drawing.Point(82, 1);
            this.thirdPeriod.Name = "thirdPeriod";
            this.thirdPeriod.Size = new System.Drawing.Size(11, 16);
            this.thirdPeriod.TabIndex = 17;
            this.thirdPeriod.Text = ".";
            // 
            // secondPeriod
            // 
            this.secondPeriod.AutoSize = true;
            this.secondPeriod.BackColor = System.Drawing.Color.Transparent;
            this.secondPeriod.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.secondPeriod.Location = new System.Drawing.Point(55, 1);
            this.secondPeriod.Name = "secondPeriod";
            this.secondPeriod.Size = new System.Drawing.Size(11, 16);
            this.secondPeriod.TabIndex = 15;
            this.secondPeriod.Text = ".";
            // 
            // firstPeriod
            // 
            this.firstPeriod.AutoSize = true;
            this.firstPeriod.BackColor = System.Drawing.Color.Transparent;
            this.firstPeriod.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.firstPeriod.Location = new System.Drawing.Point(28, 1);
            this.firstPeriod.Name = "firstPeriod";
            this.firstPeriod.Size = new System.Drawing.Size(11, 16);
            this.firstPeriod.TabIndex = 13;
            this.firstPeriod.Text = ".";
            // 
            // IPv4AddressTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainPanel);
            this.ForeColor = System.Drawing.Color.Black;
            this.MaximumSize = new System.Drawing.Size(125, 21);
            this.MinimumSize = new System.Drawing.Size(125, 21);
            this.Name = "IPv4AddressTextBox";
            this.Size = new System.Drawing.Size(125, 21);
            this.Leave += new System.EventHandler(this.IPv4AddressTextBox_Leave);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel mainPanel;
        private IPAddressTextBoxInternal secondOctetTextBox;
        private IPAddressTextBoxInternal thirdOctetTextBox;
        private IPAddressTextBoxInternal firstOctetTextBox;
        private IPAddressTextBoxInternal fourthOctetTextBox;
        private System.Windows.Forms.Label thirdPeriod;
        private System.Windows.Forms.Label secondPeriod;
        private System.Windows.Forms.Label firstPeriod;

    }
}
