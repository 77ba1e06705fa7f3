// TEMPORARY stand-ins so that MainForm compiles; replaced by the real dialogs (branches items, dialogs).
using System.Windows.Forms;

namespace WatchMe
{
    public class TimerNote : Form { public TimerNote(string note, Control noteOwner, bool topMost) { } }
}
