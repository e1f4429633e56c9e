/*
 * Draws the device as a dark disc with four numbered port circles and reports clicks on them.
 * Painting and hit-testing both take their layout from PortBounds, so the drawn circles and
 * clickable areas stay in step as the control is resized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PerseusIconControl
{
    /// <summary>
    /// The Perseus drawn from the front: its four ports around the body, the current one lit.
    /// Clicking a port raises NewPositionRequested with the port number as the sender.
    /// </summary>
    public class PerseusDevice : UserControl
    {
        public event EventHandler NewPositionRequested;

        /// <summary>
        /// Starts at 0, so no port is lit until UpdatePosition is called.
        /// </summary>
        private int position;

        public PerseusDevice()
        {
            DoubleBuffered = true;
        }

        /// <summary>Marks port (1-4) as the current one.</summary>
        public void UpdatePosition(int port)
        {
            if (port == position)
                return;
            position = port;
            Invalidate();
        }

        /// <summary>Where port (1-4) is drawn: port 1 at the top, then clockwise.</summary>
        internal Rectangle PortBounds(int port)
        {
            // For a 200 by 200 client, radius is 25 and port 2 centres at (170, 100), giving
            // bounds (145, 75, 50, 50); port 3 lands at (100, 170), so numbering runs clockwise
            // from the top.
            int size = Math.Min(ClientSize.Width, ClientSize.Height);
            int radius = size / 8;
            double angle = (port - 1) * Math.PI / 2;
            int x = ClientSize.Width / 2 + (int)(Math.Sin(angle) * size * 0.35);
            int y = ClientSize.Height / 2 - (int)(Math.Cos(angle) * size * 0.35);
            return new Rectangle(x - radius, y - radius, 2 * radius, 2 * radius);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int size = Math.Min(ClientSize.Width, ClientSize.Height);
            var body = new Rectangle((ClientSize.Width - size) / 2 + size / 10, (ClientSize.Height - size) / 2 + size / 10, size * 4 / 5, size * 4 / 5);
            e.Graphics.FillEllipse(Brushes.DimGray, body);
            // Text scales as a sixteenth of the side but never drops below 8, so a 100-pixel
            // control still uses 8.
            using (var font = new Font(Font.FontFamily, Math.Max(8, size / 16), FontStyle.Bold))
            using (var centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                for (int port = 1; port <= 4; port++)
                {
                    Rectangle bounds = PortBounds(port);
                    e.Graphics.FillEllipse(port == position ? Brushes.Red : Brushes.Black, bounds);
                    e.Graphics.DrawString(port.ToString(), font, Brushes.White, bounds, centred);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int port = 1; port <= 4; port++)
            {
                // The test uses the square bounds, so a click just outside a circle but inside its
                // square still counts; the squares never overlap, so one click raises at most one
                // event.
                if (PortBounds(port).Contains(e.Location))
                    NewPositionRequested?.Invoke(port, EventArgs.Empty);
            }
        }
    }
}
