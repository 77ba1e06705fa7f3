using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace WatchMe.Tests
{
    public class TimerNoteTests
    {
        // The note window opens at the row's note size, as the rows open it, and writes edits and
        // resizes back to each of the three row types through its own properties. Cut Note moves
        // the note to the clipboard; with no note left, a second cut leaves the clipboard alone.
        [Theory]
        [InlineData("TimerNote")]
        [InlineData("CountdownNote")]
        [InlineData("CounterNote")]
        public void EditingResizingAndCuttingTheNoteChangeTheRow(string noteProperty)
        {
            DateTime never = DateTime.MinValue;
            Control row = noteProperty == "TimerNote"
                ? new TimerControl(Guid.NewGuid(), "Row", 2, 0, "old", null, "General", false, false, string.Empty, 250, 350, 0, 0m, never, never, never, false)
                : noteProperty == "CountdownNote"
                    ? (Control)new CountdownControl(Guid.NewGuid(), "Row", 2, 0, 1, "old", null, "General", false, false, string.Empty, 250, 350, 0, 0m, never, never, never, false)
                    : new CounterControl(Guid.NewGuid(), "Row", 0, "old", "General", 250, 350, 0, never, never, never, false);
            Func<string, object> get = name => row.GetType().GetProperty(name).GetValue(row);

            using (TimerNote note = new TimerNote("old", row, false) { Height = (int)get("NoteHeight"), Width = (int)get("NoteWidth") })
            {
                note.Show();
                Assert.Equal(new Size(350, 250), note.Size);

                note.Controls["noteText"].Text = "new";
                note.Size = new Size(321, 234);

                Assert.Equal("new", get(noteProperty));
                Assert.Equal(321, get("NoteWidth"));
                Assert.Equal(234, get("NoteHeight"));
            }

            MainFormHost.Call<object>(row, "cutNoteToolStripMenuItem_Click", null, EventArgs.Empty);
            MainFormHost.Call<object>(row, "cutNoteToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(string.Empty, get(noteProperty));
            Assert.Equal("new", Clipboard.GetText());
        }
    }
}
