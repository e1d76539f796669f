using System;
using System.Windows.Forms;

namespace ABbiCci
{
    public partial class versionForm : Form
    {
        public versionForm()
        {
            InitializeComponent();
            Version version = typeof(versionForm).Assembly.GetName().Version;
            // Only major and minor are shown: assembly version 1.0.x.y gives "versione 1.0".
            versionLabel.Text = "versione " + version.Major.ToString() + "." + version.Minor.ToString();
        }
    }
}
