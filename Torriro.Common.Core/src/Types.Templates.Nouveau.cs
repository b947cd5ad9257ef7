#pragma warning disable CS1591
using System;
using System.Collections;
using Torriro.Common;

namespace Torriro.Common.Core
{
	public abstract partial class Types
	{
		public partial class Product : MasterType
		{
			public partial class MatDesign : MasterType
			{
				public partial class ProductID : MasterType
				{
					public partial class Templates : MasterType
					{
						public partial class IndiaNotchTop : MasterType
						{
							/// <summary>
							/// Shared object for this entry, built by the static initializer when
							/// the class is first used; static field initializers run in textual
							/// order, so guid and parentID below still hold their default values
							/// while this object is constructed.
							/// </summary>
							public static Types.Product.MatDesign.ProductID.Templates.IndiaNotchTop instance = new Types.Product.MatDesign.ProductID.Templates.IndiaNotchTop();
							
							/// <summary>
							/// Returns a new, empty list on every call, so IndiaNotchTop reports no
							/// child entries and a caller may change the returned list without
							/// affecting later calls.
							/// </summary>
							public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
							/// <summary>
							/// Instance view of GetChildren; each read allocates another list, so
							/// read it once into a local when it is used repeatedly.
							/// </summary>
							public System.Collections.ArrayList Children { get { return GetChildren(); }}


							/// <summary>
							/// Parsed once during type initialization; if the literal were not
							/// valid GUID text, the Guid constructor would throw FormatException,
							/// seen by callers as TypeInitializationException on first use of the
							/// class.
							/// </summary>
							public static readonly System.Guid guid = new System.Guid("0ad625f8-e1a1-4074-80fa-b0d72257ea62");
							/// <summary>
							/// Same parent identifier as every other entry in this file, so all of
							/// them resolve to one parent record.
							/// </summary>
							public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}

						/// <summary>
						/// The private constructor keeps outside code from using new, so objects
						/// are obtained through instance or GetLeafSubtypes; every identity value
						/// lives in the constants below.
						/// </summary>
						public class Nouveau1OV : MasterType
						{
							#region Members
							/// <summary>
							/// C# copies const values into the assemblies that read them at compile
							/// time, so changing any constant here requires rebuilding that calling
							/// code.
							/// </summary>
							public const string name = "Nouveau1OV";
							/// <summary>
							/// Dotted path from Types down to this class, matching its nesting; it
							/// is a plain literal and does not follow the class if the class is
							/// renamed or moved.
							/// </summary>
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Nouveau1OV";
							/// <summary>
							/// Text form of the guid field below; GuidString returns this constant
							/// while Guid returns the parsed field, so both literals must be edited
							/// together or the two properties disagree.
							/// </summary>
							public const string guidstring = "3cf5111d-b83f-4bae-8954-851e6b73f0aa";
							/// <summary>
							/// Ordinal 411 begins the run 411, 412, 413 shared by the three Nouveau
							/// entries; every ordinal in this file is distinct.
							/// </summary>
							public const long ordinal = 411;
							/// <summary>
							/// String twin of the number 2082 that toString passes to
							/// Localization.GetLocaleString; the two are separate literals and
							/// neither is derived from the other.
							/// </summary>
							public const string resourceID = "2082";
							
							/// <summary>
							/// Empty body, so creating an object runs no code of this class beyond
							/// any base constructor.
							/// </summary>
							private Nouveau1OV() {}
							/// <summary>
							/// Delegates to the static toString so an object and the class itself
							/// produce the same localized text.
							/// </summary>
							public override string ToString() { return toString(); }
							/// <summary>
							/// Looks up resource 2082 on each call with no caching, so the result
							/// is whatever Localization returns at that moment.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2082);
}
							/// <summary>
							/// Created during type initialization before guid and parentID are
							/// assigned; the empty constructor body reads neither field.
							/// </summary>
							public static Types.Product.MatDesign.ProductID.Templates.Nouveau1OV instance = new Types.Product.MatDesign.ProductID.Templates.Nouveau1OV();
							public string Name { get { return name; } }
							public string FullName { get { return fullName; }}
							public string GuidString { get { return guidstring; }}
							/// <summary>
							/// Returns the field parsed at initialization rather than parsing
							/// guidstring again.
							/// </summary>
							public System.Guid Guid { get { return guid; }}
							public long Ordinal { get { return ordinal; }}
							public System.Guid ParentID { get { return parentID; }}
							/// <summary>
							/// Resolved on every read: parentID is formatted with Guid.ToString(),
							/// which gives the lowercase hyphenated form, and that text is the key
							/// handed to Types.TypeFromID.
							/// </summary>
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; }}
							/// <summary>
							/// Declared with new, so it hides rather than overrides any base IsA: a
							/// call through a MasterType reference does not reach this method, only
							/// a call on the concrete type does.
							/// </summary>
							new public bool IsA(System.Type t) {
							    // Exact Type equality, not assignability:
							    // Nouveau1OV.instance.IsA(typeof(Types.Product.MatDesign)) is
							    // true, while
							    // typeof(Types.Product.MatDesign.ProductID.Templates.Nouveau2OV),
							    // typeof(MasterType) and typeof(Types) all give false.
							    return
							        t == typeof(Types.Product.MatDesign.ProductID.Templates.Nouveau1OV) ||t == typeof(Types.Product.MatDesign.ProductID.Templates) ||t == typeof(Types.Product.MatDesign.ProductID) ||t == typeof(Types.Product.MatDesign) ||t == typeof(Types.Product);
}
							/// <summary>
							/// Builds a one-item list around a newly constructed Nouveau1OV rather
							/// than the shared instance, so object.ReferenceEquals between that
							/// element and instance is false.
							/// </summary>
							public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { new Types.Product.MatDesign.ProductID.Templates.Nouveau1OV() }; }
							/// <summary>
							/// Instance wrapper over GetLeafSubtypes; each read creates another
							/// list and another Nouveau1OV.
							/// </summary>
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); }}
							/// <summary>
							/// No entries nest under Nouveau1OV, so a fresh empty ArrayList is
							/// returned on every call.
							/// </summary>
							public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
							public System.Collections.ArrayList Children { get { return GetChildren(); }}

							/// <summary>
							/// Parsed from the same text as guidstring; a malformed literal would
							/// throw during type initialization.
							/// </summary>
							public static readonly System.Guid guid = new System.Guid("3cf5111d-b83f-4bae-8954-851e6b73f0aa");
							public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
							#endregion
						}

						/// <summary>
						/// Same layout as Nouveau1OV with its own identity: ordinal 412, resource
						/// 2083.
						/// </summary>
						public class Nouveau2OV : MasterType
						{
							#region Members
							public const string name = "Nouveau2OV";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Nouveau2OV";
							public const string guidstring = "a6d72798-57e7-4884-a3c4-bb20a2c61106";
							/// <summary>
							/// One past Nouveau1OV's 411.
							/// </summary>
							public const long ordinal = 412;
							public const string resourceID = "2083";
							
							private Nouveau2OV() {}
							public override string ToString() { return toString(); }
							/// <summary>
							/// The number 2083 here matches resourceID only because both literals
							/// were written alike; editing one does not change the other.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2083);
}
							/// <summary>
							/// Shared object; reading this field triggers type initialization,
							/// which also parses guid and parentID.
							/// </summary>
							public static Types.Product.MatDesign.ProductID.Templates.Nouveau2OV instance = new Types.Product.MatDesign.ProductID.Templates.Nouveau2OV();
							public string Name { get { return name; } }
							public string FullName { get { return fullName; }}
							public string GuidString { get { return guidstring; }}
							public System.Guid Guid { get { return guid; }}
							public long Ordinal { get { return ordinal; }}
							public System.Guid ParentID { get { return parentID; }}
							/// <summary>
							/// Performs a fresh lookup on each access instead of caching the
							/// parent.
							/// </summary>
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; }}
							/// <summary>
							/// Hides any base IsA; membership is checked against exactly five types
							/// and nothing else.
							/// </summary>
							new public bool IsA(System.Type t) {
							    // IsA(typeof(Types.Product.MatDesign.ProductID)) returns true;
							    // IsA(null) compares unequal to each of the five types and returns
							    // false without throwing.
							    return
							        t == typeof(Types.Product.MatDesign.ProductID.Templates.Nouveau2OV) ||t == typeof(Types.Product.MatDesign.ProductID.Templates) ||t == typeof(Types.Product.MatDesign.ProductID) ||t == typeof(Types.Product.MatDesign) ||t == typeof(Types.Product);
}
							/// <summary>
							/// The private constructor is callable here because the call is made
							/// inside Nouveau2OV itself; each call yields a new object.
							/// </summary>
							public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { new Types.Product.MatDesign.ProductID.Templates.Nouveau2OV() }; }
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); }}
							/// <summary>
							/// Empty list: no entries are nested under Nouveau2OV.
							/// </summary>
							public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
							public System.Collections.ArrayList Children { get { return GetChildren(); }}

							/// <summary>
							/// Must parse from the same text as guidstring for GuidString and Guid
							/// to agree.
							/// </summary>
							public static readonly System.Guid guid = new System.Guid("a6d72798-57e7-4884-a3c4-bb20a2c61106");
							public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
							#endregion
						}

						/// <summary>
						/// Ordinal 413 and resource 2173: the ordinal continues the Nouveau run
						/// while the resource number does not follow 2082 and 2083, so neither
						/// number can be derived from the other.
						/// </summary>
						public class NouveauPillar : MasterType
						{
							#region Members
							public const string name = "NouveauPillar";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.NouveauPillar";
							public const string guidstring = "02ceb6c1-ffd3-44b2-ae8d-5091578b8f3e";
							public const long ordinal = 413;
							/// <summary>
							/// Feeds ResourceID; the number actually used for lookup is the literal
							/// in toString below.
							/// </summary>
							public const string resourceID = "2173";
							
							private NouveauPillar() {}
							public override string ToString() { return toString(); }
							/// <summary>
							/// Fetches the display text for resource 2173 on every call.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2173);
}
							public static Types.Product.MatDesign.ProductID.Templates.NouveauPillar instance = new Types.Product.MatDesign.ProductID.Templates.NouveauPillar();
							public string Name { get { return name; } }
							public string FullName { get { return fullName; }}
							public string GuidString { get { return guidstring; }}
							public System.Guid Guid { get { return guid; }}
							public long Ordinal { get { return ordinal; }}
							public System.Guid ParentID { get { return parentID; }}
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; }}
							/// <summary>
							/// Hides any base IsA; a MasterType-typed variable holding a
							/// NouveauPillar will not dispatch here.
							/// </summary>
							new public bool IsA(System.Type t) {
							    // True for NouveauPillar, Templates, ProductID, MatDesign or
							    // Product; false for a sibling such as
							    // typeof(Types.Product.MatDesign.ProductID.Templates.Nouveau1OV).
							    return
							        t == typeof(Types.Product.MatDesign.ProductID.Templates.NouveauPillar) ||t == typeof(Types.Product.MatDesign.ProductID.Templates) ||t == typeof(Types.Product.MatDesign.ProductID) ||t == typeof(Types.Product.MatDesign) ||t == typeof(Types.Product);
}
							/// <summary>
							/// New list and new NouveauPillar per call, separate from the shared
							/// instance.
							/// </summary>
							public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { new Types.Product.MatDesign.ProductID.Templates.NouveauPillar() }; }
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); }}
							/// <summary>
							/// NouveauPillar has no children.
							/// </summary>
							public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
							public System.Collections.ArrayList Children { get { return GetChildren(); }}

							public static readonly System.Guid guid = new System.Guid("02ceb6c1-ffd3-44b2-ae8d-5091578b8f3e");
							public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
							#endregion
						}

						/// <summary>
						/// First of nine entries with ordinals 501 to 509, declared in ascending
						/// ordinal order through Fan2.
						/// </summary>
						public class Heart : MasterType
						{
							#region Members
							public const string name = "Heart";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Heart";
							public const string guidstring = "0cd479ce-6062-4d8f-9baf-82e01ac19965";
							/// <summary>
							/// Starts the 501–509 run.
							/// </summary>
							public const long ordinal = 501;
							public const string resourceID = "2059";
							
							private Heart() {}
							public override string ToString() { return toString(); }
							/// <summary>
							/// Resource numbers are not ordered like ordinals: Heart uses 2059
							/// while Diamond, the next ordinal, uses 2032.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2059);
}
							public static Types.Product.MatDesign.ProductID.Templates.Heart instance = new Types.Product.MatDesign.ProductID.Templates.Heart();
							public string Name { get { return name; } }
							public string FullName { get { return fullName; }}
							public string GuidString { get { return guidstring; }}
							public System.Guid Guid { get { return guid; }}
							public long Ordinal { get { return ordinal; }}
							public System.Guid ParentID { get { return parentID; }}
							/// <summary>
							/// Every entry here shares one parentID, so Parent yields the same
							/// lookup result for all of them.
							/// </summary>
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; }}
							new public bool IsA(System.Type t) {
							    // Exact matches only: a subclass of Heart, if one existed, would
							    // not satisfy IsA(typeof(Heart)) through this method.
							    return
							        t == typeof(Types.Product.MatDesign.ProductID.Templates.Heart) ||t == typeof(Types.Product.MatDesign.ProductID.Templates) ||t == typeof(Types.Product.MatDesign.ProductID) ||t == typeof(Types.Product.MatDesign) ||t == typeof(Types.Product);
}
							/// <summary>
							/// The returned element is a distinct Heart object each call; identity
							/// checks against instance fail for it.
							/// </summary>
							public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { new Types.Product.MatDesign.ProductID.Templates.Heart() }; }
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); }}
							/// <summary>
							/// Heart has no children; the list is new and empty each time.
							/// </summary>
							public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
							public System.Collections.ArrayList Children { get { return GetChildren(); }}

							public static readonly System.Guid guid = new System.Guid("0cd479ce-6062-4d8f-9baf-82e01ac19965");
							public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
							#endregion
						}

						/// <summary>
						/// Ordinal 502, resource 2032; otherwise laid out like Heart.
						/// </summary>
						public class Diamond : MasterType
						{
							#region Members
							public const string name = "Diamond";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Diamond";
							public const string guidstring = "bd8d0ea7-32e6-4d62-922c-60189d7b655d";
							public const long ordinal = 502;
							public const string resourceID = "2032";
							
							private Diamond() {}
							public override string ToString() { return toString(); }
							/// <summary>
							/// Looks up resource 2032 on each call with no caching.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2032);
}
							public static Types.Product.MatDesign.ProductID.Templates.Diamond instance = new Types.Product.MatDesign.ProductID.Templates.Diamond();
							public string Name { get { return name; } }
							public string FullName { get { return fullName; }}
							public string GuidString { get { return guidstring; }}
							public System.Guid Guid { get { return guid; }}
							public long Ordinal { get { return ordinal; }}
							public System.Guid ParentID { get { return parentID; }}
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; }}
							/// <summary>
							/// Hides any base IsA rather than overriding it.
							/// </summary>
							new public bool IsA(System.Type t) {
							    // IsA(typeof(Types.Product.MatDesign.ProductID.Templates)) is true
							    // for Diamond;
							    // IsA(typeof(Types.Product.MatDesign.ProductID.Templates.Heart))
							    // is false.
							    return
							        t == typeof(Types.Product.MatDesign.ProductID.Templates.Diamond) ||t == typeof(Types.Product.MatDesign.ProductID.Templates) ||t == typeof(Types.Product.MatDesign.ProductID) ||t == typeof(Types.Product.MatDesign) ||t == typeof(Types.Product);
}
							/// <summary>
							/// Creates one fresh Diamond per call.
							/// </summary>
							public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { new Types.Product.MatDesign.ProductID.Templates.Diamond() }; }
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); }}
							public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
							public System.Collections.ArrayList Children { get { return GetChildren(); }}

							public static readonly System.Guid guid = new System.Guid("bd8d0ea7-32e6-4d62-922c-60189d7b655d");
							public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
							#endregion
						}

						/// <summary>
						/// Ordinal 503, resource 2069.
						/// </summary>
						public class Leaf : MasterType
						{
							#region Members
							public const string name = "Leaf";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Leaf";
							public const string guidstring = "6db47fa9-e1e1-4378-bc9a-409ba97aff6f";
							public const long ordinal = 503;
							public const string resourceID = "2069";
							
							private Leaf() {}
							public override string ToString() { return toString(); }
							/// <summary>
							/// Fetches resource 2069 at call time.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2069);
}
							public static Types.Product.MatDesign.ProductID.Templates.Leaf instance = new Types.Product.MatDesign.ProductID.Templates.Leaf();
							public string Name { get { return name; } }
							public string FullName { get { return fullName; }}
							public string GuidString { get { return guidstring; }}
							public System.Guid Guid { get { return guid; }}
							public long Ordinal { get { return ordinal; }}
							public System.Guid ParentID { get { return parentID; }}
							/// <summary>
							/// The parent is looked up by the text of parentID on every read.
							/// </summary>
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; }}
							new public bool IsA(System.Type t) {
							    return
							        t == typeof(Types.Product.MatDesign.ProductID.Templates.Leaf) ||t == typeof(Types.Product.MatDesign.ProductID.Templates) ||t == typeof(Types.Product.MatDesign.ProductID) ||t == typeof(Types.Product.MatDesign) ||t == typeof(Types.Product);
}
							/// <summary>
							/// Each call returns a new one-item list holding a new Leaf object.
							/// </summary>
							public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { new Types.Product.MatDesign.ProductID.Templates.Leaf() }; }
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); }}
							public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
							public System.Collections.ArrayList Children { get { return GetChildren(); }}

							public static readonly System.Guid guid = new System.Guid("6db47fa9-e1e1-4378-bc9a-409ba97aff6f");
							public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
							#endregion
						}

						/// <summary>
						/// Ordinal 504, resource 2148.
						/// </summary>
						public class Triangle : MasterType
						{
							#region Members
							public const string name = "Triangle";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Triangle";
							public const string guidstring = "e6b8c8b4-7c62-427e-80c7-2461fdfc92ee";
							public const long ordinal = 504;
							public const string resourceID = "2148";
							
							private Triangle() {}
							public override string ToString() { return toString(); }
							/// <summary>
							/// Fetches resource 2148 at call time.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2148);
}
							public static Types.Product.MatDesign.ProductID.Templates.Triangle instance = new Types.Product.MatDesign.ProductID.Templates.Triangle();
							public string Name { get { return name; } }
							public string FullName { get { return fullName; }}
							public string GuidString { get { return guidstring; }}
							public System.Guid Guid { get { return guid; }}
							public long Ordinal { get { return ordinal; }}
							public System.Guid ParentID { get { return parentID; }}
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; }}
							new public bool IsA(System.Type t) {
							    // Five exact comparisons; typeof(MasterType) is not among them, so
							    // IsA(typeof(MasterType)) is false even though Triangle derives
							    // from it.
							    return
							        t == typeof(Types.Product.MatDesign.ProductID.Templates.Triangle) ||t == typeof(Types.Product.MatDesign.ProductID.Templates) ||t == typeof(Types.Product.MatDesign.ProductID) ||t == typeof(Types.Product.MatDesign) ||t == typeof(Types.Product);
}
							public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { new Types.Product.MatDesign.ProductID.Templates.Triangle() }; }
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); }}
							public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
							public System.Collections.ArrayList Children { get { return GetChildren(); }}

							public static readonly System.Guid guid = new System.Guid("e6b8c8b4-7c62-427e-80c7-2461fdfc92ee");
							public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
							#endregion
						}

						/// <summary>
						/// Ordinal 505, resource 2040; Fan2 below is a separate entry with its own
						/// GUID and does not derive from Fan.
						/// </summary>
						public class Fan : MasterType
						{
							#region Members
							public const string name = "Fan";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Fan";
							public const string guidstring = "2449acf7-8ee9-43b7-a77c-370f96ba0ef6";
							public const long ordinal = 505;
							public const string resourceID = "2040";
							
							private Fan() {}
							public override string ToString() { return toString(); }
							/// <summary>
							/// Fetches resource 2040 at call time.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2040);
}
							public static Types.Product.MatDesign.ProductID.Templates.Fan instance = new Types.Product.MatDesign.ProductID.Templates.Fan();
							public string Name { get { return name; } }
							public string FullName { get { return fullName; }}
							public string GuidString { get { return guidstring; }}
							public System.Guid Guid { get { return guid; }}
							public long Ordinal { get { return ordinal; }}
							public System.Guid ParentID { get { return parentID; }}
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; }}
							new public bool IsA(System.Type t) {
							    // Fan2 is not in this list, so
							    // Fan.instance.IsA(typeof(Types.Product.MatDesign.ProductID.Templates.Fan2))
							    // is false.
							    return
							        t == typeof(Types.Product.MatDesign.ProductID.Templates.Fan) ||t == typeof(Types.Product.MatDesign.ProductID.Templates) ||t == typeof(Types.Product.MatDesign.ProductID) ||t == typeof(Types.Product.MatDesign) ||t == typeof(Types.Product);
}
							public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { new Types.Product.MatDesign.ProductID.Templates.Fan() }; }
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); }}
							public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
							public System.Collections.ArrayList Children { get { return GetChildren(); }}

							public static readonly System.Guid guid = new System.Guid("2449acf7-8ee9-43b7-a77c-370f96ba0ef6");
							public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
							#endregion
						}

						/// <summary>
						/// Ordinal 506, resource 2142.
						/// </summary>
						public class Star : MasterType
						{
							#region Members
							public const string name = "Star";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Star";
							public const string guidstring = "9a4bda75-e138-4ab6-9c71-cacc115ea1e9";
							public const long ordinal = 506;
							public const string resourceID = "2142";
							
							private Star() {}
							public override string ToString() { return toString(); }
							/// <summary>
							/// Fetches resource 2142 at call time.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2142);
}
							public static Types.Product.MatDesign.ProductID.Templates.Star instance = new Types.Product.MatDesign.ProductID.Templates.Star();
							public string Name { get { return name; } }
							public string FullName { get { return fullName; }}
							public string GuidString { get { return guidstring; }}
							public System.Guid Guid { get { return guid; }}
							public long Ordinal { get { return ordinal; }}
							public System.Guid ParentID { get { return parentID; }}
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; }}
							new public bool IsA(System.Type t) {
							    return
							        t == typeof(Types.Product.MatDesign.ProductID.Templates.Star) ||t == typeof(Types.Product.MatDesign.ProductID.Templates) ||t == typeof(Types.Product.MatDesign.ProductID) ||t == typeof(Types.Product.MatDesign) ||t == typeof(Types.Product);
}
							/// <summary>
							/// Fresh Star per call, distinct from instance.
							/// </summary>
							public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { new Types.Product.MatDesign.ProductID.Templates.Star() }; }
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); }}
							public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
							public System.Collections.ArrayList Children { get { return GetChildren(); }}

							public static readonly System.Guid guid = new System.Guid("9a4bda75-e138-4ab6-9c71-cacc115ea1e9");
							public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
							#endregion
						}

						/// <summary>
						/// Ordinal 507, resource 2192.
						/// </summary>
						public class Pennant : MasterType
						{
							#region Members
							public const string name = "Pennant";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Pennant";
							public const string guidstring = "43d8fe81-a83f-4569-8948-44dd584d540c";
							public const long ordinal = 507;
							public const string resourceID = "2192";
							
							private Pennant() {}
							public override string ToString() { return toString(); }
							/// <summary>
							/// Fetches resource 2192 at call time.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2192);
}
							public static Types.Product.MatDesign.ProductID.Templates.Pennant instance = new Types.Product.MatDesign.ProductID.Templates.Pennant();
							public string Name { get { return name; } }
							public string FullName { get { return fullName; }}
							public string GuidString { get { return guidstring; }}
							public System.Guid Guid { get { return guid; }}
							public long Ordinal { get { return ordinal; }}
							public System.Guid ParentID { get { return parentID; }}
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; }}
							new public bool IsA(System.Type t) {
							    return
							        t == typeof(Types.Product.MatDesign.ProductID.Templates.Pennant) ||t == typeof(Types.Product.MatDesign.ProductID.Templates) ||t == typeof(Types.Product.MatDesign.ProductID) ||t == typeof(Types.Product.MatDesign) ||t == typeof(Types.Product);
}
							/// <summary>
							/// One-item list with a new Pennant.
							/// </summary>
							public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { new Types.Product.MatDesign.ProductID.Templates.Pennant() }; }
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); }}
							public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
							public System.Collections.ArrayList Children { get { return GetChildren(); }}

							public static readonly System.Guid guid = new System.Guid("43d8fe81-a83f-4569-8948-44dd584d540c");
							public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
							#endregion
						}

						/// <summary>
						/// Ordinal 508, resource 2195; a distinct entry from Heart, with no type
						/// relation between them.
						/// </summary>
						public class Heart2 : MasterType
						{
							#region Members
							public const string name = "Heart2";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Heart2";
							public const string guidstring = "f1559c18-7b7e-41f4-9f56-5fe42d9be2e6";
							public const long ordinal = 508;
							public const string resourceID = "2195";
							
							private Heart2() {}
							public override string ToString() { return toString(); }
							/// <summary>
							/// Fetches resource 2195 at call time.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2195);
}
							public static Types.Product.MatDesign.ProductID.Templates.Heart2 instance = new Types.Product.MatDesign.ProductID.Templates.Heart2();
							public string Name { get { return name; } }
							public string FullName { get { return fullName; }}
							public string GuidString { get { return guidstring; }}
							public System.Guid Guid { get { return guid; }}
							public long Ordinal { get { return ordinal; }}
							public System.Guid ParentID { get { return parentID; }}
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; }}
							new public bool IsA(System.Type t) {
							    // Heart is not among the compared types, so
							    // Heart2.instance.IsA(typeof(Types.Product.MatDesign.ProductID.Templates.Heart))
							    // is false.
							    return
							        t == typeof(Types.Product.MatDesign.ProductID.Templates.Heart2) ||t == typeof(Types.Product.MatDesign.ProductID.Templates) ||t == typeof(Types.Product.MatDesign.ProductID) ||t == typeof(Types.Product.MatDesign) ||t == typeof(Types.Product);
}
							public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { new Types.Product.MatDesign.ProductID.Templates.Heart2() }; }
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); }}
							public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
							public System.Collections.ArrayList Children { get { return GetChildren(); }}

							public static readonly System.Guid guid = new System.Guid("f1559c18-7b7e-41f4-9f56-5fe42d9be2e6");
							public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
							#endregion
						}

						/// <summary>
						/// Ordinal 509, the last of the 501–509 run; resource 2199.
						/// </summary>
						public class Fan2 : MasterType
						{
							#region Members
							public const string name = "Fan2";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Fan2";
							public const string guidstring = "67b4945b-bd65-40d1-9fb4-29b299bb4202";
							public const long ordinal = 509;
							public const string resourceID = "2199";
							
							private Fan2() {}
							public override string ToString() { return toString(); }
							/// <summary>
							/// Fetches resource 2199 at call time.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2199);
}
							public static Types.Product.MatDesign.ProductID.Templates.Fan2 instance = new Types.Product.MatDesign.ProductID.Templates.Fan2();
							public string Name { get { return name; } }
							public string FullName { get { return fullName; }}
							public string GuidString { get { return guidstring; }}
							public System.Guid Guid { get { return guid; }}
							public long Ordinal { get { return ordinal; }}
							public System.Guid ParentID { get { return parentID; }}
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; }}
							new public bool IsA(System.Type t) {
							    return
							        t == typeof(Types.Product.MatDesign.ProductID.Templates.Fan2) ||t == typeof(Types.Product.MatDesign.ProductID.Templates) ||t == typeof(Types.Product.MatDesign.ProductID) ||t == typeof(Types.Product.MatDesign) ||t == typeof(Types.Product);
}
							/// <summary>
							/// New list and new Fan2 on every call.
							/// </summary>
							public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { new Types.Product.MatDesign.ProductID.Templates.Fan2() }; }
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); }}
							public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
							public System.Collections.ArrayList Children { get { return GetChildren(); }}

							public static readonly System.Guid guid = new System.Guid("67b4945b-bd65-40d1-9fb4-29b299bb4202");
							public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
							#endregion
						}

						public partial class ArrowHead : MasterType
						{
							#region Members
							/// <summary>
							/// ArrowHead carries ordinal 601, the only ordinal in the 600s in this
							/// file, with the same constant layout as the other entries.
							/// </summary>
							public const string name = "ArrowHead";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.ArrowHead";
							public const string guidstring = "513cbaef-ddcf-4712-ba57-e708db41acff";
							public const long ordinal = 601;
							public const string resourceID = "2015";
							
							/// <summary>
							/// Private, so outside code uses instance instead of new.
							/// </summary>
							private ArrowHead() {}
							public override string ToString() { return toString(); }
							/// <summary>
							/// Fetches resource 2015 at call time.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2015);
}
							/// <summary>
							/// Shared object created during type initialization.
							/// </summary>
							public static Types.Product.MatDesign.ProductID.Templates.ArrowHead instance = new Types.Product.MatDesign.ProductID.Templates.ArrowHead();
							public string Name { get { return name; } }
							public string FullName { get { return fullName; }}
							public string GuidString { get { return guidstring; }}
							/// <summary>
							/// Returns the static guid field, which has to parse from the same text
							/// as guidstring for GuidString and Guid to agree.
							/// </summary>
							public System.Guid Guid { get { return guid; }}
							public long Ordinal { get { return ordinal; }}
							public System.Guid ParentID { get { return parentID; }}
							/// <summary>
							/// Resolves parentID through Types.TypeFromID on every read, as the
							/// other entries do.
							/// </summary>
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; }}
							/// <summary>
							/// Hides any base IsA; reached only through an ArrowHead-typed
							/// reference.
							/// </summary>
							new public bool IsA(System.Type t) {
							    // True for ArrowHead and its four enclosing types, false for any
							    // sibling template such as
							    // typeof(Types.Product.MatDesign.ProductID.Templates.Star).
							    return
							        t == typeof(Types.Product.MatDesign.ProductID.Templates.ArrowHead) ||t == typeof(Types.Product.MatDesign.ProductID.Templates) ||t == typeof(Types.Product.MatDesign.ProductID) ||t == typeof(Types.Product.MatDesign) ||t == typeof(Types.Product);
}
							#endregion
						}
					}
				}
			}
		}
	}
}
