using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;

namespace WatchMe
{
    public partial class MainForm : Form
    {
        #region Member variables

        // All timers have to be added to the UI thread because the timer UI classes include the UI elements (labels, for
        // example), and thus must be processed on the UI thread.
        private delegate TimerControl AddNewTimerDelegate();

        // Adding a new tab: It's possible to define the tab to add a timer to when adding the timer via the web service,
        // so there's a method in which you can define the tab.
        private delegate TimerControl AddNewTimerToTabDelegate(string tab);

        // All timers have to be processed on the UI thread because the timer UI classes include the UI elements (labels,
        // for example), and thus must be processed on the UI thread.
        private delegate void ProcessAllTimersDelegate();

        // All timers have to be deleted on the UI thread because the timer UI classes include the UI elements (labels,
        // for example), and thus must be processed on the UI thread.
        private delegate void RemoveTimerDelegate(TimerControl timerToDelete, bool forceSave, bool forceAppRefresh);

        /// <summary>
        /// Creating a tab builds a TabPage, a control, so it must also run on the UI thread; the
        /// delegate lets a web service call hand the tab name over through Invoke and get the new
        /// page back.
        /// </summary>
        private delegate TabPage AddNewTabDelegate(String tabName);

        // Each timer is updated on the UI thread, since they're UI elements
        private delegate void SetTimerValueDelegate(TimerControl timerToSet, String value);

        // All timers have to be processed on the UI thread because the timer UI classes include the UI elements (labels,
        // for example), and thus must be processed on the UI thread.
        private delegate void TimerDelegate(TimerControl timerToStart, bool eventAlreadyFired);

        /// <summary>
        /// Reading the timer list is marshalled to the UI thread as well, so a caller on another
        /// thread never reads it while the UI thread is adding or removing timers.
        /// </summary>
        private delegate Timer[] GetAllTimersDelegate();

        // Keys of the settings in the config file
        private const string WIDTH = "width";
        private const string VERSION = "version";
        private const string FILETYPE = "fileType";
        private const string TIMEFORMAT = "timeFormat";
        private const string COUNTDOWNTIMEFORMAT = "countdownTimeFormat";
        private const string TIMERCOSTPERHOUR = "timerCostPerHour";
        private const string COUNTDOWNCOSTPERHOUR = "countdownCostPerHour";
        private const string ALWAYS_ON_TOP = "alwaysOnTop";
        private const string STOPTIMERSWHENSUSPENDED = "stopTimersWhenSuspended";
        private const string SHOWTOTAL = "showTotal";
        private const string MINIMIZE_TO_TASKBAR = "minimizeToTaskbar";
        private const string ONLY_ONE_RUNNING_TIMER = "onlyOneRunningTimer";
        private const string PROMPT_DELETETAB = "promptDeleteTab";
        private const string PROMPT_DELETETIMER = "promptDeleteTimer";
        private const string PROMPT_DELETECOUNTDOWN = "promptDeleteCountdown";
        private const string PROMPT_DELETECOUNTER = "promptDeleteCounter";
        private const string PROMPT_RESETTINGTIMER = "promptResettingTimer";
        private const string PROMPT_RESETTINGCOUNTDOWN = "promptResettingCountdown";
        private const string PROMPT_RESETTINGCOUNTER = "promptResettingCounter";
        private const string PROMPT_BEFOREEXIT = "promptBeforeExit";
        private const string PROMPT_BEFORERESETTINGALLTIMERS = "promptBeforeResettingAllTimers";
        private const string PROMPT_BEFORERESETTINGALLTIMERSONTAB = "promptBeforeResettingAllTimersOnTab";
        private const string PROMPT_BEFORERESETTINGALLCOUNTDOWNS = "promptBeforeResettingAllCountdowns";
        private const string PROMPT_BEFORERESETTINGALLCOUNTDOWNSONTAB = "promptBeforeResettingAllCountdownsOnTab";
        private const string PROMPT_BEFORERESETTINGALLCOUNTERS = "promptBeforeResettingAllCounters";
        private const string PROMPT_BEFORERESETTINGALLCOUNTERSONTAB = "promptBeforeResettingAllCountersOnTab";
        private const string PROMPT_BEFORECLEARFLAGS = "promptBeforeClearFlags";
        private const string PROMPT_BEFORECLEARNOTES = "promptBeforeClearNotes";
        private const string WARNIFNOTACTIVE = "warnIfNotActive";
        private const string INACTIVITYMINUTES = "inactivityMinutes";
        private const string WARNIFTIMERLEFTON = "warnIfTimerLeftOn";
        private const string TIMERLEFTONMINUTES = "timerLeftOnMinutes";
        private const string UPDATEFREQUENCY = "updateFrequency";
        private const string LASTUPDATECHECK = "lastUpdateCheck";
        private const string OPACITY = "opacity";
        private const string BACKUPFREQUENCY = "backupFrequency";
        private const string BACKUPUNIT = "backupUnit";
        private const string BACKUPFILECAP = "backupFileCap";
        private const string LASTBACKUP = "lastBackup";
        private const string REG_EMAIL = "regEmail";
        private const string REG_KEY = "regKey";
        private const string LASTCOPYFORMAT = "lastCopyFormat";
        private const string LASTTAB = "lastTab";
        private const string SHOWFOCUSLIGHT = "showFocusLight";
        private const string FOCUSSWITCHES = "focusSwitches";
        private const string FOCUSMINUTES = "focusMinutes";
        private const string COLOURODDTIMERS = "colourOddTimers";
        private const string ODDTIMERCOLOUR = "oddTimerColour";
        private const string RUNNINGTIMER_FORECOLOUR = "runningTimerForeColour";
        private const string RUNNINGTIMER_BACKCOLOUR = "runningTimerBackColour";
        private const string STOPPEDTIMER_FORECOLOUR = "stoppedTimerForeColour";
        private const string STOPPEDTIMER_BACKCOLOUR = "stoppedTimerBackColour";
        private const string RUNNINGCOUNTDOWN_FORECOLOUR = "runningCountdownForeColour";
        private const string RUNNINGCOUNTDOWN_BACKCOLOUR = "runningCountdownBackColour";
        private const string STOPPEDCOUNTDOWN_FORECOLOUR = "stoppedCountdownForeColour";
        private const string STOPPEDCOUNTDOWN_BACKCOLOUR = "stoppedCountdownBackColour";
        private const string COUNTER_FORECOLOUR = "counterForeColour";
        private const string COUNTER_BACKCOLOUR = "counterBackColour";
        private const string EXPORTFILTERINDEX = "exportFilterIndex";
        private const string INSTANCEGUID = "instanceGUID";

        // Defaults. Colours are the signed integers of Color.ToArgb: black -16777216,
        // white smoke -657931, lime -16711936, yellow -256, gainsboro -2302756.
        private const string DEFAULT_TABNAME = "General";
        private const string DEFAULT_FILETYPE_CONFIG = "WatchMeConfig";
        private const string DEFAULT_FILETYPE_TEMPLATE = "WatchMeTemplate";
        private const string DEFAULT_ODDCOLOUR = "-2302756";
        private const string DEFAULT_RUNNINGTIMERFORECOLOUR = "-16711936";
        private const string DEFAULT_RUNNINGTIMERBACKCOLOUR = "-16777216";
        private const string DEFAULT_STOPPEDTIMERFORECOLOUR = "-657931";
        private const string DEFAULT_STOPPEDTIMERBACKCOLOUR = "-16777216";
        private const string DEFAULT_RUNNINGCOUNTDOWNFORECOLOUR = "-256";
        private const string DEFAULT_RUNNINGCOUNTDOWNBACKCOLOUR = "-16777216";
        private const string DEFAULT_STOPPEDCOUNTDOWNFORECOLOUR = "-657931";
        private const string DEFAULT_STOPPEDCOUNTDOWNBACKCOLOUR = "-16777216";
        private const string DEFAULT_COUNTERFORECOLOUR = "-657931";
        private const string DEFAULT_COUNTERBACKCOLOUR = "-16777216";
        private const string DEFAULT_REGEMAIL = "";
        private const string DEFAULT_REGKEY = "";
        private const int DEFAULT_INACTIVITYMINUTES = 30;
        private const double DEFAULT_OPACITY = 1.0;
        // Never checked and never backed up, so the first start does both when they are due.
        private static readonly DateTime DEFAULT_LASTUPDATECHECK = DateTime.MinValue;
        private static readonly DateTime DEFAULT_LASTBACKUP = DateTime.MinValue;

        private const int MINIMUM_WIDTH = 450;
        private const int MAXIMUM_WIDTH = 2000;

        // The vendor's version server, unless the program's .config file points elsewhere.
        private static readonly string VERSIONCHECK_URL = ConfigurationManager.AppSettings["VersionCheckUrl"] ?? "http://www.aldalin.example/version/";

        private string configFileName = "WatchMeConfig.xml";
        private string logFileName = "WatchMeLog.txt";

        private ConfigurationData configData;
        private UsageTracking tracker;
        private bool formSetup = false;
        private bool killApp = false;
        private bool totalControlsExist = false;
        private int previousWidth;
        private string instanceGUID;
        private string serviceLog = string.Empty;
        private List<string> focusLightToolTipEntries = new List<string>();
        private NotificationBox inactivityNotification;
        private NotificationBox timerLeftOnNotification;
        private DateTime snoozeLeftOnUntil = DateTime.MinValue;
        private ServiceHost selfHost;
        private ThreadStart serviceDelegate;
        private Thread serviceThread;

        // Option backing fields
        private int optionTimerTimeFormat;
        private int optionCountdownTimeFormat;
        private decimal optionCostPerHour;
        private decimal optionCountdownCostPerHour;
        private bool optionAlwaysOnTop;
        private bool optionStopTimersWhenSuspended;
        // True as the option's default, so the resizes while the form is built leave it hidden
        // (OnResize shows or hides the form when the option is off).
        private bool optionMinimizeToTaskbar = true;
        private bool optionColourOddTimers;
        private Color optionOddColour;
        private bool optionPromptBeforeTabDelete;
        private bool optionPromptBeforeTimerDelete;
        private bool optionPromptBeforeCountdownDelete;
        private bool optionPromptBeforeCounterDelete;
        private bool optionPromptBeforeResettingTimer;
        private bool optionPromptBeforeResettingCountdown;
        private bool optionPromptBeforeResettingCounter;
        private bool optionPromptBeforeExit;
        private bool optionPromptBeforeResettingAllTimers;
        private bool optionPromptBeforeResettingAllTimersOnTab;
        private bool optionPromptBeforeResettingAllCountdowns;
        private bool optionPromptBeforeResettingAllCountdownsOnTab;
        private bool optionPromptBeforeResettingAllCounters;
        private bool optionPromptBeforeResettingAllCountersOnTab;
        private bool optionPromptBeforeClearFlags;
        private bool optionPromptBeforeClearNotes;
        private Color optionRunningTimerForeColour;
        private Color optionRunningTimerBackColour;
        private Color optionStoppedTimerForeColour;
        private Color optionStoppedTimerBackColour;
        private Color optionRunningCountdownForeColour;
        private Color optionRunningCountdownBackColour;
        private Color optionStoppedCountdownForeColour;
        private Color optionStoppedCountdownBackColour;
        private Color optionCounterForeColour;
        private Color optionCounterBackColour;
        private bool optionShowFocusLight;
        private int optionFocusSwitches;
        private int optionFocusMinutes;
        private bool optionWarnIfNotActive;
        private int optionInactivityMinutes;
        private int optionUpdateFrequency;
        private DateTime optionLastUpdateCheck;
        private string lastCopyFormat = string.Empty;
        private string regEmail = string.Empty;
        private string regKey = string.Empty;
        private bool uw;
        private bool pro;

        #endregion

        #region Backup and Warning Options

        public int OptionBackupFrequency { get; set; }

        public int OptionBackupUnit { get; set; }

        public int OptionBackupFileCap { get; set; }

        public DateTime OptionLastBackup { get; set; }

        public bool OptionWarnIfTimerLeftOn { get; set; }

        public int OptionTimerLeftOnMinutes { get; set; }

        #endregion

        #region Tab Methods

        private TabPage GetTab(string tabName)
        {
            return tabControl.TabPages[tabName];
        }

        /// <summary>
        /// Each tab holds one single-column TableLayoutPanel; its rows hold the items.
        /// </summary>
        private TableLayoutPanel GetLayoutPanelForTab(TabPage tabPage)
        {
            return (TableLayoutPanel)tabPage.Controls[0];
        }

        private TableLayoutPanel GetLayoutPanelForControl(Control control)
        {
            return (TableLayoutPanel)control.Parent;
        }

        /// <summary>
        /// Returns null when the panel has no total control.
        /// </summary>
        private TotalTimeControl GetSubTotalControlInPanel(TableLayoutPanel panel)
        {
            foreach (Control control in panel.Controls)
            {
                if (control.GetType().ToString().ToLower().Equals("watchme.totaltimecontrol"))
                {
                    return (TotalTimeControl)control;
                }
            }

            return null;
        }

        private void AddExistingTab(string tabName)
        {
            AddNewTab(tabName);
        }

        /// <summary>
        /// The tab's Name and Text are both the tab name, and names are unique: null is returned
        /// when the tab already exists. Once the shared total controls exist, the new tab gets one
        /// too.
        /// </summary>
        private TabPage AddNewTab(string tabName)
        {
            if (DoesTabExist(tabName))
            {
                return null;
            }

            TableLayoutPanel layoutPanel = new TableLayoutPanel();
            layoutPanel.AutoSize = true;
            layoutPanel.ColumnCount = 1;
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layoutPanel.Dock = DockStyle.Top;
            layoutPanel.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            layoutPanel.Name = "layoutPanel";
            // Each item gets the row after the last one as its own cell position, and the panel is
            // laid out at once: Mono finds a control by position only where the position is set,
            // and gives a control's position as of the last layout, even while layout is suspended.
            layoutPanel.ControlAdded += delegate (object sender, ControlEventArgs e)
            {
                layoutPanel.SetCellPosition(e.Control, new TableLayoutPanelCellPosition(0, layoutPanel.Controls.Count - 1));
                layoutPanel.LayoutEngine.Layout(layoutPanel, new LayoutEventArgs(e.Control, "Parent"));
            };

            TabPage tabPage = new TabPage(tabName);
            tabPage.Name = tabName;
            tabPage.Controls.Add(layoutPanel);
            tabControl.TabPages.Add(tabPage);

            if (totalControlsExist)
            {
                TotalTimeControl control = new TotalTimeControl(OptionTimerTimeFormat, OptionShowFocusLight, CurrentFocusSwitches(), OptionFocusMinutes, showTotalStripMenuItem.Checked, OptionCostPerHour);
                control.SubTotalText = tabName;
                control.Anchor = (AnchorStyles.Left | AnchorStyles.Top) | AnchorStyles.Right;
                layoutPanel.Controls.Add(control);
            }

            return tabPage;
        }

        /// <summary>
        /// The tab goes with every item on it; running items stop with their controls.
        /// </summary>
        private void DeleteTab(TabPage tabToDelete)
        {
            tabControl.TabPages.Remove(tabToDelete);
            tabToDelete.Dispose();
            AppRefresh();
        }

        #endregion
    }
}
