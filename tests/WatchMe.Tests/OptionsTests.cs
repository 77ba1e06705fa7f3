/*
 * Opens the Options dialog on a started form and changes one option of each control kind. The
 * tests check that OK passes the changes to MainForm and a restart keeps them, that Cancel leaves
 * the form untouched, and which controls are open only with Pro. AssertOptions checks either the
 * changed values or the values a new config starts with.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace WatchMe.Tests
{
    public class OptionsTests
    {
        private static Options Open(MainForm form)
        {
            Options options = new Options();
            options.Show(form);
            return options;
        }

        private static T Find<T>(Form dialog, string name) where T : Control
        {
            return (T)dialog.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// One option of each kind of control: a format list, a number, a check box, a colour
        /// swatch, the opacity and the backup unit.
        /// </summary>
        private static void ChangeOptions(Options options)
        {
            // Index 5 comes back as time format 5. Backup unit index 2 comes back as
            // BackUpUnit.Day in AssertOptions.
            Find<ComboBox>(options, "timerTimeFormat").SelectedIndex = 5;
            Find<NumericUpDown>(options, "timerCostPerHour").Value = 80.5m;
            Find<CheckBox>(options, "promptBeforeTabDelete").Checked = false;
            Find<Button>(options, "counterForeColour").BackColor = Color.Red;
            // The opacity box is in percent: 80 becomes a form Opacity of 0.8.
            Find<NumericUpDown>(options, "opacity").Value = 80;
            Find<ComboBox>(options, "backupUnit").SelectedIndex = 2;
        }

        /// <summary>
        /// The options ChangeOptions sets, either as it sets them or as a new config has them.
        /// </summary>
        private static void AssertOptions(MainForm form, bool changed)
        {
            // The values of a new config are: hours-minutes-seconds format, 50 per hour,
            // tab-delete prompt on, full opacity and backups by the hour.
            Assert.Equal(changed ? 5 : (int)ElapsedTimeFormat.HoursMinutesSeconds, form.OptionTimerTimeFormat);
            Assert.Equal(changed ? 80.5m : 50m, form.OptionCostPerHour);
            Assert.Equal(!changed, form.OptionPromptBeforeTabDelete);
            // Colours are compared by ARGB value because Color equality also compares names, not
            // only the colour.
            Assert.Equal(changed, form.OptionCounterForeColour.ToArgb() == Color.Red.ToArgb());
            // Opacity is a double, so it is compared to two decimal places.
            Assert.Equal(changed ? 0.8 : 1.0, form.Opacity, 2);
            Assert.Equal((int)(changed ? BackUpUnit.Day : BackUpUnit.Hour), form.OptionBackupUnit);
        }

        [Fact]
        public void OkAppliesTheChangedOptionsAndARestartKeepsThem()
        {
            string directory = MainFormHost.NewConfigDirectory();
            MainForm form = MainFormHost.Start(directory);
            Options options = Open(form);
            ChangeOptions(options);
            Find<Button>(options, "okButton").PerformClick();

            AssertOptions(form, true);
            MainFormHost.Quit(form);
            form = MainFormHost.Start(directory);
            AssertOptions(form, true);
            MainFormHost.Quit(form);
        }

        [Fact]
        public void CancelChangesNothing()
        {
            MainForm form = MainFormHost.Start(MainFormHost.NewConfigDirectory());
            Options options = Open(form);
            ChangeOptions(options);
            // After Cancel every option still has the value a new config gives it.
            Find<Button>(options, "cancelButton").PerformClick();

            AssertOptions(form, false);
            MainFormHost.Quit(form);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TheTimerLeftOnWarningIsOnlyOpenToPro(bool pro)
        {
            MainForm form = MainFormHost.Start(MainFormHost.NewConfigDirectory());
            form.Pro = pro;
            Options options = Open(form);

            // Both the check box and its minutes box follow Pro.
            Assert.Equal(pro, Find<CheckBox>(options, "warnIfTimerLeftOn").Enabled);
            Assert.Equal(pro, Find<NumericUpDown>(options, "timerLeftOnMinutes").Enabled);
            options.Close();
            MainFormHost.Quit(form);
        }
    }
}
