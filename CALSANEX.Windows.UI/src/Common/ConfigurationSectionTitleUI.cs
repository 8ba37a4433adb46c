/*
 * A section header with a title, a one-pixel line, a 48 by 48 picture and a description below
 * them. Text, Description and TitleImage each forward to a child control. The default picture is
 * read from this type's resources, and equal min and max heights hold the control at 80 pixels.
 */
using System.Windows.Forms;

namespace CALSANEX.Windows.UI.Common
{
    [System.Drawing.ToolboxBitmap(typeof(Label))]
    public class ConfigurationSectionTitleUI : UserControl
    {
        private System.ComponentModel.IContainer components;
        private PictureBox titleImagePictureBox;
        private Panel descriptionPanel;
        private Label descriptionLabel;
        private Panel linePanel;
        private Label titleLabel;

        public ConfigurationSectionTitleUI()
        {
            this.TabStop = false;
            // Docked to the top by default, so its container decides its position and width.
            this.Dock = DockStyle.Top;
            this.InitializeComponent();
        }
        #region Properties
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("The title to display on this control.")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return this.titleLabel.Text;
            }
            set
            {
                this.titleLabel.Text = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("The description of the section.")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),
            typeof(System.Drawing.Design.UITypeEditor))]
        public string Description
        {
            get
            {
                return this.descriptionLabel.Text;
            }
            set
            {
                this.descriptionLabel.Text = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("The title image to display for the section.")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public System.Drawing.Image TitleImage
        {
            get
            {
                return this.titleImagePictureBox.Image;
            }

            set
            {
                this.titleImagePictureBox.Image = value;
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

        /// <summary>
        /// Initialization and layout are suspended until every child property is set, then resumed
        /// so that layout runs once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationSectionTitleUI));
            this.titleImagePictureBox = new PictureBox();
            this.descriptionPanel = new Panel();
            this.descriptionLabel = new Label();
            this.linePanel = new Panel();
            this.titleLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.titleImagePictureBox)).BeginInit();
            this.descriptionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleImagePictureBox
            // 
            this.titleImagePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("titleImagePictureBox.Image")));
            this.titleImagePictureBox.Location = new System.Drawing.Point(8, 26);
            this.titleImagePictureBox.Name = "titleImagePictureBox";
            this.titleImagePictureBox.Size = new System.Drawing.Size(48, 48);
            this.titleImagePictureBox.TabIndex = 51;
            this.titleImagePictureBox.TabStop = false;
            // 
            // descriptionPanel
            // 
            this.descriptionPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.descriptionPanel.Controls.Add(this.descriptionLabel);
            this.descriptionPanel.Location = new System.Drawing.Point(63, 29);
            this.descriptionPanel.Name = "descriptionPanel";
            this.descriptionPanel.Size = new System.Drawing.Size(567, 48);
            this.descriptionPanel.TabIndex = 52;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Dock = DockStyle.Fill;
            this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(567, 48);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "This is the description of the section.";
            // 
            // linePanel
            // 
            this.linePanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.linePanel.BackColor = System.Drawing.Color.LightGray;
            this.linePanel.Location = new System.Drawing.Point(39, 11);
            this.linePanel.Name = "linePanel";
            this.linePanel.Size = new System.Drawing.Size(593, 1);
            this.linePanel.TabIndex = 1;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(0, 4);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Padding = new Padding(0, 0, 1, 0);
            this.titleLabel.Size = new System.Drawing.Size(132, 13);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "Configuration Section Title";
            // 
            // ConfigurationSectionTitleUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.descriptionPanel);
            this.Controls.Add(this.titleImagePictureBox);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.linePanel);
            this.MaximumSize = new System.Drawing.Size(1000, 80);
            this.MinimumSize = new System.Drawing.Size(0, 80);
            this.Name = "ConfigurationSectionTitleUI";
            this.Size = new System.Drawing.Size(630, 80);
            ((System.ComponentModel.ISupportInitialize)(this.titleImagePictureBox)).EndInit();
            this.descriptionPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
