using System;
using System.Xml;

namespace Torriro.Common {
	/// <summary>
	/// Represents a camera.
	/// </summary>
	public class Camera {
		/// <summary>Name of camera set by user.</summary>
		protected string name;

		/// <summary>Model of camera.</summary>
		protected CameraModel model;

		/// <summary>Collection of camera settings.</summary>
		protected CameraSettings settings;

		/// <summary>
		/// Stored as "True" or "False" by WriteXML and read back by LoadXML.
		/// </summary>
		private bool rotate180;

		/// <summary>Gets or sets the friendly name of the camera.</summary>
		public string Name {
			get { return name; }
			set { name = value; }
		}

		/// <summary>Gets or sets the camera model.</summary>
		public CameraModel Model {
			get { return model; }
			set { model = value; }
		}

		/// <summary>Gets or sets the camera settings.</summary>
		public CameraSettings Settings {
			get { return settings; }
			set { settings = value; }
		}

		public bool Rotate180 {
			get { 
				return this.rotate180; 
			}
			set { 
				this.rotate180 = value; 
			}
		}

		/// <summary>Constructor.</summary>
		public Camera(string name, CameraModel model) {
			this.name = name;
			this.model = model;
			// Every camera starts with an empty, non-null settings list, so WriteXML can iterate
			// it unless the setter assigns null.
			settings = new CameraSettings();
		}

		/// <summary>Constructor.</summary>
		public Camera() : this(string.Empty, CameraModel.None) {

		}

		/// <summary>
		/// Writes the XML representation of this camera to the specified XmlWriter.
		/// </summary>
		/// <param name="writer"></param>
		public void WriteXML(XmlWriter writer) {
			writer.WriteStartElement("Camera");
			writer.WriteElementString("Name", this.name);
			writer.WriteElementString("Model", this.model.ToString());
			writer.WriteElementString("Rotate180", this.rotate180.ToString());

			writer.WriteStartElement("Settings");
			// Settings are written in list order, and LoadXML adds them back in the same order.
			foreach (CameraSetting setting in this.settings) {
				writer.WriteStartElement("Setting");
				writer.WriteElementString("Type", setting.SettingType.ToString());
				writer.WriteElementString("Name", setting.Name);
				writer.WriteElementString("Value", setting.Value.ToString());
				writer.WriteEndElement();
			}
			writer.WriteEndElement();

			writer.WriteEndElement();
		}

		/// <summary>
		/// Populates the camera from the XML node specified.
		/// </summary>
		/// <param name="cameraNode"></param>
		public void LoadXML(XmlNode cameraNode) {
			// Only elements that are present overwrite fields. Missing ones keep their current
			// values, unknown ones are ignored, order does not matter, and a repeated element wins
			// with its last occurrence.
			foreach (XmlNode node in cameraNode.ChildNodes) {
				switch (node.Name) {
					case "Name":
						this.name = Torriro.Common.Xml.GetXMLValue(node);
						break;
					case "Model":
						this.model = (CameraModel) Framework.ParseType(
							typeof(CameraModel), 
							Torriro.Common.Xml.GetXMLValue(node),
							true);
						break;
					case "Rotate180":
						this.rotate180 = Framework.ToBoolean(Torriro.Common.Xml.GetXMLValue(node));
						break;
					case "Settings":
						// Clearing first makes loading replace the list instead of appending to
						// it. Without a Settings element the existing list is kept.
						this.settings.Clear();
						foreach (XmlNode settingNode in node.ChildNodes) {
							// Every child of Settings becomes a setting whatever its element name.
							// Missing Type, Name or Value children leave the defaults None, empty
							// and 0.
							CameraSetting setting = new CameraSetting();
							foreach (XmlNode infoNode in settingNode.ChildNodes) {
								switch (infoNode.Name) {
									case "Type":
										setting.SettingType = (CameraSettingType) Framework.ParseType(
												typeof(CameraSettingType), 
												Torriro.Common.Xml.GetXMLValue(infoNode),
												true);
										break;
									case "Name":
										setting.Name = Torriro.Common.Xml.GetXMLValue(infoNode);
										break;
									case "Value":
										setting.Value = Framework.ToInt(Torriro.Common.Xml.GetXMLValue(infoNode));
										break;
								}
							}
							this.settings.Add(setting);
						}
						break;
				}
			}
		}
	}
}
