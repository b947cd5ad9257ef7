/*
 * Declares a fixed catalogue of type descriptors nested inside Types. It has an image branch, with
 * a content template and a design-project node that owns three leaves, and three root-level groups
 * for languages, language kinds and locale-string categories. Each descriptor derives from
 * MasterType and is reached through a shared object in its static instance field. Branches list
 * their children's singletons through GetChildren and GetLeafSubtypes. Raw, FinalRender, Snapshot,
 * ENU, MasterTypes, UI, UserDefined, Autoplay, CCAT and Frameshop each store the enclosing class's
 * guid as their parentID, and Parent turns that id back into an object through Types.TypeFromID.
 * Display text comes from Localization.GetLocaleString, and IsA compares a Type against a
 * hard-coded chain of enclosing types.
 */
namespace Torriro.Common.Core {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    
    
    public abstract partial class Types 
    {
        
        public partial class Image : MasterType
        {
            public partial class Content : MasterType
            {
                public partial class Template : MasterType
                {
                    /// <summary>
                    /// Returns the class-level resourceID constant, so every Template object
                    /// reports the same identifier no matter which object is asked.
                    /// </summary>
                    public string ResourceID
                    {
                        get
                        {
                            return Template.resourceID;
                        }
                    }
                    /// <summary>
                    /// Uses exact Type equality against Template, then Content, then Image, with no
                    /// reflection or inheritance walk. For example,
                    /// IsA(typeof(Types.Image.Content)) is true, while IsA(typeof(MasterType)) is
                    /// false. A null argument matches none of the three typeof values and yields
                    /// false.
                    /// </summary>
                    public bool IsA(Type t)
                    {
                        return (((t == typeof(Types.Image.Content.Template)) || (t == typeof(Types.Image.Content))) || (t == typeof(Types.Image)));
                    }
                    /// <summary>
                    /// Template has no children, so its only leaf is itself. The list holds a
                    /// freshly constructed Template, which is a different object from
                    /// Template.instance, so comparing this element by reference with the singleton
                    /// gives false.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes()
                    {
                        return new ArrayList {
                                new Types.Image.Content.Template()};
                    }
                    /// <summary>
                    /// Instance-level view of GetLeafSubtypes. Each read allocates a new list and a
                    /// new Template, so a caller may add to or remove from the result without
                    /// changing what later reads return.
                    /// </summary>
                    public ArrayList Leaves
                    {
                        get
                        {
                            return Types.Image.Content.Template.GetLeafSubtypes();
                        }
                    }
                    /// <summary>
                    /// Returns an empty list because Template is a leaf; it lists itself only
                    /// through GetLeafSubtypes, not here.
                    /// </summary>
                    public static ArrayList GetChildren()
                    {
                        return new ArrayList();
                    }
                    /// <summary>
                    /// Forwards to the static GetChildren, so every read yields a new, empty
                    /// ArrayList.
                    /// </summary>
                    public ArrayList Children
                    {
                        get
                        {
                            return Types.Image.Content.Template.GetChildren();
                        }
                    }
                    /// <summary>
                    /// Parsed from its literal during static initialization. A malformed literal
                    /// would throw while the type initializes, and every later access to Template's
                    /// statics would then fail with a type-initialization error.
                    /// </summary>
                    public static readonly Guid guid = new Guid("4df80073-f698-4a3a-a33e-05d5845d25c5");
                    /// <summary>
                    /// Links Template to its parent by identifier rather than by object reference;
                    /// nothing in this class holds a direct reference to the parent object.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("ce83d9a8-26dd-4c27-88d8-1a64be90d940");
                    /// <summary>
                    /// Shared descriptor object. Static field initializers run in textual order, so
                    /// guid and parentID above are already set when this object is created.
                    /// </summary>
                    public static Types.Image.Content.Template instance = new Types.Image.Content.Template();
                }
            }
            /// <summary>
            /// Branch node under Image with three leaf children. It carries the full descriptor
            /// surface: names, GUID text and value, ordinal, parent link, resource identifier and
            /// localized text.
            /// </summary>
            public class DesignProject : MasterType
            {
                /// <summary>
                /// Short name; it is also the last dotted segment of fullName.
                /// </summary>
                public const string name = "DesignProject";
                /// <summary>
                /// Dotted path from Types down to this class. It mirrors the nesting but is a plain
                /// literal, so renaming or moving the class leaves this string unchanged until it
                /// is edited by hand.
                /// </summary>
                public const string fullName = "Types.Image.DesignProject";
                /// <summary>
                /// Holds the same text that the guid field parses. GuidString and Guid report the
                /// two separately, so they must stay identical.
                /// </summary>
                public const string guidstring = "facfe2f9-0263-4aa0-933b-fd1b7d9a4c5d";
                /// <summary>
                /// The Ordinal property returns its own literal 3 instead of reading this constant,
                /// so a change here does not reach Ordinal.
                /// </summary>
                public const long ordinal = 3;
                /// <summary>
                /// Stored as a string, while toString passes the number 20213 to Localization. The
                /// two values are not linked in code, so changing one leaves the other as it was.
                /// </summary>
                public const string resourceID = "20213";
                /// <summary>
                /// Private, so only code inside DesignProject, including its static initializers,
                /// can construct one. Outside callers reach the descriptor through the instance
                /// field.
                /// </summary>
                private DesignProject()
                {
                }
                /// <summary>
                /// Delegates to the static toString, so printing or formatting a DesignProject
                /// shows the localized text rather than the CLR type name.
                /// </summary>
                public override string ToString()
                {
                    return Types.Image.DesignProject.toString();
                }
                /// <summary>
                /// Calls Localization.GetLocaleString on every call, with no caching in this class,
                /// so each ToString repeats the lookup.
                /// </summary>
                public static string toString()
                {
                    return Localization.GetLocaleString(20213);
                }
                public string Name
                {
                    get
                    {
                        return Types.Image.DesignProject.name;
                    }
                }
                public string FullName
                {
                    get
                    {
                        return Types.Image.DesignProject.fullName;
                    }
                }
                public string GuidString
                {
                    get
                    {
                        return Types.Image.DesignProject.guidstring;
                    }
                }
                public Guid Guid
                {
                    get
                    {
                        return Types.Image.DesignProject.guid;
                    }
                }
                /// <summary>
                /// Returns the literal 3, which matches the ordinal constant today; the two must be
                /// changed together.
                /// </summary>
                public long Ordinal
                {
                    get
                    {
                        return 3;
                    }
                }
                public Guid ParentID
                {
                    get
                    {
                        return Types.Image.DesignProject.parentID;
                    }
                }
                /// <summary>
                /// Resolved on each read by converting parentID to its string form and passing it
                /// to Types.TypeFromID. Nothing is cached here, so the result is whatever that
                /// lookup returns at call time.
                /// </summary>
                public MasterType Parent
                {
                    get
                    {
                        return Types.TypeFromID(Types.Image.DesignProject.parentID.ToString());
                    }
                }
                public string ResourceID
                {
                    get
                    {
                        return Types.Image.DesignProject.resourceID;
                    }
                }
                /// <summary>
                /// Matches only DesignProject itself or Image. Content and Template sit beside it
                /// in the tree and give false, as does each of its own leaf types, such as Raw.
                /// </summary>
                public bool IsA(Type t)
                {
                    return ((t == typeof(Types.Image.DesignProject)) || (t == typeof(Types.Image)));
                }
                /// <summary>
                /// All three children are leaves, so the leaf list is the child list: Raw,
                /// FinalRender, Snapshot, in that order. Reading each child's instance field runs
                /// that child's static initializer on first use.
                /// </summary>
                public static ArrayList GetLeafSubtypes()
                {
                    return new ArrayList {
                            Types.Image.DesignProject.Raw.instance,
                            Types.Image.DesignProject.FinalRender.instance,
                            Types.Image.DesignProject.Snapshot.instance};
                }
                public ArrayList Leaves
                {
                    get
                    {
                        return Types.Image.DesignProject.GetLeafSubtypes();
                    }
                }
                /// <summary>
                /// Returns the direct children as their shared singletons. The list matches
                /// GetLeafSubtypes only because none of these children has children of its own.
                /// </summary>
                public static ArrayList GetChildren()
                {
                    return new ArrayList {
                            Types.Image.DesignProject.Raw.instance,
                            Types.Image.DesignProject.FinalRender.instance,
                            Types.Image.DesignProject.Snapshot.instance};
                }
                /// <summary>
                /// Each read builds a new three-element list, so mutating one result does not
                /// affect the next.
                /// </summary>
                public ArrayList Children
                {
                    get
                    {
                        return Types.Image.DesignProject.GetChildren();
                    }
                }
                /// <summary>
                /// Parsed from the same text as guidstring. Raw, FinalRender and Snapshot each
                /// repeat this value as their parentID, which is how they point back to
                /// DesignProject.
                /// </summary>
                public static readonly Guid guid = new Guid("facfe2f9-0263-4aa0-933b-fd1b7d9a4c5d");
                /// <summary>
                /// Parent link that the Parent property resolves through Types.TypeFromID.
                /// </summary>
                public static readonly Guid parentID = new Guid("858c18f0-8333-4e94-bce0-90fb6eb5af67");
                /// <summary>
                /// Created after guid and parentID because static field initializers run in textual
                /// order.
                /// </summary>
                public static Types.Image.DesignProject instance = new Types.Image.DesignProject();
                /// <summary>
                /// First leaf under DesignProject. It repeats its parent's descriptor pattern but
                /// has an empty child list and a three-step IsA chain.
                /// </summary>
                public class Raw : MasterType
                {
                    public const string name = "Raw";
                    public const string fullName = "Types.Image.DesignProject.Raw";
                    public const string guidstring = "7dabd841-eaec-4046-813c-001ad68c3453";
                    /// <summary>
                    /// Ordinal 1; the Ordinal property returns the same number as a separate
                    /// literal.
                    /// </summary>
                    public const long ordinal = 1;
                    /// <summary>
                    /// Text form of the number that toString passes to Localization; both must be
                    /// updated together.
                    /// </summary>
                    public const string resourceID = "20215";
                    /// <summary>
                    /// Private, so Raw objects come only from the instance field or from
                    /// GetLeafSubtypes inside this class.
                    /// </summary>
                    private Raw()
                    {
                    }
                    public override string ToString()
                    {
                        return Types.Image.DesignProject.Raw.toString();
                    }
                    /// <summary>
                    /// Fetches the localized label for 20215 on each call; ToString routes through
                    /// here.
                    /// </summary>
                    public static string toString()
                    {
                        return Localization.GetLocaleString(20215);
                    }
                    public string Name
                    {
                        get
                        {
                            return Types.Image.DesignProject.Raw.name;
                        }
                    }
                    public string FullName
                    {
                        get
                        {
                            return Types.Image.DesignProject.Raw.fullName;
                        }
                    }
                    public string GuidString
                    {
                        get
                        {
                            return Types.Image.DesignProject.Raw.guidstring;
                        }
                    }
                    public Guid Guid
                    {
                        get
                        {
                            return Types.Image.DesignProject.Raw.guid;
                        }
                    }
                    /// <summary>
                    /// Returns the literal 1, matching the ordinal constant.
                    /// </summary>
                    public long Ordinal
                    {
                        get
                        {
                            return 1;
                        }
                    }
                    public Guid ParentID
                    {
                        get
                        {
                            return Types.Image.DesignProject.Raw.parentID;
                        }
                    }
                    /// <summary>
                    /// Because parentID holds DesignProject's guid value, this passes
                    /// DesignProject's GUID text to Types.TypeFromID.
                    /// </summary>
                    public MasterType Parent
                    {
                        get
                        {
                            return Types.TypeFromID(Types.Image.DesignProject.Raw.parentID.ToString());
                        }
                    }
                    public string ResourceID
                    {
                        get
                        {
                            return Types.Image.DesignProject.Raw.resourceID;
                        }
                    }
                    /// <summary>
                    /// Walks up by listing the exact types: Raw, DesignProject, Image.
                    /// IsA(typeof(Types.Image)) is true, while
                    /// IsA(typeof(Types.Image.DesignProject.FinalRender)) is false because siblings
                    /// are not in the chain.
                    /// </summary>
                    public bool IsA(Type t)
                    {
                        return (((t == typeof(Types.Image.DesignProject.Raw)) || (t == typeof(Types.Image.DesignProject))) 
                                    || (t == typeof(Types.Image)));
                    }
                    /// <summary>
                    /// A leaf reports itself as its only leaf, but as a new Raw object rather than
                    /// Raw.instance, so each call returns a distinct object.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes()
                    {
                        return new ArrayList {
                                new Types.Image.DesignProject.Raw()};
                    }
                    public ArrayList Leaves
                    {
                        get
                        {
                            return Types.Image.DesignProject.Raw.GetLeafSubtypes();
                        }
                    }
                    /// <summary>
                    /// Always empty: Raw is a leaf.
                    /// </summary>
                    public static ArrayList GetChildren()
                    {
                        return new ArrayList();
                    }
                    /// <summary>
                    /// Each read allocates a new empty list.
                    /// </summary>
                    public ArrayList Children
                    {
                        get
                        {
                            return Types.Image.DesignProject.Raw.GetChildren();
                        }
                    }
                    /// <summary>
                    /// Must equal the guidstring text above; the two are written out separately.
                    /// </summary>
                    public static readonly Guid guid = new Guid("7dabd841-eaec-4046-813c-001ad68c3453");
                    /// <summary>
                    /// Same value as DesignProject.guid. This is the only link from Raw to its
                    /// parent, so changing DesignProject's GUID without updating this field breaks
                    /// the Parent lookup.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("facfe2f9-0263-4aa0-933b-fd1b7d9a4c5d");
                    /// <summary>
                    /// Shared Raw object that DesignProject's child and leaf lists hand out.
                    /// </summary>
                    public static Types.Image.DesignProject.Raw instance = new Types.Image.DesignProject.Raw();
                }
                
                /// <summary>
                /// Second leaf under DesignProject, with ordinal 2 and resource 20214. Its members
                /// follow the same layout as Raw.
                /// </summary>
                public class FinalRender : MasterType
                {
                    public const string name = "FinalRender";
                    public const string fullName = "Types.Image.DesignProject.FinalRender";
                    public const string guidstring = "0fef6bdc-6448-4717-bbbd-c25421f20a9c";
                    /// <summary>
                    /// Ordinal 2; the Ordinal property repeats it as a literal.
                    /// </summary>
                    public const long ordinal = 2;
                    /// <summary>
                    /// String twin of the number 20214 that toString passes to Localization.
                    /// </summary>
                    public const string resourceID = "20214";
                    /// <summary>
                    /// Private constructor; objects come from instance or GetLeafSubtypes.
                    /// </summary>
                    private FinalRender()
                    {
                    }
                    public override string ToString()
                    {
                        return Types.Image.DesignProject.FinalRender.toString();
                    }
                    /// <summary>
                    /// Looks up the localized label for 20214 each time it is called.
                    /// </summary>
                    public static string toString()
                    {
                        return Localization.GetLocaleString(20214);
                    }
                    public string Name
                    {
                        get
                        {
                            return Types.Image.DesignProject.FinalRender.name;
                        }
                    }
                    public string FullName
                    {
                        get
                        {
                            return Types.Image.DesignProject.FinalRender.fullName;
                        }
                    }
                    public string GuidString
                    {
                        get
                        {
                            return Types.Image.DesignProject.FinalRender.guidstring;
                        }
                    }
                    public Guid Guid
                    {
                        get
                        {
                            return Types.Image.DesignProject.FinalRender.guid;
                        }
                    }
                    /// <summary>
                    /// Literal 2, kept equal to the ordinal constant.
                    /// </summary>
                    public long Ordinal
                    {
                        get
                        {
                            return 2;
                        }
                    }
                    public Guid ParentID
                    {
                        get
                        {
                            return Types.Image.DesignProject.FinalRender.parentID;
                        }
                    }
                    /// <summary>
                    /// Passes the text of parentID, which equals DesignProject's GUID, to
                    /// Types.TypeFromID on every read.
                    /// </summary>
                    public MasterType Parent
                    {
                        get
                        {
                            return Types.TypeFromID(Types.Image.DesignProject.FinalRender.parentID.ToString());
                        }
                    }
                    public string ResourceID
                    {
                        get
                        {
                            return Types.Image.DesignProject.FinalRender.resourceID;
                        }
                    }
                    /// <summary>
                    /// Exact-type chain FinalRender, DesignProject, Image; for example,
                    /// IsA(typeof(Types.Image.DesignProject)) is true and
                    /// IsA(typeof(Types.Image.DesignProject.Raw)) is false.
                    /// </summary>
                    public bool IsA(Type t)
                    {
                        return (((t == typeof(Types.Image.DesignProject.FinalRender)) 
                                    || (t == typeof(Types.Image.DesignProject))) 
                                    || (t == typeof(Types.Image)));
                    }
                    /// <summary>
                    /// Returns a one-element list holding a new FinalRender, not the shared
                    /// instance.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes()
                    {
                        return new ArrayList {
                                new Types.Image.DesignProject.FinalRender()};
                    }
                    public ArrayList Leaves
                    {
                        get
                        {
                            return Types.Image.DesignProject.FinalRender.GetLeafSubtypes();
                        }
                    }
                    /// <summary>
                    /// Empty because FinalRender has no children.
                    /// </summary>
                    public static ArrayList GetChildren()
                    {
                        return new ArrayList();
                    }
                    public ArrayList Children
                    {
                        get
                        {
                            return Types.Image.DesignProject.FinalRender.GetChildren();
                        }
                    }
                    /// <summary>
                    /// Parsed from the same text as guidstring.
                    /// </summary>
                    public static readonly Guid guid = new Guid("0fef6bdc-6448-4717-bbbd-c25421f20a9c");
                    /// <summary>
                    /// Points back to DesignProject by GUID, the same value Raw and Snapshot use.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("facfe2f9-0263-4aa0-933b-fd1b7d9a4c5d");
                    /// <summary>
                    /// Singleton listed second by DesignProject's child and leaf lists.
                    /// </summary>
                    public static Types.Image.DesignProject.FinalRender instance = new Types.Image.DesignProject.FinalRender();
                }
                
                /// <summary>
                /// Third leaf under DesignProject, listed last by both of its parent's lists. Its
                /// members follow the same layout as Raw and FinalRender.
                /// </summary>
                public class Snapshot : MasterType
                {
                    public const string name = "Snapshot";
                    public const string fullName = "Types.Image.DesignProject.Snapshot";
                    public const string guidstring = "09da5c91-0997-4600-a530-b4271e372c33";
                    public const long ordinal = 3;
                    public const string resourceID = "Snapshot";
                    /// <summary>
                    /// Private, so Snapshot objects come only from instance or GetLeafSubtypes.
                    /// </summary>
                    private Snapshot()
                    {
                    }
                    public override string ToString()
                    {
                        return Types.Image.DesignProject.Snapshot.toString();
                    }
                    public static string toString()
                    {
                        return Localization.GetLocaleString(-1);
                    }
                    public string Name
                    {
                        get
                        {
                            return Types.Image.DesignProject.Snapshot.name;
                        }
                    }
                    public string FullName
                    {
                        get
                        {
                            return Types.Image.DesignProject.Snapshot.fullName;
                        }
                    }
                    public string GuidString
                    {
                        get
                        {
                            return Types.Image.DesignProject.Snapshot.guidstring;
                        }
                    }
                    public Guid Guid
                    {
                        get
                        {
                            return Types.Image.DesignProject.Snapshot.guid;
                        }
                    }
                    public long Ordinal
                    {
                        get
                        {
                            return 3;
                        }
                    }
                    public Guid ParentID
                    {
                        get
                        {
                            return Types.Image.DesignProject.Snapshot.parentID;
                        }
                    }
                    /// <summary>
                    /// Resolves the parent by passing parentID's string form to Types.TypeFromID;
                    /// parentID holds DesignProject's GUID.
                    /// </summary>
                    public MasterType Parent
                    {
                        get
                        {
                            return Types.TypeFromID(Types.Image.DesignProject.Snapshot.parentID.ToString());
                        }
                    }
                    public string ResourceID
                    {
                        get
                        {
                            return Types.Image.DesignProject.Snapshot.resourceID;
                        }
                    }
                    /// <summary>
                    /// Exact-type chain Snapshot, DesignProject, Image; any other type, or null,
                    /// yields false.
                    /// </summary>
                    public bool IsA(Type t)
                    {
                        return (((t == typeof(Types.Image.DesignProject.Snapshot)) || (t == typeof(Types.Image.DesignProject))) 
                                    || (t == typeof(Types.Image)));
                    }
                    /// <summary>
                    /// One-element list with a new Snapshot object, distinct from
                    /// Snapshot.instance.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes()
                    {
                        return new ArrayList {
                                new Types.Image.DesignProject.Snapshot()};
                    }
                    public ArrayList Leaves
                    {
                        get
                        {
                            return Types.Image.DesignProject.Snapshot.GetLeafSubtypes();
                        }
                    }
                    /// <summary>
                    /// Empty because Snapshot is a leaf.
                    /// </summary>
                    public static ArrayList GetChildren()
                    {
                        return new ArrayList();
                    }
                    public ArrayList Children
                    {
                        get
                        {
                            return Types.Image.DesignProject.Snapshot.GetChildren();
                        }
                    }
                    /// <summary>
                    /// Parsed from the same text as guidstring.
                    /// </summary>
                    public static readonly Guid guid = new Guid("09da5c91-0997-4600-a530-b4271e372c33");
                    /// <summary>
                    /// Same value as DesignProject.guid, linking Snapshot to that branch.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("facfe2f9-0263-4aa0-933b-fd1b7d9a4c5d");
                    /// <summary>
                    /// Singleton listed third by DesignProject's child and leaf lists.
                    /// </summary>
                    public static Types.Image.DesignProject.Snapshot instance = new Types.Image.DesignProject.Snapshot();
                }
            }
        }
        
        /// <summary>
        /// Top-level descriptor: parentID is Guid.Empty and IsA lists only its own type, so it has
        /// no ancestor types.
        /// </summary>
        public class Languages : MasterType
        {
            public const string name = "Languages";
            public const string fullName = "Types.Languages";
            public const string guidstring = "9eef1aca-8515-48d0-a221-76a91979a039";
            public const long ordinal = 1;
            /// <summary>
            /// String twin of the number 20216 that toString passes to Localization.
            /// </summary>
            public const string resourceID = "20216";
            /// <summary>
            /// Private, so the only Languages object outside this class is the one in the instance
            /// field.
            /// </summary>
            private Languages()
            {
            }
            public override string ToString()
            {
                return Types.Languages.toString();
            }
            public static string toString()
            {
                // Looks up the label for 20216 each call; ToString delegates here.
                return Localization.GetLocaleString(20216);
            }
            public string Name
            {
                get
                {
                    return Types.Languages.name;
                }
            }
            public string FullName
            {
                get
                {
                    return Types.Languages.fullName;
                }
            }
            public string GuidString
            {
                get
                {
                    return Types.Languages.guidstring;
                }
            }
            public Guid Guid
            {
                get
                {
                    return Types.Languages.guid;
                }
            }
            public long Ordinal
            {
                get
                {
                    // Literal 1, matching the ordinal constant.
                    return 1;
                }
            }
            public Guid ParentID
            {
                get
                {
                    return Types.Languages.parentID;
                }
            }
            public MasterType Parent
            {
                get
                {
                    // parentID here is Guid.Empty, yet its string form still goes to
                    // Types.TypeFromID. What a top-level Parent returns therefore depends on that
                    // method alone.
                    return Types.TypeFromID(Types.Languages.parentID.ToString());
                }
            }
            public string ResourceID
            {
                get
                {
                    return Types.Languages.resourceID;
                }
            }
            /// <summary>
            /// Checks only its own type. The relation runs one way:
            /// ENU.IsA(typeof(Types.Languages)) is true, while
            /// Languages.IsA(typeof(Types.Languages.ENU)) is false.
            /// </summary>
            public bool IsA(Type t)
            {
                return (t == typeof(Types.Languages));
            }
            /// <summary>
            /// A single child, ENU, which is also the only leaf. Reading ENU.instance initializes
            /// ENU's statics on first use.
            /// </summary>
            public static ArrayList GetLeafSubtypes()
            {
                return new ArrayList {
                        Types.Languages.ENU.instance};
            }
            public ArrayList Leaves
            {
                get
                {
                    return Types.Languages.GetLeafSubtypes();
                }
            }
            /// <summary>
            /// Same single-element list as GetLeafSubtypes.
            /// </summary>
            public static ArrayList GetChildren()
            {
                return new ArrayList {
                        Types.Languages.ENU.instance};
            }
            public ArrayList Children
            {
                get
                {
                    return Types.Languages.GetChildren();
                }
            }
            /// <summary>
            /// Parsed from the same text as guidstring; ENU stores this value as its parentID.
            /// </summary>
            public static readonly Guid guid = new Guid("9eef1aca-8515-48d0-a221-76a91979a039");
            /// <summary>
            /// Guid.Empty marks Languages as a top-level entry with no parent node.
            /// </summary>
            public static readonly Guid parentID = Guid.Empty;
            /// <summary>
            /// Shared Languages object.
            /// </summary>
            public static Types.Languages instance = new Types.Languages();
            
            /// <summary>
            /// Only child and only leaf of Languages, with the usual descriptor members and an
            /// empty child list.
            /// </summary>
            public class ENU : MasterType
            {
                public const string name = "ENU";
                public const string fullName = "Types.Languages.ENU";
                public const string guidstring = "78d7bd8a-4179-4845-9916-11e884b8269b";
                public const long ordinal = 1;
                /// <summary>
                /// String twin of the number 20217 passed in toString.
                /// </summary>
                public const string resourceID = "20217";
                /// <summary>
                /// Private constructor; objects come from instance or GetLeafSubtypes.
                /// </summary>
                private ENU()
                {
                }
                public override string ToString()
                {
                    return Types.Languages.ENU.toString();
                }
                public static string toString()
                {
                    // Localized label lookup for 20217, repeated on each call.
                    return Localization.GetLocaleString(20217);
                }
                public string Name
                {
                    get
                    {
                        return Types.Languages.ENU.name;
                    }
                }
                public string FullName
                {
                    get
                    {
                        return Types.Languages.ENU.fullName;
                    }
                }
                public string GuidString
                {
                    get
                    {
                        return Types.Languages.ENU.guidstring;
                    }
                }
                public Guid Guid
                {
                    get
                    {
                        return Types.Languages.ENU.guid;
                    }
                }
                public long Ordinal
                {
                    get
                    {
                        return 1;
                    }
                }
                public Guid ParentID
                {
                    get
                    {
                        return Types.Languages.ENU.parentID;
                    }
                }
                public MasterType Parent
                {
                    get
                    {
                        // Passes the text of parentID, which equals Languages.guid, to
                        // Types.TypeFromID.
                        return Types.TypeFromID(Types.Languages.ENU.parentID.ToString());
                    }
                }
                public string ResourceID
                {
                    get
                    {
                        return Types.Languages.ENU.resourceID;
                    }
                }
                /// <summary>
                /// Two-step exact chain, ENU then Languages; no other type matches.
                /// </summary>
                public bool IsA(Type t)
                {
                    return (((t == typeof(Types.Languages.ENU)) || (t == typeof(Types.Languages))));
                }
                /// <summary>
                /// Returns a new ENU object, not ENU.instance.
                /// </summary>
                public static ArrayList GetLeafSubtypes()
                {
                    return new ArrayList {
                            new Types.Languages.ENU()};
                }
                public ArrayList Leaves
                {
                    get
                    {
                        return Types.Languages.ENU.GetLeafSubtypes();
                    }
                }
                /// <summary>
                /// Empty: ENU has no children.
                /// </summary>
                public static ArrayList GetChildren()
                {
                    return new ArrayList();
                }
                public ArrayList Children
                {
                    get
                    {
                        return Types.Languages.ENU.GetChildren();
                    }
                }
                public static readonly Guid guid = new Guid("78d7bd8a-4179-4845-9916-11e884b8269b");
                /// <summary>
                /// Equal to Languages.guid; this value is what ties ENU to its parent.
                /// </summary>
                public static readonly Guid parentID = new Guid("9eef1aca-8515-48d0-a221-76a91979a039");
                /// <summary>
                /// Singleton returned by both of Languages' lists.
                /// </summary>
                public static Types.Languages.ENU instance = new Types.Languages.ENU();
            }
        }
        
        /// <summary>
        /// Top-level descriptor with three leaf children: MasterTypes, UI and UserDefined.
        /// </summary>
        public class LanguageType : MasterType
        {
            public const string name = "LanguageType";
            public const string fullName = "Types.LanguageType";
            public const string guidstring = "4fd1ee85-5636-4edd-85a9-bda9c11d2725";
            /// <summary>
            /// Literal ordinal 1, repeated by the Ordinal property.
            /// </summary>
            public const long ordinal = 1;
            /// <summary>
            /// String twin of the number 20218 used in toString.
            /// </summary>
            public const string resourceID = "20218";
            /// <summary>
            /// Private, so the only LanguageType object outside this class is instance.
            /// </summary>
            private LanguageType()
            {
            }
            public override string ToString()
            {
                return Types.LanguageType.toString();
            }
            public static string toString()
            {
                // Looks up the label for 20218 on each call.
                return Localization.GetLocaleString(20218);
            }
            public string Name
            {
                get
                {
                    return Types.LanguageType.name;
                }
            }
            public string FullName
            {
                get
                {
                    return Types.LanguageType.fullName;
                }
            }
            public string GuidString
            {
                get
                {
                    return Types.LanguageType.guidstring;
                }
            }
            public Guid Guid
            {
                get
                {
                    return Types.LanguageType.guid;
                }
            }
            public long Ordinal
            {
                get
                {
                    return 1;
                }
            }
            public Guid ParentID
            {
                get
                {
                    return Types.LanguageType.parentID;
                }
            }
            public MasterType Parent
            {
                get
                {
                    // parentID is Guid.Empty; the string form is still handed to Types.TypeFromID.
                    return Types.TypeFromID(Types.LanguageType.parentID.ToString());
                }
            }
            public string ResourceID
            {
                get
                {
                    return Types.LanguageType.resourceID;
                }
            }
            /// <summary>
            /// Matches only LanguageType itself; its children's IsA methods point up to it, but
            /// this one does not point down.
            /// </summary>
            public bool IsA(Type t)
            {
                return (t == typeof(Types.LanguageType));
            }
            /// <summary>
            /// Lists the children in the fixed order MasterTypes, UI, UserDefined. All three are
            /// leaves, so this equals GetChildren.
            /// </summary>
            public static ArrayList GetLeafSubtypes()
            {
                return new ArrayList {
                        Types.LanguageType.MasterTypes.instance,
                        Types.LanguageType.UI.instance,
                        Types.LanguageType.UserDefined.instance};
            }
            public ArrayList Leaves
            {
                get
                {
                    return Types.LanguageType.GetLeafSubtypes();
                }
            }
            /// <summary>
            /// Same three singletons in the same order as GetLeafSubtypes.
            /// </summary>
            public static ArrayList GetChildren()
            {
                return new ArrayList {
                        Types.LanguageType.MasterTypes.instance,
                        Types.LanguageType.UI.instance,
                        Types.LanguageType.UserDefined.instance};
            }
            public ArrayList Children
            {
                get
                {
                    return Types.LanguageType.GetChildren();
                }
            }
            /// <summary>
            /// Parsed from the same text as guidstring; each of the three children stores this
            /// value as its parentID.
            /// </summary>
            public static readonly Guid guid = new Guid("4fd1ee85-5636-4edd-85a9-bda9c11d2725");
            /// <summary>
            /// Guid.Empty marks LanguageType as a top-level entry.
            /// </summary>
            public static readonly Guid parentID = Guid.Empty;
            /// <summary>
            /// Shared LanguageType object.
            /// </summary>
            public static Types.LanguageType instance = new Types.LanguageType();
            
            /// <summary>
            /// A descriptor named MasterTypes under LanguageType; it is a separate class from the
            /// MasterType base it derives from, differing in name only by the trailing s.
            /// </summary>
            public class MasterTypes : MasterType
            {
                public const string name = "MasterTypes";
                public const string fullName = "Types.LanguageType.MasterTypes";
                public const string guidstring = "89f43f0a-e00a-4c8e-81a3-b11a520c8c8d";
                /// <summary>
                /// All three children of LanguageType have ordinal 0, so sorting by Ordinal alone
                /// does not separate them; the parent's lists give their order explicitly.
                /// </summary>
                public const long ordinal = 0;
                /// <summary>
                /// String twin of the number 20219 passed in toString.
                /// </summary>
                public const string resourceID = "20219";
                /// <summary>
                /// Private constructor; objects come from instance or GetLeafSubtypes.
                /// </summary>
                private MasterTypes()
                {
                }
                public override string ToString()
                {
                    return Types.LanguageType.MasterTypes.toString();
                }
                public static string toString()
                {
                    // Localized label lookup for 20219 on each call.
                    return Localization.GetLocaleString(20219);
                }
                public string Name
                {
                    get
                    {
                        return Types.LanguageType.MasterTypes.name;
                    }
                }
                public string FullName
                {
                    get
                    {
                        return Types.LanguageType.MasterTypes.fullName;
                    }
                }
                public string GuidString
                {
                    get
                    {
                        return Types.LanguageType.MasterTypes.guidstring;
                    }
                }
                public Guid Guid
                {
                    get
                    {
                        return Types.LanguageType.MasterTypes.guid;
                    }
                }
                public long Ordinal
                {
                    get
                    {
                        return 0;
                    }
                }
                public Guid ParentID
                {
                    get
                    {
                        return Types.LanguageType.MasterTypes.parentID;
                    }
                }
                public MasterType Parent
                {
                    get
                    {
                        // Passes the text of parentID, which equals LanguageType's GUID, to
                        // Types.TypeFromID.
                        return Types.TypeFromID(Types.LanguageType.MasterTypes.parentID.ToString());
                    }
                }
                public string ResourceID
                {
                    get
                    {
                        return Types.LanguageType.MasterTypes.resourceID;
                    }
                }
                /// <summary>
                /// Exact chain MasterTypes, LanguageType; typeof(MasterType), the base class, does
                /// not match.
                /// </summary>
                public bool IsA(Type t)
                {
                    return (((t == typeof(Types.LanguageType.MasterTypes)) || (t == typeof(Types.LanguageType))));
                }
                /// <summary>
                /// Returns a new MasterTypes object rather than the singleton.
                /// </summary>
                public static ArrayList GetLeafSubtypes()
                {
                    return new ArrayList {
                            new Types.LanguageType.MasterTypes()};
                }
                public ArrayList Leaves
                {
                    get
                    {
                        return Types.LanguageType.MasterTypes.GetLeafSubtypes();
                    }
                }
                /// <summary>
                /// Empty because MasterTypes is a leaf.
                /// </summary>
                public static ArrayList GetChildren()
                {
                    return new ArrayList();
                }
                public ArrayList Children
                {
                    get
                    {
                        return Types.LanguageType.MasterTypes.GetChildren();
                    }
                }
                public static readonly Guid guid = new Guid("89f43f0a-e00a-4c8e-81a3-b11a520c8c8d");
                /// <summary>
                /// Same value as LanguageType.guid.
                /// </summary>
                public static readonly Guid parentID = new Guid("4fd1ee85-5636-4edd-85a9-bda9c11d2725");
                /// <summary>
                /// Singleton listed first by LanguageType's lists.
                /// </summary>
                public static Types.LanguageType.MasterTypes instance = new Types.LanguageType.MasterTypes();
            }
            
            /// <summary>
            /// Second child of LanguageType, laid out like MasterTypes.
            /// </summary>
            public class UI : MasterType
            {
                public const string name = "UI";
                public const string fullName = "Types.LanguageType.UI";
                public const string guidstring = "b4e103ba-876c-4e16-8e45-ea1a40a4e725";
                public const long ordinal = 0;
                /// <summary>
                /// String twin of 17887, the number toString passes to Localization.
                /// </summary>
                public const string resourceID = "17887";
                private UI()
                {
                }
                public override string ToString()
                {
                    return Types.LanguageType.UI.toString();
                }
                public static string toString()
                {
                    // Looks up the label for 17887 each time it is called.
                    return Localization.GetLocaleString(17887);
                }
                public string Name
                {
                    get
                    {
                        return Types.LanguageType.UI.name;
                    }
                }
                public string FullName
                {
                    get
                    {
                        return Types.LanguageType.UI.fullName;
                    }
                }
                public string GuidString
                {
                    get
                    {
                        return Types.LanguageType.UI.guidstring;
                    }
                }
                public Guid Guid
                {
                    get
                    {
                        return Types.LanguageType.UI.guid;
                    }
                }
                public long Ordinal
                {
                    get
                    {
                        return 0;
                    }
                }
                public Guid ParentID
                {
                    get
                    {
                        return Types.LanguageType.UI.parentID;
                    }
                }
                public MasterType Parent
                {
                    get
                    {
                        // Resolves the parent from parentID's text, which is LanguageType's GUID.
                        return Types.TypeFromID(Types.LanguageType.UI.parentID.ToString());
                    }
                }
                public string ResourceID
                {
                    get
                    {
                        return Types.LanguageType.UI.resourceID;
                    }
                }
                /// <summary>
                /// Exact chain UI, LanguageType.
                /// </summary>
                public bool IsA(Type t)
                {
                    return (((t == typeof(Types.LanguageType.UI)) || (t == typeof(Types.LanguageType))));
                }
                /// <summary>
                /// New UI object, distinct from UI.instance.
                /// </summary>
                public static ArrayList GetLeafSubtypes()
                {
                    return new ArrayList {
                            new Types.LanguageType.UI()};
                }
                public ArrayList Leaves
                {
                    get
                    {
                        return Types.LanguageType.UI.GetLeafSubtypes();
                    }
                }
                /// <summary>
                /// Empty: UI is a leaf.
                /// </summary>
                public static ArrayList GetChildren()
                {
                    return new ArrayList();
                }
                public ArrayList Children
                {
                    get
                    {
                        return Types.LanguageType.UI.GetChildren();
                    }
                }
                public static readonly Guid guid = new Guid("b4e103ba-876c-4e16-8e45-ea1a40a4e725");
                /// <summary>
                /// Equal to LanguageType.guid, linking UI to its parent.
                /// </summary>
                public static readonly Guid parentID = new Guid("4fd1ee85-5636-4edd-85a9-bda9c11d2725");
                /// <summary>
                /// Singleton listed second by LanguageType's lists.
                /// </summary>
                public static Types.LanguageType.UI instance = new Types.LanguageType.UI();
            }
            
            /// <summary>
            /// Third child of LanguageType, laid out like MasterTypes and UI.
            /// </summary>
            public class UserDefined : MasterType
            {
                public const string name = "UserDefined";
                public const string fullName = "Types.LanguageType.UserDefined";
                public const string guidstring = "12658a02-96fb-4619-93ad-d5d8c8c9ebd8";
                public const long ordinal = 0;
                /// <summary>
                /// String twin of the number 20220 passed in toString.
                /// </summary>
                public const string resourceID = "20220";
                private UserDefined()
                {
                }
                public override string ToString()
                {
                    return Types.LanguageType.UserDefined.toString();
                }
                public static string toString()
                {
                    // Localized label lookup for 20220 on each call.
                    return Localization.GetLocaleString(20220);
                }
                public string Name
                {
                    get
                    {
                        return Types.LanguageType.UserDefined.name;
                    }
                }
                public string FullName
                {
                    get
                    {
                        return Types.LanguageType.UserDefined.fullName;
                    }
                }
                public string GuidString
                {
                    get
                    {
                        return Types.LanguageType.UserDefined.guidstring;
                    }
                }
                public Guid Guid
                {
                    get
                    {
                        return Types.LanguageType.UserDefined.guid;
                    }
                }
                public long Ordinal
                {
                    get
                    {
                        return 0;
                    }
                }
                public Guid ParentID
                {
                    get
                    {
                        return Types.LanguageType.UserDefined.parentID;
                    }
                }
                public MasterType Parent
                {
                    get
                    {
                        // Passes LanguageType's GUID text, held in parentID, to Types.TypeFromID.
                        return Types.TypeFromID(Types.LanguageType.UserDefined.parentID.ToString());
                    }
                }
                public string ResourceID
                {
                    get
                    {
                        return Types.LanguageType.UserDefined.resourceID;
                    }
                }
                /// <summary>
                /// Exact chain UserDefined, LanguageType; its siblings do not match.
                /// </summary>
                public bool IsA(Type t)
                {
                    return (((t == typeof(Types.LanguageType.UserDefined)) || (t == typeof(Types.LanguageType))));
                }
                /// <summary>
                /// Returns a new UserDefined object, not the singleton.
                /// </summary>
                public static ArrayList GetLeafSubtypes()
                {
                    return new ArrayList {
                            new Types.LanguageType.UserDefined()};
                }
                public ArrayList Leaves
                {
                    get
                    {
                        return Types.LanguageType.UserDefined.GetLeafSubtypes();
                    }
                }
                /// <summary>
                /// Empty because UserDefined is a leaf.
                /// </summary>
                public static ArrayList GetChildren()
                {
                    return new ArrayList();
                }
                public ArrayList Children
                {
                    get
                    {
                        return Types.LanguageType.UserDefined.GetChildren();
                    }
                }
                public static readonly Guid guid = new Guid("12658a02-96fb-4619-93ad-d5d8c8c9ebd8");
                /// <summary>
                /// Same value as LanguageType.guid.
                /// </summary>
                public static readonly Guid parentID = new Guid("4fd1ee85-5636-4edd-85a9-bda9c11d2725");
                /// <summary>
                /// Singleton listed last by LanguageType's lists.
                /// </summary>
                public static Types.LanguageType.UserDefined instance = new Types.LanguageType.UserDefined();
            }
        }
        
        public partial class LocaleString : MasterType
        {
            /// <summary>
            /// Short name of the top-level locale-string group; fullName below adds the Types
            /// prefix.
            /// </summary>
            public const string name = "LocaleString";
            public const string fullName = "Types.LocaleString";
            public const string guidstring = "57119282-8f8e-4b15-9233-a8613a182cfd";
            public const long ordinal = 1;
            /// <summary>
            /// String twin of the number 20221 used in toString.
            /// </summary>
            public const string resourceID = "20221";
            /// <summary>
            /// Private, so the only LocaleString object outside this class is instance.
            /// </summary>
            private LocaleString()
            {
            }
            public override string ToString()
            {
                return Types.LocaleString.toString();
            }
            public static string toString()
            {
                // Looks up the label for 20221 on each call.
                return Localization.GetLocaleString(20221);
            }
            public string Name
            {
                get
                {
                    return Types.LocaleString.name;
                }
            }
            public string FullName
            {
                get
                {
                    return Types.LocaleString.fullName;
                }
            }
            public string GuidString
            {
                get
                {
                    return Types.LocaleString.guidstring;
                }
            }
            public Guid Guid
            {
                get
                {
                    return Types.LocaleString.guid;
                }
            }
            public long Ordinal
            {
                get
                {
                    return 1;
                }
            }
            public Guid ParentID
            {
                get
                {
                    return Types.LocaleString.parentID;
                }
            }
            public MasterType Parent
            {
                get
                {
                    // parentID is Guid.Empty, and its text is still passed to Types.TypeFromID, so
                    // the result for this top-level node is whatever that method gives.
                    return Types.TypeFromID(Types.LocaleString.parentID.ToString());
                }
            }
            public string ResourceID
            {
                get
                {
                    return Types.LocaleString.resourceID;
                }
            }
            /// <summary>
            /// Matches LocaleString only; the child classes each include LocaleString in their own
            /// chains.
            /// </summary>
            public bool IsA(Type t)
            {
                return (t == typeof(Types.LocaleString));
            }
            /// <summary>
            /// Six children in alphabetical order: Autoplay, CCAT, Frameshop, PathTrace,
            /// UpdateLauncher, WIX. Reading each instance field initializes that child's statics on
            /// first use, so one call touches all six classes.
            /// </summary>
            public static ArrayList GetLeafSubtypes()
            {
                return new ArrayList {
                        Types.LocaleString.Autoplay.instance,
                        Types.LocaleString.CCAT.instance,
                        Types.LocaleString.Frameshop.instance,
                        Types.LocaleString.PathTrace.instance,
                        Types.LocaleString.UpdateLauncher.instance,
                        Types.LocaleString.WIX.instance};
            }
            public ArrayList Leaves
            {
                get
                {
                    return Types.LocaleString.GetLeafSubtypes();
                }
            }
            /// <summary>
            /// The same six singletons in the same order; the lists match because every child here
            /// is a leaf.
            /// </summary>
            public static ArrayList GetChildren()
            {
                return new ArrayList {
                        Types.LocaleString.Autoplay.instance,
                        Types.LocaleString.CCAT.instance,
                        Types.LocaleString.Frameshop.instance,
                        Types.LocaleString.PathTrace.instance,
                        Types.LocaleString.UpdateLauncher.instance,
                        Types.LocaleString.WIX.instance};
            }
            public ArrayList Children
            {
                get
                {
                    return Types.LocaleString.GetChildren();
                }
            }
            /// <summary>
            /// Parsed from the same text as guidstring; Autoplay, CCAT and Frameshop store this
            /// value as their parentID.
            /// </summary>
            public static readonly Guid guid = new Guid("57119282-8f8e-4b15-9233-a8613a182cfd");
            /// <summary>
            /// Guid.Empty marks LocaleString as a top-level entry.
            /// </summary>
            public static readonly Guid parentID = Guid.Empty;
            /// <summary>
            /// Shared LocaleString object.
            /// </summary>
            public static Types.LocaleString instance = new Types.LocaleString();
            
            /// <summary>
            /// First locale-string category, with ordinal 0 like each of its siblings shown here.
            /// </summary>
            public class Autoplay : MasterType
            {
                public const string name = "Autoplay";
                public const string fullName = "Types.LocaleString.Autoplay";
                public const string guidstring = "e0cc7d99-d2ef-4ca2-81b2-789068ec7aa4";
                public const long ordinal = 0;
                /// <summary>
                /// String twin of the number 20222 passed in toString.
                /// </summary>
                public const string resourceID = "20222";
                /// <summary>
                /// Private constructor; objects come from instance or GetLeafSubtypes.
                /// </summary>
                private Autoplay()
                {
                }
                public override string ToString()
                {
                    return Types.LocaleString.Autoplay.toString();
                }
                public static string toString()
                {
                    // Localized label lookup for 20222 on each call.
                    return Localization.GetLocaleString(20222);
                }
                public string Name
                {
                    get
                    {
                        return Types.LocaleString.Autoplay.name;
                    }
                }
                public string FullName
                {
                    get
                    {
                        return Types.LocaleString.Autoplay.fullName;
                    }
                }
                public string GuidString
                {
                    get
                    {
                        return Types.LocaleString.Autoplay.guidstring;
                    }
                }
                public Guid Guid
                {
                    get
                    {
                        return Types.LocaleString.Autoplay.guid;
                    }
                }
                public long Ordinal
                {
                    get
                    {
                        return 0;
                    }
                }
                public Guid ParentID
                {
                    get
                    {
                        return Types.LocaleString.Autoplay.parentID;
                    }
                }
                public MasterType Parent
                {
                    get
                    {
                        // Passes the text of parentID, which equals LocaleString's GUID, to
                        // Types.TypeFromID.
                        return Types.TypeFromID(Types.LocaleString.Autoplay.parentID.ToString());
                    }
                }
                public string ResourceID
                {
                    get
                    {
                        return Types.LocaleString.Autoplay.resourceID;
                    }
                }
                /// <summary>
                /// Exact chain Autoplay, LocaleString; other categories and null give false.
                /// </summary>
                public bool IsA(Type t)
                {
                    return (((t == typeof(Types.LocaleString.Autoplay)) 
                                || (t == typeof(Types.LocaleString))));
                }
                /// <summary>
                /// Returns a new Autoplay object rather than Autoplay.instance.
                /// </summary>
                public static ArrayList GetLeafSubtypes()
                {
                    return new ArrayList {
                            new Types.LocaleString.Autoplay()};
                }
                public ArrayList Leaves
                {
                    get
                    {
                        return Types.LocaleString.Autoplay.GetLeafSubtypes();
                    }
                }
                /// <summary>
                /// Empty: Autoplay is a leaf.
                /// </summary>
                public static ArrayList GetChildren()
                {
                    return new ArrayList();
                }
                public ArrayList Children
                {
                    get
                    {
                        return Types.LocaleString.Autoplay.GetChildren();
                    }
                }
                public static readonly Guid guid = new Guid("e0cc7d99-d2ef-4ca2-81b2-789068ec7aa4");
                /// <summary>
                /// Same value as LocaleString.guid.
                /// </summary>
                public static readonly Guid parentID = new Guid("57119282-8f8e-4b15-9233-a8613a182cfd");
                /// <summary>
                /// Singleton listed first by LocaleString's lists.
                /// </summary>
                public static Types.LocaleString.Autoplay instance = new Types.LocaleString.Autoplay();
            }
            
            /// <summary>
            /// Second locale-string category, laid out like Autoplay.
            /// </summary>
            public class CCAT : MasterType
            {
                public const string name = "CCAT";
                public const string fullName = "Types.LocaleString.CCAT";
                public const string guidstring = "e03462c9-10d4-408c-9f91-51a50215e707";
                public const long ordinal = 0;
                /// <summary>
                /// String twin of the number 20223 passed in toString.
                /// </summary>
                public const string resourceID = "20223";
                private CCAT()
                {
                }
                public override string ToString()
                {
                    return Types.LocaleString.CCAT.toString();
                }
                public static string toString()
                {
                    // Looks up the label for 20223 each time.
                    return Localization.GetLocaleString(20223);
                }
                public string Name
                {
                    get
                    {
                        return Types.LocaleString.CCAT.name;
                    }
                }
                public string FullName
                {
                    get
                    {
                        return Types.LocaleString.CCAT.fullName;
                    }
                }
                public string GuidString
                {
                    get
                    {
                        return Types.LocaleString.CCAT.guidstring;
                    }
                }
                public Guid Guid
                {
                    get
                    {
                        return Types.LocaleString.CCAT.guid;
                    }
                }
                public long Ordinal
                {
                    get
                    {
                        return 0;
                    }
                }
                public Guid ParentID
                {
                    get
                    {
                        return Types.LocaleString.CCAT.parentID;
                    }
                }
                public MasterType Parent
                {
                    get
                    {
                        // Resolves the parent from LocaleString's GUID text, held in parentID.
                        return Types.TypeFromID(Types.LocaleString.CCAT.parentID.ToString());
                    }
                }
                public string ResourceID
                {
                    get
                    {
                        return Types.LocaleString.CCAT.resourceID;
                    }
                }
                public bool IsA(Type t)
                {
                    // Exact chain CCAT, LocaleString.
                    return (((t == typeof(Types.LocaleString.CCAT)) || (t == typeof(Types.LocaleString))));
                }
                public static ArrayList GetLeafSubtypes()
                {
                    // One-element list with a fresh CCAT object.
                    return new ArrayList {
                            new Types.LocaleString.CCAT()};
                }
                public ArrayList Leaves
                {
                    get
                    {
                        return Types.LocaleString.CCAT.GetLeafSubtypes();
                    }
                }
                /// <summary>
                /// Empty because CCAT is a leaf.
                /// </summary>
                public static ArrayList GetChildren()
                {
                    return new ArrayList();
                }
                public ArrayList Children
                {
                    get
                    {
                        return Types.LocaleString.CCAT.GetChildren();
                    }
                }
                public static readonly Guid guid = new Guid("e03462c9-10d4-408c-9f91-51a50215e707");
                /// <summary>
                /// Equal to LocaleString.guid, linking CCAT to its parent.
                /// </summary>
                public static readonly Guid parentID = new Guid("57119282-8f8e-4b15-9233-a8613a182cfd");
                /// <summary>
                /// Singleton listed second by LocaleString's lists.
                /// </summary>
                public static Types.LocaleString.CCAT instance = new Types.LocaleString.CCAT();
            }
            
            /// <summary>
            /// Third locale-string category, laid out like Autoplay.
            /// </summary>
            public class Frameshop : MasterType
            {
                public const string name = "Frameshop";
                public const string fullName = "Types.LocaleString.Frameshop";
                public const string guidstring = "136e64f2-061b-47d9-b2a0-ef6610a22eea";
                public const long ordinal = 0;
                /// <summary>
                /// String twin of 17407, the number toString passes to Localization.
                /// </summary>
                public const string resourceID = "17407";
                private Frameshop()
                {
                }
                public override string ToString()
                {
                    return Types.LocaleString.Frameshop.toString();
                }
                public static string toString()
                {
                    // Localized label lookup for 17407 on each call.
                    return Localization.GetLocaleString(17407);
                }
                public string Name
                {
                    get
                    {
                        return Types.LocaleString.Frameshop.name;
                    }
                }
                public string FullName
                {
                    get
                    {
                        return Types.LocaleString.Frameshop.fullName;
                    }
                }
                public string GuidString
                {
                    get
                    {
                        return Types.LocaleString.Frameshop.guidstring;
                    }
                }
                public Guid Guid
                {
                    get
                    {
                        return Types.LocaleString.Frameshop.guid;
                    }
                }
                public long Ordinal
                {
                    get
                    {
                        return 0;
                    }
                }
                public Guid ParentID
                {
                    get
                    {
                        return Types.LocaleString.Frameshop.parentID;
                    }
                }
                public MasterType Parent
                {
                    get
                    {
                        // Passes LocaleString's GUID text, held in parentID, to Types.TypeFromID.
                        return Types.TypeFromID(Types.LocaleString.Frameshop.parentID.ToString());
                    }
                }
                public string ResourceID
                {
                    get
                    {
                        return Types.LocaleString.Frameshop.resourceID;
                    }
                }
                public bool IsA(Type t)
                {
                    // Exact chain Frameshop, LocaleString.
                    return (((t == typeof(Types.LocaleString.Frameshop)) || (t == typeof(Types.LocaleString))));
                }
                public static ArrayList GetLeafSubtypes()
                {
                    // Returns a new Frameshop object, distinct from the singleton.
                    return new ArrayList {
                            new Types.LocaleString.Frameshop()};
                }
                public ArrayList Leaves
                {
                    get
                    {
                        return Types.LocaleString.Frameshop.GetLeafSubtypes();
                    }
                }
                public static ArrayList GetChildren()
                {
                    // Empty: Frameshop is a leaf.
                    return new ArrayList();
                }
                public ArrayList Children
                {
                    get
                    {
                        return Types.LocaleString.Frameshop.GetChildren();
                    }
                }
                public static readonly Guid guid = new Guid("136e64f2-061b-47d9-b2a0-ef6610a22eea");
                /// <summary>
                /// Same value as LocaleString.guid.
                /// </summary>
                public static readonly Guid parentID = new Guid("57119282-8f8e-4b15-9233-a8613a182cfd");
                /// <summary>
                /// Singleton listed third by LocaleString's lists.
                /// </summary>
                public static Types.LocaleString.Frameshop instance = new Types.LocaleString.Frameshop();
            }
            
            public partial class PathTrace : MasterType
            {
                /// <summary>
                /// Short name of the fourth locale-string category; fullName below places it under
                /// Types.LocaleString.
                /// </summary>
                public const string name = "PathTrace";
                public const string fullName = "Types.LocaleString.PathTrace";
                public const string guidstring = "9c9d39db-034d-4e7c-a5a6-e32cb0a09822";
                public const long ordinal = 0;
                /// <summary>
                /// String twin of the number 1786 that toString passes to Localization; editing one
                /// does not update the other.
                /// </summary>
                public const string resourceID = "1786";
                /// <summary>
                /// Private, so PathTrace objects come only from code inside this class, such as
                /// GetLeafSubtypes.
                /// </summary>
                private PathTrace()
                {
                }
                public override string ToString()
                {
                    return Types.LocaleString.PathTrace.toString();
                }
                /// <summary>
                /// Looks up the label for 1786 each call; ToString delegates here.
                /// </summary>
                public static string toString()
                {
                    return Localization.GetLocaleString(1786);
                }
                public string Name
                {
                    get
                    {
                        return Types.LocaleString.PathTrace.name;
                    }
                }
                public string FullName
                {
                    get
                    {
                        return Types.LocaleString.PathTrace.fullName;
                    }
                }
                public string GuidString
                {
                    get
                    {
                        return Types.LocaleString.PathTrace.guidstring;
                    }
                }
                public Guid Guid
                {
                    get
                    {
                        return Types.LocaleString.PathTrace.guid;
                    }
                }
                public long Ordinal
                {
                    get
                    {
                        // Literal 0, matching the ordinal constant.
                        return 0;
                    }
                }
                public Guid ParentID
                {
                    get
                    {
                        return Types.LocaleString.PathTrace.parentID;
                    }
                }
                public MasterType Parent
                {
                    get
                    {
                        // Resolves the parent by passing the string form of PathTrace's parentID
                        // field to Types.TypeFromID on each read.
                        return Types.TypeFromID(Types.LocaleString.PathTrace.parentID.ToString());
                    }
                }
                public string ResourceID
                {
                    get
                    {
                        return Types.LocaleString.PathTrace.resourceID;
                    }
                }
                /// <summary>
                /// Exact chain PathTrace, LocaleString; no other type matches.
                /// </summary>
                public bool IsA(Type t)
                {
                    return (((t == typeof(Types.LocaleString.PathTrace)) || (t == typeof(Types.LocaleString))));
                }
                /// <summary>
                /// A leaf lists itself: the one element is a newly constructed PathTrace on every
                /// call.
                /// </summary>
                public static ArrayList GetLeafSubtypes()
                {
                    return new ArrayList {
                            new Types.LocaleString.PathTrace()};
                }
                public ArrayList Leaves
                {
                    get
                    {
                        return Types.LocaleString.PathTrace.GetLeafSubtypes();
                    }
                }
                /// <summary>
                /// Empty because PathTrace has no children.
                /// </summary>
                public static ArrayList GetChildren()
                {
                    return new ArrayList();
                }
                /// <summary>
                /// Each read returns a new empty list from GetChildren.
                /// </summary>
                public ArrayList Children
                {
                    get
                    {
                        return Types.LocaleString.PathTrace.GetChildren();
                    }
                }
            }
        }
    }
}
