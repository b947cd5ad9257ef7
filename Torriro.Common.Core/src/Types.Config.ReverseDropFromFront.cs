/*
 * Builds a fixed tree of configuration type nodes as nested classes, where each node class has a
 * private constructor, one static instance, and constant name, full name, GUID text, ordinal and
 * localization resource id. The two links between levels are kept by hand: a child stores its
 * parent's GUID and looks the parent up on each read of Parent through Types.TypeFromID, while a
 * parent lists its children's static instances in GetChildren and GetLeafSubtypes. IsA answers
 * ancestry by exact comparison against a written-out list of the node's own type and its enclosing
 * types. ToString on every node returns localized text fetched by a numeric resource id, so two
 * nodes can share a label while keeping distinct GUIDs.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Torriro.Common.Core
{
	public abstract partial class Types
	{
	public partial class Config : MasterType
	{
public partial class Normal : MasterType
{
	public partial class NormalDropFromFront : MasterType
	{
	public partial class OpeningAdjustment : MasterType
	{
		/// <summary>
		/// This part of OpeningAdjustment holds only its singleton and ids. Its parentID is the
		/// same value as the parentID of the Rotation below, so Parent on either node would pass
		/// the same id to TypeFromID.
		/// </summary>
		public static Types.Config.Normal.NormalDropFromFront.OpeningAdjustment instance = new Types.Config.Normal.NormalDropFromFront.OpeningAdjustment();
		/// <summary>
		/// A node's identity for parent links: any child stores this exact value as its parentID,
		/// and Parent passes its string form to TypeFromID.
		/// </summary>
		public static readonly System.Guid guid = new System.Guid("2416c717-d605-4f58-9f76-a3d6e6540c4b");
		public static readonly System.Guid parentID = new System.Guid("6c9bb3d0-6eb3-467e-b59e-dab1317b0625");
	}
	/// <summary>
	/// A leaf under NormalDropFromFront: GetChildren is empty and GetLeafSubtypes yields only a
	/// Rotation. It has ordinal 5 and resource 1115, the same as ReverseDropFromFront.Rotation, so
	/// both print the same localized text; only the guid and the IsA chain tell them apart.
	/// </summary>
	public class Rotation : MasterType
	{
		/// <summary>
		/// Constant identity data for the node. fullName is the dotted path through the nested
		/// classes without the namespace. guidstring repeats the text passed to the guid field
		/// below, and resourceID repeats the number passed in toString; nothing ties the pairs
		/// together, so a change must be made in both places.
		/// </summary>
		public const string name = "Rotation";
		public const string fullName = "Types.Config.Normal.NormalDropFromFront.Rotation";
		public const string guidstring = "92439c58-b829-4a2e-b46d-24c6e2dc91df";
		/// <summary>
		/// Ordinal 5 is the same value ReverseDropFromFront.Rotation uses, where it matches the
		/// sixth place in that parent's child list.
		/// </summary>
		public const long ordinal = 5;
		public const string resourceID = "1115";

		/// <summary>
		/// The private constructor means outside code cannot make nodes and reuses the static
		/// instance; only members of the class itself, such as the instance field and
		/// GetLeafSubtypes, construct one.
		/// </summary>
		private Rotation() {}
		/// <summary>
		/// Delegates to the static toString so code holding an instance and code holding only the
		/// type get the same label.
		/// </summary>
		public override string ToString()
		{
			return toString();
		}
		public static string toString()
		{
			// The resource number is written out here as an integer instead of being parsed from
			// resourceID; if only one of the two is edited, ResourceID and the shown text refer to
			// different entries.
			return Localization.GetLocaleString(1115);
		}

		public string Name 
		{
			get
			{
				return name;
			}
		}
		
		public string FullName 
		{
			get
			{
				return fullName;
			}
		}

		public string GuidString 
		{
			get
			{
				return guidstring;
			}
		}

		public System.Guid Guid
		{
			get
			{
				return guid;
			}
		}

		public long Ordinal
		{
			get
			{
				return ordinal;
			}
		}

		public System.Guid ParentID
		{
			get
			{
				return parentID;
			}
		}

		/// <summary>
		/// Not cached: each read turns parentID into its string form and asks Types.TypeFromID for
		/// the node with that id, so the result is whatever that lookup returns for the string.
		/// </summary>
		public MasterType Parent
		{
			get
			{
				return Torriro.Common.Core.Types.TypeFromID(parentID.ToString());
			}
		}

		public string ResourceID 
		{
			get
			{
				return resourceID;
			}
		}

		/// <summary>
		/// Exact type equality against a fixed chain of four types: Rotation, NormalDropFromFront,
		/// Normal and Config. No inheritance test is done, so typeof(MasterType) or typeof(Types)
		/// gives false, and so does ReverseDropFromFront.Rotation despite the shared name.
		/// </summary>
		public bool IsA(System.Type t)
		{
			return t == typeof(Torriro.Common.Core.Types.Config.Normal.NormalDropFromFront.Rotation) || t == typeof(Torriro.Common.Core.Types.Config.Normal.NormalDropFromFront) || t == typeof(Torriro.Common.Core.Types.Config.Normal) || t == typeof(Torriro.Common.Core.Types.Config);
		}
		
		/// <summary>
		/// Returns a new list holding a freshly constructed Rotation rather than the static
		/// instance, so each call yields a different object from instance; match it by Guid, not by
		/// reference.
		/// </summary>
		public static ArrayList GetLeafSubtypes() 
		{
			return new ArrayList {new Torriro.Common.Core.Types.Config.Normal.NormalDropFromFront.Rotation{}};
		}

		public ArrayList Leaves
		{
			get
			{
				return GetLeafSubtypes();
			}
		}

		/// <summary>
		/// A leaf has no children. Each call builds a new empty list, so a caller that adds to it
		/// changes nothing seen by later calls.
		/// </summary>
		public static ArrayList GetChildren()
		{
			return new ArrayList {};
		}

		public ArrayList Children
		{
			get
			{
				return GetChildren();
			}
		}

		/// <summary>
		/// Static initializers run in textual order, so instance is created before guid and
		/// parentID are assigned; the empty constructor reads neither, and the properties read the
		/// static fields only when called, by which time all three are set.
		/// </summary>
		public static Types.Config.Normal.NormalDropFromFront.Rotation instance = new Types.Config.Normal.NormalDropFromFront.Rotation();
		public static readonly System.Guid guid = new System.Guid("92439c58-b829-4a2e-b46d-24c6e2dc91df");
		public static readonly System.Guid parentID = new System.Guid("6c9bb3d0-6eb3-467e-b59e-dab1317b0625");
	}
	}
	/// <summary>
	/// An inner node with six leaf children and ordinal 8. Its parentID is the same value
	/// OutsideFromFront stores, which makes the two siblings, and its guid is the parentID written
	/// in every class nested below it.
	/// </summary>
	public class ReverseDropFromFront : MasterType
	{
		public const string name = "ReverseDropFromFront";
		public const string fullName = "Types.Config.Normal.ReverseDropFromFront";
		public const string guidstring = "670aceb4-58ba-443c-a7f3-df6e66cd8aa2";
		public const long ordinal = 8;
		public const string resourceID = "20149";

		private ReverseDropFromFront() {}
		public override string ToString()
		{
			return toString();
		}
		public static string toString()
		{
			// Resource 20149 labels this node; its children use 20150 through 20154 for the first
			// five and reuse 1115 for Rotation.
			return Localization.GetLocaleString(20149);
		}

		public string Name 
		{
			get
			{
				return name;
			}
		}
		
		public string FullName 
		{
			get
			{
				return fullName;
			}
		}

		public string GuidString 
		{
			get
			{
				return guidstring;
			}
		}

		public System.Guid Guid
		{
			get
			{
				return guid;
			}
		}

		public long Ordinal
		{
			get
			{
				return ordinal;
			}
		}

		public System.Guid ParentID
		{
			get
			{
				return parentID;
			}
		}

		public MasterType Parent
		{
			get
			{
				return Torriro.Common.Core.Types.TypeFromID(parentID.ToString());
			}
		}

		public string ResourceID 
		{
			get
			{
				return resourceID;
			}
		}

		/// <summary>
		/// Three entries rather than four because this node sits one level higher than its leaves.
		/// IsA(typeof(Config.Normal)) is true, while IsA(typeof(ReverseDropFromFront.Rotation)) is
		/// false, since the check runs only from this type upward.
		/// </summary>
		public bool IsA(System.Type t)
		{
			return t == typeof(Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront) || t == typeof(Torriro.Common.Core.Types.Config.Normal) || t == typeof(Torriro.Common.Core.Types.Config);
		}
		
		/// <summary>
		/// The leaves here are the static instances of all six nested classes, not fresh objects as
		/// in a leaf's own GetLeafSubtypes. None of the six has children, so this list and
		/// GetChildren hold the same entries in the same order.
		/// </summary>
		public static ArrayList GetLeafSubtypes() 
		{
			return new ArrayList {Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.ExteriorBackup.instance, Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.ExteriorOvercut.instance, Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.InteriorBackup.instance, Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.InteriorOvercut.instance, Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.OpeningAdjustment.instance, Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.Rotation.instance};
		}

		public ArrayList Leaves
		{
			get
			{
				return GetLeafSubtypes();
			}
		}

		/// <summary>
		/// Built anew on each call. The index of each entry equals its ordinal constant:
		/// ExteriorBackup is at 0 with ordinal 0 and Rotation at 5 with ordinal 5. A new child has
		/// to be added here and in GetLeafSubtypes, with the next ordinal.
		/// </summary>
		public static ArrayList GetChildren()
		{
			return new ArrayList {Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.ExteriorBackup.instance, Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.ExteriorOvercut.instance, Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.InteriorBackup.instance, Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.InteriorOvercut.instance, Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.OpeningAdjustment.instance, Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.Rotation.instance};
		}

		public ArrayList Children
		{
			get
			{
				return GetChildren();
			}
		}

		/// <summary>
		/// The children's parentID fields hold the same text as guid below; Parent on any of them
		/// turns that value into a string for TypeFromID.
		/// </summary>
		public static Types.Config.Normal.ReverseDropFromFront instance = new Types.Config.Normal.ReverseDropFromFront();
		public static readonly System.Guid guid = new System.Guid("670aceb4-58ba-443c-a7f3-df6e66cd8aa2");
		/// <summary>
		/// This parentID is the same value as OutsideFromFront.parentID, so Parent on either node
		/// passes the same string to TypeFromID.
		/// </summary>
		public static readonly System.Guid parentID = new System.Guid("af113e48-d86d-4c0c-a4e9-ccd7f68c6916");
	/// <summary>
	/// First leaf of ReverseDropFromFront: ordinal 0, resource 20150, and a parentID equal to
	/// ReverseDropFromFront.guid, so Parent looks up that id.
	/// </summary>
	public class ExteriorBackup : MasterType
	{
		public const string name = "ExteriorBackup";
		public const string fullName = "Types.Config.Normal.ReverseDropFromFront.ExteriorBackup";
		public const string guidstring = "56d2d359-2cc7-4691-a93a-cf440cd3c74d";
		public const long ordinal = 0;
		public const string resourceID = "20150";

		private ExteriorBackup() {}
		public override string ToString()
		{
			return toString();
		}
		public static string toString()
		{
			// The integer matches the resourceID constant 20150; the two must change together.
			return Localization.GetLocaleString(20150);
		}

		public string Name 
		{
			get
			{
				return name;
			}
		}
		
		public string FullName 
		{
			get
			{
				return fullName;
			}
		}

		public string GuidString 
		{
			get
			{
				return guidstring;
			}
		}

		public System.Guid Guid
		{
			get
			{
				return guid;
			}
		}

		public long Ordinal
		{
			get
			{
				return ordinal;
			}
		}

		public System.Guid ParentID
		{
			get
			{
				return parentID;
			}
		}

		public MasterType Parent
		{
			get
			{
				return Torriro.Common.Core.Types.TypeFromID(parentID.ToString());
			}
		}

		public string ResourceID 
		{
			get
			{
				return resourceID;
			}
		}

		/// <summary>
		/// Chain of four: ExteriorBackup, ReverseDropFromFront, Normal, Config.
		/// OutsideFromFront.ExteriorBackup has the same simple name but a different chain, so here
		/// IsA(typeof(Config.Normal.OutsideFromFront)) is false.
		/// </summary>
		public bool IsA(System.Type t)
		{
			return t == typeof(Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.ExteriorBackup) || t == typeof(Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront) || t == typeof(Torriro.Common.Core.Types.Config.Normal) || t == typeof(Torriro.Common.Core.Types.Config);
		}
		
		public static ArrayList GetLeafSubtypes() 
		{
			// A new ExteriorBackup on each call, separate from the static instance that the
			// parent's lists hold.
			return new ArrayList {new Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.ExteriorBackup{}};
		}

		public ArrayList Leaves
		{
			get
			{
				return GetLeafSubtypes();
			}
		}

		public static ArrayList GetChildren()
		{
			// Empty, which is what marks this node as a leaf in the tree.
			return new ArrayList {};
		}

		public ArrayList Children
		{
			get
			{
				return GetChildren();
			}
		}

		public static Types.Config.Normal.ReverseDropFromFront.ExteriorBackup instance = new Types.Config.Normal.ReverseDropFromFront.ExteriorBackup();
		public static readonly System.Guid guid = new System.Guid("56d2d359-2cc7-4691-a93a-cf440cd3c74d");
		public static readonly System.Guid parentID = new System.Guid("670aceb4-58ba-443c-a7f3-df6e66cd8aa2");
	}
	/// <summary>
	/// Second leaf of ReverseDropFromFront: ordinal 1, which is its index in the parent's
	/// GetChildren list, and resource 20151.
	/// </summary>
	public class ExteriorOvercut : MasterType
	{
		public const string name = "ExteriorOvercut";
		public const string fullName = "Types.Config.Normal.ReverseDropFromFront.ExteriorOvercut";
		public const string guidstring = "f8259e65-1f98-4eb9-98d6-69a8caadc548";
		public const long ordinal = 1;
		public const string resourceID = "20151";

		private ExteriorOvercut() {}
		public override string ToString()
		{
			return toString();
		}
		public static string toString()
		{
			return Localization.GetLocaleString(20151);
		}

		public string Name 
		{
			get
			{
				return name;
			}
		}
		
		public string FullName 
		{
			get
			{
				return fullName;
			}
		}

		public string GuidString 
		{
			get
			{
				return guidstring;
			}
		}

		public System.Guid Guid
		{
			get
			{
				return guid;
			}
		}

		public long Ordinal
		{
			get
			{
				return ordinal;
			}
		}

		public System.Guid ParentID
		{
			get
			{
				return parentID;
			}
		}

		public MasterType Parent
		{
			get
			{
				return Torriro.Common.Core.Types.TypeFromID(parentID.ToString());
			}
		}

		public string ResourceID 
		{
			get
			{
				return resourceID;
			}
		}

		public bool IsA(System.Type t)
		{
			// Same four-level chain as its siblings, with only the first type changed.
			return t == typeof(Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.ExteriorOvercut) || t == typeof(Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront) || t == typeof(Torriro.Common.Core.Types.Config.Normal) || t == typeof(Torriro.Common.Core.Types.Config);
		}
		
		public static ArrayList GetLeafSubtypes() 
		{
			// A fresh object per call, so two calls return lists whose single elements are
			// different objects that share guid and ordinal.
			return new ArrayList {new Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.ExteriorOvercut{}};
		}

		public ArrayList Leaves
		{
			get
			{
				return GetLeafSubtypes();
			}
		}

		public static ArrayList GetChildren()
		{
			return new ArrayList {};
		}

		public ArrayList Children
		{
			get
			{
				return GetChildren();
			}
		}

		public static Types.Config.Normal.ReverseDropFromFront.ExteriorOvercut instance = new Types.Config.Normal.ReverseDropFromFront.ExteriorOvercut();
		public static readonly System.Guid guid = new System.Guid("f8259e65-1f98-4eb9-98d6-69a8caadc548");
		public static readonly System.Guid parentID = new System.Guid("670aceb4-58ba-443c-a7f3-df6e66cd8aa2");
	}
	/// <summary>
	/// Third leaf of ReverseDropFromFront: ordinal 2 and resource 20152, parent linked by the same
	/// parentID as its siblings.
	/// </summary>
	public class InteriorBackup : MasterType
	{
		public const string name = "InteriorBackup";
		public const string fullName = "Types.Config.Normal.ReverseDropFromFront.InteriorBackup";
		public const string guidstring = "96d28098-3abc-47a6-8dda-38688516e54e";
		public const long ordinal = 2;
		public const string resourceID = "20152";

		private InteriorBackup() {}
		public override string ToString()
		{
			return toString();
		}
		public static string toString()
		{
			return Localization.GetLocaleString(20152);
		}

		public string Name 
		{
			get
			{
				return name;
			}
		}
		
		public string FullName 
		{
			get
			{
				return fullName;
			}
		}

		public string GuidString 
		{
			get
			{
				return guidstring;
			}
		}

		public System.Guid Guid
		{
			get
			{
				return guid;
			}
		}

		public long Ordinal
		{
			get
			{
				return ordinal;
			}
		}

		public System.Guid ParentID
		{
			get
			{
				return parentID;
			}
		}

		public MasterType Parent
		{
			get
			{
				return Torriro.Common.Core.Types.TypeFromID(parentID.ToString());
			}
		}

		public string ResourceID 
		{
			get
			{
				return resourceID;
			}
		}

		public bool IsA(System.Type t)
		{
			// True for InteriorBackup and the three enclosing types only; another leaf of the same
			// parent, such as InteriorOvercut, gives false.
			return t == typeof(Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.InteriorBackup) || t == typeof(Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront) || t == typeof(Torriro.Common.Core.Types.Config.Normal) || t == typeof(Torriro.Common.Core.Types.Config);
		}
		
		public static ArrayList GetLeafSubtypes() 
		{
			return new ArrayList {new Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.InteriorBackup{}};
		}

		public ArrayList Leaves
		{
			get
			{
				return GetLeafSubtypes();
			}
		}

		public static ArrayList GetChildren()
		{
			return new ArrayList {};
		}

		public ArrayList Children
		{
			get
			{
				return GetChildren();
			}
		}

		/// <summary>
		/// The singleton that ReverseDropFromFront's GetChildren and GetLeafSubtypes place at index
		/// 2.
		/// </summary>
		public static Types.Config.Normal.ReverseDropFromFront.InteriorBackup instance = new Types.Config.Normal.ReverseDropFromFront.InteriorBackup();
		public static readonly System.Guid guid = new System.Guid("96d28098-3abc-47a6-8dda-38688516e54e");
		public static readonly System.Guid parentID = new System.Guid("670aceb4-58ba-443c-a7f3-df6e66cd8aa2");
	}
	/// <summary>
	/// Fourth leaf of ReverseDropFromFront: ordinal 3 and resource 20153.
	/// </summary>
	public class InteriorOvercut : MasterType
	{
		public const string name = "InteriorOvercut";
		public const string fullName = "Types.Config.Normal.ReverseDropFromFront.InteriorOvercut";
		public const string guidstring = "6aca96db-a64b-4685-964a-b887ee90f58a";
		public const long ordinal = 3;
		public const string resourceID = "20153";

		private InteriorOvercut() {}
		public override string ToString()
		{
			return toString();
		}
		public static string toString()
		{
			return Localization.GetLocaleString(20153);
		}

		public string Name 
		{
			get
			{
				return name;
			}
		}
		
		public string FullName 
		{
			get
			{
				return fullName;
			}
		}

		public string GuidString 
		{
			get
			{
				return guidstring;
			}
		}

		public System.Guid Guid
		{
			get
			{
				return guid;
			}
		}

		public long Ordinal
		{
			get
			{
				return ordinal;
			}
		}

		public System.Guid ParentID
		{
			get
			{
				return parentID;
			}
		}

		public MasterType Parent
		{
			get
			{
				return Torriro.Common.Core.Types.TypeFromID(parentID.ToString());
			}
		}

		public string ResourceID 
		{
			get
			{
				return resourceID;
			}
		}

		public bool IsA(System.Type t)
		{
			return t == typeof(Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.InteriorOvercut) || t == typeof(Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront) || t == typeof(Torriro.Common.Core.Types.Config.Normal) || t == typeof(Torriro.Common.Core.Types.Config);
		}
		
		public static ArrayList GetLeafSubtypes() 
		{
			return new ArrayList {new Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.InteriorOvercut{}};
		}

		public ArrayList Leaves
		{
			get
			{
				return GetLeafSubtypes();
			}
		}

		public static ArrayList GetChildren()
		{
			return new ArrayList {};
		}

		public ArrayList Children
		{
			get
			{
				return GetChildren();
			}
		}

		/// <summary>
		/// The object ReverseDropFromFront lists at index 3; because GetLeafSubtypes here builds a
		/// new object instead, use guid or ordinal to relate the two.
		/// </summary>
		public static Types.Config.Normal.ReverseDropFromFront.InteriorOvercut instance = new Types.Config.Normal.ReverseDropFromFront.InteriorOvercut();
		public static readonly System.Guid guid = new System.Guid("6aca96db-a64b-4685-964a-b887ee90f58a");
		public static readonly System.Guid parentID = new System.Guid("670aceb4-58ba-443c-a7f3-df6e66cd8aa2");
	}
	/// <summary>
	/// Fifth leaf of ReverseDropFromFront with ordinal 4 and resource 20154. It is a different type
	/// from the OpeningAdjustment nested in NormalDropFromFront, with its own guid and parentID,
	/// though both share the simple name.
	/// </summary>
	public class OpeningAdjustment : MasterType
	{
		public const string name = "OpeningAdjustment";
		public const string fullName = "Types.Config.Normal.ReverseDropFromFront.OpeningAdjustment";
		public const string guidstring = "d6987c03-5491-4c0f-bd23-2a302151e4ef";
		public const long ordinal = 4;
		public const string resourceID = "20154";

		private OpeningAdjustment() {}
		public override string ToString()
		{
			return toString();
		}
		public static string toString()
		{
			return Localization.GetLocaleString(20154);
		}

		public string Name 
		{
			get
			{
				return name;
			}
		}
		
		public string FullName 
		{
			get
			{
				return fullName;
			}
		}

		public string GuidString 
		{
			get
			{
				return guidstring;
			}
		}

		public System.Guid Guid
		{
			get
			{
				return guid;
			}
		}

		public long Ordinal
		{
			get
			{
				return ordinal;
			}
		}

		public System.Guid ParentID
		{
			get
			{
				return parentID;
			}
		}

		public MasterType Parent
		{
			get
			{
				return Torriro.Common.Core.Types.TypeFromID(parentID.ToString());
			}
		}

		public string ResourceID 
		{
			get
			{
				return resourceID;
			}
		}

		public bool IsA(System.Type t)
		{
			// Lists ReverseDropFromFront as the second entry, so it is false for
			// NormalDropFromFront, the parent of the other OpeningAdjustment.
			return t == typeof(Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.OpeningAdjustment) || t == typeof(Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront) || t == typeof(Torriro.Common.Core.Types.Config.Normal) || t == typeof(Torriro.Common.Core.Types.Config);
		}
		
		public static ArrayList GetLeafSubtypes() 
		{
			return new ArrayList {new Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.OpeningAdjustment{}};
		}

		public ArrayList Leaves
		{
			get
			{
				return GetLeafSubtypes();
			}
		}

		public static ArrayList GetChildren()
		{
			return new ArrayList {};
		}

		public ArrayList Children
		{
			get
			{
				return GetChildren();
			}
		}

		public static Types.Config.Normal.ReverseDropFromFront.OpeningAdjustment instance = new Types.Config.Normal.ReverseDropFromFront.OpeningAdjustment();
		public static readonly System.Guid guid = new System.Guid("d6987c03-5491-4c0f-bd23-2a302151e4ef");
		public static readonly System.Guid parentID = new System.Guid("670aceb4-58ba-443c-a7f3-df6e66cd8aa2");
	}
	/// <summary>
	/// Last leaf of ReverseDropFromFront: ordinal 5, the highest among the six, and resource 1115,
	/// the same one NormalDropFromFront.Rotation uses.
	/// </summary>
	public class Rotation : MasterType
	{
		public const string name = "Rotation";
		public const string fullName = "Types.Config.Normal.ReverseDropFromFront.Rotation";
		public const string guidstring = "d9b5ea04-9a7c-43ab-91a7-1a9828bd17b6";
		public const long ordinal = 5;
		public const string resourceID = "1115";

		private Rotation() {}
		public override string ToString()
		{
			return toString();
		}
		public static string toString()
		{
			// Because this resource is shared with NormalDropFromFront.Rotation, ToString gives
			// the same text for both nodes, so display text cannot be used to tell them apart.
			return Localization.GetLocaleString(1115);
		}

		public string Name 
		{
			get
			{
				return name;
			}
		}
		
		public string FullName 
		{
			get
			{
				return fullName;
			}
		}

		public string GuidString 
		{
			get
			{
				return guidstring;
			}
		}

		public System.Guid Guid
		{
			get
			{
				return guid;
			}
		}

		public long Ordinal
		{
			get
			{
				return ordinal;
			}
		}

		public System.Guid ParentID
		{
			get
			{
				return parentID;
			}
		}

		public MasterType Parent
		{
			get
			{
				return Torriro.Common.Core.Types.TypeFromID(parentID.ToString());
			}
		}

		public string ResourceID 
		{
			get
			{
				return resourceID;
			}
		}

		public bool IsA(System.Type t)
		{
			// Names ReverseDropFromFront and not NormalDropFromFront, the only difference from the
			// other Rotation's IsA besides the first type.
			return t == typeof(Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.Rotation) || t == typeof(Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront) || t == typeof(Torriro.Common.Core.Types.Config.Normal) || t == typeof(Torriro.Common.Core.Types.Config);
		}
		
		public static ArrayList GetLeafSubtypes() 
		{
			return new ArrayList {new Torriro.Common.Core.Types.Config.Normal.ReverseDropFromFront.Rotation{}};
		}

		public ArrayList Leaves
		{
			get
			{
				return GetLeafSubtypes();
			}
		}

		public static ArrayList GetChildren()
		{
			return new ArrayList {};
		}

		public ArrayList Children
		{
			get
			{
				return GetChildren();
			}
		}

		/// <summary>
		/// Referenced at index 5 in both of the parent's lists.
		/// </summary>
		public static Types.Config.Normal.ReverseDropFromFront.Rotation instance = new Types.Config.Normal.ReverseDropFromFront.Rotation();
		public static readonly System.Guid guid = new System.Guid("d9b5ea04-9a7c-43ab-91a7-1a9828bd17b6");
		public static readonly System.Guid parentID = new System.Guid("670aceb4-58ba-443c-a7f3-df6e66cd8aa2");
	}
	}
	public partial class OutsideFromFront : MasterType
	{
		/// <summary>
		/// OutsideFromFront is an inner node with ordinal 9, next after ReverseDropFromFront's 8,
		/// and shares its parentID. Unlike ReverseDropFromFront it is declared partial.
		/// </summary>
		public const string name = "OutsideFromFront";
		public const string fullName = "Types.Config.Normal.OutsideFromFront";
		public const string guidstring = "9266b60b-3592-4a1c-84b1-ace8e0298c3e";
		public const long ordinal = 9;
		public const string resourceID = "20125";

		private OutsideFromFront() {}
		public override string ToString()
		{
			return toString();
		}
		public static string toString()
		{
			// Resource 20125 labels this node; the children shown use 20126 through 20129.
			return Localization.GetLocaleString(20125);
		}

		public string Name 
		{
			get
			{
				return name;
			}
		}
		
		public string FullName 
		{
			get
			{
				return fullName;
			}
		}

		public string GuidString 
		{
			get
			{
				return guidstring;
			}
		}

		public System.Guid Guid
		{
			get
			{
				return guid;
			}
		}

		public long Ordinal
		{
			get
			{
				return ordinal;
			}
		}

		public System.Guid ParentID
		{
			get
			{
				return parentID;
			}
		}

		public MasterType Parent
		{
			get
			{
				return Torriro.Common.Core.Types.TypeFromID(parentID.ToString());
			}
		}

		public string ResourceID 
		{
			get
			{
				return resourceID;
			}
		}

		public bool IsA(System.Type t)
		{
			// Three entries: OutsideFromFront, Normal and Config. Its leaves are not in the list,
			// so IsA(typeof(OutsideFromFront.ExteriorBackup)) is false here.
			return t == typeof(Torriro.Common.Core.Types.Config.Normal.OutsideFromFront) || t == typeof(Torriro.Common.Core.Types.Config.Normal) || t == typeof(Torriro.Common.Core.Types.Config);
		}
		
		public static ArrayList GetLeafSubtypes() 
		{
			// Five static instances: the four Exterior and Interior leaves plus
			// OutsideFromFront.OpeningAdjustment. Unlike ReverseDropFromFront there is no Rotation
			// entry.
			return new ArrayList {Torriro.Common.Core.Types.Config.Normal.OutsideFromFront.ExteriorBackup.instance, Torriro.Common.Core.Types.Config.Normal.OutsideFromFront.ExteriorOvercut.instance, Torriro.Common.Core.Types.Config.Normal.OutsideFromFront.InteriorBackup.instance, Torriro.Common.Core.Types.Config.Normal.OutsideFromFront.InteriorOvercut.instance, Torriro.Common.Core.Types.Config.Normal.OutsideFromFront.OpeningAdjustment.instance};
		}

		public ArrayList Leaves
		{
			get
			{
				return GetLeafSubtypes();
			}
		}

		public static ArrayList GetChildren()
		{
			// Same five entries and order as GetLeafSubtypes; for the four leaves shown, each
			// one's list index equals its ordinal, 0 to 3.
			return new ArrayList {Torriro.Common.Core.Types.Config.Normal.OutsideFromFront.ExteriorBackup.instance, Torriro.Common.Core.Types.Config.Normal.OutsideFromFront.ExteriorOvercut.instance, Torriro.Common.Core.Types.Config.Normal.OutsideFromFront.InteriorBackup.instance, Torriro.Common.Core.Types.Config.Normal.OutsideFromFront.InteriorOvercut.instance, Torriro.Common.Core.Types.Config.Normal.OutsideFromFront.OpeningAdjustment.instance};
		}

		public ArrayList Children
		{
			get
			{
				return GetChildren();
			}
		}

		public static Types.Config.Normal.OutsideFromFront instance = new Types.Config.Normal.OutsideFromFront();
		public static readonly System.Guid guid = new System.Guid("9266b60b-3592-4a1c-84b1-ace8e0298c3e");
		/// <summary>
		/// Same parentID as ReverseDropFromFront, so both nodes pass the same string to TypeFromID
		/// when Parent is read.
		/// </summary>
		public static readonly System.Guid parentID = new System.Guid("af113e48-d86d-4c0c-a4e9-ccd7f68c6916");
	/// <summary>
	/// First leaf of OutsideFromFront: ordinal 0 and resource 20126, with a parentID equal to
	/// OutsideFromFront.guid.
	/// </summary>
	public class ExteriorBackup : MasterType
	{
		public const string name = "ExteriorBackup";
		public const string fullName = "Types.Config.Normal.OutsideFromFront.ExteriorBackup";
		public const string guidstring = "03b21d58-c468-4e1d-9099-26aae7d46a89";
		public const long ordinal = 0;
		public const string resourceID = "20126";

		private ExteriorBackup() {}
		public override string ToString()
		{
			return toString();
		}
		public static string toString()
		{
			return Localization.GetLocaleString(20126);
		}

		public string Name 
		{
			get
			{
				return name;
			}
		}
		
		public string FullName 
		{
			get
			{
				return fullName;
			}
		}

		public string GuidString 
		{
			get
			{
				return guidstring;
			}
		}

		public System.Guid Guid
		{
			get
			{
				return guid;
			}
		}

		public long Ordinal
		{
			get
			{
				return ordinal;
			}
		}

		public System.Guid ParentID
		{
			get
			{
				return parentID;
			}
		}

		public MasterType Parent
		{
			get
			{
				return Torriro.Common.Core.Types.TypeFromID(parentID.ToString());
			}
		}

		public string ResourceID 
		{
			get
			{
				return resourceID;
			}
		}

		public bool IsA(System.Type t)
		{
			// The second entry is OutsideFromFront, which is what separates this class's answers
			// from ReverseDropFromFront.ExteriorBackup's.
			return t == typeof(Torriro.Common.Core.Types.Config.Normal.OutsideFromFront.ExteriorBackup) || t == typeof(Torriro.Common.Core.Types.Config.Normal.OutsideFromFront) || t == typeof(Torriro.Common.Core.Types.Config.Normal) || t == typeof(Torriro.Common.Core.Types.Config);
		}
		
		public static ArrayList GetLeafSubtypes() 
		{
			// A new object on each call, separate from the static instance that OutsideFromFront
			// lists at index 0.
			return new ArrayList {new Torriro.Common.Core.Types.Config.Normal.OutsideFromFront.ExteriorBackup{}};
		}

		public ArrayList Leaves
		{
			get
			{
				return GetLeafSubtypes();
			}
		}

		public static ArrayList GetChildren()
		{
			return new ArrayList {};
		}

		public ArrayList Children
		{
			get
			{
				return GetChildren();
			}
		}

		public static Types.Config.Normal.OutsideFromFront.ExteriorBackup instance = new Types.Config.Normal.OutsideFromFront.ExteriorBackup();
		public static readonly System.Guid guid = new System.Guid("03b21d58-c468-4e1d-9099-26aae7d46a89");
		public static readonly System.Guid parentID = new System.Guid("9266b60b-3592-4a1c-84b1-ace8e0298c3e");
	}
	/// <summary>
	/// Second leaf of OutsideFromFront: ordinal 1 and resource 20127.
	/// </summary>
	public class ExteriorOvercut : MasterType
	{
		public const string name = "ExteriorOvercut";
		public const string fullName = "Types.Config.Normal.OutsideFromFront.ExteriorOvercut";
		public const string guidstring = "2d5d95df-5993-4fc4-bf8a-19cbeb615580";
		public const long ordinal = 1;
		public const string resourceID = "20127";

		private ExteriorOvercut() {}
		public override string ToString()
		{
			return toString();
		}
		public static string toString()
		{
			return Localization.GetLocaleString(20127);
		}

		public string Name 
		{
			get
			{
				return name;
			}
		}
		
		public string FullName 
		{
			get
			{
				return fullName;
			}
		}

		public string GuidString 
		{
			get
			{
				return guidstring;
			}
		}

		public System.Guid Guid
		{
			get
			{
				return guid;
			}
		}

		public long Ordinal
		{
			get
			{
				return ordinal;
			}
		}

		public System.Guid ParentID
		{
			get
			{
				return parentID;
			}
		}

		public MasterType Parent
		{
			get
			{
				return Torriro.Common.Core.Types.TypeFromID(parentID.ToString());
			}
		}

		public string ResourceID 
		{
			get
			{
				return resourceID;
			}
		}

		public bool IsA(System.Type t)
		{
			// False for ReverseDropFromFront, even though a class with the same name is nested
			// there.
			return t == typeof(Torriro.Common.Core.Types.Config.Normal.OutsideFromFront.ExteriorOvercut) || t == typeof(Torriro.Common.Core.Types.Config.Normal.OutsideFromFront) || t == typeof(Torriro.Common.Core.Types.Config.Normal) || t == typeof(Torriro.Common.Core.Types.Config);
		}
		
		public static ArrayList GetLeafSubtypes() 
		{
			return new ArrayList {new Torriro.Common.Core.Types.Config.Normal.OutsideFromFront.ExteriorOvercut{}};
		}

		public ArrayList Leaves
		{
			get
			{
				return GetLeafSubtypes();
			}
		}

		public static ArrayList GetChildren()
		{
			return new ArrayList {};
		}

		public ArrayList Children
		{
			get
			{
				return GetChildren();
			}
		}

		/// <summary>
		/// The object OutsideFromFront places at index 1 in both of its lists.
		/// </summary>
		public static Types.Config.Normal.OutsideFromFront.ExteriorOvercut instance = new Types.Config.Normal.OutsideFromFront.ExteriorOvercut();
		public static readonly System.Guid guid = new System.Guid("2d5d95df-5993-4fc4-bf8a-19cbeb615580");
		public static readonly System.Guid parentID = new System.Guid("9266b60b-3592-4a1c-84b1-ace8e0298c3e");
	}
	/// <summary>
	/// Third leaf of OutsideFromFront: ordinal 2 and resource 20128.
	/// </summary>
	public class InteriorBackup : MasterType
	{
		public const string name = "InteriorBackup";
		public const string fullName = "Types.Config.Normal.OutsideFromFront.InteriorBackup";
		public const string guidstring = "37d0cc97-ce2a-4047-a26c-3caa8a5bfcbc";
		public const long ordinal = 2;
		public const string resourceID = "20128";

		private InteriorBackup() {}
		public override string ToString()
		{
			return toString();
		}
		public static string toString()
		{
			return Localization.GetLocaleString(20128);
		}

		public string Name 
		{
			get
			{
				return name;
			}
		}
		
		public string FullName 
		{
			get
			{
				return fullName;
			}
		}

		public string GuidString 
		{
			get
			{
				return guidstring;
			}
		}

		public System.Guid Guid
		{
			get
			{
				return guid;
			}
		}

		public long Ordinal
		{
			get
			{
				return ordinal;
			}
		}

		public System.Guid ParentID
		{
			get
			{
				return parentID;
			}
		}

		public MasterType Parent
		{
			get
			{
				return Torriro.Common.Core.Types.TypeFromID(parentID.ToString());
			}
		}

		public string ResourceID 
		{
			get
			{
				return resourceID;
			}
		}

		public bool IsA(System.Type t)
		{
			// Like its siblings, it answers true only for itself and the three types above it.
			return t == typeof(Torriro.Common.Core.Types.Config.Normal.OutsideFromFront.InteriorBackup) || t == typeof(Torriro.Common.Core.Types.Config.Normal.OutsideFromFront) || t == typeof(Torriro.Common.Core.Types.Config.Normal) || t == typeof(Torriro.Common.Core.Types.Config);
		}
		
		public static ArrayList GetLeafSubtypes() 
		{
			return new ArrayList {new Torriro.Common.Core.Types.Config.Normal.OutsideFromFront.InteriorBackup{}};
		}

		public ArrayList Leaves
		{
			get
			{
				return GetLeafSubtypes();
			}
		}

		public static ArrayList GetChildren()
		{
			return new ArrayList {};
		}

		public ArrayList Children
		{
			get
			{
				return GetChildren();
			}
		}

		/// <summary>
		/// The object OutsideFromFront lists at index 2; its parentID is OutsideFromFront's guid.
		/// </summary>
		public static Types.Config.Normal.OutsideFromFront.InteriorBackup instance = new Types.Config.Normal.OutsideFromFront.InteriorBackup();
		public static readonly System.Guid guid = new System.Guid("37d0cc97-ce2a-4047-a26c-3caa8a5bfcbc");
		public static readonly System.Guid parentID = new System.Guid("9266b60b-3592-4a1c-84b1-ace8e0298c3e");
	}
	public partial class InteriorOvercut : MasterType
	{
		/// <summary>
		/// Fourth leaf of OutsideFromFront, declared partial, with ordinal 3 and resource 20129;
		/// OutsideFromFront's lists refer to its instance at index 3.
		/// </summary>
		public const string name = "InteriorOvercut";
		public const string fullName = "Types.Config.Normal.OutsideFromFront.InteriorOvercut";
		public const string guidstring = "974ad649-fc3f-464d-952d-787de23f3fcb";
		public const long ordinal = 3;
		public const string resourceID = "20129";

		private InteriorOvercut() {}
		public override string ToString()
		{
			return toString();
		}
		public static string toString()
		{
			// Uses 20129, matching the resourceID constant above.
			return Localization.GetLocaleString(20129);
		}

		public string Name 
		{
			get
			{
				return name;
			}
		}
		
		public string FullName 
		{
			get
			{
				return fullName;
			}
		}

		public string GuidString 
		{
			get
			{
				return guidstring;
			}
		}

		public System.Guid Guid
		{
			get
			{
				return guid;
			}
		}

		public long Ordinal
		{
			get
			{
				return ordinal;
			}
		}

		public System.Guid ParentID
		{
			get
			{
				return parentID;
			}
		}

		/// <summary>
		/// Reads the static parentID field and looks it up by its string form through TypeFromID,
		/// like every other node in the tree.
		/// </summary>
		public MasterType Parent
		{
			get
			{
				return Torriro.Common.Core.Types.TypeFromID(parentID.ToString());
			}
		}
	}
	}
	}
		}
	}
}
