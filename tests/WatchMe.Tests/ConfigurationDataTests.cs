/*
 * Checks that the ConfigurationData data set survives an XML round trip with its relations, column
 * defaults and settings key intact. It also checks that a file written before later columns
 * existed still loads, with those columns null. Last, it checks that the timer-to-alert relation
 * neither cascades a changed TimerGUID nor blocks clearing timers before their alerts.
 * WriteAndReadBack writes without a schema, so the reader rebuilds rows from the data set's own
 * built-in tables and relations.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using Xunit;

namespace WatchMe.Tests
{
    public class ConfigurationDataTests
    {
        private static ConfigurationData WriteAndReadBack(ConfigurationData config)
        {
            // As SaveConfigData writes the file and SetUpForm reads it
            StringWriter text = new StringWriter();
            // Disposing the XmlWriter flushes it; reading text before the using block ends could
            // see an incomplete document.
            using (XmlWriter writer = XmlWriter.Create(text))
            {
                config.WriteXml(writer, XmlWriteMode.IgnoreSchema);
            }
            ConfigurationData read = new ConfigurationData();
            read.ReadXml(new StringReader(text.ToString()));
            return read;
        }

        [Fact]
        public void ConfigReadsBackWithItsRelationsAndColumnDefaults()
        {
            ConfigurationData config = new ConfigurationData();
            ConfigurationData.CategoriesRow tab = config.Categories.AddCategoriesRow("Work", (short)0);
            ConfigurationData.TimersRow timer = config.Timers.AddTimersRow(Guid.NewGuid(), 42, "Timer 1", "note", true, false, "F5", tab, 300, 200, 3, false, 0, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, (short)1);
            Guid alertGuid = Guid.NewGuid();
            config.TimerAlerts.AddTimerAlertsRow(alertGuid, 0, 5, 0, true, false, false, false, "", false, "", timer, false, Guid.Empty, false, false, false, Guid.Empty, false, Guid.Empty);
            // Left unset like timer5 in WriteNewConfigFile
            ConfigurationData.TimersRow bare = config.Timers.NewTimersRow();
            bare.TimerGUID = Guid.NewGuid();
            bare.CurrentTicks = 0;
            bare.Name = "Timer 5";
            bare.Note = string.Empty;
            // The bare timer is tied to its tab by the Category name string rather than a row, and
            // that name is what GetTimersRows matches on after the read.
            bare.Category = "Work";
            config.Timers.AddTimersRow(bare);
            config.Settings.AddSettingsRow("timeFormat", "2");

            ConfigurationData read = WriteAndReadBack(config);

            // The asserts rely on rows coming back in the order they were added, so timers[0] is
            // the 42-tick timer and timers[1] the bare one.
            ConfigurationData.TimersRow[] timers = read.Categories.FindByName("Work").GetTimersRows();
            Assert.Equal(2, timers.Length);
            Assert.Equal(42, timers[0].CurrentTicks);
            Assert.Equal(alertGuid, timers[0].GetTimerAlertsRows()[0].TimerAlertGUID);
            Assert.Equal(5, timers[0].GetTimerAlertsRows()[0].Minutes);
            // Boxed values compare by type as well as value, so this also pins NoteHeight,
            // NoteWidth and FlagIcon as int, ControlType as short and DefaultTicks as long; each
            // expected value is the column default the bare row picked up.
            Assert.Equal(new object[] { 400, 400, 0, false, false, "", (short)1, 0L }, new object[] { timers[1].NoteHeight, timers[1].NoteWidth, timers[1].FlagIcon, timers[1].Autostart, timers[1].Autoreset, timers[1].Hotkey, timers[1].ControlType, timers[1].DefaultTicks });
            // LastStart has no default, so an unset row reads back null and callers must check
            // IsLastStartNull before reading it.
            Assert.True(timers[1].IsLastStartNull());
            Assert.Equal("2", ((ConfigurationData.SettingsRow)read.Settings.Rows.Find("timeFormat")).Value);
        }

        [Fact]
        public void OldFileWithoutLaterColumnsLoadsWithThemNull()
        {
            Guid timerGuid = Guid.NewGuid();
            ConfigurationData read = new ConfigurationData();
            // Only the oldest columns are present; the alert reaches its timer because its
            // TimerGUID text matches the timer's.
            read.ReadXml(new StringReader("<ConfigurationData><Categories><Name>Work</Name><Order>0</Order></Categories>"
                + "<Timers><TimerGUID>" + timerGuid + "</TimerGUID><CurrentTicks>0</CurrentTicks><Name>Old</Name><Note /><Category>Work</Category></Timers>"
                + "<TimerAlerts><TimerAlertGUID>" + Guid.NewGuid() + "</TimerAlertGUID><Hours>0</Hours><Minutes>1</Minutes><Seconds>0</Seconds><DisplayMessageOnAlert>true</DisplayMessageOnAlert>"
                + "<StopAfterAlert>false</StopAfterAlert><BeepOnAlert>true</BeepOnAlert><TimerGUID>" + timerGuid + "</TimerGUID>"
                + "<StartStopOtherTimerCountdown>false</StartStopOtherTimerCountdown><StartStopOtherTimerCountdownGUID>" + Guid.Empty + "</StartStopOtherTimerCountdownGUID></TimerAlerts></ConfigurationData>"));

            ConfigurationData.TimersRow timer = read.Timers[0];
            // Absent elements take no default for these columns, so they read back null rather
            // than a value.
            Assert.True(timer.IsLastStartNull() && timer.IsIsCountdownNull());
            Assert.True(timer.GetTimerAlertsRows()[0].IsResetNull() && timer.GetTimerAlertsRows()[0].IsLaunchPathNull());
        }

        [Fact]
        public void NewTimerGuidLeavesAlertsForTheTemplateCleanUpToRepoint()
        {
            // CleanUpTemplateData re-points each alert itself, and SaveConfigData clears the
            // timers before their alerts: neither works if the relation cascades or constrains.
            ConfigurationData config = new ConfigurationData();
            ConfigurationData.TimersRow timer = config.Timers.AddTimersRow(Guid.NewGuid(), 0, "T", "", false, false, "", config.Categories.AddCategoriesRow("Work", (short)0), 400, 400, 0, false, 0, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, (short)1);
            Guid oldGuid = timer.TimerGUID;
            ConfigurationData.TimerAlertsRow alert = config.TimerAlerts.AddTimerAlertsRow(Guid.NewGuid(), 0, 1, 0, true, false, false, false, "", false, "", timer, false, Guid.Empty, false, false, false, Guid.Empty, false, Guid.Empty);

            // The alert keeps the old GUID because the relation does not cascade updates; after
            // this the alert no longer points at any timer until something re-points it.
            timer.TimerGUID = Guid.NewGuid();
            Assert.Equal(oldGuid, alert.TimerGUID);

            // Nothing is asserted after this point: the test fails only if one of these Clear
            // calls throws.
            config.Timers.Clear();
            config.TimerAlerts.Clear();
            config.Categories.Clear();
        }
    }
}
