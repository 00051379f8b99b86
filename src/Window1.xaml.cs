/*
 * Polls a network device's interface byte counters over SNMP every 30 seconds and turns them into
 * running usage totals, shown against a data cap in a WPF grid. Each reading goes to CompareUsage,
 * which adds the growth since the stored previous reading to monthly, peak and off-peak totals,
 * copes with counter restarts, day rollover and billing resets, and saves the stored options.
 * UpdateUI then draws bars, warning glow, caption, usage line and tooltip for the chosen mode, so
 * it must run after CompareUsage. The settings button wraps the options dialog so that edits and
 * device changes shift the daily baselines.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Diagnostics;
using System.Windows.Threading;
using System.Windows.Controls;

namespace DataCapper
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : System.Windows.Controls.Grid
    {
        /// <summary>
        /// Latest raw counter readings from the device, in bytes. down is inbound and up is
        /// outbound. total is down plus up, or down alone, depending on includeuploads.
        /// CompareUsage compares them with the stored previous readings.
        /// </summary>
        private long down;
        private long up;
        private long total;
        /// <summary>
        /// SNMP interface the readings come from; it is rebuilt after the options dialog closes, so
        /// a new address, community or interface number takes effect.
        /// </summary>
        private snmpIf myif;
        /// <summary>
        /// Share of the cap used, in percent. UpdateUI also uses it directly as a bar height, so
        /// 100 is a full bar.
        /// </summary>
        double percent;
        /// <summary>
        /// Time of the previous CompareUsage run, copied from the stored value before that value is
        /// overwritten; used for the five-minute gap test and the day rollover test.
        /// </summary>
        DateTime lastdateofentry;
        /// <summary>
        /// Accumulated totals as they stood before this tick's usage was added. At a day rollover
        /// they become yesterday's baselines, so the tick that crosses midnight counts entirely
        /// toward the new day.
        /// </summary>
        long lastup;
        long lastdown;
        long lasttotal;
        long peaklastup;
        long peaklastdown;
        long peaklasttotal;
        long offpeaklastup;
        long offpeaklastdown;
        long offpeaklasttotal;
        /// <summary>
        /// Today's share of the daily cap and the shares of the peak and off-peak caps, all in
        /// percent.
        /// </summary>
        double daypercent;
        double peakpercent;
        double offpeakpercent;
        /// <summary>
        /// Share of maxcharge reached by usage times chargerate, in percent.
        /// </summary>
        double chargepercent;
        /// <summary>
        /// Whether the latest reading fell in the peak window; CompareUsage sets it and UpdateUI,
        /// which runs after it, reads it.
        /// </summary>
        bool peak;
        /// <summary>
        /// Set when the options dialog changes the device, community or interface; cleared at the
        /// end of the next CompareUsage.
        /// </summary>
        bool changed = false;
        /// <summary>
        /// Tooltip shown over the glass element; UpdateUI rewrites its content with the up, down
        /// and total breakdown.
        /// </summary>
        ToolTip hovertt;

        public Window1()
        {
            InitializeComponent();
            
            // The timer raises its ticks on the UI thread every 30 seconds, so the handler can
            // touch controls directly; the first tick cannot run until this constructor has
            // returned.
            DispatcherTimer dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
            dispatcherTimer.Interval = new TimeSpan(0, 0, 30);
            dispatcherTimer.Tick += new EventHandler(mytimer_Tick);
            dispatcherTimer.Start();

            // Settings and stored totals must be loaded before the first reading, because the
            // interface details and includeuploads come from them.
            options.loadOptions();

            bool firstreadingfailed = false;

            try
            {
                // First reading. If it fails, the error is shown and the stored totals are left
                // untouched for now.
                myif = new snmpIf((options.ifnumber), (options.ipaddress), (options.community));
                down = myif.BytesIn;
                up = myif.BytesOut;
                // includeuploads decides whether uploads count toward the cap: total is up plus
                // down, or down alone.
                if (options.includeuploads == true)
                {
                    total = up + down;
                }
                else
                {
                    total = down;
                }
            }
            catch (Exception exx)
            {
                // Known SNMP errors are matched by their exact message text and turned into short
                // hints in the usage line; any other error opens a message box instead.
                if (exx.Message == "SNMP++: SNMP request timed out")
                {
                    this.usagetextblock.Text = "Error: Wrong IP or SNMP not enabled";
                }
                else if (exx.Message == "SNMP: Variable does not exist")
                {
                    this.usagetextblock.Text = "Error: Unknown interface number";
                }
                else if (exx.Message == "SNMP: Cannot modify variable: Bad Value")
                {
                    this.usagetextblock.Text = "Error: Incorrect community";
                }
                else
                {
                    System.Windows.MessageBox.Show("Unexpected error: " + exx.Message, "DataCapper: Error", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                firstreadingfailed = true;
            }

            // The tooltip is created whether or not the reading worked, because every later
            // UpdateUI writes to it.
            hovertt = new System.Windows.Controls.ToolTip();
            glass.ToolTip = hovertt;

            // CompareUsage must come before UpdateUI, since it sets peak and the totals that
            // UpdateUI draws.
            if (firstreadingfailed == false)
            {
                CompareUsage();
                UpdateUI();
            }
       }

        /// <summary>
        /// Takes a fresh reading on every tick and runs the same path as the constructor, with the
        /// same error messages; a failed tick changes nothing stored, and the next tick simply
        /// tries again.
        /// </summary>
        void mytimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // An exception from the reading skips CompareUsage, so the stored previous
                // readings stay put and the next good tick's difference covers the whole gap.
                down = myif.BytesIn;
                up = myif.BytesOut;
                if (options.includeuploads == true)
                {
                    total = up + down;
                }
                else
                {
                    total = down;
                }

                CompareUsage();
                UpdateUI();
            }
            catch (Exception exx)
            {
                if (exx.Message == "SNMP++: SNMP request timed out")
                {
                    this.usagetextblock.Text = "Error: Wrong IP or SNMP not enabled";
                }
                else if (exx.Message == "SNMP: Variable does not exist")
                {
                    this.usagetextblock.Text = "Error: Unknown interface number";
                }
                else if (exx.Message == "SNMP: Cannot modify variable: Bad Value")
                {
                    this.usagetextblock.Text = "Error: Incorrect community";
                }
                else
                {
                    System.Windows.MessageBox.Show("Unexpected error: " + exx.Message, "DataCapper: Error", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }
 
        /// <summary>
        /// Turns the raw readings in up, down and total into accumulated usage: it adds what the
        /// counters grew by since the stored previous readings to the monthly totals and to either
        /// the peak or off-peak totals, then handles day rollover and the billing reset, and saves.
        /// It needs up, down and total set from a fresh reading first.
        /// </summary>
        private void CompareUsage()
        {
            // The stored time of the last entry is kept in lastdateofentry before it is replaced
            // with now, so both times are available for the gap and rollover tests.
            lastdateofentry = options.currentdateofentry;
            options.currentdateofentry = DateTime.Now;

            lastup = options.currentup;
            lastdown = options.currentdown;
            lasttotal = options.currenttotal;
            peaklastup = options.peakup;
            peaklastdown = options.peakdown;
            peaklasttotal = options.peaktotal;
            offpeaklastup = options.offpeakup;
            offpeaklastdown = options.offpeakdown;
            offpeaklasttotal = options.offpeaktotal;

            // After the device, community or interface changes, the stored previous readings belong
            // to the old interface. Rebasing them to the new readings makes this tick's difference
            // zero instead of counting the new counters as usage.
            if (changed == true)
            {
                options.previousup = up;
                options.previousdown = down;
                options.previoustotal = total;
            }

            // Classified by the time of this reading only, so all usage since the previous reading
            // goes to peak or off-peak according to when it was read.
            peak = CompareTimes(options.peakstart, options.peakend, options.currentdateofentry);

            // A reading below the last stored one means the modem's counters restarted from zero,
            // so the whole new reading of a counter that went down is counted as usage since the
            // restart, while a counter that kept rising adds only its difference.
            if (up < options.previousup || down < options.previousdown || total < options.previoustotal)
            {
                // Worked example with includeuploads on: previousup 5000 and up 1200 give upadded
                // 1200 because that counter restarted; previousdown 80000 and down 90000 give
                // downadded 10000; totaladded is then 11200.
                long upadded = (up < options.previousup) ? up : up - options.previousup;
                long downadded = (down < options.previousdown) ? down : down - options.previousdown;
                // totaladded is rebuilt from the parts with the same includeuploads rule used for
                // total, rather than by subtracting previoustotal, which may be larger than total
                // after a restart.
                long totaladded = (options.includeuploads == true) ? upadded + downadded : downadded;
                // Both branches add the same amounts; a gap of more than 300 seconds since the
                // previous entry only adds a warning, because usage between that entry and the
                // restart was never read.
                if (options.currentdateofentry.Subtract(lastdateofentry).TotalSeconds > 300)
                {
                    options.currentup = options.currentup + upadded;
                    options.currentdown = options.currentdown + downadded;
                    options.currenttotal = options.currenttotal + totaladded;
                    if (peak == true)
                    {
                        options.peakup = options.peakup + upadded;
                        options.peakdown = options.peakdown + downadded;
                        options.peaktotal = options.peaktotal + totaladded;
                    }
                    else
                    {
                        options.offpeakup = options.offpeakup + upadded;
                        options.offpeakdown = options.offpeakdown + downadded;
                        options.offpeaktotal = options.offpeaktotal + totaladded;
                    }
                    System.Windows.MessageBox.Show("Modem reports usage lower than last recorded and last successful check was more than 5 minutes ago, it probably reconnected while the computer was off. Usage data may now be inaccurate, please check it and if necessary set it manually on the Data Usage tab in settings", "DataCapper: Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                else
                {
                    options.currentup = options.currentup + upadded;
                    options.currentdown = options.currentdown + downadded;
                    options.currenttotal = options.currenttotal + totaladded;
                    if (peak == true)
                    {
                        options.peakup = options.peakup + upadded;
                        options.peakdown = options.peakdown + downadded;
                        options.peaktotal = options.peaktotal + totaladded;
                    }
                    else
                    {
                        options.offpeakup = options.offpeakup + upadded;
                        options.offpeakdown = options.offpeakdown + downadded;
                        options.offpeaktotal = options.offpeaktotal + totaladded;
                    }
                }

                // The new readings become the baseline for the next tick, whichever branch ran.
                options.previousup = up;
                options.previousdown = down;
                options.previoustotal = total;

                // After a device change, yesterday's figures are set to the current totals, so
                // today's usage, shown as current minus yesterday, restarts from zero on the new
                // device.
                if (changed == true)
                {
                    options.yesterdayup = options.currentup;
                    options.yesterdaydown = options.currentdown;
                    options.yesterdaytotal = options.currenttotal;
                    options.peakyesterdayup = options.peakup;
                    options.peakyesterdaydown = options.peakdown;
                    options.peakyesterdaytotal = options.peaktotal;
                    options.offpeakyesterdayup = options.offpeakup;
                    options.offpeakyesterdaydown = options.offpeakdown;
                    options.offpeakyesterdaytotal = options.offpeaktotal;
                }

                changed = false;
            }
            else
            {
                // Normal case: every counter grew, so each difference is added. Example:
                // previousdown 80000 and down 92000 add 12000 bytes to currentdown and to peakdown
                // or offpeakdown.
                options.currentup = options.currentup + up - options.previousup;
                options.currentdown = options.currentdown + down - options.previousdown;
                options.currenttotal = options.currenttotal + total - options.previoustotal;
                if (peak == true)
                {
                    options.peakup = options.peakup + up - options.previousup;
                    options.peakdown = options.peakdown + down - options.previousdown;
                    options.peaktotal = options.peaktotal + total - options.previoustotal;
                }
                else
                {
                    options.offpeakup = options.offpeakup + up - options.previousup;
                    options.offpeakdown = options.offpeakdown + down - options.previousdown;
                    options.offpeaktotal = options.offpeaktotal + total - options.previoustotal;
                }
                options.previousup = up;
                options.previousdown = down;
                options.previoustotal = total;

                if (changed == true)
                {
                    options.yesterdayup = options.currentup;
                    options.yesterdaydown = options.currentdown;
                    options.yesterdaytotal = options.currenttotal;
                    options.peakyesterdayup = options.peakup;
                    options.peakyesterdaydown = options.peakdown;
                    options.peakyesterdaytotal = options.peaktotal;
                    options.offpeakyesterdayup = options.offpeakup;
                    options.offpeakyesterdaydown = options.offpeakdown;
                    options.offpeakyesterdaytotal = options.offpeaktotal;
                }

                changed = false;
            }

            // Day rollover test: true when this reading's day of the year is one past the last
            // entry's, or when a new year starts after day 365 or 366. Two readings on the same
            // day do not match, and neither does a gap of two or more days.
            if (options.currentdateofentry.DayOfYear == (lastdateofentry.DayOfYear + 1) || (lastdateofentry.DayOfYear >= 365 && options.currentdateofentry.DayOfYear == 1))
            {
                // Yesterday's baselines become the totals as they stood at the previous entry;
                // today's usage is current minus these, so the new day starts with only the growth
                // read on this tick.
                options.yesterdayup = lastup;
                options.yesterdaydown = lastdown;
                options.yesterdaytotal = lasttotal;
                options.peakyesterdayup = peaklastup;
                options.peakyesterdaydown = peaklastdown;
                options.peakyesterdaytotal = peaklasttotal;
                options.offpeakyesterdayup = offpeaklastup;
                options.offpeakyesterdaydown = offpeaklastdown;
                options.offpeakyesterdaytotal = offpeaklasttotal;

                // A daily cap exceeded yesterday (yesterdayover, set by UpdateUI) becomes
                // todayover for the new day; otherwise todayover is cleared, except in rolling
                // mode, where UpdateUI sets and clears it by the reduce threshold.
                if (options.yesterdayover == true)
                {
                    options.todayover = true;
                    options.yesterdayover = false;
                }
                else if (options.mode != "rolling")
                {
                    options.todayover = false;
                }
                
                if (options.mode == "rolling")
                {
                    // Rolling mode removes a thirtieth of each total once per day, with long
                    // integer division. Example: 3,000,000 bytes loses 100,000 and becomes
                    // 2,900,000; a value under 30 loses nothing.
                    options.currentup -= options.currentup / 30;
                    options.currentdown -= options.currentdown / 30;
                    options.currenttotal -= options.currenttotal / 30;

                    options.peakup -= options.peakup / 30;
                    options.peakdown -= options.peakdown / 30;
                    options.peaktotal -= options.peaktotal / 30;

                    options.offpeakup -= options.offpeakup / 30;
                    options.offpeakdown -= options.offpeakdown / 30;
                    options.offpeaktotal -= options.offpeaktotal / 30;
                }
            }
            
            // Billing reset: runs in non-rolling modes once firstfirstday is set and the day of
            // the month has reached startofmonth, and zeroes every monthly, peak and off-peak
            // total and every yesterday baseline.
            if (options.currentdateofentry.Day >= options.startofmonth && options.firstfirstday == true && options.mode != "rolling")
            {
                options.currentup = 0;
                options.currentdown = 0;
                options.currenttotal = 0;
                options.peakup = 0;
                options.peakdown = 0;
                options.peaktotal = 0;
                options.offpeakup = 0;
                options.offpeakdown = 0;
                options.offpeaktotal = 0;
                options.yesterdayup = 0;
                options.yesterdaydown = 0;
                options.yesterdaytotal = 0;
                options.peakyesterdayup = 0;
                options.peakyesterdaydown = 0;
                options.peakyesterdaytotal = 0;
                options.offpeakyesterdayup = 0;
                options.offpeakyesterdaydown = 0;
                options.offpeakyesterdaytotal = 0;
                options.firstfirstday = false;

                // cap is lowered by datablock and datablock is zeroed, so that amount comes off
                // the cap once, at this reset only.
                options.cap -= options.datablock;
                options.datablock = 0;

                // With thirtydaymonth, the billing day moves 29 days past this month's
                // startofmonth. Example: startofmonth 10 in a 30-day month gives day 10 plus 29
                // days, day 9 of the next month, so startofmonth becomes 9. The DateTime
                // constructor needs startofmonth to be a day that exists in the current month.
                if (options.thirtydaymonth == true)
                {
                    System.DateTime nextmonth = new System.DateTime(DateTime.Now.Year, System.DateTime.Now.Month, options.startofmonth);
                    options.startofmonth = nextmonth.AddDays(29).Day;
                }
            }
            // firstfirstday is set on the day before the billing day, after the reset above, so the
            // reset waits for a later tick. The reset runs only while it is set, so it runs once per
            // period even though the Day test stays true for the rest of the month.
            if (options.currentdateofentry.AddDays(1).Day == options.startofmonth)
            {
                if (options.mode != "rolling")
                {
                    options.firstfirstday = true;
                }
            }
            // Everything changed above, including the new previous readings, is persisted on each
            // call, so a restart carries on from the last stored readings.
            options.saveOptions();
        }

        /// <summary>
        /// Returns true when compare falls between today's start and end times. If start is later
        /// than end, the window crosses midnight, so a time after the start or before the end is
        /// inside it. For example, 22:00 to 06:00 holds 23:00 and 01:00 but not 12:00.
        /// </summary>
        private static bool CompareTimes(TimeSpan start, TimeSpan end, DateTime compare)
        {
            DateTime datestart;
            DateTime dateend;
            datestart = DateTime.Today.Add(start);
            dateend = DateTime.Today.Add(end);
            // The window is built on today's date, so compare is expected to be a time from today;
            // CompareUsage passes the current time.
            if (datestart > dateend)
            {
                return (compare >= datestart || compare <= dateend);
            }
            // Both ends are inclusive; when start equals end, the window holds only that exact
            // moment.
            return (compare >= datestart && compare <= dateend);
        }

        /// <summary>
        /// Draws the totals for options.mode: bar heights in graph and graph2 (100 means full),
        /// glow colour, caption with speed or charge, usage line and tooltip. The only stored
        /// options it changes are todayover and yesterdayover, which feed CompareUsage's day
        /// rollover. Any exception is reported in a message box and does not stop later ticks.
        /// </summary>
        void UpdateUI()
        {
            try
            {
                // These four modes share the monthly percentage; charged needs it for its own
                // caption further down.
                if (options.mode == "normal" || options.mode == "dayandmonth" || options.mode == "charged" || options.mode == "rolling")
                {
                    if (options.peakonly == true)
                    {
                        peakpercent = options.peaktotal / 1024.0 / 1024 / options.cap * 100;
                    
                        percent = peakpercent;
                    }
                    else
                    {
                        // Example: a currenttotal of 524,288,000 bytes is 500 MB, so with a cap of
                        // 2000 the percentage is 25.
                        percent = (options.currenttotal / 1024.0 / 1024) / options.cap * 100;
                    }

                    // Above 100%, the bar is held at full height and the glow turns red. In rolling
                    // mode the glow and the slowdown text stay while todayover is set.
                    if (percent <= 100 && (options.mode != "rolling" || options.todayover == false))
                    {
                        // charged is left out here because its caption is written in its own
                        // branch below.
                        if (options.mode == "normal" || options.mode == "dayandmonth" || options.mode == "rolling")
                        {
                            this.captextblock.FontWeight = FontWeights.Normal;
                            this.captextblock.Text = "Cap will be at " + options.capspeed + "kbps";
                        }
                        this.graph.Height = percent;
                        this.warningglow.GlowColor = Colors.Transparent;
                    }
                    else
                    {
                        this.warningglow.GlowColor = Colors.Red;
                        this.graph.Height = Math.Min(percent, 100);
                        
                        if (options.mode == "normal" || options.mode == "dayandmonth")
                        {
                            this.captextblock.FontWeight = FontWeights.Bold;
                            this.captextblock.Text = "Now surfing at " + options.capspeed + "kbps";
                        }
                        if (options.mode == "rolling")
                        {
                            // Rolling mode latches todayover once usage passes 100%; it is cleared
                            // below only when usage falls to reducepercent.
                            options.todayover = true;
                            this.captextblock.FontWeight = FontWeights.Bold;
                            this.captextblock.Text = "Now surfing at " + options.capspeed + "kbps, reduce usage to " + options.reducepercent + "%";
                        }
                    }

                    // dayandmonth is left out because its own branch writes a daily usage line
                    // instead.
                    if (options.mode == "normal" || options.mode == "charged" || options.mode == "rolling")
                    {
                        this.usagetextblock.Text = "Used " + Math.Round((options.currenttotal / 1024.0 / 1024), 1) + "MB of " + options.cap + "MB (" + Math.Round(percent, 1) + "%)";
                        this.hovertt.Content = "Up: " + Math.Round((options.currentup / 1024.0 / 1024), 1) + "MB\nDown " + Math.Round((options.currentdown / 1024.0 / 1024), 1) + "MB\nTotal: " + Math.Round((options.currenttotal / 1024.0 / 1024), 1) + "MB/" + options.cap + "MB (" + Math.Round(percent, 1) + "%)";
                    }

                    // With reducepercent 80, a warning set above 100% stays until usage falls to
                    // 80% or less. The flag is cleared after this tick's display is drawn, so the
                    // display changes on the next tick.
                    if (options.mode == "rolling" && options.todayover == true)
                    {
                        if (percent <= options.reducepercent)
                        {
                            options.todayover = false;
                        }
                    }
                        
                }

                // Day-and-month mode: graph keeps the monthly bar from above, and graph2 shows
                // today's share of daycap, measured as the totals minus yesterday's baselines.
                if (options.mode == "dayandmonth")
                {
                    this.graph2.Visibility = Visibility.Visible;
                    this.graph2black.Visibility = Visibility.Visible;

                    if (options.peakonly == true)
                    {
                        // peakonly counts only today's peak usage, as peaktotal minus
                        // peakyesterdaytotal.
                        daypercent = (options.peaktotal - options.peakyesterdaytotal) / 1024.0 / 1024 / options.daycap * 100;
                    }
                    else
                    {
                        daypercent = (options.currenttotal - options.yesterdaytotal) / 1024.0 / 1024 / options.daycap * 100;
                    }
                    // Under the daily cap, the normal caption is restored only if the monthly cap
                    // is not exceeded either, so a monthly over-cap caption from above stays.
                    if (daypercent <= 100)
                    {
                        this.graph2.Height = daypercent;
                        if (percent <= 100)
                        {
                            this.captextblock.FontWeight = FontWeights.Normal;
                            this.captextblock.Text = "Cap will be at " + options.daycapspeed + "kbps";
                            this.warningglow.GlowColor = Colors.Transparent;
                        }
                    }
                    else
                    {
                        this.warningglow.GlowColor = Colors.Red;
                            
                        this.graph2.Height = 100;
                        this.captextblock.FontWeight = FontWeights.Bold;
                        this.captextblock.Text = "Will be surfing at " + options.daycapspeed + "kbps tomorrow";
                        // Marks the exceeded daily cap; at the next day rollover CompareUsage
                        // turns it into todayover.
                        options.yesterdayover = true;
                    }

                    this.usagetextblock.Text = "Used " + Math.Round(((options.currenttotal - options.yesterdaytotal) / 1024.0 / 1024), 1) + "MB of " + options.daycap + "MB (" + Math.Round(daypercent, 1) + "%) today";
                    this.hovertt.Content = "Today\nUp: " + Math.Round(((options.currentup - options.yesterdayup) / 1024.0 / 1024), 1) + "MB\nDown: " + Math.Round(((options.currentdown - options.yesterdaydown) / 1024.0 / 1024), 1) + "MB\nTotal: " + Math.Round(((options.currenttotal - options.yesterdaytotal) / 1024.0 / 1024), 1) + "MB/" + options.daycap + "MB (" + Math.Round(daypercent, 1) + "%)\nThis Month\nUp: " + Math.Round((options.currentup / 1024.0 / 1024), 1) + "MB\nDown: " + Math.Round((options.currentdown / 1024.0 / 1024), 1) + "MB\nTotal: " + Math.Round((options.currenttotal / 1024.0 / 1024), 1) + "MB/" + options.cap + "MB (" + Math.Round(percent, 1) + "%)";

                    // A cap exceeded yesterday overrides every caption and glow set above, for the
                    // whole day.
                    if (options.todayover == true)
                    {
                        this.warningglow.GlowColor = Colors.Red;
                        this.captextblock.FontWeight = FontWeights.Bold;
                        this.captextblock.Text = "Now surfing at " + options.daycapspeed + "kbps due to yesterday";
                    }          
                }
                else if (options.mode == "dayonly")
                {
                    // Day-only mode puts today's share of daycap on the single bar and hides the
                    // second bar.
                    this.graph2.Visibility = Visibility.Hidden;
                    this.graph2black.Visibility = Visibility.Hidden;

                    if (options.peakonly == true)
                    {
                        daypercent = (options.peaktotal - options.peakyesterdaytotal) / 1024.0 / 1024 / options.daycap * 100;
                    }
                    else
                    {
                        daypercent = (options.currenttotal - options.yesterdaytotal) / 1024.0 / 1024 / options.daycap * 100;
                    }
                    if (daypercent <= 100)
                    {
                        this.captextblock.FontWeight = FontWeights.Normal;
                        this.captextblock.Text = "Cap will be at " + options.daycapspeed + "kbps";
                        this.graph.Height = daypercent;
                        this.warningglow.GlowColor = Colors.Transparent;
                    }
                    else
                    {
                        this.warningglow.GlowColor = Colors.Red;
                        this.graph.Height = 100;
                        this.captextblock.FontWeight = FontWeights.Bold;
                        this.captextblock.Text = "Will be surfing at " + options.daycapspeed + "kbps tommorow";
                        options.yesterdayover = true;
                    }

                    this.usagetextblock.Text = "Used " + Math.Round(((options.currenttotal - options.yesterdaytotal) / 1024.0 / 1024), 1) + "MB of " + options.daycap + "MB (" + Math.Round(daypercent, 1) + "%)";
                    this.hovertt.Content = "Today\nUp: " + Math.Round(((options.currentup - options.yesterdayup) / 1024.0 / 1024), 1) + "MB\nDown: " + Math.Round(((options.currentdown - options.yesterdaydown) / 1024.0 / 1024), 1) + "MB\nTotal: " + Math.Round(((options.currenttotal - options.yesterdaytotal) / 1024.0 / 1024), 1) + "MB/" + options.daycap + "MB (" + Math.Round(daypercent, 1) + "%)";

                    if (options.todayover == true)
                    {
                        this.warningglow.GlowColor = Colors.Red;
                        this.captextblock.FontWeight = FontWeights.Bold;
                        this.captextblock.Text = "Now surfing at " + options.daycapspeed + "kbps due to yesterday";
                    }
                }
                else if (options.mode == "charged")
                {
                    // Charged mode: below the cap the bar follows percent; above it the caption
                    // shows the charge, either against maxcharge or, when maxcharge is 0, as an
                    // estimate for the megabytes over the cap.
                    this.graph2.Visibility = Visibility.Hidden;
                    this.graph2black.Visibility = Visibility.Hidden;

                    if (percent <= 100)
                    {
                        this.captextblock.FontWeight = FontWeights.Normal;
                        this.captextblock.Text = "Cap will be at " + String.Format("{0:C}", options.chargerate) + "/MB";
                        this.graph.Height = percent;
                        this.warningglow.GlowColor = Colors.Transparent;
                    }
                    else
                    {
                        this.warningglow.GlowColor = Colors.Red;
                        this.graph.Height = 100;
                        this.captextblock.FontWeight = FontWeights.Bold;

                        if (options.maxcharge != 0)
                        {
                            if (options.peakonly == true)
                            {
                                // chargepercent is the cost of all usage as a share of maxcharge.
                                // Example: 3000 MB at 0.05 per MB costs 150, which is 50% of a
                                // maxcharge of 300.
                                chargepercent = options.peaktotal / 1024.0 / 1024 * (options.chargerate) / options.maxcharge * 100;
                            }
                            else
                            {
                                chargepercent = (options.currenttotal / 1024.0 / 1024) * (options.chargerate) / options.maxcharge * 100;
                            }
                            if (chargepercent <= 100)
                            {
                                // The approximate cost uses whole megabytes, because dividing the
                                // long total by 1024 twice truncates, while chargepercent is shown
                                // unrounded.
                                this.captextblock.Text = "Now Surfing at " + String.Format("{0:C}", options.chargerate) + "/MB (approx " + String.Format("{0:C}", (options.currenttotal / 1024 / 1024) * (options.chargerate)) + "/" + String.Format("{0:C}", options.maxcharge) + " (" + chargepercent + "%)";
                            }
                            else
                            {
                                this.captextblock.Text = "Now surfing at " + options.capspeed + "kbps as exceeded maximum of " + String.Format("{0:C}", options.maxcharge);
                            }
                        }
                        else
                        {
                            // With no maximum set, the estimate covers only usage beyond cap.
                            // Example: 2500 MB used with cap 2000 and chargerate 0.05 gives 500
                            // times 0.05, shown as 25 in the current culture's currency format.
                            this.captextblock.Text = "Now surfing at " + String.Format("{0:C}", options.chargerate) + "/MB (approx " + String.Format("{0:C}", ((options.currenttotal / 1024 / 1024 - options.cap) * options.chargerate)) + ")";
                        }
                    }
                }
                else if (options.mode == "peak")
                {
                    // Peak mode: graph2 shows peak usage against peakcap and graph shows off-peak
                    // usage against offpeakcap; the caption and usage line follow the peak flag
                    // from the last CompareUsage.
                    this.graph2.Visibility = Visibility.Visible;
                    this.graph2black.Visibility = Visibility.Visible;

                    peakpercent = options.peaktotal / 1024.0 / 1024 / options.peakcap * 100;
                    offpeakpercent = options.offpeaktotal / 1024.0 / 1024 / options.offpeakcap * 100;

                    if (peak == true)
                    {
                        this.captextblock.Text = "Peak cap will be at " + options.peakcapspeed + "kbps";
                        this.usagetextblock.Text = "Used " + Math.Round((options.peaktotal / 1024.0 / 1024), 1) + "MB of " + options.peakcap + "MB (" + Math.Round(peakpercent, 1) + "%) peak";
                    }
                    else
                    {
                        this.captextblock.Text = "Off peak cap will be at " + options.offpeakcapspeed + "kbps";
                        this.usagetextblock.Text = "Used " + Math.Round((options.offpeaktotal / 1024.0 / 1024), 1) + "MB of " + options.offpeakcap + "MB (" + Math.Round(offpeakpercent, 1) + "%) offpeak";
                    }

                    // The glow goes clear only when both shares are within their caps; the
                    // off-peak check runs last, so when both are over, its caption wins.
                    if (peakpercent <= 100)
                    {
                        this.captextblock.FontWeight = FontWeights.Normal;
                        this.graph2.Height = peakpercent;
                        if (offpeakpercent <= 100)
                        {
                            this.warningglow.GlowColor = Colors.Transparent;
                        }
                    }
                    else
                    {
                        this.warningglow.GlowColor = Colors.Red;
                        this.graph2.Height = 100;
                        this.captextblock.FontWeight = FontWeights.Bold;
                        this.captextblock.Text = "Now surfing at " + options.peakcapspeed + "kbps at peak times";
                    }
                    if (offpeakpercent <= 100)
                    {
                        this.graph.Height = offpeakpercent;
                        if (peakpercent <= 100)
                        {
                            this.captextblock.FontWeight = FontWeights.Normal;
                            this.warningglow.GlowColor = Colors.Transparent;
                        }
                    }
                    else
                    {
                        this.warningglow.GlowColor = Colors.Red;
                        this.graph.Height = 100;
                        this.captextblock.FontWeight = FontWeights.Bold;
                        this.captextblock.Text = "Now surfing at " + options.offpeakcapspeed + "kbps off peak";
                    }

                    this.hovertt.Content = "Peak\nUp: " + Math.Round((options.peakup / 1024.0 / 1024), 1) + "MB\nDown: " + Math.Round((options.peakdown / 1024.0 / 1024), 1) + "MB\nTotal: " + Math.Round((options.peaktotal / 1024.0 / 1024), 1) + "MB/" + options.peakcap + "MB (" + Math.Round(peakpercent, 1) + "%)\nOff Peak\nUp: " + Math.Round((options.offpeakup / 1024.0 / 1024), 1) + "MB\nDown: " + Math.Round((options.offpeakdown / 1024.0 / 1024), 1) + "MB\nTotal: " + Math.Round((options.offpeaktotal / 1024.0 / 1024), 1) + "MB/" + options.offpeakcap + "MB (" + Math.Round(offpeakpercent, 1) + "%)";
                }
                else if (options.mode == "payasyougo")
                {
                    // Pay-as-you-go: the bar shows spending as a share of maxcharge, or stays
                    // empty when maxcharge is 0.
                    this.graph2.Visibility = Visibility.Hidden;
                    this.graph2black.Visibility = Visibility.Hidden;

                    this.usagetextblock.Text = "Used " + Math.Round((options.peaktotal / 1024.0 / 1024), 1) + "MB";

                    if (options.maxcharge != 0)
                    {
                        if (options.peakonly == true)
                        {
                            chargepercent = options.peaktotal / 1024.0 / 1024 * (options.chargerate) / options.maxcharge * 100;
                        }
                        else
                        {
                            chargepercent = (options.currenttotal / 1024.0 / 1024) * (options.chargerate) / options.maxcharge * 100;
                        }
                        if (chargepercent <= 100)
                        {
                            this.warningglow.GlowColor = Colors.Transparent;
                            this.graph.Height = chargepercent;
                            this.captextblock.FontWeight = FontWeights.Normal;
                            this.captextblock.Text = "Surfing at " + String.Format("{0:C}", options.chargerate) + "/MB (approx " + String.Format("{0:C}", (options.currenttotal / 1024 / 1024) * (options.chargerate)) + "/" + String.Format("{0:C}", options.maxcharge) + " (" + chargepercent + "%)";
                        }
                        else
                        {
                            this.warningglow.GlowColor = Colors.Red;
                            this.graph.Height = 100;
                            this.captextblock.FontWeight = FontWeights.Bold;
                            this.captextblock.Text = "Now surfing at " + options.capspeed + "kbps as exceeded maximum of " + String.Format("{0:C}", options.maxcharge);
                        }
                    }
                    else
                    {
                        this.warningglow.GlowColor = Colors.Transparent;
                        this.graph.Height = 0;
                        this.captextblock.FontWeight = FontWeights.Normal;
                        this.captextblock.Text = "Surfing at " + String.Format("{0:C}", options.chargerate) + "/MB (approx " + String.Format("{0:C}", ((options.currenttotal / 1024 / 1024) * (options.chargerate))) + ")";
                    }
                }
                else
                {
                    // Any other mode only hides the second bar and leaves the rest of the display
                    // as it was.
                    this.graph2.Visibility = Visibility.Hidden;
                    this.graph2black.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception exx)
            {
                System.Windows.MessageBox.Show("Unexpected error: " + exx.Message, "DataCapper: Error", MessageBoxButton.OK, MessageBoxImage.Error);
            } 
        }

        /// <summary>
        /// Opens the options dialog and keeps today's usage consistent across it: the totals and
        /// connection settings are copied first, the dialog may change both, and the yesterday
        /// baselines are shifted afterwards.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            long currentupold;
            long currentdownold;
            long currenttotalold;
            long peakupold;
            long peakdownold;
            long peaktotalold;
            long offpeakupold;
            long offpeakdownold;
            long offpeaktotalold;
            string ipold;
            string communityold;
            int ifnumberold;

            currentupold = options.currentup;
            currentdownold = options.currentdown;
            currenttotalold = options.currenttotal;
            peakupold = options.peakup;
            peakdownold = options.peakdown;
            peaktotalold = options.peaktotal;
            offpeakupold = options.offpeakup;
            offpeakdownold = options.offpeakdown;
            offpeaktotalold = options.offpeaktotal;
            ipold = options.ipaddress;
            communityold = options.community;
            ifnumberold = options.ifnumber;
            // ShowDialog returns only when the dialog closes, so the comparisons below see the
            // edited values.
            OptionsForm optionsform = new OptionsForm();
            optionsform.ShowDialog();

            // The interface is rebuilt after every close, even when nothing changed.
            myif = new snmpIf((options.ifnumber), (options.ipaddress), (options.community));

            // A new device, community or interface means the old counters no longer apply. changed
            // makes the next CompareUsage rebase the previous readings and yesterday's figures.
            if (options.ipaddress != ipold || options.community != communityold || options.ifnumber != ifnumberold)
            {
                changed = true;
                options.yesterdayup = 0;
                options.yesterdaydown = 0;
                options.yesterdaytotal = 0;
                options.peakyesterdayup = 0;
                options.peakyesterdaydown = 0;
                options.peakyesterdaytotal = 0;
                options.offpeakyesterdayup = 0;
                options.offpeakyesterdaydown = 0;
                options.offpeakyesterdaytotal = 0;
            }

            // Any edit made to a total in the dialog is added to its yesterday baseline as well,
            // so today's usage, current minus yesterday, is unchanged. Example: raising
            // currenttotal from 1000 MB to 1200 MB moves yesterdaytotal from 900 MB to 1100 MB,
            // and today still shows 100 MB.
            options.yesterdayup = options.yesterdayup + options.currentup - currentupold;
            options.yesterdaydown = options.yesterdaydown + options.currentdown - currentdownold;
            options.yesterdaytotal = options.yesterdaytotal + options.currenttotal - currenttotalold;
            options.peakyesterdayup = options.peakyesterdayup + options.peakup - peakupold;
            options.peakyesterdaydown = options.peakyesterdaydown + options.peakdown - peakdownold;
            options.peakyesterdaytotal = options.peakyesterdaytotal + options.peaktotal - peaktotalold;
            options.offpeakyesterdayup = options.offpeakyesterdayup + options.offpeakup - offpeakupold;
            options.offpeakyesterdaydown = options.offpeakyesterdaydown + options.offpeakdown - offpeakdownold;
            options.offpeakyesterdaytotal = options.offpeakyesterdaytotal + options.offpeaktotal - offpeaktotalold;
        }
        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            // Opens readme.txt with the shell's default handler, from the executable's folder.
            Process.Start(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "readme.txt"));
        }         
    }
}
