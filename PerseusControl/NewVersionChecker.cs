using System;
using System.Drawing;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using PerseusControl.Properties;

namespace Jalrobex
{
    /// <summary>
    /// Compares a program's version with the newest one published for its product. The update
    /// location (setting UpdateLocation, a web address or a file) holds a line "product=version"
    /// for each product.
    /// </summary>
    public class NewVersionChecker
    {
        /// <summary>
        /// Shows whether a newer version is published; with showIfCurrent, also when there is
        /// none. Throws when the update location cannot be read or does not name the product.
        /// </summary>
        public void CheckForNewVersion(Assembly assembly, string product, bool showIfCurrent, Image image)
        {
            Version current = assembly.GetName().Version;
            Version newest = NewestVersion(product);
            if (newest > current)
                ShowAnswer("Version " + newest + " of " + product + " is available. You have version " + current + ".", image);
            else if (showIfCurrent)
                ShowAnswer("You have the newest version of " + product + " (" + current + ").", image);
        }

        private static Version NewestVersion(string product)
        {
            string location = Settings.Default.UpdateLocation;
            string published;
            using (var client = new WebClient())
            {
                published = client.DownloadString(location);
            }
            foreach (string line in published.Split('\n'))
            {
                string[] parts = line.Split('=');
                if (parts.Length == 2 && parts[0].Trim() == product)
                    return new Version(parts[1].Trim());
            }
            throw new InvalidOperationException("No version of " + product + " is published at " + location);
        }

        private static void ShowAnswer(string message, Image image)
        {
            var answer = new Form
            {
                Text = "Check For Updates",
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MaximizeBox = false,
                MinimizeBox = false,
                StartPosition = FormStartPosition.CenterScreen,
                ClientSize = new Size(380, 120),
            };
            var ok = new Button { Text = "OK", Bounds = new Rectangle(293, 85, 75, 25) };
            ok.Click += (sender, e) => answer.Close();
            answer.Controls.Add(new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.Zoom, Bounds = new Rectangle(12, 12, 64, 64) });
            answer.Controls.Add(new Label { Text = message, Bounds = new Rectangle(88, 12, 280, 64) });
            answer.Controls.Add(ok);
            answer.AcceptButton = ok;
            answer.Show();
        }
    }
}
