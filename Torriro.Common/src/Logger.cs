// Logger: the diagnostic log of one class, written through log4net.
using System;
using log4net;

namespace Torriro.Common
{
	public class Logger
	{
		private readonly ILog log;

		public Logger(Type type)
		{
			log = LogManager.GetLogger(type);
		}

		public void Debug(string message)
		{
			log.Debug(message);
		}

		public void Error(string message)
		{
			log.Error(message);
		}
	}
}
