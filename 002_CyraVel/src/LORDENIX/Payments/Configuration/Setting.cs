using System;

namespace LORDENIX.Payments.Configuration {
#if !POS_DLL
	[Serializable]
	public class Setting {
        #region Settings
        private bool visible;
		private bool masked;
		private bool isWritable;

		private string value;
		private string settingName;
		private string appName;

		internal string SettingName {
			get {
				return settingName;
			}
			set {
				settingName = value;
			}
		}
		internal string ApplicationName {
			get {
				return appName;
			}
			set {
				appName = value;
			}
		}

        /// <summary>
		/// This is the local value, NOT the value of the config setting, if you want the config value then use the propert below
		/// </summary>
		public Setting(string Value) {
			this.visible = false;
			this.masked = true;
			this.isWritable = false;
			this.value = Value;
		}
		public Setting(string Value, bool IsWritable) {
			this.visible = false;
			this.masked = true;
			this.isWritable = IsWritable;
			this.value = Value;
		}
		public Setting(string Value, bool IsWritable, bool Visible, bool Masked) {
			this.visible = Visible;
			this.masked = Masked;
			this.isWritable = IsWritable;
			this.value = Value;
        }
        #endregion

        #region Getters
        public bool Visible {
			get {
				return visible;
			}
		}
		public bool Masked {
			get {
				return masked;
			}
		}
		public bool IsWritable {
			get {
				return isWritable;
			}
        }
        #endregion

        #region Values
        public string Value {
			get {
				return masked ? mask(value) : value;
			}
			set {
				this.value = Get.Encryption().Encrypt(value);
			}
		}

		private string mask(string val) {
			return "".PadLeft(val.Length, '*');
		}

		public string GetRealValue() {
			return Get.Encryption().Decrypt(value);
		}
        #endregion
    }
#endif
}
