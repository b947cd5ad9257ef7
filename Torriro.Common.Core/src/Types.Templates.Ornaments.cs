/*
 * Describes the leaf entries of a fixed type tree. Each class is nested below Product, MatDesign,
 * ProductID and Templates, and holds compile-time constants for its short name, dotted path, GUID
 * text, ordinal and resource number. The instance properties only return those constants or static
 * Guids, so every object of one class reports the same data. ToString passes through the static
 * toString, which asks Localization.GetLocaleString for display text by the resource number.
 * Parent turns the shared parentID into text and resolves it with Types.TypeFromID on each read.
 * IsA matches a Type by exact equality against the class and its four enclosing classes, and
 * Leaves and Children build a new list on every call.
 */
using System;
using System.Collections;
namespace Torriro.Common.Core {
	public abstract partial class Types {
		public partial class Product : MasterType {
			public partial class MatDesign : MasterType {
				public partial class ProductID : MasterType {
					public partial class Templates : MasterType {
						/// <summary>
						/// Leaf descriptor whose ordinal of 112 sits below the 201 to 212 block
						/// used by the other classes in this file, so it sorts first among them
						/// when ordered by Ordinal.
						/// </summary>
						public class Ornaments : MasterType {
							/// <summary>
							/// Short name, which also appears as the last segment of fullName; the
							/// two are separate literals, so a rename has to change both to keep
							/// Name and FullName in agreement.
							/// </summary>
							public const System.String name = "Ornaments";
							public const System.String fullName =
								"Types.Product.MatDesign.ProductID.Templates.Ornaments";
							/// <summary>
							/// Text form of the same GUID that guid parses below; the two are
							/// separate literals and must stay identical, or GuidString and Guid
							/// will disagree.
							/// </summary>
							public const System.String guidstring =
								"962e9920-2c96-4360-bfd4-d785d3fe3976";
							/// <summary>
							/// Worked example of the ordering: Castle reports 210 and Octangle 206,
							/// so Castle compares greater, and Ornaments at 112 is lower than every
							/// sibling here; the numbers are spaced independently of the resource
							/// numbers.
							/// </summary>
							public const System.Int64 ordinal = 112;
							/// <summary>
							/// Text form of the number that toString passes to GetLocaleString; the
							/// string here and the integer 18306 below are separate literals, so
							/// changing only one makes ResourceID and the displayed text refer to
							/// different entries.
							/// </summary>
							public const System.String resourceID = "18306";

							/// <summary>
							/// Shared object created during type initialization. The constructor is
							/// private, so only code inside the class can make more, and
							/// GetLeafSubtypes does exactly that.
							/// </summary>
							public static Ornaments instance = new Ornaments();

							/// <summary>
							/// Parsed from the GUID literal at type initialization; a malformed
							/// literal would make the Guid constructor throw, and the class would
							/// then fail with a TypeInitializationException on first use.
							/// </summary>
							public static readonly System.Guid guid =
								new Guid("962e9920-2c96-4360-bfd4-d785d3fe3976");
							/// <summary>
							/// Identifier of the Templates parent node. Every parentID declared in
							/// this file holds this same value, and the Parent getter resolves it
							/// on demand.
							/// </summary>
							public static readonly System.Guid parentID =
								new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							/// <summary>
							/// Private and empty, so building the static instance above guid and
							/// parentID reads no static field that is still unset during type
							/// initialization.
							/// </summary>
							private Ornaments () {}

							/// <summary>
							/// Delegates to the static toString, so an instance and a caller
							/// holding only the type get the same localized text.
							/// </summary>
							public override System.String ToString () {
								return toString();
							}
							public static System.String toString () {
								// The result is not cached here: each call asks Localization again
								// for entry 18306.
								return Torriro.Common.Core.Localization.GetLocaleString (18306);
							}

							public System.String Name {
								get{ return name; }
							}

							public System.String FullName {
								get{ return fullName; }
							}

							public System.String GuidString {
								get{ return guidstring; }
							}

							/// <summary>
							/// Returns the Guid parsed once at type initialization instead of
							/// parsing guidstring on every read.
							/// </summary>
							public System.Guid Guid {
								get{ return guid; }
							}


							/// <summary>
							/// Returns the ordinal indicating this item's absolute ordering.  Higher numbers are 'greater than' lower numbers.
							/// </summary>
							public System.Int64 Ordinal {
								get{ return ordinal; }
							}
			
							public System.Guid ParentID {
								get{ return parentID; }
							}
			
							public MasterType Parent {
								// Resolved on each read: Guid.ToString() formats parentID in the
								// lowercase, hyphenated 36-character form, and that text is the
								// key given to Types.TypeFromID. Nothing is cached, and whatever
								// that lookup returns is passed back unchanged.
								get{return Types.TypeFromID(parentID.ToString());}
							}

							public System.String ResourceID {
								get{return resourceID; }
							}
										
							/// <summary>
							/// Exact-match test using Type equality, not assignability. It is true
							/// for Ornaments, Templates, ProductID, MatDesign and Product, and
							/// false for anything else, including MasterType, Types, a sibling such
							/// as Castle, and null.
							/// </summary>
							public bool IsA (System.Type t) {
								// MatDesign.ProductID.Templates resolves through the enclosing
								// scopes to the containing classes, so the chain lists the
								// ancestors from the nearest, Templates, up to Product.
								return t == typeof (Ornaments) || 
										t == typeof (MatDesign.ProductID.Templates) || 
										t == typeof (MatDesign.ProductID) || 
										t == typeof (MatDesign) || 
										t == typeof (Product);
							}

							/// <summary>
							/// A leaf is its own only leaf, so this returns a one-element list. The
							/// element is a newly constructed object, not the static instance, so a
							/// reference comparison against instance is false while its Guid, Name
							/// and Ordinal match.
							/// </summary>
							public static System.Collections.ArrayList GetLeafSubtypes () {
								return new System.Collections.ArrayList{
										new Ornaments()};
							}
			
							/// <summary>
							/// Returns all subtypes of this MasterType that are leaves in the type tree.
							/// </summary>
							public System.Collections.ArrayList Leaves {
								// Builds a fresh list on every read, so a caller may add or remove
								// items without affecting another caller's list.
								get {return GetLeafSubtypes();}
							}

							/// <summary>
							/// The empty initializer gives a list with Count 0 rather than null, so
							/// callers can iterate a leaf's children without a null check.
							/// </summary>
							public static System.Collections.ArrayList GetChildren () {
								return new System.Collections.ArrayList{
										};
							}
			
							/// <summary>
							/// Returns subtypes of this MasterType that are direct descendants (children).
							/// </summary>
							public System.Collections.ArrayList Children {
								// Same fresh-list behavior as Leaves: each read allocates a new
								// empty ArrayList.
								get {return GetChildren();}
							}
						}
						/// <summary>
						/// Leaf descriptor with the lowest ordinal of the 201 to 212 block. It has
						/// the same shape as Ornaments and differs only in its constants and in the
						/// type named first in IsA and constructed in GetLeafSubtypes.
						/// </summary>
						public class FourStaircase : MasterType {
							public const System.String name = "FourStaircase";
							public const System.String fullName =
								"Types.Product.MatDesign.ProductID.Templates.FourStaircase";
							public const System.String guidstring =
								"1bfbb681-240a-4800-ad00-1bddfeb5d427";
							public const System.Int64 ordinal = 201;
							/// <summary>
							/// Pairs with the literal 2008 in toString below. Resource numbers do
							/// not follow the ordinals: FourClassic uses 2004 but has ordinal 203,
							/// above this class's 201, so sort by Ordinal, not ResourceID.
							/// </summary>
							public const System.String resourceID = "2008";

							public static FourStaircase instance = new FourStaircase();

							public static readonly System.Guid guid =
								new Guid("1bfbb681-240a-4800-ad00-1bddfeb5d427");
							public static readonly System.Guid parentID =
								new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							private FourStaircase () {}

							public override System.String ToString () {
								return toString();
							}
							public static System.String toString () {
								// Each call fetches entry 2008 anew, so two calls may return
								// different text if Localization's answer changes between them.
								return Torriro.Common.Core.Localization.GetLocaleString (2008);
							}

							public System.String Name {
								get{ return name; }
							}

							public System.String FullName {
								get{ return fullName; }
							}

							public System.String GuidString {
								get{ return guidstring; }
							}

							public System.Guid Guid {
								get{ return guid; }
							}


							/// <summary>
							/// Returns the ordinal indicating this item's absolute ordering.  Higher numbers are 'greater than' lower numbers.
							/// </summary>
							public System.Int64 Ordinal {
								get{ return ordinal; }
							}
			
							public System.Guid ParentID {
								get{ return parentID; }
							}
			
							public MasterType Parent {
								// This uses the same parentID as every sibling in this file, so
								// Parent gives the same lookup for all of them, and the key text
								// never varies between classes.
								get{return Types.TypeFromID(parentID.ToString());}
							}

							public System.String ResourceID {
								get{return resourceID; }
							}
										
							public bool IsA (System.Type t) {
								// A comparison with typeof(Ornaments) or any other sibling is
								// false, because siblings are separate classes that are not in
								// this ancestor chain.
								return t == typeof (FourStaircase) || 
										t == typeof (MatDesign.ProductID.Templates) || 
										t == typeof (MatDesign.ProductID) || 
										t == typeof (MatDesign) || 
										t == typeof (Product);
							}

							public static System.Collections.ArrayList GetLeafSubtypes () {
								// The only element is a new FourStaircase built through the
								// private constructor, which is reachable here because the call is
								// inside the class.
								return new System.Collections.ArrayList{
										new FourStaircase()};
							}
			
							/// <summary>
							/// Returns all subtypes of this MasterType that are leaves in the type tree.
							/// </summary>
							public System.Collections.ArrayList Leaves {
								get {return GetLeafSubtypes();}
							}

							public static System.Collections.ArrayList GetChildren () {
								return new System.Collections.ArrayList{
										};
							}
			
							/// <summary>
							/// Returns subtypes of this MasterType that are direct descendants (children).
							/// </summary>
							public System.Collections.ArrayList Children {
								get {return GetChildren();}
							}
						}
						/// <summary>
						/// Leaf with ordinal 202, one above FourStaircase and one below
						/// FourClassic, and resource number 2005. It is a separate class from
						/// OctagonIn, with its own GUID and ordinal.
						/// </summary>
						public class FourOctagonIn : MasterType {
							public const System.String name = "FourOctagonIn";
							public const System.String fullName =
								"Types.Product.MatDesign.ProductID.Templates.FourOctagonIn";
							public const System.String guidstring =
								"102093ad-c177-4c11-a33f-d1669c94941e";
							public const System.Int64 ordinal = 202;
							/// <summary>
							/// Must match the integer 2005 passed to GetLocaleString in toString.
							/// </summary>
							public const System.String resourceID = "2005";

							public static FourOctagonIn instance = new FourOctagonIn();

							public static readonly System.Guid guid =
								new Guid("102093ad-c177-4c11-a33f-d1669c94941e");
							public static readonly System.Guid parentID =
								new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							private FourOctagonIn () {}

							public override System.String ToString () {
								return toString();
							}
							public static System.String toString () {
								return Torriro.Common.Core.Localization.GetLocaleString (2005);
							}

							public System.String Name {
								get{ return name; }
							}

							public System.String FullName {
								get{ return fullName; }
							}

							public System.String GuidString {
								get{ return guidstring; }
							}

							public System.Guid Guid {
								get{ return guid; }
							}


							/// <summary>
							/// Returns the ordinal indicating this item's absolute ordering.  Higher numbers are 'greater than' lower numbers.
							/// </summary>
							public System.Int64 Ordinal {
								get{ return ordinal; }
							}
			
							public System.Guid ParentID {
								get{ return parentID; }
							}
			
							public MasterType Parent {
								// If Types.TypeFromID returns null or an unexpected node for this
								// key, the getter passes it through unchanged, because it adds no
								// check of its own.
								get{return Types.TypeFromID(parentID.ToString());}
							}

							public System.String ResourceID {
								get{return resourceID; }
							}
										
							public bool IsA (System.Type t) {
								// The first comparison is the class itself, so
								// IsA(typeof(FourOctagonIn)) returns true immediately, and the ||
								// operator skips the remaining four comparisons.
								return t == typeof (FourOctagonIn) || 
										t == typeof (MatDesign.ProductID.Templates) || 
										t == typeof (MatDesign.ProductID) || 
										t == typeof (MatDesign) || 
										t == typeof (Product);
							}

							public static System.Collections.ArrayList GetLeafSubtypes () {
								return new System.Collections.ArrayList{
										new FourOctagonIn()};
							}
			
							/// <summary>
							/// Returns all subtypes of this MasterType that are leaves in the type tree.
							/// </summary>
							public System.Collections.ArrayList Leaves {
								get {return GetLeafSubtypes();}
							}

							public static System.Collections.ArrayList GetChildren () {
								// Children and Leaves differ for a leaf: Children is empty, while
								// Leaves holds one element.
								return new System.Collections.ArrayList{
										};
							}
			
							/// <summary>
							/// Returns subtypes of this MasterType that are direct descendants (children).
							/// </summary>
							public System.Collections.ArrayList Children {
								get {return GetChildren();}
							}
						}
						/// <summary>
						/// Leaf with ordinal 203 and resource number 2004, the lowest resource
						/// number in this file, though its ordinal is third in the 200 block.
						/// </summary>
						public class FourClassic : MasterType {
							public const System.String name = "FourClassic";
							public const System.String fullName =
								"Types.Product.MatDesign.ProductID.Templates.FourClassic";
							public const System.String guidstring =
								"61e98279-5ff0-4e88-9852-b844f1a7cbb5";
							public const System.Int64 ordinal = 203;
							public const System.String resourceID = "2004";

							public static FourClassic instance = new FourClassic();

							public static readonly System.Guid guid =
								new Guid("61e98279-5ff0-4e88-9852-b844f1a7cbb5");
							public static readonly System.Guid parentID =
								new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							private FourClassic () {}

							public override System.String ToString () {
								return toString();
							}
							public static System.String toString () {
								// Looks up entry 2004; ResourceID reports the same number as the
								// string "2004".
								return Torriro.Common.Core.Localization.GetLocaleString (2004);
							}

							public System.String Name {
								get{ return name; }
							}

							public System.String FullName {
								get{ return fullName; }
							}

							public System.String GuidString {
								get{ return guidstring; }
							}

							public System.Guid Guid {
								get{ return guid; }
							}


							/// <summary>
							/// Returns the ordinal indicating this item's absolute ordering.  Higher numbers are 'greater than' lower numbers.
							/// </summary>
							public System.Int64 Ordinal {
								get{ return ordinal; }
							}
			
							public System.Guid ParentID {
								get{ return parentID; }
							}
			
							public MasterType Parent {
								get{return Types.TypeFromID(parentID.ToString());}
							}

							public System.String ResourceID {
								get{return resourceID; }
							}
										
							public bool IsA (System.Type t) {
								// Worked example: FourClassic.instance.IsA(typeof(MatDesign)) is
								// true at the fourth comparison, while IsA(typeof(FourSquare))
								// runs all five comparisons and returns false.
								return t == typeof (FourClassic) || 
										t == typeof (MatDesign.ProductID.Templates) || 
										t == typeof (MatDesign.ProductID) || 
										t == typeof (MatDesign) || 
										t == typeof (Product);
							}

							public static System.Collections.ArrayList GetLeafSubtypes () {
								// Every call allocates both a new list and a new FourClassic, so a
								// caller who keeps the results gets distinct objects with
								// identical data.
								return new System.Collections.ArrayList{
										new FourClassic()};
							}
			
							/// <summary>
							/// Returns all subtypes of this MasterType that are leaves in the type tree.
							/// </summary>
							public System.Collections.ArrayList Leaves {
								get {return GetLeafSubtypes();}
							}

							public static System.Collections.ArrayList GetChildren () {
								return new System.Collections.ArrayList{
										};
							}
			
							/// <summary>
							/// Returns subtypes of this MasterType that are direct descendants (children).
							/// </summary>
							public System.Collections.ArrayList Children {
								get {return GetChildren();}
							}
						}
						/// <summary>
						/// Leaf with ordinal 204 and resource number 2009.
						/// </summary>
						public class FourTriangle : MasterType {
							public const System.String name = "FourTriangle";
							public const System.String fullName =
								"Types.Product.MatDesign.ProductID.Templates.FourTriangle";
							public const System.String guidstring =
								"eafb642e-e83b-4048-b53a-8bf80d846792";
							public const System.Int64 ordinal = 204;
							public const System.String resourceID = "2009";

							public static FourTriangle instance = new FourTriangle();

							public static readonly System.Guid guid =
								new Guid("eafb642e-e83b-4048-b53a-8bf80d846792");
							public static readonly System.Guid parentID =
								new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							private FourTriangle () {}

							public override System.String ToString () {
								return toString();
							}
							public static System.String toString () {
								// The integer 2009 here and the string "2009" in resourceID are
								// kept in step by hand.
								return Torriro.Common.Core.Localization.GetLocaleString (2009);
							}

							public System.String Name {
								get{ return name; }
							}

							public System.String FullName {
								get{ return fullName; }
							}

							public System.String GuidString {
								get{ return guidstring; }
							}

							public System.Guid Guid {
								get{ return guid; }
							}


							/// <summary>
							/// Returns the ordinal indicating this item's absolute ordering.  Higher numbers are 'greater than' lower numbers.
							/// </summary>
							public System.Int64 Ordinal {
								get{ return ordinal; }
							}
			
							public System.Guid ParentID {
								get{ return parentID; }
							}
			
							public MasterType Parent {
								// Each read performs a new lookup, so a caller that reads Parent
								// in a loop repeats the Types.TypeFromID call every time.
								get{return Types.TypeFromID(parentID.ToString());}
							}

							public System.String ResourceID {
								get{return resourceID; }
							}
										
							public bool IsA (System.Type t) {
								return t == typeof (FourTriangle) || 
										t == typeof (MatDesign.ProductID.Templates) || 
										t == typeof (MatDesign.ProductID) || 
										t == typeof (MatDesign) || 
										t == typeof (Product);
							}

							public static System.Collections.ArrayList GetLeafSubtypes () {
								// One-element list holding a new FourTriangle, which is not the
								// same reference as FourTriangle.instance.
								return new System.Collections.ArrayList{
										new FourTriangle()};
							}
			
							/// <summary>
							/// Returns all subtypes of this MasterType that are leaves in the type tree.
							/// </summary>
							public System.Collections.ArrayList Leaves {
								get {return GetLeafSubtypes();}
							}

							public static System.Collections.ArrayList GetChildren () {
								return new System.Collections.ArrayList{
										};
							}
			
							/// <summary>
							/// Returns subtypes of this MasterType that are direct descendants (children).
							/// </summary>
							public System.Collections.ArrayList Children {
								get {return GetChildren();}
							}
						}
						/// <summary>
						/// Leaf with ordinal 205, the midpoint of the block between FourTriangle at
						/// 204 and Octangle at 206, and resource number 2006.
						/// </summary>
						public class FourSquare : MasterType {
							public const System.String name = "FourSquare";
							public const System.String fullName =
								"Types.Product.MatDesign.ProductID.Templates.FourSquare";
							public const System.String guidstring =
								"b10cbffb-f422-4d63-86d5-371e37c84e34";
							public const System.Int64 ordinal = 205;
							public const System.String resourceID = "2006";

							public static FourSquare instance = new FourSquare();

							public static readonly System.Guid guid =
								new Guid("b10cbffb-f422-4d63-86d5-371e37c84e34");
							public static readonly System.Guid parentID =
								new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							private FourSquare () {}

							public override System.String ToString () {
								return toString();
							}
							public static System.String toString () {
								return Torriro.Common.Core.Localization.GetLocaleString (2006);
							}

							public System.String Name {
								get{ return name; }
							}

							public System.String FullName {
								get{ return fullName; }
							}

							public System.String GuidString {
								get{ return guidstring; }
							}

							public System.Guid Guid {
								get{ return guid; }
							}


							/// <summary>
							/// Returns the ordinal indicating this item's absolute ordering.  Higher numbers are 'greater than' lower numbers.
							/// </summary>
							public System.Int64 Ordinal {
								get{ return ordinal; }
							}
			
							public System.Guid ParentID {
								get{ return parentID; }
							}
			
							public MasterType Parent {
								// Same lookup key as in every sibling, because parentID is the
								// same Guid across this file.
								get{return Types.TypeFromID(parentID.ToString());}
							}

							public System.String ResourceID {
								get{return resourceID; }
							}
										
							public bool IsA (System.Type t) {
								// The last comparison is the root Product. A check against Types
								// or MasterType is false, because neither appears in the chain.
								return t == typeof (FourSquare) || 
										t == typeof (MatDesign.ProductID.Templates) || 
										t == typeof (MatDesign.ProductID) || 
										t == typeof (MatDesign) || 
										t == typeof (Product);
							}

							public static System.Collections.ArrayList GetLeafSubtypes () {
								return new System.Collections.ArrayList{
										new FourSquare()};
							}
			
							/// <summary>
							/// Returns all subtypes of this MasterType that are leaves in the type tree.
							/// </summary>
							public System.Collections.ArrayList Leaves {
								get {return GetLeafSubtypes();}
							}

							public static System.Collections.ArrayList GetChildren () {
								return new System.Collections.ArrayList{
										};
							}
			
							/// <summary>
							/// Returns subtypes of this MasterType that are direct descendants (children).
							/// </summary>
							public System.Collections.ArrayList Children {
								get {return GetChildren();}
							}
						}
						/// <summary>
						/// Leaf with ordinal 206 and resource number 2092, one of the few in this
						/// file above 2080 apart from Ornaments' 18306.
						/// </summary>
						public class Octangle : MasterType {
							public const System.String name = "Octangle";
							public const System.String fullName =
								"Types.Product.MatDesign.ProductID.Templates.Octangle";
							public const System.String guidstring =
								"66849245-dc88-4a97-b60b-25e22ebc4f0a";
							public const System.Int64 ordinal = 206;
							public const System.String resourceID = "2092";

							public static Octangle instance = new Octangle();

							public static readonly System.Guid guid =
								new Guid("66849245-dc88-4a97-b60b-25e22ebc4f0a");
							public static readonly System.Guid parentID =
								new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							private Octangle () {}

							public override System.String ToString () {
								return toString();
							}
							public static System.String toString () {
								// Looks up entry 2092 on every call, with no caching in this
								// class.
								return Torriro.Common.Core.Localization.GetLocaleString (2092);
							}

							public System.String Name {
								get{ return name; }
							}

							public System.String FullName {
								get{ return fullName; }
							}

							public System.String GuidString {
								get{ return guidstring; }
							}

							public System.Guid Guid {
								get{ return guid; }
							}


							/// <summary>
							/// Returns the ordinal indicating this item's absolute ordering.  Higher numbers are 'greater than' lower numbers.
							/// </summary>
							public System.Int64 Ordinal {
								get{ return ordinal; }
							}
			
							public System.Guid ParentID {
								get{ return parentID; }
							}
			
							public MasterType Parent {
								get{return Types.TypeFromID(parentID.ToString());}
							}

							public System.String ResourceID {
								get{return resourceID; }
							}
										
							public bool IsA (System.Type t) {
								// Type equality is exact, so a subclass of Octangle passed as t
								// would not match, and only the five listed types return true.
								return t == typeof (Octangle) || 
										t == typeof (MatDesign.ProductID.Templates) || 
										t == typeof (MatDesign.ProductID) || 
										t == typeof (MatDesign) || 
										t == typeof (Product);
							}

							public static System.Collections.ArrayList GetLeafSubtypes () {
								return new System.Collections.ArrayList{
										new Octangle()};
							}
			
							/// <summary>
							/// Returns all subtypes of this MasterType that are leaves in the type tree.
							/// </summary>
							public System.Collections.ArrayList Leaves {
								get {return GetLeafSubtypes();}
							}

							public static System.Collections.ArrayList GetChildren () {
								return new System.Collections.ArrayList{
										};
							}
			
							/// <summary>
							/// Returns subtypes of this MasterType that are direct descendants (children).
							/// </summary>
							public System.Collections.ArrayList Children {
								get {return GetChildren();}
							}
						}
						/// <summary>
						/// Leaf with ordinal 207 and resource number 2087. It is distinct from
						/// FourOctagonIn at 202, and IsA tells the two apart because each lists
						/// only its own class.
						/// </summary>
						public class OctagonIn : MasterType {
							public const System.String name = "OctagonIn";
							public const System.String fullName =
								"Types.Product.MatDesign.ProductID.Templates.OctagonIn";
							public const System.String guidstring =
								"a2f77907-ecb1-4b35-b00d-3a49c7329634";
							public const System.Int64 ordinal = 207;
							public const System.String resourceID = "2087";

							public static OctagonIn instance = new OctagonIn();

							public static readonly System.Guid guid =
								new Guid("a2f77907-ecb1-4b35-b00d-3a49c7329634");
							public static readonly System.Guid parentID =
								new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							private OctagonIn () {}

							public override System.String ToString () {
								return toString();
							}
							public static System.String toString () {
								// The integer 2087 must match resourceID; the two are not linked
								// by the compiler.
								return Torriro.Common.Core.Localization.GetLocaleString (2087);
							}

							public System.String Name {
								get{ return name; }
							}

							public System.String FullName {
								get{ return fullName; }
							}

							public System.String GuidString {
								get{ return guidstring; }
							}

							public System.Guid Guid {
								get{ return guid; }
							}


							/// <summary>
							/// Returns the ordinal indicating this item's absolute ordering.  Higher numbers are 'greater than' lower numbers.
							/// </summary>
							public System.Int64 Ordinal {
								get{ return ordinal; }
							}
			
							public System.Guid ParentID {
								get{ return parentID; }
							}
			
							public MasterType Parent {
								get{return Types.TypeFromID(parentID.ToString());}
							}

							public System.String ResourceID {
								get{return resourceID; }
							}
										
							public bool IsA (System.Type t) {
								return t == typeof (OctagonIn) || 
										t == typeof (MatDesign.ProductID.Templates) || 
										t == typeof (MatDesign.ProductID) || 
										t == typeof (MatDesign) || 
										t == typeof (Product);
							}

							public static System.Collections.ArrayList GetLeafSubtypes () {
								// The new OctagonIn here is the only object in the list, so Count
								// is 1 for every call.
								return new System.Collections.ArrayList{
										new OctagonIn()};
							}
			
							/// <summary>
							/// Returns all subtypes of this MasterType that are leaves in the type tree.
							/// </summary>
							public System.Collections.ArrayList Leaves {
								get {return GetLeafSubtypes();}
							}

							public static System.Collections.ArrayList GetChildren () {
								return new System.Collections.ArrayList{
										};
							}
			
							/// <summary>
							/// Returns subtypes of this MasterType that are direct descendants (children).
							/// </summary>
							public System.Collections.ArrayList Children {
								get {return GetChildren();}
							}
						}
						/// <summary>
						/// Leaf with ordinal 208 and resource number 2031.
						/// </summary>
						public class DecoRect : MasterType {
							public const System.String name = "DecoRect";
							public const System.String fullName =
								"Types.Product.MatDesign.ProductID.Templates.DecoRect";
							public const System.String guidstring =
								"e19d204e-18dd-41de-b407-d3d64af8b91d";
							public const System.Int64 ordinal = 208;
							public const System.String resourceID = "2031";

							public static DecoRect instance = new DecoRect();

							public static readonly System.Guid guid =
								new Guid("e19d204e-18dd-41de-b407-d3d64af8b91d");
							public static readonly System.Guid parentID =
								new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							private DecoRect () {}

							public override System.String ToString () {
								return toString();
							}
							public static System.String toString () {
								return Torriro.Common.Core.Localization.GetLocaleString (2031);
							}

							public System.String Name {
								get{ return name; }
							}

							public System.String FullName {
								get{ return fullName; }
							}

							public System.String GuidString {
								get{ return guidstring; }
							}

							public System.Guid Guid {
								get{ return guid; }
							}


							/// <summary>
							/// Returns the ordinal indicating this item's absolute ordering.  Higher numbers are 'greater than' lower numbers.
							/// </summary>
							public System.Int64 Ordinal {
								get{ return ordinal; }
							}
			
							public System.Guid ParentID {
								get{ return parentID; }
							}
			
							public MasterType Parent {
								// The parent identifier is formatted to text before the lookup, so
								// Types.TypeFromID receives a string key, not the Guid itself.
								get{return Types.TypeFromID(parentID.ToString());}
							}

							public System.String ResourceID {
								get{return resourceID; }
							}
										
							public bool IsA (System.Type t) {
								return t == typeof (DecoRect) || 
										t == typeof (MatDesign.ProductID.Templates) || 
										t == typeof (MatDesign.ProductID) || 
										t == typeof (MatDesign) || 
										t == typeof (Product);
							}

							public static System.Collections.ArrayList GetLeafSubtypes () {
								// A leaf is its own only leaf: a new DecoRect, not
								// DecoRect.instance.
								return new System.Collections.ArrayList{
										new DecoRect()};
							}
			
							/// <summary>
							/// Returns all subtypes of this MasterType that are leaves in the type tree.
							/// </summary>
							public System.Collections.ArrayList Leaves {
								get {return GetLeafSubtypes();}
							}

							public static System.Collections.ArrayList GetChildren () {
								return new System.Collections.ArrayList{
										};
							}
			
							/// <summary>
							/// Returns subtypes of this MasterType that are direct descendants (children).
							/// </summary>
							public System.Collections.ArrayList Children {
								get {return GetChildren();}
							}
						}
						/// <summary>
						/// Leaf with ordinal 209 and resource number 2043.
						/// </summary>
						public class FrStairNotch : MasterType {
							public const System.String name = "FrStairNotch";
							public const System.String fullName =
								"Types.Product.MatDesign.ProductID.Templates.FrStairNotch";
							public const System.String guidstring =
								"f4e776b6-88cd-4735-b766-5c73d9e19a92";
							public const System.Int64 ordinal = 209;
							public const System.String resourceID = "2043";

							public static FrStairNotch instance = new FrStairNotch();

							public static readonly System.Guid guid =
								new Guid("f4e776b6-88cd-4735-b766-5c73d9e19a92");
							public static readonly System.Guid parentID =
								new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							private FrStairNotch () {}

							public override System.String ToString () {
								return toString();
							}
							public static System.String toString () {
								// Returns whatever GetLocaleString produces for 2043, and ToString
								// forwards the same value.
								return Torriro.Common.Core.Localization.GetLocaleString (2043);
							}

							public System.String Name {
								get{ return name; }
							}

							public System.String FullName {
								get{ return fullName; }
							}

							public System.String GuidString {
								get{ return guidstring; }
							}

							public System.Guid Guid {
								get{ return guid; }
							}


							/// <summary>
							/// Returns the ordinal indicating this item's absolute ordering.  Higher numbers are 'greater than' lower numbers.
							/// </summary>
							public System.Int64 Ordinal {
								get{ return ordinal; }
							}
			
							public System.Guid ParentID {
								get{ return parentID; }
							}
			
							public MasterType Parent {
								get{return Types.TypeFromID(parentID.ToString());}
							}

							public System.String ResourceID {
								get{return resourceID; }
							}
										
							public bool IsA (System.Type t) {
								// True for FrStairNotch and its four ancestors; false for null,
								// because comparing a null Type with a typeof result yields false
								// rather than throwing.
								return t == typeof (FrStairNotch) || 
										t == typeof (MatDesign.ProductID.Templates) || 
										t == typeof (MatDesign.ProductID) || 
										t == typeof (MatDesign) || 
										t == typeof (Product);
							}

							public static System.Collections.ArrayList GetLeafSubtypes () {
								return new System.Collections.ArrayList{
										new FrStairNotch()};
							}
			
							/// <summary>
							/// Returns all subtypes of this MasterType that are leaves in the type tree.
							/// </summary>
							public System.Collections.ArrayList Leaves {
								get {return GetLeafSubtypes();}
							}

							public static System.Collections.ArrayList GetChildren () {
								return new System.Collections.ArrayList{
										};
							}
			
							/// <summary>
							/// Returns subtypes of this MasterType that are direct descendants (children).
							/// </summary>
							public System.Collections.ArrayList Children {
								get {return GetChildren();}
							}
						}
						/// <summary>
						/// Leaf with ordinal 210 and resource number 2018. In the ordering example
						/// above it compares greater than Octangle at 206.
						/// </summary>
						public class Castle : MasterType {
							public const System.String name = "Castle";
							public const System.String fullName =
								"Types.Product.MatDesign.ProductID.Templates.Castle";
							public const System.String guidstring =
								"2c8955e3-50b9-48be-870e-6e584b6304b9";
							public const System.Int64 ordinal = 210;
							public const System.String resourceID = "2018";

							public static Castle instance = new Castle();

							public static readonly System.Guid guid =
								new Guid("2c8955e3-50b9-48be-870e-6e584b6304b9");
							public static readonly System.Guid parentID =
								new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							private Castle () {}

							public override System.String ToString () {
								return toString();
							}
							public static System.String toString () {
								// The integer 2018 here and resourceID "2018" must change
								// together.
								return Torriro.Common.Core.Localization.GetLocaleString (2018);
							}

							public System.String Name {
								get{ return name; }
							}

							public System.String FullName {
								get{ return fullName; }
							}

							public System.String GuidString {
								get{ return guidstring; }
							}

							public System.Guid Guid {
								get{ return guid; }
							}


							/// <summary>
							/// Returns the ordinal indicating this item's absolute ordering.  Higher numbers are 'greater than' lower numbers.
							/// </summary>
							public System.Int64 Ordinal {
								get{ return ordinal; }
							}
			
							public System.Guid ParentID {
								get{ return parentID; }
							}
			
							public MasterType Parent {
								get{return Types.TypeFromID(parentID.ToString());}
							}

							public System.String ResourceID {
								get{return resourceID; }
							}
										
							public bool IsA (System.Type t) {
								return t == typeof (Castle) || 
										t == typeof (MatDesign.ProductID.Templates) || 
										t == typeof (MatDesign.ProductID) || 
										t == typeof (MatDesign) || 
										t == typeof (Product);
							}

							public static System.Collections.ArrayList GetLeafSubtypes () {
								// Builds a new Castle on each call, so the list never contains the
								// shared instance.
								return new System.Collections.ArrayList{
										new Castle()};
							}
			
							/// <summary>
							/// Returns all subtypes of this MasterType that are leaves in the type tree.
							/// </summary>
							public System.Collections.ArrayList Leaves {
								get {return GetLeafSubtypes();}
							}

							public static System.Collections.ArrayList GetChildren () {
								return new System.Collections.ArrayList{
										};
							}
			
							/// <summary>
							/// Returns subtypes of this MasterType that are direct descendants (children).
							/// </summary>
							public System.Collections.ArrayList Children {
								get {return GetChildren();}
							}
						}
						/// <summary>
						/// Leaf with ordinal 211 and resource number 2039, second highest in the
						/// block after Circuit at 212.
						/// </summary>
						public class Dynasty : MasterType {
							public const System.String name = "Dynasty";
							public const System.String fullName =
								"Types.Product.MatDesign.ProductID.Templates.Dynasty";
							public const System.String guidstring =
								"d64c6bb5-b537-4931-bbb9-b82eda80b0c7";
							public const System.Int64 ordinal = 211;
							public const System.String resourceID = "2039";

							public static Dynasty instance = new Dynasty();

							public static readonly System.Guid guid =
								new Guid("d64c6bb5-b537-4931-bbb9-b82eda80b0c7");
							public static readonly System.Guid parentID =
								new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							private Dynasty () {}

							public override System.String ToString () {
								return toString();
							}
							public static System.String toString () {
								return Torriro.Common.Core.Localization.GetLocaleString (2039);
							}

							public System.String Name {
								get{ return name; }
							}

							public System.String FullName {
								get{ return fullName; }
							}

							public System.String GuidString {
								get{ return guidstring; }
							}

							public System.Guid Guid {
								get{ return guid; }
							}


							/// <summary>
							/// Returns the ordinal indicating this item's absolute ordering.  Higher numbers are 'greater than' lower numbers.
							/// </summary>
							public System.Int64 Ordinal {
								get{ return ordinal; }
							}
			
							public System.Guid ParentID {
								get{ return parentID; }
							}
			
							public MasterType Parent {
								// Same parent key as every sibling, so Dynasty and Castle report
								// the same Parent lookup.
								get{return Types.TypeFromID(parentID.ToString());}
							}

							public System.String ResourceID {
								get{return resourceID; }
							}
										
							public bool IsA (System.Type t) {
								return t == typeof (Dynasty) || 
										t == typeof (MatDesign.ProductID.Templates) || 
										t == typeof (MatDesign.ProductID) || 
										t == typeof (MatDesign) || 
										t == typeof (Product);
							}

							public static System.Collections.ArrayList GetLeafSubtypes () {
								return new System.Collections.ArrayList{
										new Dynasty()};
							}
			
							/// <summary>
							/// Returns all subtypes of this MasterType that are leaves in the type tree.
							/// </summary>
							public System.Collections.ArrayList Leaves {
								get {return GetLeafSubtypes();}
							}

							public static System.Collections.ArrayList GetChildren () {
								// Empty list with Count 0: a leaf has no direct children.
								return new System.Collections.ArrayList{
										};
							}
			
							/// <summary>
							/// Returns subtypes of this MasterType that are direct descendants (children).
							/// </summary>
							public System.Collections.ArrayList Children {
								get {return GetChildren();}
							}
						}
						public partial class Circuit : MasterType {
							/// <summary>
							/// Short name of the leaf with the highest ordinal in this file, 212,
							/// and resource number 2023. Unlike the other classes it declares no
							/// static instance in this file.
							/// </summary>
							public const System.String name = "Circuit";
							public const System.String fullName =
								"Types.Product.MatDesign.ProductID.Templates.Circuit";
							public const System.String guidstring =
								"524f71c0-c3dc-484c-9997-a1f1a5d95309";
							public const System.Int64 ordinal = 212;
							public const System.String resourceID = "2023";

							/// <summary>
							/// Private constructor. In this file the only place that constructs a
							/// Circuit is GetLeafSubtypes below.
							/// </summary>
							private Circuit () {}

							public override System.String ToString () {
								return toString();
							}
							public static System.String toString () {
								// Looks up entry 2023, which must match the string in resourceID.
								return Torriro.Common.Core.Localization.GetLocaleString (2023);
							}

							public System.String Name {
								get{ return name; }
							}

							public System.String FullName {
								get{ return fullName; }
							}

							public System.String GuidString {
								get{ return guidstring; }
							}

							public System.Guid Guid {
								get{ return guid; }
							}


							/// <summary>
							/// Returns the ordinal indicating this item's absolute ordering.  Higher numbers are 'greater than' lower numbers.
							/// </summary>
							public System.Int64 Ordinal {
								get{ return ordinal; }
							}
			
							public System.Guid ParentID {
								get{ return parentID; }
							}
			
							public MasterType Parent {
								// Resolves parentID through Types.TypeFromID on each read, the
								// same way as its siblings, with the Guid formatted as text first.
								get{return Types.TypeFromID(parentID.ToString());}
							}

							public System.String ResourceID {
								get{return resourceID; }
							}
										
							public bool IsA (System.Type t) {
								// Exact equality against Circuit and its four ancestors. Siblings,
								// MasterType and null all return false.
								return t == typeof (Circuit) || 
										t == typeof (MatDesign.ProductID.Templates) || 
										t == typeof (MatDesign.ProductID) || 
										t == typeof (MatDesign) || 
										t == typeof (Product);
							}

							public static System.Collections.ArrayList GetLeafSubtypes () {
								// Because this class has no static instance, the object in this
								// one-element list is created fresh on every call, and two calls
								// return two different Circuit objects.
								return new System.Collections.ArrayList{
										new Circuit()};
							}
			
							/// <summary>
							/// Returns all subtypes of this MasterType that are leaves in the type tree.
							/// </summary>
							public System.Collections.ArrayList Leaves {
								get {return GetLeafSubtypes();}
							}

							public static System.Collections.ArrayList GetChildren () {
								// Empty list with Count 0, so callers can iterate Circuit's
								// children without a null check.
								return new System.Collections.ArrayList{
										};
							}
			
							/// <summary>
							/// Returns subtypes of this MasterType that are direct descendants (children).
							/// </summary>
							public System.Collections.ArrayList Children {
								// Each read allocates a new empty ArrayList through GetChildren,
								// so callers can change the result freely.
								get {return GetChildren();}
							}
						}
					}
				}
			}
		}
	}
}
