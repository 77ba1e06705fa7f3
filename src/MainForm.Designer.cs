namespace WatchMe
{
    public partial class MainForm
    {
        #region main form controls
        private System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.Timer saveTimer;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.NotifyIcon sysTrayIcon;
        private System.Windows.Forms.ContextMenuStrip sysTrayContextMenu;
        private System.Windows.Forms.ToolStripMenuItem showTimersToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem quit2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem watchMeHomeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem makeADonationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goProToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem twitterToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog exportSaveFileDialog;
        private System.Windows.Forms.ToolStripMenuItem shortcutKeysHelpToolStripItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem timersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startAllTimersStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startAllTimersOnTabMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopAllTimersStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopAllTimersOnTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetAllTimersStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetTimersOnCurrentTabStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem onlyOneTimerRunningAtATimeStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startAllTimers2StripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopAllTimers2StripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem clearAllNotesMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem cycleThroughTimeFormatsMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem countdownsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addCountdownToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem startAllCountdownsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startAllCountdownsonCurrentTabStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopAllCountdownsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopAllCountdownsOnCurrentTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetAllCountdownsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetCountdownsOnTabStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem cycleThroughCountdownTimeFormatsMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem exportAllCountdownsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportCountdownsOnActiveTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem startAllCountdownsStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem stopAllCountdownsStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator historyToolStripSeparator;

        private System.Windows.Forms.ToolStripMenuItem showTotalStripMenuItem;
        private System.Windows.Forms.Timer totalTimer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem debugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewServiceLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewTabControlsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewTrackerDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyAllTimersToTheClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem viewTimerDataXMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forceABackupToolStripMenuItem;
        private System.Windows.Forms.Timer backupTimer;
        private System.Windows.Forms.ToolStripMenuItem addNewTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manageDataFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem countersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addCounterToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem resetAllCountersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetCountersOnCurrentTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addTimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addTimerAndStartToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem outputTotalTimeToFileToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog templateSaveFileDialog;
        private System.Windows.Forms.ToolStripMenuItem saveTemplateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadTemplateStripMenuItem;
        private System.Windows.Forms.OpenFileDialog templateOpenFileDialog;
        private System.Windows.Forms.ToolStripMenuItem clearAllFlagsMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem deleteActiveTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteWatchMeRegistryEntriesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator debugToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem unregisterApplicationToolStripMenuItem;
        private DraggableTabControl.DraggableTabControl tabControl;

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menu = new System.Windows.Forms.MenuStrip();
            this.systemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteActiveTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.clearAllNotesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllFlagsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadTemplateStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageDataFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewServiceLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewTabControlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewTrackerDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewTimerDataXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forceABackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteWatchMeRegistryEntriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.unregisterApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addTimerAndStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.startAllTimersStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startAllTimersOnTabMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopAllTimersStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopAllTimersOnTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetAllTimersStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetTimersOnCurrentTabStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.cycleThroughTimeFormatsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.onlyOneTimerRunningAtATimeStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showTotalStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historyToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.copyAllTimersToTheClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.outputTotalTimeToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.countdownsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addCountdownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.startAllCountdownsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startAllCountdownsonCurrentTabStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopAllCountdownsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopAllCountdownsOnCurrentTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetAllCountdownsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetCountdownsOnTabStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.cycleThroughCountdownTimeFormatsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.exportAllCountdownsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportCountdownsOnActiveTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.countersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addCounterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.resetAllCountersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetCountersOnCurrentTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.watchMeHomeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shortcutKeysHelpToolStripItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeADonationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goProToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.twitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTimer = new System.Windows.Forms.Timer(this.components);
            this.sysTrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.sysTrayContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.startAllTimers2StripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopAllTimers2StripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.startAllCountdownsStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.stopAllCountdownsStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.showTimersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.quit2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.totalTimer = new System.Windows.Forms.Timer(this.components);
            this.exportSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.backupTimer = new System.Windows.Forms.Timer(this.components);
            this.templateSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.templateOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tabControl = new DraggableTabControl.DraggableTabControl();
            this.menu.SuspendLayout();
            this.sysTrayContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemToolStripMenuItem,
            this.timersToolStripMenuItem,
            this.countdownsToolStripMenuItem,
            this.countersToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            this.menu.Size = new System.Drawing.Size(713, 30);
            this.menu.TabIndex = 0;
            this.menu.Text = "menu";
            // 
            // systemToolStripMenuItem
            // 
            this.systemToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewTabToolStripMenuItem,
            this.renameTabToolStripMenuItem,
            this.deleteActiveTabToolStripMenuItem,
            this.toolStripSeparator6,
            this.clearAllNotesMenuItem,
            this.clearAllFlagsMenuItem,
            this.toolStripSeparator1,
            this.saveTemplateToolStripMenuItem,
            this.loadTemplateStripMenuItem,
            this.toolStripSeparator18,
            this.optionsToolStripMenuItem,
            this.manageDataFilesToolStripMenuItem,
            this.toolStripSeparator3,
            this.quitToolStripMenuItem,
            this.debugToolStripMenuItem});
            this.systemToolStripMenuItem.Name = "systemToolStripMenuItem";
            this.systemToolStripMenuItem.Size = new System.Drawing.Size(70, 26);
            this.systemToolStripMenuItem.Text = "&System";
            // 
            // addNewTabToolStripMenuItem
            // 
            this.addNewTabToolStripMenuItem.Name = "addNewTabToolStripMenuItem";
            this.addNewTabToolStripMenuItem.Size = new System.Drawing.Size(327, 26);
            this.addNewTabToolStripMenuItem.Text = "&Add New Tab...";
            this.addNewTabToolStripMenuItem.Click += new System.EventHandler(this.addNewTabToolStripMenuItem_Click);
            // 
            // renameTabToolStripMenuItem
            // 
            this.renameTabToolStripMenuItem.Name = "renameTabToolStripMenuItem";
            this.renameTabToolStripMenuItem.Size = new System.Drawing.Size(327, 26);
            this.renameTabToolStripMenuItem.Text = "&Rename Active Tab...";
            this.renameTabToolStripMenuItem.Click += new System.EventHandler(this.renameTabToolStripMenuItem_Click);
            // 
            // deleteActiveTabToolStripMenuItem
            // 
            this.deleteActiveTabToolStripMenuItem.Name = "deleteActiveTabToolStripMenuItem";
            this.deleteActiveTabToolStripMenuItem.Size = new System.Drawing.Size(327, 26);
            this.deleteActiveTabToolStripMenuItem.Text = "&Delete Active Tab...";
            this.deleteActiveTabToolStripMenuItem.Click += new System.EventHandler(this.deleteActiveTabToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(324, 6);
            // 
            // clearAllNotesMenuItem
            // 
            this.clearAllNotesMenuItem.Name = "clearAllNotesMenuItem";
            this.clearAllNotesMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.N)));
            this.clearAllNotesMenuItem.Size = new System.Drawing.Size(327, 26);
            this.clearAllNotesMenuItem.Text = "&Clear All Notes";
            this.clearAllNotesMenuItem.Click += new System.EventHandler(this.clearAllNotesMenuItem_Click);
            // 
            // clearAllFlagsMenuItem
            // 
            this.clearAllFlagsMenuItem.Name = "clearAllFlagsMenuItem";
            this.clearAllFlagsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.F)));
            this.clearAllFlagsMenuItem.Size = new System.Drawing.Size(327, 26);
            this.clearAllFlagsMenuItem.Text = "Clear All &Flags";
            this.clearAllFlagsMenuItem.Click += new System.EventHandler(this.clearAllFlagsMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(324, 6);
            // 
            // saveTemplateToolStripMenuItem
            // 
            this.saveTemplateToolStripMenuItem.Enabled = false;
            this.saveTemplateToolStripMenuItem.Image = global::WatchMe.Properties.Resources.pro_icon;
            this.saveTemplateToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.saveTemplateToolStripMenuItem.Name = "saveTemplateToolStripMenuItem";
            this.saveTemplateToolStripMenuItem.Size = new System.Drawing.Size(327, 26);
            this.saveTemplateToolStripMenuItem.Text = "Create &Template from Active Tab...";
            this.saveTemplateToolStripMenuItem.Click += new System.EventHandler(this.saveTemplateToolStripMenuItem_Click);
            // 
            // loadTemplateStripMenuItem
            // 
            this.loadTemplateStripMenuItem.Enabled = false;
            this.loadTemplateStripMenuItem.Image = global::WatchMe.Properties.Resources.pro_icon;
            this.loadTemplateStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.loadTemplateStripMenuItem.Name = "loadTemplateStripMenuItem";
            this.loadTemplateStripMenuItem.Size = new System.Drawing.Size(327, 26);
            this.loadTemplateStripMenuItem.Text = "&Load Template...";
            this.loadTemplateStripMenuItem.Click += new System.EventHandler(this.loadTemplateStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(324, 6);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("optionsToolStripMenuItem.Image")));
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(327, 26);
            this.optionsToolStripMenuItem.Text = "O&ptions...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // manageDataFilesToolStripMenuItem
            // 
            this.manageDataFilesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("manageDataFilesToolStripMenuItem.Image")));
            this.manageDataFilesToolStripMenuItem.Name = "manageDataFilesToolStripMenuItem";
            this.manageDataFilesToolStripMenuItem.Size = new System.Drawing.Size(327, 26);
            this.manageDataFilesToolStripMenuItem.Text = "&Manage Data Files...";
            this.manageDataFilesToolStripMenuItem.Click += new System.EventHandler(this.manageDataFilesToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(324, 6);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(327, 26);
            this.quitToolStripMenuItem.Text = "&Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // debugToolStripMenuItem
            // 
            this.debugToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewServiceLogToolStripMenuItem,
            this.viewTabControlsToolStripMenuItem,
            this.viewTrackerDataToolStripMenuItem,
            this.viewTimerDataXMLToolStripMenuItem,
            this.forceABackupToolStripMenuItem,
            this.deleteWatchMeRegistryEntriesToolStripMenuItem,
            this.debugToolStripSeparator,
            this.unregisterApplicationToolStripMenuItem});
            this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
            this.debugToolStripMenuItem.Size = new System.Drawing.Size(327, 26);
            this.debugToolStripMenuItem.Text = "Debug";
            // 
            // viewServiceLogToolStripMenuItem
            // 
            this.viewServiceLogToolStripMenuItem.Name = "viewServiceLogToolStripMenuItem";
            this.viewServiceLogToolStripMenuItem.Size = new System.Drawing.Size(307, 26);
            this.viewServiceLogToolStripMenuItem.Text = "View Service Log";
            this.viewServiceLogToolStripMenuItem.Click += new System.EventHandler(this.viewServiceLogToolStripMenuItem_Click);
            // 
            // viewTabControlsToolStripMenuItem
            // 
            this.viewTabControlsToolStripMenuItem.Name = "viewTabControlsToolStripMenuItem";
            this.viewTabControlsToolStripMenuItem.Size = new System.Drawing.Size(307, 26);
            this.viewTabControlsToolStripMenuItem.Text = "View Tab Controls";
            this.viewTabControlsToolStripMenuItem.Click += new System.EventHandler(this.viewTabControlsToolStripMenuItem_Click);
            // 
            // viewTrackerDataToolStripMenuItem
            // 
            this.viewTrackerDataToolStripMenuItem.Name = "viewTrackerDataToolStripMenuItem";
            this.viewTrackerDataToolStripMenuItem.Size = new System.Drawing.Size(307, 26);
            this.viewTrackerDataToolStripMenuItem.Text = "View Tracker Data (XML)";
            this.viewTrackerDataToolStripMenuItem.Click += new System.EventHandler(this.viewTrackerDataToolStripMenuItem_Click);
            // 
            // viewTimerDataXMLToolStripMenuItem
            // 
            this.viewTimerDataXMLToolStripMenuItem.Name = "viewTimerDataXMLToolStripMenuItem";
            this.viewTimerDataXMLToolStripMenuItem.Size = new System.Drawing.Size(307, 26);
            this.viewTimerDataXMLToolStripMenuItem.Text = "View Timer Data (XML)";
            this.viewTimerDataXMLToolStripMenuItem.Click += new System.EventHandler(this.viewTimerDataXMLToolStripMenuItem_Click);
            // 
            // forceABackupToolStripMenuItem
            // 
            this.forceABackupToolStripMenuItem.Name = "forceABackupToolStripMenuItem";
            this.forceABackupToolStripMenuItem.Size = new System.Drawing.Size(307, 26);
            this.forceABackupToolStripMenuItem.Text = "Force a Backup";
            this.forceABackupToolStripMenuItem.Click += new System.EventHandler(this.forceABackupToolStripMenuItem_Click);
            // 
            // deleteWatchMeRegistryEntriesToolStripMenuItem
            // 
            this.deleteWatchMeRegistryEntriesToolStripMenuItem.Name = "deleteWatchMeRegistryEntriesToolStripMenuItem";
            this.deleteWatchMeRegistryEntriesToolStripMenuItem.Size = new System.Drawing.Size(307, 26);
            this.deleteWatchMeRegistryEntriesToolStripMenuItem.Text = "Delete WatchMe Registry Entries";
            this.deleteWatchMeRegistryEntriesToolStripMenuItem.Click += new System.EventHandler(this.deleteWatchMeRegistryEntriesToolStripMenuItem_Click);
            // 
            // debugToolStripSeparator
            // 
            this.debugToolStripSeparator.Name = "debugToolStripSeparator";
            this.debugToolStripSeparator.Size = new System.Drawing.Size(304, 6);
            // 
            // unregisterApplicationToolStripMenuItem
            // 
            this.unregisterApplicationToolStripMenuItem.Name = "unregisterApplicationToolStripMenuItem";
            this.unregisterApplicationToolStripMenuItem.Size = new System.Drawing.Size(307, 26);
            this.unregisterApplicationToolStripMenuItem.Text = "Remove \"Pro\" Features";
            this.unregisterApplicationToolStripMenuItem.Click += new System.EventHandler(this.unregisterApplicationToolStripMenuItem_Click);
            // 
            // timersToolStripMenuItem
            // 
            this.timersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addTimerToolStripMenuItem,
            this.addTimerAndStartToolStripMenuItem,
            this.toolStripSeparator7,
            this.startAllTimersStripMenuItem,
            this.startAllTimersOnTabMenuItem,
            this.stopAllTimersStripMenuItem,
            this.stopAllTimersOnTabToolStripMenuItem,
            this.resetAllTimersStripMenuItem,
            this.resetTimersOnCurrentTabStripMenuItem,
            this.toolStripSeparator8,
            this.cycleThroughTimeFormatsMenuItem,
            this.toolStripSeparator5,
            this.onlyOneTimerRunningAtATimeStripMenuItem,
            this.showTotalStripMenuItem,
            this.historyToolStripSeparator,
            this.exportToolStripMenuItem,
            this.exportTabToolStripMenuItem,
            this.toolStripSeparator14,
            this.copyAllTimersToTheClipboardToolStripMenuItem,
            this.toolStripSeparator17,
            this.outputTotalTimeToFileToolStripMenuItem});
            this.timersToolStripMenuItem.Name = "timersToolStripMenuItem";
            this.timersToolStripMenuItem.Size = new System.Drawing.Size(67, 26);
            this.timersToolStripMenuItem.Text = "&Timers";
            // 
            // addTimerToolStripMenuItem
            // 
            this.addTimerToolStripMenuItem.Name = "addTimerToolStripMenuItem";
            this.addTimerToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.addTimerToolStripMenuItem.Size = new System.Drawing.Size(396, 26);
            this.addTimerToolStripMenuItem.Text = "&Add Timer";
            this.addTimerToolStripMenuItem.Click += new System.EventHandler(this.addTimerToolStripMenuItem_Click);
            // 
            // addTimerAndStartToolStripMenuItem
            // 
            this.addTimerAndStartToolStripMenuItem.Name = "addTimerAndStartToolStripMenuItem";
            this.addTimerAndStartToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.T)));
            this.addTimerAndStartToolStripMenuItem.Size = new System.Drawing.Size(396, 26);
            this.addTimerAndStartToolStripMenuItem.Text = "Add T&imer and Start";
            this.addTimerAndStartToolStripMenuItem.Click += new System.EventHandler(this.addTimerAndStartToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(393, 6);
            // 
            // startAllTimersStripMenuItem
            // 
            this.startAllTimersStripMenuItem.Name = "startAllTimersStripMenuItem";
            this.startAllTimersStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.startAllTimersStripMenuItem.Size = new System.Drawing.Size(396, 26);
            this.startAllTimersStripMenuItem.Text = "S&tart All Timers";
            this.startAllTimersStripMenuItem.Click += new System.EventHandler(this.startAllTimersStripMenuItem_Click);
            // 
            // startAllTimersOnTabMenuItem
            // 
            this.startAllTimersOnTabMenuItem.Name = "startAllTimersOnTabMenuItem";
            this.startAllTimersOnTabMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.G)));
            this.startAllTimersOnTabMenuItem.Size = new System.Drawing.Size(396, 26);
            this.startAllTimersOnTabMenuItem.Text = "Start All Timers on Current Tab";
            this.startAllTimersOnTabMenuItem.Click += new System.EventHandler(this.startAllTimersOnTabMenuItem_Click);
            // 
            // stopAllTimersStripMenuItem
            // 
            this.stopAllTimersStripMenuItem.Name = "stopAllTimersStripMenuItem";
            this.stopAllTimersStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.stopAllTimersStripMenuItem.Size = new System.Drawing.Size(396, 26);
            this.stopAllTimersStripMenuItem.Text = "&Stop All Timers";
            this.stopAllTimersStripMenuItem.Click += new System.EventHandler(this.stopAllTimersStripMenuItem_Click);
            // 
            // stopAllTimersOnTabToolStripMenuItem
            // 
            this.stopAllTimersOnTabToolStripMenuItem.Name = "stopAllTimersOnTabToolStripMenuItem";
            this.stopAllTimersOnTabToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.S)));
            this.stopAllTimersOnTabToolStripMenuItem.Size = new System.Drawing.Size(396, 26);
            this.stopAllTimersOnTabToolStripMenuItem.Text = "Sto&p All Timers on Current Tab";
            this.stopAllTimersOnTabToolStripMenuItem.Click += new System.EventHandler(this.stopAllTimersOnTabToolStripMenuItem_Click);
            // 
            // resetAllTimersStripMenuItem
            // 
            this.resetAllTimersStripMenuItem.Name = "resetAllTimersStripMenuItem";
            this.resetAllTimersStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.resetAllTimersStripMenuItem.Size = new System.Drawing.Size(396, 26);
            this.resetAllTimersStripMenuItem.Text = "&Reset All Timers";
            this.resetAllTimersStripMenuItem.Click += new System.EventHandler(this.resetAllTimersStripMenuItem_Click);
            // 
            // resetTimersOnCurrentTabStripMenuItem
            // 
            this.resetTimersOnCurrentTabStripMenuItem.Name = "resetTimersOnCurrentTabStripMenuItem";
            this.resetTimersOnCurrentTabStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.R)));
            this.resetTimersOnCurrentTabStripMenuItem.Size = new System.Drawing.Size(396, 26);
            this.resetTimersOnCurrentTabStripMenuItem.Text = "Reset Timers on &Current Tab";
            this.resetTimersOnCurrentTabStripMenuItem.Click += new System.EventHandler(this.resetTimersOnCurrentTabStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(393, 6);
            // 
            // cycleThroughTimeFormatsMenuItem
            // 
            this.cycleThroughTimeFormatsMenuItem.Name = "cycleThroughTimeFormatsMenuItem";
            this.cycleThroughTimeFormatsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.cycleThroughTimeFormatsMenuItem.Size = new System.Drawing.Size(396, 26);
            this.cycleThroughTimeFormatsMenuItem.Text = "Cycle Through Time &Formats";
            this.cycleThroughTimeFormatsMenuItem.Click += new System.EventHandler(this.cycleThroughTimeFormatsMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(393, 6);
            // 
            // onlyOneTimerRunningAtATimeStripMenuItem
            // 
            this.onlyOneTimerRunningAtATimeStripMenuItem.CheckOnClick = true;
            this.onlyOneTimerRunningAtATimeStripMenuItem.Name = "onlyOneTimerRunningAtATimeStripMenuItem";
            this.onlyOneTimerRunningAtATimeStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)
            | System.Windows.Forms.Keys.ShiftKey)
            | System.Windows.Forms.Keys.LButton)));
            this.onlyOneTimerRunningAtATimeStripMenuItem.Size = new System.Drawing.Size(396, 26);
            this.onlyOneTimerRunningAtATimeStripMenuItem.Text = "Only &One Timer Running at a Time";
            this.onlyOneTimerRunningAtATimeStripMenuItem.Click += new System.EventHandler(this.onlyOneTimerRunningAtATimeStripMenuItem_Click);
            // 
            // showTotalStripMenuItem
            // 
            this.showTotalStripMenuItem.CheckOnClick = true;
            this.showTotalStripMenuItem.Name = "showTotalStripMenuItem";
            this.showTotalStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.T)));
            this.showTotalStripMenuItem.Size = new System.Drawing.Size(396, 26);
            this.showTotalStripMenuItem.Text = "Show &Totals";
            this.showTotalStripMenuItem.Click += new System.EventHandler(this.showTotalStripMenuItem_Click);
            // 
            // historyToolStripSeparator
            // 
            this.historyToolStripSeparator.Name = "historyToolStripSeparator";
            this.historyToolStripSeparator.Size = new System.Drawing.Size(393, 6);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(396, 26);
            this.exportToolStripMenuItem.Text = "&Export All Timers...";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // exportTabToolStripMenuItem
            // 
            this.exportTabToolStripMenuItem.Name = "exportTabToolStripMenuItem";
            this.exportTabToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.E)));
            this.exportTabToolStripMenuItem.Size = new System.Drawing.Size(396, 26);
            this.exportTabToolStripMenuItem.Text = "E&xport Timers On Active Tab...";
            this.exportTabToolStripMenuItem.Click += new System.EventHandler(this.exportTabToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(393, 6);
            // 
            // copyAllTimersToTheClipboardToolStripMenuItem
            // 
            this.copyAllTimersToTheClipboardToolStripMenuItem.Enabled = false;
            this.copyAllTimersToTheClipboardToolStripMenuItem.Image = global::WatchMe.Properties.Resources.pro_icon;
            this.copyAllTimersToTheClipboardToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.copyAllTimersToTheClipboardToolStripMenuItem.Name = "copyAllTimersToTheClipboardToolStripMenuItem";
            this.copyAllTimersToTheClipboardToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.C)));
            this.copyAllTimersToTheClipboardToolStripMenuItem.Size = new System.Drawing.Size(396, 26);
            this.copyAllTimersToTheClipboardToolStripMenuItem.Text = "&Copy Timers to the Clipboard...";
            this.copyAllTimersToTheClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyAllTimersToTheClipboardToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(393, 6);
            // 
            // outputTotalTimeToFileToolStripMenuItem
            // 
            this.outputTotalTimeToFileToolStripMenuItem.CheckOnClick = true;
            this.outputTotalTimeToFileToolStripMenuItem.Enabled = false;
            this.outputTotalTimeToFileToolStripMenuItem.Image = global::WatchMe.Properties.Resources.pro_icon;
            this.outputTotalTimeToFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.outputTotalTimeToFileToolStripMenuItem.Name = "outputTotalTimeToFileToolStripMenuItem";
            this.outputTotalTimeToFileToolStripMenuItem.Size = new System.Drawing.Size(396, 26);
            this.outputTotalTimeToFileToolStripMenuItem.Text = "Output Total Time to File";
            this.outputTotalTimeToFileToolStripMenuItem.ToolTipText = "Use this option if you want to have the total time automatically written to a fil" +
    "e as it changes";
            // 
            // countdownsToolStripMenuItem
            // 
            this.countdownsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addCountdownToolStripMenuItem,
            this.toolStripSeparator9,
            this.startAllCountdownsToolStripMenuItem,
            this.startAllCountdownsonCurrentTabStripMenuItem,
            this.stopAllCountdownsToolStripMenuItem,
            this.stopAllCountdownsOnCurrentTabToolStripMenuItem,
            this.resetAllCountdownsToolStripMenuItem,
            this.resetCountdownsOnTabStripMenuItem,
            this.toolStripSeparator10,
            this.cycleThroughCountdownTimeFormatsMenuItem,
            this.toolStripSeparator11,
            this.exportAllCountdownsToolStripMenuItem,
            this.exportCountdownsOnActiveTabToolStripMenuItem});
            this.countdownsToolStripMenuItem.Name = "countdownsToolStripMenuItem";
            this.countdownsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
            | System.Windows.Forms.Keys.R)));
            this.countdownsToolStripMenuItem.Size = new System.Drawing.Size(105, 26);
            this.countdownsToolStripMenuItem.Text = "&Countdowns";
            // 
            // addCountdownToolStripMenuItem
            // 
            this.addCountdownToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addCountdownToolStripMenuItem.Image")));
            this.addCountdownToolStripMenuItem.Name = "addCountdownToolStripMenuItem";
            this.addCountdownToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.C)));
            this.addCountdownToolStripMenuItem.Size = new System.Drawing.Size(419, 26);
            this.addCountdownToolStripMenuItem.Text = "&Add Countdown";
            this.addCountdownToolStripMenuItem.Click += new System.EventHandler(this.addCountdownToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(416, 6);
            // 
            // startAllCountdownsToolStripMenuItem
            // 
            this.startAllCountdownsToolStripMenuItem.Name = "startAllCountdownsToolStripMenuItem";
            this.startAllCountdownsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.G)));
            this.startAllCountdownsToolStripMenuItem.Size = new System.Drawing.Size(419, 26);
            this.startAllCountdownsToolStripMenuItem.Text = "S&tart All Countdowns";
            this.startAllCountdownsToolStripMenuItem.Click += new System.EventHandler(this.startAllCountdownsToolStripMenuItem_Click);
            // 
            // startAllCountdownsonCurrentTabStripMenuItem
            // 
            this.startAllCountdownsonCurrentTabStripMenuItem.Name = "startAllCountdownsonCurrentTabStripMenuItem";
            this.startAllCountdownsonCurrentTabStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.G)));
            this.startAllCountdownsonCurrentTabStripMenuItem.Size = new System.Drawing.Size(419, 26);
            this.startAllCountdownsonCurrentTabStripMenuItem.Text = "Start All Countdowns on Current Tab";
            this.startAllCountdownsonCurrentTabStripMenuItem.Click += new System.EventHandler(this.startAllCountdownsonCurrentTabStripMenuItem_Click);
            // 
            // stopAllCountdownsToolStripMenuItem
            // 
            this.stopAllCountdownsToolStripMenuItem.Name = "stopAllCountdownsToolStripMenuItem";
            this.stopAllCountdownsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.S)));
            this.stopAllCountdownsToolStripMenuItem.Size = new System.Drawing.Size(419, 26);
            this.stopAllCountdownsToolStripMenuItem.Text = "&Stop All Countdowns";
            this.stopAllCountdownsToolStripMenuItem.Click += new System.EventHandler(this.stopAllCountdownsToolStripMenuItem_Click);
            // 
            // stopAllCountdownsOnCurrentTabToolStripMenuItem
            // 
            this.stopAllCountdownsOnCurrentTabToolStripMenuItem.Name = "stopAllCountdownsOnCurrentTabToolStripMenuItem";
            this.stopAllCountdownsOnCurrentTabToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.S)));
            this.stopAllCountdownsOnCurrentTabToolStripMenuItem.Size = new System.Drawing.Size(419, 26);
            this.stopAllCountdownsOnCurrentTabToolStripMenuItem.Text = "Sto&p All Countdowns on Current Tab";
            this.stopAllCountdownsOnCurrentTabToolStripMenuItem.Click += new System.EventHandler(this.stopAllCountdownsOnCurrentTabToolStripMenuItem_Click);
            // 
            // resetAllCountdownsToolStripMenuItem
            // 
            this.resetAllCountdownsToolStripMenuItem.Name = "resetAllCountdownsToolStripMenuItem";
            this.resetAllCountdownsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.R)));
            this.resetAllCountdownsToolStripMenuItem.Size = new System.Drawing.Size(419, 26);
            this.resetAllCountdownsToolStripMenuItem.Text = "&Reset All Countdowns";
            this.resetAllCountdownsToolStripMenuItem.Click += new System.EventHandler(this.resetAllCountdownsToolStripMenuItem_Click);
            // 
            // resetCountdownsOnTabStripMenuItem
            // 
            this.resetCountdownsOnTabStripMenuItem.Name = "resetCountdownsOnTabStripMenuItem";
            this.resetCountdownsOnTabStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.R)));
            this.resetCountdownsOnTabStripMenuItem.Size = new System.Drawing.Size(419, 26);
            this.resetCountdownsOnTabStripMenuItem.Text = "Reset Countdowns on &Current Tab";
            this.resetCountdownsOnTabStripMenuItem.Click += new System.EventHandler(this.resetCountdownsOnTabStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(416, 6);
            // 
            // cycleThroughCountdownTimeFormatsMenuItem
            // 
            this.cycleThroughCountdownTimeFormatsMenuItem.Name = "cycleThroughCountdownTimeFormatsMenuItem";
            this.cycleThroughCountdownTimeFormatsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F)));
            this.cycleThroughCountdownTimeFormatsMenuItem.Size = new System.Drawing.Size(419, 26);
            this.cycleThroughCountdownTimeFormatsMenuItem.Text = "Cycle Through Time &Formats";
            this.cycleThroughCountdownTimeFormatsMenuItem.Click += new System.EventHandler(this.cycleThroughCountdownTimeFormatsMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(416, 6);
            // 
            // exportAllCountdownsToolStripMenuItem
            // 
            this.exportAllCountdownsToolStripMenuItem.Name = "exportAllCountdownsToolStripMenuItem";
            this.exportAllCountdownsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.E)));
            this.exportAllCountdownsToolStripMenuItem.Size = new System.Drawing.Size(419, 26);
            this.exportAllCountdownsToolStripMenuItem.Text = "&Export All Countdowns...";
            this.exportAllCountdownsToolStripMenuItem.Click += new System.EventHandler(this.exportAllCountdownsToolStripMenuItem_Click);
            // 
            // exportCountdownsOnActiveTabToolStripMenuItem
            // 
            this.exportCountdownsOnActiveTabToolStripMenuItem.Name = "exportCountdownsOnActiveTabToolStripMenuItem";
            this.exportCountdownsOnActiveTabToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.E)));
            this.exportCountdownsOnActiveTabToolStripMenuItem.Size = new System.Drawing.Size(419, 26);
            this.exportCountdownsOnActiveTabToolStripMenuItem.Text = "E&xport Countdowns On Active Tab...";
            this.exportCountdownsOnActiveTabToolStripMenuItem.Click += new System.EventHandler(this.exportCountdownsOnActiveTabToolStripMenuItem_Click);
            // 
            // countersToolStripMenuItem
            // 
            this.countersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addCounterToolStripMenuItem,
            this.toolStripSeparator16,
            this.resetAllCountersToolStripMenuItem,
            this.resetCountersOnCurrentTabToolStripMenuItem});
            this.countersToolStripMenuItem.Name = "countersToolStripMenuItem";
            this.countersToolStripMenuItem.Size = new System.Drawing.Size(81, 26);
            this.countersToolStripMenuItem.Text = "Co&unters";
            // 
            // addCounterToolStripMenuItem
            // 
            this.addCounterToolStripMenuItem.Name = "addCounterToolStripMenuItem";
            this.addCounterToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
            | System.Windows.Forms.Keys.C)));
            this.addCounterToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.addCounterToolStripMenuItem.Text = "&Add Counter";
            this.addCounterToolStripMenuItem.Click += new System.EventHandler(this.addCounterToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(407, 6);
            // 
            // resetAllCountersToolStripMenuItem
            // 
            this.resetAllCountersToolStripMenuItem.Name = "resetAllCountersToolStripMenuItem";
            this.resetAllCountersToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
            | System.Windows.Forms.Keys.R)));
            this.resetAllCountersToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.resetAllCountersToolStripMenuItem.Text = "&Reset All Counters";
            this.resetAllCountersToolStripMenuItem.Click += new System.EventHandler(this.resetAllCountersToolStripMenuItem_Click);
            // 
            // resetCountersOnCurrentTabToolStripMenuItem
            // 
            this.resetCountersOnCurrentTabToolStripMenuItem.Name = "resetCountersOnCurrentTabToolStripMenuItem";
            this.resetCountersOnCurrentTabToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
            | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.R)));
            this.resetCountersOnCurrentTabToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.resetCountersOnCurrentTabToolStripMenuItem.Text = "Reset Counters on &Current Tab";
            this.resetCountersOnCurrentTabToolStripMenuItem.Click += new System.EventHandler(this.resetCountersOnCurrentTabToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.watchMeHomeToolStripMenuItem,
            this.shortcutKeysHelpToolStripItem,
            this.toolStripSeparator15,
            this.checkForUpdatesToolStripMenuItem,
            this.makeADonationToolStripMenuItem,
            this.goProToolStripMenuItem,
            this.toolStripSeparator4,
            this.aboutToolStripMenuItem,
            this.twitterToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(55, 26);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // watchMeHomeToolStripMenuItem
            // 
            this.watchMeHomeToolStripMenuItem.Name = "watchMeHomeToolStripMenuItem";
            this.watchMeHomeToolStripMenuItem.Size = new System.Drawing.Size(213, 26);
            this.watchMeHomeToolStripMenuItem.Text = "Get &Help...";
            this.watchMeHomeToolStripMenuItem.Click += new System.EventHandler(this.watchMeHomeToolStripMenuItem_Click);
            // 
            // shortcutKeysHelpToolStripItem
            // 
            this.shortcutKeysHelpToolStripItem.Name = "shortcutKeysHelpToolStripItem";
            this.shortcutKeysHelpToolStripItem.Size = new System.Drawing.Size(213, 26);
            this.shortcutKeysHelpToolStripItem.Text = "&Shortcut Keys...";
            this.shortcutKeysHelpToolStripItem.Click += new System.EventHandler(this.shortcutKeysHelpToolStripItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(210, 6);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(213, 26);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for &Updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // makeADonationToolStripMenuItem
            // 
            this.makeADonationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("makeADonationToolStripMenuItem.Image")));
            this.makeADonationToolStripMenuItem.Name = "makeADonationToolStripMenuItem";
            this.makeADonationToolStripMenuItem.Size = new System.Drawing.Size(213, 26);
            this.makeADonationToolStripMenuItem.Text = "Make a &Donation";
            this.makeADonationToolStripMenuItem.Click += new System.EventHandler(this.makeADonationToolStripMenuItem_Click);
            // 
            // goProToolStripMenuItem
            // 
            this.goProToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("goProToolStripMenuItem.Image")));
            this.goProToolStripMenuItem.Name = "goProToolStripMenuItem";
            this.goProToolStripMenuItem.Size = new System.Drawing.Size(213, 26);
            this.goProToolStripMenuItem.Text = "Go &Pro...";
            this.goProToolStripMenuItem.Click += new System.EventHandler(this.goProToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(210, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(213, 26);
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // twitterToolStripMenuItem
            // 
            this.twitterToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("twitterToolStripMenuItem.Image")));
            this.twitterToolStripMenuItem.Name = "twitterToolStripMenuItem";
            this.twitterToolStripMenuItem.Size = new System.Drawing.Size(213, 26);
            this.twitterToolStripMenuItem.Text = "&Twitter...";
            this.twitterToolStripMenuItem.Click += new System.EventHandler(this.twitterToolStripMenuItem_Click);
            // 
            // saveTimer
            // 
            this.saveTimer.Interval = 60000;
            this.saveTimer.Tick += new System.EventHandler(this.saveTimer_Tick);
            // 
            // sysTrayIcon
            // 
            this.sysTrayIcon.ContextMenuStrip = this.sysTrayContextMenu;
            this.sysTrayIcon.Text = "Watch Me";
            this.sysTrayIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.sysTrayIcon_MouseDoubleClick);
            // 
            // sysTrayContextMenu
            // 
            this.sysTrayContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.sysTrayContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startAllTimers2StripMenuItem,
            this.stopAllTimers2StripMenuItem,
            this.toolStripSeparator13,
            this.startAllCountdownsStripMenuItem2,
            this.stopAllCountdownsStripMenuItem2,
            this.toolStripSeparator12,
            this.showTimersToolStripMenuItem,
            this.toolStripSeparator2,
            this.quit2ToolStripMenuItem});
            this.sysTrayContextMenu.Name = "sysTrayContextMenu";
            this.sysTrayContextMenu.Size = new System.Drawing.Size(216, 166);
            // 
            // startAllTimers2StripMenuItem
            // 
            this.startAllTimers2StripMenuItem.Name = "startAllTimers2StripMenuItem";
            this.startAllTimers2StripMenuItem.Size = new System.Drawing.Size(215, 24);
            this.startAllTimers2StripMenuItem.Text = "S&tart all Timers";
            this.startAllTimers2StripMenuItem.Click += new System.EventHandler(this.startAllTimers2StripMenuItem_Click);
            // 
            // stopAllTimers2StripMenuItem
            // 
            this.stopAllTimers2StripMenuItem.Name = "stopAllTimers2StripMenuItem";
            this.stopAllTimers2StripMenuItem.Size = new System.Drawing.Size(215, 24);
            this.stopAllTimers2StripMenuItem.Text = "&Stop all Timers";
            this.stopAllTimers2StripMenuItem.Click += new System.EventHandler(this.stopAllTimers2StripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(212, 6);
            // 
            // startAllCountdownsStripMenuItem2
            // 
            this.startAllCountdownsStripMenuItem2.Name = "startAllCountdownsStripMenuItem2";
            this.startAllCountdownsStripMenuItem2.Size = new System.Drawing.Size(215, 24);
            this.startAllCountdownsStripMenuItem2.Text = "Start all Countdowns";
            this.startAllCountdownsStripMenuItem2.Click += new System.EventHandler(this.startAllCountdownsStripMenuItem2_Click);
            // 
            // stopAllCountdownsStripMenuItem2
            // 
            this.stopAllCountdownsStripMenuItem2.Name = "stopAllCountdownsStripMenuItem2";
            this.stopAllCountdownsStripMenuItem2.Size = new System.Drawing.Size(215, 24);
            this.stopAllCountdownsStripMenuItem2.Text = "Stop all Countdowns";
            this.stopAllCountdownsStripMenuItem2.Click += new System.EventHandler(this.stopAllCountdownsStripMenuItem2_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(212, 6);
            // 
            // showTimersToolStripMenuItem
            // 
            this.showTimersToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.showTimersToolStripMenuItem.Name = "showTimersToolStripMenuItem";
            this.showTimersToolStripMenuItem.Size = new System.Drawing.Size(215, 24);
            this.showTimersToolStripMenuItem.Text = "&Open";
            this.showTimersToolStripMenuItem.Click += new System.EventHandler(this.showTimersToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(212, 6);
            // 
            // quit2ToolStripMenuItem
            // 
            this.quit2ToolStripMenuItem.Name = "quit2ToolStripMenuItem";
            this.quit2ToolStripMenuItem.Size = new System.Drawing.Size(215, 24);
            this.quit2ToolStripMenuItem.Text = "&Quit";
            this.quit2ToolStripMenuItem.Click += new System.EventHandler(this.quit2ToolStripMenuItem_Click);
            // 
            // totalTimer
            // 
            this.totalTimer.Interval = 10;
            this.totalTimer.Tick += new System.EventHandler(this.totalTimer_Tick);
            // 
            // exportSaveFileDialog
            // 
            this.exportSaveFileDialog.Filter = "CSV Files(*.csv)| *.csv | XML Files(*.xml) | *.xml";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "ClockRun");
            // 
            // backupTimer
            // 
            this.backupTimer.Interval = 60000;
            this.backupTimer.Tick += new System.EventHandler(this.backupTimer_Tick);
            // 
            // templateSaveFileDialog
            // 
            this.templateSaveFileDialog.DefaultExt = "wmt";
            this.templateSaveFileDialog.Filter = "WatchMe Template File *.wmt)|*.wmt";
            this.templateSaveFileDialog.Title = "Save WatchMe Template File";
            // 
            // templateOpenFileDialog
            // 
            this.templateOpenFileDialog.DefaultExt = "wmt";
            this.templateOpenFileDialog.Filter = "WatchMe Template File *.wmt)|*.wmt";
            this.templateOpenFileDialog.Title = "Load a WatchMe Template File";
            // 
            // tabControl
            // 
            this.tabControl.AllowDrop = true;
            this.tabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ImageList = this.imageList;
            this.tabControl.Location = new System.Drawing.Point(0, 30);
            this.tabControl.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(713, 148);
            this.tabControl.TabIndex = 1;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(5, 5);
            this.ClientSize = new System.Drawing.Size(713, 178);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.menu);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Watch Me";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.sysTrayContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
