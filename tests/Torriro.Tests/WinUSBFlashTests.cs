// Tests of WinUSBFlash: `mono WinUSBFlash.exe` loading the Intel HEX file it reads into the
// WinUSB.Net stand-in device, read back from the stand-in's log.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace Torriro.Tests
{
	/// <summary>
	/// An exclusive lock shared by every test run on this machine, held while a test uses state
	/// that the code names by a fixed path or registry key. The system drops it when the process
	/// ends.
	/// </summary>
	internal sealed class MachineStateLock : IDisposable
	{
		private const int LOCK_EX = 2;
		// Tests in this process run one at a time, so the lock is held for the process: a test
		// that takes it again, or one that never lets it go, keeps out only the other runs.
		private static readonly Dictionary<string, KeyValuePair<FileStream, int>> held = new Dictionary<string, KeyValuePair<FileStream, int>>();
		private readonly string name;

		[DllImport("libc")]
		private static extern int flock(int fd, int operation);

		public MachineStateLock(string name)
		{
			this.name = name;
			lock (held)
			{
				if (held.TryGetValue(name, out var entry))
				{
					held[name] = new KeyValuePair<FileStream, int>(entry.Key, entry.Value + 1);
					return;
				}
				var file = new FileStream(Path.Combine(Path.GetTempPath(), "torriro-" + name + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
				flock(file.SafeFileHandle.DangerousGetHandle().ToInt32(), LOCK_EX);
				held[name] = new KeyValuePair<FileStream, int>(file, 1);
			}
		}

		public void Dispose()
		{
			lock (held)
			{
				if (!held.TryGetValue(name, out var entry))
					return;
				if (entry.Value > 1)
					held[name] = new KeyValuePair<FileStream, int>(entry.Key, entry.Value - 1);
				else
				{
					held.Remove(name);
					entry.Key.Dispose();
				}
			}
		}
	}

	public class WinUSBFlashTests : IDisposable
	{
		private static readonly string hexPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Torriro", "WizUSB.hex");
		private readonly MachineStateLock machineLock = new MachineStateLock("WizUSB.hex");
		private readonly string logPath = Path.Combine(Path.GetTempPath(), "winusbflash-" + Guid.NewGuid() + ".log");

		public void Dispose()
		{
			File.Delete(hexPath);
			File.Delete(logPath);
			machineLock.Dispose();
		}

		private string errors;

		private int Flash(params string[] hexLines)
		{
			File.Delete(hexPath);
			if (hexLines.Length > 0)
			{
				Directory.CreateDirectory(Path.GetDirectoryName(hexPath));
				File.WriteAllLines(hexPath, hexLines);
			}
			var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WinUSBFlash.exe") + "\"")
			{
				UseShellExecute = false,
				RedirectStandardError = true,
			};
			start.EnvironmentVariables["TORRIRO_WINUSB_LOG"] = logPath;
			using (Process process = Process.Start(start))
			{
				errors = process.StandardError.ReadToEnd();
				process.WaitForExit();
				return process.ExitCode;
			}
		}

		private string[] Log()
		{
			return File.Exists(logPath) ? File.ReadAllLines(logPath) : new string[0];
		}

		[Fact]
		public void EachDataRecordGoesToItsAddressThenTheCpuIsReleased()
		{
			int exitCode = Flash(":03000000020003F8", ":10010000A0A1A2A3A4A5A6A7A8A9AAABACADAEAF77", ":041AE000DEADBEEFCA", ":00000001FF");

			Assert.Equal(0, exitCode);
			Assert.Equal(new[]
			{
				"control RequestType=40 Request=A0 Value=0000 Index=0000 Length=3 Data=020003",
				"control RequestType=40 Request=A0 Value=0100 Index=0000 Length=16 Data=A0A1A2A3A4A5A6A7A8A9AAABACADAEAF",
				"control RequestType=40 Request=A0 Value=1AE0 Index=0000 Length=4 Data=DEADBEEF",
				"control RequestType=40 Request=A0 Value=E600 Index=0000 Length=1 Data=00",
			}, Log());
		}

		[Fact]
		public void OnlyDataRecordsBeforeTheEndRecordAreWrittenAndChecksumsAreNotChecked()
		{
			Flash("comment line", ":020000040001F9", ":0120000011FF", ":00000001FF", ":0120100022BD");

			Assert.Equal(new[]
			{
				"control RequestType=40 Request=A0 Value=2000 Index=0000 Length=1 Data=11",
				"control RequestType=40 Request=A0 Value=E600 Index=0000 Length=1 Data=00",
			}, Log());
		}

		[Fact]
		public void AMissingHexFileStopsTheRunBeforeAnyTransfer()
		{
			Assert.NotEqual(0, Flash());
			Assert.Contains(hexPath, errors);
			Assert.Empty(Log());
		}
	}
}
