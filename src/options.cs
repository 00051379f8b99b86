/*
 * Keeps every DataCapper setting and usage counter in static fields, and moves them to and from
 * config.xml in the user's local application data folder. loadOptions fills all the fields from
 * that file, first creating it from defaultconfig.xml in the executable's folder if it is missing.
 * The rest of the program then reads and writes the fields through the static properties.
 * saveOptions writes the current values back and commits them. Nothing is persisted until
 * saveOptions runs, so loadOptions has to run before the properties hold real values.
 */
namespace DataCapper
{
    using System;
    using System.Linq;
    using System.Windows.Forms;

    static class options
    {
        /// <summary>
        /// Every field is read from, and written to, the config key that has the same name without
        /// the leading underscore. So a new setting needs a field, a line in loadOptions, a line in
        /// saveOptions, a property, and the key in defaultconfig.xml.
        /// </summary>
        private static int _cap, _capspeed, _daycap, _daycapspeed;
        /// <summary>
        /// The byte counters are long because an int tops out at 2147483647. A count such as
        /// 3000000000 would overflow an int but fits here.
        /// </summary>
        private static long _currentup, _currentdown, _currenttotal;
        private static string _mode;
        /// <summary>
        /// Round-trips through the sortable "s" format, yyyy-MM-ddTHH:mm:ss. Fractional seconds are
        /// dropped on each save.
        /// </summary>
        private static DateTime _currentdateofentry;
        private static int _startofmonth;
        private static bool _firstfirstday, _thirtydaymonth;
        /// <summary>
        /// Same up/down/total layout as the current counters, for the values kept under the
        /// yesterday keys.
        /// </summary>
        private static long _yesterdayup, _yesterdaydown, _yesterdaytotal;
        private static bool _yesterdayover, _todayover;
        private static float _chargerate;
        private static int _ifnumber;
        private static string _ipaddress;
        private static string _community;
        private static bool _includeuploads;
        private static int _datablock;
        /// <summary>
        /// A third up/down/total triple, stored under the previous keys. Like all the long
        /// counters, it is kept in the file as decimal text.
        /// </summary>
        private static long _previousup, _previousdown, _previoustotal;
        /// <summary>
        /// Window bounds stored as TimeSpan text. For example, "18:30:00" parses to 18 hours 30
        /// minutes.
        /// </summary>
        private static TimeSpan _peakstart, _peakend;
        /// <summary>
        /// Peak and off-peak split of the counters, each again as an up/down/total triple.
        /// </summary>
        private static long _peakup, _peakdown, _peaktotal, _offpeakup, _offpeakdown, _offpeaktotal;
        /// <summary>
        /// The yesterday values for the peak and off-peak split, mirroring the fields above.
        /// </summary>
        private static long _peakyesterdayup, _peakyesterdaydown, _peakyesterdaytotal, _offpeakyesterdayup, _offpeakyesterdaydown, _offpeakyesterdaytotal;
        private static int _peakcap, _offpeakcap;
        private static int _peakcapspeed, _offpeakcapspeed;
        private static float _maxcharge;
        private static bool _peakonly;
        private static int _reducepercent;

        /// <summary>
        ///  Loads settings from the config file.
        /// </summary>
        public static void loadOptions()
        {
            // Both branches below open the same path. The else branch only makes sure the file
            // exists first.
            VAkos.Xmlconfig newconfig;
            if (System.IO.File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\DataCapper\config.xml"))
                newconfig = new VAkos.Xmlconfig(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\DataCapper\config.xml", false);
            else
            {
                // CreateDirectory does nothing if the folder already exists, so calling it here is
                // harmless even when only the file is missing.
                System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\DataCapper");
                // "defaultconfig.xml" is taken from the executable's folder, whatever the working
                // directory. Without the overwrite flag this copy throws if the target exists,
                // which is why it only runs when the file is missing.
                System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "defaultconfig.xml"), Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\DataCapper\config.xml");
                // Opens the freshly copied default file. Its values are then read exactly as a
                // user's file would be.
                newconfig = new VAkos.Xmlconfig(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\DataCapper\config.xml", false);
            }
            // All reads share one try block. The first key that throws stops the rest, so fields
            // after it keep whatever values they held before the call.
            try
            {
                // Ints, bools and floats use the config library's typed accessors. Longs and dates
                // are parsed here from the raw Value string.
                _cap = newconfig.Settings["cap"].intValue;
                _capspeed = newconfig.Settings["capspeed"].intValue;
                _daycap = newconfig.Settings["daycap"].intValue;
                _daycapspeed = newconfig.Settings["daycapspeed"].intValue;
                // long.Parse throws on empty, non-numeric or out-of-range text. Any of these lands
                // in the outer catch and its reset prompt.
                _currentup = long.Parse(newconfig.Settings["currentup"].Value);
                _currentdown = long.Parse(newconfig.Settings["currentdown"].Value);
                _currenttotal = long.Parse(newconfig.Settings["currenttotal"].Value);
                _mode = newconfig.Settings["mode"].Value;
                // Values written by saveOptions use the "s" pattern, so ParseExact is tried first.
                try
                {
                    _currentdateofentry = DateTime.ParseExact(newconfig.Settings["currentdateofentry"].Value, "s", null);
                }
                catch (FormatException)
                {
                    // Fallback for text in some other format that DateTime.Parse accepts. If this
                    // also fails, the exception reaches the outer catch below. Only a
                    // FormatException is caught here; any other exception from the first parse
                    // also goes straight to the outer catch.
                    _currentdateofentry = DateTime.Parse(newconfig.Settings["currentdateofentry"].Value);
                }
                _startofmonth = newconfig.Settings["startofmonth"].intValue;
                _firstfirstday = newconfig.Settings["firstfirstday"].boolValue;
                _thirtydaymonth = newconfig.Settings["thirtydaymonth"].boolValue;
                _yesterdayup = long.Parse(newconfig.Settings["yesterdayup"].Value);
                _yesterdaydown = long.Parse(newconfig.Settings["yesterdaydown"].Value);
                _yesterdaytotal = long.Parse(newconfig.Settings["yesterdaytotal"].Value);
                _yesterdayover = newconfig.Settings["yesterdayover"].boolValue;
                _todayover = newconfig.Settings["todayover"].boolValue;
                _chargerate = newconfig.Settings["chargerate"].floatValue;
                _ifnumber = newconfig.Settings["ifnumber"].intValue;
                _ipaddress = newconfig.Settings["ipaddress"].Value;
                _community = newconfig.Settings["community"].Value;
                _includeuploads = newconfig.Settings["includeuploads"].boolValue;
                _datablock = newconfig.Settings["datablock"].intValue;
                _previousup = long.Parse(newconfig.Settings["previousup"].Value);
                _previousdown = long.Parse(newconfig.Settings["previousdown"].Value);
                _previoustotal = long.Parse(newconfig.Settings["previoustotal"].Value);
                // TimeSpan.Parse reads the "hh:mm:ss" text that TimeSpan.ToString writes in
                // saveOptions.
                _peakstart = TimeSpan.Parse(newconfig.Settings["peakstart"].Value);
                _peakend = TimeSpan.Parse(newconfig.Settings["peakend"].Value);
                _peakup = long.Parse(newconfig.Settings["peakup"].Value);
                _peakdown = long.Parse(newconfig.Settings["peakdown"].Value);
                _peaktotal = long.Parse(newconfig.Settings["peaktotal"].Value);
                _offpeakup = long.Parse(newconfig.Settings["offpeakup"].Value);
                _offpeakdown = long.Parse(newconfig.Settings["offpeakdown"].Value);
                _offpeaktotal = long.Parse(newconfig.Settings["offpeaktotal"].Value);
                _peakyesterdayup = long.Parse(newconfig.Settings["peakyesterdayup"].Value);
                _peakyesterdaydown = long.Parse(newconfig.Settings["peakyesterdaydown"].Value);
                _peakyesterdaytotal = long.Parse(newconfig.Settings["peakyesterdaytotal"].Value);
                _offpeakyesterdayup = long.Parse(newconfig.Settings["offpeakyesterdayup"].Value);
                _offpeakyesterdaydown = long.Parse(newconfig.Settings["offpeakyesterdaydown"].Value);
                _offpeakyesterdaytotal = long.Parse(newconfig.Settings["offpeakyesterdaytotal"].Value);
                _peakcap = newconfig.Settings["peakcap"].intValue;
                _offpeakcap = newconfig.Settings["offpeakcap"].intValue;
                _peakcapspeed = newconfig.Settings["peakcapspeed"].intValue;
                _offpeakcapspeed = newconfig.Settings["offpeakcapspeed"].intValue;
                _maxcharge = newconfig.Settings["maxcharge"].floatValue;
                _peakonly = newconfig.Settings["peakonly"].boolValue;
                // Last key read. A failure on any key above skips this assignment too.
                _reducepercent = newconfig.Settings["reducepercent"].intValue;
            }
            catch (Exception)
            {
                // Any failure while reading reaches this prompt, whatever its cause. The user
                // chooses between resetting to the defaults and exiting.
                DialogResult dr = MessageBox.Show("An error occured with the config file, probably you have an older version, reset configuration? (if you choose no, datacapper will exit and you must manually append the extra options in defaultsettings.xml to " + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\DataCapper\config.xml)", "DataCapper: Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                if (dr == DialogResult.Yes)
                {
                    // The true argument overwrites the existing config.xml. The user's saved
                    // counters and settings are therefore replaced by the defaults.
                    System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "defaultconfig.xml"), Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\DataCapper\config.xml", true);
                    // Reloads from the file just reset. If the default file also fails to read,
                    // the prompt appears again, once per failing attempt.
                    loadOptions();
                }
                else
                {
                    // Asks the WPF application to shut down. This method then returns, and the
                    // fields may be only partly loaded.
                    System.Windows.Application.Current.Shutdown();
                }
            }
        }
        /// <summary>
        /// Saves settings to the config file.
        /// </summary>

        public static void saveOptions()
        {
            // Opens the file the same way loadOptions does, so a save also works on a first run
            // with no config.xml yet.
            VAkos.Xmlconfig newconfig;
            if (System.IO.File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\DataCapper\config.xml"))
                newconfig = new VAkos.Xmlconfig(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\DataCapper\config.xml", false);
            else
            {
                System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\DataCapper");
                System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "defaultconfig.xml"), Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\DataCapper\config.xml");
                newconfig = new VAkos.Xmlconfig(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\DataCapper\config.xml", false);
            }
            // Writes go to the in-memory config first. Nothing reaches disk until Commit at the
            // end of the block succeeds.
            try
            {
                // Longs are written as decimal text so that long.Parse in loadOptions can read
                // them back unchanged.
                newconfig.Settings["yesterdayup"].Value = _yesterdayup.ToString();
                newconfig.Settings["yesterdaydown"].Value = _yesterdaydown.ToString();
                newconfig.Settings["yesterdaytotal"].Value = _yesterdaytotal.ToString();
                newconfig.Settings["startofmonth"].intValue = _startofmonth;
                newconfig.Settings["currentup"].Value = _currentup.ToString();
                newconfig.Settings["currentdown"].Value = _currentdown.ToString();
                newconfig.Settings["currenttotal"].Value = _currenttotal.ToString();
                // The "s" format matches the ParseExact call in loadOptions. A value with
                // milliseconds is saved without them.
                newconfig.Settings["currentdateofentry"].Value = _currentdateofentry.ToString("s");
                newconfig.Settings["firstfirstday"].boolValue = _firstfirstday;
                newconfig.Settings["yesterdayover"].boolValue = _yesterdayover;
                newconfig.Settings["todayover"].boolValue = _todayover;
                newconfig.Settings["ifnumber"].intValue = _ifnumber;
                newconfig.Settings["ipaddress"].Value = _ipaddress;
                newconfig.Settings["community"].Value = _community;
                newconfig.Settings["cap"].intValue = _cap;
                newconfig.Settings["capspeed"].intValue = _capspeed;
                newconfig.Settings["daycap"].intValue = _daycap;
                newconfig.Settings["daycapspeed"].intValue = _daycapspeed;
                newconfig.Settings["mode"].Value = _mode;
                newconfig.Settings["startofmonth"].intValue = _startofmonth;
                newconfig.Settings["thirtydaymonth"].boolValue = _thirtydaymonth;
                newconfig.Settings["chargerate"].floatValue = _chargerate;
                newconfig.Settings["includeuploads"].boolValue = _includeuploads;
                newconfig.Settings["datablock"].intValue = _datablock;
                newconfig.Settings["previousup"].Value = _previousup.ToString();
                newconfig.Settings["previousdown"].Value = _previousdown.ToString();
                newconfig.Settings["previoustotal"].Value = _previoustotal.ToString();
                // TimeSpan.ToString gives "hh:mm:ss" text for values under one day, which
                // TimeSpan.Parse reads back.
                newconfig.Settings["peakstart"].Value = _peakstart.ToString();
                newconfig.Settings["peakend"].Value = _peakend.ToString();
                newconfig.Settings["peakup"].Value = _peakup.ToString();
                newconfig.Settings["peakdown"].Value = _peakdown.ToString();
                newconfig.Settings["peaktotal"].Value = _peaktotal.ToString();
                newconfig.Settings["offpeakup"].Value = _offpeakup.ToString();
                newconfig.Settings["offpeakdown"].Value = _offpeakdown.ToString();
                newconfig.Settings["offpeaktotal"].Value = _offpeaktotal.ToString();
                newconfig.Settings["peakyesterdayup"].Value = _peakyesterdayup.ToString();
                newconfig.Settings["peakyesterdaydown"].Value = _peakyesterdaydown.ToString();
                newconfig.Settings["peakyesterdaytotal"].Value = _peakyesterdaytotal.ToString();
                newconfig.Settings["offpeakyesterdayup"].Value = _offpeakyesterdayup.ToString();
                newconfig.Settings["offpeakyesterdaydown"].Value = _offpeakyesterdaydown.ToString();
                newconfig.Settings["offpeakyesterdaytotal"].Value = _offpeakyesterdaytotal.ToString();
                newconfig.Settings["peakcap"].intValue = _peakcap;
                newconfig.Settings["offpeakcap"].intValue = _offpeakcap;
                newconfig.Settings["peakcapspeed"].intValue = _peakcapspeed;
                newconfig.Settings["offpeakcapspeed"].intValue = _offpeakcapspeed;
                newconfig.Settings["maxcharge"].floatValue = _maxcharge;
                newconfig.Settings["peakonly"].boolValue = _peakonly;
                newconfig.Settings["reducepercent"].intValue = _reducepercent;
                // Persists all the assignments above together. An exception before this line
                // leaves the file on disk as it was.
                newconfig.Commit();
            }
            catch (Exception)
            {

                // Same recovery as in loadOptions. Here, though, choosing Yes discards the
                // in-memory values being saved, because the reload overwrites them with the
                // defaults.
                DialogResult dr = MessageBox.Show("An error occured with the config file, probably you have an older version, reset configuration? (if you choose no, datacapper will exit and you must manually append the extra options in defaultsettings.xml to " + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\DataCapper\config.xml)", "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                if (dr == DialogResult.Yes)
                {
                    // Overwrites config.xml with the defaults before reloading.
                    System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "defaultconfig.xml"), Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\DataCapper\config.xml", true);
                    // Refills every field from the reset file, so any counters held only in memory
                    // are lost.
                    loadOptions();
                }
                else
                {
                    // Requests shutdown. saveOptions then returns to its caller without having
                    // saved.
                    System.Windows.Application.Current.Shutdown();
                }
            }
        }
        /// <summary>
        /// Each property is a plain pass-through to its field, with no range checks. A setter
        /// changes memory only; saveOptions must run for the change to reach config.xml.
        /// </summary>
        public static int reducepercent
        {
            get { return _reducepercent; }
            set { _reducepercent = value; }
        }
        public static bool peakonly
        {
            get { return _peakonly; }
            set { _peakonly = value; }
        }
        public static float maxcharge
        {
            get { return _maxcharge; }
            set { _maxcharge = value; }
        }
        /// <summary>
        /// peakstart and peakend are stored as separate TimeSpans. Nothing here checks that the
        /// start is earlier than the end.
        /// </summary>
        public static TimeSpan peakstart
        {
            get { return _peakstart; }
            set { _peakstart = value; }
        }
        public static TimeSpan peakend
        {
            get { return _peakend; }
            set { _peakend = value; }
        }
        /// <summary>
        /// The peak and off-peak counters are ordinary settable values. This class keeps no link
        /// between them and the totals; callers update each one.
        /// </summary>
        public static long peakup
        {
            get { return _peakup; }
            set { _peakup = value; }
        }
        public static long peakdown
        {
            get { return _peakdown; }
            set { _peakdown = value; }
        }
        public static long peaktotal
        {
            get { return _peaktotal; }
            set { _peaktotal = value; }
        }
        public static long offpeakup
        {
            get { return _offpeakup; }
            set { _offpeakup = value; }
        }
        public static long offpeakdown
        {
            get { return _offpeakdown; }
            set { _offpeakdown = value; }
        }
        public static long offpeaktotal
        {
            get { return _offpeaktotal; }
            set { _offpeaktotal = value; }
        }
        /// <summary>
        /// ifnumber, ipaddress and community are passed through as loaded. No format check is made
        /// on the address or any other value here.
        /// </summary>
        public static int ifnumber
        {
            get { return _ifnumber; }
            set { _ifnumber = value; }
        }
        public static string ipaddress
        {
            get { return _ipaddress; }
            set { _ipaddress = value; }
        }

        /// <summary>
        /// Yesterday's peak and off-peak values, persisted by saveOptions like the other counters.
        /// </summary>
        public static long peakyesterdayup
        {
            get { return _peakyesterdayup; }
            set { _peakyesterdayup = value; }
        }
        public static long peakyesterdaydown
        {
            get { return _peakyesterdaydown; }
            set { _peakyesterdaydown = value; }
        }
        public static long peakyesterdaytotal
        {
            get { return _peakyesterdaytotal; }
            set { _peakyesterdaytotal = value; }
        }
        public static long offpeakyesterdayup
        {
            get { return _offpeakyesterdayup; }
            set { _offpeakyesterdayup = value; }
        }
        public static long offpeakyesterdaydown
        {
            get { return _offpeakyesterdaydown; }
            set { _offpeakyesterdaydown = value; }
        }
        public static long offpeakyesterdaytotal
        {
            get { return _offpeakyesterdaytotal; }
            set { _offpeakyesterdaytotal = value; }
        }

        /// <summary>
        /// Saved verbatim into the community key.
        /// </summary>
        public static string community
        {
            get { return _community; }
            set { _community = value; }
        }
        /// <summary>
        /// The cap and speed settings are ints, read with the config's integer accessor. Their
        /// units are not set by this class.
        /// </summary>
        public static int daycap
        {
            get { return _daycap; }
            set { _daycap = value; }
        }
        public static int cap
        {
            get { return _cap; }
            set { _cap = value; }
        }
        public static int peakcap
        {
            get { return _peakcap; }
            set { _peakcap = value; }
        }
        public static int offpeakcap
        {
            get { return _offpeakcap; }
            set { _offpeakcap = value; }
        }
        public static int peakcapspeed
        {
            get { return _peakcapspeed; }
            set { _peakcapspeed = value; }
        }
        public static int offpeakcapspeed
        {
            get { return _offpeakcapspeed; }
            set { _offpeakcapspeed = value; }
        }
        public static int capspeed
        {
            get { return _capspeed; }
            set { _capspeed = value; }
        }
        public static int daycapspeed
        {
            get { return _daycapspeed; }
            set { _daycapspeed = value; }
        }
        /// <summary>
        /// Any string is accepted and written back as-is. The values that mean something are
        /// decided by the code that reads the mode.
        /// </summary>
        public static string mode
        {
            get { return _mode; }
            set { _mode = value; }
        }
        /// <summary>
        /// The current counters reach disk only through saveOptions. A shutdown without a save
        /// loses changes made since the last save.
        /// </summary>
        public static long currentup
        {
            get { return _currentup; }
            set { _currentup = value; }
        }
        public static long currenttotal
        {
            get { return _currenttotal; }
            set { _currenttotal = value; }
        }
        public static long currentdown
        {
            get { return _currentdown; }
            set { _currentdown = value; }
        }
        /// <summary>
        /// A float, like maxcharge. It is read and written through the config's float accessor.
        /// </summary>
        public static float chargerate
        {
            get { return _chargerate; }
            set { _chargerate = value; }
        }
        /// <summary>
        /// A value set here with sub-second precision comes back from disk with those fractions cut
        /// off.
        /// </summary>
        public static DateTime currentdateofentry
        {
            get { return _currentdateofentry; }
            set { _currentdateofentry = value; }
        }
        /// <summary>
        /// An int with no range check here. Code that reads it decides which values are valid.
        /// </summary>
        public static int startofmonth
        {
            get { return _startofmonth; }
            set { _startofmonth = value; }
        }
        public static bool thirtydaymonth
        {
            get { return _thirtydaymonth; }
            set { _thirtydaymonth = value; }
        }
        /// <summary>
        /// Bool flags are read and written through the config's boolean accessor.
        /// </summary>
        public static bool firstfirstday
        {
            get { return _firstfirstday; }
            set { _firstfirstday = value; }
        }
        /// <summary>
        /// The yesterday counters are set by callers and persisted under their yesterday keys.
        /// </summary>
        public static long yesterdayup
        {
            get { return _yesterdayup; }
            set { _yesterdayup = value; }
        }
        public static long yesterdaydown
        {
            get { return _yesterdaydown; }
            set { _yesterdaydown = value; }
        }
        public static long yesterdaytotal
        {
            get { return _yesterdaytotal; }
            set { _yesterdaytotal = value; }
        }
        /// <summary>
        /// todayover and yesterdayover are plain flags saved with the other settings. This class
        /// does not compute them.
        /// </summary>
        public static bool todayover
        {
            get { return _todayover; }
            set { _todayover = value; }
        }
        public static bool yesterdayover
        {
            get { return _yesterdayover; }
            set { _yesterdayover = value; }
        }
        public static bool includeuploads
        {
            get { return _includeuploads; }
            set { _includeuploads = value; }
        }
        /// <summary>
        /// An int persisted under the datablock key, like the other integer settings.
        /// </summary>
        public static int datablock
        {
            get { return _datablock; }
            set { _datablock = value; }
        }
        /// <summary>
        /// previousup, previousdown and previoustotal are a long triple persisted under the
        /// previous keys.
        /// </summary>
        public static long previousup
        {
            get { return _previousup; }
            set { _previousup = value; }
        }
        public static long previoustotal
        {
            get { return _previoustotal; }
            set { _previoustotal = value; }
        }
        public static long previousdown
        {
            get { return _previousdown; }
            set { _previousdown = value; }
        }
    }
}
