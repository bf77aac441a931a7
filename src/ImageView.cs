using System;
using System.Drawing;
using System.Windows.Forms;

namespace bricks
{
    /// <summary>
    /// Shows the picture being played at its own size; scroll bars appear when it is larger than
    /// the window. An empty path opens the window empty.
    /// </summary>
    public class ImageView : Form
    {
        private PictureBox pictureBox1;

        public ImageView(string sFile, Form1 fmParent)
        {
            pictureBox1 = new PictureBox();
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            if (!String.IsNullOrEmpty(sFile))
            {
                pictureBox1.Image = Image.FromFile(sFile);
            }
            AutoScroll = true;
            ClientSize = new Size(800, 600);
            Controls.Add(pictureBox1);
            StartPosition = FormStartPosition.CenterParent;
            Text = fmParent.sImageviev;
        }
    }
}
