using PerseusObjects;

namespace Jalrobex.PerseusG2
{
    /// <summary>
    /// The second-generation Perseus: Perseus's protocol on a serial port at 19200 baud.
    /// </summary>
    public class PerseusG2 : Perseus
    {
        public PerseusG2(string connectionString)
        {
            ConnnectionString = connectionString;
        }
    }
}
