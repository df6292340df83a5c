using System.Windows.Forms;

using LORDENIX.Payments.Configuration;

namespace LORDENIX.Payments.DatabaseSetup
{
    /// <summary>
    /// Answers <see cref="RMSDatabase.DatabaseSettingsNeeded"/> with the database setup form.
    /// </summary>
    public static class DatabaseSetupHandler
    {
        /// <summary>
        /// Shows the setup form for the database asked for. On OK the entered values fill the
        /// event args and a new configuration file is made from them; on Cancel nothing is entered.
        /// </summary>
        public static void DatabaseSettingsNeeded(object sender, DatabaseSettingsNeededEventArgs e)
        {
            using (DatabaseSetupForm form = new DatabaseSetupForm(e.TypeNeeded))
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                e.Server = form.Server;
                e.Port = form.PortNumber;
                e.OverridePort = form.PortOverride;
                e.User = form.User;
                e.Password = form.Password;
                e.Database = form.Database;
                e.Entered = true;
            }
            RMSDatabase.createDatabase(e);
        }
    }
}
