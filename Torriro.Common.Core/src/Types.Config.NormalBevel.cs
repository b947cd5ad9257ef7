/*
 * Defines part of a fixed tree of configuration type descriptors under Types.Config.Normal: the
 * NormalBevel, ReverseBevel and NormalDrop groups and their leaf kinds, such as backups, overcuts,
 * an opening adjustment and a rotation. Each descriptor is a MasterType with a private constructor
 * and one static instance, and it carries a constant name, full path, GUID, ordinal and the number
 * of a localized label. The tree is walked through IDs and lists. Parent turns the stored parent
 * GUID back into a descriptor through Types.TypeFromID, while GetChildren and GetLeafSubtypes
 * build fresh ArrayLists of the descriptors below a node. IsA answers ancestry by comparing a Type
 * against the fixed chain of enclosing classes.
 */
using System;
using System.Collections;
using System.Resources;

using System.CodeDom.Compiler;

namespace Torriro.Common.Core
{
	public abstract partial class Types
	{
		public partial class Config : MasterType
		{
			public partial class Normal : MasterType
			{
				public partial class NormalBevel : MasterType
				{
					public partial class ExteriorOvercut : MasterType
					{
						/// <summary>
						/// A leaf counts as its own single leaf subtype, so the list always has
						/// exactly one entry. That entry is a new object built with the private
						/// constructor, not the shared instance field, so a reference comparison
						/// against instance does not match it. Code that needs identity should
						/// compare Guid or the runtime type.
						/// </summary>
						public static ArrayList GetLeafSubtypes()
						{
							ArrayList list = new ArrayList();

							list.Add(new ExteriorOvercut());

							return list;
						}

						/// <summary>
						/// Calls GetLeafSubtypes on every read, so each read returns a new list.
						/// Changing the returned list has no effect on later reads.
						/// </summary>
						public ArrayList Leaves
						{
							get { return GetLeafSubtypes(); }
						}

						/// <summary>
						/// A leaf has no children, so this returns an empty list rather than null,
						/// and callers can enumerate it without a check.
						/// </summary>
						public static ArrayList GetChildren()
						{
							ArrayList list = new ArrayList();

							// no children
							return list;
						}

						public ArrayList Children
						{
							get { return GetChildren(); }
						}

						/// <summary>
						/// The shared descriptor. Static field initializers run in declaration
						/// order, so this object is built before guid and parentID below are
						/// assigned. The constructor must not read those fields, or it would see
						/// Guid.Empty.
						/// </summary>
						public static ExteriorOvercut instance = new ExteriorOvercut();
						public static readonly Guid guid = new Guid("29daffe8-e7f7-46f0-8d42-d70f36fc40fd");
						/// <summary>
						/// The parent GUID shared by every NormalBevel leaf in this file. Parent
						/// passes its text form to Types.TypeFromID.
						/// </summary>
						public static readonly Guid parentID = new Guid("0ce0d2a6-5b4b-4efb-ac4e-8403ed8b8d19");
					}

					/// <summary>
					/// A NormalBevel leaf. Its members follow the same shape as every other leaf
					/// here and differ only in the constants: name, path, GUID, ordinal and label
					/// number.
					/// </summary>
					public class InteriorBackup : MasterType
					{
						/// <summary>
						/// The last segment of fullName. The same short name recurs under
						/// ReverseBevel, so only fullName, the GUID or the type tells the two
						/// apart.
						/// </summary>
						public const string name = "InteriorBackup";
						public const string fullName = "Types.Config.Normal.NormalBevel.InteriorBackup";
						/// <summary>
						/// The text form of guid below. The two must name the same value, because
						/// GuidString and Guid are read separately.
						/// </summary>
						public const string guidstring = "7eae2bca-de1f-43b3-a922-240178bd1975";
						/// <summary>
						/// The position among its siblings. The NormalBevel leaves shown here use 2
						/// through 5.
						/// </summary>
						public const long ordinal = 2;

						/// <summary>
						/// Private, so outside code cannot create descriptors. Objects come only
						/// from the static instance field and from GetLeafSubtypes.
						/// </summary>
						private InteriorBackup()
						{
						}

						/// <summary>
						/// The display text comes from the localized label, not from name, so it
						/// follows the current locale.
						/// </summary>
						public override string ToString()
						{
							return toString();
						}

						/// <summary>
						/// Looks up label 20099. resourceID below holds the same number as text,
						/// and the two must be changed together.
						/// </summary>
						public static string toString()
						{
							return Localization.GetLocaleString(20099);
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

						/// <summary>
						/// Resolved again on every read: parentID is turned into its standard
						/// lower-case hyphenated text and passed to Types.TypeFromID. Nothing is
						/// cached here.
						/// </summary>
						public MasterType Parent
						{
							get { return Types.TypeFromID(parentID.ToString()); }
						}

						public const string resourceID = "20099";

						public string ResourceID
						{
							get { return resourceID; }
						}

						/// <summary>
						/// Uses exact Type equality against this class and its three enclosing
						/// classes, with no inheritance walk. IsA(typeof(Types.Config.Normal)) is
						/// true. IsA(typeof(Types.Config.Normal.ReverseBevel)) and
						/// IsA(typeof(MasterType)) are false, and a null argument matches nothing.
						/// </summary>
						public bool IsA(Type t)
						{
							return t == typeof(Types.Config.Normal.NormalBevel.InteriorBackup) || t == typeof(Types.Config.Normal.NormalBevel) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
						}

						/// <summary>
						/// Returns a one-entry list holding a freshly constructed InteriorBackup,
						/// distinct from instance.
						/// </summary>
						public static ArrayList GetLeafSubtypes()
						{
							ArrayList list = new ArrayList();

							list.Add(new InteriorBackup());

							return list;
						}

						public ArrayList Leaves
						{
							get { return GetLeafSubtypes(); }
						}

						/// <summary>
						/// Always empty, because this leaf has nothing beneath it.
						/// </summary>
						public static ArrayList GetChildren()
						{
							ArrayList list = new ArrayList();

							// no children
							return list;
						}

						public ArrayList Children
						{
							get { return GetChildren(); }
						}

						/// <summary>
						/// Built before guid and parentID are assigned, because of declaration
						/// order, so the constructor has to stay free of reads of them.
						/// </summary>
						public static InteriorBackup instance = new InteriorBackup();
						public static readonly Guid guid = new Guid("7eae2bca-de1f-43b3-a922-240178bd1975");
						/// <summary>
						/// Matches the parentID of the other NormalBevel leaves, so all of them
						/// resolve to the same parent.
						/// </summary>
						public static readonly Guid parentID = new Guid("0ce0d2a6-5b4b-4efb-ac4e-8403ed8b8d19");
					}

					/// <summary>
					/// NormalBevel leaf with ordinal 3 and label 20100. Apart from those values it
					/// repeats the leaf pattern above.
					/// </summary>
					public class InteriorOvercut : MasterType
					{
						public const string name = "InteriorOvercut";
						public const string fullName = "Types.Config.Normal.NormalBevel.InteriorOvercut";
						public const string guidstring = "a6e2f71d-a852-4ce2-ac86-3e7463329348";
						public const long ordinal = 3;

						/// <summary>
						/// Private, so the only objects are instance and the copies built by
						/// GetLeafSubtypes.
						/// </summary>
						private InteriorOvercut()
						{
						}

						public override string ToString()
						{
							return toString();
						}

						public static string toString()
						{
							// The label number must stay in step with resourceID, which is
							// "20100".
							return Localization.GetLocaleString(20100);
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
							// Looks the parent up on each read through Types.TypeFromID, using the
							// text of parentID.
							get { return Types.TypeFromID(parentID.ToString()); }
						}

						public const string resourceID = "20100";

						public string ResourceID
						{
							get { return resourceID; }
						}

						public bool IsA(Type t)
						{
							// The chain is this class, NormalBevel, Normal and Config. A sibling
							// leaf or a ReverseBevel type gives false.
							return t == typeof(Types.Config.Normal.NormalBevel.InteriorOvercut) || t == typeof(Types.Config.Normal.NormalBevel) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
						}

						public static ArrayList GetLeafSubtypes()
						{
							ArrayList list = new ArrayList();

							// A new object each call, not the shared instance.
							list.Add(new InteriorOvercut());

							return list;
						}

						public ArrayList Leaves
						{
							get { return GetLeafSubtypes(); }
						}

						public static ArrayList GetChildren()
						{
							ArrayList list = new ArrayList();

							// no children
							return list;
						}

						public ArrayList Children
						{
							get { return GetChildren(); }
						}

						/// <summary>
						/// The shared descriptor. It is created before guid and parentID in static
						/// initialization order.
						/// </summary>
						public static InteriorOvercut instance = new InteriorOvercut();
						public static readonly Guid guid = new Guid("a6e2f71d-a852-4ce2-ac86-3e7463329348");
						public static readonly Guid parentID = new Guid("0ce0d2a6-5b4b-4efb-ac4e-8403ed8b8d19");
					}

					/// <summary>
					/// NormalBevel leaf with ordinal 4 and label 20101.
					/// </summary>
					public class OpeningAdjustment : MasterType
					{
						public const string name = "OpeningAdjustment";
						public const string fullName = "Types.Config.Normal.NormalBevel.OpeningAdjustment";
						public const string guidstring = "8657ea8d-1e91-453a-a6b0-5c53ad1f33ba";
						public const long ordinal = 4;

						private OpeningAdjustment()
						{
						}

						public override string ToString()
						{
							return toString();
						}

						public static string toString()
						{
							// Fetches the localized label whose number resourceID also records as
							// text.
							return Localization.GetLocaleString(20101);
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

						public const string resourceID = "20101";

						public string ResourceID
						{
							get { return resourceID; }
						}

						public bool IsA(Type t)
						{
							// Exact matches only, so a derived or unrelated Type returns false
							// even if it is assignable to MasterType.
							return t == typeof(Types.Config.Normal.NormalBevel.OpeningAdjustment) || t == typeof(Types.Config.Normal.NormalBevel) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
						}

						public static ArrayList GetLeafSubtypes()
						{
							ArrayList list = new ArrayList();

							// The single leaf entry is a fresh OpeningAdjustment made with the
							// private constructor.
							list.Add(new OpeningAdjustment());

							return list;
						}

						public ArrayList Leaves
						{
							get { return GetLeafSubtypes(); }
						}

						public static ArrayList GetChildren()
						{
							ArrayList list = new ArrayList();

							// no children
							return list;
						}

						public ArrayList Children
						{
							get { return GetChildren(); }
						}

						/// <summary>
						/// The static instance is built ahead of guid and parentID, so the
						/// constructor must leave them alone.
						/// </summary>
						public static OpeningAdjustment instance = new OpeningAdjustment();
						public static readonly Guid guid = new Guid("8657ea8d-1e91-453a-a6b0-5c53ad1f33ba");
						public static readonly Guid parentID = new Guid("0ce0d2a6-5b4b-4efb-ac4e-8403ed8b8d19");
					}

					/// <summary>
					/// NormalBevel leaf with ordinal 5. Its label 1115 is shared with
					/// ReverseBevel.Rotation, so both show the same text while keeping different
					/// GUIDs and paths.
					/// </summary>
					public class Rotation : MasterType
					{
						public const string name = "Rotation";
						public const string fullName = "Types.Config.Normal.NormalBevel.Rotation";
						public const string guidstring = "8ec4c42f-16db-44f5-8193-02a9f632b8aa";
						public const long ordinal = 5;

						private Rotation()
						{
						}

						public override string ToString()
						{
							return toString();
						}

						public static string toString()
						{
							// Label 1115 lies outside the 20000 range the other leaves use.
							// resourceID is set to match.
							return Localization.GetLocaleString(1115);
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

						public const string resourceID = "1115";

						public string ResourceID
						{
							get { return resourceID; }
						}

						public bool IsA(Type t)
						{
							// The test runs upward only.
							// Rotation.IsA(typeof(Types.Config.Normal.NormalBevel)) is true, but
							// the reverse question cannot be asked of the group.
							return t == typeof(Types.Config.Normal.NormalBevel.Rotation) || t == typeof(Types.Config.Normal.NormalBevel) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
						}

						public static ArrayList GetLeafSubtypes()
						{
							ArrayList list = new ArrayList();

							// A new Rotation object, not the shared instance.
							list.Add(new Rotation());

							return list;
						}

						public ArrayList Leaves
						{
							get { return GetLeafSubtypes(); }
						}

						public static ArrayList GetChildren()
						{
							ArrayList list = new ArrayList();

							// no children
							return list;
						}

						public ArrayList Children
						{
							get { return GetChildren(); }
						}

						/// <summary>
						/// The shared descriptor, created before the GUID fields below.
						/// </summary>
						public static Rotation instance = new Rotation();
						public static readonly Guid guid = new Guid("8ec4c42f-16db-44f5-8193-02a9f632b8aa");
						public static readonly Guid parentID = new Guid("0ce0d2a6-5b4b-4efb-ac4e-8403ed8b8d19");
					}
				}

				/// <summary>
				/// Group node with six leaf kinds, ordinals 0 through 5, whose parentID fields all
				/// equal this node's guid. Its own members follow the leaf pattern, but its lists
				/// hold the leaves' shared instances instead of new objects.
				/// </summary>
				public class ReverseBevel : MasterType
				{
					/// <summary>
					/// ReverseBevel leaf with ordinal 0 and label 20132.
					/// </summary>
					public class ExteriorBackup : MasterType
					{
						public const string name = "ExteriorBackup";
						public const string fullName = "Types.Config.Normal.ReverseBevel.ExteriorBackup";
						public const string guidstring = "41527a14-0e22-4857-85fc-aaa06d6e593b";
						public const long ordinal = 0;

						/// <summary>
						/// Private, so instances come only from instance and GetLeafSubtypes.
						/// </summary>
						private ExteriorBackup()
						{
						}

						public override string ToString()
						{
							return toString();
						}

						public static string toString()
						{
							// Label 20132. resourceID repeats the number as text and must match
							// it.
							return Localization.GetLocaleString(20132);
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
							// Resolves through 2ddca8b9-…, which is ReverseBevel's own guid, so
							// this yields whatever Types.TypeFromID maps to that group.
							get { return Types.TypeFromID(parentID.ToString()); }
						}

						public const string resourceID = "20132";

						public string ResourceID
						{
							get { return resourceID; }
						}

						public bool IsA(Type t)
						{
							// The chain is this class, ReverseBevel, Normal and Config.
							return t == typeof(Types.Config.Normal.ReverseBevel.ExteriorBackup) || t == typeof(Types.Config.Normal.ReverseBevel) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
						}

						public static ArrayList GetLeafSubtypes()
						{
							ArrayList list = new ArrayList();

							// One fresh ExteriorBackup, distinct from the shared instance.
							list.Add(new ExteriorBackup());

							return list;
						}

						public ArrayList Leaves
						{
							get { return GetLeafSubtypes(); }
						}

						public static ArrayList GetChildren()
						{
							ArrayList list = new ArrayList();

							// no children
							return list;
						}

						public ArrayList Children
						{
							get { return GetChildren(); }
						}

						/// <summary>
						/// Static initializers run top to bottom, so this object exists before guid
						/// and parentID are set.
						/// </summary>
						public static ExteriorBackup instance = new ExteriorBackup();
						public static readonly Guid guid = new Guid("41527a14-0e22-4857-85fc-aaa06d6e593b");
						/// <summary>
						/// Equal to ReverseBevel.guid, which ties each leaf in this group to its
						/// parent through the GUID rather than through the nesting.
						/// </summary>
						public static readonly Guid parentID = new Guid("2ddca8b9-5716-43f6-a714-05aac2fc52e5");
					}

					/// <summary>
					/// Shares its short name with NormalBevel.ExteriorOvercut but is a separate
					/// type with its own GUID. IsA tells the two apart by typeof.
					/// </summary>
					public class ExteriorOvercut : MasterType
					{
						public const string name = "ExteriorOvercut";
						public const string fullName = "Types.Config.Normal.ReverseBevel.ExteriorOvercut";
						public const string guidstring = "a2c2250d-f7e5-480e-9d61-50d0add701eb";
						/// <summary>
						/// Ordinal 1, matching its second place in ReverseBevel's lists.
						/// </summary>
						public const long ordinal = 1;

						private ExteriorOvercut()
						{
						}

						public override string ToString()
						{
							return toString();
						}

						public static string toString()
						{
							// Label 20133. resourceID must carry the same number as text.
							return Localization.GetLocaleString(20133);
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

						public const string resourceID = "20133";

						public string ResourceID
						{
							get { return resourceID; }
						}

						public bool IsA(Type t)
						{
							// A NormalBevel.ExteriorOvercut Type does not match here, because the
							// comparisons use the fully qualified ReverseBevel path.
							return t == typeof(Types.Config.Normal.ReverseBevel.ExteriorOvercut) || t == typeof(Types.Config.Normal.ReverseBevel) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
						}

						public static ArrayList GetLeafSubtypes()
						{
							ArrayList list = new ArrayList();

							// The list holds a new object, not instance.
							list.Add(new ExteriorOvercut());

							return list;
						}

						public ArrayList Leaves
						{
							get { return GetLeafSubtypes(); }
						}

						public static ArrayList GetChildren()
						{
							ArrayList list = new ArrayList();

							// no children
							return list;
						}

						public ArrayList Children
						{
							get { return GetChildren(); }
						}

						/// <summary>
						/// The shared descriptor, built before its GUID fields.
						/// </summary>
						public static ExteriorOvercut instance = new ExteriorOvercut();
						public static readonly Guid guid = new Guid("a2c2250d-f7e5-480e-9d61-50d0add701eb");
						public static readonly Guid parentID = new Guid("2ddca8b9-5716-43f6-a714-05aac2fc52e5");
					}

					/// <summary>
					/// ReverseBevel leaf with ordinal 2 and label 20134.
					/// </summary>
					public class InteriorBackup : MasterType
					{
						public const string name = "InteriorBackup";
						public const string fullName = "Types.Config.Normal.ReverseBevel.InteriorBackup";
						public const string guidstring = "58dc9447-a645-4277-b78e-bd891d477560";
						public const long ordinal = 2;

						private InteriorBackup()
						{
						}

						public override string ToString()
						{
							return toString();
						}

						public static string toString()
						{
							// Reads the localized text for label 20134.
							return Localization.GetLocaleString(20134);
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

						public const string resourceID = "20134";

						public string ResourceID
						{
							get { return resourceID; }
						}

						public bool IsA(Type t)
						{
							// Four exact comparisons, so unrelated, sibling or null arguments
							// return false.
							return t == typeof(Types.Config.Normal.ReverseBevel.InteriorBackup) || t == typeof(Types.Config.Normal.ReverseBevel) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
						}

						public static ArrayList GetLeafSubtypes()
						{
							ArrayList list = new ArrayList();

							list.Add(new InteriorBackup());

							return list;
						}

						public ArrayList Leaves
						{
							get { return GetLeafSubtypes(); }
						}

						public static ArrayList GetChildren()
						{
							ArrayList list = new ArrayList();

							// no children
							return list;
						}

						public ArrayList Children
						{
							get { return GetChildren(); }
						}

						/// <summary>
						/// Created ahead of guid and parentID in declaration order.
						/// </summary>
						public static InteriorBackup instance = new InteriorBackup();
						public static readonly Guid guid = new Guid("58dc9447-a645-4277-b78e-bd891d477560");
						public static readonly Guid parentID = new Guid("2ddca8b9-5716-43f6-a714-05aac2fc52e5");
					}

					/// <summary>
					/// ReverseBevel leaf with ordinal 3 and label 20135.
					/// </summary>
					public class InteriorOvercut : MasterType
					{
						public const string name = "InteriorOvercut";
						public const string fullName = "Types.Config.Normal.ReverseBevel.InteriorOvercut";
						public const string guidstring = "386a0f57-3f25-4f66-9f4b-6c2c82f371b1";
						public const long ordinal = 3;

						private InteriorOvercut()
						{
						}

						public override string ToString()
						{
							return toString();
						}

						public static string toString()
						{
							// Reads the localized text for label 20135, the number resourceID
							// repeats.
							return Localization.GetLocaleString(20135);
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

						public const string resourceID = "20135";

						public string ResourceID
						{
							get { return resourceID; }
						}

						public bool IsA(Type t)
						{
							return t == typeof(Types.Config.Normal.ReverseBevel.InteriorOvercut) || t == typeof(Types.Config.Normal.ReverseBevel) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
						}

						public static ArrayList GetLeafSubtypes()
						{
							ArrayList list = new ArrayList();

							// The list holds a fresh copy, not the shared instance.
							list.Add(new InteriorOvercut());

							return list;
						}

						public ArrayList Leaves
						{
							get { return GetLeafSubtypes(); }
						}

						public static ArrayList GetChildren()
						{
							ArrayList list = new ArrayList();

							// no children
							return list;
						}

						public ArrayList Children
						{
							get { return GetChildren(); }
						}

						public static InteriorOvercut instance = new InteriorOvercut();
						public static readonly Guid guid = new Guid("386a0f57-3f25-4f66-9f4b-6c2c82f371b1");
						public static readonly Guid parentID = new Guid("2ddca8b9-5716-43f6-a714-05aac2fc52e5");
					}

					/// <summary>
					/// ReverseBevel leaf with ordinal 4 and label 20136.
					/// </summary>
					public class OpeningAdjustment : MasterType
					{
						public const string name = "OpeningAdjustment";
						public const string fullName = "Types.Config.Normal.ReverseBevel.OpeningAdjustment";
						public const string guidstring = "e5222580-be47-48c7-bbfb-6181255df778";
						public const long ordinal = 4;

						private OpeningAdjustment()
						{
						}

						public override string ToString()
						{
							return toString();
						}

						public static string toString()
						{
							// Reads the localized text for label 20136.
							return Localization.GetLocaleString(20136);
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

						public const string resourceID = "20136";

						public string ResourceID
						{
							get { return resourceID; }
						}

						public bool IsA(Type t)
						{
							// Ancestors are checked by exact Type, not by assignability.
							return t == typeof(Types.Config.Normal.ReverseBevel.OpeningAdjustment) || t == typeof(Types.Config.Normal.ReverseBevel) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
						}

						public static ArrayList GetLeafSubtypes()
						{
							ArrayList list = new ArrayList();

							list.Add(new OpeningAdjustment());

							return list;
						}

						public ArrayList Leaves
						{
							get { return GetLeafSubtypes(); }
						}

						public static ArrayList GetChildren()
						{
							ArrayList list = new ArrayList();

							// no children
							return list;
						}

						public ArrayList Children
						{
							get { return GetChildren(); }
						}

						public static OpeningAdjustment instance = new OpeningAdjustment();
						public static readonly Guid guid = new Guid("e5222580-be47-48c7-bbfb-6181255df778");
						public static readonly Guid parentID = new Guid("2ddca8b9-5716-43f6-a714-05aac2fc52e5");
					}

					/// <summary>
					/// ReverseBevel leaf with ordinal 5. Its label 1115 is the same one
					/// NormalBevel.Rotation uses.
					/// </summary>
					public class Rotation : MasterType
					{
						public const string name = "Rotation";
						public const string fullName = "Types.Config.Normal.ReverseBevel.Rotation";
						public const string guidstring = "6ae96364-ae60-4e0e-88fe-124ce40bce63";
						public const long ordinal = 5;

						private Rotation()
						{
						}

						public override string ToString()
						{
							return toString();
						}

						public static string toString()
						{
							// Shares label 1115 with the NormalBevel Rotation, so ToString returns
							// the same text for both.
							return Localization.GetLocaleString(1115);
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

						public const string resourceID = "1115";

						public string ResourceID
						{
							get { return resourceID; }
						}

						public bool IsA(Type t)
						{
							return t == typeof(Types.Config.Normal.ReverseBevel.Rotation) || t == typeof(Types.Config.Normal.ReverseBevel) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
						}

						public static ArrayList GetLeafSubtypes()
						{
							ArrayList list = new ArrayList();

							// One new Rotation object, not the shared instance.
							list.Add(new Rotation());

							return list;
						}

						public ArrayList Leaves
						{
							get { return GetLeafSubtypes(); }
						}

						public static ArrayList GetChildren()
						{
							ArrayList list = new ArrayList();

							// no children
							return list;
						}

						public ArrayList Children
						{
							get { return GetChildren(); }
						}

						/// <summary>
						/// The shared descriptor, built before guid and parentID.
						/// </summary>
						public static Rotation instance = new Rotation();
						public static readonly Guid guid = new Guid("6ae96364-ae60-4e0e-88fe-124ce40bce63");
						public static readonly Guid parentID = new Guid("2ddca8b9-5716-43f6-a714-05aac2fc52e5");
					}

					/// <summary>
					/// The group's own identity constants. The leaves' fullName values extend this
					/// path by one segment.
					/// </summary>
					public const string name = "ReverseBevel";
					public const string fullName = "Types.Config.Normal.ReverseBevel";
					public const string guidstring = "2ddca8b9-5716-43f6-a714-05aac2fc52e5";
					/// <summary>
					/// Ordinal 0 among this group's siblings. NormalDrop uses 2.
					/// </summary>
					public const long ordinal = 0;

					/// <summary>
					/// Private, so instance is the only ReverseBevel object.
					/// </summary>
					private ReverseBevel()
					{
					}

					public override string ToString()
					{
						return toString();
					}

					public static string toString()
					{
						// Label 20131. The leaves use 20132 to 20136, plus 1115 for Rotation.
						return Localization.GetLocaleString(20131);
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
						// Resolves the shared parent GUID through Types.TypeFromID on every read.
						get { return Types.TypeFromID(parentID.ToString()); }
					}

					public const string resourceID = "20131";

					public string ResourceID
					{
						get { return resourceID; }
					}

					public bool IsA(Type t)
					{
						// Only three checks, because a group sits one level above its leaves.
						// Passing a leaf type such as ReverseBevel.Rotation returns false, since
						// the test goes upward only.
						return t == typeof(Types.Config.Normal.ReverseBevel) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
					}

					/// <summary>
					/// Reads each nested class's static instance, which triggers that class's
					/// static initialization on first use. The list therefore holds the shared
					/// descriptors in ordinal order 0 to 5. A new ArrayList is built on each call,
					/// so callers may change it.
					/// </summary>
					public static ArrayList GetLeafSubtypes()
					{
						ArrayList list = new ArrayList();

						list.Add(ExteriorBackup.instance);
						list.Add(ExteriorOvercut.instance);
						list.Add(InteriorBackup.instance);
						list.Add(InteriorOvercut.instance);
						list.Add(OpeningAdjustment.instance);
						list.Add(Rotation.instance);

						return list;
					}

					public ArrayList Leaves
					{
						get { return GetLeafSubtypes(); }
					}

					/// <summary>
					/// Returns the same six entries as GetLeafSubtypes because the tree below this
					/// node is one level deep. If a leaf gained children, the two lists would have
					/// to diverge.
					/// </summary>
					public static ArrayList GetChildren()
					{
						ArrayList list = new ArrayList();

						list.Add(ExteriorBackup.instance);
						list.Add(ExteriorOvercut.instance);
						list.Add(InteriorBackup.instance);
						list.Add(InteriorOvercut.instance);
						list.Add(OpeningAdjustment.instance);
						list.Add(Rotation.instance);

						return list;
					}

					public ArrayList Children
					{
						get { return GetChildren(); }
					}

					/// <summary>
					/// The single ReverseBevel object that other code reaches through this field.
					/// </summary>
					public static ReverseBevel instance = new ReverseBevel();
					public static readonly Guid guid = new Guid("2ddca8b9-5716-43f6-a714-05aac2fc52e5");
					/// <summary>
					/// Same parentID as NormalDrop, so the two groups resolve to one parent.
					/// </summary>
					public static readonly Guid parentID = new Guid("af113e48-d86d-4c0c-a4e9-ccd7f68c6916");
				}

				public partial class NormalDrop : MasterType
				{
					public partial class ExteriorBackup : MasterType
					{
						/// <summary>
						/// Identity constants for the NormalDrop variant of ExteriorBackup: ordinal
						/// 0 and label 20109. The short name repeats under ReverseBevel.
						/// </summary>
						public const string name = "ExteriorBackup";
						public const string fullName = "Types.Config.Normal.NormalDrop.ExteriorBackup";
						/// <summary>
						/// The text form of this leaf's GUID. It differs from
						/// ReverseBevel.ExteriorBackup's, which keeps the two distinguishable when
						/// looked up by ID.
						/// </summary>
						public const string guidstring = "a8bc8834-787d-4407-bafc-12935f5fb895";
						public const long ordinal = 0;

						/// <summary>
						/// Private, like the other descriptors, so callers go through the shared
						/// instance.
						/// </summary>
						private ExteriorBackup()
						{
						}

						public override string ToString()
						{
							return toString();
						}

						public static string toString()
						{
							// Reads the localized text for label 20109, whose number resourceID
							// stores as text.
							return Localization.GetLocaleString(20109);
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
							// Parent is looked up by GUID on every read rather than taken from the
							// enclosing class.
							get { return Types.TypeFromID(parentID.ToString()); }
						}

						public const string resourceID = "20109";
					}

					/// <summary>
					/// NormalDrop group constants. The group has ordinal 2 among its siblings.
					/// </summary>
					public const string name = "NormalDrop";
					public const string fullName = "Types.Config.Normal.NormalDrop";
					public const string guidstring = "5767b866-bc5f-4f5f-a291-3f97b55f17fb";
					public const long ordinal = 2;

					private NormalDrop()
					{
					}

					public override string ToString()
					{
						return toString();
					}

					public static string toString()
					{
						// Label 20108, one below its ExteriorBackup leaf's 20109.
						return Localization.GetLocaleString(20108);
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
						// Resolves the same parent GUID as ReverseBevel through Types.TypeFromID.
						get { return Types.TypeFromID(parentID.ToString()); }
					}

					public const string resourceID = "20108";

					public string ResourceID
					{
						get { return resourceID; }
					}

					public bool IsA(Type t)
					{
						// Three exact comparisons: NormalDrop, Normal and Config. A ReverseBevel
						// or NormalBevel Type returns false.
						return t == typeof(Types.Config.Normal.NormalDrop) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
					}

					/// <summary>
					/// Name lookup starts in NormalDrop's own scope. The same-named classes inside
					/// NormalBevel and ReverseBevel are not in scope here, so these names cannot
					/// refer to them. The order follows the leaves' ordinals, and each call builds
					/// a new list.
					/// </summary>
					public static ArrayList GetLeafSubtypes()
					{
						ArrayList list = new ArrayList();

						list.Add(ExteriorBackup.instance);
						list.Add(ExteriorOvercut.instance);
						list.Add(InteriorBackup.instance);
						list.Add(InteriorOvercut.instance);
						list.Add(OpeningAdjustment.instance);
						list.Add(Rotation.instance);

						return list;
					}

					public ArrayList Leaves
					{
						get { return GetLeafSubtypes(); }
					}

					/// <summary>
					/// Lists the same six shared instances in the same order as GetLeafSubtypes,
					/// because each entry has no children of its own.
					/// </summary>
					public static ArrayList GetChildren()
					{
						ArrayList list = new ArrayList();

						list.Add(ExteriorBackup.instance);
						list.Add(ExteriorOvercut.instance);
						list.Add(InteriorBackup.instance);
						list.Add(InteriorOvercut.instance);
						list.Add(OpeningAdjustment.instance);
						list.Add(Rotation.instance);

						return list;
					}

					public ArrayList Children
					{
						get { return GetChildren(); }
					}

					/// <summary>
					/// The single NormalDrop object. Reading it triggers the class's static
					/// initialization.
					/// </summary>
					public static NormalDrop instance = new NormalDrop();
					public static readonly Guid guid = new Guid("5767b866-bc5f-4f5f-a291-3f97b55f17fb");
					/// <summary>
					/// Shares its value with ReverseBevel.parentID, so both groups report the same
					/// Parent.
					/// </summary>
					public static readonly Guid parentID = new Guid("af113e48-d86d-4c0c-a4e9-ccd7f68c6916");
				}
			}
		}
	}
}
