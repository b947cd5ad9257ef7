/*
 * Declares the template leaf types under Product.MatDesign.ProductID.Templates as nested classes
 * of Types, each deriving from MasterType. Photo through IndiaNotchTop hold their identity as
 * constants: name, fullName, guidstring, ordinal and resourceID. Instance properties return those
 * constants. ToString fetches display text from Localization by a numeric resource number. Parent
 * converts parentID to a string and resolves it through Types.TypeFromID on every access. IsA
 * compares a Type against the class and its four enclosing types. The list methods build a new
 * ArrayList on each call and never reuse the shared static instance.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
namespace Torriro.Common.Core
{
	public abstract partial class Types
	{
		//
		// Product
		//
		public partial class Product :
		MasterType
		{
			//
			// Product.MatDesign
			//
			public partial class MatDesign :
			MasterType
			{
				//
				// Product.MatDesign.ProductID
				//
				public partial class ProductID :
				MasterType
				{
					//
					// Product.MatDesign.ProductID.Templates
					//
					public partial class Templates :
					MasterType
					{
						//
						// Product.MatDesign.ProductID.Templates.Palisades
						//
						public partial class Palisades :
						MasterType
						{
							// Leaf - instantiate
							public static Palisades instance = new Palisades();
							// Guid
							public static readonly Guid guid = new Guid("8dfc20a8-3d3a-45a3-9c0b-848346b11c90");
							/// <summary>
							/// This is the same parent GUID that every template class in this file
							/// carries, so Parent on any of these siblings resolves the same
							/// identifier. Because it is static readonly, it is fixed once the type
							/// initializes.
							/// </summary>
							public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						//
						// Product.MatDesign.ProductID.Templates.Photo
						//
						public class Photo :
						MasterType
						{
							// Data
							public const string name = "Photo";
							/// <summary>
							/// fullName is the dotted path from Types down to this class. It is a
							/// const, so assemblies compiled against it embed the text and must be
							/// rebuilt to see a change.
							/// </summary>
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Photo";
							/// <summary>
							/// GuidString returns this text, while Guid returns the parsed static
							/// field below. The two agree only while both literals stay identical;
							/// Guid.ToString() yields this same lowercase, hyphenated form.
							/// </summary>
							public const string guidstring = "c0aecb71-f5ef-4c9d-9f89-5f69bff9caa3";
							/// <summary>
							/// Photo takes ordinal 312. The first four templates here use 312 to
							/// 315 and the later ones 401 to 409, so the values are distinct across
							/// these classes but not contiguous.
							/// </summary>
							public const long ordinal = 312;
							/// <summary>
							/// This is the string form of the number that toString passes to
							/// Localization.GetLocaleString (2120 for Photo). They are two separate
							/// literals, so changing one without the other makes ResourceID and the
							/// displayed text refer to different resources.
							/// </summary>
							public const string resourceID = "2120";
							// No instances

							Photo() { }
							/// <summary>
							/// The override forwards to the static toString, so an instance and
							/// code that has only the type produce the same text.
							/// </summary>
							public override string ToString() { return toString(); }
							/// <summary>
							/// The text comes from Localization by resource number 2120, not from
							/// the name constant, and the lookup repeats on every call because
							/// nothing is cached.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2120); }
							/// <summary>
							/// Name always returns the fixed "Photo", whatever ToString yields.
							/// </summary>
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							/// <summary>
							/// Guid returns the value parsed once when the static fields
							/// initialize; it does not parse guidstring on each read.
							/// </summary>
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							/// <summary>
							/// Parent is not cached. Each access formats parentID as its
							/// 36-character hyphenated string and passes it to Types.TypeFromID, so
							/// every read repeats that lookup.
							/// </summary>
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// IsA uses exact Type equality, not inheritance. It returns true only
							/// for Photo, Templates, ProductID, MatDesign and Product.
							/// typeof(MasterType), typeof(Types), a sibling such as typeof(Deco),
							/// or null all return false.
							/// </summary>
							public bool IsA(Type t) { return t == typeof(Photo) || t == typeof(Product.MatDesign.ProductID.Templates) || t == typeof(Product.MatDesign.ProductID) || t == typeof(Product.MatDesign) || t == typeof(Product); }

							/// <summary>
							/// Each call returns a new list with Count 1, holding a newly
							/// constructed Photo rather than the static instance. The list can be
							/// modified without touching other callers, but reference comparison
							/// against instance fails.
							/// </summary>
							public static System.Collections.ArrayList GetLeafSubtypes()
							{
								System.Collections.ArrayList leaves = new System.Collections.ArrayList();
								// The private constructor is reachable here because the call is
								// inside the class; outside code cannot build a Photo this way.
								leaves.Add(new Product.MatDesign.ProductID.Templates.Photo());
								return leaves;
							}
							/// <summary>
							/// Every read of Leaves allocates a new list through GetLeafSubtypes.
							/// </summary>
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

							/// <summary>
							/// A leaf has no children, so this returns an empty list with Count 0,
							/// newly allocated each call.
							/// </summary>
							public static System.Collections.ArrayList GetChildren()
							{
								return new System.Collections.ArrayList();
							}
							/// <summary>
							/// Children delegates to GetChildren, so two reads return two distinct
							/// empty lists.
							/// </summary>
							public System.Collections.ArrayList Children { get { return GetChildren(); } }
							// Leaf - instantiate
							public static Photo instance = new Photo();
							// Guid
							public static readonly Guid guid = new Guid("c0aecb71-f5ef-4c9d-9f89-5f69bff9caa3");
							/// <summary>
							/// Static initializers run in textual order, so instance is created
							/// before guid and parentID are assigned. That order holds only because
							/// the constructor body is empty and reads neither field.
							/// </summary>
							public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						//
						// Product.MatDesign.ProductID.Templates.Deco
						//
						public class Deco :
						MasterType
						{
							// Data
							public const string name = "Deco";
							/// <summary>
							/// Deco and DecoShowcase share a name prefix but are unrelated types;
							/// neither one's IsA accepts the other.
							/// </summary>
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Deco";
							public const string guidstring = "d3f22304-fbc5-4c47-9168-c0efbbbf8297";
							/// <summary>
							/// 313 directly follows Photo's 312, so sorting by Ordinal places Deco
							/// second among the templates.
							/// </summary>
							public const long ordinal = 313;
							/// <summary>
							/// 2029 is lower than Photo's 2120 even though Deco's ordinal is
							/// higher, so resource numbers and ordinals do not sort together.
							/// </summary>
							public const string resourceID = "2029";
							// No instances

							Deco() { }
							public override string ToString() { return toString(); }
							/// <summary>
							/// The number passed here must stay equal to resourceID above (2029).
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2029); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							/// <summary>
							/// The lookup key comes from parentID.ToString(), so TypeFromID
							/// receives the lowercase hyphenated form.
							/// </summary>
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// For example, Deco.instance.IsA(typeof(Product.MatDesign)) is true,
							/// while IsA(typeof(Photo)) is false because only this class and its
							/// enclosing types match.
							/// </summary>
							public bool IsA(Type t) { return t == typeof(Deco) || t == typeof(Product.MatDesign.ProductID.Templates) || t == typeof(Product.MatDesign.ProductID) || t == typeof(Product.MatDesign) || t == typeof(Product); }

							public static System.Collections.ArrayList GetLeafSubtypes()
							{
								System.Collections.ArrayList leaves = new System.Collections.ArrayList();
								// This is a new Deco, separate from Deco.instance.
								leaves.Add(new Product.MatDesign.ProductID.Templates.Deco());
								return leaves;
							}
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public static System.Collections.ArrayList GetChildren()
							{
								// This is always empty; no template class here lists children.
								return new System.Collections.ArrayList();
							}
							public System.Collections.ArrayList Children { get { return GetChildren(); } }
							// Leaf - instantiate
							public static Deco instance = new Deco();
							// Guid
							public static readonly Guid guid = new Guid("d3f22304-fbc5-4c47-9168-c0efbbbf8297");
							/// <summary>
							/// Deco shares this parent value with every sibling template.
							/// </summary>
							public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						//
						// Product.MatDesign.ProductID.Templates.CamelbackFlare
						//
						public class CamelbackFlare :
						MasterType
						{
							// Data
							public const string name = "CamelbackFlare";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.CamelbackFlare";
							public const string guidstring = "1fccd4d2-1262-4024-8970-8e4a2312d8b5";
							/// <summary>
							/// 314, between Deco and DecoShowcase.
							/// </summary>
							public const long ordinal = 314;
							/// <summary>
							/// 2165 is the number toString below passes to Localization.
							/// </summary>
							public const string resourceID = "2165";
							// No instances

							CamelbackFlare() { }
							public override string ToString() { return toString(); }
							/// <summary>
							/// The display text comes from resource 2165, not from the name
							/// "CamelbackFlare".
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2165); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// The first comparison is to CamelbackFlare itself, so
							/// IsA(typeof(CamelbackFlare)) is true; a Type object for any other
							/// template returns false.
							/// </summary>
							public bool IsA(Type t) { return t == typeof(CamelbackFlare) || t == typeof(Product.MatDesign.ProductID.Templates) || t == typeof(Product.MatDesign.ProductID) || t == typeof(Product.MatDesign) || t == typeof(Product); }

							public static System.Collections.ArrayList GetLeafSubtypes()
							{
								System.Collections.ArrayList leaves = new System.Collections.ArrayList();
								// The list holds one fresh CamelbackFlare, the only leaf under
								// this type.
								leaves.Add(new Product.MatDesign.ProductID.Templates.CamelbackFlare());
								return leaves;
							}
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public static System.Collections.ArrayList GetChildren()
							{
								// Each call allocates a new, empty ArrayList.
								return new System.Collections.ArrayList();
							}
							public System.Collections.ArrayList Children { get { return GetChildren(); } }
							// Leaf - instantiate
							public static CamelbackFlare instance = new CamelbackFlare();
							// Guid
							public static readonly Guid guid = new Guid("1fccd4d2-1262-4024-8970-8e4a2312d8b5");
							public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						//
						// Product.MatDesign.ProductID.Templates.DecoShowcase
						//
						public class DecoShowcase :
						MasterType
						{
							// Data
							public const string name = "DecoShowcase";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.DecoShowcase";
							public const string guidstring = "6c300725-1fa9-42bf-84f0-25a88bd4a86e";
							/// <summary>
							/// 315 is the last ordinal of the low group. The next class, Oriental,
							/// jumps to 401.
							/// </summary>
							public const long ordinal = 315;
							/// <summary>
							/// 2180 must stay equal to the number used in toString below.
							/// </summary>
							public const string resourceID = "2180";
							// No instances

							DecoShowcase() { }
							public override string ToString() { return toString(); }
							public static string toString() { return Localization.GetLocaleString(2180); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// Matches exactly five types: DecoShowcase and the chain Templates,
							/// ProductID, MatDesign, Product.
							/// </summary>
							public bool IsA(Type t) { return t == typeof(DecoShowcase) || t == typeof(Product.MatDesign.ProductID.Templates) || t == typeof(Product.MatDesign.ProductID) || t == typeof(Product.MatDesign) || t == typeof(Product); }

							public static System.Collections.ArrayList GetLeafSubtypes()
							{
								System.Collections.ArrayList leaves = new System.Collections.ArrayList();
								// A new DecoShowcase, not the static instance.
								leaves.Add(new Product.MatDesign.ProductID.Templates.DecoShowcase());
								return leaves;
							}
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public static System.Collections.ArrayList GetChildren()
							{
								return new System.Collections.ArrayList();
							}
							public System.Collections.ArrayList Children { get { return GetChildren(); } }
							// Leaf - instantiate
							public static DecoShowcase instance = new DecoShowcase();
							// Guid
							public static readonly Guid guid = new Guid("6c300725-1fa9-42bf-84f0-25a88bd4a86e");
							/// <summary>
							/// The same parent value as every other template here.
							/// </summary>
							public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						//
						// Product.MatDesign.ProductID.Templates.Oriental
						//
						public class Oriental :
						MasterType
						{
							// Data
							public const string name = "Oriental";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Oriental";
							public const string guidstring = "8f778787-1804-46ed-89b1-5f0855cd7233";
							/// <summary>
							/// Ordinal 401, so a sort by Ordinal puts Oriental after DecoShowcase's
							/// 315.
							/// </summary>
							public const long ordinal = 401;
							public const string resourceID = "2097";
							// No instances

							Oriental() { }
							public override string ToString() { return toString(); }
							/// <summary>
							/// The display text comes from resource 2097.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2097); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// Typing typeof(Templates) alone needs the enclosing scope; this line
							/// spells the full nested path, so each comparison names one specific
							/// type.
							/// </summary>
							public bool IsA(Type t) { return t == typeof(Oriental) || t == typeof(Product.MatDesign.ProductID.Templates) || t == typeof(Product.MatDesign.ProductID) || t == typeof(Product.MatDesign) || t == typeof(Product); }

							public static System.Collections.ArrayList GetLeafSubtypes()
							{
								System.Collections.ArrayList leaves = new System.Collections.ArrayList();
								// The only element is a new Oriental.
								leaves.Add(new Product.MatDesign.ProductID.Templates.Oriental());
								return leaves;
							}
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public static System.Collections.ArrayList GetChildren()
							{
								// An empty list means callers iterating Children for a leaf simply
								// run zero times.
								return new System.Collections.ArrayList();
							}
							public System.Collections.ArrayList Children { get { return GetChildren(); } }
							// Leaf - instantiate
							public static Oriental instance = new Oriental();
							// Guid
							public static readonly Guid guid = new Guid("8f778787-1804-46ed-89b1-5f0855cd7233");
							public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						//
						// Product.MatDesign.ProductID.Templates.Classic
						//
						public class Classic :
						MasterType
						{
							// Data
							public const string name = "Classic";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Classic";
							public const string guidstring = "64b9df76-de69-46fa-bd4d-9d387e7016d9";
							/// <summary>
							/// 402 follows Oriental's 401 in the second group.
							/// </summary>
							public const long ordinal = 402;
							/// <summary>
							/// This resource number (2024) is the string counterpart of the integer
							/// passed in toString.
							/// </summary>
							public const string resourceID = "2024";
							// No instances

							Classic() { }
							public override string ToString() { return toString(); }
							public static string toString() { return Localization.GetLocaleString(2024); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							/// <summary>
							/// Parent calls Types.TypeFromID on every read. Callers that need it
							/// repeatedly can hold the result, since parentID never changes.
							/// </summary>
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// Classic.instance.IsA(typeof(Product)) is true; IsA(typeof(Crescent))
							/// is false.
							/// </summary>
							public bool IsA(Type t) { return t == typeof(Classic) || t == typeof(Product.MatDesign.ProductID.Templates) || t == typeof(Product.MatDesign.ProductID) || t == typeof(Product.MatDesign) || t == typeof(Product); }

							public static System.Collections.ArrayList GetLeafSubtypes()
							{
								System.Collections.ArrayList leaves = new System.Collections.ArrayList();
								// A new Classic, distinct from Classic.instance.
								leaves.Add(new Product.MatDesign.ProductID.Templates.Classic());
								return leaves;
							}
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public static System.Collections.ArrayList GetChildren()
							{
								return new System.Collections.ArrayList();
							}
							public System.Collections.ArrayList Children { get { return GetChildren(); } }
							// Leaf - instantiate
							public static Classic instance = new Classic();
							// Guid
							public static readonly Guid guid = new Guid("64b9df76-de69-46fa-bd4d-9d387e7016d9");
							public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						//
						// Product.MatDesign.ProductID.Templates.Crescent
						//
						public class Crescent :
						MasterType
						{
							// Data
							public const string name = "Crescent";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Crescent";
							public const string guidstring = "350dca2e-0df8-4e41-b904-a1d827d5df70";
							/// <summary>
							/// 403.
							/// </summary>
							public const long ordinal = 403;
							public const string resourceID = "2027";
							// No instances

							Crescent() { }
							public override string ToString() { return toString(); }
							/// <summary>
							/// Localized text for resource 2027, fetched on each call.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2027); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// The comparison is by reference on Type objects, which is exact
							/// identity for runtime types.
							/// </summary>
							public bool IsA(Type t) { return t == typeof(Crescent) || t == typeof(Product.MatDesign.ProductID.Templates) || t == typeof(Product.MatDesign.ProductID) || t == typeof(Product.MatDesign) || t == typeof(Product); }

							public static System.Collections.ArrayList GetLeafSubtypes()
							{
								System.Collections.ArrayList leaves = new System.Collections.ArrayList();
								// A single fresh Crescent is the only leaf.
								leaves.Add(new Product.MatDesign.ProductID.Templates.Crescent());
								return leaves;
							}
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public static System.Collections.ArrayList GetChildren()
							{
								return new System.Collections.ArrayList();
							}
							public System.Collections.ArrayList Children { get { return GetChildren(); } }
							// Leaf - instantiate
							public static Crescent instance = new Crescent();
							// Guid
							public static readonly Guid guid = new Guid("350dca2e-0df8-4e41-b904-a1d827d5df70");
							public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						//
						// Product.MatDesign.ProductID.Templates.IndiaNotch
						//
						public class IndiaNotch :
						MasterType
						{
							// Data
							public const string name = "IndiaNotch";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.IndiaNotch";
							public const string guidstring = "163e6699-e6e3-4ea2-b2d0-58e050bb333f";
							/// <summary>
							/// 404; IndiaNotchTop takes 409.
							/// </summary>
							public const long ordinal = 404;
							/// <summary>
							/// 2063 is adjacent to IndiaNotchTop's 2064, but the two are separate
							/// resources.
							/// </summary>
							public const string resourceID = "2063";
							// No instances

							IndiaNotch() { }
							public override string ToString() { return toString(); }
							public static string toString() { return Localization.GetLocaleString(2063); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// IndiaNotch and IndiaNotchTop are unrelated types, so
							/// IsA(typeof(IndiaNotchTop)) returns false here.
							/// </summary>
							public bool IsA(Type t) { return t == typeof(IndiaNotch) || t == typeof(Product.MatDesign.ProductID.Templates) || t == typeof(Product.MatDesign.ProductID) || t == typeof(Product.MatDesign) || t == typeof(Product); }

							public static System.Collections.ArrayList GetLeafSubtypes()
							{
								System.Collections.ArrayList leaves = new System.Collections.ArrayList();
								// One new IndiaNotch.
								leaves.Add(new Product.MatDesign.ProductID.Templates.IndiaNotch());
								return leaves;
							}
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public static System.Collections.ArrayList GetChildren()
							{
								return new System.Collections.ArrayList();
							}
							public System.Collections.ArrayList Children { get { return GetChildren(); } }
							// Leaf - instantiate
							public static IndiaNotch instance = new IndiaNotch();
							// Guid
							public static readonly Guid guid = new Guid("163e6699-e6e3-4ea2-b2d0-58e050bb333f");
							public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						//
						// Product.MatDesign.ProductID.Templates.Persian
						//
						public class Persian :
						MasterType
						{
							// Data
							public const string name = "Persian";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Persian";
							public const string guidstring = "40c4c88c-0b3b-4ee3-a559-9522b8dbd762";
							/// <summary>
							/// 405.
							/// </summary>
							public const long ordinal = 405;
							public const string resourceID = "2119";
							// No instances

							Persian() { }
							public override string ToString() { return toString(); }
							/// <summary>
							/// Display text from resource 2119.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2119); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// The same five-type check as the other templates, with Persian as the
							/// first operand.
							/// </summary>
							public bool IsA(Type t) { return t == typeof(Persian) || t == typeof(Product.MatDesign.ProductID.Templates) || t == typeof(Product.MatDesign.ProductID) || t == typeof(Product.MatDesign) || t == typeof(Product); }

							public static System.Collections.ArrayList GetLeafSubtypes()
							{
								System.Collections.ArrayList leaves = new System.Collections.ArrayList();
								// Returns a fresh Persian, not Persian.instance.
								leaves.Add(new Product.MatDesign.ProductID.Templates.Persian());
								return leaves;
							}
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public static System.Collections.ArrayList GetChildren()
							{
								return new System.Collections.ArrayList();
							}
							public System.Collections.ArrayList Children { get { return GetChildren(); } }
							// Leaf - instantiate
							public static Persian instance = new Persian();
							// Guid
							public static readonly Guid guid = new Guid("40c4c88c-0b3b-4ee3-a559-9522b8dbd762");
							public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						//
						// Product.MatDesign.ProductID.Templates.Grecian
						//
						public class Grecian :
						MasterType
						{
							// Data
							public const string name = "Grecian";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Grecian";
							public const string guidstring = "e3c024e5-a570-4314-8760-2fea25479225";
							/// <summary>
							/// 406, directly before GrecianNotch's 407.
							/// </summary>
							public const long ordinal = 406;
							public const string resourceID = "2050";
							// No instances

							Grecian() { }
							public override string ToString() { return toString(); }
							/// <summary>
							/// Resource 2050; GrecianNotch uses 2051.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2050); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// Grecian and GrecianNotch do not match each other, despite the shared
							/// prefix.
							/// </summary>
							public bool IsA(Type t) { return t == typeof(Grecian) || t == typeof(Product.MatDesign.ProductID.Templates) || t == typeof(Product.MatDesign.ProductID) || t == typeof(Product.MatDesign) || t == typeof(Product); }

							public static System.Collections.ArrayList GetLeafSubtypes()
							{
								System.Collections.ArrayList leaves = new System.Collections.ArrayList();
								// One new Grecian per call.
								leaves.Add(new Product.MatDesign.ProductID.Templates.Grecian());
								return leaves;
							}
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public static System.Collections.ArrayList GetChildren()
							{
								return new System.Collections.ArrayList();
							}
							public System.Collections.ArrayList Children { get { return GetChildren(); } }
							// Leaf - instantiate
							public static Grecian instance = new Grecian();
							// Guid
							public static readonly Guid guid = new Guid("e3c024e5-a570-4314-8760-2fea25479225");
							public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						//
						// Product.MatDesign.ProductID.Templates.GrecianNotch
						//
						public class GrecianNotch :
						MasterType
						{
							// Data
							public const string name = "GrecianNotch";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.GrecianNotch";
							public const string guidstring = "202757b8-5711-4acf-a82f-4a2c486b7404";
							/// <summary>
							/// 407.
							/// </summary>
							public const long ordinal = 407;
							public const string resourceID = "2051";
							// No instances

							GrecianNotch() { }
							public override string ToString() { return toString(); }
							/// <summary>
							/// Display text from resource 2051, which must stay equal to
							/// resourceID.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2051); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// true for GrecianNotch and its four enclosing types; false for
							/// typeof(Grecian).
							/// </summary>
							public bool IsA(Type t) { return t == typeof(GrecianNotch) || t == typeof(Product.MatDesign.ProductID.Templates) || t == typeof(Product.MatDesign.ProductID) || t == typeof(Product.MatDesign) || t == typeof(Product); }

							public static System.Collections.ArrayList GetLeafSubtypes()
							{
								System.Collections.ArrayList leaves = new System.Collections.ArrayList();
								// A new GrecianNotch, separate from the static instance.
								leaves.Add(new Product.MatDesign.ProductID.Templates.GrecianNotch());
								return leaves;
							}
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public static System.Collections.ArrayList GetChildren()
							{
								return new System.Collections.ArrayList();
							}
							public System.Collections.ArrayList Children { get { return GetChildren(); } }
							// Leaf - instantiate
							public static GrecianNotch instance = new GrecianNotch();
							// Guid
							public static readonly Guid guid = new Guid("202757b8-5711-4acf-a82f-4a2c486b7404");
							public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						//
						// Product.MatDesign.ProductID.Templates.Imperial
						//
						public class Imperial :
						MasterType
						{
							// Data
							public const string name = "Imperial";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Imperial";
							public const string guidstring = "89fd7f24-3a90-439a-ae50-53d0d4cf876c";
							/// <summary>
							/// 408.
							/// </summary>
							public const long ordinal = 408;
							public const string resourceID = "2061";
							// No instances

							Imperial() { }
							public override string ToString() { return toString(); }
							/// <summary>
							/// Localized text for resource 2061.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2061); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// Imperial.instance.IsA(typeof(Product.MatDesign.ProductID)) is true;
							/// IsA(typeof(MasterType)) is false because the base class is not in
							/// the list.
							/// </summary>
							public bool IsA(Type t) { return t == typeof(Imperial) || t == typeof(Product.MatDesign.ProductID.Templates) || t == typeof(Product.MatDesign.ProductID) || t == typeof(Product.MatDesign) || t == typeof(Product); }

							public static System.Collections.ArrayList GetLeafSubtypes()
							{
								System.Collections.ArrayList leaves = new System.Collections.ArrayList();
								// One fresh Imperial.
								leaves.Add(new Product.MatDesign.ProductID.Templates.Imperial());
								return leaves;
							}
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public static System.Collections.ArrayList GetChildren()
							{
								return new System.Collections.ArrayList();
							}
							public System.Collections.ArrayList Children { get { return GetChildren(); } }
							// Leaf - instantiate
							public static Imperial instance = new Imperial();
							// Guid
							public static readonly Guid guid = new Guid("89fd7f24-3a90-439a-ae50-53d0d4cf876c");
							public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						//
						// Product.MatDesign.ProductID.Templates.IndiaNotchTop
						//
						public partial class IndiaNotchTop :
						MasterType
						{
							// Data
							public const string name = "IndiaNotchTop";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.IndiaNotchTop";
							public const string guidstring = "0ad625f8-e1a1-4074-80fa-b0d72257ea62";
							/// <summary>
							/// 409 is the highest ordinal in this file.
							/// </summary>
							public const long ordinal = 409;
							/// <summary>
							/// 2064 is the number passed to Localization in toString below.
							/// </summary>
							public const string resourceID = "2064";
							// No instances

							IndiaNotchTop() { }
							public override string ToString() { return toString(); }
							/// <summary>
							/// The display text comes from resource 2064, not from the name
							/// "IndiaNotchTop".
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2064); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							/// <summary>
							/// Resolved on each access through Types.TypeFromID with parentID as a
							/// string.
							/// </summary>
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// IsA(typeof(IndiaNotch)) is false: the names overlap, but the
							/// comparison is exact type identity.
							/// </summary>
							public bool IsA(Type t) { return t == typeof(IndiaNotchTop) || t == typeof(Product.MatDesign.ProductID.Templates) || t == typeof(Product.MatDesign.ProductID) || t == typeof(Product.MatDesign) || t == typeof(Product); }

							public static System.Collections.ArrayList GetLeafSubtypes()
							{
								System.Collections.ArrayList leaves = new System.Collections.ArrayList();
								// A new IndiaNotchTop built through the private constructor.
								leaves.Add(new Product.MatDesign.ProductID.Templates.IndiaNotchTop());
								return leaves;
							}
							/// <summary>
							/// Each read returns a new one-element list from GetLeafSubtypes.
							/// </summary>
							public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }
						}
					}
				}
			}
		}
	}
}
