/*
 * Declares a fixed tree of setting-default categories under Types.SettingDefault.Store, each a
 * MasterType subclass with a private constructor and one shared static instance. Every node
 * carries constant identity data (a short name, a dotted full name, a GUID in string and parsed
 * form, an ordinal and a localization resource ID) and exposes it through instance properties.
 * Parent links are stored only as GUIDs and resolved on demand through Types.TypeFromID, while
 * downward links are hand-built ArrayLists returned by GetChildren and GetLeafSubtypes. IsA
 * answers ancestry by comparing against an explicit list of enclosing types. Most nodes are
 * leaves; Email holds the one deeper branch, Notifications with TicketComplete.
 */
namespace Torriro.Common.Core
{
    public abstract partial class Types
    {
        public partial class SettingDefault : MasterType
        {
            public partial class Store : MasterType
            {
                /// <summary>
                /// Leaf node directly under Store: it has no nested types, so its child list is
                /// empty and its leaf list holds only an object of this class. Its members set the
                /// pattern repeated by every sibling below, so a change to one node usually has to
                /// be copied into all the others to keep them consistent.
                /// </summary>
                public class CameraCapture : MasterType
                {
                    /// <summary>
                    /// Short name, matching the class identifier; FullName adds the dotted path
                    /// from Types down to this class.
                    /// </summary>
                    public const string name = "CameraCapture";
                    public const string fullName = "Types.SettingDefault.Store.CameraCapture";
                    /// <summary>
                    /// Text form of the node's identity; it must stay character-for-character equal
                    /// to the string parsed into the static guid field, since GuidString and Guid
                    /// are read separately.
                    /// </summary>
                    public const string guidstring = "e8f4872a-ccb7-46ff-b336-d8afb5b3aadf";
                    /// <summary>
                    /// All nodes in this tree share the ordinal 1, so ordinal cannot be used to
                    /// tell siblings apart or to sort them.
                    /// </summary>
                    public const long ordinal = 1L;
                    /// <summary>
                    /// Resource ID kept as a string; toString passes the same value as an integer
                    /// literal, so the two must be edited together (here "13010" and 13010).
                    /// </summary>
                    public const string resourceID = "13010";
                    /// <summary>
                    /// Private so the only objects of this class are the ones this class creates
                    /// itself: the static instance and the ones built by GetLeafSubtypes.
                    /// </summary>
                    private CameraCapture()
                    {
                    }

                    /// <summary>
                    /// Display text comes from the localization lookup rather than from the name
                    /// constant, so it follows the current locale instead of the identifier.
                    /// </summary>
                    public override string ToString()  { return toString(); }
                    /// <summary>
                    /// Static so callers can get the localized label without an object; it
                    /// re-queries Localization on every call and caches nothing.
                    /// </summary>
                    public static string toString()    { return Localization.GetLocaleString(13010); }

                    public string Name         { get { return name; } }
                    public string FullName     { get { return fullName; } }
                    public string GuidString   { get { return guidstring; } }
                    /// <summary>
                    /// Returns the parsed static field rather than parsing guidstring each time.
                    /// </summary>
                    public System.Guid Guid    { get { return guid; } }
                    /// <summary>
                    /// Returns a literal 1 rather than reading the ordinal constant; both equal 1
                    /// today, but editing the constant alone would not change what this property
                    /// returns.
                    /// </summary>
                    public long Ordinal        { get { return 1; } }
                    /// <summary>
                    /// Every direct child of Store in this file carries this same parent GUID,
                    /// which is how they are tied to one parent without holding a reference to it.
                    /// </summary>
                    public System.Guid ParentID { get { return parentID; } }
                    /// <summary>
                    /// Looks the parent up on each access by passing the GUID in its default
                    /// hyphenated text form, so the result depends entirely on what TypeFromID
                    /// resolves for that string.
                    /// </summary>
                    public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID   { get { return resourceID; } }

                    /// <summary>
                    /// Plain type-equality checks against this class and its two enclosing types,
                    /// not a runtime inheritance test: IsA(typeof(Types.SettingDefault.Store))
                    /// gives true, but IsA(typeof(MasterType)) or a sibling type such as CutEngine
                    /// gives false.
                    /// </summary>
                    public bool IsA(System.Type t) { return t == typeof(Types.SettingDefault.Store.CameraCapture) || t == typeof(Types.SettingDefault.Store) || t == typeof(Types.SettingDefault); }

                    /// <summary>
                    /// Builds a new list on every call, so a caller can add to or remove from it
                    /// without affecting anyone else.
                    /// </summary>
                    public static System.Collections.ArrayList GetLeafSubtypes()
                    {
                        // Holds a freshly constructed object, not the shared instance field, so a
                        // reference comparison between this element and instance is false;
                        // identity checks need the Guid.
                        return new System.Collections.ArrayList { new Types.SettingDefault.Store.CameraCapture() };
                    }
                    /// <summary>
                    /// Instance-level view of GetLeafSubtypes, so each read allocates a new list
                    /// and a new object.
                    /// </summary>
                    public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    /// <summary>
                    /// A leaf has no children, so this always returns a new, empty list rather than
                    /// null; callers may enumerate it without a null check.
                    /// </summary>
                    public static System.Collections.ArrayList GetChildren()
                    {
                        return new System.Collections.ArrayList { 
                        };
                    }
                    /// <summary>
                    /// Same per-call allocation as Leaves.
                    /// </summary>
                    public System.Collections.ArrayList Children { get { return GetChildren() ; } }

                    /// <summary>
                    /// Shared object for this node; the class cannot be constructed from outside,
                    /// so code that needs a CameraCapture value takes this one.
                    /// </summary>
                    public static Types.SettingDefault.Store.CameraCapture instance = new Types.SettingDefault.Store.CameraCapture();
                    /// <summary>
                    /// Static initializers run in textual order, so instance above is created
                    /// before guid and parentID are assigned; the empty constructor reads neither,
                    /// but a constructor that read them would see them not yet set.
                    /// </summary>
                    public static readonly System.Guid guid = new System.Guid("e8f4872a-ccb7-46ff-b336-d8afb5b3aadf");
                    /// <summary>
                    /// Stored as a GUID rather than a reference so the nested classes need not
                    /// point at each other's objects; Parent turns it back into a node.
                    /// </summary>
                    public static readonly System.Guid parentID = new System.Guid("2c033ee4-2fdb-4cff-afc7-f24f3231ed9a");
                }

                /// <summary>
                /// Another Store leaf built on the CameraCapture pattern; only its names, GUID and
                /// resource ID differ.
                /// </summary>
                public class CutEngine : MasterType
                {
                    public const string name = "CutEngine";
                    public const string fullName = "Types.SettingDefault.Store.CutEngine";
                    public const string guidstring = "98afd651-f418-4842-8f43-d5a272cf476c";
                    public const long ordinal = 1L;
                    /// <summary>
                    /// Paired with the integer 18480 in toString below.
                    /// </summary>
                    public const string resourceID = "18480";
                    private CutEngine()
                    {
                    }

                    public override string ToString()  { return toString(); }
                    public static string toString()    { return Localization.GetLocaleString(18480); }

                    public string Name         { get { return name; } }
                    public string FullName     { get { return fullName; } }
                    public string GuidString   { get { return guidstring; } }
                    public System.Guid Guid    { get { return guid; } }
                    /// <summary>
                    /// Literal 1, the same value as the ordinal constant, as in every node here.
                    /// </summary>
                    public long Ordinal        { get { return 1; } }
                    public System.Guid ParentID { get { return parentID; } }
                    /// <summary>
                    /// Resolves the shared Store parent GUID the same way as its siblings do.
                    /// </summary>
                    public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID   { get { return resourceID; } }

                    /// <summary>
                    /// Accepts only CutEngine, Store and SettingDefault; a sibling leaf type gives
                    /// false.
                    /// </summary>
                    public bool IsA(System.Type t) { return t == typeof(Types.SettingDefault.Store.CutEngine) || t == typeof(Types.SettingDefault.Store) || t == typeof(Types.SettingDefault); }

                    public static System.Collections.ArrayList GetLeafSubtypes()
                    {
                        // New object on each call, distinct from CutEngine.instance.
                        return new System.Collections.ArrayList { new Types.SettingDefault.Store.CutEngine() };
                    }
                    public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    public static System.Collections.ArrayList GetChildren()
                    {
                        // Empty child list, as for every leaf.
                        return new System.Collections.ArrayList { 
                        };
                    }
                    public System.Collections.ArrayList Children { get { return GetChildren() ; } }

                    public static Types.SettingDefault.Store.CutEngine instance = new Types.SettingDefault.Store.CutEngine();
                    public static readonly System.Guid guid = new System.Guid("98afd651-f418-4842-8f43-d5a272cf476c");
                    /// <summary>
                    /// Same parent GUID as the other direct Store children.
                    /// </summary>
                    public static readonly System.Guid parentID = new System.Guid("2c033ee4-2fdb-4cff-afc7-f24f3231ed9a");
                }

                /// <summary>
                /// Store leaf following the shared pattern, localized through resource 17731.
                /// </summary>
                public class Designer : MasterType
                {
                    public const string name = "Designer";
                    public const string fullName = "Types.SettingDefault.Store.Designer";
                    public const string guidstring = "be93aa76-95d3-4900-95f1-c35117151cd1";
                    public const long ordinal = 1L;
                    /// <summary>
                    /// Must match the 17731 literal passed to GetLocaleString below.
                    /// </summary>
                    public const string resourceID = "17731";
                    private Designer()
                    {
                    }

                    public override string ToString()  { return toString(); }
                    public static string toString()    { return Localization.GetLocaleString(17731); }

                    public string Name         { get { return name; } }
                    public string FullName     { get { return fullName; } }
                    public string GuidString   { get { return guidstring; } }
                    public System.Guid Guid    { get { return guid; } }
                    public long Ordinal        { get { return 1; } }
                    public System.Guid ParentID { get { return parentID; } }
                    /// <summary>
                    /// Looked up on every read; nothing is cached.
                    /// </summary>
                    public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID   { get { return resourceID; } }

                    /// <summary>
                    /// Equality against three listed types only; deeper or unrelated types are not
                    /// recognised.
                    /// </summary>
                    public bool IsA(System.Type t) { return t == typeof(Types.SettingDefault.Store.Designer) || t == typeof(Types.SettingDefault.Store) || t == typeof(Types.SettingDefault); }

                    public static System.Collections.ArrayList GetLeafSubtypes()
                    {
                        // Builds a new Designer each call through the private constructor, which
                        // is reachable here because the call is inside the class.
                        return new System.Collections.ArrayList { new Types.SettingDefault.Store.Designer() };
                    }
                    public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    public static System.Collections.ArrayList GetChildren()
                    {
                        // No nested types, so no children.
                        return new System.Collections.ArrayList { 
                        };
                    }
                    public System.Collections.ArrayList Children { get { return GetChildren() ; } }

                    public static Types.SettingDefault.Store.Designer instance = new Types.SettingDefault.Store.Designer();
                    public static readonly System.Guid guid = new System.Guid("be93aa76-95d3-4900-95f1-c35117151cd1");
                    /// <summary>
                    /// Shares the Store parent GUID with all its siblings in this file.
                    /// </summary>
                    public static readonly System.Guid parentID = new System.Guid("2c033ee4-2fdb-4cff-afc7-f24f3231ed9a");
                }

                /// <summary>
                /// Store leaf using resource 20434; the same shape as the nodes above.
                /// </summary>
                public class DesignMenu : MasterType
                {
                    public const string name = "DesignMenu";
                    public const string fullName = "Types.SettingDefault.Store.DesignMenu";
                    public const string guidstring = "522a42be-a364-4051-8c01-effb1c432834";
                    public const long ordinal = 1L;
                    /// <summary>
                    /// Kept in step with the 20434 literal in toString.
                    /// </summary>
                    public const string resourceID = "20434";
                    private DesignMenu()
                    {
                    }

                    public override string ToString()  { return toString(); }
                    public static string toString()    { return Localization.GetLocaleString(20434); }

                    public string Name         { get { return name; } }
                    public string FullName     { get { return fullName; } }
                    public string GuidString   { get { return guidstring; } }
                    public System.Guid Guid    { get { return guid; } }
                    public long Ordinal        { get { return 1; } }
                    public System.Guid ParentID { get { return parentID; } }
                    /// <summary>
                    /// Parent is resolved from parentID on each access.
                    /// </summary>
                    public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID   { get { return resourceID; } }

                    /// <summary>
                    /// Three-way type equality, as in the other Store leaves.
                    /// </summary>
                    public bool IsA(System.Type t) { return t == typeof(Types.SettingDefault.Store.DesignMenu) || t == typeof(Types.SettingDefault.Store) || t == typeof(Types.SettingDefault); }

                    public static System.Collections.ArrayList GetLeafSubtypes()
                    {
                        // Returns itself as its only leaf, as every leaf node does.
                        return new System.Collections.ArrayList { new Types.SettingDefault.Store.DesignMenu() };
                    }
                    public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    public static System.Collections.ArrayList GetChildren()
                    {
                        // Empty list because DesignMenu has no nested node types.
                        return new System.Collections.ArrayList { 
                        };
                    }
                    public System.Collections.ArrayList Children { get { return GetChildren() ; } }

                    public static Types.SettingDefault.Store.DesignMenu instance = new Types.SettingDefault.Store.DesignMenu();
                    public static readonly System.Guid guid = new System.Guid("522a42be-a364-4051-8c01-effb1c432834");
                    /// <summary>
                    /// Same parent GUID as the other direct Store children.
                    /// </summary>
                    public static readonly System.Guid parentID = new System.Guid("2c033ee4-2fdb-4cff-afc7-f24f3231ed9a");
                }

                /// <summary>
                /// The only branch node among Store's direct children: it nests Notifications,
                /// which nests TicketComplete, so its lists reach two levels down instead of
                /// containing itself.
                /// </summary>
                public class Email : MasterType
                {
                    public const string name = "Email";
                    public const string fullName = "Types.SettingDefault.Store.Email";
                    public const string guidstring = "3244237e-c58a-4652-b1af-f95ebf2b8093";
                    public const long ordinal = 1L;
                    /// <summary>
                    /// Paired with the 15093 literal used by toString.
                    /// </summary>
                    public const string resourceID = "15093";
                    private Email()
                    {
                    }

                    public override string ToString()  { return toString(); }
                    public static string toString()    { return Localization.GetLocaleString(15093); }

                    public string Name         { get { return name; } }
                    public string FullName     { get { return fullName; } }
                    public string GuidString   { get { return guidstring; } }
                    public System.Guid Guid    { get { return guid; } }
                    public long Ordinal        { get { return 1; } }
                    public System.Guid ParentID { get { return parentID; } }
                    /// <summary>
                    /// Resolves the same Store parent GUID as the leaf siblings.
                    /// </summary>
                    public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID   { get { return resourceID; } }

                    /// <summary>
                    /// Like a leaf, it only matches itself and its two enclosing types; it does not
                    /// answer true for its own nested Notifications or TicketComplete types.
                    /// </summary>
                    public bool IsA(System.Type t) { return t == typeof(Types.SettingDefault.Store.Email) || t == typeof(Types.SettingDefault.Store) || t == typeof(Types.SettingDefault); }

                    /// <summary>
                    /// Leaf list of a branch skips the intermediate Notifications node and returns
                    /// only the bottom level, so here it holds one entry, TicketComplete.
                    /// </summary>
                    public static System.Collections.ArrayList GetLeafSubtypes()
                    {
                        // Unlike a leaf, which builds a new object of itself, this uses the shared
                        // TicketComplete.instance, so repeated calls return lists holding the same
                        // object.
                        return new System.Collections.ArrayList { Types.SettingDefault.Store.Email.Notifications.TicketComplete.instance };
                    }
                    public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    /// <summary>
                    /// Returns only the direct child level; walking further down means calling
                    /// Children on each entry in turn.
                    /// </summary>
                    public static System.Collections.ArrayList GetChildren()
                    {
                        // Notifications.instance is the single direct child; accessing it runs
                        // Notifications' static initializers first if they have not yet run.
                        return new System.Collections.ArrayList { Types.SettingDefault.Store.Email.Notifications.instance };
                    }
                    public System.Collections.ArrayList Children { get { return GetChildren() ; } }

                    /// <summary>
                    /// Declared before guid and parentID, so by textual initializer order it is
                    /// built before they are assigned; the empty constructor makes that harmless.
                    /// </summary>
                    public static Types.SettingDefault.Store.Email instance = new Types.SettingDefault.Store.Email();
                    public static readonly System.Guid guid = new System.Guid("3244237e-c58a-4652-b1af-f95ebf2b8093");
                    /// <summary>
                    /// Store's GUID again; Email's own guid is what its nested Notifications uses
                    /// as parentID.
                    /// </summary>
                    public static readonly System.Guid parentID = new System.Guid("2c033ee4-2fdb-4cff-afc7-f24f3231ed9a");
                    /// <summary>
                    /// Middle node of the Email branch: its parent is Email and its only child is
                    /// TicketComplete.
                    /// </summary>
                    public class Notifications : MasterType
                    {
                        public const string name = "Notifications";
                        public const string fullName = "Types.SettingDefault.Store.Email.Notifications";
                        public const string guidstring = "6b7dee0d-5e63-4ac8-9b06-d8a9b5699aba";
                        public const long ordinal = 1L;
                        /// <summary>
                        /// Localized through 20435, the value toString passes as an integer.
                        /// </summary>
                        public const string resourceID = "20435";
                        private Notifications()
                        {
                        }

                        public override string ToString()  { return toString(); }
                        public static string toString()    { return Localization.GetLocaleString(20435); }

                        public string Name         { get { return name; } }
                        public string FullName     { get { return fullName; } }
                        public string GuidString   { get { return guidstring; } }
                        public System.Guid Guid    { get { return guid; } }
                        /// <summary>
                        /// Returns 1, matching the ordinal constant like every node in this tree.
                        /// </summary>
                        public long Ordinal        { get { return 1; } }
                        public System.Guid ParentID { get { return parentID; } }
                        /// <summary>
                        /// Resolves Email's GUID rather than Store's, so Parent goes one level up,
                        /// not straight to Store.
                        /// </summary>
                        public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); } }
                        public string ResourceID   { get { return resourceID; } }

                        /// <summary>
                        /// Lists four types because the node sits one level deeper: it matches
                        /// itself, Email, Store and SettingDefault, and nothing below it.
                        /// </summary>
                        public bool IsA(System.Type t) { return t == typeof(Types.SettingDefault.Store.Email.Notifications) || t == typeof(Types.SettingDefault.Store.Email) || t == typeof(Types.SettingDefault.Store) || t == typeof(Types.SettingDefault); }

                        /// <summary>
                        /// Since its only child is itself a leaf, the leaf list and the child list
                        /// hold the same single entry.
                        /// </summary>
                        public static System.Collections.ArrayList GetLeafSubtypes()
                        {
                            // Shared TicketComplete.instance, the same object Email's leaf list
                            // returns.
                            return new System.Collections.ArrayList { Types.SettingDefault.Store.Email.Notifications.TicketComplete.instance };
                        }
                        public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

                        /// <summary>
                        /// Same content as GetLeafSubtypes here; the two differ only when a child
                        /// has children of its own.
                        /// </summary>
                        public static System.Collections.ArrayList GetChildren()
                        {
                            // One child: the shared TicketComplete object.
                            return new System.Collections.ArrayList { Types.SettingDefault.Store.Email.Notifications.TicketComplete.instance };
                        }
                        public System.Collections.ArrayList Children { get { return GetChildren() ; } }

                        /// <summary>
                        /// Shared Notifications object; Email.GetChildren returns this one.
                        /// </summary>
                        public static Types.SettingDefault.Store.Email.Notifications instance = new Types.SettingDefault.Store.Email.Notifications();
                        public static readonly System.Guid guid = new System.Guid("6b7dee0d-5e63-4ac8-9b06-d8a9b5699aba");
                        /// <summary>
                        /// Equal to Email's guid, so the link runs from this node up to Email:
                        /// "3244237e-c58a-4652-b1af-f95ebf2b8093" appears both as Email.guidstring
                        /// and here.
                        /// </summary>
                        public static readonly System.Guid parentID = new System.Guid("3244237e-c58a-4652-b1af-f95ebf2b8093");
                        /// <summary>
                        /// Bottom of the Email branch and a leaf: it returns itself from
                        /// GetLeafSubtypes and has no children.
                        /// </summary>
                        public class TicketComplete : MasterType
                        {
                            public const string name = "TicketComplete";
                            public const string fullName = "Types.SettingDefault.Store.Email.Notifications.TicketComplete";
                            public const string guidstring = "b5ac7e63-e603-473f-8805-e0d44f10d434";
                            public const long ordinal = 1L;
                            /// <summary>
                            /// Kept in step with the 20436 literal in toString.
                            /// </summary>
                            public const string resourceID = "20436";
                            private TicketComplete()
                            {
                            }

                            public override string ToString()  { return toString(); }
                            public static string toString()    { return Localization.GetLocaleString(20436); }

                            public string Name         { get { return name; } }
                            public string FullName     { get { return fullName; } }
                            public string GuidString   { get { return guidstring; } }
                            public System.Guid Guid    { get { return guid; } }
                            public long Ordinal        { get { return 1; } }
                            public System.Guid ParentID { get { return parentID; } }
                            /// <summary>
                            /// Resolves Notifications, one level up, through the GUID held in
                            /// parentID.
                            /// </summary>
                            public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); } }
                            public string ResourceID   { get { return resourceID; } }

                            /// <summary>
                            /// Longest ancestry chain in this file: five types, from TicketComplete
                            /// up to SettingDefault. For example
                            /// IsA(typeof(Types.SettingDefault.Store.Email)) gives true, while
                            /// IsA(typeof(Types.SettingDefault.Store.Designer)) gives false.
                            /// </summary>
                            public bool IsA(System.Type t) { return t == typeof(Types.SettingDefault.Store.Email.Notifications.TicketComplete) || t == typeof(Types.SettingDefault.Store.Email.Notifications) || t == typeof(Types.SettingDefault.Store.Email) || t == typeof(Types.SettingDefault.Store) || t == typeof(Types.SettingDefault); }

                            public static System.Collections.ArrayList GetLeafSubtypes()
                            {
                                // Builds a new TicketComplete, whereas Email and Notifications
                                // hand out the shared instance, so the object in this list is not
                                // reference-equal to the one in their lists.
                                return new System.Collections.ArrayList { new Types.SettingDefault.Store.Email.Notifications.TicketComplete() };
                            }
                            public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

                            public static System.Collections.ArrayList GetChildren()
                            {
                                // No nested types, so the child list is empty.
                                return new System.Collections.ArrayList { 
                                };
                            }
                            public System.Collections.ArrayList Children { get { return GetChildren() ; } }

                            /// <summary>
                            /// This shared object is the one the two enclosing nodes place in their
                            /// Leaves and Children lists.
                            /// </summary>
                            public static Types.SettingDefault.Store.Email.Notifications.TicketComplete instance = new Types.SettingDefault.Store.Email.Notifications.TicketComplete();
                            public static readonly System.Guid guid = new System.Guid("b5ac7e63-e603-473f-8805-e0d44f10d434");
                            /// <summary>
                            /// Equal to Notifications' guid, completing the chain TicketComplete to
                            /// Notifications to Email to Store.
                            /// </summary>
                            public static readonly System.Guid parentID = new System.Guid("6b7dee0d-5e63-4ac8-9b06-d8a9b5699aba");
                        }

                    }

                }

                /// <summary>
                /// Store leaf following the CameraCapture pattern, localized through resource
                /// 20439.
                /// </summary>
                public class LicenseGuid : MasterType
                {
                    public const string name = "LicenseGuid";
                    public const string fullName = "Types.SettingDefault.Store.LicenseGuid";
                    public const string guidstring = "23e35fb8-820c-422f-86b9-185d1ec620c2";
                    public const long ordinal = 1L;
                    /// <summary>
                    /// Paired with the 20439 integer in toString.
                    /// </summary>
                    public const string resourceID = "20439";
                    private LicenseGuid()
                    {
                    }

                    public override string ToString()  { return toString(); }
                    public static string toString()    { return Localization.GetLocaleString(20439); }

                    public string Name         { get { return name; } }
                    public string FullName     { get { return fullName; } }
                    public string GuidString   { get { return guidstring; } }
                    public System.Guid Guid    { get { return guid; } }
                    public long Ordinal        { get { return 1; } }
                    public System.Guid ParentID { get { return parentID; } }
                    /// <summary>
                    /// Resolves the shared Store parent GUID on each read.
                    /// </summary>
                    public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID   { get { return resourceID; } }

                    /// <summary>
                    /// Matches only LicenseGuid, Store and SettingDefault.
                    /// </summary>
                    public bool IsA(System.Type t) { return t == typeof(Types.SettingDefault.Store.LicenseGuid) || t == typeof(Types.SettingDefault.Store) || t == typeof(Types.SettingDefault); }

                    public static System.Collections.ArrayList GetLeafSubtypes()
                    {
                        // New object each call, separate from LicenseGuid.instance.
                        return new System.Collections.ArrayList { new Types.SettingDefault.Store.LicenseGuid() };
                    }
                    public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    public static System.Collections.ArrayList GetChildren()
                    {
                        // Empty for this leaf.
                        return new System.Collections.ArrayList { 
                        };
                    }
                    public System.Collections.ArrayList Children { get { return GetChildren() ; } }

                    public static Types.SettingDefault.Store.LicenseGuid instance = new Types.SettingDefault.Store.LicenseGuid();
                    public static readonly System.Guid guid = new System.Guid("23e35fb8-820c-422f-86b9-185d1ec620c2");
                    /// <summary>
                    /// Same parent GUID as the other direct Store children.
                    /// </summary>
                    public static readonly System.Guid parentID = new System.Guid("2c033ee4-2fdb-4cff-afc7-f24f3231ed9a");
                }
            
                /// <summary>
                /// Store leaf using resource 20440; otherwise identical in shape to LicenseGuid.
                /// </summary>
                public class LicenseInfo : MasterType
                {
                    public const string name = "LicenseInfo";
                    public const string fullName = "Types.SettingDefault.Store.LicenseInfo";
                    public const string guidstring = "127c20be-953f-47a7-841a-799ef50137f6";
                    public const long ordinal = 1L;
                    /// <summary>
                    /// Must track the 20440 literal below.
                    /// </summary>
                    public const string resourceID = "20440";
                    private LicenseInfo()
                    {
                    }

                    public override string ToString()  { return toString(); }
                    public static string toString()    { return Localization.GetLocaleString(20440); }

                    public string Name         { get { return name; } }
                    public string FullName     { get { return fullName; } }
                    public string GuidString   { get { return guidstring; } }
                    public System.Guid Guid    { get { return guid; } }
                    public long Ordinal        { get { return 1; } }
                    public System.Guid ParentID { get { return parentID; } }
                    /// <summary>
                    /// Resolved from parentID on every access.
                    /// </summary>
                    public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID   { get { return resourceID; } }

                    /// <summary>
                    /// Three-way equality, with no runtime inheritance test.
                    /// </summary>
                    public bool IsA(System.Type t) { return t == typeof(Types.SettingDefault.Store.LicenseInfo) || t == typeof(Types.SettingDefault.Store) || t == typeof(Types.SettingDefault); }

                    public static System.Collections.ArrayList GetLeafSubtypes()
                    {
                        // Returns itself as its only leaf.
                        return new System.Collections.ArrayList { new Types.SettingDefault.Store.LicenseInfo() };
                    }
                    public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    public static System.Collections.ArrayList GetChildren()
                    {
                        // No children.
                        return new System.Collections.ArrayList { 
                        };
                    }
                    public System.Collections.ArrayList Children { get { return GetChildren() ; } }

                    public static Types.SettingDefault.Store.LicenseInfo instance = new Types.SettingDefault.Store.LicenseInfo();
                    public static readonly System.Guid guid = new System.Guid("127c20be-953f-47a7-841a-799ef50137f6");
                    /// <summary>
                    /// Shares the Store parent GUID.
                    /// </summary>
                    public static readonly System.Guid parentID = new System.Guid("2c033ee4-2fdb-4cff-afc7-f24f3231ed9a");
                }
                /// <summary>
                /// Store leaf whose label comes from resource 1975, a shorter ID than its siblings;
                /// the lookup works the same way.
                /// </summary>
                public class Locale : MasterType
                {
                    public const string name = "Locale";
                    public const string fullName = "Types.SettingDefault.Store.Locale";
                    public const string guidstring = "6a3e2e10-268d-4c40-964d-12f1d9fd1923";
                    public const long ordinal = 1L;
                    /// <summary>
                    /// Paired with the integer 1975 in toString; both must change together.
                    /// </summary>
                    public const string resourceID = "1975";
                    private Locale()
                    {
                    }

                    public override string ToString()  { return toString(); }
                    public static string toString()    { return Localization.GetLocaleString(1975); }

                    public string Name         { get { return name; } }
                    public string FullName     { get { return fullName; } }
                    public string GuidString   { get { return guidstring; } }
                    public System.Guid Guid    { get { return guid; } }
                    public long Ordinal        { get { return 1; } }
                    public System.Guid ParentID { get { return parentID; } }
                    /// <summary>
                    /// Looked up through TypeFromID each time.
                    /// </summary>
                    public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID   { get { return resourceID; } }

                    /// <summary>
                    /// Recognises itself, Store and SettingDefault only.
                    /// </summary>
                    public bool IsA(System.Type t) { return t == typeof(Types.SettingDefault.Store.Locale) || t == typeof(Types.SettingDefault.Store) || t == typeof(Types.SettingDefault); }

                    public static System.Collections.ArrayList GetLeafSubtypes()
                    {
                        // New Locale object on each call.
                        return new System.Collections.ArrayList { new Types.SettingDefault.Store.Locale() };
                    }
                    public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    public static System.Collections.ArrayList GetChildren()
                    {
                        // Empty list, as for every leaf.
                        return new System.Collections.ArrayList { 
                        };
                    }
                    public System.Collections.ArrayList Children { get { return GetChildren() ; } }

                    public static Types.SettingDefault.Store.Locale instance = new Types.SettingDefault.Store.Locale();
                    public static readonly System.Guid guid = new System.Guid("6a3e2e10-268d-4c40-964d-12f1d9fd1923");
                    /// <summary>
                    /// Same Store parent GUID as its siblings.
                    /// </summary>
                    public static readonly System.Guid parentID = new System.Guid("2c033ee4-2fdb-4cff-afc7-f24f3231ed9a");
                }
                /// <summary>
                /// Store leaf localized through resource 17004, following the same pattern.
                /// </summary>
                public class Package : MasterType
                {
                    public const string name = "Package";
                    public const string fullName = "Types.SettingDefault.Store.Package";
                    public const string guidstring = "f4ed3959-1c2f-4415-b921-b0c7274f8f98";
                    public const long ordinal = 1L;
                    /// <summary>
                    /// Kept in step with the 17004 literal in toString.
                    /// </summary>
                    public const string resourceID = "17004";
                    private Package()
                    {
                    }

                    public override string ToString()  { return toString(); }
                    public static string toString()    { return Localization.GetLocaleString(17004); }

                    public string Name         { get { return name; } }
                    public string FullName     { get { return fullName; } }
                    public string GuidString   { get { return guidstring; } }
                    public System.Guid Guid    { get { return guid; } }
                    public long Ordinal        { get { return 1; } }
                    public System.Guid ParentID { get { return parentID; } }
                    /// <summary>
                    /// Resolves the Store parent by GUID on each read.
                    /// </summary>
                    public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID   { get { return resourceID; } }

                    /// <summary>
                    /// Three listed types only; MasterType itself gives false.
                    /// </summary>
                    public bool IsA(System.Type t) { return t == typeof(Types.SettingDefault.Store.Package) || t == typeof(Types.SettingDefault.Store) || t == typeof(Types.SettingDefault); }

                    public static System.Collections.ArrayList GetLeafSubtypes()
                    {
                        // Builds a new Package rather than returning the shared instance.
                        return new System.Collections.ArrayList { new Types.SettingDefault.Store.Package() };
                    }
                    public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    public static System.Collections.ArrayList GetChildren()
                    {
                        // No nested types, so no children.
                        return new System.Collections.ArrayList { 
                        };
                    }
                    public System.Collections.ArrayList Children { get { return GetChildren() ; } }

                    public static Types.SettingDefault.Store.Package instance = new Types.SettingDefault.Store.Package();
                    public static readonly System.Guid guid = new System.Guid("f4ed3959-1c2f-4415-b921-b0c7274f8f98");
                    /// <summary>
                    /// Shares the Store parent GUID.
                    /// </summary>
                    public static readonly System.Guid parentID = new System.Guid("2c033ee4-2fdb-4cff-afc7-f24f3231ed9a");
                }
                /// <summary>
                /// Store leaf localized through resource 20442.
                /// </summary>
                public class StandardSizes : MasterType
                {
                    public const string name = "StandardSizes";
                    public const string fullName = "Types.SettingDefault.Store.StandardSizes";
                    public const string guidstring = "3e886e2f-3b8d-4472-bce2-d8ef00093707";
                    public const long ordinal = 1L;
                    /// <summary>
                    /// Paired with the 20442 integer below.
                    /// </summary>
                    public const string resourceID = "20442";
                    private StandardSizes()
                    {
                    }

                    public override string ToString()  { return toString(); }
                    public static string toString()    { return Localization.GetLocaleString(20442); }

                    public string Name         { get { return name; } }
                    public string FullName     { get { return fullName; } }
                    public string GuidString   { get { return guidstring; } }
                    public System.Guid Guid    { get { return guid; } }
                    public long Ordinal        { get { return 1; } }
                    public System.Guid ParentID { get { return parentID; } }
                    /// <summary>
                    /// Parent is resolved on demand from the stored GUID.
                    /// </summary>
                    public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID   { get { return resourceID; } }

                    /// <summary>
                    /// Equality against itself and its two enclosing types.
                    /// </summary>
                    public bool IsA(System.Type t) { return t == typeof(Types.SettingDefault.Store.StandardSizes) || t == typeof(Types.SettingDefault.Store) || t == typeof(Types.SettingDefault); }

                    public static System.Collections.ArrayList GetLeafSubtypes()
                    {
                        // A new object each call, not reference-equal to StandardSizes.instance.
                        return new System.Collections.ArrayList { new Types.SettingDefault.Store.StandardSizes() };
                    }
                    public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    public static System.Collections.ArrayList GetChildren()
                    {
                        // Empty child list.
                        return new System.Collections.ArrayList { 
                        };
                    }
                    public System.Collections.ArrayList Children { get { return GetChildren() ; } }

                    public static Types.SettingDefault.Store.StandardSizes instance = new Types.SettingDefault.Store.StandardSizes();
                    public static readonly System.Guid guid = new System.Guid("3e886e2f-3b8d-4472-bce2-d8ef00093707");
                    /// <summary>
                    /// Same parent GUID as the other Store children.
                    /// </summary>
                    public static readonly System.Guid parentID = new System.Guid("2c033ee4-2fdb-4cff-afc7-f24f3231ed9a");
                }
                /// <summary>
                /// Store leaf localized through resource 20443, using the shared member layout.
                /// </summary>
                public class StoreSetup : MasterType
                {
                    public const string name = "StoreSetup";
                    public const string fullName = "Types.SettingDefault.Store.StoreSetup";
                    public const string guidstring = "8a0916ae-9458-4e84-bac7-eb69d27c2f8d";
                    public const long ordinal = 1L;
                    /// <summary>
                    /// Must stay equal to the 20443 literal in toString.
                    /// </summary>
                    public const string resourceID = "20443";
                    private StoreSetup()
                    {
                    }

                    public override string ToString()  { return toString(); }
                    public static string toString()    { return Localization.GetLocaleString(20443); }

                    public string Name         { get { return name; } }
                    public string FullName     { get { return fullName; } }
                    public string GuidString   { get { return guidstring; } }
                    public System.Guid Guid    { get { return guid; } }
                    public long Ordinal        { get { return 1; } }
                    public System.Guid ParentID { get { return parentID; } }
                    /// <summary>
                    /// Looked up through TypeFromID on each access.
                    /// </summary>
                    public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID   { get { return resourceID; } }

                    /// <summary>
                    /// Matches StoreSetup, Store and SettingDefault only.
                    /// </summary>
                    public bool IsA(System.Type t) { return t == typeof(Types.SettingDefault.Store.StoreSetup) || t == typeof(Types.SettingDefault.Store) || t == typeof(Types.SettingDefault); }

                    public static System.Collections.ArrayList GetLeafSubtypes()
                    {
                        // Returns itself as its only leaf.
                        return new System.Collections.ArrayList { new Types.SettingDefault.Store.StoreSetup() };
                    }
                    public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    public static System.Collections.ArrayList GetChildren()
                    {
                        // No children.
                        return new System.Collections.ArrayList { 
                        };
                    }
                    public System.Collections.ArrayList Children { get { return GetChildren() ; } }

                    public static Types.SettingDefault.Store.StoreSetup instance = new Types.SettingDefault.Store.StoreSetup();
                    public static readonly System.Guid guid = new System.Guid("8a0916ae-9458-4e84-bac7-eb69d27c2f8d");
                    /// <summary>
                    /// Shares the Store parent GUID.
                    /// </summary>
                    public static readonly System.Guid parentID = new System.Guid("2c033ee4-2fdb-4cff-afc7-f24f3231ed9a");
                }
                /// <summary>
                /// Store leaf localized through resource 20445.
                /// </summary>
                public class TicketPresets : MasterType
                {
                    public const string name = "TicketPresets";
                    public const string fullName = "Types.SettingDefault.Store.TicketPresets";
                    public const string guidstring = "c84d53c2-e060-427b-8bec-0cefb915b03c";
                    public const long ordinal = 1L;
                    /// <summary>
                    /// Paired with the 20445 literal used by toString.
                    /// </summary>
                    public const string resourceID = "20445";
                    private TicketPresets()
                    {
                    }

                    public override string ToString()  { return toString(); }
                    public static string toString()    { return Localization.GetLocaleString(20445); }

                    public string Name         { get { return name; } }
                    public string FullName     { get { return fullName; } }
                    public string GuidString   { get { return guidstring; } }
                    public System.Guid Guid    { get { return guid; } }
                    public long Ordinal        { get { return 1; } }
                    public System.Guid ParentID { get { return parentID; } }
                    /// <summary>
                    /// Resolves the shared Store parent GUID each time.
                    /// </summary>
                    public MasterType Parent    { get { return Types.TypeFromID(parentID.ToString()); } }
                    public string ResourceID   { get { return resourceID; } }

                    /// <summary>
                    /// Three-way type equality, as for the other Store leaves.
                    /// </summary>
                    public bool IsA(System.Type t) { return t == typeof(Types.SettingDefault.Store.TicketPresets) || t == typeof(Types.SettingDefault.Store) || t == typeof(Types.SettingDefault); }

                    public static System.Collections.ArrayList GetLeafSubtypes()
                    {
                        // Fresh TicketPresets object on each call.
                        return new System.Collections.ArrayList { new Types.SettingDefault.Store.TicketPresets() };
                    }
                    public System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    public static System.Collections.ArrayList GetChildren()
                    {
                        // Empty child list for this leaf.
                        return new System.Collections.ArrayList { 
                        };
                    }
                    public System.Collections.ArrayList Children { get { return GetChildren() ; } }

                    public static Types.SettingDefault.Store.TicketPresets instance = new Types.SettingDefault.Store.TicketPresets();
                    public static readonly System.Guid guid = new System.Guid("c84d53c2-e060-427b-8bec-0cefb915b03c");
                    /// <summary>
                    /// Same parent GUID as the other direct Store children.
                    /// </summary>
                    public static readonly System.Guid parentID = new System.Guid("2c033ee4-2fdb-4cff-afc7-f24f3231ed9a");
                }
                public partial class WebServices : MasterType
                {
                    /// <summary>
                    /// Declared partial, so further members of WebServices can come from other
                    /// declarations of the class; the identity constants here follow the same
                    /// layout as the nodes above.
                    /// </summary>
                    public const string name = "WebServices";
                    public const string fullName = "Types.SettingDefault.Store.WebServices";
                    public const string guidstring = "31e119ac-5522-4636-9e24-eba298e16776";
                    public const long ordinal = 1L;
                    /// <summary>
                    /// Localization resource for this node; by the pattern above, the label lookup
                    /// passes 17005 as an integer.
                    /// </summary>
                    public const string resourceID = "17005";
                    /// <summary>
                    /// Private, so as with every other node here, objects can only be created
                    /// inside WebServices.
                    /// </summary>
                    private WebServices()
                    {
                    }

                    /// <summary>
                    /// Delegates to the static toString, so the instance and static forms return
                    /// the same localized label.
                    /// </summary>
                    public override string ToString()  { return toString(); }
                }
            }

        }
    }
}
