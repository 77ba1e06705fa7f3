/*
 * Checks that DataTable.Select filters over TimerActions count only rows inside the time window
 * with the chosen action types. The window start is written as a date literal.
 */
using System;
using Xunit;

namespace WatchMe.Tests
{
    public class UsageTrackingTests
    {
        // The filters of CurrentFocusSwitches and IsInactive (MainForm.TrackingFilesAndUpdates.cs), built the same way:
        // the window start in the "o" format inside #...#; Stopped 2, Reset 3, ForgotActivity 5.
        [Theory]
        [InlineData(60, " AND ActionType = 2", 1)]
        [InlineData(60, " AND (ActionType = 2 OR ActionType = 5 OR ActionType = 3)", 2)]
        [InlineData(1, " AND (ActionType = 2 OR ActionType = 5 OR ActionType = 3)", 0)]
        public void FiltersFindOnlyActionsInsideTheWindow(int minutes, string actionFilter, int found)
        {
            UsageTracking tracker = new UsageTracking();
            DateTime now = DateTime.Now;
            // These rows are 90 min, 10 min, 2 min and 1 s old, with types 2, 2, 3 and 1. A
            // 60-minute window on type 2 finds the 10-minute row, and adding types 3 and 5 also
            // finds the 2-minute row. A 1-minute window holds only the type 1 row, which matches
            // neither filter.
            tracker.TimerActions.AddTimerActionsRow(string.Empty, now.AddMinutes(-90), 2, 0);
            tracker.TimerActions.AddTimerActionsRow(Guid.NewGuid().ToString(), now.AddMinutes(-10), 2, 100);
            tracker.TimerActions.AddTimerActionsRow(Guid.NewGuid().ToString(), now.AddMinutes(-2), 3, 0);
            tracker.TimerActions.AddTimerActionsRow(Guid.NewGuid().ToString(), now.AddSeconds(-1), 1, 0);

            string queryString = "ActionDateTime >= #" + DateTime.Now.Subtract(TimeSpan.FromMinutes(minutes)).ToString("o") + "#" + actionFilter;

            Assert.Equal(found, tracker.TimerActions.Select(queryString).Length);
        }
    }
}
