/*
 * Displays a caller-supplied string under a caller-supplied window title. The text sits in a
 * read-only, monospaced, unwrapped box that scrolls both ways, so long lines and column layouts
 * keep their shape.
 */
using System;
using System.Windows.Forms;

namespace WatchMe
{
    /// <summary>
    /// Shows a block of text (timer data, tab controls, tracker data, the service log) read-only.
    /// </summary>
    public class StringViewer : Form
    {

        #region Variables

        private System.Windows.Forms.TextBox text;
        private System.Windows.Forms.Button closeButton;
        #endregion

        #region Initialization

        public StringViewer(string text, string title)
        {
            InitializeComponent();

            // The field and the parameter share the name text, so this.text is the text box;
            // this.Text on the next line is the form's caption.
            this.text.Text = text;
            this.Text = title;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// closeButton is both AcceptButton and CancelButton, so Enter and Escape also reach this
        /// handler.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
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
            this.text = new System.Windows.Forms.TextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // text
            // 
            this.text.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.text.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.text.Location = new System.Drawing.Point(12, 12);
            this.text.Multiline = true;
            this.text.Name = "text";
            this.text.ReadOnly = true;
            this.text.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.text.Size = new System.Drawing.Size(576, 390);
            this.text.TabIndex = 1;
            this.text.WordWrap = false;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(513, 412);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 28);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // StringViewer
            // 
            this.AcceptButton = this.closeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(600, 452);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.text);
            this.MinimizeBox = false;
            this.Name = "StringViewer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
