using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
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

            MainFormHost.Call<object>(form, "WriteTabToTemplateFile", template, general);
            ConfigurationData loaded = MainFormHost.Call<ConfigurationData>(form, "LoadTemplateFile", template);
            MainFormHost.Call<object>(form, "ApplyTemplate", loaded);

            var original = MainFormHost.Items<TimerControl>(form, "General");
            var copies = MainFormHost.Items<TimerControl>(form, "General (1)");
            Assert.Equal(original.Select(t => t.TimerName), copies.Select(t => t.TimerName));
            Assert.Empty(original.Select(t => t.TimerGUID).Intersect(copies.Select(t => t.TimerGUID)));
            Assert.NotEqual(original.Last().TimerAlert.TimerAlertGUID, copies.Last().TimerAlert.TimerAlertGUID);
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
            timers.Skip(1).ToList().ForEach(t => MainFormHost.Call<object>(form, "RemoveTimer", t, false, false));
            timers[0].TimerName = "Say \"hi\"";
            timers[0].TimerNote = "a, b";
            string csv = Path.Combine(directory, "timers.csv"), xml = Path.Combine(directory, "timers.xml");

            MainFormHost.Call<object>(form, "ExportTimersToCSV", csv);
            MainFormHost.Call<object>(form, "ExportTimersToXML", xml);

            // CSV doubles the quotes in the name; XML keeps the name as it is.
            string nl = Environment.NewLine;
            Assert.Equal("Name,Category,Time,Note" + nl + "\"Say \"\"hi\"\"\",\"General\",\"00:00:00\",\"a, b\"" + nl, File.ReadAllText(csv));
            Assert.Equal("<?xml version=\"1.0\" standalone=\"yes\"?>" + nl + "<Timers>" + nl + "  <Timer>" + nl + "    <Name>Say \"hi\"</Name>" + nl
                + "    <Category>General</Category>" + nl + "    <Time>00:00:00</Time>" + nl + "    <Note>a, b</Note>" + nl + "  </Timer>" + nl + "</Timers>", File.ReadAllText(xml));
            MainFormHost.Quit(form);
        }

        [Fact]
        public void WithNoTimersTheCsvExportWarnsAndWritesNoFile()
        {
            string directory = MainFormHost.NewConfigDirectory();
            MainForm form = MainFormHost.Start(directory);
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
            var stopped = tracker.TimerActions.AddTimerActionsRow(Guid.NewGuid().ToString(), DateTime.Now.AddMinutes(-29), (short)TimerControl.TimerAction.Stopped, 0);
            // Setting the options runs the check too, so the activity is recorded first.
            form.OptionWarnIfNotActive = true;
            form.OptionInactivityMinutes = 30;

            MainFormHost.Call<object>(form, "CalculateInactivity");
            Assert.Empty(Application.OpenForms.OfType<NotificationBox>());

            stopped.ActionDateTime = DateTime.Now.AddMinutes(-31);
            MainFormHost.Call<object>(form, "CalculateInactivity");
            NotificationBox warning = Application.OpenForms.OfType<NotificationBox>().Single();
            Assert.Contains("no timer activity in the last 30 minutes", warning.NotificationText);
            warning.Close();
            MainFormHost.Quit(form);
        }
    }
}
