/*
 * A topmost dialog that fades in from fully transparent and flashes its window until it closes.
 * Opacity starts at 0, and Shown enables a 25 ms timer that adds 0.05 per tick, so full opacity
 * takes about 20 ticks, roughly half a second. Load starts the flashing and FormClosing stops it.
 * An optional SoundPlayer is stopped only in the Ok button's click handler, which Enter and Escape
 * also reach through AcceptButton and CancelButton.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace WatchMe
{
    public class NotificationBox : Form
    {
        public string NotificationText
        {
            get => notificationText.Text;
            set => notificationText.Text = value;
        }

        public string Title
        {
            get => Text;
            set => Text = value;
        }

        private SoundPlayer soundPlayer;

        private IContainer components;
        private System.Windows.Forms.Timer fadeTimer;
        private ImageList iconList;
        private Button closeButton;
        private Label notificationText;

        /// <summary>
        /// The parameterless constructor leaves soundPlayer null, which is why closeButton_Click
        /// uses ?. on it.
        /// </summary>
        public NotificationBox(SoundPlayer soundPlayer) : this()
        {
            this.soundPlayer = soundPlayer;
        }

        public NotificationBox()
        {
            InitializeComponent();
        }
      
        private void NotificationBox_Shown(object sender, EventArgs e)
        {
            fadeTimer.Enabled = true;
        }

        private void fadeTimer_Tick(object sender, EventArgs e)
        {
            // The check uses >= because repeated 0.05 steps may not land exactly on 1.0.
            // Form.Opacity clamps at 1, so the timer stops on the tick after the value saturates.
            if (Opacity >= 1.0)
                fadeTimer.Enabled = false;
            else
                Opacity += 0.05;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            soundPlayer?.Stop();
            Close();
        }

        private void NotificationBox_Load(object sender, EventArgs e)
        {
            FlashWindow.Start( this );
        }

        private void NotificationBox_FormClosing( object sender, FormClosingEventArgs e )
        {
            FlashWindow.Stop( this );
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NotificationBox));
            fadeTimer = new System.Windows.Forms.Timer(components);
            iconList = new ImageList(components);
            closeButton = new Button();
            notificationText = new Label();
            SuspendLayout();

            fadeTimer.Interval = 25;
            fadeTimer.Tick += new EventHandler(fadeTimer_Tick);

            iconList.ImageStream = (ImageListStreamer)resources.GetObject("iconList.ImageStream");
            iconList.TransparentColor = Color.Transparent;
            iconList.Images.SetKeyName(0, "Notificaiton-Error.png");
            iconList.Images.SetKeyName(1, "Notificaiton-Warning.png");

            closeButton.Anchor = AnchorStyles.Bottom;
            closeButton.DialogResult = DialogResult.OK;
            closeButton.Location = new Point(155, 92);
            closeButton.Margin = new Padding(4);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(81, 28);
            closeButton.TabIndex = 2;
            closeButton.Text = "&Ok";
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new EventHandler(closeButton_Click);

            notificationText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            notificationText.BackColor = Color.Transparent;
            notificationText.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            notificationText.Location = new Point(16, 11);
            notificationText.Margin = new Padding(4, 0, 4, 0);
            notificationText.Name = "notificationText";
            notificationText.Size = new Size(359, 78);
            notificationText.TabIndex = 0;
            notificationText.Text = "notificationText";
            notificationText.TextAlign = ContentAlignment.TopCenter;

            AcceptButton = closeButton;
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImageLayout = ImageLayout.Center;
            CancelButton = closeButton;
            ClientSize = new Size(391, 127);
            Controls.Add(closeButton);
            Controls.Add(notificationText);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NotificationBox";
            Opacity = 0D;
            Padding = new Padding(4);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "NotificationBox";
            TopMost = true;
            FormClosing += new FormClosingEventHandler(NotificationBox_FormClosing);
            Load += new EventHandler(NotificationBox_Load);
            Shown += new EventHandler(NotificationBox_Shown);
            ResumeLayout(false);
        }
    }
}
