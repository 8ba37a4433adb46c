namespace CALSANEX.XIA.Links.Client
{
   partial class SearchUI
   {
      private System.ComponentModel.IContainer components;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchUI));
         this.searchPanel = new CALSANEX.Windows.UI.AdvancedPanel();
         this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.searchTextBox = new CALSANEX.Windows.UI.AdvancedTextBox();
         this.searchPictureBox = new System.Windows.Forms.PictureBox();
         this.clearButton = new System.Windows.Forms.PictureBox();
         this.searchTextChangedTimer = new System.Windows.Forms.Timer(this.components);
         this.searchPanel.SuspendLayout();
         this.tableLayoutPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.searchPictureBox)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.clearButton)).BeginInit();
         this.SuspendLayout();
         // 
         // searchPanel
         // 
         this.searchPanel.BorderColor = System.Drawing.Color.FromArgb(220, 220, 220, 220);
         this.searchPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.searchPanel.BorderWidthBottom = 1;
         this.searchPanel.BorderWidthLeft = 1;
         this.searchPanel.BorderWidthRight = 1;
         this.searchPanel.BorderWidthTop = 1;
         this.searchPanel.Controls.Add(this.tableLayoutPanel);
         this.searchPanel.Controls.Add(this.searchPictureBox);
         this.searchPanel.Controls.Add(this.clearButton);
         this.searchPanel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.searchPanel.Location = new System.Drawing.Point(0, 0);
         this.searchPanel.Name = "searchPanel";
         this.searchPanel.Padding = new System.Windows.Forms.Padding(1);
         this.searchPanel.PaddingControl = new System.Windows.Forms.Padding(0);
         this.searchPanel.Size = new System.Drawing.Size(719, 93);
         this.searchPanel.TabIndex = 0;
         // 
         // tableLayoutPanel
         // 
         this.tableLayoutPanel.ColumnCount = 1;
         this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel.Controls.Add(this.searchTextBox, 0, 1);
         this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel.Location = new System.Drawing.Point(37, 1);
         this.tableLayoutPanel.Name = "tableLayoutPanel";
         this.tableLayoutPanel.RowCount = 3;
         this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel.Size = new System.Drawing.Size(649, 91);
         this.tableLayoutPanel.TabIndex = 10;
         // 
         // searchTextBox
         // 
         this.searchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.searchTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
         this.searchTextBox.Font = new System.Drawing.Font("Segoe UI", 10F);
         this.searchTextBox.ForeColor = System.Drawing.Color.Black;
         this.searchTextBox.Location = new System.Drawing.Point(3, 36);
         this.searchTextBox.Name = "searchTextBox";
         this.searchTextBox.Size = new System.Drawing.Size(643, 18);
         this.searchTextBox.TabIndex = 0;
         this.searchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
         this.searchTextBox.Enter += new System.EventHandler(this.SearchTextBox_Enter);
         this.searchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchTextBox_KeyDown);
         this.searchTextBox.Leave += new System.EventHandler(this.SearchTextBox_Leave);
         // 
         // searchPictureBox
         // 
         this.searchPictureBox.Dock = System.Windows.Forms.DockStyle.Left;
         this.searchPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("searchPictureBox.Image")));
         this.searchPictureBox.Location = new System.Drawing.Point(1, 1);
         this.searchPictureBox.Name = "searchPictureBox";
         this.searchPictureBox.Size = new System.Drawing.Size(36, 91);
         this.searchPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
         this.searchPictureBox.TabIndex = 6;
         this.searchPictureBox.TabStop = false;
         // 
         // clearButton
         // 
         this.clearButton.BackColor = System.Drawing.Color.White;
         this.clearButton.Cursor = System.Windows.Forms.Cursors.Hand;
         this.clearButton.Dock = System.Windows.Forms.DockStyle.Right;
         this.clearButton.Image = ((System.Drawing.Image)(resources.GetObject("clearButton.Image")));
         this.clearButton.Location = new System.Drawing.Point(686, 1);
         this.clearButton.Name = "clearButton";
         this.clearButton.Size = new System.Drawing.Size(32, 91);
         this.clearButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
         this.clearButton.TabIndex = 13;
         this.clearButton.TabStop = false;
         this.clearButton.Visible = false;
         this.clearButton.Click += new System.EventHandler(this.ClearButton_Click);
         // 
         // searchTextChangedTimer
         // 
         this.searchTextChangedTimer.Interval = 300;
         this.searchTextChangedTimer.Tick += new System.EventHandler(this.SearchTextChangedTimer_Tick);
         // 
         // SearchUI
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.searchPanel);
         this.Name = "SearchUI";
         this.Size = new System.Drawing.Size(719, 93);
         this.searchPanel.ResumeLayout(false);
         this.tableLayoutPanel.ResumeLayout(false);
         this.tableLayoutPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.searchPictureBox)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.clearButton)).EndInit();
         this.ResumeLayout(false);
      }

      #endregion

      private CALSANEX.Windows.UI.AdvancedPanel searchPanel;
      private System.Windows.Forms.PictureBox searchPictureBox;
      private System.Windows.Forms.Timer searchTextChangedTimer;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
      private CALSANEX.Windows.UI.AdvancedTextBox searchTextBox;
      private System.Windows.Forms.PictureBox clearButton;
   }
}
