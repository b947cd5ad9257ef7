/*
 * Defines a fixed tree of product type descriptors: the cost categories under Matboard, and the
 * MaterialType, Cost and ProductID branches under MatDesign. Each node is a MasterType reached
 * through a static singleton, and carries a GUID, a parent GUID, an ordinal and a resource number.
 * Parent turns the parent GUID back into a node through Types.TypeFromID, and ToString fetches the
 * display label through Localization. Children and Leaves walk down the tree by building fresh
 * ArrayLists of nodes, while IsA walks up it by comparing a Type against a hard-coded chain of
 * enclosing types. In the Matboard.Cost and MatDesign.Cost branches, each child's parentID equals
 * its parent's guid and its place in the parent's list matches its ordinal, and the same holds for
 * MaterialType and Cost under MatDesign.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.Versioning;
using System.Xml.Serialization;
using Torriro.Common;
using System.CodeDom.Compiler;

namespace Torriro.Common.Core {
	public abstract partial class Types {
		public partial class Product : MasterType {

			public partial class Matboard : MasterType {

				public partial class Cost : MasterType {
					/// <summary>
					/// Singleton for the Matboard cost category, placed in lists of nodes in the
					/// same way as the nested categories' instance fields.
					/// </summary>
					public static Cost instance = new Cost();
					/// <summary>
					/// Sheet, Box and UserDefined below each repeat this value as their parentID,
					/// and that is how their Parent lookups find this node. Changing it means
					/// changing all three.
					/// </summary>
					public static readonly Guid guid = new Guid("e86b8066-6418-4887-874f-c508b2ab4b8a");
					public Guid Guid { get { return guid; } }
					public long Ordinal { get { return 2; } }
					public static readonly Guid parentID = new Guid("de6312ab-2aec-4ff5-be39-0fa769fd5649");
					public Guid ParentID { get { return parentID; } }
					/// <summary>
					/// Resolved on every access, with nothing cached. parentID is formatted as a
					/// lowercase hyphenated string, for example
					/// "de6312ab-2aec-4ff5-be39-0fa769fd5649", and looked up through
					/// Types.TypeFromID.
					/// </summary>
					public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
					public string ResourceID { get { return resourceID; } }

					/// <summary>
					/// Uses exact Type equality against this node and its enclosing types, not a
					/// subclass test. IsA(typeof(Types.Product.Matboard)) is true, while
					/// IsA(typeof(MasterType)) and IsA(typeof(Types.Product.MatDesign.Cost)) are
					/// both false.
					/// </summary>
					public bool IsA(System.Type t) {
						return t == typeof(Types.Product.Matboard.Cost) || t == typeof(Types.Product.Matboard) || t == typeof(Types.Product);
					}

					/// <summary>
					/// Leaves and children coincide here because Sheet, Box and UserDefined have
					/// empty child lists. Each call builds a new list, so a caller may add or
					/// remove entries without changing what later calls return.
					/// </summary>
					public static System.Collections.ArrayList GetLeafSubtypes() {
						return new ArrayList { Sheet.instance, Box.instance, UserDefined.instance };
					}
					public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

					/// <summary>
					/// Order follows the ordinals of Sheet (1), Box (2) and UserDefined (3). When
					/// adding a cost category, keep this list and the leaf list above in step.
					/// </summary>
					public static System.Collections.ArrayList GetChildren() {
						return new ArrayList { Sheet.instance, Box.instance, UserDefined.instance };
					}
					public System.Collections.ArrayList Children { get { return GetChildren(); } }
					/// <summary>
					/// Leaf cost category. The private constructor means outside code can only
					/// reach it through Sheet.instance.
					/// </summary>
					public class Sheet : MasterType {
						public const string name = "Sheet";
						public const string fullName = "Types.Product.Matboard.Cost.Sheet";
						public const string guidstring = "6027db71-d531-41ee-a59e-6867ac32f15b";
						public const long ordinal = 1;
						/// <summary>
						/// Kept as text for ResourceID. toString passes the same number, 1734, to
						/// Localization as an integer, so changing one requires changing the other.
						/// </summary>
						public const string resourceID = "1734";
						/// <summary>
						/// Static initializers run in textual order, so this runs before guid and
						/// parentID are assigned. The constructor is empty and reads neither; any
						/// code added to it must not rely on them.
						/// </summary>
						public static Sheet instance = new Sheet();
						public static readonly Guid guid = new Guid(guidstring);
						/// <summary>
						/// Same value as Matboard.Cost.guid, which is how Parent resolves to the
						/// enclosing category.
						/// </summary>
						public static readonly Guid parentID = new Guid("e86b8066-6418-4887-874f-c508b2ab4b8a");
						private Sheet() { }
						/// <summary>
						/// Returns the localized label for the current locale rather than the
						/// constant name; Name gives the fixed identifier.
						/// </summary>
						public override string ToString() { return toString(); }
						public static string toString() {
							return Localization.GetLocaleString(1734);
						}
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public long Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
						public string ResourceID { get { return resourceID; } }

						/// <summary>
						/// Lists the chain from Sheet up to Product, four types in all. Any new
						/// ancestor level would have to be added here by hand.
						/// </summary>
						public bool IsA(System.Type t) {
							return t == typeof(Types.Product.Matboard.Cost.Sheet) || t == typeof(Types.Product.Matboard.Cost) || t == typeof(Types.Product.Matboard) || t == typeof(Types.Product);
						}

						/// <summary>
						/// A leaf counts as its own only leaf. The list holds a newly constructed
						/// Sheet object rather than Sheet.instance, and a new list is built on each
						/// call.
						/// </summary>
						public static System.Collections.ArrayList GetLeafSubtypes() {
							return new ArrayList { new Sheet() };
						}
						public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

						/// <summary>
						/// The empty list is what marks this node as a leaf, both to Children
						/// callers and to any code that recurses through the tree.
						/// </summary>
						public static System.Collections.ArrayList GetChildren() {
							return new ArrayList  {};
						}
						public System.Collections.ArrayList Children { get { return GetChildren(); } }
					}//Sheet
					/// <summary>
					/// Second cost category under Matboard, ordinal 2. It has the same layout as
					/// Sheet, but its label comes from resource 17935.
					/// </summary>
					public class Box : MasterType {
						public const string name = "Box";
						public const string fullName = "Types.Product.Matboard.Cost.Box";
						public const string guidstring = "28274342-77a8-4109-ad6d-e85c7bc07405";
						public const long ordinal = 2;
						/// <summary>
						/// The string form and the number given to Localization in toString must
						/// stay identical: "17935" and 17935.
						/// </summary>
						public const string resourceID = "17935";
						public static Box instance = new Box();
						public static readonly Guid guid = new Guid(guidstring);
						public static readonly Guid parentID = new Guid("e86b8066-6418-4887-874f-c508b2ab4b8a");
						private Box() { }
						public override string ToString() { return toString(); }
						public static string toString() {
							return Localization.GetLocaleString(17935);
						}
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public long Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
						public string ResourceID { get { return resourceID; } }

						/// <summary>
						/// Accepts Box and its three enclosing types only; typeof(Sheet) or
						/// typeof(UserDefined) returns false.
						/// </summary>
						public bool IsA(System.Type t) {
							return t == typeof(Types.Product.Matboard.Cost.Box) || t == typeof(Types.Product.Matboard.Cost) || t == typeof(Types.Product.Matboard) || t == typeof(Types.Product);
						}

						public static System.Collections.ArrayList GetLeafSubtypes() {
							// Holds a freshly constructed Box, separate from Box.instance.
							return new ArrayList { new Box() };
						}
						public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

						public static System.Collections.ArrayList GetChildren() {
							return new ArrayList  {};
						}
						public System.Collections.ArrayList Children { get { return GetChildren(); } }
					}//Box
					/// <summary>
					/// Third cost category under Matboard. It is a distinct type from
					/// MatDesign.Cost.UserDefined, with a different guid, parent and IsA chain, so
					/// neither one's IsA matches the other's type.
					/// </summary>
					public class UserDefined : MasterType {
						public const string name = "UserDefined";
						public const string fullName = "Types.Product.Matboard.Cost.UserDefined";
						public const string guidstring = "228eda67-f969-4893-a1e9-cc963c24b73d";
						public const long ordinal = 3;
						public const string resourceID = "17937";
						public static UserDefined instance = new UserDefined();
						public static readonly Guid guid = new Guid(guidstring);
						/// <summary>
						/// Same parent value as Sheet and Box; all three resolve to Matboard.Cost.
						/// </summary>
						public static readonly Guid parentID = new Guid("e86b8066-6418-4887-874f-c508b2ab4b8a");
						private UserDefined() { }
						public override string ToString() { return toString(); }
						public static string toString() {
							return Localization.GetLocaleString(17937);
						}
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public long Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
						public string ResourceID { get { return resourceID; } }

						public bool IsA(System.Type t) {
							// Ends at Product through Matboard.Cost and Matboard, never through
							// MatDesign.
							return t == typeof(Types.Product.Matboard.Cost.UserDefined) || t == typeof(Types.Product.Matboard.Cost) || t == typeof(Types.Product.Matboard) || t == typeof(Types.Product);
						}

						public static System.Collections.ArrayList GetLeafSubtypes() {
							// As with the other leaves, this holds a new UserDefined object and
							// not the shared instance.
							return new ArrayList { new UserDefined() };
						}
						public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

						public static System.Collections.ArrayList GetChildren() {
							return new ArrayList  {};
						}
						public System.Collections.ArrayList Children { get { return GetChildren(); } }
					}//UserDefined
				}//Cost
			}//Matboard

			public partial class MatDesign : MasterType {
				/// <summary>
				/// First child of MatDesign and a leaf: its child list is empty and its leaf list
				/// holds only itself. For that reason, MatDesign.GetLeafSubtypes names it directly.
				/// </summary>
				public class MaterialType : MasterType {
					public const string name = "MaterialType";
					public const string fullName = "Types.Product.MatDesign.MaterialType";
					public const string guidstring = "fd373c1c-57b0-4a98-a76f-6fca671a818e";
					public const long ordinal = 1;
					/// <summary>
					/// Paired with GetLocaleString(20352) in toString; the two must agree.
					/// </summary>
					public const string resourceID = "20352";
					public static MaterialType instance = new MaterialType();
					public static readonly Guid guid = new Guid(guidstring);
					/// <summary>
					/// Equals MatDesign.guidstring, so Parent resolves to MatDesign. Cost below
					/// declares the same parent value.
					/// </summary>
					public static readonly Guid parentID = new Guid("d5503f35-ddf8-40a6-b2c2-0d9d2eeb1a53");
					private MaterialType() { }
					public override string ToString() { return toString(); }
					public static string toString() {
						return Localization.GetLocaleString(20352);
					}
					public string Name { get { return name; } }
					public string FullName { get { return fullName; } }
					public string GuidString { get { return guidstring; } }
					public Guid Guid { get { return guid; } }
					public long Ordinal { get { return ordinal; } }
					public Guid ParentID { get { return parentID; } }
					public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
					public string ResourceID { get { return resourceID; } }

					public bool IsA(System.Type t) {
						// Contains no Matboard types. MaterialType sits directly under MatDesign,
						// so the chain is MaterialType, MatDesign, Product.
						return t == typeof(Types.Product.MatDesign.MaterialType) || t == typeof(Types.Product.MatDesign) || t == typeof(Types.Product);
					}

					public static System.Collections.ArrayList GetLeafSubtypes() {
						// Builds a fresh list holding a new MaterialType object on each call.
						return new ArrayList { new MaterialType() };
					}
					public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

					public static System.Collections.ArrayList GetChildren() {
						return new ArrayList  {};
					}
					public System.Collections.ArrayList Children { get { return GetChildren(); } }
				}//MaterialType
				/// <summary>
				/// Cost branch of MatDesign. Inside MatDesign, the bare name Cost binds to this
				/// class rather than to Matboard.Cost; the two classes differ in guid, parent,
				/// ordinal use and IsA chain.
				/// </summary>
				public class Cost : MasterType {
					public const string name = "Cost";
					public const string fullName = "Types.Product.MatDesign.Cost";
					public const string guidstring = "7669beaf-9194-4301-be64-039a92cad89b";
					public const long ordinal = 2;
					public const string resourceID = "17884";
					public static Cost instance = new Cost();
					public static readonly Guid guid = new Guid(guidstring);
					/// <summary>
					/// Same parent as MaterialType; both resolve to MatDesign through
					/// Types.TypeFromID.
					/// </summary>
					public static readonly Guid parentID = new Guid("d5503f35-ddf8-40a6-b2c2-0d9d2eeb1a53");
					private Cost() { }
					public override string ToString() { return toString(); }
					public static string toString() {
						return Localization.GetLocaleString(17884);
					}
					public string Name { get { return name; } }
					public string FullName { get { return fullName; } }
					public string GuidString { get { return guidstring; } }
					public Guid Guid { get { return guid; } }
					public long Ordinal { get { return ordinal; } }
					public Guid ParentID { get { return parentID; } }
					public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
					public string ResourceID { get { return resourceID; } }

					public bool IsA(System.Type t) {
						// Three-level chain. typeof(Types.Product.Matboard.Cost) is a different
						// Type and returns false.
						return t == typeof(Types.Product.MatDesign.Cost) || t == typeof(Types.Product.MatDesign) || t == typeof(Types.Product);
					}

					/// <summary>
					/// The only child is also the only leaf, so both lists hold
					/// UserDefined.instance. Here the bare name binds to the nested
					/// MatDesign.Cost.UserDefined, not to Matboard.Cost.UserDefined.
					/// </summary>
					public static System.Collections.ArrayList GetLeafSubtypes() {
						return new ArrayList { UserDefined.instance };
					}
					public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

					/// <summary>
					/// Has to stay in step with GetLeafSubtypes as long as every child is a leaf.
					/// </summary>
					public static System.Collections.ArrayList GetChildren() {
						return new ArrayList { UserDefined.instance };
					}
					public System.Collections.ArrayList Children { get { return GetChildren(); } }
					/// <summary>
					/// Leaf of MatDesign.Cost. Its ordinal of 1 matches its single position in the
					/// parent's lists.
					/// </summary>
					public class UserDefined : MasterType {
						public const string name = "UserDefined";
						public const string fullName = "Types.Product.MatDesign.Cost.UserDefined";
						public const string guidstring = "9ed74f6d-5dd7-42c7-aeeb-c741094e9ba7";
						public const long ordinal = 1;
						public const string resourceID = "20351";
						public static UserDefined instance = new UserDefined();
						public static readonly Guid guid = new Guid(guidstring);
						/// <summary>
						/// Equals MatDesign.Cost.guidstring, so this node sits one level deeper
						/// than MaterialType.
						/// </summary>
						public static readonly Guid parentID = new Guid("7669beaf-9194-4301-be64-039a92cad89b");
						private UserDefined() { }
						public override string ToString() { return toString(); }
						/// <summary>
						/// Resource 20351, matching the resourceID text above.
						/// </summary>
						public static string toString() {
							return Localization.GetLocaleString(20351);
						}
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public long Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
						public string ResourceID { get { return resourceID; } }

						public bool IsA(System.Type t) {
							// Four-level chain: UserDefined, MatDesign.Cost, MatDesign, Product.
							return t == typeof(Types.Product.MatDesign.Cost.UserDefined) || t == typeof(Types.Product.MatDesign.Cost) || t == typeof(Types.Product.MatDesign) || t == typeof(Types.Product);
						}

						public static System.Collections.ArrayList GetLeafSubtypes() {
							// Holds a new UserDefined object, distinct from UserDefined.instance.
							return new ArrayList { new UserDefined() };
						}
						public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

						public static System.Collections.ArrayList GetChildren() {
							return new ArrayList  {};
						}
						public System.Collections.ArrayList Children { get { return GetChildren(); } }
					}//UserDefined
				}//Cost
				public partial class ProductID : MasterType {
					public const string name = "ProductID";
					public const string fullName = "Types.Product.MatDesign.ProductID";
					public const string guidstring = "8f3686d6-15a2-47a4-ab95-0cfc59dcd3cb";
					public const long ordinal = 3;
					public const string resourceID = "20353";
					/// <summary>
					/// The private constructor leaves creation of ProductID objects to code inside
					/// ProductID itself.
					/// </summary>
					private ProductID() { }
					public override string ToString() { return toString(); }
					public static string toString() {
						// Resource 20353, the same number held as text in resourceID.
						return Localization.GetLocaleString(20353);
					}
					public string Name { get { return name; } }
					public string FullName { get { return fullName; } }
					public string GuidString { get { return guidstring; } }
					public Guid Guid { get { return guid; } }
					public long Ordinal { get { return ordinal; } }
					public Guid ParentID { get { return parentID; } }
					public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
					public string ResourceID { get { return resourceID; } }

					/// <summary>
					/// Same three-level shape as MaterialType and Cost: ProductID, MatDesign,
					/// Product.
					/// </summary>
					public bool IsA(System.Type t) {
						return t == typeof(Types.Product.MatDesign.ProductID) || t == typeof(Types.Product.MatDesign) || t == typeof(Types.Product);
					}
				}//ProductID

				/// <summary>
				/// MatDesign's own descriptor data. MaterialType and Cost point back to it through
				/// guidstring d5503f35-ddf8-40a6-b2c2-0d9d2eeb1a53.
				/// </summary>
				public const string name = "MatDesign";
				public const string fullName = "Types.Product.MatDesign";
				public const string guidstring = "d5503f35-ddf8-40a6-b2c2-0d9d2eeb1a53";
				public const long ordinal = 6;
				public const string resourceID = "20350";
				/// <summary>
				/// Initialized with MatDesign's own statics. The nested classes' singletons are
				/// initialized separately, when each nested class is first used.
				/// </summary>
				public static MatDesign instance = new MatDesign();
				public static readonly Guid guid = new Guid(guidstring);
				/// <summary>
				/// Parent GUID one level up, resolved through Types.TypeFromID each time Parent is
				/// read.
				/// </summary>
				public static readonly Guid parentID = new Guid("a719e58b-4046-4aff-95ee-69a961f6667f");
				private MatDesign() { }
				public override string ToString() { return toString(); }
				public static string toString() {
					return Localization.GetLocaleString(20350);
				}
				public string Name { get { return name; } }
				public string FullName { get { return fullName; } }
				public string GuidString { get { return guidstring; } }
				public Guid Guid { get { return guid; } }
				public long Ordinal { get { return ordinal; } }
				public Guid ParentID { get { return parentID; } }
				public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
				public string ResourceID { get { return resourceID; } }

				/// <summary>
				/// Matches only MatDesign and Product. For example,
				/// MatDesign.instance.IsA(typeof(MaterialType)) is false, even though
				/// MaterialType.instance.IsA(typeof(MatDesign)) is true.
				/// </summary>
				public bool IsA(System.Type t) {
					return t == typeof(Types.Product.MatDesign) || t == typeof(Types.Product);
				}

				/// <summary>
				/// Flattened by hand rather than gathered from the children's Leaves. The list
				/// holds MaterialType, then Cost.UserDefined in place of Cost, then ProductID's
				/// descendants from the Boxes and Templates entries through FloatLayer. Every
				/// element is a shared instance singleton, and Cost and ProductID themselves are
				/// left out.
				/// </summary>
				public static System.Collections.ArrayList GetLeafSubtypes() {
					return new ArrayList { MaterialType.instance, Cost.UserDefined.instance, ProductID.Boxes.Box1.instance, ProductID.Boxes.Box2.instance, ProductID.Boxes.Box3.instance, ProductID.Boxes.Box4.instance, ProductID.Boxes.Box5.instance, ProductID.Boxes.Box6.instance, ProductID.Boxes.Box7.instance, ProductID.Boxes.Box8.instance, ProductID.Boxes.Box9.instance, ProductID.Boxes.Box10.instance, ProductID.Boxes.Box11.instance, ProductID.Boxes.Box12.instance, ProductID.CutArt.instance, ProductID.Letter.instance, ProductID.Corner.instance, ProductID.Templates.Rectangle.instance, ProductID.Templates.Oval.instance, ProductID.Templates.Octagon.instance, ProductID.Templates.RoundCorner.instance, ProductID.Templates.FrenchStair.instance, ProductID.Templates.Mixed.instance, ProductID.Templates.Fillet.instance, ProductID.Templates.ReservedArea.instance, ProductID.Templates.Quad.instance, ProductID.Templates.Ornaments.instance, ProductID.Templates.FourStaircase.instance, ProductID.Templates.FourOctagonIn.instance, ProductID.Templates.FourClassic.instance, ProductID.Templates.FourTriangle.instance, ProductID.Templates.FourSquare.instance, ProductID.Templates.Octangle.instance, ProductID.Templates.OctagonIn.instance, ProductID.Templates.DecoRect.instance, ProductID.Templates.FrStairNotch.instance, ProductID.Templates.Castle.instance, ProductID.Templates.Dynasty.instance, ProductID.Templates.Circuit.instance, ProductID.Templates.Pointy.instance, ProductID.Templates.AngleArray.instance, ProductID.Templates.Archway.instance, ProductID.Templates.Roman.instance, ProductID.Templates.Gothic.instance, ProductID.Templates.Cathedral.instance, ProductID.Templates.CathNotch.instance, ProductID.Templates.OrientDome.instance, ProductID.Templates.Pacific.instance, ProductID.Templates.Dome.instance, ProductID.Templates.CathedralRC.instance, ProductID.Templates.DutchDome.instance, ProductID.Templates.Palisades.instance, ProductID.Templates.Photo.instance, ProductID.Templates.Deco.instance, ProductID.Templates.CamelbackFlare.instance, ProductID.Templates.DecoShowcase.instance, ProductID.Templates.Oriental.instance, ProductID.Templates.Classic.instance, ProductID.Templates.Crescent.instance, ProductID.Templates.IndiaNotch.instance, ProductID.Templates.Persian.instance, ProductID.Templates.Grecian.instance, ProductID.Templates.GrecianNotch.instance, ProductID.Templates.Imperial.instance, ProductID.Templates.IndiaNotchTop.instance, ProductID.Templates.Nouveau1OV.instance, ProductID.Templates.Nouveau2OV.instance, ProductID.Templates.NouveauPillar.instance, ProductID.Templates.Heart.instance, ProductID.Templates.Diamond.instance, ProductID.Templates.Leaf.instance, ProductID.Templates.Triangle.instance, ProductID.Templates.Fan.instance, ProductID.Templates.Star.instance, ProductID.Templates.Pennant.instance, ProductID.Templates.Heart2.instance, ProductID.Templates.Fan2.instance, ProductID.Templates.ArrowHead.instance, ProductID.Templates.Western.instance, ProductID.Templates.Durango.instance, ProductID.Templates.Taos.instance, ProductID.Templates.Navajo.instance, ProductID.Templates.ArrowHdSm.instance, ProductID.Templates.WesternTop.instance, ProductID.Templates.DurangoTop.instance, ProductID.Templates.TaosTop.instance, ProductID.Templates.NavajoTop.instance, ProductID.Templates.ArrowHdTop.instance, ProductID.Templates.SmArrowTop.instance, ProductID.Templates.FrStairTop.instance, ProductID.Templates.Spike.instance, ProductID.Templates.OVRectKey.instance, ProductID.Templates.OVOvalKey.instance, ProductID.Templates.InsetRectR.instance, ProductID.Templates.InsetRectL.instance, ProductID.Templates.Newspaper.instance, ProductID.Templates.OVRectNP.instance, ProductID.Templates.OVOvalNP.instance, ProductID.Templates.OVRectNP2.instance, ProductID.Templates.OVRectRBNP.instance, ProductID.Templates.OVOvalRBNP.instance, ProductID.Templates.OpenVG.instance, ProductID.Templates.ClosedVG.instance, ProductID.Templates.DoubleVG.instance, ProductID.Templates.OvalOpenVG.instance, ProductID.Templates.FrStairOV.instance, ProductID.Templates.RectangleRB.instance, ProductID.Templates.OvalRB.instance, ProductID.Templates.OctagonRB.instance, ProductID.Templates.RectOVRB.instance, ProductID.Templates.OvalOVRB.instance, ProductID.Templates.RectRBTop.instance, ProductID.Templates.DecoCV.instance, ProductID.Templates.FourSquareCV.instance, ProductID.Templates.OVRoman.instance, ProductID.Templates.OVGothic.instance, ProductID.Templates.RectangleNP.instance, ProductID.Templates.OvalNP.instance, ProductID.Templates.OctagonNP.instance, ProductID.Templates.HalfRoundNP.instance, ProductID.Templates.FrStairNP.instance, ProductID.Templates.RectangleKey.instance, ProductID.Templates.OvalKey.instance, ProductID.Templates.OctagonKey.instance, ProductID.Templates.HalfRndKey.instance, ProductID.Templates.FrStairKey.instance, ProductID.Templates.RectangleInset.instance, ProductID.Templates.OvalInset.instance, ProductID.Templates.OctagonInset.instance, ProductID.Templates.HalfRndInset.instance, ProductID.Templates.FrStairInset.instance, ProductID.AdditionalOpening.instance, ProductID.Vgroove.instance, ProductID.Deboss.instance, ProductID.OvalOutside.instance, ProductID.FloatLayer.instance };
				}
				/// <summary>
				/// Rebuilt on every access, so reading Leaves twice yields two distinct lists with
				/// the same contents.
				/// </summary>
				public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

				public static System.Collections.ArrayList GetChildren() {
					// Direct children in ordinal order 1 to 3, where Cost means MatDesign.Cost.
					// ProductID appears here as a single node, while its descendants appear only
					// in the leaf list.
					return new ArrayList { MaterialType.instance, Cost.instance, ProductID.instance };
				}
				public System.Collections.ArrayList Children { get { return GetChildren(); } }
			}//MatDesign
		}//Product
	}//Types
}//Torriro.Common.Core
