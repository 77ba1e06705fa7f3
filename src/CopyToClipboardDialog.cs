/*
 * Reads a saved config file into a ConfigurationData set when the dialog loads. It then rebuilds a
 * text list of its timers each time the format text changes, and copies that text when Copy is
 * pressed. The owning MainForm supplies the file name, time format, cost per hour and the
 * remembered format, and Copy writes the format back to it. The dialog must therefore be shown
 * with a MainForm as its Owner.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WatchMe
{
    /// <summary>
    /// Lists the timers saved in a config file, one line each, from a format line, and copies the
    /// list to the clipboard.
    /// </summary>
    public class CopyToClipboardDialog : Form
    {

        #region Variables

        /// <summary>
        /// Used when the owner's LastCopyFormat is empty.
        /// </summary>
        private const string DEFAULT_FORMAT = "{name} ({tab}): {time}";

        /// <summary>
        /// Holds only the directory; Load joins it with the owner's ConfigFileName.
        /// </summary>
        private string configFileDirectory;
        private ConfigurationData configData = new ConfigurationData();

        private System.Windows.Forms.Label formatLabel;
        private System.Windows.Forms.TextBox format;
        private System.Windows.Forms.Label placeholdersLabel;
        private System.Windows.Forms.TextBox result;
        private System.Windows.Forms.Button copyButton;
        private System.Windows.Forms.Button closeButton;
        #endregion

        #region Initialization

        /// <summary>
        /// The file is read in Load, once the owner can give its name.
        /// </summary>
        public CopyToClipboardDialog(string configFileDirectory)
        {
            InitializeComponent();

            this.configFileDirectory = configFileDirectory;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Owner must be the MainForm: it names the config file and keeps the last format used.
        /// The list is the file as last saved, not the timers' live values.
        /// </summary>
        private void CopyToClipboardDialog_Load(object sender, EventArgs e)
        {
            MainForm owner = (MainForm)Owner;

            this.configData.ReadXml(Path.Combine(this.configFileDirectory, owner.ConfigFileName));
            // Setting the format builds the list through format_TextChanged.
            this.format.Text = owner.LastCopyFormat.Length > 0 ? owner.LastCopyFormat : DEFAULT_FORMAT;
        }


        /// <summary>
        /// One pass over the format, so a name holding "{tab}" is not replaced a second time. The
        /// time is shown as the owner shows its timers.
        /// </summary>
        private void format_TextChanged(object sender, EventArgs e)
        {
            MainForm owner = (MainForm)Owner;
            List<string> lines = new List<string>();

            foreach (ConfigurationData.TimersRow timer in this.configData.Timers)
            {
                // Only rows of the WatchMeTimer control type are listed; rows of other control
                // types are skipped.
                if (timer.ControlType == (int)WatchMeControlType.WatchMeTimer)
                {
                    // For example, the default format turns a timer named Build on tab Work into
                    // "Build (Work): " followed by its formatted time. Braced words other than the
                    // four names, such as {foo}, stay exactly as typed.
                    lines.Add(Regex.Replace(this.format.Text, @"\{(name|tab|time|note)\}", placeholder =>
                    {
                        switch (placeholder.Groups[1].Value)
                        {
                            case "name": return timer.Name;
                            case "tab": return timer.Category;
                            case "time": return ItemControls.FormatTicks(timer.CurrentTicks, owner.OptionTimerTimeFormat, owner.OptionCostPerHour);
                            // Only {note} can reach this branch, since the pattern admits just
                            // four group values.
                            default: return timer.Note;
                        }
                    }));
                }
            }

            // With no matching timers the result is empty, and the lines are joined without a
            // trailing newline.
            this.result.Text = string.Join(Environment.NewLine, lines);
        }


        private void copyButton_Click(object sender, EventArgs e)
        {
            // The format is stored on the owner only here, so closing the dialog any other way
            // discards an edited format.
            Clipboard.SetText(this.result.Text);
            ((MainForm)Owner).LastCopyFormat = this.format.Text;
            this.Close();
        }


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
            this.formatLabel = new System.Windows.Forms.Label();
            this.format = new System.Windows.Forms.TextBox();
            this.placeholdersLabel = new System.Windows.Forms.Label();
            this.result = new System.Windows.Forms.TextBox();
            this.copyButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // formatLabel
            // 
            this.formatLabel.AutoSize = true;
            this.formatLabel.Location = new System.Drawing.Point(12, 15);
            this.formatLabel.Name = "formatLabel";
            this.formatLabel.Size = new System.Drawing.Size(56, 17);
            this.formatLabel.TabIndex = 0;
            this.formatLabel.Text = "Format:";
            // 
            // format
            // 
            this.format.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.format.Location = new System.Drawing.Point(80, 12);
            this.format.Name = "format";
            this.format.Size = new System.Drawing.Size(508, 22);
            this.format.TabIndex = 1;
            this.format.TextChanged += new System.EventHandler(this.format_TextChanged);
            // 
            // placeholdersLabel
            // 
            this.placeholdersLabel.AutoSize = true;
            this.placeholdersLabel.Location = new System.Drawing.Point(77, 40);
            this.placeholdersLabel.Name = "placeholdersLabel";
            this.placeholdersLabel.Size = new System.Drawing.Size(420, 17);
            this.placeholdersLabel.TabIndex = 2;
            this.placeholdersLabel.Text = "{name}, {tab}, {time} and {note} stand for each timer\'s values.";
            // 
            // result
            // 
            this.result.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.result.Location = new System.Drawing.Point(12, 66);
            this.result.Multiline = true;
            this.result.Name = "result";
            this.result.ReadOnly = true;
            this.result.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.result.Size = new System.Drawing.Size(576, 300);
            this.result.TabIndex = 3;
            this.result.WordWrap = false;
            // 
            // copyButton
            // 
            this.copyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.copyButton.Location = new System.Drawing.Point(432, 376);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(75, 28);
            this.copyButton.TabIndex = 4;
            this.copyButton.Text = "Copy";
            this.copyButton.UseVisualStyleBackColor = true;
            this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(513, 376);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 28);
            this.closeButton.TabIndex = 5;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // CopyToClipboardDialog
            // 
            this.AcceptButton = this.copyButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(600, 416);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.copyButton);
            this.Controls.Add(this.result);
            this.Controls.Add(this.placeholdersLabel);
            this.Controls.Add(this.format);
            this.Controls.Add(this.formatLabel);
            this.MinimizeBox = false;
            this.Name = "CopyToClipboardDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Copy Timers to the Clipboard";
            this.Load += new System.EventHandler(this.CopyToClipboardDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
