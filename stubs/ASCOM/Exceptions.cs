// Stand-in for the ASCOM exceptions that the suite throws. They are serializable because they
// cross from the server process to its clients.
using System;
using System.Runtime.Serialization;

namespace ASCOM
{
    [Serializable]
    public class DriverException : Exception
    {
        /// <summary>
        /// Unlike ASCOM's DriverException, this stub sets only a message and carries no error
        /// number.
        /// </summary>
        public DriverException(string message) : base(message) { }
        protected DriverException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class NotConnectedException : DriverException
    {
        public NotConnectedException(string message) : base(message) { }
        protected NotConnectedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class ActionNotImplementedException : DriverException
    {
        public ActionNotImplementedException(string action) : base("Action " + action + " is not implemented by this driver") { }
        protected ActionNotImplementedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class InvalidValueException : DriverException
    {
        public InvalidValueException(string message) : base(message) { }
        protected InvalidValueException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
