/*
 * Builds part of a fixed catalogue of mat-design type descriptors: six box entries under Boxes,
 * and CutArt, Letter, Corner and Templates directly under ProductID. Most descriptors hold
 * constant identity data (short name, dotted full path, GUID and its string form, parent GUID,
 * ordinal and resource number), a shared static instance, and the constructors declared here are
 * private, so outside code goes through that instance. ToString hands the resource number to
 * Localization.GetLocaleString for display text. Parent turns the parent GUID into a string and
 * resolves it through Types.TypeFromID, and IsA answers by exact comparison against the class and
 * its enclosing classes. Leaves and Children rebuild their lists on every read.
 */
using System;
using System.Collections;
using System.CodeDom.Compiler;

namespace Torriro.Common.Core
{
	public abstract partial class Types
	{
		#region Product
		/// <summary>
		/// A product/feature of the Torriro software.
		/// </summary>
		public partial class Product : MasterType
		{
			#region MatDesign
			/// <summary>
			/// Description of Material Cutting Designs
			/// </summary>
			public partial class MatDesign : MasterType
			{
				#region ProductID
				/// <summary>
				/// Term for a Product - function as a grouping for higher level indexing.
				/// </summary>
				public partial class ProductID : MasterType
				{
					#region Boxes
					/// <summary>
					/// Boxes &amp; Cartons
					/// </summary>
					public partial class Boxes : MasterType
					{
						#region Box7
						/// <summary>
						/// Boxes and Cartons
						/// </summary>
						public partial class Box7 : MasterType
						{
			      			/// <summary>
			      			/// Resolves the parent on every read by formatting parentID with
			      			/// Guid.ToString, which gives the hyphenated form, and looking it up
			      			/// through Types.TypeFromID; whatever that lookup returns for the key
			      			/// is returned unchanged. Because of new, a caller holding a MasterType
			      			/// reference reaches the base Parent, not this one.
			      			/// </summary>
			      			public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
							/// <summary>
							/// Identity of Box7 in the catalogue; the value is the key other code
							/// can use to find this descriptor, so it must stay unique among all
							/// descriptors.
							/// </summary>
							public static readonly Guid guid = new Guid("d3810811-6e24-4e4f-b79e-4987bc45bbd3");
							/// <summary>
							/// Same parent GUID as Box8 through Box12, which is what groups the six
							/// box entries under one parent when Parent is resolved.
							/// </summary>
							public static readonly Guid parentID = new Guid("6bf573b5-4bab-4022-9386-637d7c016ed0");
							
							/// <summary>
							/// Shared instance created when the class is first initialised;
							/// Templates-style lists and other callers can compare against it.
							/// </summary>
							public static Box7 instance = new Box7();
			        		/// <summary>
			        		/// Hides the base ResourceID with new, so the value returned depends on
			        		/// whether the caller's reference is typed as Box7 or as MasterType.
			        		/// </summary>
			        		public new string ResourceID { get { return resourceID; } }
							/// <summary>
							/// Exact type comparison, not assignability: IsA(typeof(Boxes)) is true
							/// because Boxes is listed, while IsA(typeof(MasterType)) or
							/// IsA(typeof(CutArt)) is false because neither appears in the chain.
							/// Adding a new enclosing level means adding it to this chain by hand.
							/// </summary>
							public bool IsA(Type t) { return t == typeof(Box7) || t == typeof(Boxes) || t == typeof(ProductID) || t == typeof(MatDesign) || t == typeof(Types.Product); }

						    /// <summary>
						    /// A leaf is its own only leaf, so the list holds one element, a
						    /// freshly constructed Box7 rather than the shared instance; reference
						    /// comparison of that element against instance is therefore false.
						    /// </summary>
						    public new static ArrayList GetLeafSubtypes() {
                    			return new ArrayList
                                {
                                    new Box7()
                                };
                         }
						    /// <summary>
						    /// Calls GetLeafSubtypes on each read, so every access allocates a new
						    /// list and a new Box7; cache the result if it is read in a loop.
						    /// </summary>
						    public new ArrayList Leaves { get { return GetLeafSubtypes(); } }
						    /// <summary>
						    /// Returns a new empty list, marking Box7 as having no subtypes;
						    /// callers get an empty list, never null.
						    /// </summary>
						    public static new ArrayList GetChildren() {
                        		return new ArrayList();
                        
                    		}
                           /// <summary>
                           /// Same as GetChildren, re-evaluated on each read, so modifying the
                           /// returned list has no effect on later reads.
                           /// </summary>
                           public new ArrayList Children { get { return GetChildren(); } }
						}
						#endregion Box7
						#region Box8
						/// <summary>
						/// Boxes and Cartons
						/// </summary>
						public class Box8 : MasterType
						{
							/// <summary>
							/// Short name returned by Name; fullName repeats it as the last segment
							/// of the dotted path, so both must be changed together.
							/// </summary>
							public const string name = "Box8";
							/// <summary>
							/// Dotted path from Types down to this class; it is a literal, so
							/// renaming or moving the class does not update it.
							/// </summary>
							public const string fullName = "Types.Product.MatDesign.ProductID.Boxes.Box8";
							/// <summary>
							/// Text form of guid; the two literals must hold the same value,
							/// because GuidString and Guid report them separately.
							/// </summary>
							public const string guidstring = "f664233e-1a26-4786-a946-bad3a6144278";
							public static readonly Guid guid = new Guid("f664233e-1a26-4786-a946-bad3a6144278");
							public static readonly Guid parentID = new Guid("6bf573b5-4bab-4022-9386-637d7c016ed0");
							/// <summary>
							/// Position of Box8 within its parent group; the Ordinal property below
							/// returns the literal 7 rather than this constant, so both must be
							/// edited together.
							/// </summary>
							public const long ordinal = 7;
							
							/// <summary>
							/// Shared instance built during type initialisation; the private
							/// constructor below makes it and the ones created in GetLeafSubtypes
							/// the only ways to get a Box8.
							/// </summary>
							public static Box8 instance = new Box8();
							/// <summary>
							/// Same number as the one passed to Localization.GetLocaleString in
							/// toString, kept as a string; changing one without the other makes
							/// ResourceID and the displayed text refer to different resources.
							/// </summary>
							public const string resourceID = "20492";

							/// <summary>
							/// Private, so code outside Box8 cannot create extra instances; only
							/// this class's own members do.
							/// </summary>
							private Box8() { }

							#region To String Methods
							/// <summary>
							/// Delegates to the static toString so display text is the same whether
							/// taken from an instance or from the type.
							/// </summary>
							public override string ToString() { return toString(); }
							
							/// <summary>
							/// Looks the text up on every call through
							/// Localization.GetLocaleString, so the result follows whatever locale
							/// that method currently uses rather than being fixed at startup.
							/// </summary>
							public static string toString()
							{
								return Localization.GetLocaleString(20492);
							}
							#endregion
							
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							/// <summary>
							/// Returns the literal 7, matching ordinal; it does not read the
							/// constant.
							/// </summary>
							public long Ordinal { get { return 7; } }
							public Guid ParentID { get { return parentID; } }
							/// <summary>
							/// Parent is found by formatting parentID to a string and asking
							/// Types.TypeFromID, the same lookup Box7 uses.
							/// </summary>
							public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                            public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// Exact type checks up the nesting chain: Box8, Boxes, ProductID,
							/// MatDesign and Types.Product answer true; any other type, including
							/// base classes, answers false.
							/// </summary>
							public bool IsA(Type t) { return t == typeof(Box8) || t == typeof(Boxes) || t == typeof(ProductID) || t == typeof(MatDesign) || t == typeof(Types.Product); }

                            /// <summary>
                            /// Returns a one-element list holding a new Box8, built through the
                            /// private constructor, which is reachable here because this method is
                            /// a member of Box8.
                            /// </summary>
                            public new static ArrayList GetLeafSubtypes()
                            {
                                return new ArrayList
                                {
                                    new Box8()
                                };
                            }
						    /// <summary>
						    /// Allocates a new list on every read by calling GetLeafSubtypes.
						    /// </summary>
						    public new ArrayList Leaves { get { return GetLeafSubtypes(); } }
						    /// <summary>
						    /// Empty list: Box8 has no subtypes.
						    /// </summary>
						    public static new ArrayList GetChildren() {
                        		return new ArrayList();
                    		}
                            public new ArrayList Children { get { return GetChildren(); } }
						}
						#endregion Box8
						#region Box9
						/// <summary>
						/// Boxes and Cartons
						/// </summary>
						public class Box9 : MasterType
						{
							public const string name = "Box9";
							public const string fullName = "Types.Product.MatDesign.ProductID.Boxes.Box9";
							public const string guidstring = "55984fc7-62b8-4d47-8a22-d77615816ade";
							public static readonly Guid guid = new Guid("55984fc7-62b8-4d47-8a22-d77615816ade");
							public static readonly Guid parentID = new Guid("6bf573b5-4bab-4022-9386-637d7c016ed0");
							/// <summary>
							/// Box9 sits after Box8 in the group, with ordinal 8.
							/// </summary>
							public const long ordinal = 8;
							
							public static Box9 instance = new Box9();
							public const string resourceID = "20493";

							private Box9() { }

							#region To String Methods
							public override string ToString() { return toString(); }
							
							public static string toString()
							{
								// Resource number 20493, the same value as resourceID.
								return Localization.GetLocaleString(20493);
							}
							#endregion
							
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							/// <summary>
							/// Literal 8, the same value as ordinal; keep the two in step.
							/// </summary>
							public long Ordinal { get { return 8; } }
							public Guid ParentID { get { return parentID; } }
							public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                            public string ResourceID { get { return resourceID; } }
							/// <summary>
							/// Same exact-type chain as the other boxes, with Box9 as the first
							/// entry.
							/// </summary>
							public bool IsA(Type t) { return t == typeof(Box9) || t == typeof(Boxes) || t == typeof(ProductID) || t == typeof(MatDesign) || t == typeof(Types.Product); }

                            /// <summary>
                            /// One-element list containing a new Box9, not the shared instance.
                            /// </summary>
                            public new static ArrayList GetLeafSubtypes()
                            {
                                return new ArrayList
                                {
                                    new Box9()
                                };
                            }
						    public new ArrayList Leaves { get { return GetLeafSubtypes(); } }
						    public static new ArrayList GetChildren() {
                        		return new ArrayList();
                    		}
                            public new ArrayList Children { get { return GetChildren(); } }
						}
						#endregion Box9
						#region Box10
						/// <summary>
						/// Boxes and Cartons
						/// </summary>
						public class Box10 : MasterType
						{
							public const string name = "Box10";
							public const string fullName = "Types.Product.MatDesign.ProductID.Boxes.Box10";
							public const string guidstring = "24d4466e-1f5c-4a4b-997a-b2c78cbb5f85";
							public static readonly Guid guid = new Guid("24d4466e-1f5c-4a4b-997a-b2c78cbb5f85");
							public static readonly Guid parentID = new Guid("6bf573b5-4bab-4022-9386-637d7c016ed0");
							/// <summary>
							/// Ordinal 9 places Box10 after Box9 in the box group.
							/// </summary>
							public const long ordinal = 9;
							
							public static Box10 instance = new Box10();
							public const string resourceID = "20494";

							private Box10() { }

							#region To String Methods
							public override string ToString() { return toString(); }
							
							public static string toString()
							{
								return Localization.GetLocaleString(20494);
							}
							#endregion
							
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							/// <summary>
							/// Literal 9, matching ordinal above.
							/// </summary>
							public long Ordinal { get { return 9; } }
							public Guid ParentID { get { return parentID; } }
							public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                            public string ResourceID { get { return resourceID; } }
							public bool IsA(Type t) { return t == typeof(Box10) || t == typeof(Boxes) || t == typeof(ProductID) || t == typeof(MatDesign) || t == typeof(Types.Product); }

                            public new static ArrayList GetLeafSubtypes()
                            {
                                return new ArrayList
                                {
                                    new Box10()
                                };
                            }
						    public new ArrayList Leaves { get { return GetLeafSubtypes(); } }
						    public static new ArrayList GetChildren() {
                        		return new ArrayList();
                    		}
                            public new ArrayList Children { get { return GetChildren(); } }
						}
						#endregion Box10
						#region Box11
						/// <summary>
						/// Boxes and Cartons
						/// </summary>
						public class Box11 : MasterType
						{
							public const string name = "Box11";
							public const string fullName = "Types.Product.MatDesign.ProductID.Boxes.Box11";
							public const string guidstring = "8c33d222-63ba-4a2c-9e17-50565da2b836";
							public static readonly Guid guid = new Guid("8c33d222-63ba-4a2c-9e17-50565da2b836");
							public static readonly Guid parentID = new Guid("6bf573b5-4bab-4022-9386-637d7c016ed0");
							public const long ordinal = 10;
							
							public static Box11 instance = new Box11();
							public const string resourceID = "20495";

							private Box11() { }

							#region To String Methods
							public override string ToString() { return toString(); }
							
							public static string toString()
							{
								return Localization.GetLocaleString(20495);
							}
							#endregion
							
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							/// <summary>
							/// Unlike Box8 to Box10, this reads the ordinal constant, so only one
							/// place holds the value 10.
							/// </summary>
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                            public string ResourceID { get { return resourceID; } }
							public bool IsA(Type t) { return t == typeof(Box11) || t == typeof(Boxes) || t == typeof(ProductID) || t == typeof(MatDesign) || t == typeof(Types.Product); }

                            public new static ArrayList GetLeafSubtypes()
                            {
                                return new ArrayList
                                {
                                    new Box11()
                                };
                            }
						    public new ArrayList Leaves { get { return GetLeafSubtypes(); } }
						    public static new ArrayList GetChildren() {
                        		return new ArrayList();
                    		}
                            public new ArrayList Children { get { return GetChildren(); } }
						}
						#endregion Box11
						#region Box12
						/// <summary>
						/// Boxes and Cartons
						/// </summary>
						public class Box12 : MasterType
						{
							public const string name = "Box12";
							public const string fullName = "Types.Product.MatDesign.ProductID.Boxes.Box12";
							public const string guidstring = "4d949ecf-2987-4cd9-80e0-f62b7b39c6fc";
							public static readonly Guid guid = new Guid("4d949ecf-2987-4cd9-80e0-f62b7b39c6fc");
							public static readonly Guid parentID = new Guid("6bf573b5-4bab-4022-9386-637d7c016ed0");
							public const long ordinal = 11;
							
							public static Box12 instance = new Box12();
							/// <summary>
							/// Resource number used by ResourceID; the same number is passed to
							/// GetLocaleString in toString.
							/// </summary>
							public const string resourceID = "20498";

							private Box12() { }

							#region To String Methods
							public override string ToString() { return toString(); }
			
							public static string toString()
							{
								// Looks the display text up on each call with resource number
								// 20498.
								return Localization.GetLocaleString(20498);
							}
							#endregion
							
							public string Name { get { return name; } }
							public string FullName { get { return fullName; } }
							public string GuidString { get { return guidstring; } }
							public Guid Guid { get { return guid; } }
							/// <summary>
							/// Reads the ordinal constant, so the value 11 lives in one place.
							/// </summary>
							public long Ordinal { get { return ordinal; } }
							public Guid ParentID { get { return parentID; } }
							public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                            public string ResourceID { get { return resourceID; } }
							public bool IsA(Type t) { return t == typeof(Box12) || t == typeof(Boxes) || t == typeof(ProductID) || t == typeof(MatDesign) || t == typeof(Types.Product); }

                            public new static ArrayList GetLeafSubtypes()
                            {
                                return new ArrayList
                                {
                                    new Box12()
                                };
                            }
						    public new ArrayList Leaves { get { return GetLeafSubtypes(); } }
						    public static new ArrayList GetChildren() {
                        		return new ArrayList();
                    		}
                            public new ArrayList Children { get { return GetChildren(); } }
						}
						#endregion Box12
					}
					#endregion Boxes
					#region CutArt
					/// <summary>
					/// Cut-art descriptor directly under ProductID, beside Boxes rather than inside
					/// it.
					/// </summary>
					public class CutArt : MasterType
					{
						public const string name = "CutArt";
						public const string fullName = "Types.Product.MatDesign.ProductID.CutArt";
						public const string guidstring = "0fe9317a-bc80-421d-9808-405921bf02d4";
						public static readonly Guid guid = new Guid("0fe9317a-bc80-421d-9808-405921bf02d4");
						/// <summary>
						/// Shared with Letter and Corner, and different from the boxes' parent
						/// GUID, so these three resolve to the same parent and not to the box
						/// group.
						/// </summary>
						public static readonly Guid parentID = new Guid("8f3686d6-15a2-47a4-ab95-0cfc59dcd3cb");
						/// <summary>
						/// First position among the ProductID-level entries: Letter is 2, Corner 3,
						/// Templates 4.
						/// </summary>
						public const long ordinal = 1;
						
						public static CutArt instance = new CutArt();
						public const string resourceID = "1898";

						private CutArt() { }

						#region To String Methods
						public override string ToString() { return toString(); }
						
						public static string toString()
						{
							// Display text comes from resource number 1898, the same value as
							// resourceID.
							return Localization.GetLocaleString(1898);
						}
						#endregion
						
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						/// <summary>
						/// Literal 1, the same value as ordinal; keep both in step.
						/// </summary>
						public long Ordinal { get { return 1; } }
						public Guid ParentID { get { return parentID; } }
						public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                        public string ResourceID { get { return resourceID; } }
						/// <summary>
						/// Boxes is absent from the chain because CutArt is not nested in it, so
						/// IsA(typeof(Boxes)) is false here while IsA(typeof(ProductID)) is true.
						/// </summary>
						public bool IsA(Type t) { return t == typeof(CutArt) || t == typeof(ProductID) || t == typeof(MatDesign) || t == typeof(Types.Product); }

                        /// <summary>
                        /// One-element list with a new CutArt, so CutArt is treated as its own
                        /// single leaf.
                        /// </summary>
                        public new static ArrayList GetLeafSubtypes()
                        {
                        	return new ArrayList
                        	    {
                        	        new CutArt()
                            };
                        }
						public new ArrayList Leaves { get { return GetLeafSubtypes(); } }
						/// <summary>
						/// List all the subtypes
						/// </summary>
						public static new ArrayList GetChildren() {
                        	// Empty collection initialiser, giving a new list with no subtypes on
                        	// each call.
                        	return new ArrayList
                        	    {
                            };
                        }
                        public new ArrayList Children { get { return GetChildren(); } }
					
					}
					#endregion CutArt
					#region Letter
					/// <summary>
					/// Letter descriptor at the ProductID level, second in ordinal order.
					/// </summary>
					public class Letter : MasterType
					{
						public const string name = "Letter";
						public const string fullName = "Types.Product.MatDesign.ProductID.Letter";
						public const string guidstring = "8bf9b9ed-be13-4114-9264-bb60940fe951";
						public static readonly Guid guid = new Guid("8bf9b9ed-be13-4114-9264-bb60940fe951");
						/// <summary>
						/// Same parent GUID as CutArt and Corner.
						/// </summary>
						public static readonly Guid parentID = new Guid("8f3686d6-15a2-47a4-ab95-0cfc59dcd3cb");
						public const long ordinal = 2;
						
						public static Letter instance = new Letter();
						public const string resourceID = "15136";

						private Letter() { }

						#region To String Methods
						public override string ToString() { return toString(); }
						
						public static string toString()
						{
							return Localization.GetLocaleString(15136);
						}
						#endregion
						
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public long Ordinal { get { return 2; } }
						public Guid ParentID { get { return parentID; } }
						public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                        public string ResourceID { get { return resourceID; } }
						/// <summary>
						/// Matches Letter and its enclosing ProductID, MatDesign and Types.Product
						/// by exact type; Boxes and sibling types return false.
						/// </summary>
						public bool IsA(Type t) { return t == typeof(Letter) || t == typeof(ProductID) || t == typeof(MatDesign) || t == typeof(Types.Product); }

                        public new static ArrayList GetLeafSubtypes()
                        {
                        	// Returns a new Letter in a one-element list; the element is a
                        	// separate object from instance.
                        	return new ArrayList
                        	    {
                        	        new Letter()
                        };
                        }
						public new ArrayList Leaves { get { return GetLeafSubtypes(); } }
						/// <summary>
						/// List all the subtypes
						/// </summary>
						public static new ArrayList GetChildren() {
                        	return new ArrayList
                        	    {
                            };
                        }
                        public new ArrayList Children { get { return GetChildren(); } }
					
					}
					#endregion Letter
					#region Corner
					/// <summary>
					/// Corner descriptor at the ProductID level, third in ordinal order.
					/// </summary>
					public class Corner : MasterType
					{
						public const string name = "Corner";
						public const string fullName = "Types.Product.MatDesign.ProductID.Corner";
						public const string guidstring = "7a6f0b58-ed01-471b-ac9d-787729003589";
						public static readonly Guid guid = new Guid("7a6f0b58-ed01-471b-ac9d-787729003589");
						public static readonly Guid parentID = new Guid("8f3686d6-15a2-47a4-ab95-0cfc59dcd3cb");
						public const long ordinal = 3;
						
						public static Corner instance = new Corner();
						public const string resourceID = "15135";

						private Corner() { }

						#region To String Methods
						public override string ToString() { return toString(); }
						
						public static string toString()
						{
							return Localization.GetLocaleString(15135);
						}
						#endregion
						
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public long Ordinal { get { return 3; } }
						public Guid ParentID { get { return parentID; } }
						public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                        public string ResourceID { get { return resourceID; } }
						/// <summary>
						/// Exact-type chain for Corner; a subclass of Corner would not match unless
						/// it were listed here.
						/// </summary>
						public bool IsA(Type t) { return t == typeof(Corner) || t == typeof(ProductID) || t == typeof(MatDesign) || t == typeof(Types.Product); }

                        public new static ArrayList GetLeafSubtypes()
                        {
                        	return new ArrayList
                        	    {
                        	        new Corner()
                        };
                        }
						public new ArrayList Leaves { get { return GetLeafSubtypes(); } }
						/// <summary>
						/// List all the subtypes
						/// </summary>
						public static new ArrayList GetChildren() {
                        	return new ArrayList
                        	    {
                            };
                        }
                        public new ArrayList Children { get { return GetChildren(); } }
					
					}
					#endregion Corner
					public partial class Templates : MasterType
					{
						public const string name = "Templates";
						public const string fullName = "Types.Product.MatDesign.ProductID.Templates";
						public const string guidstring = "650dc0c0-c2fb-4b43-aeac-7c12ffb69510";
						/// <summary>
						/// Fourth ProductID-level position, after CutArt, Letter and Corner.
						/// </summary>
						public const long ordinal = 4;
						
						public const string resourceID = "17718";

						/// <summary>
						/// Private constructor, so only members of Templates can create one.
						/// </summary>
						private Templates() { }

						#region To String Methods
						public override string ToString() { return toString(); }
						
						public static string toString()
						{
							return Localization.GetLocaleString(17718);
						}
						#endregion
						
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						/// <summary>
						/// Reads guid, which is declared with the rest of the partial Templates
						/// class.
						/// </summary>
						public Guid Guid { get { return guid; } }
						public long Ordinal { get { return 4; } }
						/// <summary>
						/// Parent is resolved from parentID in the same way as in the sibling
						/// descriptors, by string form and Types.TypeFromID.
						/// </summary>
						public Guid ParentID { get { return parentID; } }
						public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                        public string ResourceID { get { return resourceID; } }
						/// <summary>
						/// Exact type checks; Templates is matched, as are its enclosing ProductID,
						/// MatDesign and Types.Product, and nothing else.
						/// </summary>
						public bool IsA(Type t) { return t == typeof(Templates) || t == typeof(ProductID) || t == typeof(MatDesign) || t == typeof(Types.Product); }

                        public new static ArrayList GetLeafSubtypes()
                        {
                        	// Unlike the other descriptors here, whose leaf is a new object of
                        	// their own type, Templates lists the shared instance of each template
                        	// type, so reference comparisons against those instances hold. The
                        	// list order is the order in which callers that walk it see the
                        	// templates, and each read builds a new list over the same shared
                        	// objects.
                        	return new ArrayList
                        	    {
                        	        Rectangle.instance ,
                        	        Oval.instance ,
                        	        Octagon.instance ,
                        	        RoundCorner.instance ,
                        	        FrenchStair.instance ,
                        	        Mixed.instance ,
                        	        Fillet.instance ,
                        	        ReservedArea.instance ,
                        	        Quad.instance ,
                        	        Ornaments.instance ,
                        	        FourStaircase.instance ,
                        	        FourOctagonIn.instance ,
                        	        FourClassic.instance ,
                        	        FourTriangle.instance ,
                        	        FourSquare.instance ,
                        	        Octangle.instance ,
                        	        OctagonIn.instance ,
                        	        DecoRect.instance ,
                        	        FrStairNotch.instance ,
                        	        Castle.instance ,
                        	        Dynasty.instance ,
                        	        Circuit.instance ,
                        	        Pointy.instance ,
                        	        AngleArray.instance ,
                        	        Archway.instance ,
                        	        Roman.instance ,
                        	        Gothic.instance ,
                        	        Cathedral.instance ,
                        	        CathNotch.instance ,
                        	        OrientDome.instance ,
                        	        Pacific.instance ,
                        	        Dome.instance ,
                        	        CathedralRC.instance ,
                        	        DutchDome.instance ,
                        	        Palisades.instance ,
                        	        Photo.instance ,
                        	        Deco.instance ,
                        	        CamelbackFlare.instance ,
                        	        DecoShowcase.instance ,
                        	        Oriental.instance ,
                        	        Classic.instance ,
                        	        Crescent.instance ,
                        	        IndiaNotch.instance ,
                        	        Persian.instance ,
                        	        Grecian.instance ,
                        	        GrecianNotch.instance ,
                        	        Imperial.instance ,
                        	        IndiaNotchTop.instance ,
                        	        Nouveau1OV.instance ,
                        	        Nouveau2OV.instance ,
                        	        NouveauPillar.instance ,
                        	        Heart.instance ,
                        	        Diamond.instance ,
                        	        Leaf.instance ,
                        	        Triangle.instance ,
                        	        Fan.instance ,
                        	        Star.instance ,
                        	        Pennant.instance ,
                        	        Heart2.instance ,
                        	        Fan2.instance ,
                        	        ArrowHead.instance ,
                        	        Western.instance ,
                        	        Durango.instance ,
                        	        Taos.instance ,
                        	        Navajo.instance ,
                        	        ArrowHdSm.instance ,
                        	        WesternTop.instance ,
                        	        DurangoTop.instance ,
                        	        TaosTop.instance ,
                        	        NavajoTop.instance ,
                        	        ArrowHdTop.instance ,
                        	        SmArrowTop.instance ,
                        	        FrStairTop.instance ,
                        	        Spike.instance ,
                        	        OVRectKey.instance ,
                        	        OVOvalKey.instance ,
                        	        InsetRectR.instance ,
                        	        InsetRectL.instance ,
                        	        Newspaper.instance ,
                        	        OVRectNP.instance ,
                        	        OVOvalNP.instance ,
                        	        OVRectNP2.instance ,
                        	        OVRectRBNP.instance ,
                        	        OVOvalRBNP.instance ,
                        	        OpenVG.instance ,
                        	        ClosedVG.instance ,
                        	        DoubleVG.instance ,
                        	        OvalOpenVG.instance ,
                        	        FrStairOV.instance ,
                        	        RectangleRB.instance ,
                        	        OvalRB.instance ,
                        	        OctagonRB.instance ,
                        	        RectOVRB.instance ,
                        	        OvalOVRB.instance ,
                        	        RectRBTop.instance ,
                        	        DecoCV.instance ,
                        	        FourSquareCV.instance ,
                        	        OVRoman.instance ,
                        	        OVGothic.instance ,
                        	        RectangleNP.instance ,
                        	        OvalNP.instance ,
                        	        OctagonNP.instance ,
                        	        HalfRoundNP.instance ,
                        	        FrStairNP.instance ,
                        	        RectangleKey.instance ,
                        	        OvalKey.instance ,
                        	        OctagonKey.instance ,
                        	        HalfRndKey.instance ,
                        	        FrStairKey.instance ,
                        	        RectangleInset.instance ,
                        	        OvalInset.instance ,
                        	        OctagonInset.instance ,
                        	        HalfRndInset.instance,
                        	        FrStairInset.instance
                            };
                        }
						/// <summary>
						/// Rebuilds the template list on each read by calling GetLeafSubtypes; the
						/// ArrayList is new, but its elements are the shared instances.
						/// </summary>
						public new ArrayList Leaves { get { return GetLeafSubtypes(); } }
						
					}
				}
				#endregion ProductID
			}
			#endregion MatDesign

		}
		#endregion Product
	}
}
