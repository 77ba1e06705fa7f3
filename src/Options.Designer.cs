namespace WatchMe
{
    partial class Options
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.generalPage = new System.Windows.Forms.TabPage();
            this.timerTimeFormatLabel = new System.Windows.Forms.Label();
            this.timerTimeFormat = new System.Windows.Forms.ComboBox();
            this.countdownTimeFormatLabel = new System.Windows.Forms.Label();
            this.countdownTimeFormat = new System.Windows.Forms.ComboBox();
            this.timerCostPerHourLabel = new System.Windows.Forms.Label();
            this.timerCostPerHour = new System.Windows.Forms.NumericUpDown();
            this.countdownCostPerHourLabel = new System.Windows.Forms.Label();
            this.countdownCostPerHour = new System.Windows.Forms.NumericUpDown();
            this.updateFrequencyLabel = new System.Windows.Forms.Label();
            this.updateFrequency = new System.Windows.Forms.ComboBox();
            this.opacityLabel = new System.Windows.Forms.Label();
            this.opacity = new System.Windows.Forms.NumericUpDown();
            this.alwaysOnTop = new System.Windows.Forms.CheckBox();
            this.stopTimersWhenSuspended = new System.Windows.Forms.CheckBox();
            this.minimizeToTaskBar = new System.Windows.Forms.CheckBox();
            this.promptsPage = new System.Windows.Forms.TabPage();
            this.promptsLabel = new System.Windows.Forms.Label();
            this.promptBeforeTabDelete = new System.Windows.Forms.CheckBox();
            this.promptBeforeTimerDelete = new System.Windows.Forms.CheckBox();
            this.promptBeforeCountdownDelete = new System.Windows.Forms.CheckBox();
            this.promptBeforeCounterDelete = new System.Windows.Forms.CheckBox();
            this.promptBeforeTimerReset = new System.Windows.Forms.CheckBox();
            this.promptBeforeCountdownReset = new System.Windows.Forms.CheckBox();
            this.promptBeforeCounterReset = new System.Windows.Forms.CheckBox();
            this.promptBeforeExit = new System.Windows.Forms.CheckBox();
            this.promptBeforeResettingAllTimers = new System.Windows.Forms.CheckBox();
            this.promptBeforeResettingAllTimersOnTab = new System.Windows.Forms.CheckBox();
            this.promptBeforeResettingAllCountdowns = new System.Windows.Forms.CheckBox();
            this.promptBeforeResettingAllCountdownsOnTab = new System.Windows.Forms.CheckBox();
            this.promptBeforeResettingAllCounters = new System.Windows.Forms.CheckBox();
            this.promptBeforeResettingAllCountersOnTab = new System.Windows.Forms.CheckBox();
            this.promptBeforeClearFlags = new System.Windows.Forms.CheckBox();
            this.promptBeforeClearNotes = new System.Windows.Forms.CheckBox();
            this.coloursPage = new System.Windows.Forms.TabPage();
            this.colourOddTimers = new System.Windows.Forms.CheckBox();
            this.oddColour = new System.Windows.Forms.Button();
            this.foreColourLabel = new System.Windows.Forms.Label();
            this.backColourLabel = new System.Windows.Forms.Label();
            this.runningTimerLabel = new System.Windows.Forms.Label();
            this.runningTimerForeColour = new System.Windows.Forms.Button();
            this.runningTimerBackColour = new System.Windows.Forms.Button();
            this.stoppedTimerLabel = new System.Windows.Forms.Label();
            this.stoppedTimerForeColour = new System.Windows.Forms.Button();
            this.stoppedTimerBackColour = new System.Windows.Forms.Button();
            this.runningCountdownLabel = new System.Windows.Forms.Label();
            this.runningCountdownForeColour = new System.Windows.Forms.Button();
            this.runningCountdownBackColour = new System.Windows.Forms.Button();
            this.stoppedCountdownLabel = new System.Windows.Forms.Label();
            this.stoppedCountdownForeColour = new System.Windows.Forms.Button();
            this.stoppedCountdownBackColour = new System.Windows.Forms.Button();
            this.counterLabel = new System.Windows.Forms.Label();
            this.counterForeColour = new System.Windows.Forms.Button();
            this.counterBackColour = new System.Windows.Forms.Button();
            this.warningsPage = new System.Windows.Forms.TabPage();
            this.showFocusLight = new System.Windows.Forms.CheckBox();
            this.focusSwitchesLabel = new System.Windows.Forms.Label();
            this.focusSwitches = new System.Windows.Forms.NumericUpDown();
            this.focusSwitchesUnitLabel = new System.Windows.Forms.Label();
            this.focusMinutesLabel = new System.Windows.Forms.Label();
            this.focusMinutes = new System.Windows.Forms.NumericUpDown();
            this.focusMinutesUnitLabel = new System.Windows.Forms.Label();
            this.warnIfNotActive = new System.Windows.Forms.CheckBox();
            this.inactivityMinutes = new System.Windows.Forms.NumericUpDown();
            this.inactivityMinutesLabel = new System.Windows.Forms.Label();
            this.warnIfTimerLeftOn = new System.Windows.Forms.CheckBox();
            this.timerLeftOnMinutes = new System.Windows.Forms.NumericUpDown();
            this.timerLeftOnMinutesLabel = new System.Windows.Forms.Label();
            this.proImage = new System.Windows.Forms.PictureBox();
            this.backupPage = new System.Windows.Forms.TabPage();
            this.backupFrequencyLabel = new System.Windows.Forms.Label();
            this.backupFrequency = new System.Windows.Forms.NumericUpDown();
            this.backupUnit = new System.Windows.Forms.ComboBox();
            this.backupFileCapLabel = new System.Windows.Forms.Label();
            this.backupFileCap = new System.Windows.Forms.NumericUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.tabControl.SuspendLayout();
            this.generalPage.SuspendLayout();
            this.promptsPage.SuspendLayout();
            this.coloursPage.SuspendLayout();
            this.warningsPage.SuspendLayout();
            this.backupPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timerCostPerHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.countdownCostPerHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.focusSwitches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.focusMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inactivityMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerLeftOnMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupFileCap)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.generalPage);
            this.tabControl.Controls.Add(this.promptsPage);
            this.tabControl.Controls.Add(this.coloursPage);
            this.tabControl.Controls.Add(this.warningsPage);
            this.tabControl.Controls.Add(this.backupPage);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(556, 370);
            this.tabControl.TabIndex = 0;
            // 
            // generalPage
            // 
            this.generalPage.Controls.Add(this.minimizeToTaskBar);
            this.generalPage.Controls.Add(this.stopTimersWhenSuspended);
            this.generalPage.Controls.Add(this.alwaysOnTop);
            this.generalPage.Controls.Add(this.opacity);
            this.generalPage.Controls.Add(this.opacityLabel);
            this.generalPage.Controls.Add(this.updateFrequency);
            this.generalPage.Controls.Add(this.updateFrequencyLabel);
            this.generalPage.Controls.Add(this.countdownCostPerHour);
            this.generalPage.Controls.Add(this.countdownCostPerHourLabel);
            this.generalPage.Controls.Add(this.timerCostPerHour);
            this.generalPage.Controls.Add(this.timerCostPerHourLabel);
            this.generalPage.Controls.Add(this.countdownTimeFormat);
            this.generalPage.Controls.Add(this.countdownTimeFormatLabel);
            this.generalPage.Controls.Add(this.timerTimeFormat);
            this.generalPage.Controls.Add(this.timerTimeFormatLabel);
            this.generalPage.Location = new System.Drawing.Point(4, 25);
            this.generalPage.Name = "generalPage";
            this.generalPage.Padding = new System.Windows.Forms.Padding(3);
            this.generalPage.Size = new System.Drawing.Size(548, 341);
            this.generalPage.TabIndex = 0;
            this.generalPage.Text = "General";
            this.generalPage.UseVisualStyleBackColor = true;
            // 
            // timerTimeFormatLabel
            // 
            this.timerTimeFormatLabel.AutoSize = true;
            this.timerTimeFormatLabel.Location = new System.Drawing.Point(15, 18);
            this.timerTimeFormatLabel.Name = "timerTimeFormatLabel";
            this.timerTimeFormatLabel.Size = new System.Drawing.Size(130, 17);
            this.timerTimeFormatLabel.TabIndex = 0;
            this.timerTimeFormatLabel.Text = "Timer time format:";
            // 
            // timerTimeFormat
            // 
            this.timerTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timerTimeFormat.DropDownWidth = 360;
            this.timerTimeFormat.FormattingEnabled = true;
            this.timerTimeFormat.Items.AddRange(new object[] {
                        "Hours, decimal",
                        "HH:MM",
                        "HH:MM:SS",
                        "HH:MM:SS.SS",
                        "Dollars",
                        "Minutes",
                        "Hours, decimal, 1 digit",
                        "DD:HH:MM:SS",
                        "Seconds",
                        "Decimal hours rounded up to the next 6 minutes"});
            this.timerTimeFormat.Location = new System.Drawing.Point(230, 15);
            this.timerTimeFormat.Name = "timerTimeFormat";
            this.timerTimeFormat.Size = new System.Drawing.Size(290, 24);
            this.timerTimeFormat.TabIndex = 1;
            // 
            // countdownTimeFormatLabel
            // 
            this.countdownTimeFormatLabel.AutoSize = true;
            this.countdownTimeFormatLabel.Location = new System.Drawing.Point(15, 52);
            this.countdownTimeFormatLabel.Name = "countdownTimeFormatLabel";
            this.countdownTimeFormatLabel.Size = new System.Drawing.Size(158, 17);
            this.countdownTimeFormatLabel.TabIndex = 2;
            this.countdownTimeFormatLabel.Text = "Countdown time format:";
            // 
            // countdownTimeFormat
            // 
            this.countdownTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.countdownTimeFormat.FormattingEnabled = true;
            this.countdownTimeFormat.Items.AddRange(new object[] {
                        "Hours, decimal",
                        "HH:MM",
                        "HH:MM:SS",
                        "HH:MM:SS.SS",
                        "Dollars",
                        "Minutes",
                        "Hours, decimal, 1 digit",
                        "DD:HH:MM:SS",
                        "Seconds"});
            this.countdownTimeFormat.Location = new System.Drawing.Point(230, 49);
            this.countdownTimeFormat.Name = "countdownTimeFormat";
            this.countdownTimeFormat.Size = new System.Drawing.Size(290, 24);
            this.countdownTimeFormat.TabIndex = 3;
            // 
            // timerCostPerHourLabel
            // 
            this.timerCostPerHourLabel.AutoSize = true;
            this.timerCostPerHourLabel.Location = new System.Drawing.Point(15, 86);
            this.timerCostPerHourLabel.Name = "timerCostPerHourLabel";
            this.timerCostPerHourLabel.Size = new System.Drawing.Size(144, 17);
            this.timerCostPerHourLabel.TabIndex = 4;
            this.timerCostPerHourLabel.Text = "Timer cost per hour:";
            // 
            // timerCostPerHour
            // 
            this.timerCostPerHour.DecimalPlaces = 2;
            this.timerCostPerHour.Location = new System.Drawing.Point(230, 84);
            this.timerCostPerHour.Maximum = new decimal(new int[] {
                1000000,
                0,
                0,
                0});
            this.timerCostPerHour.Name = "timerCostPerHour";
            this.timerCostPerHour.Size = new System.Drawing.Size(110, 22);
            this.timerCostPerHour.TabIndex = 5;
            // 
            // countdownCostPerHourLabel
            // 
            this.countdownCostPerHourLabel.AutoSize = true;
            this.countdownCostPerHourLabel.Location = new System.Drawing.Point(15, 120);
            this.countdownCostPerHourLabel.Name = "countdownCostPerHourLabel";
            this.countdownCostPerHourLabel.Size = new System.Drawing.Size(172, 17);
            this.countdownCostPerHourLabel.TabIndex = 6;
            this.countdownCostPerHourLabel.Text = "Countdown cost per hour:";
            // 
            // countdownCostPerHour
            // 
            this.countdownCostPerHour.DecimalPlaces = 2;
            this.countdownCostPerHour.Location = new System.Drawing.Point(230, 118);
            this.countdownCostPerHour.Maximum = new decimal(new int[] {
                1000000,
                0,
                0,
                0});
            this.countdownCostPerHour.Name = "countdownCostPerHour";
            this.countdownCostPerHour.Size = new System.Drawing.Size(110, 22);
            this.countdownCostPerHour.TabIndex = 7;
            // 
            // updateFrequencyLabel
            // 
            this.updateFrequencyLabel.AutoSize = true;
            this.updateFrequencyLabel.Location = new System.Drawing.Point(15, 154);
            this.updateFrequencyLabel.Name = "updateFrequencyLabel";
            this.updateFrequencyLabel.Size = new System.Drawing.Size(165, 17);
            this.updateFrequencyLabel.TabIndex = 8;
            this.updateFrequencyLabel.Text = "Check for new versions:";
            // 
            // updateFrequency
            // 
            this.updateFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.updateFrequency.FormattingEnabled = true;
            this.updateFrequency.Items.AddRange(new object[] {
                        "Never",
                        "Daily",
                        "Weekly",
                        "Monthly"});
            this.updateFrequency.Location = new System.Drawing.Point(230, 151);
            this.updateFrequency.Name = "updateFrequency";
            this.updateFrequency.Size = new System.Drawing.Size(110, 24);
            this.updateFrequency.TabIndex = 9;
            // 
            // opacityLabel
            // 
            this.opacityLabel.AutoSize = true;
            this.opacityLabel.Location = new System.Drawing.Point(15, 188);
            this.opacityLabel.Name = "opacityLabel";
            this.opacityLabel.Size = new System.Drawing.Size(88, 17);
            this.opacityLabel.TabIndex = 10;
            this.opacityLabel.Text = "Opacity (%):";
            // 
            // opacity
            // 
            this.opacity.Location = new System.Drawing.Point(230, 186);
            this.opacity.Maximum = new decimal(new int[] {
                100,
                0,
                0,
                0});
            this.opacity.Minimum = new decimal(new int[] {
                10,
                0,
                0,
                0});
            this.opacity.Name = "opacity";
            this.opacity.Size = new System.Drawing.Size(70, 22);
            this.opacity.TabIndex = 11;
            this.opacity.Value = new decimal(new int[] {
                10,
                0,
                0,
                0});
            // 
            // alwaysOnTop
            // 
            this.alwaysOnTop.AutoSize = true;
            this.alwaysOnTop.Location = new System.Drawing.Point(18, 225);
            this.alwaysOnTop.Name = "alwaysOnTop";
            this.alwaysOnTop.Size = new System.Drawing.Size(115, 21);
            this.alwaysOnTop.TabIndex = 12;
            this.alwaysOnTop.Text = "Always on top";
            this.alwaysOnTop.UseVisualStyleBackColor = true;
            // 
            // stopTimersWhenSuspended
            // 
            this.stopTimersWhenSuspended.AutoSize = true;
            this.stopTimersWhenSuspended.Location = new System.Drawing.Point(18, 255);
            this.stopTimersWhenSuspended.Name = "stopTimersWhenSuspended";
            this.stopTimersWhenSuspended.Size = new System.Drawing.Size(318, 21);
            this.stopTimersWhenSuspended.TabIndex = 13;
            this.stopTimersWhenSuspended.Text = "Stop timers when the computer is suspended";
            this.stopTimersWhenSuspended.UseVisualStyleBackColor = true;
            // 
            // minimizeToTaskBar
            // 
            this.minimizeToTaskBar.AutoSize = true;
            this.minimizeToTaskBar.Location = new System.Drawing.Point(18, 285);
            this.minimizeToTaskBar.Name = "minimizeToTaskBar";
            this.minimizeToTaskBar.Size = new System.Drawing.Size(381, 21);
            this.minimizeToTaskBar.TabIndex = 14;
            this.minimizeToTaskBar.Text = "Minimize to the task bar, not the notification area";
            this.minimizeToTaskBar.UseVisualStyleBackColor = true;
            // 
            // promptsPage
            // 
            this.promptsPage.Controls.Add(this.promptBeforeClearNotes);
            this.promptsPage.Controls.Add(this.promptBeforeClearFlags);
            this.promptsPage.Controls.Add(this.promptBeforeResettingAllCountersOnTab);
            this.promptsPage.Controls.Add(this.promptBeforeResettingAllCounters);
            this.promptsPage.Controls.Add(this.promptBeforeResettingAllCountdownsOnTab);
            this.promptsPage.Controls.Add(this.promptBeforeResettingAllCountdowns);
            this.promptsPage.Controls.Add(this.promptBeforeResettingAllTimersOnTab);
            this.promptsPage.Controls.Add(this.promptBeforeResettingAllTimers);
            this.promptsPage.Controls.Add(this.promptBeforeExit);
            this.promptsPage.Controls.Add(this.promptBeforeCounterReset);
            this.promptsPage.Controls.Add(this.promptBeforeCountdownReset);
            this.promptsPage.Controls.Add(this.promptBeforeTimerReset);
            this.promptsPage.Controls.Add(this.promptBeforeCounterDelete);
            this.promptsPage.Controls.Add(this.promptBeforeCountdownDelete);
            this.promptsPage.Controls.Add(this.promptBeforeTimerDelete);
            this.promptsPage.Controls.Add(this.promptBeforeTabDelete);
            this.promptsPage.Controls.Add(this.promptsLabel);
            this.promptsPage.Location = new System.Drawing.Point(4, 25);
            this.promptsPage.Name = "promptsPage";
            this.promptsPage.Padding = new System.Windows.Forms.Padding(3);
            this.promptsPage.Size = new System.Drawing.Size(548, 341);
            this.promptsPage.TabIndex = 1;
            this.promptsPage.Text = "Prompts";
            this.promptsPage.UseVisualStyleBackColor = true;
            // 
            // promptsLabel
            // 
            this.promptsLabel.AutoSize = true;
            this.promptsLabel.Location = new System.Drawing.Point(15, 12);
            this.promptsLabel.Name = "promptsLabel";
            this.promptsLabel.Size = new System.Drawing.Size(81, 17);
            this.promptsLabel.TabIndex = 0;
            this.promptsLabel.Text = "Ask before:";
            // 
            // promptBeforeTabDelete
            // 
            this.promptBeforeTabDelete.AutoSize = true;
            this.promptBeforeTabDelete.Location = new System.Drawing.Point(18, 40);
            this.promptBeforeTabDelete.Name = "promptBeforeTabDelete";
            this.promptBeforeTabDelete.Size = new System.Drawing.Size(122, 21);
            this.promptBeforeTabDelete.TabIndex = 1;
            this.promptBeforeTabDelete.Text = "deleting a tab";
            this.promptBeforeTabDelete.UseVisualStyleBackColor = true;
            // 
            // promptBeforeTimerDelete
            // 
            this.promptBeforeTimerDelete.AutoSize = true;
            this.promptBeforeTimerDelete.Location = new System.Drawing.Point(18, 70);
            this.promptBeforeTimerDelete.Name = "promptBeforeTimerDelete";
            this.promptBeforeTimerDelete.Size = new System.Drawing.Size(136, 21);
            this.promptBeforeTimerDelete.TabIndex = 2;
            this.promptBeforeTimerDelete.Text = "deleting a timer";
            this.promptBeforeTimerDelete.UseVisualStyleBackColor = true;
            // 
            // promptBeforeCountdownDelete
            // 
            this.promptBeforeCountdownDelete.AutoSize = true;
            this.promptBeforeCountdownDelete.Location = new System.Drawing.Point(18, 100);
            this.promptBeforeCountdownDelete.Name = "promptBeforeCountdownDelete";
            this.promptBeforeCountdownDelete.Size = new System.Drawing.Size(164, 21);
            this.promptBeforeCountdownDelete.TabIndex = 3;
            this.promptBeforeCountdownDelete.Text = "deleting a countdown";
            this.promptBeforeCountdownDelete.UseVisualStyleBackColor = true;
            // 
            // promptBeforeCounterDelete
            // 
            this.promptBeforeCounterDelete.AutoSize = true;
            this.promptBeforeCounterDelete.Location = new System.Drawing.Point(18, 130);
            this.promptBeforeCounterDelete.Name = "promptBeforeCounterDelete";
            this.promptBeforeCounterDelete.Size = new System.Drawing.Size(150, 21);
            this.promptBeforeCounterDelete.TabIndex = 4;
            this.promptBeforeCounterDelete.Text = "deleting a counter";
            this.promptBeforeCounterDelete.UseVisualStyleBackColor = true;
            // 
            // promptBeforeTimerReset
            // 
            this.promptBeforeTimerReset.AutoSize = true;
            this.promptBeforeTimerReset.Location = new System.Drawing.Point(18, 160);
            this.promptBeforeTimerReset.Name = "promptBeforeTimerReset";
            this.promptBeforeTimerReset.Size = new System.Drawing.Size(143, 21);
            this.promptBeforeTimerReset.TabIndex = 5;
            this.promptBeforeTimerReset.Text = "resetting a timer";
            this.promptBeforeTimerReset.UseVisualStyleBackColor = true;
            // 
            // promptBeforeCountdownReset
            // 
            this.promptBeforeCountdownReset.AutoSize = true;
            this.promptBeforeCountdownReset.Location = new System.Drawing.Point(18, 190);
            this.promptBeforeCountdownReset.Name = "promptBeforeCountdownReset";
            this.promptBeforeCountdownReset.Size = new System.Drawing.Size(171, 21);
            this.promptBeforeCountdownReset.TabIndex = 6;
            this.promptBeforeCountdownReset.Text = "resetting a countdown";
            this.promptBeforeCountdownReset.UseVisualStyleBackColor = true;
            // 
            // promptBeforeCounterReset
            // 
            this.promptBeforeCounterReset.AutoSize = true;
            this.promptBeforeCounterReset.Location = new System.Drawing.Point(18, 220);
            this.promptBeforeCounterReset.Name = "promptBeforeCounterReset";
            this.promptBeforeCounterReset.Size = new System.Drawing.Size(157, 21);
            this.promptBeforeCounterReset.TabIndex = 7;
            this.promptBeforeCounterReset.Text = "resetting a counter";
            this.promptBeforeCounterReset.UseVisualStyleBackColor = true;
            // 
            // promptBeforeExit
            // 
            this.promptBeforeExit.AutoSize = true;
            this.promptBeforeExit.Location = new System.Drawing.Point(18, 250);
            this.promptBeforeExit.Name = "promptBeforeExit";
            this.promptBeforeExit.Size = new System.Drawing.Size(73, 21);
            this.promptBeforeExit.TabIndex = 8;
            this.promptBeforeExit.Text = "exiting";
            this.promptBeforeExit.UseVisualStyleBackColor = true;
            // 
            // promptBeforeResettingAllTimers
            // 
            this.promptBeforeResettingAllTimers.AutoSize = true;
            this.promptBeforeResettingAllTimers.Location = new System.Drawing.Point(230, 40);
            this.promptBeforeResettingAllTimers.Name = "promptBeforeResettingAllTimers";
            this.promptBeforeResettingAllTimers.Size = new System.Drawing.Size(164, 21);
            this.promptBeforeResettingAllTimers.TabIndex = 9;
            this.promptBeforeResettingAllTimers.Text = "resetting all timers";
            this.promptBeforeResettingAllTimers.UseVisualStyleBackColor = true;
            // 
            // promptBeforeResettingAllTimersOnTab
            // 
            this.promptBeforeResettingAllTimersOnTab.AutoSize = true;
            this.promptBeforeResettingAllTimersOnTab.Location = new System.Drawing.Point(230, 70);
            this.promptBeforeResettingAllTimersOnTab.Name = "promptBeforeResettingAllTimersOnTab";
            this.promptBeforeResettingAllTimersOnTab.Size = new System.Drawing.Size(227, 21);
            this.promptBeforeResettingAllTimersOnTab.TabIndex = 10;
            this.promptBeforeResettingAllTimersOnTab.Text = "resetting the timers on a tab";
            this.promptBeforeResettingAllTimersOnTab.UseVisualStyleBackColor = true;
            // 
            // promptBeforeResettingAllCountdowns
            // 
            this.promptBeforeResettingAllCountdowns.AutoSize = true;
            this.promptBeforeResettingAllCountdowns.Location = new System.Drawing.Point(230, 100);
            this.promptBeforeResettingAllCountdowns.Name = "promptBeforeResettingAllCountdowns";
            this.promptBeforeResettingAllCountdowns.Size = new System.Drawing.Size(192, 21);
            this.promptBeforeResettingAllCountdowns.TabIndex = 11;
            this.promptBeforeResettingAllCountdowns.Text = "resetting all countdowns";
            this.promptBeforeResettingAllCountdowns.UseVisualStyleBackColor = true;
            // 
            // promptBeforeResettingAllCountdownsOnTab
            // 
            this.promptBeforeResettingAllCountdownsOnTab.AutoSize = true;
            this.promptBeforeResettingAllCountdownsOnTab.Location = new System.Drawing.Point(230, 130);
            this.promptBeforeResettingAllCountdownsOnTab.Name = "promptBeforeResettingAllCountdownsOnTab";
            this.promptBeforeResettingAllCountdownsOnTab.Size = new System.Drawing.Size(255, 21);
            this.promptBeforeResettingAllCountdownsOnTab.TabIndex = 12;
            this.promptBeforeResettingAllCountdownsOnTab.Text = "resetting the countdowns on a tab";
            this.promptBeforeResettingAllCountdownsOnTab.UseVisualStyleBackColor = true;
            // 
            // promptBeforeResettingAllCounters
            // 
            this.promptBeforeResettingAllCounters.AutoSize = true;
            this.promptBeforeResettingAllCounters.Location = new System.Drawing.Point(230, 160);
            this.promptBeforeResettingAllCounters.Name = "promptBeforeResettingAllCounters";
            this.promptBeforeResettingAllCounters.Size = new System.Drawing.Size(178, 21);
            this.promptBeforeResettingAllCounters.TabIndex = 13;
            this.promptBeforeResettingAllCounters.Text = "resetting all counters";
            this.promptBeforeResettingAllCounters.UseVisualStyleBackColor = true;
            // 
            // promptBeforeResettingAllCountersOnTab
            // 
            this.promptBeforeResettingAllCountersOnTab.AutoSize = true;
            this.promptBeforeResettingAllCountersOnTab.Location = new System.Drawing.Point(230, 190);
            this.promptBeforeResettingAllCountersOnTab.Name = "promptBeforeResettingAllCountersOnTab";
            this.promptBeforeResettingAllCountersOnTab.Size = new System.Drawing.Size(241, 21);
            this.promptBeforeResettingAllCountersOnTab.TabIndex = 14;
            this.promptBeforeResettingAllCountersOnTab.Text = "resetting the counters on a tab";
            this.promptBeforeResettingAllCountersOnTab.UseVisualStyleBackColor = true;
            // 
            // promptBeforeClearFlags
            // 
            this.promptBeforeClearFlags.AutoSize = true;
            this.promptBeforeClearFlags.Location = new System.Drawing.Point(230, 220);
            this.promptBeforeClearFlags.Name = "promptBeforeClearFlags";
            this.promptBeforeClearFlags.Size = new System.Drawing.Size(122, 21);
            this.promptBeforeClearFlags.TabIndex = 15;
            this.promptBeforeClearFlags.Text = "clearing flags";
            this.promptBeforeClearFlags.UseVisualStyleBackColor = true;
            // 
            // promptBeforeClearNotes
            // 
            this.promptBeforeClearNotes.AutoSize = true;
            this.promptBeforeClearNotes.Location = new System.Drawing.Point(230, 250);
            this.promptBeforeClearNotes.Name = "promptBeforeClearNotes";
            this.promptBeforeClearNotes.Size = new System.Drawing.Size(122, 21);
            this.promptBeforeClearNotes.TabIndex = 16;
            this.promptBeforeClearNotes.Text = "clearing notes";
            this.promptBeforeClearNotes.UseVisualStyleBackColor = true;
            // 
            // coloursPage
            // 
            this.coloursPage.Controls.Add(this.counterBackColour);
            this.coloursPage.Controls.Add(this.counterForeColour);
            this.coloursPage.Controls.Add(this.counterLabel);
            this.coloursPage.Controls.Add(this.stoppedCountdownBackColour);
            this.coloursPage.Controls.Add(this.stoppedCountdownForeColour);
            this.coloursPage.Controls.Add(this.stoppedCountdownLabel);
            this.coloursPage.Controls.Add(this.runningCountdownBackColour);
            this.coloursPage.Controls.Add(this.runningCountdownForeColour);
            this.coloursPage.Controls.Add(this.runningCountdownLabel);
            this.coloursPage.Controls.Add(this.stoppedTimerBackColour);
            this.coloursPage.Controls.Add(this.stoppedTimerForeColour);
            this.coloursPage.Controls.Add(this.stoppedTimerLabel);
            this.coloursPage.Controls.Add(this.runningTimerBackColour);
            this.coloursPage.Controls.Add(this.runningTimerForeColour);
            this.coloursPage.Controls.Add(this.runningTimerLabel);
            this.coloursPage.Controls.Add(this.backColourLabel);
            this.coloursPage.Controls.Add(this.foreColourLabel);
            this.coloursPage.Controls.Add(this.oddColour);
            this.coloursPage.Controls.Add(this.colourOddTimers);
            this.coloursPage.Location = new System.Drawing.Point(4, 25);
            this.coloursPage.Name = "coloursPage";
            this.coloursPage.Padding = new System.Windows.Forms.Padding(3);
            this.coloursPage.Size = new System.Drawing.Size(548, 341);
            this.coloursPage.TabIndex = 2;
            this.coloursPage.Text = "Colours";
            this.coloursPage.UseVisualStyleBackColor = true;
            // 
            // colourOddTimers
            // 
            this.colourOddTimers.AutoSize = true;
            this.colourOddTimers.Location = new System.Drawing.Point(18, 15);
            this.colourOddTimers.Name = "colourOddTimers";
            this.colourOddTimers.Size = new System.Drawing.Size(129, 21);
            this.colourOddTimers.TabIndex = 0;
            this.colourOddTimers.Text = "Colour odd rows";
            this.colourOddTimers.UseVisualStyleBackColor = true;
            // 
            // oddColour
            // 
            this.oddColour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oddColour.Location = new System.Drawing.Point(230, 13);
            this.oddColour.Name = "oddColour";
            this.oddColour.Size = new System.Drawing.Size(50, 24);
            this.oddColour.TabIndex = 1;
            this.oddColour.UseVisualStyleBackColor = false;
            this.oddColour.Click += new System.EventHandler(this.colourButton_Click);
            // 
            // foreColourLabel
            // 
            this.foreColourLabel.AutoSize = true;
            this.foreColourLabel.Location = new System.Drawing.Point(222, 55);
            this.foreColourLabel.Name = "foreColourLabel";
            this.foreColourLabel.Size = new System.Drawing.Size(32, 17);
            this.foreColourLabel.TabIndex = 2;
            this.foreColourLabel.Text = "Text";
            // 
            // backColourLabel
            // 
            this.backColourLabel.AutoSize = true;
            this.backColourLabel.Location = new System.Drawing.Point(290, 55);
            this.backColourLabel.Name = "backColourLabel";
            this.backColourLabel.Size = new System.Drawing.Size(74, 17);
            this.backColourLabel.TabIndex = 3;
            this.backColourLabel.Text = "Background";
            // 
            // runningTimerLabel
            // 
            this.runningTimerLabel.AutoSize = true;
            this.runningTimerLabel.Location = new System.Drawing.Point(15, 83);
            this.runningTimerLabel.Name = "runningTimerLabel";
            this.runningTimerLabel.Size = new System.Drawing.Size(102, 17);
            this.runningTimerLabel.TabIndex = 4;
            this.runningTimerLabel.Text = "Running timer:";
            // 
            // runningTimerForeColour
            // 
            this.runningTimerForeColour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.runningTimerForeColour.Location = new System.Drawing.Point(230, 80);
            this.runningTimerForeColour.Name = "runningTimerForeColour";
            this.runningTimerForeColour.Size = new System.Drawing.Size(50, 24);
            this.runningTimerForeColour.TabIndex = 5;
            this.runningTimerForeColour.UseVisualStyleBackColor = false;
            this.runningTimerForeColour.Click += new System.EventHandler(this.colourButton_Click);
            // 
            // runningTimerBackColour
            // 
            this.runningTimerBackColour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.runningTimerBackColour.Location = new System.Drawing.Point(300, 80);
            this.runningTimerBackColour.Name = "runningTimerBackColour";
            this.runningTimerBackColour.Size = new System.Drawing.Size(50, 24);
            this.runningTimerBackColour.TabIndex = 6;
            this.runningTimerBackColour.UseVisualStyleBackColor = false;
            this.runningTimerBackColour.Click += new System.EventHandler(this.colourButton_Click);
            // 
            // stoppedTimerLabel
            // 
            this.stoppedTimerLabel.AutoSize = true;
            this.stoppedTimerLabel.Location = new System.Drawing.Point(15, 117);
            this.stoppedTimerLabel.Name = "stoppedTimerLabel";
            this.stoppedTimerLabel.Size = new System.Drawing.Size(102, 17);
            this.stoppedTimerLabel.TabIndex = 7;
            this.stoppedTimerLabel.Text = "Stopped timer:";
            // 
            // stoppedTimerForeColour
            // 
            this.stoppedTimerForeColour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.stoppedTimerForeColour.Location = new System.Drawing.Point(230, 114);
            this.stoppedTimerForeColour.Name = "stoppedTimerForeColour";
            this.stoppedTimerForeColour.Size = new System.Drawing.Size(50, 24);
            this.stoppedTimerForeColour.TabIndex = 8;
            this.stoppedTimerForeColour.UseVisualStyleBackColor = false;
            this.stoppedTimerForeColour.Click += new System.EventHandler(this.colourButton_Click);
            // 
            // stoppedTimerBackColour
            // 
            this.stoppedTimerBackColour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.stoppedTimerBackColour.Location = new System.Drawing.Point(300, 114);
            this.stoppedTimerBackColour.Name = "stoppedTimerBackColour";
            this.stoppedTimerBackColour.Size = new System.Drawing.Size(50, 24);
            this.stoppedTimerBackColour.TabIndex = 9;
            this.stoppedTimerBackColour.UseVisualStyleBackColor = false;
            this.stoppedTimerBackColour.Click += new System.EventHandler(this.colourButton_Click);
            // 
            // runningCountdownLabel
            // 
            this.runningCountdownLabel.AutoSize = true;
            this.runningCountdownLabel.Location = new System.Drawing.Point(15, 151);
            this.runningCountdownLabel.Name = "runningCountdownLabel";
            this.runningCountdownLabel.Size = new System.Drawing.Size(130, 17);
            this.runningCountdownLabel.TabIndex = 10;
            this.runningCountdownLabel.Text = "Running countdown:";
            // 
            // runningCountdownForeColour
            // 
            this.runningCountdownForeColour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.runningCountdownForeColour.Location = new System.Drawing.Point(230, 148);
            this.runningCountdownForeColour.Name = "runningCountdownForeColour";
            this.runningCountdownForeColour.Size = new System.Drawing.Size(50, 24);
            this.runningCountdownForeColour.TabIndex = 11;
            this.runningCountdownForeColour.UseVisualStyleBackColor = false;
            this.runningCountdownForeColour.Click += new System.EventHandler(this.colourButton_Click);
            // 
            // runningCountdownBackColour
            // 
            this.runningCountdownBackColour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.runningCountdownBackColour.Location = new System.Drawing.Point(300, 148);
            this.runningCountdownBackColour.Name = "runningCountdownBackColour";
            this.runningCountdownBackColour.Size = new System.Drawing.Size(50, 24);
            this.runningCountdownBackColour.TabIndex = 12;
            this.runningCountdownBackColour.UseVisualStyleBackColor = false;
            this.runningCountdownBackColour.Click += new System.EventHandler(this.colourButton_Click);
            // 
            // stoppedCountdownLabel
            // 
            this.stoppedCountdownLabel.AutoSize = true;
            this.stoppedCountdownLabel.Location = new System.Drawing.Point(15, 185);
            this.stoppedCountdownLabel.Name = "stoppedCountdownLabel";
            this.stoppedCountdownLabel.Size = new System.Drawing.Size(130, 17);
            this.stoppedCountdownLabel.TabIndex = 13;
            this.stoppedCountdownLabel.Text = "Stopped countdown:";
            // 
            // stoppedCountdownForeColour
            // 
            this.stoppedCountdownForeColour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.stoppedCountdownForeColour.Location = new System.Drawing.Point(230, 182);
            this.stoppedCountdownForeColour.Name = "stoppedCountdownForeColour";
            this.stoppedCountdownForeColour.Size = new System.Drawing.Size(50, 24);
            this.stoppedCountdownForeColour.TabIndex = 14;
            this.stoppedCountdownForeColour.UseVisualStyleBackColor = false;
            this.stoppedCountdownForeColour.Click += new System.EventHandler(this.colourButton_Click);
            // 
            // stoppedCountdownBackColour
            // 
            this.stoppedCountdownBackColour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.stoppedCountdownBackColour.Location = new System.Drawing.Point(300, 182);
            this.stoppedCountdownBackColour.Name = "stoppedCountdownBackColour";
            this.stoppedCountdownBackColour.Size = new System.Drawing.Size(50, 24);
            this.stoppedCountdownBackColour.TabIndex = 15;
            this.stoppedCountdownBackColour.UseVisualStyleBackColor = false;
            this.stoppedCountdownBackColour.Click += new System.EventHandler(this.colourButton_Click);
            // 
            // counterLabel
            // 
            this.counterLabel.AutoSize = true;
            this.counterLabel.Location = new System.Drawing.Point(15, 219);
            this.counterLabel.Name = "counterLabel";
            this.counterLabel.Size = new System.Drawing.Size(60, 17);
            this.counterLabel.TabIndex = 16;
            this.counterLabel.Text = "Counter:";
            // 
            // counterForeColour
            // 
            this.counterForeColour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.counterForeColour.Location = new System.Drawing.Point(230, 216);
            this.counterForeColour.Name = "counterForeColour";
            this.counterForeColour.Size = new System.Drawing.Size(50, 24);
            this.counterForeColour.TabIndex = 17;
            this.counterForeColour.UseVisualStyleBackColor = false;
            this.counterForeColour.Click += new System.EventHandler(this.colourButton_Click);
            // 
            // counterBackColour
            // 
            this.counterBackColour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.counterBackColour.Location = new System.Drawing.Point(300, 216);
            this.counterBackColour.Name = "counterBackColour";
            this.counterBackColour.Size = new System.Drawing.Size(50, 24);
            this.counterBackColour.TabIndex = 18;
            this.counterBackColour.UseVisualStyleBackColor = false;
            this.counterBackColour.Click += new System.EventHandler(this.colourButton_Click);
            // 
            // warningsPage
            // 
            this.warningsPage.Controls.Add(this.proImage);
            this.warningsPage.Controls.Add(this.timerLeftOnMinutesLabel);
            this.warningsPage.Controls.Add(this.timerLeftOnMinutes);
            this.warningsPage.Controls.Add(this.warnIfTimerLeftOn);
            this.warningsPage.Controls.Add(this.inactivityMinutesLabel);
            this.warningsPage.Controls.Add(this.inactivityMinutes);
            this.warningsPage.Controls.Add(this.warnIfNotActive);
            this.warningsPage.Controls.Add(this.focusMinutesUnitLabel);
            this.warningsPage.Controls.Add(this.focusMinutes);
            this.warningsPage.Controls.Add(this.focusMinutesLabel);
            this.warningsPage.Controls.Add(this.focusSwitchesUnitLabel);
            this.warningsPage.Controls.Add(this.focusSwitches);
            this.warningsPage.Controls.Add(this.focusSwitchesLabel);
            this.warningsPage.Controls.Add(this.showFocusLight);
            this.warningsPage.Location = new System.Drawing.Point(4, 25);
            this.warningsPage.Name = "warningsPage";
            this.warningsPage.Padding = new System.Windows.Forms.Padding(3);
            this.warningsPage.Size = new System.Drawing.Size(548, 341);
            this.warningsPage.TabIndex = 3;
            this.warningsPage.Text = "Warnings";
            this.warningsPage.UseVisualStyleBackColor = true;
            // 
            // showFocusLight
            // 
            this.showFocusLight.AutoSize = true;
            this.showFocusLight.Location = new System.Drawing.Point(18, 15);
            this.showFocusLight.Name = "showFocusLight";
            this.showFocusLight.Size = new System.Drawing.Size(164, 21);
            this.showFocusLight.TabIndex = 0;
            this.showFocusLight.Text = "Show the focus light";
            this.showFocusLight.UseVisualStyleBackColor = true;
            // 
            // focusSwitchesLabel
            // 
            this.focusSwitchesLabel.AutoSize = true;
            this.focusSwitchesLabel.Location = new System.Drawing.Point(40, 48);
            this.focusSwitchesLabel.Name = "focusSwitchesLabel";
            this.focusSwitchesLabel.Size = new System.Drawing.Size(109, 17);
            this.focusSwitchesLabel.TabIndex = 1;
            this.focusSwitchesLabel.Text = "Green for up to";
            // 
            // focusSwitches
            // 
            this.focusSwitches.Location = new System.Drawing.Point(230, 46);
            this.focusSwitches.Maximum = new decimal(new int[] {
                999,
                0,
                0,
                0});
            this.focusSwitches.Minimum = new decimal(new int[] {
                1,
                0,
                0,
                0});
            this.focusSwitches.Name = "focusSwitches";
            this.focusSwitches.Size = new System.Drawing.Size(70, 22);
            this.focusSwitches.TabIndex = 2;
            this.focusSwitches.Value = new decimal(new int[] {
                1,
                0,
                0,
                0});
            // 
            // focusSwitchesUnitLabel
            // 
            this.focusSwitchesUnitLabel.AutoSize = true;
            this.focusSwitchesUnitLabel.Location = new System.Drawing.Point(310, 48);
            this.focusSwitchesUnitLabel.Name = "focusSwitchesUnitLabel";
            this.focusSwitchesUnitLabel.Size = new System.Drawing.Size(95, 17);
            this.focusSwitchesUnitLabel.TabIndex = 3;
            this.focusSwitchesUnitLabel.Text = "task switches";
            // 
            // focusMinutesLabel
            // 
            this.focusMinutesLabel.AutoSize = true;
            this.focusMinutesLabel.Location = new System.Drawing.Point(40, 82);
            this.focusMinutesLabel.Name = "focusMinutesLabel";
            this.focusMinutesLabel.Size = new System.Drawing.Size(81, 17);
            this.focusMinutesLabel.TabIndex = 4;
            this.focusMinutesLabel.Text = "in the last";
            // 
            // focusMinutes
            // 
            this.focusMinutes.Location = new System.Drawing.Point(230, 80);
            this.focusMinutes.Maximum = new decimal(new int[] {
                9999,
                0,
                0,
                0});
            this.focusMinutes.Minimum = new decimal(new int[] {
                1,
                0,
                0,
                0});
            this.focusMinutes.Name = "focusMinutes";
            this.focusMinutes.Size = new System.Drawing.Size(70, 22);
            this.focusMinutes.TabIndex = 5;
            this.focusMinutes.Value = new decimal(new int[] {
                1,
                0,
                0,
                0});
            // 
            // focusMinutesUnitLabel
            // 
            this.focusMinutesUnitLabel.AutoSize = true;
            this.focusMinutesUnitLabel.Location = new System.Drawing.Point(310, 82);
            this.focusMinutesUnitLabel.Name = "focusMinutesUnitLabel";
            this.focusMinutesUnitLabel.Size = new System.Drawing.Size(53, 17);
            this.focusMinutesUnitLabel.TabIndex = 6;
            this.focusMinutesUnitLabel.Text = "minutes";
            // 
            // warnIfNotActive
            // 
            this.warnIfNotActive.AutoSize = true;
            this.warnIfNotActive.Location = new System.Drawing.Point(18, 125);
            this.warnIfNotActive.Name = "warnIfNotActive";
            this.warnIfNotActive.Size = new System.Drawing.Size(234, 21);
            this.warnIfNotActive.TabIndex = 7;
            this.warnIfNotActive.Text = "Warn when no timer has run for";
            this.warnIfNotActive.UseVisualStyleBackColor = true;
            // 
            // inactivityMinutes
            // 
            this.inactivityMinutes.Location = new System.Drawing.Point(280, 124);
            this.inactivityMinutes.Maximum = new decimal(new int[] {
                9999,
                0,
                0,
                0});
            this.inactivityMinutes.Minimum = new decimal(new int[] {
                1,
                0,
                0,
                0});
            this.inactivityMinutes.Name = "inactivityMinutes";
            this.inactivityMinutes.Size = new System.Drawing.Size(70, 22);
            this.inactivityMinutes.TabIndex = 8;
            this.inactivityMinutes.Value = new decimal(new int[] {
                1,
                0,
                0,
                0});
            // 
            // inactivityMinutesLabel
            // 
            this.inactivityMinutesLabel.AutoSize = true;
            this.inactivityMinutesLabel.Location = new System.Drawing.Point(360, 126);
            this.inactivityMinutesLabel.Name = "inactivityMinutesLabel";
            this.inactivityMinutesLabel.Size = new System.Drawing.Size(53, 17);
            this.inactivityMinutesLabel.TabIndex = 9;
            this.inactivityMinutesLabel.Text = "minutes";
            // 
            // warnIfTimerLeftOn
            // 
            this.warnIfTimerLeftOn.AutoSize = true;
            this.warnIfTimerLeftOn.Location = new System.Drawing.Point(18, 165);
            this.warnIfTimerLeftOn.Name = "warnIfTimerLeftOn";
            this.warnIfTimerLeftOn.Size = new System.Drawing.Size(248, 21);
            this.warnIfTimerLeftOn.TabIndex = 10;
            this.warnIfTimerLeftOn.Text = "Warn when a timer is left on for";
            this.warnIfTimerLeftOn.UseVisualStyleBackColor = true;
            // 
            // timerLeftOnMinutes
            // 
            this.timerLeftOnMinutes.Location = new System.Drawing.Point(280, 164);
            this.timerLeftOnMinutes.Maximum = new decimal(new int[] {
                9999,
                0,
                0,
                0});
            this.timerLeftOnMinutes.Minimum = new decimal(new int[] {
                1,
                0,
                0,
                0});
            this.timerLeftOnMinutes.Name = "timerLeftOnMinutes";
            this.timerLeftOnMinutes.Size = new System.Drawing.Size(70, 22);
            this.timerLeftOnMinutes.TabIndex = 11;
            this.timerLeftOnMinutes.Value = new decimal(new int[] {
                1,
                0,
                0,
                0});
            // 
            // timerLeftOnMinutesLabel
            // 
            this.timerLeftOnMinutesLabel.AutoSize = true;
            this.timerLeftOnMinutesLabel.Location = new System.Drawing.Point(360, 166);
            this.timerLeftOnMinutesLabel.Name = "timerLeftOnMinutesLabel";
            this.timerLeftOnMinutesLabel.Size = new System.Drawing.Size(53, 17);
            this.timerLeftOnMinutesLabel.TabIndex = 12;
            this.timerLeftOnMinutesLabel.Text = "minutes";
            // 
            // proImage
            // 
            this.proImage.Image = global::WatchMe.Properties.Resources.pro_icon;
            this.proImage.Location = new System.Drawing.Point(440, 168);
            this.proImage.Name = "proImage";
            this.proImage.Size = new System.Drawing.Size(29, 14);
            this.proImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.proImage.TabIndex = 13;
            this.proImage.TabStop = false;
            // 
            // backupPage
            // 
            this.backupPage.Controls.Add(this.backupFileCap);
            this.backupPage.Controls.Add(this.backupFileCapLabel);
            this.backupPage.Controls.Add(this.backupUnit);
            this.backupPage.Controls.Add(this.backupFrequency);
            this.backupPage.Controls.Add(this.backupFrequencyLabel);
            this.backupPage.Location = new System.Drawing.Point(4, 25);
            this.backupPage.Name = "backupPage";
            this.backupPage.Padding = new System.Windows.Forms.Padding(3);
            this.backupPage.Size = new System.Drawing.Size(548, 341);
            this.backupPage.TabIndex = 4;
            this.backupPage.Text = "Backup";
            this.backupPage.UseVisualStyleBackColor = true;
            // 
            // backupFrequencyLabel
            // 
            this.backupFrequencyLabel.AutoSize = true;
            this.backupFrequencyLabel.Location = new System.Drawing.Point(15, 18);
            this.backupFrequencyLabel.Name = "backupFrequencyLabel";
            this.backupFrequencyLabel.Size = new System.Drawing.Size(193, 17);
            this.backupFrequencyLabel.TabIndex = 0;
            this.backupFrequencyLabel.Text = "Back up the data file every";
            // 
            // backupFrequency
            // 
            this.backupFrequency.Location = new System.Drawing.Point(230, 16);
            this.backupFrequency.Maximum = new decimal(new int[] {
                999,
                0,
                0,
                0});
            this.backupFrequency.Minimum = new decimal(new int[] {
                1,
                0,
                0,
                0});
            this.backupFrequency.Name = "backupFrequency";
            this.backupFrequency.Size = new System.Drawing.Size(70, 22);
            this.backupFrequency.TabIndex = 1;
            this.backupFrequency.Value = new decimal(new int[] {
                1,
                0,
                0,
                0});
            // 
            // backupUnit
            // 
            this.backupUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.backupUnit.FormattingEnabled = true;
            this.backupUnit.Items.AddRange(new object[] {
                        "Minutes",
                        "Hours",
                        "Days"});
            this.backupUnit.Location = new System.Drawing.Point(310, 15);
            this.backupUnit.Name = "backupUnit";
            this.backupUnit.Size = new System.Drawing.Size(110, 24);
            this.backupUnit.TabIndex = 2;
            // 
            // backupFileCapLabel
            // 
            this.backupFileCapLabel.AutoSize = true;
            this.backupFileCapLabel.Location = new System.Drawing.Point(15, 52);
            this.backupFileCapLabel.Name = "backupFileCapLabel";
            this.backupFileCapLabel.Size = new System.Drawing.Size(130, 17);
            this.backupFileCapLabel.TabIndex = 3;
            this.backupFileCapLabel.Text = "Backup files kept:";
            // 
            // backupFileCap
            // 
            this.backupFileCap.Location = new System.Drawing.Point(230, 50);
            this.backupFileCap.Maximum = new decimal(new int[] {
                999,
                0,
                0,
                0});
            this.backupFileCap.Minimum = new decimal(new int[] {
                1,
                0,
                0,
                0});
            this.backupFileCap.Name = "backupFileCap";
            this.backupFileCap.Size = new System.Drawing.Size(70, 22);
            this.backupFileCap.TabIndex = 4;
            this.backupFileCap.Value = new decimal(new int[] {
                1,
                0,
                0,
                0});
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(412, 392);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 28);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(493, 392);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 28);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // colorDialog
            // 
            this.colorDialog.FullOpen = true;
            // 
            // Options
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(580, 432);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.Options_Load);
            this.tabControl.ResumeLayout(false);
            this.generalPage.ResumeLayout(false);
            this.generalPage.PerformLayout();
            this.promptsPage.ResumeLayout(false);
            this.promptsPage.PerformLayout();
            this.coloursPage.ResumeLayout(false);
            this.coloursPage.PerformLayout();
            this.warningsPage.ResumeLayout(false);
            this.warningsPage.PerformLayout();
            this.backupPage.ResumeLayout(false);
            this.backupPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timerCostPerHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.countdownCostPerHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.focusSwitches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.focusMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inactivityMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerLeftOnMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupFileCap)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage generalPage;
        private System.Windows.Forms.Label timerTimeFormatLabel;
        private System.Windows.Forms.ComboBox timerTimeFormat;
        private System.Windows.Forms.Label countdownTimeFormatLabel;
        private System.Windows.Forms.ComboBox countdownTimeFormat;
        private System.Windows.Forms.Label timerCostPerHourLabel;
        private System.Windows.Forms.NumericUpDown timerCostPerHour;
        private System.Windows.Forms.Label countdownCostPerHourLabel;
        private System.Windows.Forms.NumericUpDown countdownCostPerHour;
        private System.Windows.Forms.Label updateFrequencyLabel;
        private System.Windows.Forms.ComboBox updateFrequency;
        private System.Windows.Forms.Label opacityLabel;
        private System.Windows.Forms.NumericUpDown opacity;
        private System.Windows.Forms.CheckBox alwaysOnTop;
        private System.Windows.Forms.CheckBox stopTimersWhenSuspended;
        private System.Windows.Forms.CheckBox minimizeToTaskBar;
        private System.Windows.Forms.TabPage promptsPage;
        private System.Windows.Forms.Label promptsLabel;
        private System.Windows.Forms.CheckBox promptBeforeTabDelete;
        private System.Windows.Forms.CheckBox promptBeforeTimerDelete;
        private System.Windows.Forms.CheckBox promptBeforeCountdownDelete;
        private System.Windows.Forms.CheckBox promptBeforeCounterDelete;
        private System.Windows.Forms.CheckBox promptBeforeTimerReset;
        private System.Windows.Forms.CheckBox promptBeforeCountdownReset;
        private System.Windows.Forms.CheckBox promptBeforeCounterReset;
        private System.Windows.Forms.CheckBox promptBeforeExit;
        private System.Windows.Forms.CheckBox promptBeforeResettingAllTimers;
        private System.Windows.Forms.CheckBox promptBeforeResettingAllTimersOnTab;
        private System.Windows.Forms.CheckBox promptBeforeResettingAllCountdowns;
        private System.Windows.Forms.CheckBox promptBeforeResettingAllCountdownsOnTab;
        private System.Windows.Forms.CheckBox promptBeforeResettingAllCounters;
        private System.Windows.Forms.CheckBox promptBeforeResettingAllCountersOnTab;
        private System.Windows.Forms.CheckBox promptBeforeClearFlags;
        private System.Windows.Forms.CheckBox promptBeforeClearNotes;
        private System.Windows.Forms.TabPage coloursPage;
        private System.Windows.Forms.CheckBox colourOddTimers;
        private System.Windows.Forms.Button oddColour;
        private System.Windows.Forms.Label foreColourLabel;
        private System.Windows.Forms.Label backColourLabel;
        private System.Windows.Forms.Label runningTimerLabel;
        private System.Windows.Forms.Button runningTimerForeColour;
        private System.Windows.Forms.Button runningTimerBackColour;
        private System.Windows.Forms.Label stoppedTimerLabel;
        private System.Windows.Forms.Button stoppedTimerForeColour;
        private System.Windows.Forms.Button stoppedTimerBackColour;
        private System.Windows.Forms.Label runningCountdownLabel;
        private System.Windows.Forms.Button runningCountdownForeColour;
        private System.Windows.Forms.Button runningCountdownBackColour;
        private System.Windows.Forms.Label stoppedCountdownLabel;
        private System.Windows.Forms.Button stoppedCountdownForeColour;
        private System.Windows.Forms.Button stoppedCountdownBackColour;
        private System.Windows.Forms.Label counterLabel;
        private System.Windows.Forms.Button counterForeColour;
        private System.Windows.Forms.Button counterBackColour;
        private System.Windows.Forms.TabPage warningsPage;
        private System.Windows.Forms.CheckBox showFocusLight;
        private System.Windows.Forms.Label focusSwitchesLabel;
        private System.Windows.Forms.NumericUpDown focusSwitches;
        private System.Windows.Forms.Label focusSwitchesUnitLabel;
        private System.Windows.Forms.Label focusMinutesLabel;
        private System.Windows.Forms.NumericUpDown focusMinutes;
        private System.Windows.Forms.Label focusMinutesUnitLabel;
        private System.Windows.Forms.CheckBox warnIfNotActive;
        private System.Windows.Forms.NumericUpDown inactivityMinutes;
        private System.Windows.Forms.Label inactivityMinutesLabel;
        private System.Windows.Forms.CheckBox warnIfTimerLeftOn;
        private System.Windows.Forms.NumericUpDown timerLeftOnMinutes;
        private System.Windows.Forms.Label timerLeftOnMinutesLabel;
        private System.Windows.Forms.PictureBox proImage;
        private System.Windows.Forms.TabPage backupPage;
        private System.Windows.Forms.Label backupFrequencyLabel;
        private System.Windows.Forms.NumericUpDown backupFrequency;
        private System.Windows.Forms.ComboBox backupUnit;
        private System.Windows.Forms.Label backupFileCapLabel;
        private System.Windows.Forms.NumericUpDown backupFileCap;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ColorDialog colorDialog;
    }
}
