namespace Torriro.Common {
	/// <summary>
	/// Represents a single camera setting.
	/// </summary>
	public class CameraSetting {
		private CameraSettingType settingType;
		private string name;
		private int value;

		/// <summary>
		/// Gets or sets the type of camera setting this represents.
		/// </summary>
		public CameraSettingType SettingType {
			get { 
				return this.settingType; 
			}
			set { 
				this.settingType = value; 
			}
		}

		/// <summary>
		/// Gets or sets the setting name.
		/// </summary>
		public string Name {
			get { 
				return this.name; 
			}
			set { 
				this.name = value; 
			}
		}

		/// <summary>
		/// Gets or sets the setting value.
		/// </summary>
		public int Value {
			get { 
				return this.value; 
			}
			set { 
				this.value = value; 
			}
		}

		/// <summary>Constructor.</summary>
		public CameraSetting(CameraSettingType settingType, string name, int value) {
			this.settingType = settingType;
			this.name = name;
			this.value = value;
		}

		/// <summary>Constructor.</summary>
		public CameraSetting() : this(CameraSettingType.None, string.Empty, 0) {

		}

		/// <summary>
		/// Returns a deep copy of this setting.
		/// </summary>
		/// <returns></returns>
		public CameraSetting Clone() {
			// All three fields are values or immutable strings, so the copy shares no mutable
			// state with the original.
			return new CameraSetting(this.settingType, this.name, this.value);
		}

		/// <summary>
		/// Returns the setting name.
		/// </summary>
		public override string ToString() {
			// Display lists show the name, which is empty for a default setting.
			return name;
		}
	}
}
