using System;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace WatchMe
{
	/// <summary>
	/// What the timer and countdown rows do alike, kept once for both; the flag, copying, the note's
	/// tooltip and the note window are the counter row's too.
	/// </summary>
	internal static class ItemControls
	{
		private const int MAX_CHARACTERS_IN_NOTE_TOOLTIP = 50;

		/// <summary>
		/// Formats ticks in one of the ten formats of TotalTimeControl.DisplayTime; format 4 is the
		/// cost at costPerHour.
		/// </summary>
		internal static string FormatTicks(long ticks, int timeFormat, decimal costPerHour)
		{
			TimeSpan time = new TimeSpan(ticks);
			// Days are folded into hours, as in the totals, so a time past a day keeps counting up.
			int hours = time.Hours + (time.Days * 24);

			switch (timeFormat)
			{
				case (int)ElapsedTimeFormat.DecimalHours:
					return string.Format("{0:#0.00}", time.TotalHours);
				case (int)ElapsedTimeFormat.HoursMinutes:
					return string.Format("{0:#00}:{1:00}", hours, time.Minutes);
				case (int)ElapsedTimeFormat.HoursMinutesSecondsHundredths:
					return string.Format("{0:#00}:{1:00}:{2:00}.{3:00}", hours, time.Minutes, time.Seconds, time.Milliseconds / 10);
				case (int)ElapsedTimeFormat.Cost:
					return string.Format("{0:C}", Decimal.Multiply((decimal)time.TotalHours, costPerHour));
				case (int)ElapsedTimeFormat.Minutes:
					return string.Format("{0:#0}", time.TotalMinutes);
				case (int)ElapsedTimeFormat.DecimalHoursOneDigit:
					return string.Format("{0:#0.0}", time.TotalHours);
				case (int)ElapsedTimeFormat.DaysHoursMinutesSeconds:
					return string.Format("{0:#00}:{1:00}:{2:00}:{3:00}", time.Days, time.Hours, time.Minutes, time.Seconds);
				case (int)ElapsedTimeFormat.Seconds:
					return string.Format("{0:#0}", time.TotalSeconds);
				case (int)ElapsedTimeFormat.DecimalHoursRoundedUp:
					return string.Format("{0:#0.0}", Math.Ceiling(time.TotalHours * 10) / 10);
				default: // HoursMinutesSeconds
					return string.Format("{0:#00}:{1:00}:{2:00}", hours, time.Minutes, time.Seconds);
			}
		}

		/// <summary>
		/// The message box waits for a click, so it comes after the beep, the sound and the launch.
		/// A file that is gone is skipped, as the alert dialog's own links do.
		/// </summary>
		internal static void RunAlertActions(TimerAlert alert, IWin32Window owner, string message)
		{
			if (alert.BeepOnAlert)
			{
				SystemSounds.Beep.Play();
			}

			if (alert.PlaySoundOnAlert && File.Exists(alert.SoundPath))
			{
				new SoundPlayer(alert.SoundPath).Play();
			}

			if (alert.LaunchAppOnAlert && File.Exists(alert.LaunchPath))
			{
				Program.Open(alert.LaunchPath);
			}

			if (alert.MessageOnAlert)
			{
				MessageBox.Show(owner, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Shows the flag icon and colours the name.
		/// </summary>
		internal static void ShowFlag(int flagIcon, PictureBox flagIndicatorIcon, TextBox name, ImageList imageList)
		{
			if (flagIcon != 0)
			{
				flagIndicatorIcon.Visible = true;

				// Flags 1 to 8 map to imageList indexes 7 to 14 (flag + 6). This must match
				// SetUpMenus and the key order in imageList. A nonzero value outside 1 to 8
				// leaves the icon visible with its previous image and name colour.
				switch (flagIcon)
				{
					case 1:
						flagIndicatorIcon.Image = imageList.Images[7];
						flagIndicatorIcon.AccessibleName = "Red Flag";
						name.BackColor = Color.Red;

						break;

					case 2:
						flagIndicatorIcon.Image = imageList.Images[8];
						flagIndicatorIcon.AccessibleName = "Yellow Flag";
						name.BackColor = Color.Yellow;

						break;

					case 3:
						flagIndicatorIcon.Image = imageList.Images[9];
						flagIndicatorIcon.AccessibleName = "Green Flag";
						name.BackColor = Color.LightGreen;

						break;

					case 4:
						flagIndicatorIcon.Image = imageList.Images[10];
						flagIndicatorIcon.AccessibleName = "Blue Flag";
						name.BackColor = Color.CornflowerBlue;

						break;

					case 5:
						flagIndicatorIcon.Image = imageList.Images[11];
						flagIndicatorIcon.AccessibleName = "Light Blue Flag";
						name.BackColor = Color.LightSkyBlue;

						break;

					case 6:
						flagIndicatorIcon.Image = imageList.Images[12];
						flagIndicatorIcon.AccessibleName = "Purple Flag";
						name.BackColor = Color.MediumPurple;

						break;

					case 7:
						flagIndicatorIcon.Image = imageList.Images[13];
						flagIndicatorIcon.AccessibleName = "Silver Flag";
						name.BackColor = Color.Silver;

						break;

					case 8:
						flagIndicatorIcon.Image = imageList.Images[14];
						flagIndicatorIcon.AccessibleName = "Orange Flag";
						name.BackColor = Color.Orange;

						break;
				}
			}
			else
			{
				flagIndicatorIcon.Visible = false;
				flagIndicatorIcon.AccessibleName = string.Empty;
				// Restores the default text box background when the flag is cleared.
				name.BackColor = SystemColors.Window;
			}
		}

		/// <summary>
		/// Copies a row's note or name. The clipboard takes no empty text, so an empty note or a
		/// blank name leaves it as it was.
		/// </summary>
		internal static void CopyToClipboard(string text)
		{
			if (text.Length > 0)
			{
				Clipboard.SetText(text);
			}
		}

		/// <summary>
		/// Shows whether there is a note, and the note as the button's tooltip.
		/// </summary>
		internal static void ShowNote(string note, Button noteButton, ToolTip toolTip)
		{
			if (note.Length > 0)
			{
				// Image 1 is the "note present" icon and image 0 the "no note" icon, as keyed
				// in imageList.
				noteButton.ImageIndex = 1;

				// Newlines become spaces and the ends are trimmed so the tooltip shows one
				// line. Past 50 characters it is cut and "..." is added, so a 60-character
				// note shows its first 50 characters and then "...".
				string noteTooltip = note.Replace("\r\n", " ").Trim();

				toolTip.SetToolTip(noteButton, noteTooltip.Length > MAX_CHARACTERS_IN_NOTE_TOOLTIP ? noteTooltip.Substring(0, MAX_CHARACTERS_IN_NOTE_TOOLTIP) + "..." : noteTooltip);
			}
			else
			{
				noteButton.ImageIndex = 0;
				toolTip.SetToolTip(noteButton, string.Empty);
			}
		}

		/// <summary>
		/// Outside Pro the tooltip is left as it was. A time equal to DateTime.MinValue has never
		/// happened and is left out.
		/// </summary>
		internal static void SetTooltip(bool pro, ToolTip toolTip, Control timeDisplay, string name, DateTime lastStarted, DateTime lastStopped, DateTime lastReset)
		{
			if (pro)
			{
				toolTip.ToolTipTitle = (name.Length > 0) ? name : "<No Name>";
				string text = AddTime(string.Empty, "Last Started @ ", lastStarted);
				text = AddTime(text, "Last Stopped @ ", lastStopped);
				toolTip.SetToolTip(timeDisplay, AddTime(text, "Last Reset @ ", lastReset));
			}
		}

		private static string AddTime(string text, string label, DateTime time)
		{
			if (time == DateTime.MinValue)
			{
				return text;
			}

			return text + (text.Length > 0 ? Environment.NewLine : string.Empty) + label + time.ToShortDateString() + " " + time.ToLongTimeString();
		}

		/// <summary>
		/// Up and Down on a row's name move the row through its own button handlers, and are marked
		/// handled so the text box does not also act on them. Ctrl+A selects the whole name.
		/// </summary>
		internal static void NameKeyDown(KeyEventArgs e, TextBox name, EventHandler upClick, EventHandler downClick)
		{
			switch (e.KeyCode)
			{
				case Keys.Up:

					upClick(name, null);
					e.Handled = true;

					break;

				case Keys.Down:

					downClick(name, null);
					e.Handled = true;

					break;

				case Keys.A:

					if (e.Control)
					{
						name.SelectAll();
					}

					break;
			}
		}

		/// <summary>
		/// Gives the flag items their images and fills the hot key menu with None and F1 to F12.
		/// Each hot key item's Tag is the key name MainForm compares with e.KeyCode.ToString().
		/// </summary>
		internal static void SetUpMenus(ImageList imageList, ToolStripMenuItem flagMenu, ToolStripMenuItem hotKeyMenu, EventHandler hotKeyClick)
		{
			// Item 0 is None; items 1 to 8 are the flags in FlagIcon order.
			for (int flag = 1; flag <= 8; flag++)
			{
				flagMenu.DropDownItems[flag].Image = imageList.Images[flag + 6];
			}

			hotKeyMenu.DropDownItems.Add(new ToolStripMenuItem("&None", null, hotKeyClick) { Tag = string.Empty });

			for (int key = 1; key <= 12; key++)
			{
				hotKeyMenu.DropDownItems.Add(new ToolStripMenuItem("F" + key, null, hotKeyClick) { Tag = "F" + key });
			}
		}

		/// <summary>
		/// Run as the context menu opens: ticks the row's hot key and lists the other tabs under
		/// "Move To", which shows only when there are at least two tabs. ParentForm must be a
		/// MainForm.
		/// </summary>
		internal static void UpdateMenus(UserControl item, string category, string hotKey, ToolStripMenuItem moveMenu, ToolStripMenuItem hotKeyMenu, EventHandler moveClick)
		{
			foreach (ToolStripMenuItem hotKeyItem in hotKeyMenu.DropDownItems)
			{
				hotKeyItem.Checked = hotKeyItem.Tag.Equals(hotKey);
			}

			string[] tabNames = ((MainForm)item.ParentForm).ServiceGetTabList();
			moveMenu.DropDownItems.Clear();

			foreach (string s in tabNames)
			{
				if (!s.Equals(category))
				{
					// The item text is the tab name passed to the move method, so it stays as given.
					moveMenu.DropDownItems.Add(s, null, moveClick);
				}
			}

			moveMenu.Visible = tabNames.Length > 1;
		}

		/// <summary>
		/// Returns the open note window, or a new one placed by the note button.
		/// </summary>
		internal static TimerNote ShowNoteForm(TimerNote noteDialog, string note, UserControl item, Button noteButton, int noteHeight, int noteWidth)
		{
			// Only one note window per row at a time; a new one is made only after the old one
			// is disposed. ParentForm must not be null.
			if (noteDialog == null || noteDialog.IsDisposed)
			{
				// The window's X is form X + row X + note button X, and its Y is form Y + row Y. A
				// form at (100,50) with a row at (0,30) puts it at (545,80).
				noteDialog = new TimerNote(note, item, item.ParentForm.TopMost)
					{
						Location = new Point((item.ParentForm.Location.X + item.Location.X + noteButton.Location.X), (item.ParentForm.Location.Y + item.Location.Y)),
						Height = noteHeight,
						Width = noteWidth
					};

				noteDialog.Show(item.ParentForm);
			}

			return noteDialog;
		}

		/// <summary>
		/// Edits an alert with CountdownAlertDialog, whose time starts at ticks. Returns null when
		/// cancelled. The dialog has no StopOnAlert, so the old alert's is kept, and so is its GUID.
		/// </summary>
		internal static TimerAlert EditAlert(UserControl item, Guid itemGUID, bool pro, TimerAlert alert, long ticks, string title)
		{
			using (CountdownAlertDialog dialog = new CountdownAlertDialog(pro, itemGUID))
			{
				TimeSpan time = new TimeSpan(ticks);
				dialog.Text = title;
				dialog.TopMost = item.ParentForm.TopMost;
				dialog.Hours = (short)time.TotalHours;
				dialog.Minutes = (short)time.Minutes;
				dialog.Seconds = (short)time.Seconds;

				if (alert != null)
				{
					dialog.MessageOnAlert = alert.MessageOnAlert;
					dialog.BeepOnAlert = alert.BeepOnAlert;
					dialog.LaunchAppOnAlert = alert.LaunchAppOnAlert;
					dialog.LaunchPath = alert.LaunchPath;
					dialog.PlaySoundOnAlert = alert.PlaySoundOnAlert;
					dialog.SoundPath = alert.SoundPath;
					dialog.Restart = alert.Restart;
					dialog.Reset = alert.Reset;
					dialog.StartStopOtherTimerCountdown = alert.StartStopOtherTimerCountdown;
					dialog.StartStopOtherTimerCountdownGUID = alert.StartStopOtherTimerCountdownGUID;
					dialog.IncrementCounter = alert.IncrementCounter;
					dialog.IncrementCounterGUID = alert.IncrementCounterGUID;
					dialog.DecrementCounter = alert.DecrementCounter;
					dialog.DecrementCounterGUID = alert.DecrementCounterGUID;
				}

				// The dialog's Load handler reads its lists from its owner, the MainForm.
				dialog.ShowDialog(item.ParentForm);

				if (dialog.Cancelled)
				{
					return null;
				}

				return new TimerAlert(alert == null ? Guid.NewGuid() : alert.TimerAlertGUID, dialog.Hours, dialog.Minutes, dialog.Seconds,
					dialog.MessageOnAlert, dialog.BeepOnAlert, alert != null && alert.StopOnAlert, dialog.LaunchAppOnAlert, dialog.LaunchPath,
					dialog.PlaySoundOnAlert, dialog.SoundPath, dialog.Restart, dialog.Reset, dialog.StartStopOtherTimerCountdown,
					dialog.StartStopOtherTimerCountdownGUID, dialog.IncrementCounter, dialog.IncrementCounterGUID, dialog.DecrementCounter,
					dialog.DecrementCounterGUID);
			}
		}
	}
}
