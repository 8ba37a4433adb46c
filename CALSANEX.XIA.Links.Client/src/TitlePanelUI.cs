using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model;


namespace CALSANEX.XIA.Links.Client
  {
  /// <summary>
  /// Title above the shortcut list and on the home page: an optional image on the left, the title
  /// and its description beside it. Built after HeaderPanelUI.
  /// </summary>
  public class TitlePanelUI : UserControl
    {
    #region Constructors...
    public TitlePanelUI()
      {
      InitializeComponent();
      }
    #endregion

    #region Instance Fields...
    [NonSerialized]
    private Byte[] _TitleImageData;

    private IContainer components;
    private Label titleLabel;
    private Label descriptionLabel;
    private PictureBox pictureBox;
    #endregion

    #region Properties...
    public String FontName
      {
      get { return this.titleLabel.Font.Name; }
      set
        {
        this.titleLabel.Font = new Font(value, 20F);
        this.descriptionLabel.Font = new Font(value, 10F);
        }
      }

    public String Title
      {
      get { return this.titleLabel.Text; }
      set { this.titleLabel.Text = value; }
      }

    public String Description
      {
      get { return this.descriptionLabel.Text; }
      set { this.descriptionLabel.Text = value; }
      }

    /// <summary>
    /// Shows the image at once; no data, or data that is not an image, hides it.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Byte[] TitleImageData
      {
      get { return _TitleImageData; }
      set
        {
        _TitleImageData = value;
        this.pictureBox.Image = null;
        this.pictureBox.Visible = false;

        if (value == null || value.Length == 0) return;

        try
          {
          this.pictureBox.Image = ImageSupport.ConvertToBitmap(value);
          this.pictureBox.Visible = true;
          }
        catch (Exception exception)
          {
          DiagnosticsSupport.Log(exception);
          }
        }
      }
    #endregion

    #region Methods...
    /// <summary>
    /// Whether the panel shows in sections is decided by the main window; the colour is the
    /// panel's own.
    /// </summary>
    public void ApplyClientTitlePanelSettings(ClientTitlePanelSettings settings)
      {
      this.titleLabel.ForeColor = settings.TitleTextColor.Color;
      }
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

    private void InitializeComponent()
      {
      this.titleLabel = new System.Windows.Forms.Label();
      this.descriptionLabel = new System.Windows.Forms.Label();
      this.pictureBox = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize) (this.pictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // titleLabel
      // 
      this.titleLabel.AutoEllipsis = true;
      this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this.titleLabel.Font = new System.Drawing.Font("Segoe UI", 20F);
      this.titleLabel.Name = "titleLabel";
      this.titleLabel.Padding = new System.Windows.Forms.Padding(10, 15, 10, 0);
      this.titleLabel.Size = new System.Drawing.Size(600, 60);
      this.titleLabel.TabIndex = 0;
      // 
      // descriptionLabel
      // 
      this.descriptionLabel.AutoEllipsis = true;
      this.descriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.descriptionLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.descriptionLabel.ForeColor = System.Drawing.Color.DimGray;
      this.descriptionLabel.Name = "descriptionLabel";
      this.descriptionLabel.Padding = new System.Windows.Forms.Padding(12, 5, 10, 10);
      this.descriptionLabel.TabIndex = 1;
      // 
      // pictureBox
      // 
      this.pictureBox.Dock = System.Windows.Forms.DockStyle.Left;
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.Size = new System.Drawing.Size(150, 150);
      this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pictureBox.TabIndex = 2;
      this.pictureBox.TabStop = false;
      this.pictureBox.Visible = false;
      // 
      // TitlePanelUI
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.descriptionLabel);
      this.Controls.Add(this.titleLabel);
      this.Controls.Add(this.pictureBox);
      this.Name = "TitlePanelUI";
      this.Size = new System.Drawing.Size(765, 150);
      ((System.ComponentModel.ISupportInitialize) (this.pictureBox)).EndInit();
      this.ResumeLayout(false);
      }
    #endregion
    }
  }
