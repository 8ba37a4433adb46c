namespace CALSANEX.Windows.UI
{
    partial class SerializableScheduleUI
    {
        /// <summary>
        ///   Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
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
        ///   Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerializableScheduleUI));
            this.enabledCheckBox = new System.Windows.Forms.CheckBox();
            this.scheduleTypeOnceRadioButton = new System.Windows.Forms.RadioButton();
            this.scheduleTypeMonthlyRadioButton = new System.Windows.Forms.RadioButton();
            this.scheduleTypeWeeklyRadioButton = new System.Windows.Forms.RadioButton();
            this.panelMain = new System.Windows.Forms.Panel();
            this.daysOfWeekGroupBox = new System.Windows.Forms.GroupBox();
            this.daysOfWeekFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.daysGroupBox = new System.Windows.Forms.GroupBox();
            this.daysFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.expiresCheckBox = new System.Windows.Forms.CheckBox();
            this.endTimePicker = new System.Windows.Forms.DateTimePicker();
            this.endDatePicker = new System.Windows.Forms.DateTimePicker();
            this.monthsGroupBox = new System.Windows.Forms.GroupBox();
            this.monthsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.startTimePicker = new System.Windows.Forms.DateTimePicker();
            this.startDateLabel = new System.Windows.Forms.Label();
            this.startDatePicker = new System.Windows.Forms.DateTimePicker();
            this.configurationSectionTitleUI1 = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
            this.panelMain.SuspendLayout();
            this.daysOfWeekGroupBox.SuspendLayout();
            this.daysGroupBox.SuspendLayout();
            this.monthsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // enabledCheckBox
            // 
            this.enabledCheckBox.AutoSize = true;
            this.enabledCheckBox.Checked = true;
            this.enabledCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enabledCheckBox.Location = new System.Drawing.Point(13, 80);
            this.enabledCheckBox.Name = "enabledCheckBox";
            this.enabledCheckBox.Size = new System.Drawing.Size(65, 17);
            this.enabledCheckBox.TabIndex = 3;
            this.enabledCheckBox.Text = "Enabled";
            this.enabledCheckBox.UseVisualStyleBackColor = true;
            this.enabledCheckBox.CheckedChanged += new System.EventHandler(this.EnabledCheckBox_CheckedChanged);
            // 
            // scheduleTypeOnceRadioButton
            // 
            this.scheduleTypeOnceRadioButton.AutoSize = true;
            this.scheduleTypeOnceRadioButton.Checked = true;
            this.scheduleTypeOnceRadioButton.Location = new System.Drawing.Point(67, 49);
            this.scheduleTypeOnceRadioButton.Name = "scheduleTypeOnceRadioButton";
            this.scheduleTypeOnceRadioButton.Size = new System.Drawing.Size(51, 17);
            this.scheduleTypeOnceRadioButton.TabIndex = 0;
            this.scheduleTypeOnceRadioButton.TabStop = true;
            this.scheduleTypeOnceRadioButton.Text = "Once";
            this.scheduleTypeOnceRadioButton.UseVisualStyleBackColor = true;
            this.scheduleTypeOnceRadioButton.CheckedChanged += new System.EventHandler(this.ScheduleType_CheckedChanged);
            // 
            // scheduleTypeMonthlyRadioButton
            // 
            this.scheduleTypeMonthlyRadioButton.AutoSize = true;
            this.scheduleTypeMonthlyRadioButton.Location = new System.Drawing.Point(191, 49);
            this.scheduleTypeMonthlyRadioButton.Name = "scheduleTypeMonthlyRadioButton";
            this.scheduleTypeMonthlyRadioButton.Size = new System.Drawing.Size(62, 17);
            this.scheduleTypeMonthlyRadioButton.TabIndex = 2;
            this.scheduleTypeMonthlyRadioButton.Text = "Monthly";
            this.scheduleTypeMonthlyRadioButton.UseVisualStyleBackColor = true;
            this.scheduleTypeMonthlyRadioButton.CheckedChanged += new System.EventHandler(this.ScheduleType_CheckedChanged);
            // 
            // scheduleTypeWeeklyRadioButton
            // 
            this.scheduleTypeWeeklyRadioButton.AutoSize = true;
            this.scheduleTypeWeeklyRadioButton.Location = new System.Drawing.Point(124, 49);
            this.scheduleTypeWeeklyRadioButton.Name = "scheduleTypeWeeklyRadioButton";
            this.scheduleTypeWeeklyRadioButton.Size = new System.Drawing.Size(61, 17);
            this.scheduleTypeWeeklyRadioButton.TabIndex = 1;
            this.scheduleTypeWeeklyRadioButton.Text = "Weekly";
            this.scheduleTypeWeeklyRadioButton.UseVisualStyleBackColor = true;
            this.scheduleTypeWeeklyRadioButton.CheckedChanged += new System.EventHandler(this.ScheduleType_CheckedChanged);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.daysOfWeekGroupBox);
            this.panelMain.Controls.Add(this.daysGroupBox);
            this.panelMain.Controls.Add(this.expiresCheckBox);
            this.panelMain.Controls.Add(this.endTimePicker);
            this.panelMain.Controls.Add(this.endDatePicker);
            this.panelMain.Controls.Add(this.monthsGroupBox);
            this.panelMain.Controls.Add(this.startTimePicker);
            this.panelMain.Controls.Add(this.startDateLabel);
            this.panelMain.Controls.Add(this.startDatePicker);
            this.panelMain.Location = new System.Drawing.Point(7, 104);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(338, 314);
            this.panelMain.TabIndex = 4;
            // 
            // daysOfWeekGroupBox
            // 
            this.daysOfWeekGroupBox.Controls.Add(this.daysOfWeekFlowLayoutPanel);
            this.daysOfWeekGroupBox.Location = new System.Drawing.Point(6, 67);
            this.daysOfWeekGroupBox.Name = "daysOfWeekGroupBox";
            this.daysOfWeekGroupBox.Size = new System.Drawing.Size(115, 194);
            this.daysOfWeekGroupBox.TabIndex = 5;
            this.daysOfWeekGroupBox.TabStop = false;
            this.daysOfWeekGroupBox.Text = "Days of Week";
            this.daysOfWeekGroupBox.Visible = false;
            // 
            // daysOfWeekFlowLayoutPanel
            // 
            this.daysOfWeekFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.daysOfWeekFlowLayoutPanel.Location = new System.Drawing.Point(17, 28);
            this.daysOfWeekFlowLayoutPanel.Name = "daysOfWeekFlowLayoutPanel";
            this.daysOfWeekFlowLayoutPanel.Size = new System.Drawing.Size(90, 158);
            this.daysOfWeekFlowLayoutPanel.TabIndex = 0;
            // 
            // daysGroupBox
            // 
            this.daysGroupBox.Controls.Add(this.daysFlowLayoutPanel);
            this.daysGroupBox.Location = new System.Drawing.Point(250, 67);
            this.daysGroupBox.Name = "daysGroupBox";
            this.daysGroupBox.Size = new System.Drawing.Size(165, 221);
            this.daysGroupBox.TabIndex = 7;
            this.daysGroupBox.TabStop = false;
            this.daysGroupBox.Text = "Days";
            this.daysGroupBox.Visible = false;
            // 
            // daysFlowLayoutPanel
            // 
            this.daysFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.daysFlowLayoutPanel.Location = new System.Drawing.Point(17, 25);
            this.daysFlowLayoutPanel.Name = "daysFlowLayoutPanel";
            this.daysFlowLayoutPanel.Size = new System.Drawing.Size(150, 192);
            this.daysFlowLayoutPanel.TabIndex = 0;
            // 
            // expiresCheckBox
            // 
            this.expiresCheckBox.AutoSize = true;
            this.expiresCheckBox.Location = new System.Drawing.Point(8, 37);
            this.expiresCheckBox.Name = "expiresCheckBox";
            this.expiresCheckBox.Size = new System.Drawing.Size(60, 17);
            this.expiresCheckBox.TabIndex = 2;
            this.expiresCheckBox.Text = "Expires";
            this.expiresCheckBox.UseVisualStyleBackColor = true;
            this.expiresCheckBox.Visible = false;
            this.expiresCheckBox.CheckedChanged += new System.EventHandler(this.ExpiresCheckBox_CheckedChanged);
            // 
            // endTimePicker
            // 
            this.endTimePicker.CustomFormat = "HH:mm";
            this.endTimePicker.Enabled = false;
            this.endTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endTimePicker.Location = new System.Drawing.Point(210, 35);
            this.endTimePicker.Name = "endTimePicker";
            this.endTimePicker.ShowUpDown = true;
            this.endTimePicker.Size = new System.Drawing.Size(66, 20);
            this.endTimePicker.TabIndex = 4;
            this.endTimePicker.Visible = false;
            this.endTimePicker.ValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // endDatePicker
            // 
            this.endDatePicker.CustomFormat = "dd MMMM yyyy";
            this.endDatePicker.Enabled = false;
            this.endDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endDatePicker.Location = new System.Drawing.Point(69, 35);
            this.endDatePicker.Name = "endDatePicker";
            this.endDatePicker.Size = new System.Drawing.Size(135, 20);
            this.endDatePicker.TabIndex = 3;
            this.endDatePicker.Visible = false;
            this.endDatePicker.ValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // monthsGroupBox
            // 
            this.monthsGroupBox.Controls.Add(this.monthsFlowLayoutPanel);
            this.monthsGroupBox.Location = new System.Drawing.Point(129, 67);
            this.monthsGroupBox.Name = "monthsGroupBox";
            this.monthsGroupBox.Size = new System.Drawing.Size(115, 236);
            this.monthsGroupBox.TabIndex = 6;
            this.monthsGroupBox.TabStop = false;
            this.monthsGroupBox.Text = "Months";
            this.monthsGroupBox.Visible = false;
            // 
            // monthsFlowLayoutPanel
            // 
            this.monthsFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.monthsFlowLayoutPanel.Location = new System.Drawing.Point(17, 24);
            this.monthsFlowLayoutPanel.Name = "monthsFlowLayoutPanel";
            this.monthsFlowLayoutPanel.Size = new System.Drawing.Size(90, 209);
            this.monthsFlowLayoutPanel.TabIndex = 0;
            // 
            // startTimePicker
            // 
            this.startTimePicker.CustomFormat = "HH:mm";
            this.startTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.startTimePicker.Location = new System.Drawing.Point(210, 7);
            this.startTimePicker.Name = "startTimePicker";
            this.startTimePicker.ShowUpDown = true;
            this.startTimePicker.Size = new System.Drawing.Size(66, 20);
            this.startTimePicker.TabIndex = 1;
            this.startTimePicker.ValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // startDateLabel
            // 
            this.startDateLabel.AutoSize = true;
            this.startDateLabel.Location = new System.Drawing.Point(4, 11);
            this.startDateLabel.Name = "startDateLabel";
            this.startDateLabel.Size = new System.Drawing.Size(55, 13);
            this.startDateLabel.TabIndex = 0;
            this.startDateLabel.Text = "Start Date";
            // 
            // startDatePicker
            // 
            this.startDatePicker.CustomFormat = "dd MMMM yyyy";
            this.startDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.startDatePicker.Location = new System.Drawing.Point(69, 7);
            this.startDatePicker.Name = "startDatePicker";
            this.startDatePicker.Size = new System.Drawing.Size(135, 20);
            this.startDatePicker.TabIndex = 0;
            this.startDatePicker.ValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // configurationSectionTitleUI1
            // 
            this.configurationSectionTitleUI1.BackColor = System.Drawing.Color.Transparent;
            this.configurationSectionTitleUI1.Description = "Enter the details for when to run the schedule.";
            this.configurationSectionTitleUI1.Dock = System.Windows.Forms.DockStyle.Top;
            this.configurationSectionTitleUI1.Location = new System.Drawing.Point(0, 0);
            this.configurationSectionTitleUI1.MaximumSize = new System.Drawing.Size(1000, 80);
            this.configurationSectionTitleUI1.MinimumSize = new System.Drawing.Size(0, 80);
            this.configurationSectionTitleUI1.Name = "configurationSectionTitleUI1";
            this.configurationSectionTitleUI1.Size = new System.Drawing.Size(614, 80);
            this.configurationSectionTitleUI1.TabIndex = 57;
            this.configurationSectionTitleUI1.TabStop = false;
            this.configurationSectionTitleUI1.Text = "Schedule Settings";
            this.configurationSectionTitleUI1.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI1.TitleImage")));
            // 
            // SerializableScheduleUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.scheduleTypeWeeklyRadioButton);
            this.Controls.Add(this.scheduleTypeMonthlyRadioButton);
            this.Controls.Add(this.scheduleTypeOnceRadioButton);
            this.Controls.Add(this.enabledCheckBox);
            this.Controls.Add(this.configurationSectionTitleUI1);
            this.Name = "SerializableScheduleUI";
            this.Size = new System.Drawing.Size(614, 657);
            this.Load += new System.EventHandler(this.SerializableScheduleUI_Load);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.daysOfWeekGroupBox.ResumeLayout(false);
            this.daysGroupBox.ResumeLayout(false);
            this.monthsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox enabledCheckBox;
        private System.Windows.Forms.RadioButton scheduleTypeOnceRadioButton;
        private System.Windows.Forms.RadioButton scheduleTypeMonthlyRadioButton;
        private System.Windows.Forms.RadioButton scheduleTypeWeeklyRadioButton;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.DateTimePicker startTimePicker;
        private System.Windows.Forms.Label startDateLabel;
        private System.Windows.Forms.DateTimePicker startDatePicker;
        private System.Windows.Forms.GroupBox monthsGroupBox;
        private System.Windows.Forms.FlowLayoutPanel monthsFlowLayoutPanel;
        private System.Windows.Forms.GroupBox daysGroupBox;
        private System.Windows.Forms.FlowLayoutPanel daysFlowLayoutPanel;
        private System.Windows.Forms.DateTimePicker endTimePicker;
        private System.Windows.Forms.DateTimePicker endDatePicker;
        private System.Windows.Forms.CheckBox expiresCheckBox;
        private System.Windows.Forms.GroupBox daysOfWeekGroupBox;
        private System.Windows.Forms.FlowLayoutPanel daysOfWeekFlowLayoutPanel;
        private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI1;
    }
}
