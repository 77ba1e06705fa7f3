namespace WatchMe
{
    public partial class UsageTracking
    {
        /// <summary>
        /// ActionType codes share one column with TimerControl.TimerAction (Started 1, Stopped 2,
        /// Reset 3, ForgotActivity 5, ForgotStop 6, AlertFired 7) and quit (4, MainForm), so they
        /// follow on from those.
        /// </summary>
        public enum ClickType
        {
            LaunchApp = 8
        }
    }
}
