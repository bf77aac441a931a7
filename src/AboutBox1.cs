/*
 * Fills a fixed-size About dialog from the executing assembly's metadata and version. The
 * constructor builds the controls before writing into them.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace bricks
{
    /// <summary>
    /// About the program: name, version, copyright and description, read from the assembly's
    /// attributes, which the build file sets.
    /// </summary>
    public class AboutBox1 : Form
    {
        private Label labelProductName;
        private Label labelVersion;
        private Label labelCopyright;
        private TextBox textBoxDescription;
        private Button okButton;

        public AboutBox1()
        {
            InitializeComponent();
            Assembly a = Assembly.GetExecutingAssembly();
            string sProduct = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(a, typeof(AssemblyProductAttribute))).Product;
            Text = "About " + sProduct;
            labelProductName.Text = sProduct;
            labelVersion.Text = "Version " + a.GetName().Version.ToString();
            labelCopyright.Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(a, typeof(AssemblyCopyrightAttribute))).Copyright;
            textBoxDescription.Text = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(a, typeof(AssemblyDescriptionAttribute))).Description;
        }

        /// <summary>
        /// The OK button is both accept and cancel button, so Enter and Esc both close the dialog
        /// with OK.
        /// </summary>
        private void InitializeComponent()
        {
            labelProductName = new Label();
            labelVersion = new Label();
            labelCopyright = new Label();
            textBoxDescription = new TextBox();
            okButton = new Button();
            SuspendLayout();

            labelProductName.Font = new Font("Times New Roman", 12F, FontStyle.Bold);
            labelProductName.ForeColor = Color.FromArgb(0, 0, 192);
            labelProductName.SetBounds(12, 12, 396, 24);
            labelVersion.SetBounds(12, 40, 396, 20);
            labelCopyright.SetBounds(12, 64, 396, 20);

            textBoxDescription.Multiline = true;
            textBoxDescription.ReadOnly = true;
            textBoxDescription.TabStop = false;
            textBoxDescription.SetBounds(12, 90, 396, 80);

            okButton.DialogResult = DialogResult.OK;
            okButton.Text = "OK";
            okButton.SetBounds(333, 180, 75, 26);

            // AboutBox1
            AcceptButton = okButton;
            CancelButton = okButton;
            ClientSize = new Size(420, 218);
            Controls.AddRange(new Control[] { labelProductName, labelVersion, labelCopyright, textBoxDescription, okButton });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
