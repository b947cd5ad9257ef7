// CommandLineParser: the switches a program is started with, written /Name=value or /Name (case
// is ignored): /DatabaseServer and /DatabaseName name an old store for Migrate,
// /AbortProductCache[=false] starts without loading the product cache, /Admin opens the admin
// window.
namespace Torriro.Common.Business
{
	using System;
	using System.Collections.Generic;

	public class CommandLineParser
	{
		private Dictionary<string, string> switches = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public CommandLineParser(string[] args)
		{
			foreach (string arg in args ?? new string[0])
			{
				if (!arg.StartsWith("/") && !arg.StartsWith("-"))
					continue;
				int equals = arg.IndexOf('=');
				if (equals < 0)
					switches[arg.Substring(1)] = string.Empty;
				else
					switches[arg.Substring(1, equals - 1)] = arg.Substring(equals + 1);
			}
		}

		private string GetValue(string name)
		{
			string value;
			return switches.TryGetValue(name, out value) ? value : null;
		}

		public string DatabaseServer
		{
			get { return GetValue("DatabaseServer"); }
		}

		public string DatabaseName
		{
			get { return GetValue("DatabaseName"); }
		}

		public bool Admin
		{
			get { return GetValue("Admin") != null; }
		}

		/// <summary>
		/// Null when the switch is not given.
		/// </summary>
		public bool? AbortProductCache
		{
			get
			{
				string value = GetValue("AbortProductCache");
				if (value == null)
					return null;
				return value == string.Empty || Framework.ToBoolean(value);
			}
		}
	}
}
