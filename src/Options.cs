/*
 * Copies the owner MainForm's option properties into this dialog's controls when it loads, and
 * copies the controls' values back into the same properties when OK is clicked, then closes. Combo
 * boxes carry an option as their SelectedIndex, numeric boxes as Value, check boxes as Checked,
 * and colour buttons as BackColor, so every edit lives only in the controls until okButton_Click
 * runs. Both the load and OK handlers cast Owner to MainForm, so the dialog needs its owner set
 * before it loads. colourButton_Click changes only the clicked button's BackColor, which
 * okButton_Click later reads.
 */
using System;
using System.Windows.Forms;

namespace WatchMe
{
    /// <summary>
    /// Edits the owner MainForm's options through its public properties. Nothing reaches the owner
    /// before OK, so Cancel, Escape or the window frame leave every option as it was.
    /// </summary>
    public partial class Options : Form
    {

        #region Initialization

        public Options()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Owner is set by ShowDialog(this) and must be a MainForm, or the cast throws. The combo
        /// indexes are the stored option values: time formats 0 to 9 (timers) and 0 to 8
        /// (countdowns), update frequency 0 never to 3 monthly, and BackUpUnit.
        /// </summary>
        private void Options_Load(object sender, EventArgs e)
        {
            MainForm owner = (MainForm)Owner;

            // Setting SelectedIndex to a number outside the combo's item range throws
            // ArgumentOutOfRangeException, so a stored format beyond its list (for example 10 for
            // timers) stops the dialog from loading.
            this.timerTimeFormat.SelectedIndex = owner.OptionTimerTimeFormat;
            this.countdownTimeFormat.SelectedIndex = owner.OptionCountdownTimeFormat;
            // NumericUpDown.Value throws ArgumentOutOfRangeException when given a number outside
            // the control's Minimum to Maximum. Each stored number loaded into a numeric box here
            // and below must already lie inside that control's range.
            this.timerCostPerHour.Value = owner.OptionCostPerHour;
            this.countdownCostPerHour.Value = owner.OptionCountdownCostPerHour;
            this.updateFrequency.SelectedIndex = owner.OptionUpdateFrequency;
            // Form opacity is a fraction from 0 to 1, but the box shows a percentage: an owner
            // Opacity of 0.85 becomes 85 here, and okButton_Click divides by 100 to turn it back
            // into 0.85.
            this.opacity.Value = (decimal)Math.Round(owner.Opacity * 100);
            this.alwaysOnTop.Checked = owner.OptionAlwaysOnTop;
            this.stopTimersWhenSuspended.Checked = owner.OptionStopTimersWhenSuspended;
            this.minimizeToTaskBar.Checked = owner.OptionMinimizeToTaskBar;

            // Each prompt check box maps one to one onto the owner property of the same name. A
            // box added to the form needs a matching line here and in okButton_Click, or its value
            // is never loaded or never saved.
            this.promptBeforeTabDelete.Checked = owner.OptionPromptBeforeTabDelete;
            this.promptBeforeTimerDelete.Checked = owner.OptionPromptBeforeTimerDelete;
            this.promptBeforeCountdownDelete.Checked = owner.OptionPromptBeforeCountdownDelete;
            this.promptBeforeCounterDelete.Checked = owner.OptionPromptBeforeCounterDelete;
            this.promptBeforeTimerReset.Checked = owner.OptionPromptBeforeTimerReset;
            this.promptBeforeCountdownReset.Checked = owner.OptionPromptBeforeCountdownReset;
            this.promptBeforeCounterReset.Checked = owner.OptionPromptBeforeCounterReset;
            this.promptBeforeExit.Checked = owner.OptionPromptBeforeExit;
            this.promptBeforeResettingAllTimers.Checked = owner.OptionPromptBeforeResettingAllTimers;
            this.promptBeforeResettingAllTimersOnTab.Checked = owner.OptionPromptBeforeResettingAllTimersOnTab;
            this.promptBeforeResettingAllCountdowns.Checked = owner.OptionPromptBeforeResettingAllCountdowns;
            this.promptBeforeResettingAllCountdownsOnTab.Checked = owner.OptionPromptBeforeResettingAllCountdownsOnTab;
            this.promptBeforeResettingAllCounters.Checked = owner.OptionPromptBeforeResettingAllCounters;
            this.promptBeforeResettingAllCountersOnTab.Checked = owner.OptionPromptBeforeResettingAllCountersOnTab;
            this.promptBeforeClearFlags.Checked = owner.OptionPromptBeforeClearFlags;
            this.promptBeforeClearNotes.Checked = owner.OptionPromptBeforeClearNotes;

            // Each swatch's BackColor holds its colour until OK.
            this.colourOddTimers.Checked = owner.OptionColourOddTimers;
            this.oddColour.BackColor = owner.OptionOddColor;
            this.runningTimerForeColour.BackColor = owner.OptionRunningTimerForeColour;
            this.runningTimerBackColour.BackColor = owner.OptionRunningTimerBackColour;
            this.stoppedTimerForeColour.BackColor = owner.OptionStoppedTimerForeColour;
            this.stoppedTimerBackColour.BackColor = owner.OptionStoppedTimerBackColour;
            this.runningCountdownForeColour.BackColor = owner.OptionRunningCountdownForeColour;
            this.runningCountdownBackColour.BackColor = owner.OptionRunningCountdownBackColour;
            this.stoppedCountdownForeColour.BackColor = owner.OptionStoppedCountdownForeColour;
            this.stoppedCountdownBackColour.BackColor = owner.OptionStoppedCountdownBackColour;
            this.counterForeColour.BackColor = owner.OptionCounterForeColour;
            this.counterBackColour.BackColor = owner.OptionCounterBackColour;

            // The focus, inactivity and timer-left-on minute options are ints that widen to the
            // boxes' decimal Value; okButton_Click casts them back.
            this.showFocusLight.Checked = owner.OptionShowFocusLight;
            this.focusSwitches.Value = owner.OptionFocusSwitches;
            this.focusMinutes.Value = owner.OptionFocusMinutes;
            this.warnIfNotActive.Checked = owner.OptionWarnIfNotActive;
            this.inactivityMinutes.Value = owner.OptionInactivityMinutes;
            this.warnIfTimerLeftOn.Checked = owner.OptionWarnIfTimerLeftOn;
            this.timerLeftOnMinutes.Value = owner.OptionTimerLeftOnMinutes;
            // A Pro option: CalculateTimerLeftOn ignores it without Pro, so it is shown but
            // locked, as CountdownAlertDialog does with its Pro options.
            this.warnIfTimerLeftOn.Enabled = owner.Pro;
            this.timerLeftOnMinutes.Enabled = owner.Pro;

            // The backup interval is two controls: a count in backupFrequency and its unit as the
            // index of backupUnit.
            this.backupFrequency.Value = owner.OptionBackupFrequency;
            this.backupUnit.SelectedIndex = owner.OptionBackupUnit;
            this.backupFileCap.Value = owner.OptionBackupFileCap;
        }


        /// <summary>
        /// The colours are applied before OptionColourOddTimers, whose setter refreshes the
        /// window at once.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            MainForm owner = (MainForm)Owner;

            // SelectedIndex is written back as the option value with no mapping, so the combo
            // items must stay in the same order as the values MainForm expects.
            owner.OptionTimerTimeFormat = this.timerTimeFormat.SelectedIndex;
            owner.OptionCountdownTimeFormat = this.countdownTimeFormat.SelectedIndex;
            owner.OptionCostPerHour = this.timerCostPerHour.Value;
            owner.OptionCountdownCostPerHour = this.countdownCostPerHour.Value;
            owner.OptionUpdateFrequency = this.updateFrequency.SelectedIndex;
            // Reverses the percentage from load; 50 in the box sets Opacity to 0.5.
            owner.Opacity = (double)this.opacity.Value / 100;
            owner.OptionAlwaysOnTop = this.alwaysOnTop.Checked;
            owner.OptionStopTimersWhenSuspended = this.stopTimersWhenSuspended.Checked;
            owner.OptionMinimizeToTaskBar = this.minimizeToTaskBar.Checked;

            owner.OptionPromptBeforeTabDelete = this.promptBeforeTabDelete.Checked;
            owner.OptionPromptBeforeTimerDelete = this.promptBeforeTimerDelete.Checked;
            owner.OptionPromptBeforeCountdownDelete = this.promptBeforeCountdownDelete.Checked;
            owner.OptionPromptBeforeCounterDelete = this.promptBeforeCounterDelete.Checked;
            owner.OptionPromptBeforeTimerReset = this.promptBeforeTimerReset.Checked;
            owner.OptionPromptBeforeCountdownReset = this.promptBeforeCountdownReset.Checked;
            owner.OptionPromptBeforeCounterReset = this.promptBeforeCounterReset.Checked;
            owner.OptionPromptBeforeExit = this.promptBeforeExit.Checked;
            owner.OptionPromptBeforeResettingAllTimers = this.promptBeforeResettingAllTimers.Checked;
            owner.OptionPromptBeforeResettingAllTimersOnTab = this.promptBeforeResettingAllTimersOnTab.Checked;
            owner.OptionPromptBeforeResettingAllCountdowns = this.promptBeforeResettingAllCountdowns.Checked;
            owner.OptionPromptBeforeResettingAllCountdownsOnTab = this.promptBeforeResettingAllCountdownsOnTab.Checked;
            owner.OptionPromptBeforeResettingAllCounters = this.promptBeforeResettingAllCounters.Checked;
            owner.OptionPromptBeforeResettingAllCountersOnTab = this.promptBeforeResettingAllCountersOnTab.Checked;
            owner.OptionPromptBeforeClearFlags = this.promptBeforeClearFlags.Checked;
            owner.OptionPromptBeforeClearNotes = this.promptBeforeClearNotes.Checked;

            // The colours are read from the swatch buttons' BackColor, which holds any colour
            // picked through colourButton_Click or, if none was picked, the colour loaded.
            owner.OptionOddColor = this.oddColour.BackColor;
            owner.OptionRunningTimerForeColour = this.runningTimerForeColour.BackColor;
            owner.OptionRunningTimerBackColour = this.runningTimerBackColour.BackColor;
            owner.OptionStoppedTimerForeColour = this.stoppedTimerForeColour.BackColor;
            owner.OptionStoppedTimerBackColour = this.stoppedTimerBackColour.BackColor;
            owner.OptionRunningCountdownForeColour = this.runningCountdownForeColour.BackColor;
            owner.OptionRunningCountdownBackColour = this.runningCountdownBackColour.BackColor;
            owner.OptionStoppedCountdownForeColour = this.stoppedCountdownForeColour.BackColor;
            owner.OptionStoppedCountdownBackColour = this.stoppedCountdownBackColour.BackColor;
            owner.OptionCounterForeColour = this.counterForeColour.BackColor;
            owner.OptionCounterBackColour = this.counterBackColour.BackColor;
            owner.OptionColourOddTimers = this.colourOddTimers.Checked;

            owner.OptionShowFocusLight = this.showFocusLight.Checked;
            // Casting decimal to int drops any fraction toward zero, so 12.7 would become 12. This
            // only matters if a box allows decimal places.
            owner.OptionFocusSwitches = (int)this.focusSwitches.Value;
            owner.OptionFocusMinutes = (int)this.focusMinutes.Value;
            owner.OptionInactivityMinutes = (int)this.inactivityMinutes.Value;
            owner.OptionWarnIfNotActive = this.warnIfNotActive.Checked;
            // The disabled Pro controls are still written. Without Pro they still hold the values
            // loaded, so these two options are saved back unchanged.
            owner.OptionWarnIfTimerLeftOn = this.warnIfTimerLeftOn.Checked;
            owner.OptionTimerLeftOnMinutes = (int)this.timerLeftOnMinutes.Value;

            owner.OptionBackupFrequency = (int)this.backupFrequency.Value;
            owner.OptionBackupUnit = this.backupUnit.SelectedIndex;
            owner.OptionBackupFileCap = (int)this.backupFileCap.Value;

            // Close runs only after every option has been written, so the owner already holds the
            // new values when the dialog returns.
            this.Close();
        }


        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Shared by every colour swatch; a cancelled colour dialog keeps the swatch's colour.
        /// </summary>
        private void colourButton_Click(object sender, EventArgs e)
        {
            // The swatch is found through sender, so one handler serves any colour button. A
            // sender that is not a Button makes this cast throw.
            Button swatch = (Button)sender;
            // Seeding the dialog with the swatch's colour makes it open on the current choice
            // rather than on whatever colour it last returned.
            this.colorDialog.Color = swatch.BackColor;

            // Passing this as owner makes the colour dialog modal over Options rather than over
            // the main window.
            if (this.colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                swatch.BackColor = this.colorDialog.Color;
            }
        }

        #endregion
    }
}
