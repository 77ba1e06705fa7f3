// TEMPORARY stand-ins so that MainForm compiles; replaced by the real dialogs (branch dialogs).
using System.Windows.Forms;

namespace WatchMe
{
    public class Options : Form { }
    public class CopyToClipboardDialog : Form { public CopyToClipboardDialog(string configFileDirectory) { } }
    public class AddNewTabDialog : Form { public string TabName { get; set; } public bool Cancelled { get { return true; } } }
    public class StringViewer : Form { public StringViewer(string text, string title) { } }
    public class AboutBox : Form { }
}
