/*
 * Declares a fixed tree of metric categories nested under `Types.CMC.Metric`. Each category is a
 * class with a private constructor, one shared static `instance`, and constant name, full path,
 * GUID text, ordinal and resource number. A category is identified by its `guid`, and its
 * `parentID` links it upward; the `Parent` property resolves that link when it is read, by passing
 * the identifier's string form to `TypeFromID`. The display text comes from
 * `Localization.GetLocaleString` called with the category's resource number, so it follows the
 * current locale while `name` and `guid` stay fixed. Callers navigate the tree through `Children`,
 * which gives direct children, and `Leaves`, which gives the flattened leaves. A leaf returns an
 * empty child list and a one-element leaf list holding a new object of its own type, while
 * `Detail` builds both of its lists from its children's shared `instance` fields.
 */
using System;
using System.Collections;

namespace Torriro.Common.Core
{
    #region Auto-Generated Types
    public abstract partial class Types
    {
        #region CMC

        public partial class CMC : MasterType
        {
            #region Metric

            /// <summary>
            /// CMC Metrics Type -cd311cdd-6953-4b82-a5ff-304646ecf311
            /// </summary>
            public partial class Metric : MasterType
            {
                #region BladeChanged

                public partial class BladeChanged : MasterType
                {
                    /// <summary>
                    /// Static initializers run in textual order. If a constructor ever read `guid`
                    /// or `parentID`, it would see `Guid.Empty`, because this instance is created
                    /// before those fields are assigned.
                    /// </summary>
                    public static BladeChanged instance = new BladeChanged();

                    #region Constants
                    /// <summary>
                    /// This identifier is how the metric is matched by `TypeFromID` and in stored
                    /// data, so it must stay unique and unchanged.
                    /// </summary>
                    public static readonly Guid guid = new Guid("86854fd0-f0f7-4ec1-94e4-f199dfbf7bc7");
                    /// <summary>
                    /// This matches `Metric`'s identifier, the same parent value that the other
                    /// `Metric` children carry.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("cd311cdd-6953-4b82-a5ff-304646ecf311");
                    #endregion
                }
                #endregion

                #region SlipsheetChanged

                /// <summary>
                /// A leaf metric category under `Metric`. The private constructor means the shared
                /// `instance` and the objects built by `GetLeafSubtypes` are the only ones that can
                /// exist.
                /// </summary>
                public class SlipsheetChanged : MasterType
                {
                    /// <summary>
                    /// The short name equals the class name and is the last segment of `fullName`.
                    /// Because it is a `const`, code that references it gets the literal copied in
                    /// at compile time.
                    /// </summary>
                    public const string name = "SlipsheetChanged";
                    /// <summary>
                    /// The nesting path is a hand-written literal, not read through reflection. If
                    /// the class moves in the tree, this string has to be changed to match.
                    /// </summary>
                    public const string fullName = "Types.CMC.Metric.SlipsheetChanged";
                    /// <summary>
                    /// The text form of the identifier. It holds the same value as the literal
                    /// parsed into `guid` below, and the two literals must be edited together.
                    /// </summary>
                    public const string guidstring = "6db945a2-9454-4a78-b725-741117d64fe2";
                    /// <summary>
                    /// Ordinals are numbered within one parent. Under `Metric` they run from 2
                    /// (`SlipsheetChanged`) to 7 (`Detail`), so a new sibling needs a value that is
                    /// not already taken there.
                    /// </summary>
                    public const long ordinal = 2;
                    /// <summary>
                    /// This must name the same resource as the integer literal passed to
                    /// `GetLocaleString` in `toString`. The two are kept in step by hand.
                    /// </summary>
                    public const string resourceID = "20046";
                    /// <summary>
                    /// The class has no instance fields, so every object answers each property from
                    /// static or constant data. A fresh object from `GetLeafSubtypes` therefore
                    /// reports exactly what `instance` reports.
                    /// </summary>
                    SlipsheetChanged() { }
                    /// <summary>
                    /// Forwards to the static `toString`, so formatting or concatenating a category
                    /// yields its localized label rather than its type name.
                    /// </summary>
                    public override string ToString()
                    {
                        return toString();
                    }
                    /// <summary>
                    /// The static form returns the label without needing an object, and the
                    /// instance `ToString` above relies on it.
                    /// </summary>
                    public static string toString()
                    {
                        // The text depends on the current locale, so it is not a stable key. Use
                        // `name` or `guid` for comparisons and storage.
                        return Localization.GetLocaleString(20046);
                    }
                    #region MasterType Implementation

                    /// <summary>
                    /// `Name`, `FullName`, `GuidString`, `Ordinal` and `ResourceID` each return a
                    /// constant, so every object of this class gives the same values.
                    /// </summary>
                    public string Name
                    {
                        get { return name; }
                    }
                    /// <summary>
                    /// The path comes from the `fullName` literal, which is written out in full at
                    /// the start of this class rather than built from the enclosing classes.
                    /// </summary>
                    public string FullName
                    {
                        get { return fullName; }
                    }
                    public string GuidString
                    {
                        get { return guidstring; }
                    }
                    /// <summary>
                    /// Returns the parsed static field, not a fresh parse of `guidstring`.
                    /// </summary>
                    public Guid Guid
                    {
                        get { return guid; }
                    }
                    public long Ordinal
                    {
                        get { return ordinal; }
                    }
                    /// <summary>
                    /// Use this when only the parent's identity is needed, because reading `Parent`
                    /// goes through a lookup.
                    /// </summary>
                    public Guid ParentID
                    {
                        get { return parentID; }
                    }
                    public MasterType Parent
                    {
                        // The parent is looked up from the string form of `parentID` on every
                        // access rather than being cached here.
                        get { return TypeFromID(parentID.ToString()); }
                    }
                    /// <summary>
                    /// The resource number is returned as a string here, while `toString` passes
                    /// the same number to `GetLocaleString` as an integer.
                    /// </summary>
                    public string ResourceID
                    {
                        get { return resourceID; }
                    }
                    /// <summary>
                    /// The result depends only on `t`, not on the receiving object. A null `t`
                    /// matches none of the three types and falls through to false.
                    /// </summary>
                    public bool IsA(System.Type t)
                    {
                        // This compares types exactly, so it matches only this class and its two
                        // enclosing categories. A class derived from any of them returns false.
                        if (t == typeof(SlipsheetChanged) || t == typeof(Metric) || t == typeof(CMC)) return true;
                        // Reached for every other type, including `MasterType` itself and sibling
                        // categories such as `MoEExecuted`.
                        return false;
                    }
                    /// <summary>
                    /// The capacity of 1 matches the single element added, so the list does not
                    /// need to grow.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes()
                    {
                        // A leaf's only leaf is itself. Each call builds a new object, so
                        // comparing the result to `instance` by reference will not match.
                        ArrayList subtypes = new ArrayList(1);
                        subtypes.Add(new SlipsheetChanged());
                        return subtypes;
                    }

                    public ArrayList Leaves
                    {
                        // A new list is built on each read, so callers may modify it without
                        // affecting other callers.
                        get { return GetLeafSubtypes(); }
                    }
                    /// <summary>
                    /// A caller walking down through `Children` stops here. `Leaves`, by contrast,
                    /// returns one element for a leaf rather than an empty list.
                    /// </summary>
                    public static ArrayList GetChildren()
                    {
                        // A leaf has no children, so this is always an empty list, never null.
                        return new ArrayList(0);
                    }

                    /// <summary>
                    /// Each read returns a new empty list, so adding to it changes nothing stored
                    /// in the class.
                    /// </summary>
                    public ArrayList Children
                    {
                        get { return GetChildren(); }
                    }
                    #endregion

                    #region Constants
                    /// <summary>
                    /// This is created before `guid` and `parentID` below. That order works only
                    /// because the constructor reads neither field.
                    /// </summary>
                    public static SlipsheetChanged instance = new SlipsheetChanged();
                    /// <summary>
                    /// Parsed from the same text as `guidstring`. The `Guid` constructor throws
                    /// `FormatException` on malformed text, which would surface as a failure to
                    /// initialize this type.
                    /// </summary>
                    public static readonly Guid guid = new Guid("6db945a2-9454-4a78-b725-741117d64fe2");
                    /// <summary>
                    /// Every direct child of `Metric` has to carry this same parent identifier.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("cd311cdd-6953-4b82-a5ff-304646ecf311");
                    #endregion
                }
                #endregion

                #region MoEExecuted

                /// <summary>
                /// A leaf metric category under `Metric`, with ordinal 3.
                /// </summary>
                public class MoEExecuted : MasterType
                {
                    /// <summary>
                    /// Follows the same constant layout as `SlipsheetChanged`: the name equals the
                    /// class name, and `fullName` gives the nesting path.
                    /// </summary>
                    public const string name = "MoEExecuted";
                    public const string fullName = "Types.CMC.Metric.MoEExecuted";
                    /// <summary>
                    /// This has to stay identical to the literal parsed into `guid` near the end of
                    /// the class.
                    /// </summary>
                    public const string guidstring = "9adcd759-fab5-4c9e-9773-1592f34f8316";
                    /// <summary>
                    /// Ordinal 3 sits between `SlipsheetChanged` at 2 and `ConfigChanged` at 4
                    /// among `Metric`'s children.
                    /// </summary>
                    public const long ordinal = 3;
                    /// <summary>
                    /// Resource number "20041" must match the integer passed in `toString`.
                    /// </summary>
                    public const string resourceID = "20041";
                    /// <summary>
                    /// A private constructor with an empty body. Only `instance` and
                    /// `GetLeafSubtypes` create objects of this class.
                    /// </summary>
                    MoEExecuted() { }
                    public override string ToString()
                    {
                        return toString();
                    }
                    /// <summary>
                    /// Returns the label for resource 20041 in the current locale. The text changes
                    /// with locale, so it is suited to display only.
                    /// </summary>
                    public static string toString()
                    {
                        return Localization.GetLocaleString(20041);
                    }
                    #region MasterType Implementation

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
                        get { return ordinal; }
                    }
                    public Guid ParentID
                    {
                        get { return parentID; }
                    }
                    /// <summary>
                    /// Every direct child of `Metric` passes the same identifier string to
                    /// `TypeFromID` here.
                    /// </summary>
                    public MasterType Parent
                    {
                        get { return TypeFromID(parentID.ToString()); }
                    }
                    public string ResourceID
                    {
                        get { return resourceID; }
                    }
                    public bool IsA(System.Type t)
                    {
                        // This is an exact type match against itself, `Metric` and `CMC` only.
                        if (t == typeof(MoEExecuted) || t == typeof(Metric) || t == typeof(CMC)) return true;
                        // Any unrelated type, a derived type, or null ends here.
                        return false;
                    }
                    /// <summary>
                    /// The list always holds exactly one element, an object of this class.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes()
                    {
                        // This returns a fresh object rather than `instance`.
                        ArrayList subtypes = new ArrayList(1);
                        subtypes.Add(new MoEExecuted());
                        return subtypes;
                    }

                    /// <summary>
                    /// Each read calls `GetLeafSubtypes`, so two reads return different lists that
                    /// hold different objects.
                    /// </summary>
                    public ArrayList Leaves
                    {
                        get { return GetLeafSubtypes(); }
                    }
                    /// <summary>
                    /// Always empty. The capacity is 0 because nothing is added.
                    /// </summary>
                    public static ArrayList GetChildren()
                    {
                        return new ArrayList(0);
                    }

                    public ArrayList Children
                    {
                        get { return GetChildren(); }
                    }
                    #endregion

                    #region Constants
                    /// <summary>
                    /// This is initialized before `guid`, so the constructor must not read `guid`.
                    /// </summary>
                    public static MoEExecuted instance = new MoEExecuted();
                    /// <summary>
                    /// Parsed from the same text as `guidstring`, and it must stay equal to it.
                    /// </summary>
                    public static readonly Guid guid = new Guid("9adcd759-fab5-4c9e-9773-1592f34f8316");
                    /// <summary>
                    /// The same parent identifier as its siblings under `Metric`, which makes
                    /// `Metric` the parent that `Parent` resolves.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("cd311cdd-6953-4b82-a5ff-304646ecf311");
                    #endregion
                }
                #endregion

                #region ConfigChanged

                /// <summary>
                /// A leaf metric category under `Metric`, with ordinal 4.
                /// </summary>
                public class ConfigChanged : MasterType
                {
                    /// <summary>
                    /// The name equals the class name and appears as the last segment of
                    /// `fullName`.
                    /// </summary>
                    public const string name = "ConfigChanged";
                    public const string fullName = "Types.CMC.Metric.ConfigChanged";
                    /// <summary>
                    /// This has to stay identical to the text parsed into `guid` below.
                    /// </summary>
                    public const string guidstring = "1ee52114-5454-44bd-a99b-8d43750e9609";
                    /// <summary>
                    /// Ordinal 4 among `Metric`'s children, following `MoEExecuted` at 3.
                    /// </summary>
                    public const long ordinal = 4;
                    /// <summary>
                    /// "20017" has to match the integer literal passed in `toString`.
                    /// </summary>
                    public const string resourceID = "20017";
                    /// <summary>
                    /// Private, so objects exist only as `instance` or as the fresh ones built in
                    /// `GetLeafSubtypes`.
                    /// </summary>
                    ConfigChanged() { }
                    public override string ToString()
                    {
                        return toString();
                    }
                    public static string toString()
                    {
                        // The label is looked up on each call with the resource number 20017 and
                        // is not cached in this class.
                        return Localization.GetLocaleString(20017);
                    }
                    #region MasterType Implementation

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
                    /// Returns the static `guid`, the parsed form of `guidstring`.
                    /// </summary>
                    public Guid Guid
                    {
                        get { return guid; }
                    }
                    public long Ordinal
                    {
                        get { return ordinal; }
                    }
                    public Guid ParentID
                    {
                        get { return parentID; }
                    }
                    /// <summary>
                    /// The parent is resolved through `TypeFromID` using the string form of
                    /// `parentID`, on every read.
                    /// </summary>
                    public MasterType Parent
                    {
                        get { return TypeFromID(parentID.ToString()); }
                    }
                    public string ResourceID
                    {
                        get { return resourceID; }
                    }
                    public bool IsA(System.Type t)
                    {
                        // This is an exact type match against itself, `Metric` and `CMC` only.
                        if (t == typeof(ConfigChanged) || t == typeof(Metric) || t == typeof(CMC)) return true;
                        // All other types, and null, return false.
                        return false;
                    }
                    /// <summary>
                    /// Returns one new object of this class in a one-element list.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes()
                    {
                        // This returns a fresh object rather than `instance`.
                        ArrayList subtypes = new ArrayList(1);
                        subtypes.Add(new ConfigChanged());
                        return subtypes;
                    }

                    /// <summary>
                    /// A new list is built for each read, holding a new object.
                    /// </summary>
                    public ArrayList Leaves
                    {
                        get { return GetLeafSubtypes(); }
                    }
                    /// <summary>
                    /// A leaf has no children, so the list is empty but not null.
                    /// </summary>
                    public static ArrayList GetChildren()
                    {
                        return new ArrayList(0);
                    }

                    public ArrayList Children
                    {
                        get { return GetChildren(); }
                    }
                    #endregion

                    #region Constants
                    /// <summary>
                    /// This is initialized before `guid`, so the constructor must not read `guid`.
                    /// </summary>
                    public static ConfigChanged instance = new ConfigChanged();
                    /// <summary>
                    /// This must parse to the same value as `guidstring` above.
                    /// </summary>
                    public static readonly Guid guid = new Guid("1ee52114-5454-44bd-a99b-8d43750e9609");
                    /// <summary>
                    /// Shared with the other direct children of `Metric`.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("cd311cdd-6953-4b82-a5ff-304646ecf311");
                    #endregion
                }
                #endregion

                #region RemainingQuantityAdjustment

                /// <summary>
                /// A leaf metric category under `Metric`, with ordinal 5.
                /// </summary>
                public class RemainingQuantityAdjustment : MasterType
                {
                    /// <summary>
                    /// The short name, also the final segment of `fullName`.
                    /// </summary>
                    public const string name = "RemainingQuantityAdjustment";
                    /// <summary>
                    /// Path literal for this nesting. It must be changed by hand if the class
                    /// moves.
                    /// </summary>
                    public const string fullName = "Types.CMC.Metric.RemainingQuantityAdjustment";
                    public const string guidstring = "2f649f68-c174-4979-8b31-a05910655fb9";
                    /// <summary>
                    /// Ordinal 5 among `Metric`'s children, between `ConfigChanged` at 4 and
                    /// `TicketCompleted` at 6.
                    /// </summary>
                    public const long ordinal = 5;
                    /// <summary>
                    /// "20042" must match the integer literal in `toString`.
                    /// </summary>
                    public const string resourceID = "20042";
                    RemainingQuantityAdjustment() { }
                    /// <summary>
                    /// Delegates to the static `toString`, so string conversion gives the localized
                    /// label.
                    /// </summary>
                    public override string ToString()
                    {
                        return toString();
                    }
                    public static string toString()
                    {
                        // The label comes from resource 20042 in the current locale.
                        return Localization.GetLocaleString(20042);
                    }
                    #region MasterType Implementation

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
                        get { return ordinal; }
                    }
                    public Guid ParentID
                    {
                        get { return parentID; }
                    }
                    /// <summary>
                    /// Resolved through `TypeFromID` on each read. The same parent string is used
                    /// by every `Metric` child.
                    /// </summary>
                    public MasterType Parent
                    {
                        get { return TypeFromID(parentID.ToString()); }
                    }
                    public string ResourceID
                    {
                        get { return resourceID; }
                    }
                    /// <summary>
                    /// Only the three listed types match. Ancestors are spelled out because nothing
                    /// here walks the `Parent` chain.
                    /// </summary>
                    public bool IsA(System.Type t)
                    {
                        // This is an exact type match against itself, `Metric` and `CMC` only.
                        if (t == typeof(RemainingQuantityAdjustment) || t == typeof(Metric) || t == typeof(CMC)) return true;
                        // Reached for `MasterType`, sibling categories, and null.
                        return false;
                    }
                    /// <summary>
                    /// A one-element list holding a new object, not the shared `instance`.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes()
                    {
                        // This returns a fresh object rather than `instance`.
                        ArrayList subtypes = new ArrayList(1);
                        subtypes.Add(new RemainingQuantityAdjustment());
                        return subtypes;
                    }

                    /// <summary>
                    /// Each read produces an independent list.
                    /// </summary>
                    public ArrayList Leaves
                    {
                        get { return GetLeafSubtypes(); }
                    }
                    /// <summary>
                    /// Empty, because this category is a leaf.
                    /// </summary>
                    public static ArrayList GetChildren()
                    {
                        return new ArrayList(0);
                    }

                    public ArrayList Children
                    {
                        get { return GetChildren(); }
                    }
                    #endregion

                    #region Constants
                    /// <summary>
                    /// This is initialized before `guid`, so the constructor must not read `guid`.
                    /// </summary>
                    public static RemainingQuantityAdjustment instance = new RemainingQuantityAdjustment();
                    /// <summary>
                    /// Must stay equal to the value held in `guidstring`.
                    /// </summary>
                    public static readonly Guid guid = new Guid("2f649f68-c174-4979-8b31-a05910655fb9");
                    /// <summary>
                    /// The same `Metric` parent identifier as the other direct children.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("cd311cdd-6953-4b82-a5ff-304646ecf311");
                    #endregion
                }
                #endregion

                #region TicketCompleted

                /// <summary>
                /// A leaf metric category under `Metric`, with ordinal 6.
                /// </summary>
                public class TicketCompleted : MasterType
                {
                    /// <summary>
                    /// The name equals the class name and is the tail of `fullName`.
                    /// </summary>
                    public const string name = "TicketCompleted";
                    public const string fullName = "Types.CMC.Metric.TicketCompleted";
                    /// <summary>
                    /// The text twin of `guid` below. The two must change together.
                    /// </summary>
                    public const string guidstring = "a06842e7-71a9-43a7-b3ec-5329ec23bbdd";
                    /// <summary>
                    /// Ordinal 6, just before `Detail` at 7.
                    /// </summary>
                    public const long ordinal = 6;
                    /// <summary>
                    /// "20047" has to match the literal passed to `GetLocaleString` in `toString`.
                    /// </summary>
                    public const string resourceID = "20047";
                    /// <summary>
                    /// Private and empty, so this class builds its own objects and creating one has
                    /// no side effects.
                    /// </summary>
                    TicketCompleted() { }
                    public override string ToString()
                    {
                        return toString();
                    }
                    public static string toString()
                    {
                        // Looks up resource 20047 for the current locale on each call.
                        return Localization.GetLocaleString(20047);
                    }
                    #region MasterType Implementation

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
                        get { return ordinal; }
                    }
                    public Guid ParentID
                    {
                        get { return parentID; }
                    }
                    /// <summary>
                    /// Resolves the `Metric` category by passing `parentID`'s string form to
                    /// `TypeFromID`.
                    /// </summary>
                    public MasterType Parent
                    {
                        get { return TypeFromID(parentID.ToString()); }
                    }
                    public string ResourceID
                    {
                        get { return resourceID; }
                    }
                    public bool IsA(System.Type t)
                    {
                        // This is an exact type match against itself, `Metric` and `CMC` only.
                        if (t == typeof(TicketCompleted) || t == typeof(Metric) || t == typeof(CMC)) return true;
                        // Every type other than these three, and null, gives false.
                        return false;
                    }
                    /// <summary>
                    /// Returns a one-element list with a newly created object.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes()
                    {
                        // This returns a fresh object rather than `instance`.
                        ArrayList subtypes = new ArrayList(1);
                        subtypes.Add(new TicketCompleted());
                        return subtypes;
                    }

                    /// <summary>
                    /// A fresh list is built for each read, so callers do not share it.
                    /// </summary>
                    public ArrayList Leaves
                    {
                        get { return GetLeafSubtypes(); }
                    }
                    /// <summary>
                    /// Always an empty list for this leaf.
                    /// </summary>
                    public static ArrayList GetChildren()
                    {
                        return new ArrayList(0);
                    }

                    /// <summary>
                    /// Mirrors `GetChildren`, and each read is a new list.
                    /// </summary>
                    public ArrayList Children
                    {
                        get { return GetChildren(); }
                    }
                    #endregion

                    #region Constants
                    /// <summary>
                    /// This is initialized before `guid`, so the constructor must not read `guid`.
                    /// </summary>
                    public static TicketCompleted instance = new TicketCompleted();
                    /// <summary>
                    /// The parsed counterpart of `guidstring`.
                    /// </summary>
                    public static readonly Guid guid = new Guid("a06842e7-71a9-43a7-b3ec-5329ec23bbdd");
                    /// <summary>
                    /// Shared `Metric` parent identifier.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("cd311cdd-6953-4b82-a5ff-304646ecf311");
                    #endregion
                }
                #endregion

                #region Detail

                public partial class Detail : MasterType
                {
                    /// <summary>
                    /// The short name, also the final part of `fullName`.
                    /// </summary>
                    public const string name = "Detail";
                    /// <summary>
                    /// `Detail`'s children extend this path by one segment, for example
                    /// `Types.CMC.Metric.Detail.Zone`.
                    /// </summary>
                    public const string fullName = "Types.CMC.Metric.Detail";
                    public const string guidstring = "a25b98fb-c6fb-46e2-919c-5aeb20c602ea";
                    /// <summary>
                    /// Its own children restart their numbering at 1, so an ordinal identifies a
                    /// category only together with its parent.
                    /// </summary>
                    public const long ordinal = 7;
                    /// <summary>
                    /// "20018" must match the integer literal passed in `toString`.
                    /// </summary>
                    public const string resourceID = "20018";
                    /// <summary>
                    /// The private constructor keeps `instance` as the only `Detail` object.
                    /// </summary>
                    Detail() { }
                    /// <summary>
                    /// Gives the localized label through the static `toString`.
                    /// </summary>
                    public override string ToString()
                    {
                        return toString();
                    }
                    public static string toString()
                    {
                        // Resource 20018 resolved in the current locale.
                        return Localization.GetLocaleString(20018);
                    }
                    #region MasterType Implementation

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
                        get { return ordinal; }
                    }
                    /// <summary>
                    /// Returns `Metric`'s identifier. `Detail`'s children return `Detail`'s own
                    /// `guid` instead.
                    /// </summary>
                    public Guid ParentID
                    {
                        get { return parentID; }
                    }
                    public MasterType Parent
                    {
                        // Resolves `Metric` through `TypeFromID`, in the same way `Detail`'s
                        // siblings do.
                        get { return TypeFromID(parentID.ToString()); }
                    }
                    public string ResourceID
                    {
                        get { return resourceID; }
                    }
                    public bool IsA(System.Type t)
                    {
                        // This is an exact type match. Passing the type of one of `Detail`'s own
                        // children returns false here, because only the child checks upward.
                        if (t == typeof(Detail) || t == typeof(Metric) || t == typeof(CMC)) return true;
                        // Any other type ends here, including sibling categories under `Metric`
                        // and null.
                        return false;
                    }
                    /// <summary>
                    /// This flattens the tree. Each direct leaf child appears once, while `Value`
                    /// is replaced by its four leaves (`ID`, `DateTime`, `Float`, `Int`) and does
                    /// not appear itself. The entries are the shared `instance` objects, not new
                    /// ones.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes()
                    {
                        // The value 28 is only the starting capacity. The list ends up with 25
                        // entries, 21 direct leaves plus 4 under `Value`.
                        ArrayList subtypes = new ArrayList(28);
                        // Entries 0 to 20 follow the same order as in `GetChildren`, so index i
                        // names the same category in both lists for those indices.
                        subtypes.Add(MatQuantity.instance);
                        subtypes.Add(InchesCut1.instance);
                        subtypes.Add(PlungeCount1.instance);
                        subtypes.Add(InchesCut2.instance);
                        subtypes.Add(PlungeCount2.instance);
                        subtypes.Add(Zone.instance);
                        subtypes.Add(DesignID.instance);
                        // `Success` sits between `DesignID` and `StartTime` here and in
                        // `GetChildren`. Keep the two lists in the same order when inserting.
                        subtypes.Add(Success.instance);
                        subtypes.Add(StartTime.instance);
                        subtypes.Add(FinishTime.instance);
                        subtypes.Add(CuttingTime.instance);
                        subtypes.Add(PauseTime.instance);
                        subtypes.Add(BladeType.instance);
                        subtypes.Add(BladeChangeReason.instance);
                        subtypes.Add(BoundsTop.instance);
                        subtypes.Add(BoundsLeft.instance);
                        subtypes.Add(BoundsBottom.instance);
                        subtypes.Add(BoundsRight.instance);
                        subtypes.Add(FieldChangedID.instance);
                        subtypes.Add(OldValue.instance);
                        // The last direct leaf. After it come the four leaves of `Value`, at
                        // indices 21 to 24.
                        subtypes.Add(NewValue.instance);
                        // The entries from here on come from `Value`. If a leaf is added under
                        // `Value`, it has to be added here too, because nothing below iterates
                        // `Value`'s own leaves.
                        subtypes.Add(Value.ID.instance);
                        subtypes.Add(Value.DateTime.instance);
                        subtypes.Add(Value.Float.instance);
                        subtypes.Add(Value.Int.instance);
                        // Returns 25 shared objects, so comparing an element against a child's
                        // `instance` by reference does match.
                        return subtypes;
                    }

                    /// <summary>
                    /// This differs from a leaf's `Leaves`, which returns a fresh object. Here the
                    /// list holds the children's shared `instance` objects.
                    /// </summary>
                    public ArrayList Leaves
                    {
                        get { return GetLeafSubtypes(); }
                    }
                    /// <summary>
                    /// These are the direct children only, in ordinal order where shown. `Value`
                    /// appears as a single entry, unlike in `GetLeafSubtypes`.
                    /// </summary>
                    public static ArrayList GetChildren()
                    {
                        // The value 33 is only the starting capacity. The list holds 22 entries.
                        ArrayList subtypes = new ArrayList(33);
                        // Index 0 is `MatQuantity`, ordinal 1, and the order follows the
                        // children's ordinals as far as they are shown.
                        subtypes.Add(MatQuantity.instance);
                        subtypes.Add(InchesCut1.instance);
                        subtypes.Add(PlungeCount1.instance);
                        subtypes.Add(InchesCut2.instance);
                        subtypes.Add(PlungeCount2.instance);
                        subtypes.Add(Zone.instance);
                        subtypes.Add(DesignID.instance);
                        subtypes.Add(Success.instance);
                        subtypes.Add(StartTime.instance);
                        subtypes.Add(FinishTime.instance);
                        subtypes.Add(CuttingTime.instance);
                        subtypes.Add(PauseTime.instance);
                        subtypes.Add(BladeType.instance);
                        subtypes.Add(BladeChangeReason.instance);
                        subtypes.Add(BoundsTop.instance);
                        subtypes.Add(BoundsLeft.instance);
                        subtypes.Add(BoundsBottom.instance);
                        subtypes.Add(BoundsRight.instance);
                        subtypes.Add(FieldChangedID.instance);
                        subtypes.Add(OldValue.instance);
                        subtypes.Add(NewValue.instance);
                        // A branch category. Its leaves are listed separately in `GetLeafSubtypes`
                        // and are not expanded here.
                        subtypes.Add(Value.instance);
                        // Returns 22 entries: 21 leaves plus the `Value` branch at index 21.
                        return subtypes;
                    }

                    /// <summary>
                    /// The list is new on each read, but its elements are the shared `instance`
                    /// objects of the children.
                    /// </summary>
                    public ArrayList Children
                    {
                        // Each read calls `GetChildren`, so two reads give equal contents in
                        // distinct lists.
                        get { return GetChildren(); }
                    }
                    #endregion

                    #region Constants
                    /// <summary>
                    /// This is initialized before `guid`. `Leaves` and `Children` read the child
                    /// classes' `instance` fields, which are set by those classes' own static
                    /// initializers.
                    /// </summary>
                    public static Detail instance = new Detail();
                    /// <summary>
                    /// Parsed from the same text as `guidstring`. Every child of `Detail` uses this
                    /// value as its `parentID`.
                    /// </summary>
                    public static readonly Guid guid = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
                    /// <summary>
                    /// `Detail` itself sits under `Metric`. Its own children use `Detail`'s
                    /// identifier as their parent instead.
                    /// </summary>
                    public static readonly Guid parentID = new Guid("cd311cdd-6953-4b82-a5ff-304646ecf311");
                    #endregion

                    #region MatQuantity

                    /// <summary>
                    /// A leaf under `Detail`. Ordinals restart at 1 at this level.
                    /// </summary>
                    public class MatQuantity : MasterType
                    {
                        /// <summary>
                        /// The short name, also the final segment of `fullName`.
                        /// </summary>
                        public const string name = "MatQuantity";
                        /// <summary>
                        /// One level deeper than `Metric`'s direct children, so the path includes
                        /// `Detail`.
                        /// </summary>
                        public const string fullName = "Types.CMC.Metric.Detail.MatQuantity";
                        /// <summary>
                        /// Must stay identical to the literal parsed into `guid` below.
                        /// </summary>
                        public const string guidstring = "48cb7fe9-c616-441c-b0c4-d43fb867afa4";
                        /// <summary>
                        /// This is unique only among `Detail`'s children. It repeats ordinals used
                        /// at the `Metric` level.
                        /// </summary>
                        public const long ordinal = 1;
                        /// <summary>
                        /// "20031" must match the integer literal passed in `toString`.
                        /// </summary>
                        public const string resourceID = "20031";
                        /// <summary>
                        /// A private, empty constructor. The class holds no instance data, so every
                        /// object behaves the same.
                        /// </summary>
                        MatQuantity() { }
                        /// <summary>
                        /// String conversion yields the localized label for resource 20031.
                        /// </summary>
                        public override string ToString()
                        {
                            return toString();
                        }
                        public static string toString()
                        {
                            // Looked up on each call, following the current locale.
                            return Localization.GetLocaleString(20031);
                        }
                        #region MasterType Implementation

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
                        /// Returns the static `guid` parsed from the same text as `guidstring`.
                        /// </summary>
                        public Guid Guid
                        {
                            get { return guid; }
                        }
                        public long Ordinal
                        {
                            get { return ordinal; }
                        }
                        /// <summary>
                        /// Returns `Detail`'s identifier, not `Metric`'s.
                        /// </summary>
                        public Guid ParentID
                        {
                            get { return parentID; }
                        }
                        /// <summary>
                        /// Resolves `Detail` by passing this identifier's string form to
                        /// `TypeFromID`.
                        /// </summary>
                        public MasterType Parent
                        {
                            get { return TypeFromID(parentID.ToString()); }
                        }
                        public string ResourceID
                        {
                            get { return resourceID; }
                        }
                        public bool IsA(System.Type t)
                        {
                            // This checks all three ancestors explicitly, because `IsA` does not
                            // walk `Parent`.
                            if (t == typeof(MatQuantity) || t == typeof(Detail) || t == typeof(Metric) || t == typeof(CMC)) return true;
                            // False for every other type, including siblings such as `Zone`, and
                            // for null.
                            return false;
                        }
                        /// <summary>
                        /// Returns a one-element list with a new object.
                        /// </summary>
                        public static ArrayList GetLeafSubtypes()
                        {
                            ArrayList subtypes = new ArrayList(1);
                            // This returns a fresh object rather than `instance`, which
                            // `Detail.GetLeafSubtypes` uses instead.
                            subtypes.Add(new MatQuantity());
                            // The list holds one element, a new `MatQuantity`.
                            return subtypes;
                        }

                        /// <summary>
                        /// A new list and a new object on each read.
                        /// </summary>
                        public ArrayList Leaves
                        {
                            get { return GetLeafSubtypes(); }
                        }
                        /// <summary>
                        /// Empty: `MatQuantity` is a leaf under `Detail`.
                        /// </summary>
                        public static ArrayList GetChildren()
                        {
                            return new ArrayList(0);
                        }

                        /// <summary>
                        /// Each read returns a new empty list.
                        /// </summary>
                        public ArrayList Children
                        {
                            get { return GetChildren(); }
                        }
                        #endregion

                        #region Constants
                        /// <summary>
                        /// This is initialized before `guid`, so the constructor must not read
                        /// `guid`.
                        /// </summary>
                        public static MatQuantity instance = new MatQuantity();
                        /// <summary>
                        /// Parsed from the same text as `guidstring`.
                        /// </summary>
                        public static readonly Guid guid = new Guid("48cb7fe9-c616-441c-b0c4-d43fb867afa4");
                        /// <summary>
                        /// This matches `Detail.guid`. The children of `Detail` share this parent
                        /// identifier.
                        /// </summary>
                        public static readonly Guid parentID = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
                        #endregion
                    }
                    #endregion

                    #region InchesCut1

                    /// <summary>
                    /// A leaf under `Detail`, with ordinal 2.
                    /// </summary>
                    public class InchesCut1 : MasterType
                    {
                        /// <summary>
                        /// The short name, also the tail of `fullName`.
                        /// </summary>
                        public const string name = "InchesCut1";
                        /// <summary>
                        /// The nesting path includes `Detail`. It is a literal and must track the
                        /// class's position by hand.
                        /// </summary>
                        public const string fullName = "Types.CMC.Metric.Detail.InchesCut1";
                        public const string guidstring = "ec70a668-f21f-43a0-8b9a-9685b1421f37";
                        /// <summary>
                        /// Ordinal 2, following `MatQuantity` at 1.
                        /// </summary>
                        public const long ordinal = 2;
                        /// <summary>
                        /// "20029" must match the literal passed to `GetLocaleString`.
                        /// </summary>
                        public const string resourceID = "20029";
                        /// <summary>
                        /// A private constructor, so objects come only from `instance` and
                        /// `GetLeafSubtypes`.
                        /// </summary>
                        InchesCut1() { }
                        public override string ToString()
                        {
                            return toString();
                        }
                        public static string toString()
                        {
                            // The label is resolved for the current locale from resource 20029.
                            return Localization.GetLocaleString(20029);
                        }
                        #region MasterType Implementation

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
                            get { return ordinal; }
                        }
                        /// <summary>
                        /// Returns `Detail`'s identifier, shared by all of `Detail`'s children.
                        /// </summary>
                        public Guid ParentID
                        {
                            get { return parentID; }
                        }
                        /// <summary>
                        /// Looks up `Detail` through `TypeFromID` on each read.
                        /// </summary>
                        public MasterType Parent
                        {
                            get { return TypeFromID(parentID.ToString()); }
                        }
                        public string ResourceID
                        {
                            get { return resourceID; }
                        }
                        public bool IsA(System.Type t)
                        {
                            // This is an exact type match against itself and its three ancestors.
                            if (t == typeof(InchesCut1) || t == typeof(Detail) || t == typeof(Metric) || t == typeof(CMC)) return true;
                            // Reached for any type outside the four listed, and for null.
                            return false;
                        }
                        /// <summary>
                        /// Produces a one-element list holding a new object of this class.
                        /// </summary>
                        public static ArrayList GetLeafSubtypes()
                        {
                            ArrayList subtypes = new ArrayList(1);
                            // This returns a fresh object rather than `instance`.
                            subtypes.Add(new InchesCut1());
                            return subtypes;
                        }

                        /// <summary>
                        /// A fresh list is built on every read.
                        /// </summary>
                        public ArrayList Leaves
                        {
                            get { return GetLeafSubtypes(); }
                        }
                        /// <summary>
                        /// No children, so the list is empty.
                        /// </summary>
                        public static ArrayList GetChildren()
                        {
                            return new ArrayList(0);
                        }

                        public ArrayList Children
                        {
                            get { return GetChildren(); }
                        }
                        #endregion

                        #region Constants
                        /// <summary>
                        /// This is initialized before `guid`, so the constructor must not read
                        /// `guid`.
                        /// </summary>
                        public static InchesCut1 instance = new InchesCut1();
                        /// <summary>
                        /// Must parse to the same value as `guidstring`.
                        /// </summary>
                        public static readonly Guid guid = new Guid("ec70a668-f21f-43a0-8b9a-9685b1421f37");
                        /// <summary>
                        /// Matches `Detail.guid`, placing this category under `Detail`.
                        /// </summary>
                        public static readonly Guid parentID = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
                        #endregion
                    }
                    #endregion

                    #region PlungeCount1

                    /// <summary>
                    /// A leaf under `Detail`, with ordinal 3.
                    /// </summary>
                    public class PlungeCount1 : MasterType
                    {
                        /// <summary>
                        /// The short name, also the last part of `fullName`.
                        /// </summary>
                        public const string name = "PlungeCount1";
                        /// <summary>
                        /// A literal nesting path under `Detail`.
                        /// </summary>
                        public const string fullName = "Types.CMC.Metric.Detail.PlungeCount1";
                        public const string guidstring = "bfb744ae-759c-4f8d-b221-8cfe1a1af7ed";
                        /// <summary>
                        /// Ordinal 3 among `Detail`'s children.
                        /// </summary>
                        public const long ordinal = 3;
                        /// <summary>
                        /// "20035" has to stay in step with the integer in `toString`.
                        /// </summary>
                        public const string resourceID = "20035";
                        PlungeCount1() { }
                        public override string ToString()
                        {
                            return toString();
                        }
                        public static string toString()
                        {
                            // Resource 20035, resolved in the current locale.
                            return Localization.GetLocaleString(20035);
                        }
                        #region MasterType Implementation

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
                        /// Returns the constant 3, the same for every object.
                        /// </summary>
                        public long Ordinal
                        {
                            get { return ordinal; }
                        }
                        public Guid ParentID
                        {
                            get { return parentID; }
                        }
                        public MasterType Parent
                        {
                            // Resolves `Detail` through `TypeFromID` from the string form of
                            // `parentID`.
                            get { return TypeFromID(parentID.ToString()); }
                        }
                        public string ResourceID
                        {
                            get { return resourceID; }
                        }
                        public bool IsA(System.Type t)
                        {
                            // This is an exact type match against itself and its three ancestors.
                            if (t == typeof(PlungeCount1) || t == typeof(Detail) || t == typeof(Metric) || t == typeof(CMC)) return true;
                            // Every type other than the four listed, and null, returns false.
                            return false;
                        }
                        /// <summary>
                        /// A new one-element list holding a new object.
                        /// </summary>
                        public static ArrayList GetLeafSubtypes()
                        {
                            ArrayList subtypes = new ArrayList(1);
                            // This returns a fresh object rather than `instance`.
                            subtypes.Add(new PlungeCount1());
                            return subtypes;
                        }

                        /// <summary>
                        /// Each read produces a new list.
                        /// </summary>
                        public ArrayList Leaves
                        {
                            get { return GetLeafSubtypes(); }
                        }
                        public static ArrayList GetChildren()
                        {
                            return new ArrayList(0);
                        }

                        public ArrayList Children
                        {
                            get { return GetChildren(); }
                        }
                        #endregion

                        #region Constants
                        /// <summary>
                        /// This is initialized before `guid`, so the constructor must not read
                        /// `guid`.
                        /// </summary>
                        public static PlungeCount1 instance = new PlungeCount1();
                        /// <summary>
                        /// Parsed from the same text as `guidstring`.
                        /// </summary>
                        public static readonly Guid guid = new Guid("bfb744ae-759c-4f8d-b221-8cfe1a1af7ed");
                        /// <summary>
                        /// The identifier of `Detail`, shared with its siblings.
                        /// </summary>
                        public static readonly Guid parentID = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
                        #endregion
                    }
                    #endregion

                    #region InchesCut2

                    /// <summary>
                    /// A leaf under `Detail`, with ordinal 4.
                    /// </summary>
                    public class InchesCut2 : MasterType
                    {
                        /// <summary>
                        /// The short name, also the tail of `fullName`.
                        /// </summary>
                        public const string name = "InchesCut2";
                        /// <summary>
                        /// Path literal under `Detail`. Update it by hand if the class moves.
                        /// </summary>
                        public const string fullName = "Types.CMC.Metric.Detail.InchesCut2";
                        public const string guidstring = "d821d953-cd38-4fca-9eb8-059d77c3e8c2";
                        /// <summary>
                        /// Ordinal 4, following `PlungeCount1` at 3.
                        /// </summary>
                        public const long ordinal = 4;
                        /// <summary>
                        /// "20030" must match the integer literal in `toString`.
                        /// </summary>
                        public const string resourceID = "20030";
                        InchesCut2() { }
                        public override string ToString()
                        {
                            return toString();
                        }
                        public static string toString()
                        {
                            // The label for resource 20030 in the current locale.
                            return Localization.GetLocaleString(20030);
                        }
                        #region MasterType Implementation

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
                            get { return ordinal; }
                        }
                        public Guid ParentID
                        {
                            get { return parentID; }
                        }
                        /// <summary>
                        /// Resolves `Detail`, since `parentID` holds `Detail`'s identifier.
                        /// </summary>
                        public MasterType Parent
                        {
                            get { return TypeFromID(parentID.ToString()); }
                        }
                        public string ResourceID
                        {
                            get { return resourceID; }
                        }
                        public bool IsA(System.Type t)
                        {
                            // This is an exact type match against itself and its three ancestors.
                            if (t == typeof(InchesCut2) || t == typeof(Detail) || t == typeof(Metric) || t == typeof(CMC)) return true;
                            // Any other type, or null, returns false.
                            return false;
                        }
                        /// <summary>
                        /// Returns a one-element list with a fresh object.
                        /// </summary>
                        public static ArrayList GetLeafSubtypes()
                        {
                            ArrayList subtypes = new ArrayList(1);
                            // This returns a fresh object rather than `instance`.
                            subtypes.Add(new InchesCut2());
                            return subtypes;
                        }

                        /// <summary>
                        /// A new list is built for each read.
                        /// </summary>
                        public ArrayList Leaves
                        {
                            get { return GetLeafSubtypes(); }
                        }
                        public static ArrayList GetChildren()
                        {
                            return new ArrayList(0);
                        }

                        /// <summary>
                        /// A new empty list on each read.
                        /// </summary>
                        public ArrayList Children
                        {
                            get { return GetChildren(); }
                        }
                        #endregion

                        #region Constants
                        /// <summary>
                        /// This is initialized before `guid`, so the constructor must not read
                        /// `guid`.
                        /// </summary>
                        public static InchesCut2 instance = new InchesCut2();
                        /// <summary>
                        /// Must stay equal to the value held in `guidstring`.
                        /// </summary>
                        public static readonly Guid guid = new Guid("d821d953-cd38-4fca-9eb8-059d77c3e8c2");
                        /// <summary>
                        /// Shared `Detail` parent identifier.
                        /// </summary>
                        public static readonly Guid parentID = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
                        #endregion
                    }
                    #endregion

                    #region PlungeCount2

                    /// <summary>
                    /// A leaf under `Detail`, with ordinal 5.
                    /// </summary>
                    public class PlungeCount2 : MasterType
                    {
                        /// <summary>
                        /// The short name, also the final segment of `fullName`.
                        /// </summary>
                        public const string name = "PlungeCount2";
                        /// <summary>
                        /// A literal nesting path under `Detail`.
                        /// </summary>
                        public const string fullName = "Types.CMC.Metric.Detail.PlungeCount2";
                        public const string guidstring = "2629b235-fa59-47e0-a9d6-cebf7fcbe6dd";
                        /// <summary>
                        /// Ordinal 5, between `InchesCut2` at 4 and `Zone` at 6.
                        /// </summary>
                        public const long ordinal = 5;
                        /// <summary>
                        /// "20036" must match the literal passed in `toString`.
                        /// </summary>
                        public const string resourceID = "20036";
                        PlungeCount2() { }
                        public override string ToString()
                        {
                            return toString();
                        }
                        public static string toString()
                        {
                            // Resource 20036 resolved for the current locale.
                            return Localization.GetLocaleString(20036);
                        }
                        #region MasterType Implementation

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
                            get { return ordinal; }
                        }
                        /// <summary>
                        /// Returns `Detail`'s identifier.
                        /// </summary>
                        public Guid ParentID
                        {
                            get { return parentID; }
                        }
                        public MasterType Parent
                        {
                            get { return TypeFromID(parentID.ToString()); }
                        }
                        public string ResourceID
                        {
                            get { return resourceID; }
                        }
                        public bool IsA(System.Type t)
                        {
                            // This is an exact type match against itself and its three ancestors.
                            if (t == typeof(PlungeCount2) || t == typeof(Detail) || t == typeof(Metric) || t == typeof(CMC)) return true;
                            // False for every type outside the four listed, and for null.
                            return false;
                        }
                        /// <summary>
                        /// A one-element list holding a new object, not `instance`.
                        /// </summary>
                        public static ArrayList GetLeafSubtypes()
                        {
                            ArrayList subtypes = new ArrayList(1);
                            // This returns a fresh object rather than `instance`.
                            subtypes.Add(new PlungeCount2());
                            return subtypes;
                        }

                        /// <summary>
                        /// Each read builds a new list.
                        /// </summary>
                        public ArrayList Leaves
                        {
                            get { return GetLeafSubtypes(); }
                        }
                        public static ArrayList GetChildren()
                        {
                            return new ArrayList(0);
                        }

                        /// <summary>
                        /// An empty list on every read, because this category is a leaf.
                        /// </summary>
                        public ArrayList Children
                        {
                            get { return GetChildren(); }
                        }
                        #endregion

                        #region Constants
                        /// <summary>
                        /// This is initialized before `guid`, so the constructor must not read
                        /// `guid`.
                        /// </summary>
                        public static PlungeCount2 instance = new PlungeCount2();
                        /// <summary>
                        /// Parsed from the same text as `guidstring`.
                        /// </summary>
                        public static readonly Guid guid = new Guid("2629b235-fa59-47e0-a9d6-cebf7fcbe6dd");
                        /// <summary>
                        /// Places this category under `Detail`, like its siblings.
                        /// </summary>
                        public static readonly Guid parentID = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
                        #endregion
                    }
                    #endregion

                    #region Zone

                    /// <summary>
                    /// A leaf under `Detail`, with ordinal 6.
                    /// </summary>
                    public class Zone : MasterType
                    {
                        /// <summary>
                        /// The short name, also the tail of `fullName`.
                        /// </summary>
                        public const string name = "Zone";
                        /// <summary>
                        /// A literal nesting path under `Detail`.
                        /// </summary>
                        public const string fullName = "Types.CMC.Metric.Detail.Zone";
                        public const string guidstring = "8926f54f-43ae-4108-9c31-eb6f52b849cb";
                        /// <summary>
                        /// Ordinal 6, before `DesignID` at 7.
                        /// </summary>
                        public const long ordinal = 6;
                        /// <summary>
                        /// The resource number here lies outside the 20000 range used by its
                        /// siblings. It must still match the integer passed in `toString`.
                        /// </summary>
                        public const string resourceID = "18625";
                        /// <summary>
                        /// A private, empty constructor. The class has no instance state.
                        /// </summary>
                        Zone() { }
                        public override string ToString()
                        {
                            return toString();
                        }
                        public static string toString()
                        {
                            // Passes 18625, the same number that `resourceID` holds as text.
                            return Localization.GetLocaleString(18625);
                        }
                        #region MasterType Implementation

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
                            get { return ordinal; }
                        }
                        public Guid ParentID
                        {
                            get { return parentID; }
                        }
                        /// <summary>
                        /// Resolves `Detail` through `TypeFromID` on each read.
                        /// </summary>
                        public MasterType Parent
                        {
                            get { return TypeFromID(parentID.ToString()); }
                        }
                        public string ResourceID
                        {
                            get { return resourceID; }
                        }
                        public bool IsA(System.Type t)
                        {
                            // This is an exact type match against itself and its three ancestors.
                            if (t == typeof(Zone) || t == typeof(Detail) || t == typeof(Metric) || t == typeof(CMC)) return true;
                            // Any other type, or null, gives false.
                            return false;
                        }
                        /// <summary>
                        /// Returns a new object in a one-element list.
                        /// </summary>
                        public static ArrayList GetLeafSubtypes()
                        {
                            ArrayList subtypes = new ArrayList(1);
                            // This returns a fresh object rather than `instance`.
                            subtypes.Add(new Zone());
                            return subtypes;
                        }

                        public ArrayList Leaves
                        {
                            get { return GetLeafSubtypes(); }
                        }
                        public static ArrayList GetChildren()
                        {
                            return new ArrayList(0);
                        }

                        public ArrayList Children
                        {
                            get { return GetChildren(); }
                        }
                        #endregion

                        #region Constants
                        /// <summary>
                        /// This is initialized before `guid`, so the constructor must not read
                        /// `guid`.
                        /// </summary>
                        public static Zone instance = new Zone();
                        /// <summary>
                        /// Must parse to the same value as `guidstring`.
                        /// </summary>
                        public static readonly Guid guid = new Guid("8926f54f-43ae-4108-9c31-eb6f52b849cb");
                        /// <summary>
                        /// The shared `Detail` parent identifier.
                        /// </summary>
                        public static readonly Guid parentID = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
                        #endregion
                    }
                    #endregion

                    #region DesignID

                    public partial class DesignID : MasterType
                    {
                        /// <summary>
                        /// `DesignID` is partial. Its remaining members, including the `guid`,
                        /// `parentID` and `instance` fields that these properties and `Detail`'s
                        /// lists refer to, are declared in another part of the class.
                        /// </summary>
                        public const string name = "DesignID";
                        /// <summary>
                        /// The path places `DesignID` under `Detail`, one level below `Metric`.
                        /// </summary>
                        public const string fullName = "Types.CMC.Metric.Detail.DesignID";
                        /// <summary>
                        /// The text form of the identifier, returned by `GuidString`.
                        /// </summary>
                        public const string guidstring = "0ded598c-0416-4257-8f16-0b2428460178";
                        /// <summary>
                        /// This is ordinal 7 among `Detail`'s children, following `Zone` at 6.
                        /// </summary>
                        public const long ordinal = 7;
                        /// <summary>
                        /// This must name the same resource as the integer passed to
                        /// `GetLocaleString` in `toString`.
                        /// </summary>
                        public const string resourceID = "20026";
                        /// <summary>
                        /// Private, so only code inside `DesignID` can create objects of it.
                        /// </summary>
                        DesignID() { }
                        /// <summary>
                        /// String conversion returns the localized label through `toString`.
                        /// </summary>
                        public override string ToString()
                        {
                            return toString();
                        }
                        /// <summary>
                        /// Resource 20026, resolved in the current locale on each call.
                        /// </summary>
                        public static string toString()
                        {
                            return Localization.GetLocaleString(20026);
                        }
                        #region MasterType Implementation

                        /// <summary>
                        /// Each of these properties returns a constant or a static field, so the
                        /// values are the same on every object.
                        /// </summary>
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
                        /// Returns the static `guid` field rather than parsing `guidstring`.
                        /// </summary>
                        public Guid Guid
                        {
                            get { return guid; }
                        }
                        /// <summary>
                        /// Returns the constant 7.
                        /// </summary>
                        public long Ordinal
                        {
                            get { return ordinal; }
                        }
                        /// <summary>
                        /// Returns the static `parentID`. `Parent` below resolves whatever this
                        /// field holds.
                        /// </summary>
                        public Guid ParentID
                        {
                            get { return parentID; }
                        }
                        public MasterType Parent
                        {
                            // The parent is looked up from the string form of `parentID` on every
                            // access.
                            get { return TypeFromID(parentID.ToString()); }
                        }
                        /// <summary>
                        /// The resource number as a string, the same number that `toString` passes
                        /// as an integer.
                        /// </summary>
                        public string ResourceID
                        {
                            get { return resourceID; }
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion
            }
            #endregion
        }
        #endregion
    }
    #endregion
}
