using System;
using Jalrobex.PerseusInterfaces;
using PerseusObjects;

namespace Jalrobex.PerseusController
{
    public class PerseusController : IPerseusController
    {
        public IPerseus myPerseus { get; private set; }

        private void InitPorts()
        {
            // Port numbers 1 to 4 map to array indexes 0 to 3, which CurrentPort relies on.
            ports[0] = new Port(1);
            ports[1] = new Port(2);
            ports[2] = new Port(3);
            ports[3] = new Port(4);
        }

        private readonly Port[] ports = new Port[4];

        /// <summary>
        /// Initialize Class.
        /// </summary>
        public PerseusController()
        {
            // upgrade settings if necessary
            if (Properties.Settings.Default.UpgradeRequired)
            {
                // Upgrade carries over user settings saved by an earlier install. UpgradeRequired
                // defaults to True, so clearing and saving it makes this run once per new settings
                // store.
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.UpgradeRequired = false;
                Properties.Settings.Default.Save();
            }

            //populate ports list
            InitPorts();

            // If the string is null or empty, myPerseus stays null and CurrentPort falls back to
            // Port1.
            if (this.ConnectionString == null || ConnectionString == String.Empty)
            {
                EventLogger.LogError("ConnectionString was null or Empty");
                return;
            }
            // The factory throws when the type cannot be identified. Catching it here lets
            // construction finish with myPerseus left null.
            try
            {
                myPerseus = PerseusFactory.CreatePerseus(ConnectionString);
            }
            catch (Exception e)
            {
                EventLogger.LogError(e.Message);
            }
        }

        /// <summary>
        /// Reload the connection to the Perseus
        /// </summary>
        public void Reload()
        {
            // This identifies the device again, which may probe the serial port. No catch here, so
            // identification failures reach the caller.
            myPerseus = PerseusFactory.CreatePerseus(ConnectionString);
        }

        /// <summary>
        /// Gets or sets the port where the Perseus is connected.
        /// Can be COM# or IP address in dotted format.
        /// </summary>
        /// <value>The com port.</value>
        public string ConnectionString
        {
            get { return Properties.Settings.Default.ConnectionString; }
            set
            {
                // The value is saved before the connection is created, so it persists even if the
                // factory throws.
                Properties.Settings.Default.ConnectionString = value;
                Properties.Settings.Default.Save();
                myPerseus = PerseusFactory.CreatePerseus(ConnectionString);
                myPerseus.ConnnectionString = value;
            }
        }
        /// <summary>
        /// Gets or sets the Perseus type.
        /// </summary>
        /// <value>The type.</value>
        public PerseusTypes type { get; set; }

        public Port Port1 { get { return ports[0]; } set { ports[0] = value; } }

        public Port Port2 { get { return ports[1]; } set { ports[1] = value; } }

        public Port Port3 { get { return ports[2]; } set { ports[2] = value; } }

        public Port Port4 { get { return ports[3]; } set { ports[3] = value; } }

        public Port CurrentPort
        {
            get
            {
                // When there is no connection or the device is disconnected, the answer is Port1.
                // Any port number outside 1 to 4 also gives Port1.
                if (myPerseus == null || !myPerseus.Connected)
                    return Port1;
                return myPerseus.CurrentPortNumber == 1 ? Port1 : myPerseus.CurrentPortNumber == 2 ? Port2 : myPerseus.CurrentPortNumber == 3 ? Port3 : myPerseus.CurrentPortNumber == 4 ? Port4 : Port1;
            }
        }

        /// <summary>
        /// Gets or sets the last RA offset that was input into the controller window.
        /// </summary>
        /// <value>The last RA offset.</value>
        public double LastRAOffset {
            get { return Jalrobex.PerseusController.Properties.Settings.Default.LastRAOffset; }
            set
            {
                Jalrobex.PerseusController.Properties.Settings.Default.LastRAOffset = value;
                // Each assignment writes the user settings file immediately.
                Jalrobex.PerseusController.Properties.Settings.Default.Save();
            }
        }


        /// <summary>
        /// Gets or sets the last declination offset that was input into the controller window.
        /// </summary>
        /// <value>The last dec offset.</value>
        public double LastDecOffset
        {
            get { return Jalrobex.PerseusController.Properties.Settings.Default.LastDecOffset; }
            set { Jalrobex.PerseusController.Properties.Settings.Default.LastDecOffset = value; Jalrobex.PerseusController.Properties.Settings.Default.Save(); }
        }

        /// <summary>
        /// Gets or sets the last Focuser offset that was input into the controller window.
        /// </summary>
        /// <value>The last focuser offset.</value>
        public int LastFocuserOffset
        {
            get { return Jalrobex.PerseusController.Properties.Settings.Default.LastFocuserOffset; }
            set { Jalrobex.PerseusController.Properties.Settings.Default.LastFocuserOffset = value; Jalrobex.PerseusController.Properties.Settings.Default.Save(); }
        }
    }
}
