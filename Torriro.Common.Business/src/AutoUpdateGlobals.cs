/*
 * Holds the auto-update state shared by the whole program (state type, release URL and version,
 * local archive path and last check time) in static members, and saves it as XML to a state file
 * under the common application data folder. WriteState serializes the values and writes the file
 * while holding a named system-wide wait handle, so processes that open the same name do not write
 * at the same time. ReadState loads the file back and ignores a file that is missing, unreadable
 * or malformed. Reset clears the values and the work folder but leaves the state file on disk
 * until the next write.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;

using Torriro.Common.Core;
using System.Threading;

namespace Torriro.Common.Business
{

	public struct AutoUpdateGlobals
	{
		//********
		// Mutex
		//********
		static string updateManagerLock = "A262242C-0190-45EC-84E7-93790FC6E5D0";
		/// <summary>
		/// A named, initially signaled, auto-reset event works as a cross-process lock: WaitOne
		/// lets one waiter through and resets it, and Set reopens it. Only WriteState takes it.
		/// </summary>
		static EventWaitHandle waitHandle = new EventWaitHandle(true, EventResetMode.AutoReset, updateManagerLock);
		//********

		public static string serviceUrl = "http://licenseserver.example/AutoUpdate/AutoUpdate.svc";
		/// <summary>
		/// The trailing backslash is relied on by every plain string concatenation with this folder
		/// here and in AutoUpdate.
		/// </summary>
		private static string workFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Torriro\Update\";
		public static string StateFileName
		{
			get
			{
				return (workFolder + "AutoUpdateState.dat");
			}
		}
		public static string WorkFolder
		{
			get
			{
				return (workFolder);
			}
		}
		/// <summary>
		/// The XML is built before the lock is taken, so the lock is held only for the file write.
		/// State is stored by its GUID string and LastCheck is converted to UTC and formatted with
		/// the current culture. A failure is rethrown as an IOException whose message includes the
		/// original exception text.
		/// </summary>
		public static void WriteState()
		{
			if (!Directory.Exists(WorkFolder)) Directory.CreateDirectory(WorkFolder);
			StringBuilder xml = new StringBuilder();

			using (XmlWriter writer = XmlWriter.Create(xml, Xml.GetCommonSettings()))
			{
				writer.WriteStartElement("AutoUpdateState");
				writer.WriteElementString("State", State.GuidString);
				writer.WriteElementString("UpdatePathURL", UpdatePathURL);
				writer.WriteElementString("UpdateVersion", UpdateVersion);
				writer.WriteElementString("UpdatePathLocal", UpdatePathLocal);
				writer.WriteElementString("LastCheck", LastCheck.ToUniversalTime().ToString());
				writer.WriteEndElement();
			}
			try
			{
				waitHandle.WaitOne();
				try
				{
					File.WriteAllText(StateFileName, xml.ToString());
				}
				finally
				{
					waitHandle.Set();
				}
			}
			catch (Exception ex)
			{
				throw new IOException("Writing to " + StateFileName + " failed" + ex.ToString());
			}
		}

		/// <summary>
		/// Leaves the current values untouched when the file is missing, unreadable or empty.
		/// Elements may appear in any order and unknown names are skipped. A parse error partway
		/// through is swallowed, but fields already assigned keep their new values.
		/// </summary>
		public static void ReadState()
		{
			if (!File.Exists(StateFileName)) return;
			string xml = string.Empty;
			try
			{
				xml = File.ReadAllText(StateFileName);
			}
			catch (Exception ex) { ex.ToString(); return; }  // ignore error
			if (string.IsNullOrEmpty(xml)) return;
			try
			{
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				doc.LoadXml(xml);
				foreach (XmlNode node in doc.DocumentElement.ChildNodes)
				{
					switch (node.Name)
					{
						case "State":
							// Goes through the State setter, so an ID that does not map to a leaf
							// update type becomes NoneAvailable.
							State = Types.TypeFromID(Xml.GetXMLValue(node));
							break;
						case "UpdatePathURL":
							UpdatePathURL = Xml.GetXMLValue(node);
							break;
						case "UpdateVersion":
							UpdateVersion = Xml.GetXMLValue(node);
							break;
						case "UpdatePathLocal":
							UpdatePathLocal = Xml.GetXMLValue(node);
							break;
						case "LastCheck":
							LastCheck = Framework.ToDateTime(Xml.GetXMLValue(node));
							break;
					}
				}
			}
			catch { } // if file is invalid, treat as if it doesn't exist
		}




		#region globals

		/// <summary>
		/// Assigns the backing fields directly and does not call WriteState. Because ClearFolder
		/// spares the state file, the old values on disk remain until the next write.
		/// </summary>
		public static void Reset()
		{
			updatePathURL = string.Empty;
			state = Types.Update.NoneAvailable.instance;
			lastCheck = DateTime.MinValue;
			updatePathLocal = string.Empty;
			updateVersion = string.Empty;
			try
			{
				AutoUpdate.ClearFolder();
			}
			catch (Exception e)
			{
				e.ToString();
			}
		}

		private static string updatePathURL = string.Empty;
		public static string UpdatePathURL
		{
			get
			{
				return (updatePathURL);
			}
			set
			{
				updatePathURL = value;
			}
		}

		private static MasterType state = Types.Update.NoneAvailable.instance;
		public static MasterType State
		{
			get
			{
				return (state);
			}
			set
			{
				// Only the leaf subtypes of Update are accepted; any other value is stored as
				// NoneAvailable.
				if (Types.Update.GetLeafSubtypes().IndexOf(value) == -1)
					state = Types.Update.NoneAvailable.instance;
				else
					state = value;
			}
		}

		private static DateTime lastCheck = DateTime.MinValue;
		public static DateTime LastCheck
		{
			get
			{
				return (lastCheck);
			}
			set
			{
				lastCheck = value;
			}
		}

		private static string updatePathLocal = string.Empty;
		public static string UpdatePathLocal
		{
			get
			{
				return (updatePathLocal);
			}
			set
			{
				updatePathLocal = value;
			}
		}

		private static string updateVersion = string.Empty;
		public static string UpdateVersion
		{
			get
			{
				return (updateVersion);
			}
			set
			{
				updateVersion = value;
			}
		}

		public static string UpdateShortVersion
		{
			get
			{
				if (string.IsNullOrEmpty(updateVersion)) return ("0.0.0");
				try
				{
					string[] segments = updateVersion.Split('.');
					return (segments[0] + "." + segments[1] + "." + segments[2]);
				}
				catch (Exception ex1)
				{
					ex1.ToString();
					return ("0.0.0");
				}
			}
		}
		/// <summary>
		/// Needs both the Downloaded state and an existing file, so an archive deleted from disk
		/// reads as not downloaded.
		/// </summary>
		public static bool IsDownloaded
		{
			get
			{
				return ((state == Types.Update.Downloaded.instance) && (System.IO.File.Exists(updatePathLocal)));
			}
		}

		public static bool IsAvailable
		{
			get
			{
				return (state == Types.Update.Available.instance);
			}
		}

		public static bool IsRequired
		{
			get
			{
				return (state == Types.Update.RequiredInstall.instance);
			}
		}


		#endregion

	}
}
