/*
 * Tracks timer activity for the main window and handles its configuration files, registration keys
 * and update checks. Start and stop handlers log each action as a row in the tracker's
 * TimerActions table. The focus, inactivity and left-on checks query that table with date-filtered
 * selects, then send their results to each tab's TotalTimeControl or to a reused notification box.
 * Tab renames keep each tab's Name, Text and its controls' Category in step, since lookups by tab
 * name rely on that. Configuration helpers pause the save and backup timers while they write a
 * default config, or repoint to or move the config, backup and log files. The version check posts
 * instance details to a server and reads a small XML reply.
 */
using System;
using System.ServiceModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Data;
using System.Xml;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Diagnostics;
using System.Security.Cryptography;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Net.Cache;


namespace WatchMe
{
    public partial class MainForm : Form {
        /// <summary>
        /// Renames a tab and copies the new name onto every recognised control on its layout panel.
        /// saveTimer is stopped for the whole update and restarted at the end. The restart happens
        /// even if the timer was not running before the call.
        /// </summary>
        private void RenameTab(TabPage tab, string newName)
        {
            saveTimer.Stop();

            tab.Text = newName;
            // tab name & TimerControl category must always be in-sync because home-grown code depends on it
            tab.Name = newName; 
            // loop through the controls and update the category
            foreach (Control c in GetLayoutPanelForTab(tab).Controls)
            {
                // Types are matched by their exact lower-cased full type name, so a control of a
                // derived type is not matched and is left unchanged. TotalTimeControl shows the
                // name through SubTotalText rather than a Category property.
                if (c.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
                {
                    ((TimerControl)c).Category = newName;
                }
                else if (c.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
                {
                    ((CountdownControl)c).Category = newName;
                }
                else if (c.GetType().ToString().ToLower().Equals("watchme.countercontrol"))
                {
                    ((CounterControl)c).Category = newName;
                }
                else if (c.GetType().ToString().ToLower().Equals("watchme.totaltimecontrol"))
                {
                    ((TotalTimeControl)c).SubTotalText = newName;
                }
            }

            saveTimer.Start();
        }
        
        /// <summary>
        /// Appends one line of the form "&lt;local time&gt; : text" to LogFilePath. StreamWriter
        /// creates the file when it is missing, and AppendText extends it when it exists. The file
        /// is opened and closed again on every call, so no handle is held between entries.
        /// </summary>
        public void WriteToLogFile(string textToLog) {
            StreamWriter logWriter;

            if (!File.Exists(LogFilePath))
            {
                logWriter = new StreamWriter(LogFilePath);
            }
            else
            {
                logWriter = File.AppendText(LogFilePath);
            }

            // DateTime.ToString() uses the current culture, so the timestamp format depends on the
            // machine's regional settings.
            logWriter.WriteLine(DateTime.Now.ToString() + " : " + textToLog);
            logWriter.Close();
        }
        // Used to write errors to the log out/handled within all try/catch blocks
        public void WriteToServiceLog(string textToLog)
        {
            // Outside DebugMode the text is dropped. Inside it, each entry goes at the front of
            // serviceLog, so the newest entry reads first.
            if (DebugMode)
            {
				serviceLog = DateTime.Now.ToString() + " : " + textToLog + Environment.NewLine + serviceLog;
			}
        }

        /// <summary>
        /// Adds a TimerActions row stamped with the current time. A null timer stands for an
        /// app-level event: it gets an empty GUID string and zero ticks, which the inactivity and
        /// left-on warnings use. For Pro users, starts and stops also feed the focus-light tooltip
        /// history.
        /// </summary>
        private void RecordTimerAction(TimerControl timer, short action)
        {
            if (timer == null)
            {                
                tracker.TimerActions.AddTimerActionsRow(string.Empty, DateTime.Now, action, 0);
            }
            else
            {                
                // This row is added before CurrentFocusSwitches runs below, so a Stopped action
                // counts itself. The switch count is then at least one unless the focus window is
                // zero minutes.
                tracker.TimerActions.AddTimerActionsRow(timer.TimerGUID.ToString(), DateTime.Now, action, timer.CurrentTicks);

                // Last #[focusSwitches] # under [focusMinutes] minutes
                // currently don't stop two timers at once, so don't worry about that
                if (action == (short) TimerControl.TimerAction.Stopped && Pro)
                {
                    // want to keep around enough entries to recalculate focus anew if option is changed
                    int switches = CurrentFocusSwitches();                    
                    // Caps the history at twice the current switch count, leaving room for the new
                    // entry. Example: switches = 3 gives a cap of 6. With 6 entries, 6 + 1 > 6, so
                    // one oldest entry is removed and the new one brings the list back to 6.
                    if (focusLightToolTipEntries.Count + 1 > switches * 2) {
                        focusLightToolTipEntries.RemoveRange(0, focusLightToolTipEntries.Count + 1 - (switches * 2));
                    }
                    
                    focusLightToolTipEntries.Add(DateTime.Now.ToLongTimeString() + ": Stopped " + timer.TimerName + " (" + timer.Category + ")");
                    
                    SetFocusLightToolTip();                    
                }
                else if (action == (short) TimerControl.TimerAction.Started && Pro)
                {
                    // Starts are added without trimming; only a later stop trims the list back to
                    // the cap.
                    focusLightToolTipEntries.Add(DateTime.Now.ToLongTimeString() + ": Started " + timer.TimerName + " (" + timer.Category + ")");

                    SetFocusLightToolTip();
                }
            }
        }
        
        // ConvertDateTimetoISOString
        // given a datetime, returns an ISO8601 formatted string of that datetime (i.e. ISO8601)
        private string ConvertDateTimetoISOString(DateTime dateToConvert)
        {
            // The "o" round-trip format gives yyyy-MM-ddTHH:mm:ss.fffffffK. The DataTable.Select
            // filters below wrap this value in # date delimiters.
            return dateToConvert.ToString("o"); // the .NET 2.0+ recommended shortcut to returning an ISO8601-conforming string
        }
        
        /// <summary>
        /// Counts Stopped actions in the last OptionFocusMinutes. Example: with 60 minutes, every
        /// Stopped row stamped within the past hour is counted. Reset and ForgotActivity rows do
        /// not count.
        /// </summary>
        private int CurrentFocusSwitches()
        {
            // Get timer activities that are less than or equal to option minutes old
            string queryString = "ActionDateTime >= #" + ConvertDateTimetoISOString(DateTime.Now.Subtract(TimeSpan.FromMinutes(OptionFocusMinutes))) + "# AND ActionType = " + ((short)TimerControl.TimerAction.Stopped);

            return tracker.TimerActions.Select(queryString).Length;
        }

        /// <summary>
        /// Returns true only when no timer is running and none of Stopped, ForgotActivity or Reset
        /// was logged in the last OptionInactivityMinutes. Started is not in the filter, because a
        /// running timer already makes the result false. CalculateInactivity logs ForgotActivity
        /// after each warning, which counts as activity. Example: with 30 minutes, a warning shown
        /// now blocks the next one for 30 minutes.
        /// </summary>
        private bool IsInactive() {
            bool warning = false;

            if (!IsAnyTimerRunning()) {
                // Some record of activity (or of an earlier warning) in the last x minutes if none running
                string queryString = "ActionDateTime >= #" + ConvertDateTimetoISOString(DateTime.Now.Subtract(TimeSpan.FromMinutes(OptionInactivityMinutes))) + "# AND (ActionType = " + ((short)TimerControl.TimerAction.Stopped) + " OR ActionType = " + ((short)TimerControl.TimerAction.ForgotActivity) + " OR ActionType = " + ((short)TimerControl.TimerAction.Reset) + ")";

                warning = (tracker.TimerActions.Select(queryString).Length == 0);
            }

            return warning;
        }
        
        /// <summary>
        /// Returns true once any running TimerControl has run at least OptionTimerLeftOnMinutes
        /// since its LastTimeStarted. The break sits in the outer loop, so the rest of the current
        /// tab is still scanned but no later tab is. Countdowns and counters are of other types and
        /// are never tested.
        /// </summary>
        private bool IsLeftOn() {
            bool warning = false;

            foreach (TabPage tabInSet in tabControl.TabPages) {
                if (warning) {
                    break;
                }

                foreach (Control c in GetLayoutPanelForTab(tabInSet).Controls) {
                    if (c.GetType().ToString().ToLower().Equals("watchme.timercontrol") && ((TimerControl)c).IsRunning) {
                        // If it's been running longer than x minutes
                        TimeSpan thisTimerSpan = DateTime.Now.Subtract(((TimerControl)c).LastTimeStarted);

                        if (thisTimerSpan.TotalMinutes >= OptionTimerLeftOnMinutes) {
                            warning = true;
                        }
                    }
                }
            }

            return warning;
        }
        
        /// <summary>
        /// Chooses a light colour from the Stopped count in the focus window. Example: with
        /// OptionFocusSwitches = 5, counts 0 to 5 are green, 6 and 7 are yellow (up to 7.5), and 8
        /// or more are red. Nothing happens when the focus light option is off.
        /// </summary>
        private void CalculateFocus() {
            if (OptionShowFocusLight) {
                int switches = CurrentFocusSwitches();

                if (switches <= OptionFocusSwitches) {
                    SetFocusGreen(switches, OptionFocusMinutes);
                }
                else if (switches > OptionFocusSwitches && switches <= (OptionFocusSwitches * 1.5))
                {
                    SetFocusYellow(switches, OptionFocusMinutes);
                }
                else
                {
                    SetFocusRed(switches, OptionFocusMinutes);
                }
            }
        }

        private void CalculateInactivity() {
            // The warning fires on each call while the conditions hold. The ForgotActivity row
            // logged at the end is what stops it from firing again until the inactivity window has
            // passed.
            if (OptionWarnIfNotActive && IsInactive()) {
                string notificationTitle = "Inactivity Warning at " + DateTime.Now.ToShortTimeString();
                string notificationText = "There has been no timer activity in the last " + (OptionInactivityMinutes == 1 ? "minute" : OptionInactivityMinutes.ToString() + " minutes") + ". You may have forgotten to start one of your timers.";

                // Only one notification box can exist at a time
                if (inactivityNotification == null || inactivityNotification.IsDisposed) {
                    inactivityNotification = new NotificationBox();
                }

                inactivityNotification.Title = notificationTitle;
                inactivityNotification.NotificationText = notificationText;
                inactivityNotification.Show();

                RecordTimerAction(null, (short) TimerControl.TimerAction.ForgotActivity);
            }
        }
        
        /// <summary>
        /// Pro-only check. After it warns, snoozeLeftOnUntil blocks another warning for the same
        /// number of minutes. Example: with 45 minutes, a warning shown now suppresses the next one
        /// for 45 minutes even if the timer keeps running.
        /// </summary>
        private void CalculateTimerLeftOn() {
            if (OptionWarnIfTimerLeftOn && Pro) {
                // CompareTo greater than zero means now is strictly after the snooze time.
                // IsLeftOn is only scanned once the snooze has expired.
                if ((DateTime.Now.CompareTo(snoozeLeftOnUntil) > 0) && IsLeftOn())
                {
                    string notificationTitle = "Timer Left On at " + DateTime.Now.ToShortTimeString();
                    string notificationText = "One or more timers have been left running longer than " + (OptionTimerLeftOnMinutes == 1 ? "a minute" : OptionTimerLeftOnMinutes.ToString() + " minutes") + ". You may have forgotten to stop one of your timers when you were done.";

                    // Only one notification box can exist at a time
                    if (timerLeftOnNotification == null || timerLeftOnNotification.IsDisposed) {
                        timerLeftOnNotification = new NotificationBox();
                    }
                    
                    timerLeftOnNotification.Title = notificationTitle;
                    timerLeftOnNotification.NotificationText = notificationText;
                    timerLeftOnNotification.Show();
                    
                    // The snooze time is reset only when a warning is actually shown.
                    snoozeLeftOnUntil = DateTime.Now.AddMinutes(OptionTimerLeftOnMinutes);

                    RecordTimerAction(null, (short) TimerControl.TimerAction.ForgotStop);
                }
            }
        }
        

        // Sets the focus icon (light bulb) on all the TabPages on all sets to green
        // and, if found, updates the total subtotal on these pages for the same thing
        private void SetFocusGreen(int switches, int minutes)
        {   
            // Without total controls there is no light to update. Each tab's panel is expected to
            // contain the control that GetSubTotalControlInPanel looks up.
            if (totalControlsExist)
            {
                foreach (TabPage tabInSet in tabControl.TabPages)
                {
                    TableLayoutPanel panel = GetLayoutPanelForTab(tabInSet);

                    // search this panel for this a TotalTimeControl 
                    GetSubTotalControlInPanel(panel).SetFocusGreen(switches, minutes);
                }
            }
        }
        
        // Sets the focus icon (light bulb) on all the TabPages on all sets to yellow
        // and, if found, updates the total subtotal on these pages for the same thing
        private void SetFocusYellow(int switches, int minutes)
        {
            // Same walk as SetFocusGreen, applying the yellow state with the same switch count and
            // window.
            if (totalControlsExist)
            {
                foreach (TabPage tabInSet in tabControl.TabPages)
                {
                    TableLayoutPanel panel = GetLayoutPanelForTab(tabInSet);

                    // search this panel for this a TotalTimeControl 
                    GetSubTotalControlInPanel(panel).SetFocusYellow(switches, minutes);
                }
            }
        }

        // Sets the focus icon (light bulb) on all the TabPages on all sets to red
        // and, if found, updates the total subtotal on these pages for the same thing
        private void SetFocusRed(int switches, int minutes)
        {
            // Same walk as SetFocusGreen, applying the red state.
            if (totalControlsExist)
            {
                foreach (TabPage tabInSet in tabControl.TabPages)
                {
                    TableLayoutPanel panel = GetLayoutPanelForTab(tabInSet);

                    // search this panel for this a TotalTimeControl 
                    GetSubTotalControlInPanel(panel).SetFocusRed(switches, minutes);
                }
            }
        }

        // Sets the text of the light bulb icon(s)
        private void SetFocusLightToolTip()
        {
            // Builds the same tooltip for every tab's total control, since all tabs show one
            // shared focus history.
            if (totalControlsExist)
            {
                foreach (TabPage tabInSet in tabControl.TabPages)
                {
                    TableLayoutPanel panel = GetLayoutPanelForTab(tabInSet);

                    TotalTimeControl focusIcon = GetSubTotalControlInPanel(panel);
                    string toolTip = string.Empty;

                    foreach (string entry in focusLightToolTipEntries)
                    {
                        // Each entry goes in front of the text built so far, so the tooltip lists
                        // the newest action first.
                        toolTip = entry + Environment.NewLine + toolTip;
                    }
                    focusIcon.FocusLightToolTip = toolTip;
                }
            }
        }

        /// <summary>
        /// Exits the whole application through Application.Exit.
        /// </summary>
        private void Quit() {
            Application.Exit();
        }
        
        /// <summary>
        /// Runs a silent version check when the interval for the chosen frequency has passed since
        /// OptionLastUpdateCheck. Any frequency value other than the three listed does nothing. The
        /// UpdateMajor case uses a seven-day interval.
        /// </summary>
        private void AutoCheckForNewVersion() {
            switch (OptionUpdateFrequency) {
                case (int)UpdateFrequency.Daily:
                    // DateTime.Compare returning zero or less means the last check plus one day is
                    // now or earlier, so the check is due.
                    if (DateTime.Compare(OptionLastUpdateCheck.AddDays(1), DateTime.Now) <= 0) // if 1+ days have passed
                    {
                        CheckForNewVersion(false);
                    }
                    break;

                case (int)UpdateFrequency.UpdateMajor: // weekly
                    if (DateTime.Compare(OptionLastUpdateCheck.AddDays(7), DateTime.Now) <= 0) // if 7+ days have passed
                    {
                        CheckForNewVersion(false);
                    }
                    break;

                // AddMonths goes by calendar months, so the interval varies with month length.
                case (int)UpdateFrequency.Monthly:
                    if (DateTime.Compare(OptionLastUpdateCheck.AddMonths(1), DateTime.Now) <= 0) // if 1+ months have passed
                    {
                        CheckForNewVersion(false);
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Posts a form-encoded request and reads an XML reply with root element wmv. The date of
        /// the last check is saved only if no exception occurred and the reply had no error
        /// element. A newer version leads to a download prompt. With showResultsIfNoUpdate, a
        /// successful check with no newer version shows an up-to-date message. Nothing runs when
        /// the machine reports no network.
        /// </summary>
        private void CheckForNewVersion(bool showResultsIfNoUpdate) {
            if (NetworkInterface.GetIsNetworkAvailable()) {
                this.Cursor = Cursors.WaitCursor;
                this.Refresh(); 

                Version latestVersion = null;
                // Falls back to the current time so that the release date shown in the prompt
                // still has a value when the reply omits rd.
                DateTime releaseDate = DateTime.Now; // in case we don't get one for some reason, don't fail
                string errorMessage = string.Empty;
                string message  = string.Empty;
                string downloadURL = string.Empty;                
                HttpWebRequest serverRequest;
                HttpWebResponse serverResponse = null;
                XmlTextReader xmlReader = null;
                // Cleared by any exception or by a returned error element. When it is false,
                // OptionLastUpdateCheck is not changed, so the automatic check tries again on its
                // next run.
                bool saveOptionLastUpdateCheckDate = true;

                try {
                    serverRequest = (HttpWebRequest) WebRequest.Create(VERSIONCHECK_URL);
                    serverRequest.Method = "POST";
                    serverRequest.UserAgent = Application.ProductName + "\\" + Application.ProductVersion;
                    // Timeout is in milliseconds. A slow server raises a WebException, which the
                    // catch block below handles.
                    serverRequest.Timeout = 5000; // i.e. 5 seconds                  
                    serverRequest.ContentType = "application/x-www-form-urlencoded";

                    // Every value sent is escaped with Uri.EscapeDataString except the runtime
                    // version, which is sent as is. The OS and runtime versions are combined into
                    // one osInfo field in brackets.
                    string messageToServer = "instanceID=" + Uri.EscapeDataString(instanceGUID) + "&versionNum=" + Uri.EscapeDataString(Application.ProductVersion) + "&osInfo=[OS:" + Uri.EscapeDataString(Environment.OSVersion.ToString()) + "][FW:" + Environment.Version.ToString() + "]";
                    
                    // user info
                    if (Pro)
                    {
                        messageToServer += "&email=" + Uri.EscapeDataString(RegEmail) + "&regKey=" + Uri.EscapeDataString(RegKey);
                    }
                    
                    // The body must be written and the request stream closed before GetResponse is
                    // called.
                    StreamWriter myWriter = new StreamWriter(serverRequest.GetRequestStream()); // write the message to the request
                    myWriter.Write(messageToServer);
                    myWriter.Close();
                    
                    serverResponse = (HttpWebResponse) serverRequest.GetResponse();

                    xmlReader = new XmlTextReader(serverResponse.GetResponseStream());
                    // DTDs are prohibited and no resolver is set, so the reply cannot pull in
                    // external entities.
                    xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                    xmlReader.XmlResolver = null;
                    // MoveToContent skips the declaration and whitespace so that the root element
                    // is checked next.
                    xmlReader.MoveToContent();

                    string elementName = "";
                
                    if ((xmlReader.NodeType == XmlNodeType.Element) && (xmlReader.Name == "wmv")) // WatchMe.net Version response
                    {
                        // Keeps the name of the most recent start element and assigns the next
                        // text node by that name. Example: <vn>2.1.0</vn> sets latestVersion to
                        // 2.1.0. Unknown element names are ignored.
                        while (xmlReader.Read()) {
                            if (xmlReader.NodeType == XmlNodeType.Element) {
                                elementName = xmlReader.Name;
                            }
                            else if (xmlReader.NodeType == XmlNodeType.Text && xmlReader.HasValue && elementName != null) {
                                switch (elementName) {
                                    case "vn":
                                        // A malformed vn or rd throws into the catch block. Fields
                                        // read before the bad element keep their values, so a
                                        // valid vn read earlier still triggers the prompt below.
                                        latestVersion = new Version(xmlReader.Value);
                                        break;

                                    case "rd":
                                        releaseDate = DateTime.Parse(xmlReader.Value);
                                        break;

                                    case "m":
                                        message = xmlReader.Value;
                                        break;

                                    case "durl":
                                        downloadURL = xmlReader.Value;
                                        break;

                                    case "error":
                                        errorMessage = xmlReader.Value;
                                        break;
                                }
                            }
                        }
                    }
                }
                catch (Exception versionCheckError) { // if there were any errors, just ignore them (safety code - update failures are not a huge deal)
                    // Errors are swallowed on purpose. In DebugMode the message is also shown.
                    if (DebugMode)
                    {
                        MessageBox.Show(versionCheckError.Message, "Error During Version Check", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    saveOptionLastUpdateCheckDate = false;
                }
                finally {
                    // Always close these in case there were errors on the connection, two most likely to be used later
                    if (xmlReader != null) {
                        xmlReader.Close();
                    }

                    if (serverResponse != null) {
                        serverResponse.Close();
                    }

                    this.Cursor = Cursors.Default;

                    if (DebugMode && errorMessage.Length > 0)
                    {
                        MessageBox.Show(errorMessage, "Error During Version Check", MessageBoxButtons.OK, MessageBoxIcon.Error);                    
                    }

                    // A server-reported error blocks saving the check date, just as an exception
                    // does.
                    if (errorMessage.Length > 0)
                    {
                        saveOptionLastUpdateCheckDate = false;
                    } 

                    if (saveOptionLastUpdateCheckDate)
                    {
                        // Store the date we last checked for updates in our options
                        OptionLastUpdateCheck = DateTime.Now;
                        // SaveConfigData writes the new last-check date out straight away.
                        SaveConfigData();
                    }
                }

                // Without a vn element nothing is shown, even when showResultsIfNoUpdate is set.
                if (latestVersion != null) {
                    Version thisVersion = new Version(Application.ProductVersion);
                
                    // Version compares field by field. Example: running 1.2.3 against latest 1.3
                    // gives a negative result because minor 2 is less than 3, so the prompt
                    // appears.
                    if (thisVersion.CompareTo(latestVersion) < 0) {
                        string caption = "New Version Available";
                        string text = "There is a new version of " + Application.ProductName + " (ver " + latestVersion.ToString() + ", released on " + releaseDate.ToShortDateString() + ") availble for download.";

                        if (message.Length > 0) {
                            text += Environment.NewLine + Environment.NewLine + message;
                        }

                        text += Environment.NewLine + Environment.NewLine + "Do you wish to download this new version?";

                        if ((DialogResult.Yes == MessageBox.Show(this, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))) {
                            Uri downloadUri;

                            // Only an absolute http or https URL from the reply is opened.
                            // Anything else means a Yes answer does nothing.
                            if (Uri.TryCreate(downloadURL, UriKind.Absolute, out downloadUri) && (downloadUri.Scheme == Uri.UriSchemeHttp || downloadUri.Scheme == Uri.UriSchemeHttps)) {
                                Program.Open(downloadUri.AbsoluteUri);
                            }
                        }
                    }
                    else if (showResultsIfNoUpdate && saveOptionLastUpdateCheckDate) {
                        string caption = "No New Version Available";
                        string text = "You are currently running the latest version (ver " + Application.ProductVersion + ") of " + Application.ProductName + ".";

                        MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        // Check to see if tab exists over all sets
        public bool DoesTabExist(string tabName) {
            // TabControl.TabPages[string] looks tabs up by Name, so this depends on RenameTab
            // keeping Name equal to the visible text.
            return (tabControl.TabPages[tabName] != null);
        }

        // When all else fails, this lets you start with a blank config file
        private bool WriteNewConfigFile(string directory) {
            // Replaces configData with a default set: one category, four plain timers, one timer
            // with a five-minute alert, a one-hour countdown and a counter. It then writes the
            // result to directory. configData is replaced in memory even if the write fails.
            bool success = false;

            // Save the registration info before starting from scratch
            string savedRegEmail = string.Empty;
            string savedRegKey = string.Empty;
            bool registrationIsSaved = false;

            // Pro and the registration values are read before configData is replaced, so they can
            // be added back to the new settings afterwards.
            if (Pro)
            {
                savedRegEmail = RegEmail;
                savedRegKey = RegKey;
                registrationIsSaved = true;
            }
            
            configData = new ConfigurationData();

            // Add a default category
            configData.Categories.AddCategoriesRow(DEFAULT_TABNAME, (short) 0);

            // Add four plain timers
            configData.Timers.AddTimersRow(Guid.NewGuid(), 0, "Timer 1", string.Empty, false, false, string.Empty, configData.Categories.FindByName(DEFAULT_TABNAME), 400, 400, 0, false, 0, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, (short) TimerControl.TimerControlType.Timer);           
            // All the plain timers use the default category row found by name, so the category
            // must be added before them.
            configData.Timers.AddTimersRow(Guid.NewGuid(), 0, "Timer 2", string.Empty, false, false, string.Empty, configData.Categories.FindByName(DEFAULT_TABNAME), 400, 400, 0, false, 0, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, (short) TimerControl.TimerControlType.Timer);
            configData.Timers.AddTimersRow(Guid.NewGuid(), 0, "Timer 3", string.Empty, false, false, string.Empty, configData.Categories.FindByName(DEFAULT_TABNAME), 400, 400, 0, false, 0, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, (short) TimerControl.TimerControlType.Timer);
            configData.Timers.AddTimersRow(Guid.NewGuid(), 0, "Timer 4", string.Empty, false, false, string.Empty, configData.Categories.FindByName(DEFAULT_TABNAME), 400, 400, 0, false, 0, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, (short) TimerControl.TimerControlType.Timer);
            
            // Add a timer with a 5 minute alert
            ConfigurationData.TimersRow timer5;

            // These rows are filled column by column with NewTimersRow and then added, instead of
            // using the positional AddTimersRow overload.
            timer5 = configData.Timers.NewTimersRow();
            timer5.TimerGUID = Guid.NewGuid();
            timer5.CurrentTicks = 0;
            timer5.Name = "Timer 5 (with alert)";
            timer5.Note = string.Empty;
            timer5.Category = DEFAULT_TABNAME;
            timer5.LastReset = DateTime.MinValue;
            timer5.LastStart = DateTime.MinValue;
            timer5.LastStop = DateTime.MinValue;
            timer5.IsCountdown = false;
            configData.Timers.AddTimersRow(timer5);

            ConfigurationData.TimerAlertsRow timerAlert5;

            timerAlert5 = configData.TimerAlerts.NewTimerAlertsRow();
            timerAlert5.TimerAlertGUID = Guid.NewGuid();
            timerAlert5.Hours = 0;
            timerAlert5.Minutes = 5;
            timerAlert5.Seconds = 0;
            timerAlert5.DisplayMessageOnAlert = true;
            timerAlert5.StopAfterAlert = false;
            timerAlert5.BeepOnAlert = false;
            timerAlert5.LaunchAppOnAlert = false;
            timerAlert5.LaunchPath = string.Empty;
            timerAlert5.PlaySoundOnAlert = false;
            timerAlert5.SoundPath = string.Empty;
            timerAlert5.Restart = false;
            timerAlert5.Reset = false;
            timerAlert5.StartStopOtherTimerCountdown = false;
            timerAlert5.StartStopOtherTimerCountdownGUID = Guid.Empty;
            timerAlert5.IncrementCounter = false;
            timerAlert5.IncrementCounterGUID = Guid.Empty;
            timerAlert5.DecrementCounter = false;
            timerAlert5.DecrementCounterGUID = Guid.Empty;
            // SetParentRow links the alert to timer5 through the dataset relation, so timer5 must
            // already be created.
            timerAlert5.SetParentRow(timer5);

            configData.TimerAlerts.AddTimerAlertsRow(timerAlert5);      

            // Add a countdown with an hour on it
            ConfigurationData.TimersRow timer6;

            timer6 = configData.Timers.NewTimersRow();
            timer6.TimerGUID = Guid.NewGuid();
            // One hour is 3,600 seconds, or 36,000,000,000 ticks at 100 ns each. The countdown
            // starts full, and DefaultTicks holds the same value.
            timer6.CurrentTicks = (new TimeSpan(1, 0, 0)).Ticks;
            timer6.Name = "Countdown";
            timer6.Note = string.Empty;
            timer6.Category = DEFAULT_TABNAME;
            timer6.LastReset = DateTime.MinValue;
            timer6.LastStart = DateTime.MinValue;
            timer6.LastStop = DateTime.MinValue;
            timer6.IsCountdown = true;
            timer6.ControlType = (short) TimerControl.TimerControlType.Countdown;
            // default ticks length is an hour, matching the alert below
            timer6.DefaultTicks = (new TimeSpan(1, 0, 0)).Ticks;
            configData.Timers.AddTimersRow(timer6);

            ConfigurationData.TimerAlertsRow timerAlert6;

            timerAlert6 = configData.TimerAlerts.NewTimerAlertsRow();
            timerAlert6.TimerAlertGUID = Guid.NewGuid();
            // The alert fires at one hour, matching the countdown's starting length.
            timerAlert6.Hours = 1;
            timerAlert6.Minutes = 0;
            timerAlert6.Seconds = 0;
            timerAlert6.DisplayMessageOnAlert = true;
            timerAlert6.StopAfterAlert = false;
            timerAlert6.BeepOnAlert = false;
            timerAlert6.LaunchAppOnAlert = false;
            timerAlert6.LaunchPath = string.Empty;
            timerAlert6.PlaySoundOnAlert = false;
            timerAlert6.SoundPath = string.Empty;
            timerAlert6.Restart = false;
            timerAlert6.Reset = false;
            timerAlert6.StartStopOtherTimerCountdown = false;
            timerAlert6.StartStopOtherTimerCountdownGUID = Guid.Empty;
            timerAlert6.IncrementCounter = false;
            timerAlert6.IncrementCounterGUID = Guid.Empty;
            timerAlert6.DecrementCounter = false;
            timerAlert6.DecrementCounterGUID = Guid.Empty;
            timerAlert6.SetParentRow(timer6);

            configData.TimerAlerts.AddTimerAlertsRow(timerAlert6);

            // Add a counter
            configData.Timers.AddTimersRow(Guid.NewGuid(), 42, "Counter", string.Empty, false, false, string.Empty, configData.Categories.FindByName(DEFAULT_TABNAME), 400, 400, 0, false, 0, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, (short) TimerControl.TimerControlType.Counter);
            
            // Add the default settings
            configData.Settings.AddSettingsRow(TIMEFORMAT, ((int)ElapsedTimeFormat.HoursMinutesSeconds).ToString());
            // Settings are stored as strings, so each numeric, boolean and enum value is converted
            // with ToString. LASTUPDATECHECK uses the same ISO format that the date filters use.
            configData.Settings.AddSettingsRow(TIMERCOSTPERHOUR, 50.ToString());            
            configData.Settings.AddSettingsRow(ALWAYS_ON_TOP, false.ToString());            
            configData.Settings.AddSettingsRow(ONLY_ONE_RUNNING_TIMER, false.ToString());
            configData.Settings.AddSettingsRow(MINIMIZE_TO_TASKBAR, true.ToString());            
            configData.Settings.AddSettingsRow(VERSION, Application.ProductVersion);
            configData.Settings.AddSettingsRow(FILETYPE, DEFAULT_FILETYPE_CONFIG);
            configData.Settings.AddSettingsRow(WIDTH, this.Width.ToString());
            configData.Settings.AddSettingsRow(COLOURODDTIMERS, false.ToString());
            configData.Settings.AddSettingsRow(ODDTIMERCOLOUR, DEFAULT_ODDCOLOUR);
            configData.Settings.AddSettingsRow(SHOWTOTAL, true.ToString());
            configData.Settings.AddSettingsRow(EXPORTFILTERINDEX, "1");
            configData.Settings.AddSettingsRow(RUNNINGTIMER_FORECOLOUR, DEFAULT_RUNNINGTIMERFORECOLOUR);
            configData.Settings.AddSettingsRow(RUNNINGTIMER_BACKCOLOUR, DEFAULT_RUNNINGTIMERBACKCOLOUR);
            configData.Settings.AddSettingsRow(STOPPEDTIMER_FORECOLOUR, DEFAULT_STOPPEDTIMERFORECOLOUR);
            configData.Settings.AddSettingsRow(STOPPEDTIMER_BACKCOLOUR, DEFAULT_STOPPEDTIMERBACKCOLOUR);
            configData.Settings.AddSettingsRow(PROMPT_DELETETAB, true.ToString()); // was always true before options, doesn't break anything to default to true here
            configData.Settings.AddSettingsRow(PROMPT_DELETETIMER, false.ToString());
            configData.Settings.AddSettingsRow(PROMPT_RESETTINGTIMER, false.ToString());
            configData.Settings.AddSettingsRow(PROMPT_BEFORECLEARNOTES, false.ToString());
            configData.Settings.AddSettingsRow(PROMPT_BEFORECLEARFLAGS, false.ToString());            
            configData.Settings.AddSettingsRow(SHOWFOCUSLIGHT, false.ToString());
            configData.Settings.AddSettingsRow(FOCUSSWITCHES, 5.ToString());
            configData.Settings.AddSettingsRow(FOCUSMINUTES, 60.ToString());
            configData.Settings.AddSettingsRow(PROMPT_BEFOREEXIT, false.ToString());
            configData.Settings.AddSettingsRow(PROMPT_BEFORERESETTINGALLTIMERS, true.ToString());
            configData.Settings.AddSettingsRow(WARNIFNOTACTIVE, false.ToString());
            configData.Settings.AddSettingsRow(INACTIVITYMINUTES, DEFAULT_INACTIVITYMINUTES.ToString());
            // A new instance GUID is generated here, so a rewritten config reports itself to the
            // version check as a new instance.
            configData.Settings.AddSettingsRow(INSTANCEGUID, Guid.NewGuid().ToString());
            configData.Settings.AddSettingsRow(UPDATEFREQUENCY, ((int)UpdateFrequency.UpdateMajor).ToString());
            configData.Settings.AddSettingsRow(LASTUPDATECHECK, ConvertDateTimetoISOString(DEFAULT_LASTUPDATECHECK));

            // If we're re-writing the config file, preserve any registration data we have
            if (registrationIsSaved) {
                configData.Settings.AddSettingsRow(REG_EMAIL, savedRegEmail);
                configData.Settings.AddSettingsRow(REG_KEY, savedRegKey);                
            }
            
            // Save out the new config file
            try
            {
                // Combines the target directory with ConfigFileName. Any I/O failure is reported
                // to the user and makes the method return false.
                configData.WriteXml(Path.Combine(directory, ConfigFileName));
                success = true;
            }
            catch (Exception e)
            {
                MessageBox.Show("A new configuration file could not be written." + Environment.NewLine + Environment.NewLine + e.Message, "Write New Config File Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return success;
        }
        
        // Sets the Configuration File to a new set of files
        // Gets base info (e.g. Config File name and path) ready for trying to open a config file
        public bool RepointAtExistingConfigFiles(string newDirectory)
        {
            // Points the form at a config file in another directory. If none exists, it offers to
            // create one there. Answering No or Cancel to the prompt, or failing to write the new
            // file, leaves the current directory in use. Save and backup timers are stopped so
            // neither runs while the source changes.
            bool success = false;            
            bool userWantsToContinue = true;

            saveTimer.Stop();
            backupTimer.Stop();

            // This check uses the configFileName field, while the message and other calls use the
            // ConfigFileName property.
            if (!File.Exists(Path.Combine(newDirectory, configFileName))) {
                if (MessageBox.Show("A WatchMe configuration file (" + ConfigFileName + ") doesn't exist in " + newDirectory + ". Would you like to create a new one?", "Configuration File Not Found", MessageBoxButtons.YesNoCancel , MessageBoxIcon.Question) == DialogResult.Yes) {                    
                    userWantsToContinue = WriteNewConfigFile(newDirectory);
                }
                else
                {
                    userWantsToContinue = false;
                }
            }
                      
            if (userWantsToContinue) {
                // The directory is switched before SetUpForm so the form reloads from the new
                // location.
                ConfigFileDirectory = newDirectory;
                
                SetUpForm();
                success = true;

                WriteToLogFile("Repoint successful: Using configuration files in \"" + newDirectory + "\".");
            }
            
            // Both timers are restarted on every path that returns, whether the repoint succeeded
            // or not.
            saveTimer.Start();
            backupTimer.Start();

            return success;
        }

        // Sets the Configuration File to a new set of files
        // Will fail if a config file already exists in newLocation
        public bool MoveConfigFiles(string newDirectory) {
            // Copies the config, backups and log to newDirectory and only then deletes the
            // originals. A failure during copying therefore leaves the old files in place. It
            // refuses to run when the target already holds a config file.
            bool success = false;

            // The old locations are captured before ConfigFileDirectory changes, because the later
            // copy and delete steps need both the old and new paths.
            string oldDirectory = ConfigFileDirectory;
            string oldLogFileDirectory = LogFileDirectory;
            string oldBackupFileDirectory = BackupDirectory;

            if (File.Exists(Path.Combine(newDirectory, configFileName))) {
                MessageBox.Show("A WatchMe configuration file (" + ConfigFileName + ") already exists in " + newDirectory + ". Please delete this file, or choose a different location.", "Configuration Already Exists", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                WriteToLogFile("MoveConfigFiles failed: A configuration file already exists in \"" + newDirectory + "\".");
            }
            else {
                try {
                    saveTimer.Stop();
                    backupTimer.Stop();

                    // Copy over config file
                    File.Copy(Path.Combine(oldDirectory, ConfigFileName), Path.Combine(newDirectory, ConfigFileName), true);
                    
                    // Copy over all the backup files
                    
                    foreach (string fileName in Directory.GetFiles(oldBackupFileDirectory, BackupFileQueryString))
                    {
                        // Backups are copied into newDirectory itself, whatever their old
                        // directory was, and matching names are overwritten.
                        File.Copy(fileName, Path.Combine(newDirectory, Path.GetFileName(fileName)), true);
                    }
                    
                    // Copy over the log file (if it exists)
                    if (File.Exists(Path.Combine(oldLogFileDirectory, LogFileName)))
                    {
                        File.Copy(Path.Combine(oldLogFileDirectory, LogFileName), Path.Combine(newDirectory, LogFileName), true);
                    }

                    // Delete the old config file
                    File.Delete(Path.Combine(oldDirectory, ConfigFileName));

                    // Delete all backups
                    foreach (string fileName in Directory.GetFiles(oldBackupFileDirectory, BackupFileQueryString))
                    {
                        File.Delete(fileName);
                    }

                    // Delete log file
                    if (File.Exists(Path.Combine(oldLogFileDirectory, LogFileName)))
                    {
                        File.Delete(Path.Combine(oldLogFileDirectory, LogFileName));
                    }
                    
                    WriteToLogFile("MoveConfigFiles successful: Files moved from \"" + oldDirectory + "\" to \"" + newDirectory + "\"");
                    // ConfigFileDirectory is set only after all copies and deletions have
                    // finished.
                    ConfigFileDirectory = newDirectory;
                    success = true;
                }                
                catch (Exception e) {
                    MessageBox.Show("The configuration files could not be moved." + Environment.NewLine + Environment.NewLine + e.Message, "Move Configuration Files Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    WriteToLogFile("MoveConfigFiles failed: Tried to move files to \"" + newDirectory + "\". Error Message = " + e.Message);

                    // Cleanup by deleting all new files, unless the old config file is already
                    // deleted: the new folder then holds the only copy.
                    if (File.Exists(Path.Combine(oldDirectory, ConfigFileName)))
                    {
                        // Removes the new copies only while the old config still exists. If the
                        // old config was already deleted, the new folder holds the only copy and
                        // is kept.
                        if (File.Exists(Path.Combine(newDirectory, ConfigFileName)))
                        {
                            File.Delete(Path.Combine(newDirectory, ConfigFileName));
                        }

                        foreach (string fileName in Directory.GetFiles(newDirectory, BackupFileQueryString))
                        {
                            File.Delete(fileName);
                        }

                        if (File.Exists(Path.Combine(newDirectory, LogFileName)))
                        {
                            File.Delete(Path.Combine(newDirectory, LogFileName));
                        }
                    }
                }
                finally {
                    // Timers restart whether the move succeeded or failed. They are not touched
                    // when the target already had a config file.
                    saveTimer.Start();
                    backupTimer.Start();
                }
            }

            return success;
        }

        /// <summary>
        /// Builds the expected registration key for input. The input is lower-cased and trimmed,
        /// then a fixed suffix is appended before MD5 hashing. The 16 hash bytes become 32
        /// uppercase hex characters.
        /// </summary>
        private string GenerateKey(string input) {
            // Get salted version
            MD5 md5Hasher = MD5.Create();
            // Encoding.ASCII turns each non-ASCII character into '?', so different non-ASCII
            // inputs can produce the same key.
            byte[] inputBytes = Encoding.ASCII.GetBytes(input.ToLower().Trim() + "REGISTRATION_SALT_PLACEHOLDER");
            
            // Get the hashed bytes
            byte[] hashedBytes = md5Hasher.ComputeHash(inputBytes);

            // Use a string builder to return a string version of this
            StringBuilder stringBuilder = new StringBuilder();
            
            for (int i = 0; i < hashedBytes.Length; i++)
            {
                stringBuilder.Append(hashedBytes[i].ToString("X2"));
            }

            // Return the string version. The "X2" gets us uppercase versions.
            return stringBuilder.ToString();            
        }

        /// <summary>
        /// The input is normalised inside GenerateKey, but the key is only trimmed. The comparison
        /// is case-sensitive, so a key typed in lowercase hex does not match.
        /// </summary>
        public bool CheckKey(string input, string key) {
            // A null key throws when Trim is called.
            return GenerateKey(input).Equals(key.Trim());
        }
        
        /// <summary>
        /// Only the window's top-left corner is tested against each screen's working area. A form
        /// that is mostly off-screen still counts as visible if that corner is on one.
        /// </summary>
        private bool IsOnScreen(Form form) {
            foreach(Screen screen in Screen.AllScreens) {
                Point formTopLeft = new Point(form.Left, form.Top);

                if (screen.WorkingArea.Contains(formTopLeft)) {
                    return true;
                }
            }

            return false;
        }
        
        public void LoadComboWithTimers(ComboBox comboToLoad)
        {
            // Clears the combo first so repeated calls do not duplicate items.
            comboToLoad.Items.Clear();

            foreach (TabPage tabInSet in tabControl.TabPages)
            {
                foreach (Control c in GetLayoutPanelForTab(tabInSet).Controls) {
                    // Only exact TimerControl instances are listed. Each item pairs "tab name -
                    // timer name" display text with the timer's GUID string.
                    if (c.GetType().ToString().ToLower().Equals("watchme.timercontrol")) {
                        comboToLoad.Items.Add(new ComboBoxItem(tabInSet.Name + " - " + ((TimerControl)c).TimerName, ((TimerControl)c).TimerGUID.ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// eventAlreadyFired is true when the control has already stopped itself, so it is not
        /// stopped a second time. The stop is logged and saved before the focus is recalculated, so
        /// the new Stopped row is included in the count.
        /// </summary>
        private void StopTimer(TimerControl timerToStop, bool eventAlreadyFired) {
            if (!eventAlreadyFired)
            {
                timerToStop.Stop();
            }

            RecordTimerAction(timerToStop, (short) TimerControl.TimerAction.Stopped);

            // Update timer title and systray text
            this.Text = Application.ProductName;
            // After a stop the title goes back to the plain product name, and the tray icon text
            // copies it.
            sysTrayIcon.Text = this.Text;

            SaveConfigData();

            // Focus is recalculated only on stops, because only Stopped actions count as switches.
            CalculateFocus();
            SetIcon();
            SetMenu();
        }

        /// <summary>
        /// Starts a timer unless the control already did so, logs the start, and stops any other
        /// running timers when the only-one-timer option is checked. It then updates the tab icon,
        /// menus and title and saves.
        /// </summary>
        private void StartTimer(TimerControl timerToStart, bool eventAlreadyFired) {
            if (!eventAlreadyFired)
            {
                timerToStart.Start();
            }

            RecordTimerAction(timerToStart, (short) TimerControl.TimerAction.Started);

            Guid startGUID = timerToStart.TimerGUID;

            if (onlyOneTimerRunningAtATimeStripMenuItem.Checked) {                
                // Iterate over each tab and stop any other timers running
                foreach (TabPage tabInSet in tabControl.TabPages)
                {
                    foreach (Control c in GetLayoutPanelForTab(tabInSet).Controls) {
                        if (c.GetType().ToString().ToLower().Equals("watchme.timercontrol")) {
                            // Timers are matched by GUID so the one just started is skipped. Only
                            // running TimerControl instances get Stop called.
                            if (!((TimerControl)c).TimerGUID.Equals(startGUID)) {
                                if (((TimerControl)c).IsRunning) {
                                    ((TimerControl)c).Stop();
                                }
                            }
                        }
                    }
                }
            }

            // Update tab icon to the running timer icon
            ((TabPage)timerToStart.Parent.Parent).ImageIndex = 0;

            // Update stop all menu items
            stopAllTimers2StripMenuItem.Enabled = true;
            stopAllTimersStripMenuItem.Enabled = true;

            // Update timer title and systray text
            if (onlyOneTimerRunningAtATimeStripMenuItem.Checked) {
                string newTitle = Application.ProductName + " - " + timerToStart.TimerName + " (" + ((TabPage)timerToStart.Parent.Parent).Text + ")";

                // Systray text and title cannot be more than 63 characters long
                if (newTitle.Length > 63) {
                    // Example: an 80-character title is cut to its first 63 characters, so both
                    // the window title and the tray text stay within that length.
                    newTitle = newTitle.Substring(0, 63);
                }

                this.Text = newTitle;
                sysTrayIcon.Text = this.Text;
            }
            else {
                // With several timers allowed to run at once, no single timer name is shown, so
                // the plain product name is used.
                this.Text = Application.ProductName;
                sysTrayIcon.Text = this.Text;
            }
                        
            // Saved before SetIcon and SetMenu so the started state is persisted even if the UI
            // refresh fails.
            SaveConfigData();

            SetIcon();
            SetMenu();
        }
    }
}
