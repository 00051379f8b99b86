/*
 * Fills the dialog's controls from the shared options object when the form is built, and copies
 * every control back into that object in the OK handler. Cancel therefore needs no code. Traffic
 * counters are held as byte counts but edited as megabytes: Megabytes rounds them for display, and
 * Bytes turns them back, keeping the original byte count when the shown figure was not changed.
 * The Test button builds an snmpIf from the values typed, whether or not they have been kept, and
 * shows its names or the exception message in a label.
 */
using System;
using System.Windows.Forms;

namespace DataCapper
{
    /// <summary>
    /// The settings dialog. It shows the static options when it opens and writes them back only
    /// on OK; saving to the config file is left to the next CompareUsage.
    /// </summary>
    public partial class OptionsForm : Form
    {
        public OptionsForm()
        {
            // This must run first, because it creates the controls that the following lines assign
            // to.
            InitializeComponent();

            ipaddressTextBox.Text = options.ipaddress;
            communityTextBox.Text = options.community;
            // A NumericUpDown throws ArgumentOutOfRangeException when Value is set outside its
            // Minimum–Maximum range, so a stored option beyond the designer limits stops the form
            // from opening.
            ifnumberNumericUpDown.Value = options.ifnumber;
            includeuploadsCheckBox.Checked = options.includeuploads;

            modeComboBox.SelectedItem = options.mode;
            capNumericUpDown.Value = options.cap;
            capspeedNumericUpDown.Value = options.capspeed;
            daycapNumericUpDown.Value = options.daycap;
            daycapspeedNumericUpDown.Value = options.daycapspeed;
            startofmonthNumericUpDown.Value = options.startofmonth;
            thirtydaymonthCheckBox.Checked = options.thirtydaymonth;
            datablockNumericUpDown.Value = options.datablock;
            reducepercentNumericUpDown.Value = options.reducepercent;
            // The pickers edit only a time, so the time of day is added to today's midnight; for
            // example, a peakstart of 07:00 shows as 07:00 today. okButton_Click reads back only
            // TimeOfDay, so any whole days in the TimeSpan are lost.
            peakstartDateTimePicker.Value = DateTime.Today.Add(options.peakstart);
            peakendDateTimePicker.Value = DateTime.Today.Add(options.peakend);
            peakcapNumericUpDown.Value = options.peakcap;
            peakcapspeedNumericUpDown.Value = options.peakcapspeed;
            offpeakcapNumericUpDown.Value = options.offpeakcap;
            offpeakcapspeedNumericUpDown.Value = options.offpeakcapspeed;
            // The float to decimal conversion keeps about seven significant digits.
            chargerateNumericUpDown.Value = (decimal)options.chargerate;
            maxchargeNumericUpDown.Value = (decimal)options.maxcharge;
            peakonlyCheckBox.Checked = options.peakonly;

            currentupNumericUpDown.Value = Megabytes(options.currentup);
            currentdownNumericUpDown.Value = Megabytes(options.currentdown);
            currenttotalNumericUpDown.Value = Megabytes(options.currenttotal);
            peakupNumericUpDown.Value = Megabytes(options.peakup);
            peakdownNumericUpDown.Value = Megabytes(options.peakdown);
            peaktotalNumericUpDown.Value = Megabytes(options.peaktotal);
            offpeakupNumericUpDown.Value = Megabytes(options.offpeakup);
            offpeakdownNumericUpDown.Value = Megabytes(options.offpeakdown);
            offpeaktotalNumericUpDown.Value = Megabytes(options.offpeaktotal);
        }

        /// <summary>
        /// A byte count as MB with one decimal, the way the Data Usage tab shows it.
        /// </summary>
        private static decimal Megabytes(long bytes)
        {
            // An example: 1,600,000 bytes / 1,048,576 = 1.5258…, shown as 1.5. Math.Round on a
            // decimal rounds a midpoint to the even digit.
            return Math.Round(bytes / 1024m / 1024, 1);
        }

        /// <summary>
        /// The exact byte count when the field still shows it, otherwise the MB typed.
        /// </summary>
        private static long Bytes(NumericUpDown field, long bytes)
        {
            // This compares against the value that Megabytes would show for the stored count, so
            // an untouched field keeps the stored count exactly. An untouched field still showing
            // 1.5 for 1,600,000 bytes returns 1,600,000, not 1,572,864. Typing back the same
            // figure counts as unchanged.
            if (field.Value == Megabytes(bytes))
            {
                return bytes;
            }
            // The cast truncates toward zero: 1.3 MB gives 1,363,148.8 and is stored as 1,363,148.
            return (long)(field.Value * 1024 * 1024);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            options.ipaddress = ipaddressTextBox.Text;
            options.community = communityTextBox.Text;
            options.ifnumber = (int)ifnumberNumericUpDown.Value;
            options.includeuploads = includeuploadsCheckBox.Checked;

            // When no item is selected, SelectedItem is null and mode becomes null.
            options.mode = (string)modeComboBox.SelectedItem;
            // A data block lasts one period: CompareUsage takes it off the cap at the monthly
            // reset, so a change in the block is added to the cap too.
            options.cap = (int)capNumericUpDown.Value + (int)datablockNumericUpDown.Value - options.datablock;
            options.datablock = (int)datablockNumericUpDown.Value;
            options.capspeed = (int)capspeedNumericUpDown.Value;
            options.daycap = (int)daycapNumericUpDown.Value;
            options.daycapspeed = (int)daycapspeedNumericUpDown.Value;
            options.startofmonth = (int)startofmonthNumericUpDown.Value;
            options.thirtydaymonth = thirtydaymonthCheckBox.Checked;
            options.reducepercent = (int)reducepercentNumericUpDown.Value;
            options.peakstart = peakstartDateTimePicker.Value.TimeOfDay;
            options.peakend = peakendDateTimePicker.Value.TimeOfDay;
            options.peakcap = (int)peakcapNumericUpDown.Value;
            options.peakcapspeed = (int)peakcapspeedNumericUpDown.Value;
            options.offpeakcap = (int)offpeakcapNumericUpDown.Value;
            options.offpeakcapspeed = (int)offpeakcapspeedNumericUpDown.Value;
            options.chargerate = (float)chargerateNumericUpDown.Value;
            options.maxcharge = (float)maxchargeNumericUpDown.Value;
            options.peakonly = peakonlyCheckBox.Checked;

            // Each call compares the field with the byte count that was stored before this click,
            // and the stored count is overwritten only after that comparison.
            options.currentup = Bytes(currentupNumericUpDown, options.currentup);
            options.currentdown = Bytes(currentdownNumericUpDown, options.currentdown);
            options.currenttotal = Bytes(currenttotalNumericUpDown, options.currenttotal);
            options.peakup = Bytes(peakupNumericUpDown, options.peakup);
            options.peakdown = Bytes(peakdownNumericUpDown, options.peakdown);
            options.peaktotal = Bytes(peaktotalNumericUpDown, options.peaktotal);
            options.offpeakup = Bytes(offpeakupNumericUpDown, options.offpeakup);
            options.offpeakdown = Bytes(offpeakdownNumericUpDown, options.offpeakdown);
            options.offpeaktotal = Bytes(offpeaktotalNumericUpDown, options.offpeaktotal);
        }

        /// <summary>
        /// Reads the device and interface names with the values typed, before they are kept.
        /// </summary>
        private void testButton_Click(object sender, EventArgs e)
        {
            try
            {
                snmpIf testif = new snmpIf((int)ifnumberNumericUpDown.Value, ipaddressTextBox.Text, communityTextBox.Text);
                testResultLabel.Text = "Device: " + testif.DeviceName + ", interface: " + testif.Name;
            }
            catch (Exception exx)
            {
                // Any exception raised while building or reading the interface is shown here and
                // does not leave the click handler. Nothing is written to options.
                testResultLabel.Text = exx.Message;
            }
        }
    }
}
