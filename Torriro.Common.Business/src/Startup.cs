namespace Torriro.Common.Business
{
	using System;
	using System.Configuration;
	using System.Web;
	using Torriro.Common.Core;
	using static Torriro.Common.Core.Types;
	using log4net.Config;


	/// <summary>
	/// Startup for the application.
	/// Loads the current store, sets the unit of measure, enables logging 
	/// and applies command-line overrides.
	/// </summary> 
	public class Startup 
	{ 
		private static readonly Logger logger = new Logger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		public static Logger Logger { get { return logger; } }


		public void Initialize()
		{
			// An empty business ID means settings were never loaded, so startup stops here rather
			// than loading a store under an empty key.
			if (CommonGlobals.CurrentBusinessSpaceID == Guid.Empty)
				throw new InvalidOperationException("Error retrieving the business identifier. Invalid or missing settings information in the database."); 
			
			// The store must be loaded before the unit of measure is read, because that value
			// comes from the store's locale settings.
			CommonGlobals.Store.LoadStore(CommonGlobals.CurrentBusinessSpaceID);
			Localization.CurrencyFormat = "#,##0.00";
			CoreGlobals.CurrentUnitOfMeasure = GetUnitOfMeasureFromStore();
		}

		/// <summary>
		/// Falls back to inches whenever there is no store, no settings, or an unknown unit ID, so
		/// the method never returns null.
		/// </summary>
		private MasterType GetUnitOfMeasureFromStore()
		{
			if (CommonGlobals.Store == null || CommonGlobals.Store.Settings == null)
				return UnitOfMeasure.Inches.instance; // If we don't have a store definition, guess inches as a default.

			MasterType type = Types.TypeFromID(CommonGlobals.Store.Settings.LocaleSetup.UnitOfMeasure);

			if(type == null)
				return UnitOfMeasure.Inches.instance; // Guess a default if it isn't available from the store settings
			return type;
		}


		/// <summary>Enable the log file to capture diagnostic logging</summary>
		public void EnableLogging()
		{
			// Reads log4net configuration from the application config file, and must run before
			// anything is logged.
			XmlConfigurator.Configure();
			string serviceSetting;

			// See if we're running in self-referential test mode
			serviceSetting = ConfigurationManager.AppSettings["SelfReferentialTestingLevel"];
			if(!string.IsNullOrEmpty(serviceSetting))
			{
				// Matching ignores case and surrounding spaces; any other value leaves
				// SelfTestMode as it was.
				serviceSetting = serviceSetting.Trim().ToLower();

				if(serviceSetting == "quick")
					CommonGlobals.SelfTestMode = SelfTestMode.Quick;
				else if(serviceSetting == "full")
					CommonGlobals.SelfTestMode = SelfTestMode.Full;
				else if(serviceSetting == "off")
					CommonGlobals.SelfTestMode = SelfTestMode.Off;
			}

		}

		public void ReadRegistryDefaults()
		{
		}
	
		/// <summary>
		///	Some command-line switches can alter default startup behavior.  Set those overrides here.
		/// </summary>
		public void SetCommandLineOverrides(CommandLineParser commandLineParser)
		{
			// Only a switch actually given on the command line overrides the existing
			// AbortProductCache value.
			if(commandLineParser.AbortProductCache.HasValue)
				CommonGlobals.AbortProductCache = commandLineParser.AbortProductCache.Value;

		}
	}
}
