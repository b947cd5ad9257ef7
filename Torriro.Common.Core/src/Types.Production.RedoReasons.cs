/*
 * Defines a tree of type descriptors under Types.Production. Its nodes are the group-by keys,
 * Local, Priority, the RedoReasons category with five reason leaves, and the Status category with
 * its stages. Descriptors hold a fixed name, dotted full name, GUID, ordinal and localization
 * resource number as static members, and instance properties simply read those members back. Links
 * run upward through parentID, which Parent turns into a node through Types.TypeFromID on every
 * read. Links run downward through GetChildren and GetLeafSubtypes, which build a new ArrayList on
 * each call. IsA tests membership by comparing against an explicit list of the class's own Type
 * and its ancestors' Types.
 */
namespace Torriro.Common.Core
{
    using System;
    using System.Collections;

    public abstract partial class Types
    {
        public partial class Production : MasterType
        {
            public partial class GroupBy : MasterType
            {
                public partial class Priority : MasterType
                {
                    // Default instance
                    public static Priority instance = new Priority();

                    /// <summary>
                    /// The GUID is parsed once, when the class is first initialized. A malformed
                    /// guidstring would throw a FormatException at that point, and the runtime
                    /// would surface it as a TypeInitializationException on first use of the class.
                    /// </summary>
                    public static readonly Guid guid = new Guid(guidstring);

                    /// <summary>
                    /// The instance properties below only read static members, so every object of
                    /// this class reports identical values.
                    /// </summary>
                    public string GuidString => guidstring;
                    public Guid Guid => guid;
                    /// <summary>
                    /// The ordinal is a literal in the getter rather than a named constant, so a
                    /// change of position has to be made directly on this line.
                    /// </summary>
                    public long Ordinal => 6L;

                    /// <summary>
                    /// This value is shared with SalesPerson below, so both group-by keys resolve
                    /// to the same parent node.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("b6c828af-26e8-4752-ab2d-7e50ddc5499b");

                    public Guid ParentID => parentID;
                    /// <summary>
                    /// Parent is looked up again on every read by passing the GUID's lowercase
                    /// hyphenated string to Types.TypeFromID. Nothing is cached here, so the result
                    /// is whatever that lookup returns at the time of the call.
                    /// </summary>
                    public MasterType Parent => Types.TypeFromID(parentID.ToString());

                    public string ResourceID => resourceID;

                    /// <summary>
                    /// Membership is tested by exact Type equality, not inheritance. For example,
                    /// IsA(typeof(Types.Production)) returns true, but
                    /// IsA(typeof(Types.Production.Priority)) returns false, because that is a
                    /// different class that only shares the short name.
                    /// </summary>
                    public bool IsA(System.Type t)
                    {
                        return t == typeof(Types.Production.GroupBy.Priority) || t == typeof(Types.Production.GroupBy) || t == typeof(Types.Production);
                    }

                    /// <summary>
                    /// A childless node counts itself as its only leaf. The list holds one newly
                    /// constructed object of this class rather than the shared instance, which is
                    /// possible because the private constructor is reachable from inside the class.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes()
                    {
                        return new ArrayList { new Types.Production.GroupBy.Priority() };
                    }

                    /// <summary>
                    /// Each read calls the static method again, so the property never returns the
                    /// same list object twice.
                    /// </summary>
                    public ArrayList Leaves => GetLeafSubtypes ();

                    /// <summary>
                    /// Returns a new empty list on each call, which marks this node as a leaf. A
                    /// caller that adds to the list does not change what later calls return.
                    /// </summary>
                    public static ArrayList GetChildren()
                    {
                        return new ArrayList { };
                    }
                    public ArrayList Children => GetChildren();
                }

                /// <summary>
                /// This is the group-by key for sales person, with ordinal 7 and the same parent
                /// GUID as the group-by Priority key above.
                /// </summary>
                public class SalesPerson : MasterType
                {
                    // Default instance
                    public static SalesPerson instance = new SalesPerson();

                    /// <summary>
                    /// Public const values are copied into the callers that use them at compile
                    /// time. Changing name, fullName, guidstring, ordinal or resourceID therefore
                    /// takes effect elsewhere only once those callers are rebuilt.
                    /// </summary>
                    public const string name = "SalesPerson";
                    public const string fullName = "Types.Production.GroupBy.SalesPerson";

                    public const string guidstring = "a2b3e440-9b6e-4936-90a5-1a5212479cb5";
                    public static readonly Guid guid = new Guid(guidstring);
                    public const long ordinal = 7L;

                    /// <summary>
                    /// The resource number is stored here as a string, while toString below passes
                    /// the same number as an integer literal. Both must change together, or
                    /// ResourceID and the displayed text will refer to different resources.
                    /// </summary>
                    public const string resourceID = "20395";

                    /// <summary>
                    /// The constructor is private, so outside code reaches this node through
                    /// instance or the list methods rather than creating its own objects.
                    /// </summary>
                    private SalesPerson() { }
                    /// <summary>
                    /// Delegates to the static toString, so the display text is requested from
                    /// Localization on every call and never kept in this class.
                    /// </summary>
                    public override string ToString()
                    {
                        return toString();
                    }
                    public static string toString()
                    {
                        return Localization.GetLocaleString(20395);
                    }

                    public string Name => name;
                    public string FullName => fullName;
                    public string GuidString => guidstring;
                    public Guid Guid => guid;
                    public long Ordinal => ordinal;

                    /// <summary>
                    /// This value matches the parentID of the group-by Priority key, placing both
                    /// keys under one parent.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("b6c828af-26e8-4752-ab2d-7e50ddc5499b");

                    public Guid ParentID => parentID;
                    /// <summary>
                    /// The parent is resolved through the string form of parentID at each access; a
                    /// lookup that finds nothing gives whatever Types.TypeFromID returns for an
                    /// unknown id.
                    /// </summary>
                    public MasterType Parent => Types.TypeFromID(parentID.ToString());

                    public string ResourceID => resourceID;

                    public bool IsA(System.Type t)
                    {
                        // Accepts three Types: SalesPerson, GroupBy and Production. For example,
                        // IsA(typeof(Types.Production.GroupBy.Priority)) is false, so the two
                        // group-by keys are told apart by this check.
                        return t == typeof(Types.Production.GroupBy.SalesPerson) || t == typeof(Types.Production.GroupBy) || t == typeof(Types.Production);
                    }

                    public static ArrayList GetLeafSubtypes()
                    {
                        // Returns a single new SalesPerson object in a fresh list, since this node
                        // has no children of its own.
                        return new ArrayList { new Types.Production.GroupBy.SalesPerson() };
                    }

                    public ArrayList Leaves => GetLeafSubtypes ();

                    public static ArrayList GetChildren()
                    {
                        // An empty list marks SalesPerson as a leaf with no further subdivision.
                        return new ArrayList { };
                    }
                    public ArrayList Children => GetChildren();
                }
            }

            /// <summary>
            /// A direct Production node with ordinal 0 and no children, so it is its own single
            /// leaf.
            /// </summary>
            public class Local : MasterType
            {
                // Default instance
                public static Local instance = new Local();

                public const string name = "Local";
                public const string fullName = "Types.Production.Local";

                /// <summary>
                /// The GUID text is parsed into guid on the next line; the two must stay identical,
                /// because GuidString and Guid each read one of them.
                /// </summary>
                public const string guidstring = "d5e1284b-69d2-4cca-8ea9-c3f4b4e3a601";
                public static readonly Guid guid = new Guid(guidstring);
                public const long ordinal = 0L;

                /// <summary>
                /// Resource number 20396 appears again as an integer in toString below, so the two
                /// must change together.
                /// </summary>
                public const string resourceID = "20396";

                private Local() { }
                public override string ToString()
                {
                    return toString();
                }
                public static string toString()
                {
                    // The localized text is looked up on each call; this class holds no copy of
                    // it.
                    return Localization.GetLocaleString(20396);
                }

                public string Name => name;
                public string FullName => fullName;
                public string GuidString => guidstring;
                public Guid Guid => guid;
                public long Ordinal => ordinal;

                /// <summary>
                /// Local, Priority, RedoReasons and Status all share this parent GUID, which places
                /// the four at one level of the tree.
                /// </summary>
                public static readonly Guid parentID = new Guid("d68b820e-b862-4c53-b91b-6b0977917dc2");

                public Guid ParentID => parentID;
                public MasterType Parent => Types.TypeFromID(parentID.ToString());

                public string ResourceID => resourceID;

                public bool IsA(System.Type t)
                {
                    // Checks only two Types, one fewer than the group-by keys, because this node
                    // sits one level closer to Production.
                    return t == typeof(Types.Production.Local) || t == typeof(Types.Production);
                }

                public static ArrayList GetLeafSubtypes()
                {
                    // Like the other childless nodes, Local lists a newly built object of its own
                    // class as its only leaf.
                    return new ArrayList { new Types.Production.Local() };
                }

                public ArrayList Leaves => GetLeafSubtypes ();

                public static ArrayList GetChildren()
                {
                    // Local has no children, so this list is always empty.
                    return new ArrayList { };
                }
                public ArrayList Children => GetChildren();
            }

            /// <summary>
            /// This is a different class from GroupBy.Priority: it has a different GUID, parent
            /// GUID and resource number, and neither class's IsA accepts the other's Type.
            /// </summary>
            public class Priority : MasterType
            {
                // Default instance
                public static Priority instance = new Priority();

                public const string name = "Priority";
                public const string fullName = "Types.Production.Priority";

                public const string guidstring = "12297086-b397-4185-94d6-2f4ebec62e7e";
                public static readonly Guid guid = new Guid(guidstring);
                /// <summary>
                /// Local, Priority, RedoReasons and Status all have ordinal 0, so the ordinal alone
                /// does not order these siblings.
                /// </summary>
                public const long ordinal = 0L;

                /// <summary>
                /// Resource number 15552 is repeated as an integer in toString below.
                /// </summary>
                public const string resourceID = "15552";

                private Priority() { }
                public override string ToString()
                {
                    return toString();
                }
                public static string toString()
                {
                    return Localization.GetLocaleString(15552);
                }

                public string Name => name;
                public string FullName => fullName;
                public string GuidString => guidstring;
                public Guid Guid => guid;
                public long Ordinal => ordinal;

                /// <summary>
                /// This parent GUID is the same value used by Local, RedoReasons and Status.
                /// </summary>
                public static readonly Guid parentID = new Guid("d68b820e-b862-4c53-b91b-6b0977917dc2");

                public Guid ParentID => parentID;
                public MasterType Parent => Types.TypeFromID(parentID.ToString());

                public string ResourceID => resourceID;

                public bool IsA(System.Type t)
                {
                    // Returns true only for this class and Production; for example,
                    // IsA(typeof(Types.Production.GroupBy)) is false.
                    return t == typeof(Types.Production.Priority) || t == typeof(Types.Production);
                }

                public static ArrayList GetLeafSubtypes()
                {
                    // The single leaf is a newly constructed Priority object, not the shared
                    // instance.
                    return new ArrayList { new Types.Production.Priority() };
                }

                public ArrayList Leaves => GetLeafSubtypes ();

                public static ArrayList GetChildren()
                {
                    return new ArrayList { };
                }
                public ArrayList Children => GetChildren();
            }

            /// <summary>
            /// The category node for redo reasons. Its five nested classes are the individual
            /// reasons, and each of them stores this class's guidstring as its parentID, which is
            /// how a reason's Parent resolves back to this node.
            /// </summary>
            public class RedoReasons : MasterType
            {
                // Default instance
                public static RedoReasons instance = new RedoReasons();

                public const string name = "RedoReasons";
                public const string fullName = "Types.Production.RedoReasons";

                /// <summary>
                /// Each nested reason copies this exact text into its parentID, so changing it here
                /// alone would leave the reasons pointing elsewhere.
                /// </summary>
                public const string guidstring = "b6536c3e-3d11-4a43-ac16-e6b72ee77c0b";
                public static readonly Guid guid = new Guid(guidstring);
                public const long ordinal = 0L;

                public const string resourceID = "20398";

                private RedoReasons() { }
                public override string ToString()
                {
                    return toString();
                }
                public static string toString()
                {
                    // The category's own display text, resource 20398, is separate from the texts
                    // of its reasons.
                    return Localization.GetLocaleString(20398);
                }

                public string Name => name;
                public string FullName => fullName;
                public string GuidString => guidstring;
                public Guid Guid => guid;
                public long Ordinal => ordinal;

                /// <summary>
                /// The same parent GUID as Local, Priority and Status.
                /// </summary>
                public static readonly Guid parentID = new Guid("d68b820e-b862-4c53-b91b-6b0977917dc2");

                public Guid ParentID => parentID;
                public MasterType Parent => Types.TypeFromID(parentID.ToString());

                public string ResourceID => resourceID;

                public bool IsA(System.Type t)
                {
                    // The category accepts only itself and Production. Its reasons add their own
                    // Type to this pair.
                    return t == typeof(Types.Production.RedoReasons) || t == typeof(Types.Production);
                }

                /// <summary>
                /// Lists the shared instance of each reason in ordinal order 0 to 4: Damaged, Lost,
                /// WrongMaterial, WrongSize, Customer. Adding a reason means adding it here and in
                /// GetChildren, giving it this class's GUID as its parentID, and including this
                /// class in its IsA check.
                /// </summary>
                public static ArrayList GetLeafSubtypes()
                {
                    return new ArrayList { Types.Production.RedoReasons.Damaged.instance, Types.Production.RedoReasons.Lost.instance, Types.Production.RedoReasons.WrongMaterial.instance, Types.Production.RedoReasons.WrongSize.instance, Types.Production.RedoReasons.Customer.instance };
                }

                /// <summary>
                /// Builds the list again on every read through GetLeafSubtypes.
                /// </summary>
                public ArrayList Leaves => GetLeafSubtypes ();

                /// <summary>
                /// Holds the same five objects as GetLeafSubtypes, because every reason is
                /// childless. The two lists would differ only if a reason gained children of its
                /// own.
                /// </summary>
                public static ArrayList GetChildren()
                {
                    return new ArrayList { Types.Production.RedoReasons.Damaged.instance, Types.Production.RedoReasons.Lost.instance, Types.Production.RedoReasons.WrongMaterial.instance, Types.Production.RedoReasons.WrongSize.instance, Types.Production.RedoReasons.Customer.instance };
                }
                public ArrayList Children => GetChildren();

                /// <summary>
                /// The first reason, with ordinal 0. Its resource number 20400 drives both
                /// ResourceID and the displayed text.
                /// </summary>
                public class Damaged : MasterType
                {
                    // Default instance
                    public static Damaged instance = new Damaged();

                    public const string name = "Damaged";
                    public const string fullName = "Types.Production.RedoReasons.Damaged";

                    /// <summary>
                    /// Parsed into guid on the next line during static initialization; a malformed
                    /// string would stop the class from initializing.
                    /// </summary>
                    public const string guidstring = "09e53600-36e3-4d66-86ef-0a1553dafd78";
                    public static readonly Guid guid = new Guid(guidstring);
                    public const long ordinal = 0L;

                    public const string resourceID = "20400";

                    private Damaged() { }
                    public override string ToString()
                    {
                        return toString();
                    }
                    public static string toString()
                    {
                        return Localization.GetLocaleString(20400);
                    }

                    public string Name => name;
                    public string FullName => fullName;
                    public string GuidString => guidstring;
                    public Guid Guid => guid;
                    public long Ordinal => ordinal;

                    /// <summary>
                    /// Must equal RedoReasons.guidstring so that Parent resolves to the category
                    /// node.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("b6536c3e-3d11-4a43-ac16-e6b72ee77c0b");

                    public Guid ParentID => parentID;
                    public MasterType Parent => Types.TypeFromID(parentID.ToString());

                    public string ResourceID => resourceID;

                    public bool IsA(System.Type t)
                    {
                        // Accepts its own Type, RedoReasons and Production. For example,
                        // IsA(typeof(Types.Production.RedoReasons.Lost)) is false, so sibling
                        // reasons stay distinct.
                        return t == typeof(Types.Production.RedoReasons.Damaged) || t == typeof(Types.Production.RedoReasons) || t == typeof(Types.Production);
                    }

                    public static ArrayList GetLeafSubtypes()
                    {
                        // The list holds a new Damaged object rather than Damaged.instance, so
                        // this list and the one from RedoReasons.GetLeafSubtypes contain different
                        // references for the same reason.
                        return new ArrayList { new Types.Production.RedoReasons.Damaged() };
                    }

                    public ArrayList Leaves => GetLeafSubtypes ();

                    public static ArrayList GetChildren()
                    {
                        // Reasons have no children, so this list is always empty.
                        return new ArrayList { };
                    }
                    public ArrayList Children => GetChildren();
                }

                /// <summary>
                /// The second reason, with ordinal 1, matching its position in the category's
                /// lists.
                /// </summary>
                public class Lost : MasterType
                {
                    // Default instance
                    public static Lost instance = new Lost();

                    public const string name = "Lost";
                    public const string fullName = "Types.Production.RedoReasons.Lost";

                    public const string guidstring = "f84841af-5c5d-4f38-8bf2-757ad7e2318e";
                    public static readonly Guid guid = new Guid(guidstring);
                    /// <summary>
                    /// The ordinal mirrors this reason's place in RedoReasons.GetChildren, where
                    /// Lost comes second.
                    /// </summary>
                    public const long ordinal = 1L;

                    public const string resourceID = "20401";

                    private Lost() { }
                    public override string ToString()
                    {
                        return toString();
                    }
                    public static string toString()
                    {
                        return Localization.GetLocaleString(20401);
                    }

                    public string Name => name;
                    public string FullName => fullName;
                    public string GuidString => guidstring;
                    public Guid Guid => guid;
                    public long Ordinal => ordinal;

                    /// <summary>
                    /// Identical to the category's guidstring, like every reason's parentID.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("b6536c3e-3d11-4a43-ac16-e6b72ee77c0b");

                    public Guid ParentID => parentID;
                    public MasterType Parent => Types.TypeFromID(parentID.ToString());

                    public string ResourceID => resourceID;

                    public bool IsA(System.Type t)
                    {
                        // Same three-Type check as the other reasons, with this class in the first
                        // position.
                        return t == typeof(Types.Production.RedoReasons.Lost) || t == typeof(Types.Production.RedoReasons) || t == typeof(Types.Production);
                    }

                    public static ArrayList GetLeafSubtypes()
                    {
                        // Lists a fresh Lost object as the only leaf.
                        return new ArrayList { new Types.Production.RedoReasons.Lost() };
                    }

                    public ArrayList Leaves => GetLeafSubtypes ();

                    public static ArrayList GetChildren()
                    {
                        return new ArrayList { };
                    }
                    public ArrayList Children => GetChildren();
                }

                /// <summary>
                /// The third reason, with ordinal 2.
                /// </summary>
                public class WrongMaterial : MasterType
                {
                    // Default instance
                    public static WrongMaterial instance = new WrongMaterial();

                    public const string name = "WrongMaterial";
                    public const string fullName = "Types.Production.RedoReasons.WrongMaterial";

                    public const string guidstring = "029362c4-08dc-449d-aa08-e6d14836dbca";
                    public static readonly Guid guid = new Guid(guidstring);
                    /// <summary>
                    /// Ordinal 2 puts this reason third in the category's lists.
                    /// </summary>
                    public const long ordinal = 2L;

                    public const string resourceID = "20402";

                    private WrongMaterial() { }
                    public override string ToString()
                    {
                        return toString();
                    }
                    public static string toString()
                    {
                        return Localization.GetLocaleString(20402);
                    }

                    public string Name => name;
                    public string FullName => fullName;
                    public string GuidString => guidstring;
                    public Guid Guid => guid;
                    public long Ordinal => ordinal;

                    /// <summary>
                    /// Points to the RedoReasons category GUID.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("b6536c3e-3d11-4a43-ac16-e6b72ee77c0b");

                    public Guid ParentID => parentID;
                    public MasterType Parent => Types.TypeFromID(parentID.ToString());

                    public string ResourceID => resourceID;

                    public bool IsA(System.Type t)
                    {
                        // For example, IsA(typeof(Types.Production)) is true because every reason
                        // lists Production as an ancestor.
                        return t == typeof(Types.Production.RedoReasons.WrongMaterial) || t == typeof(Types.Production.RedoReasons) || t == typeof(Types.Production);
                    }

                    public static ArrayList GetLeafSubtypes()
                    {
                        // The only leaf is a newly constructed WrongMaterial object.
                        return new ArrayList { new Types.Production.RedoReasons.WrongMaterial() };
                    }

                    public ArrayList Leaves => GetLeafSubtypes ();

                    public static ArrayList GetChildren()
                    {
                        return new ArrayList { };
                    }
                    public ArrayList Children => GetChildren();
                }

                /// <summary>
                /// The fourth reason, with ordinal 3.
                /// </summary>
                public class WrongSize : MasterType
                {
                    // Default instance
                    public static WrongSize instance = new WrongSize();

                    public const string name = "WrongSize";
                    public const string fullName = "Types.Production.RedoReasons.WrongSize";

                    public const string guidstring = "d4051af4-263f-48c4-aa71-c6a114f1bbdc";
                    public static readonly Guid guid = new Guid(guidstring);
                    /// <summary>
                    /// Ordinal 3 matches its fourth place in the category's lists.
                    /// </summary>
                    public const long ordinal = 3L;

                    public const string resourceID = "20403";

                    private WrongSize() { }
                    public override string ToString()
                    {
                        return toString();
                    }
                    public static string toString()
                    {
                        return Localization.GetLocaleString(20403);
                    }

                    public string Name => name;
                    public string FullName => fullName;
                    public string GuidString => guidstring;
                    public Guid Guid => guid;
                    public long Ordinal => ordinal;

                    /// <summary>
                    /// Links this reason to RedoReasons through the category's GUID.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("b6536c3e-3d11-4a43-ac16-e6b72ee77c0b");

                    public Guid ParentID => parentID;
                    public MasterType Parent => Types.TypeFromID(parentID.ToString());

                    public string ResourceID => resourceID;

                    public bool IsA(System.Type t)
                    {
                        // Accepts WrongSize, RedoReasons and Production, and nothing else.
                        return t == typeof(Types.Production.RedoReasons.WrongSize) || t == typeof(Types.Production.RedoReasons) || t == typeof(Types.Production);
                    }

                    public static ArrayList GetLeafSubtypes()
                    {
                        // Lists a fresh WrongSize object, not WrongSize.instance.
                        return new ArrayList { new Types.Production.RedoReasons.WrongSize() };
                    }

                    public ArrayList Leaves => GetLeafSubtypes ();

                    public static ArrayList GetChildren()
                    {
                        return new ArrayList { };
                    }
                    public ArrayList Children => GetChildren();
                }

                /// <summary>
                /// The last reason, with ordinal 4.
                /// </summary>
                public class Customer : MasterType
                {
                    // Default instance
                    public static Customer instance = new Customer();

                    public const string name = "Customer";
                    public const string fullName = "Types.Production.RedoReasons.Customer";

                    public const string guidstring = "24743395-8acf-4274-b722-5c8cc6dbc641";
                    public static readonly Guid guid = new Guid(guidstring);
                    public const long ordinal = 4L;

                    /// <summary>
                    /// Resource number 20399 is below those of the other four reasons, so resource
                    /// numbers do not follow ordinal order here.
                    /// </summary>
                    public const string resourceID = "20399";

                    private Customer() { }
                    public override string ToString()
                    {
                        return toString();
                    }
                    public static string toString()
                    {
                        // Uses 20399, matching resourceID above.
                        return Localization.GetLocaleString(20399);
                    }

                    public string Name => name;
                    public string FullName => fullName;
                    public string GuidString => guidstring;
                    public Guid Guid => guid;
                    public long Ordinal => ordinal;

                    /// <summary>
                    /// The same category GUID as the other four reasons.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("b6536c3e-3d11-4a43-ac16-e6b72ee77c0b");

                    public Guid ParentID => parentID;
                    public MasterType Parent => Types.TypeFromID(parentID.ToString());

                    public string ResourceID => resourceID;

                    public bool IsA(System.Type t)
                    {
                        // The last reason's check mirrors its siblings: its own Type, RedoReasons
                        // and Production.
                        return t == typeof(Types.Production.RedoReasons.Customer) || t == typeof(Types.Production.RedoReasons) || t == typeof(Types.Production);
                    }

                    public static ArrayList GetLeafSubtypes()
                    {
                        // Lists a newly built Customer object as its only leaf.
                        return new ArrayList { new Types.Production.RedoReasons.Customer() };
                    }

                    public ArrayList Leaves => GetLeafSubtypes ();

                    public static ArrayList GetChildren()
                    {
                        return new ArrayList { };
                    }
                    public ArrayList Children => GetChildren();
                }
            }

            public partial class Status : MasterType
            {
                // Default instance
                public static Status instance = new Status();

                /// <summary>
                /// The Status category node. Its nested stages store this class's guidstring as
                /// their parentID.
                /// </summary>
                public const string name = "Status";
                public const string fullName = "Types.Production.Status";

                /// <summary>
                /// Each status stage copies this GUID text into its parentID.
                /// </summary>
                public const string guidstring = "2f3722c1-ecf0-4e08-aea9-684509612148";
                public static readonly Guid guid = new Guid(guidstring);
                public const long ordinal = 0L;

                /// <summary>
                /// The category's own resource number, repeated as an integer in toString below.
                /// </summary>
                public const string resourceID = "15550";

                private Status() { }
                public override string ToString()
                {
                    return toString();
                }
                public static string toString()
                {
                    return Localization.GetLocaleString(15550);
                }

                public string Name => name;
                public string FullName => fullName;
                public string GuidString => guidstring;
                public Guid Guid => guid;
                public long Ordinal => ordinal;

                /// <summary>
                /// The same parent GUID as Local, Priority and RedoReasons.
                /// </summary>
                public static readonly Guid parentID = new Guid("d68b820e-b862-4c53-b91b-6b0977917dc2");

                public Guid ParentID => parentID;
                public MasterType Parent => Types.TypeFromID(parentID.ToString());

                public string ResourceID => resourceID;

                public bool IsA(System.Type t)
                {
                    // Returns true only for Status and Production; each stage adds its own Type to
                    // this pair.
                    return t == typeof(Types.Production.Status) || t == typeof(Types.Production);
                }

                /// <summary>
                /// Lists the seven stages in the order New, Received, Released, Completed, Shipped,
                /// Exception, Closed. Callers iterating the result see them in exactly this written
                /// order.
                /// </summary>
                public static ArrayList GetLeafSubtypes()
                {
                    return new ArrayList { Types.Production.Status.New.instance, Types.Production.Status.Received.instance, Types.Production.Status.Released.instance, Types.Production.Status.Completed.instance, Types.Production.Status.Shipped.instance, Types.Production.Status.Exception.instance, Types.Production.Status.Closed.instance };
                }

                public ArrayList Leaves => GetLeafSubtypes ();

                /// <summary>
                /// Returns the same seven shared objects as GetLeafSubtypes, in the same order, so
                /// both lists must be changed together.
                /// </summary>
                public static ArrayList GetChildren()
                {
                    return new ArrayList { Types.Production.Status.New.instance, Types.Production.Status.Received.instance, Types.Production.Status.Released.instance, Types.Production.Status.Completed.instance, Types.Production.Status.Shipped.instance, Types.Production.Status.Exception.instance, Types.Production.Status.Closed.instance };
                }
                public ArrayList Children => GetChildren();

                /// <summary>
                /// The first status stage. Status ordinals start at 1 here, unlike the redo
                /// reasons, which start at 0.
                /// </summary>
                public class New : MasterType
                {
                    // Default instance
                    public static New instance = new New();

                    public const string name = "New";
                    public const string fullName = "Types.Production.Status.New";

                    public const string guidstring = "831c038a-656d-464a-a2f0-ac9a74d23296";
                    public static readonly Guid guid = new Guid(guidstring);
                    /// <summary>
                    /// Ordinal 1 matches New's first place in the Status lists.
                    /// </summary>
                    public const long ordinal = 1L;

                    public const string resourceID = "1466";

                    private New() { }
                    public override string ToString()
                    {
                        return toString();
                    }
                    public static string toString()
                    {
                        return Localization.GetLocaleString(1466);
                    }

                    public string Name => name;
                    public string FullName => fullName;
                    public string GuidString => guidstring;
                    public Guid Guid => guid;
                    public long Ordinal => ordinal;

                    /// <summary>
                    /// Equals Status.guidstring, which links this stage to the Status node through
                    /// Parent.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("2f3722c1-ecf0-4e08-aea9-684509612148");

                    public Guid ParentID => parentID;
                    public MasterType Parent => Types.TypeFromID(parentID.ToString());

                    public string ResourceID => resourceID;

                    public bool IsA(System.Type t)
                    {
                        // Accepts its own Type, Status and Production. For example,
                        // IsA(typeof(Types.Production.Status.Received)) is false.
                        return t == typeof(Types.Production.Status.New) || t == typeof(Types.Production.Status) || t == typeof(Types.Production);
                    }

                    public static ArrayList GetLeafSubtypes()
                    {
                        // Lists a newly constructed New object as the single leaf.
                        return new ArrayList { new Types.Production.Status.New() };
                    }

                    public ArrayList Leaves => GetLeafSubtypes ();

                    public static ArrayList GetChildren()
                    {
                        return new ArrayList { };
                    }
                    public ArrayList Children => GetChildren();
                }

                /// <summary>
                /// The second status stage, with ordinal 2.
                /// </summary>
                public class Received : MasterType
                {
                    // Default instance
                    public static Received instance = new Received();

                    public const string name = "Received";
                    public const string fullName = "Types.Production.Status.Received";

                    public const string guidstring = "25eb3741-8fe3-4d7a-b51a-9252cd70beb1";
                    public static readonly Guid guid = new Guid(guidstring);
                    public const long ordinal = 2L;

                    /// <summary>
                    /// Resource number 16414 also appears as an integer in toString below.
                    /// </summary>
                    public const string resourceID = "16414";

                    private Received() { }
                    public override string ToString()
                    {
                        return toString();
                    }
                    public static string toString()
                    {
                        return Localization.GetLocaleString(16414);
                    }

                    public string Name => name;
                    public string FullName => fullName;
                    public string GuidString => guidstring;
                    public Guid Guid => guid;
                    public long Ordinal => ordinal;

                    /// <summary>
                    /// Points to the Status category.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("2f3722c1-ecf0-4e08-aea9-684509612148");

                    public Guid ParentID => parentID;
                    public MasterType Parent => Types.TypeFromID(parentID.ToString());

                    public string ResourceID => resourceID;

                    public bool IsA(System.Type t)
                    {
                        // The same three-level check as the other stages, with this class first.
                        return t == typeof(Types.Production.Status.Received) || t == typeof(Types.Production.Status) || t == typeof(Types.Production);
                    }

                    public static ArrayList GetLeafSubtypes()
                    {
                        // The leaf list holds a fresh Received object.
                        return new ArrayList { new Types.Production.Status.Received() };
                    }

                    public ArrayList Leaves => GetLeafSubtypes ();

                    public static ArrayList GetChildren()
                    {
                        return new ArrayList { };
                    }
                    public ArrayList Children => GetChildren();
                }

                /// <summary>
                /// The third status stage, with ordinal 3.
                /// </summary>
                public class Released : MasterType
                {
                    // Default instance
                    public static Released instance = new Released();

                    public const string name = "Released";
                    public const string fullName = "Types.Production.Status.Released";

                    public const string guidstring = "c6e6f900-73ee-46d4-bc8b-3a0ea6f412cf";
                    public static readonly Guid guid = new Guid(guidstring);
                    public const long ordinal = 3L;

                    /// <summary>
                    /// Resource number 15695 also appears as an integer in toString below.
                    /// </summary>
                    public const string resourceID = "15695";

                    private Released() { }
                    public override string ToString()
                    {
                        return toString();
                    }
                    public static string toString()
                    {
                        return Localization.GetLocaleString(15695);
                    }

                    public string Name => name;
                    public string FullName => fullName;
                    public string GuidString => guidstring;
                    public Guid Guid => guid;
                    public long Ordinal => ordinal;

                    /// <summary>
                    /// Equals Status.guidstring.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("2f3722c1-ecf0-4e08-aea9-684509612148");

                    public Guid ParentID => parentID;
                    public MasterType Parent => Types.TypeFromID(parentID.ToString());

                    public string ResourceID => resourceID;

                    public bool IsA(System.Type t)
                    {
                        // Accepts Released, Status and Production.
                        return t == typeof(Types.Production.Status.Released) || t == typeof(Types.Production.Status) || t == typeof(Types.Production);
                    }

                    public static ArrayList GetLeafSubtypes()
                    {
                        // Lists a new Released object as its only leaf.
                        return new ArrayList { new Types.Production.Status.Released() };
                    }

                    public ArrayList Leaves => GetLeafSubtypes ();

                    public static ArrayList GetChildren()
                    {
                        return new ArrayList { };
                    }
                    public ArrayList Children => GetChildren();
                }

                public partial class Completed : MasterType
                {
                    /// <summary>
                    /// The fourth status stage, with ordinal 4.
                    /// </summary>
                    public const string name = "Completed";
                    public const string fullName = "Types.Production.Status.Completed";

                    public const string guidstring = "ee1518d1-8ef2-466c-83a0-2eadcbf6ed00";
                    public const long ordinal = 4L;
                    /// <summary>
                    /// Resource number 16415 is repeated as an integer in toString below.
                    /// </summary>
                    public const string resourceID = "16415";

                    private Completed() { }
                    public override string ToString()
                    {
                        return toString();
                    }
                    public static string toString()
                    {
                        return Localization.GetLocaleString(16415);
                    }

                    public string Name => name;
                    public string FullName => fullName;
                    public string GuidString => guidstring;
                    /// <summary>
                    /// Reads the static guid field at the time of the call, like the Guid property
                    /// on the other stages.
                    /// </summary>
                    public Guid Guid => guid;
                    public long Ordinal => ordinal;

                    public Guid ParentID => parentID;
                    /// <summary>
                    /// Resolves the parent at each access through the string form of parentID.
                    /// </summary>
                    public MasterType Parent => Types.TypeFromID(parentID.ToString());

                    public string ResourceID => resourceID;

                    public bool IsA(System.Type t)
                    {
                        // Accepts Completed, Status and Production.
                        return t == typeof(Types.Production.Status.Completed) || t == typeof(Types.Production.Status) || t == typeof(Types.Production);
                    }

                    public static ArrayList GetLeafSubtypes()
                    {
                        // Lists a newly constructed Completed object, reachable here through the
                        // private constructor.
                        return new ArrayList { new Types.Production.Status.Completed() };
                    }

                    public ArrayList Leaves => GetLeafSubtypes ();

                    public static ArrayList GetChildren()
                    {
                        // Completed has no child stages, so this list is always empty.
                        return new ArrayList { };
                    }
                    public ArrayList Children => GetChildren();
                }
            }
        }
    }
}
