using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jalrobex;
using PerseusControl;
using PerseusControl.Properties;
using PerseusIconControl;
using Xunit;
using static Perseus.Tests.FormDriver;

namespace Perseus.Tests
{
    [Collection("Perseus")]
    public class CommanderTests
    {
        /// <summary>
        /// Called between a form that changes options and one that must show them, so that the
        /// second form reads what was saved.
        /// </summary>
        private static void ReloadSettings()
        {
            DeviceStandIn.ReloadSettings(typeof(MainForm), "PerseusControl.Properties.Settings");
        }

        [Fact]
        public void NightModeAndAlwaysOnTopAreToggledSavedAndRestored()
        {
            // Both options start off and are saved, so one click of each handler must turn them
            // on.
            Settings.Default.NightModeOn = false;
            Settings.Default.AlwaysOnTop = false;
            Settings.Default.Save();
            using (var form = new MainForm())
            {
                Handle(form, "nightModeToolStripMenuItem_Click");
                Handle(form, "alwaysOnTopToolStripMenuItem_Click");
            }
            ReloadSettings();
            // The second form must start with both options on. Clicking again must undo them on
            // screen, and after the next reload the saved values must be false, so turning an
            // option off is saved too.
            using (var form = new MainForm())
            {
                Assert.True(Get<ToolStripMenuItem>(form, "nightModeToolStripMenuItem").Checked);
                Assert.Equal(Color.DarkRed, form.BackColor);
                Assert.True(form.TopMost);
                Handle(form, "nightModeToolStripMenuItem_Click");
                Handle(form, "alwaysOnTopToolStripMenuItem_Click");
                Assert.Equal(Control.DefaultBackColor, form.BackColor);
                Assert.False(form.TopMost);
            }
            ReloadSettings();
            Assert.False(Settings.Default.NightModeOn);
            Assert.False(Settings.Default.AlwaysOnTop);
        }

        /// <summary>
        /// Takes the text of the only label in the last open window titled Check For Updates, then
        /// closes that window; Single throws if there is no label or more than one.
        /// </summary>
        private static string Answer()
        {
            Form answer = Application.OpenForms.Cast<Form>().Last(f => f.Text == "Check For Updates");
            string text = answer.Controls.OfType<Label>().Single().Text;
            answer.Close();
            return text;
        }

        [Fact]
        public void CheckForUpdatesComparesWithThePublishedVersion()
        {
            string published = Path.GetTempFileName();
            Version version = typeof(MainForm).Assembly.GetName().Version;
            Settings.Default["UpdateLocation"] = published;
            using (var form = new MainForm())
            {
                File.WriteAllText(published, "OtherSoftware=99.0\nPerseusSoftware=" + new Version(version.Major, version.Minor + 1) + "\n");
                Handle(form, "checkForUpdatesToolStripMenuItem_Click");
                Assert.Contains("is available", Answer());

                File.WriteAllText(published, "PerseusSoftware=" + version + "\n");
                Handle(form, "checkForUpdatesToolStripMenuItem_Click");
                Assert.Contains("newest version", Answer());
            }
            File.Delete(published);
            // Once the file is deleted, a direct check must throw.
            Assert.ThrowsAny<Exception>(() => new NewVersionChecker().CheckForNewVersion(typeof(MainForm).Assembly, "PerseusSoftware", true, null));
        }

        /// <summary>
        /// Derives from PerseusDevice to reach its protected OnMouseClick. The click lands at the
        /// centre of the port's bounds, so bounds at (100, 40) sized 60 by 30 give (130, 55).
        /// </summary>
        private class ClickableDevice : PerseusDevice
        {
            public void ClickPort(int port)
            {
                Rectangle bounds = PortBounds(port);
                OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2, 0));
            }
        }

        [Fact]
        public void IconControlRaisesTheClickedPortAndMarksTheCurrentOne()
        {
            using (var device = new ClickableDevice { Size = new Size(415, 415) })
            using (var picture = new Bitmap(415, 415))
            {
                object requested = null;
                // The event's sender is the port number, so clicking port 3 must leave a boxed 3
                // here.
                device.NewPositionRequested += (sender, e) => requested = sender;
                device.ClickPort(3);
                Assert.Equal(3, requested);

                device.UpdatePosition(2);
                device.DrawToBitmap(picture, new Rectangle(0, 0, 415, 415));
                // Samples each port 8 pixels in from its left edge, at its vertical middle; the
                // current port 2 must be pure red and the clicked port 3 must not.
                Func<int, Color> portColour = port => picture.GetPixel(device.PortBounds(port).X + 8, device.PortBounds(port).Y + device.PortBounds(port).Height / 2);
                Assert.Equal(Color.Red.ToArgb(), portColour(2).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), portColour(3).ToArgb());
            }
        }

        [Fact]
        public void ConnectsMovesFollowsTheDeviceAndDisconnects()
        {
            using (var device = new DeviceStandIn())
            {
                // Kills any server left running, so the Switch below starts a fresh one.
                Process.Start("pkill", "-f ASCOM.PerseusServer.exe").WaitForExit();
                // The move worker must leave the form to its own thread, as Windows checks.
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    // The first client starts the server process; its connection string is set there.
                    var server = new ASCOM.DriverAccess.Switch("ASCOM.PerseusServer.Switch");
                    using (var form = new MainForm())
                    {
                        form.Show();
                        // No Perseus at the server's connection string: the error is shown.
                        Assert.ThrowsAny<Exception>(() => server.Action("SetConnectionString", "/dev/ttyNOTHERE"));
                        Assert.Contains("Connection Error", Message(() => Handle(form, "connectToolStripMenuItem_Click")));
                        Assert.False(Get<Button>(form, "Port1Button").Enabled);

                        server.Action("SetConnectionString", device.PortName);
                        var lights = new[] { "Port1Light", "Port2Light", "Port3Light", "Port4Light" }.Select(name => Get<PictureBox>(form, name)).ToArray();
                        var worker = Get<System.ComponentModel.BackgroundWorker>(form, "MovePerseus");
                        // onlyLit(p) holds when only the light of port p has an image and the
                        // worker is idle; for p = 2, only lights[1] may be set.
                        Func<int, bool> onlyLit = port => lights.Select((light, i) => (light.Image != null) == (i == port - 1)).All(ok => ok) && !worker.IsBusy;
                        var connectionLight = Get<PictureBox>(form, "ConnectionLight");

                        Handle(form, "connectToolStripMenuItem_Click");
                        // Once connected, the light's pixel at (5, 5) is the red 200, 0, 0, the
                        // buttons are enabled, and the port 2 name matches what the server
                        // returns.
                        Assert.Equal(Color.FromArgb(200, 0, 0).ToArgb(), ((Bitmap)connectionLight.Image).GetPixel(5, 5).ToArgb());
                        Assert.True(Get<Button>(form, "Port4Button").Enabled);
                        Assert.Equal(server.Action("GetPort2Name", ""), Get<TextBox>(form, "Port2Name").Text);

                        // The cursor is given back on the form's thread, which shows the change.
                        int restored = 0;
                        // Exactly one change back to the default cursor is expected by the time
                        // port 2 is lit.
                        form.CursorChanged += (sender, e) => restored += form.Cursor == Cursors.Default ? 1 : 0;
                        Handle(form, "Port2Button_Click");
                        Assert.True(Pumped(() => onlyLit(2) && restored == 1));
                        // Passes 3 as sender, the way the icon control reports a click on port 3.
                        Handle(form, "PerseusDevice_NewPositionRequested", 3);
                        Assert.True(Pumped(() => onlyLit(3)));
                        // A turn made at the device, not through the form, must still light port
                        // 4; it is given 30 seconds.
                        device.Turn(4);
                        Assert.True(Pumped(() => onlyLit(4), 30));

                        Handle(form, "dissconnectToolStripMenuItem_Click");
                        Assert.False(Get<Button>(form, "Port4Button").Enabled);
                        Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), ((Bitmap)connectionLight.Image).GetPixel(5, 5).ToArgb());
                    }
                }
                finally
                {
                    // Runs even when an assertion fails, so later tests inherit neither the
                    // cross-thread check nor the server.
                    Control.CheckForIllegalCrossThreadCalls = false;
                    Process.Start("pkill", "-f ASCOM.PerseusServer.exe").WaitForExit();
                }
            }
        }
    }
}
