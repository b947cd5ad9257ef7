using System.Collections.Generic;

namespace Torriro.Common {
	/// <summary>
	/// Represents a collection of camera settings.
	/// </summary>
	public class CameraSettings : List<CameraSetting> {
		/// <summary>
		/// Returns the setting corresponding to the specified type.
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public CameraSetting SettingByType(CameraSettingType type) {
			// The first match in list order wins. Later settings of the same type are never
			// returned, and null means no match.
			foreach (CameraSetting setting in this) {
				if (setting.SettingType == type) {
					return setting;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the setting corresponding to the specified name.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public CameraSetting SettingByName(string name) {
			foreach (CameraSetting setting in this) {
				// String equality is ordinal and case-sensitive.
				if (setting.Name == name) {
					return setting;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns a deep copy of this list of settings.
		/// </summary>
		/// <returns></returns>
		public CameraSettings Clone() {
			// Each setting is cloned, so editing the copy leaves this list's settings unchanged.
			CameraSettings clone = new CameraSettings();
			foreach (CameraSetting setting in this) {
				clone.Add(setting.Clone());
			}
			return clone;
		}
	}
}
