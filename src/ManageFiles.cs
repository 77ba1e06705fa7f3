/*
 * Shows the folder that holds the configuration files and lets the user either move those files or
 * switch to files in another folder. Every value and action goes through the Owner cast to
 * MainForm. Load reads ConfigFileDirectory, and each button passes a folder picked in the shared
 * FolderBrowserDialog to a MainForm method. The link and a message are updated only when that
 * method returns true. The form must be shown with a MainForm owner, or the casts throw.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace WatchMe
{
    public partial class ManageFiles : Form
    {
        private IContainer components;
        private LinkLabel filesHelpLink;
        private Button closeButton;
        private FolderBrowserDialog folderBrowserDialog;
        private ToolTip toolTip;
        private LinkLabel configFileLink;
        private Label label9;
        private Button moveFilesButton;
        private Button pointToDifferentFilesButton;
        private Label label1;
        private LinkLabel dropboxLink;

        public ManageFiles()
        {
            InitializeComponent();          
        }

        /// <summary>
        /// Owner has to be set before Load runs, as with ShowDialog(owner). The text written here
        /// is also what configFileLink_LinkClicked opens.
        /// </summary>
        private void ManageFiles_Load(object sender, EventArgs e)
        {
            configFileLink.Text = ( (MainForm) Owner ).ConfigFileDirectory;
        }

        private void moveFilesButton_Click( object sender, EventArgs e )
        {
            folderBrowserDialog.Description = "Select the folder where you would like you configuration files moved to.";

            // The && short-circuits, so a cancelled dialog never calls MoveConfigFiles. A false
            // return leaves the label as it was and shows no message.
            if ( folderBrowserDialog.ShowDialog() == DialogResult.OK && ( (MainForm) Owner ).MoveConfigFiles( folderBrowserDialog.SelectedPath ) )
            {
                // This is read back from the owner instead of copying SelectedPath, so the label
                // shows the owner's directory after the move.
                configFileLink.Text = ( (MainForm) Owner).ConfigFileDirectory;
                // The message reports ConfigFilePath, while the label shows ConfigFileDirectory.
                MessageBox.Show( this, "The configuration files have been sucessfully moved to \"" + ( (MainForm) Owner).ConfigFilePath + "\".", "Files Moved",
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
            }
        }

        private void pointToDifferentFilesButton_Click( object sender, EventArgs e )
        {
            folderBrowserDialog.Description = "Select a folder containing the configuration files you wish to use. If you select a folder where no configuration files exist, you will have the option of creating new ones.";

            // This follows the same short-circuit pattern as moving: nothing changes unless the
            // dialog returns OK and the owner's method returns true.
            if ( folderBrowserDialog.ShowDialog() == DialogResult.OK && ( (MainForm) Owner ).RepointAtExistingConfigFiles( folderBrowserDialog.SelectedPath ) )
            {
                configFileLink.Text = ( (MainForm) Owner ).ConfigFileDirectory;
                MessageBox.Show( this, "The application is now using the configuration files located in \"" + ( (MainForm) Owner ).ConfigFilePath + "\".",
                                 "New Files Being Used", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
            }
        }

        private void filesHelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            filesHelpLink.LinkVisited = true;
            Program.Open("http://www.aldalin.example/help/watchmes-files/");
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void configFileLink_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            configFileLink.LinkVisited = true;
            // Opens whatever text the label currently holds, which is the directory last read from
            // the owner.
            Program.Open( configFileLink.Text );
        }

        private void dropboxLink_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            dropboxLink.LinkVisited = true;
            Program.Open( "http://db.tt/vjnWBWf3" );
        }

        protected override void Dispose( bool disposing )
        {
            // The container owns toolTip, so disposing it also releases the tooltip.
            if ( disposing && components != null )
                components.Dispose();

            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager( typeof( ManageFiles ) );
            filesHelpLink = new LinkLabel();
            closeButton = new Button();
            folderBrowserDialog = new FolderBrowserDialog();
            toolTip = new ToolTip( components );
            moveFilesButton = new Button();
            pointToDifferentFilesButton = new Button();
            configFileLink = new LinkLabel();
            label9 = new Label();
            label1 = new Label();
            dropboxLink = new LinkLabel();
            SuspendLayout();

            filesHelpLink.AutoEllipsis = true;
            filesHelpLink.Cursor = Cursors.Hand;
            filesHelpLink.Location = new Point( 12, 135 );
            filesHelpLink.Name = "filesHelpLink";
            filesHelpLink.Size = new Size( 452, 20 );
            filesHelpLink.TabIndex = 6;
            filesHelpLink.TabStop = true;
            filesHelpLink.Text = "Click here for more information on the files used by WatchMe";
            filesHelpLink.LinkClicked += new LinkLabelLinkClickedEventHandler( filesHelpLink_LinkClicked );

            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.Location = new Point( 487, 146 );
            closeButton.Name = "closeButton";
            closeButton.Size = new Size( 53, 23 );
            closeButton.TabIndex = 7;
            closeButton.Text = "&Close";
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new EventHandler( closeButton_Click );

            toolTip.IsBalloon = true;

            moveFilesButton.Image = (Image) resources.GetObject( "moveFilesButton.Image" );
            moveFilesButton.ImageAlign = ContentAlignment.MiddleLeft;
            moveFilesButton.Location = new Point( 12, 49 );
            moveFilesButton.Name = "moveFilesButton";
            moveFilesButton.Size = new Size( 300, 33 );
            moveFilesButton.TabIndex = 2;
            moveFilesButton.Text = "Move these files to a different folder";
            moveFilesButton.TextAlign = ContentAlignment.MiddleRight;
            moveFilesButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            toolTip.SetToolTip( moveFilesButton, "Use this if you wish to move your current configuration files into a different folder." );
            moveFilesButton.UseVisualStyleBackColor = true;
            moveFilesButton.Click += new EventHandler( moveFilesButton_Click );

            pointToDifferentFilesButton.Image = (Image) resources.GetObject( "pointToDifferentFilesButton.Image" );
            pointToDifferentFilesButton.ImageAlign = ContentAlignment.MiddleLeft;
            pointToDifferentFilesButton.Location = new Point( 12, 88 );
            pointToDifferentFilesButton.Name = "pointToDifferentFilesButton";
            pointToDifferentFilesButton.Size = new Size( 300, 33 );
            pointToDifferentFilesButton.TabIndex = 3;
            pointToDifferentFilesButton.Text = "Use existing files located in a different folder";
            pointToDifferentFilesButton.TextAlign = ContentAlignment.MiddleRight;
            pointToDifferentFilesButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            toolTip.SetToolTip( pointToDifferentFilesButton, resources.GetString( "pointToDifferentFilesButton.ToolTip" ) );
            pointToDifferentFilesButton.UseVisualStyleBackColor = true;
            pointToDifferentFilesButton.Click += new EventHandler( pointToDifferentFilesButton_Click );

            configFileLink.AutoEllipsis = true;
            configFileLink.Cursor = Cursors.Hand;
            configFileLink.Location = new Point( 9, 25 );
            configFileLink.Name = "configFileLink";
            configFileLink.Size = new Size( 531, 20 );
            configFileLink.TabIndex = 1;
            configFileLink.TabStop = true;
            configFileLink.Text = "configFileLink";
            configFileLink.LinkClicked += new LinkLabelLinkClickedEventHandler( configFileLink_LinkClicked );

            label9.AutoSize = true;
            label9.Location = new Point( 9, 12 );
            label9.Name = "label9";
            label9.Size = new Size( 275, 13 );
            label9.TabIndex = 0;
            label9.Text = "Your configuration files are located in the following folder:";

            label1.BackColor = Color.SkyBlue;
            label1.Font = new Font( "Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0 );
            label1.Location = new Point( 318, 49 );
            label1.Name = "label1";
            label1.Size = new Size( 212, 53 );
            label1.TabIndex = 4;
            label1.Text = "It's a good idea to backup all of these files to avoid losing any of your timer data.";

            dropboxLink.BackColor = Color.White;
            dropboxLink.BorderStyle = BorderStyle.FixedSingle;
            dropboxLink.Cursor = Cursors.Hand;
            dropboxLink.Font = new Font( "Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0 );
            dropboxLink.Location = new Point( 359, 82 );
            dropboxLink.Name = "dropboxLink";
            dropboxLink.Size = new Size( 181, 43 );
            dropboxLink.TabIndex = 5;
            dropboxLink.TabStop = true;
            dropboxLink.Text = "Using Dropbox is a great way to safely backup your files";
            dropboxLink.TextAlign = ContentAlignment.MiddleCenter;
            dropboxLink.LinkClicked += new LinkLabelLinkClickedEventHandler( dropboxLink_LinkClicked );

            AutoScaleDimensions = new SizeF( 6F, 13F );
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = closeButton;
            ClientSize = new Size( 552, 179 );
            Controls.Add( dropboxLink );
            Controls.Add( label1 );
            Controls.Add( closeButton );
            Controls.Add( pointToDifferentFilesButton );
            Controls.Add( filesHelpLink );
            Controls.Add( moveFilesButton );
            Controls.Add( label9 );
            Controls.Add( configFileLink );
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon) resources.GetObject( "$this.Icon" );
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ManageFiles";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Manage Data Files";
            Load += new EventHandler( ManageFiles_Load );
            ResumeLayout( false );
            PerformLayout();
        }
    }
}
