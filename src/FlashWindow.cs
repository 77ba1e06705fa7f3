/*
 * Keeps one timer per flashing form in a static dictionary. Stop finds the form there, stops and
 * disposes its timer, and restores the colour saved at Start.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WatchMe
{
    /// <summary>
    /// Draws attention to a window by switching its background between its own colour and the
    /// highlight colour twice a second, from Start until Stop.
    /// </summary>
    public static class FlashWindow
    {
        private static Dictionary<Form, System.Windows.Forms.Timer> flashTimers = new Dictionary<Form, System.Windows.Forms.Timer>();

        public static void Start(Form form)
        {
            // A second Start on a form that is already flashing returns here, so the first saved
            // colour is kept and not a highlight caught mid-flash.
            if (flashTimers.ContainsKey(form))
            {
                return;
            }

            Color ownColour = form.BackColor;
            System.Windows.Forms.Timer flashTimer = new System.Windows.Forms.Timer();
            flashTimer.Interval = 500;
            flashTimer.Tick += delegate
            {
                form.BackColor = (form.BackColor == ownColour) ? SystemColors.Highlight : ownColour;
            };
            // Stop reads the starting colour back from the tag, so the form ends in its own colour
            // even if it was left highlighted.
            flashTimer.Tag = ownColour;
            flashTimers.Add(form, flashTimer);
            flashTimer.Start();
        }

        public static void Stop(Form form)
        {
            System.Windows.Forms.Timer flashTimer;
            // Stop on a form that is not flashing does nothing.
            if (flashTimers.TryGetValue(form, out flashTimer))
            {
                flashTimer.Stop();
                flashTimer.Dispose();
                form.BackColor = (Color)flashTimer.Tag;
                flashTimers.Remove(form);
            }
        }
    }
}
