namespace LORDENIX.Payments.Configuration.Properties {
	/// <summary>
	/// The settings that ship with the payment configuration.
	/// </summary>
	internal sealed class Settings {
		static readonly Settings defaultInstance = new Settings();

		public static Settings Default {
			get {
				return defaultInstance;
			}
		}

		/// <summary>
		/// The empty CyraVel.xml: the store's database values under Database/Type (Port and
		/// OverridePort as plain text, the others encrypted), and the logo, program and background
		/// colour the UI setters write.
		/// </summary>
		public string EmptyConfiguration {
			get {
				return "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
					+ "<Configuration>"
					+ "<Database><Type><Server /><Port>0</Port><OverridePort>False</OverridePort><User /><Password /><Database /></Type></Database>"
					+ "<Logo /><Program>CyraVel.exe</Program><BackGroundColor />"
					+ "</Configuration>";
			}
		}
	}
}
