using System;
using System.Collections;

#pragma warning disable 1591 // ignore missing XML doc warnings
namespace Torriro.Common.Core
{
    public abstract partial class Types
    {
        public partial class Config : MasterType
        {
            public partial class Normal : MasterType
            {
                public partial class Master : MasterType
                {
                    public partial class Overcut : MasterType
                    {
                        /// <summary>
                        /// Other lists reference Overcut through this shared object.
                        /// GetLeafSubtypes below returns a separately constructed Overcut instead.
                        /// </summary>
                        public static Overcut instance = new Overcut();

                        public static readonly Guid guid = new Guid("5c8933e2-b21d-405d-89c2-6a816a40b633");
                        public static readonly Guid parentID = new Guid("7bba650d-915e-4469-bad2-3596151f317d");

                        public bool IsA(Type t){
                            // Like the other leaves under Normal.Master, this matches itself and
                            // the nesting chain up to Config. It never matches the Ninety branch.
                            return t == typeof(Types.Config.Normal.Master.Overcut)
                                || t == typeof(Types.Config.Normal.Master)
                                || t == typeof(Types.Config.Normal)
                                || t == typeof(Types.Config);
                        }

                        /// <summary>
                        /// Each call returns a new one-element list holding a new Overcut, not
                        /// instance.
                        /// </summary>
                        public static ArrayList GetLeafSubtypes() {
                            return new ArrayList() {
                                new Types.Config.Normal.Master.Overcut(),
                            };
                        }
                        public ArrayList Leaves {
                            get { return GetLeafSubtypes(); }
                        }

                        public static ArrayList GetChildren() {
                            return new ArrayList();
                        }
                        public ArrayList Children {
                            get { return GetChildren(); }
                        }
                    }
                    public class HeadAdjustment : MasterType
                    {
                        public const string name = "HeadAdjustment";
                        public const string fullName = "Types.Config.Normal.Master.HeadAdjustment";
                        public const string guidstring = "89dcef2d-61ce-4ad5-8185-4ed3408535b6";
                        public const long ordinal = 2;
                        /// <summary>
                        /// This holds the same key as the integer literal passed to GetLocaleString
                        /// below. ResourceID reports one form and ToString uses the other, so
                        /// editing only one lets them drift apart.
                        /// </summary>
                        public const string resourceID = "1243";

                        /// <summary>
                        /// This is the single shared object that group lists reference by instance.
                        /// The private constructor below stops outside code from making more, but
                        /// code nested in this class, such as GetLeafSubtypes, still can.
                        /// </summary>
                        public static HeadAdjustment instance = new HeadAdjustment();

                        private HeadAdjustment() { }

                        public override string ToString()
                        {
                            return toString();
                        }
                        /// <summary>
                        /// The static new hides a toString inherited from MasterType. ToString
                        /// forwards here, so the display text can be fetched without an instance.
                        /// </summary>
                        public static new string toString()
                        {
                            return Localization.GetLocaleString(1243);
                        }

                        public string Name {
                            get { return name; }
                        }
                        public string FullName {
                            get { return fullName; }
                        }
                        public string GuidString {
                            get { return guidstring; }
                        }

                        /// <summary>
                        /// This parses the same text as guidstring, and the Guid and GuidString
                        /// properties must agree. Change both constants together.
                        /// </summary>
                        public static readonly Guid guid = new Guid("89dcef2d-61ce-4ad5-8185-4ed3408535b6");
                        /// <summary>
                        /// Overcut, Rotation and TangentThreshold carry this same parentID, which
                        /// places all four under one Master node. Their Ordinal values of 2, 3 and
                        /// 4 order them among that node's children.
                        /// </summary>
                        public static readonly Guid parentID = new Guid("7bba650d-915e-4469-bad2-3596151f317d");

                        public Guid Guid { get { return guid; } }
                        public long Ordinal { get { return ordinal; } }
                        public Guid ParentID { get { return parentID; } }
                        /// <summary>
                        /// This calls Types.TypeFromID with the string form of parentID on every
                        /// read, and nothing is cached on the node.
                        /// </summary>
                        public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                        public string ResourceID { get { return resourceID; } }

                        /// <summary>
                        /// Matching is by exact Type equality against this class and each enclosing
                        /// type up to Config, so the chain follows nesting, not inheritance. Every
                        /// class here derives straight from MasterType, so IsA(typeof(MasterType))
                        /// is false. Child types are not listed, so a group never reports IsA of
                        /// one of its leaves. A null argument matches nothing and returns false.
                        /// </summary>
                        public bool IsA(Type t){
                            return t == typeof(Types.Config.Normal.Master.HeadAdjustment)
                                || t == typeof(Types.Config.Normal.Master)
                                || t == typeof(Types.Config.Normal)
                                || t == typeof(Types.Config);
                        }

                        /// <summary>
                        /// The group lists hand out the shared instance, but this builds a fresh
                        /// object through the private constructor on every call. Its element is
                        /// therefore never the same reference as instance, so a reference
                        /// comparison against instance fails while a Guid comparison matches.
                        /// </summary>
                        public static ArrayList GetLeafSubtypes() {
                            return new ArrayList() {
                                new Types.Config.Normal.Master.HeadAdjustment(),
                            };
                        }
                        /// <summary>
                        /// This rebuilds the list on every get, so a caller may sort or modify the
                        /// result without affecting other callers.
                        /// </summary>
                        public ArrayList Leaves {
                            get { return GetLeafSubtypes(); }
                        }

                        /// <summary>
                        /// An empty list marks this node as a leaf. A new list is returned on each
                        /// call, so adding to it changes nothing in the hierarchy.
                        /// </summary>
                        public static ArrayList GetChildren() {
                            return new ArrayList();
                        }
                        public ArrayList Children {
                            get { return GetChildren(); }
                        }
                    }
                    public class Rotation : MasterType
                    {
                        public const string name = "Rotation";
                        public const string fullName = "Types.Config.Normal.Master.Rotation";
                        public const string guidstring = "9783443d-f76b-4f05-a690-eee101e84945";
                        public const long ordinal = 3;
                        /// <summary>
                        /// This is the same label key as NormalBevel.Rotation, so both nodes show
                        /// the same localized text. They stay distinct through their guid, fullName
                        /// and parentID.
                        /// </summary>
                        public const string resourceID = "1115";

                        public static Rotation instance = new Rotation();

                        private Rotation() { }

                        public override string ToString()
                        {
                            return toString();
                        }
                        public static new string toString()
                        {
                            return Localization.GetLocaleString(1115);
                        }

                        public string Name {
                            get { return name; }
                        }
                        public string FullName {
                            get { return fullName; }
                        }
                        public string GuidString {
                            get { return guidstring; }
                        }

                        public static readonly Guid guid = new Guid("9783443d-f76b-4f05-a690-eee101e84945");
                        public static readonly Guid parentID = new Guid("7bba650d-915e-4469-bad2-3596151f317d");

                        public Guid Guid { get { return guid; } }
                        public long Ordinal { get { return ordinal; } }
                        public Guid ParentID { get { return parentID; } }
                        public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                        public string ResourceID { get { return resourceID; } }

                        public bool IsA(Type t){
                            return t == typeof(Types.Config.Normal.Master.Rotation)
                                || t == typeof(Types.Config.Normal.Master)
                                || t == typeof(Types.Config.Normal)
                                || t == typeof(Types.Config);
                        }

                        public static ArrayList GetLeafSubtypes() {
                            return new ArrayList() {
                                new Types.Config.Normal.Master.Rotation(),
                            };
                        }
                        public ArrayList Leaves {
                            get { return GetLeafSubtypes(); }
                        }

                        public static ArrayList GetChildren() {
                            return new ArrayList();
                        }
                        public ArrayList Children {
                            get { return GetChildren(); }
                        }
                    }
                    public class TangentThreshold : MasterType
                    {
                        public const string name = "TangentThreshold";
                        public const string fullName = "Types.Config.Normal.Master.TangentThreshold";
                        public const string guidstring = "a93be70d-de0d-48a2-8c99-e397cefbd316";
                        public const long ordinal = 4;
                        public const string resourceID = "1247";

                        public static TangentThreshold instance = new TangentThreshold();

                        private TangentThreshold() { }

                        public override string ToString()
                        {
                            return toString();
                        }
                        public static new string toString()
                        {
                            return Localization.GetLocaleString(1247);
                        }

                        public string Name {
                            get { return name; }
                        }
                        public string FullName {
                            get { return fullName; }
                        }
                        public string GuidString {
                            get { return guidstring; }
                        }

                        public static readonly Guid guid = new Guid("a93be70d-de0d-48a2-8c99-e397cefbd316");
                        public static readonly Guid parentID = new Guid("7bba650d-915e-4469-bad2-3596151f317d");

                        public Guid Guid { get { return guid; } }
                        public long Ordinal { get { return ordinal; } }
                        public Guid ParentID { get { return parentID; } }
                        public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                        public string ResourceID { get { return resourceID; } }

                        public bool IsA(Type t){
                            return t == typeof(Types.Config.Normal.Master.TangentThreshold)
                                || t == typeof(Types.Config.Normal.Master)
                                || t == typeof(Types.Config.Normal)
                                || t == typeof(Types.Config);
                        }

                        public static ArrayList GetLeafSubtypes() {
                            return new ArrayList() {
                                new Types.Config.Normal.Master.TangentThreshold(),
                            };
                        }
                        public ArrayList Leaves {
                            get { return GetLeafSubtypes(); }
                        }

                        public static ArrayList GetChildren() {
                            return new ArrayList();
                        }
                        public ArrayList Children {
                            get { return GetChildren(); }
                        }
                    }
                }
            }
            public partial class Ninety : MasterType
            {
                public const string name = "Ninety";
                public const string fullName = "Types.Config.Ninety";
                public const string guidstring = "9bd6dc0b-8dca-4897-8ee7-d772d4469789";
                public const long ordinal = 1;
                public const string resourceID = "1749";

                /// <summary>
                /// This shared Ninety is the object compared by reference wherever lists hold
                /// instance. The private constructor keeps outside code from adding others.
                /// </summary>
                public static Ninety instance = new Ninety();

                private Ninety() { }

                public override string ToString()
                {
                    return toString();
                }
                public static new string toString()
                {
                    return Localization.GetLocaleString(1749);
                }

                public string Name {
                    get { return name; }
                }
                public string FullName {
                    get { return fullName; }
                }
                public string GuidString {
                    get { return guidstring; }
                }

                public static readonly Guid guid = new Guid("9bd6dc0b-8dca-4897-8ee7-d772d4469789");
                public static readonly Guid parentID = new Guid("95ad465f-9506-498f-9872-9813a9e48af1");

                public Guid Guid { get { return guid; } }
                public long Ordinal { get { return ordinal; } }
                public Guid ParentID { get { return parentID; } }
                public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                public string ResourceID { get { return resourceID; } }

                /// <summary>
                /// Only Ninety and Config match here. Normal and its Master form a separate branch,
                /// so a Normal.Master type never IsA Ninety, and a Ninety type never IsA Normal.
                /// </summary>
                public bool IsA(Type t){
                    return t == typeof(Types.Config.Ninety)
                        || t == typeof(Types.Config);
                }

                /// <summary>
                /// This must list every leaf reachable through each group in GetChildren, kept in
                /// the same group order. Adding a leaf under a group means adding it here as well
                /// as in that group's own Leaves and Children lists. The groups differ in size:
                /// Outside and OutsideFromFront have no Rotation, and Master has Backup, Overcut,
                /// HeadAdjustment, Rotation and TangentThreshold. That gives 39 entries
                /// (6+6+5+6+6+5+5).
                /// </summary>
                public static ArrayList GetLeafSubtypes() {
                    return new ArrayList() {
                        Types.Config.Ninety.NormalBevel.ExteriorBackup.instance,
                        Types.Config.Ninety.NormalBevel.ExteriorOvercut.instance,
                        Types.Config.Ninety.NormalBevel.InteriorBackup.instance,
                        Types.Config.Ninety.NormalBevel.InteriorOvercut.instance,
                        Types.Config.Ninety.NormalBevel.OpeningAdjustment.instance,
                        Types.Config.Ninety.NormalBevel.Rotation.instance,
                        Types.Config.Ninety.NormalDrop.ExteriorBackup.instance,
                        Types.Config.Ninety.NormalDrop.ExteriorOvercut.instance,
                        Types.Config.Ninety.NormalDrop.InteriorBackup.instance,
                        Types.Config.Ninety.NormalDrop.InteriorOvercut.instance,
                        Types.Config.Ninety.NormalDrop.OpeningAdjustment.instance,
                        Types.Config.Ninety.NormalDrop.Rotation.instance,
                        Types.Config.Ninety.Outside.ExteriorBackup.instance,
                        Types.Config.Ninety.Outside.ExteriorOvercut.instance,
                        Types.Config.Ninety.Outside.InteriorBackup.instance,
                        Types.Config.Ninety.Outside.InteriorOvercut.instance,
                        Types.Config.Ninety.Outside.OpeningAdjustment.instance,
                        Types.Config.Ninety.NormalBevelFromFront.ExteriorBackup.instance,
                        Types.Config.Ninety.NormalBevelFromFront.ExteriorOvercut.instance,
                        Types.Config.Ninety.NormalBevelFromFront.InteriorBackup.instance,
                        Types.Config.Ninety.NormalBevelFromFront.InteriorOvercut.instance,
                        Types.Config.Ninety.NormalBevelFromFront.OpeningAdjustment.instance,
                        Types.Config.Ninety.NormalBevelFromFront.Rotation.instance,
                        Types.Config.Ninety.NormalDropFromFront.ExteriorBackup.instance,
                        Types.Config.Ninety.NormalDropFromFront.ExteriorOvercut.instance,
                        Types.Config.Ninety.NormalDropFromFront.InteriorBackup.instance,
                        Types.Config.Ninety.NormalDropFromFront.InteriorOvercut.instance,
                        Types.Config.Ninety.NormalDropFromFront.OpeningAdjustment.instance,
                        Types.Config.Ninety.NormalDropFromFront.Rotation.instance,
                        Types.Config.Ninety.OutsideFromFront.ExteriorBackup.instance,
                        Types.Config.Ninety.OutsideFromFront.ExteriorOvercut.instance,
                        Types.Config.Ninety.OutsideFromFront.InteriorBackup.instance,
                        Types.Config.Ninety.OutsideFromFront.InteriorOvercut.instance,
                        Types.Config.Ninety.OutsideFromFront.OpeningAdjustment.instance,
                        Types.Config.Ninety.Master.Backup.instance,
                        Types.Config.Ninety.Master.Overcut.instance,
                        Types.Config.Ninety.Master.HeadAdjustment.instance,
                        Types.Config.Ninety.Master.Rotation.instance,
                        Types.Config.Ninety.Master.TangentThreshold.instance,
                    };
                }
                /// <summary>
                /// Each get walks the static list again, so the result reflects the instance fields
                /// at the time of the call.
                /// </summary>
                public ArrayList Leaves {
                    get { return GetLeafSubtypes(); }
                }

                /// <summary>
                /// The order of this list matches the children's Ordinal values (NormalBevel 0,
                /// NormalDrop 1). GetLeafSubtypes walks the groups in the same order.
                /// </summary>
                public static ArrayList GetChildren() {
                    return new ArrayList() {
                        Types.Config.Ninety.NormalBevel.instance,
                        Types.Config.Ninety.NormalDrop.instance,
                        Types.Config.Ninety.Outside.instance,
                        Types.Config.Ninety.NormalBevelFromFront.instance,
                        Types.Config.Ninety.NormalDropFromFront.instance,
                        Types.Config.Ninety.OutsideFromFront.instance,
                        Types.Config.Ninety.Master.instance,
                    };
                }
                /// <summary>
                /// The seven groups returned here are the only direct children. Leaf nodes appear
                /// under Leaves but never here.
                /// </summary>
                public ArrayList Children {
                    get { return GetChildren(); }
                }

                public class NormalBevel : MasterType
                {
                    public const string name = "NormalBevel";
                    public const string fullName = "Types.Config.Ninety.NormalBevel";
                    public const string guidstring = "92f082d3-415a-41c6-a99d-180ae58325a2";
                    /// <summary>
                    /// This equals NormalBevel's index in Ninety.GetChildren, just as NormalDrop's
                    /// ordinal of 1 matches its index.
                    /// </summary>
                    public const long ordinal = 0;
                    public const string resourceID = "20060";

                    public static NormalBevel instance = new NormalBevel();

                    private NormalBevel() { }

                    public override string ToString()
                    {
                        return toString();
                    }
                    public static new string toString()
                    {
                        return Localization.GetLocaleString(20060);
                    }

                    public string Name {
                        get { return name; }
                    }
                    public string FullName {
                        get { return fullName; }
                    }
                    public string GuidString {
                        get { return guidstring; }
                    }

                    public static readonly Guid guid = new Guid("92f082d3-415a-41c6-a99d-180ae58325a2");
                    /// <summary>
                    /// This equals Ninety.guid, which ties NormalBevel under Ninety for Parent.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("9bd6dc0b-8dca-4897-8ee7-d772d4469789");

                    public Guid Guid { get { return guid; } }
                    public long Ordinal { get { return ordinal; } }
                    public Guid ParentID { get { return parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID { get { return resourceID; } }

                    public bool IsA(Type t){
                        return t == typeof(Types.Config.Ninety.NormalBevel)
                            || t == typeof(Types.Config.Ninety)
                            || t == typeof(Types.Config);
                    }

                    /// <summary>
                    /// Every child of NormalBevel is a leaf, so this list and GetChildren hold the
                    /// same six instances in the same order. Keep the two in step when a leaf is
                    /// added or removed.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes() {
                        return new ArrayList() {
                            Types.Config.Ninety.NormalBevel.ExteriorBackup.instance,
                            Types.Config.Ninety.NormalBevel.ExteriorOvercut.instance,
                            Types.Config.Ninety.NormalBevel.InteriorBackup.instance,
                            Types.Config.Ninety.NormalBevel.InteriorOvercut.instance,
                            Types.Config.Ninety.NormalBevel.OpeningAdjustment.instance,
                            Types.Config.Ninety.NormalBevel.Rotation.instance,
                        };
                    }
                    public ArrayList Leaves {
                        get { return GetLeafSubtypes(); }
                    }

                    /// <summary>
                    /// Each entry here is also a leaf, so this list doubles as the leaf list for
                    /// NormalBevel.
                    /// </summary>
                    public static ArrayList GetChildren() {
                        return new ArrayList() {
                            Types.Config.Ninety.NormalBevel.ExteriorBackup.instance,
                            Types.Config.Ninety.NormalBevel.ExteriorOvercut.instance,
                            Types.Config.Ninety.NormalBevel.InteriorBackup.instance,
                            Types.Config.Ninety.NormalBevel.InteriorOvercut.instance,
                            Types.Config.Ninety.NormalBevel.OpeningAdjustment.instance,
                            Types.Config.Ninety.NormalBevel.Rotation.instance,
                        };
                    }
                    public ArrayList Children {
                        get { return GetChildren(); }
                    }

                    public class ExteriorBackup : MasterType
                    {
                        public const string name = "ExteriorBackup";
                        public const string fullName = "Types.Config.Ninety.NormalBevel.ExteriorBackup";
                        public const string guidstring = "45ba6aba-5a26-47ee-90b7-84a3a8bcef6e";
                        /// <summary>
                        /// This equals the leaf's index in NormalBevel.GetChildren, where the six
                        /// leaves run 0 to 5 in list order. Reordering that list means renumbering
                        /// these constants to match.
                        /// </summary>
                        public const long ordinal = 0;
                        public const string resourceID = "20061";

                        public static ExteriorBackup instance = new ExteriorBackup();

                        private ExteriorBackup() { }

                        public override string ToString()
                        {
                            return toString();
                        }
                        public static new string toString()
                        {
                            return Localization.GetLocaleString(20061);
                        }

                        public string Name {
                            get { return name; }
                        }
                        public string FullName {
                            get { return fullName; }
                        }
                        public string GuidString {
                            get { return guidstring; }
                        }

                        public static readonly Guid guid = new Guid("45ba6aba-5a26-47ee-90b7-84a3a8bcef6e");
                        /// <summary>
                        /// This must equal NormalBevel.guid. Parent resolves through this value, so
                        /// a mismatch attaches the leaf to whatever node TypeFromID returns for the
                        /// other guid.
                        /// </summary>
                        public static readonly Guid parentID = new Guid("92f082d3-415a-41c6-a99d-180ae58325a2");

                        public Guid Guid { get { return guid; } }
                        public long Ordinal { get { return ordinal; } }
                        public Guid ParentID { get { return parentID; } }
                        public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                        public string ResourceID { get { return resourceID; } }

                        public bool IsA(Type t){
                            return t == typeof(Types.Config.Ninety.NormalBevel.ExteriorBackup)
                                || t == typeof(Types.Config.Ninety.NormalBevel)
                                || t == typeof(Types.Config.Ninety)
                                || t == typeof(Types.Config);
                        }

                        public static ArrayList GetLeafSubtypes() {
                            return new ArrayList() {
                                new Types.Config.Ninety.NormalBevel.ExteriorBackup(),
                            };
                        }
                        public ArrayList Leaves {
                            get { return GetLeafSubtypes(); }
                        }

                        public static ArrayList GetChildren() {
                            return new ArrayList();
                        }
                        public ArrayList Children {
                            get { return GetChildren(); }
                        }
                    }
                    public class ExteriorOvercut : MasterType
                    {
                        public const string name = "ExteriorOvercut";
                        public const string fullName = "Types.Config.Ninety.NormalBevel.ExteriorOvercut";
                        public const string guidstring = "259f4517-4d52-47c4-9c6a-2f7aa000b4b9";
                        public const long ordinal = 1;
                        public const string resourceID = "20062";

                        public static ExteriorOvercut instance = new ExteriorOvercut();

                        private ExteriorOvercut() { }

                        public override string ToString()
                        {
                            return toString();
                        }
                        public static new string toString()
                        {
                            return Localization.GetLocaleString(20062);
                        }

                        public string Name {
                            get { return name; }
                        }
                        public string FullName {
                            get { return fullName; }
                        }
                        public string GuidString {
                            get { return guidstring; }
                        }

                        public static readonly Guid guid = new Guid("259f4517-4d52-47c4-9c6a-2f7aa000b4b9");
                        public static readonly Guid parentID = new Guid("92f082d3-415a-41c6-a99d-180ae58325a2");

                        public Guid Guid { get { return guid; } }
                        public long Ordinal { get { return ordinal; } }
                        public Guid ParentID { get { return parentID; } }
                        public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                        public string ResourceID { get { return resourceID; } }

                        public bool IsA(Type t){
                            return t == typeof(Types.Config.Ninety.NormalBevel.ExteriorOvercut)
                                || t == typeof(Types.Config.Ninety.NormalBevel)
                                || t == typeof(Types.Config.Ninety)
                                || t == typeof(Types.Config);
                        }

                        public static ArrayList GetLeafSubtypes() {
                            return new ArrayList() {
                                new Types.Config.Ninety.NormalBevel.ExteriorOvercut(),
                            };
                        }
                        public ArrayList Leaves {
                            get { return GetLeafSubtypes(); }
                        }

                        public static ArrayList GetChildren() {
                            return new ArrayList();
                        }
                        public ArrayList Children {
                            get { return GetChildren(); }
                        }
                    }
                    public class InteriorBackup : MasterType
                    {
                        public const string name = "InteriorBackup";
                        public const string fullName = "Types.Config.Ninety.NormalBevel.InteriorBackup";
                        public const string guidstring = "adc18b5b-f4be-4a14-af42-d67f0bfc4ec6";
                        public const long ordinal = 2;
                        public const string resourceID = "20063";

                        public static InteriorBackup instance = new InteriorBackup();

                        private InteriorBackup() { }

                        public override string ToString()
                        {
                            return toString();
                        }
                        public static new string toString()
                        {
                            return Localization.GetLocaleString(20063);
                        }

                        public string Name {
                            get { return name; }
                        }
                        public string FullName {
                            get { return fullName; }
                        }
                        public string GuidString {
                            get { return guidstring; }
                        }

                        public static readonly Guid guid = new Guid("adc18b5b-f4be-4a14-af42-d67f0bfc4ec6");
                        public static readonly Guid parentID = new Guid("92f082d3-415a-41c6-a99d-180ae58325a2");

                        public Guid Guid { get { return guid; } }
                        public long Ordinal { get { return ordinal; } }
                        public Guid ParentID { get { return parentID; } }
                        public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                        public string ResourceID { get { return resourceID; } }

                        public bool IsA(Type t){
                            return t == typeof(Types.Config.Ninety.NormalBevel.InteriorBackup)
                                || t == typeof(Types.Config.Ninety.NormalBevel)
                                || t == typeof(Types.Config.Ninety)
                                || t == typeof(Types.Config);
                        }

                        public static ArrayList GetLeafSubtypes() {
                            return new ArrayList() {
                                new Types.Config.Ninety.NormalBevel.InteriorBackup(),
                            };
                        }
                        public ArrayList Leaves {
                            get { return GetLeafSubtypes(); }
                        }

                        public static ArrayList GetChildren() {
                            return new ArrayList();
                        }
                        public ArrayList Children {
                            get { return GetChildren(); }
                        }
                    }
                    public class InteriorOvercut : MasterType
                    {
                        public const string name = "InteriorOvercut";
                        public const string fullName = "Types.Config.Ninety.NormalBevel.InteriorOvercut";
                        public const string guidstring = "b6ab5bae-e145-44f8-9474-1526ab56fbbe";
                        public const long ordinal = 3;
                        public const string resourceID = "20064";

                        public static InteriorOvercut instance = new InteriorOvercut();

                        private InteriorOvercut() { }

                        public override string ToString()
                        {
                            return toString();
                        }
                        public static new string toString()
                        {
                            return Localization.GetLocaleString(20064);
                        }

                        public string Name {
                            get { return name; }
                        }
                        public string FullName {
                            get { return fullName; }
                        }
                        public string GuidString {
                            get { return guidstring; }
                        }

                        public static readonly Guid guid = new Guid("b6ab5bae-e145-44f8-9474-1526ab56fbbe");
                        public static readonly Guid parentID = new Guid("92f082d3-415a-41c6-a99d-180ae58325a2");

                        public Guid Guid { get { return guid; } }
                        public long Ordinal { get { return ordinal; } }
                        public Guid ParentID { get { return parentID; } }
                        public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                        public string ResourceID { get { return resourceID; } }

                        public bool IsA(Type t){
                            return t == typeof(Types.Config.Ninety.NormalBevel.InteriorOvercut)
                                || t == typeof(Types.Config.Ninety.NormalBevel)
                                || t == typeof(Types.Config.Ninety)
                                || t == typeof(Types.Config);
                        }

                        public static ArrayList GetLeafSubtypes() {
                            return new ArrayList() {
                                new Types.Config.Ninety.NormalBevel.InteriorOvercut(),
                            };
                        }
                        public ArrayList Leaves {
                            get { return GetLeafSubtypes(); }
                        }

                        public static ArrayList GetChildren() {
                            return new ArrayList();
                        }
                        public ArrayList Children {
                            get { return GetChildren(); }
                        }
                    }
                    public class OpeningAdjustment : MasterType
                    {
                        public const string name = "OpeningAdjustment";
                        public const string fullName = "Types.Config.Ninety.NormalBevel.OpeningAdjustment";
                        public const string guidstring = "4beca4b4-21ff-484e-ba94-ab226388ceaa";
                        public const long ordinal = 4;
                        public const string resourceID = "20065";

                        public static OpeningAdjustment instance = new OpeningAdjustment();

                        private OpeningAdjustment() { }

                        public override string ToString()
                        {
                            return toString();
                        }
                        public static new string toString()
                        {
                            return Localization.GetLocaleString(20065);
                        }

                        public string Name {
                            get { return name; }
                        }
                        public string FullName {
                            get { return fullName; }
                        }
                        public string GuidString {
                            get { return guidstring; }
                        }

                        public static readonly Guid guid = new Guid("4beca4b4-21ff-484e-ba94-ab226388ceaa");
                        public static readonly Guid parentID = new Guid("92f082d3-415a-41c6-a99d-180ae58325a2");

                        public Guid Guid { get { return guid; } }
                        public long Ordinal { get { return ordinal; } }
                        public Guid ParentID { get { return parentID; } }
                        public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                        public string ResourceID { get { return resourceID; } }

                        public bool IsA(Type t){
                            return t == typeof(Types.Config.Ninety.NormalBevel.OpeningAdjustment)
                                || t == typeof(Types.Config.Ninety.NormalBevel)
                                || t == typeof(Types.Config.Ninety)
                                || t == typeof(Types.Config);
                        }

                        public static ArrayList GetLeafSubtypes() {
                            return new ArrayList() {
                                new Types.Config.Ninety.NormalBevel.OpeningAdjustment(),
                            };
                        }
                        public ArrayList Leaves {
                            get { return GetLeafSubtypes(); }
                        }

                        public static ArrayList GetChildren() {
                            return new ArrayList();
                        }
                        public ArrayList Children {
                            get { return GetChildren(); }
                        }
                    }
                    public class Rotation : MasterType
                    {
                        public const string name = "Rotation";
                        public const string fullName = "Types.Config.Ninety.NormalBevel.Rotation";
                        public const string guidstring = "7c88f9db-8455-4db9-a182-9b18e8d86704";
                        public const long ordinal = 5;
                        /// <summary>
                        /// This reuses label key 1115 from Master.Rotation instead of a key from
                        /// the 20061 to 20065 run used by its sibling leaves.
                        /// </summary>
                        public const string resourceID = "1115";

                        public static Rotation instance = new Rotation();

                        private Rotation() { }

                        public override string ToString()
                        {
                            return toString();
                        }
                        public static new string toString()
                        {
                            return Localization.GetLocaleString(1115);
                        }

                        public string Name {
                            get { return name; }
                        }
                        public string FullName {
                            get { return fullName; }
                        }
                        public string GuidString {
                            get { return guidstring; }
                        }

                        public static readonly Guid guid = new Guid("7c88f9db-8455-4db9-a182-9b18e8d86704");
                        public static readonly Guid parentID = new Guid("92f082d3-415a-41c6-a99d-180ae58325a2");

                        public Guid Guid { get { return guid; } }
                        public long Ordinal { get { return ordinal; } }
                        public Guid ParentID { get { return parentID; } }
                        public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                        public string ResourceID { get { return resourceID; } }

                        public bool IsA(Type t){
                            return t == typeof(Types.Config.Ninety.NormalBevel.Rotation)
                                || t == typeof(Types.Config.Ninety.NormalBevel)
                                || t == typeof(Types.Config.Ninety)
                                || t == typeof(Types.Config);
                        }

                        public static ArrayList GetLeafSubtypes() {
                            return new ArrayList() {
                                new Types.Config.Ninety.NormalBevel.Rotation(),
                            };
                        }
                        public ArrayList Leaves {
                            get { return GetLeafSubtypes(); }
                        }

                        public static ArrayList GetChildren() {
                            return new ArrayList();
                        }
                        public ArrayList Children {
                            get { return GetChildren(); }
                        }
                    }
                }
                public partial class NormalDrop : MasterType
                {
                    public const string name = "NormalDrop";
                    public const string fullName = "Types.Config.Ninety.NormalDrop";
                    public const string guidstring = "b4b03153-99eb-4ad5-8057-aacc4946ea58";
                    public const long ordinal = 1;
                    public const string resourceID = "20072";

                    /// <summary>
                    /// This private constructor keeps NormalDrop's instances within the class
                    /// itself.
                    /// </summary>
                    private NormalDrop() { }

                    public override string ToString()
                    {
                        return toString();
                    }
                    public static new string toString()
                    {
                        return Localization.GetLocaleString(20072);
                    }

                    public string Name {
                        get { return name; }
                    }
                    public string FullName {
                        get { return fullName; }
                    }
                    public string GuidString {
                        get { return guidstring; }
                    }

                    public Guid Guid { get { return guid; } }
                    public long Ordinal { get { return ordinal; } }
                    public Guid ParentID { get { return parentID; } }
                    /// <summary>
                    /// Like the other nodes, this resolves its parent from the parentID field
                    /// through Types.TypeFromID on each read.
                    /// </summary>
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID { get { return resourceID; } }
                }
            }
        }
    }
}
#pragma warning restore 1591
