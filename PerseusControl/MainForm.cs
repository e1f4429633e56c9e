/*
 * Connects to an ASCOM Switch driver created from a ProgID and uses it to move a four-port device,
 * showing the port names, a lit indicator for the active port and a position control.
 * ConnectionLight_Click both connects and disconnects; the Connect, Disconnect and Exit menu items
 * and form closing all call it, and it keeps myPerseus and connected in step. While connected,
 * MainTimer polls the driver for names and the current switch value and redraws the indicators.
 * The port buttons and the position control pass a port number to the MovePerseus worker, which
 * calls SetSwitchValue off the UI thread. The form's Cursor serves as the busy flag that holds
 * back a second move until the worker restores it.
 */
using Jalrobex;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using PerseusControl.Properties;
using System.Threading;

namespace PerseusControl
{
    public partial class MainForm : Form
    {
        //Names for the object
        private string ProgIdSwitch = "ASCOM.PerseusServer.Switch";

        /// <summary>
        /// Taken around every RunWorkerAsync call, both in the four port button handlers and in the
        /// position-control handler.
        /// </summary>
        object lockObject = new object();

        //Desire variables for the ASCOM instance
        private ASCOM.DriverAccess.Switch myPerseus;

        //Handle the connection
        private bool connected = false;

        public MainForm()
        {
            InitializeComponent();

            //Load last used conifguration into the program
            if (Settings.Default.NightModeOn)
                nightModeToolStripMenuItem_Click(this, null);

            // Both menu items start unchecked, so calling a handler flips its item to checked,
            // applies the look (dark colours or TopMost) and saves the setting again.
            if (Settings.Default.AlwaysOnTop)
                alwaysOnTopToolStripMenuItem_Click(this, null);

            ConnectionLight.Image = Resources.GreyLight;

            // A fixed dialog border with no maximize box keeps the window at the designer's client
            // size.
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;

            EventLogger.LogMessage("Starting program", TraceLevel.Info);
        }

        /// <summary>
        /// A move starts only when the cursor is not already the wait cursor; MovePerseus_DoWork
        /// sets it back to default when done. The int 1 arrives in the worker as e.Argument.
        /// </summary>
        private void Port1Button_Click(object sender, EventArgs e)
        {
            if (Cursor != Cursors.WaitCursor)
            {
                lock (lockObject)
                { MovePerseus.RunWorkerAsync(1); }
            }
            Cursor = Cursors.WaitCursor;
            EventLogger.LogMessage("Moving to port 1", TraceLevel.Info);
        }
        /// <summary>
        /// Same as port 1, with 2 passed to the worker.
        /// </summary>
        private void Port2Button_Click(object sender, EventArgs e)
        {
            if (Cursor != Cursors.WaitCursor)
            {
                lock (lockObject)
                { MovePerseus.RunWorkerAsync(2); }
            }
            Cursor = Cursors.WaitCursor;
            EventLogger.LogMessage("Moving to port 2", TraceLevel.Info);
        }
        /// <summary>
        /// Same as port 1, with 3 passed to the worker.
        /// </summary>
        private void Port3Button_Click(object sender, EventArgs e)
        {
            if (Cursor != Cursors.WaitCursor)
            {
                lock (lockObject)
                { MovePerseus.RunWorkerAsync(3); }
            }
            Cursor = Cursors.WaitCursor;
            EventLogger.LogMessage("Moving to port 3", TraceLevel.Info);
        }
        /// <summary>
        /// Same as port 1, with 4 passed to the worker.
        /// </summary>
        private void Port4Button_Click(object sender, EventArgs e)
        {
            if (Cursor != Cursors.WaitCursor)
            {
                lock (lockObject)
                { MovePerseus.RunWorkerAsync(4); }
            }
            Cursor = Cursors.WaitCursor;
            EventLogger.LogMessage("Moving to port 4", TraceLevel.Info);
        }
        /// <summary>
        /// The driver object is created on demand, so the setup dialog can be opened before any
        /// connection; it is kept for a later connect.
        /// </summary>
        private void settingsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            EventLogger.LogMessage("Running Setup", TraceLevel.Info);
            if (myPerseus == null)
            {
                myPerseus = new ASCOM.DriverAccess.Switch(ProgIdSwitch);
            }
            myPerseus.SetupDialog();
        }
        /// <summary>
        /// Chooses its direction from the connected flag. Connecting creates the driver if needed
        /// and sets Connected. Only when the driver then reports Connected true does it turn the
        /// light red, load the four names, enable the buttons and start polling. Disconnecting
        /// reverses each of these steps.
        /// </summary>
        private void ConnectionLight_Click(object sender, EventArgs e)
        {
            if (!connected)
            {
                EventLogger.LogMessage("Connecting", TraceLevel.Info);
                if (myPerseus == null)
                {
                    myPerseus = new ASCOM.DriverAccess.Switch(ProgIdSwitch);
                }
                // connected is set only after the driver accepts Connected = true, so a connect
                // that throws leaves the flag false.
                try
                {
                    myPerseus.Connected = true;
                    connected = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Connection Error, Check COM Port and cables. \nNote that the Perseus can not connect to new\nclients while it is moving.");
                    EventLogger.LogMessage("Connection error " + ex, TraceLevel.Error);
                    // On failure the driver object is released, so the next connect builds a new
                    // one from the ProgID.
                    myPerseus.Connected = false;
                    myPerseus.Dispose();
                    myPerseus = null;
                    connected = false;
                    return;
                }


                // The UI is switched to the connected look only when the driver confirms the
                // connection.
                if(myPerseus.Connected)
                {
                    //Swap out the images
                    ConnectionLight.Image = Resources.RedLight;

                   
                    // Port names come from driver-specific Action commands, not from standard
                    // switch properties.
                    Port1Name.Text = myPerseus.Action("GetPort1Name", "");
                    Port2Name.Text = myPerseus.Action("GetPort2Name", "");
                    Port3Name.Text = myPerseus.Action("GetPort3Name", "");
                    Port4Name.Text = myPerseus.Action("GetPort4Name", "");

                    //Buttons are enabled
                    Port1Button.Enabled = true;
                    Port2Button.Enabled = true;
                    Port3Button.Enabled = true;
                    Port4Button.Enabled = true;

                    // Clearing all lights lets the first timer tick light the current port,
                    // because a tick only draws a light whose Image is null.
                    resetSquares();
                    MainTimer.Start();

                    EventLogger.LogMessage("Connected", TraceLevel.Info);
                }
            }
            else
            {
                // The driver is disconnected and released before the reference is dropped. After
                // this, a connect always creates a new driver object.
                myPerseus.Connected = false;
                connected = false;
                ConnectionLight.Image = Resources.GreyLight;
                myPerseus.Dispose();
                myPerseus = null;

                Port1Button.Enabled= false;
                Port2Button.Enabled = false;
                Port3Button.Enabled = false;
                Port4Button.Enabled = false;

                resetSquares();
                MainTimer.Stop();

                EventLogger.LogMessage("Disconnected", TraceLevel.Info);
            }
        }

        /// <summary>
        /// MainTimer_Tick treats a null Image as an unlit port and uses that to decide when to
        /// redraw, so this is also what forces the next redraw.
        /// </summary>
        private void resetSquares()
        {
            Port1Light.Image = null;
            Port2Light.Image = null;
            Port3Light.Image = null;
            Port4Light.Image = null;

        }
        /// <summary>
        /// Runs on the UI thread at the designer's 50 ms interval while connected. Each tick
        /// refreshes the four names, moves the position control to the current switch value, then
        /// reads the value again to light the matching port. Errors are logged, not shown, so a
        /// failing driver call does not stop the timer.
        /// </summary>
        private void MainTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                Port1Name.Text = myPerseus.Action("GetPort1Name", "");
                Port2Name.Text = myPerseus.Action("GetPort2Name", "");
                Port3Name.Text = myPerseus.Action("GetPort3Name", "");
                Port4Name.Text = myPerseus.Action("GetPort4Name", "");
                // GetSwitchValue returns a double; Convert.ToInt32 rounds it, so 2.0 becomes port
                // 2.
                PerseusDevice.UpdatePosition(Convert.ToInt32(myPerseus.GetSwitchValue(0)));

                if (myPerseus != null && myPerseus.Connected)
                {
                    try
                    {
                        // Values outside 1 to 4 match no case and leave the lights as they are.
                        switch (Convert.ToInt32(myPerseus.GetSwitchValue(0)))
                        {
                            case 1:
                                // The light is only redrawn when it changes (it is unlit while
                                // another port's shows), so steady polling does not flicker.
                                if (Port1Light.Image == null)
                                {
                                    resetSquares();
                                    Port1Light.Image = Resources.RedLight1;
                                }
                                break;
                            case 2:
                                if (Port2Light.Image == null)
                                {
                                    resetSquares();
                                    Port2Light.Image = Resources.RedLight2;
                                }
                                break;
                            case 3:
                                if (Port3Light.Image == null)
                                {
                                    resetSquares();
                                    Port3Light.Image = Resources.RedLight3;
                                }
                                break;
                            case 4:
                                if (Port4Light.Image == null)
                                {
                                    resetSquares();
                                    Port4Light.Image = Resources.RedLight4;
                                }
                                break; 

                        }
                    }
                    catch (Exception ex)
                    {
                        EventLogger.LogMessage("Update UI Thread error, normally this is not important " + ex, TraceLevel.Warning);
                    }
                }
            }
            catch(Exception ex)
            {
                EventLogger.LogMessage("Update UI error " + ex, TraceLevel.Error);
            }
        }
        private void UpdateUI_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }
        

        /// <summary>
        /// BackgroundWorker runs this on a pool thread, so the driver call does not block the UI.
        /// e.Argument is an int from a port button or the sender from
        /// PerseusDevice_NewPositionRequested. Convert.ToInt32 turns it into a port number, and any
        /// value other than 1 to 4 skips the move but still resets the cursor below.
        /// </summary>
        private void MovePerseus_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            switch (Convert.ToInt32(e.Argument))
            {
                case 1:
                    // The driver can be released by a disconnect after the worker was started, so
                    // its presence and connection are checked again here.
                    if (myPerseus != null && myPerseus.Connected)
                    {
                        // A move is a write of the port number to switch 0. Errors are shown and
                        // logged, and the cursor reset below still runs.
                        try{myPerseus.SetSwitchValue(0, 1);}
                        catch (Exception ex) { MessageBox.Show(ex.Message); EventLogger.LogMessage("Move error " + ex, TraceLevel.Error); }
                    }
                    break;
                case 2:
                    if (myPerseus != null && myPerseus.Connected)
                    {
                        try { myPerseus.SetSwitchValue(0, 2); }
                        catch (Exception ex) { MessageBox.Show(ex.Message); EventLogger.LogMessage("Move error " + ex, TraceLevel.Error); }
                    }
                    break;
                case 3:
                    if (myPerseus != null && myPerseus.Connected)
                    {
                        try { myPerseus.SetSwitchValue(0, 3); }
                        catch (Exception ex) { MessageBox.Show(ex.Message); EventLogger.LogMessage("Move error " + ex, TraceLevel.Error); }
                    }
                    break;
                case 4:
                    if (myPerseus != null && myPerseus.Connected)
                    {
                        try { myPerseus.SetSwitchValue(0, 4); }
                        catch (Exception ex) { MessageBox.Show(ex.Message); EventLogger.LogMessage("Move error " + ex, TraceLevel.Error); }
                    }
                    break;
            }
            try
            {
                // The wait cursor stays up for 250 ms after the move call returns, so a quick
                // second request is still ignored. The cursor is restored on the form's own
                // thread; if that fails (the form is gone), the error is swallowed.
                Thread.Sleep(250);
                Invoke(new Action(() => this.Cursor = Cursors.Default));
            }
            catch (Exception )
            { }
            finally
            {
                Application.DoEvents();

            }
        }

        /// <summary>
        /// The item is toggled and saved before the colours are applied, so the stored setting
        /// always matches the checked state. Only the form, menu strip, name boxes and port buttons
        /// are recoloured.
        /// </summary>
        private void nightModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nightModeToolStripMenuItem.Checked = !nightModeToolStripMenuItem.Checked;
            Settings.Default.NightModeOn = nightModeToolStripMenuItem.Checked;
            Settings.Default.Save();

            if (nightModeToolStripMenuItem.Checked)
            {
                BackColor = Color.DarkRed;

                menuStrip1.BackColor = Color.DarkRed;
                Port1Name.BackColor = Color.Firebrick;
                Port2Name.BackColor = Color.Firebrick;
                Port3Name.BackColor = Color.Firebrick;
                Port4Name.BackColor = Color.Firebrick;
                Port1Button.BackColor = Color.Firebrick;
                Port2Button.BackColor = Color.Firebrick;
                Port3Button.BackColor = Color.Firebrick;
                Port4Button.BackColor = Color.Firebrick;
            }
            else
            {
                // Every recoloured control goes back to Control.DefaultBackColor, including the
                // name boxes that the designer set to SystemColors.Control.
                BackColor = Control.DefaultBackColor;

                menuStrip1.BackColor = Control.DefaultBackColor;
                Port1Name.BackColor = Control.DefaultBackColor;
                Port2Name.BackColor = Control.DefaultBackColor;
                Port3Name.BackColor = Control.DefaultBackColor;
                Port4Name.BackColor = Control.DefaultBackColor;
                Port1Button.BackColor = Control.DefaultBackColor;
                Port2Button.BackColor = Control.DefaultBackColor;
                Port3Button.BackColor = Control.DefaultBackColor;
                Port4Button.BackColor = Control.DefaultBackColor;
            }
        }

        /// <summary>
        /// Opens Documentation\Perseus.chm, next to the running assembly, through the shell's file
        /// association. A missing file or association is reported in a message box.
        /// </summary>
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                string dir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                dir += "\\Documentation\\Perseus.chm";
                System.Diagnostics.Process HelpProcess = new System.Diagnostics.Process();
                HelpProcess.StartInfo.FileName = dir;
                HelpProcess.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Documentation Load Failure " + ex.Message);
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String FW="Unknown";
            // The firmware version is asked for only while connected; otherwise the about box
            // shows Unknown.
            if (connected)
            {
                try
                {
                    FW = myPerseus.Action("GetFWVersion", "");
                    // Drops the first two characters of the reply, so a reply of "v:1.4" gives
                    // "1.4". A reply shorter than two characters throws, and the catch shows the
                    // error text instead.
                    FW = FW.Substring(2, FW.Length - 2);
                }
                catch (Exception ex) { FW = "Error, no Firmware Version found";
                 EventLogger.LogMessage("No firmware found " + ex, TraceLevel.Warning);}
                
            }
            AboutForm f = new AboutForm("Jalrobex Perseus ASCOM Driver and Commander Software", "Version number: " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                "Copyright: Jalrobex, Inc. ", FW, 2015, "http://www.vendor.example/astronomy/support.htm");
            // Setting Visible shows the about box without blocking, so the main window stays
            // usable while it is open.
            f.Visible = true;
            
        }

        /// <summary>
        /// Exceptions from the version check are shown to the user but not logged.
        /// </summary>
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EventLogger.LogMessage("Checking for updates", TraceLevel.Info);
            Jalrobex.NewVersionChecker nvc = new Jalrobex.NewVersionChecker();
            try
            {
                nvc.CheckForNewVersion(System.Reflection.Assembly.GetExecutingAssembly(), "PerseusSoftware", true, Resources._4_port5);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// A Win32Exception is shown only for one specific error code, so other Win32 errors pass
        /// silently; any other exception is always shown.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("www.vendor.example");
            }
            catch (System.ComponentModel.Win32Exception noBrowser)
            {
                if (noBrowser.ErrorCode == -2147467259)
                    MessageBox.Show(noBrowser.Message);
            }
            catch (System.Exception other)
            {
                MessageBox.Show(other.Message);
            }

        }

        /// <summary>
        /// Same handling as the logo link, for the ASCOM site.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://ascom-standards.org/");
            }
            catch (System.ComponentModel.Win32Exception noBrowser)
            {
                if (noBrowser.ErrorCode == -2147467259)
                    MessageBox.Show(noBrowser.Message);
            }
            catch (System.Exception other)
            {
                MessageBox.Show(other.Message);
            }
        }

        /// <summary>
        /// The toggle, TopMost and the saved setting all follow one checked state, which lets the
        /// constructor call this to restore the saved choice.
        /// </summary>
        private void alwaysOnTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            alwaysOnTopToolStripMenuItem.Checked =
          !alwaysOnTopToolStripMenuItem.Checked;

            TopMost =
                alwaysOnTopToolStripMenuItem.Checked;

            Settings.Default.AlwaysOnTop = alwaysOnTopToolStripMenuItem.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// ConnectionLight_Click toggles, so the guard makes this item only ever connect.
        /// </summary>
        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!connected)
            {
                ConnectionLight_Click(this, null);
            }
        }

        /// <summary>
        /// The guard makes this item only ever disconnect, through the same toggle.
        /// </summary>
        private void dissconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (connected)
            {
                ConnectionLight_Click(this, null);
            }
        }

        /// <summary>
        /// Disconnects first so the driver is released, then disposes the form directly.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (connected)
            {
                ConnectionLight_Click(this, null);
            }
            EventLogger.LogMessage("User has terminated the program", TraceLevel.Info);
            Dispose();

        }

        /// <summary>
        /// During a Windows shutdown this returns before disconnecting or logging. Otherwise a
        /// connected driver is disconnected through the same toggle that the light uses.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            if (e.CloseReason == CloseReason.WindowsShutDown)
                return;

            if (connected)
            {
                ConnectionLight_Click(this, null);
            }
            EventLogger.LogMessage("User has terminated the program", TraceLevel.Info);
        }

        private void viewLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This program's log file can be found in the Event Logger in Computer Management. \nThe ASCOM logs can be found in your standard ASCOM diagnostics folder.");
        }

        /// <summary>
        /// The sender itself is passed as the worker argument, so MovePerseus_DoWork reads the port
        /// from it with Convert.ToInt32. Unlike the port buttons, this sets the wait cursor before
        /// the worker starts, and only when no move is pending.
        /// </summary>
        private void PerseusDevice_NewPositionRequested(object sender, EventArgs e)
        {
            if (Cursor != Cursors.WaitCursor)
            {
                Cursor = Cursors.WaitCursor;
                lock (lockObject)
                {
                    { MovePerseus.RunWorkerAsync(sender); }
                }
            }
            EventLogger.LogMessage("Moving to port " + sender, TraceLevel.Info);
        }
    }
}
