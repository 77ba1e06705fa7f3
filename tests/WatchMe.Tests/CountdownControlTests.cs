/*
 * Tests CountdownControl at zero and on reset, both standalone and added through MainForm's
 * AddExistingCountdown, so that the form's data set and linked rows take part. Each zero case
 * starts a countdown with 50 milliseconds left and sleeps 100 milliseconds so that time runs out.
 * It then calls TimerControlTests.Tick to make the control notice.
 */
using System;
using System.Linq;
using Xunit;

namespace WatchMe.Tests
{
    public class CountdownControlTests
    {
        private static readonly long Length = TimeSpan.FromHours(1).Ticks;

        private static CountdownControl NewCountdown(long ticksLeft, TimerAlert alert)
        {
            return new CountdownControl(Guid.NewGuid(), "Countdown", 2, ticksLeft, Length, string.Empty, alert, "General", false, false,
                string.Empty, 400, 400, 0, 0m, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, false);
        }

        // At zero it stops there, or restarts (the length, running).
        [Theory]
        [InlineData(false, false, false, 0)]
        [InlineData(true, false, true, 3600)]
        public void FiresOnceAtZero(bool restart, bool reset, bool running, int secondsLeft)
        {
            CountdownControl countdown = NewCountdown(TimeSpan.FromMilliseconds(50).Ticks, TimerControlTests.Alert(0, false, restart, reset));
            int fired = 0;
            countdown.AlertFired += (o, e) => fired++;

            countdown.Start();
            System.Threading.Thread.Sleep(100);
            // The second tick checks that the alert does not fire again once zero has been
            // handled.
            TimerControlTests.Tick(countdown);
            TimerControlTests.Tick(countdown);

            Assert.Equal(1, fired);
            Assert.Equal(running, countdown.IsRunning);
            // Rounded because a restarted countdown has already run a little; 3600 seconds is
            // Length.
            Assert.Equal(secondsLeft, Math.Round(new TimeSpan(countdown.CurrentTicks).TotalSeconds));
        }

        // With reset it stops at exactly its length, and that is what is saved.
        [Fact]
        public void AResetAlertStopsAtTheWholeLengthAndSavesIt()
        {
            MainForm form = MainFormHost.Start(MainFormHost.NewConfigDirectory());
            form.Pro = true;
            CountdownControl countdown = MainFormHost.Call<CountdownControl>(form, "AddExistingCountdown", Guid.NewGuid().ToString(), "Reset",
                TimeSpan.FromMilliseconds(50).Ticks, Length, string.Empty, false, TimerControlTests.Alert(0, false, false, true), "General", false,
                false, string.Empty, false, false, 400, 400, 0, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue);

            countdown.Start();
            System.Threading.Thread.Sleep(100);
            TimerControlTests.Tick(countdown);

            Assert.False(countdown.IsRunning);
            // Compared exactly, so no overrun past zero is taken off the restored length.
            Assert.Equal(Length, countdown.CurrentTicks);
            ConfigurationData configData = (ConfigurationData)MainFormHost.Field(form, "configData").GetValue(form);
            // The data set row holds Length before any quit, so the reset value reaches configData
            // as soon as the alert fires; Single needs the name Reset to be unique there.
            Assert.Equal(Length, configData.Timers.Cast<ConfigurationData.TimersRow>().Single(row => row.Name == "Reset").CurrentTicks);
            MainFormHost.Quit(form);
        }

        [Fact]
        public void ResetRestoresTheLength()
        {
            CountdownControl countdown = NewCountdown(TimeSpan.FromMinutes(5).Ticks, null);

            countdown.Reset();

            Assert.Equal(Length, countdown.CurrentTicks);
            // No tick has run, so Reset refreshes the shown time by itself.
            Assert.Equal("01:00:00", countdown.DisplayedTime);
        }
        // The linked actions are Pro features: without Pro the counter and the timer are left alone.
        [Theory]
        [InlineData(true, 43)]
        [InlineData(false, 42)]
        public void TheAlertIncrementsALinkedCounterAndStartsALinkedTimerWithPro(bool pro, long count)
        {
            MainForm form = MainFormHost.Start(MainFormHost.NewConfigDirectory());
            form.Pro = pro;
            // A new config holds exactly one counter in General, at 42 as the expected counts
            // show, and at least one timer, which starts stopped.
            CounterControl counter = MainFormHost.Items<CounterControl>(form, "General").Single();
            TimerControl timer = MainFormHost.Items<TimerControl>(form, "General").First();
            TimerAlert alert = TimerControlTests.Alert(0, false, false, false);
            alert.IncrementCounter = true;
            alert.IncrementCounterGUID = counter.CounterGUID;
            alert.StartStopOtherTimerCountdown = true;
            alert.StartStopOtherTimerCountdownGUID = timer.TimerGUID;
            CountdownControl countdown = MainFormHost.Call<CountdownControl>(form, "AddExistingCountdown", Guid.NewGuid().ToString(), "Linked",
                TimeSpan.FromMilliseconds(50).Ticks, Length, string.Empty, false, alert, "General", false, false, string.Empty, false, false,
                400, 400, 0, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue);

            countdown.Start();
            System.Threading.Thread.Sleep(100);
            TimerControlTests.Tick(countdown);

            // With Pro the alert adds one to 42 and starts the stopped timer; without Pro both
            // stay as they were.
            Assert.Equal(count, counter.CurrentCount);
            Assert.Equal(pro, timer.IsRunning);
            MainFormHost.Quit(form);
        }
    }
}
