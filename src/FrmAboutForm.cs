/*
 * Builds the About dialog, then sets its version label to "Version " plus
 * Application.ProductVersion.
 */
using System;
using System.Windows.Forms;

namespace LocationAPIExampleApp
{
    public partial class FrmAboutForm : Form
    {
        public FrmAboutForm()
        {
            InitializeComponent();
            this.LblVersion.Text = "Version " + Application.ProductVersion;
        }
    }
}
