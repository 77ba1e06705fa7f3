/*
 * Shows a fixed-size dialog whose title and three labels are filled in the constructor from
 * Application's product name, version and company strings. Closing happens only through the OK
 * button handler.
 */
using System;
using System.Windows.Forms;

namespace WatchMe
{
    /// <summary>
    /// Product, version and company come from the assembly attributes (the project file's
    /// Product, Version and Company), so they never disagree with the build.
    /// </summary>
    public class AboutBox : Form
    {

        #region Variables

        private System.Windows.Forms.Label productName;
        private System.Windows.Forms.Label version;
        private System.Windows.Forms.Label companyName;
        private System.Windows.Forms.Button okButton;
        #endregion

        #region Initialization

        public AboutBox()
        {
            InitializeComponent();

            // These assignments must come after InitializeComponent, because the label fields are
            // still null until it has run.
            this.Text = "About " + Application.ProductName;
            this.productName.Text = Application.ProductName;
            this.version.Text = "Version " + Application.ProductVersion;
            this.companyName.Text = Application.CompanyName;
        }

        #endregion

        #region Private Methods

        private void okButton_Click(object sender, EventArgs e)
        {
            // Enter and Esc both press the OK button too, since it is both AcceptButton and
            // CancelButton, so every keyboard close ends here.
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
            this.productName = new System.Windows.Forms.Label();
            this.version = new System.Windows.Forms.Label();
            this.companyName = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // productName
            // 
            this.productName.AutoSize = true;
            this.productName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.productName.Location = new System.Drawing.Point(12, 12);
            this.productName.Name = "productName";
            this.productName.Size = new System.Drawing.Size(0, 25);
            this.productName.TabIndex = 1;
            // 
            // version
            // 
            this.version.AutoSize = true;
            this.version.Location = new System.Drawing.Point(14, 45);
            this.version.Name = "version";
            this.version.Size = new System.Drawing.Size(0, 17);
            this.version.TabIndex = 2;
            // 
            // companyName
            // 
            this.companyName.AutoSize = true;
            this.companyName.Location = new System.Drawing.Point(14, 70);
            this.companyName.Name = "companyName";
            this.companyName.Size = new System.Drawing.Size(0, 17);
            this.companyName.TabIndex = 3;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(193, 100);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 28);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // AboutBox
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(280, 140);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.companyName);
            this.Controls.Add(this.version);
            this.Controls.Add(this.productName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
