/*
 * Defines the settings branch of a type tree as nested singleton nodes: a root with no parent, its
 * Normal child, Normal's twelve groups, and leaves such as those of NormalBevel. Each node holds
 * fixed identity constants (name, dotted full name, Guid, parent Guid, ordinal, resource number)
 * and returns them through read-only properties, while its display text is fetched from
 * Localization by resource number on each call. Upward links come two ways that must agree: Parent
 * looks up the stored parent Guid through Types.TypeFromID on every read, and IsA compares the
 * given Type with a hand-written list of ancestor types. Downward links are hand-built lists, with
 * GetChildren giving direct children and GetLeafSubtypes flattening the leaves beneath. Both
 * return a new ArrayList on every call; the ones shown above leaf level are filled with the shared
 * instance fields, which the runtime initializes when each nested class is first used.
 */
using System;
using System.Collections;

namespace Torriro.Common.Core
{
	public abstract partial class Types 
	{
		public partial class Config : MasterType
		{
			/// <summary>
			/// Config is a root: its parentID is Guid.Empty, so Parent asks TypeFromID to resolve
			/// the empty Guid.
			/// </summary>
			public const String name      = "Config";
			/// <summary>
			/// The dotted path follows the class nesting below Types, and each deeper node adds one
			/// segment, as in Types.Config.Normal.NormalBevel.
			/// </summary>
			public const String fullName  = "Types.Config";
			/// <summary>
			/// Holds the same value as guid in text form, and GuidString returns this constant
			/// without converting guid, so the two must be edited together or the string and Guid
			/// views of the node will differ.
			/// </summary>
			public const String guidstring    = "95ad465f-9506-498f-9872-9813a9e48af1";
			/// <summary>
			/// Normal's parentID repeats this value, so changing it here without changing Normal
			/// breaks the match that links the child to this node.
			/// </summary>
			public static readonly System.Guid guid= new System.Guid("95ad465f-9506-498f-9872-9813a9e48af1");
			public static readonly System.Guid parentID  = System.Guid.Empty;
			/// <summary>
			/// Ordinals repeat across levels (Normal, NormalBevel and ExteriorBackup all use 0), so
			/// an ordinal orders a node only among its siblings, not within the whole tree.
			/// </summary>
			public const long ordinal = 1L;
			/// <summary>
			/// resourceID is held as a string and also written as a number in toString; the two
			/// must agree.
			/// </summary>
			public const String resourceID = "20058";

			/// <summary>
			/// The shared object of this class; with the constructor private, only Config and the
			/// types nested inside it can build another.
			/// </summary>
			public static Types.Config instance = new Types.Config();

			/// <summary>
			/// Takes no arguments and sets nothing, since every value the node reports comes from a
			/// constant or a static field.
			/// </summary>
			private Config(){}

			/// <summary>
			/// Overriding object.ToString makes string formatting and concatenation show the
			/// localized label rather than the type name.
			/// </summary>
			public override String ToString()
			{
				return toString();
			}

			/// <summary>
			/// Lowercase static twin of ToString, so the label can be read without an instance; C#
			/// treats the two names as separate members because they differ in case.
			/// </summary>
			public static String toString()
			{
				// Nothing is cached in this class; every call goes back to
				// Localization.GetLocaleString with the fixed number.
				return Localization.GetLocaleString(20058);
			}

			/// <summary>
			/// Each of these properties returns a constant or static field, so every object of the
			/// class reports identical values.
			/// </summary>
			public String   Name      { get { return name;      }}
			public String   FullName  { get { return fullName;  }}
			public String   GuidString    { get { return guidstring;    }}
			public System.Guid Guid    { get { return guid;    }}
			public long     Ordinal   { get { return ordinal;   }}
			public System.Guid ParentID  { get { return parentID;  }}
			/// <summary>
			/// No parent node exists for this root, so what comes back depends on what TypeFromID
			/// returns for an unknown ID.
			/// </summary>
			public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); }}
			public String	ResourceID	{ get { return resourceID; }}

			/// <summary>
			/// Answers by exact Type equality with ==: typeof(Types.Config) gives true, while
			/// typeof(Types.Config.Normal) or typeof(MasterType) gives false, since neither is in
			/// the list.
			/// </summary>
			public bool IsA( Type t )
			{
				// As the root, it matches only its own type.
				return ( t == typeof(Types.Config) );
			}

			/// <summary>
			/// Every settings leaf under both Normal and Ninety in one flat list, with Normal's
			/// groups first and each group's leaves in order. A leaf added to a subtree must also
			/// be added here.
			/// </summary>
			public static ArrayList GetLeafSubtypes()
			{
				// A new list is made on every call, so a caller may add or remove entries without
				// touching the tree; the entries themselves are the shared singletons.
				ArrayList al = new ArrayList();
				// Normal's 71 leaves come first, group by group in the order of
				// Normal.GetChildren, and Ninety's 39 follow, for 110 entries in all.
				al.Add(Types.Config.Normal.NormalBevel.ExteriorBackup.instance);
				al.Add(Types.Config.Normal.NormalBevel.ExteriorOvercut.instance);
				al.Add(Types.Config.Normal.NormalBevel.InteriorBackup.instance);
				al.Add(Types.Config.Normal.NormalBevel.InteriorOvercut.instance);
				al.Add(Types.Config.Normal.NormalBevel.OpeningAdjustment.instance);
				al.Add(Types.Config.Normal.NormalBevel.Rotation.instance);
				al.Add(Types.Config.Normal.ReverseBevel.ExteriorBackup.instance);
				al.Add(Types.Config.Normal.ReverseBevel.ExteriorOvercut.instance);
				al.Add(Types.Config.Normal.ReverseBevel.InteriorBackup.instance);
				al.Add(Types.Config.Normal.ReverseBevel.InteriorOvercut.instance);
				al.Add(Types.Config.Normal.ReverseBevel.OpeningAdjustment.instance);
				al.Add(Types.Config.Normal.ReverseBevel.Rotation.instance);
				al.Add(Types.Config.Normal.NormalDrop.ExteriorBackup.instance);
				al.Add(Types.Config.Normal.NormalDrop.ExteriorOvercut.instance);
				al.Add(Types.Config.Normal.NormalDrop.InteriorBackup.instance);
				al.Add(Types.Config.Normal.NormalDrop.InteriorOvercut.instance);
				al.Add(Types.Config.Normal.NormalDrop.OpeningAdjustment.instance);
				al.Add(Types.Config.Normal.NormalDrop.Rotation.instance);
				al.Add(Types.Config.Normal.ReverseDrop.ExteriorBackup.instance);
				al.Add(Types.Config.Normal.ReverseDrop.ExteriorOvercut.instance);
				al.Add(Types.Config.Normal.ReverseDrop.InteriorBackup.instance);
				al.Add(Types.Config.Normal.ReverseDrop.InteriorOvercut.instance);
				al.Add(Types.Config.Normal.ReverseDrop.OpeningAdjustment.instance);
				al.Add(Types.Config.Normal.ReverseDrop.Rotation.instance);
				// Outside has five entries and no Rotation, one fewer than the bevel and drop
				// groups.
				al.Add(Types.Config.Normal.Outside.ExteriorBackup.instance);
				al.Add(Types.Config.Normal.Outside.ExteriorOvercut.instance);
				al.Add(Types.Config.Normal.Outside.InteriorBackup.instance);
				al.Add(Types.Config.Normal.Outside.InteriorOvercut.instance);
				al.Add(Types.Config.Normal.Outside.OpeningAdjustment.instance);
				al.Add(Types.Config.Normal.NormalBevelFromFront.ExteriorBackup.instance);
				al.Add(Types.Config.Normal.NormalBevelFromFront.ExteriorOvercut.instance);
				al.Add(Types.Config.Normal.NormalBevelFromFront.InteriorBackup.instance);
				al.Add(Types.Config.Normal.NormalBevelFromFront.InteriorOvercut.instance);
				al.Add(Types.Config.Normal.NormalBevelFromFront.OpeningAdjustment.instance);
				al.Add(Types.Config.Normal.NormalBevelFromFront.Rotation.instance);
				al.Add(Types.Config.Normal.ReverseBevelFromFront.ExteriorBackup.instance);
				al.Add(Types.Config.Normal.ReverseBevelFromFront.ExteriorOvercut.instance);
				al.Add(Types.Config.Normal.ReverseBevelFromFront.InteriorBackup.instance);
				al.Add(Types.Config.Normal.ReverseBevelFromFront.InteriorOvercut.instance);
				al.Add(Types.Config.Normal.ReverseBevelFromFront.OpeningAdjustment.instance);
				al.Add(Types.Config.Normal.ReverseBevelFromFront.Rotation.instance);
				al.Add(Types.Config.Normal.NormalDropFromFront.ExteriorBackup.instance);
				al.Add(Types.Config.Normal.NormalDropFromFront.ExteriorOvercut.instance);
				al.Add(Types.Config.Normal.NormalDropFromFront.InteriorBackup.instance);
				al.Add(Types.Config.Normal.NormalDropFromFront.InteriorOvercut.instance);
				al.Add(Types.Config.Normal.NormalDropFromFront.OpeningAdjustment.instance);
				al.Add(Types.Config.Normal.NormalDropFromFront.Rotation.instance);
				al.Add(Types.Config.Normal.ReverseDropFromFront.ExteriorBackup.instance);
				al.Add(Types.Config.Normal.ReverseDropFromFront.ExteriorOvercut.instance);
				al.Add(Types.Config.Normal.ReverseDropFromFront.InteriorBackup.instance);
				al.Add(Types.Config.Normal.ReverseDropFromFront.InteriorOvercut.instance);
				al.Add(Types.Config.Normal.ReverseDropFromFront.OpeningAdjustment.instance);
				al.Add(Types.Config.Normal.ReverseDropFromFront.Rotation.instance);
				al.Add(Types.Config.Normal.OutsideFromFront.ExteriorBackup.instance);
				al.Add(Types.Config.Normal.OutsideFromFront.ExteriorOvercut.instance);
				al.Add(Types.Config.Normal.OutsideFromFront.InteriorBackup.instance);
				al.Add(Types.Config.Normal.OutsideFromFront.InteriorOvercut.instance);
				al.Add(Types.Config.Normal.OutsideFromFront.OpeningAdjustment.instance);
				al.Add(Types.Config.Normal.VGroove.ExteriorBackup.instance);
				al.Add(Types.Config.Normal.VGroove.ExteriorOvercut.instance);
				al.Add(Types.Config.Normal.VGroove.InteriorBackup.instance);
				al.Add(Types.Config.Normal.VGroove.InteriorOvercut.instance);
				al.Add(Types.Config.Normal.VGroove.OpeningAdjustment.instance);
				al.Add(Types.Config.Normal.VGroove.OutsideRotation.instance);
				al.Add(Types.Config.Normal.VGroove.InsideRotation.instance);
				al.Add(Types.Config.Normal.VGroove.WidthAdjustment.instance);
				// Master's five entries close the Normal block; Master is also last in
				// Normal.GetChildren, so block order and child order agree.
				al.Add(Types.Config.Normal.Master.Backup.instance);
				al.Add(Types.Config.Normal.Master.Overcut.instance);
				al.Add(Types.Config.Normal.Master.HeadAdjustment.instance);
				al.Add(Types.Config.Normal.Master.Rotation.instance);
				al.Add(Types.Config.Normal.Master.TangentThreshold.instance);
				// Ninety has no Reverse or VGroove groups, so its leaves are fewer than Normal's.
				al.Add(Types.Config.Ninety.NormalBevel.ExteriorBackup.instance);
				al.Add(Types.Config.Ninety.NormalBevel.ExteriorOvercut.instance);
				al.Add(Types.Config.Ninety.NormalBevel.InteriorBackup.instance);
				al.Add(Types.Config.Ninety.NormalBevel.InteriorOvercut.instance);
				al.Add(Types.Config.Ninety.NormalBevel.OpeningAdjustment.instance);
				al.Add(Types.Config.Ninety.NormalBevel.Rotation.instance);
				al.Add(Types.Config.Ninety.NormalDrop.ExteriorBackup.instance);
				al.Add(Types.Config.Ninety.NormalDrop.ExteriorOvercut.instance);
				al.Add(Types.Config.Ninety.NormalDrop.InteriorBackup.instance);
				al.Add(Types.Config.Ninety.NormalDrop.InteriorOvercut.instance);
				al.Add(Types.Config.Ninety.NormalDrop.OpeningAdjustment.instance);
				al.Add(Types.Config.Ninety.NormalDrop.Rotation.instance);
				al.Add(Types.Config.Ninety.Outside.ExteriorBackup.instance);
				al.Add(Types.Config.Ninety.Outside.ExteriorOvercut.instance);
				al.Add(Types.Config.Ninety.Outside.InteriorBackup.instance);
				al.Add(Types.Config.Ninety.Outside.InteriorOvercut.instance);
				al.Add(Types.Config.Ninety.Outside.OpeningAdjustment.instance);
				al.Add(Types.Config.Ninety.NormalBevelFromFront.ExteriorBackup.instance);
				al.Add(Types.Config.Ninety.NormalBevelFromFront.ExteriorOvercut.instance);
				al.Add(Types.Config.Ninety.NormalBevelFromFront.InteriorBackup.instance);
				al.Add(Types.Config.Ninety.NormalBevelFromFront.InteriorOvercut.instance);
				al.Add(Types.Config.Ninety.NormalBevelFromFront.OpeningAdjustment.instance);
				al.Add(Types.Config.Ninety.NormalBevelFromFront.Rotation.instance);
				al.Add(Types.Config.Ninety.NormalDropFromFront.ExteriorBackup.instance);
				al.Add(Types.Config.Ninety.NormalDropFromFront.ExteriorOvercut.instance);
				al.Add(Types.Config.Ninety.NormalDropFromFront.InteriorBackup.instance);
				al.Add(Types.Config.Ninety.NormalDropFromFront.InteriorOvercut.instance);
				al.Add(Types.Config.Ninety.NormalDropFromFront.OpeningAdjustment.instance);
				al.Add(Types.Config.Ninety.NormalDropFromFront.Rotation.instance);
				al.Add(Types.Config.Ninety.OutsideFromFront.ExteriorBackup.instance);
				al.Add(Types.Config.Ninety.OutsideFromFront.ExteriorOvercut.instance);
				al.Add(Types.Config.Ninety.OutsideFromFront.InteriorBackup.instance);
				al.Add(Types.Config.Ninety.OutsideFromFront.InteriorOvercut.instance);
				al.Add(Types.Config.Ninety.OutsideFromFront.OpeningAdjustment.instance);
				// Master closes the Ninety block as it closes the Normal block, so the last five
				// entries of the list are Ninety's Master settings.
				al.Add(Types.Config.Ninety.Master.Backup.instance);
				al.Add(Types.Config.Ninety.Master.Overcut.instance);
				al.Add(Types.Config.Ninety.Master.HeadAdjustment.instance);
				al.Add(Types.Config.Ninety.Master.Rotation.instance);
				al.Add(Types.Config.Ninety.Master.TangentThreshold.instance);
				return al;
			}

			/// <summary>
			/// Forwards to the static method, so reading it twice yields two distinct lists holding
			/// the same items.
			/// </summary>
			public ArrayList Leaves
			{
				get
				{
					return GetLeafSubtypes();
				}
			}

			/// <summary>
			/// Direct children only: Normal and then Ninety, in ordinal order.
			/// </summary>
			public static ArrayList GetChildren()
			{
				// Children are the shared instances, so a reference comparison with
				// Normal.instance holds for this list, unlike the new object a leaf's
				// GetLeafSubtypes returns.
				ArrayList al = new ArrayList();
				al.Add(Types.Config.Normal.instance);
				al.Add(Types.Config.Ninety.instance);
				return al;
			}

			public ArrayList Children
			{
				get
				{
					return GetChildren();
				}
			}
			public partial class Normal : MasterType
			{
				/// <summary>
				/// Normal is a direct child of Config and holds the groups below it; its constants
				/// follow the root's pattern one level deeper.
				/// </summary>
				public const String name      = "Normal";
				public const String fullName  = "Types.Config.Normal";
				public const String guidstring    = "af113e48-d86d-4c0c-a4e9-ccd7f68c6916";
				public static readonly System.Guid guid= new System.Guid("af113e48-d86d-4c0c-a4e9-ccd7f68c6916");
				/// <summary>
				/// Must equal Config's guid so that the Parent lookup finds the root.
				/// </summary>
				public static readonly System.Guid parentID  = new System.Guid("95ad465f-9506-498f-9872-9813a9e48af1");
				/// <summary>
				/// Counting starts at 0 here, while the root itself uses 1.
				/// </summary>
				public const long ordinal = 0L;
				public const String resourceID = "1081";

				/// <summary>
				/// Config.GetChildren adds this very object, so the root's child list and this
				/// field share one reference.
				/// </summary>
				public static Types.Config.Normal instance = new Types.Config.Normal();

				private Normal(){}

				public override String ToString()
				{
					return toString();
				}

				public static String toString()
				{
					return Localization.GetLocaleString(1081);
				}

				public String   Name      { get { return name;      }}
				public String   FullName  { get { return fullName;  }}
				public String   GuidString    { get { return guidstring;    }}
				public System.Guid Guid    { get { return guid;    }}
				public long     Ordinal   { get { return ordinal;   }}
				public System.Guid ParentID  { get { return parentID;  }}
				/// <summary>
				/// Keeps no reference to its parent; each read passes the string form of Config's
				/// Guid to TypeFromID and returns whatever that lookup gives.
				/// </summary>
				public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); }}
				public String	ResourceID	{ get { return resourceID; }}

				/// <summary>
				/// Two types match, Normal itself and Config; a type deeper down such as
				/// NormalBevel gives false, since IsA looks only up the tree.
				/// </summary>
				public bool IsA( Type t )
				{
					return ( t == typeof(Types.Config.Normal) || t == typeof(Types.Config) );
				}

				/// <summary>
				/// Matches the Normal block of Config.GetLeafSubtypes, so both lists must change
				/// together.
				/// </summary>
				public static ArrayList GetLeafSubtypes()
				{
					// Lists Normal's 71 leaves and none of Ninety's, using the shared instances,
					// in a new list on every call.
					ArrayList al = new ArrayList();
					al.Add(Types.Config.Normal.NormalBevel.ExteriorBackup.instance);
					al.Add(Types.Config.Normal.NormalBevel.ExteriorOvercut.instance);
					al.Add(Types.Config.Normal.NormalBevel.InteriorBackup.instance);
					al.Add(Types.Config.Normal.NormalBevel.InteriorOvercut.instance);
					al.Add(Types.Config.Normal.NormalBevel.OpeningAdjustment.instance);
					al.Add(Types.Config.Normal.NormalBevel.Rotation.instance);
					al.Add(Types.Config.Normal.ReverseBevel.ExteriorBackup.instance);
					al.Add(Types.Config.Normal.ReverseBevel.ExteriorOvercut.instance);
					al.Add(Types.Config.Normal.ReverseBevel.InteriorBackup.instance);
					al.Add(Types.Config.Normal.ReverseBevel.InteriorOvercut.instance);
					al.Add(Types.Config.Normal.ReverseBevel.OpeningAdjustment.instance);
					al.Add(Types.Config.Normal.ReverseBevel.Rotation.instance);
					al.Add(Types.Config.Normal.NormalDrop.ExteriorBackup.instance);
					al.Add(Types.Config.Normal.NormalDrop.ExteriorOvercut.instance);
					al.Add(Types.Config.Normal.NormalDrop.InteriorBackup.instance);
					al.Add(Types.Config.Normal.NormalDrop.InteriorOvercut.instance);
					al.Add(Types.Config.Normal.NormalDrop.OpeningAdjustment.instance);
					al.Add(Types.Config.Normal.NormalDrop.Rotation.instance);
					al.Add(Types.Config.Normal.ReverseDrop.ExteriorBackup.instance);
					al.Add(Types.Config.Normal.ReverseDrop.ExteriorOvercut.instance);
					al.Add(Types.Config.Normal.ReverseDrop.InteriorBackup.instance);
					al.Add(Types.Config.Normal.ReverseDrop.InteriorOvercut.instance);
					al.Add(Types.Config.Normal.ReverseDrop.OpeningAdjustment.instance);
					al.Add(Types.Config.Normal.ReverseDrop.Rotation.instance);
					al.Add(Types.Config.Normal.Outside.ExteriorBackup.instance);
					al.Add(Types.Config.Normal.Outside.ExteriorOvercut.instance);
					al.Add(Types.Config.Normal.Outside.InteriorBackup.instance);
					al.Add(Types.Config.Normal.Outside.InteriorOvercut.instance);
					al.Add(Types.Config.Normal.Outside.OpeningAdjustment.instance);
					// The five FromFront groups that follow repeat the five groups above, leaf for
					// leaf and in the same order.
					al.Add(Types.Config.Normal.NormalBevelFromFront.ExteriorBackup.instance);
					al.Add(Types.Config.Normal.NormalBevelFromFront.ExteriorOvercut.instance);
					al.Add(Types.Config.Normal.NormalBevelFromFront.InteriorBackup.instance);
					al.Add(Types.Config.Normal.NormalBevelFromFront.InteriorOvercut.instance);
					al.Add(Types.Config.Normal.NormalBevelFromFront.OpeningAdjustment.instance);
					al.Add(Types.Config.Normal.NormalBevelFromFront.Rotation.instance);
					al.Add(Types.Config.Normal.ReverseBevelFromFront.ExteriorBackup.instance);
					al.Add(Types.Config.Normal.ReverseBevelFromFront.ExteriorOvercut.instance);
					al.Add(Types.Config.Normal.ReverseBevelFromFront.InteriorBackup.instance);
					al.Add(Types.Config.Normal.ReverseBevelFromFront.InteriorOvercut.instance);
					al.Add(Types.Config.Normal.ReverseBevelFromFront.OpeningAdjustment.instance);
					al.Add(Types.Config.Normal.ReverseBevelFromFront.Rotation.instance);
					al.Add(Types.Config.Normal.NormalDropFromFront.ExteriorBackup.instance);
					al.Add(Types.Config.Normal.NormalDropFromFront.ExteriorOvercut.instance);
					al.Add(Types.Config.Normal.NormalDropFromFront.InteriorBackup.instance);
					al.Add(Types.Config.Normal.NormalDropFromFront.InteriorOvercut.instance);
					al.Add(Types.Config.Normal.NormalDropFromFront.OpeningAdjustment.instance);
					al.Add(Types.Config.Normal.NormalDropFromFront.Rotation.instance);
					al.Add(Types.Config.Normal.ReverseDropFromFront.ExteriorBackup.instance);
					al.Add(Types.Config.Normal.ReverseDropFromFront.ExteriorOvercut.instance);
					al.Add(Types.Config.Normal.ReverseDropFromFront.InteriorBackup.instance);
					al.Add(Types.Config.Normal.ReverseDropFromFront.InteriorOvercut.instance);
					al.Add(Types.Config.Normal.ReverseDropFromFront.OpeningAdjustment.instance);
					al.Add(Types.Config.Normal.ReverseDropFromFront.Rotation.instance);
					al.Add(Types.Config.Normal.OutsideFromFront.ExteriorBackup.instance);
					al.Add(Types.Config.Normal.OutsideFromFront.ExteriorOvercut.instance);
					al.Add(Types.Config.Normal.OutsideFromFront.InteriorBackup.instance);
					al.Add(Types.Config.Normal.OutsideFromFront.InteriorOvercut.instance);
					al.Add(Types.Config.Normal.OutsideFromFront.OpeningAdjustment.instance);
					// VGroove has OutsideRotation, InsideRotation and WidthAdjustment in place of
					// a single Rotation.
					al.Add(Types.Config.Normal.VGroove.ExteriorBackup.instance);
					al.Add(Types.Config.Normal.VGroove.ExteriorOvercut.instance);
					al.Add(Types.Config.Normal.VGroove.InteriorBackup.instance);
					al.Add(Types.Config.Normal.VGroove.InteriorOvercut.instance);
					al.Add(Types.Config.Normal.VGroove.OpeningAdjustment.instance);
					al.Add(Types.Config.Normal.VGroove.OutsideRotation.instance);
					al.Add(Types.Config.Normal.VGroove.InsideRotation.instance);
					al.Add(Types.Config.Normal.VGroove.WidthAdjustment.instance);
					// Master uses Backup and Overcut with no Exterior or Interior prefix, plus
					// HeadAdjustment and TangentThreshold.
					al.Add(Types.Config.Normal.Master.Backup.instance);
					al.Add(Types.Config.Normal.Master.Overcut.instance);
					al.Add(Types.Config.Normal.Master.HeadAdjustment.instance);
					al.Add(Types.Config.Normal.Master.Rotation.instance);
					al.Add(Types.Config.Normal.Master.TangentThreshold.instance);
					return al;
				}

				/// <summary>
				/// Like Config.Leaves, each read rebuilds the list through the static method.
				/// </summary>
				public ArrayList Leaves
				{
					get
					{
						return GetLeafSubtypes();
					}
				}

				/// <summary>
				/// Twelve groups in the order they are shown; each group's leaves follow the same
				/// order in GetLeafSubtypes.
				/// </summary>
				public static ArrayList GetChildren()
				{
					// Every group is added through its shared instance, so this list and Config's
					// leaf lists reach the same objects below.
					ArrayList al = new ArrayList();
					al.Add(Types.Config.Normal.NormalBevel.instance);
					al.Add(Types.Config.Normal.ReverseBevel.instance);
					al.Add(Types.Config.Normal.NormalDrop.instance);
					al.Add(Types.Config.Normal.ReverseDrop.instance);
					al.Add(Types.Config.Normal.Outside.instance);
					al.Add(Types.Config.Normal.NormalBevelFromFront.instance);
					al.Add(Types.Config.Normal.ReverseBevelFromFront.instance);
					al.Add(Types.Config.Normal.NormalDropFromFront.instance);
					al.Add(Types.Config.Normal.ReverseDropFromFront.instance);
					al.Add(Types.Config.Normal.OutsideFromFront.instance);
					al.Add(Types.Config.Normal.VGroove.instance);
					al.Add(Types.Config.Normal.Master.instance);
					return al;
				}

				public ArrayList Children
				{
					get
					{
						return GetChildren();
					}
				}
				public partial class NormalBevel : MasterType
				{
					/// <summary>
					/// A group node under Normal: it holds no setting value of its own and exists
					/// to hold the six leaves given in GetChildren.
					/// </summary>
					public const String name      = "NormalBevel";
					public const String fullName  = "Types.Config.Normal.NormalBevel";
					public const String guidstring    = "0ce0d2a6-5b4b-4efb-ac4e-8403ed8b8d19";
					public static readonly System.Guid guid= new System.Guid("0ce0d2a6-5b4b-4efb-ac4e-8403ed8b8d19");
					/// <summary>
					/// Must equal Normal's guid so that Parent and IsA describe the same place in
					/// the tree.
					/// </summary>
					public static readonly System.Guid parentID  = new System.Guid("af113e48-d86d-4c0c-a4e9-ccd7f68c6916");
					/// <summary>
					/// Ordinal 0 puts NormalBevel first among Normal's groups, matching its first
					/// place in Normal.GetChildren.
					/// </summary>
					public const long ordinal = 0L;
					public const String resourceID = "20096";

					/// <summary>
					/// This is the object Normal.GetChildren hands out for this group.
					/// </summary>
					public static Types.Config.Normal.NormalBevel instance = new Types.Config.Normal.NormalBevel();

					private NormalBevel(){}

					public override String ToString()
					{
						return toString();
					}

					public static String toString()
					{
						return Localization.GetLocaleString(20096);
					}

					public String   Name      { get { return name;      }}
					public String   FullName  { get { return fullName;  }}
					public String   GuidString    { get { return guidstring;    }}
					public System.Guid Guid    { get { return guid;    }}
					public long     Ordinal   { get { return ordinal;   }}
					public System.Guid ParentID  { get { return parentID;  }}
					public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); }}
					public String	ResourceID	{ get { return resourceID; }}

					/// <summary>
					/// Checks three levels, itself, Normal and Config;
					/// typeof(Types.Config.Normal.NormalBevel.ExteriorBackup) gives false, because
					/// a group does not match its own leaves.
					/// </summary>
					public bool IsA( Type t )
					{
						return ( t == typeof(Types.Config.Normal.NormalBevel) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config) );
					}

					/// <summary>
					/// Since every child here is a leaf, this returns the same six objects as
					/// GetChildren, and Normal and Config copy the same six entries into their own
					/// lists.
					/// </summary>
					public static ArrayList GetLeafSubtypes()
					{
						ArrayList al = new ArrayList();
						al.Add(Types.Config.Normal.NormalBevel.ExteriorBackup.instance);
						al.Add(Types.Config.Normal.NormalBevel.ExteriorOvercut.instance);
						al.Add(Types.Config.Normal.NormalBevel.InteriorBackup.instance);
						al.Add(Types.Config.Normal.NormalBevel.InteriorOvercut.instance);
						al.Add(Types.Config.Normal.NormalBevel.OpeningAdjustment.instance);
						al.Add(Types.Config.Normal.NormalBevel.Rotation.instance);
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
					/// At this level the children are the leaves, so this list and GetLeafSubtypes
					/// must hold the same items in the same order.
					/// </summary>
					public static ArrayList GetChildren()
					{
						ArrayList al = new ArrayList();
						al.Add(Types.Config.Normal.NormalBevel.ExteriorBackup.instance);
						al.Add(Types.Config.Normal.NormalBevel.ExteriorOvercut.instance);
						al.Add(Types.Config.Normal.NormalBevel.InteriorBackup.instance);
						al.Add(Types.Config.Normal.NormalBevel.InteriorOvercut.instance);
						al.Add(Types.Config.Normal.NormalBevel.OpeningAdjustment.instance);
						al.Add(Types.Config.Normal.NormalBevel.Rotation.instance);
						return al;
					}

					public ArrayList Children
					{
						get
						{
							return GetChildren();
						}
					}
					/// <summary>
					/// A single setting; its Guid is the key, and its ordinal 0 puts it first
					/// inside NormalBevel.
					/// </summary>
					public class ExteriorBackup : MasterType
					{
						/// <summary>
						/// Leaf names repeat across groups, so the full name, not the short name,
						/// tells the ExteriorBackup under NormalBevel apart from the one under
						/// ReverseBevel.
						/// </summary>
						public const String name      = "ExteriorBackup";
						public const String fullName  = "Types.Config.Normal.NormalBevel.ExteriorBackup";
						/// <summary>
						/// Same value as the guid field below in text form; a change to one must be
						/// copied to the other.
						/// </summary>
						public const String guidstring    = "9cc1446e-88fd-47cc-9eb7-3ac1a751002f";
						public static readonly System.Guid guid= new System.Guid("9cc1446e-88fd-47cc-9eb7-3ac1a751002f");
						/// <summary>
						/// Parent is NormalBevel, whose Guid is the one given above.
						/// </summary>
						public static readonly System.Guid parentID  = new System.Guid("0ce0d2a6-5b4b-4efb-ac4e-8403ed8b8d19");
						public const long ordinal = 0L;
						public const String resourceID = "20097";

						/// <summary>
						/// The object held in the group, Normal and Config lists; GetLeafSubtypes
						/// below builds a separate one, so a reference check between the two gives
						/// false.
						/// </summary>
						public static Types.Config.Normal.NormalBevel.ExteriorBackup instance = new Types.Config.Normal.NormalBevel.ExteriorBackup();

						/// <summary>
						/// Private, yet the class itself still calls it in GetLeafSubtypes, which
						/// is why that method can build new objects.
						/// </summary>
						private ExteriorBackup(){}

						public override String ToString()
						{
							return toString();
						}

						public static String toString()
						{
							return Localization.GetLocaleString(20097);
						}

						public String   Name      { get { return name;      }}
						public String   FullName  { get { return fullName;  }}
						public String   GuidString    { get { return guidstring;    }}
						public System.Guid Guid    { get { return guid;    }}
						public long     Ordinal   { get { return ordinal;   }}
						public System.Guid ParentID  { get { return parentID;  }}
						/// <summary>
						/// Looks up NormalBevel's Guid through TypeFromID on every read.
						/// </summary>
						public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); }}
						public String	ResourceID	{ get { return resourceID; }}

						public bool IsA( Type t )
						{
							// Matches its own type and all three ancestors up to Config.
							return ( t == typeof(Types.Config.Normal.NormalBevel.ExteriorBackup) || t == typeof(Types.Config.Normal.NormalBevel) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config) );
						}

						/// <summary>
						/// A leaf's leaf list holds one item, an object of the leaf itself.
						/// </summary>
						public static ArrayList GetLeafSubtypes()
						{
							ArrayList al = new ArrayList();
							// Each call builds a new object and does not reuse the shared
							// instance.
							al.Add(new Types.Config.Normal.NormalBevel.ExteriorBackup());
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
						/// A leaf has no children; the empty list is new on each call, so a caller
						/// may add to it without changing what later calls return.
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

					public partial class ExteriorOvercut : MasterType
					{
						/// <summary>
						/// The second leaf of NormalBevel, built like ExteriorBackup; its constants
						/// here differ from ExteriorBackup's in name, full name, Guid text, ordinal
						/// 1 and resource 20098.
						/// </summary>
						public const String name      = "ExteriorOvercut";
						public const String fullName  = "Types.Config.Normal.NormalBevel.ExteriorOvercut";
						public const String guidstring    = "29daffe8-e7f7-46f0-8d42-d70f36fc40fd";
						public const long ordinal = 1L;
						public const String resourceID = "20098";

						/// <summary>
						/// As in the sibling leaf, the private constructor keeps creation inside
						/// the class and the types around it.
						/// </summary>
						private ExteriorOvercut(){}

						public override String ToString()
						{
							return toString();
						}

						public static String toString()
						{
							return Localization.GetLocaleString(20098);
						}

						public String   Name      { get { return name;      }}
						public String   FullName  { get { return fullName;  }}
						public String   GuidString    { get { return guidstring;    }}
						/// <summary>
						/// Reads guid and parentID, and Config's lists read its instance; none of
						/// those is declared in this file, so they come from another part of this
						/// partial class.
						/// </summary>
						public System.Guid Guid    { get { return guid;    }}
						public long     Ordinal   { get { return ordinal;   }}
						public System.Guid ParentID  { get { return parentID;  }}
						public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); }}
						public String	ResourceID	{ get { return resourceID; }}

						/// <summary>
						/// Matches the same three ancestors as ExteriorBackup but its own type in
						/// place of ExteriorBackup's, so the two sibling leaves never match each
						/// other.
						/// </summary>
						public bool IsA( Type t )
						{
							return ( t == typeof(Types.Config.Normal.NormalBevel.ExteriorOvercut) || t == typeof(Types.Config.Normal.NormalBevel) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config) );
						}
					}

				}

			}

		}

	}
}
