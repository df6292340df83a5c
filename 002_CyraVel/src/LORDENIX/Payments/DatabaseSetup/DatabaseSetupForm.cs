/*
 * A modal dialog that collects the server, optional port, user, password and database name for the
 * store or headquarters database. The second constructor fills the boxes from an existing
 * RMSDatabase, and the caller reads the same properties back after OK. Test builds a SQL Server
 * connection string from the boxes and reports whether a connection opens. The database type only
 * picks the default logo when no LogoPath is set.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

using NWT.CustomControls;
using NWT.CustomControls.v12;
using LORDENIX.Payments.Configuration;
using LORDENIX.Payments.Configuration.Properties;

namespace LORDENIX.Payments.DatabaseSetup
{
    /// <summary>
    /// Will accomidate most variables needed to save Payment Configurations.
    /// </summary>
    class DatabaseSetupForm : GradientForm
    {
        /// <summary>
        /// Read only in the Load handler, to choose between the headquarters and store logo.
        /// </summary>
        RMSDatabase.RMSDatabaseType DatabaseType;

        #region Designer Stuff
        private System.ComponentModel.IContainer components  = null;

        private Panel HQSTSettingsPanel;

        private TextBox serverBox;
        private TextBox userBox;
        private TextBox passwordBox;
        private TextBox databaseBox;
        private NumericUpDown portBox;

        private CheckBox portOverride;

        private PictureBox logoBox;
        
        private Button Test;
        private Button ok;
        private Button btnCancel;


        private Label serverLabel;
        private Label userLabel;
        private Label passwordLabel;
        private Label databaseLabel;
        private Label portLabel;
        private Label portOverrideLabel;
        #endregion

        private string logoPath;

        /// <summary>
        /// Must be set before the form loads, because the Load handler reads it once.
        /// </summary>
        public string LogoPath
        {
            get { return logoPath; }
            set
            {
                logoPath = value;
            }
        }

        /// <summary>
        /// Takes the Configuration Type, and Set the Database Server.
        /// </summary>
        /// <param name="databaseType">The type of database to configure</param>
        public DatabaseSetupForm(RMSDatabase.RMSDatabaseType databaseType)
        {
            DatabaseType = databaseType;
            InitializeComponent();
        }

        /// <summary>
        /// Takes the Configuration Type, and Set the Database Server.
        /// </summary>
        /// <param name="databaseType">The type of database to configure</param>

        public DatabaseSetupForm(RMSDatabase.RMSDatabaseType databaseType, RMSDatabase info)
        {
            DatabaseType = databaseType;
            // Must run before the property setters below, because they write straight into the
            // controls it creates.
            InitializeComponent();

            Server = info.Server;
            // The port box allows 0 to 65535, so a port outside that range makes this setter
            // throw.
            PortNumber = info.Port;
            // Checking the box fires CheckedChanged, which enables the port box; the designer
            // starts it disabled.
            PortOverride = info.OverridePort;
            User = info.User;
            Password = info.Password;
            Database = info.Database;
        }

        /// <summary>
        /// Property to retrieve and set the server.
        /// </summary>
        public string Server
        {
            get { return serverBox.Text; }
            set
            {
                serverBox.Text = value;
            }
        }

        /// <summary>
        /// Property to retrieve and set the user.
        /// </summary>
        public string User
        {
            get { return userBox.Text; }
            set
            {
                userBox.Text = value;
            }
        }

        /// <summary>
        /// Property to retrieve and set the password.
        /// </summary>
        public string Password
        {
            get { return passwordBox.Text; }
            set
            {
                passwordBox.Text = value;
            }
        }

        /// <summary>
        /// Property to retrieve and set the database.
        /// </summary>
        public string Database
        {
            get { return databaseBox.Text; }
            set
            {
                databaseBox.Text = value;
            }
        }

        public int PortNumber
        {
            // The NumericUpDown holds a decimal with no decimal places set, so the cast to int
            // keeps the whole number.
            get { return (int)portBox.Value; }
            set
            {
                portBox.Value = value;
            }
        }

        public bool PortOverride
        {
            get { return portOverride.Checked; }
            set
            {
                portOverride.Checked = value;
            }
        }

        /// <summary>
        /// The port box is usable only while the override box is checked. Its value is kept while
        /// it is disabled.
        /// </summary>
        void portOverride_CheckedChanged(object sender, EventArgs e)
        {
            portBox.Enabled = portOverride.Checked;
        }

        /// <summary>
        /// Opens a connection with the entered values and tells whether it worked.
        /// </summary>
        private void Test_Click(object sender, EventArgs e)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            // With the override, server "db01" and port 1433 give the data source "db01,1433";
            // without it, the port is left out and the server name alone is used.
            builder.DataSource = PortOverride ? Server + "," + PortNumber : Server;
            builder.UserID = User;
            builder.Password = Password;
            builder.InitialCatalog = Database;

            string message;
            try
            {
                // The using block closes the connection at once; only whether it opens is tested.
                using (SqlConnection connection = new SqlConnection(builder.ConnectionString))
                {
                    connection.Open();
                }
                message = "The connection to the database succeeded.";
            }
            catch (Exception exception)
            {
                // Any exception is caught and its message shown, so a failed test never closes the
                // dialog.
                message = "The connection to the database failed: " + exception.Message;
            }
            EnhancedMessageBox.Show(this, message, Text, MessageBoxButtons.OK);
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // Closing with OK lets the caller read the entered values from the properties.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void DatabaseSetupForm_Load(object sender, EventArgs e)
        {
            // A null or empty path picks the built-in logo for the database type. Otherwise the
            // image is loaded from the given location.
            if (string.IsNullOrEmpty(logoPath))
            {
                logoBox.Image = DatabaseType == RMSDatabase.RMSDatabaseType.Headquarters ? Resources.HQTitle : Resources.StoreTitle;
            }
            else
            {
                logoBox.ImageLocation = logoPath;
            }
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not from the finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.logoBox = new System.Windows.Forms.PictureBox();
            this.HQSTSettingsPanel = new System.Windows.Forms.Panel();
            this.serverLabel = new System.Windows.Forms.Label();
            this.serverBox = new System.Windows.Forms.TextBox();
            this.portLabel = new System.Windows.Forms.Label();
            this.portBox = new System.Windows.Forms.NumericUpDown();
            this.portOverrideLabel = new System.Windows.Forms.Label();
            this.portOverride = new System.Windows.Forms.CheckBox();
            this.userLabel = new System.Windows.Forms.Label();
            this.userBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordBox = new System.Windows.Forms.TextBox();
            this.databaseLabel = new System.Windows.Forms.Label();
            this.databaseBox = new System.Windows.Forms.TextBox();
            this.Test = new System.Windows.Forms.Button();
            this.ok = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.logoBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.portBox)).BeginInit();
            this.HQSTSettingsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // logoBox
            // 
            this.logoBox.Location = new System.Drawing.Point(12, 12);
            this.logoBox.Name = "logoBox";
            this.logoBox.Size = new System.Drawing.Size(360, 60);
            this.logoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logoBox.TabStop = false;
            // 
            // HQSTSettingsPanel
            // 
            this.HQSTSettingsPanel.BackColor = System.Drawing.Color.Transparent;
            this.HQSTSettingsPanel.Controls.Add(this.serverLabel);
            this.HQSTSettingsPanel.Controls.Add(this.serverBox);
            this.HQSTSettingsPanel.Controls.Add(this.portLabel);
            this.HQSTSettingsPanel.Controls.Add(this.portBox);
            this.HQSTSettingsPanel.Controls.Add(this.portOverrideLabel);
            this.HQSTSettingsPanel.Controls.Add(this.portOverride);
            this.HQSTSettingsPanel.Controls.Add(this.userLabel);
            this.HQSTSettingsPanel.Controls.Add(this.userBox);
            this.HQSTSettingsPanel.Controls.Add(this.passwordLabel);
            this.HQSTSettingsPanel.Controls.Add(this.passwordBox);
            this.HQSTSettingsPanel.Controls.Add(this.databaseLabel);
            this.HQSTSettingsPanel.Controls.Add(this.databaseBox);
            this.HQSTSettingsPanel.Location = new System.Drawing.Point(12, 78);
            this.HQSTSettingsPanel.Name = "HQSTSettingsPanel";
            this.HQSTSettingsPanel.Size = new System.Drawing.Size(360, 160);
            // 
            // serverLabel
            // 
            this.serverLabel.Location = new System.Drawing.Point(0, 6);
            this.serverLabel.Name = "serverLabel";
            this.serverLabel.Size = new System.Drawing.Size(100, 20);
            this.serverLabel.Text = "Server:";
            // 
            // serverBox
            // 
            this.serverBox.Location = new System.Drawing.Point(110, 3);
            this.serverBox.Name = "serverBox";
            this.serverBox.Size = new System.Drawing.Size(250, 20);
            this.serverBox.TabIndex = 0;
            // 
            // portLabel
            // 
            this.portLabel.Location = new System.Drawing.Point(0, 36);
            this.portLabel.Name = "portLabel";
            this.portLabel.Size = new System.Drawing.Size(100, 20);
            this.portLabel.Text = "Port:";
            // 
            // portBox
            // 
            this.portBox.Enabled = false;
            this.portBox.Location = new System.Drawing.Point(110, 33);
            this.portBox.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.portBox.Name = "portBox";
            this.portBox.Size = new System.Drawing.Size(80, 20);
            this.portBox.TabIndex = 1;
            this.portBox.Value = new decimal(new int[] { 1433, 0, 0, 0 });
            // 
            // portOverrideLabel
            // 
            this.portOverrideLabel.Location = new System.Drawing.Point(200, 36);
            this.portOverrideLabel.Name = "portOverrideLabel";
            this.portOverrideLabel.Size = new System.Drawing.Size(130, 20);
            this.portOverrideLabel.Text = "Override port:";
            // 
            // portOverride
            // 
            this.portOverride.Location = new System.Drawing.Point(340, 33);
            this.portOverride.Name = "portOverride";
            this.portOverride.Size = new System.Drawing.Size(20, 20);
            this.portOverride.TabIndex = 2;
            this.portOverride.CheckedChanged += new System.EventHandler(this.portOverride_CheckedChanged);
            // 
            // userLabel
            // 
            this.userLabel.Location = new System.Drawing.Point(0, 66);
            this.userLabel.Name = "userLabel";
            this.userLabel.Size = new System.Drawing.Size(100, 20);
            this.userLabel.Text = "User:";
            // 
            // userBox
            // 
            this.userBox.Location = new System.Drawing.Point(110, 63);
            this.userBox.Name = "userBox";
            this.userBox.Size = new System.Drawing.Size(250, 20);
            this.userBox.TabIndex = 3;
            // 
            // passwordLabel
            // 
            this.passwordLabel.Location = new System.Drawing.Point(0, 96);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(100, 20);
            this.passwordLabel.Text = "Password:";
            // 
            // passwordBox
            // 
            this.passwordBox.Location = new System.Drawing.Point(110, 93);
            this.passwordBox.Name = "passwordBox";
            this.passwordBox.PasswordChar = '*';
            this.passwordBox.Size = new System.Drawing.Size(250, 20);
            this.passwordBox.TabIndex = 4;
            // 
            // databaseLabel
            // 
            this.databaseLabel.Location = new System.Drawing.Point(0, 126);
            this.databaseLabel.Name = "databaseLabel";
            this.databaseLabel.Size = new System.Drawing.Size(100, 20);
            this.databaseLabel.Text = "Database:";
            // 
            // databaseBox
            // 
            this.databaseBox.Location = new System.Drawing.Point(110, 123);
            this.databaseBox.Name = "databaseBox";
            this.databaseBox.Size = new System.Drawing.Size(250, 20);
            this.databaseBox.TabIndex = 5;
            // 
            // Test
            // 
            this.Test.Location = new System.Drawing.Point(12, 248);
            this.Test.Name = "Test";
            this.Test.Size = new System.Drawing.Size(90, 26);
            this.Test.TabIndex = 6;
            this.Test.Text = "Test";
            this.Test.Click += new System.EventHandler(this.Test_Click);
            // 
            // ok
            // 
            this.ok.Location = new System.Drawing.Point(186, 248);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(90, 26);
            this.ok.TabIndex = 7;
            this.ok.Text = "OK";
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(282, 248);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 26);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DatabaseSetupForm
            // 
            this.AcceptButton = this.ok;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 286);
            this.Controls.Add(this.logoBox);
            this.Controls.Add(this.HQSTSettingsPanel);
            this.Controls.Add(this.Test);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseSetupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Database Setup";
            this.Load += new System.EventHandler(this.DatabaseSetupForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.logoBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.portBox)).EndInit();
            this.HQSTSettingsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
