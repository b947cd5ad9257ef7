using System;
using System.Collections;
using Torriro.Common;

namespace Torriro.Common.Core
{
    #region Types class
    public abstract partial class Types
    {
        public partial class LocaleString : MasterType
        {
            public partial class PathTrace : MasterType
            {
                /// <summary>
                /// Only the identity fields of this type appear here. Its parentID is the same
                /// value UpdateLauncher and WIX use, so all three report the same parent.
                /// </summary>
                public static PathTrace instance = new PathTrace();
                public static readonly Guid guid = new Guid("9c9d39db-034d-4e7c-a5a6-e32cb0a09822");
                /// <summary>
                /// Keep this in step with the parentID literals in UpdateLauncher and WIX. Changing
                /// one alone would leave them under different parents.
                /// </summary>
                public static readonly Guid parentID = new Guid("57119282-8f8e-4b15-9233-a8613a182cfd");
            }

            /// <summary>
            /// A leaf type under LocaleString. Nesting only gives it a name path and does not make
            /// it a subclass. The parent link comes from parentID and the hard-coded check in IsA.
            /// </summary>
            public class UpdateLauncher : MasterType
            {
                //Constants
                public const string name = "UpdateLauncher";
                /// <summary>
                /// FullName follows the nesting path under Types: "Types" + ".LocaleString" +
                /// ".UpdateLauncher".
                /// </summary>
                public const string fullName = "Types.LocaleString.UpdateLauncher";
                /// <summary>
                /// This must be valid GUID text because the static initializer parses it. A
                /// malformed value throws when the type is first touched, and then none of its
                /// members can be used.
                /// </summary>
                public const string guidstring = "1034003a-22f8-4a18-a575-76f16659ca66";
                public const long ordinal = 0;
                /// <summary>
                /// This must stay equal to the number passed to GetLocaleString in toString. Here
                /// both are 24000.
                /// </summary>
                public const string resourceID = "24000";
                //Private Constructor
                private UpdateLauncher() { }
                //ToString override
                public override string ToString() { return toString(); }
                /// <summary>
                /// This is static, so the display text can be read without an instance. It returns
                /// whatever Localization gives for id 24000, so the text follows the current
                /// locale.
                /// </summary>
                public static string toString()
                {
                    return Localization.GetLocaleString(24000);
                }
                //MasterType inherited
                public string Name { get { return name; } }
                public string FullName { get { return fullName; } }
                public string GuidString { get { return guidstring; } }
                public Guid Guid { get { return guid; } }
                public long Ordinal { get { return ordinal; } }
                public Guid ParentID { get { return parentID; } }
                /// <summary>
                /// The lookup key is parentID as text. Guid.ToString() gives the lowercase
                /// hyphenated form, e.g. "57119282-8f8e-4b15-9233-a8613a182cfd", so the ids
                /// TypeFromID knows must match that form.
                /// </summary>
                public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                public string ResourceID { get { return resourceID; } }
                /// <summary>
                /// This is true only for this exact type or its one direct parent. It is false for
                /// any further ancestor, and false for subclasses because it compares with ==.
                /// </summary>
                public bool IsA(Type t)
                {
                    // The fully qualified name and the short Types.LocaleString used by WIX name
                    // the same type.
                    return (t == typeof(Types.LocaleString.UpdateLauncher)) || (t == typeof(Torriro.Common.Core.Types.LocaleString));
                }
                /// <summary>
                /// A leaf's leaf list holds only itself.
                /// </summary>
                public static ArrayList GetLeafSubtypes()
                {
                    ArrayList tList = new ArrayList();
                    // This builds a new object through the private constructor instead of reusing
                    // instance. Reference comparison of this element with UpdateLauncher.instance
                    // is false.
                    tList.Add(new UpdateLauncher());
                    return tList;
                }
                /// <summary>
                /// Every read builds a new list, so callers may change the result without affecting
                /// anyone else.
                /// </summary>
                public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                /// <summary>
                /// This type has no children, so the list is always empty. It is never null.
                /// </summary>
                public static ArrayList GetChildren()
                {
                    return new ArrayList();
                }
                public ArrayList Children { get { return GetChildren(); } }
                //Public Static instance
                public static UpdateLauncher instance = new UpdateLauncher();
                //Type Constants
                public static readonly Guid guid = new Guid(guidstring);
                /// <summary>
                /// Static fields are set in text order, so instance above is built before guid and
                /// parentID are assigned. The constructor must not read either field. This literal
                /// is the same one PathTrace.parentID holds.
                /// </summary>
                public static readonly Guid parentID = new Guid("57119282-8f8e-4b15-9233-a8613a182cfd");

            }
            /// <summary>
            /// This has the same shape and the same parentID as UpdateLauncher, so the two are
            /// siblings under one parent.
            /// </summary>
            public class WIX : MasterType
            {
                //Constants
                public const string name = "WIX";
                public const string fullName = "Types.LocaleString.WIX";
                public const string guidstring = "c1f6a372-2833-43bc-9a3e-d2b1a492965a";
                public const long ordinal = 0;
                /// <summary>
                /// This must stay equal to the 20224 passed in toString.
                /// </summary>
                public const string resourceID = "20224";
                //Private Constructor
                private WIX() { }
                //ToString override
                public override string ToString() { return toString(); }
                public static string toString()
                {
                    return Localization.GetLocaleString(20224);
                }
                //MasterType inherited
                public string Name { get { return name; } }
                public string FullName { get { return fullName; } }
                public string GuidString { get { return guidstring; } }
                public Guid Guid { get { return guid; } }
                public long Ordinal { get { return ordinal; } }
                public Guid ParentID { get { return parentID; } }
                public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                public string ResourceID { get { return resourceID; } }
                public bool IsA(Type t)
                {
                    // The check matches WIX itself or its direct parent LocaleString, and nothing
                    // else.
                    return (t == typeof(Types.LocaleString.WIX)) || (t == typeof(Types.LocaleString));
                }
                public static ArrayList GetLeafSubtypes()
                {
                    ArrayList tList = new ArrayList();
                    // This is a new object, distinct from WIX.instance.
                    tList.Add(new WIX());
                    return tList;
                }
                public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                public static ArrayList GetChildren()
                {
                    return new ArrayList();
                }
                public ArrayList Children { get { return GetChildren(); } }
                //Public Static instance
                public static WIX instance = new WIX();
                //Type Constants
                public static readonly Guid guid = new Guid(guidstring);
                /// <summary>
                /// This is assigned after instance, by text order. The constructor must not depend
                /// on it.
                /// </summary>
                public static readonly Guid parentID = new Guid("57119282-8f8e-4b15-9233-a8613a182cfd");

            }
        }
        /// <summary>
        /// A top-level type. Its parentID is Guid.Empty, it has no children, and IsA matches only
        /// itself.
        /// </summary>
        public class Operator : MasterType
        {
            //Constants
            public const string name = "Operator";
            public const string fullName = "Types.Operator";
            public const string guidstring = "3d21280c-da3a-4526-9cb1-23af3f26f431";
            /// <summary>
            /// Operator, PackageType and Permission all use ordinal 1. Ordinal does not tell these
            /// top-level types apart.
            /// </summary>
            public const long ordinal = 1;
            public const string resourceID = "20288";
            //Private Constructor
            private Operator() { }
            //ToString override
            public override string ToString() { return toString(); }
            public static string toString()
            {
                // This must match resourceID "20288".
                return Localization.GetLocaleString(20288);
            }
            //MasterType inherited
            public string Name { get { return name; } }
            public string FullName { get { return fullName; } }
            public string GuidString { get { return guidstring; } }
            public Guid Guid { get { return guid; } }
            public long Ordinal { get { return ordinal; } }
            public Guid ParentID { get { return parentID; } }
            public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
            public string ResourceID { get { return resourceID; } }
            public bool IsA(Type t)
            {
                // No parent check here because this type has none.
                return (t == typeof(Types.Operator));
            }
            public static ArrayList GetLeafSubtypes()
            {
                ArrayList tList = new ArrayList();
                // With no children, the type is its own only leaf. The element is a new object,
                // not Operator.instance.
                tList.Add(new Operator());
                return tList;
            }
            public ArrayList Leaves { get { return GetLeafSubtypes(); } }
            public static ArrayList GetChildren()
            {
                return new ArrayList();
            }
            public ArrayList Children { get { return GetChildren(); } }
            //Public Static instance
            public static Operator instance = new Operator();
            //Type Constants
            public static readonly Guid guid = new Guid(guidstring);
            /// <summary>
            /// Guid.Empty marks this as a root with no type above it.
            /// </summary>
            public static readonly Guid parentID = Guid.Empty;

        }

        /// <summary>
        /// A root with three leaf children: Content, Locales and Promotions.
        /// </summary>
        public class PackageType : MasterType
        {
            //Constants
            public const string name = "PackageType";
            public const string fullName = "Types.PackageType";
            public const string guidstring = "9715ef8b-1e20-4c75-9bb1-a8f48d07e388";
            /// <summary>
            /// This is the same ordinal as the other top-level types here.
            /// </summary>
            public const long ordinal = 1;
            public const string resourceID = "20510";
            //Private Constructor
            private PackageType() { }
            //ToString override
            public override string ToString() { return toString(); }
            public static string toString()
            {
                // This must match resourceID "20510".
                return Localization.GetLocaleString(20510);
            }
            //MasterType inherited
            public string Name { get { return name; } }
            public string FullName { get { return fullName; } }
            public string GuidString { get { return guidstring; } }
            public Guid Guid { get { return guid; } }
            public long Ordinal { get { return ordinal; } }
            public Guid ParentID { get { return parentID; } }
            public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
            public string ResourceID { get { return resourceID; } }
            public bool IsA(Type t)
            {
                // This matches only PackageType itself. The children answer true for PackageType,
                // but this answers false for them.
                return (t == typeof(Types.PackageType));
            }
            /// <summary>
            /// Each child is itself a leaf, so the leaves here are exactly the children. Unlike the
            /// children's own lists, these are the shared instance objects.
            /// </summary>
            public static ArrayList GetLeafSubtypes()
            {
                ArrayList tList = new ArrayList();
                // The list order is Content, Locales, Promotions, which follows their ordinals 1,
                // 2 and 3.
                tList.Add(Content.instance);
                tList.Add(Locales.instance);
                tList.Add(Promotions.instance);
                return tList;
            }
            public ArrayList Leaves { get { return GetLeafSubtypes(); } }
            /// <summary>
            /// This holds the same objects in the same order as GetLeafSubtypes. The two agree only
            /// while no child has subtypes of its own.
            /// </summary>
            public static ArrayList GetChildren()
            {
                ArrayList tList = new ArrayList();
                tList.Add(Content.instance);
                tList.Add(Locales.instance);
                tList.Add(Promotions.instance);
                return tList;
            }
            public ArrayList Children { get { return GetChildren(); } }
            //Public Static instance
            public static PackageType instance = new PackageType();
            //Type Constants
            public static readonly Guid guid = new Guid(guidstring);
            /// <summary>
            /// Guid.Empty marks this as a root.
            /// </summary>
            public static readonly Guid parentID = Guid.Empty;

            /// <summary>
            /// A leaf child of PackageType. The parent link rests on the parentID literal and the
            /// IsA check, not on inheritance.
            /// </summary>
            public class Content : MasterType
            {
                //Constants
                public const string name = "Content";
                public const string fullName = "Types.PackageType.Content";
                public const string guidstring = "1ab55a32-1218-4919-90e5-290a8f11c4df";
                /// <summary>
                /// Siblings under PackageType use ordinals 1, 2 and 3, in the order GetChildren
                /// lists them.
                /// </summary>
                public const long ordinal = 1;
                /// <summary>
                /// This must match the 545 passed to GetLocaleString.
                /// </summary>
                public const string resourceID = "545";
                //Private Constructor
                private Content() { }
                //ToString override
                public override string ToString() { return toString(); }
                public static string toString()
                {
                    return Localization.GetLocaleString(545);
                }
                //MasterType inherited
                public string Name { get { return name; } }
                public string FullName { get { return fullName; } }
                public string GuidString { get { return guidstring; } }
                public Guid Guid { get { return guid; } }
                public long Ordinal { get { return ordinal; } }
                public Guid ParentID { get { return parentID; } }
                public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                public string ResourceID { get { return resourceID; } }
                public bool IsA(Type t)
                {
                    // Answering true for PackageType lets a check for the parent type accept this
                    // child.
                    return (t == typeof(Types.PackageType.Content)) || (t == typeof(Types.PackageType));
                }
                public static ArrayList GetLeafSubtypes()
                {
                    ArrayList tList = new ArrayList();
                    // This is a new object, while PackageType's lists hold Content.instance. The
                    // two leaf lists hold different objects for the same type.
                    tList.Add(new Content());
                    return tList;
                }
                public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                public static ArrayList GetChildren()
                {
                    return new ArrayList();
                }
                public ArrayList Children { get { return GetChildren(); } }
                //Public Static instance
                public static Content instance = new Content();
                //Type Constants
                public static readonly Guid guid = new Guid(guidstring);
                /// <summary>
                /// This is a literal copy of PackageType.guidstring and must change with it. It is
                /// assigned after instance, so the constructor must not read it.
                /// </summary>
                public static readonly Guid parentID = new Guid("9715ef8b-1e20-4c75-9bb1-a8f48d07e388");

            }

            /// <summary>
            /// A leaf child of PackageType, second in its parent's lists.
            /// </summary>
            public class Locales : MasterType
            {
                //Constants
                public const string name = "Locales";
                public const string fullName = "Types.PackageType.Locales";
                public const string guidstring = "964c618e-6fb9-4a89-933f-d58080c210c2";
                /// <summary>
                /// This is the middle position of the three siblings.
                /// </summary>
                public const long ordinal = 2;
                public const string resourceID = "20511";
                //Private Constructor
                private Locales() { }
                //ToString override
                public override string ToString() { return toString(); }
                public static string toString()
                {
                    // This must match resourceID "20511".
                    return Localization.GetLocaleString(20511);
                }
                //MasterType inherited
                public string Name { get { return name; } }
                public string FullName { get { return fullName; } }
                public string GuidString { get { return guidstring; } }
                public Guid Guid { get { return guid; } }
                public long Ordinal { get { return ordinal; } }
                public Guid ParentID { get { return parentID; } }
                public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                public string ResourceID { get { return resourceID; } }
                public bool IsA(Type t)
                {
                    // This matches itself or PackageType only.
                    return (t == typeof(Types.PackageType.Locales)) || (t == typeof(Types.PackageType));
                }
                public static ArrayList GetLeafSubtypes()
                {
                    ArrayList tList = new ArrayList();
                    // This is a new object, not Locales.instance.
                    tList.Add(new Locales());
                    return tList;
                }
                public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                public static ArrayList GetChildren()
                {
                    return new ArrayList();
                }
                public ArrayList Children { get { return GetChildren(); } }
                //Public Static instance
                public static Locales instance = new Locales();
                //Type Constants
                public static readonly Guid guid = new Guid(guidstring);
                /// <summary>
                /// This must equal PackageType.guidstring.
                /// </summary>
                public static readonly Guid parentID = new Guid("9715ef8b-1e20-4c75-9bb1-a8f48d07e388");

            }

            /// <summary>
            /// A leaf child of PackageType, last in its parent's lists.
            /// </summary>
            public class Promotions : MasterType
            {
                //Constants
                public const string name = "Promotions";
                public const string fullName = "Types.PackageType.Promotions";
                public const string guidstring = "aa7a4a0e-6d06-4953-8efb-4beffe943be1";
                /// <summary>
                /// This is the last of the three sibling ordinals.
                /// </summary>
                public const long ordinal = 3;
                public const string resourceID = "16844";
                //Private Constructor
                private Promotions() { }
                //ToString override
                public override string ToString() { return toString(); }
                public static string toString()
                {
                    // This must match resourceID "16844".
                    return Localization.GetLocaleString(16844);
                }
                //MasterType inherited
                public string Name { get { return name; } }
                public string FullName { get { return fullName; } }
                public string GuidString { get { return guidstring; } }
                public Guid Guid { get { return guid; } }
                public long Ordinal { get { return ordinal; } }
                public Guid ParentID { get { return parentID; } }
                public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                public string ResourceID { get { return resourceID; } }
                public bool IsA(Type t)
                {
                    // This matches itself or PackageType only.
                    return (t == typeof(Types.PackageType.Promotions)) || (t == typeof(Types.PackageType));
                }
                public static ArrayList GetLeafSubtypes()
                {
                    ArrayList tList = new ArrayList();
                    // This is a new object, not Promotions.instance.
                    tList.Add(new Promotions());
                    return tList;
                }
                public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                public static ArrayList GetChildren()
                {
                    return new ArrayList();
                }
                public ArrayList Children { get { return GetChildren(); } }
                //Public Static instance
                public static Promotions instance = new Promotions();
                //Type Constants
                public static readonly Guid guid = new Guid(guidstring);
                /// <summary>
                /// This must equal PackageType.guidstring.
                /// </summary>
                public static readonly Guid parentID = new Guid("9715ef8b-1e20-4c75-9bb1-a8f48d07e388");
            }


        }

        public partial class Permission : MasterType
        {
            //Constants
            public const string name = "Permission";
            /// <summary>
            /// This is the root of the permission types. Each permission is a leaf nested inside
            /// it.
            /// </summary>
            public const string fullName = "Types.Permission";
            public const string guidstring = "d12ae7c7-13a2-469e-8a45-1ef0a84b375a";
            /// <summary>
            /// This is the same ordinal as the other top-level types.
            /// </summary>
            public const long ordinal = 1;
            public const string resourceID = "20291";
            //Private Constructor
            private Permission() { }
            //ToString override
            public override string ToString() { return toString(); }
            public static string toString()
            {
                // This must match resourceID "20291".
                return Localization.GetLocaleString(20291);
            }
            //MasterType inherited
            public string Name { get { return name; } }
            public string FullName { get { return fullName; } }
            public string GuidString { get { return guidstring; } }
            public Guid Guid { get { return guid; } }
            public long Ordinal { get { return ordinal; } }
            public Guid ParentID { get { return parentID; } }
            public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
            public string ResourceID { get { return resourceID; } }
            public bool IsA(Type t)
            {
                // This matches only Permission. Each child answers true for Permission as well as
                // for itself.
                return (t == typeof(Types.Permission));
            }
            /// <summary>
            /// Each permission child is a leaf, so this list equals GetChildren: 19 shared
            /// instances. Their order here, not Ordinal, is the only order among them, since the
            /// shown children all use ordinal 1.
            /// </summary>
            public static ArrayList GetLeafSubtypes()
            {
                ArrayList tList = new ArrayList();
                // This list must be kept entry for entry with GetChildren below. Adding a
                // permission means adding it in both places.
                tList.Add(CutMats.instance);
                tList.Add(Dispatch.instance);
                tList.Add(EditAdmin.instance);
                tList.Add(EditApplicationDefaults.instance);
                tList.Add(EditBusinessInfo.instance);
                tList.Add(EditConfigurations.instance);
                tList.Add(EditConnectionSettings.instance);
                tList.Add(EditEmployees.instance);
                tList.Add(EditLocations.instance);
                tList.Add(EditProducts.instance);
                tList.Add(EditRoles.instance);
                tList.Add(EditVendors.instance);
                tList.Add(ImportAndExportContent.instance);
                tList.Add(PublishContentUpdates.instance);
                tList.Add(ReadAdminScreens.instance);
                tList.Add(ResolveException.instance);
                tList.Add(RestoreDatabase.instance);
                tList.Add(RunProductUpdates.instance);
                tList.Add(ViewAdmin.instance);
                return tList;
            }
            public ArrayList Leaves { get { return GetLeafSubtypes(); } }
            /// <summary>
            /// This holds the same 19 instances in the same order as GetLeafSubtypes.
            /// </summary>
            public static ArrayList GetChildren()
            {
                ArrayList tList = new ArrayList();
                tList.Add(CutMats.instance);
                tList.Add(Dispatch.instance);
                tList.Add(EditAdmin.instance);
                tList.Add(EditApplicationDefaults.instance);
                tList.Add(EditBusinessInfo.instance);
                tList.Add(EditConfigurations.instance);
                tList.Add(EditConnectionSettings.instance);
                tList.Add(EditEmployees.instance);
                tList.Add(EditLocations.instance);
                tList.Add(EditProducts.instance);
                tList.Add(EditRoles.instance);
                tList.Add(EditVendors.instance);
                tList.Add(ImportAndExportContent.instance);
                tList.Add(PublishContentUpdates.instance);
                tList.Add(ReadAdminScreens.instance);
                tList.Add(ResolveException.instance);
                tList.Add(RestoreDatabase.instance);
                tList.Add(RunProductUpdates.instance);
                tList.Add(ViewAdmin.instance);
                return tList;
            }
            public ArrayList Children { get { return GetChildren(); } }
            //Public Static instance
            public static Permission instance = new Permission();
            //Type Constants
            public static readonly Guid guid = new Guid(guidstring);
            /// <summary>
            /// Guid.Empty marks this as a root.
            /// </summary>
            public static readonly Guid parentID = Guid.Empty;

            /// <summary>
            /// A leaf permission. Its parent link rests on the parentID literal and the IsA check.
            /// </summary>
            public class CutMats : MasterType
            {
                //Constants
                public const string name = "CutMats";
                public const string fullName = "Types.Permission.CutMats";
                public const string guidstring = "b0d5c334-12e1-4330-b631-2c7f182f68bd";
                /// <summary>
                /// Every shown permission uses ordinal 1, so Ordinal cannot order or tell apart
                /// permissions.
                /// </summary>
                public const long ordinal = 1;
                public const string resourceID = "20497";
                //Private Constructor
                private CutMats() { }
                //ToString override
                public override string ToString() { return toString(); }
                public static string toString()
                {
                    // This must match resourceID "20497".
                    return Localization.GetLocaleString(20497);
                }
                //MasterType inherited
                public string Name { get { return name; } }
                public string FullName { get { return fullName; } }
                public string GuidString { get { return guidstring; } }
                public Guid Guid { get { return guid; } }
                public long Ordinal { get { return ordinal; } }
                public Guid ParentID { get { return parentID; } }
                public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                public string ResourceID { get { return resourceID; } }
                public bool IsA(Type t)
                {
                    return (t == typeof(Types.Permission.CutMats)) || (t == typeof(Types.Permission));
                }
                public static ArrayList GetLeafSubtypes()
                {
                    ArrayList tList = new ArrayList();
                    // This is a new object, while Permission's lists hold CutMats.instance.
                    tList.Add(new CutMats());
                    return tList;
                }
                public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                public static ArrayList GetChildren()
                {
                    return new ArrayList();
                }
                public ArrayList Children { get { return GetChildren(); } }
                //Public Static instance
                public static CutMats instance = new CutMats();
                //Type Constants
                public static readonly Guid guid = new Guid(guidstring);
                /// <summary>
                /// This is a literal copy of Permission.guidstring and must change with it. It is
                /// assigned after instance.
                /// </summary>
                public static readonly Guid parentID = new Guid("d12ae7c7-13a2-469e-8a45-1ef0a84b375a");

            }

            /// <summary>
            /// A leaf permission with the same shape as CutMats.
            /// </summary>
            public class Dispatch : MasterType
            {
                //Constants
                public const string name = "Dispatch";
                public const string fullName = "Types.Permission.Dispatch";
                public const string guidstring = "a1b72282-f7ce-4414-8652-32e4fa89abfe";
                public const long ordinal = 1;
                public const string resourceID = "20298";
                //Private Constructor
                private Dispatch() { }
                //ToString override
                public override string ToString() { return toString(); }
                public static string toString()
                {
                    // This must match resourceID "20298".
                    return Localization.GetLocaleString(20298);
                }
                //MasterType inherited
                public string Name { get { return name; } }
                public string FullName { get { return fullName; } }
                public string GuidString { get { return guidstring; } }
                public Guid Guid { get { return guid; } }
                public long Ordinal { get { return ordinal; } }
                public Guid ParentID { get { return parentID; } }
                public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                public string ResourceID { get { return resourceID; } }
                public bool IsA(Type t)
                {
                    return (t == typeof(Types.Permission.Dispatch)) || (t == typeof(Types.Permission));
                }
                public static ArrayList GetLeafSubtypes()
                {
                    ArrayList tList = new ArrayList();
                    // This is a new object, not Dispatch.instance.
                    tList.Add(new Dispatch());
                    return tList;
                }
                public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                public static ArrayList GetChildren()
                {
                    return new ArrayList();
                }
                public ArrayList Children { get { return GetChildren(); } }
                //Public Static instance
                public static Dispatch instance = new Dispatch();
                //Type Constants
                public static readonly Guid guid = new Guid(guidstring);
                /// <summary>
                /// This must equal Permission.guidstring.
                /// </summary>
                public static readonly Guid parentID = new Guid("d12ae7c7-13a2-469e-8a45-1ef0a84b375a");

            }

            /// <summary>
            /// A leaf permission with the same shape as CutMats.
            /// </summary>
            public class EditAdmin : MasterType
            {
                //Constants
                public const string name = "EditAdmin";
                public const string fullName = "Types.Permission.EditAdmin";
                public const string guidstring = "894e6ed5-37e9-4719-ad83-25b0a1da9cd7";
                public const long ordinal = 1;
                public const string resourceID = "20300";
                //Private Constructor
                private EditAdmin() { }
                //ToString override
                public override string ToString() { return toString(); }
                public static string toString()
                {
                    // This must match resourceID "20300".
                    return Localization.GetLocaleString(20300);
                }
                //MasterType inherited
                public string Name { get { return name; } }
                public string FullName { get { return fullName; } }
                public string GuidString { get { return guidstring; } }
                public Guid Guid { get { return guid; } }
                public long Ordinal { get { return ordinal; } }
                public Guid ParentID { get { return parentID; } }
                public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                public string ResourceID { get { return resourceID; } }
                public bool IsA(Type t)
                {
                    return (t == typeof(Types.Permission.EditAdmin)) || (t == typeof(Types.Permission));
                }
                public static ArrayList GetLeafSubtypes()
                {
                    ArrayList tList = new ArrayList();
                    // This is a new object, not EditAdmin.instance.
                    tList.Add(new EditAdmin());
                    return tList;
                }
                public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                public static ArrayList GetChildren()
                {
                    return new ArrayList();
                }
                public ArrayList Children { get { return GetChildren(); } }
                //Public Static instance
                public static EditAdmin instance = new EditAdmin();
                //Type Constants
                public static readonly Guid guid = new Guid(guidstring);
                /// <summary>
                /// This must equal Permission.guidstring.
                /// </summary>
                public static readonly Guid parentID = new Guid("d12ae7c7-13a2-469e-8a45-1ef0a84b375a");

            }

            /// <summary>
            /// A leaf permission with the same shape as CutMats.
            /// </summary>
            public class EditApplicationDefaults : MasterType
            {
                //Constants
                public const string name = "EditApplicationDefaults";
                public const string fullName = "Types.Permission.EditApplicationDefaults";
                public const string guidstring = "cbdc115f-8a46-4130-90dc-88ef7b6f56a4";
                public const long ordinal = 1;
                public const string resourceID = "20301";
                //Private Constructor
                private EditApplicationDefaults() { }
                //ToString override
                public override string ToString() { return toString(); }
                public static string toString()
                {
                    // This must match resourceID "20301".
                    return Localization.GetLocaleString(20301);
                }
                //MasterType inherited
                public string Name { get { return name; } }
                public string FullName { get { return fullName; } }
                public string GuidString { get { return guidstring; } }
                public Guid Guid { get { return guid; } }
                public long Ordinal { get { return ordinal; } }
                public Guid ParentID { get { return parentID; } }
                public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                public string ResourceID { get { return resourceID; } }
                public bool IsA(Type t)
                {
                    return (t == typeof(Types.Permission.EditApplicationDefaults)) || (t == typeof(Types.Permission));
                }
                public static ArrayList GetLeafSubtypes()
                {
                    ArrayList tList = new ArrayList();
                    // This is a new object, not EditApplicationDefaults.instance.
                    tList.Add(new EditApplicationDefaults());
                    return tList;
                }
                public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                public static ArrayList GetChildren()
                {
                    return new ArrayList();
                }
                public ArrayList Children { get { return GetChildren(); } }
                //Public Static instance
                public static EditApplicationDefaults instance = new EditApplicationDefaults();
                //Type Constants
                public static readonly Guid guid = new Guid(guidstring);
                /// <summary>
                /// This must equal Permission.guidstring.
                /// </summary>
                public static readonly Guid parentID = new Guid("d12ae7c7-13a2-469e-8a45-1ef0a84b375a");

            }

            /// <summary>
            /// A leaf permission with the same shape as CutMats.
            /// </summary>
            public class EditBusinessInfo : MasterType
            {
                //Constants
                public const string name = "EditBusinessInfo";
                public const string fullName = "Types.Permission.EditBusinessInfo";
                public const string guidstring = "9296035c-26ee-4520-a500-2d5cd09f88ec";
                public const long ordinal = 1;
                public const string resourceID = "20302";
                //Private Constructor
                private EditBusinessInfo() { }
                //ToString override
                public override string ToString() { return toString(); }
                public static string toString()
                {
                    // This must match resourceID "20302".
                    return Localization.GetLocaleString(20302);
                }
                //MasterType inherited
                public string Name { get { return name; } }
                public string FullName { get { return fullName; } }
                public string GuidString { get { return guidstring; } }
                public Guid Guid { get { return guid; } }
                public long Ordinal { get { return ordinal; } }
                public Guid ParentID { get { return parentID; } }
                public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                public string ResourceID { get { return resourceID; } }
                public bool IsA(Type t)
                {
                    return (t == typeof(Types.Permission.EditBusinessInfo)) || (t == typeof(Types.Permission));
                }
                public static ArrayList GetLeafSubtypes()
                {
                    ArrayList tList = new ArrayList();
                    // This is a new object, not EditBusinessInfo.instance.
                    tList.Add(new EditBusinessInfo());
                    return tList;
                }
                public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                public static ArrayList GetChildren()
                {
                    return new ArrayList();
                }
                public ArrayList Children { get { return GetChildren(); } }
                //Public Static instance
                public static EditBusinessInfo instance = new EditBusinessInfo();
                //Type Constants
                public static readonly Guid guid = new Guid(guidstring);
                /// <summary>
                /// This must equal Permission.guidstring.
                /// </summary>
                public static readonly Guid parentID = new Guid("d12ae7c7-13a2-469e-8a45-1ef0a84b375a");

            }

            /// <summary>
            /// A leaf permission with the same shape as CutMats.
            /// </summary>
            public class EditConfigurations : MasterType
            {
                //Constants
                public const string name = "EditConfigurations";
                public const string fullName = "Types.Permission.EditConfigurations";
                public const string guidstring = "9d2143fd-6f6c-40a8-8a01-d9725a44fd34";
                public const long ordinal = 1;
                public const string resourceID = "20496";
                //Private Constructor
                private EditConfigurations() { }
                //ToString override
                public override string ToString() { return toString(); }
                public static string toString()
                {
                    // This must match resourceID "20496".
                    return Localization.GetLocaleString(20496);
                }
                //MasterType inherited
                public string Name { get { return name; } }
                public string FullName { get { return fullName; } }
                public string GuidString { get { return guidstring; } }
                public Guid Guid { get { return guid; } }
                public long Ordinal { get { return ordinal; } }
                public Guid ParentID { get { return parentID; } }
                public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                public string ResourceID { get { return resourceID; } }
                public bool IsA(Type t)
                {
                    return (t == typeof(Types.Permission.EditConfigurations)) || (t == typeof(Types.Permission));
                }
                public static ArrayList GetLeafSubtypes()
                {
                    ArrayList tList = new ArrayList();
                    // This is a new object, not EditConfigurations.instance.
                    tList.Add(new EditConfigurations());
                    return tList;
                }
                public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                public static ArrayList GetChildren()
                {
                    return new ArrayList();
                }
                public ArrayList Children { get { return GetChildren(); } }
                //Public Static instance
                public static EditConfigurations instance = new EditConfigurations();
                //Type Constants
                public static readonly Guid guid = new Guid(guidstring);
                /// <summary>
                /// This must equal Permission.guidstring.
                /// </summary>
                public static readonly Guid parentID = new Guid("d12ae7c7-13a2-469e-8a45-1ef0a84b375a");

            }

            /// <summary>
            /// A leaf permission with the same shape as CutMats.
            /// </summary>
            public class EditConnectionSettings : MasterType
            {
                //Constants
                public const string name = "EditConnectionSettings";
                public const string fullName = "Types.Permission.EditConnectionSettings";
                public const string guidstring = "d17a0196-6af5-42d8-95cd-61d4fd85a893";
                public const long ordinal = 1;
                public const string resourceID = "20303";
                //Private Constructor
                private EditConnectionSettings() { }
                //ToString override
                public override string ToString() { return toString(); }
                public static string toString()
                {
                    // This must match resourceID "20303".
                    return Localization.GetLocaleString(20303);
                }
                //MasterType inherited
                public string Name { get { return name; } }
                public string FullName { get { return fullName; } }
                public string GuidString { get { return guidstring; } }
                public Guid Guid { get { return guid; } }
                public long Ordinal { get { return ordinal; } }
                public Guid ParentID { get { return parentID; } }
                public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                public string ResourceID { get { return resourceID; } }
                public bool IsA(Type t)
                {
                    return (t == typeof(Types.Permission.EditConnectionSettings)) || (t == typeof(Types.Permission));
                }
                public static ArrayList GetLeafSubtypes()
                {
                    ArrayList tList = new ArrayList();
                    // This is a new object, not EditConnectionSettings.instance.
                    tList.Add(new EditConnectionSettings());
                    return tList;
                }
                public ArrayList Leaves { get { return GetLeafSubtypes(); } }
                public static ArrayList GetChildren()
                {
                    return new ArrayList();
                }
                public ArrayList Children { get { return GetChildren(); } }
                //Public Static instance
                public static EditConnectionSettings instance = new EditConnectionSettings();
                //Type Constants
                public static readonly Guid guid = new Guid(guidstring);
                /// <summary>
                /// This must equal Permission.guidstring.
                /// </summary>
                public static readonly Guid parentID = new Guid("d12ae7c7-13a2-469e-8a45-1ef0a84b375a");

            }
        }
    }
    #endregion
}
