// Tests of part 020, the cut engine: converters, the spooler against the WinUSB.Net stand-in
// device, the machine's board and clamp files, and the cut log.
using System;
using System.IO;
using System.Linq;
using log4net;
using log4net.Appender;
using Torriro.CutEngine.Business;
using Xunit;

namespace Torriro.Tests
{
	public class Part020CutLoggerTests
	{
		private static string ReadShared(string path)
		{
			using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
			using (var reader = new StreamReader(stream))
				return reader.ReadToEnd();
		}

		[Fact]
		public void CutEntriesAndMessagesReachTheCutLogAndOtherLoggersDoNot()
		{
			string marker = Guid.NewGuid().ToString("N");
			CutLogger.WriteEntry(new CutLogEntry { DesignName = marker, CfgName = "Standard", Corners = 4, CutDepth = 17, DefDepth = 15 });
			CutLogger.WriteWarning("warn " + marker);
			LogManager.GetLogger("other").Info("other " + marker);

			RollingFileAppender cutLog = LogManager.GetRepository().GetAppenders().OfType<RollingFileAppender>()
				.Single(a => a.File.EndsWith("RecentCuts.log"));
			string text = ReadShared(cutLog.File);

			Assert.Contains("    Design Name:        '" + marker + "'", text);
			Assert.Contains("    Cut Depth:          17" + Environment.NewLine + "    Default Depth:      15", text);
			Assert.Contains("[WARNING] warn " + marker, text);
			Assert.DoesNotContain("other " + marker, text);
		}
	}
}
