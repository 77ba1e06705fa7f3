namespace WatchMe
{
	partial class CountdownControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CountdownControl));
			this.reset = new System.Windows.Forms.Button();
			this.name = new System.Windows.Forms.TextBox();
			this.countdownContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copyTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.editCountdownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hotKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.autoStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.autoResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.moveCountdownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.flagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.redToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.yellowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.greenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.blueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lightBlueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.purpleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.silverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.orangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timeDisplay = new System.Windows.Forms.Label();
			this.displayTimer = new System.Windows.Forms.Timer(this.components);
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.noteContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.editNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.cutNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.downButton = new System.Windows.Forms.Button();
			this.upButton = new System.Windows.Forms.Button();
			this.delete = new System.Windows.Forms.Button();
			this.flagIndicatorIcon = new System.Windows.Forms.PictureBox();
			this.alertIcon = new System.Windows.Forms.PictureBox();
			this.noteButton = new System.Windows.Forms.Button();
			this.startButton = new System.Windows.Forms.Button();
			this.stopButton = new System.Windows.Forms.Button();
			this.countdownContextMenu.SuspendLayout();
			this.noteContextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.flagIndicatorIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.alertIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// reset
			// 
			this.reset.AccessibleName = "Reset";
			this.reset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.reset.Location = new System.Drawing.Point(229, 2);
			this.reset.Name = "reset";
			this.reset.Size = new System.Drawing.Size(44, 20);
			this.reset.TabIndex = 3;
			this.reset.Text = "Reset";
			this.toolTip.SetToolTip(this.reset, "Reset countdown");
			this.reset.UseVisualStyleBackColor = true;
			this.reset.Click += new System.EventHandler(this.reset_Click);
			// 
			// name
			// 
			this.name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.name.ContextMenuStrip = this.countdownContextMenu;
			this.name.Location = new System.Drawing.Point(3, 2);
			this.name.Name = "name";
			this.name.Size = new System.Drawing.Size(176, 20);
			this.name.TabIndex = 0;
			this.name.TextChanged += new System.EventHandler(this.name_TextChanged);
			this.name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.name_KeyDown);
			// 
			// countdownContextMenu
			// 
			this.countdownContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.countdownContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.copyTimeToolStripMenuItem,
			this.copyNameToolStripMenuItem,
			this.toolStripSeparator5,
			this.editCountdownToolStripMenuItem,
			this.hotKeyToolStripMenuItem,
			this.autoStartToolStripMenuItem,
			this.autoResetToolStripMenuItem,
			this.toolStripSeparator2,
			this.moveCountdownToolStripMenuItem,
			this.flagToolStripMenuItem});
			this.countdownContextMenu.Name = "countdownContextMenu";
			this.countdownContextMenu.Size = new System.Drawing.Size(181, 192);
			this.countdownContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.countdownContextMenu_Opening);
			// 
			// copyTimeToolStripMenuItem
			// 
			this.copyTimeToolStripMenuItem.Name = "copyTimeToolStripMenuItem";
			this.copyTimeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.copyTimeToolStripMenuItem.Text = "&Copy Time";
			this.copyTimeToolStripMenuItem.Click += new System.EventHandler(this.copyTimeToolStripMenuItem_Click);
			// 
			// copyNameToolStripMenuItem
			// 
			this.copyNameToolStripMenuItem.Name = "copyNameToolStripMenuItem";
			this.copyNameToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.copyNameToolStripMenuItem.Text = "Copy &Name";
			this.copyNameToolStripMenuItem.Click += new System.EventHandler(this.copyNameToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(177, 6);
			// 
			// editCountdownToolStripMenuItem
			// 
			this.editCountdownToolStripMenuItem.Name = "editCountdownToolStripMenuItem";
			this.editCountdownToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.editCountdownToolStripMenuItem.Text = "&Edit Countdown...";
			this.editCountdownToolStripMenuItem.Click += new System.EventHandler(this.editCountdownToolStripMenuItem_Click);
			// 
			// hotKeyToolStripMenuItem
			// 
			this.hotKeyToolStripMenuItem.Name = "hotKeyToolStripMenuItem";
			this.hotKeyToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.hotKeyToolStripMenuItem.Text = "&Hot Key";
			// 
			// autoStartToolStripMenuItem
			// 
			this.autoStartToolStripMenuItem.CheckOnClick = true;
			this.autoStartToolStripMenuItem.Name = "autoStartToolStripMenuItem";
			this.autoStartToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.autoStartToolStripMenuItem.Text = "Auto &Start";
			// 
			// autoResetToolStripMenuItem
			// 
			this.autoResetToolStripMenuItem.CheckOnClick = true;
			this.autoResetToolStripMenuItem.Name = "autoResetToolStripMenuItem";
			this.autoResetToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.autoResetToolStripMenuItem.Text = "Auto &Reset";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
			// 
			// moveCountdownToolStripMenuItem
			// 
			this.moveCountdownToolStripMenuItem.Name = "moveCountdownToolStripMenuItem";
			this.moveCountdownToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.moveCountdownToolStripMenuItem.Text = "M&ove To";
			// 
			// flagToolStripMenuItem
			// 
			this.flagToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.noneToolStripMenuItem,
			this.redToolStripMenuItem,
			this.yellowToolStripMenuItem,
			this.greenToolStripMenuItem,
			this.blueToolStripMenuItem,
			this.lightBlueToolStripMenuItem,
			this.purpleToolStripMenuItem,
			this.silverToolStripMenuItem,
			this.orangeToolStripMenuItem});
			this.flagToolStripMenuItem.Name = "flagToolStripMenuItem";
			this.flagToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.flagToolStripMenuItem.Text = "&Flag";
			// 
			// noneToolStripMenuItem
			// 
			this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
			this.noneToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.noneToolStripMenuItem.Text = "&None";
			this.noneToolStripMenuItem.Click += new System.EventHandler(this.flagToolStripMenuItem_Click);
			// 
			// redToolStripMenuItem
			// 
			this.redToolStripMenuItem.Name = "redToolStripMenuItem";
			this.redToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.redToolStripMenuItem.Text = "&Red";
			this.redToolStripMenuItem.Click += new System.EventHandler(this.flagToolStripMenuItem_Click);
			// 
			// yellowToolStripMenuItem
			// 
			this.yellowToolStripMenuItem.Name = "yellowToolStripMenuItem";
			this.yellowToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.yellowToolStripMenuItem.Text = "&Yellow";
			this.yellowToolStripMenuItem.Click += new System.EventHandler(this.flagToolStripMenuItem_Click);
			// 
			// greenToolStripMenuItem
			// 
			this.greenToolStripMenuItem.Name = "greenToolStripMenuItem";
			this.greenToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.greenToolStripMenuItem.Text = "&Green";
			this.greenToolStripMenuItem.Click += new System.EventHandler(this.flagToolStripMenuItem_Click);
			// 
			// blueToolStripMenuItem
			// 
			this.blueToolStripMenuItem.Name = "blueToolStripMenuItem";
			this.blueToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.blueToolStripMenuItem.Text = "&Blue";
			this.blueToolStripMenuItem.Click += new System.EventHandler(this.flagToolStripMenuItem_Click);
			// 
			// lightBlueToolStripMenuItem
			// 
			this.lightBlueToolStripMenuItem.Name = "lightBlueToolStripMenuItem";
			this.lightBlueToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.lightBlueToolStripMenuItem.Text = "&Light Blue";
			this.lightBlueToolStripMenuItem.Click += new System.EventHandler(this.flagToolStripMenuItem_Click);
			// 
			// purpleToolStripMenuItem
			// 
			this.purpleToolStripMenuItem.Name = "purpleToolStripMenuItem";
			this.purpleToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.purpleToolStripMenuItem.Text = "&Purple";
			this.purpleToolStripMenuItem.Click += new System.EventHandler(this.flagToolStripMenuItem_Click);
			// 
			// silverToolStripMenuItem
			// 
			this.silverToolStripMenuItem.Name = "silverToolStripMenuItem";
			this.silverToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.silverToolStripMenuItem.Text = "&Silver";
			this.silverToolStripMenuItem.Click += new System.EventHandler(this.flagToolStripMenuItem_Click);
			// 
			// orangeToolStripMenuItem
			// 
			this.orangeToolStripMenuItem.Name = "orangeToolStripMenuItem";
			this.orangeToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.orangeToolStripMenuItem.Text = "&Orange";
			this.orangeToolStripMenuItem.Click += new System.EventHandler(this.flagToolStripMenuItem_Click);
			// 
			// timeDisplay
			// 
			this.timeDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.timeDisplay.BackColor = System.Drawing.Color.Black;
			this.timeDisplay.ContextMenuStrip = this.countdownContextMenu;
			this.timeDisplay.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.timeDisplay.ForeColor = System.Drawing.Color.Lime;
			this.timeDisplay.Location = new System.Drawing.Point(279, 2);
			this.timeDisplay.Name = "timeDisplay";
			this.timeDisplay.Size = new System.Drawing.Size(164, 20);
			this.timeDisplay.TabIndex = 4;
			this.timeDisplay.Text = "00:00:00";
			this.timeDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.timeDisplay.BackColorChanged += new System.EventHandler(this.timeDisplay_BackColorChanged);
			this.timeDisplay.Click += new System.EventHandler(this.timeDisplay_Click);
			// 
			// displayTimer
			// 
			this.displayTimer.Tick += new System.EventHandler(this.displayTimer_Tick);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.SystemColors.Control;
			this.imageList.Images.SetKeyName(0, "NewNoNote.png");
			this.imageList.Images.SetKeyName(1, "NewNote.png");
			this.imageList.Images.SetKeyName(2, "Delete.png");
			this.imageList.Images.SetKeyName(3, "Up.png");
			this.imageList.Images.SetKeyName(4, "Down.png");
			this.imageList.Images.SetKeyName(5, "Stop.png");
			this.imageList.Images.SetKeyName(6, "Start.png");
			this.imageList.Images.SetKeyName(7, "red.png");
			this.imageList.Images.SetKeyName(8, "yellow.png");
			this.imageList.Images.SetKeyName(9, "green.png");
			this.imageList.Images.SetKeyName(10, "blue.png");
			this.imageList.Images.SetKeyName(11, "lightblue.png");
			this.imageList.Images.SetKeyName(12, "purple.png");
			this.imageList.Images.SetKeyName(13, "silver.png");
			this.imageList.Images.SetKeyName(14, "orange.png");
			// 
			// noteContextMenuStrip
			// 
			this.noteContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.noteContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.editNoteToolStripMenuItem,
			this.clearNoteToolStripMenuItem,
			this.toolStripSeparator1,
			this.cutNoteToolStripMenuItem,
			this.copyNoteToolStripMenuItem});
			this.noteContextMenuStrip.Name = "noteContextMenuStrip";
			this.noteContextMenuStrip.Size = new System.Drawing.Size(132, 98);
			// 
			// editNoteToolStripMenuItem
			// 
			this.editNoteToolStripMenuItem.Name = "editNoteToolStripMenuItem";
			this.editNoteToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
			this.editNoteToolStripMenuItem.Text = "Edit Note";
			this.editNoteToolStripMenuItem.Click += new System.EventHandler(this.editNoteToolStripMenuItem_Click);
			// 
			// clearNoteToolStripMenuItem
			// 
			this.clearNoteToolStripMenuItem.Name = "clearNoteToolStripMenuItem";
			this.clearNoteToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
			this.clearNoteToolStripMenuItem.Text = "Clear Note";
			this.clearNoteToolStripMenuItem.Click += new System.EventHandler(this.clearNoteToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(128, 6);
			// 
			// cutNoteToolStripMenuItem
			// 
			this.cutNoteToolStripMenuItem.Name = "cutNoteToolStripMenuItem";
			this.cutNoteToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
			this.cutNoteToolStripMenuItem.Text = "Cut Note";
			this.cutNoteToolStripMenuItem.Click += new System.EventHandler(this.cutNoteToolStripMenuItem_Click);
			// 
			// copyNoteToolStripMenuItem
			// 
			this.copyNoteToolStripMenuItem.Name = "copyNoteToolStripMenuItem";
			this.copyNoteToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
			this.copyNoteToolStripMenuItem.Text = "Copy Note";
			this.copyNoteToolStripMenuItem.Click += new System.EventHandler(this.copyNoteToolStripMenuItem_Click);
			// 
			// toolTip
			// 
			this.toolTip.IsBalloon = true;
			// 
			// downButton
			// 
			this.downButton.AccessibleName = "Down";
			this.downButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.downButton.FlatAppearance.BorderSize = 0;
			this.downButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.downButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.downButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.downButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.downButton.ImageIndex = 4;
			this.downButton.ImageList = this.imageList;
			this.downButton.Location = new System.Drawing.Point(482, 4);
			this.downButton.Margin = new System.Windows.Forms.Padding(0);
			this.downButton.Name = "downButton";
			this.downButton.Size = new System.Drawing.Size(16, 16);
			this.downButton.TabIndex = 7;
			this.toolTip.SetToolTip(this.downButton, "Move countdown down");
			this.downButton.UseVisualStyleBackColor = false;
			this.downButton.Click += new System.EventHandler(this.downButton_Click);
			// 
			// upButton
			// 
			this.upButton.AccessibleName = "Up";
			this.upButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.upButton.FlatAppearance.BorderSize = 0;
			this.upButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.upButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.upButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.upButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.upButton.ImageIndex = 3;
			this.upButton.ImageList = this.imageList;
			this.upButton.Location = new System.Drawing.Point(464, 4);
			this.upButton.Margin = new System.Windows.Forms.Padding(0);
			this.upButton.Name = "upButton";
			this.upButton.Size = new System.Drawing.Size(16, 16);
			this.upButton.TabIndex = 6;
			this.toolTip.SetToolTip(this.upButton, "Move countdown up");
			this.upButton.UseVisualStyleBackColor = false;
			this.upButton.Click += new System.EventHandler(this.upButton_Click);
			// 
			// delete
			// 
			this.delete.AccessibleName = "Delete";
			this.delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.delete.BackColor = System.Drawing.Color.Transparent;
			this.delete.FlatAppearance.BorderSize = 0;
			this.delete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.delete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.delete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.delete.ImageIndex = 2;
			this.delete.ImageList = this.imageList;
			this.delete.Location = new System.Drawing.Point(499, 4);
			this.delete.Margin = new System.Windows.Forms.Padding(0);
			this.delete.Name = "delete";
			this.delete.Size = new System.Drawing.Size(16, 16);
			this.delete.TabIndex = 8;
			this.toolTip.SetToolTip(this.delete, "Delete countdown");
			this.delete.UseVisualStyleBackColor = false;
			this.delete.Click += new System.EventHandler(this.delete_Click);
			// 
			// flagIndicatorIcon
			// 
			this.flagIndicatorIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.flagIndicatorIcon.ContextMenuStrip = this.countdownContextMenu;
			this.flagIndicatorIcon.Location = new System.Drawing.Point(282, 3);
			this.flagIndicatorIcon.Margin = new System.Windows.Forms.Padding(0);
			this.flagIndicatorIcon.Name = "flagIndicatorIcon";
			this.flagIndicatorIcon.Size = new System.Drawing.Size(16, 15);
			this.flagIndicatorIcon.TabIndex = 13;
			this.flagIndicatorIcon.TabStop = false;
			this.flagIndicatorIcon.Visible = false;
			// 
			// alertIcon
			// 
			this.alertIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.alertIcon.ContextMenuStrip = this.countdownContextMenu;
			this.alertIcon.Image = ((System.Drawing.Image)(resources.GetObject("alertIcon.Image")));
			this.alertIcon.Location = new System.Drawing.Point(300, 3);
			this.alertIcon.Margin = new System.Windows.Forms.Padding(0);
			this.alertIcon.Name = "alertIcon";
			this.alertIcon.Size = new System.Drawing.Size(16, 15);
			this.alertIcon.TabIndex = 11;
			this.alertIcon.TabStop = false;
			this.alertIcon.Visible = false;
			// 
			// noteButton
			// 
			this.noteButton.AccessibleName = "Note";
			this.noteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.noteButton.ContextMenuStrip = this.noteContextMenuStrip;
			this.noteButton.FlatAppearance.BorderSize = 0;
			this.noteButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.noteButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.noteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.noteButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.noteButton.ImageIndex = 0;
			this.noteButton.ImageList = this.imageList;
			this.noteButton.Location = new System.Drawing.Point(445, 3);
			this.noteButton.Margin = new System.Windows.Forms.Padding(0);
			this.noteButton.Name = "noteButton";
			this.noteButton.Size = new System.Drawing.Size(16, 16);
			this.noteButton.TabIndex = 5;
			this.noteButton.UseVisualStyleBackColor = false;
			this.noteButton.Click += new System.EventHandler(this.noteButton_Click);
			// 
			// startButton
			// 
			this.startButton.AccessibleName = "Start";
			this.startButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.startButton.FlatAppearance.BorderSize = 0;
			this.startButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.startButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.startButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.startButton.ImageIndex = 6;
			this.startButton.ImageList = this.imageList;
			this.startButton.Location = new System.Drawing.Point(184, 2);
			this.startButton.Name = "startButton";
			this.startButton.Size = new System.Drawing.Size(20, 20);
			this.startButton.TabIndex = 1;
			this.toolTip.SetToolTip(this.startButton, "Start countdown");
			this.startButton.UseVisualStyleBackColor = false;
			this.startButton.Click += new System.EventHandler(this.startButton_Click);
			// 
			// stopButton
			// 
			this.stopButton.AccessibleName = "Stop";
			this.stopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.stopButton.FlatAppearance.BorderSize = 0;
			this.stopButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.stopButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.stopButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stopButton.ImageIndex = 5;
			this.stopButton.ImageList = this.imageList;
			this.stopButton.Location = new System.Drawing.Point(206, 2);
			this.stopButton.Margin = new System.Windows.Forms.Padding(0);
			this.stopButton.Name = "stopButton";
			this.stopButton.Size = new System.Drawing.Size(20, 20);
			this.stopButton.TabIndex = 2;
			this.toolTip.SetToolTip(this.stopButton, "Stop countdown");
			this.stopButton.UseVisualStyleBackColor = false;
			this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
			// 
			// CountdownControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ContextMenuStrip = this.countdownContextMenu;
			this.Controls.Add(this.stopButton);
			this.Controls.Add(this.startButton);
			this.Controls.Add(this.flagIndicatorIcon);
			this.Controls.Add(this.alertIcon);
			this.Controls.Add(this.downButton);
			this.Controls.Add(this.upButton);
			this.Controls.Add(this.delete);
			this.Controls.Add(this.noteButton);
			this.Controls.Add(this.timeDisplay);
			this.Controls.Add(this.name);
			this.Controls.Add(this.reset);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "CountdownControl";
			this.Size = new System.Drawing.Size(527, 24);
			this.countdownContextMenu.ResumeLayout(false);
			this.noteContextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.flagIndicatorIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.alertIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button reset;
		private System.Windows.Forms.TextBox name;
		private System.Windows.Forms.ContextMenuStrip countdownContextMenu;
		private System.Windows.Forms.ToolStripMenuItem copyTimeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyNameToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem editCountdownToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hotKeyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem autoStartToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem autoResetToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem moveCountdownToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem flagToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem redToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem yellowToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem greenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem blueToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem lightBlueToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem purpleToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem silverToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem orangeToolStripMenuItem;
		private System.Windows.Forms.Label timeDisplay;
		private System.Windows.Forms.Timer displayTimer;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ContextMenuStrip noteContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem editNoteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearNoteToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem cutNoteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyNoteToolStripMenuItem;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button downButton;
		private System.Windows.Forms.Button upButton;
		private System.Windows.Forms.Button delete;
		private System.Windows.Forms.PictureBox flagIndicatorIcon;
		private System.Windows.Forms.PictureBox alertIcon;
		private System.Windows.Forms.Button noteButton;
		private System.Windows.Forms.Button startButton;
		private System.Windows.Forms.Button stopButton;
	}
}
