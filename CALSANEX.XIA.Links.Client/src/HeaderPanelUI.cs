/*
 * Draws a coloured banner with bold text on the left, text on the right and an optional image
 * docked at the right edge. Most properties forward straight to the two labels. The image bytes
 * are only stored when assigned. UpdateUI then converts them to a picture and resizes and
 * repositions both labels around it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALSANEX.Support;


namespace CALSANEX.XIA.Links.Client
  {
  public class HeaderPanelUI : UserControl
    {
    #region UI...

    #region Constructors...
    public HeaderPanelUI()
      {
      InitializeComponent();
      }
    #endregion

    #region Instance Fields...

    /// <summary>
    /// Raw image bytes; assigning them changes nothing on screen until UpdateUI runs.
    /// </summary>
    [NonSerialized]
    private Byte[] _HeaderPanelImageData;

    private IContainer components;
    private Label leftLabel;
    private Label rightLabel;
    private PictureBox pictureBox;
    #endregion

    #region Properties...

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public String FontName
      {
      get { return this.leftLabel.Font.Name; }
      set
        {
        // Left text becomes bold and right text regular, both at 10 points, while the getter
        // reports only the left label's font.
        this.leftLabel.Font = new Font(value, 10F, FontStyle.Bold);
        this.rightLabel.Font = new Font(value, 10F);
        }
      }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Byte[] HeaderPanelImageData
      {
      get { return _HeaderPanelImageData; }
      set { _HeaderPanelImageData = value; }
      }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public String LeftLabelText
      {
      get { return this.leftLabel.Text; }
      set { this.leftLabel.Text = value; }
      }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public String RightLabelText
      {
      get { return this.rightLabel.Text; }
      set { this.rightLabel.Text = value; }
      }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Color TextColor
      {
      get { return this.leftLabel.ForeColor; }
      set
        {
        this.leftLabel.ForeColor = value;
        this.rightLabel.ForeColor = value;
        }
      }
    #endregion

    #region Methods...
    private void SetHeaderPanelImage()
      {
      try
        {
        // The old image is cleared first, so null or unreadable data leaves no stale picture
        // behind.
        this.pictureBox.Image = null;
        this.pictureBox.Visible = (HeaderPanelImageData != null);

        if (HeaderPanelImageData == null) return;

        // Any image is scaled to 32 by 32 with a transparent fill.
        this.pictureBox.Image = ImageSupport.ResizeImage(ImageSupport.ConvertToBitmap(HeaderPanelImageData), 32, 32, Color.Transparent);
        }
      catch (Exception exception)
        {
        // Any conversion failure is logged and the picture hidden instead of letting the exception
        // escape UpdateUI.
        DiagnosticsSupport.Log(String.Format(Resources.HeaderPanelUI.SetHeaderPanelImageException, exception.Message));
        this.pictureBox.Visible = false;
        }
      }

    public void UpdateUI()
      {
      // The image must be set before the right label is sized, because that step reads the
      // picture's width to place the label.
      this.SetHeaderPanelImage();
      this.SetLeftLabelSize();
      this.SetRightLabelSize();
      this.Update();
      }

    private void SetLeftLabelSize()
      {
      var labelSize = (SizeF) TextRenderer.MeasureText(this.leftLabel.Text, this.leftLabel.Font);
      // Example: text measuring 150 pixels with left padding 10 gives a width of 150 + 10 + 10 =
      // 170.
      this.leftLabel.Width = (int) Math.Ceiling(labelSize.Width) + this.leftLabel.Padding.Left + 10;
      }

    private void SetRightLabelSize()
      {
      var labelSize = (SizeF) TextRenderer.MeasureText(this.rightLabel.Text, this.rightLabel.Font);
      var imageWidth = this.pictureBox.Image != null ? this.pictureBox.Image.Width + 15 : 0; // this+15 is kind of a fudge

      this.rightLabel.Width = (int) Math.Ceiling(labelSize.Width) + this.rightLabel.Padding.Left + this.rightLabel.Padding.Right + 10;
      // Right-aligns the label beside the picture: with parent width 944, no padding, text 100 and
      // a 32-pixel image, the width is 110, imageWidth is 47 and Left = 944 - 110 - 47 - 5 = 782.
      this.rightLabel.Left = (this.rightLabel.Parent.Width - this.rightLabel.Padding.Right) - this.rightLabel.Width - imageWidth - 5;
      }
    #endregion

    #endregion

    #region Component Designer generated code
    protected override void Dispose(bool disposing)
      {
      if (disposing && (components != null))
        {
        components.Dispose();
        }
      base.Dispose(disposing);
      }

    /// <summary>
    ///   Required method for Designer support - do not modify
    ///   the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
      {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeaderPanelUI));
      this.leftLabel = new System.Windows.Forms.Label();
      this.rightLabel = new System.Windows.Forms.Label();
      this.pictureBox = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize) (this.pictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // leftLabel
      // 
      this.leftLabel.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
      this.leftLabel.BackColor = System.Drawing.Color.Transparent;
      this.leftLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      this.leftLabel.ForeColor = System.Drawing.Color.White;
      this.leftLabel.Location = new System.Drawing.Point(0, 0);
      this.leftLabel.Name = "leftLabel";
      this.leftLabel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
      this.leftLabel.Size = new System.Drawing.Size(184, 62);
      this.leftLabel.TabIndex = 0;
      this.leftLabel.Text = "CALSANEX Solutions";
      this.leftLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // rightLabel
      // 
      this.rightLabel.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
      this.rightLabel.BackColor = System.Drawing.Color.Transparent;
      this.rightLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      this.rightLabel.ForeColor = System.Drawing.Color.White;
      this.rightLabel.Location = new System.Drawing.Point(767, 0);
      this.rightLabel.Name = "rightLabel";
      this.rightLabel.Size = new System.Drawing.Size(123, 62);
      this.rightLabel.TabIndex = 1;
      this.rightLabel.Text = "XIA Links Client";
      this.rightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // pictureBox
      // 
      this.pictureBox.Dock = System.Windows.Forms.DockStyle.Right;
      this.pictureBox.Image = ((System.Drawing.Image) (resources.GetObject("pictureBox.Image")));
      this.pictureBox.Location = new System.Drawing.Point(893, 0);
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.Size = new System.Drawing.Size(51, 62);
      this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.pictureBox.TabIndex = 2;
      this.pictureBox.TabStop = false;
      // 
      // HeaderPanelUI
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(0, 89, 158);
      this.Controls.Add(this.leftLabel);
      this.Controls.Add(this.rightLabel);
      this.Controls.Add(this.pictureBox);
      this.Name = "HeaderPanelUI";
      this.Size = new System.Drawing.Size(944, 62);
      ((System.ComponentModel.ISupportInitialize) (this.pictureBox)).EndInit();
      this.ResumeLayout(false);
      }
    #endregion
    }
  }
