/*
 * Runs the form's menu jobs on a freshly started MainForm: tab templates, timer exports, the
 * inactivity and timer-left-on warnings, power suspend and the clear-all prompts. Private methods
 * are called by reflection, and message boxes are answered by MessageBoxAnswer. Results are
 * checked in the files written, in the tracker's TimerActions rows and in the open NotificationBox
 * forms. Each test quits its form at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace WatchMe.Tests
{
    public class MenuJobsTests
    {
        [Fact]
        public void ATemplateSavedFromATabIsLoadedAsANewTabWithNewGuids()
        {
            MainForm form = MainFormHost.Start(MainFormHost.NewConfigDirectory());
            form.Pro = true;
            string template = Path.Combine(MainFormHost.NewConfigDirectory(), "General.wmt");
            TabPage general = MainFormHost.Call<TabPage>(form, "GetTab", "General");

            // The General tab is written to a template, read back and applied. Because "General"
            // is taken, the new tab is named "General (1)".
            MainFormHost.Call<object>(form, "WriteTabToTemplateFile", template, general);
            ConfigurationData loaded = MainFormHost.Call<ConfigurationData>(form, "LoadTemplateFile", template);
            MainFormHost.Call<object>(form, "ApplyTemplate", loaded);

            var original = MainFormHost.Items<TimerControl>(form, "General");
            var copies = MainFormHost.Items<TimerControl>(form, "General (1)");
            Assert.Equal(original.Select(t => t.TimerName), copies.Select(t => t.TimerName));
            // No GUID is shared between the original and the copied timers, and the last timer's
            // alert gets a new GUID too, so applying a template never reuses them.
            Assert.Empty(original.Select(t => t.TimerGUID).Intersect(copies.Select(t => t.TimerGUID)));
            Assert.NotEqual(original.Last().TimerAlert.TimerAlertGUID, copies.Last().TimerAlert.TimerAlertGUID);
            // The copies take the new tab's name as their Category.
            Assert.Equal("General (1)", copies.First().Category);
            MainFormHost.Quit(form);
        }

        [Fact]
        public void LoadingAFileThatIsNotATemplateIsRefused()
        {
            string directory = MainFormHost.NewConfigDirectory();
            MainForm form = MainFormHost.Start(directory);
            using (MessageBoxAnswer answer = new MessageBoxAnswer(DialogResult.OK))
            {
                // The config file is XML but not a template, so LoadTemplateFile shows a message
                // and returns null.
                Assert.Null(MainFormHost.Call<ConfigurationData>(form, "LoadTemplateFile", Path.Combine(directory, "WatchMeConfig.xml")));
                Assert.Contains("not a valid WatchMe template", answer.Texts.Single());
            }
            MainFormHost.Quit(form);
        }

        [Fact]
        public void TimersAreExportedToCsvAndXml()
        {
            string directory = MainFormHost.NewConfigDirectory();
            MainForm form = MainFormHost.Start(directory);
            var timers = MainFormHost.Items<TimerControl>(form, "General");
            // Only the first timer is kept, so each export has exactly one row.
            timers.Skip(1).ToList().ForEach(t => MainFormHost.Call<object>(form, "RemoveTimer", t, false, false));
            timers[0].TimerName = "Say \"hi\"";
            timers[0].TimerNote = "a, b";
            string csv = Path.Combine(directory, "timers.csv"), xml = Path.Combine(directory, "timers.xml");

            MainFormHost.Call<object>(form, "ExportTimersToCSV", csv);
            MainFormHost.Call<object>(form, "ExportTimersToXML", xml);

            // CSV doubles the quotes in the name; XML keeps the name as it is.
            string nl = Environment.NewLine;
            // In CSV every field is quoted and the quotes inside the name are doubled. The time is
            // 00:00:00 because the timer never ran.
            Assert.Equal("Name,Category,Time,Note" + nl + "\"Say \"\"hi\"\"\",\"General\",\"00:00:00\",\"a, b\"" + nl, File.ReadAllText(csv));
            // The XML starts with a standalone declaration, uses two-space indents and has no
            // newline after the closing tag.
            Assert.Equal("<?xml version=\"1.0\" standalone=\"yes\"?>" + nl + "<Timers>" + nl + "  <Timer>" + nl + "    <Name>Say \"hi\"</Name>" + nl
                + "    <Category>General</Category>" + nl + "    <Time>00:00:00</Time>" + nl + "    <Note>a, b</Note>" + nl + "  </Timer>" + nl + "</Timers>", File.ReadAllText(xml));
            MainFormHost.Quit(form);
        }

        [Fact]
        public void WithNoTimersTheCsvExportWarnsAndWritesNoFile()
        {
            string directory = MainFormHost.NewConfigDirectory();
            MainForm form = MainFormHost.Start(directory);
            // With every timer removed, the CSV export warns and writes nothing.
            MainFormHost.Items<TimerControl>(form, "General").ForEach(t => MainFormHost.Call<object>(form, "RemoveTimer", t, false, false));
            string csv = Path.Combine(directory, "timers.csv");

            using (MessageBoxAnswer answer = new MessageBoxAnswer(DialogResult.OK))
            {
                MainFormHost.Call<object>(form, "ExportTimersToCSV", csv);
                Assert.Contains("There are no timers to export", answer.Texts.Single());
            }
            Assert.False(File.Exists(csv));
            MainFormHost.Quit(form);
        }

        [Fact]
        public void TheInactivityWarningComesAfterTheSetMinutesWithoutActivityAndNotBefore()
        {
            MainForm form = MainFormHost.Start(MainFormHost.NewConfigDirectory());
            UsageTracking tracker = (UsageTracking)MainFormHost.Field(form, "tracker").GetValue(form);
            // A Stopped action 29 minutes ago counts as activity within the 30 minutes, so the
            // first check opens no warning.
            var stopped = tracker.TimerActions.AddTimerActionsRow(Guid.NewGuid().ToString(), DateTime.Now.AddMinutes(-29), (short)TimerControl.TimerAction.Stopped, 0);
            // Setting the options runs the check too, so the activity is recorded first.
            form.OptionWarnIfNotActive = true;
            form.OptionInactivityMinutes = 30;

            MainFormHost.Call<object>(form, "CalculateInactivity");
            Assert.Empty(Application.OpenForms.OfType<NotificationBox>());

            // Moving the same row back to 31 minutes ago puts it outside the window, so the second
            // check opens exactly one NotificationBox.
            stopped.ActionDateTime = DateTime.Now.AddMinutes(-31);
            MainFormHost.Call<object>(form, "CalculateInactivity");
            NotificationBox warning = Application.OpenForms.OfType<NotificationBox>().Single();
            Assert.Contains("no timer activity in the last 30 minutes", warning.NotificationText);
            warning.Close();
            MainFormHost.Quit(form);
        }

        /// <summary>
        /// With Pro, two checks in the same period give one warning, not two. Without Pro they give
        /// none.
        /// </summary>
        [Theory]
        [InlineData(true, 1)]
        [InlineData(false, 0)]
        public void TheTimerLeftOnWarningComesOncePerPeriodAndOnlyWithPro(bool pro, int warnings)
        {
            MainForm form = MainFormHost.Start(MainFormHost.NewConfigDirectory());
            form.Pro = pro;
            form.OptionWarnIfTimerLeftOn = true;
            form.OptionTimerLeftOnMinutes = 60;
            TimerControl timer = MainFormHost.Items<TimerControl>(form, "General")[0];
            timer.Start();
            // lastStarted is set back 61 minutes, past the 60-minute limit, so the running timer
            // counts as left on.
            MainFormHost.Field(timer, "lastStarted").SetValue(timer, DateTime.Now.AddMinutes(-61));

            MainFormHost.Call<object>(form, "CalculateTimerLeftOn");
            // The second call in the same period must not warn again.
            MainFormHost.Call<object>(form, "CalculateTimerLeftOn");

            // Each warning shown is recorded as a ForgotStop action.
            UsageTracking tracker = (UsageTracking)MainFormHost.Field(form, "tracker").GetValue(form);
            Assert.Equal(warnings, tracker.TimerActions.Select("ActionType = " + (short)TimerControl.TimerAction.ForgotStop).Length);
            Assert.Equal(warnings, Application.OpenForms.OfType<NotificationBox>().Count());
            Application.OpenForms.OfType<NotificationBox>().ToList().ForEach(b => b.Close());
            MainFormHost.Quit(form);
        }

        /// <summary>
        /// Only Suspend with the option on stops both items. With the option off, or on Resume,
        /// both keep running.
        /// </summary>
        [Theory]
        [InlineData(true, PowerModes.Suspend, false)]
        [InlineData(false, PowerModes.Suspend, true)]
        [InlineData(true, PowerModes.Resume, true)]
        public void APowerSuspendStopsRunningTimersAndCountdownsOnlyWithTheOptionOn(bool option, PowerModes mode, bool running)
        {
            MainForm form = MainFormHost.Start(MainFormHost.NewConfigDirectory());
            form.OptionStopTimersWhenSuspended = option;
            TimerControl timer = MainFormHost.Items<TimerControl>(form, "General")[0];
            CountdownControl countdown = MainFormHost.Items<CountdownControl>(form, "General").Single();
            timer.Start();
            countdown.Start();

            // The handler is called directly with a PowerModeChangedEventArgs built here, so no
            // real power change is needed.
            MainFormHost.Call<object>(form, "OnPowerModeChanged", null, new PowerModeChangedEventArgs(mode));

            Assert.Equal(running, timer.IsRunning);
            Assert.Equal(running, countdown.IsRunning);
            MainFormHost.Quit(form);
        }

        /// <summary>
        /// No keeps the note and the flag. Yes clears the note to an empty string and the flag to
        /// 0.
        /// </summary>
        [Theory]
        [InlineData(DialogResult.No, "a note", 1)]
        [InlineData(DialogResult.Yes, "", 0)]
        public void ClearingAllNotesAndFlagsAsksFirstWhenThePromptsAreOn(DialogResult answer, string note, int flag)
        {
            MainForm form = MainFormHost.Start(MainFormHost.NewConfigDirectory());
            form.OptionPromptBeforeClearNotes = true;
            form.OptionPromptBeforeClearFlags = true;
            TimerControl timer = MainFormHost.Items<TimerControl>(form, "General")[0];
            timer.TimerNote = "a note";
            timer.FlagIcon = 1;

            using (MessageBoxAnswer prompts = new MessageBoxAnswer(answer))
            {
                MainFormHost.Call<object>(form, "clearAllNotesMenuItem_Click", null, EventArgs.Empty);
                MainFormHost.Call<object>(form, "clearAllFlagsMenuItem_Click", null, EventArgs.Empty);
                // Each clear job asks once, so there are two prompts and the same answer is given
                // to both.
                Assert.Equal(2, prompts.Texts.Count);
            }
            Assert.Equal(note, timer.TimerNote);
            Assert.Equal(flag, timer.FlagIcon);
            MainFormHost.Quit(form);
        }
    }
}
