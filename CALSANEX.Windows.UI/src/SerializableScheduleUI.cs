/*
 * A Windows Forms user control that edits a one-time, weekly or monthly schedule. The constructor
 * fills three flow panels with checkboxes for days of the week, months and days 1 to 31. Setting
 * Schedule stores a clone of the given object and copies its values into the controls while
 * isLoading is set. Reading Schedule rebuilds a new schedule object of the selected type from the
 * current control values, keeping the earlier identifier when it is not empty. Every control
 * change goes through OnSettingsChanged, which raises SettingsChanged; IsValid and ValidateForm
 * apply the same rules, the first returning a bool and the second focusing the failing control and
 * throwing ArgumentException.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALSANEX.Support;

namespace CALSANEX.Windows.UI
{
    /// <summary>
    ///   User control to allow the configuration of a Schedule object.
    /// </summary>
    [ToolboxBitmap(typeof(DateTimePicker))]
    public partial class SerializableScheduleUI : UserControl
    {
        /// <summary>
        ///   The schedule being cofigured.
        /// </summary>
        [NonSerialized]
        private SerializableScheduleBase schedule;
        /// <summary>
        ///   Whether the control is currently loading.
        /// </summary>
        private bool isLoading;
        /// <summary />
        public SerializableScheduleUI()
        {
            // InitializeComponent must run first, because the Add*Controls calls below put
            // checkboxes into the flow panels it creates.
            InitializeComponent();

            // Each checkbox's Tag holds a DayOfWeek, a Month or a boxed int day, and the Load,
            // Commit and Validate methods cast it back to that type.
            AddDayOfWeekControls();
            AddMonthControls();
            AddDayControls();

            // The designer places the boxes at x=6 (days of week), 129 (months) and 250 (days).
            // These two lines move days to 129 and months to 6, so the boxes shown for each type
            // start at the left edge. The order matters: daysGroupBox must copy the months
            // location before monthsGroupBox is moved.
            daysGroupBox.Location = monthsGroupBox.Location;
            monthsGroupBox.Location = daysOfWeekGroupBox.Location;
        }

        private void SerializableScheduleUI_Load(object sender, EventArgs e)
        {
        }

        /// <summary> Adds the Day of Week checkbox controls. </summary>
        private void AddDayOfWeekControls()
        {
            // Enum.GetValues yields the seven DayOfWeek values from Sunday to Saturday, and the
            // labels come from the current UI culture's day names.
            foreach (DayOfWeek dayOfWeek in Enum.GetValues(typeof(DayOfWeek)))
            {
                var control = CreateCheckBoxControl(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.GetDayName(dayOfWeek), dayOfWeek);
                control.Margin = new Padding(0, 0, 0, 5);

                daysOfWeekFlowLayoutPanel.Controls.Add(control);
            }
        }

        /// <summary> Adds the Month checkbox controls. </summary>
        private void AddMonthControls()
        {
            // Month.Unknown gets no checkbox. GetMonthName accepts only 1 to 13, so every other
            // Month value must convert to a number in that range.
            foreach (Month month in Enum.GetValues(typeof(Month)))
            {
                if (month == Month.Unknown) continue;
                var control = CreateCheckBoxControl(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.GetMonthName((int)month), month);
                monthsFlowLayoutPanel.Controls.Add(control);
            }
        }

        /// <summary> Adds the Day checkbox controls. </summary>
        private void AddDayControls()
        {
            // There are always 31 checkboxes, whatever the length of a month. Their Tag is a boxed
            // int, which LoadDays and CommitDays unbox with (int).
            for (int day = 1; day <= 31; day++)
            {
                var control = CreateCheckBoxControl(Convert.ToString(day), day);
                control.Width = 45;
                daysFlowLayoutPanel.Controls.Add(control);
            }
        }

        /// <summary>
        ///   Creates a checkbox control.
        /// </summary>
        /// <param name="text"> The text of the control. </param>
        /// <param name="tag"> The tag value of the checkbox. </param>
        /// <returns> A new checkbox control. </returns>
        private CheckBox CreateCheckBoxControl(string text, object tag)
        {
            var checkBox = new CheckBox();
            // Every generated checkbox routes into OnSettingsChanged, so ticking any of them
            // raises SettingsChanged unless isLoading is set.
            checkBox.CheckedChanged += OnSettingsChanged;
            checkBox.Height = 17;
            checkBox.Margin = new Padding(0, 0, 0, 0);
            checkBox.Text = text;
            checkBox.Tag = tag;

            return checkBox;
        }

        /// <summary>
        /// Determines whether to hide the controls when the schedule is disabled
        /// </summary>
        [Description("Determines whether to hide the controls when the schedule is disabled.")]
        public bool HideWhenScheduleDisabled
        {
            // Setting the value reapplies panel visibility at once through ToggleControls, rather
            // than waiting for the next checkbox change.
            set
            {
                _HideWhenScheduleDisabled = value;
                ToggleControls();
            }
            get { return _HideWhenScheduleDisabled; }
        }

        /// <summary>
        /// With the default of true, unticking Enabled hides panelMain as well as disabling it.
        /// </summary>
        private bool _HideWhenScheduleDisabled = true;

        /// <summary>
        ///   The schedule object being cofigured.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SerializableScheduleBase Schedule
        {
            // Each get calls CommitSettings, which replaces the stored schedule with a newly built
            // object, so two reads return different instances that hold the same values.
            get
            {
                CommitSettings();
                return schedule;
            }
            set
            {
                // The passed object itself is not kept. Its Clone() result is stored, and
                // LoadSettings then copies that into the controls.
                schedule = value.Clone();
                LoadSettings();
            }
        }

        /// <summary>
        /// Takes the year, month and day from startDatePicker and the hour and minute from
        /// startTimePicker, with seconds set to zero. For example, the 5th of a month in the date
        /// picker and 14:37:52 in the time picker give 14:37:00 on the 5th.
        /// </summary>
        private DateTime SelectedStartDate
        {
            get
            {
                return new DateTime(startDatePicker.Value.Year, startDatePicker.Value.Month, startDatePicker.Value.Day, startTimePicker.Value.Hour, startTimePicker.Value.Minute, 0);
            }
        }

        /// <summary>
        /// A one-time schedule ends when it starts. A recurring schedule without Expires ticked
        /// gets DateTime.MaxValue, the value LoadSettings reads back as "never expires".
        /// </summary>
        private DateTime SelectedEndDate
        {
            get
            {
                if (scheduleTypeOnceRadioButton.Checked)
                {
                    return SelectedStartDate;
                }

                if (!expiresCheckBox.Checked)
                {
                    return DateTime.MaxValue;
                }

                return new DateTime(endDatePicker.Value.Year, endDatePicker.Value.Month, endDatePicker.Value.Day, endTimePicker.Value.Hour, endTimePicker.Value.Minute, 0);
            }
        }

        /// <summary>
        ///   Loads the schedule object into the control.
        /// </summary>
        private void LoadSettings()
        {
            // isLoading makes OnSettingsChanged ignore the many ValueChanged and CheckedChanged
            // events that these assignments fire. The finally block clears the flag even when an
            // assignment throws, and the catch rethrows the exception unchanged.
            try
            {
                isLoading = true;

                // If the schedule is none of the three types, all three buttons end up unchecked.
                // The radio CheckedChanged handlers still run ToggleControls during loading,
                // because only OnSettingsChanged checks isLoading.
                scheduleTypeOnceRadioButton.Checked = (schedule is SerializableOneTimeSchedule);
                scheduleTypeWeeklyRadioButton.Checked = (schedule is SerializableWeeklySchedule);
                scheduleTypeMonthlyRadioButton.Checked = (schedule is SerializableMonthlySchedule);

                enabledCheckBox.Checked = schedule.Enabled;

                startDatePicker.Value = schedule.StartDate;
                startTimePicker.Value = schedule.StartDate;

                // When EndDate is MaxValue the end pickers get placeholder values, a year from now
                // and the current time, so ticking Expires later shows a usable date.
                expiresCheckBox.Checked = (schedule.EndDate != DateTime.MaxValue);
                endDatePicker.Value = (schedule.EndDate == DateTime.MaxValue) ? DateTime.Now.AddYears(1) : schedule.EndDate;
                endTimePicker.Value = (schedule.EndDate == DateTime.MaxValue) ? DateTime.Now : schedule.EndDate;

                // Each helper falls back to a default-constructed schedule when the type does not
                // match, so panels for other types show that default's selections.
                LoadDaysOfWeek();
                LoadMonths();
                LoadDays();

                OnSettingsChanged(this, null);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                isLoading = false;
            }
        }

        private void LoadDaysOfWeek()
        {
            // For a non-weekly schedule, a default-constructed SerializableWeeklySchedule supplies
            // the DaysOfWeek that the boxes are matched against.
            var weeklySchedule = schedule as SerializableWeeklySchedule;
            if (weeklySchedule == null)
            {
                weeklySchedule = new SerializableWeeklySchedule();
            }

            foreach (Control control in daysOfWeekFlowLayoutPanel.Controls)
            {
                if (control is CheckBox)
                {
                    var checkBox = control as CheckBox;
                    // Each box is ticked exactly when the schedule's DaysOfWeek contains the
                    // DayOfWeek in its Tag.
                    checkBox.Checked = weeklySchedule.DaysOfWeek.Contains((DayOfWeek)checkBox.Tag);
                }
            }
        }

        private void LoadMonths()
        {
            var monthlySchedule = schedule as SerializableMonthlySchedule;
            if (monthlySchedule == null)
            {
                monthlySchedule = new SerializableMonthlySchedule();
            }

            foreach (Control control in monthsFlowLayoutPanel.Controls)
            {
                if (control is CheckBox)
                {
                    var checkBox = control as CheckBox;
                    // The Tag must be unboxed as Month, the type AddMonthControls stored in it.
                    checkBox.Checked = monthlySchedule.Months.Contains((Month)checkBox.Tag);
                }
            }
        }

        private void LoadDays()
        {
            var monthlySchedule = schedule as SerializableMonthlySchedule;
            if (monthlySchedule == null)
            {
                monthlySchedule = new SerializableMonthlySchedule();
            }

            foreach (Control control in daysFlowLayoutPanel.Controls)
            {
                if (control is CheckBox)
                {
                    var checkBox = control as CheckBox;
                    // The Tag must be unboxed as int, the type AddDayControls stored in it.
                    checkBox.Checked = monthlySchedule.Days.Contains((int)checkBox.Tag);
                }
            }
        }

        /// <summary>
        ///   Sets the schedule object based on the control values.
        /// </summary>
        private void CommitSettings()
        {
            // The identifier is read before schedule is replaced below. Guid.Empty marks the case
            // of no previous schedule.
            var scheduleId = (schedule == null) ? Guid.Empty : schedule.Identifier;

            // These are three separate ifs. If no button is checked, schedule keeps its previous
            // object and is updated in place.
            if (scheduleTypeOnceRadioButton.Checked)
            {
                schedule = new SerializableOneTimeSchedule();
            }
            if (scheduleTypeWeeklyRadioButton.Checked)
            {
                schedule = new SerializableWeeklySchedule();
            }
            if (scheduleTypeMonthlyRadioButton.Checked)
            {
                schedule = new SerializableMonthlySchedule();
            }

            // An empty identifier is not copied, so the new object keeps whatever identifier its
            // constructor gave it.
            if (scheduleId != Guid.Empty)
            {
                schedule.Identifier = scheduleId;
            }

            schedule.Enabled = enabledCheckBox.Checked;
            schedule.StartDate = SelectedStartDate;
            schedule.EndDate = SelectedEndDate;

            // Each helper returns early unless schedule is its type. So only the panels for the
            // selected type are written, and ticks in hidden panels are dropped.
            CommitDaysOfWeek();
            CommitMonths();
            CommitDays();
        }

        private void CommitDaysOfWeek()
        {
            var weeklySchedule = schedule as SerializableWeeklySchedule;
            if (weeklySchedule == null)
            {
                return;
            }

            foreach (Control control in daysOfWeekFlowLayoutPanel.Controls)
            {
                if (control is CheckBox)
                {
                    var checkBox = control as CheckBox;
                    if (checkBox.Checked)
                    {
                        // Ticked days are added to the DaysOfWeek collection of the schedule just
                        // created in CommitSettings.
                        weeklySchedule.DaysOfWeek.Add((DayOfWeek)checkBox.Tag);
                    }
                }
            }
        }

        private void CommitMonths()
        {
            var monthlySchedule = schedule as SerializableMonthlySchedule;
            if (monthlySchedule == null)
            {
                return;
            }

            foreach (Control control in monthsFlowLayoutPanel.Controls)
            {
                if (control is CheckBox)
                {
                    var checkBox = control as CheckBox;
                    if (checkBox.Checked)
                    {
                        monthlySchedule.Months.Add((Month)checkBox.Tag);
                    }
                }
            }
        }

        private void CommitDays()
        {
            var monthlySchedule = schedule as SerializableMonthlySchedule;
            if (monthlySchedule == null)
            {
                return;
            }

            foreach (Control control in daysFlowLayoutPanel.Controls)
            {
                if (control is CheckBox)
                {
                    var checkBox = control as CheckBox;
                    if (checkBox.Checked)
                    {
                        monthlySchedule.Days.Add((int)checkBox.Tag);
                    }
                }
            }
        }

        /// <summary>
        ///   Gets whether the control is valid.
        /// </summary>
        public bool IsValid
        {
            // A disabled schedule is always valid, whatever else is set. Otherwise the checks run
            // in the same order as ValidateForm, and the first one that fails decides the result.
            get
            {
                if (!enabledCheckBox.Checked)
                {
                    return true;
                }

                if (!IsDaysOfWeekValid)
                {
                    return false;
                }

                if (!IsEndDateValid)
                {
                    return false;
                }

                if (!IsMonthsValid)
                {
                    return false;
                }

                if (!IsDaysOfMonthValid)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Only a weekly schedule is checked. It needs at least one ticked day of the week.
        /// </summary>
        private bool IsDaysOfWeekValid
        {
            get
            {
                if (!scheduleTypeWeeklyRadioButton.Checked)
                {
                    return true;
                }

                foreach (Control control in daysOfWeekFlowLayoutPanel.Controls)
                {
                    if (control is CheckBox)
                        if ((control as CheckBox).Checked)
                        {
                            return true;
                        }
                }

                return false;
            }
        }

        private bool IsEndDateValid
        {
            get
            {
                if (scheduleTypeOnceRadioButton.Checked)
                {
                    return true;
                }

                if (!expiresCheckBox.Checked)
                {
                    return true;
                }

                // An end equal to the start counts as valid, so start and end at the same minute
                // pass.
                if (SelectedEndDate >= SelectedStartDate)
                {
                    return true;
                }

                return false;
            }
        }

        private bool IsMonthsValid
        {
            get
            {
                // Only a monthly schedule is checked. It needs at least one ticked month, and
                // IsDaysOfMonthValid separately requires at least one ticked day.
                if (!scheduleTypeMonthlyRadioButton.Checked)
                {
                    return true;
                }

                foreach (Control control in monthsFlowLayoutPanel.Controls)
                {
                    if (control is CheckBox)
                        if ((control as CheckBox).Checked)
                        {
                            return true;
                        }
                }

                return false;
            }
        }

        private bool IsDaysOfMonthValid
        {
            get
            {
                if (!scheduleTypeMonthlyRadioButton.Checked)
                {
                    return true;
                }

                foreach (Control control in daysFlowLayoutPanel.Controls)
                {
                    if (control is CheckBox)
                        if ((control as CheckBox).Checked)
                        {
                            return true;
                        }
                }

                return false;
            }
        }

        /// <summary>
        ///   Validates the control. Raises an Exception with an error message if an error.
        /// </summary>
        public void ValidateForm()
        {
            // Validation stops at the first failing check, because each Validate method throws
            // instead of returning a result.
            if (!enabledCheckBox.Checked)
            {
                return;
            }

            ValidateDaysOfWeek();
            ValidateEndDate();
            ValidateMonths();
            ValidateDaysOfMonth();
        }

        private void ValidateDaysOfWeek()
        {
            if (!scheduleTypeWeeklyRadioButton.Checked)
            {
                return;
            }

            foreach (Control control in daysOfWeekFlowLayoutPanel.Controls)
            {
                if (control is CheckBox)
                    if ((control as CheckBox).Checked)
                    {
                        return;
                    }
            }

            // Controls[0] is the first checkbox added, for Sunday. Focus moves there before the
            // throw so the user is taken to the group that needs a selection.
            daysOfWeekFlowLayoutPanel.Controls[0].Focus();
            throw new ArgumentException(Resources.SerializableScheduleUI.DaysOfWeekNotSelectedException);
        }

        private void ValidateEndDate()
        {
            if (scheduleTypeOnceRadioButton.Checked)
            {
                return;
            }

            if (!expiresCheckBox.Checked)
            {
                return;
            }

            if (SelectedEndDate >= SelectedStartDate)
            {
                return;
            }

            // The end date picker gets focus, since the end precedes the start as built by
            // SelectedEndDate and SelectedStartDate.
            endDatePicker.Focus();
            throw new ArgumentException(Resources.SerializableScheduleUI.EndDayPrecedesStartDateException);
        }

        private void ValidateMonths()
        {
            if (!scheduleTypeMonthlyRadioButton.Checked)
            {
                return;
            }

            foreach (Control control in monthsFlowLayoutPanel.Controls)
            {
                if (control is CheckBox)
                    if ((control as CheckBox).Checked)
                    {
                        return;
                    }
            }

            // Controls[0] is the box for the first Month value after Unknown.
            monthsFlowLayoutPanel.Controls[0].Focus();
            throw new ArgumentException(Resources.SerializableScheduleUI.MonthsNotSelectedException);
        }

        private void ValidateDaysOfMonth()
        {
            if (!scheduleTypeMonthlyRadioButton.Checked)
            {
                return;
            }

            foreach (Control control in daysFlowLayoutPanel.Controls)
            {
                if (control is CheckBox)
                    if ((control as CheckBox).Checked)
                    {
                        return;
                    }
            }

            // Controls[0] is the box for day 1.
            daysFlowLayoutPanel.Controls[0].Focus();
            throw new ArgumentException(Resources.SerializableScheduleUI.DaysOfMonthNotSelectedException);
        }

        /// <summary>
        ///   Toggles controls when the value changes.
        /// </summary>
        private void EnabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Panel visibility is updated before SettingsChanged is raised, so handlers see the
            // new layout.
            ToggleControls();
            OnSettingsChanged(this, e);
        }

        /// <summary>
        ///   Toggles controls based on the values of other controls
        /// </summary>
        private void ToggleControls()
        {
            // Enabled follows the checkbox. Visible is false only when the checkbox is clear and
            // HideWhenScheduleDisabled is true, so with the property false a disabled schedule
            // shows a greyed-out panel.
            panelMain.Enabled = enabledCheckBox.Checked;
            panelMain.Visible = enabledCheckBox.Checked || !HideWhenScheduleDisabled;

            expiresCheckBox.Visible = !scheduleTypeOnceRadioButton.Checked;
            endDatePicker.Visible = !scheduleTypeOnceRadioButton.Checked;
            endTimePicker.Visible = !scheduleTypeOnceRadioButton.Checked;

            // The end pickers can be edited only for a recurring schedule with Expires ticked.
            endDatePicker.Enabled = !scheduleTypeOnceRadioButton.Checked && expiresCheckBox.Checked;
            endTimePicker.Enabled = !scheduleTypeOnceRadioButton.Checked && expiresCheckBox.Checked;

            // Weekly shows the days-of-week box, monthly shows both the months and days boxes, and
            // once shows none of them.
            daysOfWeekGroupBox.Visible = scheduleTypeWeeklyRadioButton.Checked;
            monthsGroupBox.Visible = scheduleTypeMonthlyRadioButton.Checked;
            daysGroupBox.Visible = scheduleTypeMonthlyRadioButton.Checked;
        }

        /// <summary>
        ///   Occurs when any value on the form is changed.
        /// </summary>
        [Description("Occurs when any value on the form is changed.")]
        public event EventHandler SettingsChanged;
        /// <summary>
        ///   Raises the <see cref="SettingsChanged" /> event.
        /// </summary>
        /// <param name="sender"> The event source. </param>
        /// <param name="e"> The <see cref="EventArgs" /> instance containing the event data. </param>
        protected virtual void OnSettingsChanged(object sender, EventArgs e)
        {
            // The sender and e arguments are ignored. The event is always raised with this control
            // as sender and null event data.
            if (isLoading)
            {
                return;
            }

            if (SettingsChanged == null)
            {
                return;
            }

            SettingsChanged(this, null);
        }

        /// <summary>
        /// Shared by all three radio buttons. Switching the type fires CheckedChanged on both the
        /// button being cleared and the one being checked, so SettingsChanged can be raised twice
        /// for one click.
        /// </summary>
        private void ScheduleType_CheckedChanged(object sender, EventArgs e)
        {
            ToggleControls();
            OnSettingsChanged(this, e);
        }

        private void ExpiresCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking Expires enables the end pickers through ToggleControls, and unticking it
            // makes SelectedEndDate return DateTime.MaxValue.
            ToggleControls();
            OnSettingsChanged(this, e);
        }
    }
}
