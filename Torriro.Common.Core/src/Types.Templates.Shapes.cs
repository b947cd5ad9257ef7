/*
 * Declares the template-shape branch of a static type tree. Templates lists its child singletons,
 * and each nested shape class describes one leaf through a fixed name, dotted full path, GUID,
 * ordinal and localization resource number. Almost nothing is computed at run time. ToString asks
 * Localization for display text by resource number, and Parent turns the stored parent GUID back
 * into a MasterType through Types.TypeFromID. Each child's parentID repeats the Templates.guid
 * literal, and that match is what links the leaves to this node. Every member that returns an
 * ArrayList builds a new one per call, so callers may change the result without touching shared
 * state.
 */
namespace Torriro.Common.Core {
	using System;
	using System.Collections;

	public abstract partial class Types {
		public partial class Product : MasterType {
			public partial class MatDesign : MasterType {
				public partial class ProductID : MasterType {
					public partial class Templates : MasterType {
						/// <summary>
						/// Builds a new ArrayList on every call, holding each shape's static
						/// instance singleton, so a reference comparison against a shape's instance
						/// field matches these entries. The position in this list is not the
						/// ordinal: Rectangle sits at index 0 with ordinal 101, while Quad sits at
						/// index 8 with ordinal 111. Reading each instance field here triggers that
						/// shape class's static initialization on the first call if nothing else
						/// has done so.
						/// </summary>
						public static ArrayList GetChildren() {
							// A shape class nested in Templates but left out of this initializer
							// will not appear in GetChildren or Children, even though its own
							// parentID points here.
							return new ArrayList {
								Types.Product.MatDesign.ProductID.Templates.Rectangle.instance,
								Types.Product.MatDesign.ProductID.Templates.Oval.instance,
								Types.Product.MatDesign.ProductID.Templates.Octagon.instance,
								Types.Product.MatDesign.ProductID.Templates.RoundCorner.instance,
								Types.Product.MatDesign.ProductID.Templates.FrenchStair.instance,
								Types.Product.MatDesign.ProductID.Templates.Mixed.instance,
								Types.Product.MatDesign.ProductID.Templates.Fillet.instance,
								Types.Product.MatDesign.ProductID.Templates.ReservedArea.instance,
								Types.Product.MatDesign.ProductID.Templates.Quad.instance,
								Types.Product.MatDesign.ProductID.Templates.Ornaments.instance,
								Types.Product.MatDesign.ProductID.Templates.FourStaircase.instance,
								Types.Product.MatDesign.ProductID.Templates.FourOctagonIn.instance,
								Types.Product.MatDesign.ProductID.Templates.FourClassic.instance,
								Types.Product.MatDesign.ProductID.Templates.FourTriangle.instance,
								Types.Product.MatDesign.ProductID.Templates.FourSquare.instance,
								Types.Product.MatDesign.ProductID.Templates.Octangle.instance,
								Types.Product.MatDesign.ProductID.Templates.OctagonIn.instance,
								Types.Product.MatDesign.ProductID.Templates.DecoRect.instance,
								Types.Product.MatDesign.ProductID.Templates.FrStairNotch.instance,
								Types.Product.MatDesign.ProductID.Templates.Castle.instance,
								Types.Product.MatDesign.ProductID.Templates.Dynasty.instance,
								Types.Product.MatDesign.ProductID.Templates.Circuit.instance,
								Types.Product.MatDesign.ProductID.Templates.Pointy.instance,
								Types.Product.MatDesign.ProductID.Templates.AngleArray.instance,
								Types.Product.MatDesign.ProductID.Templates.Archway.instance,
								Types.Product.MatDesign.ProductID.Templates.Roman.instance,
								Types.Product.MatDesign.ProductID.Templates.Gothic.instance,
								Types.Product.MatDesign.ProductID.Templates.Cathedral.instance,
								Types.Product.MatDesign.ProductID.Templates.CathNotch.instance,
								Types.Product.MatDesign.ProductID.Templates.OrientDome.instance,
								Types.Product.MatDesign.ProductID.Templates.Pacific.instance,
								Types.Product.MatDesign.ProductID.Templates.Dome.instance,
								Types.Product.MatDesign.ProductID.Templates.CathedralRC.instance,
								Types.Product.MatDesign.ProductID.Templates.DutchDome.instance,
								Types.Product.MatDesign.ProductID.Templates.Palisades.instance,
								Types.Product.MatDesign.ProductID.Templates.Photo.instance,
								Types.Product.MatDesign.ProductID.Templates.Deco.instance,
								Types.Product.MatDesign.ProductID.Templates.CamelbackFlare.instance,
								Types.Product.MatDesign.ProductID.Templates.DecoShowcase.instance,
								Types.Product.MatDesign.ProductID.Templates.Oriental.instance,
								Types.Product.MatDesign.ProductID.Templates.Classic.instance,
								Types.Product.MatDesign.ProductID.Templates.Crescent.instance,
								Types.Product.MatDesign.ProductID.Templates.IndiaNotch.instance,
								Types.Product.MatDesign.ProductID.Templates.Persian.instance,
								Types.Product.MatDesign.ProductID.Templates.Grecian.instance,
								Types.Product.MatDesign.ProductID.Templates.GrecianNotch.instance,
								Types.Product.MatDesign.ProductID.Templates.Imperial.instance,
								Types.Product.MatDesign.ProductID.Templates.IndiaNotchTop.instance,
								Types.Product.MatDesign.ProductID.Templates.Nouveau1OV.instance,
								Types.Product.MatDesign.ProductID.Templates.Nouveau2OV.instance,
								Types.Product.MatDesign.ProductID.Templates.NouveauPillar.instance,
								Types.Product.MatDesign.ProductID.Templates.Heart.instance,
								Types.Product.MatDesign.ProductID.Templates.Diamond.instance,
								Types.Product.MatDesign.ProductID.Templates.Leaf.instance,
								Types.Product.MatDesign.ProductID.Templates.Triangle.instance,
								Types.Product.MatDesign.ProductID.Templates.Fan.instance,
								Types.Product.MatDesign.ProductID.Templates.Star.instance,
								Types.Product.MatDesign.ProductID.Templates.Pennant.instance,
								Types.Product.MatDesign.ProductID.Templates.Heart2.instance,
								Types.Product.MatDesign.ProductID.Templates.Fan2.instance,
								Types.Product.MatDesign.ProductID.Templates.ArrowHead.instance,
								Types.Product.MatDesign.ProductID.Templates.Western.instance,
								Types.Product.MatDesign.ProductID.Templates.Durango.instance,
								Types.Product.MatDesign.ProductID.Templates.Taos.instance,
								Types.Product.MatDesign.ProductID.Templates.Navajo.instance,
								Types.Product.MatDesign.ProductID.Templates.ArrowHdSm.instance,
								Types.Product.MatDesign.ProductID.Templates.WesternTop.instance,
								Types.Product.MatDesign.ProductID.Templates.DurangoTop.instance,
								Types.Product.MatDesign.ProductID.Templates.TaosTop.instance,
								Types.Product.MatDesign.ProductID.Templates.NavajoTop.instance,
								Types.Product.MatDesign.ProductID.Templates.ArrowHdTop.instance,
								Types.Product.MatDesign.ProductID.Templates.SmArrowTop.instance,
								Types.Product.MatDesign.ProductID.Templates.FrStairTop.instance,
								Types.Product.MatDesign.ProductID.Templates.Spike.instance,
								Types.Product.MatDesign.ProductID.Templates.OVRectKey.instance,
								Types.Product.MatDesign.ProductID.Templates.OVOvalKey.instance,
								Types.Product.MatDesign.ProductID.Templates.InsetRectR.instance,
								Types.Product.MatDesign.ProductID.Templates.InsetRectL.instance,
								Types.Product.MatDesign.ProductID.Templates.Newspaper.instance,
								Types.Product.MatDesign.ProductID.Templates.OVRectNP.instance,
								Types.Product.MatDesign.ProductID.Templates.OVOvalNP.instance,
								Types.Product.MatDesign.ProductID.Templates.OVRectNP2.instance,
								Types.Product.MatDesign.ProductID.Templates.OVRectRBNP.instance,
								Types.Product.MatDesign.ProductID.Templates.OVOvalRBNP.instance,
								Types.Product.MatDesign.ProductID.Templates.OpenVG.instance,
								Types.Product.MatDesign.ProductID.Templates.ClosedVG.instance,
								Types.Product.MatDesign.ProductID.Templates.DoubleVG.instance,
								Types.Product.MatDesign.ProductID.Templates.OvalOpenVG.instance,
								Types.Product.MatDesign.ProductID.Templates.FrStairOV.instance,
								Types.Product.MatDesign.ProductID.Templates.RectangleRB.instance,
								Types.Product.MatDesign.ProductID.Templates.OvalRB.instance,
								Types.Product.MatDesign.ProductID.Templates.OctagonRB.instance,
								Types.Product.MatDesign.ProductID.Templates.RectOVRB.instance,
								Types.Product.MatDesign.ProductID.Templates.OvalOVRB.instance,
								Types.Product.MatDesign.ProductID.Templates.RectRBTop.instance,
								Types.Product.MatDesign.ProductID.Templates.DecoCV.instance,
								Types.Product.MatDesign.ProductID.Templates.FourSquareCV.instance,
								Types.Product.MatDesign.ProductID.Templates.OVRoman.instance,
								Types.Product.MatDesign.ProductID.Templates.OVGothic.instance,
								Types.Product.MatDesign.ProductID.Templates.RectangleNP.instance,
								Types.Product.MatDesign.ProductID.Templates.OvalNP.instance,
								Types.Product.MatDesign.ProductID.Templates.OctagonNP.instance,
								Types.Product.MatDesign.ProductID.Templates.HalfRoundNP.instance,
								Types.Product.MatDesign.ProductID.Templates.FrStairNP.instance,
								Types.Product.MatDesign.ProductID.Templates.RectangleKey.instance,
								Types.Product.MatDesign.ProductID.Templates.OvalKey.instance,
								Types.Product.MatDesign.ProductID.Templates.OctagonKey.instance,
								Types.Product.MatDesign.ProductID.Templates.HalfRndKey.instance,
								Types.Product.MatDesign.ProductID.Templates.FrStairKey.instance,
								Types.Product.MatDesign.ProductID.Templates.RectangleInset.instance,
								Types.Product.MatDesign.ProductID.Templates.OvalInset.instance,
								Types.Product.MatDesign.ProductID.Templates.OctagonInset.instance,
								Types.Product.MatDesign.ProductID.Templates.HalfRndInset.instance,
								Types.Product.MatDesign.ProductID.Templates.FrStairInset.instance
							};
						}
						/// <summary>
						/// Delegates to GetChildren, so each read allocates a new list; hold the
						/// result in a local when iterating it more than once.
						/// </summary>
						public ArrayList Children { get { return GetChildren(); } }
						/// <summary>
						/// Shared singleton of the Templates node. Static field initializers run in
						/// textual order, so this object is built before guid and parentID below
						/// are assigned, and constructor code that read those fields would see
						/// their default values.
						/// </summary>
						public static Templates instance=new Templates();
						/// <summary>
						/// Identifier of the Templates node itself. Each child's parentID repeats
						/// this exact literal, so changing it here requires the same change in
						/// every child, or their Parent lookups will stop resolving to this node.
						/// </summary>
						public static readonly Guid guid=new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						/// <summary>
						/// Identifier of the node above Templates, used when walking up the tree
						/// through Types.TypeFromID.
						/// </summary>
						public static readonly Guid parentID=new Guid("8f3686d6-15a2-47a4-ab95-0cfc59dcd3cb");
						/// <summary>
						/// Leaf shape with no children. Because the constructor is private,
						/// instances come only from the instance field and from GetLeafSubtypes.
						/// The other shape classes below follow this same layout, differing only in
						/// their constants and the types named in IsA.
						/// </summary>
						public class Rectangle : MasterType {
							public const string name = "Rectangle" ;
							/// <summary>
							/// Dotted path of nested class names under Types, ending in name; it is
							/// kept as text and is not derived from reflection.
							/// </summary>
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Rectangle" ;
							/// <summary>
							/// Text form of the same GUID parsed into guid below. GuidString and
							/// Guid read the two fields separately, so the literals must stay
							/// identical.
							/// </summary>
							public const string guidstring = "a1924ae6-e93e-452b-b9a4-21b1f747e23a" ;
							/// <summary>
							/// First ordinal of the series. Ordinals are fixed constants, not
							/// positions, so inserting a shape into GetChildren does not renumber
							/// anything.
							/// </summary>
							public const long ordinal = 101 ;
							/// <summary>
							/// String form of the number passed to GetLocaleString in toString; the
							/// two are separate literals, and an edit to one must be made to the
							/// other.
							/// </summary>
							public const string resourceID = "2129" ;
							/// <summary>
							/// Private, so outside code cannot create extra Rectangle objects; the
							/// class itself creates them through instance and GetLeafSubtypes.
							/// </summary>
							Rectangle() {}
							/// <summary>
							/// Forwards to the static toString, so the display text is the same
							/// whether or not a caller has an instance.
							/// </summary>
							public override string ToString() { return toString(); }
							/// <summary>
							/// Fetches the text from Localization on every call with the numeric
							/// form of resourceID; nothing is cached in this class.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2129); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							/// <summary>
							/// Returns the static guid field, so every Rectangle object, including
							/// those made by GetLeafSubtypes, reports the same identifier.
							/// </summary>
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							/// <summary>
							/// Resolves on every read by passing parentID's string form to
							/// Types.TypeFromID. With parentID equal to Templates.guid, this is
							/// expected to yield the Templates node.
							/// </summary>
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// True for this exact type and for each enclosing class up to
							/// Types.Product, so it tests the nesting chain, not inheritance.
							/// IsA(typeof(MasterType)) is false although the class derives from
							/// MasterType, and Types itself is also false. Exact equality means a
							/// type derived from Rectangle would not match either.
							/// </summary>
							public bool IsA( Type t ) { return ( ( t == typeof(Types.Product.MatDesign.ProductID.Templates.Rectangle) ) || ( t == typeof(Types.Product.MatDesign.ProductID.Templates) ) || ( t == typeof(Types.Product.MatDesign.ProductID) ) || ( t == typeof(Types.Product.MatDesign) ) || ( t == typeof(Types.Product) ) ); }
							/// <summary>
							/// A leaf is its own only leaf subtype. The list holds one newly
							/// constructed object that is distinct from instance, so match entries
							/// by Guid or GetType rather than by reference.
							/// </summary>
							public static ArrayList GetLeafSubtypes() {
								return new ArrayList {
									new Types.Product.MatDesign.ProductID.Templates.Rectangle()
								};
							}
							/// <summary>
							/// Calls GetLeafSubtypes on each read, so every access yields a new
							/// list and a new Rectangle object.
							/// </summary>
							public ArrayList Leaves { get { return GetLeafSubtypes(); } }

							/// <summary>
							/// Leaf node: returns an empty list, and a new one per call, so a
							/// caller adding to it affects nothing else.
							/// </summary>
							public static ArrayList GetChildren() {
								return new ArrayList();
							}
							public ArrayList Children { get { return GetChildren(); } }
							/// <summary>
							/// Built before guid and parentID are initialized. The empty
							/// constructor does not read them, so the order is harmless as long as
							/// the constructor stays empty.
							/// </summary>
							public static Rectangle instance=new Rectangle();
							/// <summary>
							/// Parsed from the same literal as guidstring.
							/// </summary>
							public static readonly Guid guid=new Guid("a1924ae6-e93e-452b-b9a4-21b1f747e23a");
							/// <summary>
							/// Same literal as Templates.guid; this value is what makes Parent lead
							/// back to the Templates node.
							/// </summary>
							public static readonly Guid parentID=new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>
						/// Second shape in GetChildren, following Rectangle's layout with its own
						/// GUID, ordinal and resource.
						/// </summary>
						public class Oval : MasterType {
							public const string name = "Oval" ;
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Oval" ;
							public const string guidstring = "003570df-7b58-4a3a-ae80-bbb00b3cf1b1" ;
							/// <summary>
							/// One step after Rectangle's 101.
							/// </summary>
							public const long ordinal = 102 ;
							public const string resourceID = "2110" ;
							Oval() {}
							public override string ToString() { return toString(); }
							/// <summary>
							/// Passes 2110, which must stay equal to resourceID above.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2110); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// Same chain test as Rectangle's, with Oval as the first type
							/// compared.
							/// </summary>
							public bool IsA( Type t ) { return ( ( t == typeof(Types.Product.MatDesign.ProductID.Templates.Oval) ) || ( t == typeof(Types.Product.MatDesign.ProductID.Templates) ) || ( t == typeof(Types.Product.MatDesign.ProductID) ) || ( t == typeof(Types.Product.MatDesign) ) || ( t == typeof(Types.Product) ) ); }
							/// <summary>
							/// The single entry is a new Oval from the private constructor, not the
							/// instance singleton.
							/// </summary>
							public static ArrayList GetLeafSubtypes() {
								return new ArrayList {
									new Types.Product.MatDesign.ProductID.Templates.Oval()
								};
							}
							public ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public static ArrayList GetChildren() {
								return new ArrayList();
							}
							public ArrayList Children { get { return GetChildren(); } }
							public static Oval instance=new Oval();
							public static readonly Guid guid=new Guid("003570df-7b58-4a3a-ae80-bbb00b3cf1b1");
							/// <summary>
							/// Repeats Templates.guid, so Oval's Parent resolves to the same node
							/// as Rectangle's.
							/// </summary>
							public static readonly Guid parentID=new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>
						/// Third shape listed in GetChildren, with ordinal 103.
						/// </summary>
						public class Octagon : MasterType {
							public const string name = "Octagon" ;
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Octagon" ;
							public const string guidstring = "2100d4b7-1b6c-4e12-961d-b3d5aac4d8ab" ;
							public const long ordinal = 103 ;
							public const string resourceID = "2086" ;
							Octagon() {}
							public override string ToString() { return toString(); }
							/// <summary>
							/// Looks up resource 2086 on each call, matching resourceID.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2086); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							/// <summary>
							/// A new TypeFromID lookup on every read; cache the result if Parent is
							/// used in a loop.
							/// </summary>
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// Returns false for sibling shapes such as Oval, since none of the
							/// compared types is another leaf.
							/// </summary>
							public bool IsA( Type t ) { return ( ( t == typeof(Types.Product.MatDesign.ProductID.Templates.Octagon) ) || ( t == typeof(Types.Product.MatDesign.ProductID.Templates) ) || ( t == typeof(Types.Product.MatDesign.ProductID) ) || ( t == typeof(Types.Product.MatDesign) ) || ( t == typeof(Types.Product) ) ); }
							public static ArrayList GetLeafSubtypes() {
								return new ArrayList {
									new Types.Product.MatDesign.ProductID.Templates.Octagon()
								};
							}
							public ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public static ArrayList GetChildren() {
								return new ArrayList();
							}
							public ArrayList Children { get { return GetChildren(); } }
							/// <summary>
							/// Initialized ahead of guid in textual order; Octagon's constructor is
							/// empty, so it does not depend on guid being set.
							/// </summary>
							public static Octagon instance=new Octagon();
							public static readonly Guid guid=new Guid("2100d4b7-1b6c-4e12-961d-b3d5aac4d8ab");
							public static readonly Guid parentID=new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>
						/// Fourth shape in GetChildren, with ordinal 104.
						/// </summary>
						public class RoundCorner : MasterType {
							public const string name = "RoundCorner" ;
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.RoundCorner" ;
							public const string guidstring = "7d87173b-5a18-45f4-bf64-0845db752399" ;
							public const long ordinal = 104 ;
							public const string resourceID = "2136" ;
							RoundCorner() {}
							public override string ToString() { return toString(); }
							/// <summary>
							/// Resource 2136 is passed as a number, while resourceID keeps it as
							/// text; the two must agree.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2136); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// Chain test naming RoundCorner first; any type outside this five-type
							/// chain gives false.
							/// </summary>
							public bool IsA( Type t ) { return ( ( t == typeof(Types.Product.MatDesign.ProductID.Templates.RoundCorner) ) || ( t == typeof(Types.Product.MatDesign.ProductID.Templates) ) || ( t == typeof(Types.Product.MatDesign.ProductID) ) || ( t == typeof(Types.Product.MatDesign) ) || ( t == typeof(Types.Product) ) ); }
							public static ArrayList GetLeafSubtypes() {
								return new ArrayList {
									new Types.Product.MatDesign.ProductID.Templates.RoundCorner()
								};
							}
							public ArrayList Leaves { get { return GetLeafSubtypes(); } }

							/// <summary>
							/// No nested shapes, so the list is always empty.
							/// </summary>
							public static ArrayList GetChildren() {
								return new ArrayList();
							}
							public ArrayList Children { get { return GetChildren(); } }
							public static RoundCorner instance=new RoundCorner();
							public static readonly Guid guid=new Guid("7d87173b-5a18-45f4-bf64-0845db752399");
							public static readonly Guid parentID=new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>
						/// Fifth shape in GetChildren, with ordinal 105.
						/// </summary>
						public class FrenchStair : MasterType {
							public const string name = "FrenchStair" ;
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.FrenchStair" ;
							public const string guidstring = "3e3814d8-e9dc-4990-ba8a-578e6975d4e4" ;
							/// <summary>
							/// Ordinal 105 continues the run that begins at Rectangle's 101.
							/// </summary>
							public const long ordinal = 105 ;
							public const string resourceID = "2047" ;
							FrenchStair() {}
							public override string ToString() { return toString(); }
							/// <summary>
							/// Localized text comes from resource 2047, matching resourceID.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2047); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							public bool IsA( Type t ) { return ( ( t == typeof(Types.Product.MatDesign.ProductID.Templates.FrenchStair) ) || ( t == typeof(Types.Product.MatDesign.ProductID.Templates) ) || ( t == typeof(Types.Product.MatDesign.ProductID) ) || ( t == typeof(Types.Product.MatDesign) ) || ( t == typeof(Types.Product) ) ); }
							public static ArrayList GetLeafSubtypes() {
								// The single FrenchStair in this list is a new object per call,
								// separate from the singleton in GetChildren.
								return new ArrayList {
									new Types.Product.MatDesign.ProductID.Templates.FrenchStair()
								};
							}
							public ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public static ArrayList GetChildren() {
								return new ArrayList();
							}
							public ArrayList Children { get { return GetChildren(); } }
							public static FrenchStair instance=new FrenchStair();
							public static readonly Guid guid=new Guid("3e3814d8-e9dc-4990-ba8a-578e6975d4e4");
							/// <summary>
							/// Parent identifier equal to Templates.guid, as in the shapes above.
							/// </summary>
							public static readonly Guid parentID=new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>
						/// Sixth shape in GetChildren, with ordinal 106.
						/// </summary>
						public class Mixed : MasterType {
							public const string name = "Mixed" ;
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Mixed" ;
							public const string guidstring = "c526cbd0-4d03-4208-a1e8-3b7716caf6a9" ;
							public const long ordinal = 106 ;
							/// <summary>
							/// Resource number 547; like the others, it is duplicated as the
							/// integer argument in toString.
							/// </summary>
							public const string resourceID = "547" ;
							Mixed() {}
							public override string ToString() { return toString(); }
							/// <summary>
							/// Must pass the same number as resourceID, here 547.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(547); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							public bool IsA( Type t ) { return ( ( t == typeof(Types.Product.MatDesign.ProductID.Templates.Mixed) ) || ( t == typeof(Types.Product.MatDesign.ProductID.Templates) ) || ( t == typeof(Types.Product.MatDesign.ProductID) ) || ( t == typeof(Types.Product.MatDesign) ) || ( t == typeof(Types.Product) ) ); }
							public static ArrayList GetLeafSubtypes() {
								return new ArrayList {
									new Types.Product.MatDesign.ProductID.Templates.Mixed()
								};
							}
							public ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public static ArrayList GetChildren() {
								return new ArrayList();
							}
							public ArrayList Children { get { return GetChildren(); } }
							/// <summary>
							/// Static singleton that Templates.GetChildren places at index 5.
							/// </summary>
							public static Mixed instance=new Mixed();
							public static readonly Guid guid=new Guid("c526cbd0-4d03-4208-a1e8-3b7716caf6a9");
							public static readonly Guid parentID=new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>
						/// Seventh shape in GetChildren, with ordinal 107.
						/// </summary>
						public class Fillet : MasterType {
							public const string name = "Fillet" ;
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Fillet" ;
							public const string guidstring = "7c7adb5e-d99f-4e0b-9790-da4169855115" ;
							public const long ordinal = 107 ;
							public const string resourceID = "1378" ;
							Fillet() {}
							public override string ToString() { return toString(); }
							/// <summary>
							/// Resource 1378, kept in step with resourceID.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(1378); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// Chain test with Fillet first, so a type check against Templates or
							/// Product succeeds for Fillet objects.
							/// </summary>
							public bool IsA( Type t ) { return ( ( t == typeof(Types.Product.MatDesign.ProductID.Templates.Fillet) ) || ( t == typeof(Types.Product.MatDesign.ProductID.Templates) ) || ( t == typeof(Types.Product.MatDesign.ProductID) ) || ( t == typeof(Types.Product.MatDesign) ) || ( t == typeof(Types.Product) ) ); }
							public static ArrayList GetLeafSubtypes() {
								return new ArrayList {
									new Types.Product.MatDesign.ProductID.Templates.Fillet()
								};
							}
							public ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public static ArrayList GetChildren() {
								return new ArrayList();
							}
							public ArrayList Children { get { return GetChildren(); } }
							/// <summary>
							/// Singleton placed at index 6 of Templates.GetChildren.
							/// </summary>
							public static Fillet instance=new Fillet();
							public static readonly Guid guid=new Guid("7c7adb5e-d99f-4e0b-9790-da4169855115");
							public static readonly Guid parentID=new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>
						/// Eighth shape in GetChildren, with ordinal 108.
						/// </summary>
						public class ReservedArea : MasterType {
							public const string name = "ReservedArea" ;
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.ReservedArea" ;
							public const string guidstring = "2d9d74b0-ec68-47ae-b2cc-081940e7ea96" ;
							/// <summary>
							/// Ordinal 108 is the last of the contiguous run 101 to 108.
							/// </summary>
							public const long ordinal = 108 ;
							public const string resourceID = "2189" ;
							ReservedArea() {}
							public override string ToString() { return toString(); }
							/// <summary>
							/// Looks up resource 2189 on each call.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2189); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							public bool IsA( Type t ) { return ( ( t == typeof(Types.Product.MatDesign.ProductID.Templates.ReservedArea) ) || ( t == typeof(Types.Product.MatDesign.ProductID.Templates) ) || ( t == typeof(Types.Product.MatDesign.ProductID) ) || ( t == typeof(Types.Product.MatDesign) ) || ( t == typeof(Types.Product) ) ); }
							public static ArrayList GetLeafSubtypes() {
								return new ArrayList {
									new Types.Product.MatDesign.ProductID.Templates.ReservedArea()
								};
							}
							public ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public static ArrayList GetChildren() {
								return new ArrayList();
							}
							public ArrayList Children { get { return GetChildren(); } }
							/// <summary>
							/// Singleton placed at index 7 of Templates.GetChildren.
							/// </summary>
							public static ReservedArea instance=new ReservedArea();
							public static readonly Guid guid=new Guid("2d9d74b0-ec68-47ae-b2cc-081940e7ea96");
							public static readonly Guid parentID=new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
						/// <summary>
						/// Ninth shape in GetChildren, whose ordinal breaks the contiguous run.
						/// </summary>
						public class Quad : MasterType {
							public const string name = "Quad" ;
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Quad" ;
							public const string guidstring = "49d6a5ba-8cdd-43d8-b165-01a10e264eca" ;
							/// <summary>
							/// 111 rather than 109 although Quad directly follows ReservedArea
							/// (108) in GetChildren, so code must not assume ordinals are
							/// consecutive or equal 101 plus the list index.
							/// </summary>
							public const long ordinal = 111 ;
							public const string resourceID = "2156" ;
							Quad() {}
							public override string ToString() { return toString(); }
							/// <summary>
							/// Resource 2156, kept in step with resourceID.
							/// </summary>
							public static string toString() { return Localization.GetLocaleString(2156); }
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// Chain test with Quad first, same five types as the other shapes.
							/// </summary>
							public bool IsA( Type t ) { return ( ( t == typeof(Types.Product.MatDesign.ProductID.Templates.Quad) ) || ( t == typeof(Types.Product.MatDesign.ProductID.Templates) ) || ( t == typeof(Types.Product.MatDesign.ProductID) ) || ( t == typeof(Types.Product.MatDesign) ) || ( t == typeof(Types.Product) ) ); }
							public static ArrayList GetLeafSubtypes() {
								return new ArrayList {
									new Types.Product.MatDesign.ProductID.Templates.Quad()
								};
							}
							public ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public static ArrayList GetChildren() {
								return new ArrayList();
							}
							public ArrayList Children { get { return GetChildren(); } }
							/// <summary>
							/// Singleton placed at index 8 of Templates.GetChildren.
							/// </summary>
							public static Quad instance=new Quad();
							public static readonly Guid guid=new Guid("49d6a5ba-8cdd-43d8-b165-01a10e264eca");
							/// <summary>
							/// Repeats Templates.guid, so Quad's Parent resolves to the Templates
							/// node like the other shapes' Parent.
							/// </summary>
							public static readonly Guid parentID=new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
						}
					}
				}
			}
		}
	}
}
