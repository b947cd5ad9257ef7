/*
 * Builds a fixed tree of product categories out of nested classes. Each category gets one shared
 * object and a set of constant identity values: a name, a dotted path, a GUID, an ordinal and a
 * localization number. Categories link upward by storing their parent's GUID, which
 * Types.TypeFromID resolves on demand. They link downward through static lists of direct children
 * and of leaf objects. IsA tests ancestry by exact comparison against the enclosing C# types, and
 * ToString returns a localized label from Localization.GetLocaleString. All static fields are set
 * in each class's type initializer, so a GUID literal that fails to parse breaks the first use of
 * that class.
 */
namespace Torriro.Common.Core
{
	using System;
	using System.Collections;
	
	public abstract partial class Types
	{
		public partial class Product : MasterType {
			public partial class MatDesign : MasterType {
				public partial class ProductID : MasterType {
					public partial class Templates : MasterType {
						public partial class OctagonInset : MasterType {
							#region Public Static Fields
							/// <summary>
							/// Shared object for OctagonInset. Its parentID below is the same GUID
							/// that HalfRndInset and FrStairInset carry, which groups the three
							/// under one parent.
							/// </summary>
							public static Product.MatDesign.ProductID.Templates.OctagonInset instance = new Product.MatDesign.ProductID.Templates.OctagonInset();
							/// <summary>
							/// The Guid constructor parses this literal once, during type
							/// initialization. A malformed literal would throw there and reach
							/// callers as a TypeInitializationException on first use of the class.
							/// </summary>
							public static readonly Guid guid = new Guid("7f769e67-9756-4b36-b3e8-b7b22811799c");
							public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
							#endregion
						}
						/// <summary>
						/// Leaf category under Templates: it has no children, and its leaf list
						/// holds only an object of its own type. Its identity values are
						/// compile-time constants, so assemblies compiled against them embed
						/// copies, and changing one means rebuilding those consumers.
						/// </summary>
						public class HalfRndInset : MasterType {
							#region Public Static Fields
							// For identifying a type
							public const string name = "HalfRndInset";
							/// <summary>
							/// The path starts at Types and adds one segment per enclosing class.
							/// It is written by hand rather than taken from reflection, so it must
							/// be kept in step with the nesting if the class moves.
							/// </summary>
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.HalfRndInset";
							/// <summary>
							/// Text from which the static guid field is parsed, so GuidString and
							/// Guid describe the same identifier for this class.
							/// </summary>
							public const string guidstring = "34d21eb2-57f8-41f4-b7c6-530df2d20e0a";
							/// <summary>
							/// Sibling leaves under Templates use consecutive ordinals: 914 here
							/// and 915 for FrStairInset.
							/// </summary>
							public const long ordinal = 914;
							/// <summary>
							/// String form of the localization number. toString passes the integer
							/// 2056 as a separate literal, so both must change together.
							/// </summary>
							public const string resourceID = "2056"; 
							#endregion
							
							#region Private Constructors
							// Cannot be instantiated outside this class
							private HalfRndInset() {} 
							#endregion
							
							#region Public Methods    
							/// <summary>
							/// Gives the localized label, not the type name, so the text changes
							/// with the active locale. Use Name when a stable identifier is needed.
							/// </summary>
							public override string ToString() { return toString();}
							/// <summary>
							/// Static form lets callers get the label without touching the shared
							/// instance.
							/// </summary>
							public static string toString(){
								return Localization.GetLocaleString(2056); // HalfRndInset
							}
							
							public string Name {
								get { return name; }
							}
							
							public string FullName {
								get { return fullName; }
							}
							
							public string GuidString {
								get { return guidstring; }
							}
							
							/// <summary>
							/// Returns the static value parsed once at type initialization, not a
							/// new parse on each read.
							/// </summary>
							public Guid Guid {
								get { return guid; }
							}
							
							public long Ordinal {
								get { return ordinal; }
							}
							
							public Guid ParentID {
								get { return parentID; }
							}
							
							/// <summary>
							/// Each read converts parentID to its default lowercase hyphenated
							/// text, e.g. 650dc0c0-c2fb-4b43-aeac-7c12ffb69510, and looks that text
							/// up through Types.TypeFromID. The result therefore depends on that
							/// lookup, not on the C# nesting.
							/// </summary>
							public MasterType Parent {
								get { return Types.TypeFromID(parentID.ToString()); }
							}
							
							public string ResourceID {
								get { return resourceID; }
							}
							
							/// <summary>
							/// Ancestry test by exact Type equality against this class and its four
							/// enclosing categories; inheritance plays no part.
							/// IsA(typeof(MasterType)) and IsA(typeof(Types)) return false, and so
							/// does the sibling typeof(FrStairInset). Adding a nesting level means
							/// adding a clause here.
							/// </summary>
							public bool IsA(Type t){
								return	t == typeof(Product.MatDesign.ProductID.Templates.HalfRndInset) ||
								t == typeof(Product.MatDesign.ProductID.Templates) ||
								t == typeof(Product.MatDesign.ProductID) ||
								t == typeof(Product.MatDesign) ||
								t == typeof(Product);
							}
							
							/// <summary>
							/// A leaf counts itself as its only leaf. The list holds a newly
							/// constructed object, not the static instance, so a reference
							/// comparison of that element with instance gives false. Each call also
							/// builds a new ArrayList.
							/// </summary>
							public static ArrayList GetLeafSubtypes() {
								return new ArrayList {
								new Product.MatDesign.ProductID.Templates.HalfRndInset()};
							}
							
							/// <summary>
							/// Empty because a leaf has no subcategories. A fresh list is returned
							/// per call, so adding to it changes nothing shared.
							/// </summary>
							public static ArrayList GetChildren() {
								return new ArrayList {
								};
							}
							
							/// <summary>
							/// Leaves and Children are instance wrappers over the static builders,
							/// so every read allocates new lists.
							/// </summary>
							public ArrayList Leaves {
								get { return GetLeafSubtypes(); }
							}
							
							public ArrayList Children {
								get { return GetChildren(); }
							}
							#endregion
							
							#region Public Static Fields
							/// <summary>
							/// Static initializers run in textual order, so instance is built
							/// before guid and parentID are assigned. That is harmless here because
							/// the private constructor reads neither field.
							/// </summary>
							public static Product.MatDesign.ProductID.Templates.HalfRndInset instance = new Product.MatDesign.ProductID.Templates.HalfRndInset();
							public static readonly Guid guid = new Guid(guidstring);
							/// <summary>
							/// Same parent GUID as OctagonInset and FrStairInset.
							/// </summary>
							public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
							#endregion    
						}
						/// <summary>
						/// Sibling leaf of HalfRndInset with the same members. Only its identity
						/// constants and its localization number 2041 differ, and its IsA chain
						/// also stops at Templates.
						/// </summary>
						public class FrStairInset : MasterType {
							#region Public Static Fields
							// For identifying a type
							public const string name = "FrStairInset";
							public const string fullName = "Types.Product.MatDesign.ProductID.Templates.FrStairInset";
							public const string guidstring = "32ddc5a9-e896-491b-8bdb-371463cfce67";
							public const long ordinal = 915;
							/// <summary>
							/// Kept equal to the integer 2041 that toString below passes to
							/// Localization.GetLocaleString.
							/// </summary>
							public const string resourceID = "2041"; 
							#endregion
							
							#region Private Constructors
							// Cannot be instantiated outside this class
							private FrStairInset() {} 
							#endregion
							
							#region Public Methods    
							public override string ToString() { return toString();}
							public static string toString(){
								return Localization.GetLocaleString(2041); // FrStairInset
							}
							
							public string Name {
								get { return name; }
							}
							
							public string FullName {
								get { return fullName; }
							}
							
							public string GuidString {
								get { return guidstring; }
							}
							
							public Guid Guid {
								get { return guid; }
							}
							
							public long Ordinal {
								get { return ordinal; }
							}
							
							public Guid ParentID {
								get { return parentID; }
							}
							
							public MasterType Parent {
								get { return Types.TypeFromID(parentID.ToString()); }
							}
							
							public string ResourceID {
								get { return resourceID; }
							}
							
							/// <summary>
							/// Accepts FrStairInset, Templates, ProductID, MatDesign and Product.
							/// For example, IsA(typeof(HalfRndInset)) is false even though the two
							/// share a parent GUID.
							/// </summary>
							public bool IsA(Type t){
								return	t == typeof(Product.MatDesign.ProductID.Templates.FrStairInset) ||
								t == typeof(Product.MatDesign.ProductID.Templates) ||
								t == typeof(Product.MatDesign.ProductID) ||
								t == typeof(Product.MatDesign) ||
								t == typeof(Product);
							}
							
							/// <summary>
							/// The private constructor is reachable here because the call sits
							/// inside the class. The result is one new FrStairInset, separate from
							/// instance.
							/// </summary>
							public static ArrayList GetLeafSubtypes() {
								return new ArrayList {
								new Product.MatDesign.ProductID.Templates.FrStairInset()};
							}
							
							public static ArrayList GetChildren() {
								return new ArrayList {
								};
							}
							
							public ArrayList Leaves {
								get { return GetLeafSubtypes(); }
							}
							
							public ArrayList Children {
								get { return GetChildren(); }
							}
							#endregion
							
							#region Public Static Fields
							public static Product.MatDesign.ProductID.Templates.FrStairInset instance = new Product.MatDesign.ProductID.Templates.FrStairInset();
							public static readonly Guid guid = new Guid(guidstring);
							/// <summary>
							/// Matches the parentID of the other Templates leaves, so Parent
							/// resolves the same GUID for each of them.
							/// </summary>
							public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
							#endregion    
						}
					}
					/// <summary>
					/// Leaf directly under ProductID rather than under Templates. Its IsA chain is
					/// therefore one level shorter, and its parentID differs from that of the
					/// Templates leaves.
					/// </summary>
					public class AdditionalOpening : MasterType {
						#region Public Static Fields
						// For identifying a type
						public const string name = "AdditionalOpening";
						public const string fullName = "Types.Product.MatDesign.ProductID.AdditionalOpening";
						public const string guidstring = "c175c6fa-108b-424c-8e80-2245a8b8920f";
						/// <summary>
						/// Numbering at this level runs 5 to 9 for AdditionalOpening, Vgroove,
						/// Deboss, OvalOutside and FloatLayer, while the Templates leaves use 914
						/// and 915.
						/// </summary>
						public const long ordinal = 5;
						public const string resourceID = "20354"; 
						#endregion
						
						#region Private Constructors
						// Cannot be instantiated outside this class
						private AdditionalOpening() {} 
						#endregion
						
						#region Public Methods    
						public override string ToString() { return toString();}
						public static string toString(){
							return Localization.GetLocaleString(20354); // AdditionalOpening
						}
						
						public string Name {
							get { return name; }
						}
						
						public string FullName {
							get { return fullName; }
						}
						
						public string GuidString {
							get { return guidstring; }
						}
						
						public Guid Guid {
							get { return guid; }
						}
						
						public long Ordinal {
							// Returns the literal 5 instead of the ordinal constant. The two agree
							// now, so a change to one must be copied to the other.
							get { return 5; }
						}
						
						public Guid ParentID {
							get { return parentID; }
						}
						
						public MasterType Parent {
							get { return Types.TypeFromID(parentID.ToString()); }
						}
						
						public string ResourceID {
							get { return resourceID; }
						}
						
						/// <summary>
						/// Four accepted types: itself, ProductID, MatDesign and Product.
						/// typeof(Templates) gives false because this class is not nested in
						/// Templates.
						/// </summary>
						public bool IsA(Type t){
							return	t == typeof(Product.MatDesign.ProductID.AdditionalOpening) ||
							t == typeof(Product.MatDesign.ProductID) ||
							t == typeof(Product.MatDesign) ||
							t == typeof(Product);
						}
						
						/// <summary>
						/// One-element list holding a new AdditionalOpening, mirroring the
						/// Templates leaves.
						/// </summary>
						public static ArrayList GetLeafSubtypes() {
							return new ArrayList {
							new Product.MatDesign.ProductID.AdditionalOpening()};
						}
						
						public static ArrayList GetChildren() {
							return new ArrayList {
							};
						}
						
						public ArrayList Leaves {
							get { return GetLeafSubtypes(); }
						}
						
						public ArrayList Children {
							get { return GetChildren(); }
						}
						#endregion
						
						#region Public Static Fields
						public static Product.MatDesign.ProductID.AdditionalOpening instance = new Product.MatDesign.ProductID.AdditionalOpening();
						public static readonly Guid guid = new Guid(guidstring);
						/// <summary>
						/// Shared by all five classes declared directly under ProductID in this
						/// file, so each one's Parent resolves the same GUID.
						/// </summary>
						public static readonly Guid parentID = new Guid("8f3686d6-15a2-47a4-ab95-0cfc59dcd3cb");
						#endregion    
					}
					/// <summary>
					/// Leaf under ProductID with ordinal 6 and localization number 209. It matches
					/// AdditionalOpening member for member.
					/// </summary>
					public class Vgroove : MasterType {
						#region Public Static Fields
						// For identifying a type
						public const string name = "Vgroove";
						public const string fullName = "Types.Product.MatDesign.ProductID.Vgroove";
						public const string guidstring = "4313d5e6-13f4-46f3-ba41-38cf04162ea2";
						public const long ordinal = 6;
						public const string resourceID = "209"; 
						#endregion
						
						#region Private Constructors
						// Cannot be instantiated outside this class
						private Vgroove() {} 
						#endregion
						
						#region Public Methods    
						public override string ToString() { return toString();}
						public static string toString(){
							// The integer here must stay equal to the resourceID text "209".
							return Localization.GetLocaleString(209); // Vgroove
						}
						
						public string Name {
							get { return name; }
						}
						
						public string FullName {
							get { return fullName; }
						}
						
						public string GuidString {
							get { return guidstring; }
						}
						
						public Guid Guid {
							get { return guid; }
						}
						
						public long Ordinal {
							// Literal 6 mirrors the ordinal constant; edit both together.
							get { return 6; }
						}
						
						public Guid ParentID {
							get { return parentID; }
						}
						
						public MasterType Parent {
							get { return Types.TypeFromID(parentID.ToString()); }
						}
						
						public string ResourceID {
							get { return resourceID; }
						}
						
						public bool IsA(Type t){
							return	t == typeof(Product.MatDesign.ProductID.Vgroove) ||
							t == typeof(Product.MatDesign.ProductID) ||
							t == typeof(Product.MatDesign) ||
							t == typeof(Product);
						}
						
						public static ArrayList GetLeafSubtypes() {
							return new ArrayList {
							new Product.MatDesign.ProductID.Vgroove()};
						}
						
						public static ArrayList GetChildren() {
							return new ArrayList {
							};
						}
						
						public ArrayList Leaves {
							get { return GetLeafSubtypes(); }
						}
						
						public ArrayList Children {
							get { return GetChildren(); }
						}
						#endregion
						
						#region Public Static Fields
						public static Product.MatDesign.ProductID.Vgroove instance = new Product.MatDesign.ProductID.Vgroove();
						public static readonly Guid guid = new Guid(guidstring);
						public static readonly Guid parentID = new Guid("8f3686d6-15a2-47a4-ab95-0cfc59dcd3cb");
						#endregion    
					}
					/// <summary>
					/// Leaf under ProductID with ordinal 7; same members and parent GUID as its
					/// siblings.
					/// </summary>
					public class Deboss : MasterType {
						#region Public Static Fields
						// For identifying a type
						public const string name = "Deboss";
						public const string fullName = "Types.Product.MatDesign.ProductID.Deboss";
						public const string guidstring = "678bb073-5ce8-4c26-a319-c53886f382dc";
						public const long ordinal = 7;
						public const string resourceID = "1750"; 
						#endregion
						
						#region Private Constructors
						// Cannot be instantiated outside this class
						private Deboss() {} 
						#endregion
						
						#region Public Methods    
						public override string ToString() { return toString();}
						public static string toString(){
							return Localization.GetLocaleString(1750); // Deboss
						}
						
						public string Name {
							get { return name; }
						}
						
						public string FullName {
							get { return fullName; }
						}
						
						public string GuidString {
							get { return guidstring; }
						}
						
						public Guid Guid {
							get { return guid; }
						}
						
						public long Ordinal {
							// Literal 7 mirrors the ordinal constant; edit both together.
							get { return 7; }
						}
						
						public Guid ParentID {
							get { return parentID; }
						}
						
						public MasterType Parent {
							get { return Types.TypeFromID(parentID.ToString()); }
						}
						
						public string ResourceID {
							get { return resourceID; }
						}
						
						public bool IsA(Type t){
							return	t == typeof(Product.MatDesign.ProductID.Deboss) ||
							t == typeof(Product.MatDesign.ProductID) ||
							t == typeof(Product.MatDesign) ||
							t == typeof(Product);
						}
						
						public static ArrayList GetLeafSubtypes() {
							return new ArrayList {
							new Product.MatDesign.ProductID.Deboss()};
						}
						
						public static ArrayList GetChildren() {
							return new ArrayList {
							};
						}
						
						public ArrayList Leaves {
							get { return GetLeafSubtypes(); }
						}
						
						public ArrayList Children {
							get { return GetChildren(); }
						}
						#endregion
						
						#region Public Static Fields
						public static Product.MatDesign.ProductID.Deboss instance = new Product.MatDesign.ProductID.Deboss();
						/// <summary>
						/// Parsed from a repeated literal rather than from guidstring. Both hold
						/// the same text, so GuidString and Guid only agree while the two are
						/// edited together.
						/// </summary>
						public static readonly Guid guid = new Guid("678bb073-5ce8-4c26-a319-c53886f382dc");
						public static readonly Guid parentID = new Guid("8f3686d6-15a2-47a4-ab95-0cfc59dcd3cb");
						#endregion    
					}
					/// <summary>
					/// Leaf under ProductID with ordinal 8 and localization number 20360.
					/// </summary>
					public class OvalOutside : MasterType {
						#region Public Static Fields
						// For identifying a type
						public const string name = "OvalOutside";
						public const string fullName = "Types.Product.MatDesign.ProductID.OvalOutside";
						public const string guidstring = "22dc84de-5f44-425e-87f6-5e9080c6d8b2";
						public const long ordinal = 8;
						public const string resourceID = "20360"; 
						#endregion
						
						#region Private Constructors
						// Cannot be instantiated outside this class
						private OvalOutside() {} 
						#endregion
						
						#region Public Methods    
						public override string ToString() { return toString();}
						public static string toString(){
							return Localization.GetLocaleString(20360); // OvalOutside
						}
						
						public string Name {
							get { return name; }
						}
						
						public string FullName {
							get { return fullName; }
						}
						
						public string GuidString {
							get { return guidstring; }
						}
						
						public Guid Guid {
							get { return guid; }
						}
						
						public long Ordinal {
							// Literal 8 mirrors the ordinal constant; edit both together.
							get { return 8; }
						}
						
						public Guid ParentID {
							get { return parentID; }
						}
						
						public MasterType Parent {
							get { return Types.TypeFromID(parentID.ToString()); }
						}
						
						public string ResourceID {
							get { return resourceID; }
						}
						
						public bool IsA(Type t){
							return	t == typeof(Product.MatDesign.ProductID.OvalOutside) ||
							t == typeof(Product.MatDesign.ProductID) ||
							t == typeof(Product.MatDesign) ||
							t == typeof(Product);
						}
						
						public static ArrayList GetLeafSubtypes() {
							return new ArrayList {
							new Product.MatDesign.ProductID.OvalOutside()};
						}
						
						public static ArrayList GetChildren() {
							return new ArrayList {
							};
						}
						
						public ArrayList Leaves {
							get { return GetLeafSubtypes(); }
						}
						
						public ArrayList Children {
							get { return GetChildren(); }
						}
						#endregion
						
						#region Public Static Fields
						public static Product.MatDesign.ProductID.OvalOutside instance = new Product.MatDesign.ProductID.OvalOutside();
						/// <summary>
						/// Repeats the guidstring text instead of referencing it; keep the two
						/// identical.
						/// </summary>
						public static readonly Guid guid = new Guid("22dc84de-5f44-425e-87f6-5e9080c6d8b2");
						public static readonly Guid parentID = new Guid("8f3686d6-15a2-47a4-ab95-0cfc59dcd3cb");
						#endregion    
					}
					/// <summary>
					/// Last of the five ProductID leaves, with ordinal 9 and localization number
					/// 20359.
					/// </summary>
					public class FloatLayer : MasterType {
						#region Public Static Fields
						// For identifying a type
						public const string name = "FloatLayer";
						public const string fullName = "Types.Product.MatDesign.ProductID.FloatLayer";
						public const string guidstring = "6c63601f-bae7-4a21-981e-d13a26928701";
						public const long ordinal = 9;
						public const string resourceID = "20359"; 
						#endregion
						
						#region Private Constructors
						// Cannot be instantiated outside this class
						private FloatLayer() {} 
						#endregion
						
						#region Public Methods    
						public override string ToString() { return toString();}
						public static string toString(){
							return Localization.GetLocaleString(20359); // FloatLayer
						}
						
						public string Name {
							get { return name; }
						}
						
						public string FullName {
							get { return fullName; }
						}
						
						public string GuidString {
							get { return guidstring; }
						}
						
						public Guid Guid {
							get { return guid; }
						}
						
						public long Ordinal {
							// Literal 9 mirrors the ordinal constant; edit both together.
							get { return 9; }
						}
						
						public Guid ParentID {
							get { return parentID; }
						}
						
						public MasterType Parent {
							get { return Types.TypeFromID(parentID.ToString()); }
						}
						
						public string ResourceID {
							get { return resourceID; }
						}
						
						public bool IsA(Type t){
							return	t == typeof(Product.MatDesign.ProductID.FloatLayer) ||
							t == typeof(Product.MatDesign.ProductID) ||
							t == typeof(Product.MatDesign) ||
							t == typeof(Product);
						}
						
						public static ArrayList GetLeafSubtypes() {
							return new ArrayList {
							new Product.MatDesign.ProductID.FloatLayer()};
						}
						
						public static ArrayList GetChildren() {
							return new ArrayList {
							};
						}
						
						public ArrayList Leaves {
							get { return GetLeafSubtypes(); }
						}
						
						public ArrayList Children {
							get { return GetChildren(); }
						}
						#endregion
						
						#region Public Static Fields
						public static Product.MatDesign.ProductID.FloatLayer instance = new Product.MatDesign.ProductID.FloatLayer();
						/// <summary>
						/// Repeats the guidstring text instead of referencing it; keep the two
						/// identical.
						/// </summary>
						public static readonly Guid guid = new Guid("6c63601f-bae7-4a21-981e-d13a26928701");
						public static readonly Guid parentID = new Guid("8f3686d6-15a2-47a4-ab95-0cfc59dcd3cb");
						#endregion    
					}
				}
			}
			public partial class Moulding : MasterType {
				#region Public Static Fields
				// For identifying a type
				public const string name = "Moulding";
				/// <summary>
				/// Two-segment path below Types because Moulding sits directly under Product.
				/// </summary>
				public const string fullName = "Types.Product.Moulding";
				public const string guidstring = "d9f92f3a-97f1-46b4-bb6b-75120cf1f626";
				public const long ordinal = 8;
				public const string resourceID = "15718"; 
				#endregion
				
				#region Private Constructors
				// Cannot be instantiated outside this class
				private Moulding() {} 
				#endregion
				
				#region Public Methods    
				public override string ToString() { return toString();}
				public static string toString(){
					return Localization.GetLocaleString(15718); // Moulding
				}
				
				public string Name {
					get { return name; }
				}
				
				public string FullName {
					get { return fullName; }
				}
				
				public string GuidString {
					get { return guidstring; }
				}
				
				public Guid Guid {
					get { return guid; }
				}
				
				public long Ordinal {
					get { return ordinal; }
				}
				
				public Guid ParentID {
					get { return parentID; }
				}
				
				public MasterType Parent {
					get { return Types.TypeFromID(parentID.ToString()); }
				}
				
				public string ResourceID {
					get { return resourceID; }
				}
				
				/// <summary>
				/// Only two accepted types, itself and Product, since Moulding is one level below
				/// Product.
				/// </summary>
				public bool IsA(Type t){
					return	t == typeof(Product.Moulding) ||
					t == typeof(Product);
				}
				
				/// <summary>
				/// Flattens the leaves of all three child groups into one list, in group order: six
				/// material kinds, seven cost kinds and two inventory kinds, fifteen entries in
				/// all. Unlike the leaf classes, this list holds the shared static instance
				/// objects, so a reference comparison with, for example,
				/// Moulding.MaterialType.Wood.instance succeeds. The list is written by hand, so a
				/// new leaf under any group must also be added here.
				/// </summary>
				public static ArrayList GetLeafSubtypes() {
					return new ArrayList {
					Moulding.MaterialType.Fillet.instance,
					Moulding.MaterialType.Wood.instance,
					Moulding.MaterialType.Metal.instance,
					Moulding.MaterialType.Liner.instance,
					Moulding.MaterialType.Cap.instance,
					Moulding.MaterialType.Float.instance,
					Moulding.Cost.Base.instance,
					Moulding.Cost.Length.instance,
					Moulding.Cost.Chop.instance,
					Moulding.Cost.Join.instance,
					Moulding.Cost.Box.instance,
					Moulding.Cost.StraightCut.instance,
					Moulding.Cost.UserDefined.instance,
					Moulding.InventoryType.InStock.instance,
					Moulding.InventoryType.Ordered.instance};
				}
				
				/// <summary>
				/// Direct subgroups only: three entries, the shared instances of MaterialType, Cost
				/// and InventoryType. The leaves beneath them come from GetLeafSubtypes.
				/// </summary>
				public static ArrayList GetChildren() {
					return new ArrayList {
					Moulding.MaterialType.instance,
					Moulding.Cost.instance,
					Moulding.InventoryType.instance};
				}
				
				public ArrayList Leaves {
					get { return GetLeafSubtypes(); }
				}
				
				public ArrayList Children {
					get { return GetChildren(); }
				}
				#endregion
				
				#region Public Static Fields
				/// <summary>
				/// Referenced by other categories through Moulding.instance rather than by
				/// construction, since the constructor is private.
				/// </summary>
				public static Product.Moulding instance = new Product.Moulding();
				public static readonly Guid guid = new Guid("d9f92f3a-97f1-46b4-bb6b-75120cf1f626");
				/// <summary>
				/// GUID of Product, the category one level up. Moulding's own guid above is what
				/// MaterialType stores as its parentID.
				/// </summary>
				public static readonly Guid parentID = new Guid("a719e58b-4046-4aff-95ee-69a961f6667f");
				#endregion
				
				public partial class MaterialType : MasterType {
					#region Public Static Fields
					// For identifying a type
					public const string name = "MaterialType";
					/// <summary>
					/// Three-segment path that mirrors the nesting Product, Moulding, MaterialType.
					/// </summary>
					public const string fullName = "Types.Product.Moulding.MaterialType";
					public const string guidstring = "77bbac6c-738f-4299-a7ce-e001f38ea937";
					public const long ordinal = 1;
					public const string resourceID = "20373"; 
					#endregion
					
					#region Private Constructors
					// Cannot be instantiated outside this class
					private MaterialType() {} 
					#endregion
					
					#region Public Methods    
					public override string ToString() { return toString();}
					public static string toString(){
						return Localization.GetLocaleString(20373); // MaterialType
					}
					
					public string Name {
						get { return name; }
					}
					
					public string FullName {
						get { return fullName; }
					}
					
					public string GuidString {
						get { return guidstring; }
					}
					
					public Guid Guid {
						get { return guid; }
					}
					
					public long Ordinal {
						get { return ordinal; }
					}
					
					public Guid ParentID {
						get { return parentID; }
					}
					
					public MasterType Parent {
						get { return Types.TypeFromID(parentID.ToString()); }
					}
					
					public string ResourceID {
						get { return resourceID; }
					}
					
					/// <summary>
					/// Three accepted types: itself, Moulding and Product.
					/// </summary>
					public bool IsA(Type t){
						return	t == typeof(Product.Moulding.MaterialType) ||
						t == typeof(Product.Moulding) ||
						t == typeof(Product);
					}
					
					/// <summary>
					/// The six material leaves, in the same order they appear at the start of
					/// Moulding.GetLeafSubtypes.
					/// </summary>
					public static ArrayList GetLeafSubtypes() {
						return new ArrayList {
						Moulding.MaterialType.Fillet.instance,
						Moulding.MaterialType.Wood.instance,
						Moulding.MaterialType.Metal.instance,
						Moulding.MaterialType.Liner.instance,
						Moulding.MaterialType.Cap.instance,
						Moulding.MaterialType.Float.instance};
					}
					
					/// <summary>
					/// Identical to GetLeafSubtypes because every child of this group is itself a
					/// leaf. If a nested subgroup were added, the two lists would need to diverge.
					/// </summary>
					public static ArrayList GetChildren() {
						return new ArrayList {
						Moulding.MaterialType.Fillet.instance,
						Moulding.MaterialType.Wood.instance,
						Moulding.MaterialType.Metal.instance,
						Moulding.MaterialType.Liner.instance,
						Moulding.MaterialType.Cap.instance,
						Moulding.MaterialType.Float.instance};
					}
					
					public ArrayList Leaves {
						get { return GetLeafSubtypes(); }
					}
					
					public ArrayList Children {
						get { return GetChildren(); }
					}
					#endregion
					
					#region Public Static Fields
					/// <summary>
					/// Shared group object that Moulding.GetChildren lists as its first entry.
					/// </summary>
					public static Product.Moulding.MaterialType instance = new Product.Moulding.MaterialType();
					public static readonly Guid guid = new Guid("77bbac6c-738f-4299-a7ce-e001f38ea937");
					/// <summary>
					/// Equals Moulding.guid, which is how this group's Parent lookup reaches
					/// Moulding through Types.TypeFromID.
					/// </summary>
					public static readonly Guid parentID = new Guid("d9f92f3a-97f1-46b4-bb6b-75120cf1f626");
					#endregion
					
					/// <summary>
					/// Material leaf under MaterialType. Its parentID equals MaterialType.guid, and
					/// its IsA chain has four entries.
					/// </summary>
					public class Fillet : MasterType {
						#region Public Static Fields
						// For identifying a type
						public const string name = "Fillet";
						public const string fullName = "Types.Product.Moulding.MaterialType.Fillet";
						public const string guidstring = "093e96cd-b1bd-4382-b975-49664a352db4";
						public const long ordinal = 1;
						/// <summary>
						/// Must stay equal to the integer 1378 that toString passes to
						/// Localization.GetLocaleString.
						/// </summary>
						public const string resourceID = "1378"; 
						#endregion
						
						#region Private Constructors
						// Cannot be instantiated outside this class
						private Fillet() {} 
						#endregion
						
						#region Public Methods    
						public override string ToString() { return toString();}
						public static string toString(){
							return Localization.GetLocaleString(1378); // Fillet
						}
						
						public string Name {
							get { return name; }
						}
						
						public string FullName {
							get { return fullName; }
						}
						
						public string GuidString {
							get { return guidstring; }
						}
						
						public Guid Guid {
							get { return guid; }
						}
						
						public long Ordinal {
							get { return ordinal; }
						}
						
						public Guid ParentID {
							get { return parentID; }
						}
						
						public MasterType Parent {
							get { return Types.TypeFromID(parentID.ToString()); }
						}
						
						public string ResourceID {
							get { return resourceID; }
						}
						
						public bool IsA(Type t){
							// Accepts Fillet, MaterialType, Moulding and Product; for example,
							// IsA(typeof(Wood)) returns false.
							return	t == typeof(Product.Moulding.MaterialType.Fillet) ||
							t == typeof(Product.Moulding.MaterialType) ||
							t == typeof(Product.Moulding) ||
							t == typeof(Product);
						}
						
						/// <summary>
						/// Returns a new Fillet, whereas MaterialType.GetLeafSubtypes and
						/// Moulding.GetLeafSubtypes list Fillet.instance. The two paths therefore
						/// yield different objects for the same category.
						/// </summary>
						public static ArrayList GetLeafSubtypes() {
							return new ArrayList {
							new Product.Moulding.MaterialType.Fillet()};
						}
						
						public static ArrayList GetChildren() {
							return new ArrayList {
							};
						}
						
						public ArrayList Leaves {
							get { return GetLeafSubtypes(); }
						}
						
						public ArrayList Children {
							get { return GetChildren(); }
						}
						#endregion
						
						#region Public Static Fields
						public static Product.Moulding.MaterialType.Fillet instance = new Product.Moulding.MaterialType.Fillet();
						public static readonly Guid guid = new Guid("093e96cd-b1bd-4382-b975-49664a352db4");
						/// <summary>
						/// Equals MaterialType.guid, linking this leaf to its group.
						/// </summary>
						public static readonly Guid parentID = new Guid("77bbac6c-738f-4299-a7ce-e001f38ea937");
						#endregion    
					}
					/// <summary>
					/// Material leaf with the same shape as Fillet. Only its identity constants and
					/// localization number 20378 differ.
					/// </summary>
					public class Wood : MasterType {
						#region Public Static Fields
						// For identifying a type
						public const string name = "Wood";
						public const string fullName = "Types.Product.Moulding.MaterialType.Wood";
						public const string guidstring = "3b1e8c93-f728-4bd7-a48a-bea92c5b2cc9";
						/// <summary>
						/// Ordinal value 1, the same number Fillet uses.
						/// </summary>
						public const long ordinal = 1;
						public const string resourceID = "20378"; 
						#endregion
						
						#region Private Constructors
						// Cannot be instantiated outside this class
						private Wood() {} 
						#endregion
						
						#region Public Methods    
						public override string ToString() { return toString();}
						public static string toString(){
							return Localization.GetLocaleString(20378); // Wood
						}
						
						public string Name {
							get { return name; }
						}
						
						public string FullName {
							get { return fullName; }
						}
						
						public string GuidString {
							get { return guidstring; }
						}
						
						public Guid Guid {
							get { return guid; }
						}
						
						public long Ordinal {
							get { return ordinal; }
						}
						
						public Guid ParentID {
							get { return parentID; }
						}
						
						public MasterType Parent {
							get { return Types.TypeFromID(parentID.ToString()); }
						}
						
						public string ResourceID {
							get { return resourceID; }
						}
						
						public bool IsA(Type t){
							return	t == typeof(Product.Moulding.MaterialType.Wood) ||
							t == typeof(Product.Moulding.MaterialType) ||
							t == typeof(Product.Moulding) ||
							t == typeof(Product);
						}
						
						/// <summary>
						/// One new Wood object, distinct from Wood.instance, which the group lists
						/// use instead.
						/// </summary>
						public static ArrayList GetLeafSubtypes() {
							return new ArrayList {
							new Product.Moulding.MaterialType.Wood()};
						}
						
						public static ArrayList GetChildren() {
							return new ArrayList {
							};
						}
						
						public ArrayList Leaves {
							get { return GetLeafSubtypes(); }
						}
						
						public ArrayList Children {
							get { return GetChildren(); }
						}
						#endregion
						
						#region Public Static Fields
						public static Product.Moulding.MaterialType.Wood instance = new Product.Moulding.MaterialType.Wood();
						public static readonly Guid guid = new Guid("3b1e8c93-f728-4bd7-a48a-bea92c5b2cc9");
						/// <summary>
						/// Equals MaterialType.guid, so Parent resolves to the same group as Fillet
						/// and Metal.
						/// </summary>
						public static readonly Guid parentID = new Guid("77bbac6c-738f-4299-a7ce-e001f38ea937");
						#endregion    
					}
					/// <summary>
					/// Material leaf with ordinal 2 and localization number 20377.
					/// </summary>
					public class Metal : MasterType {
						#region Public Static Fields
						// For identifying a type
						public const string name = "Metal";
						public const string fullName = "Types.Product.Moulding.MaterialType.Metal";
						public const string guidstring = "94559e0d-3322-49c4-ad8f-510f1e19cbf6";
						public const long ordinal = 2;
						public const string resourceID = "20377"; 
						#endregion
						
						#region Private Constructors
						// Cannot be instantiated outside this class
						private Metal() {} 
						#endregion
						
						#region Public Methods    
						public override string ToString() { return toString();}
						public static string toString(){
							return Localization.GetLocaleString(20377); // Metal
						}
						
						public string Name {
							get { return name; }
						}
						
						public string FullName {
							get { return fullName; }
						}
						
						public string GuidString {
							get { return guidstring; }
						}
						
						public Guid Guid {
							get { return guid; }
						}
						
						public long Ordinal {
							get { return ordinal; }
						}
						
						public Guid ParentID {
							get { return parentID; }
						}
						
						public MasterType Parent {
							get { return Types.TypeFromID(parentID.ToString()); }
						}
						
						public string ResourceID {
							get { return resourceID; }
						}
						
						public bool IsA(Type t){
							// Four accepted types, like the other material leaves; a sibling type
							// such as Liner returns false.
							return	t == typeof(Product.Moulding.MaterialType.Metal) ||
							t == typeof(Product.Moulding.MaterialType) ||
							t == typeof(Product.Moulding) ||
							t == typeof(Product);
						}
						
						public static ArrayList GetLeafSubtypes() {
							return new ArrayList {
							new Product.Moulding.MaterialType.Metal()};
						}
						
						public static ArrayList GetChildren() {
							return new ArrayList {
							};
						}
						
						public ArrayList Leaves {
							get { return GetLeafSubtypes(); }
						}
						
						public ArrayList Children {
							get { return GetChildren(); }
						}
						#endregion
						
						#region Public Static Fields
						public static Product.Moulding.MaterialType.Metal instance = new Product.Moulding.MaterialType.Metal();
						public static readonly Guid guid = new Guid("94559e0d-3322-49c4-ad8f-510f1e19cbf6");
						/// <summary>
						/// Same parent GUID as the other material leaves.
						/// </summary>
						public static readonly Guid parentID = new Guid("77bbac6c-738f-4299-a7ce-e001f38ea937");
						#endregion    
					}
					public partial class Liner : MasterType {
						#region Public Static Fields
						// For identifying a type
						public const string name = "Liner";
						/// <summary>
						/// Path mirrors the nesting Product, Moulding, MaterialType, Liner.
						/// </summary>
						public const string fullName = "Types.Product.Moulding.MaterialType.Liner";
						public const string guidstring = "9c4ac608-acb3-4f36-be94-5fffcae2e327";
						/// <summary>
						/// Ordinal 3, following Metal's 2.
						/// </summary>
						public const long ordinal = 3;
						/// <summary>
						/// Must stay equal to the integer 20376 that toString passes to
						/// Localization.GetLocaleString.
						/// </summary>
						public const string resourceID = "20376"; 
						#endregion
						
						#region Private Constructors
						// Cannot be instantiated outside this class
						private Liner() {} 
						#endregion
						
						#region Public Methods    
						public override string ToString() { return toString();}
						public static string toString(){
							return Localization.GetLocaleString(20376); // Liner
						}
						
						public string Name {
							get { return name; }
						}
						
						public string FullName {
							get { return fullName; }
						}
						
						public string GuidString {
							get { return guidstring; }
						}
						
						public Guid Guid {
							get { return guid; }
						}
						
						public long Ordinal {
							get { return ordinal; }
						}
						
						public Guid ParentID {
							get { return parentID; }
						}
						
						/// <summary>
						/// Resolved through Types.TypeFromID from the text form of parentID, like
						/// every other Parent getter here.
						/// </summary>
						public MasterType Parent {
							get { return Types.TypeFromID(parentID.ToString()); }
						}
						
						public string ResourceID {
							get { return resourceID; }
						}
						
						/// <summary>
						/// Four accepted types: Liner, MaterialType, Moulding and Product.
						/// </summary>
						public bool IsA(Type t){
							return	t == typeof(Product.Moulding.MaterialType.Liner) ||
							t == typeof(Product.Moulding.MaterialType) ||
							t == typeof(Product.Moulding) ||
							t == typeof(Product);
						}
						
						/// <summary>
						/// Returns a new Liner rather than Liner.instance, which is the object the
						/// group lists reference.
						/// </summary>
						public static ArrayList GetLeafSubtypes() {
							return new ArrayList {
							new Product.Moulding.MaterialType.Liner()};
						}
						
						/// <summary>
						/// Empty: Liner has no subcategories of its own.
						/// </summary>
						public static ArrayList GetChildren() {
							return new ArrayList {
							};
						}
						
						public ArrayList Leaves {
							get { return GetLeafSubtypes(); }
						}
						
						public ArrayList Children {
							get { return GetChildren(); }
						}
						#endregion
					}
				}
			}
		}
	}
}
