/*
 * Builds a fixed tree of classification nodes as nested classes, each deriving from MasterType.
 * The SKU tree has four kinds, the subscription tree has Unsubscribed and Subscribed/Preferred,
 * and the Ticket tree holds material categories; WebServices, a setting node, is also here. Nodes
 * expose a GUID, their parent's GUID, a name, a dotted full name, an ordinal and a numeric
 * resource ID, and ToString returns the localized text for that ID. Navigation runs both ways:
 * Parent looks upward through Types.TypeFromID using the stored parent GUID, while Children and
 * Leaves build fresh ArrayLists of descendants on every call. IsA compares a Type against the
 * node's own class and its ancestors by exact equality, because the nested classes do not inherit
 * from one another.
 */
using System;
using System.ComponentModel.Design;

namespace Torriro.Common.Core {
	public abstract partial class Types {
#region Types

		public partial class SettingDefault : MasterType {

			public partial class Store : MasterType {

				public partial class WebServices : MasterType {

					/// <summary>
					/// Identity data: the shared instance, this node's own GUID and the GUID of its
					/// parent, which Parent turns into a string and passes to Types.TypeFromID.
					/// </summary>
					public static WebServices instance = new WebServices();
					public static readonly Guid guid = new Guid("31e119ac-5522-4636-9e24-eba298e16776");
					public static readonly Guid parentID = new Guid("2c033ee4-2fdb-4cff-afc7-f24f3231ed9a");

					/// <summary>
					/// The display text is looked up from Localization by a fixed numeric key
					/// rather than taken from Name.
					/// </summary>
					public static string toString() { return Localization.GetLocaleString(17005); }
					public string Name { get { return name; } }
					public string FullName { get { return fullName; } }
					public string GuidString { get { return guidstring; } }
					public Guid Guid { get { return guid; } }
					/// <summary>
					/// Ordinal is a literal 1 and is not read from a field.
					/// </summary>
					public Int64 Ordinal { get { return 1; } }
					public Guid ParentID { get { return parentID; } }
					/// <summary>
					/// Parent is looked up again on every read by converting parentID to its string
					/// form and calling Types.TypeFromID, so no reference to the parent is held
					/// here.
					/// </summary>
					public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
					public string ResourceID { get { return resourceID; } }
					/// <summary>
					/// IsA matches by exact Type equality against this class and its two enclosing
					/// classes, Store and SettingDefault; MasterType itself, or any other type,
					/// yields false.
					/// </summary>
					public bool IsA (Type t) { return t == typeof(WebServices) || t == typeof(Store) || t == typeof(SettingDefault); }
					/// <summary>
					/// As a leaf, the node lists itself as its only leaf; the list holds a newly
					/// constructed WebServices rather than the shared instance, and a new list is
					/// built on every call.
					/// </summary>
					public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { new WebServices() }; }
					public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }
					/// <summary>
					/// No children: an empty list is returned, newly allocated per call, so one
					/// caller changing it does not affect another.
					/// </summary>
					public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList {	}; }
					public System.Collections.ArrayList Children { get { return GetChildren(); } }
				} //WebServices

			} //Store

		} //SettingDefault

		/// <summary>
		/// Root of the SKU tree, grouping four kinds of SKU (Vendor, UserDefined, UPC, Alternate)
		/// that each name it as parent through parentID.
		/// </summary>
		public class SKU : MasterType {

			/// <summary>
			/// Created during static initialization; the private constructor below keeps outside
			/// code from making more, and the child and leaf lists of this tree hand out this
			/// instance.
			/// </summary>
			public static SKU instance = new SKU();
			public static readonly Guid guid = new Guid("c915446d-a520-4561-b6b3-2401942d31b7");
			/// <summary>
			/// The root stores Guid.Empty as parentID; what Parent then returns depends on how
			/// Types.TypeFromID treats that value.
			/// </summary>
			public static readonly Guid parentID = Guid.Empty;

			/// <summary>
			/// name is the bare class name and fullName the dotted path from Types; each child's
			/// fullName extends this one by one segment.
			/// </summary>
			public const string name = "SKU";
			public const string fullName = "Types.SKU";
			/// <summary>
			/// guidstring must spell the same GUID as guid, and resourceID the same number that
			/// toString passes to Localization (7094), because each pair is written out twice and
			/// nothing ties them together.
			/// </summary>
			public const string guidstring = "c915446d-a520-4561-b6b3-2401942d31b7"; public const Int64 ordinal = 1;public const string resourceID = "7094";
			/// <summary>
			/// Private constructor: only code inside SKU, including the static instance
			/// initializer, can create one.
			/// </summary>
			SKU() {}
			/// <summary>
			/// ToString forwards to the static toString, so printing the node yields its localized
			/// label.
			/// </summary>
			public override string ToString() { return toString(); }
			public static string toString() { return Localization.GetLocaleString(7094); }
			public string Name { get { return name; } }
			public string FullName { get { return fullName; } }
			public string GuidString { get { return guidstring; } }
			public Guid Guid { get { return guid; } }
			/// <summary>
			/// Ordinal returns a literal equal to the ordinal constant; a change to one needs the
			/// same change to the other.
			/// </summary>
			public Int64 Ordinal { get { return 1; } }
			public Guid ParentID { get { return parentID; } }
			public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
			public string ResourceID { get { return resourceID; } }
			/// <summary>
			/// IsA is true only for typeof(SKU); the kinds below are not subclasses of SKU, so
			/// SKU.IsA(typeof(Vendor)) is false while Vendor.IsA(typeof(SKU)) is true.
			/// </summary>
			public bool IsA (Type t) { return t == typeof(SKU); }
			/// <summary>
			/// All four kinds are leaves, so the leaf list and the child list hold the same
			/// instances in ordinal order 1 to 4; each call builds a new ArrayList.
			/// </summary>
			public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { Vendor.instance, UserDefined.instance, UPC.instance, Alternate.instance }; }
			public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }
			/// <summary>
			/// Kept identical to GetLeafSubtypes by hand; the two lists stay equal only while no
			/// kind gains children of its own.
			/// </summary>
			public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList { Vendor.instance, UserDefined.instance, UPC.instance, Alternate.instance }; }
			public System.Collections.ArrayList Children { get { return GetChildren(); } }

			/// <summary>
			/// First SKU kind (ordinal 1), a leaf under SKU.
			/// </summary>
			public class Vendor : MasterType {

				public static Vendor instance = new Vendor();
				public static readonly Guid guid = new Guid("63e439b6-3420-4910-b6ec-2963492efa68");
				/// <summary>
				/// parentID repeats SKU's GUID as a literal instead of reading SKU.guid, so a
				/// change to SKU's GUID means updating each of its four kinds.
				/// </summary>
				public static readonly Guid parentID = new Guid("c915446d-a520-4561-b6b3-2401942d31b7");

				public const string name = "Vendor";
				public const string fullName = "Types.SKU.Vendor";
				/// <summary>
				/// resourceID 7093 must match the number passed in toString, and guidstring must
				/// match guid.
				/// </summary>
				public const string guidstring = "63e439b6-3420-4910-b6ec-2963492efa68"; public const Int64 ordinal = 1;public const string resourceID = "7093";
				Vendor() {}
				public override string ToString() { return toString(); }
				public static string toString() { return Localization.GetLocaleString(7093); }
				public string Name { get { return name; } }
				public string FullName { get { return fullName; } }
				public string GuidString { get { return guidstring; } }
				public Guid Guid { get { return guid; } }
				public Int64 Ordinal { get { return 1; } }
				public Guid ParentID { get { return parentID; } }
				public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
				public string ResourceID { get { return resourceID; } }
				/// <summary>
				/// IsA accepts Vendor and its parent SKU only; Vendor.instance.IsA(typeof(UPC)) is
				/// false because siblings are not listed.
				/// </summary>
				public bool IsA (Type t) { return t == typeof(Vendor) || t == typeof(SKU); }
				/// <summary>
				/// The leaf list of a leaf holds a new Vendor object, not Vendor.instance, so
				/// comparing that element by reference with the shared instance gives false.
				/// </summary>
				public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { new Vendor() }; }
				public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }
				/// <summary>
				/// An empty child list marks Vendor as a leaf node.
				/// </summary>
				public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList {	}; }
				public System.Collections.ArrayList Children { get { return GetChildren(); } }

			} //Vendor

			/// <summary>
			/// Second SKU kind (ordinal 2), a leaf under SKU.
			/// </summary>
			public class UserDefined : MasterType {

				public static UserDefined instance = new UserDefined();
				public static readonly Guid guid = new Guid("8382c66e-0a92-4f0c-bdeb-d74cb98e9f58");
				public static readonly Guid parentID = new Guid("c915446d-a520-4561-b6b3-2401942d31b7");

				public const string name = "UserDefined";
				public const string fullName = "Types.SKU.UserDefined";
				/// <summary>
				/// Both the ordinal constant and the Ordinal property carry 2; resourceID 17937
				/// matches the toString key.
				/// </summary>
				public const string guidstring = "8382c66e-0a92-4f0c-bdeb-d74cb98e9f58"; public const Int64 ordinal = 2;public const string resourceID = "17937";
				UserDefined() {}
				public override string ToString() { return toString(); }
				public static string toString() { return Localization.GetLocaleString(17937); }
				public string Name { get { return name; } }
				public string FullName { get { return fullName; } }
				public string GuidString { get { return guidstring; } }
				public Guid Guid { get { return guid; } }
				public Int64 Ordinal { get { return 2; } }
				public Guid ParentID { get { return parentID; } }
				public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
				public string ResourceID { get { return resourceID; } }
				/// <summary>
				/// Same exact-match IsA as its siblings: true for UserDefined and SKU only.
				/// </summary>
				public bool IsA (Type t) { return t == typeof(UserDefined) || t == typeof(SKU); }
				public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { new UserDefined() }; }
				public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }
				public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList {	}; }
				public System.Collections.ArrayList Children { get { return GetChildren(); } }

			} //UserDefined

			/// <summary>
			/// Third SKU kind (ordinal 3), a leaf under SKU.
			/// </summary>
			public class UPC : MasterType {

				public static UPC instance = new UPC();
				public static readonly Guid guid = new Guid("c5b97750-00a9-4240-ae65-ed7642b16392");
				public static readonly Guid parentID = new Guid("c915446d-a520-4561-b6b3-2401942d31b7");

				public const string name = "UPC";
				public const string fullName = "Types.SKU.UPC";
				/// <summary>
				/// resourceID 7095 pairs with the toString key, and guidstring repeats the guid
				/// above.
				/// </summary>
				public const string guidstring = "c5b97750-00a9-4240-ae65-ed7642b16392"; public const Int64 ordinal = 3;public const string resourceID = "7095";
				UPC() {}
				public override string ToString() { return toString(); }
				public static string toString() { return Localization.GetLocaleString(7095); }
				public string Name { get { return name; } }
				public string FullName { get { return fullName; } }
				public string GuidString { get { return guidstring; } }
				public Guid Guid { get { return guid; } }
				public Int64 Ordinal { get { return 3; } }
				public Guid ParentID { get { return parentID; } }
				public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
				public string ResourceID { get { return resourceID; } }
				/// <summary>
				/// The comparison is on Type objects, so typeof(UPC) or typeof(SKU) matches, not
				/// the node's Name string.
				/// </summary>
				public bool IsA (Type t) { return t == typeof(UPC) || t == typeof(SKU); }
				public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { new UPC() }; }
				public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }
				public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList {	}; }
				public System.Collections.ArrayList Children { get { return GetChildren(); } }

			} //UPC

			/// <summary>
			/// Fourth SKU kind (ordinal 4), last in SKU's leaf and child lists.
			/// </summary>
			public class Alternate : MasterType {

				public static Alternate instance = new Alternate();
				public static readonly Guid guid = new Guid("32654e0c-df01-43ca-b53f-61ec52dc18d4");
				public static readonly Guid parentID = new Guid("c915446d-a520-4561-b6b3-2401942d31b7");

				public const string name = "Alternate";
				public const string fullName = "Types.SKU.Alternate";
				/// <summary>
				/// Label key 20446 is used both here as resourceID and in toString.
				/// </summary>
				public const string guidstring = "32654e0c-df01-43ca-b53f-61ec52dc18d4"; public const Int64 ordinal = 4;public const string resourceID = "20446";
				Alternate() {}
				public override string ToString() { return toString(); }
				public static string toString() { return Localization.GetLocaleString(20446); }
				public string Name { get { return name; } }
				public string FullName { get { return fullName; } }
				public string GuidString { get { return guidstring; } }
				public Guid Guid { get { return guid; } }
				public Int64 Ordinal { get { return 4; } }
				public Guid ParentID { get { return parentID; } }
				public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
				public string ResourceID { get { return resourceID; } }
				/// <summary>
				/// True for Alternate and SKU only.
				/// </summary>
				public bool IsA (Type t) { return t == typeof(Alternate) || t == typeof(SKU); }
				/// <summary>
				/// Like the other kinds, it lists a fresh Alternate as its own single leaf.
				/// </summary>
				public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { new Alternate() }; }
				public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }
				public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList {	}; }
				public System.Collections.ArrayList Children { get { return GetChildren(); } }

			} //Alternate

		} //SKU

		/// <summary>
		/// Root of the subscription tree with two direct levels, Unsubscribed and Subscribed; the
		/// latter is refined by Preferred.
		/// </summary>
		public class SubscriptionLevel : MasterType {

			public static SubscriptionLevel instance = new SubscriptionLevel();
			public static readonly Guid guid = new Guid("173a030b-cac6-4b69-8362-4e03ae125b51");
			/// <summary>
			/// Top-level node: parentID is Guid.Empty, as with SKU.
			/// </summary>
			public static readonly Guid parentID = Guid.Empty;

			public const string name = "SubscriptionLevel";
			public const string fullName = "Types.SubscriptionLevel";
			public const string guidstring = "173a030b-cac6-4b69-8362-4e03ae125b51"; public const Int64 ordinal = 1;public const string resourceID = "20451";
			SubscriptionLevel() {}
			public override string ToString() { return toString(); }
			public static string toString() { return Localization.GetLocaleString(20451); }
			public string Name { get { return name; } }
			public string FullName { get { return fullName; } }
			public string GuidString { get { return guidstring; } }
			public Guid Guid { get { return guid; } }
			public Int64 Ordinal { get { return 1; } }
			public Guid ParentID { get { return parentID; } }
			public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
			public string ResourceID { get { return resourceID; } }
			/// <summary>
			/// Exact match only: SubscriptionLevel.IsA(typeof(Preferred)) is false, though
			/// Preferred.IsA(typeof(SubscriptionLevel)) is true.
			/// </summary>
			public bool IsA (Type t) { return t == typeof(SubscriptionLevel); }
			/// <summary>
			/// Leaves differ from children here: Subscribed has a child, so its leaf Preferred
			/// takes its place, giving Unsubscribed and Subscribed.Preferred, while GetChildren
			/// gives Unsubscribed and Subscribed.
			/// </summary>
			public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { Unsubscribed.instance, Subscribed.Preferred.instance }; }
			public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }
			/// <summary>
			/// Direct children only, in ordinal order 1 then 2; a new level under SubscriptionLevel
			/// has to be added both here and to GetLeafSubtypes, since neither list is derived from
			/// the other.
			/// </summary>
			public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList { Unsubscribed.instance, Subscribed.instance }; }
			public System.Collections.ArrayList Children { get { return GetChildren(); } }

			/// <summary>
			/// Unsubscribed level (ordinal 1), a leaf directly under SubscriptionLevel.
			/// </summary>
			public class Unsubscribed : MasterType {

				public static Unsubscribed instance = new Unsubscribed();
				public static readonly Guid guid = new Guid("3104cc33-4a13-4b73-b975-4bd885d54278");
				public static readonly Guid parentID = new Guid("173a030b-cac6-4b69-8362-4e03ae125b51");

				public const string name = "Unsubscribed";
				public const string fullName = "Types.SubscriptionLevel.Unsubscribed";
				public const string guidstring = "3104cc33-4a13-4b73-b975-4bd885d54278"; public const Int64 ordinal = 1;public const string resourceID = "20452";
				Unsubscribed() {}
				public override string ToString() { return toString(); }
				public static string toString() { return Localization.GetLocaleString(20452); }
				public string Name { get { return name; } }
				public string FullName { get { return fullName; } }
				public string GuidString { get { return guidstring; } }
				public Guid Guid { get { return guid; } }
				public Int64 Ordinal { get { return 1; } }
				public Guid ParentID { get { return parentID; } }
				public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
				public string ResourceID { get { return resourceID; } }
				/// <summary>
				/// IsA covers Unsubscribed and SubscriptionLevel, not its sibling Subscribed.
				/// </summary>
				public bool IsA (Type t) { return t == typeof(Unsubscribed) || t == typeof(SubscriptionLevel); }
				/// <summary>
				/// A fresh Unsubscribed is its own single leaf.
				/// </summary>
				public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { new Unsubscribed() }; }
				public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }
				public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList {	}; }
				public System.Collections.ArrayList Children { get { return GetChildren(); } }

			} //Unsubscribed

			/// <summary>
			/// Subscribed level (ordinal 2); unlike its sibling, it is an inner node with Preferred
			/// below it.
			/// </summary>
			public class Subscribed : MasterType {

				public static Subscribed instance = new Subscribed();
				public static readonly Guid guid = new Guid("9838ea8a-5135-4573-9cb0-b22520bf7e4d");
				public static readonly Guid parentID = new Guid("173a030b-cac6-4b69-8362-4e03ae125b51");

				public const string name = "Subscribed";
				public const string fullName = "Types.SubscriptionLevel.Subscribed";
				/// <summary>
				/// resourceID 18001 pairs with the toString key below.
				/// </summary>
				public const string guidstring = "9838ea8a-5135-4573-9cb0-b22520bf7e4d"; public const Int64 ordinal = 2;public const string resourceID = "18001";
				Subscribed() {}
				public override string ToString() { return toString(); }
				public static string toString() { return Localization.GetLocaleString(18001); }
				public string Name { get { return name; } }
				public string FullName { get { return fullName; } }
				public string GuidString { get { return guidstring; } }
				public Guid Guid { get { return guid; } }
				public Int64 Ordinal { get { return 2; } }
				public Guid ParentID { get { return parentID; } }
				public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
				public string ResourceID { get { return resourceID; } }
				/// <summary>
				/// IsA lists Subscribed and SubscriptionLevel; Preferred is not accepted, because
				/// in this tree an ancestor's IsA never names its descendants.
				/// </summary>
				public bool IsA (Type t) { return t == typeof(Subscribed) || t == typeof(SubscriptionLevel); }
				/// <summary>
				/// Preferred is its only descendant, so the leaf and child lists match; both hold
				/// Preferred.instance rather than a fresh object.
				/// </summary>
				public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { Preferred.instance }; }
				public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }
				public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList { Preferred.instance }; }
				public System.Collections.ArrayList Children { get { return GetChildren(); } }

				/// <summary>
				/// Preferred, the only level below Subscribed and two steps from the root; it is a
				/// leaf.
				/// </summary>
				public class Preferred : MasterType {

					public static Preferred instance = new Preferred();
					public static readonly Guid guid = new Guid("918a6b51-6610-47c0-b291-f19c4e4d016b");
					/// <summary>
					/// parentID is Subscribed's GUID, so Parent looks up Subscribed, not
					/// SubscriptionLevel.
					/// </summary>
					public static readonly Guid parentID = new Guid("9838ea8a-5135-4573-9cb0-b22520bf7e4d");

					public const string name = "Preferred";
					public const string fullName = "Types.SubscriptionLevel.Subscribed.Preferred";
					public const string guidstring = "918a6b51-6610-47c0-b291-f19c4e4d016b"; public const Int64 ordinal = 1;public const string resourceID = "15096";
					Preferred() {}
					public override string ToString() { return toString(); }
					public static string toString() { return Localization.GetLocaleString(15096); }
					public string Name { get { return name; } }
					public string FullName { get { return fullName; } }
					public string GuidString { get { return guidstring; } }
					public Guid Guid { get { return guid; } }
					public Int64 Ordinal { get { return 1; } }
					public Guid ParentID { get { return parentID; } }
					public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
					public string ResourceID { get { return resourceID; } }
					/// <summary>
					/// IsA walks the whole chain: Preferred, Subscribed and SubscriptionLevel all
					/// return true.
					/// </summary>
					public bool IsA (Type t) { return t == typeof(Preferred) || t == typeof(Subscribed) || t == typeof(SubscriptionLevel); }
					/// <summary>
					/// A fresh Preferred is its own single leaf.
					/// </summary>
					public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { new Preferred() }; }
					public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }
					public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList {	}; }
					public System.Collections.ArrayList Children { get { return GetChildren(); } }

				} //Preferred

			} //Subscribed

		} //SubscriptionLevel

		public partial class Ticket : MasterType {

			/// <summary>
			/// Root of the Ticket tree; its only direct child is MaterialCategory, under which the
			/// materials branch out.
			/// </summary>
			public static Ticket instance = new Ticket();
			public static readonly Guid guid = new Guid("6af9fd92-7188-4067-be95-aeaa6313dd16");
			/// <summary>
			/// Top-level node: parentID is Guid.Empty.
			/// </summary>
			public static readonly Guid parentID = Guid.Empty;

			public const string name = "Ticket";
			public const string fullName = "Types.Ticket";
			/// <summary>
			/// resourceID 15002 pairs with the toString key.
			/// </summary>
			public const string guidstring = "6af9fd92-7188-4067-be95-aeaa6313dd16"; public const Int64 ordinal = 1;public const string resourceID = "15002";
			Ticket() {}
			public override string ToString() { return toString(); }
			public static string toString() { return Localization.GetLocaleString(15002); }
			public string Name { get { return name; } }
			public string FullName { get { return fullName; } }
			public string GuidString { get { return guidstring; } }
			public Guid Guid { get { return guid; } }
			public Int64 Ordinal { get { return 1; } }
			public Guid ParentID { get { return parentID; } }
			public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
			public string ResourceID { get { return resourceID; } }
			/// <summary>
			/// Exact match on Ticket only; a Frame node IsA Ticket, but Ticket does not IsA Frame.
			/// </summary>
			public bool IsA (Type t) { return t == typeof(Ticket); }
			/// <summary>
			/// Flattened list of every leaf two or three levels down, written with qualified names
			/// so the two Fillet classes, under Moulding and under Matboard, stay apart; it repeats
			/// MaterialCategory's leaf list and must be edited along with it.
			/// </summary>
			public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { MaterialCategory.Moulding.Frame.instance, MaterialCategory.Moulding.Fillet.instance, MaterialCategory.Moulding.ReadyMade.instance, MaterialCategory.Moulding.Sectional.instance, MaterialCategory.Matboard.Mat.instance, MaterialCategory.Matboard.Fillet.instance, MaterialCategory.Merchandise.instance }; }
			public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }
			/// <summary>
			/// Only MaterialCategory sits directly under Ticket.
			/// </summary>
			public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList { MaterialCategory.instance }; }
			public System.Collections.ArrayList Children { get { return GetChildren(); } }

			public partial class MaterialCategory : MasterType {

				/// <summary>
				/// MaterialCategory groups Moulding, Matboard and Merchandise under Ticket.
				/// </summary>
				public static MaterialCategory instance = new MaterialCategory();
				public static readonly Guid guid = new Guid("f71ccb5a-11b7-49d3-bee7-5e667dc25787");
				public static readonly Guid parentID = new Guid("6af9fd92-7188-4067-be95-aeaa6313dd16");

				public const string name = "MaterialCategory";
				public const string fullName = "Types.Ticket.MaterialCategory";
				/// <summary>
				/// ordinal 1 and resourceID 20462, which pairs with the toString key.
				/// </summary>
				public const string guidstring = "f71ccb5a-11b7-49d3-bee7-5e667dc25787"; public const Int64 ordinal = 1;public const string resourceID = "20462";
				MaterialCategory() {}
				public override string ToString() { return toString(); }
				public static string toString() { return Localization.GetLocaleString(20462); }
				public string Name { get { return name; } }
				public string FullName { get { return fullName; } }
				public string GuidString { get { return guidstring; } }
				public Guid Guid { get { return guid; } }
				public Int64 Ordinal { get { return 1; } }
				public Guid ParentID { get { return parentID; } }
				public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
				public string ResourceID { get { return resourceID; } }
				/// <summary>
				/// True for MaterialCategory and Ticket only.
				/// </summary>
				public bool IsA (Type t) { return t == typeof(MaterialCategory) || t == typeof(Ticket); }
				/// <summary>
				/// Same seven leaves in the same order as Ticket's list: four moulding kinds, two
				/// matboard kinds, then Merchandise.
				/// </summary>
				public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { Moulding.Frame.instance, Moulding.Fillet.instance, Moulding.ReadyMade.instance, Moulding.Sectional.instance, Matboard.Mat.instance, Matboard.Fillet.instance, Merchandise.instance }; }
				public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }
				/// <summary>
				/// The children are the three groups; Merchandise appears both here and in the leaf
				/// list because no subdivisions of it are listed.
				/// </summary>
				public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList { Moulding.instance, Matboard.instance, Merchandise.instance }; }
				public System.Collections.ArrayList Children { get { return GetChildren(); } }

				public partial class Moulding : MasterType {

					/// <summary>
					/// Moulding, the first group under MaterialCategory, with four leaf kinds below
					/// it.
					/// </summary>
					public static Moulding instance = new Moulding();
					public static readonly Guid guid = new Guid("74abfb04-ca96-4158-89f5-715873d52543");
					public static readonly Guid parentID = new Guid("f71ccb5a-11b7-49d3-bee7-5e667dc25787");

					public const string name = "Moulding";
					public const string fullName = "Types.Ticket.MaterialCategory.Moulding";
					/// <summary>
					/// Ordinals in this branch count in tens: Moulding is 10, and its kinds Frame
					/// and Fillet are 11 and 12.
					/// </summary>
					public const string guidstring = "74abfb04-ca96-4158-89f5-715873d52543"; public const Int64 ordinal = 10;public const string resourceID = "15718";
					Moulding() {}
					public override string ToString() { return toString(); }
					public static string toString() { return Localization.GetLocaleString(15718); }
					public string Name { get { return name; } }
					public string FullName { get { return fullName; } }
					public string GuidString { get { return guidstring; } }
					public Guid Guid { get { return guid; } }
					/// <summary>
					/// Ordinal reads the ordinal constant instead of repeating a literal, so the
					/// two cannot differ here.
					/// </summary>
					public Int64 Ordinal { get { return ordinal; } }
					public Guid ParentID { get { return parentID; } }
					public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
					public string ResourceID { get { return resourceID; } }
					/// <summary>
					/// IsA accepts Moulding and both of its ancestors.
					/// </summary>
					public bool IsA (Type t) { return t == typeof(Moulding) || t == typeof(MaterialCategory) || t == typeof(Ticket); }
					/// <summary>
					/// All four moulding kinds are leaves, so GetChildren below returns the same
					/// instances in the same order.
					/// </summary>
					public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { Frame.instance, Fillet.instance, ReadyMade.instance, Sectional.instance }; }
					public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }
					public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList { Frame.instance, Fillet.instance, ReadyMade.instance, Sectional.instance }; }
					public System.Collections.ArrayList Children { get { return GetChildren(); } }

					/// <summary>
					/// Frame, the first moulding kind and a leaf.
					/// </summary>
					public class Frame : MasterType {

						public static Frame instance = new Frame();
						public static readonly Guid guid = new Guid("f41c4f68-3dd8-4124-b971-21f1c16d51ac");
						public static readonly Guid parentID = new Guid("74abfb04-ca96-4158-89f5-715873d52543");

						public const string name = "Frame";
						public const string fullName = "Types.Ticket.MaterialCategory.Moulding.Frame";
						/// <summary>
						/// ordinal 11 follows Moulding's 10; resourceID 1602 pairs with the
						/// toString key.
						/// </summary>
						public const string guidstring = "f41c4f68-3dd8-4124-b971-21f1c16d51ac"; public const Int64 ordinal = 11;public const string resourceID = "1602";
						Frame() {}
						public override string ToString() { return toString(); }
						public static string toString() { return Localization.GetLocaleString(1602); }
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public Int64 Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
						public string ResourceID { get { return resourceID; } }
						/// <summary>
						/// Full ancestor chain: Frame, Moulding, MaterialCategory and Ticket all
						/// match.
						/// </summary>
						public bool IsA (Type t) { return t == typeof(Frame) || t == typeof(Moulding) || t == typeof(MaterialCategory) || t == typeof(Ticket); }
						/// <summary>
						/// A fresh Frame is its own single leaf, newly allocated on each call.
						/// </summary>
						public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList { new Frame() }; }
						public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }
						/// <summary>
						/// No children: Frame ends its branch.
						/// </summary>
						public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList {	}; }
						public System.Collections.ArrayList Children { get { return GetChildren(); } }

					} //Frame

					public partial class Fillet : MasterType {

						/// <summary>
						/// Moulding's Fillet, a separate class from the Matboard class of the same
						/// simple name; fullName tells them apart.
						/// </summary>
						public const string name = "Fillet";
						public const string fullName = "Types.Ticket.MaterialCategory.Moulding.Fillet";
						/// <summary>
						/// ordinal 12 places it after Frame; resourceID 2188 pairs with the
						/// toString key.
						/// </summary>
						public const string guidstring = "60d7fff4-1915-41dc-b113-50359b0c55be"; public const Int64 ordinal = 12;public const string resourceID = "2188";
						/// <summary>
						/// Private constructor, as with the other nodes.
						/// </summary>
						Fillet() {}
						public override string ToString() { return toString(); }
						public static string toString() { return Localization.GetLocaleString(2188); }
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public Int64 Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
						public string ResourceID { get { return resourceID; } }
						/// <summary>
						/// typeof(Fillet) here binds to this Moulding.Fillet class, so Matboard's
						/// Fillet type does not match.
						/// </summary>
						public bool IsA (Type t) { return t == typeof(Fillet) || t == typeof(Moulding) || t == typeof(MaterialCategory) || t == typeof(Ticket); }

					} //Fillet

				} //Moulding

			} //MaterialCategory

		} //Ticket

#endregion
	} //Types
} //Torriro.Common.Core
