/*
 * Defines a fixed tree of named, GUID-identified marker types under CMC: park locations, queue
 * types, network messages, zones and zone statuses. Each nested class holds constant metadata
 * (short name, dotted full name, GUID text, ordinal, localization resource id) and exposes it
 * through instance properties, with ToString fetching display text from
 * Localization.GetLocaleString. Links upward go by GUID: each class stores its parent's GUID in
 * parentID and resolves the parent object on demand through Types.TypeFromID, while links downward
 * are explicit lists of child instances. The tree comes from class nesting, not inheritance: every
 * class here derives directly from MasterType, and IsA checks the class and its enclosing classes
 * by exact type comparison.
 */
using System;

namespace Torriro.Common.Core
{
    public abstract partial class Types
    {
        public partial class CMC : MasterType
        {
            public partial class ParkLocation : MasterType
            {
                public partial class CenterRight : MasterType
                {
                    /// <summary>
                    /// CenterRight is a leaf under ParkLocation; GuidString returns the constant
                    /// text, which must stay identical to the text parsed into the static guid
                    /// field, or lookups by string and by Guid would disagree.
                    /// </summary>
                    public string GuidString { get { return CenterRight.guidstring; } }
                    public Guid Guid { get { return CenterRight.guid; } }
                    /// <summary>
                    /// The ordinal is a literal here rather than a read of a constant, so a change
                    /// to CenterRight's ordering value has to be made in both places.
                    /// </summary>
                    public Int64 Ordinal { get { return 4; } }
                    public Guid ParentID { get { return CenterRight.parentID; } }
                    /// <summary>
                    /// The parent is not cached: each read formats parentID with Guid.ToString(),
                    /// which gives the lowercase hyphenated 36-character form, and asks
                    /// Types.TypeFromID to map that text back to a MasterType, so every access
                    /// repeats the lookup.
                    /// </summary>
                    public MasterType Parent { get { return Types.TypeFromID(CenterRight.parentID.ToString()); } }
                    public string ResourceID { get { return CenterRight.resourceID; } }
                    /// <summary>
                    /// Returns true only for exact matches against CenterRight, ParkLocation or
                    /// CMC; a derived type, MasterType itself, Types, or null all give false,
                    /// because == on Type compares identity and never walks inheritance.
                    /// </summary>
                    public bool IsA(Type t)
                    {
                        return (t == typeof(CenterRight)
                            || t == typeof(ParkLocation)
                            || t == typeof(CMC));
                    }
                    /// <summary>
                    /// For a leaf, the leaf set is the node itself, but the list holds a freshly
                    /// constructed CenterRight, not the static instance, so a reference comparison
                    /// with CenterRight.instance will not match the element.
                    /// </summary>
                    public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList(new MasterType[] { new CenterRight() }); }
                    public System.Collections.ArrayList Leaves { get { return CenterRight.GetLeafSubtypes(); } }
                    /// <summary>
                    /// Leaves have no children, so each call returns a new empty list; callers can
                    /// add to it without affecting any other caller.
                    /// </summary>
                    public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
                    public System.Collections.ArrayList Children { get { return CenterRight.GetChildren(); } }
                    /// <summary>
                    /// Shared instance that the parent's child and leaf lists can point at; the
                    /// private constructor means only code inside this class creates CenterRight
                    /// objects.
                    /// </summary>
                    public static CenterRight instance = new CenterRight();
                    public static readonly Guid guid = new Guid("efd39874-d9f2-4517-b11d-e308c1f53715");
                    /// <summary>
                    /// Same parent GUID as ParkLocation.Right, which makes the two siblings;
                    /// TypeFromID resolves this value when Parent is read.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("2bf045ce-9fac-423a-a607-f81d81148231");
                }
                /// <summary>
                /// Second leaf under ParkLocation, sibling of CenterRight, with ordinal 5 so it
                /// follows CenterRight's 4 when siblings are ordered by ordinal.
                /// </summary>
                public class Right : MasterType
                {
                    public const string name = "Right";
                    public const string fullName = "Types.CMC.ParkLocation.Right";
                    /// <summary>
                    /// The GUID text appears twice in this class, here and in the guid field; both
                    /// must change together.
                    /// </summary>
                    public const string guidstring = "4cc51622-5651-4816-9aa2-496a3d51ab19";
                    public const Int64 ordinal = 5;
                    /// <summary>
                    /// Kept as a string for the ResourceID property, while toString passes the same
                    /// number as an integer literal to the localizer; the two must name the same
                    /// resource.
                    /// </summary>
                    public const string resourceID = "20505";
                    /// <summary>
                    /// Private, so outside code cannot create extra Right objects; it can only use
                    /// instance or the lists built below.
                    /// </summary>
                    private Right() { }
                    public override string ToString() { return Right.toString(); }
                    /// <summary>
                    /// Display text is whatever Localization.GetLocaleString returns for resource
                    /// 20505; ToString delegates here so the instance and static forms always
                    /// agree.
                    /// </summary>
                    public static string toString() { return Localization.GetLocaleString(20505); }
                    public string Name { get { return Right.name; } }
                    public string FullName { get { return Right.fullName; } }
                    public string GuidString { get { return Right.guidstring; } }
                    public Guid Guid { get { return Right.guid; } }
                    /// <summary>
                    /// Literal 5 repeats the ordinal constant and has to be kept in step with it.
                    /// </summary>
                    public Int64 Ordinal { get { return 5; } }
                    public Guid ParentID { get { return Right.parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(Right.parentID.ToString()); } }
                    public string ResourceID { get { return Right.resourceID; } }
                    /// <summary>
                    /// Inside ParkLocation the simple name Right binds to ParkLocation.Right, not
                    /// Zone.Right, so a Zone.Right type passed in returns false.
                    /// </summary>
                    public bool IsA(Type t)
                    {
                        return (t == typeof(Right)
                            || t == typeof(ParkLocation)
                            || t == typeof(CMC));
                    }
                    /// <summary>
                    /// Like every leaf here, the leaf list contains a new object, not
                    /// Right.instance.
                    /// </summary>
                    public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList(new MasterType[] { new Right() }); }
                    public System.Collections.ArrayList Leaves { get { return Right.GetLeafSubtypes(); } }
                    public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
                    public System.Collections.ArrayList Children { get { return Right.GetChildren(); } }
                    public static Right instance = new Right();
                    public static readonly Guid guid = new Guid("4cc51622-5651-4816-9aa2-496a3d51ab19");
                    /// <summary>
                    /// Matches CenterRight's parentID, placing both under the same parent node.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("2bf045ce-9fac-423a-a607-f81d81148231");
                }
            }
            /// <summary>
            /// Direct child of CMC grouping queue kinds; it has two leaf children, Box and Design,
            /// referenced by their shared instances.
            /// </summary>
            public class QueueType : MasterType
            {
                public const string name = "QueueType";
                public const string fullName = "Types.CMC.QueueType";
                public const string guidstring = "bbf0afe2-7b5f-42fb-beb0-b5a9e92df8f3";
                /// <summary>
                /// Ordinal 0 puts QueueType first among CMC's direct children, ahead of
                /// NetworkMessages at 1.
                /// </summary>
                public const Int64 ordinal = 0;
                public const string resourceID = "20053";
                /// <summary>
                /// Private constructor keeps instance as the only QueueType object created outside
                /// this class's own lists.
                /// </summary>
                private QueueType() { }
                public override string ToString() { return QueueType.toString(); }
                /// <summary>
                /// Localized label comes from resource 20053, matching resourceID.
                /// </summary>
                public static string toString() { return Localization.GetLocaleString(20053); }
                public string Name { get { return QueueType.name; } }
                public string FullName { get { return QueueType.fullName; } }
                public string GuidString { get { return QueueType.guidstring; } }
                public Guid Guid { get { return QueueType.guid; } }
                public Int64 Ordinal { get { return 0; } }
                public Guid ParentID { get { return QueueType.parentID; } }
                public MasterType Parent { get { return Types.TypeFromID(QueueType.parentID.ToString()); } }
                public string ResourceID { get { return QueueType.resourceID; } }
                /// <summary>
                /// A grouping node matches only itself and CMC; asking
                /// QueueType.instance.IsA(typeof(Box)) returns false, because IsA checks upward
                /// only.
                /// </summary>
                public bool IsA(Type t)
                {
                    return (t == typeof(QueueType)
                        || t == typeof(CMC));
                }
                /// <summary>
                /// The tree is two levels deep under QueueType, so the leaves are exactly the
                /// children, in the order Box then Design; reading Box.instance here triggers Box's
                /// static initialization if it has not run.
                /// </summary>
                public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList(new MasterType[] { QueueType.Box.instance, QueueType.Design.instance }); }
                public System.Collections.ArrayList Leaves { get { return QueueType.GetLeafSubtypes(); } }
                /// <summary>
                /// Same two entries as the leaf list; each call builds a new ArrayList, so mutating
                /// a returned list never changes the hierarchy.
                /// </summary>
                public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(new MasterType[] { QueueType.Box.instance, QueueType.Design.instance }); }
                public System.Collections.ArrayList Children { get { return QueueType.GetChildren(); } }
                public static QueueType instance = new QueueType();
                public static readonly Guid guid = new Guid("bbf0afe2-7b5f-42fb-beb0-b5a9e92df8f3");
                /// <summary>
                /// This parent GUID is shared by QueueType, NetworkMessages, Zone and ZoneStatus,
                /// so TypeFromID gives all four the same Parent.
                /// </summary>
                public static readonly Guid parentID = new Guid("8bb8605d-ba87-4871-b702-ea1135bdf318");
                /// <summary>
                /// Leaf queue kind under QueueType.
                /// </summary>
                public class Box : MasterType
                {
                    public const string name = "Box";
                    public const string fullName = "Types.CMC.QueueType.Box";
                    public const string guidstring = "e1ab0cfe-4c86-4555-9f34-964b796038ac";
                    /// <summary>
                    /// Box and Design both use ordinal 0, so ordinal does not fix an order between
                    /// them; the fixed order is the one in QueueType's lists.
                    /// </summary>
                    public const Int64 ordinal = 0;
                    public const string resourceID = "17935";
                    private Box() { }
                    public override string ToString() { return Box.toString(); }
                    public static string toString() { return Localization.GetLocaleString(17935); }
                    public string Name { get { return Box.name; } }
                    public string FullName { get { return Box.fullName; } }
                    public string GuidString { get { return Box.guidstring; } }
                    public Guid Guid { get { return Box.guid; } }
                    public Int64 Ordinal { get { return 0; } }
                    public Guid ParentID { get { return Box.parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(Box.parentID.ToString()); } }
                    public string ResourceID { get { return Box.resourceID; } }
                    /// <summary>
                    /// Example: Box.instance.IsA(typeof(QueueType)) and IsA(typeof(CMC)) are true,
                    /// IsA(typeof(Design)) is false.
                    /// </summary>
                    public bool IsA(Type t)
                    {
                        return (t == typeof(Box)
                            || t == typeof(QueueType)
                            || t == typeof(CMC));
                    }
                    /// <summary>
                    /// Returns a one-element list holding a new Box built through the private
                    /// constructor.
                    /// </summary>
                    public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList(new MasterType[] { new Box() }); }
                    public System.Collections.ArrayList Leaves { get { return Box.GetLeafSubtypes(); } }
                    public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
                    public System.Collections.ArrayList Children { get { return Box.GetChildren(); } }
                    public static Box instance = new Box();
                    public static readonly Guid guid = new Guid("e1ab0cfe-4c86-4555-9f34-964b796038ac");
                    /// <summary>
                    /// Equals QueueType.guid, which is how Parent resolves to QueueType through
                    /// TypeFromID.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("bbf0afe2-7b5f-42fb-beb0-b5a9e92df8f3");
                }
                /// <summary>
                /// Second leaf queue kind, listed after Box in QueueType's children.
                /// </summary>
                public class Design : MasterType
                {
                    public const string name = "Design";
                    public const string fullName = "Types.CMC.QueueType.Design";
                    public const string guidstring = "f45034c6-7e09-4685-a811-bf7217c5a64d";
                    public const Int64 ordinal = 0;
                    /// <summary>
                    /// Resource id 1968 must agree with the literal passed to GetLocaleString in
                    /// toString.
                    /// </summary>
                    public const string resourceID = "1968";
                    private Design() { }
                    public override string ToString() { return Design.toString(); }
                    public static string toString() { return Localization.GetLocaleString(1968); }
                    public string Name { get { return Design.name; } }
                    public string FullName { get { return Design.fullName; } }
                    public string GuidString { get { return Design.guidstring; } }
                    public Guid Guid { get { return Design.guid; } }
                    public Int64 Ordinal { get { return 0; } }
                    public Guid ParentID { get { return Design.parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(Design.parentID.ToString()); } }
                    public string ResourceID { get { return Design.resourceID; } }
                    /// <summary>
                    /// Matches Design, QueueType or CMC by exact type; Box and NetworkMessages
                    /// types give false.
                    /// </summary>
                    public bool IsA(Type t)
                    {
                        return (t == typeof(Design)
                            || t == typeof(QueueType)
                            || t == typeof(CMC));
                    }
                    /// <summary>
                    /// Leaf case: the list holds a fresh Design, distinct from Design.instance.
                    /// </summary>
                    public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList(new MasterType[] { new Design() }); }
                    public System.Collections.ArrayList Leaves { get { return Design.GetLeafSubtypes(); } }
                    public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
                    public System.Collections.ArrayList Children { get { return Design.GetChildren(); } }
                    public static Design instance = new Design();
                    public static readonly Guid guid = new Guid("f45034c6-7e09-4685-a811-bf7217c5a64d");
                    /// <summary>
                    /// Same parent GUID as Box, which links Design to QueueType.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("bbf0afe2-7b5f-42fb-beb0-b5a9e92df8f3");
                }
            }
            /// <summary>
            /// Direct child of CMC grouping message kinds, with leaves LoadQueueItem and
            /// ReloadQueue.
            /// </summary>
            public class NetworkMessages : MasterType
            {
                public const string name = "NetworkMessages";
                public const string fullName = "Types.CMC.NetworkMessages";
                public const string guidstring = "224b5201-4b77-4fcb-a5f1-39adf3dfd861";
                /// <summary>
                /// Ordinal 1 puts it after QueueType (0) among CMC's direct children.
                /// </summary>
                public const Int64 ordinal = 1;
                public const string resourceID = "20048";
                private NetworkMessages() { }
                public override string ToString() { return NetworkMessages.toString(); }
                public static string toString() { return Localization.GetLocaleString(20048); }
                public string Name { get { return NetworkMessages.name; } }
                public string FullName { get { return NetworkMessages.fullName; } }
                public string GuidString { get { return NetworkMessages.guidstring; } }
                public Guid Guid { get { return NetworkMessages.guid; } }
                /// <summary>
                /// Literal 1 must track the ordinal constant above.
                /// </summary>
                public Int64 Ordinal { get { return 1; } }
                public Guid ParentID { get { return NetworkMessages.parentID; } }
                public MasterType Parent { get { return Types.TypeFromID(NetworkMessages.parentID.ToString()); } }
                public string ResourceID { get { return NetworkMessages.resourceID; } }
                /// <summary>
                /// Only NetworkMessages and CMC match; the message leaves are not reported by the
                /// parent.
                /// </summary>
                public bool IsA(Type t)
                {
                    return (t == typeof(NetworkMessages)
                        || t == typeof(CMC));
                }
                /// <summary>
                /// Leaves and children are the same two instances, LoadQueueItem first, then
                /// ReloadQueue.
                /// </summary>
                public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList(new MasterType[] { NetworkMessages.LoadQueueItem.instance, NetworkMessages.ReloadQueue.instance }); }
                public System.Collections.ArrayList Leaves { get { return NetworkMessages.GetLeafSubtypes(); } }
                public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(new MasterType[] { NetworkMessages.LoadQueueItem.instance, NetworkMessages.ReloadQueue.instance }); }
                public System.Collections.ArrayList Children { get { return NetworkMessages.GetChildren(); } }
                public static NetworkMessages instance = new NetworkMessages();
                public static readonly Guid guid = new Guid("224b5201-4b77-4fcb-a5f1-39adf3dfd861");
                /// <summary>
                /// Shares its parent GUID with QueueType, Zone and ZoneStatus.
                /// </summary>
                public static readonly Guid parentID = new Guid("8bb8605d-ba87-4871-b702-ea1135bdf318");
                /// <summary>
                /// Leaf message kind under NetworkMessages.
                /// </summary>
                public class LoadQueueItem : MasterType
                {
                    public const string name = "LoadQueueItem";
                    public const string fullName = "Types.CMC.NetworkMessages.LoadQueueItem";
                    public const string guidstring = "41cea28b-87eb-4a43-8a31-4b40f5af467f";
                    public const Int64 ordinal = 0;
                    public const string resourceID = "20049";
                    private LoadQueueItem() { }
                    public override string ToString() { return LoadQueueItem.toString(); }
                    /// <summary>
                    /// Label from resource 20049; the literal must match resourceID.
                    /// </summary>
                    public static string toString() { return Localization.GetLocaleString(20049); }
                    public string Name { get { return LoadQueueItem.name; } }
                    public string FullName { get { return LoadQueueItem.fullName; } }
                    public string GuidString { get { return LoadQueueItem.guidstring; } }
                    public Guid Guid { get { return LoadQueueItem.guid; } }
                    public Int64 Ordinal { get { return 0; } }
                    public Guid ParentID { get { return LoadQueueItem.parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(LoadQueueItem.parentID.ToString()); } }
                    public string ResourceID { get { return LoadQueueItem.resourceID; } }
                    /// <summary>
                    /// True for LoadQueueItem, NetworkMessages and CMC only; for example
                    /// IsA(typeof(ReloadQueue)) is false.
                    /// </summary>
                    public bool IsA(Type t)
                    {
                        return (t == typeof(LoadQueueItem)
                            || t == typeof(NetworkMessages)
                            || t == typeof(CMC));
                    }
                    /// <summary>
                    /// Returns a new LoadQueueItem in a one-element list rather than the static
                    /// instance.
                    /// </summary>
                    public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList(new MasterType[] { new LoadQueueItem() }); }
                    public System.Collections.ArrayList Leaves { get { return LoadQueueItem.GetLeafSubtypes(); } }
                    public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
                    public System.Collections.ArrayList Children { get { return LoadQueueItem.GetChildren(); } }
                    public static LoadQueueItem instance = new LoadQueueItem();
                    public static readonly Guid guid = new Guid("41cea28b-87eb-4a43-8a31-4b40f5af467f");
                    /// <summary>
                    /// Equals NetworkMessages.guid, linking this leaf to its parent.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("224b5201-4b77-4fcb-a5f1-39adf3dfd861");
                }
                /// <summary>
                /// Second message leaf under NetworkMessages.
                /// </summary>
                public class ReloadQueue : MasterType
                {
                    public const string name = "ReloadQueue";
                    public const string fullName = "Types.CMC.NetworkMessages.ReloadQueue";
                    public const string guidstring = "2c946553-1923-4bfa-867e-bfe1724b0dc1";
                    public const Int64 ordinal = 0;
                    public const string resourceID = "20050";
                    private ReloadQueue() { }
                    public override string ToString() { return ReloadQueue.toString(); }
                    /// <summary>
                    /// Label from resource 20050, matching resourceID.
                    /// </summary>
                    public static string toString() { return Localization.GetLocaleString(20050); }
                    public string Name { get { return ReloadQueue.name; } }
                    public string FullName { get { return ReloadQueue.fullName; } }
                    public string GuidString { get { return ReloadQueue.guidstring; } }
                    public Guid Guid { get { return ReloadQueue.guid; } }
                    public Int64 Ordinal { get { return 0; } }
                    public Guid ParentID { get { return ReloadQueue.parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(ReloadQueue.parentID.ToString()); } }
                    public string ResourceID { get { return ReloadQueue.resourceID; } }
                    /// <summary>
                    /// Exact-type match against ReloadQueue, NetworkMessages and CMC.
                    /// </summary>
                    public bool IsA(Type t)
                    {
                        return (t == typeof(ReloadQueue)
                            || t == typeof(NetworkMessages)
                            || t == typeof(CMC));
                    }
                    /// <summary>
                    /// Leaf list holds a freshly built ReloadQueue.
                    /// </summary>
                    public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList(new MasterType[] { new ReloadQueue() }); }
                    public System.Collections.ArrayList Leaves { get { return ReloadQueue.GetLeafSubtypes(); } }
                    public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
                    public System.Collections.ArrayList Children { get { return ReloadQueue.GetChildren(); } }
                    public static ReloadQueue instance = new ReloadQueue();
                    public static readonly Guid guid = new Guid("2c946553-1923-4bfa-867e-bfe1724b0dc1");
                    /// <summary>
                    /// Same parent GUID as LoadQueueItem, so both resolve to NetworkMessages.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("224b5201-4b77-4fcb-a5f1-39adf3dfd861");
                }
            }
            /// <summary>
            /// Direct child of CMC grouping zone kinds, with four leaves: Both, Left, Right and
            /// Single.
            /// </summary>
            public class Zone : MasterType
            {
                public const string name = "Zone";
                public const string fullName = "Types.CMC.Zone";
                public const string guidstring = "b999e34d-eaf3-49b7-8e77-c706cf026b10";
                /// <summary>
                /// ZoneStatus also reports ordinal 2, so ordinal alone does not pick out one of
                /// these two siblings.
                /// </summary>
                public const Int64 ordinal = 2;
                public const string resourceID = "18625";
                private Zone() { }
                public override string ToString() { return Zone.toString(); }
                public static string toString() { return Localization.GetLocaleString(18625); }
                public string Name { get { return Zone.name; } }
                public string FullName { get { return Zone.fullName; } }
                public string GuidString { get { return Zone.guidstring; } }
                public Guid Guid { get { return Zone.guid; } }
                /// <summary>
                /// Literal 2 has to be kept in step with the constant above.
                /// </summary>
                public Int64 Ordinal { get { return 2; } }
                public Guid ParentID { get { return Zone.parentID; } }
                public MasterType Parent { get { return Types.TypeFromID(Zone.parentID.ToString()); } }
                public string ResourceID { get { return Zone.resourceID; } }
                /// <summary>
                /// Matches Zone and CMC only; IsA does not check the zone leaves.
                /// </summary>
                public bool IsA(Type t)
                {
                    return (t == typeof(Zone)
                        || t == typeof(CMC));
                }
                /// <summary>
                /// Four leaves in the fixed order Both, Left, Right, Single; each name binds to the
                /// class nested in Zone, not to ParkLocation.Right or System.Single.
                /// </summary>
                public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList(new MasterType[] { Zone.Both.instance, Zone.Left.instance, Zone.Right.instance, Zone.Single.instance }); }
                public System.Collections.ArrayList Leaves { get { return Zone.GetLeafSubtypes(); } }
                /// <summary>
                /// Identical to the leaf list because the tree ends one level below Zone; a new
                /// list is built per call.
                /// </summary>
                public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(new MasterType[] { Zone.Both.instance, Zone.Left.instance, Zone.Right.instance, Zone.Single.instance }); }
                public System.Collections.ArrayList Children { get { return Zone.GetChildren(); } }
                public static Zone instance = new Zone();
                public static readonly Guid guid = new Guid("b999e34d-eaf3-49b7-8e77-c706cf026b10");
                /// <summary>
                /// Shares its parent GUID with the other direct children of CMC.
                /// </summary>
                public static readonly Guid parentID = new Guid("8bb8605d-ba87-4871-b702-ea1135bdf318");
                /// <summary>
                /// Zone leaf listed first in Zone's lists.
                /// </summary>
                public class Both : MasterType
                {
                    public const string name = "Both";
                    public const string fullName = "Types.CMC.Zone.Both";
                    public const string guidstring = "7830859c-09fb-4efd-a951-a664ed9777bc";
                    public const Int64 ordinal = 0;
                    public const string resourceID = "1646";
                    private Both() { }
                    public override string ToString() { return Both.toString(); }
                    /// <summary>
                    /// Label from resource 1646, matching resourceID.
                    /// </summary>
                    public static string toString() { return Localization.GetLocaleString(1646); }
                    public string Name { get { return Both.name; } }
                    public string FullName { get { return Both.fullName; } }
                    public string GuidString { get { return Both.guidstring; } }
                    public Guid Guid { get { return Both.guid; } }
                    public Int64 Ordinal { get { return 0; } }
                    public Guid ParentID { get { return Both.parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(Both.parentID.ToString()); } }
                    public string ResourceID { get { return Both.resourceID; } }
                    /// <summary>
                    /// True for Both, Zone and CMC; a sibling such as Left gives false.
                    /// </summary>
                    public bool IsA(Type t)
                    {
                        return (t == typeof(Both)
                            || t == typeof(Zone)
                            || t == typeof(CMC));
                    }
                    /// <summary>
                    /// Leaf list holds a new Both, not Both.instance.
                    /// </summary>
                    public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList(new MasterType[] { new Both() }); }
                    public System.Collections.ArrayList Leaves { get { return Both.GetLeafSubtypes(); } }
                    public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
                    public System.Collections.ArrayList Children { get { return Both.GetChildren(); } }
                    public static Both instance = new Both();
                    public static readonly Guid guid = new Guid("7830859c-09fb-4efd-a951-a664ed9777bc");
                    /// <summary>
                    /// Equals Zone.guid, which is what makes Zone the parent.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("b999e34d-eaf3-49b7-8e77-c706cf026b10");
                }
                /// <summary>
                /// Zone leaf listed second.
                /// </summary>
                public class Left : MasterType
                {
                    public const string name = "Left";
                    public const string fullName = "Types.CMC.Zone.Left";
                    public const string guidstring = "f4c4073a-30d0-4474-a104-54b420241eb0";
                    public const Int64 ordinal = 0;
                    public const string resourceID = "16746";
                    private Left() { }
                    public override string ToString() { return Left.toString(); }
                    /// <summary>
                    /// Label from resource 16746, matching resourceID.
                    /// </summary>
                    public static string toString() { return Localization.GetLocaleString(16746); }
                    public string Name { get { return Left.name; } }
                    public string FullName { get { return Left.fullName; } }
                    public string GuidString { get { return Left.guidstring; } }
                    public Guid Guid { get { return Left.guid; } }
                    public Int64 Ordinal { get { return 0; } }
                    public Guid ParentID { get { return Left.parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(Left.parentID.ToString()); } }
                    public string ResourceID { get { return Left.resourceID; } }
                    /// <summary>
                    /// Exact-type match against Left, Zone and CMC.
                    /// </summary>
                    public bool IsA(Type t)
                    {
                        return (t == typeof(Left)
                            || t == typeof(Zone)
                            || t == typeof(CMC));
                    }
                    /// <summary>
                    /// Leaf list holds a freshly built Left.
                    /// </summary>
                    public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList(new MasterType[] { new Left() }); }
                    public System.Collections.ArrayList Leaves { get { return Left.GetLeafSubtypes(); } }
                    public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
                    public System.Collections.ArrayList Children { get { return Left.GetChildren(); } }
                    public static Left instance = new Left();
                    public static readonly Guid guid = new Guid("f4c4073a-30d0-4474-a104-54b420241eb0");
                    public static readonly Guid parentID = new Guid("b999e34d-eaf3-49b7-8e77-c706cf026b10");
                }
                /// <summary>
                /// Shares its simple name with ParkLocation.Right but has its own GUID, full name,
                /// resource and ordinal, so code identifying types should use FullName or Guid, not
                /// Name.
                /// </summary>
                public class Right : MasterType
                {
                    public const string name = "Right";
                    public const string fullName = "Types.CMC.Zone.Right";
                    public const string guidstring = "22f61017-e5a4-49c4-a5fc-e65909f61ed7";
                    public const Int64 ordinal = 0;
                    public const string resourceID = "516";
                    private Right() { }
                    public override string ToString() { return Right.toString(); }
                    /// <summary>
                    /// Label from resource 516, matching resourceID.
                    /// </summary>
                    public static string toString() { return Localization.GetLocaleString(516); }
                    public string Name { get { return Right.name; } }
                    public string FullName { get { return Right.fullName; } }
                    public string GuidString { get { return Right.guidstring; } }
                    public Guid Guid { get { return Right.guid; } }
                    public Int64 Ordinal { get { return 0; } }
                    public Guid ParentID { get { return Right.parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(Right.parentID.ToString()); } }
                    public string ResourceID { get { return Right.resourceID; } }
                    /// <summary>
                    /// Within Zone, Right binds to Zone.Right, so passing
                    /// typeof(ParkLocation.Right) returns false.
                    /// </summary>
                    public bool IsA(Type t)
                    {
                        return (t == typeof(Right)
                            || t == typeof(Zone)
                            || t == typeof(CMC));
                    }
                    /// <summary>
                    /// Leaf list holds a new Zone.Right built through the private constructor.
                    /// </summary>
                    public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList(new MasterType[] { new Right() }); }
                    public System.Collections.ArrayList Leaves { get { return Right.GetLeafSubtypes(); } }
                    public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
                    public System.Collections.ArrayList Children { get { return Right.GetChildren(); } }
                    public static Right instance = new Right();
                    public static readonly Guid guid = new Guid("22f61017-e5a4-49c4-a5fc-e65909f61ed7");
                    /// <summary>
                    /// Equals Zone.guid, linking this leaf to Zone.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("b999e34d-eaf3-49b7-8e77-c706cf026b10");
                }
                /// <summary>
                /// Inside Zone the name Single binds to this nested class, hiding System.Single
                /// from the using directive, so code here that needs the float type must write
                /// System.Single or float.
                /// </summary>
                public class Single : MasterType
                {
                    public const string name = "Single";
                    public const string fullName = "Types.CMC.Zone.Single";
                    public const string guidstring = "72dd5ca9-a58c-4591-99aa-4a91aabbfc18";
                    public const Int64 ordinal = 0;
                    public const string resourceID = "1124";
                    private Single() { }
                    public override string ToString() { return Single.toString(); }
                    /// <summary>
                    /// Label from resource 1124, matching resourceID.
                    /// </summary>
                    public static string toString() { return Localization.GetLocaleString(1124); }
                    public string Name { get { return Single.name; } }
                    public string FullName { get { return Single.fullName; } }
                    public string GuidString { get { return Single.guidstring; } }
                    public Guid Guid { get { return Single.guid; } }
                    public Int64 Ordinal { get { return 0; } }
                    public Guid ParentID { get { return Single.parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(Single.parentID.ToString()); } }
                    public string ResourceID { get { return Single.resourceID; } }
                    /// <summary>
                    /// typeof(Single) here is Zone.Single; passing typeof(float) returns false.
                    /// </summary>
                    public bool IsA(Type t)
                    {
                        return (t == typeof(Single)
                            || t == typeof(Zone)
                            || t == typeof(CMC));
                    }
                    /// <summary>
                    /// Leaf list holds a freshly built Zone.Single.
                    /// </summary>
                    public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList(new MasterType[] { new Single() }); }
                    public System.Collections.ArrayList Leaves { get { return Single.GetLeafSubtypes(); } }
                    public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }
                    public System.Collections.ArrayList Children { get { return Single.GetChildren(); } }
                    public static Single instance = new Single();
                    public static readonly Guid guid = new Guid("72dd5ca9-a58c-4591-99aa-4a91aabbfc18");
                    /// <summary>
                    /// Same parent GUID as the other three zone leaves.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("b999e34d-eaf3-49b7-8e77-c706cf026b10");
                }
            }
            public partial class ZoneStatus : MasterType
            {
                /// <summary>
                /// ZoneStatus is a direct child of CMC grouping the seven zone states; its name and
                /// metadata work the same way as the other groups.
                /// </summary>
                public const string name = "ZoneStatus";
                public const string fullName = "Types.CMC.ZoneStatus";
                public const string guidstring = "f2b60501-5185-4e9d-a6b2-e6fb7e4b7880";
                /// <summary>
                /// Shares ordinal 2 with Zone.
                /// </summary>
                public const Int64 ordinal = 2;
                public const string resourceID = "20054";
                private ZoneStatus() { }
                public override string ToString() { return ZoneStatus.toString(); }
                public static string toString() { return Localization.GetLocaleString(20054); }
                public string Name { get { return ZoneStatus.name; } }
                public string FullName { get { return ZoneStatus.fullName; } }
                public string GuidString { get { return ZoneStatus.guidstring; } }
                public Guid Guid { get { return ZoneStatus.guid; } }
                /// <summary>
                /// Literal 2 must match the ordinal constant.
                /// </summary>
                public Int64 Ordinal { get { return 2; } }
                public Guid ParentID { get { return ZoneStatus.parentID; } }
                public MasterType Parent { get { return Types.TypeFromID(ZoneStatus.parentID.ToString()); } }
                public string ResourceID { get { return ZoneStatus.resourceID; } }
                /// <summary>
                /// Matches ZoneStatus and CMC only, not any of the status leaves.
                /// </summary>
                public bool IsA(Type t)
                {
                    return (t == typeof(ZoneStatus)
                        || t == typeof(CMC));
                }
                /// <summary>
                /// Seven leaves in the fixed order Empty, Ready, Converted, Cutting, Paused,
                /// Complete, Error; each entry is that leaf's static instance, so reading this list
                /// triggers each leaf's static initialization.
                /// </summary>
                public static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList(new MasterType[] { ZoneStatus.Empty.instance, ZoneStatus.Ready.instance, ZoneStatus.Converted.instance, ZoneStatus.Cutting.instance, ZoneStatus.Paused.instance, ZoneStatus.Complete.instance, ZoneStatus.Error.instance }); }
                public System.Collections.ArrayList Leaves { get { return ZoneStatus.GetLeafSubtypes(); } }
                /// <summary>
                /// Same seven instances in the same order as the leaf list, rebuilt on each call.
                /// </summary>
                public static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(new MasterType[] { ZoneStatus.Empty.instance, ZoneStatus.Ready.instance, ZoneStatus.Converted.instance, ZoneStatus.Cutting.instance, ZoneStatus.Paused.instance, ZoneStatus.Complete.instance, ZoneStatus.Error.instance }); }
                public System.Collections.ArrayList Children { get { return ZoneStatus.GetChildren(); } }
                public static ZoneStatus instance = new ZoneStatus();
                public static readonly Guid guid = new Guid("f2b60501-5185-4e9d-a6b2-e6fb7e4b7880");
                /// <summary>
                /// Shares its parent GUID with QueueType, NetworkMessages and Zone.
                /// </summary>
                public static readonly Guid parentID = new Guid("8bb8605d-ba87-4871-b702-ea1135bdf318");
                public partial class Empty : MasterType
                {
                    /// <summary>
                    /// Empty is the first status in ZoneStatus's lists.
                    /// </summary>
                    public const string name = "Empty";
                    public const string fullName = "Types.CMC.ZoneStatus.Empty";
                    public const string guidstring = "e6149054-2eef-4a70-a9df-17d8a6aef2d4";
                    /// <summary>
                    /// Ordinal 1, while the other leaves in this group of types use 0, so Empty's
                    /// ordinal is not the same as its position in the list.
                    /// </summary>
                    public const Int64 ordinal = 1;
                    public const string resourceID = "20056";
                    private Empty() { }
                    public override string ToString() { return Empty.toString(); }
                    /// <summary>
                    /// Label from resource 20056; the literal must stay equal to resourceID.
                    /// </summary>
                    public static string toString() { return Localization.GetLocaleString(20056); }
                    public string Name { get { return Empty.name; } }
                    public string FullName { get { return Empty.fullName; } }
                    public string GuidString { get { return Empty.guidstring; } }
                    public Guid Guid { get { return Empty.guid; } }
                    /// <summary>
                    /// Literal 1 duplicates the ordinal constant and must be kept equal to it.
                    /// </summary>
                    public Int64 Ordinal { get { return 1; } }
                    public Guid ParentID { get { return Empty.parentID; } }
                    /// <summary>
                    /// Resolved through TypeFromID from parentID on every read, like the other
                    /// Parent properties.
                    /// </summary>
                    public MasterType Parent { get { return Types.TypeFromID(Empty.parentID.ToString()); } }
                    public string ResourceID { get { return Empty.resourceID; } }
                    /// <summary>
                    /// True for Empty, ZoneStatus and CMC; another status type such as Ready
                    /// returns false.
                    /// </summary>
                    public bool IsA(Type t)
                    {
                        return (t == typeof(Empty)
                            || t == typeof(ZoneStatus)
                            || t == typeof(CMC));
                    }
                }
            }
        }
    }
}
