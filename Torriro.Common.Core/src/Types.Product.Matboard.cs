/*
 * Builds a fixed tree of product classification types. Every node is a nested class derived from
 * MasterType that holds a static instance, constant identity values and navigation lists. Product
 * is the root, and ProductQtyUsage and Matboard are two of its four direct children, each ending
 * in leaf types such as Length or Conservation. A node points upward by storing its parent's Guid
 * in parentID and resolving it through Types.TypeFromID, and points downward through GetChildren
 * for direct children and GetLeafSubtypes for every leaf below it. Display text comes from
 * Localization.GetLocaleString with each node's resource number, and every list is rebuilt on each
 * call.
 */
using System;
using System.Collections;
using Torriro.Common;

namespace Torriro.Common.Core
{
	public abstract partial class Types
	{
		public partial class Product : MasterType
		{
			/// <summary>
			/// Flattens every leaf below Product into one list, branch by branch, in the same order
			/// as GetChildren: the three ProductQtyUsage leaves, then the five Matboard leaves,
			/// then the MatDesign entries and finally the Moulding entries. The list is written out
			/// by hand rather than gathered by walking Children. A new leaf must therefore be added
			/// to its own branch's GetLeafSubtypes and to each ancestor's list, this one included,
			/// or the flattened and per-branch views will disagree.
			/// </summary>
			public static System.Collections.ArrayList GetLeafSubtypes()
			{
				// A new ArrayList is built on every call, so a caller that adds or removes items
				// changes only its own copy. The elements themselves are the shared static
				// instance objects of the leaf classes, not new objects.
				return new System.Collections.ArrayList
				{
					// Product.ProductQtyUsage.Length
					Types.Product.ProductQtyUsage.Length.instance,
					// Product.ProductQtyUsage.Area
					Types.Product.ProductQtyUsage.Area.instance,
					// Product.ProductQtyUsage.Each
					Types.Product.ProductQtyUsage.Each.instance,
					// Product.Matboard.MaterialType.Conservation
					Types.Product.Matboard.MaterialType.Conservation.instance,
					// Product.Matboard.MaterialType.Oversize
					Types.Product.Matboard.MaterialType.Oversize.instance,
					// Product.Matboard.Cost.Sheet
					Types.Product.Matboard.Cost.Sheet.instance,
					// Product.Matboard.Cost.Box
					Types.Product.Matboard.Cost.Box.instance,
					// Product.Matboard.Cost.UserDefined
					Types.Product.Matboard.Cost.UserDefined.instance,
					// Product.MatDesign.MaterialType
					Types.Product.MatDesign.MaterialType.instance,
					// Product.MatDesign.Cost.UserDefined
					Types.Product.MatDesign.Cost.UserDefined.instance,
					// Product.MatDesign.ProductID.Boxes.Box1
					Types.Product.MatDesign.ProductID.Boxes.Box1.instance,
					// Product.MatDesign.ProductID.Boxes.Box2
					Types.Product.MatDesign.ProductID.Boxes.Box2.instance,
					// Product.MatDesign.ProductID.Boxes.Box3
					Types.Product.MatDesign.ProductID.Boxes.Box3.instance,
					// Product.MatDesign.ProductID.Boxes.Box4
					Types.Product.MatDesign.ProductID.Boxes.Box4.instance,
					// Product.MatDesign.ProductID.Boxes.Box5
					Types.Product.MatDesign.ProductID.Boxes.Box5.instance,
					// Product.MatDesign.ProductID.Boxes.Box6
					Types.Product.MatDesign.ProductID.Boxes.Box6.instance,
					// Product.MatDesign.ProductID.Boxes.Box7
					Types.Product.MatDesign.ProductID.Boxes.Box7.instance,
					// Product.MatDesign.ProductID.Boxes.Box8
					Types.Product.MatDesign.ProductID.Boxes.Box8.instance,
					// Product.MatDesign.ProductID.Boxes.Box9
					Types.Product.MatDesign.ProductID.Boxes.Box9.instance,
					// Product.MatDesign.ProductID.Boxes.Box10
					Types.Product.MatDesign.ProductID.Boxes.Box10.instance,
					// Product.MatDesign.ProductID.Boxes.Box11
					Types.Product.MatDesign.ProductID.Boxes.Box11.instance,
					// Product.MatDesign.ProductID.Boxes.Box12
					Types.Product.MatDesign.ProductID.Boxes.Box12.instance,
					// Product.MatDesign.ProductID.CutArt
					Types.Product.MatDesign.ProductID.CutArt.instance,
					// Product.MatDesign.ProductID.Letter
					Types.Product.MatDesign.ProductID.Letter.instance,
					// Product.MatDesign.ProductID.Corner
					Types.Product.MatDesign.ProductID.Corner.instance,
					// Product.MatDesign.ProductID.Templates.Rectangle
					Types.Product.MatDesign.ProductID.Templates.Rectangle.instance,
					// Product.MatDesign.ProductID.Templates.Oval
					Types.Product.MatDesign.ProductID.Templates.Oval.instance,
					// Product.MatDesign.ProductID.Templates.Octagon
					Types.Product.MatDesign.ProductID.Templates.Octagon.instance,
					// Product.MatDesign.ProductID.Templates.RoundCorner
					Types.Product.MatDesign.ProductID.Templates.RoundCorner.instance,
					// Product.MatDesign.ProductID.Templates.FrenchStair
					Types.Product.MatDesign.ProductID.Templates.FrenchStair.instance,
					// Product.MatDesign.ProductID.Templates.Mixed
					Types.Product.MatDesign.ProductID.Templates.Mixed.instance,
					// Product.MatDesign.ProductID.Templates.Fillet
					Types.Product.MatDesign.ProductID.Templates.Fillet.instance,
					// Product.MatDesign.ProductID.Templates.ReservedArea
					Types.Product.MatDesign.ProductID.Templates.ReservedArea.instance,
					// Product.MatDesign.ProductID.Templates.Quad
					Types.Product.MatDesign.ProductID.Templates.Quad.instance,
					// Product.MatDesign.ProductID.Templates.Ornaments
					Types.Product.MatDesign.ProductID.Templates.Ornaments.instance,
					// Product.MatDesign.ProductID.Templates.FourStaircase
					Types.Product.MatDesign.ProductID.Templates.FourStaircase.instance,
					// Product.MatDesign.ProductID.Templates.FourOctagonIn
					Types.Product.MatDesign.ProductID.Templates.FourOctagonIn.instance,
					// Product.MatDesign.ProductID.Templates.FourClassic
					Types.Product.MatDesign.ProductID.Templates.FourClassic.instance,
					// Product.MatDesign.ProductID.Templates.FourTriangle
					Types.Product.MatDesign.ProductID.Templates.FourTriangle.instance,
					// Product.MatDesign.ProductID.Templates.FourSquare
					Types.Product.MatDesign.ProductID.Templates.FourSquare.instance,
					// Product.MatDesign.ProductID.Templates.Octangle
					Types.Product.MatDesign.ProductID.Templates.Octangle.instance,
					// Product.MatDesign.ProductID.Templates.OctagonIn
					Types.Product.MatDesign.ProductID.Templates.OctagonIn.instance,
					// Product.MatDesign.ProductID.Templates.DecoRect
					Types.Product.MatDesign.ProductID.Templates.DecoRect.instance,
					// Product.MatDesign.ProductID.Templates.FrStairNotch
					Types.Product.MatDesign.ProductID.Templates.FrStairNotch.instance,
					// Product.MatDesign.ProductID.Templates.Castle
					Types.Product.MatDesign.ProductID.Templates.Castle.instance,
					// Product.MatDesign.ProductID.Templates.Dynasty
					Types.Product.MatDesign.ProductID.Templates.Dynasty.instance,
					// Product.MatDesign.ProductID.Templates.Circuit
					Types.Product.MatDesign.ProductID.Templates.Circuit.instance,
					// Product.MatDesign.ProductID.Templates.Pointy
					Types.Product.MatDesign.ProductID.Templates.Pointy.instance,
					// Product.MatDesign.ProductID.Templates.AngleArray
					Types.Product.MatDesign.ProductID.Templates.AngleArray.instance,
					// Product.MatDesign.ProductID.Templates.Archway
					Types.Product.MatDesign.ProductID.Templates.Archway.instance,
					// Product.MatDesign.ProductID.Templates.Roman
					Types.Product.MatDesign.ProductID.Templates.Roman.instance,
					// Product.MatDesign.ProductID.Templates.Gothic
					Types.Product.MatDesign.ProductID.Templates.Gothic.instance,
					// Product.MatDesign.ProductID.Templates.Cathedral
					Types.Product.MatDesign.ProductID.Templates.Cathedral.instance,
					// Product.MatDesign.ProductID.Templates.CathNotch
					Types.Product.MatDesign.ProductID.Templates.CathNotch.instance,
					// Product.MatDesign.ProductID.Templates.OrientDome
					Types.Product.MatDesign.ProductID.Templates.OrientDome.instance,
					// Product.MatDesign.ProductID.Templates.Pacific
					Types.Product.MatDesign.ProductID.Templates.Pacific.instance,
					// Product.MatDesign.ProductID.Templates.Dome
					Types.Product.MatDesign.ProductID.Templates.Dome.instance,
					// Product.MatDesign.ProductID.Templates.CathedralRC
					Types.Product.MatDesign.ProductID.Templates.CathedralRC.instance,
					// Product.MatDesign.ProductID.Templates.DutchDome
					Types.Product.MatDesign.ProductID.Templates.DutchDome.instance,
					// Product.MatDesign.ProductID.Templates.Palisades
					Types.Product.MatDesign.ProductID.Templates.Palisades.instance,
					// Product.MatDesign.ProductID.Templates.Photo
					Types.Product.MatDesign.ProductID.Templates.Photo.instance,
					// Product.MatDesign.ProductID.Templates.Deco
					Types.Product.MatDesign.ProductID.Templates.Deco.instance,
					// Product.MatDesign.ProductID.Templates.CamelbackFlare
					Types.Product.MatDesign.ProductID.Templates.CamelbackFlare.instance,
					// Product.MatDesign.ProductID.Templates.DecoShowcase
					Types.Product.MatDesign.ProductID.Templates.DecoShowcase.instance,
					// Product.MatDesign.ProductID.Templates.Oriental
					Types.Product.MatDesign.ProductID.Templates.Oriental.instance,
					// Product.MatDesign.ProductID.Templates.Classic
					Types.Product.MatDesign.ProductID.Templates.Classic.instance,
					// Product.MatDesign.ProductID.Templates.Crescent
					Types.Product.MatDesign.ProductID.Templates.Crescent.instance,
					// Product.MatDesign.ProductID.Templates.IndiaNotch
					Types.Product.MatDesign.ProductID.Templates.IndiaNotch.instance,
					// Product.MatDesign.ProductID.Templates.Persian
					Types.Product.MatDesign.ProductID.Templates.Persian.instance,
					// Product.MatDesign.ProductID.Templates.Grecian
					Types.Product.MatDesign.ProductID.Templates.Grecian.instance,
					// Product.MatDesign.ProductID.Templates.GrecianNotch
					Types.Product.MatDesign.ProductID.Templates.GrecianNotch.instance,
					// Product.MatDesign.ProductID.Templates.Imperial
					Types.Product.MatDesign.ProductID.Templates.Imperial.instance,
					// Product.MatDesign.ProductID.Templates.IndiaNotchTop
					Types.Product.MatDesign.ProductID.Templates.IndiaNotchTop.instance,
					// Product.MatDesign.ProductID.Templates.Nouveau1OV
					Types.Product.MatDesign.ProductID.Templates.Nouveau1OV.instance,
					// Product.MatDesign.ProductID.Templates.Nouveau2OV
					Types.Product.MatDesign.ProductID.Templates.Nouveau2OV.instance,
					// Product.MatDesign.ProductID.Templates.NouveauPillar
					Types.Product.MatDesign.ProductID.Templates.NouveauPillar.instance,
					// Product.MatDesign.ProductID.Templates.Heart
					Types.Product.MatDesign.ProductID.Templates.Heart.instance,
					// Product.MatDesign.ProductID.Templates.Diamond
					Types.Product.MatDesign.ProductID.Templates.Diamond.instance,
					// Product.MatDesign.ProductID.Templates.Leaf
					Types.Product.MatDesign.ProductID.Templates.Leaf.instance,
					// Product.MatDesign.ProductID.Templates.Triangle
					Types.Product.MatDesign.ProductID.Templates.Triangle.instance,
					// Product.MatDesign.ProductID.Templates.Fan
					Types.Product.MatDesign.ProductID.Templates.Fan.instance,
					// Product.MatDesign.ProductID.Templates.Star
					Types.Product.MatDesign.ProductID.Templates.Star.instance,
					// Product.MatDesign.ProductID.Templates.Pennant
					Types.Product.MatDesign.ProductID.Templates.Pennant.instance,
					// Product.MatDesign.ProductID.Templates.Heart2
					Types.Product.MatDesign.ProductID.Templates.Heart2.instance,
					// Product.MatDesign.ProductID.Templates.Fan2
					Types.Product.MatDesign.ProductID.Templates.Fan2.instance,
					// Product.MatDesign.ProductID.Templates.ArrowHead
					Types.Product.MatDesign.ProductID.Templates.ArrowHead.instance,
					// Product.MatDesign.ProductID.Templates.Western
					Types.Product.MatDesign.ProductID.Templates.Western.instance,
					// Product.MatDesign.ProductID.Templates.Durango
					Types.Product.MatDesign.ProductID.Templates.Durango.instance,
					// Product.MatDesign.ProductID.Templates.Taos
					Types.Product.MatDesign.ProductID.Templates.Taos.instance,
					// Product.MatDesign.ProductID.Templates.Navajo
					Types.Product.MatDesign.ProductID.Templates.Navajo.instance,
					// Product.MatDesign.ProductID.Templates.ArrowHdSm
					Types.Product.MatDesign.ProductID.Templates.ArrowHdSm.instance,
					// Product.MatDesign.ProductID.Templates.WesternTop
					Types.Product.MatDesign.ProductID.Templates.WesternTop.instance,
					// Product.MatDesign.ProductID.Templates.DurangoTop
					Types.Product.MatDesign.ProductID.Templates.DurangoTop.instance,
					// Product.MatDesign.ProductID.Templates.TaosTop
					Types.Product.MatDesign.ProductID.Templates.TaosTop.instance,
					// Product.MatDesign.ProductID.Templates.NavajoTop
					Types.Product.MatDesign.ProductID.Templates.NavajoTop.instance,
					// Product.MatDesign.ProductID.Templates.ArrowHdTop
					Types.Product.MatDesign.ProductID.Templates.ArrowHdTop.instance,
					// Product.MatDesign.ProductID.Templates.SmArrowTop
					Types.Product.MatDesign.ProductID.Templates.SmArrowTop.instance,
					// Product.MatDesign.ProductID.Templates.FrStairTop
					Types.Product.MatDesign.ProductID.Templates.FrStairTop.instance,
					// Product.MatDesign.ProductID.Templates.Spike
					Types.Product.MatDesign.ProductID.Templates.Spike.instance,
					// Product.MatDesign.ProductID.Templates.OVRectKey
					Types.Product.MatDesign.ProductID.Templates.OVRectKey.instance,
					// Product.MatDesign.ProductID.Templates.OVOvalKey
					Types.Product.MatDesign.ProductID.Templates.OVOvalKey.instance,
					// Product.MatDesign.ProductID.Templates.InsetRectR
					Types.Product.MatDesign.ProductID.Templates.InsetRectR.instance,
					// Product.MatDesign.ProductID.Templates.InsetRectL
					Types.Product.MatDesign.ProductID.Templates.InsetRectL.instance,
					// Product.MatDesign.ProductID.Templates.Newspaper
					Types.Product.MatDesign.ProductID.Templates.Newspaper.instance,
					// Product.MatDesign.ProductID.Templates.OVRectNP
					Types.Product.MatDesign.ProductID.Templates.OVRectNP.instance,
					// Product.MatDesign.ProductID.Templates.OVOvalNP
					Types.Product.MatDesign.ProductID.Templates.OVOvalNP.instance,
					// Product.MatDesign.ProductID.Templates.OVRectNP2
					Types.Product.MatDesign.ProductID.Templates.OVRectNP2.instance,
					// Product.MatDesign.ProductID.Templates.OVRectRBNP
					Types.Product.MatDesign.ProductID.Templates.OVRectRBNP.instance,
					// Product.MatDesign.ProductID.Templates.OVOvalRBNP
					Types.Product.MatDesign.ProductID.Templates.OVOvalRBNP.instance,
					// Product.MatDesign.ProductID.Templates.OpenVG
					Types.Product.MatDesign.ProductID.Templates.OpenVG.instance,
					// Product.MatDesign.ProductID.Templates.ClosedVG
					Types.Product.MatDesign.ProductID.Templates.ClosedVG.instance,
					// Product.MatDesign.ProductID.Templates.DoubleVG
					Types.Product.MatDesign.ProductID.Templates.DoubleVG.instance,
					// Product.MatDesign.ProductID.Templates.OvalOpenVG
					Types.Product.MatDesign.ProductID.Templates.OvalOpenVG.instance,
					// Product.MatDesign.ProductID.Templates.FrStairOV
					Types.Product.MatDesign.ProductID.Templates.FrStairOV.instance,
					// Product.MatDesign.ProductID.Templates.RectangleRB
					Types.Product.MatDesign.ProductID.Templates.RectangleRB.instance,
					// Product.MatDesign.ProductID.Templates.OvalRB
					Types.Product.MatDesign.ProductID.Templates.OvalRB.instance,
					// Product.MatDesign.ProductID.Templates.OctagonRB
					Types.Product.MatDesign.ProductID.Templates.OctagonRB.instance,
					// Product.MatDesign.ProductID.Templates.RectOVRB
					Types.Product.MatDesign.ProductID.Templates.RectOVRB.instance,
					// Product.MatDesign.ProductID.Templates.OvalOVRB
					Types.Product.MatDesign.ProductID.Templates.OvalOVRB.instance,
					// Product.MatDesign.ProductID.Templates.RectRBTop
					Types.Product.MatDesign.ProductID.Templates.RectRBTop.instance,
					// Product.MatDesign.ProductID.Templates.DecoCV
					Types.Product.MatDesign.ProductID.Templates.DecoCV.instance,
					// Product.MatDesign.ProductID.Templates.FourSquareCV
					Types.Product.MatDesign.ProductID.Templates.FourSquareCV.instance,
					// Product.MatDesign.ProductID.Templates.OVRoman
					Types.Product.MatDesign.ProductID.Templates.OVRoman.instance,
					// Product.MatDesign.ProductID.Templates.OVGothic
					Types.Product.MatDesign.ProductID.Templates.OVGothic.instance,
					// Product.MatDesign.ProductID.Templates.RectangleNP
					Types.Product.MatDesign.ProductID.Templates.RectangleNP.instance,
					// Product.MatDesign.ProductID.Templates.OvalNP
					Types.Product.MatDesign.ProductID.Templates.OvalNP.instance,
					// Product.MatDesign.ProductID.Templates.OctagonNP
					Types.Product.MatDesign.ProductID.Templates.OctagonNP.instance,
					// Product.MatDesign.ProductID.Templates.HalfRoundNP
					Types.Product.MatDesign.ProductID.Templates.HalfRoundNP.instance,
					// Product.MatDesign.ProductID.Templates.FrStairNP
					Types.Product.MatDesign.ProductID.Templates.FrStairNP.instance,
					// Product.MatDesign.ProductID.Templates.RectangleKey
					Types.Product.MatDesign.ProductID.Templates.RectangleKey.instance,
					// Product.MatDesign.ProductID.Templates.OvalKey
					Types.Product.MatDesign.ProductID.Templates.OvalKey.instance,
					// Product.MatDesign.ProductID.Templates.OctagonKey
					Types.Product.MatDesign.ProductID.Templates.OctagonKey.instance,
					// Product.MatDesign.ProductID.Templates.HalfRndKey
					Types.Product.MatDesign.ProductID.Templates.HalfRndKey.instance,
					// Product.MatDesign.ProductID.Templates.FrStairKey
					Types.Product.MatDesign.ProductID.Templates.FrStairKey.instance,
					// Product.MatDesign.ProductID.Templates.RectangleInset
					Types.Product.MatDesign.ProductID.Templates.RectangleInset.instance,
					// Product.MatDesign.ProductID.Templates.OvalInset
					Types.Product.MatDesign.ProductID.Templates.OvalInset.instance,
					// Product.MatDesign.ProductID.Templates.OctagonInset
					Types.Product.MatDesign.ProductID.Templates.OctagonInset.instance,
					// Product.MatDesign.ProductID.Templates.HalfRndInset
					Types.Product.MatDesign.ProductID.Templates.HalfRndInset.instance,
					// Product.MatDesign.ProductID.Templates.FrStairInset
					Types.Product.MatDesign.ProductID.Templates.FrStairInset.instance,
					// Product.MatDesign.ProductID.AdditionalOpening
					Types.Product.MatDesign.ProductID.AdditionalOpening.instance,
					// Product.MatDesign.ProductID.Vgroove
					Types.Product.MatDesign.ProductID.Vgroove.instance,
					// Product.MatDesign.ProductID.Deboss
					Types.Product.MatDesign.ProductID.Deboss.instance,
					// Product.MatDesign.ProductID.OvalOutside
					Types.Product.MatDesign.ProductID.OvalOutside.instance,
					// Product.MatDesign.ProductID.FloatLayer
					Types.Product.MatDesign.ProductID.FloatLayer.instance,
					// Product.Moulding.MaterialType.Fillet
					Types.Product.Moulding.MaterialType.Fillet.instance,
					// Product.Moulding.MaterialType.Wood
					Types.Product.Moulding.MaterialType.Wood.instance,
					// Product.Moulding.MaterialType.Metal
					Types.Product.Moulding.MaterialType.Metal.instance,
					// Product.Moulding.MaterialType.Liner
					Types.Product.Moulding.MaterialType.Liner.instance,
					// Product.Moulding.MaterialType.Cap
					Types.Product.Moulding.MaterialType.Cap.instance,
					// Product.Moulding.MaterialType.Float
					Types.Product.Moulding.MaterialType.Float.instance,
					// Product.Moulding.Cost.Base
					Types.Product.Moulding.Cost.Base.instance,
					// Product.Moulding.Cost.Length
					Types.Product.Moulding.Cost.Length.instance,
					// Product.Moulding.Cost.Chop
					Types.Product.Moulding.Cost.Chop.instance,
					// Product.Moulding.Cost.Join
					Types.Product.Moulding.Cost.Join.instance,
					// Product.Moulding.Cost.Box
					Types.Product.Moulding.Cost.Box.instance,
					// Product.Moulding.Cost.StraightCut
					Types.Product.Moulding.Cost.StraightCut.instance,
					// Product.Moulding.Cost.UserDefined
					Types.Product.Moulding.Cost.UserDefined.instance,
					// Product.Moulding.InventoryType.InStock
					Types.Product.Moulding.InventoryType.InStock.instance,
					// Product.Moulding.InventoryType.Ordered
					Types.Product.Moulding.InventoryType.Ordered.instance,
				};
			}
			/// <summary>
			/// Instance view of the static GetLeafSubtypes. Each read allocates and fills a new
			/// list, so a caller iterating it many times should keep one result rather than reading
			/// the property in a loop.
			/// </summary>
			public System.Collections.ArrayList Leaves
			{
				 get { return GetLeafSubtypes(); }
			}
			/// <summary>
			/// Lists only the direct children, in the order ProductQtyUsage, Matboard, MatDesign,
			/// Moulding. GetLeafSubtypes concatenates the branches' leaves in this same order, so
			/// reordering here without reordering there makes the two lists follow different
			/// sequences.
			/// </summary>
			public static System.Collections.ArrayList GetChildren()
			{
				return new System.Collections.ArrayList
				{
					// ProductQtyUsage
					Types.Product.ProductQtyUsage.instance,
					// Matboard
					Types.Product.Matboard.instance,
					// MatDesign
					Types.Product.MatDesign.instance,
					// Moulding
					Types.Product.Moulding.instance,
				};
			}
			public System.Collections.ArrayList Children
			{
				 get { return GetChildren(); }
			}

			/// <summary>
			/// Shared root object. The list builders throughout the tree place static instance
			/// fields like this one in their lists, so the same object appears wherever the type is
			/// listed.
			/// </summary>
			public static Product instance = new Product();
			/// <summary>
			/// Root identity. ProductQtyUsage and Matboard store this same value as their parentID,
			/// because a child finds its parent by passing parentID.ToString() to Types.TypeFromID.
			/// Changing it here without changing the children's parentID breaks their Parent
			/// lookups.
			/// </summary>
			public static readonly Guid guid = new Guid("a719e58b-4046-4aff-95ee-69a961f6667f");
			/// <summary>
			/// Guid.Empty marks Product as the top of the tree: unlike the nested types below, it
			/// names no other type's guid as its parent.
			/// </summary>
			public static readonly Guid parentID = Guid.Empty;

			/// <summary>
			/// Intermediate node with the three leaves Length, Area and Each. None of them has
			/// children of its own, so this node's Children and Leaves lists hold the same three
			/// instances in the same order.
			/// </summary>
			public class ProductQtyUsage : MasterType
			{
				/// <summary>
				/// These constants are compile-time copies of the node's identity. name is the last
				/// segment of fullName, and guidstring must be the same text as the guid field at
				/// the end of the class, since both describe one node and nothing checks that they
				/// agree.
				/// </summary>
				public const string name = "ProductQtyUsage";
				public const string fullName = "Types.Product.ProductQtyUsage";
				public const string guidstring = "f3abe51b-42aa-4afd-8cdd-d543d46e46a3";
				/// <summary>
				/// Ordinal 1 among Product's children. Sibling ordinals here are not consecutive:
				/// Matboard, under the same parent, uses 5.
				/// </summary>
				public const long ordinal = 1L;
				/// <summary>
				/// resourceID holds, as a string, the same number that toString passes to
				/// GetLocaleString as an int literal, 20380. The two are separate literals, so a
				/// change to one must be repeated in the other or ResourceID and the displayed text
				/// will point at different resources.
				/// </summary>
				public const string resourceID = "20380";
				/// <summary>
				/// The private constructor stops outside code from creating further ProductQtyUsage
				/// objects; the shared object is the static instance field.
				/// </summary>
				private ProductQtyUsage()
				{
				}
				/// <summary>
				/// Forwards to the static toString, so printing an instance yields the localized
				/// text rather than the class name.
				/// </summary>
				public override string ToString()
				{
					return toString();
				}
				/// <summary>
				/// Static so callers can get the display name without an instance. It looks up
				/// resource 20380 through Localization.GetLocaleString and returns whatever that
				/// call yields.
				/// </summary>
				public static string toString()
				{
					return Localization.GetLocaleString(20380);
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
				/// Returns the static guid declared at the end of this class. That field hides
				/// Product.guid of the same name, so inside this class the unqualified guid and
				/// parentID mean ProductQtyUsage's own values.
				/// </summary>
				public Guid Guid
				{
					 get { return guid; }
				}
				public long Ordinal
				{
					 get { return ordinal; }
				}
				public Guid ParentID
				{
					 get { return parentID; }
				}
				/// <summary>
				/// Resolves the parent on every read by turning parentID into its string form and
				/// looking it up with Types.TypeFromID. Nothing is cached. The default
				/// Guid.ToString() text is lowercase with hyphens, the same layout as the
				/// guidstring constants.
				/// </summary>
				public MasterType Parent
				{
					 get { return Types.TypeFromID(parentID.ToString()); }
				}
				public string ResourceID
				{
					 get { return resourceID; }
				}
				/// <summary>
				/// Compares the argument for exact type equality with this class and each ancestor
				/// up to Product. IsA(typeof(Types.Product)) is true, but IsA(typeof(MasterType))
				/// is false even though MasterType is the base class, and any class derived from a
				/// listed type also gives false.
				/// </summary>
				public bool IsA(System.Type t)
				{
					return t == typeof(Types.Product.ProductQtyUsage) || t == typeof(Types.Product);
				}
				/// <summary>
				/// For an intermediate node, the leaves are its descendants' leaf instances. Here
				/// they coincide with GetChildren because Length, Area and Each are leaves
				/// themselves.
				/// </summary>
				public static System.Collections.ArrayList GetLeafSubtypes()
				{
					return new System.Collections.ArrayList
					{
						// Product.ProductQtyUsage.Length
						Types.Product.ProductQtyUsage.Length.instance,
						// Product.ProductQtyUsage.Area
						Types.Product.ProductQtyUsage.Area.instance,
						// Product.ProductQtyUsage.Each
						Types.Product.ProductQtyUsage.Each.instance,
					};
				}
				public System.Collections.ArrayList Leaves
				{
					 get { return GetLeafSubtypes(); }
				}
				/// <summary>
				/// Direct children in ordinal order 1, 2, 3. Like every list builder here, it
				/// returns a new list on each call.
				/// </summary>
				public static System.Collections.ArrayList GetChildren()
				{
					return new System.Collections.ArrayList
					{
						// Length
						Types.Product.ProductQtyUsage.Length.instance,
						// Area
						Types.Product.ProductQtyUsage.Area.instance,
						// Each
						Types.Product.ProductQtyUsage.Each.instance,
					};
				}
				public System.Collections.ArrayList Children
				{
					 get { return GetChildren(); }
				}
				/// <summary>
				/// Leaf under ProductQtyUsage. Its ancestry is spelled out in IsA, and its parent
				/// link is parentID, which holds ProductQtyUsage's guid.
				/// </summary>
				public class Length : MasterType
				{
					public const string name = "Length";
					public const string fullName = "Types.Product.ProductQtyUsage.Length";
					public const string guidstring = "9c868b36-5ee1-4897-a91b-74f2becc9938";
					/// <summary>
					/// Ordinals restart at 1 within each parent: Length, Area and Each are 1, 2 and
					/// 3.
					/// </summary>
					public const long ordinal = 1L;
					public const string resourceID = "2070";
					private Length()
					{
					}
					public override string ToString()
					{
						return toString();
					}
					public static string toString()
					{
						return Localization.GetLocaleString(2070);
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
					public long Ordinal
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
					/// Example: Length.instance.IsA(typeof(Types.Product.ProductQtyUsage)) fails
					/// the first comparison and returns true on the second.
					/// IsA(typeof(Types.Product.Matboard)) fails all three and returns false.
					/// </summary>
					public bool IsA(System.Type t)
					{
						return t == typeof(Types.Product.ProductQtyUsage.Length) || t == typeof(Types.Product.ProductQtyUsage) || t == typeof(Types.Product);
					}
					/// <summary>
					/// A leaf reports itself as its only leaf. The entry is built by calling the
					/// private constructor, so it is a new Length object rather than the static
					/// instance field.
					/// </summary>
					public static System.Collections.ArrayList GetLeafSubtypes()
					{
						return new System.Collections.ArrayList
						{
							new Types.Product.ProductQtyUsage.Length(),
						};
					}
					public System.Collections.ArrayList Leaves
					{
						 get { return GetLeafSubtypes(); }
					}
					/// <summary>
					/// Leaves have no children, so this returns an empty list rather than null, and
					/// a loop over Children simply does nothing.
					/// </summary>
					public static System.Collections.ArrayList GetChildren()
					{
						return new System.Collections.ArrayList
						{
						};
					}
					public System.Collections.ArrayList Children
					{
						 get { return GetChildren(); }
					}

					/// <summary>
					/// Static initializers run in declaration order, so instance is created before
					/// guid and parentID are assigned. That order is harmless because the
					/// constructor is empty and the properties read those fields only when called.
					/// </summary>
					public static Length instance = new Length();
					public static readonly Guid guid = new Guid("9c868b36-5ee1-4897-a91b-74f2becc9938");
					/// <summary>
					/// Must hold the same value as ProductQtyUsage.guid for Parent to resolve to
					/// ProductQtyUsage.
					/// </summary>
					public static readonly Guid parentID = new Guid("f3abe51b-42aa-4afd-8cdd-d543d46e46a3");
				}
				/// <summary>
				/// Second ProductQtyUsage leaf, laid out like Length. Only the constants, the
				/// resource number and the first type tested in IsA differ.
				/// </summary>
				public class Area : MasterType
				{
					public const string name = "Area";
					public const string fullName = "Types.Product.ProductQtyUsage.Area";
					public const string guidstring = "342411a6-6b9e-431a-8ced-34d127323c85";
					public const long ordinal = 2L;
					public const string resourceID = "17961";
					private Area()
					{
					}
					public override string ToString()
					{
						return toString();
					}
					public static string toString()
					{
						// Resource 17961 is passed here as an int and also stored separately as
						// the string resourceID, so both must be kept in step.
						return Localization.GetLocaleString(17961);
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
					public long Ordinal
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
					public bool IsA(System.Type t)
					{
						// Three exact comparisons, from this leaf up to the root.
						// Area.instance.IsA(typeof(Types.Product.ProductQtyUsage.Length)) returns
						// false.
						return t == typeof(Types.Product.ProductQtyUsage.Area) || t == typeof(Types.Product.ProductQtyUsage) || t == typeof(Types.Product);
					}
					/// <summary>
					/// Single-entry list holding a new Area built through the private constructor.
					/// </summary>
					public static System.Collections.ArrayList GetLeafSubtypes()
					{
						return new System.Collections.ArrayList
						{
							new Types.Product.ProductQtyUsage.Area(),
						};
					}
					public System.Collections.ArrayList Leaves
					{
						 get { return GetLeafSubtypes(); }
					}
					public static System.Collections.ArrayList GetChildren()
					{
						return new System.Collections.ArrayList
						{
						};
					}
					public System.Collections.ArrayList Children
					{
						 get { return GetChildren(); }
					}

					public static Area instance = new Area();
					public static readonly Guid guid = new Guid("342411a6-6b9e-431a-8ced-34d127323c85");
					/// <summary>
					/// Points at ProductQtyUsage, the same parent as Length and Each.
					/// </summary>
					public static readonly Guid parentID = new Guid("f3abe51b-42aa-4afd-8cdd-d543d46e46a3");
				}
				/// <summary>
				/// Third and last ProductQtyUsage leaf, with ordinal 3 and resource 7081.
				/// </summary>
				public class Each : MasterType
				{
					public const string name = "Each";
					public const string fullName = "Types.Product.ProductQtyUsage.Each";
					public const string guidstring = "fb6569ca-a772-4d9d-8a43-b6b561122609";
					public const long ordinal = 3L;
					public const string resourceID = "7081";
					private Each()
					{
					}
					public override string ToString()
					{
						return toString();
					}
					public static string toString()
					{
						return Localization.GetLocaleString(7081);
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
					public long Ordinal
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
					public bool IsA(System.Type t)
					{
						return t == typeof(Types.Product.ProductQtyUsage.Each) || t == typeof(Types.Product.ProductQtyUsage) || t == typeof(Types.Product);
					}
					/// <summary>
					/// As with the other leaves, the single entry is a new Each object from the
					/// private constructor, distinct from the static instance.
					/// </summary>
					public static System.Collections.ArrayList GetLeafSubtypes()
					{
						return new System.Collections.ArrayList
						{
							new Types.Product.ProductQtyUsage.Each(),
						};
					}
					public System.Collections.ArrayList Leaves
					{
						 get { return GetLeafSubtypes(); }
					}
					public static System.Collections.ArrayList GetChildren()
					{
						return new System.Collections.ArrayList
						{
						};
					}
					public System.Collections.ArrayList Children
					{
						 get { return GetChildren(); }
					}

					public static Each instance = new Each();
					public static readonly Guid guid = new Guid("fb6569ca-a772-4d9d-8a43-b6b561122609");
					/// <summary>
					/// Same parent link as Length and Area: ProductQtyUsage's guid.
					/// </summary>
					public static readonly Guid parentID = new Guid("f3abe51b-42aa-4afd-8cdd-d543d46e46a3");
				}

				/// <summary>
				/// Shared ProductQtyUsage object, listed first in Product.GetChildren and holding
				/// the three leaves below it.
				/// </summary>
				public static ProductQtyUsage instance = new ProductQtyUsage();
				public static readonly Guid guid = new Guid("f3abe51b-42aa-4afd-8cdd-d543d46e46a3");
				/// <summary>
				/// Links ProductQtyUsage to the root. Its value equals Product.guid, which is how
				/// Parent reaches Product.
				/// </summary>
				public static readonly Guid parentID = new Guid("a719e58b-4046-4aff-95ee-69a961f6667f");
			}
			public partial class Matboard : MasterType
			{
				/// <summary>
				/// Matboard branch of Product, grouping MaterialType and Cost. Its five leaves are
				/// the two MaterialType leaves followed by the three Cost leaves.
				/// </summary>
				public const string name = "Matboard";
				public const string fullName = "Types.Product.Matboard";
				public const string guidstring = "de6312ab-2aec-4ff5-be39-0fa769fd5649";
				/// <summary>
				/// Ordinal 5 under Product, while ProductQtyUsage under the same parent is 1.
				/// </summary>
				public const long ordinal = 5L;
				public const string resourceID = "1071";
				/// <summary>
				/// Private, so the only Matboard object made here is the static instance.
				/// </summary>
				private Matboard()
				{
				}
				public override string ToString()
				{
					return toString();
				}
				public static string toString()
				{
					// Looks up resource 1071, the same number held as text in resourceID.
					return Localization.GetLocaleString(1071);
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
				public long Ordinal
				{
					 get { return ordinal; }
				}
				public Guid ParentID
				{
					 get { return parentID; }
				}
				public MasterType Parent
				{
					 // Resolves to the root through Product's guid. Matboard and ProductQtyUsage
					 // share this parentID value.
					 get { return Types.TypeFromID(parentID.ToString()); }
				}
				public string ResourceID
				{
					 get { return resourceID; }
				}
				/// <summary>
				/// Only two comparisons, since Matboard sits one level below Product.
				/// </summary>
				public bool IsA(System.Type t)
				{
					return t == typeof(Types.Product.Matboard) || t == typeof(Types.Product);
				}
				/// <summary>
				/// Mirrors the Matboard part of Product.GetLeafSubtypes in the same order. The Cost
				/// leaves are named directly as Cost's nested instances rather than gathered from
				/// Cost's own lists.
				/// </summary>
				public static System.Collections.ArrayList GetLeafSubtypes()
				{
					return new System.Collections.ArrayList
					{
						// Product.Matboard.MaterialType.Conservation
						Types.Product.Matboard.MaterialType.Conservation.instance,
						// Product.Matboard.MaterialType.Oversize
						Types.Product.Matboard.MaterialType.Oversize.instance,
						// Product.Matboard.Cost.Sheet
						Types.Product.Matboard.Cost.Sheet.instance,
						// Product.Matboard.Cost.Box
						Types.Product.Matboard.Cost.Box.instance,
						// Product.Matboard.Cost.UserDefined
						Types.Product.Matboard.Cost.UserDefined.instance,
					};
				}
				public System.Collections.ArrayList Leaves
				{
					 get { return GetLeafSubtypes(); }
				}
				/// <summary>
				/// Direct children only: MaterialType first, then Cost, matching their ordinals 1
				/// and 2.
				/// </summary>
				public static System.Collections.ArrayList GetChildren()
				{
					return new System.Collections.ArrayList
					{
						// MaterialType
						Types.Product.Matboard.MaterialType.instance,
						// Cost
						Types.Product.Matboard.Cost.instance,
					};
				}
				public System.Collections.ArrayList Children
				{
					 get { return GetChildren(); }
				}
				/// <summary>
				/// Two-leaf node under Matboard. Its Children and Leaves lists both hold
				/// Conservation followed by Oversize.
				/// </summary>
				public class MaterialType : MasterType
				{
					public const string name = "MaterialType";
					public const string fullName = "Types.Product.Matboard.MaterialType";
					public const string guidstring = "5fc68686-e0d1-4618-9bdc-af2a57d1c9dc";
					public const long ordinal = 1L;
					/// <summary>
					/// resourceID 20347 matches the int literal passed in toString below.
					/// </summary>
					public const string resourceID = "20347";
					private MaterialType()
					{
					}
					public override string ToString()
					{
						return toString();
					}
					public static string toString()
					{
						return Localization.GetLocaleString(20347);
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
					public long Ordinal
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
					public bool IsA(System.Type t)
					{
						// Checks three levels, from this class up to Product. Passing
						// typeof(Types.Product.Matboard.Cost) returns false, because a sibling is
						// not an ancestor.
						return t == typeof(Types.Product.Matboard.MaterialType) || t == typeof(Types.Product.Matboard) || t == typeof(Types.Product);
					}
					public static System.Collections.ArrayList GetLeafSubtypes()
					{
						return new System.Collections.ArrayList
						{
							// Product.Matboard.MaterialType.Conservation
							Types.Product.Matboard.MaterialType.Conservation.instance,
							// Product.Matboard.MaterialType.Oversize
							Types.Product.Matboard.MaterialType.Oversize.instance,
						};
					}
					public System.Collections.ArrayList Leaves
					{
						 get { return GetLeafSubtypes(); }
					}
					public static System.Collections.ArrayList GetChildren()
					{
						return new System.Collections.ArrayList
						{
							// Conservation
							Types.Product.Matboard.MaterialType.Conservation.instance,
							// Oversize
							Types.Product.Matboard.MaterialType.Oversize.instance,
						};
					}
					public System.Collections.ArrayList Children
					{
						 get { return GetChildren(); }
					}
					/// <summary>
					/// Leaf four levels deep, so IsA accepts four types: itself, MaterialType,
					/// Matboard and Product.
					/// </summary>
					public class Conservation : MasterType
					{
						public const string name = "Conservation";
						public const string fullName = "Types.Product.Matboard.MaterialType.Conservation";
						public const string guidstring = "8a70671d-d582-4647-8011-30df17a26a9b";
						public const long ordinal = 1L;
						public const string resourceID = "20348";
						private Conservation()
						{
						}
						public override string ToString()
						{
							return toString();
						}
						public static string toString()
						{
							return Localization.GetLocaleString(20348);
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
						public long Ordinal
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
						public bool IsA(System.Type t)
						{
							// Example: Conservation.instance.IsA(typeof(Types.Product)) returns
							// true on the fourth comparison. Passing
							// typeof(Types.Product.Matboard.MaterialType.Oversize) fails all four
							// and returns false.
							return t == typeof(Types.Product.Matboard.MaterialType.Conservation) || t == typeof(Types.Product.Matboard.MaterialType) || t == typeof(Types.Product.Matboard) || t == typeof(Types.Product);
						}
						/// <summary>
						/// Returns a list with one new Conservation built by the private
						/// constructor, not the static instance.
						/// </summary>
						public static System.Collections.ArrayList GetLeafSubtypes()
						{
							return new System.Collections.ArrayList
							{
								new Types.Product.Matboard.MaterialType.Conservation(),
							};
						}
						public System.Collections.ArrayList Leaves
						{
							 get { return GetLeafSubtypes(); }
						}
						public static System.Collections.ArrayList GetChildren()
						{
							return new System.Collections.ArrayList
							{
							};
						}
						public System.Collections.ArrayList Children
						{
							 get { return GetChildren(); }
						}

						public static Conservation instance = new Conservation();
						public static readonly Guid guid = new Guid("8a70671d-d582-4647-8011-30df17a26a9b");
						/// <summary>
						/// Holds MaterialType's guid, so Parent resolves to MaterialType.
						/// </summary>
						public static readonly Guid parentID = new Guid("5fc68686-e0d1-4618-9bdc-af2a57d1c9dc");
					}
					/// <summary>
					/// Second MaterialType leaf, with ordinal 2 and resource 20349. It differs from
					/// Conservation only in its constants and the first type tested in IsA.
					/// </summary>
					public class Oversize : MasterType
					{
						public const string name = "Oversize";
						public const string fullName = "Types.Product.Matboard.MaterialType.Oversize";
						public const string guidstring = "79d84619-b315-44c4-ae83-dc52a5f6f53e";
						public const long ordinal = 2L;
						public const string resourceID = "20349";
						private Oversize()
						{
						}
						public override string ToString()
						{
							return toString();
						}
						public static string toString()
						{
							return Localization.GetLocaleString(20349);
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
						public long Ordinal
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
						public bool IsA(System.Type t)
						{
							return t == typeof(Types.Product.Matboard.MaterialType.Oversize) || t == typeof(Types.Product.Matboard.MaterialType) || t == typeof(Types.Product.Matboard) || t == typeof(Types.Product);
						}
						public static System.Collections.ArrayList GetLeafSubtypes()
						{
							return new System.Collections.ArrayList
							{
								new Types.Product.Matboard.MaterialType.Oversize(),
							};
						}
						public System.Collections.ArrayList Leaves
						{
							 get { return GetLeafSubtypes(); }
						}
						public static System.Collections.ArrayList GetChildren()
						{
							return new System.Collections.ArrayList
							{
							};
						}
						public System.Collections.ArrayList Children
						{
							 get { return GetChildren(); }
						}

						public static Oversize instance = new Oversize();
						public static readonly Guid guid = new Guid("79d84619-b315-44c4-ae83-dc52a5f6f53e");
						/// <summary>
						/// Same parent as Conservation: MaterialType's guid.
						/// </summary>
						public static readonly Guid parentID = new Guid("5fc68686-e0d1-4618-9bdc-af2a57d1c9dc");
					}

					/// <summary>
					/// Shared MaterialType object, listed first in Matboard.GetChildren.
					/// </summary>
					public static MaterialType instance = new MaterialType();
					public static readonly Guid guid = new Guid("5fc68686-e0d1-4618-9bdc-af2a57d1c9dc");
					/// <summary>
					/// Holds Matboard's guid, linking MaterialType to its parent.
					/// </summary>
					public static readonly Guid parentID = new Guid("de6312ab-2aec-4ff5-be39-0fa769fd5649");
				}
				public partial class Cost : MasterType
				{
					/// <summary>
					/// Second Matboard child, with ordinal 2 and resource 7046. Matboard's leaf
					/// list refers to its Sheet, Box and UserDefined classes.
					/// </summary>
					public const string name = "Cost";
					public const string fullName = "Types.Product.Matboard.Cost";
					public const string guidstring = "e86b8066-6418-4887-874f-c508b2ab4b8a";
					public const long ordinal = 2L;
					public const string resourceID = "7046";
					private Cost()
					{
					}
					public override string ToString()
					{
						return toString();
					}
					/// <summary>
					/// Looks up resource 7046, the number also stored as text in resourceID.
					/// </summary>
					public static string toString()
					{
						return Localization.GetLocaleString(7046);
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
				}

				/// <summary>
				/// Shared Matboard object, listed second in Product.GetChildren.
				/// </summary>
				public static Matboard instance = new Matboard();
				/// <summary>
				/// Matboard's identity. MaterialType.parentID holds this same value, which is how
				/// MaterialType.Parent reaches Matboard.
				/// </summary>
				public static readonly Guid guid = new Guid("de6312ab-2aec-4ff5-be39-0fa769fd5649");
				/// <summary>
				/// Ties Matboard to the root: the value equals Product.guid.
				/// </summary>
				public static readonly Guid parentID = new Guid("a719e58b-4046-4aff-95ee-69a961f6667f");
			}
		}
	}
}
