using System;
using System.ComponentModel;
using System.Windows.Forms;

using NWT.CustomControls.v12;
using LORDENIX.Payments.Configuration;

namespace LORDENIX.Payments.DatabaseSetup
{
    /// <summary>
    /// Will accomidate most variables needed to save Payment Configurations.
    /// </summary>
    class DatabaseSetupForm : GradientForm
    {
        /// <summary>
        /// This holds the database type chosen by the caller, which tells the form which database
        /// it configures.
        /// </summary>
        RMSDatabase.RMSDatabaseType AdoDotNetType;

        #region Designer Stuff
        /// <summary>
        /// The designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components  = null;

        private Panel HQSTSettingsPanel;

        private TextBox serverBox;
        private TextBox userBox;
        private TextBox passwordBox;
        private TextBox databaseBox;
        /// <summary>
        /// The port box works together with the portOverride check box below.
        /// </summary>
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

        public string LogoPath
        {
            get { return null; }
            set
            {
                
            }
        }

        /// <summary>
        /// Takes the Configuration Type, and Set the Database Server.
        /// </summary>
        /// <param name="databaseType">The type of database to configure</param>
        public DatabaseSetupForm(RMSDatabase.RMSDatabaseType databaseType)
        {
            AdoDotNetType = databaseType;
        }

        /// <summary>
        /// Takes the Configuration Type, and Set the Database Server.
        /// </summary>
        /// <param name="databaseType">The type of database to configure</param>

        public DatabaseSetupForm(RMSDatabase.RMSDatabaseType databaseType, RMSDatabase info)
        {

        }

        /// <summary>
        /// Property to retrieve and set the server.
        /// </summary>
        public string Server
        {
            get { return null; }
            set
            {

            }
        }

        /// <summary>
        /// Property to retrieve and set the user.
        /// </summary>
        public string User
        {
            get { return null; }
            set
            {

            }
        }

        /// <summary>
        /// Property to retrieve and set the password.
        /// </summary>
        public string Password
        {
            get { return null; }
            set
            {
            }
        }

        /// <summary>
        /// Property to retrieve and set the database.
        /// </summary>
        public string Database
        {
            get { return null; }
            set
            {
            }
        }

        public int PortNumber
        {
            get { return 0; }
            set
            {

            }
        }

        public bool PortOverride
        {
            get { return true; }
            set
            {
            }
        }

        void portOverride_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Test_Click(object sender, EventArgs e)
        {

        }

        private void ok_Click(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        private void DatabaseSetupForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, never on the finalizer path,
            // where managed objects may already be gone.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base form always releases its own resources, whichever path is taken.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
