namespace SetupPerseusGUI
{
    partial class SetupForm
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
            this.ConnectionLabel = new System.Windows.Forms.Label();
            this.ConnectionBox = new System.Windows.Forms.ComboBox();
            this.NameHeader = new System.Windows.Forms.Label();
            this.FocuserHeader = new System.Windows.Forms.Label();
            this.RAHeader = new System.Windows.Forms.Label();
            this.DecHeader = new System.Windows.Forms.Label();
            this.Port1Label = new System.Windows.Forms.Label();
            this.Port1NameBox = new System.Windows.Forms.TextBox();
            this.Port1FocuserBox = new System.Windows.Forms.TextBox();
            this.Port1RABox = new System.Windows.Forms.TextBox();
            this.Port1DecBox = new System.Windows.Forms.TextBox();
            this.Port2Label = new System.Windows.Forms.Label();
            this.Port2NameBox = new System.Windows.Forms.TextBox();
            this.Port2FocuserBox = new System.Windows.Forms.TextBox();
            this.Port2RABox = new System.Windows.Forms.TextBox();
            this.Port2DecBox = new System.Windows.Forms.TextBox();
            this.Port3Label = new System.Windows.Forms.Label();
            this.Port3NameBox = new System.Windows.Forms.TextBox();
            this.Port3FocuserBox = new System.Windows.Forms.TextBox();
            this.Port3RABox = new System.Windows.Forms.TextBox();
            this.Port3DecBox = new System.Windows.Forms.TextBox();
            this.Port4Label = new System.Windows.Forms.Label();
            this.Port4NameBox = new System.Windows.Forms.TextBox();
            this.Port4FocuserBox = new System.Windows.Forms.TextBox();
            this.Port4RABox = new System.Windows.Forms.TextBox();
            this.Port4DecBox = new System.Windows.Forms.TextBox();
            this.TelescopeLabel = new System.Windows.Forms.Label();
            this.TelescopeProgIdBox = new System.Windows.Forms.TextBox();
            this.FocuserLabel = new System.Windows.Forms.Label();
            this.FocuserProgIdBox = new System.Windows.Forms.TextBox();
            this.SaveButton = new System.Windows.Forms.Button();
            this.CancelSetupButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ConnectionLabel
            // 
            this.ConnectionLabel.Location = new System.Drawing.Point(12, 18);
            this.ConnectionLabel.Name = "ConnectionLabel";
            this.ConnectionLabel.Size = new System.Drawing.Size(115, 18);
            this.ConnectionLabel.TabIndex = 0;
            this.ConnectionLabel.Text = "Connection";
            // 
            // ConnectionBox
            // 
            this.ConnectionBox.Location = new System.Drawing.Point(130, 15);
            this.ConnectionBox.Name = "ConnectionBox";
            this.ConnectionBox.Size = new System.Drawing.Size(200, 21);
            this.ConnectionBox.TabIndex = 1;
            // 
            // NameHeader
            // 
            this.NameHeader.Location = new System.Drawing.Point(130, 50);
            this.NameHeader.Name = "NameHeader";
            this.NameHeader.Size = new System.Drawing.Size(75, 18);
            this.NameHeader.TabIndex = 2;
            this.NameHeader.Text = "Name";
            // 
            // FocuserHeader
            // 
            this.FocuserHeader.Location = new System.Drawing.Point(260, 50);
            this.FocuserHeader.Name = "FocuserHeader";
            this.FocuserHeader.Size = new System.Drawing.Size(75, 18);
            this.FocuserHeader.TabIndex = 3;
            this.FocuserHeader.Text = "Focuser";
            // 
            // RAHeader
            // 
            this.RAHeader.Location = new System.Drawing.Point(340, 50);
            this.RAHeader.Name = "RAHeader";
            this.RAHeader.Size = new System.Drawing.Size(75, 18);
            this.RAHeader.TabIndex = 4;
            this.RAHeader.Text = "RA (h)";
            // 
            // DecHeader
            // 
            this.DecHeader.Location = new System.Drawing.Point(420, 50);
            this.DecHeader.Name = "DecHeader";
            this.DecHeader.Size = new System.Drawing.Size(75, 18);
            this.DecHeader.TabIndex = 5;
            this.DecHeader.Text = "Dec (deg)";
            // 
            // Port1Label
            // 
            this.Port1Label.Location = new System.Drawing.Point(12, 75);
            this.Port1Label.Name = "Port1Label";
            this.Port1Label.Size = new System.Drawing.Size(115, 18);
            this.Port1Label.TabIndex = 6;
            this.Port1Label.Text = "Port 1";
            // 
            // Port1NameBox
            // 
            this.Port1NameBox.Location = new System.Drawing.Point(130, 72);
            this.Port1NameBox.Name = "Port1NameBox";
            this.Port1NameBox.Size = new System.Drawing.Size(120, 21);
            this.Port1NameBox.TabIndex = 7;
            // 
            // Port1FocuserBox
            // 
            this.Port1FocuserBox.Location = new System.Drawing.Point(260, 72);
            this.Port1FocuserBox.Name = "Port1FocuserBox";
            this.Port1FocuserBox.Size = new System.Drawing.Size(70, 21);
            this.Port1FocuserBox.TabIndex = 8;
            // 
            // Port1RABox
            // 
            this.Port1RABox.Location = new System.Drawing.Point(340, 72);
            this.Port1RABox.Name = "Port1RABox";
            this.Port1RABox.Size = new System.Drawing.Size(70, 21);
            this.Port1RABox.TabIndex = 9;
            // 
            // Port1DecBox
            // 
            this.Port1DecBox.Location = new System.Drawing.Point(420, 72);
            this.Port1DecBox.Name = "Port1DecBox";
            this.Port1DecBox.Size = new System.Drawing.Size(70, 21);
            this.Port1DecBox.TabIndex = 10;
            // 
            // Port2Label
            // 
            this.Port2Label.Location = new System.Drawing.Point(12, 105);
            this.Port2Label.Name = "Port2Label";
            this.Port2Label.Size = new System.Drawing.Size(115, 18);
            this.Port2Label.TabIndex = 11;
            this.Port2Label.Text = "Port 2";
            // 
            // Port2NameBox
            // 
            this.Port2NameBox.Location = new System.Drawing.Point(130, 102);
            this.Port2NameBox.Name = "Port2NameBox";
            this.Port2NameBox.Size = new System.Drawing.Size(120, 21);
            this.Port2NameBox.TabIndex = 12;
            // 
            // Port2FocuserBox
            // 
            this.Port2FocuserBox.Location = new System.Drawing.Point(260, 102);
            this.Port2FocuserBox.Name = "Port2FocuserBox";
            this.Port2FocuserBox.Size = new System.Drawing.Size(70, 21);
            this.Port2FocuserBox.TabIndex = 13;
            // 
            // Port2RABox
            // 
            this.Port2RABox.Location = new System.Drawing.Point(340, 102);
            this.Port2RABox.Name = "Port2RABox";
            this.Port2RABox.Size = new System.Drawing.Size(70, 21);
            this.Port2RABox.TabIndex = 14;
            // 
            // Port2DecBox
            // 
            this.Port2DecBox.Location = new System.Drawing.Point(420, 102);
            this.Port2DecBox.Name = "Port2DecBox";
            this.Port2DecBox.Size = new System.Drawing.Size(70, 21);
            this.Port2DecBox.TabIndex = 15;
            // 
            // Port3Label
            // 
            this.Port3Label.Location = new System.Drawing.Point(12, 135);
            this.Port3Label.Name = "Port3Label";
            this.Port3Label.Size = new System.Drawing.Size(115, 18);
            this.Port3Label.TabIndex = 16;
            this.Port3Label.Text = "Port 3";
            // 
            // Port3NameBox
            // 
            this.Port3NameBox.Location = new System.Drawing.Point(130, 132);
            this.Port3NameBox.Name = "Port3NameBox";
            this.Port3NameBox.Size = new System.Drawing.Size(120, 21);
            this.Port3NameBox.TabIndex = 17;
            // 
            // Port3FocuserBox
            // 
            this.Port3FocuserBox.Location = new System.Drawing.Point(260, 132);
            this.Port3FocuserBox.Name = "Port3FocuserBox";
            this.Port3FocuserBox.Size = new System.Drawing.Size(70, 21);
            this.Port3FocuserBox.TabIndex = 18;
            // 
            // Port3RABox
            // 
            this.Port3RABox.Location = new System.Drawing.Point(340, 132);
            this.Port3RABox.Name = "Port3RABox";
            this.Port3RABox.Size = new System.Drawing.Size(70, 21);
            this.Port3RABox.TabIndex = 19;
            // 
            // Port3DecBox
            // 
            this.Port3DecBox.Location = new System.Drawing.Point(420, 132);
            this.Port3DecBox.Name = "Port3DecBox";
            this.Port3DecBox.Size = new System.Drawing.Size(70, 21);
            this.Port3DecBox.TabIndex = 20;
            // 
            // Port4Label
            // 
            this.Port4Label.Location = new System.Drawing.Point(12, 165);
            this.Port4Label.Name = "Port4Label";
            this.Port4Label.Size = new System.Drawing.Size(115, 18);
            this.Port4Label.TabIndex = 21;
            this.Port4Label.Text = "Port 4";
            // 
            // Port4NameBox
            // 
            this.Port4NameBox.Location = new System.Drawing.Point(130, 162);
            this.Port4NameBox.Name = "Port4NameBox";
            this.Port4NameBox.Size = new System.Drawing.Size(120, 21);
            this.Port4NameBox.TabIndex = 22;
            // 
            // Port4FocuserBox
            // 
            this.Port4FocuserBox.Location = new System.Drawing.Point(260, 162);
            this.Port4FocuserBox.Name = "Port4FocuserBox";
            this.Port4FocuserBox.Size = new System.Drawing.Size(70, 21);
            this.Port4FocuserBox.TabIndex = 23;
            // 
            // Port4RABox
            // 
            this.Port4RABox.Location = new System.Drawing.Point(340, 162);
            this.Port4RABox.Name = "Port4RABox";
            this.Port4RABox.Size = new System.Drawing.Size(70, 21);
            this.Port4RABox.TabIndex = 24;
            // 
            // Port4DecBox
            // 
            this.Port4DecBox.Location = new System.Drawing.Point(420, 162);
            this.Port4DecBox.Name = "Port4DecBox";
            this.Port4DecBox.Size = new System.Drawing.Size(70, 21);
            this.Port4DecBox.TabIndex = 25;
            // 
            // TelescopeLabel
            // 
            this.TelescopeLabel.Location = new System.Drawing.Point(12, 203);
            this.TelescopeLabel.Name = "TelescopeLabel";
            this.TelescopeLabel.Size = new System.Drawing.Size(115, 18);
            this.TelescopeLabel.TabIndex = 26;
            this.TelescopeLabel.Text = "Telescope driver";
            // 
            // TelescopeProgIdBox
            // 
            this.TelescopeProgIdBox.Location = new System.Drawing.Point(130, 200);
            this.TelescopeProgIdBox.Name = "TelescopeProgIdBox";
            this.TelescopeProgIdBox.Size = new System.Drawing.Size(360, 21);
            this.TelescopeProgIdBox.TabIndex = 27;
            // 
            // FocuserLabel
            // 
            this.FocuserLabel.Location = new System.Drawing.Point(12, 233);
            this.FocuserLabel.Name = "FocuserLabel";
            this.FocuserLabel.Size = new System.Drawing.Size(115, 18);
            this.FocuserLabel.TabIndex = 28;
            this.FocuserLabel.Text = "Focuser driver";
            // 
            // FocuserProgIdBox
            // 
            this.FocuserProgIdBox.Location = new System.Drawing.Point(130, 230);
            this.FocuserProgIdBox.Name = "FocuserProgIdBox";
            this.FocuserProgIdBox.Size = new System.Drawing.Size(360, 21);
            this.FocuserProgIdBox.TabIndex = 29;
            // 
            // SaveButton
            // 
            this.SaveButton.Location = new System.Drawing.Point(334, 268);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(75, 27);
            this.SaveButton.TabIndex = 30;
            this.SaveButton.Text = "Save";
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // CancelSetupButton
            // 
            this.CancelSetupButton.Location = new System.Drawing.Point(415, 268);
            this.CancelSetupButton.Name = "CancelSetupButton";
            this.CancelSetupButton.Size = new System.Drawing.Size(75, 27);
            this.CancelSetupButton.TabIndex = 31;
            this.CancelSetupButton.Text = "Cancel";
            this.CancelSetupButton.Click += new System.EventHandler(this.CancelSetupButton_Click);
            // 
            // SetupForm
            // 
            this.AcceptButton = this.SaveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 307);
            this.Controls.Add(this.ConnectionLabel);
            this.Controls.Add(this.ConnectionBox);
            this.Controls.Add(this.NameHeader);
            this.Controls.Add(this.FocuserHeader);
            this.Controls.Add(this.RAHeader);
            this.Controls.Add(this.DecHeader);
            this.Controls.Add(this.Port1Label);
            this.Controls.Add(this.Port1NameBox);
            this.Controls.Add(this.Port1FocuserBox);
            this.Controls.Add(this.Port1RABox);
            this.Controls.Add(this.Port1DecBox);
            this.Controls.Add(this.Port2Label);
            this.Controls.Add(this.Port2NameBox);
            this.Controls.Add(this.Port2FocuserBox);
            this.Controls.Add(this.Port2RABox);
            this.Controls.Add(this.Port2DecBox);
            this.Controls.Add(this.Port3Label);
            this.Controls.Add(this.Port3NameBox);
            this.Controls.Add(this.Port3FocuserBox);
            this.Controls.Add(this.Port3RABox);
            this.Controls.Add(this.Port3DecBox);
            this.Controls.Add(this.Port4Label);
            this.Controls.Add(this.Port4NameBox);
            this.Controls.Add(this.Port4FocuserBox);
            this.Controls.Add(this.Port4RABox);
            this.Controls.Add(this.Port4DecBox);
            this.Controls.Add(this.TelescopeLabel);
            this.Controls.Add(this.TelescopeProgIdBox);
            this.Controls.Add(this.FocuserLabel);
            this.Controls.Add(this.FocuserProgIdBox);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.CancelSetupButton);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SetupForm";
            this.Text = "Perseus Setup";
            this.Load += new System.EventHandler(this.SetupForm_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label ConnectionLabel;
        private System.Windows.Forms.ComboBox ConnectionBox;
        private System.Windows.Forms.Label NameHeader;
        private System.Windows.Forms.Label FocuserHeader;
        private System.Windows.Forms.Label RAHeader;
        private System.Windows.Forms.Label DecHeader;
        private System.Windows.Forms.Label Port1Label;
        private System.Windows.Forms.TextBox Port1NameBox;
        private System.Windows.Forms.TextBox Port1FocuserBox;
        private System.Windows.Forms.TextBox Port1RABox;
        private System.Windows.Forms.TextBox Port1DecBox;
        private System.Windows.Forms.Label Port2Label;
        private System.Windows.Forms.TextBox Port2NameBox;
        private System.Windows.Forms.TextBox Port2FocuserBox;
        private System.Windows.Forms.TextBox Port2RABox;
        private System.Windows.Forms.TextBox Port2DecBox;
        private System.Windows.Forms.Label Port3Label;
        private System.Windows.Forms.TextBox Port3NameBox;
        private System.Windows.Forms.TextBox Port3FocuserBox;
        private System.Windows.Forms.TextBox Port3RABox;
        private System.Windows.Forms.TextBox Port3DecBox;
        private System.Windows.Forms.Label Port4Label;
        private System.Windows.Forms.TextBox Port4NameBox;
        private System.Windows.Forms.TextBox Port4FocuserBox;
        private System.Windows.Forms.TextBox Port4RABox;
        private System.Windows.Forms.TextBox Port4DecBox;
        private System.Windows.Forms.Label TelescopeLabel;
        private System.Windows.Forms.TextBox TelescopeProgIdBox;
        private System.Windows.Forms.Label FocuserLabel;
        private System.Windows.Forms.TextBox FocuserProgIdBox;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Button CancelSetupButton;
    }
}
