/*
 * Edits one countdown's duration and the actions to run when it ends: a message, a beep, launching
 * a program, playing a WAV file, restarting, resetting, starting or stopping another timer or
 * countdown, and incrementing or decrementing a counter. The dialog is constructed with the
 * countdown's GUID and a pro flag. Its properties, including the three target-GUID setters, must
 * be set before it loads, and it must be shown with a MainForm as Owner. The Load handler then
 * fills the three target combos from that owner and reselects the stored targets. Paired event
 * handlers keep each checkbox and its combo in step. On OK the inputs are checked in a fixed
 * order, and afterwards the caller reads Cancelled and the getters, which read the live controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace WatchMe
{
    public class CountdownAlertDialog : Form
    {

        #region Variables

        /// <summary>
        /// All four GUIDs start as Guid.Empty. countDownGUID identifies the countdown being edited
        /// so Load can leave it out of its own target list. The other three hold targets passed in
        /// through the GUID setters, and only Load reads them, to restore combo selections; the
        /// getters never do.
        /// </summary>
        private Guid countDownGUID = new Guid();
        private Guid startStopOtherTimerCountdownGUID = new Guid();
        private Guid incrementCounterGUID = new Guid();
        private Guid decrementCounterGUID = new Guid();

        private IContainer components = null;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.NumericUpDown hours;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown minutes;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown seconds;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox beepOnAlert;
        private System.Windows.Forms.CheckBox messageBoxOnAlert;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.CheckBox launchAppOnAlert;
        private System.Windows.Forms.CheckBox playSoundOnAlert;
        private System.Windows.Forms.OpenFileDialog launchFileDialog;
        private System.Windows.Forms.LinkLabel launchLinkLabel;
        private System.Windows.Forms.Button launchSelectButton;
        private System.Windows.Forms.PictureBox launchWarningIcon;
        private System.Windows.Forms.PictureBox soundWarningIcon;
        private System.Windows.Forms.LinkLabel soundLinkLabel;
        private System.Windows.Forms.Button soundSelectButton;
        private System.Windows.Forms.OpenFileDialog soundFileDialog;
        private System.Windows.Forms.CheckBox restart;
        private System.Windows.Forms.PictureBox proImage;
        private System.Windows.Forms.PictureBox proImage2;
        private System.Windows.Forms.CheckBox reset;
        private System.Windows.Forms.PictureBox proImage3;
        private System.Windows.Forms.CheckBox startstopTimerCountdown;
        private System.Windows.Forms.ComboBox timerCountDownCombo;
        private System.Windows.Forms.ComboBox decrementCounterCombo;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.CheckBox decrementCounter;
        private System.Windows.Forms.ComboBox incrementCounterCombo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox incrementCounter;
        /// <summary>
        /// Stays true unless saveButton_Click passes every check, so closing the dialog any other
        /// way reports a cancelled edit.
        /// </summary>
        private Boolean cancelled = true;
        #endregion

        #region Initialization

        /// <summary>
        /// pro enables the pro-only options: restart, reset, and the three target checkboxes with
        /// their combos. Without it they stay visible but disabled, while the pro icons stay
        /// clickable.
        /// </summary>
        public CountdownAlertDialog(bool pro, Guid countDownGUID)
        {
            InitializeComponent();

            restart.Enabled = pro;
            reset.Enabled = pro;
            timerCountDownCombo.Enabled = pro;
            startstopTimerCountdown.Enabled = pro;
            incrementCounter.Enabled = pro;
            incrementCounterCombo.Enabled = pro;
            decrementCounter.Enabled = pro;
            decrementCounterCombo.Enabled = pro;

            this.countDownGUID = countDownGUID;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Casts the decimal control value to short. The designer caps hours at 999 and minutes and
        /// seconds at 59, with the default floor of 0, so the cast cannot overflow. Setting a value
        /// outside that range throws ArgumentOutOfRangeException.
        /// </summary>
        public short Hours
        {
            get { return (short)hours.Value; }
            set { hours.Value = value; }
        }


        public short Minutes
        {
            get { return (short)minutes.Value; }
            set { minutes.Value = value; }
        }


        public short Seconds
        {
            get { return (short)seconds.Value; }
            set { seconds.Value = value; }
        }


        public Boolean Cancelled
        {
            get { return this.cancelled; }
        }


        public Boolean MessageOnAlert
        {
            get { return messageBoxOnAlert.Checked; }
            set { messageBoxOnAlert.Checked = value; }
        }


        public Boolean BeepOnAlert
        {
            get { return beepOnAlert.Checked; }
            set { beepOnAlert.Checked = value; }
        }


        public Boolean LaunchAppOnAlert
        {
            get { return launchAppOnAlert.Checked; }
            set { launchAppOnAlert.Checked = value; }
        }


        /// <summary>
        /// Setting the path also refreshes its display. An empty value hides the link label and the
        /// warning icon. Otherwise the label shows the path, and the warning icon appears when
        /// File.Exists returns false. The getter returns the label text, so the label is the only
        /// place the path is kept.
        /// </summary>
        public String LaunchPath
        {
            get { return launchLinkLabel.Text; }
            set
            {
                launchLinkLabel.Text = value;

                if (launchLinkLabel.Text.Length > 0)
                {
                    launchLinkLabel.Visible = true;

                    if (!File.Exists(launchLinkLabel.Text))
                    {
                        launchWarningIcon.Visible = true;
                    }
                    else
                    {
                        launchWarningIcon.Visible = false;
                    }
                }
                else
                {
                    launchLinkLabel.Visible = false;
                    launchWarningIcon.Visible = false;
                }
            }
        }


        public Boolean PlaySoundOnAlert
        {
            get { return playSoundOnAlert.Checked; }
            set { playSoundOnAlert.Checked = value; }
        }


        /// <summary>
        /// Works the same way as LaunchPath, using soundLinkLabel and soundWarningIcon.
        /// </summary>
        public String SoundPath
        {
            get { return soundLinkLabel.Text; }
            set
            {
                soundLinkLabel.Text = value;

                if (soundLinkLabel.Text.Length > 0)
                {
                    soundLinkLabel.Visible = true;

                    if (!File.Exists(soundLinkLabel.Text))
                    {
                        soundWarningIcon.Visible = true;
                    }
                    else
                    {
                        soundWarningIcon.Visible = false;
                    }
                }
                else
                {
                    soundLinkLabel.Visible = false;
                    soundWarningIcon.Visible = false;
                }
            }
        }


        public Boolean Restart
        {
            get { return restart.Checked; }
            set { restart.Checked = value; }
        }


        public Boolean Reset
        {
            get { return reset.Checked; }
            set { reset.Checked = value; }
        }

        public Boolean StartStopOtherTimerCountdown
        {
            get
            {
                return startstopTimerCountdown.Checked;
            }
            set
            {
                startstopTimerCountdown.Checked = value;
            }
        }

        /// <summary>
        /// The getter reads the live combo, not the stored field. It returns Guid.Empty when the
        /// checkbox is off or nothing is selected; otherwise it parses the selected ComboBoxItem's
        /// ID, which throws if that ID is not a GUID string. The setter only stores the value for
        /// Load to reselect, so it must be called before the dialog loads. Before Load the combo is
        /// empty and the getter returns Guid.Empty.
        /// </summary>
        public Guid StartStopOtherTimerCountdownGUID
        {
            get
            {
                if (timerCountDownCombo.SelectedItem == null || !StartStopOtherTimerCountdown)
                {
                    return Guid.Empty;
                }
                else
                {
                    var candidate = (ComboBoxItem)timerCountDownCombo.SelectedItem;
                    return Guid.Parse(candidate.ID);
                }
            }
            set
            {
                startStopOtherTimerCountdownGUID = value;
            }
        }

        public Boolean IncrementCounter
        {
            get
            {
                return incrementCounter.Checked;
            }
            set
            {
                incrementCounter.Checked = value;
            }
        }

        /// <summary>
        /// Same pattern as StartStopOtherTimerCountdownGUID, using incrementCounterCombo and the
        /// incrementCounterGUID field.
        /// </summary>
        public Guid IncrementCounterGUID
        {
            get
            {
                if (incrementCounterCombo.SelectedItem == null || !IncrementCounter)
                {
                    return Guid.Empty;
                }
                else
                {
                    var candidate = (ComboBoxItem)incrementCounterCombo.SelectedItem;
                    return Guid.Parse(candidate.ID);
                }
            }
            set
            {
                incrementCounterGUID = value;
            }
        }

        public Boolean DecrementCounter
        {
            get
            {
                return decrementCounter.Checked;
            }
            set
            {
                decrementCounter.Checked = value;
            }
        }

        /// <summary>
        /// Same pattern as StartStopOtherTimerCountdownGUID, using decrementCounterCombo and the
        /// decrementCounterGUID field.
        /// </summary>
        public Guid DecrementCounterGUID
        {
            get
            {
                if (decrementCounterCombo.SelectedItem == null || !DecrementCounter)
                {
                    return Guid.Empty;
                }
                else
                {
                    var candidate = (ComboBoxItem)decrementCounterCombo.SelectedItem;
                    return Guid.Parse(candidate.ID);
                }
            }
            set
            {
                decrementCounterGUID = value;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Leaves cancelled true; the form's CancelButton also routes the Escape key here.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// The checks run in this order: a zero duration, a launch or sound option without a chosen
        /// path, then a target option without a selection. The first failure warns and returns,
        /// leaving the dialog open. For example, 0h 0m 0s is rejected, while 0h 0m 1s with no
        /// options checked passes. saveButton is the AcceptButton, so Enter runs the same checks.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {

            if (this.Hours == 0 && this.Minutes == 0 && this.Seconds == 0)
            {

                MessageBox.Show("You cannot set the time to 00:00:00. Please pick a new time value before continuing.",
                    "Invalid Time Selcted",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;
            }
            else if (this.LaunchAppOnAlert && this.LaunchPath.Length == 0)
            {

                MessageBox.Show("You must choose an application to launch before continuing.",
                    "No Launch Application Selected",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;

            }
            else if (this.PlaySoundOnAlert && this.SoundPath.Length == 0)
            {

                MessageBox.Show("You must select a sound file to play before continuing.",
                    "No Sound File Selected",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;

            }
            else if (this.StartStopOtherTimerCountdown && StartStopOtherTimerCountdownGUID == Guid.Empty)
            {
                MessageBox.Show("You must pick a Timer or Countdown when choosing to Start/Stop another Timer/Countdown.",
                    "No Timer/Countdown Selected",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;
            }
            else if ((this.IncrementCounter && IncrementCounterGUID == Guid.Empty) || (this.DecrementCounter && DecrementCounterGUID == Guid.Empty))
            {
                MessageBox.Show("You must pick a Counter when choosing to Increment or Decrement a Counter.",
                    "No Counter Selected",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;
            }
            else
            {

                // Only full success clears the flag before closing.
                this.cancelled = false;
                this.Close();

            }
        }


        /// <summary>
        /// The dialog result is not checked, so the path becomes whatever FileName holds once the
        /// dialog closes. An empty name hides the link label through the LaunchPath setter.
        /// </summary>
        private void launchSelectButton_Click(object sender, EventArgs e)
        {
            this.launchFileDialog.ShowDialog();
            this.LaunchPath = this.launchFileDialog.FileName;
        }


        private void launchLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Acts only while the file exists: it marks the link visited and passes the path to
            // Program.Open.
            if (File.Exists(this.launchLinkLabel.Text))
            {

                this.launchLinkLabel.LinkVisited = true;
                Program.Open(this.launchLinkLabel.Text);

            }
        }


        /// <summary>
        /// Same flow as launchSelectButton_Click; the dialog's filter offers only .wav files.
        /// </summary>
        private void soundSelectButton_Click(object sender, EventArgs e)
        {
            this.soundFileDialog.ShowDialog();
            this.SoundPath = this.soundFileDialog.FileName;
        }


        private void soundLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Previews the chosen file while it exists. SoundPlayer.Play returns at once and plays
            // the WAV on another thread.
            if (File.Exists(this.soundLinkLabel.Text))
            {

                System.Media.SoundPlayer player = new System.Media.SoundPlayer(this.soundLinkLabel.Text);
                player.Play();

            }
        }


        /// <summary>
        /// Shared Click handler for all five pro icons; it passes a fixed help address to
        /// Program.Open.
        /// </summary>
        private void proImage_Click(object sender, EventArgs e)
        {
            Program.Open("http://www.vendor.example/help/go-pro/");
        }

        #endregion

        #region Overrides

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip, so disposing it here releases that as well.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CountdownAlertDialog));
            this.label = new System.Windows.Forms.Label();
            this.hours = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.minutes = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.seconds = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.decrementCounterCombo = new System.Windows.Forms.ComboBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.decrementCounter = new System.Windows.Forms.CheckBox();
            this.incrementCounterCombo = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.incrementCounter = new System.Windows.Forms.CheckBox();
            this.timerCountDownCombo = new System.Windows.Forms.ComboBox();
            this.proImage3 = new System.Windows.Forms.PictureBox();
            this.startstopTimerCountdown = new System.Windows.Forms.CheckBox();
            this.proImage2 = new System.Windows.Forms.PictureBox();
            this.reset = new System.Windows.Forms.CheckBox();
            this.proImage = new System.Windows.Forms.PictureBox();
            this.restart = new System.Windows.Forms.CheckBox();
            this.soundWarningIcon = new System.Windows.Forms.PictureBox();
            this.launchWarningIcon = new System.Windows.Forms.PictureBox();
            this.soundLinkLabel = new System.Windows.Forms.LinkLabel();
            this.soundSelectButton = new System.Windows.Forms.Button();
            this.launchLinkLabel = new System.Windows.Forms.LinkLabel();
            this.launchSelectButton = new System.Windows.Forms.Button();
            this.playSoundOnAlert = new System.Windows.Forms.CheckBox();
            this.launchAppOnAlert = new System.Windows.Forms.CheckBox();
            this.beepOnAlert = new System.Windows.Forms.CheckBox();
            this.messageBoxOnAlert = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.launchFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.soundFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.hours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seconds)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proImage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proImage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.soundWarningIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.launchWarningIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label.Location = new System.Drawing.Point(53, 11);
            this.label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(56, 25);
            this.label.TabIndex = 0;
            this.label.Text = "Time";
            // 
            // hours
            // 
            this.hours.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hours.Location = new System.Drawing.Point(119, 6);
            this.hours.Margin = new System.Windows.Forms.Padding(4);
            this.hours.Maximum = new decimal(new int[] {
                999,
                0,
                0,
                0});
            this.hours.Name = "hours";
            this.hours.Size = new System.Drawing.Size(67, 30);
            this.hours.TabIndex = 1;
            this.hours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(181, 11);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 25);
            this.label2.TabIndex = 4;
            this.label2.Text = "h : ";
            // 
            // minutes
            // 
            this.minutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minutes.Location = new System.Drawing.Point(217, 6);
            this.minutes.Margin = new System.Windows.Forms.Padding(4);
            this.minutes.Maximum = new decimal(new int[] {
                59,
                0,
                0,
                0});
            this.minutes.Name = "minutes";
            this.minutes.Size = new System.Drawing.Size(67, 30);
            this.minutes.TabIndex = 2;
            this.minutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.minutes.Value = new decimal(new int[] {
                5,
                0,
                0,
                0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(281, 11);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 25);
            this.label3.TabIndex = 5;
            this.label3.Text = "m : ";
            // 
            // seconds
            // 
            this.seconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.seconds.Location = new System.Drawing.Point(324, 6);
            this.seconds.Margin = new System.Windows.Forms.Padding(4);
            this.seconds.Maximum = new decimal(new int[] {
                59,
                0,
                0,
                0});
            this.seconds.Name = "seconds";
            this.seconds.Size = new System.Drawing.Size(67, 30);
            this.seconds.TabIndex = 3;
            this.seconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(387, 10);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 25);
            this.label4.TabIndex = 6;
            this.label4.Text = "s";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(490, 468);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(79, 28);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(408, 468);
            this.saveButton.Margin = new System.Windows.Forms.Padding(4);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(71, 28);
            this.saveButton.TabIndex = 0;
            this.saveButton.Text = "&Ok";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.decrementCounterCombo);
            this.groupBox1.Controls.Add(this.pictureBox2);
            this.groupBox1.Controls.Add(this.decrementCounter);
            this.groupBox1.Controls.Add(this.incrementCounterCombo);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.incrementCounter);
            this.groupBox1.Controls.Add(this.timerCountDownCombo);
            this.groupBox1.Controls.Add(this.proImage3);
            this.groupBox1.Controls.Add(this.startstopTimerCountdown);
            this.groupBox1.Controls.Add(this.proImage2);
            this.groupBox1.Controls.Add(this.reset);
            this.groupBox1.Controls.Add(this.proImage);
            this.groupBox1.Controls.Add(this.restart);
            this.groupBox1.Controls.Add(this.soundWarningIcon);
            this.groupBox1.Controls.Add(this.launchWarningIcon);
            this.groupBox1.Controls.Add(this.soundLinkLabel);
            this.groupBox1.Controls.Add(this.soundSelectButton);
            this.groupBox1.Controls.Add(this.launchLinkLabel);
            this.groupBox1.Controls.Add(this.launchSelectButton);
            this.groupBox1.Controls.Add(this.playSoundOnAlert);
            this.groupBox1.Controls.Add(this.launchAppOnAlert);
            this.groupBox1.Controls.Add(this.beepOnAlert);
            this.groupBox1.Controls.Add(this.messageBoxOnAlert);
            this.groupBox1.Location = new System.Drawing.Point(13, 49);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(556, 411);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "When the count down ends";
            // 
            // decrementCounterCombo
            // 
            this.decrementCounterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.decrementCounterCombo.FormattingEnabled = true;
            this.decrementCounterCombo.Location = new System.Drawing.Point(25, 272);
            this.decrementCounterCombo.Name = "decrementCounterCombo";
            this.decrementCounterCombo.Size = new System.Drawing.Size(524, 24);
            this.decrementCounterCombo.TabIndex = 25;
            this.decrementCounterCombo.SelectedIndexChanged += new System.EventHandler(this.decrementCounterCombo_SelectedIndexChanged);
            this.decrementCounterCombo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.decrementCounterCombo_KeyDown);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Image = global::WatchMe.Properties.Resources.pro_icon;
            this.pictureBox2.Location = new System.Drawing.Point(173, 251);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(29, 14);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 24;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.proImage_Click);
            // 
            // decrementCounter
            // 
            this.decrementCounter.AutoSize = true;
            this.decrementCounter.Location = new System.Drawing.Point(8, 250);
            this.decrementCounter.Margin = new System.Windows.Forms.Padding(4);
            this.decrementCounter.Name = "decrementCounter";
            this.decrementCounter.Size = new System.Drawing.Size(165, 21);
            this.decrementCounter.TabIndex = 23;
            this.decrementCounter.Text = "Decrement a Counter";
            this.toolTip.SetToolTip(this.decrementCounter, "Select this option if you want this Countdown to alert you (via the other options" +
            " selected) and then start or stop another Timer or Countdown.");
            this.decrementCounter.UseVisualStyleBackColor = true;
            this.decrementCounter.CheckedChanged += new System.EventHandler(this.decrementCounter_CheckedChanged);
            // 
            // incrementCounterCombo
            // 
            this.incrementCounterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.incrementCounterCombo.FormattingEnabled = true;
            this.incrementCounterCombo.Location = new System.Drawing.Point(25, 216);
            this.incrementCounterCombo.Name = "incrementCounterCombo";
            this.incrementCounterCombo.Size = new System.Drawing.Size(524, 24);
            this.incrementCounterCombo.TabIndex = 22;
            this.incrementCounterCombo.SelectedIndexChanged += new System.EventHandler(this.incrementCounterCombo_SelectedIndexChanged);
            this.incrementCounterCombo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.incrementCounterCombo_KeyDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::WatchMe.Properties.Resources.pro_icon;
            this.pictureBox1.Location = new System.Drawing.Point(163, 195);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(29, 14);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 21;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.proImage_Click);
            // 
            // incrementCounter
            // 
            this.incrementCounter.AutoSize = true;
            this.incrementCounter.Location = new System.Drawing.Point(8, 194);
            this.incrementCounter.Margin = new System.Windows.Forms.Padding(4);
            this.incrementCounter.Name = "incrementCounter";
            this.incrementCounter.Size = new System.Drawing.Size(158, 21);
            this.incrementCounter.TabIndex = 20;
            this.incrementCounter.Text = "Increment a Counter";
            this.toolTip.SetToolTip(this.incrementCounter, "Select this option if you want this Countdown to alert you (via the other options" +
            " selected) and then start or stop another Timer or Countdown.");
            this.incrementCounter.UseVisualStyleBackColor = true;
            this.incrementCounter.CheckedChanged += new System.EventHandler(this.incrementCounter_CheckedChanged);
            // 
            // timerCountDownCombo
            // 
            this.timerCountDownCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timerCountDownCombo.FormattingEnabled = true;
            this.timerCountDownCombo.Location = new System.Drawing.Point(25, 163);
            this.timerCountDownCombo.Name = "timerCountDownCombo";
            this.timerCountDownCombo.Size = new System.Drawing.Size(524, 24);
            this.timerCountDownCombo.TabIndex = 19;
            this.timerCountDownCombo.SelectedIndexChanged += new System.EventHandler(this.timerCountDownCombo_SelectedIndexChanged);
            this.timerCountDownCombo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.timerCountDownCombo_KeyDown);
            // 
            // proImage3
            // 
            this.proImage3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.proImage3.Image = global::WatchMe.Properties.Resources.pro_icon;
            this.proImage3.Location = new System.Drawing.Point(269, 141);
            this.proImage3.Margin = new System.Windows.Forms.Padding(4);
            this.proImage3.Name = "proImage3";
            this.proImage3.Size = new System.Drawing.Size(29, 14);
            this.proImage3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.proImage3.TabIndex = 18;
            this.proImage3.TabStop = false;
            this.proImage3.Click += new System.EventHandler(this.proImage_Click);
            // 
            // startstopTimerCountdown
            // 
            this.startstopTimerCountdown.AutoSize = true;
            this.startstopTimerCountdown.Location = new System.Drawing.Point(8, 141);
            this.startstopTimerCountdown.Margin = new System.Windows.Forms.Padding(4);
            this.startstopTimerCountdown.Name = "startstopTimerCountdown";
            this.startstopTimerCountdown.Size = new System.Drawing.Size(260, 21);
            this.startstopTimerCountdown.TabIndex = 17;
            this.startstopTimerCountdown.Text = "Start/Stop another Timer/Countdown";
            this.toolTip.SetToolTip(this.startstopTimerCountdown, "Select this option if you want this Countdown to alert you (via the other options" +
            " selected) and then start or stop another Timer or Countdown.");
            this.startstopTimerCountdown.UseVisualStyleBackColor = true;
            this.startstopTimerCountdown.CheckedChanged += new System.EventHandler(this.startstopTimerCountdown_CheckedChanged);
            // 
            // proImage2
            // 
            this.proImage2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.proImage2.Image = global::WatchMe.Properties.Resources.pro_icon;
            this.proImage2.Location = new System.Drawing.Point(76, 113);
            this.proImage2.Margin = new System.Windows.Forms.Padding(4);
            this.proImage2.Name = "proImage2";
            this.proImage2.Size = new System.Drawing.Size(29, 14);
            this.proImage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.proImage2.TabIndex = 16;
            this.proImage2.TabStop = false;
            this.proImage2.Click += new System.EventHandler(this.proImage_Click);
            // 
            // reset
            // 
            this.reset.AutoSize = true;
            this.reset.Location = new System.Drawing.Point(8, 112);
            this.reset.Margin = new System.Windows.Forms.Padding(4);
            this.reset.Name = "reset";
            this.reset.Size = new System.Drawing.Size(67, 21);
            this.reset.TabIndex = 3;
            this.reset.Text = "Reset";
            this.toolTip.SetToolTip(this.reset, "Select this option if you want this Countdown to alert you (via the other options" +
            " selected) and then reset itself.");
            this.reset.UseVisualStyleBackColor = true;
            // 
            // proImage
            // 
            this.proImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.proImage.Image = global::WatchMe.Properties.Resources.pro_icon;
            this.proImage.Location = new System.Drawing.Point(106, 83);
            this.proImage.Margin = new System.Windows.Forms.Padding(4);
            this.proImage.Name = "proImage";
            this.proImage.Size = new System.Drawing.Size(29, 14);
            this.proImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.proImage.TabIndex = 14;
            this.proImage.TabStop = false;
            this.proImage.Click += new System.EventHandler(this.proImage_Click);
            // 
            // restart
            // 
            this.restart.AutoSize = true;
            this.restart.Location = new System.Drawing.Point(8, 83);
            this.restart.Margin = new System.Windows.Forms.Padding(4);
            this.restart.Name = "restart";
            this.restart.Size = new System.Drawing.Size(99, 21);
            this.restart.TabIndex = 2;
            this.restart.Text = "Start again";
            this.toolTip.SetToolTip(this.restart, "Select this option if you want this Countdown to alert you (via the other options" +
            " selected) and then start again.");
            this.restart.UseVisualStyleBackColor = true;
            // 
            // soundWarningIcon
            // 
            this.soundWarningIcon.Image = ((System.Drawing.Image)(resources.GetObject("soundWarningIcon.Image")));
            this.soundWarningIcon.Location = new System.Drawing.Point(12, 385);
            this.soundWarningIcon.Margin = new System.Windows.Forms.Padding(4);
            this.soundWarningIcon.Name = "soundWarningIcon";
            this.soundWarningIcon.Size = new System.Drawing.Size(21, 20);
            this.soundWarningIcon.TabIndex = 12;
            this.soundWarningIcon.TabStop = false;
            this.toolTip.SetToolTip(this.soundWarningIcon, "This path does not appear to exist on this computer.");
            this.soundWarningIcon.Visible = false;
            // 
            // launchWarningIcon
            // 
            this.launchWarningIcon.Image = ((System.Drawing.Image)(resources.GetObject("launchWarningIcon.Image")));
            this.launchWarningIcon.Location = new System.Drawing.Point(12, 331);
            this.launchWarningIcon.Margin = new System.Windows.Forms.Padding(4);
            this.launchWarningIcon.Name = "launchWarningIcon";
            this.launchWarningIcon.Size = new System.Drawing.Size(21, 20);
            this.launchWarningIcon.TabIndex = 8;
            this.launchWarningIcon.TabStop = false;
            this.toolTip.SetToolTip(this.launchWarningIcon, "This path does not appear to exist on this computer.");
            this.launchWarningIcon.Visible = false;
            // 
            // soundLinkLabel
            // 
            this.soundLinkLabel.AutoEllipsis = true;
            this.soundLinkLabel.Location = new System.Drawing.Point(34, 382);
            this.soundLinkLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.soundLinkLabel.Name = "soundLinkLabel";
            this.soundLinkLabel.Size = new System.Drawing.Size(391, 20);
            this.soundLinkLabel.TabIndex = 9;
            this.soundLinkLabel.Visible = false;
            this.soundLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.soundLinkLabel_LinkClicked);
            // 
            // soundSelectButton
            // 
            this.soundSelectButton.Location = new System.Drawing.Point(150, 355);
            this.soundSelectButton.Margin = new System.Windows.Forms.Padding(4);
            this.soundSelectButton.Name = "soundSelectButton";
            this.soundSelectButton.Size = new System.Drawing.Size(75, 28);
            this.soundSelectButton.TabIndex = 8;
            this.soundSelectButton.Text = "Choose";
            this.soundSelectButton.UseVisualStyleBackColor = true;
            this.soundSelectButton.Click += new System.EventHandler(this.soundSelectButton_Click);
            // 
            // launchLinkLabel
            // 
            this.launchLinkLabel.AutoEllipsis = true;
            this.launchLinkLabel.Location = new System.Drawing.Point(34, 331);
            this.launchLinkLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.launchLinkLabel.Name = "launchLinkLabel";
            this.launchLinkLabel.Size = new System.Drawing.Size(391, 25);
            this.launchLinkLabel.TabIndex = 6;
            this.launchLinkLabel.Visible = false;
            this.launchLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.launchLinkLabel_LinkClicked);
            // 
            // launchSelectButton
            // 
            this.launchSelectButton.Location = new System.Drawing.Point(239, 302);
            this.launchSelectButton.Margin = new System.Windows.Forms.Padding(4);
            this.launchSelectButton.Name = "launchSelectButton";
            this.launchSelectButton.Size = new System.Drawing.Size(75, 28);
            this.launchSelectButton.TabIndex = 5;
            this.launchSelectButton.Text = "Choose";
            this.launchSelectButton.UseVisualStyleBackColor = true;
            this.launchSelectButton.Click += new System.EventHandler(this.launchSelectButton_Click);
            // 
            // playSoundOnAlert
            // 
            this.playSoundOnAlert.AutoSize = true;
            this.playSoundOnAlert.Location = new System.Drawing.Point(8, 360);
            this.playSoundOnAlert.Margin = new System.Windows.Forms.Padding(4);
            this.playSoundOnAlert.Name = "playSoundOnAlert";
            this.playSoundOnAlert.Size = new System.Drawing.Size(138, 21);
            this.playSoundOnAlert.TabIndex = 7;
            this.playSoundOnAlert.Text = " Play a sound file";
            this.playSoundOnAlert.UseVisualStyleBackColor = true;
            // 
            // launchAppOnAlert
            // 
            this.launchAppOnAlert.AutoSize = true;
            this.launchAppOnAlert.Location = new System.Drawing.Point(8, 307);
            this.launchAppOnAlert.Margin = new System.Windows.Forms.Padding(4);
            this.launchAppOnAlert.Name = "launchAppOnAlert";
            this.launchAppOnAlert.Size = new System.Drawing.Size(223, 21);
            this.launchAppOnAlert.TabIndex = 4;
            this.launchAppOnAlert.Text = "Launch an external application";
            this.launchAppOnAlert.UseVisualStyleBackColor = true;
            // 
            // beepOnAlert
            // 
            this.beepOnAlert.AutoSize = true;
            this.beepOnAlert.Location = new System.Drawing.Point(9, 54);
            this.beepOnAlert.Margin = new System.Windows.Forms.Padding(4);
            this.beepOnAlert.Name = "beepOnAlert";
            this.beepOnAlert.Size = new System.Drawing.Size(63, 21);
            this.beepOnAlert.TabIndex = 1;
            this.beepOnAlert.Text = "Beep";
            this.beepOnAlert.UseVisualStyleBackColor = true;
            // 
            // messageBoxOnAlert
            // 
            this.messageBoxOnAlert.AutoSize = true;
            this.messageBoxOnAlert.Location = new System.Drawing.Point(9, 25);
            this.messageBoxOnAlert.Margin = new System.Windows.Forms.Padding(4);
            this.messageBoxOnAlert.Name = "messageBoxOnAlert";
            this.messageBoxOnAlert.Size = new System.Drawing.Size(163, 21);
            this.messageBoxOnAlert.TabIndex = 0;
            this.messageBoxOnAlert.Text = "Show a message box";
            this.messageBoxOnAlert.UseVisualStyleBackColor = true;
            // 
            // launchFileDialog
            // 
            this.launchFileDialog.Filter = "Applications|*.exe|Batch Files|*.bat";
            // 
            // soundFileDialog
            // 
            this.soundFileDialog.Filter = "Sound Files|*.wav";
            // 
            // CountdownAlertDialog
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(580, 502);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.seconds);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.minutes);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.hours);
            this.Controls.Add(this.label);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CountdownAlertDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Countdown";
            this.Load += new System.EventHandler(this.CountdownAlertDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.hours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seconds)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proImage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proImage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.soundWarningIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.launchWarningIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Runs when the form loads, after the caller has set the properties. It casts Owner to
        /// MainForm, so showing the dialog without a MainForm owner throws here. It rebuilds the
        /// three target combos and restores each stored target only if its checkbox was checked.
        /// Any checkbox left without a selection is then cleared.
        /// </summary>
        private void CountdownAlertDialog_Load(object sender, EventArgs e)
        {
            timerCountDownCombo.Items.Clear();
            var timersAndCountdowns = ((MainForm)Owner).GetListOfTimersAndCountdowns();

            foreach (var timerItem in timersAndCountdowns)
            {
                // Compares the edited countdown's GUID, in its default string form, with each
                // item's ID so a countdown cannot target itself. An ID written in another GUID
                // format would not match.
                if (!(this.countDownGUID.ToString().Equals(timerItem.ID)))
                {
                    timerCountDownCombo.Items.Add(timerItem);
                }
            }

            // Selecting the matching item raises SelectedIndexChanged, which keeps the checkbox
            // checked. A stored GUID with no matching item leaves the index at -1.
            if (this.startstopTimerCountdown.Checked &&
                !this.startStopOtherTimerCountdownGUID.Equals(Guid.Empty))
            {
                foreach (var timerItem in timerCountDownCombo.Items)
                {
                    if (((ComboBoxItem)timerItem).ID == this.startStopOtherTimerCountdownGUID.ToString())
                    {
                        timerCountDownCombo.SelectedItem = timerItem;
                        break;
                    }
                }
            }

            // Unchecking raises startstopTimerCountdown_CheckedChanged, which sets the index to -1
            // again.
            if (timerCountDownCombo.SelectedIndex == -1)
            {
                // no timer/countdown is selected, don't allow this option to be checked
                this.startstopTimerCountdown.Checked = false;
            }

            incrementCounterCombo.Items.Clear();
            decrementCounterCombo.Items.Clear();
            var counters = ((MainForm)Owner).GetListOfCounters();

            // The same counter objects go into both combos, so one counter can be chosen for
            // increment, decrement or both.
            foreach (var counter in counters)
            {
                this.decrementCounterCombo.Items.Add(counter);
                this.incrementCounterCombo.Items.Add(counter);
            }

            // Restores the increment target the same way as the timer target above, matching on
            // the GUID's default string form.
            if (this.incrementCounter.Checked &&
                !this.incrementCounterGUID.Equals(Guid.Empty))
            {
                foreach (var counterItem in incrementCounterCombo.Items)
                {
                    if (((ComboBoxItem)counterItem).ID == this.incrementCounterGUID.ToString())
                    {
                        incrementCounterCombo.SelectedItem = counterItem;
                        break;
                    }
                }
            }

            if (incrementCounterCombo.SelectedIndex == -1)
            {
                // no counter is selected, don't allow this option to be checked
                this.incrementCounter.Checked = false;
            }

            // Restores the decrement target by the same matching.
            if (this.decrementCounter.Checked &&
                !this.decrementCounterGUID.Equals(Guid.Empty))
            {
                foreach (var counterItem in decrementCounterCombo.Items)
                {
                    if (((ComboBoxItem)counterItem).ID == this.decrementCounterGUID.ToString())
                    {
                        decrementCounterCombo.SelectedItem = counterItem;
                        break;
                    }
                }
            }

            if (decrementCounterCombo.SelectedIndex == -1)
            {
                // no counter is selected, don't allow this option to be checked
                this.decrementCounter.Checked = false;
            }
        }

        /// <summary>
        /// Choosing an item checks the box, and clearing the selection unchecks it. Together with
        /// startstopTimerCountdown_CheckedChanged, this stops a selection from sitting under an
        /// unchecked box. A box checked by hand can still have no selection, which saveButton_Click
        /// rejects.
        /// </summary>
        private void timerCountDownCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.startstopTimerCountdown.Checked = (!(timerCountDownCombo.SelectedIndex == -1));
        }

        /// <summary>
        /// A DropDownList combo offers no text to delete, so the Delete key gives the user a way to
        /// clear a choice. The resulting index change unchecks the box.
        /// </summary>
        private void timerCountDownCombo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                timerCountDownCombo.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Same coupling as timerCountDownCombo_SelectedIndexChanged, for the increment option.
        /// </summary>
        private void incrementCounterCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.incrementCounter.Checked = (!(incrementCounterCombo.SelectedIndex == -1));
        }

        /// <summary>
        /// Delete clears the increment choice, which unchecks incrementCounter through the handler
        /// above.
        /// </summary>
        private void incrementCounterCombo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                incrementCounterCombo.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Same coupling as timerCountDownCombo_SelectedIndexChanged, for the decrement option.
        /// </summary>
        private void decrementCounterCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.decrementCounter.Checked = (!(decrementCounterCombo.SelectedIndex == -1));
        }

        /// <summary>
        /// Delete clears the decrement choice, which unchecks decrementCounter through the handler
        /// above.
        /// </summary>
        private void decrementCounterCombo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                decrementCounterCombo.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Unchecking drops the selection, so a later recheck starts from an empty combo. Checking
        /// leaves the combo alone so the user can pick a target next.
        /// </summary>
        private void startstopTimerCountdown_CheckedChanged(object sender, EventArgs e)
        {
            if (!startstopTimerCountdown.Checked)
            {
                // clear selected TimerCountDown combo
                this.timerCountDownCombo.SelectedIndex = -1;
                
            }
        }

        /// <summary>
        /// Same rule as startstopTimerCountdown_CheckedChanged, for the increment combo.
        /// </summary>
        private void incrementCounter_CheckedChanged(object sender, EventArgs e)
        {
            if (!incrementCounter.Checked)
            { 
                // clear selected incrementCounter combo
                this.incrementCounterCombo.SelectedIndex = -1;

            }
        }

        /// <summary>
        /// Same rule as startstopTimerCountdown_CheckedChanged, for the decrement combo.
        /// </summary>
        private void decrementCounter_CheckedChanged(object sender, EventArgs e)
        {
            if (!decrementCounter.Checked)
            {
                // clear selected decrementCounter combo
                this.decrementCounterCombo.SelectedIndex = -1;

            }
        }
    }
}
