/*
 * Declares a fixed tree of configuration descriptors nested in Types.Config.Normal: the Outside
 * node with five leaf kinds, the NormalBevelFromFront node with six, and the identity members of
 * ReverseBevelFromFront. Each descriptor class pairs a static instance with a private constructor
 * and carries constant identity data: short and full name, GUID as text and as a parsed Guid,
 * ordinal, resource number and its parent's GUID. Parent goes upward by handing the parent GUID's
 * text to Types.TypeFromID. Children and Leaves go downward by building a new ArrayList on every
 * call. IsA compares a Type exactly against the class and each class that encloses it up to
 * Types.Config, and ToString fetches display text from Localization.GetLocaleString by resource
 * number.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
#pragma warning disable CS0162 // Unreachable code detected

using System;
using System.Collections;

namespace Torriro.Common.Core {
	public abstract partial class Types {

		public partial class Config : MasterType {

			public partial class Normal : MasterType {

				public partial class Outside : MasterType {
					/// <summary>
					/// Static object that stands for the Outside node. It is not readonly, so an
					/// assignment from other code would change which object later readers see.
					/// </summary>
					public static Types.Config.Normal.Outside instance = new Types.Config.Normal.Outside();

					/// <summary>
					/// Identity of Outside. Each of the five nested leaf classes stores this same
					/// value as its parentID, which is how their Parent lookup arrives at this
					/// node.
					/// </summary>
					public static readonly Guid guid = new Guid("4a026704-d060-449b-93b5-7a9a50376501");

					/// <summary>
					/// Holds the same GUID as NormalBevelFromFront.parentID, so both nodes resolve
					/// to one common parent through Types.TypeFromID.
					/// </summary>
					public static readonly Guid parentID = new Guid("af113e48-d86d-4c0c-a4e9-ccd7f68c6916");

					/// <summary>
					/// Returns the static instances of the five nested classes in ordinal order, 0
					/// through 4. A new ArrayList is built on each call, so a caller that adds or
					/// removes items does not affect later calls. Items come back typed as object
					/// and must be cast.
					/// </summary>
					public static ArrayList GetLeafSubtypes() { return new ArrayList() {
						Types.Config.Normal.Outside.ExteriorBackup.instance, 
						Types.Config.Normal.Outside.ExteriorOvercut.instance, 
						Types.Config.Normal.Outside.InteriorBackup.instance, 
						Types.Config.Normal.Outside.InteriorOvercut.instance, 
						Types.Config.Normal.Outside.OpeningAdjustment.instance
					}; }

					/// <summary>
					/// Instance view of the static list. For Outside it holds the same five objects
					/// as Children, because each of these children reports no children of its own.
					/// </summary>
					public ArrayList Leaves { get { return GetLeafSubtypes(); } }

					/// <summary>
					/// Lists the direct children, item for item the same as GetLeafSubtypes. A new
					/// nested class has to be added to both lists to show up in both kinds of walk.
					/// </summary>
					public static ArrayList GetChildren() { return new ArrayList() {
						Types.Config.Normal.Outside.ExteriorBackup.instance, 
						Types.Config.Normal.Outside.ExteriorOvercut.instance, 
						Types.Config.Normal.Outside.InteriorBackup.instance, 
						Types.Config.Normal.Outside.InteriorOvercut.instance, 
						Types.Config.Normal.Outside.OpeningAdjustment.instance
					}; }

					/// <summary>
					/// Instance view of GetChildren, rebuilt on every read.
					/// </summary>
					public ArrayList Children { get { return GetChildren(); } }

					/// <summary>
					/// Leaf descriptor at ordinal 0 under Outside. The nested classes that follow
					/// repeat this exact pattern, so a change to how one descriptor behaves has to
					/// be repeated in each of them.
					/// </summary>
					public class ExteriorBackup : MasterType {
						/// <summary>
						/// The same short name is reused by the leaf of the same name under
						/// NormalBevelFromFront. Only FullName, GuidString, Guid and the type
						/// itself tell the two apart.
						/// </summary>
						public const string name = "ExteriorBackup";
						public const string fullName = "Types.Config.Normal.Outside.ExteriorBackup";
						/// <summary>
						/// Text form of guid. The two are separate literals kept equal by hand, and
						/// Guid.ToString() yields this same lowercase hyphenated form,
						/// b575c801-75f1-4c8a-aed2-963208d5c001.
						/// </summary>
						public const string guidstring = "b575c801-75f1-4c8a-aed2-963208d5c001";
						public const long ordinal = 0L;

						/// <summary>
						/// String copy of the number 20120 that toString passes to
						/// Localization.GetLocaleString as an int literal. toString does not read
						/// this field, so the two must be changed together.
						/// </summary>
						public const string resourceID = "20120";

						/// <summary>
						/// Created before guid and parentID, because static field initializers run
						/// in textual order. The empty constructor reads neither field, but a
						/// constructor that did would see their default values.
						/// </summary>
						static public Types.Config.Normal.Outside.ExteriorBackup instance = new Types.Config.Normal.Outside.ExteriorBackup();
						public static readonly Guid guid = new Guid("b575c801-75f1-4c8a-aed2-963208d5c001");
						/// <summary>
						/// Equals Outside.guid, which is the link that Parent follows.
						/// </summary>
						public static readonly Guid parentID = new Guid("4a026704-d060-449b-93b5-7a9a50376501");

						/// <summary>
						/// Blocks construction from outside the class, though GetLeafSubtypes below
						/// still creates new objects from inside.
						/// </summary>
						ExteriorBackup() { } // private constructor.

						public override String ToString() { return toString(); }
						/// <summary>
						/// Static, so the localized text is available without an object; ToString
						/// on any instance returns this same lookup.
						/// </summary>
						public static String toString() { return Localization.GetLocaleString(20120); }

						public String Name { get { return name; } }
						public String FullName { get { return fullName; } }
						public String GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public Int64 Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						/// <summary>
						/// Converts the stored parent Guid to its default string form and asks
						/// Types.TypeFromID to map that text back to a descriptor. Each read
						/// repeats the lookup rather than caching the result.
						/// </summary>
						public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

						public String ResourceID { get { return resourceID; } }

						/// <summary>
						/// Exact Type equality against this class and its three enclosing classes.
						/// MasterType, a sibling leaf, an unrelated type or null all give false.
						/// For example, IsA(typeof(Types.Config.Normal)) is true, while
						/// IsA(typeof(Types.Config.Normal.Outside.ExteriorOvercut)) is false.
						/// </summary>
						public Boolean IsA(Type t) {
							return (t == typeof(Types.Config.Normal.Outside.ExteriorBackup)
							     || t == typeof(Types.Config.Normal.Outside)
							     || t == typeof(Types.Config.Normal)
							     || t == typeof(Types.Config));
						}
						/// <summary>
						/// A leaf counts as its own single leaf. The list holds a newly constructed
						/// object rather than the static instance, so each call yields a distinct
						/// object, and a reference check against instance does not match it; Guid
						/// or type comparison does.
						/// </summary>
						public static ArrayList GetLeafSubtypes() { return new ArrayList() { new ExteriorBackup() }; }
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }

						/// <summary>
						/// Empty list, since a leaf has no children; a walk that recurses through
						/// Children ends here.
						/// </summary>
						public static ArrayList GetChildren() { return new ArrayList() { }; }
						public ArrayList Children { get { return GetChildren(); } }
					}

					/// <summary>
					/// Leaf at ordinal 1 under Outside, laid out the same way as ExteriorBackup,
					/// with resource number 20121.
					/// </summary>
					public class ExteriorOvercut : MasterType {
						public const string name = "ExteriorOvercut";
						public const string fullName = "Types.Config.Normal.Outside.ExteriorOvercut";
						public const string guidstring = "5944bf56-f542-48cc-bb41-67ffa0f1b39f";
						public const long ordinal = 1L;

						/// <summary>
						/// Must stay equal to the 20121 literal in toString.
						/// </summary>
						public const string resourceID = "20121";

						static public Types.Config.Normal.Outside.ExteriorOvercut instance = new Types.Config.Normal.Outside.ExteriorOvercut();
						public static readonly Guid guid = new Guid("5944bf56-f542-48cc-bb41-67ffa0f1b39f");
						/// <summary>
						/// Equals Outside.guid, like every leaf in this node.
						/// </summary>
						public static readonly Guid parentID = new Guid("4a026704-d060-449b-93b5-7a9a50376501");

						ExteriorOvercut() { } // private constructor.

						public override String ToString() { return toString(); }
						public static String toString() { return Localization.GetLocaleString(20121); }

						public String Name { get { return name; } }
						public String FullName { get { return fullName; } }
						public String GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public Int64 Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

						public String ResourceID { get { return resourceID; } }

						public Boolean IsA(Type t) {
							// The first and second comparisons name this class and Outside
							// explicitly, so moving the class would require both to be edited.
							return (t == typeof(Types.Config.Normal.Outside.ExteriorOvercut)
							     || t == typeof(Types.Config.Normal.Outside)
							     || t == typeof(Types.Config.Normal)
							     || t == typeof(Types.Config));
						}
						/// <summary>
						/// Returns a fresh ExteriorOvercut object, not the static instance.
						/// </summary>
						public static ArrayList GetLeafSubtypes() { return new ArrayList() { new ExteriorOvercut() }; }
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }

						public static ArrayList GetChildren() { return new ArrayList() { }; }
						public ArrayList Children { get { return GetChildren(); } }
					}

					/// <summary>
					/// Leaf at ordinal 2 under Outside, with resource number 20122.
					/// </summary>
					public class InteriorBackup : MasterType {
						public const string name = "InteriorBackup";
						public const string fullName = "Types.Config.Normal.Outside.InteriorBackup";
						public const string guidstring = "09d5078e-25c7-4e7e-ac26-a65acd1cf0d5";
						public const long ordinal = 2L;

						/// <summary>
						/// Must stay equal to the 20122 literal in toString.
						/// </summary>
						public const string resourceID = "20122";

						static public Types.Config.Normal.Outside.InteriorBackup instance = new Types.Config.Normal.Outside.InteriorBackup();
						public static readonly Guid guid = new Guid("09d5078e-25c7-4e7e-ac26-a65acd1cf0d5");
						public static readonly Guid parentID = new Guid("4a026704-d060-449b-93b5-7a9a50376501");

						InteriorBackup() { } // private constructor.

						public override String ToString() { return toString(); }
						public static String toString() { return Localization.GetLocaleString(20122); }

						public String Name { get { return name; } }
						public String FullName { get { return fullName; } }
						public String GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public Int64 Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

						public String ResourceID { get { return resourceID; } }

						public Boolean IsA(Type t) {
							// Outside and NormalBevelFromFront each contain a class named
							// InteriorBackup, and only the full nested path written here separates
							// them. Copying this method between the two nodes requires changing
							// that path.
							return (t == typeof(Types.Config.Normal.Outside.InteriorBackup)
							     || t == typeof(Types.Config.Normal.Outside)
							     || t == typeof(Types.Config.Normal)
							     || t == typeof(Types.Config));
						}
						/// <summary>
						/// A new object on each call, separate from instance.
						/// </summary>
						public static ArrayList GetLeafSubtypes() { return new ArrayList() { new InteriorBackup() }; }
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }

						public static ArrayList GetChildren() { return new ArrayList() { }; }
						public ArrayList Children { get { return GetChildren(); } }
					}

					/// <summary>
					/// Leaf at ordinal 3 under Outside, with resource number 20123.
					/// </summary>
					public class InteriorOvercut : MasterType {
						public const string name = "InteriorOvercut";
						public const string fullName = "Types.Config.Normal.Outside.InteriorOvercut";
						public const string guidstring = "e1cf40a7-7aa0-4472-82de-28e556978b84";
						public const long ordinal = 3L;

						/// <summary>
						/// Must stay equal to the 20123 literal in toString.
						/// </summary>
						public const string resourceID = "20123";

						static public Types.Config.Normal.Outside.InteriorOvercut instance = new Types.Config.Normal.Outside.InteriorOvercut();
						public static readonly Guid guid = new Guid("e1cf40a7-7aa0-4472-82de-28e556978b84");
						/// <summary>
						/// Equals Outside.guid.
						/// </summary>
						public static readonly Guid parentID = new Guid("4a026704-d060-449b-93b5-7a9a50376501");

						InteriorOvercut() { } // private constructor.

						public override String ToString() { return toString(); }
						public static String toString() { return Localization.GetLocaleString(20123); }

						public String Name { get { return name; } }
						public String FullName { get { return fullName; } }
						public String GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public Int64 Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

						public String ResourceID { get { return resourceID; } }

						public Boolean IsA(Type t) {
							return (t == typeof(Types.Config.Normal.Outside.InteriorOvercut)
							     || t == typeof(Types.Config.Normal.Outside)
							     || t == typeof(Types.Config.Normal)
							     || t == typeof(Types.Config));
						}
						/// <summary>
						/// A new object on each call, separate from instance.
						/// </summary>
						public static ArrayList GetLeafSubtypes() { return new ArrayList() { new InteriorOvercut() }; }
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }

						public static ArrayList GetChildren() { return new ArrayList() { }; }
						public ArrayList Children { get { return GetChildren(); } }
					}

					/// <summary>
					/// Leaf at ordinal 4, the last of Outside's five, with resource number 20124.
					/// </summary>
					public class OpeningAdjustment : MasterType {
						public const string name = "OpeningAdjustment";
						public const string fullName = "Types.Config.Normal.Outside.OpeningAdjustment";
						public const string guidstring = "2f7d9f8f-07cc-42e5-a40f-3d88146ebdba";
						public const long ordinal = 4L;

						/// <summary>
						/// Must stay equal to the 20124 literal in toString.
						/// </summary>
						public const string resourceID = "20124";

						static public Types.Config.Normal.Outside.OpeningAdjustment instance = new Types.Config.Normal.Outside.OpeningAdjustment();
						public static readonly Guid guid = new Guid("2f7d9f8f-07cc-42e5-a40f-3d88146ebdba");
						public static readonly Guid parentID = new Guid("4a026704-d060-449b-93b5-7a9a50376501");

						OpeningAdjustment() { } // private constructor.

						public override String ToString() { return toString(); }
						public static String toString() { return Localization.GetLocaleString(20124); }

						public String Name { get { return name; } }
						public String FullName { get { return fullName; } }
						public String GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public Int64 Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

						public String ResourceID { get { return resourceID; } }

						public Boolean IsA(Type t) {
							return (t == typeof(Types.Config.Normal.Outside.OpeningAdjustment)
							     || t == typeof(Types.Config.Normal.Outside)
							     || t == typeof(Types.Config.Normal)
							     || t == typeof(Types.Config));
						}
						/// <summary>
						/// A new object on each call, separate from instance.
						/// </summary>
						public static ArrayList GetLeafSubtypes() { return new ArrayList() { new OpeningAdjustment() }; }
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }

						public static ArrayList GetChildren() { return new ArrayList() { }; }
						public ArrayList Children { get { return GetChildren(); } }
					}
				}

				/// <summary>
				/// Sibling node of Outside holding six leaves: the same five names plus Rotation.
				/// This class is declared whole here rather than as partial, and its own static
				/// fields come after its nested classes.
				/// </summary>
				public class NormalBevelFromFront : MasterType {

					/// <summary>
					/// Same name and ordinal as Outside.ExteriorBackup, but with a different GUID,
					/// parent and resource number (20103).
					/// </summary>
					public class ExteriorBackup : MasterType {
						public const string name = "ExteriorBackup";
						public const string fullName = "Types.Config.Normal.NormalBevelFromFront.ExteriorBackup";
						public const string guidstring = "ad5da2be-e3fa-42a5-b647-d6c8e6899c98";
						public const long ordinal = 0L;

						/// <summary>
						/// Must stay equal to the 20103 literal in toString.
						/// </summary>
						public const string resourceID = "20103";

						static public Types.Config.Normal.NormalBevelFromFront.ExteriorBackup instance = new Types.Config.Normal.NormalBevelFromFront.ExteriorBackup();
						public static readonly Guid guid = new Guid("ad5da2be-e3fa-42a5-b647-d6c8e6899c98");
						/// <summary>
						/// Equals NormalBevelFromFront.guid below, not Outside's, so Parent
						/// resolves to this node.
						/// </summary>
						public static readonly Guid parentID = new Guid("e1314ada-36ce-4d03-af31-d5d1cd5970f5");

						ExteriorBackup() { } // private constructor.

						public override String ToString() { return toString(); }
						public static String toString() { return Localization.GetLocaleString(20103); }

						public String Name { get { return name; } }
						public String FullName { get { return fullName; } }
						public String GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public Int64 Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

						public String ResourceID { get { return resourceID; } }

						public Boolean IsA(Type t) {
							// Checks NormalBevelFromFront instead of Outside as the intermediate
							// ancestor; otherwise the same as Outside's leaves.
							return (t == typeof(Types.Config.Normal.NormalBevelFromFront.ExteriorBackup)
							     || t == typeof(Types.Config.Normal.NormalBevelFromFront)
							     || t == typeof(Types.Config.Normal)
							     || t == typeof(Types.Config));
						}
						/// <summary>
						/// A new object on each call, separate from instance.
						/// </summary>
						public static ArrayList GetLeafSubtypes() { return new ArrayList() { new ExteriorBackup() }; }
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }

						public static ArrayList GetChildren() { return new ArrayList() { }; }
						public ArrayList Children { get { return GetChildren(); } }
					}

					/// <summary>
					/// Ordinal 1 under NormalBevelFromFront, with resource number 20104.
					/// </summary>
					public class ExteriorOvercut : MasterType {
						public const string name = "ExteriorOvercut";
						public const string fullName = "Types.Config.Normal.NormalBevelFromFront.ExteriorOvercut";
						public const string guidstring = "f3f42b83-82d2-45f4-9700-32d61c7a2032";
						public const long ordinal = 1L;

						/// <summary>
						/// Must stay equal to the 20104 literal in toString.
						/// </summary>
						public const string resourceID = "20104";

						static public Types.Config.Normal.NormalBevelFromFront.ExteriorOvercut instance = new Types.Config.Normal.NormalBevelFromFront.ExteriorOvercut();
						public static readonly Guid guid = new Guid("f3f42b83-82d2-45f4-9700-32d61c7a2032");
						public static readonly Guid parentID = new Guid("e1314ada-36ce-4d03-af31-d5d1cd5970f5");

						ExteriorOvercut() { } // private constructor.

						public override String ToString() { return toString(); }
						public static String toString() { return Localization.GetLocaleString(20104); }

						public String Name { get { return name; } }
						public String FullName { get { return fullName; } }
						public String GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public Int64 Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

						public String ResourceID { get { return resourceID; } }

						public Boolean IsA(Type t) {
							return (t == typeof(Types.Config.Normal.NormalBevelFromFront.ExteriorOvercut)
							     || t == typeof(Types.Config.Normal.NormalBevelFromFront)
							     || t == typeof(Types.Config.Normal)
							     || t == typeof(Types.Config));
						}
						public static ArrayList GetLeafSubtypes() { return new ArrayList() { new ExteriorOvercut() }; }
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }

						public static ArrayList GetChildren() { return new ArrayList() { }; }
						public ArrayList Children { get { return GetChildren(); } }
					}

					/// <summary>
					/// Ordinal 2 under NormalBevelFromFront, with resource number 20105.
					/// </summary>
					public class InteriorBackup : MasterType {
						public const string name = "InteriorBackup";
						public const string fullName = "Types.Config.Normal.NormalBevelFromFront.InteriorBackup";
						public const string guidstring = "e6f6cb97-1aa5-4003-b372-f9a5071f140c";
						public const long ordinal = 2L;

						/// <summary>
						/// Must stay equal to the 20105 literal in toString.
						/// </summary>
						public const string resourceID = "20105";

						static public Types.Config.Normal.NormalBevelFromFront.InteriorBackup instance = new Types.Config.Normal.NormalBevelFromFront.InteriorBackup();
						public static readonly Guid guid = new Guid("e6f6cb97-1aa5-4003-b372-f9a5071f140c");
						public static readonly Guid parentID = new Guid("e1314ada-36ce-4d03-af31-d5d1cd5970f5");

						InteriorBackup() { } // private constructor.

						public override String ToString() { return toString(); }
						public static String toString() { return Localization.GetLocaleString(20105); }

						public String Name { get { return name; } }
						public String FullName { get { return fullName; } }
						public String GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public Int64 Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

						public String ResourceID { get { return resourceID; } }

						public Boolean IsA(Type t) {
							return (t == typeof(Types.Config.Normal.NormalBevelFromFront.InteriorBackup)
							     || t == typeof(Types.Config.Normal.NormalBevelFromFront)
							     || t == typeof(Types.Config.Normal)
							     || t == typeof(Types.Config));
						}
						public static ArrayList GetLeafSubtypes() { return new ArrayList() { new InteriorBackup() }; }
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }

						public static ArrayList GetChildren() { return new ArrayList() { }; }
						public ArrayList Children { get { return GetChildren(); } }
					}

					/// <summary>
					/// Ordinal 3 under NormalBevelFromFront, with resource number 20106.
					/// </summary>
					public class InteriorOvercut : MasterType {
						public const string name = "InteriorOvercut";
						public const string fullName = "Types.Config.Normal.NormalBevelFromFront.InteriorOvercut";
						public const string guidstring = "d63fe53e-ac9f-4b58-a1eb-1c99ee7eb301";
						public const long ordinal = 3L;

						/// <summary>
						/// Must stay equal to the 20106 literal in toString.
						/// </summary>
						public const string resourceID = "20106";

						static public Types.Config.Normal.NormalBevelFromFront.InteriorOvercut instance = new Types.Config.Normal.NormalBevelFromFront.InteriorOvercut();
						public static readonly Guid guid = new Guid("d63fe53e-ac9f-4b58-a1eb-1c99ee7eb301");
						public static readonly Guid parentID = new Guid("e1314ada-36ce-4d03-af31-d5d1cd5970f5");

						InteriorOvercut() { } // private constructor.

						public override String ToString() { return toString(); }
						public static String toString() { return Localization.GetLocaleString(20106); }

						public String Name { get { return name; } }
						public String FullName { get { return fullName; } }
						public String GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public Int64 Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

						public String ResourceID { get { return resourceID; } }

						public Boolean IsA(Type t) {
							return (t == typeof(Types.Config.Normal.NormalBevelFromFront.InteriorOvercut)
							     || t == typeof(Types.Config.Normal.NormalBevelFromFront)
							     || t == typeof(Types.Config.Normal)
							     || t == typeof(Types.Config));
						}
						public static ArrayList GetLeafSubtypes() { return new ArrayList() { new InteriorOvercut() }; }
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }

						public static ArrayList GetChildren() { return new ArrayList() { }; }
						public ArrayList Children { get { return GetChildren(); } }
					}

					/// <summary>
					/// Ordinal 4 under NormalBevelFromFront, with resource number 20107.
					/// </summary>
					public class OpeningAdjustment : MasterType {
						public const string name = "OpeningAdjustment";
						public const string fullName = "Types.Config.Normal.NormalBevelFromFront.OpeningAdjustment";
						public const string guidstring = "3bdcbbfb-554f-4457-816a-e005424b4706";
						public const long ordinal = 4L;

						/// <summary>
						/// Must stay equal to the 20107 literal in toString.
						/// </summary>
						public const string resourceID = "20107";

						static public Types.Config.Normal.NormalBevelFromFront.OpeningAdjustment instance = new Types.Config.Normal.NormalBevelFromFront.OpeningAdjustment();
						public static readonly Guid guid = new Guid("3bdcbbfb-554f-4457-816a-e005424b4706");
						public static readonly Guid parentID = new Guid("e1314ada-36ce-4d03-af31-d5d1cd5970f5");

						OpeningAdjustment() { } // private constructor.

						public override String ToString() { return toString(); }
						public static String toString() { return Localization.GetLocaleString(20107); }

						public String Name { get { return name; } }
						public String FullName { get { return fullName; } }
						public String GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public Int64 Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

						public String ResourceID { get { return resourceID; } }

						public Boolean IsA(Type t) {
							return (t == typeof(Types.Config.Normal.NormalBevelFromFront.OpeningAdjustment)
							     || t == typeof(Types.Config.Normal.NormalBevelFromFront)
							     || t == typeof(Types.Config.Normal)
							     || t == typeof(Types.Config));
						}
						public static ArrayList GetLeafSubtypes() { return new ArrayList() { new OpeningAdjustment() }; }
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }

						public static ArrayList GetChildren() { return new ArrayList() { }; }
						public ArrayList Children { get { return GetChildren(); } }
					}

					/// <summary>
					/// Ordinal 5, the only leaf here with no class of the same name under Outside.
					/// </summary>
					public class Rotation : MasterType {
						public const string name = "Rotation";
						public const string fullName = "Types.Config.Normal.NormalBevelFromFront.Rotation";
						public const string guidstring = "bb912249-b9d8-43a2-ab9b-4a5667842c51";
						public const long ordinal = 5L;

						/// <summary>
						/// The number 1115 lies outside the 201xx run used by its siblings. It must
						/// still match the literal passed in toString.
						/// </summary>
						public const string resourceID = "1115";

						static public Types.Config.Normal.NormalBevelFromFront.Rotation instance = new Types.Config.Normal.NormalBevelFromFront.Rotation();
						public static readonly Guid guid = new Guid("bb912249-b9d8-43a2-ab9b-4a5667842c51");
						public static readonly Guid parentID = new Guid("e1314ada-36ce-4d03-af31-d5d1cd5970f5");

						Rotation() { } // private constructor.

						public override String ToString() { return toString(); }
						public static String toString() { return Localization.GetLocaleString(1115); }

						public String Name { get { return name; } }
						public String FullName { get { return fullName; } }
						public String GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public Int64 Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

						public String ResourceID { get { return resourceID; } }

						public Boolean IsA(Type t) {
							return (t == typeof(Types.Config.Normal.NormalBevelFromFront.Rotation)
							     || t == typeof(Types.Config.Normal.NormalBevelFromFront)
							     || t == typeof(Types.Config.Normal)
							     || t == typeof(Types.Config));
						}
						/// <summary>
						/// A new Rotation object on each call, separate from instance.
						/// </summary>
						public static ArrayList GetLeafSubtypes() { return new ArrayList() { new Rotation() }; }
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }

						public static ArrayList GetChildren() { return new ArrayList() { }; }
						public ArrayList Children { get { return GetChildren(); } }
					}
					/// <summary>
					/// Initialized before guid and parentID; this is harmless while the private
					/// constructor stays empty.
					/// </summary>
					public static Types.Config.Normal.NormalBevelFromFront instance = new Types.Config.Normal.NormalBevelFromFront();

					/// <summary>
					/// Equals the parentID of all six nested leaves and the guidstring constant
					/// below.
					/// </summary>
					public static readonly Guid guid = new Guid("e1314ada-36ce-4d03-af31-d5d1cd5970f5");

					/// <summary>
					/// Same GUID as Outside.parentID.
					/// </summary>
					public static readonly Guid parentID = new Guid("af113e48-d86d-4c0c-a4e9-ccd7f68c6916");

					public const string name = "NormalBevelFromFront";
					public const string fullName = "Types.Config.Normal.NormalBevelFromFront";
					public const string guidstring = "e1314ada-36ce-4d03-af31-d5d1cd5970f5";
					/// <summary>
					/// Ordinal 5, while ReverseBevelFromFront, declared in the same enclosing
					/// class, uses 6.
					/// </summary>
					public const long ordinal = 5L;

					/// <summary>
					/// Must stay equal to the 20102 literal in toString.
					/// </summary>
					public const string resourceID = "20102";

					NormalBevelFromFront() { } // private constructor.

					public override String ToString() { return toString(); }
					/// <summary>
					/// Static lookup by resource number 20102; ToString delegates here.
					/// </summary>
					public static String toString() { return Localization.GetLocaleString(20102); }

					public String Name { get { return name; } }
					public String FullName { get { return fullName; } }
					public String GuidString { get { return guidstring; } }
					public Guid Guid { get { return guid; } }
					public Int64 Ordinal { get { return ordinal; } }
					public Guid ParentID { get { return parentID; } }
					public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

					public String ResourceID { get { return resourceID; } }

					/// <summary>
					/// Only three comparisons are needed because this node sits one level higher
					/// than its leaves: itself, Normal and Config.
					/// </summary>
					public Boolean IsA(Type t) {
						return (t == typeof(Types.Config.Normal.NormalBevelFromFront)
						     || t == typeof(Types.Config.Normal)
						     || t == typeof(Types.Config));
					}
					/// <summary>
					/// Unlike the leaves, this returns the existing static instances, in ordinal
					/// order 0 through 5. Repeated calls therefore hold the same objects inside
					/// different lists.
					/// </summary>
					public static ArrayList GetLeafSubtypes() { return new ArrayList() { 
						Types.Config.Normal.NormalBevelFromFront.ExteriorBackup.instance, 
						Types.Config.Normal.NormalBevelFromFront.ExteriorOvercut.instance, 
						Types.Config.Normal.NormalBevelFromFront.InteriorBackup.instance, 
						Types.Config.Normal.NormalBevelFromFront.InteriorOvercut.instance, 
						Types.Config.Normal.NormalBevelFromFront.OpeningAdjustment.instance, 
						Types.Config.Normal.NormalBevelFromFront.Rotation.instance
					}; }

					public ArrayList Leaves { get { return GetLeafSubtypes(); } }

					/// <summary>
					/// Same six objects as GetLeafSubtypes; a new child needs adding to both lists.
					/// </summary>
					public static ArrayList GetChildren() { return new ArrayList() { 
						Types.Config.Normal.NormalBevelFromFront.ExteriorBackup.instance, 
						Types.Config.Normal.NormalBevelFromFront.ExteriorOvercut.instance, 
						Types.Config.Normal.NormalBevelFromFront.InteriorBackup.instance, 
						Types.Config.Normal.NormalBevelFromFront.InteriorOvercut.instance, 
						Types.Config.Normal.NormalBevelFromFront.OpeningAdjustment.instance, 
						Types.Config.Normal.NormalBevelFromFront.Rotation.instance
					}; }

					/// <summary>
					/// Rebuilt on every read, like Leaves.
					/// </summary>
					public ArrayList Children { get { return GetChildren(); } }
				}

				public partial class ReverseBevelFromFront : MasterType {
					/// <summary>
					/// Ordinal 6, placed after NormalBevelFromFront's 5, with resource number
					/// 20137.
					/// </summary>
					public const string name = "ReverseBevelFromFront";
					public const string fullName = "Types.Config.Normal.ReverseBevelFromFront";
					public const string guidstring = "57ceaff5-63de-4992-965c-8c08657a69b5";
					public const long ordinal = 6L;

					/// <summary>
					/// Must stay equal to the 20137 literal in toString.
					/// </summary>
					public const string resourceID = "20137";

					/// <summary>
					/// Empty private constructor; only code inside the class can create a
					/// ReverseBevelFromFront.
					/// </summary>
					ReverseBevelFromFront() { } // private constructor.

					public override String ToString() { return toString(); }
					/// <summary>
					/// Static lookup by 20137; ToString delegates here.
					/// </summary>
					public static String toString() { return Localization.GetLocaleString(20137); }

					public String Name { get { return name; } }
					public String FullName { get { return fullName; } }
					public String GuidString { get { return guidstring; } }
					/// <summary>
					/// Returns the class's static guid field.
					/// </summary>
					public Guid Guid { get { return guid; } }
					public Int64 Ordinal { get { return ordinal; } }
					public Guid ParentID { get { return parentID; } }
					/// <summary>
					/// Converts the static parentID field to text and resolves it through
					/// Types.TypeFromID on every read.
					/// </summary>
					public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
				}
			}
		}
	}
}
