namespace PerseusControl
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dissconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nightModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Port4Light = new System.Windows.Forms.PictureBox();
            this.Port3Light = new System.Windows.Forms.PictureBox();
            this.Port2Light = new System.Windows.Forms.PictureBox();
            this.Port1Light = new System.Windows.Forms.PictureBox();
            this.Port1Button = new System.Windows.Forms.Button();
            this.Port2Button = new System.Windows.Forms.Button();
            this.Port3Button = new System.Windows.Forms.Button();
            this.Port4Button = new System.Windows.Forms.Button();
            this.Port1Name = new System.Windows.Forms.TextBox();
            this.Port2Name = new System.Windows.Forms.TextBox();
            this.Port3Name = new System.Windows.Forms.TextBox();
            this.Port4Name = new System.Windows.Forms.TextBox();
            this.MainTimer = new System.Windows.Forms.Timer(this.components);
            this.MovePerseus = new System.ComponentModel.BackgroundWorker();
            this.ConnectionLight = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.UpdateUI = new System.ComponentModel.BackgroundWorker();
            this.PerseusDevice = new PerseusIconControl.PerseusDevice();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Port4Light)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Port3Light)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Port2Light)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Port1Light)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectionLight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(439, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.dissconnectToolStripMenuItem,
            this.viewLogToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // dissconnectToolStripMenuItem
            // 
            this.dissconnectToolStripMenuItem.Name = "dissconnectToolStripMenuItem";
            this.dissconnectToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.dissconnectToolStripMenuItem.Text = "Disconnect";
            this.dissconnectToolStripMenuItem.Click += new System.EventHandler(this.dissconnectToolStripMenuItem_Click);
            // 
            // viewLogToolStripMenuItem
            // 
            this.viewLogToolStripMenuItem.Name = "viewLogToolStripMenuItem";
            this.viewLogToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.viewLogToolStripMenuItem.Text = "View Log";
            this.viewLogToolStripMenuItem.Click += new System.EventHandler(this.viewLogToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nightModeToolStripMenuItem,
            this.alwaysOnTopToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // nightModeToolStripMenuItem
            // 
            this.nightModeToolStripMenuItem.Name = "nightModeToolStripMenuItem";
            this.nightModeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.nightModeToolStripMenuItem.Text = "Night Mode";
            this.nightModeToolStripMenuItem.Click += new System.EventHandler(this.nightModeToolStripMenuItem_Click);
            // 
            // alwaysOnTopToolStripMenuItem
            // 
            this.alwaysOnTopToolStripMenuItem.Name = "alwaysOnTopToolStripMenuItem";
            this.alwaysOnTopToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.alwaysOnTopToolStripMenuItem.Text = "Always on Top";
            this.alwaysOnTopToolStripMenuItem.Click += new System.EventHandler(this.alwaysOnTopToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem1});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.settingsToolStripMenuItem.Text = "Setup";
            // 
            // settingsToolStripMenuItem1
            // 
            this.settingsToolStripMenuItem1.Name = "settingsToolStripMenuItem1";
            this.settingsToolStripMenuItem1.Size = new System.Drawing.Size(116, 22);
            this.settingsToolStripMenuItem1.Text = "Settings";
            this.settingsToolStripMenuItem1.Click += new System.EventHandler(this.settingsToolStripMenuItem1_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.aboutToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check For Updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Controls.Add(this.Port4Light);
            this.panel1.Controls.Add(this.Port3Light);
            this.panel1.Controls.Add(this.Port2Light);
            this.panel1.Controls.Add(this.Port1Light);
            this.panel1.Location = new System.Drawing.Point(55, 75);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(369, 19);
            this.panel1.TabIndex = 1;
            // 
            // Port4Light
            // 
            this.Port4Light.ErrorImage = null;
            this.Port4Light.InitialImage = null;
            this.Port4Light.Location = new System.Drawing.Point(319, 0);
            this.Port4Light.Name = "Port4Light";
            this.Port4Light.Size = new System.Drawing.Size(19, 19);
            this.Port4Light.TabIndex = 3;
            this.Port4Light.TabStop = false;
            // 
            // Port3Light
            // 
            this.Port3Light.ErrorImage = null;
            this.Port3Light.InitialImage = null;
            this.Port3Light.Location = new System.Drawing.Point(221, 0);
            this.Port3Light.Name = "Port3Light";
            this.Port3Light.Size = new System.Drawing.Size(19, 19);
            this.Port3Light.TabIndex = 2;
            this.Port3Light.TabStop = false;
            // 
            // Port2Light
            // 
            this.Port2Light.ErrorImage = null;
            this.Port2Light.InitialImage = null;
            this.Port2Light.Location = new System.Drawing.Point(128, 0);
            this.Port2Light.Name = "Port2Light";
            this.Port2Light.Size = new System.Drawing.Size(19, 19);
            this.Port2Light.TabIndex = 1;
            this.Port2Light.TabStop = false;
            // 
            // Port1Light
            // 
            this.Port1Light.ErrorImage = null;
            this.Port1Light.InitialImage = null;
            this.Port1Light.Location = new System.Drawing.Point(34, 0);
            this.Port1Light.Name = "Port1Light";
            this.Port1Light.Size = new System.Drawing.Size(19, 19);
            this.Port1Light.TabIndex = 0;
            this.Port1Light.TabStop = false;
            // 
            // Port1Button
            // 
            this.Port1Button.Enabled = false;
            this.Port1Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Port1Button.Location = new System.Drawing.Point(55, 105);
            this.Port1Button.Margin = new System.Windows.Forms.Padding(8, 8, 6, 6);
            this.Port1Button.Name = "Port1Button";
            this.Port1Button.Size = new System.Drawing.Size(82, 27);
            this.Port1Button.TabIndex = 6;
            this.Port1Button.Text = "1";
            this.Port1Button.UseVisualStyleBackColor = true;
            this.Port1Button.Click += new System.EventHandler(this.Port1Button_Click);
            // 
            // Port2Button
            // 
            this.Port2Button.Enabled = false;
            this.Port2Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Port2Button.Location = new System.Drawing.Point(150, 105);
            this.Port2Button.Margin = new System.Windows.Forms.Padding(8, 8, 6, 6);
            this.Port2Button.Name = "Port2Button";
            this.Port2Button.Size = new System.Drawing.Size(82, 27);
            this.Port2Button.TabIndex = 7;
            this.Port2Button.Text = "2";
            this.Port2Button.UseVisualStyleBackColor = true;
            this.Port2Button.Click += new System.EventHandler(this.Port2Button_Click);
            // 
            // Port3Button
            // 
            this.Port3Button.Enabled = false;
            this.Port3Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Port3Button.Location = new System.Drawing.Point(246, 105);
            this.Port3Button.Margin = new System.Windows.Forms.Padding(8, 8, 6, 6);
            this.Port3Button.Name = "Port3Button";
            this.Port3Button.Size = new System.Drawing.Size(82, 27);
            this.Port3Button.TabIndex = 8;
            this.Port3Button.Text = "3";
            this.Port3Button.UseVisualStyleBackColor = true;
            this.Port3Button.Click += new System.EventHandler(this.Port3Button_Click);
            // 
            // Port4Button
            // 
            this.Port4Button.Enabled = false;
            this.Port4Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Port4Button.Location = new System.Drawing.Point(342, 105);
            this.Port4Button.Margin = new System.Windows.Forms.Padding(8, 8, 6, 6);
            this.Port4Button.Name = "Port4Button";
            this.Port4Button.Size = new System.Drawing.Size(82, 27);
            this.Port4Button.TabIndex = 9;
            this.Port4Button.Text = "4";
            this.Port4Button.UseVisualStyleBackColor = true;
            this.Port4Button.Click += new System.EventHandler(this.Port4Button_Click);
            // 
            // Port1Name
            // 
            this.Port1Name.BackColor = System.Drawing.SystemColors.Control;
            this.Port1Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Port1Name.Enabled = false;
            this.Port1Name.Location = new System.Drawing.Point(55, 48);
            this.Port1Name.Name = "Port1Name";
            this.Port1Name.ReadOnly = true;
            this.Port1Name.Size = new System.Drawing.Size(82, 21);
            this.Port1Name.TabIndex = 11;
            // 
            // Port2Name
            // 
            this.Port2Name.BackColor = System.Drawing.SystemColors.Control;
            this.Port2Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Port2Name.Enabled = false;
            this.Port2Name.Location = new System.Drawing.Point(150, 48);
            this.Port2Name.Name = "Port2Name";
            this.Port2Name.ReadOnly = true;
            this.Port2Name.Size = new System.Drawing.Size(82, 21);
            this.Port2Name.TabIndex = 12;
            // 
            // Port3Name
            // 
            this.Port3Name.BackColor = System.Drawing.SystemColors.Control;
            this.Port3Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Port3Name.Enabled = false;
            this.Port3Name.Location = new System.Drawing.Point(246, 48);
            this.Port3Name.Name = "Port3Name";
            this.Port3Name.ReadOnly = true;
            this.Port3Name.Size = new System.Drawing.Size(82, 21);
            this.Port3Name.TabIndex = 13;
            // 
            // Port4Name
            // 
            this.Port4Name.BackColor = System.Drawing.SystemColors.Control;
            this.Port4Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Port4Name.Enabled = false;
            this.Port4Name.Location = new System.Drawing.Point(342, 48);
            this.Port4Name.Name = "Port4Name";
            this.Port4Name.ReadOnly = true;
            this.Port4Name.Size = new System.Drawing.Size(82, 21);
            this.Port4Name.TabIndex = 14;
            // 
            // MainTimer
            // 
            this.MainTimer.Interval = 50;
            this.MainTimer.Tick += new System.EventHandler(this.MainTimer_Tick);
            // 
            // MovePerseus
            // 
            this.MovePerseus.DoWork += new System.ComponentModel.DoWorkEventHandler(this.MovePerseus_DoWork);
            // 
            // ConnectionLight
            // 
            this.ConnectionLight.Image = global::PerseusControl.Properties.Resources.GreyLight;
            this.ConnectionLight.InitialImage = global::PerseusControl.Properties.Resources.GreyLight;
            this.ConnectionLight.Location = new System.Drawing.Point(14, 47);
            this.ConnectionLight.Name = "ConnectionLight";
            this.ConnectionLight.Size = new System.Drawing.Size(22, 22);
            this.ConnectionLight.TabIndex = 10;
            this.ConnectionLight.TabStop = false;
            this.toolTip1.SetToolTip(this.ConnectionLight, "Click here to Connect");
            this.ConnectionLight.Click += new System.EventHandler(this.ConnectionLight_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PerseusControl.Properties.Resources.Jalrobex_Logo_75px;
            this.pictureBox1.Location = new System.Drawing.Point(287, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(122, 42);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, "Click to go to the Jalrobex home page.");
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::PerseusControl.Properties.Resources.ASCOM;
            this.pictureBox2.Location = new System.Drawing.Point(415, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 28);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 16;
            this.pictureBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox2, "Click to go to the ASCOM home page");
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // UpdateUI
            // 
            this.UpdateUI.DoWork += new System.ComponentModel.DoWorkEventHandler(this.UpdateUI_DoWork);
            // 
            // PerseusDevice
            // 
            this.PerseusDevice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PerseusDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PerseusDevice.Location = new System.Drawing.Point(12, 141);
            this.PerseusDevice.Name = "PerseusDevice";
            this.PerseusDevice.Size = new System.Drawing.Size(415, 415);
            this.PerseusDevice.TabIndex = 17;
            this.PerseusDevice.NewPositionRequested += new System.EventHandler(this.PerseusDevice_NewPositionRequested);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 571);
            this.Controls.Add(this.PerseusDevice);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.Port4Name);
            this.Controls.Add(this.Port3Name);
            this.Controls.Add(this.Port2Name);
            this.Controls.Add(this.Port1Name);
            this.Controls.Add(this.ConnectionLight);
            this.Controls.Add(this.Port4Button);
            this.Controls.Add(this.Port3Button);
            this.Controls.Add(this.Port2Button);
            this.Controls.Add(this.Port1Button);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "Perseus Commander";
            this.TransparencyKey = System.Drawing.Color.Bisque;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Port4Light)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Port3Light)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Port2Light)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Port1Light)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectionLight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button Port1Button;
        private System.Windows.Forms.Button Port2Button;
        private System.Windows.Forms.Button Port3Button;
        private System.Windows.Forms.Button Port4Button;
        private System.Windows.Forms.PictureBox ConnectionLight;
        private System.Windows.Forms.TextBox Port1Name;
        private System.Windows.Forms.TextBox Port2Name;
        private System.Windows.Forms.TextBox Port3Name;
        private System.Windows.Forms.TextBox Port4Name;
        private System.Windows.Forms.Timer MainTimer;
        private System.ComponentModel.BackgroundWorker MovePerseus;
        private System.Windows.Forms.PictureBox Port1Light;
        private System.Windows.Forms.PictureBox Port4Light;
        private System.Windows.Forms.PictureBox Port3Light;
        private System.Windows.Forms.PictureBox Port2Light;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nightModeToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.BackgroundWorker UpdateUI;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dissconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alwaysOnTopToolStripMenuItem;
        private PerseusIconControl.PerseusDevice PerseusDevice;
    }
}
