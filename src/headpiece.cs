/*
 * Shows one picture from the form's resources, stretched over the whole client area whatever size
 * the window has.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace bricks
{
    /// <summary>
    /// The title picture: an MDI child that Form1 shows maximized behind the games.
    /// </summary>
    public class headpiece : Form
    {
        private PictureBox pictureBox1;

        Form1 fmParent;

        public headpiece(Form1 fmParnt)
        {
            fmParent = fmParnt;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(headpiece));
            pictureBox1 = new PictureBox();
            ((ISupportInitialize)(pictureBox1)).BeginInit();
            SuspendLayout();

            // pictureBox1
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            pictureBox1.Name = "pictureBox1";
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabStop = false;

            // headpiece
            ClientSize = new Size(700, 509);
            Controls.Add(pictureBox1);
            Name = "headpiece";
            ((ISupportInitialize)(pictureBox1)).EndInit();
            ResumeLayout(false);
        }
    }
}
