/*
 * Holds connection settings that DatabaseSettingsNeeded handlers fill in, which RMSDatabase reads
 * back after it raises the event.
 */
using System;

namespace LORDENIX.Payments.Configuration {
	public class DatabaseSettingsNeededEventArgs : EventArgs {
		public string Server;
		public int Port;
		public string User;
		public string Password;
		public string Database;
		public bool OverridePort;
		public RMSDatabase.RMSDatabaseType TypeNeeded;
		public bool Entered;
	}
}
