/*
 * Drives MainForm end to end through MainFormHost. Each test starts the form on a fresh config
 * folder, acts through public members or private handlers called by reflection, and quits so the
 * form saves. Many tests then start a second form on the same folder to check that what was
 * written comes back. Message boxes and other modal forms are answered by a MessageBoxAnswer that
 * runs while the job runs, and its kept texts are checked. Items on a tab are read in row order,
 * so positions and counts follow the layout on screen.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WatchMe.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void FirstStartCreatesTheDefaultItemsAndARestartRestoresThem()
        {
            // A new folder has no WatchMeConfig.xml, so Start writes one and fills the General tab
            // with the default items checked below.
            string directory = MainFormHost.NewConfigDirectory();
            MainForm form = MainFormHost.Start(directory);

            Assert.True(File.Exists(Path.Combine(directory, "WatchMeConfig.xml")));
            Assert.Equal(new[] { "Timer 1", "Timer 2", "Timer 3", "Timer 4", "Timer 5 (with alert)" }, MainFormHost.Items<TimerControl>(form, "General").Select(t => t.TimerName));
            Assert.Equal(5, MainFormHost.Items<TimerControl>(form, "General").Single(t => t.TimerName.StartsWith("Timer 5")).TimerAlert.Minutes);
            Assert.Equal(TimeSpan.FromHours(1).Ticks, MainFormHost.Items<CountdownControl>(form, "General").Single().DefaultTicks);
            Assert.Equal(42, MainFormHost.Items<CounterControl>(form, "General").Single().CurrentCount);

            // Increment takes the default counter from 42 to 43, and the width is changed so the
            // restart can show that window size is saved along with the items.
            MainFormHost.Items<CounterControl>(form, "General").Single().Increment();
            form.Width = 700;
            MainFormHost.Quit(form);

            // The second start reads the file that Quit saved instead of creating defaults, so the
            // items are not doubled: there are still five timers.
            form = MainFormHost.Start(directory);
            Assert.Equal(5, MainFormHost.Items<TimerControl>(form, "General").Count);
            Assert.Equal(43, MainFormHost.Items<CounterControl>(form, "General").Single().CurrentCount);
            Assert.Equal(700, form.Width);
            MainFormHost.Quit(form);
        }

        [Fact]
        public void AnOldConfigFileIsUpgradedOnStart()
        {
            string directory = MainFormHost.NewConfigDirectory();
            // The file has version 2.0.0, a timer with no category or tab data, and two settings
            // that are gone from the file once the form saves it again.
            File.WriteAllText(Path.Combine(directory, "WatchMeConfig.xml"),
                "<ConfigurationData>" +
                "<Timers><TimerGUID>" + Guid.NewGuid() + "</TimerGUID><CurrentTicks>600000000</CurrentTicks><Name>Old</Name><Note /><Autostart>false</Autostart><Autoreset>false</Autoreset><Hotkey /><NoteHeight>400</NoteHeight><NoteWidth>400</NoteWidth><FlagIcon>0</FlagIcon></Timers>" +
                "<Settings><Key>version</Key><Value>2.0.0</Value></Settings>" +
                "<Settings><Key>displayInFractions</Key><Value>True</Value></Settings>" +
                "<Settings><Key>height</Key><Value>300</Value></Settings>" +
                "</ConfigurationData>");

            MainForm form = MainFormHost.Start(directory);

            // No tab in the file: a default tab is made and the timer put on it; fractions become
            // the decimal time format.
            TimerControl timer = MainFormHost.Items<TimerControl>(form, "General").Single();
            Assert.Equal("Old", timer.TimerName);
            Assert.Equal(0, form.OptionTimerTimeFormat);
            MainFormHost.Quit(form);

            // The file saved on Quit has dropped both old settings and holds a setting whose value
            // is WatchMeConfig.
            string saved = File.ReadAllText(Path.Combine(directory, "WatchMeConfig.xml"));
            Assert.DoesNotContain("displayInFractions", saved);
            Assert.DoesNotContain("<Key>height</Key>", saved);
            Assert.Contains("<Value>WatchMeConfig</Value>", saved);
        }

        [Fact]
        public void ACorruptConfigFileEndsSetUp()
        {
            string directory = MainFormHost.NewConfigDirectory();
            // The XML is never closed, so it cannot be parsed.
            File.WriteAllText(Path.Combine(directory, "WatchMeConfig.xml"), "<ConfigurationData><Timers>");

            // The answerer starts before Start because the message box opens during Show and
            // blocks until it is closed. The failed set-up then surfaces as
            // ConstructorAbortedException.
            using (MessageBoxAnswer answer = new MessageBoxAnswer(DialogResult.OK))
            {
                Assert.Throws<ConstructorAbortedException>(() => MainFormHost.Start(directory));
                Assert.Contains("corrupted", answer.Texts.Single());
            }
        }

        [Fact]
        public void RenamingAndDeletingTabsKeepTheItemsCategoriesInStep()
        {
            string directory = MainFormHost.NewConfigDirectory();
            MainForm form = MainFormHost.Start(directory);
            TabPage work = MainFormHost.Call<TabPage>(form, "AddNewTab", "Work");
            // A second tab with a name already in use is refused, and AddNewTab returns null
            // instead of a page.
            Assert.Null(MainFormHost.Call<TabPage>(form, "AddNewTab", "Work"));
            // Adding a timer to Work also puts exactly one total row on that tab.
            form.AddNewTimerToTab("Work");
            Assert.Single(MainFormHost.Items<TotalTimeControl>(form, "Work"));

            // RenameTab takes the page that GetTab finds by name, and each timer on the page gets
            // the new name as its Category.
            MainFormHost.Call<object>(form, "RenameTab", MainFormHost.Call<TabPage>(form, "GetTab", "General"), "Home");
            Assert.All(MainFormHost.Items<TimerControl>(form, "Home"), t => Assert.Equal("Home", t.Category));

            // After Work is deleted only Home remains, so deleting the active tab is refused with
            // a message and nothing is removed.
            MainFormHost.Call<object>(form, "DeleteTab", work);
            using (MessageBoxAnswer answer = new MessageBoxAnswer(DialogResult.OK))
            {
                MainFormHost.Call<object>(form, "deleteActiveTabToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Contains("only one remaining", answer.Texts.Single());
            }
            MainFormHost.Quit(form);

            // The restart shows that both the rename and the delete were saved: one tab, still
            // holding the five default timers.
            form = MainFormHost.Start(directory);
            Assert.Equal(new[] { "Home" }, form.ServiceGetTabList());
            Assert.Equal(5, MainFormHost.Items<TimerControl>(form, "Home").Count);
            MainFormHost.Quit(form);
        }

        [Fact]
        public void ItemsAreAddedMovedAndKeptAcrossARestart()
        {
            string directory = MainFormHost.NewConfigDirectory();
            MainForm form = MainFormHost.Start(directory);
            MainFormHost.Call<object>(form, "HideTotal");
            CounterControl laps = form.AddNewCounter();
            laps.CounterName = "Laps";
            // Two increments and one decrement give the restored count of 1, so a counter added
            // this way starts at 0.
            laps.Increment();
            laps.Increment();
            laps.Decrement();
            laps.FlagIcon = 3;

            // The default counter, just above, goes to a new tab; Up then swaps Laps with the
            // countdown above it.
            MainFormHost.Call<TabPage>(form, "AddNewTab", "Work");
            // First() is the default counter holding 42, which is why the Work tab later holds one
            // counter at 42.
            form.MoveCounterToTab(MainFormHost.Items<CounterControl>(form, "General").First(), "Work");
            MainFormHost.Call<object>(form, "controlUp_Click", laps, EventArgs.Empty);

            // A running timer moved to another tab stops, and the rows it leaves close up.
            TimerControl timer = MainFormHost.Items<TimerControl>(form, "General").First();
            timer.Start();
            form.MoveTimerToTab(timer, "Work");
            Assert.False(timer.IsRunning);
            // The rows close up behind each item moved out, so no empty row is left among the
            // General items.
            Assert.Equal(6, MainFormHost.Items<Control>(form, "General").Count);
            MainFormHost.Quit(form);

            form = MainFormHost.Start(directory);
            CounterControl restored = MainFormHost.Items<CounterControl>(form, "General").Single();
            Assert.Equal("Laps", restored.CounterName);
            Assert.Equal(1, restored.CurrentCount);
            Assert.Equal(3, restored.FlagIcon);
            // Trace: the timers are on rows 0 to 4, the countdown on 5, the counter on 6 and Laps
            // on 7. Moving the counter out puts Laps on 6, Up swaps it to 5, and moving the first
            // timer out leaves it on 4.
            Assert.Equal(4, MainFormHost.Items<Control>(form, "General").IndexOf(restored));
            Assert.Equal(42, MainFormHost.Items<CounterControl>(form, "Work").Single().CurrentCount);
            MainFormHost.Quit(form);
        }

        [Fact]
        public void AForcedBackupWritesABakFileAndTheCapRemovesTheOldest()
        {
            string directory = MainFormHost.NewConfigDirectory();
            MainForm form = MainFormHost.Start(directory);
            // With a cap of 2 and two .bak files already there, the forced backup must delete one
            // file to stay within the cap.
            form.OptionBackupFileCap = 2;
            string oldest = Path.Combine(directory, "WatchMeConfig.xml.01-Jan-2020-000000.bak");
            File.WriteAllText(oldest, string.Empty);
            // The pauses of just over a second give each file its own timestamp, so which file is
            // oldest is never a tie.
            System.Threading.Thread.Sleep(1100);
            File.WriteAllText(Path.Combine(directory, "WatchMeConfig.xml.02-Jan-2020-000000.bak"), string.Empty);
            System.Threading.Thread.Sleep(1100);

            MainFormHost.Call<object>(form, "forceABackupToolStripMenuItem_Click", null, EventArgs.Empty);

            string[] backups = Directory.GetFiles(directory, "*.bak");
            Assert.Equal(2, backups.Length);
            Assert.DoesNotContain(oldest, backups);
            // The one new backup is a copy of the config file, so it holds the ConfigurationData
            // root.
            Assert.Contains(backups, b => File.ReadAllText(b).Contains("<ConfigurationData"));
            MainFormHost.Quit(form);
        }
        // The save timer, ticking more often here, must not keep the backup timer from firing.
        [Fact]
        public void TheBackupTimerWritesABackupOnceTheIntervalHasPassedWhileTheSaveTimerRuns()
        {
            string directory = MainFormHost.NewConfigDirectory();
            MainForm form = MainFormHost.Start(directory);
            form.OptionBackupUnit = (int)BackUpUnit.Minute;
            form.OptionBackupFrequency = 1;
            // The last backup was two minutes ago and the frequency is one minute, so a backup is
            // already due at the next backup tick.
            form.OptionLastBackup = DateTime.Now.AddMinutes(-2);
            ((System.Windows.Forms.Timer)MainFormHost.Field(form, "saveTimer").GetValue(form)).Interval = 50;
            ((System.Windows.Forms.Timer)MainFormHost.Field(form, "backupTimer").GetValue(form)).Interval = 300;

            // Windows Forms timers only tick while messages are pumped, so the loop calls DoEvents
            // until a .bak file appears or two seconds pass.
            DateTime until = DateTime.Now.AddSeconds(2);
            while (DateTime.Now < until && Directory.GetFiles(directory, "*.bak").Length == 0)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }

            // The loop stops at the first file, so this checks that exactly one backup was written
            // within the time.
            Assert.Single(Directory.GetFiles(directory, "*.bak"));
            MainFormHost.Quit(form);
        }

        [Fact]
        public void DataFilesMoveToAnotherFolderAndNewOnesAreCreatedInAnEmptyOne()
        {
            string directory = MainFormHost.NewConfigDirectory();
            MainForm form = MainFormHost.Start(directory);
            form.AddNewCounter();
            string moved = MainFormHost.NewConfigDirectory();

            // A successful move returns true, takes the file out of the old folder and points
            // ConfigFileDirectory at the new one.
            Assert.True(form.MoveConfigFiles(moved));
            Assert.False(File.Exists(Path.Combine(directory, "WatchMeConfig.xml")));
            Assert.True(File.Exists(Path.Combine(moved, "WatchMeConfig.xml")));
            Assert.Equal(moved, form.ConfigFileDirectory);

            string fresh = MainFormHost.NewConfigDirectory();
            // An empty folder makes the form ask first (answered Yes) and then create new files.
            // Those hold the defaults with one counter, not the added one.
            using (new MessageBoxAnswer(DialogResult.Yes))
            {
                Assert.True(form.RepointAtExistingConfigFiles(fresh));
            }
            Assert.Equal(fresh, form.ConfigFileDirectory);
            Assert.Single(MainFormHost.Items<CounterControl>(form, "General"));

            // A backup that cannot be deleted (immutable, as even root cannot delete it) makes the
            // move fail after the old config file is gone: the copy in the new folder stays.
            string locked = MainFormHost.NewConfigDirectory();
            string backup = Path.Combine(fresh, "WatchMeConfig.xml.01-Jan-2020-000000.bak");
            File.WriteAllText(backup, string.Empty);
            // chattr sets the immutable flag, and the finally clears it again so the file does not
            // stay undeletable after the test.
            System.Diagnostics.Process.Start("chattr", "+i " + backup).WaitForExit();
            try
            {
                using (new MessageBoxAnswer(DialogResult.OK))
                {
                    // The error message is answered OK, and the move reports false.
                    Assert.False(form.MoveConfigFiles(locked));
                }
            }
            finally
            {
                System.Diagnostics.Process.Start("chattr", "-i " + backup).WaitForExit();
            }
            // The new folder still holds the config copy made before the failure.
            Assert.True(File.Exists(Path.Combine(locked, "WatchMeConfig.xml")));
            MainFormHost.Quit(form);
        }

        [Fact]
        public void GoProRefusesAWrongKeyAndUnregisteringClearsTheKey()
        {
            MainForm form = MainFormHost.Start(MainFormHost.NewConfigDirectory());
            Registration registration = new Registration();
            registration.Show(form);
            registration.Controls.Find("email", true)[0].Text = "someone@example.com";
            // The key does not match the email, so Register shows a message containing "invalid"
            // and Pro stays off.
            registration.Controls.Find("key", true)[0].Text = "0123456789ABCDEF0123456789ABCDEF";
            using (MessageBoxAnswer answer = new MessageBoxAnswer(DialogResult.OK))
            {
                ((Button)registration.Controls.Find("registerButton", true)[0]).PerformClick();
                Assert.Contains("invalid", answer.Texts.Single());
            }
            Assert.False(form.Pro);
            registration.Close();

            // A registered copy (set by the test itself) loses Pro and its key.
            form.RegEmail = "someone@example.com";
            form.RegKey = "KEY";
            form.Pro = true;
            using (new MessageBoxAnswer(DialogResult.Yes))
            {
                // Unregistering asks for confirmation (answered Yes), then turns Pro off and sets
                // RegKey to an empty string.
                MainFormHost.Call<object>(form, "unregisterApplicationToolStripMenuItem_Click", null, EventArgs.Empty);
            }
            Assert.False(form.Pro);
            Assert.Equal(string.Empty, form.RegKey);
            MainFormHost.Quit(form);
        }
        /// <summary>
        /// Each debug menu handler opens a StringViewer, found by its type name. The expected title
        /// ends in ": " because MessageBoxAnswer puts that between the form's title and its text.
        /// </summary>
        [Theory]
        [InlineData("viewTimerDataXMLToolStripMenuItem_Click", "Timer Data (XML): ", "<Name>Timer 1</Name>")]
        [InlineData("viewTabControlsToolStripMenuItem_Click", "Tab Controls: ", "[7] CounterControl \"Counter\" - Row 6")]
        [InlineData("viewTrackerDataToolStripMenuItem_Click", "Tracker Data (XML): ", "<ActionType>8</ActionType>")]
        public void TheDebugViewsShowTheirData(string handler, string title, string content)
        {
            MainForm form = MainFormHost.Start(MainFormHost.NewConfigDirectory());
            using (MessageBoxAnswer viewer = new MessageBoxAnswer(DialogResult.OK, "StringViewer"))
            {
                MainFormHost.Call<object>(form, handler, null, EventArgs.Empty);
                Assert.StartsWith(title, viewer.Texts.Single());
                Assert.Contains(content, viewer.Texts.Single());
            }
            MainFormHost.Quit(form);
        }

        [Fact]
        public void ATabDraggedToANewPlaceKeepsItAfterARestart()
        {
            string directory = MainFormHost.NewConfigDirectory();
            MainForm form = MainFormHost.Start(directory);
            MainFormHost.Call<TabPage>(form, "AddNewTab", "Work");
            TabControl tabs = (TabControl)form.Controls["tabControl"];
            // Tab 1 is Work, the tab just added after General.
            System.Drawing.Rectangle work = tabs.GetTabRect(1);
            System.Drawing.Rectangle general = tabs.GetTabRect(0);

            // Pressed on "Work" and moved onto "General"
            MainFormHost.Call<object>(tabs, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, work.X + 2, work.Y + 2, 0));
            MainFormHost.Call<object>(tabs, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, general.X + 2, general.Y + 2, 0));
            MainFormHost.Call<object>(tabs, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, general.X + 2, general.Y + 2, 0));
            MainFormHost.Quit(form);

            form = MainFormHost.Start(directory);
            // The restart shows that the dragged order was saved, with Work now first.
            Assert.Equal(new[] { "Work", "General" }, form.ServiceGetTabList());
            MainFormHost.Quit(form);
        }
    }
}
