/*
 * A section-header control made of a title label and a one-pixel light gray line anchored left and
 * right, so the line stretches as the control widens. Equal min and max heights pin it at 23
 * pixels, and its width may range from 250 to 10000.
 */
using System.Windows.Forms;

using CALSANEX.Windows.UI.Common;

namespace CALSANEX.Windows.UI.Common
{
    [System.Drawing.ToolboxBitmap(typeof(Label))]
    public class ConfigurationSection : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Label lblTitle;
        private Panel PanelLine;

        public ConfigurationSection()
        {
            this.TabStop = false;
            this.InitializeComponent();
        }


        #region Properties
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return this.lblTitle.Text;
            }

            set
            {
                this.lblTitle.Text = value;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.PanelLine = new Panel();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(-3, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new Padding(0, 0, 1, 0);
            this.lblTitle.Size = new System.Drawing.Size(109, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Configuration Section";
            // 
            // PanelLine
            // 
            this.PanelLine.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.PanelLine.BackColor = System.Drawing.Color.LightGray;
            this.PanelLine.Location = new System.Drawing.Point(39, 11);
            this.PanelLine.Name = "PanelLine";
            this.PanelLine.Size = new System.Drawing.Size(211, 1);
            this.PanelLine.TabIndex = 1;
            // 
            // ConfigurationSection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.PanelLine);
            this.MaximumSize = new System.Drawing.Size(10000, 23);
            this.MinimumSize = new System.Drawing.Size(250, 23);
            this.Name = "ConfigurationSection";
            this.Size = new System.Drawing.Size(250, 23);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
