/*
 * Declares a fixed tree of configuration node types nested inside Types.Config.Ninety, each a
 * MasterType exposing a singleton instance, a GUID, an ordinal, a localized display name and links
 * up to its parent and down to its children. Parent links are stored as GUIDs and resolved on
 * demand through Types.TypeFromID. Child and leaf links are built as fresh ArrayLists of the child
 * singletons on every call. IsA answers ancestry by comparing the given Type against a hard-coded
 * list of the node's own type and its enclosing types. OutsideFromFront and Master list their
 * children in ordinal order, while leaves return an empty child list and a one-element leaf list.
 */
using System;
using System.Collections;
using System.Collections
.Generic;
using Torriro;

namespace Torriro.Common.Core
{
	public abstract partial class Types
	{
	public partial class Config : MasterType
        {		public partial class Ninety : MasterType
		{			public partial class NormalDropFromFront : MasterType
			{
			public partial class OpeningAdjustment
			: MasterType
			{
				/// <summary>
				/// Shared singleton for this partial node; its guid and parentID sit beside it, and
				/// callers reach the node through this field.
				/// </summary>
				public static OpeningAdjustment instance = new OpeningAdjustment();
				public static readonly System.Guid guid = new System.Guid ( "50624baf-44d1-4eb4-93ee-9a1fa0459218" );
				/// <summary>
				/// This parentID is the same GUID as the one on the sibling Rotation below, so both
				/// nodes name the same parent when resolved through Types.TypeFromID.
				/// </summary>
				public static readonly System.Guid parentID = new System.Guid ( "9fc5341e-ba5f-4c66-8e80-009e9f3cdf60" );			}

			/// <summary>   LEAF
			/// </summary>
			public class Rotation
			: MasterType
			{
				/// <summary>
				/// The user-visible label does not come from this constant. ToString reads resource
				/// 1115 from the localization table, the same resource Master.Rotation uses, so
				/// both Rotation nodes show the same text.
				/// </summary>
				public const string name = "Rotation";
				public const string fullName 	= "Types.Config.Ninety.NormalDropFromFront.Rotation";
				public const string guidstring = "1dde92ef-32a2-4b12-bb5e-955718fc0888";
				/// <summary>
				/// Ordinal is a fixed position among siblings. In the child lists built in this
				/// file, ordinals 0 to 4 match the index each child takes in its parent's
				/// GetChildren list.
				/// </summary>
				public const long ordinal = 5;
				public const string resourceID = "1115";

				/// <summary>
				/// Private constructor, so instances come only from code inside this class: the
				/// static instance field and GetLeafSubtypes.
				/// </summary>
				private Rotation()
				{}

				public override string ToString()
				{	return toString();}

				/// <summary>
				/// Static so the label can be read without an instance. The literal 1115 repeats
				/// resourceID, so changing one without the other makes ResourceID and the shown
				/// text disagree.
				/// </summary>
				public static string toString()
				{	return Localization.GetLocaleString(1115);}

				public string Name{	get	{	return name;	}	}
				public string FullName	{	get	{	return fullName; }	}
				public string GuidString{	get	{	return guidstring;	}	}
				public Guid Guid{	get	{	return guid;	}	}
				public long Ordinal	{	get	{	return ordinal; }	}
				public Guid ParentID{	get	{	return parentID;	}	}
				/// <summary>
				/// Resolved on every read by passing the GUID text, for example
				/// "9fc5341e-ba5f-4c66-8e80-009e9f3cdf60", to Types.TypeFromID; no result is cached
				/// here.
				/// </summary>
				public MasterType Parent	{	get	{	return Types.TypeFromID(parentID.ToString()); } }
				public string ResourceID{	get	{	return resourceID; }	}

				/// <summary>
				/// Compares exact Type objects, so it is true only for this class and the three
				/// enclosing types listed. Passing a subclass, MasterType or the outer Types class
				/// gives false.
				/// </summary>
				public bool IsA(Type t)
				{	return t == typeof ( Types.Config.Ninety.NormalDropFromFront.Rotation )
						 || t == typeof ( Types.Config.Ninety.NormalDropFromFront )
						 || t == typeof ( Types.Config.Ninety )
						 || t == typeof ( Types.Config );
				}

				/// <summary>
				/// The one element is a newly constructed Rotation, not the instance singleton, so
				/// it is a different object from instance.
				/// </summary>
				public static System.Collections.ArrayList GetLeafSubtypes()
				{	// this is a leaf
					return new System.Collections.ArrayList(){ new Types.Config.Ninety.NormalDropFromFront.Rotation() };
				}

				/// <summary>
				/// Parsed from guidstring. Because guidstring is already lowercase, Guid.ToString()
				/// and GuidString return identical text.
				/// </summary>
				public static readonly System.Guid guid = new System.Guid ( guidstring );
				public System.Collections.ArrayList Leaves
				{	get{	return GetLeafSubtypes();}
				}

				public static readonly System.Guid parentID = new System.Guid ( "9fc5341e-ba5f-4c66-8e80-009e9f3cdf60" );

				public static Rotation instance = new Rotation();

				// check for most derived Children is overkill
				public System.Collections.ArrayList Children
				{get
					{	return GetChildren();
					}
				}
				/// <summary>
				/// A new empty list is built per call, so a caller that adds to it changes nothing
				/// for later callers.
				/// </summary>
				public static System.Collections.ArrayList GetChildren()
				{	// This is a LEAF, so it has no children
					return new System.Collections.ArrayList();
				}
			}
			}

			/// <summary>   INTERMEDIATE (i.e. has both children and parents, but is not leaf)
			/// </summary>
			public class OutsideFromFront
			: MasterType
			{
				/// <summary>
				/// Intermediate node whose children are the five nested leaf classes below, so its
				/// leaf list and child list come out identical.
				/// </summary>
				public const string name = "OutsideFromFront";
				public const string fullName 	= "Types.Config.Ninety.OutsideFromFront";
				public const string guidstring = "fe4a16d2-ec1d-49f9-bb06-0e25157fbf9c";
				public const long ordinal = 5;
				public const string resourceID = "20089";

				private OutsideFromFront()
				{}

				public override string ToString()
				{	return toString();}

				/// <summary>
				/// Reads resource 20089; the literal must match resourceID above.
				/// </summary>
				public static string toString()
				{	return Localization.GetLocaleString(20089);}

				public string Name{	get	{	return name;	}	}
				public string FullName	{	get	{	return fullName; }	}
				public string GuidString{	get	{	return guidstring;	}	}
				public Guid Guid{	get	{	return guid;	}	}
				public long Ordinal	{	get	{	return ordinal; }	}
				public Guid ParentID{	get	{	return parentID;	}	}
				/// <summary>
				/// Parent resolves through parentID, whose GUID is also the parentID of Master, so
				/// OutsideFromFront and Master sit under the same parent.
				/// </summary>
				public MasterType Parent	{	get	{	return Types.TypeFromID(parentID.ToString()); } }
				public string ResourceID{	get	{	return resourceID; }	}

				/// <summary>
				/// Three exact matches only: itself, Ninety and Config. NormalDropFromFront and
				/// Master are separate branches, so IsA on them is false.
				/// </summary>
				public bool IsA(Type t)
				{	return t == typeof ( Types.Config.Ninety.OutsideFromFront )
						 || t == typeof ( Types.Config.Ninety )
						 || t == typeof ( Types.Config );
				}

				public static readonly System.Guid guid = new System.Guid ( guidstring );
				public System.Collections.ArrayList Leaves
				{	get{	return GetLeafSubtypes();}
				}

				/// <summary>
				/// Inside this class the simple name OpeningAdjustment binds to the nested
				/// OutsideFromFront.OpeningAdjustment, not to
				/// NormalDropFromFront.OpeningAdjustment, because C# name lookup searches the
				/// enclosing class's nested types first. The list order follows the children's
				/// ordinals 0 to 4.
				/// </summary>
				public static System.Collections.ArrayList GetLeafSubtypes()
				{	return new System.Collections.ArrayList(){ ExteriorBackup.instance, ExteriorOvercut.instance, InteriorBackup.instance, InteriorOvercut.instance, OpeningAdjustment.instance };
				}

				/// <summary>
				/// Same parent GUID as Master's parentID; Parent passes its text to
				/// Types.TypeFromID.
				/// </summary>
				public static readonly System.Guid parentID = new System.Guid ( "9bd6dc0b-8dca-4897-8ee7-d772d4469789" );

				/// <summary>
				/// Shared singleton. The constructor is empty and reads no static state, so its
				/// position among the static initializers does not change its value.
				/// </summary>
				public static OutsideFromFront instance = new OutsideFromFront();

				// check for most derived Children is overkill
				public System.Collections.ArrayList Children
				{get
					{	return GetChildren();
					}
				}
				/// <summary>
				/// A fresh list per call, though the singletons inside are shared. Adding a child
				/// means extending both this list and GetLeafSubtypes, since every child here is
				/// also a leaf.
				/// </summary>
				public static System.Collections.ArrayList GetChildren()
				{	return new System.Collections.ArrayList(){ ExteriorBackup.instance, ExteriorOvercut.instance, InteriorBackup.instance, InteriorOvercut.instance, OpeningAdjustment.instance };
				}

				/// <summary>
				/// Leaf with ordinal 0, the first entry in OutsideFromFront's child list.
				/// </summary>
				public class ExteriorBackup: MasterType
				{
					public const string name = "ExteriorBackup";
					public const string fullName 	= "Types.Config.Ninety.OutsideFromFront.ExteriorBackup";
					public const string guidstring = "8edd570d-630a-486d-a08a-5bf6b2de1d11";
					public const long ordinal = 0;
					public const string resourceID = "20090";

					private ExteriorBackup()
					{}

					public override string ToString()
					{	return toString();}

					/// <summary>
					/// Reads resource 20090; keep it equal to resourceID.
					/// </summary>
					public static string toString()
					{	return Localization.GetLocaleString(20090);}

					public string Name{	get	{	return name;	}	}
					public string FullName	{	get	{	return fullName; }	}
					public string GuidString{	get	{	return guidstring;	}	}
					public Guid Guid{	get	{	return guid;	}	}
					public long Ordinal	{	get	{	return ordinal; }	}
					public Guid ParentID{	get	{	return parentID;	}	}
					/// <summary>
					/// Resolves the GUID "fe4a16d2-ec1d-49f9-bb06-0e25157fbf9c", which equals
					/// OutsideFromFront.guidstring, so this leads back up to OutsideFromFront.
					/// </summary>
					public MasterType Parent	{	get	{	return Types.TypeFromID(parentID.ToString()); } }
					public string ResourceID{	get	{	return resourceID; }	}

					/// <summary>
					/// Four exact matches. For example, IsA(typeof(Types.Config.Ninety.Master))
					/// returns false here because Master is a different branch of Ninety.
					/// </summary>
					public bool IsA(Type t)
					{	return t == typeof ( Types.Config.Ninety.OutsideFromFront.ExteriorBackup )
							|| t == typeof ( Types.Config.Ninety.OutsideFromFront )
						 	|| t == typeof ( Types.Config.Ninety )
						 	|| t == typeof ( Types.Config );
					}

					public static System.Collections.ArrayList GetLeafSubtypes()
					{	// this is a leaf
						// Returns a newly built object rather than instance. The private
						// constructor is reachable because the call is inside the class.
						return new System.Collections.ArrayList(){ new Types.Config.Ninety.OutsideFromFront.ExteriorBackup() };
					}

					public static readonly System.Guid guid = new System.Guid ( guidstring );
					public System.Collections.ArrayList Leaves
					{	get
						{	return GetLeafSubtypes();
						}
					}

					/// <summary>
					/// Must stay equal to OutsideFromFront's guidstring, or Parent resolves to some
					/// other node.
					/// </summary>
					public static readonly System.Guid parentID = new System.Guid ( "fe4a16d2-ec1d-49f9-bb06-0e25157fbf9c" );
					/// <summary>
					/// A leaf, so every call returns a new empty list.
					/// </summary>
					public static System.Collections.ArrayList GetChildren()
					{	// This is a LEAF, so it has no children
						return new System.Collections.ArrayList();
					}

					public static ExteriorBackup instance = new ExteriorBackup();

					// check for most derived Children is overkill
					public System.Collections.ArrayList Children
					{get
						{	return GetChildren();}
					}
				}

				/// <summary>
				/// Leaf with ordinal 1 and resource 20091, second in OutsideFromFront's child list.
				/// </summary>
				public class ExteriorOvercut
				: MasterType
				{
					public const string name = "ExteriorOvercut";
					public const string fullName 	= "Types.Config.Ninety.OutsideFromFront.ExteriorOvercut";
					public const string guidstring = "484b4a1d-f1a1-4e15-ba81-d8cbd1385d73";
					public const long ordinal = 1;
					public const string resourceID = "20091";

					private ExteriorOvercut()
					{}

					public override string ToString()
					{	return toString();}

					/// <summary>
					/// Localized label for resource 20091.
					/// </summary>
					public static string toString()
					{	return Localization.GetLocaleString(20091);}

					public string Name{	get	{	return name;	}	}
					public string FullName	{	get	{	return fullName; }	}
					public string GuidString{	get	{	return guidstring;	}	}
					public Guid Guid{	get	{	return guid;	}	}
					public long Ordinal	{	get	{	return ordinal; }	}
					public Guid ParentID{	get	{	return parentID;	}	}
					public MasterType Parent	{	get	{	return Types.TypeFromID(parentID.ToString()); } }
					public string ResourceID{	get	{	return resourceID; }	}

					/// <summary>
					/// True for this leaf, OutsideFromFront, Ninety and Config; any other Type
					/// gives false.
					/// </summary>
					public bool IsA(Type t)
					{	return t == typeof ( Types.Config.Ninety.OutsideFromFront.ExteriorOvercut )
							|| t == typeof ( Types.Config.Ninety.OutsideFromFront )
						 	|| t == typeof ( Types.Config.Ninety )
						 	|| t == typeof ( Types.Config );
					}

					public static System.Collections.ArrayList GetLeafSubtypes()
					{	// this is a leaf
						// The single leaf entry is a new object, not the shared instance.
						return new System.Collections.ArrayList(){ new Types.Config.Ninety.OutsideFromFront.ExteriorOvercut() };
					}

					public static readonly System.Guid guid = new System.Guid ( guidstring );
					public System.Collections.ArrayList Leaves
					{	get
						{	return GetLeafSubtypes();
						}
					}

					/// <summary>
					/// Points at OutsideFromFront's GUID, the same value as its sibling leaves use.
					/// </summary>
					public static readonly System.Guid parentID = new System.Guid ( "fe4a16d2-ec1d-49f9-bb06-0e25157fbf9c" );
					public static System.Collections.ArrayList GetChildren()
					{	// This is a LEAF, so it has no children
						return new System.Collections.ArrayList();
					}

					/// <summary>
					/// Shared singleton referenced from OutsideFromFront's child and leaf lists.
					/// </summary>
					public static ExteriorOvercut instance = new ExteriorOvercut();

					// check for most derived Children is overkill
					public System.Collections.ArrayList Children
					{get
						{	return GetChildren();}
					}
				}

				/// <summary>
				/// Leaf with ordinal 2 and resource 20092, third in OutsideFromFront's child list.
				/// </summary>
				public class InteriorBackup
				: MasterType
				{
					public const string name = "InteriorBackup";
					public const string fullName 	= "Types.Config.Ninety.OutsideFromFront.InteriorBackup";
					public const string guidstring = "e7205119-6dfd-41f1-9d51-39aa39c0466f";
					public const long ordinal = 2;
					public const string resourceID = "20092";

					private InteriorBackup()
					{}

					public override string ToString()
					{	return toString();}

					/// <summary>
					/// Localized label for resource 20092.
					/// </summary>
					public static string toString()
					{	return Localization.GetLocaleString(20092);}

					public string Name{	get	{	return name;	}	}
					public string FullName	{	get	{	return fullName; }	}
					public string GuidString{	get	{	return guidstring;	}	}
					public Guid Guid{	get	{	return guid;	}	}
					public long Ordinal	{	get	{	return ordinal; }	}
					public Guid ParentID{	get	{	return parentID;	}	}
					public MasterType Parent	{	get	{	return Types.TypeFromID(parentID.ToString()); } }
					public string ResourceID{	get	{	return resourceID; }	}

					/// <summary>
					/// Exact-type ancestry check over this leaf and its three enclosing types.
					/// </summary>
					public bool IsA(Type t)
					{	return t == typeof ( Types.Config.Ninety.OutsideFromFront.InteriorBackup )
							|| t == typeof ( Types.Config.Ninety.OutsideFromFront )
						 	|| t == typeof ( Types.Config.Ninety )
						 	|| t == typeof ( Types.Config );
					}

					public static System.Collections.ArrayList GetLeafSubtypes()
					{	// this is a leaf
						// Fresh object each call, distinct from instance.
						return new System.Collections.ArrayList(){ new Types.Config.Ninety.OutsideFromFront.InteriorBackup() };
					}

					public static readonly System.Guid guid = new System.Guid ( guidstring );
					public System.Collections.ArrayList Leaves
					{	get
						{	return GetLeafSubtypes();
						}
					}

					/// <summary>
					/// Parent GUID shared with the other OutsideFromFront leaves.
					/// </summary>
					public static readonly System.Guid parentID = new System.Guid ( "fe4a16d2-ec1d-49f9-bb06-0e25157fbf9c" );
					public static System.Collections.ArrayList GetChildren()
					{	// This is a LEAF, so it has no children
						return new System.Collections.ArrayList();
					}

					/// <summary>
					/// Singleton placed third in the parent's lists.
					/// </summary>
					public static InteriorBackup instance = new InteriorBackup();

					// check for most derived Children is overkill
					public System.Collections.ArrayList Children
					{get
						{	return GetChildren();}
					}
				}

				/// <summary>
				/// Leaf with ordinal 3 and resource 20093, fourth in OutsideFromFront's child list.
				/// </summary>
				public class InteriorOvercut
				: MasterType
				{
					public const string name = "InteriorOvercut";
					public const string fullName 	= "Types.Config.Ninety.OutsideFromFront.InteriorOvercut";
					public const string guidstring = "33ec31ab-57b6-4da8-a398-b44820919531";
					public const long ordinal = 3;
					public const string resourceID = "20093";

					private InteriorOvercut()
					{}

					public override string ToString()
					{	return toString();}

					/// <summary>
					/// Localized label for resource 20093.
					/// </summary>
					public static string toString()
					{	return Localization.GetLocaleString(20093);}

					public string Name{	get	{	return name;	}	}
					public string FullName	{	get	{	return fullName; }	}
					public string GuidString{	get	{	return guidstring;	}	}
					public Guid Guid{	get	{	return guid;	}	}
					public long Ordinal	{	get	{	return ordinal; }	}
					public Guid ParentID{	get	{	return parentID;	}	}
					public MasterType Parent	{	get	{	return Types.TypeFromID(parentID.ToString()); } }
					public string ResourceID{	get	{	return resourceID; }	}

					/// <summary>
					/// Exact-type ancestry check over this leaf and its three enclosing types.
					/// </summary>
					public bool IsA(Type t)
					{	return t == typeof ( Types.Config.Ninety.OutsideFromFront.InteriorOvercut )
							|| t == typeof ( Types.Config.Ninety.OutsideFromFront )
						 	|| t == typeof ( Types.Config.Ninety )
						 	|| t == typeof ( Types.Config );
					}

					public static System.Collections.ArrayList GetLeafSubtypes()
					{	// this is a leaf
						// New object per call, not reference-equal to instance.
						return new System.Collections.ArrayList(){ new Types.Config.Ninety.OutsideFromFront.InteriorOvercut() };
					}

					public static readonly System.Guid guid = new System.Guid ( guidstring );
					public System.Collections.ArrayList Leaves
					{	get
						{	return GetLeafSubtypes();
						}
					}

					/// <summary>
					/// Parent GUID shared with the other OutsideFromFront leaves.
					/// </summary>
					public static readonly System.Guid parentID = new System.Guid ( "fe4a16d2-ec1d-49f9-bb06-0e25157fbf9c" );
					public static System.Collections.ArrayList GetChildren()
					{	// This is a LEAF, so it has no children
						return new System.Collections.ArrayList();
					}

					/// <summary>
					/// Singleton placed fourth in the parent's lists.
					/// </summary>
					public static InteriorOvercut instance = new InteriorOvercut();

					// check for most derived Children is overkill
					public System.Collections.ArrayList Children
					{get
						{	return GetChildren();}
					}
				}

				public class OpeningAdjustment
				: MasterType
				{
					/// <summary>
					/// A different class from NormalDropFromFront.OpeningAdjustment: it has its own
					/// GUID and parent. Code outside OutsideFromFront must qualify the name to
					/// reach this one.
					/// </summary>
					public const string name = "OpeningAdjustment";
					public const string fullName 	= "Types.Config.Ninety.OutsideFromFront.OpeningAdjustment";
					public const string guidstring = "8b03664c-b0b8-4df7-a0fc-0fe1c084c651";
					/// <summary>
					/// Ordinal 4, the last entry in OutsideFromFront's child list.
					/// </summary>
					public const long ordinal = 4;
					public const string resourceID = "20094";

					private OpeningAdjustment()
					{}

					public override string ToString()
					{	return toString();}

					/// <summary>
					/// Localized label for resource 20094.
					/// </summary>
					public static string toString()
					{	return Localization.GetLocaleString(20094);}

					public string Name{	get	{	return name;	}	}
					public string FullName	{	get	{	return fullName; }	}
					public string GuidString{	get	{	return guidstring;	}	}
					public Guid Guid{	get	{	return guid;	}	}
					public long Ordinal	{	get	{	return ordinal; }	}
					public Guid ParentID{	get	{	return parentID;	}	}
					public MasterType Parent	{	get	{	return Types.TypeFromID(parentID.ToString()); } }
					public string ResourceID{	get	{	return resourceID; }	}

					/// <summary>
					/// Names OutsideFromFront.OpeningAdjustment explicitly, so the
					/// NormalDropFromFront type of the same simple name does not match.
					/// </summary>
					public bool IsA(Type t)
					{	return t == typeof ( Types.Config.Ninety.OutsideFromFront.OpeningAdjustment )
							|| t == typeof ( Types.Config.Ninety.OutsideFromFront )
						 	|| t == typeof ( Types.Config.Ninety )
						 	|| t == typeof ( Types.Config );
					}

					public static System.Collections.ArrayList GetLeafSubtypes()
					{	// this is a leaf
						// New object each call rather than the singleton.
						return new System.Collections.ArrayList(){ new Types.Config.Ninety.OutsideFromFront.OpeningAdjustment() };
					}

					public static readonly System.Guid guid = new System.Guid ( guidstring );
					public System.Collections.ArrayList Leaves
					{	get
						{	return GetLeafSubtypes();
						}
					}

					/// <summary>
					/// Parent GUID shared with the other four OutsideFromFront leaves.
					/// </summary>
					public static readonly System.Guid parentID = new System.Guid ( "fe4a16d2-ec1d-49f9-bb06-0e25157fbf9c" );
					public static System.Collections.ArrayList GetChildren()
					{	// This is a LEAF, so it has no children
						return new System.Collections.ArrayList();
					}

					/// <summary>
					/// This is the instance OutsideFromFront's lists pick up through the
					/// unqualified name.
					/// </summary>
					public static OpeningAdjustment instance = new OpeningAdjustment();

					// check for most derived Children is overkill
					public System.Collections.ArrayList Children
					{get
						{	return GetChildren();}
					}
				}
			}

			/// <summary>   INTERMEDIATE (i.e. has both children and parents, but is not leaf)
			/// </summary>
			public partial class Master
			: MasterType
			{
				/// <summary>
				/// Intermediate node with ordinal 6 whose five children are all leaves, listed
				/// below in ordinal order.
				/// </summary>
				public const string name = "Master";
				public const string fullName 	= "Types.Config.Ninety.Master";
				public const string guidstring = "248778b8-cf11-4c67-bdb7-113eabef71d7";
				public const long ordinal = 6;
				public const string resourceID = "20059";

				private Master()
				{}

				public override string ToString()
				{	return toString();}

				/// <summary>
				/// Localized label for resource 20059.
				/// </summary>
				public static string toString()
				{	return Localization.GetLocaleString(20059);}

				public string Name{	get	{	return name;	}	}
				public string FullName	{	get	{	return fullName; }	}
				public string GuidString{	get	{	return guidstring;	}	}
				public Guid Guid{	get	{	return guid;	}	}
				public long Ordinal	{	get	{	return ordinal; }	}
				public Guid ParentID{	get	{	return parentID;	}	}
				/// <summary>
				/// Resolves the same parent GUID as OutsideFromFront.
				/// </summary>
				public MasterType Parent	{	get	{	return Types.TypeFromID(parentID.ToString()); } }
				public string ResourceID{	get	{	return resourceID; }	}

				/// <summary>
				/// Three exact matches: itself, Ninety and Config.
				/// </summary>
				public bool IsA(Type t)
				{	return t == typeof ( Types.Config.Ninety.Master )
						 || t == typeof ( Types.Config.Ninety )
						 || t == typeof ( Types.Config );
				}

				public static readonly System.Guid guid = new System.Guid ( guidstring );
				public System.Collections.ArrayList Leaves
				{	get{	return GetLeafSubtypes();}
				}

				/// <summary>
				/// Unqualified Rotation here means the nested Master.Rotation, not
				/// NormalDropFromFront.Rotation. Because every child is a leaf, this list equals
				/// GetChildren.
				/// </summary>
				public static System.Collections.ArrayList GetLeafSubtypes()
				{	return new System.Collections.ArrayList(){ Backup.instance, Overcut.instance, HeadAdjustment.instance, Rotation.instance, TangentThreshold.instance };
				}

				public static readonly System.Guid parentID = new System.Guid ( "9bd6dc0b-8dca-4897-8ee7-d772d4469789" );

				/// <summary>
				/// Shared singleton for Master. Its GUID is the parentID every child below points
				/// at.
				/// </summary>
				public static Master instance = new Master();

				// check for most derived Children is overkill
				public System.Collections.ArrayList Children
				{get
					{	return GetChildren();
					}
				}
				/// <summary>
				/// Builds a new list per call. Order Backup, Overcut, HeadAdjustment, Rotation,
				/// TangentThreshold follows ordinals 0 to 4.
				/// </summary>
				public static System.Collections.ArrayList GetChildren()
				{	return new System.Collections.ArrayList(){ Backup.instance, Overcut.instance, HeadAdjustment.instance, Rotation.instance, TangentThreshold.instance };
				}

				/// <summary>
				/// Leaf with ordinal 0 and resource 1241. It is a different type from
				/// OutsideFromFront.ExteriorBackup despite the similar name.
				/// </summary>
				public class Backup
				: MasterType
				{
					public const string name = "Backup";
					public const string fullName 	= "Types.Config.Ninety.Master.Backup";
					public const string guidstring = "5cb64c03-ddd9-40ea-b5c0-86d01a6f897e";
					public const long ordinal = 0;
					public const string resourceID = "1241";

					private Backup()
					{}

					public override string ToString()
					{	return toString();}

					/// <summary>
					/// Localized label for resource 1241.
					/// </summary>
					public static string toString()
					{	return Localization.GetLocaleString(1241);}

					public string Name{	get	{	return name;	}	}
					public string FullName	{	get	{	return fullName; }	}
					public string GuidString{	get	{	return guidstring;	}	}
					public Guid Guid{	get	{	return guid;	}	}
					public long Ordinal	{	get	{	return ordinal; }	}
					public Guid ParentID{	get	{	return parentID;	}	}
					public MasterType Parent	{	get	{	return Types.TypeFromID(parentID.ToString()); } }
					public string ResourceID{	get	{	return resourceID; }	}

					/// <summary>
					/// Exact-type check over Backup, Master, Ninety and Config; OutsideFromFront
					/// gives false.
					/// </summary>
					public bool IsA(Type t)
					{	return t == typeof ( Types.Config.Ninety.Master.Backup )
							|| t == typeof ( Types.Config.Ninety.Master )
						 	|| t == typeof ( Types.Config.Ninety )
						 	|| t == typeof ( Types.Config );
					}

					public static System.Collections.ArrayList GetLeafSubtypes()
					{	// this is a leaf
						// New object each call, distinct from instance.
						return new System.Collections.ArrayList(){ new Types.Config.Ninety.Master.Backup() };
					}

					public static readonly System.Guid guid = new System.Guid ( guidstring );
					public System.Collections.ArrayList Leaves
					{	get
						{	return GetLeafSubtypes();
						}
					}

					/// <summary>
					/// Equals Master.guidstring; Parent depends on this match.
					/// </summary>
					public static readonly System.Guid parentID = new System.Guid ( "248778b8-cf11-4c67-bdb7-113eabef71d7" );
					public static System.Collections.ArrayList GetChildren()
					{	// This is a LEAF, so it has no children
						return new System.Collections.ArrayList();
					}

					/// <summary>
					/// Singleton placed first in Master's lists.
					/// </summary>
					public static Backup instance = new Backup();

					// check for most derived Children is overkill
					public System.Collections.ArrayList Children
					{get
						{	return GetChildren();}
					}
				}

				/// <summary>
				/// Leaf with ordinal 1 and resource 1242, second in Master's child list.
				/// </summary>
				public class Overcut
				: MasterType
				{
					public const string name = "Overcut";
					public const string fullName 	= "Types.Config.Ninety.Master.Overcut";
					public const string guidstring = "ae084bc4-2e2a-4258-b1d3-495bd3149dad";
					public const long ordinal = 1;
					public const string resourceID = "1242";

					private Overcut()
					{}

					public override string ToString()
					{	return toString();}

					/// <summary>
					/// Localized label for resource 1242.
					/// </summary>
					public static string toString()
					{	return Localization.GetLocaleString(1242);}

					public string Name{	get	{	return name;	}	}
					public string FullName	{	get	{	return fullName; }	}
					public string GuidString{	get	{	return guidstring;	}	}
					public Guid Guid{	get	{	return guid;	}	}
					public long Ordinal	{	get	{	return ordinal; }	}
					public Guid ParentID{	get	{	return parentID;	}	}
					public MasterType Parent	{	get	{	return Types.TypeFromID(parentID.ToString()); } }
					public string ResourceID{	get	{	return resourceID; }	}

					/// <summary>
					/// True only for Overcut, Master, Ninety and Config.
					/// </summary>
					public bool IsA(Type t)
					{	return t == typeof ( Types.Config.Ninety.Master.Overcut )
							|| t == typeof ( Types.Config.Ninety.Master )
						 	|| t == typeof ( Types.Config.Ninety )
						 	|| t == typeof ( Types.Config );
					}

					public static System.Collections.ArrayList GetLeafSubtypes()
					{	// this is a leaf
						// New object each call, not the singleton.
						return new System.Collections.ArrayList(){ new Types.Config.Ninety.Master.Overcut() };
					}

					public static readonly System.Guid guid = new System.Guid ( guidstring );
					public System.Collections.ArrayList Leaves
					{	get
						{	return GetLeafSubtypes();
						}
					}

					/// <summary>
					/// Equals Master.guidstring, like every child of Master.
					/// </summary>
					public static readonly System.Guid parentID = new System.Guid ( "248778b8-cf11-4c67-bdb7-113eabef71d7" );
					public static System.Collections.ArrayList GetChildren()
					{	// This is a LEAF, so it has no children
						return new System.Collections.ArrayList();
					}

					/// <summary>
					/// Singleton placed second in Master's lists.
					/// </summary>
					public static Overcut instance = new Overcut();

					// check for most derived Children is overkill
					public System.Collections.ArrayList Children
					{get
						{	return GetChildren();}
					}
				}

				/// <summary>
				/// Leaf with ordinal 2 and resource 1243, third in Master's child list.
				/// </summary>
				public class HeadAdjustment
				: MasterType
				{
					public const string name = "HeadAdjustment";
					public const string fullName 	= "Types.Config.Ninety.Master.HeadAdjustment";
					public const string guidstring = "d10b7edd-2192-49e1-bfc2-514b0587a8f3";
					public const long ordinal = 2;
					public const string resourceID = "1243";

					private HeadAdjustment()
					{}

					public override string ToString()
					{	return toString();}

					/// <summary>
					/// Localized label for resource 1243.
					/// </summary>
					public static string toString()
					{	return Localization.GetLocaleString(1243);}

					public string Name{	get	{	return name;	}	}
					public string FullName	{	get	{	return fullName; }	}
					public string GuidString{	get	{	return guidstring;	}	}
					public Guid Guid{	get	{	return guid;	}	}
					public long Ordinal	{	get	{	return ordinal; }	}
					public Guid ParentID{	get	{	return parentID;	}	}
					public MasterType Parent	{	get	{	return Types.TypeFromID(parentID.ToString()); } }
					public string ResourceID{	get	{	return resourceID; }	}

					/// <summary>
					/// True only for HeadAdjustment, Master, Ninety and Config.
					/// </summary>
					public bool IsA(Type t)
					{	return t == typeof ( Types.Config.Ninety.Master.HeadAdjustment )
							|| t == typeof ( Types.Config.Ninety.Master )
						 	|| t == typeof ( Types.Config.Ninety )
						 	|| t == typeof ( Types.Config );
					}

					public static System.Collections.ArrayList GetLeafSubtypes()
					{	// this is a leaf
						// New object each call, not the singleton.
						return new System.Collections.ArrayList(){ new Types.Config.Ninety.Master.HeadAdjustment() };
					}

					public static readonly System.Guid guid = new System.Guid ( guidstring );
					public System.Collections.ArrayList Leaves
					{	get
						{	return GetLeafSubtypes();
						}
					}

					/// <summary>
					/// Equals Master.guidstring.
					/// </summary>
					public static readonly System.Guid parentID = new System.Guid ( "248778b8-cf11-4c67-bdb7-113eabef71d7" );
					public static System.Collections.ArrayList GetChildren()
					{	// This is a LEAF, so it has no children
						return new System.Collections.ArrayList();
					}

					/// <summary>
					/// Singleton placed third in Master's lists.
					/// </summary>
					public static HeadAdjustment instance = new HeadAdjustment();

					// check for most derived Children is overkill
					public System.Collections.ArrayList Children
					{get
						{	return GetChildren();}
					}
				}

			/// <summary>   LEAF
			/// </summary>
			public class Rotation
			: MasterType
			{
				/// <summary>
				/// Nested in Master despite its shallower indentation; fullName and IsA both place
				/// it under Master.
				/// </summary>
				public const string name = "Rotation";
				public const string fullName 	= "Types.Config.Ninety.Master.Rotation";
				public const string guidstring = "72f91a77-d416-478f-be55-e80a8c75cc74";
				/// <summary>
				/// Ordinal 3 matches its fourth position in Master's child list, whereas
				/// NormalDropFromFront.Rotation carries ordinal 5.
				/// </summary>
				public const long ordinal = 3;
				public const string resourceID = "1115";

				private Rotation()
				{}

				public override string ToString()
				{	return toString();}

				/// <summary>
				/// Resource 1115 is shared with NormalDropFromFront.Rotation, so the two labels
				/// cannot differ unless one resource number changes.
				/// </summary>
				public static string toString()
				{	return Localization.GetLocaleString(1115);}

				public string Name{	get	{	return name;	}	}
				public string FullName	{	get	{	return fullName; }	}
				public string GuidString{	get	{	return guidstring;	}	}
				public Guid Guid{	get	{	return guid;	}	}
				public long Ordinal	{	get	{	return ordinal; }	}
				public Guid ParentID{	get	{	return parentID;	}	}
				public MasterType Parent	{	get	{	return Types.TypeFromID(parentID.ToString()); } }
				public string ResourceID{	get	{	return resourceID; }	}

				/// <summary>
				/// True for Master.Rotation, Master, Ninety and Config;
				/// NormalDropFromFront.Rotation is a separate Type and does not match.
				/// </summary>
				public bool IsA(Type t)
				{	return t == typeof ( Types.Config.Ninety.Master.Rotation )
						 || t == typeof ( Types.Config.Ninety.Master )
						 || t == typeof ( Types.Config.Ninety )
						 || t == typeof ( Types.Config );
				}

				public static System.Collections.ArrayList GetLeafSubtypes()
				{	// this is a leaf
					// New object each call rather than instance.
					return new System.Collections.ArrayList(){ new Types.Config.Ninety.Master.Rotation() };
				}

				public static readonly System.Guid guid = new System.Guid ( guidstring );
				public System.Collections.ArrayList Leaves
				{	get{	return GetLeafSubtypes();}
				}

				/// <summary>
				/// Equals Master.guidstring.
				/// </summary>
				public static readonly System.Guid parentID = new System.Guid ( "248778b8-cf11-4c67-bdb7-113eabef71d7" );

				/// <summary>
				/// The singleton Master's lists pick up through the unqualified name Rotation.
				/// </summary>
				public static Rotation instance = new Rotation();

				// check for most derived Children is overkill
				public System.Collections.ArrayList Children
				{get
					{	return GetChildren();
					}
				}
				public static System.Collections.ArrayList GetChildren()
				{	// This is a LEAF, so it has no children
					return new System.Collections.ArrayList();
				}
			}

			/// <summary>   LEAF
			/// </summary>
			public partial class TangentThreshold
			: MasterType
			{
				/// <summary>
				/// Leaf with ordinal 4 and resource 1247, last in Master's child list. The class is
				/// partial, so its guid, parentID and instance are read here without being declared
				/// in this block.
				/// </summary>
				public const string name = "TangentThreshold";
				public const string fullName 	= "Types.Config.Ninety.Master.TangentThreshold";
				public const string guidstring = "428cbb9b-4cf2-4bcc-99ab-e78ce7e0f63f";
				public const long ordinal = 4;
				public const string resourceID = "1247";

				private TangentThreshold()
				{}

				public override string ToString()
				{	return toString();}

				/// <summary>
				/// Localized label for resource 1247.
				/// </summary>
				public static string toString()
				{	return Localization.GetLocaleString(1247);}

				public string Name{	get	{	return name;	}	}
				public string FullName	{	get	{	return fullName; }	}
				public string GuidString{	get	{	return guidstring;	}	}
				public Guid Guid{	get	{	return guid;	}	}
				public long Ordinal	{	get	{	return ordinal; }	}
				public Guid ParentID{	get	{	return parentID;	}	}
				public MasterType Parent	{	get	{	return Types.TypeFromID(parentID.ToString()); } }
				public string ResourceID{	get	{	return resourceID; }	}

				/// <summary>
				/// True only for TangentThreshold, Master, Ninety and Config.
				/// </summary>
				public bool IsA(Type t)
				{	return t == typeof ( Types.Config.Ninety.Master.TangentThreshold )
						 || t == typeof ( Types.Config.Ninety.Master )
						 || t == typeof ( Types.Config.Ninety )
						 || t == typeof ( Types.Config );
				}

				public static System.Collections.ArrayList GetLeafSubtypes()
				{	// this is a leaf
					// The one element is a new object rather than the singleton Master lists.
					return new System.Collections.ArrayList(){ new Types.Config.Ninety.Master.TangentThreshold() };
				}

				public System.Collections.ArrayList Leaves
				{	get{	return GetLeafSubtypes();}
				}

				/// <summary>
				/// A leaf, so each call returns a new empty list.
				/// </summary>
				public static System.Collections.ArrayList GetChildren()
				{	// This is a LEAF, so it has no children
					return new System.Collections.ArrayList();
				}

				/// <summary>
				/// Forwards to the static GetChildren, giving an empty list on every read.
				/// </summary>
				public System.Collections.ArrayList Children
				{get
					{	return GetChildren();
					}
				}
			}
			}
		}}}
}
