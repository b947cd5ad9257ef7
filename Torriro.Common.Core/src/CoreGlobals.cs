/*
 * Holds process-wide settings as static members of a struct, so every caller shares one copy, and
 * no locking is done around them. Size and Reveals keep one slot per unit of measure and index it
 * by the current unit's Ordinal, so CurrentUnitOfMeasure must be set before they are read or
 * written. Unit-dependent increments and rounding are chosen by comparing the current unit's
 * GuidString with the millimeter and centimeter constants, and any other unit is handled as
 * inches. Conversion factors and display formatting build on those same unit checks. The logging
 * methods send an XML copy of each entry to CloudTools.LiveLogger, then write it to the local
 * event log through EventLogger.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;
using System.Text;

namespace Torriro.Common.Core
{
	/// <summary>
	/// Summary description for Globals.
	/// </summary>
	public struct CoreGlobals
	{
        #region Variables

        /// <summary>
        /// These two GUID strings are matched against MasterType.GuidString and against
        /// Guid.ToString() output to recognise millimeters and centimeters.
        /// </summary>
        private const string UOM_MM = "a4d820bb-5476-4c56-99c4-9b36f32e0ae8";
        private const string UOM_CM = "c07874db-81c8-4489-849c-85ea3a6daf41";
        private static bool autoMaximizeScreens = true;
        /// <summary>
        /// Holds screen rectangles keyed by name. The ScreenBounds getter returns this same
        /// instance, so callers change it in place.
        /// </summary>
        private static Dictionary<string, Rectangle> screenBounds = new Dictionary<string, Rectangle>();
        private static bool showFractions = false;
		private static bool bypassToolLicensing = false;
		private static int timeoutInSeconds = 8;
		/// <summary>
		/// Holds one slot per unit of measure (three in all), indexed by unit Ordinal. Size reads
		/// and writes the slot of the current unit.
		/// </summary>
		private static SizeF[] sizes = new SizeF[3];
		/// <summary>
		/// Holds one reveal array per unit ordinal. The arrays are created on first use with five
		/// entries.
		/// </summary>
		private static float[][] reveals = new float[3][];
		private static MasterType currentLanguage = Types.Languages.ENU.instance;
		private static MasterType currentUnitOfMeasure = Types.UnitOfMeasure.Inches.instance;
		public static string EventLogApplicationName = "Frameshop";
		public const int LAYER_MAX_COUNT = 250;
		public const string PACKAGE_PASSWORD = "<package-password>";

        #endregion

        #region Properties

        public static string ApplicationVersionFull
        {
            get
            {
                string[] oldVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Split(new Char[] { '.', '.', '.' });
                // oldVersion[0] is major, oldVersion[1] is minor, oldVersion[2] is build and oldVersion[3] is revision
                // New numbering means minor becomes revision and revision becomes build number.
                return oldVersion[0] + "." + oldVersion[1] + "." + oldVersion[3] + "." + oldVersion[2];
            }
        }

        public static Boolean AutoMaximizeScreens
        {
            get { return autoMaximizeScreens; }
            set { autoMaximizeScreens = value; }
        }
        public static Dictionary<string, Rectangle> ScreenBounds
        {
            get { return CoreGlobals.screenBounds; }
        }

        /// <summary>
        /// toggle showing fractions for inches
        /// </summary>
		public static Boolean ShowFractions
		{
			get { return showFractions; }
			set { showFractions = value; }
		}

        /// <summary>
        /// Determines whether we can bypass licensing.
        /// </summary>
		public static Boolean BypassToolLicensing
		{
			get { return bypassToolLicensing; }
			set { bypassToolLicensing = value; }
		}

		public static int TimeoutInMilliseconds
		{
			// With the default of 8 seconds this returns 8000.
			get { return CoreGlobals.TimeoutInSeconds * 1000; }		//for backwards compat
		}

		public static int TimeoutInSeconds
		{
			get { return CoreGlobals.timeoutInSeconds; }
			set { CoreGlobals.timeoutInSeconds = value; }
		}

		public static SizeF Size
		{
			// Indexes by the current unit's Ordinal. An ordinal outside 0–2 throws
			// IndexOutOfRangeException, whereas SetUOMSize and GetUOMSize ignore such ordinals.
			get { return sizes[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set { sizes[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;  }
		}

		public static float[] Reveals
		{
			get 
			{
				// Creates the five-entry array on first read, so callers never receive null for an
				// unset unit. Setting Reveals to null is allowed, and the next read replaces it
				// with a fresh zeroed array.
				if (reveals[CoreGlobals.CurrentUnitOfMeasure.Ordinal] == null)
				{
					reveals[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = new float[5];
				}
				return reveals[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; 
			}
			set { reveals[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;  }
		}

		public static void SetUOMSize(long ordinal, SizeF size)
		{
			// Out-of-range ordinals are ignored without an error.
			if (ordinal < 0 || ordinal > 2)
				{ return; }

			sizes[ordinal] = size;
		}

		public static SizeF GetUOMSize(long ordinal)
		{
			if (ordinal < 0 || ordinal > 2)
				{ return SizeF.Empty; }

			return sizes[ordinal];
		}

		public static void SetUOMReveal(long ordinal, int index, float value)
		{
			// Ordinals outside 0–2 and indexes outside 0–4 are ignored. A missing array is created
			// first, so the very first reveal set for a unit also works.
			if (ordinal < 0 || ordinal > 2 || index < 0 || index > 4)
				{ return; }

			if (reveals[ordinal] == null) { reveals[ordinal] = new float[5]; }
 			reveals[ordinal][index] = value;
		}

		public static float GetUOMReveal(long ordinal, int index)
		{
			// Creates a missing array as SetUOMReveal does. There is no range guard, so an ordinal
			// outside 0–2 or an index outside 0–4 throws IndexOutOfRangeException.
			if (reveals[ordinal] == null) { reveals[ordinal] = new float[5]; }
			return reveals[ordinal] [index] ;
		}

        public static MasterType CurrentLanguage
        {
			get { return CoreGlobals.currentLanguage; }
			set { CoreGlobals.currentLanguage = value;}
        }

		/// <summary>
		/// Determines whether international mode is on based on current locale.
		/// </summary>
		public static Boolean IsInternationalMode
		{
			get { return Localization.CurrentLocale != "ENU"; }
		}

		public static MasterType CurrentUnitOfMeasure
		{
			get {return CoreGlobals.currentUnitOfMeasure; }
			set {CoreGlobals.currentUnitOfMeasure = value;}
		}

		public static int CurrentUnitOfMeasureIndex
		{
			get 
			{
				MasterType currentUOM = CurrentUnitOfMeasure;
				// Compares instances by reference: centimeters map to 1, millimeters to 2, and
				// anything else, including inches, to 0.
				if (currentUOM == Types.UnitOfMeasure.Centimeters.instance) { return 1; } 
				else if (currentUOM == Types.UnitOfMeasure.Millimeters.instance) { return 2; } 
				else { return 0; }
			}
		}

		public static float CurrentUnitOfMeasureIncrement
        {
			get 
			{ 
				// Returns the basic step for the current unit: 0.1 for millimeters, 1 for
				// centimeters, and 1/16 (0.0625) for inches or any unrecognised unit. The
				// properties that follow use the same three-way choice with their own values.
				switch (CurrentUnitOfMeasure.GuidString)
				{
					case UOM_MM: return .1f;
					case UOM_CM: return 1f;
					default: return .0625f;
				}
			}
        }


		public static float CurrentUnitOfMeasureCtrlIncrement
        {
			get 
			{ 
				switch (CurrentUnitOfMeasure.GuidString)
				{
					case UOM_MM: return .5f;
					case UOM_CM: return 5f;
					default:return .25f;
				}
			}
        }


		public static float CurrentUnitOfMeasureAltIncrement
        {
			get 
			{ 
				switch (CurrentUnitOfMeasure.GuidString)
				{
					case UOM_MM: return .02f;
					case UOM_CM: return .2f;
					default: return .01f;
				}
			}
        }


		public static float CurrentUOMConfigIncrement
		{
			get 
			{ 
				switch (CurrentUnitOfMeasure.GuidString)
				{
					case UOM_MM: return .01f;
					case UOM_CM: return .1f;
					default: return .005f;
				}
			}
		}

		public static float CurrentUOMConfigCtrlIncrement
		{
			get 
			{ 
				switch (CurrentUnitOfMeasure.GuidString)
				{
					case UOM_MM: return .05f;
					case UOM_CM: return .5f;
					default: return .025f;
				}
			}
		}

		public static float CurrentUOMThicknessIncrement
		{
			get 
			{ 
				switch (CurrentUnitOfMeasure.GuidString)
				{
					case UOM_MM: return .01f;
					case UOM_CM: return .1f;
					default: return .005f;
				}
			}
		}

		public static float CurrentUOMThicknessCtrlIncrement
		{
			get 
			{ 
				switch (CurrentUnitOfMeasure.GuidString)
				{
					case UOM_MM: return .05f;
					case UOM_CM: return .5f;
					default: return .01f;
				}
			}
		}

		public static int CurrentUOMRoundDigits
		{
			get
			{
				switch (CurrentUnitOfMeasure.GuidString)
				{
					case UOM_MM: return 2;
					case UOM_CM: return 1;
					// Inches keep the most digits: 4, so 1/16 (0.0625) survives rounding.
					// Millimeters keep 2 and centimeters keep 1.
					default: return 4; // inches
				}
			}
		}

		/// <summary>
		/// Unit of measure to string abbreviation.
		/// </summary>
		/// <param name="unitOfMeasure">Unit of measure.</param>
		/// <returns>Abbreviated string.</returns>
		public static String FootageUnitString(MasterType unitOfMeasure)
		{
			// A null unit is rejected here before its Guid would be read.
			if (unitOfMeasure == null) { throw new ArgumentNullException("unitOfMeasure"); }

			return FootageUnitString(unitOfMeasure.Guid);
		}

		/// <summary>
		/// Unit of measure to string abbreviation.
		/// </summary>
		/// <param name="unitOfMeasureID">Unit of measure.</param>
		/// <returns>Abbreviated string.</returns>
		public static string FootageUnitString(Guid unitOfMeasureID)
		{
			string uomGuid = unitOfMeasureID.ToString(); /* Typed switches are SLOW */
			// Only millimeters and centimeters give "meter". Every other GUID, including an
			// unknown one, gives "foot".
			if (uomGuid == UOM_MM || uomGuid == UOM_CM) { return "meter"; } else { return "foot"; }
		}

		public static float CurrentUnitOfMeasureAdjustmentFromInches
		{
			get 
			{
				// Gives the factor that turns inches into the current unit. For example, the
				// factor is 25.4 when the current unit is millimeters, so 2 inches become 50.8.
				return GetUnitOfMeasureAdjustment(CoreGlobals.CurrentUnitOfMeasure, Types.UnitOfMeasure.Inches.instance); 
			}
		}


        #endregion
        #region Methods

        public static float GetUnitOfMeasureAdjustment(MasterType newUOM, Guid baseUOM )
        {
			// A GUID that resolves to no type falls back to inches as the base.
			MasterType baseUOMType = Types.TypeFromID(baseUOM);
			if (baseUOMType == null)
				{ baseUOMType = Types.UnitOfMeasure.Inches.instance; }
            return GetUnitOfMeasureAdjustment(newUOM, baseUOMType);
        }
        /// <summary>
        /// Returns the factor that multiplies a value in baseUOM to give newUOM, comparing units by
        /// reference. For example, base inches and new centimeters give 2.54, so 10 inches become
        /// 25.4 cm. Under each base, any new unit other than the two named falls to the last
        /// branch. A base that is neither inches nor centimeters is handled as millimeters.
        /// </summary>
        public static float GetUnitOfMeasureAdjustment(MasterType newUOM, MasterType baseUOM )
        {
            if (baseUOM == newUOM )
            { return 1f; }
            if (baseUOM == Types.UnitOfMeasure.Inches.instance)
            {
                if (newUOM == Types.UnitOfMeasure.Centimeters.instance) { return 2.54f; }
                else  { return 25.4f; } // millimeter
            }
            else if (baseUOM == Types.UnitOfMeasure.Centimeters.instance)
            {
                if (newUOM == Types.UnitOfMeasure.Inches.instance) { return 1f / 2.54f; } 
				else { return 10f; } // millimeter
            }
            else // millimeters
            {
                if (newUOM == Types.UnitOfMeasure.Inches.instance) { return 1f / 25.4f; }
				else { return 1f / 10f; } // centimeter
            }
        }


        /// <summary>
        /// Converts a value to display as a string, based on current unit of measure
        /// </summary>
        /// <param name="value">value in inches</param>
        /// <returns></returns>
        public static String SizeValueToString(Double value)
        {
            // Uses the static showFractions setting, not a value supplied by the caller.
            return SizeValueToString(Framework.ToFloat(value), showFractions);
        }

		/// <summary>
		/// Converts a value to display as a string, based on current unit of measure
		/// </summary>
		/// <param name="value">value in inches</param>
		/// <param name="showFractions">The show fractions.</param>
        /// <returns></returns>
        public static String SizeValueToString(float value, bool showFractions)
		{
			MasterType currentUnitOfMeasure = CurrentUnitOfMeasure;
			// Fractions are produced only when the unit is inches (or null) and showFractions is
			// true. Otherwise the value is printed with at most four decimals, so 2.54321 becomes
			// "2.5432" and 3.0 becomes "3".
			if ((currentUnitOfMeasure != null && currentUnitOfMeasure != Types.UnitOfMeasure.Inches.instance) || !showFractions)
			{
				return value.ToString("0.####");
			}
			else 
			{
				return Util.FractionToString(value);
			}
		}

        #endregion

		#region EventLog *** Logging Functionality ***

		public static String LogException(Exception ex)
		{
			StringBuilder sb = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(sb, Xml.GetCommonSettings()))
			{
				writer.WriteStartElement("Error");
                // TargetSite can be null, so Location falls back to the source alone. When
                // TargetSite is set, Location reads Source followed by " in " and the method.
                if (ex.TargetSite == null)
                    writer.WriteElementString("Location", ex.Source);
                else
                writer.WriteElementString("Location", String.Concat(ex.Source, " in ", ex.TargetSite.ToString()));
				// The element name is the exception type's full name, for example
				// "System.IO.IOException". Characters that are not valid in XML names, such as those
				// in generic or nested type names, are encoded.
				writer.WriteElementString(XmlConvert.EncodeLocalName(ex.GetType().FullName), ex.ToString());
				writer.WriteEndElement();
			}
            // The cloud copy is sent with the exception's HResult before the local event-log
            // write. If LiveLogger throws, the event-log write does not run.
            CloudTools.LiveLogger(ex.HResult, sb.ToString(), ApplicationVersionFull);
			return EventLogger.LogException(EventLogApplicationName, ex);
		}

		public static String LogMessage(String message)
		{
			StringBuilder sb = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(sb, Xml.GetCommonSettings()))
			{
				writer.WriteStartElement("Message");
				// The message passes through Xml.EscapeXml before it goes into the XML copy. The
				// event log below receives the raw message.
				writer.WriteElementString("Message", Xml.EscapeXml(message));
				writer.WriteEndElement();
			}
            
            CloudTools.LiveLogger(CloudTools.EventTypes.General, CloudTools.GeneralSubTypes.Message, sb.ToString(), ApplicationVersionFull);
			return EventLogger.LogMessage(EventLogApplicationName, message);
		}

		public static String LogMessage(String message, System.Diagnostics.EventLogEntryType messageType)
		{
			StringBuilder sb = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(sb, Xml.GetCommonSettings()))
			{
				writer.WriteStartElement("Message");
				// The entry type is stored as its enum name, for example "Warning", next to the
				// message.
				writer.WriteElementString("MessageType", messageType.ToString());
				writer.WriteElementString("Message", message);
				writer.WriteEndElement();
			}
			CloudTools.LiveLogger(CloudTools.EventTypes.General, CloudTools.GeneralSubTypes.Message, sb.ToString(), ApplicationVersionFull);
			// The return value is whatever EventLogger gives back for the local write. The cloud
			// copy has already been sent by this point.
			return EventLogger.LogMessage(EventLogApplicationName, message, messageType);
		}


		#endregion
	}
}
