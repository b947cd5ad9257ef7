/*
 * Declares the ProductID node of a nested type tree and its Boxes branch of twelve box leaves,
 * where each node is a singleton with a fixed name, dotted full name, GUID, sibling ordinal and
 * localization resource ID. Nodes point upward through parentID, which holds the parent's guid
 * value, and Parent turns that back into an object with Types.TypeFromID. Downward links are the
 * static GetChildren lists of direct children and the GetLeafSubtypes lists that flatten a branch
 * to its leaves; the Children and Leaves properties forward to them. IsA tests a Type against a
 * hard-coded chain from the node up to Types.Product. Display text comes from Localization at call
 * time, while Name stays a fixed identifier.
 */
namespace Torriro.Common.Core
{
	using System;
	using System.Collections;

	public abstract partial class Types
	{
	public partial class Product : MasterType
	{
	public partial class MatDesign : MasterType
	{
	public partial class ProductID : MasterType
	{
	/// <summary>
	/// Flattens ProductID's branch to leaves: the Boxes group is replaced by its twelve Box entries
	/// and the Templates group by its members, while entries such as CutArt or FloatLayer appear as
	/// they are. This list is written out by hand rather than built from the children's own lists,
	/// so a leaf added under any child must also be added here. A new ArrayList is built on every
	/// call, so a caller that sorts or removes items does not affect the next caller. Items come
	/// back as object and must be cast.
	/// </summary>
	public static ArrayList GetLeafSubtypes()
	{
		return new ArrayList {
			 Boxes.Box1.instance,
			 Boxes.Box2.instance,
			 Boxes.Box3.instance,
			 Boxes.Box4.instance,
			 Boxes.Box5.instance,
			 Boxes.Box6.instance,
			 Boxes.Box7.instance,
			 Boxes.Box8.instance,
			 Boxes.Box9.instance,
			 Boxes.Box10.instance,
			 Boxes.Box11.instance,
			 Boxes.Box12.instance,
			 CutArt.instance,
			 Letter.instance,
			 Corner.instance,
			 Templates.Rectangle.instance,
			 Templates.Oval.instance,
			 Templates.Octagon.instance,
			 Templates.RoundCorner.instance,
			 Templates.FrenchStair.instance,
			 Templates.Mixed.instance,
			 Templates.Fillet.instance,
			 Templates.ReservedArea.instance,
			 Templates.Quad.instance,
			 Templates.Ornaments.instance,
			 Templates.FourStaircase.instance,
			 Templates.FourOctagonIn.instance,
			 Templates.FourClassic.instance,
			 Templates.FourTriangle.instance,
			 Templates.FourSquare.instance,
			 Templates.Octangle.instance,
			 Templates.OctagonIn.instance,
			 Templates.DecoRect.instance,
			 Templates.FrStairNotch.instance,
			 Templates.Castle.instance,
			 Templates.Dynasty.instance,
			 Templates.Circuit.instance,
			 Templates.Pointy.instance,
			 Templates.AngleArray.instance,
			 Templates.Archway.instance,
			 Templates.Roman.instance,
			 Templates.Gothic.instance,
			 Templates.Cathedral.instance,
			 Templates.CathNotch.instance,
			 Templates.OrientDome.instance,
			 Templates.Pacific.instance,
			 Templates.Dome.instance,
			 Templates.CathedralRC.instance,
			 Templates.DutchDome.instance,
			 Templates.Palisades.instance,
			 Templates.Photo.instance,
			 Templates.Deco.instance,
			 Templates.CamelbackFlare.instance,
			 Templates.DecoShowcase.instance,
			 Templates.Oriental.instance,
			 Templates.Classic.instance,
			 Templates.Crescent.instance,
			 Templates.IndiaNotch.instance,
			 Templates.Persian.instance,
			 Templates.Grecian.instance,
			 Templates.GrecianNotch.instance,
			 Templates.Imperial.instance,
			 Templates.IndiaNotchTop.instance,
			 Templates.Nouveau1OV.instance,
			 Templates.Nouveau2OV.instance,
			 Templates.NouveauPillar.instance,
			 Templates.Heart.instance,
			 Templates.Diamond.instance,
			 Templates.Leaf.instance,
			 Templates.Triangle.instance,
			 Templates.Fan.instance,
			 Templates.Star.instance,
			 Templates.Pennant.instance,
			 Templates.Heart2.instance,
			 Templates.Fan2.instance,
			 Templates.ArrowHead.instance,
			 Templates.Western.instance,
			 Templates.Durango.instance,
			 Templates.Taos.instance,
			 Templates.Navajo.instance,
			 Templates.ArrowHdSm.instance,
			 Templates.WesternTop.instance,
			 Templates.DurangoTop.instance,
			 Templates.TaosTop.instance,
			 Templates.NavajoTop.instance,
			 Templates.ArrowHdTop.instance,
			 Templates.SmArrowTop.instance,
			 Templates.FrStairTop.instance,
			 Templates.Spike.instance,
			 Templates.OVRectKey.instance,
			 Templates.OVOvalKey.instance,
			 Templates.InsetRectR.instance,
			 Templates.InsetRectL.instance,
			 Templates.Newspaper.instance,
			 Templates.OVRectNP.instance,
			 Templates.OVOvalNP.instance,
			 Templates.OVRectNP2.instance,
			 Templates.OVRectRBNP.instance,
			 Templates.OVOvalRBNP.instance,
			 Templates.OpenVG.instance,
			 Templates.ClosedVG.instance,
			 Templates.DoubleVG.instance,
			 Templates.OvalOpenVG.instance,
			 Templates.FrStairOV.instance,
			 Templates.RectangleRB.instance,
			 Templates.OvalRB.instance,
			 Templates.OctagonRB.instance,
			 Templates.RectOVRB.instance,
			 Templates.OvalOVRB.instance,
			 Templates.RectRBTop.instance,
			 Templates.DecoCV.instance,
			 Templates.FourSquareCV.instance,
			 Templates.OVRoman.instance,
			 Templates.OVGothic.instance,
			 Templates.RectangleNP.instance,
			 Templates.OvalNP.instance,
			 Templates.OctagonNP.instance,
			 Templates.HalfRoundNP.instance,
			 Templates.FrStairNP.instance,
			 Templates.RectangleKey.instance,
			 Templates.OvalKey.instance,
			 Templates.OctagonKey.instance,
			 Templates.HalfRndKey.instance,
			 Templates.FrStairKey.instance,
			 Templates.RectangleInset.instance,
			 Templates.OvalInset.instance,
			 Templates.OctagonInset.instance,
			 Templates.HalfRndInset.instance,
			 Templates.FrStairInset.instance,
			 AdditionalOpening.instance,
			 Vgroove.instance,
			 Deboss.instance,
			 OvalOutside.instance,
			 FloatLayer.instance
		};
	}

	/// <summary>
	/// Each read calls GetLeafSubtypes and so allocates a fresh list.
	/// </summary>
	public ArrayList Leaves
	{
		get { return GetLeafSubtypes(); }
	}

	/// <summary>
	/// Direct children only, ten entries with groups such as Boxes and Templates kept whole. Boxes
	/// sits at index 0, which agrees with Boxes.ordinal.
	/// </summary>
	public static ArrayList GetChildren()
	{
		return new ArrayList {
			 Boxes.instance,
			 CutArt.instance,
			 Letter.instance,
			 Corner.instance,
			 Templates.instance,
			 AdditionalOpening.instance,
			 Vgroove.instance,
			 Deboss.instance,
			 OvalOutside.instance,
			 FloatLayer.instance
		};
	}

	/// <summary>
	/// Each read allocates a new list through GetChildren.
	/// </summary>
	public ArrayList Children
	{
		get { return GetChildren(); }
	}

	/// <summary>
	/// Shared node that the lists in this file use wherever ProductID's branch is referred to.
	/// </summary>
	public static ProductID instance = new ProductID();
	/// <summary>
	/// Identity of this node; Boxes.parentID holds the same value, which is how Boxes resolves its
	/// Parent back to here.
	/// </summary>
	public static readonly System.Guid guid = new System.Guid("8f3686d6-15a2-47a4-ab95-0cfc59dcd3cb");
	/// <summary>
	/// Identifies the node above ProductID by GUID instead of holding a reference to it.
	/// </summary>
	public static readonly System.Guid parentID = new System.Guid("d5503f35-ddf8-40a6-b2c2-0d9d2eeb1a53");
	public partial class Boxes : MasterType
	{
		/// <summary>
		/// Identifier constants: name is the bare class name, fullName the dotted path from Types,
		/// and guidstring the text that the static guid field parses, so the two GUID forms must be
		/// edited together.
		/// </summary>
		public const string name = "Boxes";
		public const string fullName = "Types.Product.MatDesign.ProductID.Boxes";
		public const string guidstring = "6bf573b5-4bab-4022-9386-637d7c016ed0";
		/// <summary>
		/// Position among ProductID's children, 0 because Boxes comes first in
		/// ProductID.GetChildren.
		/// </summary>
		public const long ordinal = 0;
		/// <summary>
		/// Resource key kept as a string; toString passes the same number as an integer, so both
		/// must stay equal, 20355 here.
		/// </summary>
		public const string resourceID = "20355";
		/// <summary>
		/// The private constructor keeps creation inside the class, so outside code reaches Boxes
		/// only through instance.
		/// </summary>
		Boxes() { }
		/// <summary>
		/// ToString gives localized display text rather than name, so its output depends on the
		/// current locale and can differ from Name.
		/// </summary>
		public override string ToString() { return toString(); }
		public static new string toString() { return Localization.GetLocaleString(20355); }
		/// <summary>
		/// These accessors are declared with new, so they hide rather than override; the member
		/// that runs is chosen by the compile-time type of the reference, and a call through a
		/// MasterType variable does not reach them.
		/// </summary>
		public new string Name { get { return name; } }
		public new string FullName { get { return fullName; } }
		public new string GuidString { get { return guidstring; } }
		public new System.Guid Guid { get { return guid; } }
		public new long Ordinal { get { return ordinal; } }
		public new System.Guid ParentID { get { return parentID; } }
		/// <summary>
		/// Resolves the parent on every read by passing the parentID GUID in its standard
		/// hyphenated string form to Types.TypeFromID, with no cached reference.
		/// </summary>
		public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
		public new string ResourceID { get { return resourceID; } }

		/// <summary>
		/// Uses exact Type equality for each level from Boxes up to Types.Product, so a type
		/// derived from one of these does not match, and neither does MasterType. Example:
		/// IsA(typeof(MatDesign)) is true, but IsA(typeof(Box1)) is false because children are not
		/// in the chain.
		/// </summary>
		public new bool IsA(Type t) {
			return t == typeof(Boxes) || t == typeof(ProductID) || t == typeof(MatDesign) || t == typeof(Types.Product);
		}
		/// <summary>
		/// Lists the twelve Box singletons in the same order as GetChildren.
		/// </summary>
		public static ArrayList GetLeafSubtypes()
		{
			return new ArrayList {
				 Box1.instance,
				 Box2.instance,
				 Box3.instance,
				 Box4.instance,
				 Box5.instance,
				 Box6.instance,
				 Box7.instance,
				 Box8.instance,
				 Box9.instance,
				 Box10.instance,
				 Box11.instance,
				 Box12.instance
			};
		}

		/// <summary>
		/// Each read builds a new list.
		/// </summary>
		public ArrayList Leaves
		{
			get { return GetLeafSubtypes(); }
		}

		/// <summary>
		/// Order here follows the ordinals, Box1 at 0 through Box7 at 6 as far as those are
		/// declared below.
		/// </summary>
		public static ArrayList GetChildren()
		{
			return new ArrayList {
				 Box1.instance,
				 Box2.instance,
				 Box3.instance,
				 Box4.instance,
				 Box5.instance,
				 Box6.instance,
				 Box7.instance,
				 Box8.instance,
				 Box9.instance,
				 Box10.instance,
				 Box11.instance,
				 Box12.instance
			};
		}

		/// <summary>
		/// Each read builds a new list.
		/// </summary>
		public ArrayList Children
		{
			get { return GetChildren(); }
		}

		/// <summary>
		/// Singleton that ProductID.GetChildren places first.
		/// </summary>
		public static Boxes instance = new Boxes();
		/// <summary>
		/// Parsed from the same text as guidstring.
		/// </summary>
		public static readonly System.Guid guid = new System.Guid("6bf573b5-4bab-4022-9386-637d7c016ed0");
		/// <summary>
		/// Equals ProductID.guid, which is what links Boxes to its parent.
		/// </summary>
		public static readonly System.Guid parentID = new System.Guid("8f3686d6-15a2-47a4-ab95-0cfc59dcd3cb");
		/// <summary>
		/// Leaf of the Boxes branch, built on the same pattern as Boxes with its own identifiers.
		/// </summary>
		public class Box1 : MasterType
		{
			public const string name = "Box1";
			public const string fullName = "Types.Product.MatDesign.ProductID.Boxes.Box1";
			public const string guidstring = "4063a3c2-8633-41b7-98f1-5026adf347f4";
			/// <summary>
			/// Ordinal 0 marks Box1 as the first child of Boxes.
			/// </summary>
			public const long ordinal = 0;
			/// <summary>
			/// Must equal the integer 20356 passed in toString.
			/// </summary>
			public const string resourceID = "20356";
			/// <summary>
			/// Private, so new instances come only from inside Box1, as in instance and
			/// GetLeafSubtypes.
			/// </summary>
			Box1() { }
			public override string ToString() { return toString(); }
			/// <summary>
			/// Localized display text for Box1, looked up on each call.
			/// </summary>
			public static new string toString() { return Localization.GetLocaleString(20356); }
			public new string Name { get { return name; } }
			public new string FullName { get { return fullName; } }
			public new string GuidString { get { return guidstring; } }
			public new System.Guid Guid { get { return guid; } }
			public new long Ordinal { get { return ordinal; } }
			public new System.Guid ParentID { get { return parentID; } }
			/// <summary>
			/// The lookup key is the Boxes guid, since parentID holds that value.
			/// </summary>
			public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
			public new string ResourceID { get { return resourceID; } }

			/// <summary>
			/// The chain is one type longer than Boxes' because Box1 adds itself at the front;
			/// IsA(typeof(Box2)) is false.
			/// </summary>
			public new bool IsA(Type t) {
				return t == typeof(Box1) || t == typeof(Boxes) || t == typeof(ProductID) || t == typeof(MatDesign) || t == typeof(Types.Product);
			}
			/// <summary>
			/// Constructs a new Box1 on each call, so this entry is a different object from
			/// Box1.instance. A reference comparison against instance does not match, while the
			/// constant-backed members such as Guid and Name still agree.
			/// </summary>
			public static ArrayList GetLeafSubtypes()
			{
				return new ArrayList {
					 new Box1()
				};
			}

			public new ArrayList Leaves
			{
				get { return GetLeafSubtypes(); }
			}

			/// <summary>
			/// Empty because Box1 has no children, which is what makes it a leaf.
			/// </summary>
			public static ArrayList GetChildren()
			{
				return new ArrayList {
				};
			}

			public new ArrayList Children
			{
				get { return GetChildren(); }
			}

			/// <summary>
			/// Singleton listed by Boxes.GetLeafSubtypes, Boxes.GetChildren and
			/// ProductID.GetLeafSubtypes.
			/// </summary>
			public static Box1 instance = new Box1();
			public static readonly System.Guid guid = new System.Guid("4063a3c2-8633-41b7-98f1-5026adf347f4");
			/// <summary>
			/// Same value as Boxes.guid.
			/// </summary>
			public static readonly System.Guid parentID = new System.Guid("6bf573b5-4bab-4022-9386-637d7c016ed0");
		}
		/// <summary>
		/// Same shape as Box1, with ordinal 1 and resource 20357.
		/// </summary>
		public class Box2 : MasterType
		{
			public const string name = "Box2";
			public const string fullName = "Types.Product.MatDesign.ProductID.Boxes.Box2";
			public const string guidstring = "39d0daf9-a6cd-4bec-b4a4-8fdd8d6f73b5";
			/// <summary>
			/// Second among Boxes' children.
			/// </summary>
			public const long ordinal = 1;
			public const string resourceID = "20357";
			Box2() { }
			public override string ToString() { return toString(); }
			public static new string toString() { return Localization.GetLocaleString(20357); }
			public new string Name { get { return name; } }
			public new string FullName { get { return fullName; } }
			public new string GuidString { get { return guidstring; } }
			public new System.Guid Guid { get { return guid; } }
			public new long Ordinal { get { return ordinal; } }
			public new System.Guid ParentID { get { return parentID; } }
			public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
			public new string ResourceID { get { return resourceID; } }

			public new bool IsA(Type t) {
				return t == typeof(Box2) || t == typeof(Boxes) || t == typeof(ProductID) || t == typeof(MatDesign) || t == typeof(Types.Product);
			}
			/// <summary>
			/// Like Box1, the leaf list holds a freshly constructed Box2 rather than the singleton.
			/// </summary>
			public static ArrayList GetLeafSubtypes()
			{
				return new ArrayList {
					 new Box2()
				};
			}

			public new ArrayList Leaves
			{
				get { return GetLeafSubtypes(); }
			}

			/// <summary>
			/// Empty, so Box2 is a leaf.
			/// </summary>
			public static ArrayList GetChildren()
			{
				return new ArrayList {
				};
			}

			public new ArrayList Children
			{
				get { return GetChildren(); }
			}

			public static Box2 instance = new Box2();
			public static readonly System.Guid guid = new System.Guid("39d0daf9-a6cd-4bec-b4a4-8fdd8d6f73b5");
			/// <summary>
			/// Points back to Boxes.
			/// </summary>
			public static readonly System.Guid parentID = new System.Guid("6bf573b5-4bab-4022-9386-637d7c016ed0");
		}
		/// <summary>
		/// Same shape as Box1, with ordinal 2 and resource 20358.
		/// </summary>
		public class Box3 : MasterType
		{
			public const string name = "Box3";
			public const string fullName = "Types.Product.MatDesign.ProductID.Boxes.Box3";
			public const string guidstring = "ace22b39-92b8-46ad-b7e7-35a8b20ef260";
			public const long ordinal = 2;
			public const string resourceID = "20358";
			Box3() { }
			public override string ToString() { return toString(); }
			public static new string toString() { return Localization.GetLocaleString(20358); }
			public new string Name { get { return name; } }
			public new string FullName { get { return fullName; } }
			public new string GuidString { get { return guidstring; } }
			public new System.Guid Guid { get { return guid; } }
			public new long Ordinal { get { return ordinal; } }
			public new System.Guid ParentID { get { return parentID; } }
			public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
			public new string ResourceID { get { return resourceID; } }

			public new bool IsA(Type t) {
				return t == typeof(Box3) || t == typeof(Boxes) || t == typeof(ProductID) || t == typeof(MatDesign) || t == typeof(Types.Product);
			}
			/// <summary>
			/// Returns a new Box3, not Box3.instance.
			/// </summary>
			public static ArrayList GetLeafSubtypes()
			{
				return new ArrayList {
					 new Box3()
				};
			}

			public new ArrayList Leaves
			{
				get { return GetLeafSubtypes(); }
			}

			public static ArrayList GetChildren()
			{
				return new ArrayList {
				};
			}

			public new ArrayList Children
			{
				get { return GetChildren(); }
			}

			public static Box3 instance = new Box3();
			public static readonly System.Guid guid = new System.Guid("ace22b39-92b8-46ad-b7e7-35a8b20ef260");
			public static readonly System.Guid parentID = new System.Guid("6bf573b5-4bab-4022-9386-637d7c016ed0");
		}
		/// <summary>
		/// Same shape as Box1, with ordinal 3.
		/// </summary>
		public class Box4 : MasterType
		{
			public const string name = "Box4";
			public const string fullName = "Types.Product.MatDesign.ProductID.Boxes.Box4";
			public const string guidstring = "e4eb1904-8c17-4a82-b844-d3def55e5484";
			public const long ordinal = 3;
			/// <summary>
			/// Resource IDs are not consecutive across the boxes; what matters is that this string
			/// equals the integer in toString, 20488 here.
			/// </summary>
			public const string resourceID = "20488";
			Box4() { }
			public override string ToString() { return toString(); }
			public static new string toString() { return Localization.GetLocaleString(20488); }
			public new string Name { get { return name; } }
			public new string FullName { get { return fullName; } }
			public new string GuidString { get { return guidstring; } }
			public new System.Guid Guid { get { return guid; } }
			public new long Ordinal { get { return ordinal; } }
			public new System.Guid ParentID { get { return parentID; } }
			public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
			public new string ResourceID { get { return resourceID; } }

			public new bool IsA(Type t) {
				return t == typeof(Box4) || t == typeof(Boxes) || t == typeof(ProductID) || t == typeof(MatDesign) || t == typeof(Types.Product);
			}
			/// <summary>
			/// Returns a new Box4, not Box4.instance.
			/// </summary>
			public static ArrayList GetLeafSubtypes()
			{
				return new ArrayList {
					 new Box4()
				};
			}

			public new ArrayList Leaves
			{
				get { return GetLeafSubtypes(); }
			}

			public static ArrayList GetChildren()
			{
				return new ArrayList {
				};
			}

			public new ArrayList Children
			{
				get { return GetChildren(); }
			}

			public static Box4 instance = new Box4();
			public static readonly System.Guid guid = new System.Guid("e4eb1904-8c17-4a82-b844-d3def55e5484");
			public static readonly System.Guid parentID = new System.Guid("6bf573b5-4bab-4022-9386-637d7c016ed0");
		}
		/// <summary>
		/// Same shape as Box1, with ordinal 4 and resource 20489.
		/// </summary>
		public class Box5 : MasterType
		{
			public const string name = "Box5";
			public const string fullName = "Types.Product.MatDesign.ProductID.Boxes.Box5";
			public const string guidstring = "5e463615-e0eb-4278-95be-7f6a32a48353";
			public const long ordinal = 4;
			public const string resourceID = "20489";
			Box5() { }
			public override string ToString() { return toString(); }
			public static new string toString() { return Localization.GetLocaleString(20489); }
			public new string Name { get { return name; } }
			public new string FullName { get { return fullName; } }
			public new string GuidString { get { return guidstring; } }
			public new System.Guid Guid { get { return guid; } }
			public new long Ordinal { get { return ordinal; } }
			public new System.Guid ParentID { get { return parentID; } }
			public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
			public new string ResourceID { get { return resourceID; } }

			public new bool IsA(Type t) {
				return t == typeof(Box5) || t == typeof(Boxes) || t == typeof(ProductID) || t == typeof(MatDesign) || t == typeof(Types.Product);
			}
			/// <summary>
			/// Returns a new Box5, not Box5.instance.
			/// </summary>
			public static ArrayList GetLeafSubtypes()
			{
				return new ArrayList {
					 new Box5()
				};
			}

			public new ArrayList Leaves
			{
				get { return GetLeafSubtypes(); }
			}

			public static ArrayList GetChildren()
			{
				return new ArrayList {
				};
			}

			public new ArrayList Children
			{
				get { return GetChildren(); }
			}

			public static Box5 instance = new Box5();
			public static readonly System.Guid guid = new System.Guid("5e463615-e0eb-4278-95be-7f6a32a48353");
			public static readonly System.Guid parentID = new System.Guid("6bf573b5-4bab-4022-9386-637d7c016ed0");
		}
		/// <summary>
		/// Same shape as Box1, with ordinal 5 and resource 20490.
		/// </summary>
		public class Box6 : MasterType
		{
			public const string name = "Box6";
			public const string fullName = "Types.Product.MatDesign.ProductID.Boxes.Box6";
			public const string guidstring = "35a836b3-9f91-4efa-b246-44f0a8c1200a";
			public const long ordinal = 5;
			public const string resourceID = "20490";
			Box6() { }
			public override string ToString() { return toString(); }
			public static new string toString() { return Localization.GetLocaleString(20490); }
			public new string Name { get { return name; } }
			public new string FullName { get { return fullName; } }
			public new string GuidString { get { return guidstring; } }
			public new System.Guid Guid { get { return guid; } }
			public new long Ordinal { get { return ordinal; } }
			public new System.Guid ParentID { get { return parentID; } }
			public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
			public new string ResourceID { get { return resourceID; } }

			public new bool IsA(Type t) {
				return t == typeof(Box6) || t == typeof(Boxes) || t == typeof(ProductID) || t == typeof(MatDesign) || t == typeof(Types.Product);
			}
			/// <summary>
			/// Returns a new Box6, not Box6.instance.
			/// </summary>
			public static ArrayList GetLeafSubtypes()
			{
				return new ArrayList {
					 new Box6()
				};
			}

			public new ArrayList Leaves
			{
				get { return GetLeafSubtypes(); }
			}

			public static ArrayList GetChildren()
			{
				return new ArrayList {
				};
			}

			public new ArrayList Children
			{
				get { return GetChildren(); }
			}

			/// <summary>
			/// Singleton used by the Boxes and ProductID lists.
			/// </summary>
			public static Box6 instance = new Box6();
			public static readonly System.Guid guid = new System.Guid("35a836b3-9f91-4efa-b246-44f0a8c1200a");
			public static readonly System.Guid parentID = new System.Guid("6bf573b5-4bab-4022-9386-637d7c016ed0");
		}
		public partial class Box7 : MasterType
		{
			/// <summary>
			/// Identifier constants for Box7; as with the other boxes, guidstring must match the
			/// text that guid parses.
			/// </summary>
			public const string name = "Box7";
			public const string fullName = "Types.Product.MatDesign.ProductID.Boxes.Box7";
			public const string guidstring = "d3810811-6e24-4e4f-b79e-4987bc45bbd3";
			/// <summary>
			/// Ordinal 6 places Box7 seventh among Boxes' children.
			/// </summary>
			public const long ordinal = 6;
			/// <summary>
			/// Must equal the integer 20491 passed in toString.
			/// </summary>
			public const string resourceID = "20491";
			/// <summary>
			/// Private, as for the other boxes; outside code uses Box7.instance.
			/// </summary>
			Box7() { }
			public override string ToString() { return toString(); }
			/// <summary>
			/// Localized text for Box7, looked up on each call.
			/// </summary>
			public static new string toString() { return Localization.GetLocaleString(20491); }
			public new string Name { get { return name; } }
			public new string FullName { get { return fullName; } }
			public new string GuidString { get { return guidstring; } }
			public new System.Guid Guid { get { return guid; } }
			public new long Ordinal { get { return ordinal; } }
			/// <summary>
			/// Holds the Boxes guid, so anything resolving this ID reaches Boxes.
			/// </summary>
			public new System.Guid ParentID { get { return parentID; } }
		}
	}
	}
	}
	}
	}
}
