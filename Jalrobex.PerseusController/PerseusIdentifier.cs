/*
 * Classifies a connection string as a G3, G2 or unknown device. Any parseable IPv4 or IPv6 address
 * counts as G3 without contacting anything. A name listed among the machine's serial ports is
 * probed by sending a G3 query at 115200 baud, then a G2 query at 19200 baud. The first matching
 * reply decides the type, and anything else is Unknown.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using Jalrobex.PerseusInterfaces;

namespace Jalrobex.PerseusController
{
    public static class PerseusIdentifier
    {
        /// <summary>
        /// Gets the type of the perseus using the port address.
        /// </summary>
        /// <param name="connectionString">The port address of the Perseus could be ip address</param>
        /// <returns><see cref="Jalrobex.PerseusInterfaces.PerseusTypes"/></returns>
        public static PerseusTypes DeterminePerseusType(string connectionString)
        {
            if (connectionString == null || connectionString == String.Empty)
                return PerseusTypes.Unknown;
            System.Net.IPAddress ip;
            // The serial port check below runs only when this parse fails or yields another
            // address family.
            if (System.Net.IPAddress.TryParse(connectionString, out ip))
            {
                switch (ip.AddressFamily)
                {
                    case AddressFamily.InterNetwork: //ip4
                    case AddressFamily.InterNetworkV6: //ip6
                        return PerseusTypes.PerseusG3;
                }
            }
            // Contains uses exact, case-sensitive matching against the names currently reported by
            // the system.
            if (SerialPort.GetPortNames().Contains(connectionString))
            {
                return FindPerseusTypeFromSerialPort(connectionString, PerseusTypes.PerseusG3);
            }
            else
            {
                return PerseusTypes.Unknown;
            }
        }

        internal static PerseusTypes FindPerseusTypeFromSerialPort(string comPort, PerseusTypes defaulttype = PerseusTypes.PerseusG3)
        {
            #region try 115200 G3

            using (var myserial = new SerialPort(comPort))
            {
                // Only timeouts are caught here, so other errors, such as a port already in use,
                // reach the caller.
                try
                {
                    myserial.BaudRate = 115200;
                    myserial.Parity = Parity.None;
                    myserial.DataBits = 8;
                    myserial.StopBits = StopBits.One;
                    // The one-second timeout stops a silent port from blocking, and a swallowed
                    // timeout lets the G2 probe still run.
                    myserial.ReadTimeout = 1000;
                    myserial.Open();
                    myserial.DiscardInBuffer();
                    myserial.WriteLine("<H123GETCFG>");
                    var txt = myserial.ReadLine();
                    if (txt.Contains(@"!23"))
                    {
                        return PerseusTypes.PerseusG3;
                    }
                }
                catch (TimeoutException) { }
            }

            #endregion

            #region try 19200 G2

            // The port is opened again at G2 speed, because the first instance was disposed when
            // its using block ended.
            using (var g2serial = new SerialPort(comPort))
            {
                try
                {
                    g2serial.BaudRate = 19200;
                    g2serial.Parity = Parity.None;
                    g2serial.DataBits = 8;
                    g2serial.StopBits = StopBits.One;
                    g2serial.ReadTimeout = 1000;
                    g2serial.Open();
                    g2serial.DiscardInBuffer();
                    g2serial.WriteLine("RR0000");
                    var txt2 = g2serial.ReadLine();
                    if (txt2.Contains(@"!"))
                    {
                        return PerseusTypes.PerseusG2;
                    }

                }
                catch
                {
                    // Any failure in the G2 probe, including a timeout, gives Unknown instead of
                    // an exception.
                    return PerseusTypes.Unknown;
                }
            }

            #endregion

            // This is reached when the G2 reply holds no "!".
            return PerseusTypes.Unknown;
        }
    }
}
