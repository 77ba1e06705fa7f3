/*
 * Collects one tab name and reports through Cancelled whether the user pressed OK. A caller should
 * read TabName only when Cancelled is false. Prefilling TabName before showing the dialog lets the
 * same form serve for renames.
 */
using System;
using System.Windows.Forms;

namespace WatchMe
{
    /// <summary>
    /// Asks for a tab name. Used both to add a tab and to rename one; the caller sets Text and
    /// TabName for a rename.
    /// </summary>
    public class AddNewTabDialog : Form
    {

        #region Variables

        private System.Windows.Forms.Label label;
        private System.Windows.Forms.TextBox tabName;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        /// <summary>
        /// Starts true so that any close other than OK counts as cancelled: the Cancel button, Esc
        /// through CancelButton, or the title-bar close box.
        /// </summary>
        private Boolean cancelled = true;
        #endregion

        #region Initialization

        public AddNewTabDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        public String TabName
        {
            // Returns the text box contents as typed, so the value may be empty or carry spaces at
            // either end.
            get { return tabName.Text; }
            set { tabName.Text = value; }
        }


        public Boolean Cancelled
        {
            get { return this.cancelled; }
        }

        #endregion

        #region Private Methods

        private void okButton_Click(object sender, EventArgs e)
        {
            // Cleared before Close so the flag is already false when the caller checks it after
            // the dialog has closed.
            this.cancelled = false;
            this.Close();
        }


        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Automatically Generated Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label = new System.Windows.Forms.Label();
            this.tabName = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(12, 15);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(74, 17);
            this.label.TabIndex = 0;
            this.label.Text = "Tab name:";
            // 
            // tabName
            // 
            this.tabName.Location = new System.Drawing.Point(96, 12);
            this.tabName.Name = "tabName";
            this.tabName.Size = new System.Drawing.Size(250, 22);
            this.tabName.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(190, 48);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 28);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(271, 48);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 28);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // AddNewTabDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(358, 88);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.tabName);
            this.Controls.Add(this.label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddNewTabDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Tab";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
