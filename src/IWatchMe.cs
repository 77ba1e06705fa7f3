/*
 * Declares the WCF contract for a service that keeps named timers grouped into tabs, along with
 * the Timer record it sends to clients. Each timer operation can target one timer by name, one by
 * GUID string, or every timer at once.
 */
using System.ServiceModel;

namespace WatchMe
{
    /// <summary>
    /// The contract namespace becomes part of the service's message and metadata names, so changing
    /// it breaks clients built against the current value.
    /// </summary>
    [ServiceContract(Namespace = "http://Aldalin.WatchMe.Service")]
    public interface IWatchMe
    {
        [OperationContract]
        Timer[] GetAllTimers();

        [OperationContract]
        string[] GetAllTabs();

        [OperationContract]
        Timer GetTimerByName(string name);

        [OperationContract]
        Timer GetTimerByGUID(string guid);

        [OperationContract]
        bool StopTimerAllTimers();

        [OperationContract]
        bool StopTimerByName(string name);

        [OperationContract]
        bool StopTimerByGUID(string guid);

        [OperationContract]
        bool StartTimerAllTimers();

        [OperationContract]
        bool StartTimerByName(string name);

        [OperationContract]
        bool StartTimerByGUID(string guid);

        [OperationContract]
        bool ResetTimerAllTimers();

        [OperationContract]
        bool ResetTimerByName(string name);

        [OperationContract]
        bool ResetTimerByGUID(string guid);

        [OperationContract]
        Timer AddNewTimer(string name, string note, string tab);

        [OperationContract]
        bool AddNewTab(string name);

        [OperationContract]
        bool DeleteTimerByName(string name);

        [OperationContract]
        bool DeleteTimerByGUID(string guid);
    }

    /// <summary>
    /// Timer is a plain struct returned by value, so a client that edits a copy changes nothing on
    /// the service. Its guid field holds the same string that the ByGUID operations take.
    /// </summary>
    public struct Timer
    {
        public string guid;
        public long ticks;
        public string name;
        public string note;
        public string tab;
    }
}
