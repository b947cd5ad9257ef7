/*
 * Builds a fixed tree of production categories as singleton objects: the Production root, the
 * Exceptions node with six leaves, and the GroupBy node whose leaves include None, Store,
 * Customer, Batch, DueDate and Priority. Each node below Production declares a private constructor
 * and compile-time name, full name, identifier string, ordinal and resource id; most also hold a
 * static instance plus static Guids for themselves and their parent. Links upward are only
 * identifiers: each Parent getter passes its parentID string to Types.TypeFromID. Links downward
 * are the hand-written GetChildren and GetLeafSubtypes lists. Display text is fetched from
 * Localization by numeric resource id whenever ToString runs.
 */
namespace Torriro.Common.Core
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections;

    public abstract partial class Types {
        
        public partial class Production : MasterType {
            /// <summary>
            /// Returns the flattened leaf set under Production in a new ArrayList per call, 29
            /// entries in all: the six Exceptions leaves, the seven GroupBy leaves, Local,
            /// Priority, five RedoReasons leaves, seven Status leaves, Corporate and Offsite.
            /// Local, Priority, Corporate and Offsite also appear in GetChildren, as children that
            /// are themselves leaves. The unqualified Priority names a different type from
            /// GroupBy.Priority, because unqualified lookup inside Production does not reach types
            /// nested in GroupBy. The list is written out by hand, so a new leaf under any child
            /// must be added here as well.
            /// </summary>
            public static ArrayList GetLeafSubtypes() { return new ArrayList() { Exceptions.Art.instance, Exceptions.Edit.instance, Exceptions.Inventory.instance, Exceptions.Redo.instance, Exceptions.Rework.instance, Exceptions.Suspend.instance, GroupBy.None.instance, GroupBy.Store.instance, GroupBy.Customer.instance, GroupBy.Batch.instance, GroupBy.DueDate.instance, GroupBy.Priority.instance, GroupBy.SalesPerson.instance, Local.instance, Priority.instance, RedoReasons.Damaged.instance, RedoReasons.Lost.instance, RedoReasons.WrongMaterial.instance, RedoReasons.WrongSize.instance, RedoReasons.Customer.instance, Status.New.instance, Status.Received.instance, Status.Released.instance, Status.Completed.instance, Status.Shipped.instance, Status.Exception.instance, Status.Closed.instance, Corporate.instance, Offsite.instance}; }
            /// <summary>
            /// Every read calls the static method again, so each access allocates a fresh list.
            /// Callers may change the list they get without affecting the tree.
            /// </summary>
            public ArrayList Leaves { get { return GetLeafSubtypes(); } }
            /// <summary>
            /// Lists the eight direct children in the order Exceptions, GroupBy, Local, Priority,
            /// RedoReasons, Status, Corporate, Offsite. Unlike the leaf list, it keeps the category
            /// nodes themselves. A walk down the tree therefore goes through each child's own
            /// GetChildren to reach the leaves.
            /// </summary>
            public static ArrayList GetChildren() { return new ArrayList() { Exceptions.instance, GroupBy.instance, Local.instance, Priority.instance, RedoReasons.instance, Status.instance, Corporate.instance, Offsite.instance}; }
            public ArrayList Children { get { return GetChildren(); } }
            
            /// <summary>
            /// Shared root object. Static fields initialize in textual order, so this object is
            /// created before guid and parentID below are assigned.
            /// </summary>
            public static Production instance = new Production ();
            /// <summary>
            /// Identifier of the root node. Exceptions.parentID and GroupBy.parentID are written
            /// out as this same value, so changing it means changing those copies too.
            /// </summary>
            public static readonly Guid guid = new Guid("d68b820e-b862-4c53-b91b-6b0977917dc2");
            /// <summary>
            /// Guid.Empty marks Production as the top of the tree, with no parent.
            /// </summary>
            public static readonly Guid parentID = Guid.Empty;
            
            #region PRODUCTION.Exceptions
            /// <summary>
            /// Category node grouping the Art, Edit, Inventory, Redo, Rework and Suspend leaves. It
            /// derives from MasterType directly; nesting inside Production gives it no inheritance
            /// from Production. Membership in Production is therefore answered by IsA, not by the
            /// C# type system.
            /// </summary>
            public class Exceptions : MasterType {
                /// <summary>
                /// These are const fields, so their values are copied into any assembly that reads
                /// them at build time. A change reaches such assemblies only after they are
                /// rebuilt.
                /// </summary>
                public const string name = "Exceptions";
                public const string fullName = "Types.Production.Exceptions";
                /// <summary>
                /// Text form of the guid field declared further down. The two are written
                /// separately and must hold the same value.
                /// </summary>
                public const string guidstring = "25014ef1-09ab-4b1d-9efc-faed3dd70fdc";
                /// <summary>
                /// Ordinal 0 is also carried by every Exceptions leaf, so ordinal alone neither
                /// orders nor tells apart the members of this group.
                /// </summary>
                public const long ordinal = 0;
                /// <summary>
                /// Resource id as text. toString passes the same number, 20390, as an integer
                /// literal, so both must change together.
                /// </summary>
                public const string resourceID = "20390";

                /// <summary>
                /// Only code nested in Exceptions can call this, which keeps the static instance as
                /// the object handed out by the lists above.
                /// </summary>
                private Exceptions() {
                }

                /// <summary>
                /// Delegates to the static toString, so printing the object and calling the static
                /// method give the same text.
                /// </summary>
                public override string ToString() {
                    return toString();
                }

                /// <summary>
                /// Looks up resource 20390 on every call instead of storing the result, so no
                /// object has to exist first.
                /// </summary>
                public static string toString() {
                    return Localization.GetLocaleString(20390);
                }
                #region PropertyDeclarations
                /// <summary>
                /// Each property returns a static constant or static field, so every Exceptions
                /// object reports identical values.
                /// </summary>
                public string Name { get { return name; } }
                public string FullName { get { return fullName; } }
                public string GuidString { get { return guidstring; } }
                public Guid Guid { get { return guid; } }
                public long Ordinal { get { return ordinal; } }
                public Guid ParentID { get { return parentID; } }
                /// <summary>
                /// Resolves the parent on each read by converting parentID to its string form and
                /// passing it to Types.TypeFromID; here that string is Production's identifier.
                /// Nothing is cached, so every read repeats the lookup.
                /// </summary>
                public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                public string ResourceID { get { return resourceID; } }
                #endregion

                /// <summary>
                /// Matches exact types only: this class or Production.
                /// IsA(typeof(Types.Production)) is true.
                /// IsA(typeof(Types.Production.Exceptions.Art)) is false, since a node does not
                /// count as its own subtypes. A null argument gives false, because neither
                /// comparison matches.
                /// </summary>
                public bool IsA(Type t) { return (t == typeof(Types.Production.Exceptions) || t == typeof(Types.Production)); }

                /// <summary>
                /// Six leaves, one per child. The list equals GetChildren because each child's own
                /// GetChildren is empty. Entries are the shared instances, but the ArrayList itself
                /// is new on each call.
                /// </summary>
                public static ArrayList GetLeafSubtypes() { return new ArrayList() {Art.instance, Edit.instance, Inventory.instance, Redo.instance, Rework.instance, Suspend.instance}; }
                public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                /// <summary>
                /// The same six singletons in the same order as the leaf list.
                /// </summary>
                public static ArrayList GetChildren() { return new ArrayList() {Art.instance, Edit.instance, Inventory.instance, Redo.instance, Rework.instance, Suspend.instance}; }
                public ArrayList Children { get { return GetChildren(); } }

                /// <summary>
                /// Created before guid and parentID are assigned. This is harmless because the
                /// empty constructor reads neither field, and the properties read them only at call
                /// time.
                /// </summary>
                public static Exceptions instance = new Exceptions ();
                public static readonly Guid guid = new Guid("25014ef1-09ab-4b1d-9efc-faed3dd70fdc");
                /// <summary>
                /// Holds Production's guid value, which is what Parent passes on to TypeFromID.
                /// </summary>
                public static readonly Guid parentID = new Guid("d68b820e-b862-4c53-b91b-6b0977917dc2");
            
                #region PRODUCTION.Exceptions.Art
                /// <summary>
                /// Leaf under Exceptions, marked by an empty GetChildren. Its IsA ancestry is Art,
                /// Exceptions and Production.
                /// </summary>
                public class Art : MasterType {
                    public const string name = "Art";
                    public const string fullName = "Types.Production.Exceptions.Art";
                    public const string guidstring = "77a99999-0058-4b10-ba70-da83adb4d1e2";
                    /// <summary>
                    /// Ordinal 0, the same as its parent and its siblings.
                    /// </summary>
                    public const long ordinal = 0;
                    /// <summary>
                    /// Must match the integer 7008 used in toString.
                    /// </summary>
                    public const string resourceID = "7008";

                    private Art() {
                    }

                    public override string ToString() {
                        return toString();
                    }

                    public static string toString() {
                        // Fetches resource 7008 afresh on each call.
                        return Localization.GetLocaleString(7008);
                    }
                    #region PropertyDeclarations
                    public string Name { get { return name; } }
                    public string FullName { get { return fullName; } }
                    public string GuidString { get { return guidstring; } }
                    public Guid Guid { get { return guid; } }
                    public long Ordinal { get { return ordinal; } }
                    public Guid ParentID { get { return parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID { get { return resourceID; } }
                    #endregion

                    /// <summary>
                    /// IsA(typeof(Types.Production.Exceptions)) is true.
                    /// IsA(typeof(Types.Production.GroupBy)) and IsA(typeof(MasterType)) are false,
                    /// since only these three exact types are compared and the base class is not
                    /// among them.
                    /// </summary>
                    public bool IsA(Type t) { return (t == typeof(Types.Production.Exceptions.Art) || t == typeof(Types.Production.Exceptions) || t == typeof(Types.Production)); }

                    /// <summary>
                    /// A leaf lists itself as its one leaf. The Art inside is made through the
                    /// private constructor on each call, so it is a separate object from
                    /// Art.instance that reports the same constants.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes() { return new ArrayList() {new Art()}; }
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                    /// <summary>
                    /// The empty list is what makes Art a leaf; Exceptions.GetLeafSubtypes relies
                    /// on that to list Art directly.
                    /// </summary>
                    public static ArrayList GetChildren() { return new ArrayList() {}; }
                    public ArrayList Children { get { return GetChildren(); } }

                    /// <summary>
                    /// The shared Art object placed in the Exceptions and Production lists.
                    /// </summary>
                    public static Art instance = new Art ();
                    public static readonly Guid guid = new Guid("77a99999-0058-4b10-ba70-da83adb4d1e2");
                    /// <summary>
                    /// Same value as Exceptions.guid, so Parent resolves to the Exceptions node.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("25014ef1-09ab-4b1d-9efc-faed3dd70fdc");
                
                }
                #endregion

                #region PRODUCTION.Exceptions.Edit
                /// <summary>
                /// Leaf under Exceptions, laid out like Art; only its name, identifiers and
                /// resource id 505 differ.
                /// </summary>
                public class Edit : MasterType {
                    public const string name = "Edit";
                    public const string fullName = "Types.Production.Exceptions.Edit";
                    public const string guidstring = "21a1ab0a-637c-4ae0-9c72-93c8c2a995f5";
                    public const long ordinal = 0;
                    /// <summary>
                    /// Must equal the literal 505 passed in toString.
                    /// </summary>
                    public const string resourceID = "505";

                    private Edit() {
                    }

                    public override string ToString() {
                        return toString();
                    }

                    public static string toString() {
                        return Localization.GetLocaleString(505);
                    }
                    #region PropertyDeclarations
                    public string Name { get { return name; } }
                    public string FullName { get { return fullName; } }
                    public string GuidString { get { return guidstring; } }
                    public Guid Guid { get { return guid; } }
                    public long Ordinal { get { return ordinal; } }
                    public Guid ParentID { get { return parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID { get { return resourceID; } }
                    #endregion

                    /// <summary>
                    /// True only for Edit, Exceptions and Production. A sibling such as Art, or the
                    /// GroupBy node, gives false.
                    /// </summary>
                    public bool IsA(Type t) { return (t == typeof(Types.Production.Exceptions.Edit) || t == typeof(Types.Production.Exceptions) || t == typeof(Types.Production)); }

                    /// <summary>
                    /// One new Edit per call, distinct from Edit.instance.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes() { return new ArrayList() {new Edit()}; }
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                    public static ArrayList GetChildren() { return new ArrayList() {}; }
                    public ArrayList Children { get { return GetChildren(); } }

                    public static Edit instance = new Edit ();
                    public static readonly Guid guid = new Guid("21a1ab0a-637c-4ae0-9c72-93c8c2a995f5");
                    /// <summary>
                    /// Exceptions' identifier; Parent resolves through it.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("25014ef1-09ab-4b1d-9efc-faed3dd70fdc");
                
                }
                #endregion

                #region PRODUCTION.Exceptions.Inventory
                /// <summary>
                /// Leaf under Exceptions with resource id 15530 and ordinal 0.
                /// </summary>
                public class Inventory : MasterType {
                    public const string name = "Inventory";
                    public const string fullName = "Types.Production.Exceptions.Inventory";
                    public const string guidstring = "2e5d37d2-05f8-4e93-b01a-6b9f767538c0";
                    public const long ordinal = 0;
                    /// <summary>
                    /// Kept in step with the 15530 literal in toString.
                    /// </summary>
                    public const string resourceID = "15530";

                    private Inventory() {
                    }

                    public override string ToString() {
                        return toString();
                    }

                    public static string toString() {
                        return Localization.GetLocaleString(15530);
                    }
                    #region PropertyDeclarations
                    public string Name { get { return name; } }
                    public string FullName { get { return fullName; } }
                    public string GuidString { get { return guidstring; } }
                    public Guid Guid { get { return guid; } }
                    public long Ordinal { get { return ordinal; } }
                    public Guid ParentID { get { return parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID { get { return resourceID; } }
                    #endregion

                    /// <summary>
                    /// Answers true for Inventory and its two ancestors. The chain is written out
                    /// here, so moving this leaf under another node means editing this line.
                    /// </summary>
                    public bool IsA(Type t) { return (t == typeof(Types.Production.Exceptions.Inventory) || t == typeof(Types.Production.Exceptions) || t == typeof(Types.Production)); }

                    /// <summary>
                    /// One new Inventory per call, not the shared instance.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes() { return new ArrayList() {new Inventory()}; }
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                    public static ArrayList GetChildren() { return new ArrayList() {}; }
                    public ArrayList Children { get { return GetChildren(); } }

                    public static Inventory instance = new Inventory ();
                    public static readonly Guid guid = new Guid("2e5d37d2-05f8-4e93-b01a-6b9f767538c0");
                    /// <summary>
                    /// Points back to Exceptions.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("25014ef1-09ab-4b1d-9efc-faed3dd70fdc");
                
                }
                #endregion

                #region PRODUCTION.Exceptions.Redo
                /// <summary>
                /// Leaf under Exceptions. It has no tree link to the RedoReasons node listed under
                /// Production, and IsA here never matches RedoReasons.
                /// </summary>
                public class Redo : MasterType {
                    public const string name = "Redo";
                    public const string fullName = "Types.Production.Exceptions.Redo";
                    public const string guidstring = "35fa8322-b4c8-4166-89ba-e2fdac35ddf8";
                    public const long ordinal = 0;
                    /// <summary>
                    /// Resource id 20391, repeated as an integer in toString.
                    /// </summary>
                    public const string resourceID = "20391";

                    private Redo() {
                    }

                    public override string ToString() {
                        return toString();
                    }

                    public static string toString() {
                        return Localization.GetLocaleString(20391);
                    }
                    #region PropertyDeclarations
                    public string Name { get { return name; } }
                    public string FullName { get { return fullName; } }
                    public string GuidString { get { return guidstring; } }
                    public Guid Guid { get { return guid; } }
                    public long Ordinal { get { return ordinal; } }
                    public Guid ParentID { get { return parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID { get { return resourceID; } }
                    #endregion

                    /// <summary>
                    /// Three exact type checks: Redo, Exceptions, Production.
                    /// </summary>
                    public bool IsA(Type t) { return (t == typeof(Types.Production.Exceptions.Redo) || t == typeof(Types.Production.Exceptions) || t == typeof(Types.Production)); }

                    /// <summary>
                    /// A single new Redo, distinct from Redo.instance.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes() { return new ArrayList() {new Redo()}; }
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                    public static ArrayList GetChildren() { return new ArrayList() {}; }
                    public ArrayList Children { get { return GetChildren(); } }

                    /// <summary>
                    /// The object Exceptions and Production list for this leaf.
                    /// </summary>
                    public static Redo instance = new Redo ();
                    public static readonly Guid guid = new Guid("35fa8322-b4c8-4166-89ba-e2fdac35ddf8");
                    public static readonly Guid parentID = new Guid("25014ef1-09ab-4b1d-9efc-faed3dd70fdc");
                
                }
                #endregion

                #region PRODUCTION.Exceptions.Rework
                /// <summary>
                /// Leaf under Exceptions with resource id 20392.
                /// </summary>
                public class Rework : MasterType {
                    public const string name = "Rework";
                    public const string fullName = "Types.Production.Exceptions.Rework";
                    public const string guidstring = "a9a33f4f-6cf3-420d-ba28-90657f95db6f";
                    public const long ordinal = 0;
                    /// <summary>
                    /// Must match the 20392 literal in toString.
                    /// </summary>
                    public const string resourceID = "20392";

                    private Rework() {
                    }

                    public override string ToString() {
                        return toString();
                    }

                    public static string toString() {
                        return Localization.GetLocaleString(20392);
                    }
                    #region PropertyDeclarations
                    public string Name { get { return name; } }
                    public string FullName { get { return fullName; } }
                    public string GuidString { get { return guidstring; } }
                    public Guid Guid { get { return guid; } }
                    public long Ordinal { get { return ordinal; } }
                    public Guid ParentID { get { return parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID { get { return resourceID; } }
                    #endregion

                    /// <summary>
                    /// True for Rework, Exceptions or Production; false for any other type,
                    /// including Redo.
                    /// </summary>
                    public bool IsA(Type t) { return (t == typeof(Types.Production.Exceptions.Rework) || t == typeof(Types.Production.Exceptions) || t == typeof(Types.Production)); }

                    /// <summary>
                    /// One new Rework per call.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes() { return new ArrayList() {new Rework()}; }
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                    public static ArrayList GetChildren() { return new ArrayList() {}; }
                    public ArrayList Children { get { return GetChildren(); } }

                    /// <summary>
                    /// The shared Rework placed in the parent lists.
                    /// </summary>
                    public static Rework instance = new Rework ();
                    public static readonly Guid guid = new Guid("a9a33f4f-6cf3-420d-ba28-90657f95db6f");
                    public static readonly Guid parentID = new Guid("25014ef1-09ab-4b1d-9efc-faed3dd70fdc");
                
                }
                #endregion

                #region PRODUCTION.Exceptions.Suspend
                /// <summary>
                /// Last Exceptions leaf in list order, with resource id 20393.
                /// </summary>
                public class Suspend : MasterType {
                    public const string name = "Suspend";
                    public const string fullName = "Types.Production.Exceptions.Suspend";
                    public const string guidstring = "e297addb-276a-4b8a-87a4-b02e3298dfad";
                    public const long ordinal = 0;
                    /// <summary>
                    /// Kept equal to the 20393 integer in toString.
                    /// </summary>
                    public const string resourceID = "20393";

                    private Suspend() {
                    }

                    public override string ToString() {
                        return toString();
                    }

                    public static string toString() {
                        return Localization.GetLocaleString(20393);
                    }
                    #region PropertyDeclarations
                    public string Name { get { return name; } }
                    public string FullName { get { return fullName; } }
                    public string GuidString { get { return guidstring; } }
                    public Guid Guid { get { return guid; } }
                    public long Ordinal { get { return ordinal; } }
                    public Guid ParentID { get { return parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID { get { return resourceID; } }
                    #endregion

                    /// <summary>
                    /// Matches Suspend and its two ancestors only.
                    /// </summary>
                    public bool IsA(Type t) { return (t == typeof(Types.Production.Exceptions.Suspend) || t == typeof(Types.Production.Exceptions) || t == typeof(Types.Production)); }

                    /// <summary>
                    /// One new Suspend per call.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes() { return new ArrayList() {new Suspend()}; }
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                    public static ArrayList GetChildren() { return new ArrayList() {}; }
                    public ArrayList Children { get { return GetChildren(); } }

                    public static Suspend instance = new Suspend ();
                    public static readonly Guid guid = new Guid("e297addb-276a-4b8a-87a4-b02e3298dfad");
                    /// <summary>
                    /// Points Suspend at the Exceptions node.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("25014ef1-09ab-4b1d-9efc-faed3dd70fdc");
                
                }
                #endregion
                
            }
            #endregion
            
            #region PRODUCTION.GroupBy
            public partial class GroupBy : MasterType {
                /// <summary>
                /// Category node for grouping choices, a direct child of Production beside
                /// Exceptions, with resource id 20394.
                /// </summary>
                public const string name = "GroupBy";
                public const string fullName = "Types.Production.GroupBy";
                public const string guidstring = "b6c828af-26e8-4752-ab2d-7e50ddc5499b";
                /// <summary>
                /// The node itself has ordinal 0, while its children run from 1 for None to 6 for
                /// Priority, in the order GetChildren lists them.
                /// </summary>
                public const long ordinal = 0;
                public const string resourceID = "20394";

                /// <summary>
                /// Private, so outside GroupBy only the static instance is handed out.
                /// </summary>
                private GroupBy() {
                }

                public override string ToString() {
                    return toString();
                }

                /// <summary>
                /// Fetches resource 20394 each time it is called.
                /// </summary>
                public static string toString() {
                    return Localization.GetLocaleString(20394);
                }
                #region PropertyDeclarations
                public string Name { get { return name; } }
                public string FullName { get { return fullName; } }
                public string GuidString { get { return guidstring; } }
                public Guid Guid { get { return guid; } }
                public long Ordinal { get { return ordinal; } }
                public Guid ParentID { get { return parentID; } }
                /// <summary>
                /// Resolves to Production through TypeFromID, on every read.
                /// </summary>
                public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                public string ResourceID { get { return resourceID; } }
                #endregion

                /// <summary>
                /// True for GroupBy and Production only; a GroupBy leaf type such as Store gives
                /// false.
                /// </summary>
                public bool IsA(Type t) { return (t == typeof(Types.Production.GroupBy) || t == typeof(Types.Production)); }

                /// <summary>
                /// Seven leaves. Inside GroupBy the unqualified Customer and Priority bind to the
                /// nested GroupBy.Customer and GroupBy.Priority, not to same-named types elsewhere
                /// under Production such as RedoReasons.Customer.
                /// </summary>
                public static ArrayList GetLeafSubtypes() { return new ArrayList() {None.instance, Store.instance, Customer.instance, Batch.instance, DueDate.instance, Priority.instance, SalesPerson.instance}; }
                public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                /// <summary>
                /// Same seven singletons in the same order, since each has an empty child list.
                /// </summary>
                public static ArrayList GetChildren() { return new ArrayList() {None.instance, Store.instance, Customer.instance, Batch.instance, DueDate.instance, Priority.instance, SalesPerson.instance}; }
                public ArrayList Children { get { return GetChildren(); } }

                /// <summary>
                /// Created before guid and parentID are set, which the empty constructor tolerates.
                /// </summary>
                public static GroupBy instance = new GroupBy ();
                public static readonly Guid guid = new Guid("b6c828af-26e8-4752-ab2d-7e50ddc5499b");
                /// <summary>
                /// Production's identifier, matching the value Exceptions also uses.
                /// </summary>
                public static readonly Guid parentID = new Guid("d68b820e-b862-4c53-b91b-6b0977917dc2");
                
                #region PRODUCTION.GroupBy.None
                /// <summary>
                /// First GroupBy leaf, with ordinal 1 and resource id 530.
                /// </summary>
                public class None : MasterType {
                    public const string name = "None";
                    public const string fullName = "Types.Production.GroupBy.None";
                    public const string guidstring = "92e2c17a-4e28-479d-98d8-c167e8225e9c";
                    /// <summary>
                    /// The lowest GroupBy ordinal, so ordering by ordinal puts this entry first.
                    /// </summary>
                    public const long ordinal = 1;
                    public const string resourceID = "530";

                    private None() {
                    }

                    public override string ToString() {
                        return toString();
                    }

                    public static string toString() {
                        // Resource 530, which must match resourceID.
                        return Localization.GetLocaleString(530);
                    }
                    #region PropertyDeclarations
                    public string Name { get { return name; } }
                    public string FullName { get { return fullName; } }
                    public string GuidString { get { return guidstring; } }
                    public Guid Guid { get { return guid; } }
                    public long Ordinal { get { return ordinal; } }
                    public Guid ParentID { get { return parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID { get { return resourceID; } }
                    #endregion

                    /// <summary>
                    /// True for None, GroupBy or Production.
                    /// </summary>
                    public bool IsA(Type t) { return (t == typeof(Types.Production.GroupBy.None) || t == typeof(Types.Production.GroupBy) || t == typeof(Types.Production)); }

                    /// <summary>
                    /// One new None per call, distinct from None.instance.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes() { return new ArrayList() {new None()}; }
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                    public static ArrayList GetChildren() { return new ArrayList() {}; }
                    public ArrayList Children { get { return GetChildren(); } }

                    public static None instance = new None ();
                    public static readonly Guid guid = new Guid("92e2c17a-4e28-479d-98d8-c167e8225e9c");
                    /// <summary>
                    /// GroupBy's identifier; Parent resolves through it.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("b6c828af-26e8-4752-ab2d-7e50ddc5499b");
                
                }
                #endregion

                #region PRODUCTION.GroupBy.Store
                /// <summary>
                /// GroupBy leaf with ordinal 2, listed right after None.
                /// </summary>
                public class Store : MasterType {
                    public const string name = "Store";
                    public const string fullName = "Types.Production.GroupBy.Store";
                    public const string guidstring = "c8dcfa05-bef6-4a49-bbba-e068a6191806";
                    public const long ordinal = 2;
                    /// <summary>
                    /// Resource id 16392, repeated in toString.
                    /// </summary>
                    public const string resourceID = "16392";

                    private Store() {
                    }

                    public override string ToString() {
                        return toString();
                    }

                    public static string toString() {
                        return Localization.GetLocaleString(16392);
                    }
                    #region PropertyDeclarations
                    public string Name { get { return name; } }
                    public string FullName { get { return fullName; } }
                    public string GuidString { get { return guidstring; } }
                    public Guid Guid { get { return guid; } }
                    public long Ordinal { get { return ordinal; } }
                    public Guid ParentID { get { return parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID { get { return resourceID; } }
                    #endregion

                    /// <summary>
                    /// Matches Store, GroupBy and Production exactly.
                    /// </summary>
                    public bool IsA(Type t) { return (t == typeof(Types.Production.GroupBy.Store) || t == typeof(Types.Production.GroupBy) || t == typeof(Types.Production)); }

                    /// <summary>
                    /// One new Store per call.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes() { return new ArrayList() {new Store()}; }
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                    public static ArrayList GetChildren() { return new ArrayList() {}; }
                    public ArrayList Children { get { return GetChildren(); } }

                    /// <summary>
                    /// Shared Store placed in the GroupBy and Production lists.
                    /// </summary>
                    public static Store instance = new Store ();
                    public static readonly Guid guid = new Guid("c8dcfa05-bef6-4a49-bbba-e068a6191806");
                    public static readonly Guid parentID = new Guid("b6c828af-26e8-4752-ab2d-7e50ddc5499b");
                
                }
                #endregion

                #region PRODUCTION.GroupBy.Customer
                /// <summary>
                /// GroupBy leaf with ordinal 3. It is a different class from RedoReasons.Customer
                /// despite the shared simple name, and its FullName tells the two apart.
                /// </summary>
                public class Customer : MasterType {
                    public const string name = "Customer";
                    public const string fullName = "Types.Production.GroupBy.Customer";
                    public const string guidstring = "625ab685-aa18-4314-b209-0ad8494c0c02";
                    public const long ordinal = 3;
                    /// <summary>
                    /// Resource id 16266, kept equal to the toString literal.
                    /// </summary>
                    public const string resourceID = "16266";

                    private Customer() {
                    }

                    public override string ToString() {
                        return toString();
                    }

                    public static string toString() {
                        return Localization.GetLocaleString(16266);
                    }
                    #region PropertyDeclarations
                    public string Name { get { return name; } }
                    public string FullName { get { return fullName; } }
                    public string GuidString { get { return guidstring; } }
                    public Guid Guid { get { return guid; } }
                    public long Ordinal { get { return ordinal; } }
                    public Guid ParentID { get { return parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID { get { return resourceID; } }
                    #endregion

                    /// <summary>
                    /// True for this Customer, GroupBy and Production; a RedoReasons.Customer type
                    /// gives false.
                    /// </summary>
                    public bool IsA(Type t) { return (t == typeof(Types.Production.GroupBy.Customer) || t == typeof(Types.Production.GroupBy) || t == typeof(Types.Production)); }

                    /// <summary>
                    /// One new Customer per call.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes() { return new ArrayList() {new Customer()}; }
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                    public static ArrayList GetChildren() { return new ArrayList() {}; }
                    public ArrayList Children { get { return GetChildren(); } }

                    /// <summary>
                    /// The instance Production.GetLeafSubtypes reaches through
                    /// GroupBy.Customer.instance.
                    /// </summary>
                    public static Customer instance = new Customer ();
                    public static readonly Guid guid = new Guid("625ab685-aa18-4314-b209-0ad8494c0c02");
                    public static readonly Guid parentID = new Guid("b6c828af-26e8-4752-ab2d-7e50ddc5499b");
                
                }
                #endregion

                #region PRODUCTION.GroupBy.Batch
                /// <summary>
                /// GroupBy leaf with ordinal 4 and resource id 15713.
                /// </summary>
                public class Batch : MasterType {
                    public const string name = "Batch";
                    public const string fullName = "Types.Production.GroupBy.Batch";
                    public const string guidstring = "41452be6-18d2-4b33-81ce-c9a772e632bc";
                    public const long ordinal = 4;
                    /// <summary>
                    /// Must match the 15713 integer in toString.
                    /// </summary>
                    public const string resourceID = "15713";

                    private Batch() {
                    }

                    public override string ToString() {
                        return toString();
                    }

                    public static string toString() {
                        return Localization.GetLocaleString(15713);
                    }
                    #region PropertyDeclarations
                    public string Name { get { return name; } }
                    public string FullName { get { return fullName; } }
                    public string GuidString { get { return guidstring; } }
                    public Guid Guid { get { return guid; } }
                    public long Ordinal { get { return ordinal; } }
                    public Guid ParentID { get { return parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID { get { return resourceID; } }
                    #endregion

                    /// <summary>
                    /// Matches Batch and its two ancestors.
                    /// </summary>
                    public bool IsA(Type t) { return (t == typeof(Types.Production.GroupBy.Batch) || t == typeof(Types.Production.GroupBy) || t == typeof(Types.Production)); }

                    /// <summary>
                    /// One new Batch per call.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes() { return new ArrayList() {new Batch()}; }
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                    public static ArrayList GetChildren() { return new ArrayList() {}; }
                    public ArrayList Children { get { return GetChildren(); } }

                    public static Batch instance = new Batch ();
                    public static readonly Guid guid = new Guid("41452be6-18d2-4b33-81ce-c9a772e632bc");
                    /// <summary>
                    /// Points Batch at GroupBy.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("b6c828af-26e8-4752-ab2d-7e50ddc5499b");
                
                }
                #endregion

                #region PRODUCTION.GroupBy.DueDate
                /// <summary>
                /// GroupBy leaf with ordinal 5 and resource id 15865.
                /// </summary>
                public class DueDate : MasterType {
                    public const string name = "DueDate";
                    public const string fullName = "Types.Production.GroupBy.DueDate";
                    public const string guidstring = "374650c5-7587-4328-8adf-16a9532290cd";
                    public const long ordinal = 5;
                    /// <summary>
                    /// Kept equal to the 15865 literal in toString.
                    /// </summary>
                    public const string resourceID = "15865";

                    private DueDate() {
                    }

                    public override string ToString() {
                        return toString();
                    }

                    public static string toString() {
                        return Localization.GetLocaleString(15865);
                    }
                    #region PropertyDeclarations
                    public string Name { get { return name; } }
                    public string FullName { get { return fullName; } }
                    public string GuidString { get { return guidstring; } }
                    public Guid Guid { get { return guid; } }
                    public long Ordinal { get { return ordinal; } }
                    public Guid ParentID { get { return parentID; } }
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID { get { return resourceID; } }
                    #endregion

                    /// <summary>
                    /// True only for DueDate, GroupBy and Production.
                    /// </summary>
                    public bool IsA(Type t) { return (t == typeof(Types.Production.GroupBy.DueDate) || t == typeof(Types.Production.GroupBy) || t == typeof(Types.Production)); }

                    /// <summary>
                    /// One new DueDate per call.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes() { return new ArrayList() {new DueDate()}; }
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                    public static ArrayList GetChildren() { return new ArrayList() {}; }
                    public ArrayList Children { get { return GetChildren(); } }

                    public static DueDate instance = new DueDate ();
                    public static readonly Guid guid = new Guid("374650c5-7587-4328-8adf-16a9532290cd");
                    /// <summary>
                    /// GroupBy's identifier, as with the other GroupBy leaves.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("b6c828af-26e8-4752-ab2d-7e50ddc5499b");
                
                }
                #endregion

                #region PRODUCTION.GroupBy.Priority
                public partial class Priority : MasterType {
                    /// <summary>
                    /// GroupBy leaf whose ordinal, 6, is the highest among None through Priority.
                    /// Its resource id is 15552.
                    /// </summary>
                    public const string name = "Priority";
                    public const string fullName = "Types.Production.GroupBy.Priority";
                    public const string guidstring = "cc95a411-6e26-40b5-8436-5c30c4e40fd4";
                    /// <summary>
                    /// Ordering by ordinal places this entry after DueDate.
                    /// </summary>
                    public const long ordinal = 6;
                    public const string resourceID = "15552";

                    /// <summary>
                    /// Private like the other constructors, so only code nested in this class can
                    /// make a Priority.
                    /// </summary>
                    private Priority() {
                    }

                    public override string ToString() {
                        return toString();
                    }

                    /// <summary>
                    /// Looks up resource 15552 on each call; that number must match resourceID.
                    /// </summary>
                    public static string toString() {
                        return Localization.GetLocaleString(15552);
                    }
                    #region PropertyDeclarations
                    /// <summary>
                    /// Return the compile-time name and full name. FullName keeps this entry
                    /// distinct from other Priority types under Production.
                    /// </summary>
                    public string Name { get { return name; } }
                    public string FullName { get { return fullName; } }
                    #endregion
                }
                #endregion
            }
            #endregion
        } /* PRODUCTION */
        }
    }
