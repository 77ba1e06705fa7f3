using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.ServiceModel;
using System.Windows.Forms;
using System.Threading;
namespace WatchMe
{
	/// <summary>
	/// Main form for WatchMe
	/// </summary>
	
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Timer Methods
		/// <summary>
		/// Prompts the user to reset the timer if the prompt option is enabled.  
		/// Call the reset method of the timer.
		/// </summary>
		/// <param name="timerToReset"></param>
		/// <param name="checkPrompt"></param>
		private void ResetTimer(TimerControl timerToReset, bool checkPrompt){
			// Without the prompt, or when checkPrompt is false as it is for service calls, the
			// reset goes ahead without asking.
			bool resetTimer = true;
			// The default button is No (Button2), so pressing Enter does not reset.
			if(this.OptionPromptBeforeTimerReset && checkPrompt)
				resetTimer = (MessageBox.Show(this, "Are you sure you want to reset this timer?", "Reset Timer?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);
			
			if(resetTimer){
				timerToReset.Reset();
				// The action is recorded only when the reset actually happens. A declined prompt
				// leaves no trace entry.
				RecordTimerAction(timerToReset, (short) TimerControl.TimerAction.Reset);
			}
		}
		#endregion
		
		#region Helper Methods to find TimerControl, CountdownControl and CounterControl controls
		private TimerControl FindTimerByPartialName(string timerName)
		{
			TimerControl foundTimerControl = null;
			foreach(TabPage tp in this.tabControl.TabPages)
			{
				TableLayoutPanel layoutPanel = GetLayoutPanelForTab(tp);
				foreach(object o in layoutPanel.Controls)
				{
					// Matching uses the full type name in lower case, so only this exact class
					// matches. Contains is case-sensitive, and an empty name matches the first
					// timer.
					if(o.GetType().ToString().ToLower().Equals("watchme.timercontrol") && ((TimerControl) o).TimerName.Contains(timerName))
					{
						foundTimerControl = (TimerControl) o;
						// The break leaves only the inner loop. A match in a later tab replaces an
						// earlier one, so the result comes from the last tab that has a match.
						break;
					}
				}
			}
			return foundTimerControl;
		}
		public TimerControl FindTimerByGUID(string guid)
		{
			TimerControl foundTimerControl = null;
			foreach(TabPage tp in this.tabControl.TabPages)
			{
				TableLayoutPanel layoutPanel = GetLayoutPanelForTab(tp);
				foreach(object o in layoutPanel.Controls)
				{
					// The GUID is compared as its default string form, so the caller must pass the
					// lower-case, hyphenated form to get a match.
					if(o.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
					{
						TimerControl timer = (TimerControl) o;
						// The break leaves only the inner loop. Since GUIDs are unique, at most
						// one control matches across all tabs.
						if(timer.TimerGUID.ToString().Equals(guid))
						{
							foundTimerControl = timer;
							break;
						}
					}
				}
			}
			return foundTimerControl;
		}
		public CountdownControl FindCountdownByGUID(string guid)
		{
			CountdownControl foundCountdownControl = null;
			foreach(TabPage tp in this.tabControl.TabPages)
			{
				TableLayoutPanel layoutPanel = GetLayoutPanelForTab(tp);
				foreach(object o in layoutPanel.Controls)
				{
					if(o.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
					{
						CountdownControl countdown = (CountdownControl) o;
						if(countdown.CountdownGUID.ToString().Equals(guid))
						{
							foundCountdownControl = countdown;
							break;
						}
					}
				}
			}
			return foundCountdownControl;
		}
		public CounterControl FindCounterByGUID(string guid)
		{
			CounterControl foundCounterControl = null;
			foreach(TabPage tp in this.tabControl.TabPages)
			{
				TableLayoutPanel layoutPanel = GetLayoutPanelForTab(tp);
				foreach(object o in layoutPanel.Controls)
				{
					if(o.GetType().ToString().ToLower().Equals("watchme.countercontrol"))
					{
						CounterControl counter = (CounterControl) o;
						if(counter.CounterGUID.ToString().Equals(guid))
						{
							foundCounterControl = counter;
							break;
						}
					}
				}
			}
			return foundCounterControl;
		}
		#endregion

		/// <summary>
		/// Retrieves a list of all timers AND countdowns in all tabs as a list of ComboBoxItems.
		/// </summary>
		/// <returns></returns>
		public List<ComboBoxItem> GetListOfTimersAndCountdowns()
		{
			List<ComboBoxItem> timerAndCountdownItemList = new List<ComboBoxItem>();
			foreach(TabPage tp in this.tabControl.TabPages)
			{
				TableLayoutPanel layoutPanel = GetLayoutPanelForTab(tp);
				foreach(object o in layoutPanel.Controls)
				{
					if(o.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
					{
						TimerControl timer = (TimerControl) o;
						timerAndCountdownItemList.Add(new ComboBoxItem(timer.Category + " - " + (timer.TimerName.Length == 0 ? "<No Name>" : timer.TimerName) + " [Timer]", timer.TimerGUID.ToString()));
					}
					else if(o.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
					{
						CountdownControl countdown = (CountdownControl) o;
						timerAndCountdownItemList.Add(new ComboBoxItem(countdown.Category + " - " + (countdown.CountdownName.Length == 0 ? "<No Name>" : countdown.CountdownName) + " [Countdown]", countdown.CountdownGUID.ToString()));
					}
				}
			}
			return timerAndCountdownItemList;
		}

		/// <summary>
		/// Gets a list of counters as a list of ComboBoxItems.
		/// </summary>
		/// <returns></returns>
		public List<ComboBoxItem> GetListOfCounters()
		{
			List<ComboBoxItem> counterItemList = new List<ComboBoxItem>();
			foreach(TabPage tp in this.tabControl.TabPages)
			{
				TableLayoutPanel layoutPanel = GetLayoutPanelForTab(tp);
				foreach(object o in layoutPanel.Controls)
				{
					if(o.GetType().ToString().ToLower().Equals("watchme.countercontrol"))
					{
						CounterControl counter = (CounterControl) o;
						counterItemList.Add(new ComboBoxItem(counter.Category + " - " + (counter.CounterName.Length == 0 ? "<No Name>" : counter.CounterName), counter.CounterGUID.ToString()));
					}
				}
			}
			return counterItemList;
		}

		/// <summary>
		/// Gets a list of timers as a list of ComboBoxItems.
		/// </summary>
		/// <returns></returns>
		public List<ComboBoxItem> GetListOfTimers()
		{
			List<ComboBoxItem> timerItemList = new List<ComboBoxItem>();
			foreach(TabPage tp in this.tabControl.TabPages)
			{
				TableLayoutPanel layoutPanel = GetLayoutPanelForTab(tp);
				foreach(object o in layoutPanel.Controls)
				{
					if(o.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
					{
						TimerControl timer = (TimerControl) o;
						timerItemList.Add(new ComboBoxItem(timer.Category + " - " + (timer.TimerName.Length == 0 ? "<No Name>" : timer.TimerName), timer.TimerGUID.ToString()));
					}
				}
			}
			return timerItemList;
		}
		
		/// <summary>
		/// Generates a backup version of the File Name based on an extension of the current datetime stamp.
		/// </summary>
		/// <returns></returns>
		public string GenerateBackupFileName()
		{
			// The stamp has second resolution, e.g. "cfg.xml.05-Mar-2024-143007.bak". Two backups
			// in the same second get the same name.
			return (this.ConfigFileName + "." + System.DateTime.Now.ToString("dd-MMM-yyyy-HHmmss") + ".bak");
		}

		/// <summary>
		/// Writes the specified time to a text file for quick referencing from other programs.
		/// </summary>
		/// <param name="timeToWrite"></param>
		private void WriteTimerTotalToFile(string timeToWrite)
		{
			// The path is relative to the current working directory, not the program folder. The
			// file is overwritten on each call.
			File.WriteAllText(System.Environment.CurrentDirectory + @"\TotalTime.txt", timeToWrite);
		}

		#region Template Methods
		/// <summary>
		/// Writes a configuration file based on the specified tab that represents the template for future use.
		/// </summary>
		/// <param name="filePath">Full path to the destination file.</param>
		/// <param name="tabToSave">TabPage to be used as a template data source.</param>
		private void WriteTabToTemplateFile(string filePath, TabPage tabToSave)
		{
			ConfigurationData wmTemplate = new ConfigurationData();

			TableLayoutPanel layoutPanel = GetLayoutPanelForTab(tabToSave);
			// Only the tab's name is stored as the category, with order 0. ApplyTemplate later
			// reads it back as the name for the new tab.
			wmTemplate.Categories.AddCategoriesRow(tabToSave.Name, (short) 0);

			// The loop walks rows 0 to Count-1 of column 0, so controls are written in their
			// on-screen order; empty cells give null and are skipped.
			for(int i=1;i<=layoutPanel.Controls.Count;i++)
			{
				Control c = layoutPanel.GetControlFromPosition(0, i-1);
				if(c != null)
				{
					if(c.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
					{
						TimerControl control = (TimerControl) c;
						ConfigurationData.TimersRow tr = wmTemplate.Timers.NewTimersRow();

						tr.TimerGUID = control.TimerGUID;
						tr.CurrentTicks = control.CurrentTicks;
						tr.Name = control.TimerName;
						tr.Note = control.TimerNote;
						tr.Category = control.Category;
						tr.Autostart = control.AutoStart;
						tr.Autoreset = control.AutoReset;
						tr.Hotkey = control.HotKey;
						tr.NoteHeight = control.NoteHeight;
						tr.NoteWidth = control.NoteWidth;
						tr.FlagIcon = control.FlagIcon;
						tr.IsCountdown = false;
						tr.LastStart = control.LastTimeStarted;
						tr.LastStop = control.LastTimeStopped;
						tr.LastReset = control.LastTimeReset;
						tr.ControlType = (short)WatchMeControlType.WatchMeTimer;
						// The row has to be added before the alert row that points to it as its
						// parent, so that GetTimerAlertsRows finds it on load.
						wmTemplate.Timers.AddTimersRow(tr);

						if(control.TimerAlert != null)
						{
							TimerAlert alert = control.TimerAlert;
							wmTemplate.TimerAlerts.AddTimerAlertsRow(
								alert.TimerAlertGUID,
								alert.Hours,
								alert.Minutes,
								alert.Seconds,
								alert.MessageOnAlert,
								alert.StopOnAlert,
								alert.BeepOnAlert,
								alert.LaunchAppOnAlert,
								alert.LaunchPath,
								alert.PlaySoundOnAlert,
								alert.SoundPath,
								tr,
								alert.StartStopOtherTimerCountdown,
								alert.StartStopOtherTimerCountdownGUID,
								alert.Restart,
								alert.Reset,
								alert.IncrementCounter,
								alert.IncrementCounterGUID,
								alert.DecrementCounter,
								alert.DecrementCounterGUID);
						}
					}
					else if(c.GetType().ToString().ToLower().Equals("watchme.countdowncontrol"))
					{
						CountdownControl control = (CountdownControl) c;
						ConfigurationData.TimersRow tr = wmTemplate.Timers.NewTimersRow();
						tr.TimerGUID = control.CountdownGUID;
						tr.CurrentTicks = control.CurrentTicks;
						tr.Name = control.CountdownName;
						tr.Note = control.CountdownNote;
						tr.Category = control.Category;
						tr.Autostart = control.AutoStart;
						tr.Autoreset = control.AutoReset;
						tr.Hotkey = control.HotKey;
						tr.NoteHeight = control.NoteHeight;
						tr.NoteWidth = control.NoteWidth;
						tr.FlagIcon = control.FlagIcon;
						tr.DefaultTicks = control.DefaultTicks;
						tr.IsCountdown = true;
						tr.LastStart = control.LastTimeStarted;
						tr.LastStop = control.LastTimeStopped;
						tr.LastReset = control.LastTimeReset;
						tr.ControlType = (short)WatchMeControlType.WatchMeCountdown;
						wmTemplate.Timers.AddTimersRow(tr);

						if(control.CountdownAlert != null)
						{
							TimerAlert alert = control.CountdownAlert;
							wmTemplate.TimerAlerts.AddTimerAlertsRow(
								alert.TimerAlertGUID,
								alert.Hours,
								alert.Minutes,
								alert.Seconds,
								alert.MessageOnAlert,
								alert.StopOnAlert,
								alert.BeepOnAlert,
								alert.LaunchAppOnAlert,
								alert.LaunchPath,
								alert.PlaySoundOnAlert,
								alert.SoundPath,
								tr,
								alert.StartStopOtherTimerCountdown,
								alert.StartStopOtherTimerCountdownGUID,
								alert.Restart,
								alert.Reset,
								alert.IncrementCounter,
								alert.IncrementCounterGUID,
								alert.DecrementCounter,
								alert.DecrementCounterGUID);
						}
					}
					else if(c.GetType().ToString().ToLower().Equals("watchme.countercontrol"))
					{
						CounterControl control = (CounterControl) c;
						ConfigurationData.TimersRow tr = wmTemplate.Timers.NewTimersRow();

						tr.TimerGUID = control.CounterGUID;
						// A counter stores its count in the ticks column. Its last increment and
						// last decrement times go into the LastStart and LastStop columns.
						tr.CurrentTicks = control.CurrentCount;
						tr.Name = control.CounterName;
						tr.Note = control.CounterNote;
						tr.Category = control.Category;
						tr.Autostart = false;
						tr.Autoreset = false;
						tr.NoteHeight = control.NoteHeight;
						tr.NoteWidth = control.NoteWidth;
						tr.FlagIcon = control.FlagIcon;
						tr.IsCountdown = true;
						tr.LastStart = control.LastTimeIncremented;
						tr.LastStop = control.LastTimeDecremented;
						tr.LastReset = control.LastTimeReset;
						tr.ControlType = (short)WatchMeControlType.WatchMeCounter;
						wmTemplate.Timers.AddTimersRow(tr);
					}
				}
			}
			// The FILETYPE setting is what LoadTemplateFile checks, so a file written without it
			// is rejected as not being a template.
			wmTemplate.Settings.AddSettingsRow(VERSION, Application.ProductVersion);
			wmTemplate.Settings.AddSettingsRow(FILETYPE, DEFAULT_FILETYPE_TEMPLATE);

			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.IndentChars = "\t";
			XmlWriter writer = XmlWriter.Create(filePath, settings);
			// The schema is left out, so ReadXml depends on the typed ConfigurationData schema to
			// restore the column types.
			wmTemplate.WriteXml(writer, System.Data.XmlWriteMode.IgnoreSchema);
			// The writer is not closed if WriteXml throws.
			writer.Close();
		}

		/// <summary>
		/// Reads a template file and places the data within a <see cref="ConfigurationData"/> type.
		/// </summary>
		/// <param name="fileName">Full path of the template file to load.</param>
		/// <returns>A data filled <see cref="ConfigurationData"/> object if successful, otherwise null.</returns>
		private ConfigurationData LoadTemplateFile(string fileName)
		{
			ConfigurationData wmTemplate = new ConfigurationData();
			try
			{
				wmTemplate.ReadXml(fileName);
				// The file is rejected when the setting is missing, because the String.Empty
				// default never equals the template type.
				if(this.GetSettingValue(FILETYPE, String.Empty, wmTemplate) != DEFAULT_FILETYPE_TEMPLATE)
				{
					// The cursor is reset before the message box so that a wait cursor set by the
					// caller does not stay during the dialog.
					this.Cursor = Cursors.Default;
					MessageBox.Show("Whoops." + Environment.NewLine + Environment.NewLine + "It appears that this is not a valid WatchMe template file. Make sure you are loading a template file (*.wmt) that was created by WatchMe.", "Error Loading the WatchMe Template File", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return null;
				}
				// The data is returned only after passing through CleanUpTemplateData. Invalid
				// files return null and show a message; other errors are logged and rethrown.
				return (this.CleanUpTemplateData(wmTemplate));
			}
			catch(System.Xml.XmlException xmlEx)
			{
				WriteToLogFile("Error loading template file. [" + fileName + "] " + xmlEx.Message);
				this.Cursor = Cursors.Default;
				MessageBox.Show("Whoops." + Environment.NewLine + Environment.NewLine + "It appears that this is not a valid WatchMe template file. Make sure you are loading a template file (*.wmt) that was created by WatchMe.", "Error Loading the WatchMe Template File", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				WriteToLogFile("Unexpected error encountered while loading the WatchMe template file. [" + fileName + "] " + ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// Creates a new tab from the given <see cref="ConfigurationData"/> object, using the
		/// first category as the new Tab Name.
		/// </summary>
		/// <param name="templateData"><see cref="ConfigurationData"/> to extract the timers and countdowns from when creating the new tab.</param>
		private void ApplyTemplate(ConfigurationData templateData)
		{
			// If the template has no category, the tab is named "From Template".
			string newCategory =  (templateData.Categories.Count > 0) ? templateData.Categories[0].Name : "From Template";
			if(this.DoesTabExist(newCategory))
			{
				int i=1;
				// The search finds the lowest free suffix, e.g. if "Work" and "Work (1)" exist,
				// the new tab is "Work (2)".
				while(this.DoesTabExist(newCategory + " (" + i.ToString() + ")"))
					i++;

				newCategory = newCategory + " (" + i.ToString() + ")";
			}

			TabPage newTab = this.AddNewTab(newCategory);

			// Layout is suspended while many controls are added, and resumed after AppRefresh, so
			// the form lays out once.
			this.SuspendLayout();
			foreach(ConfigurationData.TimersRow tr in templateData.Timers.Rows)
			{
				if(tr.ControlType == (short)WatchMeControlType.WatchMeCountdown)
				{
					TimerAlert tAlert;
					// A countdown with no alert row gets a new all-zero alert with a fresh GUID,
					// so it always ends up with an alert object.
					if(tr.GetTimerAlertsRows().Length == 0)
					{
						tAlert = new TimerAlert(Guid.NewGuid(), 0, 0, 0, false, true, false, false, String.Empty, false, String.Empty, false, false, false, Guid.Empty, false, Guid.Empty, false, Guid.Empty);
					}
					else
					{
						// Only the first alert row is used, even if more than one exists.
						ConfigurationData.TimerAlertsRow taRow = tr.GetTimerAlertsRows()[0];
						tAlert = new TimerAlert(
							taRow.TimerAlertGUID,
							taRow.Hours,
							taRow.Minutes,
							taRow.Seconds,
							taRow.DisplayMessageOnAlert,
							taRow.BeepOnAlert,
							taRow.StopAfterAlert,
							taRow.LaunchAppOnAlert,
							taRow.LaunchPath,
							taRow.PlaySoundOnAlert,
							taRow.SoundPath,
							taRow.Restart,
							taRow.Reset,
							taRow.StartStopOtherTimerCountdown,
							taRow.StartStopOtherTimerCountdownGUID,
							taRow.IncrementCounter,
							taRow.IncrementCounterGUID,
							taRow.DecrementCounter,
							taRow.DecrementCounterGUID);
					}

					// LoadTemplateFile gave the template's rows new GUIDs (CleanUpTemplateData),
					// so loading the same template twice gives items with GUIDs of their own.
					AddExistingCountdown(tr.TimerGUID.ToString(),
									tr.Name,
									tr.CurrentTicks,
									tr.DefaultTicks,
									tr.Note,
									false, // false so we can do a final update;
									tAlert,
									newCategory,
									tr.Autostart,
									tr.Autoreset,
									tr.Hotkey,
									false,
									false,
									tr.NoteHeight,
									tr.NoteWidth,
									tr.FlagIcon,
									tr.LastStart,
									tr.LastStop,
									tr.LastReset);

				}
				else if(tr.ControlType == (short)WatchMeControlType.WatchMeTimer)
				{
					// An upper bound of 0 or more means at least one alert row exists. Otherwise
					// the timer is added with a null alert.
					if(tr.GetTimerAlertsRows().GetUpperBound(0) >= 0)
					{
						ConfigurationData.TimerAlertsRow taRow = tr.GetTimerAlertsRows()[0];
						TimerAlert tAlert = new TimerAlert(
							taRow.TimerAlertGUID,
							taRow.Hours,
							taRow.Minutes,
							taRow.Seconds,
							taRow.DisplayMessageOnAlert,
							taRow.BeepOnAlert,
							taRow.StopAfterAlert,
							taRow.LaunchAppOnAlert,
							taRow.LaunchPath,
							taRow.PlaySoundOnAlert,
							taRow.SoundPath,
							taRow.Restart,
							taRow.Reset,
							taRow.StartStopOtherTimerCountdown,
							taRow.StartStopOtherTimerCountdownGUID,
							taRow.IncrementCounter,
							taRow.IncrementCounterGUID,
							taRow.DecrementCounter,
							taRow.DecrementCounterGUID);
					
						AddExistingTimer(tr.TimerGUID.ToString(),
							tr.Name,
							tr.CurrentTicks,
							tr.Note,
							false,
							tAlert,
							newCategory,
							tr.Autostart,
							tr.Autoreset,
							tr.Hotkey,
							false,
							false,
							tr.NoteHeight,
							tr.NoteWidth,
							tr.FlagIcon,
							tr.LastStart,
							tr.LastStop,
							tr.LastReset);
					}
					else
					{
						AddExistingTimer(tr.TimerGUID.ToString(),
							tr.Name,
							tr.CurrentTicks,
							tr.Note,
							false,
							null,
							newCategory,
							tr.Autostart,
							tr.Autoreset,
							tr.Hotkey,
							false,
							false,
							tr.NoteHeight,
							tr.NoteWidth,
							tr.FlagIcon,
							tr.LastStart,
							tr.LastStop,
							tr.LastReset);
					}
				}
				else if(tr.ControlType == (short)WatchMeControlType.WatchMeCounter)
				{
					// A counter is always added with AutoStart and AutoReset set to false,
					// whatever the row holds.
					AddExistingCounter(tr.TimerGUID.ToString(),
									tr.Name,
									tr.CurrentTicks,
									tr.Note,
									false,
									newCategory,
									false, // AutoStart
									false, // AutoReset
									tr.NoteHeight,
									tr.NoteWidth,
									tr.FlagIcon,
									tr.LastStart,
									tr.LastStop,
									tr.LastReset);
				}
			}

			this.AppRefresh();
			this.ResumeLayout();
			// The new tab is selected last, after layout resumes, so the user sees the finished
			// tab.
			this.tabControl.SelectedTab = newTab;
		}
		#endregion
		/// <summary>
		/// Method that gets all timers across all tabs
		/// </summary>
		/// <returns>
		/// Array of Timers
		/// </returns>
		public Timer[] ServiceGetAllTimers()
		{
			// Service calls arrive on a WCF thread. The work is marshalled to the UI thread, and
			// the method then runs again there.
			if(this.tabControl.InvokeRequired)
			{
				GetAllTimersDelegate delegateMethod = new GetAllTimersDelegate(this.ServiceGetAllTimers);
				return ((Timer[]) this.tabControl.Invoke(delegateMethod));
			}

			List<Timer> timerList = new List<Timer>();

			foreach(TabPage tp in this.tabControl.TabPages)
			{
				TableLayoutPanel layoutPanel = GetLayoutPanelForTab(tp);
				foreach(object o in layoutPanel.Controls)
				{
					if(o.GetType().ToString().ToLower().Equals("watchme.timercontrol"))
					{
						TimerControl currTimer = (TimerControl) o;

						// Timer is assigned field by field without new, which requires every field
						// to be set before it is added.
						Timer serviceTimer;
						serviceTimer.guid = currTimer.TimerGUID.ToString();
						serviceTimer.name = currTimer.TimerName;
						serviceTimer.note = currTimer.TimerNote;
						serviceTimer.tab = currTimer.Category;
						serviceTimer.ticks = currTimer.CurrentTicks;
						timerList.Add(serviceTimer);
					}
				}
			}
			return timerList.ToArray();
		}
		/// <summary>
		/// Method that returns an array of Strings containg the TabNames
		/// </summary>
		/// <returns>Array of tab names</returns>
		public string[] ServiceGetTabList()
		{
			// Marshalled to the UI thread, as ServiceGetAllTimers is.
			if(this.tabControl.InvokeRequired)
			{
				return ((string[]) this.tabControl.Invoke(new Func<string[]>(this.ServiceGetTabList)));
			}

			string[] tabList = new string[this.tabControl.TabPages.Count];
			int i=0;
			foreach(TabPage tp in this.tabControl.TabPages)
			{
				tabList[i++] = tp.Name;
			}

			return tabList;
		}
		/// <summary>
		/// Method that sets the name of a timer
		/// </summary>
		/// <param name="timerToSet">
		/// TimerControl which is to have name set
		/// </param>
		/// <param name="name">
		/// String specifying new name
		/// </param>
		private void ServiceSetTimerName(TimerControl timerToSet, string name)
		{
			if(timerToSet != null)
			{
				// The tab control marshals, not the timer: a timer on a tab never shown has no
				// handle, and Mono then runs the timer's Invoke on the calling thread.
				if(this.tabControl.InvokeRequired)
				{
					SetTimerValueDelegate delegateMethod = new SetTimerValueDelegate(this.ServiceSetTimerName);
					this.tabControl.Invoke(delegateMethod, new object[] {timerToSet, name});
				}
				else
				{
					timerToSet.TimerName = name;
				}
			}
		}
		/// <summary>
		/// Method which sets the note of a timer
		/// </summary>
		/// <param name="timerToSet">
		/// TimerControl which needs to have note set
		/// </param>
		/// <param name="note">
		/// String containing new note
		/// </param>
		private void ServiceSetTimerNote(TimerControl timerToSet, string note)
		{
			if(timerToSet != null)
			{
				if(this.tabControl.InvokeRequired)
				{
					SetTimerValueDelegate delegateMethod = new SetTimerValueDelegate(this.ServiceSetTimerNote);
					this.tabControl.Invoke(delegateMethod, new object[] {timerToSet, note});
				}
				else
				{
					timerToSet.TimerNote = note;
				}
			}
		}
		/// <summary>
		/// Method that returns a Timer given its name
		/// </summary>
		/// <param name="name">
		/// String that should be contained in the timer name
		/// </param>
		/// <returns>
		/// Timer object which contains all the data for a timer
		/// </returns>
		public Timer ServiceFindTimerByPartialName(string name)
		{
			// When nothing matches, a default Timer with empty fields is returned instead of null.
			Timer t = new Timer();
			TimerControl target = this.FindTimerByPartialName(name);

			if(target != null)
			{
				t.guid = target.TimerGUID.ToString();
				t.name = target.TimerName;
				t.note = target.TimerNote;
				t.tab = target.Category;
				t.ticks = target.CurrentTicks;
			}
			return t;
		}
		/// <summary>
		/// Method that adds a new timer
		/// </summary>
		/// <param name="name">
		/// String containing new timer name
		/// </param>
		/// <param name="note">
		/// String containing new timer note
		/// </param>
		/// <param name="tab">
		/// String containing destination tab
		/// </param>
		/// <returns>
		/// Timer object which contains all data for new timer
		/// </returns>
		public Timer ServiceAddNewTimer(string name, string note, string tab)
		{
			Timer newTimer = new Timer();
			TimerControl newTimerControl;

			if(this.tabControl.InvokeRequired)
			{
				// An empty tab name adds the timer through AddNewTimer; a non-empty name targets
				// that tab. A null tab throws here.
				if(tab.Length > 0)
				{
					AddNewTimerToTabDelegate delegateMethod = new AddNewTimerToTabDelegate(this.AddNewTimerToTab);
					newTimerControl = (TimerControl) this.tabControl.Invoke(delegateMethod, new object[] {tab});
				}
				else
				{
					AddNewTimerDelegate delegateMethod = new AddNewTimerDelegate(this.AddNewTimer);
					newTimerControl = (TimerControl) this.tabControl.Invoke(delegateMethod, new object[] {});
				}
			}
			else
			{
				if(tab.Length > 0)
				{
					newTimerControl = this.AddNewTimerToTab(tab);
				}
				else
				{
					newTimerControl = this.AddNewTimer();
				}
			}
			// The name and note are set through the service setters, which do their own
			// marshalling, before the values are read back into the result.
			if(newTimerControl != null)
			{
				ServiceSetTimerName(newTimerControl, name);
				ServiceSetTimerNote(newTimerControl, note);
				newTimer.guid = newTimerControl.TimerGUID.ToString();
				newTimer.name = newTimerControl.TimerName;
				newTimer.note = newTimerControl.TimerNote;
				newTimer.tab = newTimerControl.Category;
				newTimer.ticks = newTimerControl.CurrentTicks;
			}
			return newTimer;
		}
		/// <summary>
		/// Method that adds a new tab
		/// </summary>
		/// <param name="name">
		/// String containing new tab name
		/// </param>
		
		public bool ServiceAddNewTab(string name)
		{
			bool success = false;

			TabPage newTab;
			if(this.tabControl.InvokeRequired)
			{
				AddNewTabDelegate delegateMethod = new AddNewTabDelegate(this.AddNewTab);
				// Success only means AddNewTab returned a non-null tab.
				newTab = (TabPage) this.tabControl.Invoke(delegateMethod, new object[] {name});
			}
			else
			{
				newTab = this.AddNewTab( name);
			}
			if(newTab != null)
			{
				success = true;
			}
			return success;
		}
		/// <summary>
		/// Method that returns a specific timer by GUID
		/// </summary>
		/// <param name="guid">
		/// String containing GUID for timer
		/// </param>
		/// <returns>
		/// Timer object containing all data for timer
		/// </returns>
		public Timer ServiceFindTimerByGUID(string guid)
		{
			Timer t = new Timer();
			TimerControl target = this.FindTimerByGUID(guid);

			if(target != null)
			{
				t.guid = target.TimerGUID.ToString();
				t.name = target.TimerName;
				t.note = target.TimerNote;
				t.tab = target.Category;
				t.ticks = target.CurrentTicks;
			}
			return t;
		}
		/// <summary>
		/// Method to stop a specific timer
		/// </summary>
		/// <param name="name">
		/// String containing name for timer
		/// </param>
		/// <returns>
		/// Boolean: True if Success, False if Failure
		/// </returns>
		public bool ServiceStopTimerByPartialName(string name)
		{
			bool success = false;

			TimerControl target = this.FindTimerByPartialName(name);

			if(target != null)
			{
				if(this.tabControl.InvokeRequired)
				{
					TimerDelegate delegateMethod = new TimerDelegate(this.StopTimer);
					// Invoke blocks until the UI thread has stopped the timer, so success is
					// reported only afterwards.
					this.tabControl.Invoke(delegateMethod, new object[] {target, false});
				}
				else
				{
					this.StopTimer(target, false);
				}

				success = true;
			}
			return success;
		}
		/// <summary>
		/// Method to stop a specific timer by GUID
		/// </summary>
		/// <param name="guid">
		/// String containing GUID for timer
		/// </param>
		/// <returns>
		/// Boolean: True if success, False if Failure
		/// </returns>
		public bool ServiceStopTimerByGUID(string guid)
		{
			bool success = false;

			TimerControl target = this.FindTimerByGUID(guid);

			if(target != null)
			{
				if(this.tabControl.InvokeRequired)
				{
					TimerDelegate delegateMethod = new TimerDelegate(this.StopTimer);
					this.tabControl.Invoke(delegateMethod, new object[] {target, false});
				}
				else
				{
					this.StopTimer(target, false);
				}

				success = true;
			}
			return success;
		}
		/// <summary>
		/// Method to stop all timers
		/// </summary>
		/// <returns>
		/// Boolean: True if success, False is Failure
		/// </returns>
		public bool ServiceStopAllTimers()
		{
			if(this.tabControl.InvokeRequired)
			{
				ProcessAllTimersDelegate delegateMethod = new ProcessAllTimersDelegate(this.StopAllTimers);
				this.tabControl.Invoke(delegateMethod);
			}
			else
			{
				this.StopAllTimers();
			}
			// This always returns true, because StopAllTimers gives no result.
			return true;
		}
		/// <summary>
		/// Method to start a specific timer by name (or partial name)
		/// </summary>
		/// <param name="name">
		/// String containing name for timer
		/// </param>
		/// <returns>
		/// Boolean:  True if success, False if failure
		/// </returns>
		public bool ServiceStartTimerByPartialName(string name)
		{
			bool success = false;

			TimerControl target = this.FindTimerByPartialName(name);

			if(target != null)
			{
				if(this.tabControl.InvokeRequired)
				{
					TimerDelegate delegateMethod = new TimerDelegate(this.StartTimer);
					this.tabControl.Invoke(delegateMethod, new object[] {target, false});
				}
				else
				{
					this.StartTimer(target, false);
				}

				success = true;
			}
			return success;
		}
		/// <summary>
		/// Method to start a specific timer by GUID
		/// </summary>
		/// <param name="guid">
		/// String containing GUID for timer
		/// </param>
		/// <returns>
		/// Boolean: True if success, False is Failure
		/// </returns>
		public bool ServiceStartTimerByGUID(string guid)
		{
			bool success = false;

			TimerControl target = this.FindTimerByGUID(guid);

			if(target != null)
			{
				if(this.tabControl.InvokeRequired)
				{
					TimerDelegate delegateMethod = new TimerDelegate(this.StartTimer);
					this.tabControl.Invoke(delegateMethod, new object[] {target, false});
				}
				else
				{
					this.StartTimer(target, false);
				}

				success = true;
			}
			return success;
		}
		/// <summary>
		/// Method to start all timers
		/// </summary>
		/// <returns>
		/// Boolean: True if success, False is Failure
		/// </returns>
		public bool ServiceStartAllTimers()
		{
			if(this.tabControl.InvokeRequired)
			{
				
					ProcessAllTimersDelegate delegateMethod = new ProcessAllTimersDelegate(this.StartAllTimers);
					this.tabControl.Invoke(delegateMethod);
			}
			else
			{
				this.StartAllTimers();
			}

			return true;
		}
		/// <summary>
		/// Method to reset a specific timer by name
		/// </summary>
		/// <param name="name">
		/// String containing timer name
		/// </param>
		/// <returns>
		/// Boolean: True if success, False if Failure
		/// </returns>
		public bool ServiceResetTimerByPartialName(string name)
		{
			bool success = false;

			TimerControl target = this.FindTimerByPartialName(name);

			if(target != null)
			{
				if(this.tabControl.InvokeRequired)
				{
					TimerDelegate delegateMethod = new TimerDelegate(this.ResetTimer);
					this.tabControl.Invoke(delegateMethod, new object[] {target, false});
				}
				else
				{
					this.ResetTimer(target, false);
				}

				success = true;
			}
			return success;
		}
		/// <summary>
		/// Method to reset a specific timer by GUID
		/// </summary>
		/// <param name="guid">
		/// String containing GUID for timer
		/// </param>
		/// <returns>
		/// Boolean: True is success, False if Failure
		/// </returns>
		public bool ServiceResetTimerByGUID(string guid)
		{
			bool success = false;

			TimerControl target = this.FindTimerByGUID(guid);

			if(target != null)
			{
				if(this.tabControl.InvokeRequired)
				{
					TimerDelegate delegateMethod = new TimerDelegate(this.ResetTimer);
					this.tabControl.Invoke(delegateMethod, new object[] {target, false});
				}
				else
				{
					this.ResetTimer(target, false);
				}

				success = true;
			}
			return success;
		}
		/// <summary>
		/// Method to reset all timers
		/// </summary>
		/// <returns></returns>
		public bool ServiceResetAllTimers()
		{
			if(this.tabControl.InvokeRequired)
			{
				
					ProcessAllTimersDelegate delegateMethod = new ProcessAllTimersDelegate(this.ResetAllTimers);
					this.tabControl.Invoke(delegateMethod);
			}
			else
			{
				this.ResetAllTimers();
			}

			return true;
		}
		/// <summary>
		/// Method to remove timer by GUID
		/// </summary>
		/// <param name="guid">
		/// String containing timer GUID
		/// </param>
		/// <returns>
		/// Boolean: True is success, False is Failure
		/// </returns>
		public bool ServiceRemoveTimerByGUID(string guid)
		{
			bool success = false;

			TimerControl target = this.FindTimerByGUID(guid);

			if(target != null)
			{
				if(this.tabControl.InvokeRequired)
				{
					RemoveTimerDelegate delegateMethod = new RemoveTimerDelegate(this.RemoveTimer);
					// The two true flags are passed to RemoveTimer the same way as when the user
					// deletes a timer from the UI.
					this.tabControl.Invoke(delegateMethod, new object[] {target, true, true});
				}
				else
				{
					this.RemoveTimer(target, true, true);
				}

				success = true;
			}
			return success;
		}
		/// <summary>
		/// Method to remove specific timer by name (or partial name)
		/// </summary>
		/// <param name="name">
		/// String containing timer name
		/// </param>
		/// <returns>
		/// Boolean:  True is success, False if Failure
		/// </returns>
		public bool ServiceRemoveTimerByPartialName(string name)
		{
			bool success = false;

			TimerControl target = this.FindTimerByPartialName(name);

			if(target != null)
			{
				if(this.tabControl.InvokeRequired)
				{
					RemoveTimerDelegate delegateMethod = new RemoveTimerDelegate(this.RemoveTimer);
					this.tabControl.Invoke(delegateMethod, new object[] {target, true, true});
				}
				else
				{
					this.RemoveTimer(target, true, true);
				}

				success = true;
			}
			return success;
		}

		private void MainForm_Resize(object sender, System.EventArgs e)
		{
			// The height is not recalculated while minimized, because the client size is then
			// zero.
			if(this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
			{
				SetFormHeight();
			}
		}
		/// <summary>
		/// Handles the Power suspend and Resume event
		/// </summary>
		/// <param name="sender">Source of the event</param>
		/// <param name="e">PowerModeChangedEventArgs</param>
		private void OnPowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs e)
		{
			// turn off any running clocks when suspended (laptop scenario)
			// but leave them running on a resume event
			// have to check via a custom program option
			if(e.Mode == Microsoft.Win32.PowerModes.Suspend && this.OptionStopTimersWhenSuspended)
			{
				// Countdowns are stopped before timers. Both happen only on Suspend with the
				// option on; Resume starts nothing again.
				StopAllCountdowns();
				StopAllTimers();
			}

			// auto save the configuration data during a suspend/resume event
			this.SaveConfigData();
		}

		/// <summary>
		/// Event handler for when a timer has deleted itself.
		/// Optionally prompts the user to confirm the deletion.
		/// </summary>
		/// <param name="sender">Timer control.</param>
		/// <param name="e">Event arguments.</param>
		private void timerDeleted_Click(object sender, System.EventArgs e)
		{
			// The sender is the control that raised the event. A sender of any other type throws
			// InvalidCastException.
			TimerControl timerToRemove = (TimerControl) sender;
			bool removeTimer = true;
			if(this.OptionPromptBeforeTimerDelete)
				removeTimer = (MessageBox.Show(this, "Are you sure you want to delete this timer?", "Delete Timer?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);

			if(removeTimer)
				RemoveTimer(timerToRemove, true, true);
		}

		/// <summary>
		/// Event handler for when a counter has deleted itself.
		/// Optionally prompts the user to confirm the deletion.
		/// </summary>
		/// <param name="sender">Counter control.</param>
		/// <param name="e">Event arguments.</param>
		private void counterDeleted_Click(object sender, System.EventArgs e)
		{
			CounterControl counterToRemove = (CounterControl) sender;
			bool removeCounter = true;
			if(this.OptionPromptBeforeCounterDelete)
				removeCounter = (MessageBox.Show(this, "Are you sure you want to delete this counter?", "Delete Counter?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);

			if(removeCounter)
				RemoveCounter(counterToRemove, true, true);
		}

		/// <summary>
		/// Event handler for when a countdown has deleted itself.
		/// Optionally prompts the user to confirm the deletion.
		/// </summary>
		/// <param name="sender">Countdown control.</param>
		/// <param name="e">Event arguments.</param>
		private void countdownDeleted_Click(object sender, System.EventArgs e)
		{
			CountdownControl countdownToRemove = (CountdownControl) sender;
			bool removeCountdown = true;
			if(this.OptionPromptBeforeCountdownDelete)
				removeCountdown = (MessageBox.Show(this, "Are you sure you want to delete this countdown?", "Delete Countdown?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);

			if(removeCountdown)
				RemoveCountdown(countdownToRemove, true, true);
		}

		/// <summary>
		/// Event handler for when a timer has been reset.
		/// Optionally prompts the user to confirm the reset.
		/// </summary>
		/// <param name="sender">Timer control.</param>
		/// <param name="e">Event arguments.</param>
		private void timerReset_Click(object sender, System.EventArgs e)
		{
			ResetTimer((TimerControl)sender, true);
		}

		/// <summary>
		/// Event handler for when a countdown has been reset.
		/// Optionally prompts the user to confirm the reset.
		/// </summary>
		/// <param name="sender">Countdown control.</param>
		/// <param name="e">Event arguments.</param>
		private void countdownReset_Click(object sender, System.EventArgs e)
		{
			CountdownControl countdownToReset = (CountdownControl) sender;
			bool resetCountdown = true;
			if(this.OptionPromptBeforeCountdownReset)
				resetCountdown = (MessageBox.Show(this, "Are you sure you want to reset this countdown?", "Reset Countdown?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);

			if(resetCountdown)
				countdownToReset.Reset();
		}

		/// <summary>
		/// Event handler for when a counter has been reset.
		/// Optionally prompts the user to confirm the reset.
		/// </summary>
		/// <param name="sender">Counter control.</param>
		/// <param name="e">Event arguments.</param>
		private void counterReset_Click(object sender, System.EventArgs e)
		{
			CounterControl counterToReset = (CounterControl) sender;
			bool resetCounter = true;
			if(this.OptionPromptBeforeCounterReset)
				resetCounter = (MessageBox.Show(this, "Are you sure you want to reset this counter?", "Reset Counter?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);

			if(resetCounter)
				counterToReset.Reset();
		}
		/// <summary>
		/// Handles when the alert for a display message, stop timer, or launch app has fired.
		/// </summary>
		/// <param name="o">Alert control (Timer or Countdown)</param>
		/// <param name="e">EventArgs</param>
		private void timer_AlertFired(object o, System.EventArgs e)
		{
			// The form is restored only when it has been hidden in the tray, so an alert message
			// is not left behind a hidden window.
			if(this.WindowState == System.Windows.Forms.FormWindowState.Minimized && !this.optionMinimizeToTaskbar)
			{
				// restore the form if it is hidden in case of an an alert message
				ShowFormFromSysTray();
			}
			// The cast assumes the sender is a TimerControl. A countdown sending this event would
			// throw here.
			RecordTimerAction((TimerControl) o, (short) TimerControl.TimerAction.AlertFired);
		}
	}
}
