using PerseusObjects;

namespace Jalrobex.PerseusG3
{
    /// <summary>
    /// The third-generation Perseus: the same commands at 115200 baud on a serial port, or over
    /// TCP when the connection string is an IP address.
    /// </summary>
    public class PerseusG3 : Perseus
    {
        public PerseusG3(string connectionString)
        {
            BaudRate = 115200;
            ConnnectionString = connectionString;
        }
    }
}
