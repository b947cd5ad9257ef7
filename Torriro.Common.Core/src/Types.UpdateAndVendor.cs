/*
 * Defines a fixed tree of type descriptors: the Update children Downloaded, Installing, Completed,
 * RequiredInstall and FreshInstall, the root Vendor with its child Other, and the root TORRIRO
 * with the modules Frameshop, IFVisualization and MatDesigner. Each descriptor is a nested class
 * with a private constructor and a shared static instance. It also holds constants for name, full
 * name, GUID text, ordinal and resource id, which its getters hand back. A child knows its parent
 * only as the GUID in parentID, and Parent turns that into an object through Types.TypeFromID on
 * every read, while a root lists its children's static instances directly. Display text is fetched
 * from Localization.GetLocaleString on each ToString call, and IsA compares exact System.Type
 * values rather than following inheritance.
 */
namespace Torriro.Common.Core {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    // GENERATED: DO NOT MODIFY!
    public abstract partial class Types {
        public partial class Update : MasterType {
            /// <summary>
            /// Leaf descriptor for the Downloaded state. Every getter returns a compile-time value,
            /// and run-time work happens only in toString, which asks Localization for text, and in
            /// Parent, which asks Types.TypeFromID for the parent.
            /// </summary>
            public class Downloaded : MasterType {
                /// <summary>
                /// These are const fields, so code compiled against them copies the values into its
                /// own assembly; an edit here reaches other assemblies only once they are rebuilt.
                /// </summary>
                public const string name = "Downloaded";
        
                public const string fullName = "Types.Update.Downloaded";
        
                /// <summary>
                /// guidstring and the guid field further down hold the same value written twice;
                /// change both together, or GuidString and Guid will report different ids.
                /// </summary>
                public const string guidstring = "8cecedfb-fe77-4636-86e9-ba8e0f5cfd10";
        
                /// <summary>
                /// Update leaves are numbered in declaration order: Downloaded 3, Installing 4,
                /// Completed 5, RequiredInstall 6, FreshInstall 7.
                /// </summary>
                public const long ordinal = 3;

                /// <summary>
                /// resourceID is text, while toString passes the same number as an int literal;
                /// nothing in the code links the two, so a change to one has to be copied to the
                /// other.
                /// </summary>
                public const string resourceID = "30003";

                /// <summary>
                /// Private, so code outside this class reaches it through instance or the Leaves
                /// lists; GetLeafSubtypes can still call it because it sits inside the class.
                /// </summary>
                private Downloaded() {}

                public override string ToString() {
                    // Delegates to the static toString, so an object and the class itself yield
                    // the same text.
                    return toString();
                }

                public static string toString() {
                    // Asks for the text on every call and keeps nothing, so the result is whatever
                    // Localization returns for 30003 at that moment.
                    return Localization.GetLocaleString(30003);
                }

                public System.String Name {
                    get {
                        return name;
                    }
                }
                public System.String FullName {
                    get {
                        return fullName;
                    }
                }
                public System.String GuidString {
                    get {
                        return guidstring;
                    }
                }
                public System.Guid Guid {
                    get {
                        return guid;
                    }
                }
                public System.Int64 Ordinal {
                    get {
                        // Returns the literal 3L instead of the ordinal constant, so renumbering
                        // this state means editing both places.
                        return 3L;
                    }
                }
                public System.Guid ParentID {
                    get {
                        return parentID;
                    }
                }
                public MasterType Parent {
                    get {
                        // Looks the parent up on every read: parentID, shared by all five Update
                        // leaves, becomes its lower-case hyphenated string form and goes to
                        // Types.TypeFromID; no reference to the parent is stored.
                        return Types.TypeFromID(parentID.ToString());
                    }
                }
                public string ResourceID {
                    get {
                        return resourceID;
                    }
                }
                public bool IsA(System.Type t) {
                    // Exact type comparison, not inheritance: IsA(typeof(Types.Update.Downloaded))
                    // and IsA(typeof(Types.Update)) give true, while IsA(typeof(MasterType)) or
                    // IsA(typeof(Types.Update.Installing)) give false.
                    return t==typeof(Types.Update.Downloaded) || t==typeof(Types.Update);
                }
                public static System.Collections.ArrayList GetLeafSubtypes() {
                    // A leaf's only leaf is itself, but this builds a new Downloaded instead of
                    // using instance. Each call therefore returns a fresh one-item list whose
                    // object differs from instance by reference while carrying the same Guid.
                    return new System.Collections.ArrayList() {
                            new Types.Update.Downloaded (), 
                    };
                }
                public System.Collections.ArrayList Leaves {
                    get {
                        return GetLeafSubtypes();
                    }
                }
                public static System.Collections.ArrayList GetChildren() {
                    // Leaves have no children; each call returns a new, empty list.
                    return new System.Collections.ArrayList() {
                    };
                }
                public System.Collections.ArrayList Children {
                    get {
                        return GetChildren();
                    }
                }
                /// <summary>
                /// Static initializers run in textual order, so instance is built before guid and
                /// parentID are set; this order works only because the constructor reads neither
                /// field and the getters read them later.
                /// </summary>
                public static Downloaded instance = new Downloaded();
                public static readonly System.Guid guid = new System.Guid("8cecedfb-fe77-4636-86e9-ba8e0f5cfd10");

                /// <summary>
                /// Every Update leaf holds this same parent id, which is what Parent passes on to
                /// Types.TypeFromID.
                /// </summary>
                public static readonly System.Guid parentID = new System.Guid("f450cb0c-8774-40cf-abd6-7ce61347a547");
            }

            /// <summary>
            /// Installing state, ordinal 4, resource 30004. It repeats Downloaded member for
            /// member, so a change to the shared layout has to be made in all five Update leaves.
            /// </summary>
            public class Installing : MasterType {
                public const string name = "Installing";
        
                public const string fullName = "Types.Update.Installing";
        
                public const string guidstring = "b54fec79-cd2c-42a1-9a12-780c95f96f83";
        
                public const long ordinal = 4;

                public const string resourceID = "30004";

                private Installing() {}

                public override string ToString() {
                    return toString();
                }

                public static string toString() {
                    // The 30004 here and the resourceID string must stay equal for ResourceID to
                    // name the text that ToString shows.
                    return Localization.GetLocaleString(30004);
                }

                public System.String Name {
                    get {
                        return name;
                    }
                }
                public System.String FullName {
                    get {
                        return fullName;
                    }
                }
                public System.String GuidString {
                    get {
                        return guidstring;
                    }
                }
                public System.Guid Guid {
                    get {
                        return guid;
                    }
                }
                public System.Int64 Ordinal {
                    get {
                        // Mirrors the ordinal constant 4; with Downloaded at 3 and Completed at 5
                        // the Update states keep ascending order.
                        return 4L;
                    }
                }
                public System.Guid ParentID {
                    get {
                        return parentID;
                    }
                }
                public MasterType Parent {
                    get {
                        return Types.TypeFromID(parentID.ToString());
                    }
                }
                public string ResourceID {
                    get {
                        return resourceID;
                    }
                }
                public bool IsA(System.Type t) {
                    // Example: Installing.instance.IsA(typeof(Types.Update.Completed)) is false,
                    // since only this class and Update are tested and sibling states are unrelated
                    // types.
                    return t==typeof(Types.Update.Installing) || t==typeof(Types.Update);
                }
                public static System.Collections.ArrayList GetLeafSubtypes() {
                    // Each call yields a list with Count 1 holding a new Installing object, not
                    // the shared instance.
                    return new System.Collections.ArrayList() {
                            new Types.Update.Installing (), 
                    };
                }
                public System.Collections.ArrayList Leaves {
                    get {
                        return GetLeafSubtypes();
                    }
                }
                public static System.Collections.ArrayList GetChildren() {
                    return new System.Collections.ArrayList() {
                    };
                }
                public System.Collections.ArrayList Children {
                    get {
                        return GetChildren();
                    }
                }
                /// <summary>
                /// Shared object for this state. Objects built by GetLeafSubtypes carry the same
                /// constants, so comparing Guid values matches them where a reference comparison
                /// does not.
                /// </summary>
                public static Installing instance = new Installing();
                public static readonly System.Guid guid = new System.Guid("b54fec79-cd2c-42a1-9a12-780c95f96f83");

                public static readonly System.Guid parentID = new System.Guid("f450cb0c-8774-40cf-abd6-7ce61347a547");
            }

            /// <summary>
            /// Completed state, ordinal 5. Unlike the other Update leaves, whose ids run from 30003
            /// to 30010, it uses resource 16415.
            /// </summary>
            public class Completed : MasterType {
                public const string name = "Completed";
        
                public const string fullName = "Types.Update.Completed";
        
                public const string guidstring = "c9a48f3f-b043-47ca-b067-86a8f98baaad";
        
                public const long ordinal = 5;

                /// <summary>
                /// 16415 lies outside the 30003 to 30010 run of its siblings, and toString passes
                /// the same number.
                /// </summary>
                public const string resourceID = "16415";

                private Completed() {}

                public override string ToString() {
                    return toString();
                }

                public static string toString() {
                    return Localization.GetLocaleString(16415);
                }

                public System.String Name {
                    get {
                        return name;
                    }
                }
                public System.String FullName {
                    get {
                        return fullName;
                    }
                }
                public System.String GuidString {
                    get {
                        return guidstring;
                    }
                }
                public System.Guid Guid {
                    get {
                        return guid;
                    }
                }
                public System.Int64 Ordinal {
                    get {
                        return 5L;
                    }
                }
                public System.Guid ParentID {
                    get {
                        return parentID;
                    }
                }
                public MasterType Parent {
                    get {
                        // Same lookup as its siblings: the shared Update parent id goes to
                        // Types.TypeFromID again on each read, so the result is not kept between
                        // calls.
                        return Types.TypeFromID(parentID.ToString());
                    }
                }
                public string ResourceID {
                    get {
                        return resourceID;
                    }
                }
                public bool IsA(System.Type t) {
                    // Because IsA accepts Update as well as the class itself, a check against
                    // typeof(Types.Update) is true for all five Update leaves.
                    return t==typeof(Types.Update.Completed) || t==typeof(Types.Update);
                }
                public static System.Collections.ArrayList GetLeafSubtypes() {
                    return new System.Collections.ArrayList() {
                            new Types.Update.Completed (), 
                    };
                }
                public System.Collections.ArrayList Leaves {
                    get {
                        return GetLeafSubtypes();
                    }
                }
                public static System.Collections.ArrayList GetChildren() {
                    // Empty list on every call, so a caller walking Children downward stops at
                    // this leaf.
                    return new System.Collections.ArrayList() {
                    };
                }
                public System.Collections.ArrayList Children {
                    get {
                        return GetChildren();
                    }
                }
                public static Completed instance = new Completed();
                public static readonly System.Guid guid = new System.Guid("c9a48f3f-b043-47ca-b067-86a8f98baaad");

                public static readonly System.Guid parentID = new System.Guid("f450cb0c-8774-40cf-abd6-7ce61347a547");
            }

            /// <summary>
            /// RequiredInstall state: ordinal 6 with resource 30005, so ordinal and resource do not
            /// move in step. Downloaded is 3 and 30003, Installing 4 and 30004, RequiredInstall 6
            /// and 30005, FreshInstall 7 and 30010.
            /// </summary>
            public class RequiredInstall : MasterType {
                public const string name = "RequiredInstall";
        
                public const string fullName = "Types.Update.RequiredInstall";
        
                public const string guidstring = "c5920127-4339-4d10-9c17-563c2a1ea658";
        
                public const long ordinal = 6;

                public const string resourceID = "30005";

                private RequiredInstall() {}

                public override string ToString() {
                    return toString();
                }

                public static string toString() {
                    // Passes 30005, the number also held as text in resourceID.
                    return Localization.GetLocaleString(30005);
                }

                public System.String Name {
                    get {
                        return name;
                    }
                }
                public System.String FullName {
                    get {
                        return fullName;
                    }
                }
                public System.String GuidString {
                    get {
                        return guidstring;
                    }
                }
                public System.Guid Guid {
                    get {
                        return guid;
                    }
                }
                public System.Int64 Ordinal {
                    // 6L repeats the ordinal constant, and both must change together.
                    get {
                        return 6L;
                    }
                }
                public System.Guid ParentID {
                    get {
                        return parentID;
                    }
                }
                public MasterType Parent {
                    get {
                        return Types.TypeFromID(parentID.ToString());
                    }
                }
                public string ResourceID {
                    get {
                        return resourceID;
                    }
                }
                public bool IsA(System.Type t) {
                    // Example: RequiredInstall.instance.IsA(typeof(Types.Update.FreshInstall)) is
                    // false and IsA(typeof(Types.Update)) is true.
                    return t==typeof(Types.Update.RequiredInstall) || t==typeof(Types.Update);
                }
                public static System.Collections.ArrayList GetLeafSubtypes() {
                    return new System.Collections.ArrayList() {
                            new Types.Update.RequiredInstall (), 
                    };
                }
                public System.Collections.ArrayList Leaves {
                    get {
                        return GetLeafSubtypes();
                    }
                }
                public static System.Collections.ArrayList GetChildren() {
                    // No children, so the list is empty; Leaves, by contrast, holds one
                    // RequiredInstall.
                    return new System.Collections.ArrayList() {
                    };
                }
                public System.Collections.ArrayList Children {
                    get {
                        return GetChildren();
                    }
                }
                public static RequiredInstall instance = new RequiredInstall();
                public static readonly System.Guid guid = new System.Guid("c5920127-4339-4d10-9c17-563c2a1ea658");

                public static readonly System.Guid parentID = new System.Guid("f450cb0c-8774-40cf-abd6-7ce61347a547");
            }

            /// <summary>
            /// FreshInstall state, last of the Update leaves, with ordinal 7 and resource 30010.
            /// </summary>
            public class FreshInstall : MasterType {
                public const string name = "FreshInstall";
        
                public const string fullName = "Types.Update.FreshInstall";
        
                public const string guidstring = "f4936d15-ca02-4490-9be1-62dd4c0bfaf2";
        
                public const long ordinal = 7;

                public const string resourceID = "30010";

                private FreshInstall() {}

                public override string ToString() {
                    return toString();
                }

                public static string toString() {
                    // Passes 30010, matching resourceID.
                    return Localization.GetLocaleString(30010);
                }

                public System.String Name {
                    get {
                        return name;
                    }
                }
                public System.String FullName {
                    get {
                        return fullName;
                    }
                }
                public System.String GuidString {
                    get {
                        return guidstring;
                    }
                }
                public System.Guid Guid {
                    get {
                        return guid;
                    }
                }
                public System.Int64 Ordinal {
                    get {
                        // 7L, the highest Update ordinal here, repeats the ordinal constant.
                        return 7L;
                    }
                }
                public System.Guid ParentID {
                    get {
                        return parentID;
                    }
                }
                public MasterType Parent {
                    get {
                        return Types.TypeFromID(parentID.ToString());
                    }
                }
                public string ResourceID {
                    get {
                        return resourceID;
                    }
                }
                public bool IsA(System.Type t) {
                    // True for FreshInstall or Update only; any other System.Type, including null,
                    // fails both equality tests and gives false.
                    return t==typeof(Types.Update.FreshInstall) || t==typeof(Types.Update);
                }
                public static System.Collections.ArrayList GetLeafSubtypes() {
                    // Builds a new FreshInstall on each call, so the returned object is never the
                    // same reference as instance.
                    return new System.Collections.ArrayList() {
                            new Types.Update.FreshInstall (), 
                    };
                }
                public System.Collections.ArrayList Leaves {
                    get {
                        return GetLeafSubtypes();
                    }
                }
                public static System.Collections.ArrayList GetChildren() {
                    return new System.Collections.ArrayList() {
                    };
                }
                public System.Collections.ArrayList Children {
                    get {
                        return GetChildren();
                    }
                }
                public static FreshInstall instance = new FreshInstall();
                public static readonly System.Guid guid = new System.Guid("f4936d15-ca02-4490-9be1-62dd4c0bfaf2");

                /// <summary>
                /// Same parent id as the other Update leaves.
                /// </summary>
                public static readonly System.Guid parentID = new System.Guid("f450cb0c-8774-40cf-abd6-7ce61347a547");
            }
        }
        
        /// <summary>
        /// Root descriptor: its parentID is Guid.Empty, IsA accepts only Vendor itself, and
        /// Children and Leaves both list Other.
        /// </summary>
        public class Vendor : MasterType {
            public const string name = "Vendor";
        
            public const string fullName = "Types.Vendor";
        
            public const string guidstring = "a5f03bad-fcba-48bf-8f3f-940d28425255";
        
            /// <summary>
            /// Ordinals are not unique across the file. Vendor, TORRIRO and every TORRIRO child all
            /// use 1, so do not use Ordinal as a key.
            /// </summary>
            public const long ordinal = 1;

            /// <summary>
            /// toString passes 7093, which this string repeats.
            /// </summary>
            public const string resourceID = "7093";

            private Vendor() {}

            public override string ToString() {
                return toString();
            }

            public static string toString() {
                return Localization.GetLocaleString(7093);
            }

            public System.String Name {
                get {
                    return name;
                }
            }
            public System.String FullName {
                get {
                    return fullName;
                }
            }
            public System.String GuidString {
                get {
                    return guidstring;
                }
            }
            public System.Guid Guid {
                get {
                    return guid;
                }
            }
            public System.Int64 Ordinal {
                get {
                    // 1L repeats the ordinal constant.
                    return 1L;
                }
            }
            public System.Guid ParentID {
                get {
                    return parentID;
                }
            }
            public MasterType Parent {
                get {
                    return Types.TypeFromID(parentID.ToString());
                }
            }
            public string ResourceID {
                get {
                    return resourceID;
                }
            }
            public bool IsA(System.Type t) {
                // Only exact Vendor matches. IsA(typeof(Types.Vendor.Other)) is false here even
                // though Other accepts Vendor in its own IsA, so the test runs one way, from child
                // to parent.
                return t==typeof(Types.Vendor);
            }
            public static System.Collections.ArrayList GetLeafSubtypes() {
                // Holds the shared Other.instance, whereas Other's own GetLeafSubtypes builds a
                // new Other; Vendor.instance.Leaves[0] and Other.instance.Leaves[0] are therefore
                // different references.
                return new System.Collections.ArrayList() {
                        Types.Vendor.Other.instance, 
                };
            }
            public System.Collections.ArrayList Leaves {
                get {
                    return GetLeafSubtypes();
                }
            }
            public static System.Collections.ArrayList GetChildren() {
                // Vendor has only one level below it, so Children and Leaves list the same object.
                // Each call builds a new ArrayList, so changing a returned list does not affect
                // later calls.
                return new System.Collections.ArrayList() {
                        Types.Vendor.Other.instance, 
                };
            }
            public System.Collections.ArrayList Children {
                get {
                    return GetChildren();
                }
            }
            /// <summary>
            /// Shared root object. GetChildren and GetLeafSubtypes read Other.instance, which runs
            /// Other's static initializers first if they have not yet run.
            /// </summary>
            public static Vendor instance = new Vendor();
            /// <summary>
            /// Other's parentID repeats this value, so the two have to be changed together.
            /// </summary>
            public static readonly System.Guid guid = new System.Guid("a5f03bad-fcba-48bf-8f3f-940d28425255");

            public static readonly System.Guid parentID = System.Guid.Empty;
            /// <summary>
            /// Only child and only leaf of Vendor.
            /// </summary>
            public class Other : MasterType {
                public const string name = "Other";
        
                public const string fullName = "Types.Vendor.Other";
        
                public const string guidstring = "2afec8c3-1a17-4fc6-bf01-4d1ca9b848c6";
        
                public const long ordinal = 1;

                /// <summary>
                /// Resource 1087, also passed as an int by toString.
                /// </summary>
                public const string resourceID = "1087";

                private Other() {}

                public override string ToString() {
                    return toString();
                }

                public static string toString() {
                    return Localization.GetLocaleString(1087);
                }

                public System.String Name {
                    get {
                        return name;
                    }
                }
                public System.String FullName {
                    get {
                        return fullName;
                    }
                }
                public System.String GuidString {
                    get {
                        return guidstring;
                    }
                }
                public System.Guid Guid {
                    get {
                        return guid;
                    }
                }
                public System.Int64 Ordinal {
                    get {
                        // Returns 1L, like its parent.
                        return 1L;
                    }
                }
                public System.Guid ParentID {
                    get {
                        return parentID;
                    }
                }
                public MasterType Parent {
                    get {
                        // Passes Vendor's id string to Types.TypeFromID on each read.
                        return Types.TypeFromID(parentID.ToString());
                    }
                }
                public string ResourceID {
                    get {
                        return resourceID;
                    }
                }
                public bool IsA(System.Type t) {
                    // Example: Other.instance.IsA(typeof(Types.Vendor)) is true, and
                    // IsA(typeof(Types.TORRIRO)) is false.
                    return t==typeof(Types.Vendor.Other) || t==typeof(Types.Vendor);
                }
                public static System.Collections.ArrayList GetLeafSubtypes() {
                    // A new Other on each call, not instance; Count is 1.
                    return new System.Collections.ArrayList() {
                            new Types.Vendor.Other (), 
                    };
                }
                public System.Collections.ArrayList Leaves {
                    get {
                        return GetLeafSubtypes();
                    }
                }
                public static System.Collections.ArrayList GetChildren() {
                    return new System.Collections.ArrayList() {
                    };
                }
                public System.Collections.ArrayList Children {
                    get {
                        return GetChildren();
                    }
                }
                /// <summary>
                /// Vendor.GetChildren and Vendor.GetLeafSubtypes hand out this object.
                /// </summary>
                public static Other instance = new Other();
                public static readonly System.Guid guid = new System.Guid("2afec8c3-1a17-4fc6-bf01-4d1ca9b848c6");

                /// <summary>
                /// Must equal Vendor.guid above; apart from the typeof test in IsA, this is the
                /// only link from Other back to Vendor.
                /// </summary>
                public static readonly System.Guid parentID = new System.Guid("a5f03bad-fcba-48bf-8f3f-940d28425255");
            }
        }
        
        /// <summary>
        /// Second root, with module children Frameshop, IFVisualization and MatDesigner, which its
        /// lists reach through their static instances.
        /// </summary>
        public class TORRIRO : MasterType {
            public const string name = "TORRIRO";
        
            public const string fullName = "Types.TORRIRO";
        
            public const string guidstring = "3388393a-8aea-477f-a351-9a14115e899d";
        
            public const long ordinal = 1;

            /// <summary>
            /// toString passes 20483; IFVisualization uses the next number, 20484.
            /// </summary>
            public const string resourceID = "20483";

            private TORRIRO() {}

            public override string ToString() {
                return toString();
            }

            public static string toString() {
                return Localization.GetLocaleString(20483);
            }

            public System.String Name {
                get {
                    return name;
                }
            }
            public System.String FullName {
                get {
                    return fullName;
                }
            }
            public System.String GuidString {
                get {
                    return guidstring;
                }
            }
            public System.Guid Guid {
                get {
                    return guid;
                }
            }
            public System.Int64 Ordinal {
                get {
                    return 1L;
                }
            }
            public System.Guid ParentID {
                get {
                    return parentID;
                }
            }
            public MasterType Parent {
                get {
                    return Types.TypeFromID(parentID.ToString());
                }
            }
            public string ResourceID {
                get {
                    return resourceID;
                }
            }
            /// <summary>
            /// True only for the TORRIRO type itself, not for its modules.
            /// </summary>
            public bool IsA(System.Type t) {
                return t==typeof(Types.TORRIRO);
            }
            public static System.Collections.ArrayList GetLeafSubtypes() {
                // Lists Frameshop, IFVisualization and MatDesigner in declaration order; their
                // ordinals are all 1, so this list order is the only order the code gives the
                // modules.
                return new System.Collections.ArrayList() {
                        Types.TORRIRO.Frameshop.instance, 
                        Types.TORRIRO.IFVisualization.instance, 
                        Types.TORRIRO.MatDesigner.instance, 
                };
            }
            public System.Collections.ArrayList Leaves {
                get {
                    return GetLeafSubtypes();
                }
            }
            public static System.Collections.ArrayList GetChildren() {
                // Same three shared objects in the same order as Leaves, since no module has
                // children of its own.
                return new System.Collections.ArrayList() {
                        Types.TORRIRO.Frameshop.instance, 
                        Types.TORRIRO.IFVisualization.instance, 
                        Types.TORRIRO.MatDesigner.instance, 
                };
            }
            public System.Collections.ArrayList Children {
                get {
                    return GetChildren();
                }
            }
            /// <summary>
            /// Shared root object. Unlike the modules' own Leaves lists, TORRIRO's lists hand out
            /// the modules' instance fields.
            /// </summary>
            public static TORRIRO instance = new TORRIRO();
            /// <summary>
            /// Each module's parentID repeats this value, so it cannot be changed alone.
            /// </summary>
            public static readonly System.Guid guid = new System.Guid("3388393a-8aea-477f-a351-9a14115e899d");

            /// <summary>
            /// Guid.Empty marks TORRIRO as a root.
            /// </summary>
            public static readonly System.Guid parentID = System.Guid.Empty;
            /// <summary>
            /// Module leaf under TORRIRO.
            /// </summary>
            public class Frameshop : MasterType {
                /// <summary>
                /// Frameshop module, resource 17407.
                /// </summary>
                public const string name = "Frameshop";
        
                public const string fullName = "Types.TORRIRO.Frameshop";
        
                public const string guidstring = "a745a88f-51c8-4680-80f1-78646737c05a";
        
                public const long ordinal = 1;

                /// <summary>
                /// toString passes 17407, which this string repeats.
                /// </summary>
                public const string resourceID = "17407";

                private Frameshop() {}

                public override string ToString() {
                    return toString();
                }

                public static string toString() {
                    return Localization.GetLocaleString(17407);
                }

                public System.String Name {
                    get {
                        return name;
                    }
                }
                public System.String FullName {
                    get {
                        return fullName;
                    }
                }
                public System.String GuidString {
                    get {
                        return guidstring;
                    }
                }
                public System.Guid Guid {
                    get {
                        return guid;
                    }
                }
                public System.Int64 Ordinal {
                    get {
                        return 1L;
                    }
                }
                public System.Guid ParentID {
                    get {
                        return parentID;
                    }
                }
                public MasterType Parent {
                    get {
                        // Sends TORRIRO's id, held in parentID, to Types.TypeFromID on each read.
                        return Types.TypeFromID(parentID.ToString());
                    }
                }
                public string ResourceID {
                    get {
                        return resourceID;
                    }
                }
                /// <summary>
                /// True only for Frameshop itself or TORRIRO.
                /// </summary>
                public bool IsA(System.Type t) {
                    return t==typeof(Types.TORRIRO.Frameshop) || t==typeof(Types.TORRIRO);
                }
                public static System.Collections.ArrayList GetLeafSubtypes() {
                    // A new Frameshop, not instance, so Frameshop.instance.Leaves[0] differs by
                    // reference from the Frameshop.instance inside TORRIRO.Leaves.
                    return new System.Collections.ArrayList() {
                            new Types.TORRIRO.Frameshop (), 
                    };
                }
                public System.Collections.ArrayList Leaves {
                    get {
                        return GetLeafSubtypes();
                    }
                }
                public static System.Collections.ArrayList GetChildren() {
                    // Empty on every call.
                    return new System.Collections.ArrayList() {
                    };
                }
                public System.Collections.ArrayList Children {
                    get {
                        return GetChildren();
                    }
                }
                /// <summary>
                /// The object that TORRIRO.GetChildren and GetLeafSubtypes put first in their
                /// lists.
                /// </summary>
                public static Frameshop instance = new Frameshop();
                public static readonly System.Guid guid = new System.Guid("a745a88f-51c8-4680-80f1-78646737c05a");

                /// <summary>
                /// This must equal TORRIRO's guid, 3388393a-..., and is shared by all three modules.
                /// </summary>
                public static readonly System.Guid parentID = new System.Guid("3388393a-8aea-477f-a351-9a14115e899d");
            }

            /// <summary>
            /// Module leaf under TORRIRO.
            /// </summary>
            public class IFVisualization : MasterType {
                /// <summary>
                /// IFVisualization module, resource 20484, one above TORRIRO's 20483.
                /// </summary>
                public const string name = "IFVisualization";
        
                public const string fullName = "Types.TORRIRO.IFVisualization";
        
                public const string guidstring = "53120484-0082-4ebb-9d59-84bedbe18e53";
        
                public const long ordinal = 1;

                public const string resourceID = "20484";

                private IFVisualization() {}

                public override string ToString() {
                    return toString();
                }

                public static string toString() {
                    // Passes 20484, matching resourceID.
                    return Localization.GetLocaleString(20484);
                }

                public System.String Name {
                    get {
                        return name;
                    }
                }
                public System.String FullName {
                    get {
                        return fullName;
                    }
                }
                public System.String GuidString {
                    get {
                        return guidstring;
                    }
                }
                public System.Guid Guid {
                    get {
                        return guid;
                    }
                }
                public System.Int64 Ordinal {
                    get {
                        // 1L, the same ordinal that every TORRIRO module and TORRIRO itself
                        // return.
                        return 1L;
                    }
                }
                public System.Guid ParentID {
                    get {
                        return parentID;
                    }
                }
                public MasterType Parent {
                    get {
                        // Sends TORRIRO's id to Types.TypeFromID on each read, like the other
                        // modules.
                        return Types.TypeFromID(parentID.ToString());
                    }
                }
                public string ResourceID {
                    get {
                        return resourceID;
                    }
                }
                /// <summary>
                /// True only for IFVisualization itself or TORRIRO.
                /// </summary>
                public bool IsA(System.Type t) {
                    return t==typeof(Types.TORRIRO.IFVisualization) || t==typeof(Types.TORRIRO);
                }
                public static System.Collections.ArrayList GetLeafSubtypes() {
                    // Each call returns a one-item list with a new IFVisualization.
                    return new System.Collections.ArrayList() {
                            new Types.TORRIRO.IFVisualization (), 
                    };
                }
                public System.Collections.ArrayList Leaves {
                    get {
                        return GetLeafSubtypes();
                    }
                }
                public static System.Collections.ArrayList GetChildren() {
                    return new System.Collections.ArrayList() {
                    };
                }
                public System.Collections.ArrayList Children {
                    get {
                        return GetChildren();
                    }
                }
                /// <summary>
                /// Second entry in TORRIRO's Children and Leaves.
                /// </summary>
                public static IFVisualization instance = new IFVisualization();
                public static readonly System.Guid guid = new System.Guid("53120484-0082-4ebb-9d59-84bedbe18e53");

                public static readonly System.Guid parentID = new System.Guid("3388393a-8aea-477f-a351-9a14115e899d");
            }

            /// <summary>
            /// Module leaf under TORRIRO.
            /// </summary>
            public class MatDesigner : MasterType {
                /// <summary>
                /// MatDesigner module, resource 5052.
                /// </summary>
                public const string name = "MatDesigner";
        
                public const string fullName = "Types.TORRIRO.MatDesigner";
        
                public const string guidstring = "4283add6-c93d-4459-8688-f1b1799090f4";
        
                public const long ordinal = 1;

                /// <summary>
                /// toString passes 5052, which this string repeats.
                /// </summary>
                public const string resourceID = "5052";

                private MatDesigner() {}

                public override string ToString() {
                    return toString();
                }

                public static string toString() {
                    return Localization.GetLocaleString(5052);
                }

                public System.String Name {
                    get {
                        return name;
                    }
                }
                public System.String FullName {
                    get {
                        return fullName;
                    }
                }
                public System.String GuidString {
                    get {
                        return guidstring;
                    }
                }
                public System.Guid Guid {
                    get {
                        return guid;
                    }
                }
                public System.Int64 Ordinal {
                    get {
                        // 1L repeats the ordinal constant.
                        return 1L;
                    }
                }
                public System.Guid ParentID {
                    get {
                        return parentID;
                    }
                }
                public MasterType Parent {
                    get {
                        return Types.TypeFromID(parentID.ToString());
                    }
                }
                public string ResourceID {
                    get {
                        return resourceID;
                    }
                }
                /// <summary>
                /// True only for MatDesigner itself or TORRIRO.
                /// </summary>
                public bool IsA(System.Type t) {
                    // Example: IsA(typeof(Types.TORRIRO.Frameshop)) is false, so two modules never
                    // match each other.
                    return t==typeof(Types.TORRIRO.MatDesigner) || t==typeof(Types.TORRIRO);
                }
                public static System.Collections.ArrayList GetLeafSubtypes() {
                    // A new MatDesigner on each call, with Count 1.
                    return new System.Collections.ArrayList() {
                            new Types.TORRIRO.MatDesigner (), 
                    };
                }
                public System.Collections.ArrayList Leaves {
                    get {
                        return GetLeafSubtypes();
                    }
                }
                public static System.Collections.ArrayList GetChildren() {
                    // Empty, so MatDesigner ends any downward walk from TORRIRO.
                    return new System.Collections.ArrayList() {
                    };
                }
                public System.Collections.ArrayList Children {
                    get {
                        return GetChildren();
                    }
                }
                /// <summary>
                /// Third and last entry in TORRIRO's Children and Leaves.
                /// </summary>
                public static MatDesigner instance = new MatDesigner();
                /// <summary>
                /// The guidstring constant repeats this value, and the two must change together.
                /// </summary>
                public static readonly System.Guid guid = new System.Guid("4283add6-c93d-4459-8688-f1b1799090f4");

                /// <summary>
                /// This must equal TORRIRO's guid, so that Parent resolves to TORRIRO.
                /// </summary>
                public static readonly System.Guid parentID = new System.Guid("3388393a-8aea-477f-a351-9a14115e899d");
            }
        }
    }
}
