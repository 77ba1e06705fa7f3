/*
 * A Windows Forms control that shows two elapsed-time readouts, a subtotal and a total, both
 * stored as tick counts. Changing a tick count, the cost per hour or the format redraws both
 * labels through DisplayTime. The parameterized constructor chains to the parameterless one, so
 * InitializeComponent has built the labels, image list and tooltip before any setter uses them.
 * SetFocusGreen, SetFocusYellow and SetFocusRed each pick a light image and a text colour and
 * rebuild the focus text. Clicking the subtotal readout copies its text to the clipboard.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WatchMe
{
	public class TotalTimeControl : System.Windows.Forms.UserControl
	{
		#region Properties and Fields
		/// <summary>
		/// Stored as an int and compared with ElapsedTimeFormat members cast to int. A value that
		/// matches no case leaves both labels showing their previous text.
		/// </summary>
		private int timeFormat = (int)ElapsedTimeFormat.HoursMinutes;
		private decimal costPerHour;
		/// <summary>
		/// TimeSpan ticks of 100 nanoseconds each; both counts are turned into TimeSpans in
		/// DisplayTime.
		/// </summary>
		long subTotalCurrentTicks;
		long totalCurrentTicks;

		#endregion
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label subTotalTimeDisplay;
		private System.Windows.Forms.Label subTotalText;
		private System.Windows.Forms.Label totalTimeDisplay;
		private System.Windows.Forms.Label totalText;
		private System.Windows.Forms.PictureBox focusLightPicture;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Label focusInformation;
		private System.Windows.Forms.ToolTip toolTip;
		#region Public Interface

		/// <summary>
		/// TimeFormat is set while both tick counts are still zero. costPerHour is written to the
		/// field directly and does not trigger a redraw, so the first real figures appear when a
		/// tick count is set.
		/// </summary>
		public TotalTimeControl(int timeFormat, bool focusLightVisible, int focusSwitches, int focusMinutes, bool totalControlsVisible, decimal costPerHour) : this()
		{
			this.TimeFormat = timeFormat;
			// SetFocusGreen is safe to call here only because this() has already filled imageList.
			this.SetFocusGreen(focusSwitches, focusMinutes);
			this.FocusLightVisible = focusLightVisible;
			this.TotalControlsVisible = totalControlsVisible;
			this.costPerHour = costPerHour;

		}



        /// <summary>
        /// Tooltip text placed on the focus light and the focus information.
        /// </summary>
		public string FocusLightToolTip
		{
			get { return this.toolTip.GetToolTip(this.focusLightPicture); }
			// The same text goes on both the light and the label, so hovering either one shows it.
			// The getter reads it back from the picture only.
			set { this.toolTip.SetToolTip(this.focusLightPicture, value); this.toolTip.SetToolTip(this.focusInformation, value); }
		}

        /// <summary>
        /// Cost per hour
        /// </summary>
		public decimal CostPerHour
		{
			get { return this.costPerHour; }
			set { this.costPerHour = value; DisplayTime(); }
		}

		/// <summary>
		/// Sub-Total for currently selected Category
		/// </summary>
		public long SubTotalCurrentTicks
		{
			get { return this.subTotalCurrentTicks; }
			set { this.subTotalCurrentTicks = value; DisplayTime(); }
		}

		/// <summary>
		/// Total time for today's worked time
		/// </summary>
		public long TotalCurrentTicks
		{
			get { return this.totalCurrentTicks; }
			set { this.totalCurrentTicks = value; DisplayTime(); }
		}
	
		//Sets the format for the time display.
		public int TimeFormat
		{
			get { return this.timeFormat; }
			set { this.timeFormat = value; DisplayTime(); }
		}

		/// <summary>
		/// The setter appends " Total", so the getter returns the suffixed text; for example,
		/// "Design" is read back as "Design Total".
		/// </summary>
		public string SubTotalText
		{
			get { return this.subTotalText.Text; }
			set { this.subTotalText.Text = value + " Total"; }
		}

		public string TotalText
		{
			get { return this.totalText.Text; }
			set { this.totalText.Text = value; }
		}

		public bool FocusLightVisible
		{
			get { return this.focusLightPicture.Visible; }
			set { this.focusLightPicture.Visible = value; this.focusInformation.Visible = value; }
		}

		public bool TotalControlsVisible
		{
			// The getter reflects only totalTimeDisplay, while the setter shows or hides all four
			// labels together.
			get { return this.totalTimeDisplay.Visible; }
			set 
			{
				this.totalTimeDisplay.Visible = value;
				this.totalText.Visible = value;
				this.subTotalTimeDisplay.Visible = value;
				this.subTotalText.Visible = value;
			}
		}

		public string TotalTimeFormatted
		{
			get { return (this.totalTimeDisplay.Text); }
		}

		public void SetFocusGreen(int switches, int minutes)
		{
			// Index 0 is the image keyed "focuslight_green.png" in InitializeComponent; index 1 is
			// yellow and index 2 is red.
			this.focusLightPicture.Image = this.imageList.Images[0];
			this.focusInformation.Text = this.GenerateFocusInformation(switches, minutes);
			this.focusInformation.ForeColor = Color.DarkGreen;
		}

		public void SetFocusYellow(int switches, int minutes)
		{
			this.focusLightPicture.Image = this.imageList.Images[1];
			this.focusInformation.Text = this.GenerateFocusInformation(switches, minutes);
			this.focusInformation.ForeColor = Color.DarkGoldenrod;
		}

		public void SetFocusRed(int switches, int minutes)
		{
			this.focusLightPicture.Image = this.imageList.Images[2];
			this.focusInformation.Text = this.GenerateFocusInformation(switches, minutes);
			this.focusInformation.ForeColor = Color.DarkRed;
		}

		#endregion // ..Public Interface

		#region Private Methods
		public TotalTimeControl()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Forces a display update, i.e. after changing the status
        /// </summary>
		private void DisplayTime()
		{
			TimeSpan thisSubTotal = new TimeSpan(SubTotalCurrentTicks);
			TimeSpan thisTotal = new TimeSpan(TotalCurrentTicks);

			switch (TimeFormat)
			{
				case (int)ElapsedTimeFormat.DecimalHours:
					subTotalTimeDisplay.Text = string.Format("{0:#0.00}", thisSubTotal.TotalHours);
					totalTimeDisplay.Text = string.Format("{0:#0.00}", thisTotal.TotalHours);	
					break;
				case (int)ElapsedTimeFormat.HoursMinutes:
					// Hours is only the 0–23 part, so adding Days*24 gives whole hours. For
					// example, 26h30m has Days 1 and Hours 2, which prints as "26:30".
					subTotalTimeDisplay.Text = string.Format("{0:#00}:{1:00}", thisSubTotal.Hours + (thisSubTotal.Days * 24), thisSubTotal.Minutes);
					totalTimeDisplay.Text = string.Format("{0:#00}:{1:00}", thisTotal.Hours + (thisTotal.Days * 24), thisTotal.Minutes);
					break;
				case (int)ElapsedTimeFormat.HoursMinutesSeconds:
					subTotalTimeDisplay.Text = string.Format("{0:#00}:{1:00}:{2:00}", thisSubTotal.Hours + (thisSubTotal.Days * 24), thisSubTotal.Minutes, thisSubTotal.Seconds);
					totalTimeDisplay.Text = string.Format("{0:#00}:{1:00}:{2:00}", thisTotal.Hours + (thisTotal.Days * 24), thisTotal.Minutes, thisTotal.Seconds);
					break;
				case (int)ElapsedTimeFormat.HoursMinutesSecondsHundredths:
					// Milliseconds runs from 0 to 999, and integer division by 10 gives
					// hundredths; 457 ms prints as "45".
					subTotalTimeDisplay.Text = string.Format("{0:#00}:{1:00}:{2:00}.{3:00}", (thisSubTotal.Hours + (thisSubTotal.Days * 24)), thisSubTotal.Minutes, thisSubTotal.Seconds, thisSubTotal.Milliseconds / 10);
					totalTimeDisplay.Text = string.Format("{0:#00}:{1:00}:{2:00}.{3:00}", (thisTotal.Hours + (thisTotal.Days * 24)), thisTotal.Minutes, thisTotal.Seconds, thisTotal.Milliseconds / 10);
					break;
				case (int)ElapsedTimeFormat.Cost:
					// TotalHours is cast to decimal and multiplied by the rate, then printed in
					// the current culture's currency format. For example, 1.5 h at 40 per hour
					// gives 60.
					subTotalTimeDisplay.Text = string.Format("{0:C}", Decimal.Multiply(((decimal)thisSubTotal.TotalHours), this.costPerHour));
					totalTimeDisplay.Text = string.Format("{0:C}", Decimal.Multiply(((decimal)thisTotal.TotalHours), this.costPerHour));	
					break;
				case (int)ElapsedTimeFormat.Minutes:
					// The "#0" format rounds the double, so 89.6 minutes shows as "90".
					subTotalTimeDisplay.Text = string.Format("{0:#0}", thisSubTotal.TotalMinutes);
					totalTimeDisplay.Text = string.Format("{0:#0}", thisTotal.TotalMinutes);	
					break;
				case (int)ElapsedTimeFormat.DecimalHoursOneDigit:
					subTotalTimeDisplay.Text = string.Format("{0:#0.0}", thisSubTotal.TotalHours);
					totalTimeDisplay.Text = string.Format("{0:#0.0}", thisTotal.TotalHours);	
					break;
				case (int)ElapsedTimeFormat.DaysHoursMinutesSeconds:
					// Unlike the other clock formats, days are shown separately here and are not
					// folded into the hours.
					subTotalTimeDisplay.Text = string.Format("{0:#00}:{1:00}:{2:00}:{3:00}", thisSubTotal.Days, thisSubTotal.Hours, thisSubTotal.Minutes, thisSubTotal.Seconds);
					totalTimeDisplay.Text = string.Format("{0:#00}:{1:00}:{2:00}:{3:00}", thisTotal.Days, thisTotal.Hours, thisTotal.Minutes, thisTotal.Seconds);							
					break;
				case (int)ElapsedTimeFormat.Seconds:
					subTotalTimeDisplay.Text = string.Format("{0:#0}", thisSubTotal.TotalSeconds);
					totalTimeDisplay.Text = string.Format("{0:#0}", thisTotal.TotalSeconds);	
					break;
				case (int)ElapsedTimeFormat.DecimalHoursRoundedUp:
					// The hours are rounded up to the next tenth. For example, 1.01 h becomes
					// 10.1, which is raised to 11 and divided to give 1.1.
					subTotalTimeDisplay.Text = string.Format("{0:#0.0}", Math.Ceiling(thisSubTotal.TotalHours * 10) / 10);
					totalTimeDisplay.Text = string.Format("{0:#0.0}", Math.Ceiling(thisTotal.TotalHours * 10) / 10);	
					break;
			}		
}

		/// <summary>
		/// Builds the focus text. For example, (3, 10) gives "3 task switches in the last 10
		/// minutes", and (1, 1) gives "1 task switch in the last minute", with no number before
		/// "minute".
		/// </summary>
		private string GenerateFocusInformation(int switches, int minutes)
		{
			string information = switches.ToString() + " task";
			
			if (switches == 1)
			{
				information += " switch";
			}
			else
			{
				information += " switches";
			}
			information += " in the last ";
			if (minutes == 1)
			{
				information += "minute";
			}
			else
			{
				information = information + minutes.ToString() + " minutes";
			}

			return information;
		}

		#endregion // ..Private Methods	
		#region UI

		#region private UI events

		private void subTotalTimeDisplay_Click(object sender, System.EventArgs e)
		{
			// Copies exactly the subtotal text currently shown, in whatever format or currency is
			// active.
			System.Windows.Forms.Clipboard.SetText(this.subTotalTimeDisplay.Text);
		}
		#endregion // ..Event Handlers

		#region Windows Control Assembly (don't change any of this - make your changes above)
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container holds imageList and toolTip, so they are disposed only on
			// an explicit dispose and not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// The light and the focus text start hidden until FocusLightVisible is set. The three
		/// light images are loaded from the resource stream in green, yellow and red order, which
		/// the SetFocus methods rely on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TotalTimeControl));
			this.subTotalTimeDisplay = new System.Windows.Forms.Label();
			this.subTotalText = new System.Windows.Forms.Label();
			this.totalTimeDisplay = new System.Windows.Forms.Label();
			this.totalText = new System.Windows.Forms.Label();
			this.focusLightPicture = new System.Windows.Forms.PictureBox();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.focusInformation = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.focusLightPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// subTotalTimeDisplay
			// 
			this.subTotalTimeDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.subTotalTimeDisplay.BackColor = System.Drawing.Color.Black;
			this.subTotalTimeDisplay.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.subTotalTimeDisplay.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.subTotalTimeDisplay.Location = new System.Drawing.Point(372, 2);
			this.subTotalTimeDisplay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.subTotalTimeDisplay.Name = "subTotalTimeDisplay";
			this.subTotalTimeDisplay.Size = new System.Drawing.Size(219, 25);
			this.subTotalTimeDisplay.TabIndex = 5;
			this.subTotalTimeDisplay.Text = "00:00:00";
			this.subTotalTimeDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.subTotalTimeDisplay.Click += new System.EventHandler(this.subTotalTimeDisplay_Click);
			// 
			// subTotalText
			// 
			this.subTotalText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.subTotalText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.subTotalText.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.subTotalText.Location = new System.Drawing.Point(8, 7);
			this.subTotalText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.subTotalText.Name = "subTotalText";
			this.subTotalText.Size = new System.Drawing.Size(356, 20);
			this.subTotalText.TabIndex = 6;
			this.subTotalText.Text = "Subtotal Time";
			this.subTotalText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.subTotalText.UseMnemonic = false;
			// 
			// totalTimeDisplay
			// 
			this.totalTimeDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.totalTimeDisplay.BackColor = System.Drawing.Color.Black;
			this.totalTimeDisplay.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.totalTimeDisplay.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.totalTimeDisplay.Location = new System.Drawing.Point(372, 32);
			this.totalTimeDisplay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.totalTimeDisplay.Name = "totalTimeDisplay";
			this.totalTimeDisplay.Size = new System.Drawing.Size(219, 25);
			this.totalTimeDisplay.TabIndex = 7;
			this.totalTimeDisplay.Text = "00:00:00";
			this.totalTimeDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// totalText
			// 
			this.totalText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.totalText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.totalText.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.totalText.Location = new System.Drawing.Point(4, 33);
			this.totalText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.totalText.Name = "totalText";
			this.totalText.Size = new System.Drawing.Size(360, 22);
			this.totalText.TabIndex = 8;
			this.totalText.Text = "Total Time";
			this.totalText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.totalText.UseMnemonic = false;
			// 
			// focusLightPicture
			// 
			this.focusLightPicture.Location = new System.Drawing.Point(0, 0);
			this.focusLightPicture.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.focusLightPicture.Name = "focusLightPicture";
			this.focusLightPicture.Size = new System.Drawing.Size(64, 59);
			this.focusLightPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.focusLightPicture.TabIndex = 9;
			this.focusLightPicture.TabStop = false;
			this.focusLightPicture.Visible = false;
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "focuslight_green.png");
			this.imageList.Images.SetKeyName(1, "focuslight_yellow.png");
			this.imageList.Images.SetKeyName(2, "focuslight_red.png");
			// 
			// focusInformation
			// 
			this.focusInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.focusInformation.Location = new System.Drawing.Point(72, 7);
			this.focusInformation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.focusInformation.Name = "focusInformation";
			this.focusInformation.Size = new System.Drawing.Size(165, 46);
			this.focusInformation.TabIndex = 10;
			this.focusInformation.Text = "focusInformation";
			this.focusInformation.Visible = false;
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 10000;
			this.toolTip.InitialDelay = 500;
			this.toolTip.IsBalloon = true;
			this.toolTip.ReshowDelay = 100;
			this.toolTip.ToolTipTitle = "Recent Task Switches";
			// 
			// TotalTimeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.focusInformation);
			this.Controls.Add(this.focusLightPicture);
			this.Controls.Add(this.totalText);
			this.Controls.Add(this.totalTimeDisplay);
			this.Controls.Add(this.subTotalText);
			this.Controls.Add(this.subTotalTimeDisplay);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "TotalTimeControl";
			this.Size = new System.Drawing.Size(703, 59);
			((System.ComponentModel.ISupportInitialize)(this.focusLightPicture)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	
		#endregion // ...Windows Control Assembly
		#endregion // ..UI
	}
}
