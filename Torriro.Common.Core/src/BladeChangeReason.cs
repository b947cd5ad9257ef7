/*
 * Declares three fixed leaf nodes of the Types.CMC.BladeChangeReason type tree: Dull, Broken and
 * UserDecision. Each is a MasterType with a hard-coded GUID, the same parent GUID, an ordinal from
 * 1 to 3 and a display string fetched from Localization by numeric key. Parent is resolved on each
 * access by passing the parent GUID string to Types.TypeFromID, so nodes are linked by identifier
 * rather than by object reference. IsA accepts a node's own type and its two enclosing types, and
 * every node reports itself as its only leaf with no children.
 */
using System;
using System.Collections;

namespace Torriro.Common.Core
{
	public abstract partial class Types 
	{
		public partial class CMC : MasterType
		{
			public partial class BladeChangeReason : MasterType
			{
				public partial class Dull : MasterType
				{
					public static readonly System.Guid guid= new System.Guid("7d4a0fc5-cd6d-4d80-bc40-4769b6d3ef16");
					/// <summary>
					/// All three nodes in this file share this parent GUID, and the Parent property
					/// turns it into a MasterType on demand.
					/// </summary>
					public static readonly System.Guid parentID  = new System.Guid("ec2c332d-9956-4296-a73b-71ff6bd5748a");

					/// <summary>
					/// Shared object for the node, created during static initialization;
					/// GetLeafSubtypes constructs new objects instead of returning this one.
					/// </summary>
					public static Types.CMC.BladeChangeReason.Dull instance = new Types.CMC.BladeChangeReason.Dull();

					/// <summary>
					/// Display text comes from Localization under key 20007, not from the name
					/// constant.
					/// </summary>
					public static String toString()
					{
						return Localization.GetLocaleString(20007);
					}

					public String   Name      { get { return name;      }}
					public String   FullName  { get { return fullName;  }}
					public String   GuidString    { get { return guidstring;    }}
					public System.Guid Guid    { get { return guid;    }}
					/// <summary>
					/// Dull comes first in ordinal order: Dull 1, Broken 2, UserDecision 3.
					/// </summary>
					public long     Ordinal   { get { return 1L;   }}
					public System.Guid ParentID  { get { return parentID;  }}
					/// <summary>
					/// Not cached: each read formats parentID as a lowercase hyphenated string and
					/// looks it up again through Types.TypeFromID.
					/// </summary>
					public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); }}
					public String	ResourceID	{ get { return resourceID; }}

					public bool IsA( Type t )
					{
						// Compares by exact Type equality, so base or derived types other than
						// these three give false; for example, IsA(typeof(Types.CMC)) is true,
						// while IsA(typeof(Types.CMC.BladeChangeReason.Broken)) is false here.
						return ( t == typeof(Types.CMC.BladeChangeReason.Dull) || t == typeof(Types.CMC.BladeChangeReason) || t == typeof(Types.CMC) );
					}

					/// <summary>
					/// A leaf counts as its own single leaf; each call returns a new one-element
					/// list, so callers may change it without affecting other callers.
					/// </summary>
					public static ArrayList GetLeafSubtypes()
					{
						ArrayList al = new ArrayList();
						al.Add(new Types.CMC.BladeChangeReason.Dull());
						return al;
					}

					public ArrayList Leaves
					{
						get
						{
							return GetLeafSubtypes();
						}
					}

					/// <summary>
					/// Always returns an empty list, which marks this node as a leaf.
					/// </summary>
					public static ArrayList GetChildren()
					{
						return new ArrayList();
					}

					public ArrayList Children
					{
						get
						{
							return GetChildren();
						}
					}
				}

				/// <summary>
				/// Same shape as Dull, but declares its name, GUID, ordinal and resource constants
				/// inline and overrides ToString.
				/// </summary>
				public class Broken : MasterType
				{
					public const String name      = "Broken";
					public const String fullName  = "Types.CMC.BladeChangeReason.Broken";
					public const String guidstring    = "a9c4b750-7972-4442-861b-54304d730254";
					public static readonly System.Guid guid= new System.Guid("a9c4b750-7972-4442-861b-54304d730254");
					public static readonly System.Guid parentID  = new System.Guid("ec2c332d-9956-4296-a73b-71ff6bd5748a");
					public const long ordinal = 2L;
					/// <summary>
					/// Holds the same value as the key passed in toString below; if only one of
					/// them is changed, ResourceID and the displayed text refer to different
					/// resources.
					/// </summary>
					public const String resourceID = "20006";

					public static Types.CMC.BladeChangeReason.Broken instance = new Types.CMC.BladeChangeReason.Broken();

					/// <summary>
					/// Private, so outside code must use instance; only members of Broken itself,
					/// such as GetLeafSubtypes, can create more objects.
					/// </summary>
					private Broken(){}

					/// <summary>
					/// Forwards to the static lookup, so string formatting and concatenation show
					/// the localized text instead of the type name.
					/// </summary>
					public override String ToString()
					{
						return toString();
					}

					public static String toString()
					{
						return Localization.GetLocaleString(20006);
					}

					public String   Name      { get { return name;      }}
					public String   FullName  { get { return fullName;  }}
					public String   GuidString    { get { return guidstring;    }}
					public System.Guid Guid    { get { return guid;    }}
					public long     Ordinal   { get { return ordinal;   }}
					public System.Guid ParentID  { get { return parentID;  }}
					public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); }}
					public String	ResourceID	{ get { return resourceID; }}

					public bool IsA( Type t )
					{
						return ( t == typeof(Types.CMC.BladeChangeReason.Broken) || t == typeof(Types.CMC.BladeChangeReason) || t == typeof(Types.CMC) );
					}

					/// <summary>
					/// The list holds a freshly constructed Broken, which is a different object
					/// from instance.
					/// </summary>
					public static ArrayList GetLeafSubtypes()
					{
						ArrayList al = new ArrayList();
						al.Add(new Types.CMC.BladeChangeReason.Broken());
						return al;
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
						return new ArrayList();
					}

					public ArrayList Children
					{
						get
						{
							return GetChildren();
						}
					}
				}

				/// <summary>
				/// Third reason, ordinal 3, built exactly like Broken but with resource key 20009.
				/// </summary>
				public class UserDecision : MasterType
				{
					public const String name      = "UserDecision";
					public const String fullName  = "Types.CMC.BladeChangeReason.UserDecision";
					public const String guidstring    = "c1abed5b-79be-4bd6-a84c-5e78e345a33e";
					public static readonly System.Guid guid= new System.Guid("c1abed5b-79be-4bd6-a84c-5e78e345a33e");
					public static readonly System.Guid parentID  = new System.Guid("ec2c332d-9956-4296-a73b-71ff6bd5748a");
					public const long ordinal = 3L;
					public const String resourceID = "20009";

					public static Types.CMC.BladeChangeReason.UserDecision instance = new Types.CMC.BladeChangeReason.UserDecision();

					private UserDecision(){}

					public override String ToString()
					{
						return toString();
					}

					public static String toString()
					{
						// Uses the same key as the resourceID constant above.
						return Localization.GetLocaleString(20009);
					}

					public String   Name      { get { return name;      }}
					public String   FullName  { get { return fullName;  }}
					public String   GuidString    { get { return guidstring;    }}
					public System.Guid Guid    { get { return guid;    }}
					public long     Ordinal   { get { return ordinal;   }}
					public System.Guid ParentID  { get { return parentID;  }}
					public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); }}
					public String	ResourceID	{ get { return resourceID; }}

					public bool IsA( Type t )
					{
						return ( t == typeof(Types.CMC.BladeChangeReason.UserDecision) || t == typeof(Types.CMC.BladeChangeReason) || t == typeof(Types.CMC) );
					}

					public static ArrayList GetLeafSubtypes()
					{
						ArrayList al = new ArrayList();
						al.Add(new Types.CMC.BladeChangeReason.UserDecision());
						return al;
					}

					public ArrayList Leaves
					{
						get
						{
							return GetLeafSubtypes();
						}
					}

					/// <summary>
					/// Returns an empty list because UserDecision has no subtypes.
					/// </summary>
					public static ArrayList GetChildren()
					{
						return new ArrayList();
					}

					public ArrayList Children
					{
						get
						{
							return GetChildren();
						}
					}
				}

			}

		}

	}
}
