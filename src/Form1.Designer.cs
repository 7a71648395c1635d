namespace LocationAPIExampleApp
{
    partial class FrmMainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnConnect = new System.Windows.Forms.Button();
            this.TextBoxOutput = new System.Windows.Forms.TextBox();
            this.TextBoxIPAddress = new System.Windows.Forms.TextBox();
            this.LblConnIPAddress = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.BtnClearLog = new System.Windows.Forms.Button();
            this.BtnSaveLog = new System.Windows.Forms.Button();
            this.BtnDisconnect = new System.Windows.Forms.Button();
            this.BtnPing = new System.Windows.Forms.Button();
            this.LblUsername = new System.Windows.Forms.Label();
            this.TextBoxUsername = new System.Windows.Forms.TextBox();
            this.LblPassword = new System.Windows.Forms.Label();
            this.TextBoxPassword = new System.Windows.Forms.TextBox();
            this.ButGetPBXs = new System.Windows.Forms.Button();
            this.BtnGetExtensions = new System.Windows.Forms.Button();
            this.BtnNG911Subs = new System.Windows.Forms.Button();
            this.BtnNG911 = new System.Windows.Forms.Button();
            this.BtnSetDynamicLoc = new System.Windows.Forms.Button();
            this.BtnGetLocations = new System.Windows.Forms.Button();
            this.BtnSubscribe = new System.Windows.Forms.Button();
            this.BtnUnsubscribe = new System.Windows.Forms.Button();
            this.TextBoxExtnNumber = new System.Windows.Forms.TextBox();
            this.lblExtnName = new System.Windows.Forms.Label();
            this.lblLocationId = new System.Windows.Forms.Label();
            this.TextBoxLocationId = new System.Windows.Forms.TextBox();
            this.BtnBadCommand = new System.Windows.Forms.Button();
            this.BtnSelectCert = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(755, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // BtnConnect
            // 
            this.BtnConnect.Location = new System.Drawing.Point(44, 84);
            this.BtnConnect.Name = "BtnConnect";
            this.BtnConnect.Size = new System.Drawing.Size(75, 23);
            this.BtnConnect.TabIndex = 1;
            this.BtnConnect.Text = "Connect";
            this.BtnConnect.UseVisualStyleBackColor = true;
            this.BtnConnect.Click += new System.EventHandler(this.ConnectBtn_Click);
            // 
            // TextBoxOutput
            // 
            this.TextBoxOutput.Location = new System.Drawing.Point(44, 205);
            this.TextBoxOutput.Multiline = true;
            this.TextBoxOutput.Name = "TextBoxOutput";
            this.TextBoxOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TextBoxOutput.Size = new System.Drawing.Size(666, 392);
            this.TextBoxOutput.TabIndex = 2;
            // 
            // TextBoxIPAddress
            // 
            this.TextBoxIPAddress.Location = new System.Drawing.Point(132, 47);
            this.TextBoxIPAddress.Name = "TextBoxIPAddress";
            this.TextBoxIPAddress.Size = new System.Drawing.Size(93, 20);
            this.TextBoxIPAddress.TabIndex = 3;
            this.TextBoxIPAddress.Text = "192.168.42.1";
            this.TextBoxIPAddress.TextChanged += new System.EventHandler(this.TextBoxIPAddress_TextChanged);
            this.TextBoxIPAddress.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxIPAddress_Validating);
            // 
            // LblConnIPAddress
            // 
            this.LblConnIPAddress.AutoSize = true;
            this.LblConnIPAddress.Location = new System.Drawing.Point(41, 50);
            this.LblConnIPAddress.Name = "LblConnIPAddress";
            this.LblConnIPAddress.Size = new System.Drawing.Size(85, 13);
            this.LblConnIPAddress.TabIndex = 4;
            this.LblConnIPAddress.Text = "PBX IP Address:";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // BtnClearLog
            // 
            this.BtnClearLog.Location = new System.Drawing.Point(382, 616);
            this.BtnClearLog.Name = "BtnClearLog";
            this.BtnClearLog.Size = new System.Drawing.Size(75, 22);
            this.BtnClearLog.TabIndex = 5;
            this.BtnClearLog.Text = "Clear Log";
            this.BtnClearLog.UseVisualStyleBackColor = true;
            this.BtnClearLog.Click += new System.EventHandler(this.BtnClearLog_Click);
            // 
            // BtnSaveLog
            // 
            this.BtnSaveLog.Location = new System.Drawing.Point(293, 616);
            this.BtnSaveLog.Name = "BtnSaveLog";
            this.BtnSaveLog.Size = new System.Drawing.Size(75, 22);
            this.BtnSaveLog.TabIndex = 6;
            this.BtnSaveLog.Text = "Save Log";
            this.BtnSaveLog.UseVisualStyleBackColor = true;
            this.BtnSaveLog.Click += new System.EventHandler(this.BtnSaveLog_Click);
            // 
            // BtnDisconnect
            // 
            this.BtnDisconnect.Location = new System.Drawing.Point(133, 84);
            this.BtnDisconnect.Name = "BtnDisconnect";
            this.BtnDisconnect.Size = new System.Drawing.Size(75, 23);
            this.BtnDisconnect.TabIndex = 9;
            this.BtnDisconnect.Text = "Disconnect";
            this.BtnDisconnect.UseVisualStyleBackColor = true;
            this.BtnDisconnect.Click += new System.EventHandler(this.BtnDisconnect_Click);
            // 
            // BtnPing
            // 
            this.BtnPing.Location = new System.Drawing.Point(222, 84);
            this.BtnPing.Name = "BtnPing";
            this.BtnPing.Size = new System.Drawing.Size(75, 23);
            this.BtnPing.TabIndex = 10;
            this.BtnPing.Text = "Test API";
            this.BtnPing.UseVisualStyleBackColor = true;
            this.BtnPing.Click += new System.EventHandler(this.BtnPing_Click);
            // 
            // LblUsername
            // 
            this.LblUsername.AutoSize = true;
            this.LblUsername.Location = new System.Drawing.Point(239, 49);
            this.LblUsername.Name = "LblUsername";
            this.LblUsername.Size = new System.Drawing.Size(58, 13);
            this.LblUsername.TabIndex = 12;
            this.LblUsername.Text = "Username:";
            // 
            // TextBoxUsername
            // 
            this.TextBoxUsername.Location = new System.Drawing.Point(303, 46);
            this.TextBoxUsername.Name = "TextBoxUsername";
            this.TextBoxUsername.Size = new System.Drawing.Size(154, 20);
            this.TextBoxUsername.TabIndex = 11;
            this.TextBoxUsername.Text = "Administrator";
            // 
            // LblPassword
            // 
            this.LblPassword.AutoSize = true;
            this.LblPassword.Location = new System.Drawing.Point(471, 49);
            this.LblPassword.Name = "LblPassword";
            this.LblPassword.Size = new System.Drawing.Size(56, 13);
            this.LblPassword.TabIndex = 14;
            this.LblPassword.Text = "Password:";
            // 
            // TextBoxPassword
            // 
            this.TextBoxPassword.Location = new System.Drawing.Point(533, 46);
            this.TextBoxPassword.Name = "TextBoxPassword";
            this.TextBoxPassword.PasswordChar = '*';
            this.TextBoxPassword.Size = new System.Drawing.Size(162, 20);
            this.TextBoxPassword.TabIndex = 13;
            this.TextBoxPassword.Text = "Administrator1";
            // 
            // ButGetPBXs
            // 
            this.ButGetPBXs.Location = new System.Drawing.Point(311, 84);
            this.ButGetPBXs.Name = "ButGetPBXs";
            this.ButGetPBXs.Size = new System.Drawing.Size(75, 23);
            this.ButGetPBXs.TabIndex = 15;
            this.ButGetPBXs.Text = "Get PBXs";
            this.ButGetPBXs.UseVisualStyleBackColor = true;
            this.ButGetPBXs.Click += new System.EventHandler(this.ButGetPBXs_Click);
            // 
            // BtnGetExtensions
            // 
            this.BtnGetExtensions.Location = new System.Drawing.Point(400, 84);
            this.BtnGetExtensions.Name = "BtnGetExtensions";
            this.BtnGetExtensions.Size = new System.Drawing.Size(99, 23);
            this.BtnGetExtensions.TabIndex = 16;
            this.BtnGetExtensions.Text = "Get Extensions";
            this.BtnGetExtensions.UseVisualStyleBackColor = true;
            this.BtnGetExtensions.Click += new System.EventHandler(this.BtnGetExtensions_Click);
            // 
            // BtnUnsubscribe
            // 
            this.BtnUnsubscribe.Location = new System.Drawing.Point(160, 125);
            this.BtnUnsubscribe.Name = "BtnUnsubscribe";
            this.BtnUnsubscribe.Size = new System.Drawing.Size(124, 23);
            this.BtnUnsubscribe.TabIndex = 17;
            this.BtnUnsubscribe.Text = "Extn Unsubscribe";
            this.BtnUnsubscribe.UseVisualStyleBackColor = true;
            this.BtnUnsubscribe.Click += new System.EventHandler(this.BtnUnsubscribe_Click);
            // 
            // BtnSubscribe
            // 
            this.BtnSubscribe.Location = new System.Drawing.Point(43, 125);
            this.BtnSubscribe.Name = "BtnSubscribe";
            this.BtnSubscribe.Size = new System.Drawing.Size(103, 23);
            this.BtnSubscribe.TabIndex = 18;
            this.BtnSubscribe.Text = "Extn Subscribe";
            this.BtnSubscribe.UseVisualStyleBackColor = true;
            this.BtnSubscribe.Click += new System.EventHandler(this.BtnSubscribe_Click);
            // 
            // BtnGetLocations
            // 
            this.BtnGetLocations.Location = new System.Drawing.Point(513, 84);
            this.BtnGetLocations.Name = "BtnGetLocations";
            this.BtnGetLocations.Size = new System.Drawing.Size(182, 23);
            this.BtnGetLocations.TabIndex = 19;
            this.BtnGetLocations.Text = "Get Locations";
            this.BtnGetLocations.UseVisualStyleBackColor = true;
            this.BtnGetLocations.Click += new System.EventHandler(this.BtnGetLocations_Click);
            // 
            // BtnSetDynamicLoc
            // 
            this.BtnSetDynamicLoc.Location = new System.Drawing.Point(533, 162);
            this.BtnSetDynamicLoc.Name = "BtnSetDynamicLoc";
            this.BtnSetDynamicLoc.Size = new System.Drawing.Size(162, 23);
            this.BtnSetDynamicLoc.TabIndex = 21;
            this.BtnSetDynamicLoc.Text = "Set Dynamic Location";
            this.BtnSetDynamicLoc.UseVisualStyleBackColor = true;
            this.BtnSetDynamicLoc.Click += new System.EventHandler(this.BtnSetDynamicLoc_Click);
            // 
            // BtnNG911
            // 
            this.BtnNG911.Location = new System.Drawing.Point(299, 125);
            this.BtnNG911.Name = "BtnNG911";
            this.BtnNG911.Size = new System.Drawing.Size(75, 23);
            this.BtnNG911.TabIndex = 23;
            this.BtnNG911.Text = "NG911";
            this.BtnNG911.UseVisualStyleBackColor = true;
            this.BtnNG911.Click += new System.EventHandler(this.BtnNG911_Click);
            // 
            // BtnNG911Subs
            // 
            this.BtnNG911Subs.Location = new System.Drawing.Point(388, 125);
            this.BtnNG911Subs.Name = "BtnNG911Subs";
            this.BtnNG911Subs.Size = new System.Drawing.Size(125, 23);
            this.BtnNG911Subs.TabIndex = 24;
            this.BtnNG911Subs.Text = "NG911 Subscribe";
            this.BtnNG911Subs.UseVisualStyleBackColor = true;
            this.BtnNG911Subs.Click += new System.EventHandler(this.BtnNG911Subs_Click);
            // 
            // lblExtnName
            // 
            this.lblExtnName.AutoSize = true;
            this.lblExtnName.Location = new System.Drawing.Point(40, 167);
            this.lblExtnName.Name = "lblExtnName";
            this.lblExtnName.Size = new System.Drawing.Size(86, 13);
            this.lblExtnName.TabIndex = 25;
            this.lblExtnName.Text = "Extension GUID:";
            // 
            // TextBoxExtnNumber
            // 
            this.TextBoxExtnNumber.Location = new System.Drawing.Point(130, 164);
            this.TextBoxExtnNumber.Name = "TextBoxExtnNumber";
            this.TextBoxExtnNumber.Size = new System.Drawing.Size(225, 20);
            this.TextBoxExtnNumber.TabIndex = 26;
            // 
            // lblLocationId
            // 
            this.lblLocationId.AutoSize = true;
            this.lblLocationId.Location = new System.Drawing.Point(365, 167);
            this.lblLocationId.Name = "lblLocationId";
            this.lblLocationId.Size = new System.Drawing.Size(65, 13);
            this.lblLocationId.TabIndex = 27;
            this.lblLocationId.Text = "Location ID:";
            // 
            // TextBoxLocationId
            // 
            this.TextBoxLocationId.Location = new System.Drawing.Point(436, 164);
            this.TextBoxLocationId.Name = "TextBoxLocationId";
            this.TextBoxLocationId.Size = new System.Drawing.Size(83, 20);
            this.TextBoxLocationId.TabIndex = 28;
            // 
            // BtnBadCommand
            // 
            this.BtnBadCommand.Location = new System.Drawing.Point(528, 125);
            this.BtnBadCommand.Name = "BtnBadCommand";
            this.BtnBadCommand.Size = new System.Drawing.Size(167, 23);
            this.BtnBadCommand.TabIndex = 29;
            this.BtnBadCommand.Text = "Bad Dummy Command";
            this.BtnBadCommand.UseVisualStyleBackColor = true;
            this.BtnBadCommand.Click += new System.EventHandler(this.BtnBadCommand_Click);
            // 
            // BtnSelectCert
            // 
            this.BtnSelectCert.Location = new System.Drawing.Point(204, 616);
            this.BtnSelectCert.Name = "BtnSelectCert";
            this.BtnSelectCert.Size = new System.Drawing.Size(75, 22);
            this.BtnSelectCert.TabIndex = 30;
            this.BtnSelectCert.Text = "Select Cert";
            this.BtnSelectCert.UseVisualStyleBackColor = true;
            this.BtnSelectCert.Click += new System.EventHandler(this.BtnSelectCert_Click);
            // 
            // FrmMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 656);
            this.Controls.Add(this.BtnSelectCert);
            this.Controls.Add(this.BtnBadCommand);
            this.Controls.Add(this.TextBoxLocationId);
            this.Controls.Add(this.lblLocationId);
            this.Controls.Add(this.TextBoxExtnNumber);
            this.Controls.Add(this.lblExtnName);
            this.Controls.Add(this.BtnNG911Subs);
            this.Controls.Add(this.BtnNG911);
            this.Controls.Add(this.BtnSetDynamicLoc);
            this.Controls.Add(this.BtnGetLocations);
            this.Controls.Add(this.BtnSubscribe);
            this.Controls.Add(this.BtnUnsubscribe);
            this.Controls.Add(this.BtnGetExtensions);
            this.Controls.Add(this.ButGetPBXs);
            this.Controls.Add(this.LblPassword);
            this.Controls.Add(this.TextBoxPassword);
            this.Controls.Add(this.LblUsername);
            this.Controls.Add(this.TextBoxUsername);
            this.Controls.Add(this.BtnPing);
            this.Controls.Add(this.BtnDisconnect);
            this.Controls.Add(this.BtnSaveLog);
            this.Controls.Add(this.BtnClearLog);
            this.Controls.Add(this.LblConnIPAddress);
            this.Controls.Add(this.TextBoxIPAddress);
            this.Controls.Add(this.TextBoxOutput);
            this.Controls.Add(this.BtnConnect);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmMainForm";
            this.Text = "Location API Example App";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMainForm_FormClosing);
            this.Load += new System.EventHandler(this.FrmMainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Button BtnConnect;
        private System.Windows.Forms.TextBox TextBoxOutput;
        private System.Windows.Forms.TextBox TextBoxIPAddress;
        private System.Windows.Forms.Label LblConnIPAddress;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button BtnClearLog;
        private System.Windows.Forms.Button BtnSaveLog;
        private System.Windows.Forms.Button BtnDisconnect;
        private System.Windows.Forms.Button BtnPing;
        private System.Windows.Forms.Label LblPassword;
        private System.Windows.Forms.TextBox TextBoxPassword;
        private System.Windows.Forms.Label LblUsername;
        private System.Windows.Forms.TextBox TextBoxUsername;
        private System.Windows.Forms.Button ButGetPBXs;
        private System.Windows.Forms.Button BtnGetExtensions;
        private System.Windows.Forms.Button BtnNG911Subs;
        private System.Windows.Forms.Button BtnNG911;
        private System.Windows.Forms.Button BtnSetDynamicLoc;
        private System.Windows.Forms.Button BtnGetLocations;
        private System.Windows.Forms.Button BtnSubscribe;
        private System.Windows.Forms.Button BtnUnsubscribe;
        private System.Windows.Forms.TextBox TextBoxExtnNumber;
        private System.Windows.Forms.Label lblExtnName;
        private System.Windows.Forms.Label lblLocationId;
        private System.Windows.Forms.TextBox TextBoxLocationId;
        private System.Windows.Forms.Button BtnBadCommand;
        private System.Windows.Forms.Button BtnSelectCert;
    }
}
