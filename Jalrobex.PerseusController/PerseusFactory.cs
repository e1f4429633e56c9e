/*
 * Turns a connection string into a device object: PerseusIdentifier classifies the string, then
 * the matching G2 or G3 type is built with that same string.
 */
using System;
using Jalrobex.PerseusG2;
using Jalrobex.PerseusG3;
using Jalrobex.PerseusInterfaces;

namespace Jalrobex.PerseusController
{
    internal static class PerseusFactory
    {
        internal static IPerseus CreatePerseus(string connectionstring)
        {
            switch (PerseusIdentifier.DeterminePerseusType(connectionstring))
            {
                case PerseusTypes.PerseusG2:
                    return new PerseusG2.PerseusG2(connectionstring);
                case PerseusTypes.PerseusG3:
                    return new PerseusG3.PerseusG3(connectionstring);
                // Unknown, from an empty string or an unanswered port, ends here.
                default:
                    throw new PlatformNotSupportedException("Could not identify Perseus type.");
            }
        }
    }
}
