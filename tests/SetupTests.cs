/*
 * Opens the setup form through the FormDriver helpers, types into its named controls and runs its
 * handlers. The test checks that Save writes the connection, names, offsets and focuser ProgID to
 * the running server and the ASCOM profile. It also checks that a save with a bad value changes
 * nothing on the server.
 */
using System.Diagnostics;
using System.Windows.Forms;
using ASCOM.Utilities;
using SetupPerseusGUI;
using Xunit;
using static Perseus.Tests.FormDriver;

namespace Perseus.Tests
{
    /// <summary>
    /// Shares the collection with the driver tests so that they never run alongside these, which
    /// start and stop the server.
    /// </summary>
    [Collection("Perseus")]
    public class SetupTests
    {
        private static SetupForm Open()
        {
            var form = new SetupForm();
            // Without an identified Perseus the form says that it cannot read the names.
            Message(() => Handle(form, "SetupForm_Load"));
            return form;
        }

        private static void Type(Form form, string box, string text)
        {
            // The control is looked up by name, so renaming a box in the form breaks these tests.
            Get<Control>(form, box).Text = text;
        }

        [Fact]
        public void SavesToTheServerAndKeepsItsValuesOnErrors()
        {
            // Any server process already running is stopped so that the test talks to a new
            // server. The finally block does the same so that none is left behind.
            Process.Start("pkill", "-f ASCOM.PerseusServer.exe").WaitForExit();
            using (var device = new DeviceStandIn())
            {
                try
                {
                    using (SetupForm form = Open())
                    {
                        Type(form, "ConnectionBox", device.PortName);
                        Type(form, "Port1NameBox", "Spectrograph");
                        Type(form, "Port2FocuserBox", "250");
                        Type(form, "Port2RABox", "0.125");
                        Type(form, "Port2DecBox", "-0.5");
                        Type(form, "FocuserProgIdBox", "ASCOM.Simulator.Focuser");
                        Assert.Null(Message(() => Handle(form, "SaveButton_Click")));
                    }
                    // A client made through the ProgID reads back the values that the form saved
                    // to the server.
                    var server = new ASCOM.DriverAccess.Switch("ASCOM.PerseusServer.Switch");
                    Assert.Equal(device.PortName, server.Action("GetConnectionString", ""));
                    Assert.Equal("Spectrograph", server.Action("GetPort1Name", ""));
                    Assert.Equal("250;0.125;-0.5", server.Action("GetPort2Offsets", ""));
                    using (var profile = new Profile { DeviceType = "Focuser" })
                        Assert.Equal("ASCOM.Simulator.Focuser", profile.GetValue("ASCOM.PerseusServer.Focuser", "FocuserDriverID", "", "unset"));

                    using (SetupForm form = Open())
                    {
                        // "0,5" uses a comma as the decimal separator and is rejected. The port 1
                        // name typed alongside it must not be saved either, so a save applies all
                        // the values or none.
                        Type(form, "Port2RABox", "0,5");
                        Type(form, "Port1NameBox", "Camera");
                        Assert.Contains("port 2", Message(() => Handle(form, "SaveButton_Click")));
                        Assert.Equal("250;0.125;-0.5", server.Action("GetPort2Offsets", ""));
                        Assert.Equal("Spectrograph", server.Action("GetPort1Name", ""));

                        // An unknown connection is reported; the server keeps its device.
                        Type(form, "Port2RABox", "0.5");
                        // With the offsets valid again, only the unknown connection fails, and the
                        // server keeps the device and names it already had.
                        Type(form, "ConnectionBox", "/dev/ttyNOTHERE");
                        Assert.Contains("Could not identify", Message(() => Handle(form, "SaveButton_Click")));
                        Assert.Equal("Spectrograph", server.Action("GetPort1Name", ""));
                    }
                }
                finally
                {
                    Process.Start("pkill", "-f ASCOM.PerseusServer.exe").WaitForExit();
                }
            }
        }
    }
}
