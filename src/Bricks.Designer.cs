namespace bricks
{
    partial class Bricks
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Bricks));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.cbTheme = new System.Windows.Forms.ToolStripComboBox();
            this.cbImage = new System.Windows.Forms.ToolStripComboBox();
            this.bFromMemory = new System.Windows.Forms.ToolStripButton();
            this.Label1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.rb1 = new System.Windows.Forms.ToolStripButton();
            this.rb2 = new System.Windows.Forms.ToolStripButton();
            this.rb3 = new System.Windows.Forms.ToolStripButton();
            this.rb4 = new System.Windows.Forms.ToolStripButton();
            this.rb5 = new System.Windows.Forms.ToolStripButton();
            this.rb6 = new System.Windows.Forms.ToolStripButton();
            this.rb7 = new System.Windows.Forms.ToolStripButton();
            this.rb8 = new System.Windows.Forms.ToolStripButton();
            this.rb9 = new System.Windows.Forms.ToolStripButton();
            this.rb10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bStart = new System.Windows.Forms.ToolStripButton();
            this.bStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bView = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.bCheck = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.bItog = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbRotate = new System.Windows.Forms.CheckBox();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.leftRotateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rightRotateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.turnRotateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbTheme,
            this.cbImage,
            this.bFromMemory,
            this.Label1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(980, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // cbTheme
            // 
            this.cbTheme.BackColor = System.Drawing.Color.Teal;
            this.cbTheme.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbTheme.ForeColor = System.Drawing.Color.Yellow;
            this.cbTheme.Name = "cbTheme";
            this.cbTheme.Size = new System.Drawing.Size(400, 27);
            this.cbTheme.Text = "Choise theme";
            this.cbTheme.SelectedIndexChanged += new System.EventHandler(this.cbTheme_SelectedIndexChanged);
            // 
            // cbImage
            // 
            this.cbImage.BackColor = System.Drawing.Color.Teal;
            this.cbImage.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.cbImage.ForeColor = System.Drawing.Color.Yellow;
            this.cbImage.Name = "cbImage";
            this.cbImage.Size = new System.Drawing.Size(200, 27);
            this.cbImage.Text = "Choise Image";
            this.cbImage.SelectedIndexChanged += new System.EventHandler(this.cbImage_SelectedIndexChanged);
            // 
            // bFromMemory
            // 
            this.bFromMemory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bFromMemory.Image = ((System.Drawing.Image)(resources.GetObject("bFromMemory.Image")));
            this.bFromMemory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bFromMemory.Name = "bFromMemory";
            this.bFromMemory.Size = new System.Drawing.Size(23, 24);
            this.bFromMemory.ToolTipText = "Image from memory";
            this.bFromMemory.Click += new System.EventHandler(this.bFromMemory_Click);
            // 
            // Label1
            // 
            this.Label1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(24, 24);
            this.Label1.Text = "0.0";
            // 
            // toolStrip2
            // 
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rb1,
            this.rb2,
            this.rb3,
            this.rb4,
            this.rb5,
            this.rb6,
            this.rb7,
            this.rb8,
            this.rb9,
            this.rb10,
            this.toolStripSeparator1,
            this.bStart,
            this.bStop,
            this.toolStripSeparator2,
            this.bView,
            this.toolStripSeparator3,
            this.bCheck,
            this.toolStripSeparator4,
            this.bItog,
            this.toolStripSeparator5,
            this.toolStripButton1});
            this.toolStrip2.Location = new System.Drawing.Point(0, 27);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(980, 35);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // rb1
            // 
            this.rb1.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rb1.Checked = true;
            this.rb1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rb1.Image = ((System.Drawing.Image)(resources.GetObject("rb1.Image")));
            this.rb1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rb1.Margin = new System.Windows.Forms.Padding(0);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(32, 35);
            this.rb1.Tag = "1";
            this.rb1.ToolTipText = "Level 1";
            this.rb1.Click += new System.EventHandler(this.rb1_Click);
            // 
            // rb2
            // 
            this.rb2.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rb2.Checked = true;
            this.rb2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rb2.Image = ((System.Drawing.Image)(resources.GetObject("rb2.Image")));
            this.rb2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rb2.Margin = new System.Windows.Forms.Padding(0);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(32, 35);
            this.rb2.Tag = "2";
            this.rb2.ToolTipText = "Level 2";
            this.rb2.Click += new System.EventHandler(this.rb1_Click);
            // 
            // rb3
            // 
            this.rb3.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rb3.Checked = true;
            this.rb3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rb3.Image = ((System.Drawing.Image)(resources.GetObject("rb3.Image")));
            this.rb3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rb3.Margin = new System.Windows.Forms.Padding(0);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(32, 35);
            this.rb3.Tag = "3";
            this.rb3.ToolTipText = "Level 3";
            this.rb3.Click += new System.EventHandler(this.rb1_Click);
            // 
            // rb4
            // 
            this.rb4.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rb4.Checked = true;
            this.rb4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rb4.Image = ((System.Drawing.Image)(resources.GetObject("rb4.Image")));
            this.rb4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rb4.Margin = new System.Windows.Forms.Padding(0);
            this.rb4.Name = "rb4";
            this.rb4.Size = new System.Drawing.Size(32, 35);
            this.rb4.Tag = "4";
            this.rb4.ToolTipText = "Level 4";
            this.rb4.Click += new System.EventHandler(this.rb1_Click);
            // 
            // rb5
            // 
            this.rb5.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rb5.Checked = true;
            this.rb5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rb5.Image = ((System.Drawing.Image)(resources.GetObject("rb5.Image")));
            this.rb5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rb5.Margin = new System.Windows.Forms.Padding(0);
            this.rb5.Name = "rb5";
            this.rb5.Size = new System.Drawing.Size(32, 35);
            this.rb5.Tag = "5";
            this.rb5.ToolTipText = "Level 5";
            this.rb5.Click += new System.EventHandler(this.rb1_Click);
            // 
            // rb6
            // 
            this.rb6.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rb6.Checked = true;
            this.rb6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rb6.Image = ((System.Drawing.Image)(resources.GetObject("rb6.Image")));
            this.rb6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rb6.Margin = new System.Windows.Forms.Padding(0);
            this.rb6.Name = "rb6";
            this.rb6.Size = new System.Drawing.Size(32, 35);
            this.rb6.Tag = "6";
            this.rb6.ToolTipText = "Level 6";
            this.rb6.Click += new System.EventHandler(this.rb1_Click);
            // 
            // rb7
            // 
            this.rb7.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rb7.Checked = true;
            this.rb7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rb7.Image = ((System.Drawing.Image)(resources.GetObject("rb7.Image")));
            this.rb7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rb7.Margin = new System.Windows.Forms.Padding(0);
            this.rb7.Name = "rb7";
            this.rb7.Size = new System.Drawing.Size(32, 35);
            this.rb7.Tag = "7";
            this.rb7.ToolTipText = "Level 7";
            this.rb7.Click += new System.EventHandler(this.rb1_Click);
            // 
            // rb8
            // 
            this.rb8.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rb8.Checked = true;
            this.rb8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rb8.Image = ((System.Drawing.Image)(resources.GetObject("rb8.Image")));
            this.rb8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rb8.Margin = new System.Windows.Forms.Padding(0);
            this.rb8.Name = "rb8";
            this.rb8.Size = new System.Drawing.Size(32, 35);
            this.rb8.Tag = "8";
            this.rb8.ToolTipText = "Level 8";
            this.rb8.Click += new System.EventHandler(this.rb1_Click);
            // 
            // rb9
            // 
            this.rb9.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rb9.Checked = true;
            this.rb9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rb9.Image = ((System.Drawing.Image)(resources.GetObject("rb9.Image")));
            this.rb9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rb9.Margin = new System.Windows.Forms.Padding(0);
            this.rb9.Name = "rb9";
            this.rb9.Size = new System.Drawing.Size(32, 35);
            this.rb9.Tag = "9";
            this.rb9.ToolTipText = "Level 9";
            this.rb9.Click += new System.EventHandler(this.rb1_Click);
            // 
            // rb10
            // 
            this.rb10.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rb10.Checked = true;
            this.rb10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rb10.Image = ((System.Drawing.Image)(resources.GetObject("rb10.Image")));
            this.rb10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rb10.Margin = new System.Windows.Forms.Padding(0);
            this.rb10.Name = "rb10";
            this.rb10.Size = new System.Drawing.Size(32, 35);
            this.rb10.Tag = "10";
            this.rb10.ToolTipText = "Sport Level";
            this.rb10.Click += new System.EventHandler(this.rb1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
            // 
            // bStart
            // 
            this.bStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bStart.Image = ((System.Drawing.Image)(resources.GetObject("bStart.Image")));
            this.bStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bStart.Name = "bStart";
            this.bStart.Size = new System.Drawing.Size(32, 32);
            this.bStart.ToolTipText = "Start";
            this.bStart.Click += new System.EventHandler(this.bStart_Click);
            // 
            // bStop
            // 
            this.bStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bStop.Image = ((System.Drawing.Image)(resources.GetObject("bStop.Image")));
            this.bStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bStop.Name = "bStop";
            this.bStop.Size = new System.Drawing.Size(32, 32);
            this.bStop.ToolTipText = "Stop";
            this.bStop.Click += new System.EventHandler(this.bStop_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 35);
            // 
            // bView
            // 
            this.bView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bView.Image = ((System.Drawing.Image)(resources.GetObject("bView.Image")));
            this.bView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bView.Name = "bView";
            this.bView.Size = new System.Drawing.Size(32, 32);
            this.bView.ToolTipText = "View Image";
            this.bView.Click += new System.EventHandler(this.bView_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 35);
            // 
            // bCheck
            // 
            this.bCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bCheck.Image = ((System.Drawing.Image)(resources.GetObject("bCheck.Image")));
            this.bCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bCheck.Name = "bCheck";
            this.bCheck.Size = new System.Drawing.Size(32, 32);
            this.bCheck.ToolTipText = "Check";
            this.bCheck.Click += new System.EventHandler(this.bCheck_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 35);
            // 
            // bItog
            // 
            this.bItog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bItog.Image = ((System.Drawing.Image)(resources.GetObject("bItog.Image")));
            this.bItog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bItog.Name = "bItog";
            this.bItog.Size = new System.Drawing.Size(32, 32);
            this.bItog.ToolTipText = "Resume";
            this.bItog.Click += new System.EventHandler(this.bItog_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Red;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(32, 32);
            this.toolStripButton1.ToolTipText = "Exit from game";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // cbRotate
            // 
            this.cbRotate.AutoSize = true;
            this.cbRotate.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbRotate.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.cbRotate.Location = new System.Drawing.Point(587, 35);
            this.cbRotate.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.cbRotate.Name = "cbRotate";
            this.cbRotate.Size = new System.Drawing.Size(83, 19);
            this.cbRotate.TabIndex = 3;
            this.cbRotate.Text = "Mit Rotate";
            this.toolTip1.SetToolTip(this.cbRotate, "Use rotate image in frames");
            this.cbRotate.UseVisualStyleBackColor = true;
            this.cbRotate.CheckedChanged += new System.EventHandler(this.cbRotate_CheckedChanged);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "b10.png");
            this.imageList2.Images.SetKeyName(1, "b1.png");
            this.imageList2.Images.SetKeyName(2, "b20.png");
            this.imageList2.Images.SetKeyName(3, "b2.png");
            this.imageList2.Images.SetKeyName(4, "b30.png");
            this.imageList2.Images.SetKeyName(5, "b3.png");
            this.imageList2.Images.SetKeyName(6, "b40.png");
            this.imageList2.Images.SetKeyName(7, "b4.png");
            this.imageList2.Images.SetKeyName(8, "b50.png");
            this.imageList2.Images.SetKeyName(9, "b5.png");
            this.imageList2.Images.SetKeyName(10, "b60.png");
            this.imageList2.Images.SetKeyName(11, "b6.png");
            this.imageList2.Images.SetKeyName(12, "b70.png");
            this.imageList2.Images.SetKeyName(13, "b7.png");
            this.imageList2.Images.SetKeyName(14, "b80.png");
            this.imageList2.Images.SetKeyName(15, "b8.png");
            this.imageList2.Images.SetKeyName(16, "b901.png");
            this.imageList2.Images.SetKeyName(17, "b90.png");
            this.imageList2.Images.SetKeyName(18, "bS0.png");
            this.imageList2.Images.SetKeyName(19, "bS.png");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 62);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(980, 505);
            this.panel1.TabIndex = 11;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.leftRotateToolStripMenuItem,
            this.rightRotateToolStripMenuItem,
            this.turnRotateToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(242, 70);
            // 
            // leftRotateToolStripMenuItem
            // 
            this.leftRotateToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.leftRotateToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.leftRotateToolStripMenuItem.Name = "leftRotateToolStripMenuItem";
            this.leftRotateToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            this.leftRotateToolStripMenuItem.Text = "Rotate 90g. counterclockwise";
            this.leftRotateToolStripMenuItem.Click += new System.EventHandler(this.leftRotateToolStripMenuItem_Click);
            // 
            // rightRotateToolStripMenuItem
            // 
            this.rightRotateToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rightRotateToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.rightRotateToolStripMenuItem.Name = "rightRotateToolStripMenuItem";
            this.rightRotateToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            this.rightRotateToolStripMenuItem.Text = "Rotate 90g. clockwise";
            this.rightRotateToolStripMenuItem.Click += new System.EventHandler(this.rightRotateToolStripMenuItem_Click);
            // 
            // turnRotateToolStripMenuItem
            // 
            this.turnRotateToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.turnRotateToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.turnRotateToolStripMenuItem.Name = "turnRotateToolStripMenuItem";
            this.turnRotateToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            this.turnRotateToolStripMenuItem.Text = "Rotate 180gr. ";
            this.turnRotateToolStripMenuItem.Click += new System.EventHandler(this.turnRotateToolStripMenuItem_Click);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // timer3
            // 
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // Bricks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 567);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cbRotate);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Bricks";
            this.Text = "Bricks";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Bricks_FormClosing);
            this.Load += new System.EventHandler(this.Bricks_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripComboBox cbTheme;
        public System.Windows.Forms.ToolStripComboBox cbImage;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton rb1;
        private System.Windows.Forms.ToolStripButton rb2;
        private System.Windows.Forms.ToolStripButton rb3;
        private System.Windows.Forms.ToolStripButton rb4;
        private System.Windows.Forms.ToolStripButton rb5;
        private System.Windows.Forms.ToolStripButton rb6;
        private System.Windows.Forms.ToolStripButton rb7;
        private System.Windows.Forms.ToolStripButton rb8;
        private System.Windows.Forms.ToolStripButton rb9;
        private System.Windows.Forms.ToolStripButton rb10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripButton bStart;
        private System.Windows.Forms.ToolStripButton bStop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton bView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton bCheck;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton bItog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.CheckBox cbRotate;
        private System.Windows.Forms.ToolStripButton bFromMemory;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripLabel Label1;
        private System.Windows.Forms.ToolStripMenuItem leftRotateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rightRotateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem turnRotateToolStripMenuItem;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.Timer timer3;
    }
}
