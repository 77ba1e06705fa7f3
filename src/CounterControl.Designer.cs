namespace WatchMe
{
	partial class CounterControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CounterControl));
			this.reset = new System.Windows.Forms.Button();
			this.name = new System.Windows.Forms.TextBox();
			this.counterContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copyCounterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.add1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.add2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.add3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.add4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.add5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.add10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.add50ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.add100ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.subtractToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sub1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sub2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sub3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sub4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sub5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sub10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sub50ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sub100ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.moveCounterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.flagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.redToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.yellowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.greenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.blueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lightBlueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.purpleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.silverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.countDisplay = new System.Windows.Forms.Label();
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
			this.incrementButton = new System.Windows.Forms.Button();
			this.decrementButton = new System.Windows.Forms.Button();
			this.orangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.counterContextMenu.SuspendLayout();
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
			this.reset.UseVisualStyleBackColor = true;
			this.reset.Click += new System.EventHandler(this.reset_Click);
			// 
			// name
			// 
			this.name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.name.ContextMenuStrip = this.counterContextMenu;
			this.name.Location = new System.Drawing.Point(3, 2);
			this.name.Name = "name";
			this.name.Size = new System.Drawing.Size(176, 20);
			this.name.TabIndex = 0;
			this.name.TextChanged += new System.EventHandler(this.name_TextChanged);
			this.name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.name_KeyDown);
			// 
			// counterContextMenu
			// 
			this.counterContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.counterContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.copyCounterToolStripMenuItem,
			this.copyNameToolStripMenuItem,
			this.toolStripSeparator5,
			this.addToolStripMenuItem,
			this.subtractToolStripMenuItem,
			this.toolStripSeparator2,
			this.moveCounterToolStripMenuItem,
			this.flagToolStripMenuItem});
			this.counterContextMenu.Name = "counterContextMenu";
			this.counterContextMenu.Size = new System.Drawing.Size(181, 170);
			this.counterContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.counterContextMenu_Opening);
			// 
			// copyCounterToolStripMenuItem
			// 
			this.copyCounterToolStripMenuItem.Name = "copyCounterToolStripMenuItem";
			this.copyCounterToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.copyCounterToolStripMenuItem.Text = "&Copy Counter";
			this.copyCounterToolStripMenuItem.Click += new System.EventHandler(this.copyCounterToolStripMenuItem_Click);
			// 
			// copyNameToolStripMenuItem
			// 
			this.copyNameToolStripMenuItem.Name = "copyNameToolStripMenuItem";
			this.copyNameToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.copyNameToolStripMenuItem.Text = "Copy &Name";
			this.copyNameToolStripMenuItem.Click += new System.EventHandler(this.copyNameToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(145, 6);
			// 
			// addToolStripMenuItem
			// 
			this.addToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.add1ToolStripMenuItem,
			this.add2ToolStripMenuItem,
			this.add3ToolStripMenuItem,
			this.add4ToolStripMenuItem,
			this.add5ToolStripMenuItem,
			this.add10ToolStripMenuItem,
			this.add50ToolStripMenuItem,
			this.add100ToolStripMenuItem});
			this.addToolStripMenuItem.Name = "addToolStripMenuItem";
			this.addToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.addToolStripMenuItem.Text = "&Add";
			// 
			// add1ToolStripMenuItem
			// 
			this.add1ToolStripMenuItem.Name = "add1ToolStripMenuItem";
			this.add1ToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
			this.add1ToolStripMenuItem.Text = "&1";
			this.add1ToolStripMenuItem.Click += new System.EventHandler(this.add1ToolStripMenuItem_Click);
			// 
			// add2ToolStripMenuItem
			// 
			this.add2ToolStripMenuItem.Name = "add2ToolStripMenuItem";
			this.add2ToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
			this.add2ToolStripMenuItem.Text = "2";
			this.add2ToolStripMenuItem.Click += new System.EventHandler(this.add2ToolStripMenuItem_Click);
			// 
			// add3ToolStripMenuItem
			// 
			this.add3ToolStripMenuItem.Name = "add3ToolStripMenuItem";
			this.add3ToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
			this.add3ToolStripMenuItem.Text = "3";
			this.add3ToolStripMenuItem.Click += new System.EventHandler(this.add3ToolStripMenuItem_Click);
			// 
			// add4ToolStripMenuItem
			// 
			this.add4ToolStripMenuItem.Name = "add4ToolStripMenuItem";
			this.add4ToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
			this.add4ToolStripMenuItem.Text = "4";
			this.add4ToolStripMenuItem.Click += new System.EventHandler(this.add4ToolStripMenuItem_Click);
			// 
			// add5ToolStripMenuItem
			// 
			this.add5ToolStripMenuItem.Name = "add5ToolStripMenuItem";
			this.add5ToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
			this.add5ToolStripMenuItem.Text = "&5";
			this.add5ToolStripMenuItem.Click += new System.EventHandler(this.add5ToolStripMenuItem_Click);
			// 
			// add10ToolStripMenuItem
			// 
			this.add10ToolStripMenuItem.Name = "add10ToolStripMenuItem";
			this.add10ToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
			this.add10ToolStripMenuItem.Text = "10";
			this.add10ToolStripMenuItem.Click += new System.EventHandler(this.add10ToolStripMenuItem_Click);
			// 
			// add50ToolStripMenuItem
			// 
			this.add50ToolStripMenuItem.Name = "add50ToolStripMenuItem";
			this.add50ToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
			this.add50ToolStripMenuItem.Text = "50";
			this.add50ToolStripMenuItem.Click += new System.EventHandler(this.add50ToolStripMenuItem_Click);
			// 
			// add100ToolStripMenuItem
			// 
			this.add100ToolStripMenuItem.Name = "add100ToolStripMenuItem";
			this.add100ToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
			this.add100ToolStripMenuItem.Text = "100";
			this.add100ToolStripMenuItem.Click += new System.EventHandler(this.add100ToolStripMenuItem_Click);
			// 
			// subtractToolStripMenuItem
			// 
			this.subtractToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.sub1ToolStripMenuItem,
			this.sub2ToolStripMenuItem,
			this.sub3ToolStripMenuItem,
			this.sub4ToolStripMenuItem,
			this.sub5ToolStripMenuItem,
			this.sub10ToolStripMenuItem,
			this.sub50ToolStripMenuItem,
			this.sub100ToolStripMenuItem});
			this.subtractToolStripMenuItem.Name = "subtractToolStripMenuItem";
			this.subtractToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.subtractToolStripMenuItem.Text = "&Subtract";
			// 
			// sub1ToolStripMenuItem
			// 
			this.sub1ToolStripMenuItem.Name = "sub1ToolStripMenuItem";
			this.sub1ToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
			this.sub1ToolStripMenuItem.Text = "&1";
			this.sub1ToolStripMenuItem.Click += new System.EventHandler(this.sub1ToolStripMenuItem_Click);
			// 
			// sub2ToolStripMenuItem
			// 
			this.sub2ToolStripMenuItem.Name = "sub2ToolStripMenuItem";
			this.sub2ToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
			this.sub2ToolStripMenuItem.Text = "2";
			this.sub2ToolStripMenuItem.Click += new System.EventHandler(this.sub2ToolStripMenuItem_Click);
			// 
			// sub3ToolStripMenuItem
			// 
			this.sub3ToolStripMenuItem.Name = "sub3ToolStripMenuItem";
			this.sub3ToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
			this.sub3ToolStripMenuItem.Text = "3";
			this.sub3ToolStripMenuItem.Click += new System.EventHandler(this.sub3ToolStripMenuItem_Click);
			// 
			// sub4ToolStripMenuItem
			// 
			this.sub4ToolStripMenuItem.Name = "sub4ToolStripMenuItem";
			this.sub4ToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
			this.sub4ToolStripMenuItem.Text = "4";
			this.sub4ToolStripMenuItem.Click += new System.EventHandler(this.sub4ToolStripMenuItem_Click);
			// 
			// sub5ToolStripMenuItem
			// 
			this.sub5ToolStripMenuItem.Name = "sub5ToolStripMenuItem";
			this.sub5ToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
			this.sub5ToolStripMenuItem.Text = "&5";
			this.sub5ToolStripMenuItem.Click += new System.EventHandler(this.sub5ToolStripMenuItem_Click);
			// 
			// sub10ToolStripMenuItem
			// 
			this.sub10ToolStripMenuItem.Name = "sub10ToolStripMenuItem";
			this.sub10ToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
			this.sub10ToolStripMenuItem.Text = "10";
			this.sub10ToolStripMenuItem.Click += new System.EventHandler(this.sub10ToolStripMenuItem_Click);
			// 
			// sub50ToolStripMenuItem
			// 
			this.sub50ToolStripMenuItem.Name = "sub50ToolStripMenuItem";
			this.sub50ToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
			this.sub50ToolStripMenuItem.Text = "50";
			this.sub50ToolStripMenuItem.Click += new System.EventHandler(this.sub50ToolStripMenuItem_Click);
			// 
			// sub100ToolStripMenuItem
			// 
			this.sub100ToolStripMenuItem.Name = "sub100ToolStripMenuItem";
			this.sub100ToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
			this.sub100ToolStripMenuItem.Text = "100";
			this.sub100ToolStripMenuItem.Click += new System.EventHandler(this.sub100ToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
			// 
			// moveCounterToolStripMenuItem
			// 
			this.moveCounterToolStripMenuItem.Name = "moveCounterToolStripMenuItem";
			this.moveCounterToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.moveCounterToolStripMenuItem.Text = "M&ove To";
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
			this.noneToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);
			// 
			// redToolStripMenuItem
			// 
			this.redToolStripMenuItem.Name = "redToolStripMenuItem";
			this.redToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.redToolStripMenuItem.Text = "&Red";
			this.redToolStripMenuItem.Click += new System.EventHandler(this.redToolStripMenuItem_Click);
			// 
			// yellowToolStripMenuItem
			// 
			this.yellowToolStripMenuItem.Name = "yellowToolStripMenuItem";
			this.yellowToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.yellowToolStripMenuItem.Text = "&Yellow";
			this.yellowToolStripMenuItem.Click += new System.EventHandler(this.yellowToolStripMenuItem_Click);
			// 
			// greenToolStripMenuItem
			// 
			this.greenToolStripMenuItem.Name = "greenToolStripMenuItem";
			this.greenToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.greenToolStripMenuItem.Text = "&Green";
			this.greenToolStripMenuItem.Click += new System.EventHandler(this.greenToolStripMenuItem_Click);
			// 
			// blueToolStripMenuItem
			// 
			this.blueToolStripMenuItem.Name = "blueToolStripMenuItem";
			this.blueToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.blueToolStripMenuItem.Text = "&Blue";
			this.blueToolStripMenuItem.Click += new System.EventHandler(this.blueToolStripMenuItem_Click);
			// 
			// lightBlueToolStripMenuItem
			// 
			this.lightBlueToolStripMenuItem.Name = "lightBlueToolStripMenuItem";
			this.lightBlueToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.lightBlueToolStripMenuItem.Text = "&Light Blue";
			this.lightBlueToolStripMenuItem.Click += new System.EventHandler(this.lightBlueToolStripMenuItem_Click);
			// 
			// purpleToolStripMenuItem
			// 
			this.purpleToolStripMenuItem.Name = "purpleToolStripMenuItem";
			this.purpleToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.purpleToolStripMenuItem.Text = "&Purple";
			this.purpleToolStripMenuItem.Click += new System.EventHandler(this.purpleToolStripMenuItem_Click);
			// 
			// silverToolStripMenuItem
			// 
			this.silverToolStripMenuItem.Name = "silverToolStripMenuItem";
			this.silverToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.silverToolStripMenuItem.Text = "&Silver";
			this.silverToolStripMenuItem.Click += new System.EventHandler(this.silverToolStripMenuItem_Click);
			// 
			// countDisplay
			// 
			this.countDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.countDisplay.BackColor = System.Drawing.Color.Black;
			this.countDisplay.ContextMenuStrip = this.counterContextMenu;
			this.countDisplay.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.countDisplay.ForeColor = System.Drawing.Color.Lime;
			this.countDisplay.Location = new System.Drawing.Point(279, 2);
			this.countDisplay.Name = "countDisplay";
			this.countDisplay.Size = new System.Drawing.Size(164, 20);
			this.countDisplay.TabIndex = 4;
			this.countDisplay.Text = "00:00:00";
			this.countDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.countDisplay.BackColorChanged += new System.EventHandler(this.countDisplay_BackColorChanged);
			this.countDisplay.Click += new System.EventHandler(this.countDisplay_Click);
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
			this.imageList.Images.SetKeyName(5, "Science-Minus2-Math-icon.png");
			this.imageList.Images.SetKeyName(6, "Science-Plus2-Math-icon.png");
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
			this.toolTip.SetToolTip(this.downButton, "Move timer down");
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
			this.toolTip.SetToolTip(this.upButton, "Move timer up");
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
			this.delete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.delete.ImageIndex = 2;
			this.delete.ImageList = this.imageList;
			this.delete.Location = new System.Drawing.Point(499, 4);
			this.delete.Margin = new System.Windows.Forms.Padding(0);
			this.delete.Name = "delete";
			this.delete.Size = new System.Drawing.Size(16, 16);
			this.delete.TabIndex = 8;
			this.toolTip.SetToolTip(this.delete, "Delete timer");
			this.delete.UseVisualStyleBackColor = false;
			this.delete.Click += new System.EventHandler(this.delete_Click);
			// 
			// flagIndicatorIcon
			// 
			this.flagIndicatorIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.flagIndicatorIcon.ContextMenuStrip = this.counterContextMenu;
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
			this.alertIcon.ContextMenuStrip = this.counterContextMenu;
			this.alertIcon.Image = ((System.Drawing.Image)(resources.GetObject("alertIcon.Image")));
			this.alertIcon.Location = new System.Drawing.Point(282, 3);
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
			// incrementButton
			// 
			this.incrementButton.AccessibleName = "Increment";
			this.incrementButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.incrementButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.incrementButton.FlatAppearance.BorderSize = 0;
			this.incrementButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.incrementButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.incrementButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.incrementButton.ImageIndex = 6;
			this.incrementButton.ImageList = this.imageList;
			this.incrementButton.Location = new System.Drawing.Point(184, 2);
			this.incrementButton.Name = "incrementButton";
			this.incrementButton.Size = new System.Drawing.Size(20, 20);
			this.incrementButton.TabIndex = 1;
			this.incrementButton.UseVisualStyleBackColor = false;
			this.incrementButton.Click += new System.EventHandler(this.incrementButton_Click);
			// 
			// decrementButton
			// 
			this.decrementButton.AccessibleName = "Decrement";
			this.decrementButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.decrementButton.FlatAppearance.BorderSize = 0;
			this.decrementButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.decrementButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.decrementButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.decrementButton.ImageIndex = 5;
			this.decrementButton.ImageList = this.imageList;
			this.decrementButton.Location = new System.Drawing.Point(206, 2);
			this.decrementButton.Margin = new System.Windows.Forms.Padding(0);
			this.decrementButton.Name = "decrementButton";
			this.decrementButton.Size = new System.Drawing.Size(20, 20);
			this.decrementButton.TabIndex = 2;
			this.decrementButton.UseVisualStyleBackColor = true;
			this.decrementButton.Click += new System.EventHandler(this.decrementButton_Click);
			// 
			// orangeToolStripMenuItem
			// 
			this.orangeToolStripMenuItem.Name = "orangeToolStripMenuItem";
			this.orangeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.orangeToolStripMenuItem.Text = "&Orange";
			this.orangeToolStripMenuItem.Click += new System.EventHandler(this.orangeToolStripMenuItem_Click);
			// 
			// CounterControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ContextMenuStrip = this.counterContextMenu;
			this.Controls.Add(this.decrementButton);
			this.Controls.Add(this.incrementButton);
			this.Controls.Add(this.flagIndicatorIcon);
			this.Controls.Add(this.alertIcon);
			this.Controls.Add(this.downButton);
			this.Controls.Add(this.upButton);
			this.Controls.Add(this.delete);
			this.Controls.Add(this.noteButton);
			this.Controls.Add(this.countDisplay);
			this.Controls.Add(this.name);
			this.Controls.Add(this.reset);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "CounterControl";
			this.Size = new System.Drawing.Size(527, 24);
			this.counterContextMenu.ResumeLayout(false);
			this.noteContextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.flagIndicatorIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.alertIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button reset;
		private System.Windows.Forms.TextBox name;
		private System.Windows.Forms.Label countDisplay;
		private System.Windows.Forms.Timer displayTimer;
		private System.Windows.Forms.ContextMenuStrip counterContextMenu;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ContextMenuStrip noteContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem editNoteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearNoteToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem copyNoteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cutNoteToolStripMenuItem;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button delete;
		private System.Windows.Forms.Button noteButton;
		private System.Windows.Forms.Button upButton;
		private System.Windows.Forms.Button downButton;
		private System.Windows.Forms.PictureBox alertIcon;
		private System.Windows.Forms.ToolStripMenuItem copyCounterToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem subtractToolStripMenuItem;
		private System.Windows.Forms.PictureBox flagIndicatorIcon;
		private System.Windows.Forms.ToolStripMenuItem flagToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem redToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem yellowToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem greenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem blueToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem lightBlueToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem purpleToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem silverToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem add1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem add2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem add3ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem add4ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem add5ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem add10ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sub1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sub2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sub3ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sub4ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sub5ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sub10ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem moveCounterToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyNameToolStripMenuItem;
		private System.Windows.Forms.Button incrementButton;
		private System.Windows.Forms.Button decrementButton;
		private System.Windows.Forms.ToolStripMenuItem add50ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem add100ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sub50ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sub100ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem orangeToolStripMenuItem;
	}
}
