/*
 * Shows the program name, the running assembly's version and a site link in a fixed-size dialog,
 * and hands that link to the system to open when it is clicked.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace P7SViewer
{
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            this.InitializeComponent();
            this.Text = StringEN.formP7SViewer;
            labelProductName.Text = StringEN.formP7SViewer;
            labelVersion.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            linkLabelSite.Text = StringEN.LinkGalnoLixDotCom;
        }

        private void linkLabelSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Any exception from starting the opener is shown in an error box instead of
                // escaping the click handler.
                Process.Start(StringEN.LinkGalnoLixDotCom);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringEN.MessageBoxError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
