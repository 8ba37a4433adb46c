using System;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using CALSANEX.Support;
using Xunit;

namespace CALSANEX.Windows.UI.Tests
{
    /// <summary>
    /// The rules the controls hold. The controls need a display: run under xvfb-run.
    /// </summary>
    public class ControlRuleTests
    {
        private static TextBox Octet(IPv4AddressTextBox box, string name)
        {
            return (TextBox)typeof(IPv4AddressTextBox).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
        }

        /// <summary>
        /// Types the text into the octet box and closes the warning the control shows for it;
        /// returns whether a warning was shown.
        /// </summary>
        private static bool TypeOctet(TextBox octet, string text)
        {
            bool warned = false;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form.Modal) { warned = true; form.Close(); return; }
                    }
                };
                timer.Start();
                octet.Text = text;
            }
            return warned;
        }

        [Fact]
        public void IPv4AddressTextBox_ParsesOctetsAndRefusesAnOctetOutOfRange()
        {
            using (IPv4AddressTextBox box = new IPv4AddressTextBox())
            {
                Assert.Equal(IPAddress.Parse("0.0.0.0"), box.Value);

                box.Value = IPAddress.Parse("192.168.10.20");
                Assert.Equal("10", Octet(box, "thirdOctetTextBox").Text);
                Assert.Equal(IPAddress.Parse("192.168.10.20"), box.Value);

                // Blank octets after the first are completed with 0.
                Octet(box, "thirdOctetTextBox").Text = string.Empty;
                Octet(box, "fourthOctetTextBox").Text = string.Empty;
                Assert.Equal(IPAddress.Parse("192.168.0.0"), box.Value);

                // 255 is a subnet mask octet, refused unless masks are allowed; 300 never fits.
                Assert.True(TypeOctet(Octet(box, "fourthOctetTextBox"), "255"));
                Assert.Equal(IPAddress.Parse("192.168.0.254"), box.Value);
                box.AllowSubnetMasks = true;
                Assert.True(TypeOctet(Octet(box, "fourthOctetTextBox"), "300"));
                Assert.Equal(IPAddress.Parse("192.168.0.255"), box.Value);

                // A blank first octet is read as 0.
                Octet(box, "firstOctetTextBox").Text = string.Empty;
                Assert.Equal(IPAddress.Parse("0.168.0.255"), box.Value);
            }
        }

        private class TypedPasswordTextBox : EncryptedPasswordTextBox
        {
            public void Press(char key)
            {
                OnKeyPress(new KeyPressEventArgs(key));
            }
        }

        [Fact]
        public void EncryptedPasswordTextBox_KeepsTheStoredPasswordWhenEnterIsPressed()
        {
            EncryptionSupport.EncryptionDirectory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            using (TypedPasswordTextBox box = new TypedPasswordTextBox())
            {
                SerializableEncryptedPassword stored = new SerializableEncryptedPassword();
                stored.SetPassword("secret");
                string encrypted = stored.EncryptedPassword;
                box.Password = stored;
                box.Press('\r');
                Assert.Equal(encrypted, box.Password.EncryptedPassword);
            }
        }

        [Fact]
        public void SignedIntegerTextBox_KeepsTheSignOfANegativeValue()
        {
            using (SignedIntegerTextBox box = new SignedIntegerTextBox())
            {
                box.Value = -5;
                Assert.Equal(-5, box.Value);
            }
        }

        private class RefreshedComboBox : AdvancedComboBox
        {
            public new void RefreshItems()
            {
                base.RefreshItems();
            }
        }

        [Fact]
        public void AdvancedComboBox_KeepsTheBoundRowWhenItsItemsAreRefreshed()
        {
            using (RefreshedComboBox box = new RefreshedComboBox())
            {
                box.BindingContext = new BindingContext();
                box.DataSource = new[] { new ComboBoxItem("a"), new ComboBoxItem("b"), new ComboBoxItem("c") };
                box.SelectedIndex = 0;
                box.RefreshItems();
                Assert.Equal(0, box.SelectedIndex);
                Assert.Equal(0, box.BindingContext[box.DataSource].Position);
            }
        }

        [Fact]
        public void IPv4AddressRange_RefusesAReversedRangeAndASingleAddressUnlessAllowed()
        {
            using (IPv4AddressRange range = new IPv4AddressRange())
            {
                range.StartAddress = IPAddress.Parse("10.0.0.1");
                range.EndAddress = IPAddress.Parse("10.0.0.254");
                Assert.True(range.IsValid);

                range.EndAddress = IPAddress.Parse("9.254.254.254");
                Assert.False(range.IsValid);

                range.EndAddress = IPAddress.Parse("10.0.0.1");
                Assert.False(range.IsValid);
                range.AllowSingleAddressEntry = true;
                Assert.True(range.IsValid);
            }
        }

        [Fact]
        public void SmtpSettingsUI_RefusesAnEmptyHostOrABadFromAddressOnlyWhileEnabled()
        {
            using (SmtpSettingsUI ui = new SmtpSettingsUI())
            {
                SerializableSmtpSettings settings = new SerializableSmtpSettings { Enabled = true, Host = "mail.example.com", Port = 25, Timeout = 100000, FromAddress = "links@example.com", MessageBodyEncoding = SmtpMessageBodyEncoding.ASCII };
                ui.Settings = settings;
                Assert.True(ui.IsValid);
                Assert.Equal(SmtpMessageBodyEncoding.ASCII, ui.Settings.MessageBodyEncoding);

                settings.Host = string.Empty;
                ui.Settings = settings;
                Assert.False(ui.IsValid);
                Assert.Throws<ArgumentException>(() => ui.ValidateForm());

                settings.Host = "mail.example.com";
                settings.FromAddress = "not an address";
                ui.Settings = settings;
                Assert.False(ui.IsValid);

                settings.Enabled = false;
                ui.Settings = settings;
                Assert.True(ui.IsValid);
            }
        }

        [Fact]
        public void SerializableScheduleUI_RefusesAMonthlyScheduleWithNoMonths()
        {
            using (SerializableScheduleUI ui = new SerializableScheduleUI())
            {
                SerializableMonthlySchedule schedule = new SerializableMonthlySchedule { Enabled = true, StartDate = new DateTime(2024, 1, 1, 8, 0, 0) };
                schedule.Days.Add(1);
                ui.Schedule = schedule;
                Assert.False(ui.IsValid);
                Assert.Throws<ArgumentException>(() => ui.ValidateForm());

                schedule.Months.Add(Month.March);
                ui.Schedule = schedule;
                Assert.True(ui.IsValid);
                SerializableMonthlySchedule committed = Assert.IsType<SerializableMonthlySchedule>(ui.Schedule);
                Assert.Equal(Month.March, Assert.Single(committed.Months));
                Assert.Equal(1, Assert.Single(committed.Days));
            }
        }

        private class ClickableListView : AdvancedListView
        {
            public void ClickColumn(int column)
            {
                OnColumnClick(new ColumnClickEventArgs(column));
            }
        }

        private static string[] Order(ListView listView)
        {
            string[] names = new string[listView.Items.Count];
            for (int i = 0; i < names.Length; i++) names[i] = listView.Items[i].Text;
            return names;
        }

        [Fact]
        public void AdvancedListView_SortsBySortColumnAndFlipsOnEachColumnClick()
        {
            using (ClickableListView listView = new ClickableListView { View = View.Details, SortColumn = 1, SortOnColumnClick = true })
            {
                listView.Columns.Add("Name");
                listView.Columns.Add("Size");
                listView.Items.Add(new ListViewItem(new[] { "b", "2" }));
                listView.Items.Add(new ListViewItem(new[] { "a", "3" }));
                // A row without the column sorts as empty text.
                listView.Items.Add(new ListViewItem("c"));
                // Items are sorted only once the list view has a window, as it has on a form.
                listView.CreateControl();

                listView.Sort();
                Assert.Equal(new[] { "c", "b", "a" }, Order(listView));

                listView.ClickColumn(0);
                Assert.Equal(new[] { "c", "b", "a" }, Order(listView));
                listView.ClickColumn(0);
                Assert.Equal(new[] { "a", "b", "c" }, Order(listView));

                listView.SortOnColumnClick = false;
                listView.ClickColumn(0);
                Assert.Equal(new[] { "a", "b", "c" }, Order(listView));
            }
        }
    }
}
