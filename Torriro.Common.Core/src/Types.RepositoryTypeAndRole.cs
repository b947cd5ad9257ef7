/*
 * Declares a fixed tree of type descriptors nested inside Types: Project's Path and SVG,
 * RepositoryType with FileSystem and Package, Role with Administrator, and SettingDefault with six
 * direct leaves and a Store branch. The descriptors expose constant identity data through instance
 * properties, and each keeps one shared object in a static instance field. Links upward go only
 * through parentID, which Parent resolves on every read by passing its string form to
 * Types.TypeFromID. Links downward are hard-coded lists: GetChildren gives the direct children and
 * GetLeafSubtypes the flattened leaves. Leaf types return an empty child list and a one-element
 * leaf list. Display text for most of the types comes from Localization.GetLocaleString with the
 * type's resource number.
 */
namespace Torriro.Common.Core {
using System;

public abstract partial class Types {
    public partial class Project : MasterType {
        public partial class Path : MasterType {
            /// <summary>
            /// Every Path accessor returns a class-level constant or static field, so all Path
            /// objects report identical values and the object serves only as a handle for the type.
            /// </summary>
            public string GuidString{ get{ return guidstring; } }
            public Guid Guid{ get{ return guid; } }
            /// <summary>
            /// The ordinal is returned as the literal 1 rather than read from a field, so changing
            /// an ordinal constant would not change what this property reports.
            /// </summary>
            public Int64 Ordinal{ get{ return 1; } }
            public Guid ParentID{ get{ return parentID; } }
            /// <summary>
            /// Nothing is cached: each read formats parentID as a string and repeats the TypeFromID
            /// lookup. Path and SVG below carry the same parentID, so both resolve to the same
            /// parent.
            /// </summary>
            public MasterType Parent{ get{ return Types.TypeFromID(parentID.ToString()); } }
            public string ResourceID{ get{ return resourceID; } }
            /// <summary>
            /// The match is by exact Type equality against just two types. For example,
            /// IsA(typeof(Types.Project)) is true, but a type derived from Path, or MasterType
            /// itself, gives false.
            /// </summary>
            public bool IsA(Type t){ return t == typeof(Torriro.Common.Core.Types.Project.Path) || t == typeof(Torriro.Common.Core.Types.Project); }
            /// <summary>
            /// A leaf is its own only leaf, so the list holds one entry. That entry is a newly
            /// constructed Path, not the shared instance field, and a new object and list are built
            /// on every call.
            /// </summary>
            public static System.Collections.ArrayList GetLeafSubtypes(){
                return new System.Collections.ArrayList{new Torriro.Common.Core.Types.Project.Path()	};
            }
            /// <summary>
            /// Forwards to the static method, so each read allocates a new list; callers may change
            /// the result without affecting later reads.
            /// </summary>
            public System.Collections.ArrayList Leaves{ get{ return GetLeafSubtypes(); } }
            /// <summary>
            /// Path has no children, so this returns a new, empty list on each call.
            /// </summary>
            public static System.Collections.ArrayList GetChildren(){ return new System.Collections.ArrayList{}; }
            public System.Collections.ArrayList Children{ get{ return GetChildren(); } }
            /// <summary>
            /// Static initializers run in textual order, so this object is built before guid and
            /// parentID are assigned. That only works because construction reads neither field; a
            /// constructor that used them would see Guid.Empty.
            /// </summary>
            public static Torriro.Common.Core.Types.Project.Path instance = new Torriro.Common.Core.Types.Project.Path();
            /// <summary>
            /// Parsed once at type initialization; the Guid property hands back this value rather
            /// than reparsing.
            /// </summary>
            public static readonly Guid guid = new Guid("2b306c15-3061-42ed-8d2c-65a6a04a2448");
            /// <summary>
            /// Same text as SVG.parentID, which places both types under the same parent node.
            /// </summary>
            public static readonly Guid parentID = new Guid("81e28338-8625-4343-89f2-92c0673f76fb");
        }
        /// <summary>
        /// A leaf descriptor beside Path with the same member layout, but with its name, full name,
        /// GUID and resource ID all spelled out as constants here.
        /// </summary>
        public class SVG : MasterType {
            /// <summary>
            /// These are compile-time constants, so C# copies their values into every referencing
            /// assembly; changing one needs those assemblies rebuilt to see the new value.
            /// </summary>
            public const string name = "SVG";
            public const string fullName = "Types.Project.SVG";
            /// <summary>
            /// Must stay textually identical to the string parsed into guid, since GuidString and
            /// Guid are expected to name the same identity.
            /// </summary>
            public const string guidstring = "209b3ec7-809d-4cce-a9b9-ddb2ba0dee05";
            public const Int64 ordinal = 1;
            /// <summary>
            /// Held as text, while toString passes the integer literal 22101 directly; the two are
            /// not linked, so both need editing together.
            /// </summary>
            public const string resourceID = "22101";
            /// <summary>
            /// A constructor with no modifier is private, so SVG objects can only be created inside
            /// this class, by the instance initializer and GetLeafSubtypes.
            /// </summary>
            SVG(){}
            /// <summary>
            /// Delegates to the static toString, so an SVG object and the type itself yield the
            /// same localized label.
            /// </summary>
            public override string ToString(){ return toString(); }
            /// <summary>
            /// Looks up the display text by integer key on every call; no localized string is
            /// stored on the type.
            /// </summary>
            public static string toString(){ return Localization.GetLocaleString(22101); }
            public string Name{ get{ return name; } }
            public string FullName{ get{ return fullName; } }
            public string GuidString{ get{ return guidstring; } }
            public Guid Guid{ get{ return guid; } }
            /// <summary>
            /// Returns 1, matching the ordinal constant above.
            /// </summary>
            public Int64 Ordinal{ get{ return 1; } }
            public Guid ParentID{ get{ return parentID; } }
            public MasterType Parent{ get{ return Types.TypeFromID(parentID.ToString()); } }
            public string ResourceID{ get{ return resourceID; } }
            /// <summary>
            /// Accepts only SVG and Types.Project; any other type, base types included, returns
            /// false.
            /// </summary>
            public bool IsA(Type t){ return t == typeof(Torriro.Common.Core.Types.Project.SVG) || t == typeof(Torriro.Common.Core.Types.Project); }
            public static System.Collections.ArrayList GetLeafSubtypes(){
                // Builds a fresh SVG on each call instead of reusing SVG.instance, so the list
                // entry is a different object from the shared one.
                return new System.Collections.ArrayList{new Torriro.Common.Core.Types.Project.SVG()	};
            }
            public System.Collections.ArrayList Leaves{ get{ return GetLeafSubtypes(); } }
            public static System.Collections.ArrayList GetChildren(){ return new System.Collections.ArrayList{}; }
            public System.Collections.ArrayList Children{ get{ return GetChildren(); } }
            /// <summary>
            /// Shared SVG object that parent descriptors can place in their child and leaf lists;
            /// it is created before guid is set.
            /// </summary>
            public static Torriro.Common.Core.Types.Project.SVG instance = new Torriro.Common.Core.Types.Project.SVG();
            public static readonly Guid guid = new Guid("209b3ec7-809d-4cce-a9b9-ddb2ba0dee05");
            /// <summary>
            /// Matches Path.parentID, so Parent on either type performs the same lookup.
            /// </summary>
            public static readonly Guid parentID = new Guid("81e28338-8625-4343-89f2-92c0673f76fb");
        }
    }
    /// <summary>
    /// Root descriptor with two leaf children, FileSystem and Package. Its parentID is Guid.Empty,
    /// which marks it as a top-level node.
    /// </summary>
    public class RepositoryType : MasterType {
        public const string name = "RepositoryType";
        public const string fullName = "Types.RepositoryType";
        /// <summary>
        /// Reused as the parentID text of both FileSystem and Package, which is how those children
        /// point back to this type.
        /// </summary>
        public const string guidstring = "7c02fbd6-7fe9-41a9-96f0-9b21d2dffb96";
        public const Int64 ordinal = 1;
        public const string resourceID = "20512";
        /// <summary>
        /// Private, so RepositoryType.instance is the only object of this type created outside the
        /// list methods, and this type has no list method that creates one.
        /// </summary>
        RepositoryType(){}
        public override string ToString(){ return toString(); }
        /// <summary>
        /// Uses key 20512, matching resourceID.
        /// </summary>
        public static string toString(){ return Localization.GetLocaleString(20512); }
        public string Name{ get{ return name; } }
        public string FullName{ get{ return fullName; } }
        public string GuidString{ get{ return guidstring; } }
        public Guid Guid{ get{ return guid; } }
        public Int64 Ordinal{ get{ return 1; } }
        public Guid ParentID{ get{ return parentID; } }
        /// <summary>
        /// Here parentID is Guid.Empty, so the lookup gets its all-zero string form. Testing
        /// ParentID == Guid.Empty tells whether a node is a root without calling TypeFromID.
        /// </summary>
        public MasterType Parent{ get{ return Types.TypeFromID(parentID.ToString()); } }
        public string ResourceID{ get{ return resourceID; } }
        /// <summary>
        /// A root has no parent to accept, so only its own exact type matches;
        /// IsA(typeof(MasterType)) is false.
        /// </summary>
        public bool IsA(Type t){ return t == typeof(Torriro.Common.Core.Types.RepositoryType); }
        /// <summary>
        /// Both children are leaves, so the leaf list and the child list hold the same two shared
        /// objects in the same order: FileSystem first, then Package.
        /// </summary>
        public static System.Collections.ArrayList GetLeafSubtypes(){
            return new System.Collections.ArrayList{Torriro.Common.Core.Types.RepositoryType.FileSystem.instance,
                Torriro.Common.Core.Types.RepositoryType.Package.instance
            };
        }
        public System.Collections.ArrayList Leaves{ get{ return GetLeafSubtypes(); } }
        /// <summary>
        /// Reading FileSystem.instance and Package.instance here triggers those nested types'
        /// static initialization on first use if it has not run yet.
        /// </summary>
        public static System.Collections.ArrayList GetChildren(){
            return new System.Collections.ArrayList{Torriro.Common.Core.Types.RepositoryType.FileSystem.instance,
                Torriro.Common.Core.Types.RepositoryType.Package.instance};
        }
        public System.Collections.ArrayList Children{ get{ return GetChildren(); } }
        /// <summary>
        /// Shared root object, built through the private constructor during type initialization.
        /// </summary>
        public static Torriro.Common.Core.Types.RepositoryType instance = new Torriro.Common.Core.Types.RepositoryType();
        public static readonly Guid guid = new Guid("7c02fbd6-7fe9-41a9-96f0-9b21d2dffb96");
        /// <summary>
        /// Guid.Empty marks this type as a root with no parent.
        /// </summary>
        public static readonly Guid parentID = Guid.Empty;
        /// <summary>
        /// Leaf child of RepositoryType; its parentID repeats RepositoryType's GUID text.
        /// </summary>
        public class FileSystem : MasterType {
            public const string name = "FileSystem";
            public const string fullName = "Types.RepositoryType.FileSystem";
            public const string guidstring = "a4fe1190-32af-465b-9f7f-8fd5c50cb2bd";
            /// <summary>
            /// FileSystem is ordinal 1 and Package is ordinal 2, the only pair of siblings in this
            /// file with distinct ordinals.
            /// </summary>
            public const Int64 ordinal = 1;
            public const string resourceID = "20513";
            FileSystem(){}
            public override string ToString(){ return toString(); }
            public static string toString(){ return Localization.GetLocaleString(20513); }
            public string Name{ get{ return name; } }
            public string FullName{ get{ return fullName; } }
            public string GuidString{ get{ return guidstring; } }
            public Guid Guid{ get{ return guid; } }
            public Int64 Ordinal{ get{ return 1; } }
            public Guid ParentID{ get{ return parentID; } }
            public MasterType Parent{ get{ return Types.TypeFromID(parentID.ToString()); } }
            public string ResourceID{ get{ return resourceID; } }
            /// <summary>
            /// Also true for typeof(Types.RepositoryType), so code can test membership in the
            /// family through either type.
            /// </summary>
            public bool IsA(Type t){ return t == typeof(Torriro.Common.Core.Types.RepositoryType.FileSystem) || t == typeof(Torriro.Common.Core.Types.RepositoryType); }
            public static System.Collections.ArrayList GetLeafSubtypes(){
                // Returns a new FileSystem, so RepositoryType.Leaves[0] and FileSystem.Leaves[0]
                // are different objects with identical data.
                return new System.Collections.ArrayList{new Torriro.Common.Core.Types.RepositoryType.FileSystem()	};
            }
            public System.Collections.ArrayList Leaves{ get{ return GetLeafSubtypes(); } }
            public static System.Collections.ArrayList GetChildren(){ return new System.Collections.ArrayList{}; }
            public System.Collections.ArrayList Children{ get{ return GetChildren(); } }
            public static Torriro.Common.Core.Types.RepositoryType.FileSystem instance = new Torriro.Common.Core.Types.RepositoryType.FileSystem();
            public static readonly Guid guid = new Guid("a4fe1190-32af-465b-9f7f-8fd5c50cb2bd");
            /// <summary>
            /// Same value as RepositoryType.guid; this shared GUID is the only link from child to
            /// parent.
            /// </summary>
            public static readonly Guid parentID = new Guid("7c02fbd6-7fe9-41a9-96f0-9b21d2dffb96");
        }
        /// <summary>
        /// Second leaf under RepositoryType. SettingDefault.Store.Package is a separate nested type
        /// with the same short name, and the fullName constants tell the two apart.
        /// </summary>
        public class Package : MasterType {
            public const string name = "Package";
            public const string fullName = "Types.RepositoryType.Package";
            public const string guidstring = "a9870ac7-4d9f-44fa-b662-c56801f408b5";
            /// <summary>
            /// Ordinal 2 places Package after FileSystem, whose ordinal is 1.
            /// </summary>
            public const Int64 ordinal = 2;
            public const string resourceID = "20514";
            Package(){}
            public override string ToString(){ return toString(); }
            public static string toString(){ return Localization.GetLocaleString(20514); }
            public string Name{ get{ return name; } }
            public string FullName{ get{ return fullName; } }
            public string GuidString{ get{ return guidstring; } }
            public Guid Guid{ get{ return guid; } }
            /// <summary>
            /// Returns literal 2, matching the ordinal constant.
            /// </summary>
            public Int64 Ordinal{ get{ return 2; } }
            public Guid ParentID{ get{ return parentID; } }
            public MasterType Parent{ get{ return Types.TypeFromID(parentID.ToString()); } }
            public string ResourceID{ get{ return resourceID; } }
            /// <summary>
            /// Accepts Package and RepositoryType only; typeof(SettingDefault.Store.Package) is a
            /// different Type and returns false.
            /// </summary>
            public bool IsA(Type t){ return t == typeof(Torriro.Common.Core.Types.RepositoryType.Package) || t == typeof(Torriro.Common.Core.Types.RepositoryType); }
            public static System.Collections.ArrayList GetLeafSubtypes(){
                return new System.Collections.ArrayList{new Torriro.Common.Core.Types.RepositoryType.Package()	};
            }
            public System.Collections.ArrayList Leaves{ get{ return GetLeafSubtypes(); } }
            public static System.Collections.ArrayList GetChildren(){ return new System.Collections.ArrayList{}; }
            public System.Collections.ArrayList Children{ get{ return GetChildren(); } }
            public static Torriro.Common.Core.Types.RepositoryType.Package instance = new Torriro.Common.Core.Types.RepositoryType.Package();
            public static readonly Guid guid = new Guid("a9870ac7-4d9f-44fa-b662-c56801f408b5");
            /// <summary>
            /// Links Package to RepositoryType by that type's GUID text.
            /// </summary>
            public static readonly Guid parentID = new Guid("7c02fbd6-7fe9-41a9-96f0-9b21d2dffb96");
        }
    }
    /// <summary>
    /// Root descriptor whose only child is Administrator; parentID is Guid.Empty.
    /// </summary>
    public class Role : MasterType {
        public const string name = "Role";
        public const string fullName = "Types.Role";
        public const string guidstring = "5903a49b-875b-42bb-a848-1d39f3f0862a";
        /// <summary>
        /// Ordinal 1, with no sibling roots in this file carrying another value.
        /// </summary>
        public const Int64 ordinal = 1;
        public const string resourceID = "20425";
        Role(){}
        public override string ToString(){ return toString(); }
        /// <summary>
        /// Uses key 20425 on each call; the result depends on the locale Localization currently
        /// serves.
        /// </summary>
        public static string toString(){ return Localization.GetLocaleString(20425); }
        public string Name{ get{ return name; } }
        public string FullName{ get{ return fullName; } }
        public string GuidString{ get{ return guidstring; } }
        public Guid Guid{ get{ return guid; } }
        public Int64 Ordinal{ get{ return 1; } }
        public Guid ParentID{ get{ return parentID; } }
        public MasterType Parent{ get{ return Types.TypeFromID(parentID.ToString()); } }
        public string ResourceID{ get{ return resourceID; } }
        /// <summary>
        /// Exact match on Role alone, as befits a root.
        /// </summary>
        public bool IsA(Type t){ return t == typeof(Torriro.Common.Core.Types.Role); }
        /// <summary>
        /// With a single leaf child, this list and GetChildren both hold one entry,
        /// Administrator.instance, but they are separate list objects.
        /// </summary>
        public static System.Collections.ArrayList GetLeafSubtypes(){
            return new System.Collections.ArrayList{Torriro.Common.Core.Types.Role.Administrator.instance
            };
        }
        public System.Collections.ArrayList Leaves{ get{ return GetLeafSubtypes(); } }
        /// <summary>
        /// Returns the shared Administrator object, unlike Administrator.GetLeafSubtypes, which
        /// constructs a new one.
        /// </summary>
        public static System.Collections.ArrayList GetChildren(){
            return new System.Collections.ArrayList{Torriro.Common.Core.Types.Role.Administrator.instance};
        }
        public System.Collections.ArrayList Children{ get{ return GetChildren(); } }
        public static Torriro.Common.Core.Types.Role instance = new Torriro.Common.Core.Types.Role();
        public static readonly Guid guid = new Guid("5903a49b-875b-42bb-a848-1d39f3f0862a");
        /// <summary>
        /// Guid.Empty makes Role a root, just like RepositoryType and SettingDefault.
        /// </summary>
        public static readonly Guid parentID = Guid.Empty;
        /// <summary>
        /// Only leaf under Role; its parentID text equals Role's guidstring.
        /// </summary>
        public class Administrator : MasterType {
            public const string name = "Administrator";
            public const string fullName = "Types.Role.Administrator";
            public const string guidstring = "96b00d1c-a636-442f-9879-a0a55a21b366";
            public const Int64 ordinal = 1;
            /// <summary>
            /// Resource number 15825 sits apart from Role's 20425; the two labels come from
            /// unrelated keys.
            /// </summary>
            public const string resourceID = "15825";
            Administrator(){}
            public override string ToString(){ return toString(); }
            /// <summary>
            /// Uses the integer 15825, which must match resourceID by hand.
            /// </summary>
            public static string toString(){ return Localization.GetLocaleString(15825); }
            public string Name{ get{ return name; } }
            public string FullName{ get{ return fullName; } }
            public string GuidString{ get{ return guidstring; } }
            public Guid Guid{ get{ return guid; } }
            public Int64 Ordinal{ get{ return 1; } }
            public Guid ParentID{ get{ return parentID; } }
            public MasterType Parent{ get{ return Types.TypeFromID(parentID.ToString()); } }
            public string ResourceID{ get{ return resourceID; } }
            /// <summary>
            /// True for Administrator or Role; false for any other role-like type, since only these
            /// two are checked.
            /// </summary>
            public bool IsA(Type t){ return t == typeof(Torriro.Common.Core.Types.Role.Administrator) || t == typeof(Torriro.Common.Core.Types.Role); }
            public static System.Collections.ArrayList GetLeafSubtypes(){
                // One new Administrator per call, so repeated reads of Leaves never return the
                // same object.
                return new System.Collections.ArrayList{new Torriro.Common.Core.Types.Role.Administrator()	};
            }
            public System.Collections.ArrayList Leaves{ get{ return GetLeafSubtypes(); } }
            public static System.Collections.ArrayList GetChildren(){ return new System.Collections.ArrayList{}; }
            public System.Collections.ArrayList Children{ get{ return GetChildren(); } }
            /// <summary>
            /// Shared Administrator object, which Role's child and leaf lists point to.
            /// </summary>
            public static Torriro.Common.Core.Types.Role.Administrator instance = new Torriro.Common.Core.Types.Role.Administrator();
            public static readonly Guid guid = new Guid("96b00d1c-a636-442f-9879-a0a55a21b366");
            /// <summary>
            /// Same text as Role.guid, linking Administrator to its parent.
            /// </summary>
            public static readonly Guid parentID = new Guid("5903a49b-875b-42bb-a848-1d39f3f0862a");
        }
    }
    public partial class SettingDefault : MasterType {
        /// <summary>
        /// SettingDefault is a root with two levels below it: six leaf children declared here and a
        /// Store branch with its own children.
        /// </summary>
        public const string name = "SettingDefault";
        public const string fullName = "Types.SettingDefault";
        public const string guidstring = "4c4212cf-36bb-4b6e-99c4-87033557d2c1";
        /// <summary>
        /// All six direct leaves share ordinal 1 and Store has 2, so the ordinal does not tell
        /// these siblings apart.
        /// </summary>
        public const Int64 ordinal = 1;
        public const string resourceID = "20428";
        SettingDefault(){}
        public override string ToString(){ return toString(); }
        /// <summary>
        /// Uses key 20428, matching resourceID.
        /// </summary>
        public static string toString(){ return Localization.GetLocaleString(20428); }
        public string Name{ get{ return name; } }
        public string FullName{ get{ return fullName; } }
        public string GuidString{ get{ return guidstring; } }
        public Guid Guid{ get{ return guid; } }
        public Int64 Ordinal{ get{ return 1; } }
        public Guid ParentID{ get{ return parentID; } }
        public MasterType Parent{ get{ return Types.TypeFromID(parentID.ToString()); } }
        public string ResourceID{ get{ return resourceID; } }
        /// <summary>
        /// Root type: only an exact SettingDefault match returns true.
        /// </summary>
        public bool IsA(Type t){ return t == typeof(Torriro.Common.Core.Types.SettingDefault); }
        /// <summary>
        /// The leaf list is flattened across levels. It holds the six direct leaves followed by
        /// Store's thirteen leaves, 19 entries in all. Store itself is absent because it has
        /// children, and Email's nested TicketComplete appears in its place.
        /// </summary>
        public static System.Collections.ArrayList GetLeafSubtypes(){
            return new System.Collections.ArrayList{Torriro.Common.Core.Types.SettingDefault.Business.instance,
                Torriro.Common.Core.Types.SettingDefault.ColorProfiles.instance,
                Torriro.Common.Core.Types.SettingDefault.Configs.instance,
                Torriro.Common.Core.Types.SettingDefault.DatabaseVersion.instance,
                Torriro.Common.Core.Types.SettingDefault.Stamps.instance,
                Torriro.Common.Core.Types.SettingDefault.User.instance,
                Torriro.Common.Core.Types.SettingDefault.Store.CameraCapture.instance,
                Torriro.Common.Core.Types.SettingDefault.Store.CutEngine.instance,
                Torriro.Common.Core.Types.SettingDefault.Store.Designer.instance,
                Torriro.Common.Core.Types.SettingDefault.Store.DesignMenu.instance,
                Torriro.Common.Core.Types.SettingDefault.Store.Email.Notifications.TicketComplete.instance,
                Torriro.Common.Core.Types.SettingDefault.Store.LicenseGuid.instance,
                Torriro.Common.Core.Types.SettingDefault.Store.LicenseInfo.instance,
                Torriro.Common.Core.Types.SettingDefault.Store.Locale.instance,
                Torriro.Common.Core.Types.SettingDefault.Store.Package.instance,
                Torriro.Common.Core.Types.SettingDefault.Store.StandardSizes.instance,
                Torriro.Common.Core.Types.SettingDefault.Store.StoreSetup.instance,
                Torriro.Common.Core.Types.SettingDefault.Store.TicketPresets.instance,
                Torriro.Common.Core.Types.SettingDefault.Store.WebServices.instance
            };
        }
        public System.Collections.ArrayList Leaves{ get{ return GetLeafSubtypes(); } }
        /// <summary>
        /// Direct children only: the six leaves plus Store, 7 entries. A caller walking the tree
        /// with GetChildren reaches the same 19 leaves by descending into Store.
        /// </summary>
        public static System.Collections.ArrayList GetChildren(){
            return new System.Collections.ArrayList{Torriro.Common.Core.Types.SettingDefault.Business.instance,
                Torriro.Common.Core.Types.SettingDefault.ColorProfiles.instance,
                Torriro.Common.Core.Types.SettingDefault.Configs.instance,
                Torriro.Common.Core.Types.SettingDefault.DatabaseVersion.instance,
                Torriro.Common.Core.Types.SettingDefault.Stamps.instance,
                Torriro.Common.Core.Types.SettingDefault.User.instance,
                Torriro.Common.Core.Types.SettingDefault.Store.instance};
        }
        public System.Collections.ArrayList Children{ get{ return GetChildren(); } }
        /// <summary>
        /// Shared root object, created through the private constructor.
        /// </summary>
        public static Torriro.Common.Core.Types.SettingDefault instance = new Torriro.Common.Core.Types.SettingDefault();
        public static readonly Guid guid = new Guid("4c4212cf-36bb-4b6e-99c4-87033557d2c1");
        /// <summary>
        /// Guid.Empty marks SettingDefault as a root.
        /// </summary>
        public static readonly Guid parentID = Guid.Empty;
        /// <summary>
        /// First direct leaf of SettingDefault; it has the same layout as its siblings and differs
        /// only in its constants.
        /// </summary>
        public class Business : MasterType {
            public const string name = "Business";
            public const string fullName = "Types.SettingDefault.Business";
            public const string guidstring = "b020ef55-e44b-473d-a703-e7becf41016d";
            public const Int64 ordinal = 1;
            public const string resourceID = "20429";
            Business(){}
            public override string ToString(){ return toString(); }
            /// <summary>
            /// Key 20429, matching resourceID.
            /// </summary>
            public static string toString(){ return Localization.GetLocaleString(20429); }
            public string Name{ get{ return name; } }
            public string FullName{ get{ return fullName; } }
            public string GuidString{ get{ return guidstring; } }
            public Guid Guid{ get{ return guid; } }
            public Int64 Ordinal{ get{ return 1; } }
            public Guid ParentID{ get{ return parentID; } }
            public MasterType Parent{ get{ return Types.TypeFromID(parentID.ToString()); } }
            public string ResourceID{ get{ return resourceID; } }
            /// <summary>
            /// Accepts Business or SettingDefault, the direct parent; no wider ancestor check
            /// exists.
            /// </summary>
            public bool IsA(Type t){ return t == typeof(Torriro.Common.Core.Types.SettingDefault.Business) || t == typeof(Torriro.Common.Core.Types.SettingDefault); }
            public static System.Collections.ArrayList GetLeafSubtypes(){
                // A new Business object each call, separate from Business.instance.
                return new System.Collections.ArrayList{new Torriro.Common.Core.Types.SettingDefault.Business()	};
            }
            public System.Collections.ArrayList Leaves{ get{ return GetLeafSubtypes(); } }
            public static System.Collections.ArrayList GetChildren(){ return new System.Collections.ArrayList{}; }
            public System.Collections.ArrayList Children{ get{ return GetChildren(); } }
            public static Torriro.Common.Core.Types.SettingDefault.Business instance = new Torriro.Common.Core.Types.SettingDefault.Business();
            public static readonly Guid guid = new Guid("b020ef55-e44b-473d-a703-e7becf41016d");
            /// <summary>
            /// Equals SettingDefault.guid, which links Business to that root.
            /// </summary>
            public static readonly Guid parentID = new Guid("4c4212cf-36bb-4b6e-99c4-87033557d2c1");
        }
        /// <summary>
        /// Leaf under SettingDefault with no children.
        /// </summary>
        public class ColorProfiles : MasterType {
            public const string name = "ColorProfiles";
            public const string fullName = "Types.SettingDefault.ColorProfiles";
            public const string guidstring = "bb219a14-51c4-4d41-905e-4ef01c727009";
            public const Int64 ordinal = 1;
            public const string resourceID = "20430";
            ColorProfiles(){}
            public override string ToString(){ return toString(); }
            /// <summary>
            /// Key 20430, matching resourceID.
            /// </summary>
            public static string toString(){ return Localization.GetLocaleString(20430); }
            public string Name{ get{ return name; } }
            public string FullName{ get{ return fullName; } }
            public string GuidString{ get{ return guidstring; } }
            public Guid Guid{ get{ return guid; } }
            public Int64 Ordinal{ get{ return 1; } }
            public Guid ParentID{ get{ return parentID; } }
            public MasterType Parent{ get{ return Types.TypeFromID(parentID.ToString()); } }
            public string ResourceID{ get{ return resourceID; } }
            public bool IsA(Type t){ return t == typeof(Torriro.Common.Core.Types.SettingDefault.ColorProfiles) || t == typeof(Torriro.Common.Core.Types.SettingDefault); }
            public static System.Collections.ArrayList GetLeafSubtypes(){
                // A one-element list holding a new ColorProfiles object, rebuilt per call.
                return new System.Collections.ArrayList{new Torriro.Common.Core.Types.SettingDefault.ColorProfiles()	};
            }
            public System.Collections.ArrayList Leaves{ get{ return GetLeafSubtypes(); } }
            public static System.Collections.ArrayList GetChildren(){ return new System.Collections.ArrayList{}; }
            public System.Collections.ArrayList Children{ get{ return GetChildren(); } }
            public static Torriro.Common.Core.Types.SettingDefault.ColorProfiles instance = new Torriro.Common.Core.Types.SettingDefault.ColorProfiles();
            public static readonly Guid guid = new Guid("bb219a14-51c4-4d41-905e-4ef01c727009");
            /// <summary>
            /// Same parent GUID text as every other direct child of SettingDefault.
            /// </summary>
            public static readonly Guid parentID = new Guid("4c4212cf-36bb-4b6e-99c4-87033557d2c1");
        }
        /// <summary>
        /// Leaf under SettingDefault whose resource number, 1018, lies outside the 204xx range its
        /// siblings use.
        /// </summary>
        public class Configs : MasterType {
            public const string name = "Configs";
            public const string fullName = "Types.SettingDefault.Configs";
            public const string guidstring = "7f128a3e-a486-473e-bb49-d07d6bd1e35b";
            public const Int64 ordinal = 1;
            /// <summary>
            /// Kept as the string "1018", while toString passes the integer 1018; both must change
            /// together.
            /// </summary>
            public const string resourceID = "1018";
            Configs(){}
            public override string ToString(){ return toString(); }
            public static string toString(){ return Localization.GetLocaleString(1018); }
            public string Name{ get{ return name; } }
            public string FullName{ get{ return fullName; } }
            public string GuidString{ get{ return guidstring; } }
            public Guid Guid{ get{ return guid; } }
            public Int64 Ordinal{ get{ return 1; } }
            public Guid ParentID{ get{ return parentID; } }
            public MasterType Parent{ get{ return Types.TypeFromID(parentID.ToString()); } }
            public string ResourceID{ get{ return resourceID; } }
            /// <summary>
            /// True for Configs or SettingDefault only.
            /// </summary>
            public bool IsA(Type t){ return t == typeof(Torriro.Common.Core.Types.SettingDefault.Configs) || t == typeof(Torriro.Common.Core.Types.SettingDefault); }
            public static System.Collections.ArrayList GetLeafSubtypes(){
                return new System.Collections.ArrayList{new Torriro.Common.Core.Types.SettingDefault.Configs()	};
            }
            public System.Collections.ArrayList Leaves{ get{ return GetLeafSubtypes(); } }
            public static System.Collections.ArrayList GetChildren(){ return new System.Collections.ArrayList{}; }
            public System.Collections.ArrayList Children{ get{ return GetChildren(); } }
            /// <summary>
            /// Shared Configs object, listed in SettingDefault's child and leaf lists.
            /// </summary>
            public static Torriro.Common.Core.Types.SettingDefault.Configs instance = new Torriro.Common.Core.Types.SettingDefault.Configs();
            public static readonly Guid guid = new Guid("7f128a3e-a486-473e-bb49-d07d6bd1e35b");
            public static readonly Guid parentID = new Guid("4c4212cf-36bb-4b6e-99c4-87033557d2c1");
        }
        /// <summary>
        /// Leaf under SettingDefault; its identity data is constant like the others and holds no
        /// version number itself.
        /// </summary>
        public class DatabaseVersion : MasterType {
            public const string name = "DatabaseVersion";
            public const string fullName = "Types.SettingDefault.DatabaseVersion";
            public const string guidstring = "3404ff27-5c5d-4543-b1ec-1f6ee67730e0";
            public const Int64 ordinal = 1;
            public const string resourceID = "20431";
            DatabaseVersion(){}
            public override string ToString(){ return toString(); }
            /// <summary>
            /// Key 20431, matching resourceID.
            /// </summary>
            public static string toString(){ return Localization.GetLocaleString(20431); }
            public string Name{ get{ return name; } }
            public string FullName{ get{ return fullName; } }
            public string GuidString{ get{ return guidstring; } }
            public Guid Guid{ get{ return guid; } }
            public Int64 Ordinal{ get{ return 1; } }
            public Guid ParentID{ get{ return parentID; } }
            public MasterType Parent{ get{ return Types.TypeFromID(parentID.ToString()); } }
            public string ResourceID{ get{ return resourceID; } }
            public bool IsA(Type t){ return t == typeof(Torriro.Common.Core.Types.SettingDefault.DatabaseVersion) || t == typeof(Torriro.Common.Core.Types.SettingDefault); }
            public static System.Collections.ArrayList GetLeafSubtypes(){
                // New DatabaseVersion per call; the shared instance is what SettingDefault's lists
                // hold.
                return new System.Collections.ArrayList{new Torriro.Common.Core.Types.SettingDefault.DatabaseVersion()	};
            }
            public System.Collections.ArrayList Leaves{ get{ return GetLeafSubtypes(); } }
            public static System.Collections.ArrayList GetChildren(){ return new System.Collections.ArrayList{}; }
            public System.Collections.ArrayList Children{ get{ return GetChildren(); } }
            public static Torriro.Common.Core.Types.SettingDefault.DatabaseVersion instance = new Torriro.Common.Core.Types.SettingDefault.DatabaseVersion();
            public static readonly Guid guid = new Guid("3404ff27-5c5d-4543-b1ec-1f6ee67730e0");
            /// <summary>
            /// Links DatabaseVersion to SettingDefault by GUID text.
            /// </summary>
            public static readonly Guid parentID = new Guid("4c4212cf-36bb-4b6e-99c4-87033557d2c1");
        }
        /// <summary>
        /// Leaf under SettingDefault with resource number 16556.
        /// </summary>
        public class Stamps : MasterType {
            public const string name = "Stamps";
            public const string fullName = "Types.SettingDefault.Stamps";
            public const string guidstring = "1b954c5b-7128-40a4-abfd-7f7be8156300";
            public const Int64 ordinal = 1;
            public const string resourceID = "16556";
            Stamps(){}
            public override string ToString(){ return toString(); }
            /// <summary>
            /// Integer key 16556, paired by hand with resourceID.
            /// </summary>
            public static string toString(){ return Localization.GetLocaleString(16556); }
            public string Name{ get{ return name; } }
            public string FullName{ get{ return fullName; } }
            public string GuidString{ get{ return guidstring; } }
            public Guid Guid{ get{ return guid; } }
            public Int64 Ordinal{ get{ return 1; } }
            public Guid ParentID{ get{ return parentID; } }
            public MasterType Parent{ get{ return Types.TypeFromID(parentID.ToString()); } }
            public string ResourceID{ get{ return resourceID; } }
            /// <summary>
            /// Exact match on Stamps or its parent SettingDefault.
            /// </summary>
            public bool IsA(Type t){ return t == typeof(Torriro.Common.Core.Types.SettingDefault.Stamps) || t == typeof(Torriro.Common.Core.Types.SettingDefault); }
            public static System.Collections.ArrayList GetLeafSubtypes(){
                return new System.Collections.ArrayList{new Torriro.Common.Core.Types.SettingDefault.Stamps()	};
            }
            public System.Collections.ArrayList Leaves{ get{ return GetLeafSubtypes(); } }
            public static System.Collections.ArrayList GetChildren(){ return new System.Collections.ArrayList{}; }
            public System.Collections.ArrayList Children{ get{ return GetChildren(); } }
            public static Torriro.Common.Core.Types.SettingDefault.Stamps instance = new Torriro.Common.Core.Types.SettingDefault.Stamps();
            public static readonly Guid guid = new Guid("1b954c5b-7128-40a4-abfd-7f7be8156300");
            /// <summary>
            /// Same parent GUID as its siblings.
            /// </summary>
            public static readonly Guid parentID = new Guid("4c4212cf-36bb-4b6e-99c4-87033557d2c1");
        }
        /// <summary>
        /// Leaf under SettingDefault. Inside this file the short name User refers to this nested
        /// type, so references elsewhere are fully qualified.
        /// </summary>
        public class User : MasterType {
            public const string name = "User";
            public const string fullName = "Types.SettingDefault.User";
            public const string guidstring = "a894a7db-1fb3-42cc-ae58-7bc10b8949e7";
            public const Int64 ordinal = 1;
            public const string resourceID = "18404";
            User(){}
            public override string ToString(){ return toString(); }
            /// <summary>
            /// Key 18404, matching resourceID.
            /// </summary>
            public static string toString(){ return Localization.GetLocaleString(18404); }
            public string Name{ get{ return name; } }
            public string FullName{ get{ return fullName; } }
            public string GuidString{ get{ return guidstring; } }
            public Guid Guid{ get{ return guid; } }
            public Int64 Ordinal{ get{ return 1; } }
            public Guid ParentID{ get{ return parentID; } }
            public MasterType Parent{ get{ return Types.TypeFromID(parentID.ToString()); } }
            public string ResourceID{ get{ return resourceID; } }
            /// <summary>
            /// True for User or SettingDefault only.
            /// </summary>
            public bool IsA(Type t){ return t == typeof(Torriro.Common.Core.Types.SettingDefault.User) || t == typeof(Torriro.Common.Core.Types.SettingDefault); }
            public static System.Collections.ArrayList GetLeafSubtypes(){
                return new System.Collections.ArrayList{new Torriro.Common.Core.Types.SettingDefault.User()	};
            }
            public System.Collections.ArrayList Leaves{ get{ return GetLeafSubtypes(); } }
            public static System.Collections.ArrayList GetChildren(){ return new System.Collections.ArrayList{}; }
            public System.Collections.ArrayList Children{ get{ return GetChildren(); } }
            /// <summary>
            /// Shared User object, the last direct leaf in SettingDefault's lists.
            /// </summary>
            public static Torriro.Common.Core.Types.SettingDefault.User instance = new Torriro.Common.Core.Types.SettingDefault.User();
            public static readonly Guid guid = new Guid("a894a7db-1fb3-42cc-ae58-7bc10b8949e7");
            public static readonly Guid parentID = new Guid("4c4212cf-36bb-4b6e-99c4-87033557d2c1");
        }
        public partial class Store : MasterType {
            /// <summary>
            /// Store is an inner node under SettingDefault with thirteen children, one of which,
            /// Email, has children of its own.
            /// </summary>
            public const string name = "Store";
            public const string fullName = "Types.SettingDefault.Store";
            public const string guidstring = "2c033ee4-2fdb-4cff-afc7-f24f3231ed9a";
            /// <summary>
            /// Ordinal 2, the only direct child of SettingDefault not set to 1.
            /// </summary>
            public const Int64 ordinal = 2;
            public const string resourceID = "16392";
            Store(){}
            public override string ToString(){ return toString(); }
            /// <summary>
            /// Key 16392, matching resourceID.
            /// </summary>
            public static string toString(){ return Localization.GetLocaleString(16392); }
            public string Name{ get{ return name; } }
            public string FullName{ get{ return fullName; } }
            public string GuidString{ get{ return guidstring; } }
            public Guid Guid{ get{ return guid; } }
            /// <summary>
            /// Returns the literal 2, matching the ordinal constant.
            /// </summary>
            public Int64 Ordinal{ get{ return 2; } }
            public Guid ParentID{ get{ return parentID; } }
            public MasterType Parent{ get{ return Types.TypeFromID(parentID.ToString()); } }
            public string ResourceID{ get{ return resourceID; } }
            /// <summary>
            /// Accepts Store or SettingDefault; a Store leaf type such as CameraCapture is not
            /// accepted here, since only exact Types are compared.
            /// </summary>
            public bool IsA(Type t){ return t == typeof(Torriro.Common.Core.Types.SettingDefault.Store) || t == typeof(Torriro.Common.Core.Types.SettingDefault); }
            /// <summary>
            /// Thirteen leaves in the same order as GetChildren. The one difference is the fifth
            /// entry: Email.Notifications.TicketComplete here, Email there, because Email has
            /// children.
            /// </summary>
            public static System.Collections.ArrayList GetLeafSubtypes(){
                return new System.Collections.ArrayList{Torriro.Common.Core.Types.SettingDefault.Store.CameraCapture.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.CutEngine.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.Designer.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.DesignMenu.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.Email.Notifications.TicketComplete.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.LicenseGuid.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.LicenseInfo.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.Locale.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.Package.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.StandardSizes.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.StoreSetup.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.TicketPresets.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.WebServices.instance
                };
            }
            public System.Collections.ArrayList Leaves{ get{ return GetLeafSubtypes(); } }
            /// <summary>
            /// Thirteen direct children. The fifth is Email itself, not its nested leaf, so a
            /// caller wanting TicketComplete through this list must descend further.
            /// </summary>
            public static System.Collections.ArrayList GetChildren(){
                return new System.Collections.ArrayList{Torriro.Common.Core.Types.SettingDefault.Store.CameraCapture.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.CutEngine.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.Designer.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.DesignMenu.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.Email.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.LicenseGuid.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.LicenseInfo.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.Locale.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.Package.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.StandardSizes.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.StoreSetup.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.TicketPresets.instance,
                    Torriro.Common.Core.Types.SettingDefault.Store.WebServices.instance};
            }
            public System.Collections.ArrayList Children{ get{ return GetChildren(); } }
            /// <summary>
            /// Shared Store object, which SettingDefault.GetChildren lists as its seventh child.
            /// </summary>
            public static Torriro.Common.Core.Types.SettingDefault.Store instance = new Torriro.Common.Core.Types.SettingDefault.Store();
            public static readonly Guid guid = new Guid("2c033ee4-2fdb-4cff-afc7-f24f3231ed9a");
            /// <summary>
            /// Same GUID text as SettingDefault.guid, making Store a child of that root.
            /// </summary>
            public static readonly Guid parentID = new Guid("4c4212cf-36bb-4b6e-99c4-87033557d2c1");
        }
    }
}
}
