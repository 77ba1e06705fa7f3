/*
 * A Windows Forms user control that shows one named counter: a long count, drawn with group
 * separators in a label, plus buttons, keys and two context menus to add, subtract, reset, flag,
 * annotate, reorder and move it. Increment and Decrement change the count and stamp a time here,
 * while reset, delete, up and down only raise events for the host to act on. Setters for the
 * times, name, note and flag refresh the tooltip, note button or flag icon as a side effect. The
 * public constructor therefore assigns through these properties after the private constructor has
 * built the child controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WatchMe
{
	public partial class CounterControl : UserControl
	{
		public delegate void DeleteClickedHandler(object o, EventArgs e);
		public event DeleteClickedHandler DeleteClicked;

		public delegate void ResetClickedHandler(object o, EventArgs e);
		public event ResetClickedHandler ResetClicked;

		public delegate void IncrementClickedHandler(object o, EventArgs e);
		public event IncrementClickedHandler IncrementClicked;

		public delegate void DecrementClickedHandler(object o, EventArgs e);
		public event DecrementClickedHandler DecrementClicked;

		public delegate void UpClickedHandler(object o, EventArgs e);
		public event UpClickedHandler UpClicked;

		public delegate void DownClickedHandler(object o, EventArgs e);
		public event DownClickedHandler DownClicked;

		/// <summary>
		/// Gates SetTooltip: while false, this class never sets a tooltip on the count label.
		/// </summary>
		private bool pro = false;

		/// <summary>
		/// The count itself; it may go negative, e.g. 0 minus 1 shows as -1.
		/// </summary>
		private long cumulativeCount = 0;

		private Guid counterGUID;

		private string counterNote = string.Empty;
		private string category = string.Empty;

		private int noteWidth = 400;
		private int noteHeight = 400;

		/// <summary>
		/// 0 means no flag; 1 to 8 match the colours in FlagName and the flag menu handlers.
		/// </summary>
		private int flagIcon = 0;

		/// <summary>
		/// DateTime.MinValue stands for "never happened", and SetTooltip leaves out any line whose
		/// time still holds it.
		/// </summary>
		private DateTime lastIncremented = DateTime.MinValue;
		private DateTime lastDecremented = DateTime.MinValue;
		private DateTime lastReset = DateTime.MinValue;

		/// <summary>
		/// Kept between calls and handed back to ItemControls.ShowNoteForm, whose return value
		/// replaces it.
		/// </summary>
		private TimerNote noteDialog = null;

		public DateTime LastTimeIncremented
		{
			get
			{
				return lastIncremented;
			}
			set
			{
				lastIncremented = value;
				// Each time setter rebuilds the tooltip so that the shown times stay current.
				SetTooltip();
			}
		}

		public DateTime LastTimeDecremented
		{
			get
			{
				return lastDecremented;
			}
			set
			{
				lastDecremented = value;
				SetTooltip();
			}
		}

		public DateTime LastTimeReset
		{
			get
			{
				return lastReset;
			}
			set
			{
				lastReset = value;
				SetTooltip();
			}
		}

		public Guid CounterGUID
		{
			get
			{
				return counterGUID;
			}
		}

		public string DisplayedCount
		{
			get
			{
				// Returns the formatted label text, such as "1,234" under a culture that groups
				// with commas, not the raw number.
				return countDisplay.Text;
			}
		}

		public long CurrentCount
		{
			get
			{
				return cumulativeCount;
			}
			set
			{
				// Does not redraw the label; Reset and the constructor call DisplayCount
				// themselves after setting it.
				cumulativeCount = value;
			}
		}

		public string CounterName
		{
			get
			{
				return name.Text;
			}
			set
			{
				name.Text = value;
				// Typing in the box reaches this setter through name_TextChanged, so edits also
				// refresh the tooltip title.
				SetTooltip();
			}
		}

		public string CounterNote
		{
			get
			{
				return counterNote;
			}
			set
			{
				// The value must not be null, because ShowNote reads its length.
				counterNote = value;

				// ShowNote updates the note button and its tooltip from the new text.
				ItemControls.ShowNote(counterNote, noteButton, toolTip);
			}
		}

		public Color CounterForeColour
		{
			get
			{
				return countDisplay.ForeColor;
			}
			set
			{
				countDisplay.ForeColor = value;
			}
		}

		public Color CounterBackColour
		{
			get
			{
				return countDisplay.BackColor;
			}
			set
			{
				countDisplay.BackColor = value;
			}
		}

		public string Category
		{
			get
			{
				return category;
			}
			set
			{
				// Has no side effect; counterContextMenu_Opening compares against it to leave the
				// current tab out of Move To.
				if (value != category)
				{
					category = value;
				}
			}
		}

		public int NoteWidth
		{
			get
			{
				return noteWidth;
			}
			set
			{
				noteWidth = value;
			}
		}

		public int NoteHeight
		{
			get
			{
				return noteHeight;
			}
			set
			{
				noteHeight = value;
			}
		}

		public string FlagName
		{
			get
			{
				string flagName = string.Empty;

				// Any value outside 1 to 8, including 0, gives an empty name; for example 5 gives
				// "Light Blue".
				switch (FlagIcon)
				{
					case 1:
						flagName = "Red";
						break;

					case 2:
						flagName = "Yellow";
						break;

					case 3:
						flagName = "Green";
						break;

					case 4:
						flagName = "Blue";
						break;

					case 5:
						flagName = "Light Blue";
						break;

					case 6:
						flagName = "Purple";
						break;

					case 7:
						flagName = "Silver";
						break;

					case 8:
					    flagName = "Orange";
					    break;
					    
				}

				return flagName;
			}
		}

		public int FlagIcon
		{
			get
			{
				return flagIcon;
			}
			set
			{
				flagIcon = value;
				ItemControls.ShowFlag(flagIcon, flagIndicatorIcon, name, imageList);
			}
		}

		public bool Pro
		{
			get
			{
				return pro;
			}
			set
			{
				pro = value;
			}
		}

		/// <summary>
		/// Pro is assigned before the three times, so their setters build the tooltip in the right
		/// mode; the control's Name becomes the GUID text.
		/// </summary>
		public CounterControl(Guid counterGUID, string name, long currentCount, string note, string category, int noteHeight, int noteWidth, 
			                       int flagIcon, DateTime lastIncremented, DateTime lastDecremented, DateTime lastReset, bool pro)
			: this()
		{
			this.counterGUID = counterGUID;
			this.Name = counterGUID.ToString();

			this.CurrentCount = currentCount;
			this.CounterName = name;
			this.CounterNote = note;
			this.Category = category;
			this.NoteHeight = noteHeight;
			this.NoteWidth = noteWidth;
            this.FlagIcon = flagIcon;
			this.Pro = pro;
			this.LastTimeIncremented = lastIncremented;
			this.LastTimeDecremented = lastDecremented;
			this.LastTimeReset = lastReset;

			// Needed because setting CurrentCount does not draw the count.
			DisplayCount();
		}

		/// <summary>
		/// Sets the icons' background to the label's, so they blend into it;
		/// countDisplay_BackColorChanged keeps them matched afterwards.
		/// </summary>
		private CounterControl()
		{
			InitializeComponent();

			alertIcon.BackColor = this.CounterBackColour;
			flagIndicatorIcon.BackColor = this.CounterBackColour;

			SetUpMenus();
		}

		/// <summary>
		/// The count and its time change before IncrementClicked fires, so handlers already see the
		/// new value.
		/// </summary>
		private void incrementButton_Click(object sender, EventArgs e)
		{
			Increment();

			if (IncrementClicked != null)
			{
				IncrementClicked(this, null);
			}
			SetTooltip();
		}

		private void decrementButton_Click(object sender, EventArgs e)
		{
			Decrement();

			if (DecrementClicked != null)
			{
				DecrementClicked(this, null);
			}
			SetTooltip();
		}

		/// <summary>
		/// Only raises ResetClicked; the count stays unchanged here unless a handler calls Reset.
		/// </summary>
		private void reset_Click(object sender, EventArgs e)
		{
			if (ResetClicked != null)
			{
				ResetClicked(this, null);
			}
			SetTooltip();
		}

		private void countDisplay_Click(object sender, EventArgs e)
		{
			CopyCount();
		}

		private void displayTimer_Tick(object sender, EventArgs e)
		{
			DisplayCount();
		}

		private void delete_Click(object sender, EventArgs e)
		{
			if (DeleteClicked != null)
			{
				DeleteClicked(this, null);
			}
		}

		private void upButton_Click(object sender, EventArgs e)
		{
			if (UpClicked != null)
			{
				UpClicked(this, null);
			}
		}

		private void downButton_Click(object sender, EventArgs e)
		{
			if (DownClicked != null)
			{
				DownClicked(this, null);
			}
		}

		private void noteButton_Click(object sender, EventArgs e)
		{
			ShowNoteForm();
		}

		private void countDisplay_BackColorChanged(object sender, EventArgs e)
		{
			alertIcon.BackColor = this.countDisplay.BackColor;
			flagIndicatorIcon.BackColor = this.countDisplay.BackColor;
		}

		/// <summary>
		/// Up and Down reuse the button handlers and mark the key handled; PageUp adds 1
		/// (Alt+PageUp adds 10) and PageDown subtracts likewise, without stamping a time or raising
		/// an event.
		/// </summary>
		private void name_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Up:

					upButton_Click(this, null);
					e.Handled = true;

					break;

				case Keys.Down:

					downButton_Click(this, null);
					e.Handled = true;

					break;

				case Keys.A:

					if (e.Control)
					{
						name.SelectAll();
					}

					break;

				case Keys.PageUp:

					if (e.Alt)
					{
						AddToCounter(10);
					}
					else
					{
						AddToCounter(1);
					}
					break;

				case Keys.PageDown:

					if (e.Alt)
					{
						SubtractFromCounter(10);
					}
					else
					{
						SubtractFromCounter(1);
					}
					break;
			}

			if (e.KeyCode == Keys.A && e.Control == true)
			{
				name.SelectAll();
			}
		}

		private void name_TextChanged(object sender, EventArgs e)
		{
			CounterName = name.Text;
		}

		/// <summary>
		/// Flag n takes image n + 6 from imageList, e.g. red (1) uses image 7, following the order
		/// of the image keys.
		/// </summary>
		private void SetUpMenus()
		{
			redToolStripMenuItem.Image = imageList.Images[7];
			yellowToolStripMenuItem.Image = imageList.Images[8];
			greenToolStripMenuItem.Image = imageList.Images[9];
			blueToolStripMenuItem.Image = imageList.Images[10];
			lightBlueToolStripMenuItem.Image = imageList.Images[11];
			purpleToolStripMenuItem.Image = imageList.Images[12];
			silverToolStripMenuItem.Image = imageList.Images[13];
			orangeToolStripMenuItem.Image = imageList.Images[14];
		}

		/// <summary>
		/// Changes the count and redraws it, with no time stamp and no event; the menus and keys
		/// use it directly. Example: 1,234 plus 10 shows 1,244.
		/// </summary>
		public void AddToCounter(long amountToAdd)
		{
			cumulativeCount += amountToAdd;
			DisplayCount();
		}

		public void SubtractFromCounter(long amountToSubtract)
		{
			cumulativeCount -= amountToSubtract;
			DisplayCount();
		}
		
		/// <summary>
		/// Copies the formatted label text, separators included, straight to the clipboard, whereas
		/// CopyName goes through ItemControls.
		/// </summary>
		private void CopyCount()
		{
			Clipboard.SetText(countDisplay.Text);
		}

		private void CopyName()
		{
			ItemControls.CopyToClipboard(name.Text);
		}

		/// <summary>
		/// "N0" formats with group separators and no decimals, following the current culture.
		/// </summary>
		private void DisplayCount()
		{
			countDisplay.Text = CurrentCount.ToString("N0");
		}

		/// <summary>
		/// Setting LastTimeReset through its property also rebuilds the tooltip.
		/// </summary>
		public void Reset()
		{
			CurrentCount = 0;
			LastTimeReset = DateTime.Now;
			DisplayCount();
		}

		/// <summary>
		/// AddToCounter already redraws; this adds the time stamp that plain additions lack.
		/// </summary>
		public void Increment()
		{
			AddToCounter(1);
            LastTimeIncremented = DateTime.Now;
            DisplayCount();
		}

		public void Decrement()
		{
			SubtractFromCounter(1);
            LastTimeDecremented = DateTime.Now;
            DisplayCount();
		}

		private void ShowNoteForm()
		{
			noteDialog = ItemControls.ShowNoteForm(noteDialog, CounterNote, this, noteButton, NoteHeight, NoteWidth);
		}

		/// <summary>
		/// Works only when Pro is set. The title is the name or "&lt;No Name&gt;", and each time
		/// later than MinValue adds one line, joined by newlines; if only the increment and reset
		/// times are set, two lines result. With no times, an empty text clears the tooltip.
		/// </summary>
		private void SetTooltip()
		{
			if (Pro)
			{
				string text = string.Empty;
				toolTip.ToolTipTitle = (CounterName.Length > 0) ? CounterName : "<No Name>";
				
				bool hasTimes = false;

				if (LastTimeIncremented > DateTime.MinValue)
				{
					text += (text.Length > 0 ? Environment.NewLine : string.Empty) + "Last Incremented @ " + LastTimeIncremented.ToShortDateString() + " " + LastTimeIncremented.ToLongTimeString();
					hasTimes = true;
				}

				if (LastTimeDecremented > DateTime.MinValue)
				{
					text += (text.Length > 0 ? Environment.NewLine : string.Empty) + "Last Decremented @ " + LastTimeDecremented.ToShortDateString() + " " + LastTimeDecremented.ToLongTimeString();
					hasTimes = true;
				}

				if (LastTimeReset > DateTime.MinValue)
				{
					text += (text.Length > 0 ? Environment.NewLine : string.Empty) + "Last Reset @ " + LastTimeReset.ToShortDateString() + " " + LastTimeReset.ToLongTimeString();
					hasTimes = true;
				}

				if (hasTimes)
				{
					toolTip.SetToolTip(countDisplay, text);
				}
				else
				{
					toolTip.SetToolTip(countDisplay, string.Empty);
				}
			}
		}

		/// <summary>
		/// Asks the parent form, cast to MainForm, for the tab names. With more than one, the Move
		/// To submenu is rebuilt with every tab except this counter's category (tabs A, B, C with
		/// category B give A and C); otherwise it is hidden.
		/// </summary>
		private void counterContextMenu_Opening(object sender, CancelEventArgs e)
		{
			string[] tabNames = ((MainForm)this.ParentForm).ServiceGetTabList();

			if (tabNames.GetLength(0)> 1)
			{
				moveCounterToolStripMenuItem.DropDownItems.Clear();

				foreach (string s in tabNames)
				{
					if (!s.Equals(this.Category))
					{
						moveCounterToolStripMenuItem.DropDownItems.Add(s, null, new EventHandler(this.tabNameToolStripMenuItem_Click));
					}
				}

				moveCounterToolStripMenuItem.Visible = true;
			}
			else
			{
				moveCounterToolStripMenuItem.Visible = false;
			}
		}

		/// <summary>
		/// The clicked item's text is the tab name, passed with this control to
		/// MainForm.MoveCounterToTab.
		/// </summary>
		private void tabNameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			((MainForm)this.ParentForm).MoveCounterToTab(this, ((ToolStripMenuItem)sender).Text);
		}

		private void copyCounterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CopyCount();
		}

		private void copyNameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CopyName();
		}

		private void editNoteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowNoteForm();
		}

		private void clearNoteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CounterNote = string.Empty;
		}

		private void copyNoteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ItemControls.CopyToClipboard(CounterNote);
		}

		/// <summary>
		/// Copies first, then clears through the CounterNote setter so that the note button
		/// updates.
		/// </summary>
		private void cutNoteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ItemControls.CopyToClipboard(CounterNote);
			CounterNote = string.Empty;
		}

		/// <summary>
		/// Each flag handler's value matches a case in FlagName.
		/// </summary>
		private void redToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FlagIcon = 1;
		}

		private void yellowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FlagIcon = 2;
		}

		private void greenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FlagIcon = 3;
		}

		private void blueToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FlagIcon = 4;
		}

		private void lightBlueToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FlagIcon = 5;
		}

		private void purpleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FlagIcon = 6;
		}

		private void silverToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FlagIcon = 7;
		}

		private void orangeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FlagIcon = 8;
		}
		/// <summary>
		/// 0 clears the flag, and FlagName then returns an empty string.
		/// </summary>
		private void noneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FlagIcon = 0;
		}

		/// <summary>
		/// The fixed menu amounts go through AddToCounter, so they stamp no time and raise no
		/// event.
		/// </summary>
		private void add1ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddToCounter(1);
		}

		private void add2ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddToCounter(2);
		}

		private void add3ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddToCounter(3);
		}

		private void add4ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddToCounter(4);
		}

		private void add5ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddToCounter(5);
		}

		private void add10ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddToCounter(10);
		}

		private void add50ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddToCounter(50);
		}

		private void add100ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddToCounter(100);
		}

		/// <summary>
		/// Subtractions go through SubtractFromCounter, so they stamp no time and raise no event
		/// either.
		/// </summary>
		private void sub1ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SubtractFromCounter(1);
		}

		private void sub2ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SubtractFromCounter(2);
		}

		private void sub3ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SubtractFromCounter(3);
		}

		private void sub4ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SubtractFromCounter(4);
		}

		private void sub5ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SubtractFromCounter(5);
		}

		private void sub10ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SubtractFromCounter(10);
		}

		private void sub50ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SubtractFromCounter(50);
		}

		private void sub100ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SubtractFromCounter(100);
		}
	}
}
