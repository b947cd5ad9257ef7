/*
 * Writes a dedicated recent-cuts log through log4net. A static constructor, which runs before the
 * first use of any member, attaches a size-rolling file appender to the root logger that accepts
 * only events from the cutlog logger. Every public method then logs through that logger at Info
 * level. Severity appears as a text prefix rather than as a log4net level, and cut entries are
 * written as an indented block with labels padded to a fixed width.
 */
#region usings

using System.Text;

using log4net;
using log4net.Repository.Hierarchy;
using log4net.Appender;
using log4net.Layout;
using log4net.Filter;
using log4net.Core;

using Torriro.Common.Core;

#endregion usings

namespace Torriro.CutEngine.Business
{
    public class CutLogger
    {
        #region declarations
        /// <summary>
        /// A timestamp to the second, then the message, then a newline; multi-line entry blocks
        /// follow the timestamp line.
        /// </summary>
        private const string patternString = "%date{yyyy-MM-dd HH:mm:ss} %m%n";
        private const string loggerName = "cutlog";
        /// <summary>
        /// Indent and label column width used by GetEntryString; labels shorter than 20 characters
        /// are padded so the values line up.
        /// </summary>
        private const string subLinePrefix = "    ";
        private const int labelWidth = 20;
        #endregion

        #region initialization
        /* the class is inherently static; it is all static methods */
        private CutLogger()
        { }

        /// <summary>
        /// Static constructor that defines the file appender.
        /// </summary>
        static CutLogger()
        {
            Hierarchy hierarchy = log4net.LogManager.GetRepository() as Hierarchy;

            // create a PatternLayout for our appender
            PatternLayout patternLayout = new PatternLayout();
            patternLayout.ConversionPattern = patternString;
            patternLayout.ActivateOptions();

            // define a filter that sends cut log only to cut log
            LoggerMatchFilter cutLogMatcher = new LoggerMatchFilter();
            cutLogMatcher.LoggerToMatch = loggerName;
            cutLogMatcher.AcceptOnMatch = true; // make sure we log to cut log

            // default deny all filter  -- make sure we logg to cut log atleast
            DenyAllFilter denyAllFilter = new DenyAllFilter();

            // create a RollingLogFileAppender that has 4 fifo files by 200k = 800k
            // initialize with File, AppendToFile, RollingStyle, MaxSizeRollBackups, 
            // and MaximumFileSize properties
            RollingFileAppender rfAppender = new RollingFileAppender();
            rfAppender.Layout = patternLayout;
            rfAppender.AppendToFile = true;
            rfAppender.RollingStyle = RollingFileAppender.RollingMode.Size;
            // Keeps the current file plus up to 4 backups of 200 KB each. With StaticLogFileName,
            // the active file keeps the RecentCuts.log name.
            rfAppender.MaxSizeRollBackups = 4;
            rfAppender.MaximumFileSize = "200KB";
            rfAppender.StaticLogFileName = true;
            rfAppender.File = Localization.GetWizPath() + @"\Configs\RecentCuts.log";
            rfAppender.Threshold = log4net.Core.Level.Info; // this might be redundant
            // Filter order matters. The match filter accepts cutlog events first, and the deny-all
            // filter then rejects everything else, so other logging that reaches the root logger
            // does not land in this file.
            rfAppender.AddFilter(cutLogMatcher);
            rfAppender.AddFilter(denyAllFilter);
            rfAppender.ActivateOptions();

            hierarchy.Root.AddAppender(rfAppender);
            // Level All on the root lets every event reach the appender; the appender's own Info
            // threshold and its filters then decide what is written.
            hierarchy.Root.Level = log4net.Core.Level.All;

            // Marks the repository as configured so log4net treats this programmatic setup as
            // complete.
            hierarchy.Configured = true;
        }
        #endregion initialization

        #region public methods
        public static void WriteMessage(string message)
        {
            WriteMessage(message, LogMessageType.Normal);
        }

        public static void WriteWarning(string message)
        {
            WriteMessage(message, LogMessageType.Warning);
        }

        public static void WriteError(string message)
        {
            WriteMessage(message, LogMessageType.Error);
        }
        public static void WriteEntry(CutLogEntry entry)
        {
            ILog log = LogManager.GetLogger(CutLogger.loggerName);
            log.Info(GetEntryString(entry));
        }
        public static void WriteCutLog(int openingDepth,
                                        int defaultOpeningDepth,
                                        int vGrooveDepth,
                                        int defaultVGrooveDepth)
        {
            // Only the depths come from the caller. The design name is a fixed placeholder,
            // corners stay 0 and the config name stays empty, so the Configs line shows nothing
            // after its label.
            CutLogEntry cLogEntry = new CutLogEntry();
            cLogEntry.DesignName = "[project]";
            cLogEntry.CutDepth = openingDepth;
            cLogEntry.DefDepth = defaultOpeningDepth;
            cLogEntry.VgCutDepth = vGrooveDepth;
            cLogEntry.VgDefDepth = defaultVGrooveDepth;
            
            CutLogger.WriteEntry(cLogEntry);
        }
        #endregion public methods

        #region private methods
        /// <summary>
        /// All three severities log at Info, so the appender's Info threshold does not drop any of
        /// them. Warning gets [WARNING], Error gets [ERROR], and Normal or any other type gets no
        /// prefix.
        /// </summary>
        private static void WriteMessage(string message, LogMessageType messageType)
        {
            ILog log = LogManager.GetLogger(CutLogger.loggerName);

            string messagePrefix = string.Empty;

            switch (messageType)
            {
                case LogMessageType.Warning:
                    messagePrefix = "[WARNING] ";
                    break;
                case LogMessageType.Error:
                    messagePrefix = "[ERROR] ";
                    break;
            }

            log.Info(messagePrefix + message);
        }
        private static string GetEntryString(CutLogEntry entry)
        {
            StringBuilder strBldr = new StringBuilder();
            // The blank first line moves the block below the timestamp line written by the layout.
            strBldr.AppendLine("");
            strBldr.AppendLine(subLinePrefix + PaddedLabel("Design Name:", labelWidth) + QuotedString(entry.DesignName));
            strBldr.AppendLine(subLinePrefix + PaddedLabel("Corners:", labelWidth) + entry.Corners.ToString());
            strBldr.AppendLine(subLinePrefix + PaddedLabel("Cut Depth:", labelWidth) + entry.CutDepth.ToString());
            strBldr.AppendLine(subLinePrefix + PaddedLabel("Default Depth:", labelWidth) + entry.DefDepth.ToString());
            strBldr.AppendLine(subLinePrefix + PaddedLabel("VG Cut Depth:", labelWidth) + entry.VgCutDepth.ToString());
            strBldr.AppendLine(subLinePrefix + PaddedLabel("VG Default Depth:", labelWidth) + entry.VgDefDepth.ToString());
            // Uses Append rather than AppendLine because the layout's %n already ends the message.
            strBldr.Append(subLinePrefix + PaddedLabel("Configs:", labelWidth) + QuotedString(entry.CfgName));
            return strBldr.ToString();
        }

        private static string PaddedLabel(string value, int width)
        {
            string paddingValue = string.Empty;
            // Pads to the given width: "Corners:" has 8 characters and gets 12 spaces to reach 20.
            // A label at or over the width is returned unchanged and is not truncated.
            for (int i = 0; i < (width - value.Length); i++)
            {
                paddingValue += " ";
            }

            return value + paddingValue;
        }

        /// <summary>
        /// Places quotes around value.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string QuotedString(string value)
        {
            // Null or empty values get no quotes at all, so a missing name leaves the line ending
            // right after the label.
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            else
            {
                return @"'" + value + @"'";
            }
        }
        #endregion private methods
    }// end class
}
