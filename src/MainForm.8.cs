using System;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;

namespace WatchMe
{
    public partial class MainForm : Form
    {
        #region Member variables

        // All timers have to be added to the UI thread because the timer UI classes include the UI elements (labels, for
        // example), and thus must be processed on the UI thread.
        private delegate TimerControl AddNewTimerDelegate();

        // Adding a new tab: It's possible to define the tab to add a timer to when adding the timer via the web service,
        // so there's a method in which you can define the tab.
        private delegate TimerControl AddNewTimerToTabDelegate(string tab);

        // All timers have to be processed on the UI thread because the timer UI classes include the UI elements (labels,
        // for example), and thus must be processed on the UI thread.
        private delegate void ProcessAllTimersDelegate();

        // All timers have to be deleted on the UI thread because the timer UI classes include the UI elements (labels,
        // for example), and thus must be processed on the UI thread.
        private delegate void RemoveTimerDelegate(TimerControl timerToDelete, bool forceSave, bool forceAppRefresh);

        /// <summary>
        /// Creating a tab builds a TabPage, a control, so it must also run on the UI thread; the
        /// delegate lets a web service call hand the tab name over through Invoke and get the new
        /// page back.
        /// </summary>
        private delegate TabPage AddNewTabDelegate(String tabName);

        // Each timer is updated on the UI thread, since they're UI elements
        private delegate void SetTimerValueDelegate(TimerControl timerToSet, String value);

        // All timers have to be processed on the UI thread because the timer UI classes include the UI elements (labels,
        // for example), and thus must be processed on the UI thread.
        private delegate void TimerDelegate(TimerControl timerToStart, bool eventAlreadyFired);

        /// <summary>
        /// Reading the timer list is marshalled to the UI thread as well, so a caller on another
        /// thread never reads it while the UI thread is adding or removing timers.
        /// </summary>
        private delegate Timer[] GetAllTimersDelegate();

        #endregion
    }
}
