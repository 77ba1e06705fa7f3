/*
 * Drives CopyToClipboardDialog against a config file written just for it. The test checks the
 * default line format and that the result re-renders as the format changes. It also checks the
 * clipboard text, and that the format last copied is kept on the main form and offered to the next
 * dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WatchMe.Tests
{
    public class CopyToClipboardDialogTests
    {
        /// <summary>
        /// A config file with two timers on two tabs and a countdown, which is left out.
        /// </summary>
        private static string WriteConfigWithTwoTimers()
        {
            ConfigurationData config = new ConfigurationData();
            ConfigurationData.CategoriesRow work = config.Categories.AddCategoriesRow("Work", 0);
            ConfigurationData.CategoriesRow home = config.Categories.AddCategoriesRow("Home", 1);
            // 1:02:03 is 3723 seconds, shown in the minutes format as 62.
            config.Timers.AddTimersRow(Guid.NewGuid(), new TimeSpan(1, 2, 3).Ticks, "Report", "for Ann", false, false, "", work, 0, 0, 0, false, 0, DateTime.Now, DateTime.Now, DateTime.Now, (short)WatchMeControlType.WatchMeTimer);
            config.Timers.AddTimersRow(Guid.NewGuid(), 0, "Tea", "", false, false, "", work, 0, 0, 0, true, 0, DateTime.Now, DateTime.Now, DateTime.Now, (short)WatchMeControlType.WatchMeCountdown);
            // One day, two hours and five seconds is just over 1560 minutes, shown as 1560; the
            // {tab} in the name must come out literally, so placeholders inside substituted values
            // are not expanded again.
            config.Timers.AddTimersRow(Guid.NewGuid(), new TimeSpan(1, 2, 0, 5).Ticks, "Garden {tab}", "", false, false, "", home, 0, 0, 0, false, 0, DateTime.Now, DateTime.Now, DateTime.Now, (short)WatchMeControlType.WatchMeTimer);
            string directory = MainFormHost.NewConfigDirectory();
            config.WriteXml(Path.Combine(directory, "WatchMeConfig.xml"));
            return directory;
        }

        private static CopyToClipboardDialog Open(MainForm form, string directory)
        {
            CopyToClipboardDialog dialog = new CopyToClipboardDialog(directory);
            dialog.Show(form);
            return dialog;
        }

        [Fact]
        public void CopiesOneLinePerTimerFromTheFormatAndOffersThatFormatNextTime()
        {
            string timers = WriteConfigWithTwoTimers();
            // The form runs on its own empty directory, so the dialog's rows can only come from
            // the directory passed to it.
            MainForm form = MainFormHost.Start(MainFormHost.NewConfigDirectory());
            form.Pro = true;
            form.OptionTimerTimeFormat = (int)ElapsedTimeFormat.Minutes;
            CopyToClipboardDialog dialog = Open(form, timers);
            TextBox format = (TextBox)dialog.Controls["format"];
            TextBox result = (TextBox)dialog.Controls["result"];

            Assert.Equal("{name} ({tab}): {time}", format.Text);
            Assert.Equal("Report (Work): 62" + Environment.NewLine + "Garden {tab} (Home): 1560", result.Text);

            // Setting the text re-renders the result at once, with no button press; an empty note
            // gives empty brackets.
            format.Text = "{tab}/{name} {time} [{note}]";
            string expected = "Work/Report 62 [for Ann]" + Environment.NewLine + "Home/Garden {tab} 1560 []";
            Assert.Equal(expected, result.Text);
            ((Button)dialog.Controls["copyButton"]).PerformClick();

            Assert.Equal(expected, Clipboard.GetText());
            Assert.Equal("{tab}/{name} {time} [{note}]", form.LastCopyFormat);
            // A second dialog for the same form opens with the format last copied.
            Assert.Equal(form.LastCopyFormat, Open(form, timers).Controls["format"].Text);
            MainFormHost.Quit(form);
        }
    }
}
