using System.ServiceModel;

using System;

namespace WatchMe
{
    /// <summary>
    /// Fault details, including exception messages, are sent back to the calling program, so errors
    /// raised in the main form reach outside callers instead of a generic fault.
    /// </summary>
    [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    public class WatchMeService : IWatchMe
    {
        /////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        ///  The constructor
        /// </summary>
        /// -----------------------------------------------------------------------------
        public WatchMeService()
        {
            // A line is logged each time the service host creates an instance, which shows in the
            // log how often instances are built across calls.
            Program.main.WriteToServiceLog("WatchMeService object created");

        }

        /////////////////////////////////////////////////////////////////////////////////////////////////
        ///  <summary>
        /// Called by outside programs to Get a list of all timers stored in WatchMe.
        /// </summary>
        /// -----------------------------------------------------------------------------
        public Timer[] GetAllTimers()
        {
            Program.main.WriteToServiceLog("GetAllTimers()");

            // Every call forwards to the single main form through Program.main, so the service
            // works only while that form exists and has been assigned.
            return Program.main.ServiceGetAllTimers();
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Called by outside programs to Get a list of all tabs in WatchMe.
        /// </summary>
        /// -----------------------------------------------------------------------------
        public string[] GetAllTabs()
        {
            Program.main.WriteToServiceLog("GetAllTabs()");

            return Program.main.ServiceGetTabList();
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Called by outside programs to Get a Timer by name
        /// </summary>
        /// <param name="name">Name of the timer to find</param>
        /// -----------------------------------------------------------------------------
        public Timer GetTimerByName(string name)
        {
            // The name is concatenated as is; a null name logs as an empty string because string
            // concatenation treats null as empty.
            Program.main.WriteToServiceLog("GetTimerByName(" + name + ")");

            // Despite the method name, lookup is by partial name, so the returned timer may not be
            // the only one whose name matches.
            return Program.main.ServiceFindTimerByPartialName(name);

        }

        /////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Called by outside programs to Get a Timer by GUID
        /// </summary>
        /// <param name="guid">GUID of the timer to find</param>
        /// -----------------------------------------------------------------------------
        public Timer GetTimerByGUID(string guid)
        {
            // Null and empty GUIDs are rejected here and never reach the main form; the caller
            // gets an empty Timer, the same value as when nothing is found.
            if ((guid != null) && (guid.Length > 0))
            {
                Program.main.WriteToServiceLog("GetTimerByGUID(" + guid + ")");

                return Program.main.ServiceFindTimerByGUID(guid);
            }
            else
            {
                Program.main.WriteToServiceLog("GetTimerByGUID() --> Invalid call. Cannot pass in a null or empty string. ");
                return new Timer();
            }


        }

        /////////////////////////////////////////////////////////////////////////////////////////////////
        ///  <summary>
        /// Called by outside programs to Stop all timers.
        /// </summary>
        /// -----------------------------------------------------------------------------
        public bool StopTimerAllTimers()
        {
            Program.main.WriteToServiceLog("StopTimerAllTimers()");

            return Program.main.ServiceStopAllTimers();
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Called by outside programs to Stop all timers whose name begins with the
        /// provided string.
        /// </summary>
        /// <param name="name">String to match against timer names</param>
        /// -----------------------------------------------------------------------------
        public bool StopTimerByName(string name)
        {

            // Null is turned into an empty string so the log line and the partial-name match both
            // receive a real string; what an empty prefix matches is decided by the main form.
            string strParam = (name == null ? string.Empty : name);
            Program.main.WriteToServiceLog("StopTimerByName(" + strParam + ")");

            return Program.main.ServiceStopTimerByPartialName(strParam);

        }

        /////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Called by outside programs to Stop the timer whose GUID matches the 
        /// provided GUID
        /// </summary>
        /// <param name="guid">GUID of the timer to stop</param>
        /// -----------------------------------------------------------------------------
        public bool StopTimerByGUID(string guid)
        {
            // A null or empty GUID returns false without calling the main form, so false can mean
            // either a bad argument or a failed stop.
            if ((guid != null) && (guid.Length > 0))
            {
                Program.main.WriteToServiceLog("StopTimerByGUID(" + guid + ")");

                return Program.main.ServiceStopTimerByGUID(guid);
            }
            else
            {
                Program.main.WriteToServiceLog("StopTimerByGUID() --> Invalid call. Cannot pass in a null or empty string. ");
                return false;
            }


        }

        /////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Called by outside programs to Start all timers.
        /// </summary>
        /// -----------------------------------------------------------------------------
        public bool StartTimerAllTimers()
        {
            Program.main.WriteToServiceLog("StartTimerAllTimers()");

            return Program.main.ServiceStartAllTimers();


        }

        /////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Called by outside programs to Start all timers whose name begins with the
        /// provided string.
        /// </summary>
        /// <param name="name">String to match against timer names</param>
        /// -----------------------------------------------------------------------------
        public bool StartTimerByName(string name)
        {

            // Same null handling as StopTimerByName: null becomes an empty string before logging
            // and matching.
            string strParam = (name == null ? string.Empty : name);
            Program.main.WriteToServiceLog("StartTimerByName(" + strParam + ")");

            return Program.main.ServiceStartTimerByPartialName(strParam);
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Called by outside programs to Start the timer whose GUID matches the 
        /// provided GUID
        /// </summary>
        /// <param name="guid">GUID of the timer to start</param>
        /// -----------------------------------------------------------------------------
        public bool StartTimerByGUID(string guid)
        {
            // A blank GUID gives false and a log line, with no start attempted.
            if ((guid != null) && (guid.Length > 0))
            {
                Program.main.WriteToServiceLog("StartTimerByGUID(" + guid + ")");
                return Program.main.ServiceStartTimerByGUID(guid);
            }
            else
            {
                Program.main.WriteToServiceLog("StartTimerByGUID() --> Invalid call. Cannot pass in a null or empty string. ");
                return false;
            }


        }

        /////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Called by outside programs to reset all timers.
        /// </summary>
        /// -----------------------------------------------------------------------------
        public bool ResetTimerAllTimers()
        {
            Program.main.WriteToServiceLog("ResetTimerAllTimers()");

            return Program.main.ServiceResetAllTimers();


        }

        /////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Called by outside programs to reset all timers whose name begins with the
        /// provided string.
        /// </summary>
        /// <param name="name">String to match against timer names</param>
        /// -----------------------------------------------------------------------------
        public bool ResetTimerByName(string name)
        {
            // Null is normalised to an empty string, as in the other by-name calls.
            string strParam = (name == null ? string.Empty : name);
            Program.main.WriteToServiceLog("ResetTimerByName(" + strParam + ")");

            return Program.main.ServiceResetTimerByPartialName(strParam);
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Called by outside programs to reset the timer whose GUID matches the 
        /// provided GUID
        /// </summary>
        /// <param name="guid">GUID of the timer to reset</param>
        /// -----------------------------------------------------------------------------
        public bool ResetTimerByGUID(string guid)
        {
            // A blank GUID is logged as an invalid call and no reset is attempted.
            if ((guid != null) && (guid.Length > 0))
            {
                Program.main.WriteToServiceLog("ResetTimerByGUID(" + guid + ")");
                return Program.main.ServiceResetTimerByGUID(guid);
            }
            else
            {
                Program.main.WriteToServiceLog("ResetTimerByGUID() --> Invalid call. Cannot pass in a null or empty string.");
                return false;
            }

        }

        /////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Called by outside programs to add a new timer.
        /// </summary>
        /// <param name="name">Name of timer</param>
        /// <param name="note">Note of timer</param>
        /// <param name="tab">Tab for the new timer</param>
        /// -----------------------------------------------------------------------------
        public Timer AddNewTimer(string name, string note, string tab)
        {
            // Each of the three arguments is replaced by an empty string when null, so the main
            // form never receives null for name, note or tab.
            string paramName = (name == null ? string.Empty : name);
            string paramTab = (tab == null ? string.Empty : tab);
            string paramNote = (note == null ? string.Empty : note);
            // The angle brackets mark where each value begins and ends, which keeps empty or
            // space-padded values visible in the log.
            Program.main.WriteToServiceLog("AddNewTimer(<" + paramName + ">,<" + paramNote + ">,<" + paramTab + ">)");

            return Program.main.ServiceAddNewTimer(paramName, paramNote, paramTab);
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Called by outside programs to add a new tab.
        /// </summary>
        /// <param name="name">Name of the tab</param>
        /// -----------------------------------------------------------------------------
        public bool AddNewTab(string name)
        {
            // Unlike the other calls, a null tab name is replaced by "New Tab" rather than an
            // empty string; an empty string passes through unchanged.
            string paramName = (name == null ? "New Tab" : name);
            Program.main.WriteToServiceLog("AddNewTab(<" + paramName + ">)");

            return Program.main.ServiceAddNewTab(paramName);
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Called by outside programs to delete all timers  whose name begins with the
        /// provided string.
        /// </summary>
        /// <param name="name">String to match against timer names</param>
        /// -----------------------------------------------------------------------------
        public bool DeleteTimerByName(string name)
        {
            // No null check is made here, so a null name is passed straight to the main form's
            // partial-name removal; only the log line treats it as empty.
            Program.main.WriteToServiceLog("DeleteTimerByName(" + name + ")");

            return Program.main.ServiceRemoveTimerByPartialName(name);
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Called by outside programs to delete the timer whose GUID matches the 
        /// provided GUID
        /// </summary>
        /// <param name="guid">GUID of the timer</param>
        /// -----------------------------------------------------------------------------
        public bool DeleteTimerByGUID(string guid)
        {
            // A blank GUID returns false before any removal is attempted.
            if ((guid != null) && (guid.Length > 0))
            {
                Program.main.WriteToServiceLog("DeleteTimerByGUID(" + guid + ")");
                return Program.main.ServiceRemoveTimerByGUID(guid);
            }
            else
            {
                Program.main.WriteToServiceLog("DeleteTimerByGUID() --> Invalid call. Cannot pass in a null or empty string.");
                return false;
            }

        }



    }
}
