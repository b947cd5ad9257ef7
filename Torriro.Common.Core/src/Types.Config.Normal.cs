/*
 * Defines a fixed two-level tree of descriptor objects under Types.Config.Normal: the groups
 * ReverseBevelFromFront and NormalDropFromFront each list six leaves, using the leaves' shared
 * static instances in a fixed order. The leaf classes hold constant text for a short name, a
 * dotted full name, a GUID and a localization resource number, and their ToString returns the text
 * that Localization.GetLocaleString gives for that number. Upward links are stored only as
 * parentID GUIDs and are looked up through Types.TypeFromID each time a Parent property is read.
 * Downward links come from GetChildren and GetLeafSubtypes, which build a fresh ArrayList on every
 * call. IsA tests exact type equality along the nesting chain, not inheritance.
 */
namespace Torriro.Common.Core
{
    using System;
    using System.Collections;
    using System.Drawing.Drawing2D;

    public abstract partial class Types
    {
        public partial class Config : MasterType
        {
            public partial class Normal : MasterType
            {
                public partial class ReverseBevelFromFront : MasterType
                {
                    /// <summary>
                    /// Returns the group's resourceID text unchanged. In the leaf classes below,
                    /// the same kind of field is the string form of the integer passed to
                    /// Localization.GetLocaleString, so display text comes from ToString, not from
                    /// this value.
                    /// </summary>
                    public string ResourceID
                    {
                        get { return resourceID; }
                    }

                    /// <summary>
                    /// Answers by exact Type equality against this group and its two enclosing
                    /// types, Normal and Config, not by assignability. So IsA(typeof(Types.Config))
                    /// is true, while
                    /// IsA(typeof(Types.Config.Normal.ReverseBevelFromFront.Rotation)) is false
                    /// because a child type is not on the chain. A null argument equals no typeof
                    /// and yields false.
                    /// </summary>
                    public bool IsA(Type t)
                    {
                        // The listed types make up the whole chain up to Config. typeof(Types) and
                        // typeof(MasterType) are not listed, so both return false. Adding an
                        // enclosing level would mean extending this expression and the IsA of
                        // every leaf below.
                        return t == typeof(Types.Config.Normal.ReverseBevelFromFront) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
                    }

                    /// <summary>
                    /// Builds a new ArrayList on each call that holds the six shared leaf
                    /// singletons, from ExteriorBackup at ordinal 0 to Rotation at ordinal 5. The
                    /// tree stops one level below this group, so the contents match GetChildren.
                    /// Callers may add or remove entries without affecting later calls or the
                    /// singletons.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes()
                    {
                        // Reading each leaf's instance field runs that leaf's type initializer on
                        // first use, which also parses its guid and parentID. Bad GUID text in a
                        // leaf would therefore surface here as a TypeInitializationException.
                        return new ArrayList()
                        {
                            Types.Config.Normal.ReverseBevelFromFront.ExteriorBackup.instance,
                            Types.Config.Normal.ReverseBevelFromFront.ExteriorOvercut.instance,
                            Types.Config.Normal.ReverseBevelFromFront.InteriorBackup.instance,
                            Types.Config.Normal.ReverseBevelFromFront.InteriorOvercut.instance,
                            Types.Config.Normal.ReverseBevelFromFront.OpeningAdjustment.instance,
                            Types.Config.Normal.ReverseBevelFromFront.Rotation.instance
                        };
                    }

                    /// <summary>
                    /// Instance-side view of the static GetLeafSubtypes. Every read allocates a new
                    /// list, so code that iterates it several times should keep one copy in a
                    /// local.
                    /// </summary>
                    public ArrayList Leaves
                    {
                        get { return GetLeafSubtypes(); }
                    }

                    /// <summary>
                    /// Lists the direct children in the same order as GetLeafSubtypes. The two
                    /// lists agree only because each leaf's own GetChildren returns an empty list.
                    /// If a leaf gained children, this list would stay as it is, while the leaf
                    /// list would need to name the grandchildren.
                    /// </summary>
                    public static ArrayList GetChildren()
                    {
                        // Entries are the same object references as the leaves' static instance
                        // fields. An item taken from this list is therefore reference-equal to,
                        // for example, ExteriorOvercut.instance.
                        return new ArrayList()
                        {
                            Types.Config.Normal.ReverseBevelFromFront.ExteriorBackup.instance,
                            Types.Config.Normal.ReverseBevelFromFront.ExteriorOvercut.instance,
                            Types.Config.Normal.ReverseBevelFromFront.InteriorBackup.instance,
                            Types.Config.Normal.ReverseBevelFromFront.InteriorOvercut.instance,
                            Types.Config.Normal.ReverseBevelFromFront.OpeningAdjustment.instance,
                            Types.Config.Normal.ReverseBevelFromFront.Rotation.instance
                        };
                    }

                    /// <summary>
                    /// Forwards to GetChildren, so like Leaves it returns a fresh list on each
                    /// read.
                    /// </summary>
                    public ArrayList Children
                    {
                        get { return GetChildren(); }
                    }

                    /// <summary>
                    /// Shared descriptor for this group. Static field initializers run in source
                    /// order, so this object is built before guid and parentID below are assigned.
                    /// A constructor that read those fields would see Guid.Empty.
                    /// </summary>
                    public static Types.Config.Normal.ReverseBevelFromFront instance = new Types.Config.Normal.ReverseBevelFromFront();
                    /// <summary>
                    /// Identity of this group. All six leaves below store this same value as their
                    /// parentID, which is the key their Parent property hands to Types.TypeFromID.
                    /// </summary>
                    public static readonly Guid guid = new Guid("57ceaff5-63de-4992-965c-8c08657a69b5");
                    /// <summary>
                    /// Same value as NormalDropFromFront.parentID, so both groups report one shared
                    /// parent GUID.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("af113e48-d86d-4c0c-a4e9-ccd7f68c6916");

                    /// <summary>
                    /// Leaf under ReverseBevelFromFront at ordinal 0, first in the group's lists.
                    /// Nothing sits below it: Children is empty, and Leaves holds one object of its
                    /// own type.
                    /// </summary>
                    public class ExteriorBackup : MasterType
                    {
                        /// <summary>
                        /// Short name only. The NormalDropFromFront branch declares a class with
                        /// the same name, so code that tells the two apart must use fullName, guid
                        /// or the Type.
                        /// </summary>
                        public const string name = "ExteriorBackup";
                        /// <summary>
                        /// Dotted path that mirrors the C# nesting. It is a literal, so moving or
                        /// renaming the class leaves this text unchanged until someone edits it by
                        /// hand.
                        /// </summary>
                        public const string fullName = "Types.Config.Normal.ReverseBevelFromFront.ExteriorBackup";
                        /// <summary>
                        /// Text of the guid field below. GuidString hands out this literal while
                        /// Guid hands out the parsed field, so both copies must carry the same
                        /// value.
                        /// </summary>
                        public const string guidstring = "b17b42e4-9fe6-4d55-b803-bd2f1829374f";
                        /// <summary>
                        /// Index of this leaf in ReverseBevelFromFront.GetChildren. The Ordinal
                        /// property returns its own 0L literal and does not read this constant, so
                        /// a change must touch both.
                        /// </summary>
                        public const long ordinal = 0L;
                        /// <summary>
                        /// String form of the number that toString passes to
                        /// Localization.GetLocaleString. The integer there is a separate literal,
                        /// so changing the resource means editing both places.
                        /// </summary>
                        public const string resourceID = "20138";

                        /// <summary>
                        /// Private, so only this class creates descriptors. The static instance
                        /// field and GetLeafSubtypes are the two places that do.
                        /// </summary>
                        private ExteriorBackup()
                        {
                        }

                        /// <summary>
                        /// Gives localized display text instead of the default type name. Any code
                        /// that formats these objects as strings shows what
                        /// Localization.GetLocaleString returns for this leaf's resource.
                        /// </summary>
                        public override string ToString()
                        {
                            return toString();
                        }

                        /// <summary>
                        /// Static twin of ToString that works without an instance. It passes the
                        /// integer literal, not the resourceID string, to GetLocaleString.
                        /// </summary>
                        public static string toString()
                        {
                            return Localization.GetLocaleString(20138);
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

                        /// <summary>
                        /// Returns the GUID parsed at type initialization. Comparing Guid values
                        /// ignores the letter case of the original text, whereas comparing
                        /// GuidString text does not, so identity checks are steadier through this
                        /// property.
                        /// </summary>
                        public Guid Guid
                        {
                            get { return guid; }
                        }

                        /// <summary>
                        /// Hard-coded 0L. It agrees with the ordinal constant but does not read it.
                        /// </summary>
                        public long Ordinal
                        {
                            get { return 0L; }
                        }

                        public Guid ParentID
                        {
                            get { return parentID; }
                        }

                        /// <summary>
                        /// Resolved on every read: parentID is formatted with Guid.ToString's
                        /// default hyphenated lowercase form and passed to Types.TypeFromID.
                        /// Nothing is cached here, so the result is whatever that lookup returns at
                        /// call time.
                        /// </summary>
                        public MasterType Parent
                        {
                            get { return Types.TypeFromID(parentID.ToString()); }
                        }

                        public string ResourceID
                        {
                            get { return resourceID; }
                        }

                        /// <summary>
                        /// Exact match against this leaf's own type and each enclosing type.
                        /// IsA(typeof(Types.Config.Normal.ReverseBevelFromFront)) is true.
                        /// IsA(typeof(Types.Config.Normal.NormalDropFromFront.ExteriorBackup)) is
                        /// false despite the shared short name, because only the types written here
                        /// are compared.
                        /// </summary>
                        public bool IsA(Type t)
                        {
                            return t == typeof(Types.Config.Normal.ReverseBevelFromFront.ExteriorBackup) || t == typeof(Types.Config.Normal.ReverseBevelFromFront) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
                        }

                        /// <summary>
                        /// A leaf counts as its own single leaf, so the list has exactly one
                        /// element. That element is newly built on each call, not the shared
                        /// instance field, so it is not reference-equal to ExteriorBackup.instance.
                        /// Its Guid still equals instance.Guid, because the property reads the
                        /// static field.
                        /// </summary>
                        public static ArrayList GetLeafSubtypes()
                        {
                            return new ArrayList() { new Types.Config.Normal.ReverseBevelFromFront.ExteriorBackup() };
                        }

                        public ArrayList Leaves
                        {
                            get { return GetLeafSubtypes(); }
                        }

                        /// <summary>
                        /// Returns a new empty list on each call. A tree walk can stop descending
                        /// when Count is 0.
                        /// </summary>
                        public static ArrayList GetChildren()
                        {
                            return new ArrayList();
                        }

                        public ArrayList Children
                        {
                            get { return GetChildren(); }
                        }

                        /// <summary>
                        /// Shared descriptor placed in ReverseBevelFromFront's lists. It is created
                        /// before guid and parentID are assigned, since static initializers run in
                        /// source order. The empty constructor reads neither field, so the order
                        /// has no effect as written.
                        /// </summary>
                        public static Types.Config.Normal.ReverseBevelFromFront.ExteriorBackup instance = new Types.Config.Normal.ReverseBevelFromFront.ExteriorBackup();
                        /// <summary>
                        /// Parsed once when the type initializes, from the same text as guidstring.
                        /// new Guid throws FormatException on malformed text, which would make
                        /// every non-constant static member of this class throw on access.
                        /// </summary>
                        public static readonly Guid guid = new Guid("b17b42e4-9fe6-4d55-b803-bd2f1829374f");
                        /// <summary>
                        /// Equals ReverseBevelFromFront.guid, which is what links this leaf to its
                        /// group.
                        /// </summary>
                        public static readonly Guid parentID = new Guid("57ceaff5-63de-4992-965c-8c08657a69b5");
                    } // close ExteriorBackup

                    /// <summary>
                    /// Second leaf of ReverseBevelFromFront, at ordinal 1. Its members are laid out
                    /// like ExteriorBackup's and differ only in name, GUID, ordinal and resource
                    /// number.
                    /// </summary>
                    public class ExteriorOvercut : MasterType
                    {
                        /// <summary>
                        /// The NormalDropFromFront branch uses this name too, so this short name is
                        /// not unique across the tree.
                        /// </summary>
                        public const string name = "ExteriorOvercut";
                        public const string fullName = "Types.Config.Normal.ReverseBevelFromFront.ExteriorOvercut";
                        public const string guidstring = "e2d02284-dc10-41fc-986c-020128a6902f";
                        /// <summary>
                        /// Ordinal 1 matches its second position in the parent's GetChildren list,
                        /// right after ExteriorBackup at 0.
                        /// </summary>
                        public const long ordinal = 1L;
                        /// <summary>
                        /// Kept equal to the 20139 literal in toString. No code ties the two
                        /// together.
                        /// </summary>
                        public const string resourceID = "20139";

                        private ExteriorOvercut()
                        {
                        }

                        public override string ToString()
                        {
                            // Formatting this object as a string yields the localized text from
                            // toString, not the class name.
                            return toString();
                        }

                        public static string toString()
                        {
                            return Localization.GetLocaleString(20139);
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
                            // Literal 1L, which matches the ordinal constant above without reading
                            // it.
                            get { return 1L; }
                        }

                        public Guid ParentID
                        {
                            get { return parentID; }
                        }

                        public MasterType Parent
                        {
                            // Each read makes a fresh TypeFromID call with parentID's default
                            // string form, so a loop that needs the parent repeatedly can hold the
                            // result.
                            get { return Types.TypeFromID(parentID.ToString()); }
                        }

                        public string ResourceID
                        {
                            get { return resourceID; }
                        }

                        public bool IsA(Type t)
                        {
                            // IsA(typeof(Types.Config.Normal.ReverseBevelFromFront.ExteriorBackup))
                            // is false. A sibling is not on this leaf's chain, which holds only
                            // its own type, its group, Normal and Config.
                            return t == typeof(Types.Config.Normal.ReverseBevelFromFront.ExteriorOvercut) || t == typeof(Types.Config.Normal.ReverseBevelFromFront) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
                        }

                        public static ArrayList GetLeafSubtypes()
                        {
                            // Returns a one-element list with a new ExteriorOvercut. The new
                            // object is distinct from instance by reference but has the same Guid.
                            return new ArrayList() { new Types.Config.Normal.ReverseBevelFromFront.ExteriorOvercut() };
                        }

                        public ArrayList Leaves
                        {
                            get { return GetLeafSubtypes(); }
                        }

                        public static ArrayList GetChildren()
                        {
                            // No children, so the list is empty.
                            return new ArrayList();
                        }

                        public ArrayList Children
                        {
                            get { return GetChildren(); }
                        }

                        /// <summary>
                        /// The object found at index 1 of the parent's GetChildren and
                        /// GetLeafSubtypes lists.
                        /// </summary>
                        public static Types.Config.Normal.ReverseBevelFromFront.ExteriorOvercut instance = new Types.Config.Normal.ReverseBevelFromFront.ExteriorOvercut();
                        /// <summary>
                        /// Parsed from text identical to guidstring. A bad value fails this class's
                        /// type initializer.
                        /// </summary>
                        public static readonly Guid guid = new Guid("e2d02284-dc10-41fc-986c-020128a6902f");
                        /// <summary>
                        /// Points at ReverseBevelFromFront.guid, the same value every sibling leaf
                        /// stores.
                        /// </summary>
                        public static readonly Guid parentID = new Guid("57ceaff5-63de-4992-965c-8c08657a69b5");
                    } // close ExteriorOvercut

                    /// <summary>
                    /// Third leaf, at ordinal 2. It is the first of the two Interior entries and
                    /// follows the two Exterior ones.
                    /// </summary>
                    public class InteriorBackup : MasterType
                    {
                        public const string name = "InteriorBackup";
                        public const string fullName = "Types.Config.Normal.ReverseBevelFromFront.InteriorBackup";
                        public const string guidstring = "43049451-4e09-4864-a881-7fc8c8b9533e";
                        /// <summary>
                        /// Ordinal 2 and index 2 in the parent's lists are kept aligned by hand,
                        /// since those lists are written out and not sorted by this value.
                        /// </summary>
                        public const long ordinal = 2L;
                        /// <summary>
                        /// Text form of the resource number 20140 that toString passes.
                        /// </summary>
                        public const string resourceID = "20140";

                        /// <summary>
                        /// Private constructor, so the only InteriorBackup objects are instance and
                        /// the ones GetLeafSubtypes creates.
                        /// </summary>
                        private InteriorBackup()
                        {
                        }

                        public override string ToString()
                        {
                            return toString();
                        }

                        public static string toString()
                        {
                            // Looks the text up on each call instead of storing it, so the result
                            // is whatever GetLocaleString returns at that moment.
                            return Localization.GetLocaleString(20140);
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
                            // Literal 2L, independent of the ordinal constant.
                            get { return 2L; }
                        }

                        public Guid ParentID
                        {
                            get { return parentID; }
                        }

                        public MasterType Parent
                        {
                            // Passes parentID's default text form to Types.TypeFromID. parentID
                            // equals ReverseBevelFromFront.guid, so the lookup key is the group's
                            // GUID.
                            get { return Types.TypeFromID(parentID.ToString()); }
                        }

                        public string ResourceID
                        {
                            get { return resourceID; }
                        }

                        public bool IsA(Type t)
                        {
                            // Four exact comparisons. IsA(typeof(MasterType)) is false, because
                            // the base class is not among them.
                            return t == typeof(Types.Config.Normal.ReverseBevelFromFront.InteriorBackup) || t == typeof(Types.Config.Normal.ReverseBevelFromFront) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
                        }

                        public static ArrayList GetLeafSubtypes()
                        {
                            // Returns a single new InteriorBackup, so each call hands callers a
                            // separate object.
                            return new ArrayList() { new Types.Config.Normal.ReverseBevelFromFront.InteriorBackup() };
                        }

                        public ArrayList Leaves
                        {
                            get { return GetLeafSubtypes(); }
                        }

                        public static ArrayList GetChildren()
                        {
                            // Empty, because InteriorBackup is a leaf.
                            return new ArrayList();
                        }

                        public ArrayList Children
                        {
                            get { return GetChildren(); }
                        }

                        /// <summary>
                        /// Third entry, at index 2, in the parent's lists.
                        /// </summary>
                        public static Types.Config.Normal.ReverseBevelFromFront.InteriorBackup instance = new Types.Config.Normal.ReverseBevelFromFront.InteriorBackup();
                        /// <summary>
                        /// Parsed once at type initialization, and must stay equal to guidstring.
                        /// </summary>
                        public static readonly Guid guid = new Guid("43049451-4e09-4864-a881-7fc8c8b9533e");
                        /// <summary>
                        /// Same parent GUID as the other five leaves of this group.
                        /// </summary>
                        public static readonly Guid parentID = new Guid("57ceaff5-63de-4992-965c-8c08657a69b5");
                    } // close InteriorBackup

                    /// <summary>
                    /// Fourth leaf, at ordinal 3, with the same member layout as its siblings.
                    /// </summary>
                    public class InteriorOvercut : MasterType
                    {
                        public const string name = "InteriorOvercut";
                        public const string fullName = "Types.Config.Normal.ReverseBevelFromFront.InteriorOvercut";
                        public const string guidstring = "0fc79c4b-a99b-4ff4-9907-8942203bc68e";
                        /// <summary>
                        /// Index 3 in ReverseBevelFromFront's lists, between InteriorBackup and
                        /// OpeningAdjustment.
                        /// </summary>
                        public const long ordinal = 3L;
                        /// <summary>
                        /// Pairs with the 20141 literal in toString, and both must change together.
                        /// </summary>
                        public const string resourceID = "20141";

                        private InteriorOvercut()
                        {
                        }

                        public override string ToString()
                        {
                            return toString();
                        }

                        public static string toString()
                        {
                            // Looks up the display text on each call, and nothing is cached in the
                            // class.
                            return Localization.GetLocaleString(20141);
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
                            // Literal 3L, mirroring the ordinal constant.
                            get { return 3L; }
                        }

                        public Guid ParentID
                        {
                            get { return parentID; }
                        }

                        public MasterType Parent
                        {
                            // Makes a fresh TypeFromID call on each read, keyed by parentID's
                            // default text.
                            get { return Types.TypeFromID(parentID.ToString()); }
                        }

                        public string ResourceID
                        {
                            get { return resourceID; }
                        }

                        public bool IsA(Type t)
                        {
                            // True for its own type, ReverseBevelFromFront, Normal or Config.
                            // False for any other leaf, including InteriorBackup.
                            return t == typeof(Types.Config.Normal.ReverseBevelFromFront.InteriorOvercut) || t == typeof(Types.Config.Normal.ReverseBevelFromFront) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
                        }

                        public static ArrayList GetLeafSubtypes()
                        {
                            // Returns a new single-element list around a new object, not around
                            // instance.
                            return new ArrayList() { new Types.Config.Normal.ReverseBevelFromFront.InteriorOvercut() };
                        }

                        public ArrayList Leaves
                        {
                            get { return GetLeafSubtypes(); }
                        }

                        public static ArrayList GetChildren()
                        {
                            // A leaf, so nothing sits below it.
                            return new ArrayList();
                        }

                        public ArrayList Children
                        {
                            get { return GetChildren(); }
                        }

                        /// <summary>
                        /// The object at index 3 in the parent's lists.
                        /// </summary>
                        public static Types.Config.Normal.ReverseBevelFromFront.InteriorOvercut instance = new Types.Config.Normal.ReverseBevelFromFront.InteriorOvercut();
                        /// <summary>
                        /// Parsed once from the same text as guidstring.
                        /// </summary>
                        public static readonly Guid guid = new Guid("0fc79c4b-a99b-4ff4-9907-8942203bc68e");
                        /// <summary>
                        /// Links this leaf to ReverseBevelFromFront by that group's GUID.
                        /// </summary>
                        public static readonly Guid parentID = new Guid("57ceaff5-63de-4992-965c-8c08657a69b5");
                    } // close InteriorOvercut

                    /// <summary>
                    /// Fifth leaf of ReverseBevelFromFront, at ordinal 4.
                    /// </summary>
                    public class OpeningAdjustment : MasterType
                    {
                        public const string name = "OpeningAdjustment";
                        public const string fullName = "Types.Config.Normal.ReverseBevelFromFront.OpeningAdjustment";
                        public const string guidstring = "0874100e-cafa-435e-b8ff-a6db21f35958";
                        /// <summary>
                        /// Index 4 in the parent's lists, just before Rotation.
                        /// </summary>
                        public const long ordinal = 4L;
                        /// <summary>
                        /// Matches the 20142 literal passed in toString.
                        /// </summary>
                        public const string resourceID = "20142";

                        /// <summary>
                        /// Private, so descriptors come only from instance and GetLeafSubtypes.
                        /// </summary>
                        private OpeningAdjustment()
                        {
                        }

                        public override string ToString()
                        {
                            return toString();
                        }

                        public static string toString()
                        {
                            // Asks Localization for the text each time rather than holding a copy.
                            return Localization.GetLocaleString(20142);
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
                            // Literal 4L, separate from the ordinal constant.
                            get { return 4L; }
                        }

                        public Guid ParentID
                        {
                            get { return parentID; }
                        }

                        public MasterType Parent
                        {
                            // Looks up the parent through Types.TypeFromID on every read.
                            get { return Types.TypeFromID(parentID.ToString()); }
                        }

                        public string ResourceID
                        {
                            get { return resourceID; }
                        }

                        public bool IsA(Type t)
                        {
                            // IsA(typeof(Types.Config.Normal)) is true, while
                            // IsA(typeof(Types.Config.Normal.NormalDropFromFront.OpeningAdjustment))
                            // is false, because the two same-named classes sit on different
                            // chains.
                            return t == typeof(Types.Config.Normal.ReverseBevelFromFront.OpeningAdjustment) || t == typeof(Types.Config.Normal.ReverseBevelFromFront) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
                        }

                        public static ArrayList GetLeafSubtypes()
                        {
                            // Builds one new OpeningAdjustment per call, not reusing instance.
                            return new ArrayList() { new Types.Config.Normal.ReverseBevelFromFront.OpeningAdjustment() };
                        }

                        public ArrayList Leaves
                        {
                            get { return GetLeafSubtypes(); }
                        }

                        public static ArrayList GetChildren()
                        {
                            // No children, so the list is empty.
                            return new ArrayList();
                        }

                        public ArrayList Children
                        {
                            get { return GetChildren(); }
                        }

                        /// <summary>
                        /// The shared object at index 4 of the parent's lists.
                        /// </summary>
                        public static Types.Config.Normal.ReverseBevelFromFront.OpeningAdjustment instance = new Types.Config.Normal.ReverseBevelFromFront.OpeningAdjustment();
                        /// <summary>
                        /// A parse failure here would fail the whole type initializer.
                        /// </summary>
                        public static readonly Guid guid = new Guid("0874100e-cafa-435e-b8ff-a6db21f35958");
                        /// <summary>
                        /// Same parent GUID as its five siblings.
                        /// </summary>
                        public static readonly Guid parentID = new Guid("57ceaff5-63de-4992-965c-8c08657a69b5");
                    } // close OpeningAdjustment

                    /// <summary>
                    /// Last leaf of ReverseBevelFromFront, at ordinal 5. Its resource number is
                    /// stated in resourceID and toString like the others, but it lies outside the
                    /// siblings' consecutive run, so it cannot be worked out from the ordinal.
                    /// </summary>
                    public class Rotation : MasterType
                    {
                        public const string name = "Rotation";
                        public const string fullName = "Types.Config.Normal.ReverseBevelFromFront.Rotation";
                        public const string guidstring = "9d104b6c-1bd4-4167-9fee-9f4c41b22a27";
                        /// <summary>
                        /// Index 5, the final entry in the parent's GetChildren and GetLeafSubtypes
                        /// lists.
                        /// </summary>
                        public const long ordinal = 5L;
                        /// <summary>
                        /// Kept equal to the 1115 literal in toString.
                        /// </summary>
                        public const string resourceID = "1115";

                        private Rotation()
                        {
                        }

                        public override string ToString()
                        {
                            return toString();
                        }

                        public static string toString()
                        {
                            // Returns the localized text for this leaf, fetched on every call.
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
                            // Literal 5L, which must track the ordinal constant by hand.
                            get { return 5L; }
                        }

                        public Guid ParentID
                        {
                            get { return parentID; }
                        }

                        public MasterType Parent
                        {
                            // Resolves the parent by GUID text on each read, with no caching.
                            get { return Types.TypeFromID(parentID.ToString()); }
                        }

                        public string ResourceID
                        {
                            get { return resourceID; }
                        }

                        public bool IsA(Type t)
                        {
                            // Exact chain of four types. Passing
                            // typeof(Types.Config.Normal.NormalDropFromFront.Rotation) returns
                            // false.
                            return t == typeof(Types.Config.Normal.ReverseBevelFromFront.Rotation) || t == typeof(Types.Config.Normal.ReverseBevelFromFront) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
                        }

                        public static ArrayList GetLeafSubtypes()
                        {
                            // Returns a single freshly built Rotation, distinct by reference from
                            // instance.
                            return new ArrayList() { new Types.Config.Normal.ReverseBevelFromFront.Rotation() };
                        }

                        public ArrayList Leaves
                        {
                            get { return GetLeafSubtypes(); }
                        }

                        public static ArrayList GetChildren()
                        {
                            // Empty, since Rotation is a leaf.
                            return new ArrayList();
                        }

                        public ArrayList Children
                        {
                            get { return GetChildren(); }
                        }

                        /// <summary>
                        /// The shared object that closes the parent's lists at index 5.
                        /// </summary>
                        public static Types.Config.Normal.ReverseBevelFromFront.Rotation instance = new Types.Config.Normal.ReverseBevelFromFront.Rotation();
                        /// <summary>
                        /// Parsed at type initialization from the same text as guidstring.
                        /// </summary>
                        public static readonly Guid guid = new Guid("9d104b6c-1bd4-4167-9fee-9f4c41b22a27");
                        /// <summary>
                        /// Equals ReverseBevelFromFront.guid, like every other leaf of this group.
                        /// </summary>
                        public static readonly Guid parentID = new Guid("57ceaff5-63de-4992-965c-8c08657a69b5");
                    } // close Rotation
                } // close ReverseBevelFromFront

                public partial class NormalDropFromFront : MasterType
                {
                    /// <summary>
                    /// Short name of the second group. Its leaves reuse the short names of
                    /// ReverseBevelFromFront's leaves, so a lookup by short name alone cannot tell
                    /// the two groups' leaves apart.
                    /// </summary>
                    public const string name = "NormalDropFromFront";
                    /// <summary>
                    /// Literal dotted path that follows the C# nesting, and is not updated if the
                    /// class moves.
                    /// </summary>
                    public const string fullName = "Types.Config.Normal.NormalDropFromFront";
                    /// <summary>
                    /// Must match the guid field below, which is parsed from the same text.
                    /// </summary>
                    public const string guidstring = "6c9bb3d0-6eb3-467e-b59e-dab1317b0625";
                    /// <summary>
                    /// Ordinal of this group within its parent. The Ordinal property repeats it as
                    /// the literal 7L.
                    /// </summary>
                    public const long ordinal = 7L;
                    /// <summary>
                    /// String form of the 20114 literal that toString passes to GetLocaleString.
                    /// </summary>
                    public const string resourceID = "20114";

                    /// <summary>
                    /// Private constructor, so this group exists only as the static instance.
                    /// </summary>
                    private NormalDropFromFront()
                    {
                    }

                    /// <summary>
                    /// String formatting of the group shows its localized label, not the type name.
                    /// </summary>
                    public override string ToString()
                    {
                        return toString();
                    }

                    /// <summary>
                    /// Static, so the label is available without touching instance.
                    /// </summary>
                    public static string toString()
                    {
                        return Localization.GetLocaleString(20114);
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

                    /// <summary>
                    /// Literal 7L, matching the ordinal constant without reading it.
                    /// </summary>
                    public long Ordinal
                    {
                        get { return 7L; }
                    }

                    public Guid ParentID
                    {
                        get { return parentID; }
                    }

                    /// <summary>
                    /// parentID equals ReverseBevelFromFront.parentID, so both groups pass the same
                    /// key to Types.TypeFromID.
                    /// </summary>
                    public MasterType Parent
                    {
                        get { return Types.TypeFromID(parentID.ToString()); }
                    }

                    public string ResourceID
                    {
                        get { return resourceID; }
                    }

                    /// <summary>
                    /// Exact chain of three: this group, Normal and Config.
                    /// IsA(typeof(Types.Config.Normal.ReverseBevelFromFront)) is false, and so is
                    /// passing any of this group's own leaf types.
                    /// </summary>
                    public bool IsA(Type t)
                    {
                        return t == typeof(Types.Config.Normal.NormalDropFromFront) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
                    }

                    /// <summary>
                    /// Returns a new list on each call holding six shared leaf instances in
                    /// declaration order. These are the leaves whose IsA chains pass through this
                    /// group.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes()
                    {
                        // The first read of each instance may run that leaf's type initializer, so
                        // GUID parse errors in a leaf show up here.
                        return new ArrayList()
                        {
                            Types.Config.Normal.NormalDropFromFront.ExteriorBackup.instance,
                            Types.Config.Normal.NormalDropFromFront.ExteriorOvercut.instance,
                            Types.Config.Normal.NormalDropFromFront.InteriorBackup.instance,
                            Types.Config.Normal.NormalDropFromFront.InteriorOvercut.instance,
                            Types.Config.Normal.NormalDropFromFront.OpeningAdjustment.instance,
                            Types.Config.Normal.NormalDropFromFront.Rotation.instance
                        };
                    }

                    /// <summary>
                    /// Allocates through GetLeafSubtypes on every read.
                    /// </summary>
                    public ArrayList Leaves
                    {
                        get { return GetLeafSubtypes(); }
                    }

                    /// <summary>
                    /// Same contents as GetLeafSubtypes, because these leaves have no children of
                    /// their own. The two lists would need to diverge if a deeper level were added.
                    /// </summary>
                    public static ArrayList GetChildren()
                    {
                        return new ArrayList()
                        {
                            Types.Config.Normal.NormalDropFromFront.ExteriorBackup.instance,
                            Types.Config.Normal.NormalDropFromFront.ExteriorOvercut.instance,
                            Types.Config.Normal.NormalDropFromFront.InteriorBackup.instance,
                            Types.Config.Normal.NormalDropFromFront.InteriorOvercut.instance,
                            Types.Config.Normal.NormalDropFromFront.OpeningAdjustment.instance,
                            Types.Config.Normal.NormalDropFromFront.Rotation.instance
                        };
                    }

                    /// <summary>
                    /// Fresh list per read, via GetChildren.
                    /// </summary>
                    public ArrayList Children
                    {
                        get { return GetChildren(); }
                    }

                    /// <summary>
                    /// Shared descriptor for the group. It is constructed before guid and parentID
                    /// are set, because static fields initialize in source order.
                    /// </summary>
                    public static Types.Config.Normal.NormalDropFromFront instance = new Types.Config.Normal.NormalDropFromFront();
                    /// <summary>
                    /// Each leaf of this group stores this value as parentID.
                    /// </summary>
                    public static readonly Guid guid = new Guid("6c9bb3d0-6eb3-467e-b59e-dab1317b0625");
                    /// <summary>
                    /// Sibling groups share this parent GUID.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("af113e48-d86d-4c0c-a4e9-ccd7f68c6916");

                    /// <summary>
                    /// First leaf of NormalDropFromFront, at ordinal 0. It is a separate type from
                    /// ReverseBevelFromFront.ExteriorBackup, with its own GUID and resource number,
                    /// although both share a short name.
                    /// </summary>
                    public class ExteriorBackup : MasterType
                    {
                        /// <summary>
                        /// Same text as the other branch's ExteriorBackup.name. Use fullName or
                        /// guid to tell them apart.
                        /// </summary>
                        public const string name = "ExteriorBackup";
                        /// <summary>
                        /// The full name differs from the other branch only in the group segment.
                        /// </summary>
                        public const string fullName = "Types.Config.Normal.NormalDropFromFront.ExteriorBackup";
                        /// <summary>
                        /// Text form of guid, kept identical by hand.
                        /// </summary>
                        public const string guidstring = "a7e90b22-136f-418d-9610-c2990c9c80e5";
                        /// <summary>
                        /// Index 0 in NormalDropFromFront's lists.
                        /// </summary>
                        public const long ordinal = 0L;
                        /// <summary>
                        /// Pairs with the 20115 literal in toString.
                        /// </summary>
                        public const string resourceID = "20115";

                        /// <summary>
                        /// Private, so the only objects are instance and those from
                        /// GetLeafSubtypes.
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
                            // Fetches the localized text on each call.
                            return Localization.GetLocaleString(20115);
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
                            // Literal 0L, not read from the ordinal constant.
                            get { return 0L; }
                        }

                        public Guid ParentID
                        {
                            get { return parentID; }
                        }

                        public MasterType Parent
                        {
                            // TypeFromID lookup on each read, keyed by NormalDropFromFront's GUID
                            // text.
                            get { return Types.TypeFromID(parentID.ToString()); }
                        }

                        public string ResourceID
                        {
                            get { return resourceID; }
                        }

                        public bool IsA(Type t)
                        {
                            // IsA(typeof(Types.Config.Normal.ReverseBevelFromFront)) is false
                            // here, because this chain goes through NormalDropFromFront instead.
                            return t == typeof(Types.Config.Normal.NormalDropFromFront.ExteriorBackup) || t == typeof(Types.Config.Normal.NormalDropFromFront) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
                        }

                        public static ArrayList GetLeafSubtypes()
                        {
                            // Returns a new one-element list whose object is not the shared
                            // instance.
                            return new ArrayList() { new Types.Config.Normal.NormalDropFromFront.ExteriorBackup() };
                        }

                        public ArrayList Leaves
                        {
                            get { return GetLeafSubtypes(); }
                        }

                        public static ArrayList GetChildren()
                        {
                            // A leaf, so the list is empty.
                            return new ArrayList();
                        }

                        public ArrayList Children
                        {
                            get { return GetChildren(); }
                        }

                        /// <summary>
                        /// The shared object at index 0 of the group's lists.
                        /// </summary>
                        public static Types.Config.Normal.NormalDropFromFront.ExteriorBackup instance = new Types.Config.Normal.NormalDropFromFront.ExteriorBackup();
                        /// <summary>
                        /// Parsed once from guidstring's text. Malformed text would fail type
                        /// initialization.
                        /// </summary>
                        public static readonly Guid guid = new Guid("a7e90b22-136f-418d-9610-c2990c9c80e5");
                        /// <summary>
                        /// Equals NormalDropFromFront.guid.
                        /// </summary>
                        public static readonly Guid parentID = new Guid("6c9bb3d0-6eb3-467e-b59e-dab1317b0625");
                    } // close ExteriorBackup

                    /// <summary>
                    /// Second leaf of NormalDropFromFront, at ordinal 1.
                    /// </summary>
                    public class ExteriorOvercut : MasterType
                    {
                        public const string name = "ExteriorOvercut";
                        public const string fullName = "Types.Config.Normal.NormalDropFromFront.ExteriorOvercut";
                        /// <summary>
                        /// Differs from the same-named class in the other group, so the two never
                        /// compare equal by Guid.
                        /// </summary>
                        public const string guidstring = "a3fae28a-f311-4c12-9157-81a54b05417c";
                        /// <summary>
                        /// Index 1 in the group's lists, after ExteriorBackup.
                        /// </summary>
                        public const long ordinal = 1L;
                        /// <summary>
                        /// Matches the 20116 literal in toString.
                        /// </summary>
                        public const string resourceID = "20116";

                        private ExteriorOvercut()
                        {
                        }

                        public override string ToString()
                        {
                            return toString();
                        }

                        public static string toString()
                        {
                            // Localized label looked up per call.
                            return Localization.GetLocaleString(20116);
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
                            // Literal 1L, kept in step with the constant by hand.
                            get { return 1L; }
                        }

                        public Guid ParentID
                        {
                            get { return parentID; }
                        }

                        public MasterType Parent
                        {
                            // Resolves the parent afresh on each read.
                            get { return Types.TypeFromID(parentID.ToString()); }
                        }

                        public string ResourceID
                        {
                            get { return resourceID; }
                        }

                        public bool IsA(Type t)
                        {
                            // True only for this type and its three enclosing types. A sibling
                            // such as InteriorOvercut returns false.
                            return t == typeof(Types.Config.Normal.NormalDropFromFront.ExteriorOvercut) || t == typeof(Types.Config.Normal.NormalDropFromFront) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
                        }

                        public static ArrayList GetLeafSubtypes()
                        {
                            // Returns a new ExteriorOvercut each call, equal to instance by Guid
                            // only.
                            return new ArrayList() { new Types.Config.Normal.NormalDropFromFront.ExteriorOvercut() };
                        }

                        public ArrayList Leaves
                        {
                            get { return GetLeafSubtypes(); }
                        }

                        public static ArrayList GetChildren()
                        {
                            // No children, so the list is empty.
                            return new ArrayList();
                        }

                        public ArrayList Children
                        {
                            get { return GetChildren(); }
                        }

                        /// <summary>
                        /// The object at index 1 in the group's lists.
                        /// </summary>
                        public static Types.Config.Normal.NormalDropFromFront.ExteriorOvercut instance = new Types.Config.Normal.NormalDropFromFront.ExteriorOvercut();
                        public static readonly Guid guid = new Guid("a3fae28a-f311-4c12-9157-81a54b05417c");
                        /// <summary>
                        /// Same parent GUID as its siblings in this group.
                        /// </summary>
                        public static readonly Guid parentID = new Guid("6c9bb3d0-6eb3-467e-b59e-dab1317b0625");
                    } // close ExteriorOvercut

                    /// <summary>
                    /// Third leaf of NormalDropFromFront, at ordinal 2.
                    /// </summary>
                    public class InteriorBackup : MasterType
                    {
                        public const string name = "InteriorBackup";
                        public const string fullName = "Types.Config.Normal.NormalDropFromFront.InteriorBackup";
                        public const string guidstring = "288d8dbc-f797-42e9-917a-13925d55cf0f";
                        /// <summary>
                        /// Index 2 in the group's lists, kept aligned by hand.
                        /// </summary>
                        public const long ordinal = 2L;
                        /// <summary>
                        /// Must equal the 20117 literal in toString.
                        /// </summary>
                        public const string resourceID = "20117";

                        private InteriorBackup()
                        {
                        }

                        public override string ToString()
                        {
                            return toString();
                        }

                        public static string toString()
                        {
                            // Returns the text for 20117 from Localization on every call.
                            return Localization.GetLocaleString(20117);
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
                            // Literal 2L.
                            get { return 2L; }
                        }

                        public Guid ParentID
                        {
                            get { return parentID; }
                        }

                        public MasterType Parent
                        {
                            // TypeFromID is called with parentID's default text on each read.
                            get { return Types.TypeFromID(parentID.ToString()); }
                        }

                        public string ResourceID
                        {
                            get { return resourceID; }
                        }

                        public bool IsA(Type t)
                        {
                            // IsA(typeof(Types.Config)) is true.
                            // IsA(typeof(Types.Config.Normal.ReverseBevelFromFront.InteriorBackup))
                            // is false.
                            return t == typeof(Types.Config.Normal.NormalDropFromFront.InteriorBackup) || t == typeof(Types.Config.Normal.NormalDropFromFront) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
                        }

                        public static ArrayList GetLeafSubtypes()
                        {
                            // Builds a new single-element list around a new object.
                            return new ArrayList() { new Types.Config.Normal.NormalDropFromFront.InteriorBackup() };
                        }

                        public ArrayList Leaves
                        {
                            get { return GetLeafSubtypes(); }
                        }

                        public static ArrayList GetChildren()
                        {
                            // A leaf, so the list is empty.
                            return new ArrayList();
                        }

                        public ArrayList Children
                        {
                            get { return GetChildren(); }
                        }

                        /// <summary>
                        /// The object at index 2 of the group's lists.
                        /// </summary>
                        public static Types.Config.Normal.NormalDropFromFront.InteriorBackup instance = new Types.Config.Normal.NormalDropFromFront.InteriorBackup();
                        public static readonly Guid guid = new Guid("288d8dbc-f797-42e9-917a-13925d55cf0f");
                        /// <summary>
                        /// Links to NormalDropFromFront by its GUID.
                        /// </summary>
                        public static readonly Guid parentID = new Guid("6c9bb3d0-6eb3-467e-b59e-dab1317b0625");
                    } // close InteriorBackup

                    /// <summary>
                    /// Fourth leaf of NormalDropFromFront, at ordinal 3.
                    /// </summary>
                    public class InteriorOvercut : MasterType
                    {
                        public const string name = "InteriorOvercut";
                        public const string fullName = "Types.Config.Normal.NormalDropFromFront.InteriorOvercut";
                        public const string guidstring = "8d7b7cd4-606d-4568-9be6-9715c083e74b";
                        /// <summary>
                        /// Index 3 in the group's lists.
                        /// </summary>
                        public const long ordinal = 3L;
                        /// <summary>
                        /// Paired with the 20118 literal in toString.
                        /// </summary>
                        public const string resourceID = "20118";

                        private InteriorOvercut()
                        {
                        }

                        public override string ToString()
                        {
                            return toString();
                        }

                        public static string toString()
                        {
                            // Localized label, looked up per call.
                            return Localization.GetLocaleString(20118);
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
                            // Literal 3L, separate from the constant.
                            get { return 3L; }
                        }

                        public Guid ParentID
                        {
                            get { return parentID; }
                        }

                        public MasterType Parent
                        {
                            // Looks up the parent on every read.
                            get { return Types.TypeFromID(parentID.ToString()); }
                        }

                        public string ResourceID
                        {
                            get { return resourceID; }
                        }

                        public bool IsA(Type t)
                        {
                            // Exact four-type chain. IsA(typeof(MasterType)) returns false.
                            return t == typeof(Types.Config.Normal.NormalDropFromFront.InteriorOvercut) || t == typeof(Types.Config.Normal.NormalDropFromFront) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
                        }

                        public static ArrayList GetLeafSubtypes()
                        {
                            // Returns a new object on each call, distinct from instance by
                            // reference.
                            return new ArrayList() { new Types.Config.Normal.NormalDropFromFront.InteriorOvercut() };
                        }

                        public ArrayList Leaves
                        {
                            get { return GetLeafSubtypes(); }
                        }

                        public static ArrayList GetChildren()
                        {
                            // No children.
                            return new ArrayList();
                        }

                        public ArrayList Children
                        {
                            get { return GetChildren(); }
                        }

                        /// <summary>
                        /// The shared object at index 3 in the group's lists.
                        /// </summary>
                        public static Types.Config.Normal.NormalDropFromFront.InteriorOvercut instance = new Types.Config.Normal.NormalDropFromFront.InteriorOvercut();
                        public static readonly Guid guid = new Guid("8d7b7cd4-606d-4568-9be6-9715c083e74b");
                        /// <summary>
                        /// Same parent GUID as the rest of this group.
                        /// </summary>
                        public static readonly Guid parentID = new Guid("6c9bb3d0-6eb3-467e-b59e-dab1317b0625");
                    } // close InteriorOvercut

                    public partial class OpeningAdjustment : MasterType
                    {
                        /// <summary>
                        /// Fifth leaf of NormalDropFromFront, at ordinal 4. Its short name repeats
                        /// the other group's OpeningAdjustment.
                        /// </summary>
                        public const string name = "OpeningAdjustment";
                        public const string fullName = "Types.Config.Normal.NormalDropFromFront.OpeningAdjustment";
                        public const string guidstring = "2416c717-d605-4f58-9f76-a3d6e6540c4b";
                        /// <summary>
                        /// Index 4 in the group's lists.
                        /// </summary>
                        public const long ordinal = 4L;
                        /// <summary>
                        /// Must match the 20119 literal in toString.
                        /// </summary>
                        public const string resourceID = "20119";

                        /// <summary>
                        /// Private, so objects come only from this class's own static members.
                        /// </summary>
                        private OpeningAdjustment()
                        {
                        }

                        public override string ToString()
                        {
                            return toString();
                        }

                        public static string toString()
                        {
                            // Returns the localized text for 20119 on each call.
                            return Localization.GetLocaleString(20119);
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
                            // Literal 4L, not read from the ordinal constant.
                            get { return 4L; }
                        }

                        public Guid ParentID
                        {
                            get { return parentID; }
                        }

                        public MasterType Parent
                        {
                            // Fresh lookup through TypeFromID on every read, keyed by parentID's
                            // default text form.
                            get { return Types.TypeFromID(parentID.ToString()); }
                        }

                        public string ResourceID
                        {
                            get { return resourceID; }
                        }

                        public bool IsA(Type t)
                        {
                            // Matches this type, NormalDropFromFront, Normal or Config. The other
                            // group's OpeningAdjustment type returns false.
                            return t == typeof(Types.Config.Normal.NormalDropFromFront.OpeningAdjustment) || t == typeof(Types.Config.Normal.NormalDropFromFront) || t == typeof(Types.Config.Normal) || t == typeof(Types.Config);
                        }

                        public static ArrayList GetLeafSubtypes()
                        {
                            // Returns a one-element list holding a newly built OpeningAdjustment.
                            return new ArrayList() { new Types.Config.Normal.NormalDropFromFront.OpeningAdjustment() };
                        }

                        public ArrayList Leaves
                        {
                            get { return GetLeafSubtypes(); }
                        }

                        public static ArrayList GetChildren()
                        {
                            // A leaf, so the list is always empty.
                            return new ArrayList();
                        }

                        /// <summary>
                        /// Allocates a new empty list on each read.
                        /// </summary>
                        public ArrayList Children
                        {
                            get { return GetChildren(); }
                        }
                    } // close OpeningAdjustment
                } // close NormalDropFromFront
            } // close Normal
        } // close Config
    } // close Types
} // close namespace Torriro.Common.Core
