/*
 * Drives the database setup form and the settings store through their real WinForms controls.
 * Handlers hooked to Application.Idle find the open form, fill its boxes and click its buttons, so
 * a modal dialog opened from inside a call completes without anyone at the keyboard. The tests
 * then read the saved XML file to check that entered values don't appear as typed, and reload the
 * settings to check they come back intact. Tests that write a settings file do so inside a
 * SettingsFileBackup scope, and the Settings files collection groups them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LORDENIX.Payments.Configuration;
using LORDENIX.Payments.DatabaseSetup;
using Xunit;

namespace CyraVel.Tests
{
    [Collection("Settings files")]
    public class DatabaseSettingsTests
    {
        /// <summary>
        /// Set from inside the Idle handler, while the dialog is open, to record whether ticking
        /// the override enabled the port box. The test asserts it after the dialog has closed.
        /// </summary>
        static bool portBoxEnabledByOverride;

        [Fact]
        public void SetupForm_EnteredValues_AreSavedEncryptedAndReadBackByStore()
        {
            using (var file = new SettingsFileBackup("CyraVel.xml"))
            {
                // No settings in memory either, as at a first start on a new register.
                foreach (string field in new[] { "savedConfiguration", "store" })
                {
                    // Clearing both private static fields through reflection means the next read
                    // of Store has no settings to use, which raises DatabaseSettingsNeeded.
                    typeof(RMSDatabase).GetField(field, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
                }
                // Hooked before Store is read, because the setup dialog shown during that read
                // runs its own message loop, and the Idle handler runs there.
                Application.Idle += TypeValuesAndPressOk;
                // Removing the handler before adding it keeps it subscribed exactly once, even if
                // it was still attached.
                RMSDatabase.DatabaseSettingsNeeded -= DatabaseSetupHandler.DatabaseSettingsNeeded;
                RMSDatabase.DatabaseSettingsNeeded += DatabaseSetupHandler.DatabaseSettingsNeeded;
                try
                {
                    // Reading Store opens the setup dialog, which the Idle handler fills and
                    // confirms. The returned user shows the entered values were taken.
                    Assert.Equal("teller", RMSDatabase.Store.User);
                }
                finally
                {
                    // Both handlers are detached in finally, so a failed read leaves neither of
                    // them attached for later tests.
                    RMSDatabase.DatabaseSettingsNeeded -= DatabaseSetupHandler.DatabaseSettingsNeeded;
                    Application.Idle -= TypeValuesAndPressOk;
                }
                Assert.True(portBoxEnabledByOverride);

                string saved = File.ReadAllText(file.FilePath);
                // None of the entered server, user, password or database values may appear as
                // typed in the saved file.
                foreach (string plain in new[] { "storeserver", "teller", "s3cret", "StoreDb" })
                {
                    Assert.DoesNotContain(plain, saved);
                }

                // Reload drops the in-memory settings, so the values below, including the
                // overridden port 1500, are read back from the file.
                RMSDatabase.Reload();
                RMSDatabase store = RMSDatabase.Store;
                Assert.Equal(new object[] { "storeserver", 1500, true, "teller", "s3cret", "StoreDb" },
                    new object[] { store.Server, store.Port, store.OverridePort, store.User, store.Password, store.Database });
            }
        }

        [Fact]
        public void SetupFormTest_WithAFolderThatHoldsNoDatabase_ReportsFailure()
        {
            string shown = null;
            EventHandler readAndClose = (sender, e) =>
            {
                // The message box is recognized by holding a messageLabel control, not by its form
                // name.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.Controls.Find("messageLabel", true).Any());
                if (box != null)
                {
                    shown = box.Controls.Find("messageLabel", true)[0].Text;
                    box.Close();
                }
            };
            using (var form = new DatabaseSetupForm(RMSDatabase.RMSDatabaseType.Store))
            {
                form.Show();
                // A temp folder path that was never created serves as the server, so the
                // connection to Store.db there must fail.
                form.Controls.Find("serverBox", true)[0].Text = Path.Combine(Path.GetTempPath(), "cyravel-" + Guid.NewGuid().ToString("N"));
                form.Controls.Find("databaseBox", true)[0].Text = "Store.db";
                // Clicking Test shows a modal box. The Idle handler reads its text and closes it,
                // so PerformClick returns.
                Application.Idle += readAndClose;
                try
                {
                    ((Button)form.Controls.Find("Test", true)[0]).PerformClick();
                }
                finally
                {
                    Application.Idle -= readAndClose;
                }
            }
            // If no box ever appeared, shown stays null and this assertion fails.
            Assert.StartsWith("The connection to the database failed", shown);
        }

        [Fact]
        public void Store_ClosedThenOpenedAgain_ConnectsToTheSameDatabase()
        {
            using (new SettingsFileBackup("CyraVel.xml"))
            {
                string folder = Path.Combine(Path.GetTempPath(), "cyravel-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                // Builds the store database from event args as though the setup dialog had been
                // confirmed with this folder, Store.db and an empty user and password.
                RMSDatabase.createDatabase(new DatabaseSettingsNeededEventArgs { Server = folder, Database = "Store.db", User = "", Password = "", Entered = true });
                RMSDatabase.Reload();
                RMSDatabase store = RMSDatabase.Store;
                store.Open();
                store.Close();
                // Opening again after Close must reconnect to the same folder and database.
                store.Open();
                Assert.Equal(new object[] { System.Data.ConnectionState.Open, folder, "Store.db" }, new object[] { store.State, store.Server, store.Database });
                store.Close();
                Directory.Delete(folder, true);
            }
        }

        static void TypeValuesAndPressOk(object sender, EventArgs e)
        {
            // Idle fires repeatedly before the dialog is shown, so the handler returns until the
            // visible setup form exists.
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.Name == "DatabaseSetupForm" && open.Visible);
            if (form == null)
            {
                return;
            }
            // The handler unhooks itself before filling the form, so later Idle events don't fill
            // and click it again.
            Application.Idle -= TypeValuesAndPressOk;
            form.Controls.Find("serverBox", true)[0].Text = "storeserver";
            form.Controls.Find("userBox", true)[0].Text = "teller";
            form.Controls.Find("passwordBox", true)[0].Text = "s3cret";
            form.Controls.Find("databaseBox", true)[0].Text = "StoreDb";
            ((CheckBox)form.Controls.Find("portOverride", true)[0]).Checked = true;
            var portBox = (NumericUpDown)form.Controls.Find("portBox", true)[0];
            // Read right after ticking the override and before setting the value, so it captures
            // whether the checkbox enabled the box.
            portBoxEnabledByOverride = portBox.Enabled;
            portBox.Value = 1500;
            ((Button)form.Controls.Find("ok", true)[0]).PerformClick();
        }

        [Fact]
        public void ApplicationSettings_AddReadRemoveSave_KeepsValuesEncryptedAndMasked()
        {
            using (var file = new SettingsFileBackup("SPT", "RMSDatabase.Settings.xml"))
            {
                var settings = new ApplicationSettings();
                // The two settings differ only in the fourth constructor flag. The test checks
                // that Password is masked and kept out of the saved text.
                settings.Add("CyraVel", "Password", new Setting("", true, true, true) { Value = "s3cret" });
                settings.Add("CyraVel", "Lane", new Setting("", true, true, false) { Value = "7" });
                settings.Save();

                // Read through a new ApplicationSettings, so the value comes from the file that
                // Save wrote.
                Setting read = new ApplicationSettings()["CyraVel", "Password"];
                Assert.Equal("s3cret", read.GetRealValue());
                // Value shows only asterisks, while GetRealValue returns the entered text.
                Assert.Matches("^\\*+$", read.Value);
                // Setting names come back in the order they were added.
                Assert.Equal(new[] { "Password", "Lane" }, settings.GetSettingNames("CyraVel"));
                Assert.Contains("CyraVel", settings.GetApplicationNames());
                string saved = File.ReadAllText(file.FilePath);
                Assert.Contains("Password", saved);
                Assert.DoesNotContain("s3cret", saved);

                // After Remove, the indexer returns null for that setting and Lane is the one name
                // left for the application.
                settings.Remove("CyraVel", "Password");
                Assert.Null(settings["CyraVel", "Password"]);
                Assert.Equal(new[] { "Lane" }, settings.GetSettingNames("CyraVel"));
            }
        }
    }
}
