using System;
using System.Windows.Forms;

namespace WatchMe
{
    /// <summary>
    /// The note window of a timer, countdown or counter row. It writes straight back to its row,
    /// so nothing is saved when it closes.
    /// </summary>
    public class TimerNote : Form
    {

        #region Variables

        private Control noteOwner;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox noteText;

        #endregion

        #region Initialization

        /// <summary>
        /// noteOwner is the CounterControl, TimerControl or CountdownControl whose note this is.
        /// </summary>
        public TimerNote(string note, Control noteOwner, bool topMost)
        {
            InitializeComponent();

            this.noteOwner = noteOwner;
            this.noteText.Text = note;
            // Puts the caret at the end, so the note is not selected and typed over on opening.
            this.noteText.Select(note.Length, 0);
            this.TopMost = topMost;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs on every edit and resize once the window shows: before that, the caller is still
        /// setting the size it took from the owner. The three row types share no note interface,
        /// so each one's own properties are set.
        /// </summary>
        private void UpdateOwner(object sender, EventArgs e)
        {
            if (!Visible)
            {
                return;
            }

            if (noteOwner is TimerControl timer)
            {
                timer.TimerNote = noteText.Text;
                timer.NoteHeight = Height;
                timer.NoteWidth = Width;
            }
            else if (noteOwner is CountdownControl countdown)
            {
                countdown.CountdownNote = noteText.Text;
                countdown.NoteHeight = Height;
                countdown.NoteWidth = Width;
            }
            else if (noteOwner is CounterControl counter)
            {
                counter.CounterNote = noteText.Text;
                counter.NoteHeight = Height;
                counter.NoteWidth = Width;
            }
        }

        #endregion

        #region Overrides

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Automatically Generated Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.noteText = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // noteText
            // 
            this.noteText.AcceptsReturn = true;
            this.noteText.AcceptsTab = true;
            this.noteText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noteText.Location = new System.Drawing.Point(0, 0);
            this.noteText.Multiline = true;
            this.noteText.Name = "noteText";
            this.noteText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.noteText.Size = new System.Drawing.Size(384, 361);
            this.noteText.TabIndex = 0;
            this.noteText.TextChanged += new System.EventHandler(this.UpdateOwner);
            // 
            // TimerNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 361);
            this.Controls.Add(this.noteText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "TimerNote";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Note";
            this.Resize += new System.EventHandler(this.UpdateOwner);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
