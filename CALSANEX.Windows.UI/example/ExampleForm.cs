using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using CALSANEX.Support;

namespace CALSANEX.Windows.UI.Example
{
    /// <summary>
    /// The nav bar picks which settings the property grid shows; every settings control opens its
    /// own dialogs through its buttons.
    /// </summary>
    internal class ExampleForm : Form
    {
        private readonly AdvancedNavBar navBar = new AdvancedNavBar();
        private readonly SmtpSettingsUI smtpSettingsUI = new SmtpSettingsUI();
        private readonly SerializableScheduleUI scheduleUI = new SerializableScheduleUI();
        private readonly SerializableSqlConnectionSettingsUI sqlSettingsUI = new SerializableSqlConnectionSettingsUI();
        private readonly SerializablePowerShellConnectionSettingsUI powerShellSettingsUI = new SerializablePowerShellConnectionSettingsUI();
        private readonly AdvancedPropertyGrid propertyGrid = new AdvancedPropertyGrid();
        private readonly IPv4AddressTextBox addressTextBox = new IPv4AddressTextBox();
        private readonly IPv4AddressRange addressRange = new IPv4AddressRange();
        private readonly AdvancedToggleSwitch toggleSwitch = new AdvancedToggleSwitch();
        private readonly AdvancedColorTextBox colorTextBox = new AdvancedColorTextBox();
        private readonly TimeWindowSelectorDialog timeWindowDialog = new TimeWindowSelectorDialog();
        private readonly Button timeWindowButton = new AdvancedButton { Text = "Time Window...", Size = new Size(140, 26) };
        private readonly Label statusLabel = new Label { AutoSize = true };

        /// <summary>
        /// The columns of controls, each stacked from the top once the controls have their scaled sizes.
        /// </summary>
        private Control[][] columns;

        public ExampleForm()
        {
            Text = "CALSANEX.Windows.UI example";
            ClientSize = new Size(1560, 960);
            BackColor = Color.White;

            navBar.Dock = DockStyle.Left;
            navBar.Width = 200;
            foreach (string text in new[] { "SMTP", "Schedule", "SQL Server", "PowerShell" })
            {
                navBar.Items.Add(new AdvancedNavBarItem { Text = text });
            }
            navBar.Refresh();
            navBar.ItemSelected += NavBar_ItemSelected;

            smtpSettingsUI.Settings = new SerializableSmtpSettings { Enabled = true, Host = "localhost", Port = 25, Timeout = 100000, FromAddress = "links@example.com" };
            SerializableWeeklySchedule schedule = new SerializableWeeklySchedule { Enabled = true };
            schedule.DaysOfWeek.Add(DayOfWeek.Monday);
            scheduleUI.Schedule = schedule;
            scheduleUI.Size = new Size(430, 440);
            sqlSettingsUI.Size = new Size(391, 390);
            powerShellSettingsUI.UseCustomSettings = true;
            powerShellSettingsUI.Size = new Size(391, 125);
            propertyGrid.HelpVisible = true;

            addressTextBox.Value = IPAddress.Parse("192.168.0.1");
            addressRange.StartAddress = IPAddress.Parse("10.0.0.1");
            addressRange.EndAddress = IPAddress.Parse("10.0.0.254");
            toggleSwitch.Size = new Size(45, 22);
            toggleSwitch.Checked = true;
            colorTextBox.Color = Color.FromArgb(43, 87, 154);
            timeWindowButton.Click += TimeWindowButton_Click;

            columns = new[]
            {
                new Control[] { smtpSettingsUI, scheduleUI },
                new Control[] { sqlSettingsUI, powerShellSettingsUI, propertyGrid },
                new Control[]
                {
                    Caption("IPv4 address"), addressTextBox, Caption("IPv4 address range"), addressRange,
                    Caption("Toggle switch"), toggleSwitch, Caption("Color"), colorTextBox,
                    Caption("Time window dialog"), timeWindowButton, statusLabel
                }
            };
            foreach (Control[] column in columns) Controls.AddRange(column);
            Controls.Add(navBar);
        }

        private static Label Caption(string text)
        {
            return new Label { Text = text, AutoSize = true };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            int left = navBar.Right + 10;
            foreach (Control[] column in columns)
            {
                int top = 5, width = 0;
                foreach (Control control in column)
                {
                    control.Location = new Point(left, top);
                    top = control.Bottom + (control is Label ? 2 : 12);
                    width = Math.Max(width, control.Width);
                }
                left += width + 15;
            }

            propertyGrid.Size = new Size(sqlSettingsUI.Width, ClientSize.Height - propertyGrid.Top - 5);
        }

        /// <summary>
        /// The nav bar rebuilds its items when it loads, so the first item is selected once the window shows.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            navBar.SelectFirstItem();
            NavBar_ItemSelected(navBar.SelectedItem);
        }

        /// <summary>
        /// Shows the settings of the chosen control in the property grid.
        /// </summary>
        private void NavBar_ItemSelected(AdvancedNavBarItem item)
        {
            switch (item.Text)
            {
                case "SMTP": propertyGrid.SelectedObject = smtpSettingsUI.Settings; break;
                case "Schedule": propertyGrid.SelectedObject = scheduleUI.Schedule; break;
                case "SQL Server": propertyGrid.SelectedObject = sqlSettingsUI.Settings; break;
                default: propertyGrid.SelectedObject = powerShellSettingsUI.Settings; break;
            }
        }

        private void TimeWindowButton_Click(object sender, EventArgs e)
        {
            if (timeWindowDialog.ShowDialog() != DialogResult.OK) return;

            int hours = 0;
            foreach (bool value in timeWindowDialog.Values)
            {
                if (value) hours++;
            }
            statusLabel.Text = string.Format("{0} of 168 hours in the time window", hours);
        }
    }
}
