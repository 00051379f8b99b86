/*
 * Drives the settings dialog through its real modal loop. Each test resets the static options,
 * then opens the form with Fill. A callback sets controls by name once the form is shown and
 * presses a button, and the test then checks the DialogResult and which options changed.
 */
using System;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace DataCapper.Tests
{
    /// <summary>
    /// The settings dialog as the Settings link opens it, filled in and closed the way a user
    /// does. It shares the snmpd collection so that the static options are never used by two
    /// tests at once.
    /// </summary>
    [Collection("snmpd")]
    public class OptionsFormTests
    {
        /// <summary>
        /// A distinctive byte count put in currentup, so a test can tell the dialog left that value
        /// alone.
        /// </summary>
        const long untouchedBytes = 123456789;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from these values,
        /// whatever an earlier test saved.
        /// </summary>
        public OptionsFormTests()
        {
            options.ipaddress = "127.0.0.1";
            options.community = "public";
            options.ifnumber = 1;
            options.mode = "normal";
            options.cap = 1000;
            options.datablock = 0;
            options.startofmonth = 1;
            options.currentup = untouchedBytes;
            options.currentdown = 0;
        }

        /// <summary>
        /// Searches the whole control tree and takes the first match; a name that is not found
        /// throws, because the result array is empty.
        /// </summary>
        private static T Field<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private static DialogResult Fill(Action<OptionsForm> user)
        {
            using (OptionsForm form = new OptionsForm())
            {
                // Shown fires once the modal loop is running, so the callback's clicks and Close
                // act on a live dialog, and ShowDialog returns the result they leave.
                form.Shown += (sender, e) => user(form);
                return form.ShowDialog();
            }
        }

        [Fact]
        public void OkKeepsWhatWasTyped()
        {
            DialogResult result = Fill(form =>
            {
                Field<TextBox>(form, "communityTextBox").Text = "secret";
                Field<ComboBox>(form, "modeComboBox").SelectedItem = "dayandmonth";
                Field<NumericUpDown>(form, "capNumericUpDown").Value = 2000;
                Field<NumericUpDown>(form, "datablockNumericUpDown").Value = 500;
                Field<NumericUpDown>(form, "currentdownNumericUpDown").Value = 1.5m;
                Field<Button>(form, "okButton").PerformClick();
            });

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("secret", options.community);
            Assert.Equal("dayandmonth", options.mode);
            // The stored cap is the typed cap plus the data block: 2000 + 500 = 2500.
            Assert.Equal(2500, options.cap);
            Assert.Equal(500, options.datablock);
            // The box takes megabytes, and the value is saved as bytes: 1.5 × 1024 × 1024 =
            // 1572864.
            Assert.Equal(1572864, options.currentdown);
            Assert.Equal(untouchedBytes, options.currentup);
        }

        [Fact]
        public void CancelChangesNothing()
        {
            DialogResult result = Fill(form =>
            {
                Field<TextBox>(form, "ipaddressTextBox").Text = "127.0.0.2";
                Field<NumericUpDown>(form, "capNumericUpDown").Value = 2000;
                Field<NumericUpDown>(form, "currentupNumericUpDown").Value = 1;
                Field<Button>(form, "cancelButton").PerformClick();
            });

            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal("127.0.0.1", options.ipaddress);
            Assert.Equal(1000, options.cap);
            Assert.Equal(untouchedBytes, options.currentup);
        }

        [Fact]
        public void TestButtonShowsTheDeviceAndInterface()
        {
            string shown = null;
            Fill(form =>
            {
                Field<Button>(form, "testButton").PerformClick();
                shown = Field<Label>(form, "testResultLabel").Text;
                // Closing ends ShowDialog; only the label text captured before it matters.
                form.Close();
            });

            Assert.Contains(Dns.GetHostName(), shown);
            Assert.Contains("lo", shown);
        }
    }
}
