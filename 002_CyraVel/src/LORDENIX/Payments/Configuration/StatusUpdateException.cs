using System;

namespace LORDENIX.Payments.Configuration {
	/// <summary>
	/// Thrown when a connection can't change its state because it is still busy.
	/// </summary>
	[Serializable]
	public class StatusUpdateException : Exception {
		public StatusUpdateException(string message) : base(message) {
		}
	}
}
