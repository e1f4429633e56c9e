/*
 * Fills a fixed dialog from the constructor arguments and opens the support address with the shell
 * when its link is clicked.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace PerseusControl
{
    public partial class AboutForm : Form
    {
        private readonly string url;

        public AboutForm(string title, string version, string copyright, string firmware, int year, string url)
        {
            InitializeComponent();
            this.url = url;
            Text = "About " + title;
            TitleLabel.Text = title;
            VersionLabel.Text = version;
            CopyrightLabel.Text = copyright + year;
            FirmwareLabel.Text = "Firmware version: " + firmware;
            SupportLink.Text = url;
        }

        private void SupportLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Any failure to start the handler is shown in a message box rather than escaping
                // the event.
                Process.Start(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
