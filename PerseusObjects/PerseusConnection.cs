/*
 * Wraps either a SerialPort or a TcpClient behind one set of members, choosing at Open from
 * whether PortName parses as an IP address. Serial settings only reach the serial port, while
 * ReadTimeout is copied to the network stream at Open, so it must be set first to apply over TCP.
 * Every read and write then branches on whether tcp is set.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace PerseusObjects
{
    /// <summary>
    /// The line to the Perseus: a serial port, or for a G3 whose connection string is an IP
    /// address a TCP connection to it. It offers the members of SerialPort that
    /// PersuesCommunicator uses, so the protocol code is the same over both.
    /// </summary>
    internal class PerseusConnection
    {
        /// <summary>
        /// TCP port on which a G3 on the network listens.
        /// </summary>
        internal const int G3TcpPort = 10001;

        private readonly SerialPort serial = new SerialPort();
        private TcpClient tcp;
        private NetworkStream stream;

        internal PerseusConnection()
        {
            // Starts with the SerialPort's default name, so PortName is not null before a caller
            // sets it.
            PortName = serial.PortName;
        }

        internal int BaudRate { set { serial.BaudRate = value; } }
        internal StopBits StopBits { set { serial.StopBits = value; } }
        internal Parity Parity { set { serial.Parity = value; } }
        internal int DataBits { set { serial.DataBits = value; } }

        internal int ReadTimeout
        {
            get { return serial.ReadTimeout; }
            set { serial.ReadTimeout = value; }
        }

        internal string PortName { get; set; }

        internal bool IsOpen
        {
            // Whether tcp is set decides which side answers, so after Close nulls it the serial
            // state is reported again.
            get { return tcp != null ? tcp.Connected : serial.IsOpen; }
        }

        internal void Open()
        {
            IPAddress address;
            // A dotted IPv4 or an IPv6 literal takes the TCP path; any other text, such as a COM
            // port name, goes to SerialPort.
            if (IPAddress.TryParse(PortName, out address))
            {
                tcp = new TcpClient(address.AddressFamily);
                tcp.Connect(address, G3TcpPort);
                stream = tcp.GetStream();
                stream.ReadTimeout = ReadTimeout;
            }
            else
            {
                serial.PortName = PortName;
                serial.Open();
            }
        }

        internal void Close()
        {
            if (tcp != null)
            {
                tcp.Close();
                tcp = null;
            }
            else
            {
                serial.Close();
            }
        }

        internal int BytesToRead
        {
            get { return tcp != null ? tcp.Available : serial.BytesToRead; }
        }

        internal void DiscardInBuffer()
        {
            if (tcp == null)
            {
                serial.DiscardInBuffer();
                return;
            }
            // Only bytes already received are dropped; data still in transit arrives later.
            while (tcp.Available > 0)
                stream.ReadByte();
        }

        internal void WriteLine(string text)
        {
            if (tcp == null)
            {
                serial.WriteLine(text);
                return;
            }
            // Uses the serial port's NewLine so both lines end commands alike; characters outside
            // ASCII are encoded as question marks.
            byte[] bytes = Encoding.ASCII.GetBytes(text + serial.NewLine);
            stream.Write(bytes, 0, bytes.Length);
        }

        internal string ReadLine()
        {
            if (tcp == null)
                return serial.ReadLine();
            var line = new StringBuilder();
            while (true)
            {
                int b = stream.ReadByte();
                if (b < 0)
                    throw new IOException("The Perseus closed the connection");
                // The line ends at a line feed, which is not returned; a carriage return before it
                // stays in the text, and each byte becomes one char.
                if (b == '\n')
                    return line.ToString();
                line.Append((char)b);
            }
        }
    }
}
