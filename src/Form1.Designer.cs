namespace bricks
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mi1 = new System.Windows.Forms.ToolStripMenuItem();
            this.miRez = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.miExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi2 = new System.Windows.Forms.ToolStripMenuItem();
            this.miSg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.miBg = new System.Windows.Forms.ToolStripMenuItem();
            this.mi3 = new System.Windows.Forms.ToolStripMenuItem();
            this.enRu = new System.Windows.Forms.ToolStripMenuItem();
            this.mi4 = new System.Windows.Forms.ToolStripMenuItem();
            this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.butReg = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cub = new System.Windows.Forms.ToolStripButton();
            this.puzzl = new System.Windows.Forms.ToolStripButton();
            this.pazzround = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bHelp = new System.Windows.Forms.ToolStripButton();
            this.bAbout = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.bExit = new System.Windows.Forms.ToolStripButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi1,
            this.toolStripMenuItem3,
            this.mi2,
            this.mi3,
            this.mi4});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1091, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mi1
            // 
            this.mi1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRez,
            this.toolStripMenuItem4,
            this.miExit});
            this.mi1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mi1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.mi1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mi1.Name = "mi1";
            this.mi1.Size = new System.Drawing.Size(40, 20);
            this.mi1.Text = "File";
            // 
            // miRez
            // 
            this.miRez.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.miRez.Name = "miRez";
            this.miRez.Size = new System.Drawing.Size(152, 22);
            this.miRez.Text = "Rez";
            this.miRez.Click += new System.EventHandler(this.miRez_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(149, 6);
            // 
            // miExit
            // 
            this.miExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.miExit.Name = "miExit";
            this.miExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Alt)));
            this.miExit.Size = new System.Drawing.Size(152, 22);
            this.miExit.Text = "Exit";
            this.miExit.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.toolStripMenuItem3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(12, 20);
            // 
            // mi2
            // 
            this.mi2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSg,
            this.toolStripMenuItem2,
            this.miBg});
            this.mi2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mi2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.mi2.Name = "mi2";
            this.mi2.Size = new System.Drawing.Size(65, 20);
            this.mi2.Text = "Settings";
            // 
            // miSg
            // 
            this.miSg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.miSg.Name = "miSg";
            this.miSg.Size = new System.Drawing.Size(194, 22);
            this.miSg.Text = "Settings Games";
            this.miSg.Click += new System.EventHandler(this.settingsGameToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(191, 6);
            // 
            // miBg
            // 
            this.miBg.BackColor = System.Drawing.Color.White;
            this.miBg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.miBg.Name = "miBg";
            this.miBg.Size = new System.Drawing.Size(194, 22);
            this.miBg.Text = "Set BackgroundColor";
            this.miBg.Click += new System.EventHandler(this.setBackgroundColorToolStripMenuItem_Click);
            // 
            // mi3
            // 
            this.mi3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enRu});
            this.mi3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.mi3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.mi3.Name = "mi3";
            this.mi3.Size = new System.Drawing.Size(73, 20);
            this.mi3.Text = "Language";
            // 
            // enRu
            // 
            this.enRu.CheckOnClick = true;
            this.enRu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.enRu.Name = "enRu";
            this.enRu.Size = new System.Drawing.Size(165, 22);
            this.enRu.Text = "English\\Russian";
            this.enRu.Click += new System.EventHandler(this.enRu_Click);
            // 
            // mi4
            // 
            this.mi4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miHelp,
            this.toolStripMenuItem1,
            this.miAbout});
            this.mi4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mi4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.mi4.Name = "mi4";
            this.mi4.Size = new System.Drawing.Size(44, 20);
            this.mi4.Text = "Help";
            // 
            // miHelp
            // 
            this.miHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.miHelp.Name = "miHelp";
            this.miHelp.Size = new System.Drawing.Size(106, 22);
            this.miHelp.Text = "Help";
            this.miHelp.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(103, 6);
            // 
            // miAbout
            // 
            this.miAbout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.miAbout.Name = "miAbout";
            this.miAbout.Size = new System.Drawing.Size(106, 22);
            this.miAbout.Text = "About";
            this.miAbout.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(27, 27);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.butReg,
            this.toolStripSeparator2,
            this.cub,
            this.puzzl,
            this.pazzround,
            this.toolStripSeparator1,
            this.bHelp,
            this.bAbout,
            this.toolStripSeparator3,
            this.bExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1091, 34);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip2";
            // 
            // butReg
            // 
            this.butReg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.butReg.Image = ((System.Drawing.Image)(resources.GetObject("butReg.Image")));
            this.butReg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butReg.Margin = new System.Windows.Forms.Padding(0);
            this.butReg.Name = "butReg";
            this.butReg.Size = new System.Drawing.Size(31, 34);
            this.butReg.Text = "toolStripButton2";
            this.butReg.ToolTipText = "Logging";
            this.butReg.Click += new System.EventHandler(this.butReg_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 34);
            // 
            // cub
            // 
            this.cub.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cub.Image = ((System.Drawing.Image)(resources.GetObject("cub.Image")));
            this.cub.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cub.Name = "cub";
            this.cub.Size = new System.Drawing.Size(31, 31);
            this.cub.Text = "Bricks";
            this.cub.Click += new System.EventHandler(this.cub_Click);
            // 
            // puzzl
            // 
            this.puzzl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.puzzl.Image = ((System.Drawing.Image)(resources.GetObject("puzzl.Image")));
            this.puzzl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.puzzl.Name = "puzzl";
            this.puzzl.Size = new System.Drawing.Size(31, 31);
            this.puzzl.Text = "Puzzle";
            this.puzzl.Click += new System.EventHandler(this.pazl_Click);
            // 
            // pazzround
            // 
            this.pazzround.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pazzround.Image = ((System.Drawing.Image)(resources.GetObject("pazzround.Image")));
            this.pazzround.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pazzround.Name = "pazzround";
            this.pazzround.Size = new System.Drawing.Size(31, 31);
            this.pazzround.ToolTipText = "Figured puzzle";
            this.pazzround.Click += new System.EventHandler(this.pazzround_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 34);
            // 
            // bHelp
            // 
            this.bHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bHelp.Image = ((System.Drawing.Image)(resources.GetObject("bHelp.Image")));
            this.bHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bHelp.Name = "bHelp";
            this.bHelp.Size = new System.Drawing.Size(31, 31);
            this.bHelp.Text = "toolStripButton1";
            this.bHelp.ToolTipText = "Help";
            this.bHelp.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // bAbout
            // 
            this.bAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bAbout.Image = ((System.Drawing.Image)(resources.GetObject("bAbout.Image")));
            this.bAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bAbout.Name = "bAbout";
            this.bAbout.Size = new System.Drawing.Size(31, 31);
            this.bAbout.ToolTipText = "About";
            this.bAbout.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 34);
            // 
            // bExit
            // 
            this.bExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bExit.Image = ((System.Drawing.Image)(resources.GetObject("bExit.Image")));
            this.bExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bExit.Name = "bExit";
            this.bExit.Size = new System.Drawing.Size(31, 31);
            this.bExit.ToolTipText = "Exit";
            this.bExit.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "buttons1_1.png");
            this.imageList1.Images.SetKeyName(1, "buttons1_3.png");
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1091, 728);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Bricks - Games for families";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mi1;
        private System.Windows.Forms.ToolStripMenuItem miExit;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripMenuItem mi4;
        private System.Windows.Forms.ToolStripMenuItem miHelp;
        private System.Windows.Forms.ToolStripMenuItem miAbout;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mi2;
        private System.Windows.Forms.ToolStripMenuItem miSg;
        private System.Windows.Forms.ToolStripButton butReg;
        public System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.ToolStripButton cub;
        public System.Windows.Forms.ToolStripButton puzzl;
        public System.Windows.Forms.ToolStripButton pazzround;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton bHelp;
        private System.Windows.Forms.ToolStripButton bAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton bExit;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem miBg;
        private System.Windows.Forms.ColorDialog colorDialog1;
        public System.Drawing.Color objBackColorPane;
        private System.Windows.Forms.ToolStripMenuItem mi3;
        public System.Windows.Forms.ToolStripMenuItem enRu;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem miRez;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ImageList imageList1;
    }
}
