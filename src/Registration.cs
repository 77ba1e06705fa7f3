/*
 * A dialog that takes an email and a key to unlock Pro features and stores them on the owning
 * MainForm. Load copies the saved email and key from the owner and runs CheckReg, so a pair that
 * already checks out opens the form locked as "Already Pro". CheckReg asks MainForm.CheckKey and
 * switches the inputs and AcceptButton between a locked state and an editable state.
 * registerButton_Click writes the values back and sets Pro only when that check passes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace WatchMe
{
    public partial class Registration : Form
    {
        private IContainer components;
        private PictureBox proPicture;
        private LinkLabel donationLabel;
        private Label label1;
        private Label label2;
        private TextBox email;
        private TextBox key;
        private Button registerButton;
        private Label label3;
        private Label label4;
        private Button closeButton;
        private GroupBox groupBox1;

        public Registration()
        {
            InitializeComponent();
        }

        private void donationLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Program.Open("http://www.aldalin.example/donate/");
        }

        private void registerButton_Click(object sender, EventArgs e)
        {
            // CheckReg validates and also locks the inputs on success, so the form is already in
            // its locked state when the message appears.
            if ( CheckReg() )
            {
                ( (MainForm) Owner ).RegEmail = email.Text;
                ( (MainForm) Owner ).RegKey = key.Text;
                ( (MainForm) Owner ).Pro = true;

                MessageBox.Show( this, "Congratulations - you have gone pro!", "Success!", MessageBoxButtons.OK, MessageBoxIcon.Information );
                // On failure the form stays open with the inputs enabled for another try.
                Close();
            }
            else
                MessageBox.Show( this, "The key you entered is invalid. Please check your email and key values and try again.", "Invalid Key", MessageBoxButtons.OK, MessageBoxIcon.Warning );
        }

        private bool CheckReg()
        {
            // The owner decides validity; this method only switches the UI to match the result.
            if ( ( (MainForm) Owner ).CheckKey( email.Text, key.Text) )
            {
                registerButton.Text = "Already Pro";
                registerButton.Enabled = false;
                email.Enabled = false;
                key.Enabled = false;
                // Focus and Enter move to Close, because the register button is now disabled.
                closeButton.Focus();
                AcceptButton = closeButton;

                return true;
            }
            else
            {
                // This restores the original caption, including the & mnemonic for Alt+P.
                registerButton.Text = "Go &Pro";
                registerButton.Enabled = true;
                email.Enabled = true;
                key.Enabled = true;
                AcceptButton = registerButton;

                return false;
            }
        }

        private void Registration_Load( object sender, EventArgs e )
        {
            email.Text = ( (MainForm) Owner ).RegEmail;
            key.Text = ( (MainForm) Owner ).RegKey;

            // The result is ignored here; on load only the resulting UI state matters.
            CheckReg();
        }

        private void closeButton_Click( object sender, EventArgs e )
        {
            Close();
        }

        private void proPicture_Click( object sender, EventArgs e )
        {
            Program.Open("http://www.aldalin.example/help/go-pro/");
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
                components.Dispose();

            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager( typeof( Registration ) );
            proPicture = new PictureBox();
            donationLabel = new LinkLabel();
            label1 = new Label();
            label2 = new Label();
            email = new TextBox();
            key = new TextBox();
            registerButton = new Button();
            label3 = new Label();
            label4 = new Label();
            closeButton = new Button();
            groupBox1 = new GroupBox();
            ( (ISupportInitialize) proPicture ).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();

            proPicture.Cursor = Cursors.Hand;
            proPicture.Image = Properties.Resources.pro_icon;
            proPicture.Location = new Point( 23, 25 );
            proPicture.Name = "proPicture";
            proPicture.Size = new Size( 29, 14 );
            proPicture.SizeMode = PictureBoxSizeMode.AutoSize;
            proPicture.TabIndex = 0;
            proPicture.TabStop = false;
            proPicture.Click += new EventHandler( proPicture_Click );

            donationLabel.AutoSize = true;
            donationLabel.Cursor = Cursors.Hand;
            donationLabel.Font = new Font( "Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0 );
            donationLabel.Location = new Point( 122, 57 );
            donationLabel.Name = "donationLabel";
            donationLabel.Size = new Size( 113, 17 );
            donationLabel.TabIndex = 3;
            donationLabel.TabStop = true;
            donationLabel.Text = "Make a donation";
            donationLabel.LinkClicked += new LinkLabelLinkClickedEventHandler( donationLabel_LinkClicked );

            label1.Location = new Point( 67, 12 );
            label1.Name = "label1";
            label1.Size = new Size( 278, 45 );
            label1.TabIndex = 0;
            label1.Text = "If you like this application and decide to make a donation, you will receive a key via email that will unlock the various \"Pro\" features available in WatchMe.";

            label2.Location = new Point( 9, 16 );
            label2.Name = "label2";
            label2.Size = new Size( 314, 44 );
            label2.TabIndex = 0;
            label2.Text = "If you have already received your key, enter the information below and click the \"Go Pro\" button.\r\nThank you again for supporting WatchMe!";
            label2.TextAlign = ContentAlignment.TopCenter;

            email.Location = new Point( 70, 62 );
            email.Name = "email";
            email.Size = new Size( 228, 20 );
            email.TabIndex = 2;

            key.Location = new Point( 70, 88 );
            key.Name = "key";
            key.Size = new Size( 228, 20 );
            key.TabIndex = 4;

            registerButton.AutoSize = true;
            registerButton.Location = new Point( 127, 114 );
            registerButton.Name = "registerButton";
            registerButton.Size = new Size( 75, 23 );
            registerButton.TabIndex = 5;
            registerButton.Text = "Go &Pro";
            registerButton.UseVisualStyleBackColor = true;
            registerButton.Click += new EventHandler( registerButton_Click );

            label3.AutoSize = true;
            label3.Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0 );
            label3.Location = new Point( 27, 65 );
            label3.Name = "label3";
            label3.Size = new Size( 37, 13 );
            label3.TabIndex = 1;
            label3.Text = "Email";

            label4.AutoSize = true;
            label4.Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0 );
            label4.Location = new Point( 27, 91 );
            label4.Name = "label4";
            label4.Size = new Size( 28, 13 );
            label4.TabIndex = 3;
            label4.Text = "Key";

            closeButton.Location = new Point( 268, 232 );
            closeButton.Name = "closeButton";
            closeButton.Size = new Size( 75, 23 );
            closeButton.TabIndex = 2;
            closeButton.Text = "&Close";
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new EventHandler( closeButton_Click );

            groupBox1.Controls.Add( label2 );
            groupBox1.Controls.Add( email );
            groupBox1.Controls.Add( label4 );
            groupBox1.Controls.Add( key );
            groupBox1.Controls.Add( label3 );
            groupBox1.Controls.Add( registerButton );
            groupBox1.Location = new Point( 14, 75 );
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size( 329, 151 );
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;

            AcceptButton = registerButton;
            AutoScaleDimensions = new SizeF( 6F, 13F );
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size( 357, 260 );
            Controls.Add( groupBox1 );
            Controls.Add( closeButton );
            Controls.Add( label1 );
            Controls.Add( donationLabel );
            Controls.Add( proPicture );
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon) resources.GetObject( "$this.Icon" );
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Registration";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Go Pro";
            Load += new EventHandler( Registration_Load );
            ( (ISupportInitialize) proPicture ).EndInit();
            groupBox1.ResumeLayout( false );
            groupBox1.PerformLayout();
            ResumeLayout( false );
            PerformLayout();
        }
    }
}
