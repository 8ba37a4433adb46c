namespace CALSANEX.Windows.UI {

   partial class AdvancedColorTextBox {

      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      private void InitializeComponent() {
         this.colorButtonPanel = new System.Windows.Forms.Panel();
         this.colorButton = new CALSANEX.Windows.UI.AdvancedButton();
         this.textBox = new CALSANEX.Windows.UI.AdvancedTextBox();
         this.colorButtonPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // colorButtonPanel
         // 
         this.colorButtonPanel.Controls.Add(this.colorButton);
         this.colorButtonPanel.Dock = System.Windows.Forms.DockStyle.Left;
         this.colorButtonPanel.Location = new System.Drawing.Point(0, 0);
         this.colorButtonPanel.Name = "colorButtonPanel";
         this.colorButtonPanel.Size = new System.Drawing.Size(27, 23);
         this.colorButtonPanel.TabIndex = 0;
         // 
         // colorButton
         // 
         this.colorButton.BackColor = System.Drawing.Color.DarkRed;
         this.colorButton.Cursor = System.Windows.Forms.Cursors.Hand;
         this.colorButton.Dock = System.Windows.Forms.DockStyle.Left;
         this.colorButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
         this.colorButton.FlatAppearance.BorderSize = 2;
         this.colorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.colorButton.ForeColor = System.Drawing.Color.White;
         this.colorButton.Location = new System.Drawing.Point(0, 0);
         this.colorButton.Name = "colorButton";
         this.colorButton.Size = new System.Drawing.Size(20, 23);
         this.colorButton.TabIndex = 0;
         this.colorButton.UseVisualStyleBackColor = false;
         this.colorButton.Click += new System.EventHandler(this.ColorButton_Click);
         // 
         // textBox
         // 
         this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
         this.textBox.Location = new System.Drawing.Point(27, 0);
         this.textBox.Name = "textBox";
         this.textBox.Size = new System.Drawing.Size(214, 20);
         this.textBox.TabIndex = 1;
         this.textBox.Text = "#8B0000";
         this.textBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
         this.textBox.Leave += new System.EventHandler(this.TextBox_Leave);
         // 
         // AdvancedColorTextBox
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.textBox);
         this.Controls.Add(this.colorButtonPanel);
         this.Name = "AdvancedColorTextBox";
         this.Size = new System.Drawing.Size(241, 23);
         this.colorButtonPanel.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      private AdvancedTextBox textBox;
      private System.Windows.Forms.Panel colorButtonPanel;
      private AdvancedButton colorButton;
   }
}
