using System;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;
using ASCOM.PerseusServer;

namespace SetupPerseusGUI
{
    /// <summary>
    /// Shows and saves the server's Perseus settings. The connection, the port names and the
    /// offsets live in the server process and go through its Switch driver's actions; the
    /// telescope and focuser driver ProgIDs are in the ASCOM Profile (SharedResources).
    /// </summary>
    public partial class SetupForm : Form
    {
        private readonly ASCOM.DriverAccess.Switch perseus = new ASCOM.DriverAccess.Switch("ASCOM.PerseusServer.Switch");

        /// <summary>The values as loaded or last saved: only changes are sent.</summary>
        private string savedConnection;
        private readonly string[] savedNames = { "", "", "", "" };

        /// <summary>Each port's boxes, port 1 first.</summary>
        private readonly TextBox[] NameBoxes, FocuserBoxes, RABoxes, DecBoxes;

        public SetupForm()
        {
            InitializeComponent();
            NameBoxes = new[] { Port1NameBox, Port2NameBox, Port3NameBox, Port4NameBox };
            FocuserBoxes = new[] { Port1FocuserBox, Port2FocuserBox, Port3FocuserBox, Port4FocuserBox };
            RABoxes = new[] { Port1RABox, Port2RABox, Port3RABox, Port4RABox };
            DecBoxes = new[] { Port1DecBox, Port2DecBox, Port3DecBox, Port4DecBox };
        }

        private void SetupForm_Load(object sender, EventArgs e)
        {
            ConnectionBox.Items.AddRange(SerialPort.GetPortNames());
            savedConnection = perseus.Action("GetConnectionString", "");
            ConnectionBox.Text = savedConnection;
            for (int i = 0; i < 4; i++)
            {
                string[] offsets = perseus.Action("GetPort" + (i + 1) + "Offsets", "").Split(';');
                FocuserBoxes[i].Text = offsets[0];
                RABoxes[i].Text = offsets[1];
                DecBoxes[i].Text = offsets[2];
            }
            TelescopeProgIdBox.Text = SharedResources.ProgIdTelescope;
            FocuserProgIdBox.Text = SharedResources.ProgIdFocuser;
            LoadNames();
        }

        /// <summary>
        /// The names are the device's (kept in the Profile): without an identified Perseus they
        /// stay empty; only names that differ from these are sent.
        /// </summary>
        private void LoadNames()
        {
            try
            {
                for (int i = 0; i < 4; i++)
                    NameBoxes[i].Text = savedNames[i] = perseus.Action("GetPort" + (i + 1) + "Name", "");
            }
            catch (Exception ex)
            {
                MessageBox.Show("The port names cannot be read: " + ex.Message);
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Every offset must parse before anything is sent, so a typing error changes nothing.
            var offsets = new string[4];
            for (int i = 0; i < 4; i++)
            {
                int focuser;
                double ra, dec;
                if (!int.TryParse(FocuserBoxes[i].Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out focuser)
                    || !double.TryParse(RABoxes[i].Text, NumberStyles.Float, CultureInfo.InvariantCulture, out ra)
                    || !double.TryParse(DecBoxes[i].Text, NumberStyles.Float, CultureInfo.InvariantCulture, out dec))
                {
                    MessageBox.Show("The offsets of port " + (i + 1) + " must be numbers: a whole number of focuser steps, RA in hours and Dec in degrees (with a '.' for decimals).");
                    return;
                }
                offsets[i] = string.Join(";", focuser.ToString(CultureInfo.InvariantCulture), ra.ToString("R", CultureInfo.InvariantCulture), dec.ToString("R", CultureInfo.InvariantCulture));
            }
            try
            {
                for (int i = 0; i < 4; i++)
                    perseus.Action("SetPort" + (i + 1) + "Offsets", offsets[i]);
                SharedResources.ProgIdTelescope = TelescopeProgIdBox.Text.Trim();
                SharedResources.ProgIdFocuser = FocuserProgIdBox.Text.Trim();
                string connection = ConnectionBox.Text.Trim();
                if (connection != savedConnection)
                {
                    perseus.Action("SetConnectionString", connection);
                    savedConnection = connection;
                }
                for (int i = 0; i < 4; i++)
                {
                    if (NameBoxes[i].Text != savedNames[i])
                    {
                        perseus.Action("SetPort" + (i + 1) + "Name", NameBoxes[i].Text);
                        savedNames[i] = NameBoxes[i].Text;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Not all settings were saved: " + ex.Message);
                return;
            }
            Close();
        }

        private void CancelSetupButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
