/*
 * Checks that TotalTimeControl shows the tab's subtotal and the overall total in each time format.
 * Checks too that its focus line uses singular or plural wording for counts of task switches and
 * minutes. Ticks are set through the two properties after construction, then the displays are read
 * back.
 */
using System;
using System.Globalization;
using System.Threading;
using Xunit;

namespace WatchMe.Tests
{
    public class TotalTimeControlTests
    {
        // 1 day 2 h 5 min 7.987 s on the tab, 1.5 h in all, at 50 an hour.
        private static readonly long SubTotalTicks = new TimeSpan(1, 2, 5, 7, 987).Ticks;
        private static readonly long TotalTicks = new TimeSpan(1, 30, 0).Ticks;

        /// <summary>
        /// The 1.5 h total gives 90 minutes, 5400 seconds and $75.00 at 50 an hour.
        /// </summary>
        [Theory]
        [InlineData(0, "26.09", "1.50")]
        [InlineData(1, "26:05", "01:30")]
        [InlineData(2, "26:05:07", "01:30:00")]
        [InlineData(3, "26:05:07.98", "01:30:00.00")]
        [InlineData(4, "$1,304.28", "$75.00")]
        [InlineData(5, "1565", "90")]
        [InlineData(6, "26.1", "1.5")]
        [InlineData(7, "01:02:05:07", "00:01:30:00")]
        [InlineData(8, "93908", "5400")]
        [InlineData(9, "26.1", "1.5")]
        public void ShowsSubTotalAndTotalInEachFormat(int timeFormat, string subTotal, string total)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            TotalTimeControl control = new TotalTimeControl(timeFormat, false, 0, 60, true, 50m);
            control.SubTotalCurrentTicks = SubTotalTicks;
            control.TotalCurrentTicks = TotalTicks;

            Assert.Equal(subTotal, control.Controls["subTotalTimeDisplay"].Text);
            Assert.Equal(total, control.TotalTimeFormatted);
        }

        [Fact]
        public void FocusInformationUsesSingularAndPluralWording()
        {
            // With 1 and 1 as the third and fourth arguments, both nouns are expected in the
            // singular. SetFocusRed then replaces the text with plural counts.
            TotalTimeControl control = new TotalTimeControl(2, true, 1, 1, true, 50m);
            Assert.Equal("1 task switch in the last minute", control.Controls["focusInformation"].Text);

            control.SetFocusRed(3, 5);
            Assert.Equal("3 task switches in the last 5 minutes", control.Controls["focusInformation"].Text);
        }
    }
}
