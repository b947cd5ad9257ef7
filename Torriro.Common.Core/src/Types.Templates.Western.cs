#pragma warning disable 0108

namespace Torriro.Common.Core
{
	using Torriro.Common;
	using System;
	using System.CodeDom;
	using System.Collections;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Drawing.Text;
	using System.Security.Cryptography;
	using System.Resources;
	using System.Xml.Serialization;
	using System.Web;
	using System.Web.Services;
	using Microsoft.Win32;

	public abstract partial class Types
	{
		/// <summary>Types.Product = New Guid("9d5797a3-7316-458b-bb56-7084e19eba32")</summary>
		public partial class Product : MasterType
		{
			/// <summary>Types.Product.MatDesign = New Guid("b236b1a2-118b-452b-9e21-8d73a7ba4ddd")</summary>
			public partial class MatDesign : MasterType
			{
				/// <summary>Types.Product.MatDesign.ProductID = New Guid("8b1ef6ef-3673-490e-8dcd-0e98b873b6fa")</summary>
				public partial class ProductID : MasterType
				{
					/// <summary>Types.Product.MatDesign.ProductID.Templates = New Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510")</summary>
					public partial class Templates : MasterType
					{
						/// <summary>Types.Product.MatDesign.ProductID.Templates.ArrowHead = New Guid("513cbaef-ddcf-4712-ba57-e708db41acff")</summary>
						public partial class ArrowHead : MasterType
						{
							public static ArrayList GetLeafSubtypes()
							{
								// Each call builds a new one-item list holding a new ArrowHead.
								// Callers may change the list without affecting later calls.
								return new ArrayList { new Types.Product.MatDesign.ProductID.Templates.ArrowHead() };
							}
							/// <summary>
							/// This computes a new list on every read. Code that reads it in a loop
							/// allocates each time, and two reads are never the same object.
							/// </summary>
							public ArrayList Leaves
							{
								get
								{
									return GetLeafSubtypes();
								}
							}

							public static ArrayList GetChildren()
							{
								// This type has no subtypes, so the list is always empty. It is a
								// new list on each call, so adding to it changes nothing here.
								return new System.Collections.ArrayList();
							}
							public ArrayList Children
							{
								get
								{
									return GetChildren();
								}
							}

							/// <summary>"513cbaef-ddcf-4712-ba57-e708db41acff"</summary>
							public static readonly Guid guid = new System.Guid("513cbaef-ddcf-4712-ba57-e708db41acff");
							/// <summary>"650dc0c0-c2fb-4b43-aeac-7c12ffb69510"</summary>
							public static readonly Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>Types.Product.MatDesign.ProductID.Templates.Western = New Guid("9a8971c5-256a-4ffb-b048-bb0264223ef8")</summary>
						public partial class Western : MasterType
						{
							/// <summary>"Western"</summary>
							public const string name = "Western";
							/// <summary>"Types.Product.MatDesign.ProductID.Templates.Western"</summary>
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Western";
							/// <summary>"9a8971c5-256a-4ffb-b048-bb0264223ef8"</summary>
							public const string guidstring = "9a8971c5-256a-4ffb-b048-bb0264223ef8";
							/// <summary>"602"</summary>
							public const long ordinal = 602;
							/// <summary>"2151"</summary>
							public const string resourceID = "2151";

							/// <summary>
							/// Private constructor prevents instantiation.
							/// </summary>
							private Western()
							{
							}

							/// <returns>Value of the item described by this Type.</returns>
							public override string ToString()
							{
								// The text is fetched through Localization on every call, so the
								// result follows the current locale and is never cached on the
								// instance.
								return toString();
							}

							/// <returns>Value of the item described by this Type.</returns>
							public static new string toString()
							{
								
								// The number passed here must stay equal to resourceID ("2151").
								// The constant is not used, so changing one does not change the
								// other.
								return Localization.GetLocaleString(2151);
							}

							public string Name
							{
								get { return name; }
							}

							public string FullName
							{
								get { return fullName; }
							}

							public string GuidString
							{
								get { return guidstring; }
							}

							/// <summary>
							/// Returns the static readonly guid parsed from the same text as
							/// guidstring. Both must be edited together to stay equal.
							/// </summary>
							public Guid Guid
							{
								get { return guid; }
							}

							public Int64 Ordinal
							{
								// Ordinals run one apart from 602 (Western) to 614 (Spike), in
								// declaration order. A new template placed between two others
								// needs its own unused value.
								get { return ordinal; }
							}

							public Guid ParentID
							{
								get { return parentID; }
							}

							public MasterType Parent
							{
								// The parent is looked up by the string form of parentID on every
								// read, so each call goes through Types.TypeFromID rather than a
								// cached reference.
								get { return Types.TypeFromID(parentID.ToString()); }
							}

							/// <summary>
							/// Returned as a string, although toString passes the same value to
							/// Localization as an integer literal.
							/// </summary>
							public string ResourceID
							{
								get { return resourceID; }
							}

							/// <summary>
							/// Use this method instead of the is operator, which may fail due to remoting and versioning issues.
							/// </summary>
							/// <param name="t">Type to compare to.</param>
							/// <returns>True if this is or derives from the type specified, else False.</returns>
							public bool IsA(Type t)
							{
								// Matches only the exact Type objects listed: this template, then
								// Templates, ProductID, MatDesign and Product, up the nesting
								// chain. Any other type gives false, including other templates
								// under the same parent and any class derived from these. A null t
								// also gives false, because every comparison is against a non-null
								// typeof.
								return ((t == typeof(Types.Product.MatDesign.ProductID.Templates.Western))
								|| (t == typeof(Types.Product.MatDesign.ProductID.Templates))
								|| (t == typeof(Types.Product.MatDesign.ProductID))
								|| (t == typeof(Types.Product.MatDesign))
								|| (t == typeof(Types.Product)));
							}

							public static ArrayList GetLeafSubtypes()
							{
								// Each call builds a new one-item list. It holds a fresh Western
								// made through the private constructor, not the shared instance
								// field. A leaf type therefore lists itself as its only leaf.
								return new ArrayList { new Types.Product.MatDesign.ProductID.Templates.Western() };
							}
							/// <summary>
							/// This computes a new list on every read. Code that reads it in a loop
							/// allocates each time, and two reads are never the same object.
							/// </summary>
							public ArrayList Leaves
							{
								get
								{
									return GetLeafSubtypes();
								}
							}

							public static ArrayList GetChildren()
							{
								// This type has no subtypes, so the list is always empty. It is a
								// new list on each call, so adding to it changes nothing here.
								return new System.Collections.ArrayList();
							}
							/// <summary>
							/// Same as GetChildren: empty, and a new list on each read.
							/// </summary>
							public ArrayList Children
							{
								get
								{
									return GetChildren();
								}
							}

							/// <summary>"Western"</summary>
							public static new Types.Product.MatDesign.ProductID.Templates.Western instance = new Western();
							/// <summary>"9a8971c5-256a-4ffb-b048-bb0264223ef8"</summary>
							public static readonly Guid guid = new System.Guid("9a8971c5-256a-4ffb-b048-bb0264223ef8");
							/// <summary>"650dc0c0-c2fb-4b43-aeac-7c12ffb69510"</summary>
							public static readonly Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>Types.Product.MatDesign.ProductID.Templates.Durango = New Guid("0279592e-d9c3-4bd6-aa19-efec62739ed7")</summary>
						public partial class Durango : MasterType
						{
							/// <summary>"Durango"</summary>
							public const string name = "Durango";
							/// <summary>"Types.Product.MatDesign.ProductID.Templates.Durango"</summary>
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Durango";
							/// <summary>"0279592e-d9c3-4bd6-aa19-efec62739ed7"</summary>
							public const string guidstring = "0279592e-d9c3-4bd6-aa19-efec62739ed7";
							/// <summary>"603"</summary>
							public const long ordinal = 603;
							/// <summary>"2036"</summary>
							public const string resourceID = "2036";

							/// <summary>
							/// Private constructor prevents instantiation.
							/// </summary>
							private Durango()
							{
							}

							/// <returns>Value of the item described by this Type.</returns>
							public override string ToString()
							{
								// The text is fetched through Localization on every call, so the
								// result follows the current locale.
								return toString();
							}

							/// <returns>Value of the item described by this Type.</returns>
							public static new string toString()
							{
								
								// The number passed here must stay equal to resourceID ("2036").
								// The constant is not used, so changing one does not change the
								// other.
								return Localization.GetLocaleString(2036);
							}

							public string Name
							{
								get { return name; }
							}

							public string FullName
							{
								get { return fullName; }
							}

							public string GuidString
							{
								get { return guidstring; }
							}

							public Guid Guid
							{
								get { return guid; }
							}

							public Int64 Ordinal
							{
								get { return ordinal; }
							}

							public Guid ParentID
							{
								get { return parentID; }
							}

							public MasterType Parent
							{
								get { return Types.TypeFromID(parentID.ToString()); }
							}

							public string ResourceID
							{
								get { return resourceID; }
							}

							/// <summary>
							/// Use this method instead of the is operator, which may fail due to remoting and versioning issues.
							/// </summary>
							/// <param name="t">Type to compare to.</param>
							/// <returns>True if this is or derives from the type specified, else False.</returns>
							public bool IsA(Type t)
							{
								// Matches only the exact listed Type objects, from this template
								// up to Product. Sibling templates and derived classes give false.
								return ((t == typeof(Types.Product.MatDesign.ProductID.Templates.Durango))
								|| (t == typeof(Types.Product.MatDesign.ProductID.Templates))
								|| (t == typeof(Types.Product.MatDesign.ProductID))
								|| (t == typeof(Types.Product.MatDesign))
								|| (t == typeof(Types.Product)));
							}

							public static ArrayList GetLeafSubtypes()
							{
								// Each call builds a new one-item list with a fresh Durango, not
								// the shared instance.
								return new ArrayList { new Types.Product.MatDesign.ProductID.Templates.Durango() };
							}
							public ArrayList Leaves
							{
								get
								{
									return GetLeafSubtypes();
								}
							}

							public static ArrayList GetChildren()
							{
								return new System.Collections.ArrayList();
							}
							public ArrayList Children
							{
								get
								{
									return GetChildren();
								}
							}

							/// <summary>"Durango"</summary>
							public static new Types.Product.MatDesign.ProductID.Templates.Durango instance = new Durango();
							/// <summary>"0279592e-d9c3-4bd6-aa19-efec62739ed7"</summary>
							public static readonly Guid guid = new System.Guid("0279592e-d9c3-4bd6-aa19-efec62739ed7");
							/// <summary>"650dc0c0-c2fb-4b43-aeac-7c12ffb69510"</summary>
							public static readonly Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>Types.Product.MatDesign.ProductID.Templates.Taos = New Guid("688415aa-8e23-42d5-abfb-2c3ad57ccb62")</summary>
						public partial class Taos : MasterType
						{
							/// <summary>"Taos"</summary>
							public const string name = "Taos";
							/// <summary>"Types.Product.MatDesign.ProductID.Templates.Taos"</summary>
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Taos";
							/// <summary>"688415aa-8e23-42d5-abfb-2c3ad57ccb62"</summary>
							public const string guidstring = "688415aa-8e23-42d5-abfb-2c3ad57ccb62";
							/// <summary>"604"</summary>
							public const long ordinal = 604;
							/// <summary>"2146"</summary>
							public const string resourceID = "2146";

							/// <summary>
							/// Private constructor prevents instantiation.
							/// </summary>
							private Taos()
							{
							}

							/// <returns>Value of the item described by this Type.</returns>
							public override string ToString()
							{
								return toString();
							}

							/// <returns>Value of the item described by this Type.</returns>
							public static new string toString()
							{
								
								// The number passed here must stay equal to resourceID ("2146").
								return Localization.GetLocaleString(2146);
							}

							public string Name
							{
								get { return name; }
							}

							public string FullName
							{
								get { return fullName; }
							}

							public string GuidString
							{
								get { return guidstring; }
							}

							public Guid Guid
							{
								get { return guid; }
							}

							public Int64 Ordinal
							{
								get { return ordinal; }
							}

							public Guid ParentID
							{
								get { return parentID; }
							}

							public MasterType Parent
							{
								get { return Types.TypeFromID(parentID.ToString()); }
							}

							public string ResourceID
							{
								get { return resourceID; }
							}

							/// <summary>
							/// Use this method instead of the is operator, which may fail due to remoting and versioning issues.
							/// </summary>
							/// <param name="t">Type to compare to.</param>
							/// <returns>True if this is or derives from the type specified, else False.</returns>
							public bool IsA(Type t)
							{
								// Matches only the exact listed Type objects, from this template
								// up to Product. Sibling templates and derived classes give false.
								return ((t == typeof(Types.Product.MatDesign.ProductID.Templates.Taos))
								|| (t == typeof(Types.Product.MatDesign.ProductID.Templates))
								|| (t == typeof(Types.Product.MatDesign.ProductID))
								|| (t == typeof(Types.Product.MatDesign))
								|| (t == typeof(Types.Product)));
							}

							public static ArrayList GetLeafSubtypes()
							{
								// Each call builds a new one-item list with a fresh Taos, not the
								// shared instance.
								return new ArrayList { new Types.Product.MatDesign.ProductID.Templates.Taos() };
							}
							public ArrayList Leaves
							{
								get
								{
									return GetLeafSubtypes();
								}
							}

							public static ArrayList GetChildren()
							{
								return new System.Collections.ArrayList();
							}
							public ArrayList Children
							{
								get
								{
									return GetChildren();
								}
							}

							/// <summary>"Taos"</summary>
							public static new Types.Product.MatDesign.ProductID.Templates.Taos instance = new Taos();
							/// <summary>"688415aa-8e23-42d5-abfb-2c3ad57ccb62"</summary>
							public static readonly Guid guid = new System.Guid("688415aa-8e23-42d5-abfb-2c3ad57ccb62");
							/// <summary>"650dc0c0-c2fb-4b43-aeac-7c12ffb69510"</summary>
							public static readonly Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>Types.Product.MatDesign.ProductID.Templates.Navajo = New Guid("3b40e61a-e20b-4aae-bd46-c7d0f94f32fe")</summary>
						public partial class Navajo : MasterType
						{
							/// <summary>"Navajo"</summary>
							public const string name = "Navajo";
							/// <summary>"Types.Product.MatDesign.ProductID.Templates.Navajo"</summary>
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Navajo";
							/// <summary>"3b40e61a-e20b-4aae-bd46-c7d0f94f32fe"</summary>
							public const string guidstring = "3b40e61a-e20b-4aae-bd46-c7d0f94f32fe";
							/// <summary>"605"</summary>
							public const long ordinal = 605;
							/// <summary>"2075"</summary>
							public const string resourceID = "2075";

							/// <summary>
							/// Private constructor prevents instantiation.
							/// </summary>
							private Navajo()
							{
							}

							/// <returns>Value of the item described by this Type.</returns>
							public override string ToString()
							{
								return toString();
							}

							/// <returns>Value of the item described by this Type.</returns>
							public static new string toString()
							{
								
								// The number passed here must stay equal to resourceID ("2075").
								return Localization.GetLocaleString(2075);
							}

							public string Name
							{
								get { return name; }
							}

							public string FullName
							{
								get { return fullName; }
							}

							public string GuidString
							{
								get { return guidstring; }
							}

							public Guid Guid
							{
								get { return guid; }
							}

							public Int64 Ordinal
							{
								get { return ordinal; }
							}

							public Guid ParentID
							{
								get { return parentID; }
							}

							public MasterType Parent
							{
								get { return Types.TypeFromID(parentID.ToString()); }
							}

							public string ResourceID
							{
								get { return resourceID; }
							}

							/// <summary>
							/// Use this method instead of the is operator, which may fail due to remoting and versioning issues.
							/// </summary>
							/// <param name="t">Type to compare to.</param>
							/// <returns>True if this is or derives from the type specified, else False.</returns>
							public bool IsA(Type t)
							{
								// Matches only the exact listed Type objects, from this template
								// up to Product. Sibling templates and derived classes give false.
								return ((t == typeof(Types.Product.MatDesign.ProductID.Templates.Navajo))
								|| (t == typeof(Types.Product.MatDesign.ProductID.Templates))
								|| (t == typeof(Types.Product.MatDesign.ProductID))
								|| (t == typeof(Types.Product.MatDesign))
								|| (t == typeof(Types.Product)));
							}

							public static ArrayList GetLeafSubtypes()
							{
								// Each call builds a new one-item list with a fresh Navajo, not
								// the shared instance.
								return new ArrayList { new Types.Product.MatDesign.ProductID.Templates.Navajo() };
							}
							public ArrayList Leaves
							{
								get
								{
									return GetLeafSubtypes();
								}
							}

							public static ArrayList GetChildren()
							{
								return new System.Collections.ArrayList();
							}
							public ArrayList Children
							{
								get
								{
									return GetChildren();
								}
							}

							/// <summary>"Navajo"</summary>
							public static new Types.Product.MatDesign.ProductID.Templates.Navajo instance = new Navajo();
							/// <summary>"3b40e61a-e20b-4aae-bd46-c7d0f94f32fe"</summary>
							public static readonly Guid guid = new System.Guid("3b40e61a-e20b-4aae-bd46-c7d0f94f32fe");
							/// <summary>"650dc0c0-c2fb-4b43-aeac-7c12ffb69510"</summary>
							public static readonly Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>Types.Product.MatDesign.ProductID.Templates.ArrowHdSm = New Guid("43ae14ca-7d01-406b-84cc-8c9f929bf3d5")</summary>
						public partial class ArrowHdSm : MasterType
						{
							/// <summary>"ArrowHdSm"</summary>
							public const string name = "ArrowHdSm";
							/// <summary>"Types.Product.MatDesign.ProductID.Templates.ArrowHdSm"</summary>
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.ArrowHdSm";
							/// <summary>"43ae14ca-7d01-406b-84cc-8c9f929bf3d5"</summary>
							public const string guidstring = "43ae14ca-7d01-406b-84cc-8c9f929bf3d5";
							/// <summary>"606"</summary>
							public const long ordinal = 606;
							/// <summary>"2013"</summary>
							public const string resourceID = "2013";

							/// <summary>
							/// Private constructor prevents instantiation.
							/// </summary>
							private ArrowHdSm()
							{
							}

							/// <returns>Value of the item described by this Type.</returns>
							public override string ToString()
							{
								return toString();
							}

							/// <returns>Value of the item described by this Type.</returns>
							public static new string toString()
							{
								
								// The number passed here must stay equal to resourceID ("2013").
								return Localization.GetLocaleString(2013);
							}

							public string Name
							{
								get { return name; }
							}

							public string FullName
							{
								get { return fullName; }
							}

							public string GuidString
							{
								get { return guidstring; }
							}

							public Guid Guid
							{
								get { return guid; }
							}

							public Int64 Ordinal
							{
								get { return ordinal; }
							}

							public Guid ParentID
							{
								get { return parentID; }
							}

							public MasterType Parent
							{
								get { return Types.TypeFromID(parentID.ToString()); }
							}

							public string ResourceID
							{
								get { return resourceID; }
							}

							/// <summary>
							/// Use this method instead of the is operator, which may fail due to remoting and versioning issues.
							/// </summary>
							/// <param name="t">Type to compare to.</param>
							/// <returns>True if this is or derives from the type specified, else False.</returns>
							public bool IsA(Type t)
							{
								// Matches only the exact listed Type objects, from this template
								// up to Product. Sibling templates and derived classes give false.
								return ((t == typeof(Types.Product.MatDesign.ProductID.Templates.ArrowHdSm))
								|| (t == typeof(Types.Product.MatDesign.ProductID.Templates))
								|| (t == typeof(Types.Product.MatDesign.ProductID))
								|| (t == typeof(Types.Product.MatDesign))
								|| (t == typeof(Types.Product)));
							}

							public static ArrayList GetLeafSubtypes()
							{
								// Each call builds a new one-item list with a fresh ArrowHdSm, not
								// the shared instance.
								return new ArrayList { new Types.Product.MatDesign.ProductID.Templates.ArrowHdSm() };
							}
							public ArrayList Leaves
							{
								get
								{
									return GetLeafSubtypes();
								}
							}

							public static ArrayList GetChildren()
							{
								return new System.Collections.ArrayList();
							}
							public ArrayList Children
							{
								get
								{
									return GetChildren();
								}
							}

							/// <summary>"ArrowHdSm"</summary>
							public static new Types.Product.MatDesign.ProductID.Templates.ArrowHdSm instance = new ArrowHdSm();
							/// <summary>"43ae14ca-7d01-406b-84cc-8c9f929bf3d5"</summary>
							public static readonly Guid guid = new System.Guid("43ae14ca-7d01-406b-84cc-8c9f929bf3d5");
							/// <summary>"650dc0c0-c2fb-4b43-aeac-7c12ffb69510"</summary>
							public static readonly Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>Types.Product.MatDesign.ProductID.Templates.WesternTop = New Guid("5c02b97c-5646-4153-a5ad-f8f10edfa78a")</summary>
						public partial class WesternTop : MasterType
						{
							/// <summary>"WesternTop"</summary>
							public const string name = "WesternTop";
							/// <summary>"Types.Product.MatDesign.ProductID.Templates.WesternTop"</summary>
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.WesternTop";
							/// <summary>"5c02b97c-5646-4153-a5ad-f8f10edfa78a"</summary>
							public const string guidstring = "5c02b97c-5646-4153-a5ad-f8f10edfa78a";
							/// <summary>"607"</summary>
							public const long ordinal = 607;
							/// <summary>"2152"</summary>
							public const string resourceID = "2152";

							/// <summary>
							/// Private constructor prevents instantiation.
							/// </summary>
							private WesternTop()
							{
							}

							/// <returns>Value of the item described by this Type.</returns>
							public override string ToString()
							{
								return toString();
							}

							/// <returns>Value of the item described by this Type.</returns>
							public static new string toString()
							{
								
								// The number passed here must stay equal to resourceID ("2152").
								return Localization.GetLocaleString(2152);
							}

							public string Name
							{
								get { return name; }
							}

							public string FullName
							{
								get { return fullName; }
							}

							public string GuidString
							{
								get { return guidstring; }
							}

							public Guid Guid
							{
								get { return guid; }
							}

							public Int64 Ordinal
							{
								get { return ordinal; }
							}

							public Guid ParentID
							{
								get { return parentID; }
							}

							public MasterType Parent
							{
								get { return Types.TypeFromID(parentID.ToString()); }
							}

							public string ResourceID
							{
								get { return resourceID; }
							}

							/// <summary>
							/// Use this method instead of the is operator, which may fail due to remoting and versioning issues.
							/// </summary>
							/// <param name="t">Type to compare to.</param>
							/// <returns>True if this is or derives from the type specified, else False.</returns>
							public bool IsA(Type t)
							{
								// Matches only the exact listed Type objects, from this template
								// up to Product. Sibling templates and derived classes give false.
								return ((t == typeof(Types.Product.MatDesign.ProductID.Templates.WesternTop))
								|| (t == typeof(Types.Product.MatDesign.ProductID.Templates))
								|| (t == typeof(Types.Product.MatDesign.ProductID))
								|| (t == typeof(Types.Product.MatDesign))
								|| (t == typeof(Types.Product)));
							}

							public static ArrayList GetLeafSubtypes()
							{
								// Each call builds a new one-item list with a fresh WesternTop,
								// not the shared instance.
								return new ArrayList { new Types.Product.MatDesign.ProductID.Templates.WesternTop() };
							}
							public ArrayList Leaves
							{
								get
								{
									return GetLeafSubtypes();
								}
							}

							public static ArrayList GetChildren()
							{
								return new System.Collections.ArrayList();
							}
							public ArrayList Children
							{
								get
								{
									return GetChildren();
								}
							}

							/// <summary>"WesternTop"</summary>
							public static new Types.Product.MatDesign.ProductID.Templates.WesternTop instance = new WesternTop();
							/// <summary>"5c02b97c-5646-4153-a5ad-f8f10edfa78a"</summary>
							public static readonly Guid guid = new System.Guid("5c02b97c-5646-4153-a5ad-f8f10edfa78a");
							/// <summary>"650dc0c0-c2fb-4b43-aeac-7c12ffb69510"</summary>
							public static readonly Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>Types.Product.MatDesign.ProductID.Templates.DurangoTop = New Guid("7a140b2b-babf-4700-9cd8-bc1f5fc09e18")</summary>
						public partial class DurangoTop : MasterType
						{
							/// <summary>"DurangoTop"</summary>
							public const string name = "DurangoTop";
							/// <summary>"Types.Product.MatDesign.ProductID.Templates.DurangoTop"</summary>
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.DurangoTop";
							/// <summary>"7a140b2b-babf-4700-9cd8-bc1f5fc09e18"</summary>
							public const string guidstring = "7a140b2b-babf-4700-9cd8-bc1f5fc09e18";
							/// <summary>"608"</summary>
							public const long ordinal = 608;
							/// <summary>"2037"</summary>
							public const string resourceID = "2037";

							/// <summary>
							/// Private constructor prevents instantiation.
							/// </summary>
							private DurangoTop()
							{
							}

							/// <returns>Value of the item described by this Type.</returns>
							public override string ToString()
							{
								return toString();
							}

							/// <returns>Value of the item described by this Type.</returns>
							public static new string toString()
							{
								
								// The number passed here must stay equal to resourceID ("2037").
								return Localization.GetLocaleString(2037);
							}

							public string Name
							{
								get { return name; }
							}

							public string FullName
							{
								get { return fullName; }
							}

							public string GuidString
							{
								get { return guidstring; }
							}

							public Guid Guid
							{
								get { return guid; }
							}

							public Int64 Ordinal
							{
								get { return ordinal; }
							}

							public Guid ParentID
							{
								get { return parentID; }
							}

							public MasterType Parent
							{
								get { return Types.TypeFromID(parentID.ToString()); }
							}

							public string ResourceID
							{
								get { return resourceID; }
							}

							/// <summary>
							/// Use this method instead of the is operator, which may fail due to remoting and versioning issues.
							/// </summary>
							/// <param name="t">Type to compare to.</param>
							/// <returns>True if this is or derives from the type specified, else False.</returns>
							public bool IsA(Type t)
							{
								// Matches only the exact listed Type objects, from this template
								// up to Product. Sibling templates and derived classes give false.
								return ((t == typeof(Types.Product.MatDesign.ProductID.Templates.DurangoTop))
								|| (t == typeof(Types.Product.MatDesign.ProductID.Templates))
								|| (t == typeof(Types.Product.MatDesign.ProductID))
								|| (t == typeof(Types.Product.MatDesign))
								|| (t == typeof(Types.Product)));
							}

							public static ArrayList GetLeafSubtypes()
							{
								// Each call builds a new one-item list with a fresh DurangoTop,
								// not the shared instance.
								return new ArrayList { new Types.Product.MatDesign.ProductID.Templates.DurangoTop() };
							}
							public ArrayList Leaves
							{
								get
								{
									return GetLeafSubtypes();
								}
							}

							public static ArrayList GetChildren()
							{
								return new System.Collections.ArrayList();
							}
							public ArrayList Children
							{
								get
								{
									return GetChildren();
								}
							}

							/// <summary>"DurangoTop"</summary>
							public static new Types.Product.MatDesign.ProductID.Templates.DurangoTop instance = new DurangoTop();
							/// <summary>"7a140b2b-babf-4700-9cd8-bc1f5fc09e18"</summary>
							public static readonly Guid guid = new System.Guid("7a140b2b-babf-4700-9cd8-bc1f5fc09e18");
							/// <summary>"650dc0c0-c2fb-4b43-aeac-7c12ffb69510"</summary>
							public static readonly Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>Types.Product.MatDesign.ProductID.Templates.TaosTop = New Guid("54293efc-231d-4713-9bcc-f15e06e6a567")</summary>
						public partial class TaosTop : MasterType
						{
							/// <summary>"TaosTop"</summary>
							public const string name = "TaosTop";
							/// <summary>"Types.Product.MatDesign.ProductID.Templates.TaosTop"</summary>
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.TaosTop";
							/// <summary>"54293efc-231d-4713-9bcc-f15e06e6a567"</summary>
							public const string guidstring = "54293efc-231d-4713-9bcc-f15e06e6a567";
							/// <summary>"609"</summary>
							public const long ordinal = 609;
							/// <summary>"2147"</summary>
							public const string resourceID = "2147";

							/// <summary>
							/// Private constructor prevents instantiation.
							/// </summary>
							private TaosTop()
							{
							}

							/// <returns>Value of the item described by this Type.</returns>
							public override string ToString()
							{
								return toString();
							}

							/// <returns>Value of the item described by this Type.</returns>
							public static new string toString()
							{
								
								// The number passed here must stay equal to resourceID ("2147").
								return Localization.GetLocaleString(2147);
							}

							public string Name
							{
								get { return name; }
							}

							public string FullName
							{
								get { return fullName; }
							}

							public string GuidString
							{
								get { return guidstring; }
							}

							public Guid Guid
							{
								get { return guid; }
							}

							public Int64 Ordinal
							{
								get { return ordinal; }
							}

							public Guid ParentID
							{
								get { return parentID; }
							}

							public MasterType Parent
							{
								get { return Types.TypeFromID(parentID.ToString()); }
							}

							public string ResourceID
							{
								get { return resourceID; }
							}

							/// <summary>
							/// Use this method instead of the is operator, which may fail due to remoting and versioning issues.
							/// </summary>
							/// <param name="t">Type to compare to.</param>
							/// <returns>True if this is or derives from the type specified, else False.</returns>
							public bool IsA(Type t)
							{
								// Matches only the exact listed Type objects, from this template
								// up to Product. Sibling templates and derived classes give false.
								return ((t == typeof(Types.Product.MatDesign.ProductID.Templates.TaosTop))
								|| (t == typeof(Types.Product.MatDesign.ProductID.Templates))
								|| (t == typeof(Types.Product.MatDesign.ProductID))
								|| (t == typeof(Types.Product.MatDesign))
								|| (t == typeof(Types.Product)));
							}

							public static ArrayList GetLeafSubtypes()
							{
								// Each call builds a new one-item list with a fresh TaosTop, not
								// the shared instance.
								return new ArrayList { new Types.Product.MatDesign.ProductID.Templates.TaosTop() };
							}
							public ArrayList Leaves
							{
								get
								{
									return GetLeafSubtypes();
								}
							}

							public static ArrayList GetChildren()
							{
								return new System.Collections.ArrayList();
							}
							public ArrayList Children
							{
								get
								{
									return GetChildren();
								}
							}

							/// <summary>"TaosTop"</summary>
							public static new Types.Product.MatDesign.ProductID.Templates.TaosTop instance = new TaosTop();
							/// <summary>"54293efc-231d-4713-9bcc-f15e06e6a567"</summary>
							public static readonly Guid guid = new System.Guid("54293efc-231d-4713-9bcc-f15e06e6a567");
							/// <summary>"650dc0c0-c2fb-4b43-aeac-7c12ffb69510"</summary>
							public static readonly Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>Types.Product.MatDesign.ProductID.Templates.NavajoTop = New Guid("3bb152cb-ce4a-4fb2-919d-38e7c9ea7fc6")</summary>
						public partial class NavajoTop : MasterType
						{
							/// <summary>"NavajoTop"</summary>
							public const string name = "NavajoTop";
							/// <summary>"Types.Product.MatDesign.ProductID.Templates.NavajoTop"</summary>
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.NavajoTop";
							/// <summary>"3bb152cb-ce4a-4fb2-919d-38e7c9ea7fc6"</summary>
							public const string guidstring = "3bb152cb-ce4a-4fb2-919d-38e7c9ea7fc6";
							/// <summary>"610"</summary>
							public const long ordinal = 610;
							/// <summary>"2076"</summary>
							public const string resourceID = "2076";

							/// <summary>
							/// Private constructor prevents instantiation.
							/// </summary>
							private NavajoTop()
							{
							}

							/// <returns>Value of the item described by this Type.</returns>
							public override string ToString()
							{
								return toString();
							}

							/// <returns>Value of the item described by this Type.</returns>
							public static new string toString()
							{
								
								// The number passed here must stay equal to resourceID ("2076").
								return Localization.GetLocaleString(2076);
							}

							public string Name
							{
								get { return name; }
							}

							public string FullName
							{
								get { return fullName; }
							}

							public string GuidString
							{
								get { return guidstring; }
							}

							public Guid Guid
							{
								get { return guid; }
							}

							public Int64 Ordinal
							{
								get { return ordinal; }
							}

							public Guid ParentID
							{
								get { return parentID; }
							}

							public MasterType Parent
							{
								get { return Types.TypeFromID(parentID.ToString()); }
							}

							public string ResourceID
							{
								get { return resourceID; }
							}

							/// <summary>
							/// Use this method instead of the is operator, which may fail due to remoting and versioning issues.
							/// </summary>
							/// <param name="t">Type to compare to.</param>
							/// <returns>True if this is or derives from the type specified, else False.</returns>
							public bool IsA(Type t)
							{
								// Matches only the exact listed Type objects, from this template
								// up to Product. Sibling templates and derived classes give false.
								return ((t == typeof(Types.Product.MatDesign.ProductID.Templates.NavajoTop))
								|| (t == typeof(Types.Product.MatDesign.ProductID.Templates))
								|| (t == typeof(Types.Product.MatDesign.ProductID))
								|| (t == typeof(Types.Product.MatDesign))
								|| (t == typeof(Types.Product)));
							}

							public static ArrayList GetLeafSubtypes()
							{
								// Each call builds a new one-item list with a fresh NavajoTop, not
								// the shared instance.
								return new ArrayList { new Types.Product.MatDesign.ProductID.Templates.NavajoTop() };
							}
							public ArrayList Leaves
							{
								get
								{
									return GetLeafSubtypes();
								}
							}

							public static ArrayList GetChildren()
							{
								return new System.Collections.ArrayList();
							}
							public ArrayList Children
							{
								get
								{
									return GetChildren();
								}
							}

							/// <summary>"NavajoTop"</summary>
							public static new Types.Product.MatDesign.ProductID.Templates.NavajoTop instance = new NavajoTop();
							/// <summary>"3bb152cb-ce4a-4fb2-919d-38e7c9ea7fc6"</summary>
							public static readonly Guid guid = new System.Guid("3bb152cb-ce4a-4fb2-919d-38e7c9ea7fc6");
							/// <summary>"650dc0c0-c2fb-4b43-aeac-7c12ffb69510"</summary>
							public static readonly Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>Types.Product.MatDesign.ProductID.Templates.ArrowHdTop = New Guid("809644ab-9489-4539-8b6e-9873b49aa62c")</summary>
						public partial class ArrowHdTop : MasterType
						{
							/// <summary>"ArrowHdTop"</summary>
							public const string name = "ArrowHdTop";
							/// <summary>"Types.Product.MatDesign.ProductID.Templates.ArrowHdTop"</summary>
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.ArrowHdTop";
							/// <summary>"809644ab-9489-4539-8b6e-9873b49aa62c"</summary>
							public const string guidstring = "809644ab-9489-4539-8b6e-9873b49aa62c";
							/// <summary>"611"</summary>
							public const long ordinal = 611;
							/// <summary>"2014"</summary>
							public const string resourceID = "2014";

							/// <summary>
							/// Private constructor prevents instantiation.
							/// </summary>
							private ArrowHdTop()
							{
							}

							/// <returns>Value of the item described by this Type.</returns>
							public override string ToString()
							{
								return toString();
							}

							/// <returns>Value of the item described by this Type.</returns>
							public static new string toString()
							{
								
								// The number passed here must stay equal to resourceID ("2014").
								return Localization.GetLocaleString(2014);
							}

							public string Name
							{
								get { return name; }
							}

							public string FullName
							{
								get { return fullName; }
							}

							public string GuidString
							{
								get { return guidstring; }
							}

							public Guid Guid
							{
								get { return guid; }
							}

							public Int64 Ordinal
							{
								get { return ordinal; }
							}

							public Guid ParentID
							{
								get { return parentID; }
							}

							public MasterType Parent
							{
								get { return Types.TypeFromID(parentID.ToString()); }
							}

							public string ResourceID
							{
								get { return resourceID; }
							}

							/// <summary>
							/// Use this method instead of the is operator, which may fail due to remoting and versioning issues.
							/// </summary>
							/// <param name="t">Type to compare to.</param>
							/// <returns>True if this is or derives from the type specified, else False.</returns>
							public bool IsA(Type t)
							{
								// Matches only the exact listed Type objects, from this template
								// up to Product. Sibling templates and derived classes give false.
								return ((t == typeof(Types.Product.MatDesign.ProductID.Templates.ArrowHdTop))
								|| (t == typeof(Types.Product.MatDesign.ProductID.Templates))
								|| (t == typeof(Types.Product.MatDesign.ProductID))
								|| (t == typeof(Types.Product.MatDesign))
								|| (t == typeof(Types.Product)));
							}

							public static ArrayList GetLeafSubtypes()
							{
								// Each call builds a new one-item list with a fresh ArrowHdTop,
								// not the shared instance.
								return new ArrayList { new Types.Product.MatDesign.ProductID.Templates.ArrowHdTop() };
							}
							public ArrayList Leaves
							{
								get
								{
									return GetLeafSubtypes();
								}
							}

							public static ArrayList GetChildren()
							{
								return new System.Collections.ArrayList();
							}
							public ArrayList Children
							{
								get
								{
									return GetChildren();
								}
							}

							/// <summary>"ArrowHdTop"</summary>
							public static new Types.Product.MatDesign.ProductID.Templates.ArrowHdTop instance = new ArrowHdTop();
							/// <summary>"809644ab-9489-4539-8b6e-9873b49aa62c"</summary>
							public static readonly Guid guid = new System.Guid("809644ab-9489-4539-8b6e-9873b49aa62c");
							/// <summary>"650dc0c0-c2fb-4b43-aeac-7c12ffb69510"</summary>
							public static readonly Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>Types.Product.MatDesign.ProductID.Templates.SmArrowTop = New Guid("b7041823-5d2c-4946-9f6e-c5460556715e")</summary>
						public partial class SmArrowTop : MasterType
						{
							/// <summary>"SmArrowTop"</summary>
							public const string name = "SmArrowTop";
							/// <summary>"Types.Product.MatDesign.ProductID.Templates.SmArrowTop"</summary>
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.SmArrowTop";
							/// <summary>"b7041823-5d2c-4946-9f6e-c5460556715e"</summary>
							public const string guidstring = "b7041823-5d2c-4946-9f6e-c5460556715e";
							/// <summary>"612"</summary>
							public const long ordinal = 612;
							/// <summary>"2139"</summary>
							public const string resourceID = "2139";

							/// <summary>
							/// Private constructor prevents instantiation.
							/// </summary>
							private SmArrowTop()
							{
							}

							/// <returns>Value of the item described by this Type.</returns>
							public override string ToString()
							{
								return toString();
							}

							/// <returns>Value of the item described by this Type.</returns>
							public static new string toString()
							{
								
								// The number passed here must stay equal to resourceID ("2139").
								return Localization.GetLocaleString(2139);
							}

							public string Name
							{
								get { return name; }
							}

							public string FullName
							{
								get { return fullName; }
							}

							public string GuidString
							{
								get { return guidstring; }
							}

							public Guid Guid
							{
								get { return guid; }
							}

							public Int64 Ordinal
							{
								get { return ordinal; }
							}

							public Guid ParentID
							{
								get { return parentID; }
							}

							public MasterType Parent
							{
								get { return Types.TypeFromID(parentID.ToString()); }
							}

							public string ResourceID
							{
								get { return resourceID; }
							}

							/// <summary>
							/// Use this method instead of the is operator, which may fail due to remoting and versioning issues.
							/// </summary>
							/// <param name="t">Type to compare to.</param>
							/// <returns>True if this is or derives from the type specified, else False.</returns>
							public bool IsA(Type t)
							{
								// Matches only the exact listed Type objects, from this template
								// up to Product. Sibling templates and derived classes give false.
								return ((t == typeof(Types.Product.MatDesign.ProductID.Templates.SmArrowTop))
								|| (t == typeof(Types.Product.MatDesign.ProductID.Templates))
								|| (t == typeof(Types.Product.MatDesign.ProductID))
								|| (t == typeof(Types.Product.MatDesign))
								|| (t == typeof(Types.Product)));
							}

							public static ArrayList GetLeafSubtypes()
							{
								// Each call builds a new one-item list with a fresh SmArrowTop,
								// not the shared instance.
								return new ArrayList { new Types.Product.MatDesign.ProductID.Templates.SmArrowTop() };
							}
							public ArrayList Leaves
							{
								get
								{
									return GetLeafSubtypes();
								}
							}

							public static ArrayList GetChildren()
							{
								return new System.Collections.ArrayList();
							}
							public ArrayList Children
							{
								get
								{
									return GetChildren();
								}
							}

							/// <summary>"SmArrowTop"</summary>
							public static new Types.Product.MatDesign.ProductID.Templates.SmArrowTop instance = new SmArrowTop();
							/// <summary>"b7041823-5d2c-4946-9f6e-c5460556715e"</summary>
							public static readonly Guid guid = new System.Guid("b7041823-5d2c-4946-9f6e-c5460556715e");
							/// <summary>"650dc0c0-c2fb-4b43-aeac-7c12ffb69510"</summary>
							public static readonly Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>Types.Product.MatDesign.ProductID.Templates.FrStairTop = New Guid("4887ad1e-c702-430c-8ce4-151fdc1b3579")</summary>
						public partial class FrStairTop : MasterType
						{
							/// <summary>"FrStairTop"</summary>
							public const string name = "FrStairTop";
							/// <summary>"Types.Product.MatDesign.ProductID.Templates.FrStairTop"</summary>
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.FrStairTop";
							/// <summary>"4887ad1e-c702-430c-8ce4-151fdc1b3579"</summary>
							public const string guidstring = "4887ad1e-c702-430c-8ce4-151fdc1b3579";
							/// <summary>"613"</summary>
							public const long ordinal = 613;
							/// <summary>"2046"</summary>
							public const string resourceID = "2046";

							/// <summary>
							/// Private constructor prevents instantiation.
							/// </summary>
							private FrStairTop()
							{
							}

							/// <returns>Value of the item described by this Type.</returns>
							public override string ToString()
							{
								return toString();
							}

							/// <returns>Value of the item described by this Type.</returns>
							public static new string toString()
							{
								
								// The number passed here must stay equal to resourceID ("2046").
								return Localization.GetLocaleString(2046);
							}

							public string Name
							{
								get { return name; }
							}

							public string FullName
							{
								get { return fullName; }
							}

							public string GuidString
							{
								get { return guidstring; }
							}

							public Guid Guid
							{
								get { return guid; }
							}

							public Int64 Ordinal
							{
								get { return ordinal; }
							}

							public Guid ParentID
							{
								get { return parentID; }
							}

							public MasterType Parent
							{
								// The parent is looked up by the string form of parentID on every
								// read, so each call goes through Types.TypeFromID. Every template
								// here shares the same parentID, so all of them resolve to the
								// same category.
								get { return Types.TypeFromID(parentID.ToString()); }
							}

							public string ResourceID
							{
								get { return resourceID; }
							}

							/// <summary>
							/// Use this method instead of the is operator, which may fail due to remoting and versioning issues.
							/// </summary>
							/// <param name="t">Type to compare to.</param>
							/// <returns>True if this is or derives from the type specified, else False.</returns>
							public bool IsA(Type t)
							{
								// Matches only the exact Type objects listed: this template, then
								// Templates, ProductID, MatDesign and Product. A new level added
								// to the nesting chain has to be added here by hand, or IsA will
								// miss it.
								return ((t == typeof(Types.Product.MatDesign.ProductID.Templates.FrStairTop))
								|| (t == typeof(Types.Product.MatDesign.ProductID.Templates))
								|| (t == typeof(Types.Product.MatDesign.ProductID))
								|| (t == typeof(Types.Product.MatDesign))
								|| (t == typeof(Types.Product)));
							}

							public static ArrayList GetLeafSubtypes()
							{
								// Each call builds a new one-item list with a fresh FrStairTop,
								// not the shared instance.
								return new ArrayList { new Types.Product.MatDesign.ProductID.Templates.FrStairTop() };
							}
							public ArrayList Leaves
							{
								get
								{
									return GetLeafSubtypes();
								}
							}

							public static ArrayList GetChildren()
							{
								return new System.Collections.ArrayList();
							}
							public ArrayList Children
							{
								get
								{
									return GetChildren();
								}
							}

							/// <summary>"FrStairTop"</summary>
							public static new Types.Product.MatDesign.ProductID.Templates.FrStairTop instance = new FrStairTop();
							/// <summary>"4887ad1e-c702-430c-8ce4-151fdc1b3579"</summary>
							public static readonly Guid guid = new System.Guid("4887ad1e-c702-430c-8ce4-151fdc1b3579");
							/// <summary>"650dc0c0-c2fb-4b43-aeac-7c12ffb69510"</summary>
							public static readonly Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>Types.Product.MatDesign.ProductID.Templates.Spike = New Guid("a9849467-9419-418b-a05c-ef4e06213e5a")</summary>
						public partial class Spike : MasterType
						{
							/// <summary>"Spike"</summary>
							public const string name = "Spike";
							/// <summary>"Types.Product.MatDesign.ProductID.Templates.Spike"</summary>
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Spike";
							/// <summary>"a9849467-9419-418b-a05c-ef4e06213e5a"</summary>
							public const string guidstring = "a9849467-9419-418b-a05c-ef4e06213e5a";
							/// <summary>"614"</summary>
							public const long ordinal = 614;
							/// <summary>"2140"</summary>
							public const string resourceID = "2140";

							/// <summary>
							/// Private constructor prevents instantiation.
							/// </summary>
							private Spike()
							{
							}

							/// <returns>Value of the item described by this Type.</returns>
							public override string ToString()
							{
								return toString();
							}

							/// <returns>Value of the item described by this Type.</returns>
							public static new string toString()
							{
								
								// The number passed here must stay equal to resourceID ("2140").
								// The constant is not used, so changing one does not change the
								// other.
								return Localization.GetLocaleString(2140);
							}

							public string Name
							{
								get { return name; }
							}

							public string FullName
							{
								get { return fullName; }
							}

							public string GuidString
							{
								get { return guidstring; }
							}

							/// <summary>
							/// Returns the static readonly guid parsed from the same text as
							/// guidstring. Both must be edited together to stay equal.
							/// </summary>
							public Guid Guid
							{
								get { return guid; }
							}

							public Int64 Ordinal
							{
								// Ordinals run one apart from 602 (Western) to 614 (Spike), in
								// declaration order. A new template placed between two others
								// needs its own unused value.
								get { return ordinal; }
							}

							public Guid ParentID
							{
								get { return parentID; }
							}

							public MasterType Parent
							{
								get { return Types.TypeFromID(parentID.ToString()); }
							}

							public string ResourceID
							{
								get { return resourceID; }
							}
						}
					}
				}
			}
		}
	}
}
#pragma warning restore 0108
