/*
 * Checks a web service for a newer release for the licensed customer, downloads the release
 * archive into the shared work folder, extracts it and runs the launcher program inside it. Every
 * step records its progress in AutoUpdateGlobals and writes that state to disk. The calls depend
 * on each other in order: IsUpdateAvailable fills UpdatePathURL and UpdateVersion,
 * DownloadUpdateFile needs that URL and sets UpdatePathLocal, and InstallUpdate uses the local
 * file or downloads it first. AppVersion must be set before checking or installing.
 * CheckForUpdateAsync and DownloadUpdateAsync run the same work on a background task, which
 * IsTaskRunning reports on.
 */
using System;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Xml;
using System.Text;
using System.Linq;
using System.IO.Compression;
using System.Threading.Tasks;

using Torriro.Common.Core;
using static Torriro.Common.Core.CloudTools;

namespace Torriro.Common.Business
{
	public class AutoUpdate
	{
		/// <summary>
		/// Single instance handed out by GetUpdateInfo; all the update data lives in static
		/// members.
		/// </summary>
		private static AutoUpdate instance = new AutoUpdate();
		/// <summary>
		/// Name of the executable expected at the top of the extracted archive; InstallUpdate adds
		/// ".exe".
		/// </summary>
		private static string updateLauncherProgramName = "UpdateLauncher";
		public static string AppVersion;
		/// <summary>
		/// Holds the task most recently started by either async method; each start replaces the
		/// previous one.
		/// </summary>
		private static Task<bool> asyncTask = null;

		private AutoUpdate()
		{
		}

		public static AutoUpdate GetUpdateInfo()
		{
			return (instance);
		}

		/// <summary>
		/// Returns true only when the service answers with a non-empty ReleaseUrl. If parsing
		/// AppVersion or the service call throws, the exception is logged, the stored state is left
		/// as it was and false is returned, but the live log entry below is still sent with
		/// whatever state is current.
		/// </summary>
		public static bool IsUpdateAvailable()
		{
			// Removes earlier downloads and the extracted temp folder before a new check.
			ClearFolder();
			LicenseIdentity c = TWizLicense.ReadLicenseIndentity(true);
			// With no readable license identity, the fixed ID "ZZZZZZ" is sent instead.
			string customerID = ((c != null) ? c.CustomerID : "ZZZZZZ");
			Torriro.Common.Core.AutoUpdateService.AutoUpdate update = new Torriro.Common.Core.AutoUpdateService.AutoUpdate();
			update.Timeout = CoreGlobals.TimeoutInMilliseconds;
			update.Url = AutoUpdateGlobals.serviceUrl;
			bool result = false;
			try
			{
				string[] segments = AppVersion.Split('.');
				// A version with fewer than four parts throws IndexOutOfRangeException, and a
				// non-numeric part throws FormatException; both are caught below.
				int major = Convert.ToInt32(segments[0]), minor = Convert.ToInt32(segments[1]), build = Convert.ToInt32(segments[2]), revision = Convert.ToInt32(segments[3]);
				Torriro.Common.Core.AutoUpdateService.AutoUpdateData d = update.CheckForAvailableUpdates2(customerID, major, true, minor, true, build, true, revision, true);
				result = ((d != null) && (!string.IsNullOrEmpty(d.ReleaseUrl)));
				AutoUpdateGlobals.LastCheck = DateTime.Now;
				// These are copied even when the service returns nothing, so a "no update" answer
				// clears the previous URL and version to null.
				AutoUpdateGlobals.UpdatePathURL = d?.ReleaseUrl;
				AutoUpdateGlobals.UpdateVersion = d?.Version;
				if (result) AutoUpdateGlobals.State = Types.Update.Available.instance;
				else AutoUpdateGlobals.State = Types.Update.NoneAvailable.instance;
				AutoUpdateGlobals.WriteState();
			}
			catch (Exception ex)
			{
				StringBuilder details = new StringBuilder();
				CoreGlobals.LogException(ex);
			}

			// The check is reported whether it succeeded or not, carrying the full name of the
			// current state.
			StringBuilder xml = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(xml, Xml.GetCommonSettings()))
			{
				writer.WriteStartElement("CheckingForUpdate");
				writer.WriteElementString("State", AutoUpdateGlobals.State.FullName);
				writer.WriteEndElement();
			}
			CloudTools.LiveLogger(EventTypes.General, AutoUpdateSubTypes.AutoUpdate_CheckForUpdate, xml.ToString(), AppVersion);


			return (result);
		}

		/// <summary>
		/// Needs UpdatePathURL from a prior check or from ReadState, and returns false at once
		/// without it. The file is saved as "&lt;guid&gt;_&lt;UpdateVersion&gt;.wup" in WorkFolder;
		/// the new GUID keeps repeated downloads of one version apart. Any failure sets the state
		/// to NoneAvailable, persists it and returns false, leaving UpdatePathLocal unchanged.
		/// </summary>
		public static bool DownloadUpdateFile()
		{
			if (string.IsNullOrEmpty(AutoUpdateGlobals.UpdatePathURL)) return (false);
			try
			{
				StringBuilder xml = new StringBuilder();
				using (XmlWriter writer = XmlWriter.Create(xml, Xml.GetCommonSettings()))
				{
					writer.WriteStartElement("Downloading");
					writer.WriteEndElement();
				}
				CloudTools.LiveLogger(EventTypes.General, AutoUpdateSubTypes.AutoUpdate_Downloading, xml.ToString(), AppVersion);

				using (System.Net.WebClient wc = new System.Net.WebClient())
				{
					AutoUpdateGlobals.State = Types.Update.Downloading.instance;
					AutoUpdateGlobals.WriteState();
					Uri fileToDownload = new Uri(AutoUpdateGlobals.UpdatePathURL);
					string thePathToSaveTheFile = AutoUpdateGlobals.WorkFolder + Guid.NewGuid().ToString() + "_" + AutoUpdateGlobals.UpdateVersion + ".wup";
					// The work folder may not exist on a first run, and DownloadFile does not
					// create it.
					if (!Directory.Exists(AutoUpdateGlobals.WorkFolder)) Directory.CreateDirectory(AutoUpdateGlobals.WorkFolder);
					wc.DownloadFile(fileToDownload, thePathToSaveTheFile);
					AutoUpdateGlobals.State = Types.Update.Downloaded.instance;
					// The local path is recorded only after DownloadFile returns, so an
					// interrupted download is never stored as the update file.
					AutoUpdateGlobals.UpdatePathLocal = thePathToSaveTheFile;
					AutoUpdateGlobals.WriteState();
				}
				return (true);
			}
			catch (Exception ex)
			{
				StringBuilder details = new StringBuilder();
				CoreGlobals.LogException(ex);
				AutoUpdateGlobals.State = Types.Update.NoneAvailable.instance;
				AutoUpdateGlobals.WriteState();
				return (false);
			}
		}

		/// <summary>
		/// Makes sure a non-empty local archive exists, downloading it if needed, then marks the
		/// state Installing. It extracts the archive into WorkFolder\temp and runs the launcher
		/// from there, blocking until the launcher exits. Returns true once the launcher has
		/// finished, whatever its exit code; exceptions from extraction or Process.Start are not
		/// caught here.
		/// </summary>
		public static bool InstallUpdate()
		{
			string appVersion = AppVersion.Substring(0, AppVersion.LastIndexOf('.'));
			string fileName = AutoUpdateGlobals.UpdatePathLocal;
			// GetFileSize returns 0 for a missing file, so a missing file and an empty one are
			// handled alike.
			if ((!File.Exists(fileName)) || (GetFileSize(fileName) == 0))
			{
				// file not found locally, may need to download
				if (string.IsNullOrEmpty(AutoUpdateGlobals.UpdatePathURL))
				{
					AutoUpdateGlobals.State = Types.Update.NoneAvailable.instance;
					AutoUpdateGlobals.WriteState();
					return (false);  // nothing is available online
				}
				else
				{
					// The return value is not used; the file check after it decides whether the
					// download worked.
					DownloadUpdateFile();  // download it (it will set global update state)
					fileName = AutoUpdateGlobals.UpdatePathLocal;
					if ((!File.Exists(fileName)) || (GetFileSize(fileName) == 0))
					{
						AutoUpdateGlobals.State = Types.Update.NoneAvailable.instance;
						AutoUpdateGlobals.WriteState();
						return (false);  // we still don't have a file
					}
				}
			}
			AutoUpdateGlobals.State = Types.Update.Installing.instance;
			AutoUpdateGlobals.WriteState();

			// file should now be cached locally
			string updatePath = AutoUpdateGlobals.WorkFolder + @"temp";
			try
			{
				// The two-argument ExtractToDirectory throws if any file it writes already exists,
				// so an earlier extraction is removed first. An IOException here is ignored, so
				// locked leftovers will surface as an extraction failure instead.
				if (Directory.Exists(updatePath)) Directory.Delete(updatePath, true);
			}
			catch (IOException) { } // ignore
			ZipFile.ExtractToDirectory(fileName, updatePath);

			StringBuilder xml = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(xml, Xml.GetCommonSettings()))
			{
				writer.WriteStartElement("InstallingClientUpdate");
				writer.WriteEndElement();
			}
			CloudTools.LiveLogger(EventTypes.General, AutoUpdateSubTypes.AutoUpdate_InstallingClientUpdate, xml.ToString(), AppVersion);

			bool isRepair = IsRepair(AppVersion, AutoUpdateGlobals.UpdateVersion);
			string updateLauncherPath = updatePath + @"\" + updateLauncherProgramName + ".exe";
			Process launcher = new Process();
			launcher.StartInfo.WorkingDirectory = updatePath;
			launcher.StartInfo.Arguments = isRepair? "repair" : string.Empty;
			launcher.StartInfo.FileName = updateLauncherPath;
			launcher.Start();
			launcher.WaitForExit();
			launcher.Dispose();

			return (true);
		}

		/// <summary>
		/// Probes the release URL without downloading it. Because it returns void, callers cannot
		/// await it or see a result; its only effect is on failure, where it logs the exception and
		/// persists NoneAvailable.
		/// </summary>
		public static async void IsDataValidAsync()
		{

			Uri fileToDownload = new Uri(AutoUpdateGlobals.UpdatePathURL);
			// is data valid
			try
			{
				var request = WebRequest.Create(fileToDownload);
				using (var response = await request.GetResponseAsync())
				{
					return;
				}
			}
			catch (Exception ex1)
			{
				using (XmlWriter writer = XmlWriter.Create(new StringBuilder(), Xml.GetCommonSettings()))
				{
					writer.WriteStartElement("AutoUpdateError");
					writer.WriteElementString("Exception", ex1.ToString());
					writer.WriteElementString("File", "AutoUpdate.cs");
					writer.WriteEndElement();
				}
				CoreGlobals.LogException(ex1);
				AutoUpdateGlobals.State = Types.Update.NoneAvailable.instance;
				AutoUpdateGlobals.WriteState();
			}
		}

		/// <summary>
		/// The FreshInstall state is consumed once: it becomes NoneAvailable and LastCheck is
		/// stamped, so later calls return false. The change is not written to disk here, so it
		/// persists only at the next WriteState.
		/// </summary>
		public static bool IsFirstRunAfterInstall()
		{
			if (AutoUpdateGlobals.State == Types.Update.FreshInstall.instance)
			{
				AutoUpdateGlobals.State = Types.Update.NoneAvailable.instance;
				AutoUpdateGlobals.LastCheck = DateTime.Now;
				return (true);
			}
			return (false);
		}

		/// <summary>
		/// Deletes the temp extraction folder and then every file in WorkFolder except the state
		/// file. Each step swallows its own exception, so a missing work folder is harmless. The
		/// comparison works because GetFiles returns WorkFolder plus the file name, which is how
		/// StateFileName is built.
		/// </summary>
		public static void ClearFolder()
		{
			try
			{
				if(Directory.Exists(AutoUpdateGlobals.WorkFolder + @"temp\"))
					Directory.Delete(AutoUpdateGlobals.WorkFolder + @"temp\", true);
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			try
			{
				var files = Directory.GetFiles(AutoUpdateGlobals.WorkFolder).ToList();
				foreach (string f in files)
				{
					if (f != AutoUpdateGlobals.StateFileName) File.Delete(f);
				}
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}

		/// <summary>
		/// Synchronous form of the probe. Returns true once any response is obtained; for HTTP, an
		/// error status surfaces as an exception and leads to the false path, which also persists
		/// NoneAvailable.
		/// </summary>
		public static bool IsDataValid()
		{
			Uri fileToDownload = new Uri(AutoUpdateGlobals.UpdatePathURL);
			// is data valid
			try
			{
				var request = WebRequest.Create(fileToDownload);
				using (var response = request.GetResponse())
				{
					return (true);
				}
			}
			catch (Exception ex1)
			{
				using (XmlWriter writer = XmlWriter.Create(new StringBuilder(), Xml.GetCommonSettings()))
				{
					writer.WriteStartElement("AutoUpdateError");
					writer.WriteElementString("Exception", ex1.ToString());
					writer.WriteElementString("File", "AutoUpdate.cs");
					writer.WriteEndElement();
				}
				CoreGlobals.LogException(ex1);
				AutoUpdateGlobals.State = Types.Update.NoneAvailable.instance;
				AutoUpdateGlobals.WriteState();
				return (false);
			}
		}

		/// <summary>
		/// Empty inputs return false. The first three dot-separated parts are compared as text, so
		/// "2.01" and "2.1" differ, and an input with fewer than three parts throws
		/// IndexOutOfRangeException.
		/// </summary>
		public static bool IsRepair(string current, string file)
		{
			if ((current == string.Empty) || (file == string.Empty)) return (false);
			string[] seg1 = current.Split(new char[] { '.', '.' });
			string[] seg2 = file.Split(new char[] { '.', '.' });
			return ((seg1[0] == seg2[0]) && (seg1[1] == seg2[1]) && (seg1[2] == seg2[2]));
		}

		/// <summary>
		/// Only TaskStatus.Running counts, so a task that has been started but is still queued
		/// reads as not running.
		/// </summary>
		public static bool IsTaskRunning 
		{ 
			get 
			{
				return ((asyncTask != null) && (asyncTask.Status == TaskStatus.Running));
			}
		}

		/// <summary>
		/// Runs IsUpdateAvailable on the default scheduler; the bool result is reachable by casting
		/// the returned task to Task&lt;bool&gt;.
		/// </summary>
		public static Task CheckForUpdateAsync()
		{
			asyncTask = new Task<bool>(() => IsUpdateAvailable());
			asyncTask.Start();
			return asyncTask;
		}
		public static Task DownloadUpdateAsync()
		{
			asyncTask = new Task<bool>(() => DownloadUpdateFile());
			asyncTask.Start();
			return asyncTask;
		}



		private static long GetFileSize(string fileName)
		{
			if (!File.Exists(fileName))
			{
				return 0;
			}
			FileInfo inf = new FileInfo(fileName);
			return inf.Length;
		}


	}
}
