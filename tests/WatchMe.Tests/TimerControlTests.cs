/*
 * Checks a TimerControl's time in each display format, its colours while running and stopped, when
 * its alert fires and what happens next, and that a running timer's ticks outlast quitting and
 * restarting MainForm. NewTimer and Alert fix every constructor argument except the ones under
 * test. Tick lets alert checks happen just when a test calls it. Tests that depend on real time
 * sleep, then accept a range of ticks instead of an exact count.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using Xunit;

namespace WatchMe.Tests
{
    public class TimerControlTests
    {
        // 1 day 2 h 5 min 7.987 s, at 50 an hour.
        private static readonly long Ticks = new TimeSpan(1, 2, 5, 7, 987).Ticks;

        /// <summary>
        /// Only the alert time in seconds and the stop, restart and reset switches vary. Every
        /// other flag is false, every text empty and every linked Guid empty.
        /// </summary>
        internal static TimerAlert Alert(short seconds, bool stopOnAlert, bool restart, bool reset)
        {
            return new TimerAlert(Guid.NewGuid(), 0, 0, seconds, false, false, stopOnAlert, false, string.Empty, false, string.Empty,
                restart, reset, false, Guid.Empty, false, Guid.Empty, false, Guid.Empty);
        }

        /// <summary>
        /// Runs the display timer's tick at once; a test has no message loop to run it.
        /// </summary>
        internal static void Tick(object control)
        {
            control.GetType().GetMethod("displayTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// The 50m argument is the hourly rate behind the money format: 26.0856 h × 50 gives
        /// $1,304.28.
        /// </summary>
        private static TimerControl NewTimer(int timeFormat, long ticks, TimerAlert alert)
        {
            return new TimerControl(Guid.NewGuid(), "Timer", timeFormat, ticks, string.Empty, alert, "General", false, false, string.Empty,
                400, 400, 0, 50m, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, false);
        }

        /// <summary>
        /// The fixture is 26.0856 hours, 1565 whole minutes and 93907.987 seconds. The hour forms
        /// give 26.09 or 26.1 and seconds give 93908, but format 3 shows the 987 ms as .98, not
        /// .99.
        /// </summary>
        [Theory]
        [InlineData(0, "26.09")]
        [InlineData(1, "26:05")]
        [InlineData(2, "26:05:07")]
        [InlineData(3, "26:05:07.98")]
        [InlineData(4, "$1,304.28")]
        [InlineData(5, "1565")]
        [InlineData(6, "26.1")]
        [InlineData(7, "01:02:05:07")]
        [InlineData(8, "93908")]
        [InlineData(9, "26.1")]
        public void ShowsElapsedTimeInEachFormat(int timeFormat, string shown)
        {
            // A fixed culture keeps the dollar sign, thousands comma and decimal point that the
            // expected strings use.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Assert.Equal(shown, NewTimer(timeFormat, Ticks, null).DisplayedTime);
        }

        [Fact]
        public void CountsWhileRunningInTheRunningColours()
        {
            TimerControl timer = NewTimer(2, 0, null);
            timer.RunningForeColour = Color.Lime;
            timer.StoppedForeColour = Color.Red;

            timer.Start();
            Thread.Sleep(100);
            Assert.Equal(Color.Lime, timer.Controls["timeDisplay"].ForeColor);

            timer.Stop();
            long ticks = timer.CurrentTicks;
            Thread.Sleep(50);
            Assert.InRange(ticks, TimeSpan.FromMilliseconds(100).Ticks, TimeSpan.FromSeconds(1).Ticks);
            // The ticks read 50 ms after Stop must not have changed, so a stopped timer no longer
            // counts.
            Assert.Equal(ticks, timer.CurrentTicks);
            Assert.Equal(Color.Red, timer.Controls["timeDisplay"].ForeColor);
        }

        // Started 300 ms short of a one-second alert. Restart runs on from zero; reset and
        // StopOnAlert stop, reset at zero.
        [Theory]
        [InlineData(false, false, false, true, 1000)]
        [InlineData(true, false, false, false, 1000)]
        [InlineData(false, true, false, true, 0)]
        [InlineData(false, false, true, false, 0)]
        public void AlertFiresOnceAtItsTime(bool stopOnAlert, bool restart, bool reset, bool running, int atLeastMilliseconds)
        {
            TimerControl timer = NewTimer(2, TimeSpan.FromMilliseconds(700).Ticks, Alert(1, stopOnAlert, restart, reset));
            int fired = 0;
            timer.AlertFired += (o, e) => fired++;

            timer.Start();
            // Right after Start about 700 ms have passed, under the one-second alert, so nothing
            // may fire yet.
            Tick(timer);
            Assert.Equal(0, fired);

            // The 400 ms sleep brings the time to about 1100 ms. The first tick fires the alert,
            // and the second must not fire it again.
            Thread.Sleep(400);
            Tick(timer);
            Tick(timer);
            Assert.Equal(1, fired);
            Assert.Equal(running, timer.IsRunning);
            Assert.InRange(timer.CurrentTicks, TimeSpan.FromMilliseconds(atLeastMilliseconds).Ticks, TimeSpan.FromMilliseconds(atLeastMilliseconds + 500).Ticks);
        }
        [Fact]
        public void ARunningTimersTicksSurviveSaveAndRestart()
        {
            string directory = MainFormHost.NewConfigDirectory();
            MainForm form = MainFormHost.Start(directory);
            TimerControl timer = MainFormHost.Items<TimerControl>(form, "General").First();
            // StartTimer is private and is called by reflection with false. The form quits while
            // the timer still runs.
            MainFormHost.Call<object>(form, "StartTimer", timer, false);
            Thread.Sleep(300);
            MainFormHost.Quit(form);

            form = MainFormHost.Start(directory);
            timer = MainFormHost.Items<TimerControl>(form, "General").First();
            // The reloaded timer is expected to be stopped, yet to keep at least the 300 ms
            // counted before quitting.
            Assert.False(timer.IsRunning);
            Assert.InRange(timer.CurrentTicks, TimeSpan.FromMilliseconds(300).Ticks, TimeSpan.FromSeconds(5).Ticks);
            MainFormHost.Quit(form);
        }
    }
}
