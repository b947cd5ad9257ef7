/*
 * Defines a fixed tree of singleton type descriptors under Types. It covers ticket material
 * categories (moulding kinds, matboard parts, merchandise), units of measure, and update states.
 * Each node is a nested class deriving from MasterType that holds constant identity data (name,
 * dotted full name, GUID text, numeric resource ID, ordinal) and exposes it through instance
 * properties, so code holding a MasterType can read it without knowing the concrete class. The
 * tree is wired both ways: downward through GetChildren and GetLeafSubtypes lists of instances,
 * and upward through parentID GUIDs resolved by Types.TypeFromID, while IsA hard-codes each
 * ancestor chain as typeof checks. Display text comes from Localization, keyed by the parsed
 * resource ID.
 */
using System.Collections;

namespace Torriro.Common.Core;

public abstract partial class Types
{
    public partial class Ticket
    {
        public partial class MaterialCategory
        {
            public partial class Moulding
            {
                public partial class Fillet
                {
                    /// <summary>
                    /// A node with no children is its own only leaf, so the list holds one Fillet.
                    /// That object is built anew on each call and is not the shared instance, so
                    /// callers matching leaves should compare Guid or type rather than references.
                    /// </summary>
                    public static ArrayList GetLeafSubtypes()
                    {
                        return [new Fillet()];
                    }
                    /// <summary>
                    /// Leaves and Children call the static builders on every read, so each access
                    /// yields a fresh ArrayList that a caller may change without affecting later
                    /// reads or other callers.
                    /// </summary>
                    public ArrayList Leaves => GetLeafSubtypes();

                    /// <summary>
                    /// Returns an empty list rather than null, which marks this node as having no
                    /// children; callers can enumerate the result without a null check.
                    /// </summary>
                    public static ArrayList GetChildren()
                    {
                        return [];
                    }
                    public ArrayList Children => GetChildren();

                    /// <summary>
                    /// Shared singleton that a parent's lists hand out; the constructor is private,
                    /// so only this class can create further objects.
                    /// </summary>
                    public static Fillet
                        instance = new();

                    /// <summary>
                    /// parentID is the GUID that Parent passes to Types.TypeFromID; the three
                    /// moulding descriptors carry the same parentID value, matching their shared
                    /// enclosing Moulding class.
                    /// </summary>
                    public static readonly System.Guid
                        guid = new("60d7fff4-1915-41dc-b113-50359b0c55be"),
                        parentID = new("74abfb04-ca96-4158-89f5-715873d52543");
                }
                /// <summary>
                /// Leaf descriptor for one moulding kind; it derives directly from MasterType, so
                /// its place under Moulding, MaterialCategory and Ticket comes only from nesting
                /// and from IsA, not from C# inheritance.
                /// </summary>
                public class ReadyMade : MasterType
                {
                    /// <summary>
                    /// Constants let these values appear in switch labels and attribute arguments.
                    /// guidstring repeats the literal that guid parses, so the two must be edited
                    /// together or GuidString and Guid will disagree.
                    /// </summary>
                    public const string
                        name = "ReadyMade",
                        fullName = "Types.Ticket.MaterialCategory.Moulding.ReadyMade",
                        guidstring = "882759ab-0981-47c4-8d84-5c9dc67b509f",
                        resourceID = "20466";
                    /// <summary>
                    /// Ordinal 13 precedes Sectional at 14. Ordinals repeat elsewhere in Types
                    /// (UnitOfMeasure and Update both use 1), so only guid tells nodes apart.
                    /// </summary>
                    public const long
                        ordinal = 13;

                    /// <summary>
                    /// Private, so objects come only from the static instance field and from
                    /// GetLeafSubtypes inside this class.
                    /// </summary>
                    private ReadyMade() { }
                    /// <summary>
                    /// Delegates to the static toString so instance and static callers get the same
                    /// localized text.
                    /// </summary>
                    public override string ToString()
                    {
                        return toString();
                    }
                    /// <summary>
                    /// Parses the resource ID on each call; resourceID here is the digit-only
                    /// constant 20466, so int.Parse yields 20466, and the text lookup is left to
                    /// Localization.
                    /// </summary>
                    public static string toString()
                    {
                        return Localization.GetLocaleString(int.Parse(resourceID));
                    }
                    /// <summary>
                    /// These properties surface the static constants, letting code that holds only
                    /// a MasterType reference read this node's identity.
                    /// </summary>
                    public string Name => name;
                    public string FullName => fullName;
                    public string GuidString => guidstring;
                    public System.Guid Guid => guid;
                    public long Ordinal => ordinal;
                    public System.Guid ParentID => parentID;
                    /// <summary>
                    /// Resolved on every read by passing the parent GUID's string form to
                    /// Types.TypeFromID; no parent reference is cached. Guid.ToString gives
                    /// lowercase hyphenated text, the same form as the guidstring literals in this
                    /// tree.
                    /// </summary>
                    public MasterType Parent => Types.TypeFromID(parentID.ToString());
                    public string ResourceID => resourceID;

                    /// <summary>
                    /// Compares exact System.Type identity against this class and each enclosing
                    /// class up to Ticket. So ReadyMade.instance.IsA(typeof(Moulding)) is true,
                    /// while IsA(typeof(MasterType)) is false because MasterType is not listed.
                    /// </summary>
                    public bool IsA(System.Type t)
                    {
                        return t == typeof(ReadyMade)
                            || t == typeof(Moulding)
                            || t == typeof(MaterialCategory)
                            || t == typeof(Ticket);
                    }

                    public static ArrayList GetLeafSubtypes()
                    {
                        return [new ReadyMade()];
                    }
                    public ArrayList Leaves => GetLeafSubtypes();

                    public static ArrayList GetChildren()
                    {
                        return [];
                    }
                    public ArrayList Children => GetChildren();

                    /// <summary>
                    /// Static fields initialise in textual order, so instance is built before guid
                    /// and parentID are assigned; this is harmless because the empty constructor
                    /// reads nothing and the properties read the fields only when called.
                    /// </summary>
                    public static ReadyMade
                        instance = new();

                    public static readonly System.Guid
                        guid = new("882759ab-0981-47c4-8d84-5c9dc67b509f"),
                        parentID = new("74abfb04-ca96-4158-89f5-715873d52543");
                }
                /// <summary>
                /// Second moulding leaf on the same template as ReadyMade, with ordinal 14 and
                /// resource 20467.
                /// </summary>
                public class Sectional : MasterType
                {
                    public const string
                        name = "Sectional",
                        fullName = "Types.Ticket.MaterialCategory.Moulding.Sectional",
                        guidstring = "40bda2d2-ee42-48d7-981e-e4ac22f733c3",
                        resourceID = "20467";
                    public const long
                        ordinal = 14;

                    private Sectional() { }
                    public override string ToString()
                    {
                        return toString();
                    }
                    public static string toString()
                    {
                        return Localization.GetLocaleString(int.Parse(resourceID));
                    }
                    public string Name => name;
                    public string FullName => fullName;
                    public string GuidString => guidstring;
                    public System.Guid Guid => guid;
                    public long Ordinal => ordinal;
                    public System.Guid ParentID => parentID;
                    public MasterType Parent => Types.TypeFromID(parentID.ToString());
                    public string ResourceID => resourceID;

                    /// <summary>
                    /// Nothing derives this chain from the nesting: itself, Moulding,
                    /// MaterialCategory and Ticket are listed by hand, so moving the class or
                    /// adding a level means editing this list as well.
                    /// </summary>
                    public bool IsA(System.Type t)
                    {
                        return t == typeof(Sectional)
                            || t == typeof(Moulding)
                            || t == typeof(MaterialCategory)
                            || t == typeof(Ticket);
                    }

                    public static ArrayList GetLeafSubtypes()
                    {
                        return [new Sectional()];
                    }
                    public ArrayList Leaves => GetLeafSubtypes();

                    public static ArrayList GetChildren()
                    {
                        return [];
                    }
                    public ArrayList Children => GetChildren();

                    public static Sectional
                        instance = new();

                    public static readonly System.Guid
                        guid = new("40bda2d2-ee42-48d7-981e-e4ac22f733c3"),
                        parentID = new("74abfb04-ca96-4158-89f5-715873d52543");
                }
            }
            /// <summary>
            /// Interior node one level below MaterialCategory; it is a type in its own right and
            /// also groups the Mat and Fillet leaves nested inside it.
            /// </summary>
            public class Matboard : MasterType
            {
                public const string
                    name = "Matboard",
                    fullName = "Types.Ticket.MaterialCategory.Matboard",
                    guidstring = "f2d3f5da-51ab-48b4-a7db-c2cfe8db7b5b",
                    resourceID = "1071";
                public const long
                    ordinal = 20;

                private Matboard() { }
                public override string ToString()
                {
                    return toString();
                }
                public static string toString()
                {
                    return Localization.GetLocaleString(int.Parse(resourceID));
                }
                public string Name => name;
                public string FullName => fullName;
                public string GuidString => guidstring;
                public System.Guid Guid => guid;
                public long Ordinal => ordinal;
                public System.Guid ParentID => parentID;
                public MasterType Parent => Types.TypeFromID(parentID.ToString());
                public string ResourceID => resourceID;

                /// <summary>
                /// Lists only Matboard and its ancestors, not its children, so
                /// Matboard.instance.IsA(typeof(Mat)) is false while
                /// Mat.instance.IsA(typeof(Matboard)) is true.
                /// </summary>
                public bool IsA(System.Type t)
                {
                    return t == typeof(Matboard)
                        || t == typeof(MaterialCategory)
                        || t == typeof(Ticket);
                }

                /// <summary>
                /// Both children are leaves, so the leaf list and the child list hold the same two
                /// singletons. The bare name Fillet binds to the Fillet nested in Matboard, not to
                /// Moulding.Fillet, because a member type of the enclosing class is found before
                /// names further out.
                /// </summary>
                public static ArrayList GetLeafSubtypes()
                {
                    return [
                            Mat.instance,
                            Fillet.instance];
                }
                public ArrayList Leaves => GetLeafSubtypes();

                /// <summary>
                /// Returns the shared instances in the order Mat then Fillet, matching their
                /// ordinals 21 and 22.
                /// </summary>
                public static ArrayList GetChildren()
                {
                    return [
                            Mat.instance,
                            Fillet.instance];
                }
                public ArrayList Children => GetChildren();

                public static Matboard
                    instance = new();

                /// <summary>
                /// Matboard and Merchandise carry the same parentID value, matching their common
                /// enclosing MaterialCategory class.
                /// </summary>
                public static readonly System.Guid
                    guid = new("f2d3f5da-51ab-48b4-a7db-c2cfe8db7b5b"),
                    parentID = new("f71ccb5a-11b7-49d3-bee7-5e667dc25787");

                /// <summary>
                /// Leaf under Matboard. Its parentID equals Matboard.guid, so Mat.instance.Parent
                /// passes TypeFromID the text f2d3f5da-51ab-48b4-a7db-c2cfe8db7b5b, identical to
                /// Matboard.guidstring.
                /// </summary>
                public class Mat : MasterType
                {
                    public const string
                        name = "Mat",
                        fullName = "Types.Ticket.MaterialCategory.Matboard.Mat",
                        guidstring = "db013879-6ca7-4b83-ae25-8a2a23071d8b",
                        resourceID = "542";
                    public const long
                        ordinal = 21;

                    private Mat() { }
                    public override string ToString()
                    {
                        return toString();
                    }
                    public static string toString()
                    {
                        return Localization.GetLocaleString(int.Parse(resourceID));
                    }
                    public string Name => name;
                    public string FullName => fullName;
                    public string GuidString => guidstring;
                    public System.Guid Guid => guid;
                    public long Ordinal => ordinal;
                    public System.Guid ParentID => parentID;
                    public MasterType Parent => Types.TypeFromID(parentID.ToString());
                    public string ResourceID => resourceID;

                    /// <summary>
                    /// Four entries because Mat sits one level below Matboard; Moulding is absent
                    /// since Mat is not nested there.
                    /// </summary>
                    public bool IsA(System.Type t)
                    {
                        return t == typeof(Mat)
                            || t == typeof(Matboard)
                            || t == typeof(MaterialCategory)
                            || t == typeof(Ticket);
                    }

                    public static ArrayList GetLeafSubtypes()
                    {
                        return [new Mat()];
                    }
                    public ArrayList Leaves => GetLeafSubtypes();

                    public static ArrayList GetChildren()
                    {
                        return [];
                    }
                    public ArrayList Children => GetChildren();

                    public static Mat
                        instance = new();

                    public static readonly System.Guid
                        guid = new("db013879-6ca7-4b83-ae25-8a2a23071d8b"),
                        parentID = new("f2d3f5da-51ab-48b4-a7db-c2cfe8db7b5b");
                }
                /// <summary>
                /// A separate class from Moulding.Fillet despite the shared simple name, with its
                /// own GUID, ordinal 22 and resource 1378. Code outside Matboard reaches it as
                /// Matboard.Fillet.
                /// </summary>
                public class Fillet : MasterType
                {
                    public const string
                        name = "Fillet",
                        fullName = "Types.Ticket.MaterialCategory.Matboard.Fillet",
                        guidstring = "275e469d-bfc9-4a35-89cc-18b5b6447d5a",
                        resourceID = "1378";
                    public const long
                        ordinal = 22;

                    private Fillet() { }
                    public override string ToString()
                    {
                        return toString();
                    }
                    public static string toString()
                    {
                        return Localization.GetLocaleString(int.Parse(resourceID));
                    }
                    public string Name => name;
                    public string FullName => fullName;
                    public string GuidString => guidstring;
                    public System.Guid Guid => guid;
                    public long Ordinal => ordinal;
                    public System.Guid ParentID => parentID;
                    public MasterType Parent => Types.TypeFromID(parentID.ToString());
                    public string ResourceID => resourceID;

                    /// <summary>
                    /// Matches Matboard.Fillet's own ancestors; a check against Moulding returns
                    /// false even though Moulding also contains a class named Fillet.
                    /// </summary>
                    public bool IsA(System.Type t)
                    {
                        return t == typeof(Fillet)
                            || t == typeof(Matboard)
                            || t == typeof(MaterialCategory)
                            || t == typeof(Ticket);
                    }

                    public static ArrayList GetLeafSubtypes()
                    {
                        // The new Fillet here is the class being declared, Matboard.Fillet, so
                        // this list never holds a Moulding.Fillet.
                        return [new Fillet()];
                    }
                    public ArrayList Leaves => GetLeafSubtypes();

                    public static ArrayList GetChildren()
                    {
                        return [];
                    }
                    public ArrayList Children => GetChildren();

                    public static Fillet
                        instance = new();

                    public static readonly System.Guid
                        guid = new("275e469d-bfc9-4a35-89cc-18b5b6447d5a"),
                        parentID = new("f2d3f5da-51ab-48b4-a7db-c2cfe8db7b5b");
                }
            }
            /// <summary>
            /// Leaf placed directly under MaterialCategory with no grouping node, so its IsA chain
            /// has three entries and its ordinal 130 lies apart from the moulding (13, 14) and
            /// matboard (20 to 22) values.
            /// </summary>
            public class Merchandise : MasterType
            {
                public const string
                    name = "Merchandise",
                    fullName = "Types.Ticket.MaterialCategory.Merchandise",
                    guidstring = "ca77db10-a01c-4197-8b92-4da3efcab156",
                    resourceID = "7015";
                public const long
                    ordinal = 130;

                private Merchandise() { }
                public override string ToString()
                {
                    return toString();
                }
                public static string toString()
                {
                    return Localization.GetLocaleString(int.Parse(resourceID));
                }
                public string Name => name;
                public string FullName => fullName;
                public string GuidString => guidstring;
                public System.Guid Guid => guid;
                public long Ordinal => ordinal;
                public System.Guid ParentID => parentID;
                public MasterType Parent => Types.TypeFromID(parentID.ToString());
                public string ResourceID => resourceID;

                public bool IsA(System.Type t)
                {
                    return t == typeof(Merchandise)
                        || t == typeof(MaterialCategory)
                        || t == typeof(Ticket);
                }

                /// <summary>
                /// No children, so the leaf list is a single new Merchandise, separate from the
                /// shared instance.
                /// </summary>
                public static ArrayList GetLeafSubtypes()
                {
                    return [new Merchandise()];
                }
                public ArrayList Leaves => GetLeafSubtypes();

                public static ArrayList GetChildren()
                {
                    return [];
                }
                public ArrayList Children => GetChildren();

                public static Merchandise
                    instance = new();

                public static readonly System.Guid
                    guid = new("ca77db10-a01c-4197-8b92-4da3efcab156"),
                    parentID = new("f71ccb5a-11b7-49d3-bee7-5e667dc25787");
            }
        }
    }
    /// <summary>
    /// Root of a separate tree of measurement units, declared directly inside Types rather than
    /// under Ticket.
    /// </summary>
    public class UnitOfMeasure : MasterType
    {
        public const string
            name = "UnitOfMeasure",
            fullName = "Types.UnitOfMeasure",
            guidstring = "bef2a73b-7da3-4ee7-8992-fefdcfff8821",
            resourceID = "20473";
        public const long
            ordinal = 1;

        private UnitOfMeasure() { }
        public override string ToString()
        {
            return toString();
        }
        public static string toString()
        {
            return Localization.GetLocaleString(int.Parse(resourceID));
        }
        public string Name => name;
        public string FullName => fullName;
        public string GuidString => guidstring;
        public System.Guid Guid => guid;
        public long Ordinal => ordinal;
        public System.Guid ParentID => parentID;
        public MasterType Parent => Types.TypeFromID(parentID.ToString());
        public string ResourceID => resourceID;

        /// <summary>
        /// Only its own type matches, since no enclosing descriptor class sits above it; each unit
        /// adds UnitOfMeasure to its own IsA instead.
        /// </summary>
        public bool IsA(System.Type t)
        {
            return t == typeof(UnitOfMeasure);
        }

        /// <summary>
        /// Units are listed in ordinal order, Inches 0, Centimeters 1, Millimeters 2, so each
        /// unit's position in this list equals its ordinal.
        /// </summary>
        public static ArrayList GetLeafSubtypes()
        {
            return [
                    Inches.instance,
                    Centimeters.instance,
                    Millimeters.instance];
        }
        public ArrayList Leaves => GetLeafSubtypes();

        /// <summary>
        /// Same contents and order as GetLeafSubtypes because every unit is a leaf.
        /// </summary>
        public static ArrayList GetChildren()
        {
            return [
                    Inches.instance,
                    Centimeters.instance,
                    Millimeters.instance];
        }
        public ArrayList Children => GetChildren();

        public static UnitOfMeasure
            instance = new();

        /// <summary>
        /// Each unit's parentID repeats this guid literal, which is how Parent on a unit finds its
        /// way back to this node.
        /// </summary>
        public static readonly System.Guid
            guid = new("bef2a73b-7da3-4ee7-8992-fefdcfff8821"),
            parentID = System.Guid.Empty;

        /// <summary>
        /// Gathers the unit GUID strings as constants so they can be used where a compile-time
        /// value is needed, such as switch case labels or attribute arguments.
        /// </summary>
        public static class Strings
        {
            /// <summary>
            /// Each value is qualified with UnitOfMeasure because, inside Strings, the bare name
            /// Inches would refer to the constant being declared, a circular definition the
            /// compiler rejects.
            /// </summary>
            public const string
                Inches = UnitOfMeasure.Inches.guidstring,
                Centimeters = UnitOfMeasure.Centimeters.guidstring,
                Millimeters = UnitOfMeasure.Millimeters.guidstring;
        }

        /// <summary>
        /// Unit leaf; like its siblings it matches IsA only for itself and UnitOfMeasure.
        /// </summary>
        public class Inches : MasterType
        {
            public const string
                name = "Inches",
                fullName = "Types.UnitOfMeasure.Inches",
                guidstring = "28914a3f-9cb6-4790-a05c-019619357a9f",
                resourceID = "1195";
            /// <summary>
            /// Ordinal 0 makes Inches the first unit; Centimeters is 1 and Millimeters 2.
            /// </summary>
            public const long
                ordinal = 0;

            private Inches() { }
            public override string ToString()
            {
                return toString();
            }
            public static string toString()
            {
                // resourceID 1195 parses to 1195; the next two units use 1196 and 1197.
                return Localization.GetLocaleString(int.Parse(resourceID));
            }
            public string Name => name;
            public string FullName => fullName;
            public string GuidString => guidstring;
            public System.Guid Guid => guid;
            public long Ordinal => ordinal;
            public System.Guid ParentID => parentID;
            public MasterType Parent => Types.TypeFromID(parentID.ToString());
            public string ResourceID => resourceID;

            public bool IsA(System.Type t)
            {
                return t == typeof(Inches)
                    || t == typeof(UnitOfMeasure);
            }

            public static ArrayList GetLeafSubtypes()
            {
                return [new Inches()];
            }
            public ArrayList Leaves => GetLeafSubtypes();

            public static ArrayList GetChildren()
            {
                return [];
            }
            public ArrayList Children => GetChildren();

            public static Inches
                instance = new();

            public static readonly System.Guid
                guid = new("28914a3f-9cb6-4790-a05c-019619357a9f"),
                parentID = new("bef2a73b-7da3-4ee7-8992-fefdcfff8821");
        }
        /// <summary>
        /// Second unit, identical in shape to Inches apart from its constants and GUID literals.
        /// </summary>
        public class Centimeters : MasterType
        {
            public const string
                name = "Centimeters",
                fullName = "Types.UnitOfMeasure.Centimeters",
                guidstring = "a4d820bb-5476-4c56-99c4-9b36f32e0ae8",
                resourceID = "1196";
            public const long
                ordinal = 1;

            private Centimeters() { }
            public override string ToString()
            {
                return toString();
            }
            public static string toString()
            {
                return Localization.GetLocaleString(int.Parse(resourceID));
            }
            public string Name => name;
            public string FullName => fullName;
            public string GuidString => guidstring;
            public System.Guid Guid => guid;
            public long Ordinal => ordinal;
            public System.Guid ParentID => parentID;
            public MasterType Parent => Types.TypeFromID(parentID.ToString());
            public string ResourceID => resourceID;

            public bool IsA(System.Type t)
            {
                return t == typeof(Centimeters)
                    || t == typeof(UnitOfMeasure);
            }

            public static ArrayList GetLeafSubtypes()
            {
                return [new Centimeters()];
            }
            public ArrayList Leaves => GetLeafSubtypes();

            public static ArrayList GetChildren()
            {
                return [];
            }
            public ArrayList Children => GetChildren();

            public static Centimeters
                instance = new();

            public static readonly System.Guid
                guid = new("a4d820bb-5476-4c56-99c4-9b36f32e0ae8"),
                parentID = new("bef2a73b-7da3-4ee7-8992-fefdcfff8821");
        }
        /// <summary>
        /// Third unit; its ordinal 2 matches its position in both UnitOfMeasure lists.
        /// </summary>
        public class Millimeters : MasterType
        {
            public const string
                name = "Millimeters",
                fullName = "Types.UnitOfMeasure.Millimeters",
                guidstring = "c07874db-81c8-4489-849c-85ea3a6daf41",
                resourceID = "1197";
            public const long
                ordinal = 2;

            private Millimeters() { }
            public override string ToString()
            {
                return toString();
            }
            public static string toString()
            {
                return Localization.GetLocaleString(int.Parse(resourceID));
            }
            public string Name => name;
            public string FullName => fullName;
            public string GuidString => guidstring;
            public System.Guid Guid => guid;
            public long Ordinal => ordinal;
            public System.Guid ParentID => parentID;
            public MasterType Parent => Types.TypeFromID(parentID.ToString());
            public string ResourceID => resourceID;

            public bool IsA(System.Type t)
            {
                return t == typeof(Millimeters)
                    || t == typeof(UnitOfMeasure);
            }

            public static ArrayList GetLeafSubtypes()
            {
                return [new Millimeters()];
            }
            public ArrayList Leaves => GetLeafSubtypes();

            public static ArrayList GetChildren()
            {
                return [];
            }
            public ArrayList Children => GetChildren();

            /// <summary>
            /// This singleton, not the new object from GetLeafSubtypes, is the one UnitOfMeasure's
            /// lists return.
            /// </summary>
            public static Millimeters
                instance = new();

            public static readonly System.Guid
                guid = new("c07874db-81c8-4489-849c-85ea3a6daf41"),
                parentID = new("bef2a73b-7da3-4ee7-8992-fefdcfff8821");
        }
    }
    public partial class Update : MasterType
    {
        /// <summary>
        /// Root descriptor for update states, also declared directly in Types; its ordinal is 1
        /// like UnitOfMeasure, so ordinal alone does not tell the two roots apart.
        /// </summary>
        public const string
            name = "Update",
            fullName = "Types.Update",
            guidstring = "f450cb0c-8774-40cf-abd6-7ce61347a547",
            resourceID = "1452";
        public const long
            ordinal = 1;

        private Update() { }
        public override string ToString()
        {
            return toString();
        }
        public static string toString()
        {
            return Localization.GetLocaleString(int.Parse(resourceID));
        }
        public string Name => name;
        public string FullName => fullName;
        public string GuidString => guidstring;
        public System.Guid Guid => guid;
        public long Ordinal => ordinal;
        public System.Guid ParentID => parentID;
        public MasterType Parent => Types.TypeFromID(parentID.ToString());
        public string ResourceID => resourceID;

        /// <summary>
        /// Matches only Update itself; each state nested below adds Update to its own IsA.
        /// </summary>
        public bool IsA(System.Type t)
        {
            return t == typeof(Update);
        }

        /// <summary>
        /// Lists eight states in a fixed order. The three nested below carry ordinals 0, 1 and 2 in
        /// that same order, so a new state belongs at the same position in both lists.
        /// </summary>
        public static ArrayList GetLeafSubtypes()
        {
            return [
                    NoneAvailable.instance,
                    Available.instance,
                    Downloading.instance,
                    Downloaded.instance,
                    Installing.instance,
                    Completed.instance,
                    RequiredInstall.instance,
                    FreshInstall.instance];
        }
        public ArrayList Leaves => GetLeafSubtypes();

        /// <summary>
        /// Same contents and order as GetLeafSubtypes: the code treats each listed state as both a
        /// direct child and a leaf.
        /// </summary>
        public static ArrayList GetChildren()
        {
            return [
                    NoneAvailable.instance,
                    Available.instance,
                    Downloading.instance,
                    Downloaded.instance,
                    Installing.instance,
                    Completed.instance,
                    RequiredInstall.instance,
                    FreshInstall.instance];
        }
        public ArrayList Children => GetChildren();

        public static Update
            instance = new();

        public static readonly System.Guid
            guid = new("f450cb0c-8774-40cf-abd6-7ce61347a547"),
            parentID = System.Guid.Empty;

        /// <summary>
        /// State with ordinal 0 and resource 30001; its parentID equals Update.guid, so Parent asks
        /// TypeFromID for the Update node's GUID text.
        /// </summary>
        public class NoneAvailable : MasterType
        {
            public const string
                name = "NoneAvailable",
                fullName = "Types.Update.NoneAvailable",
                guidstring = "deb4dcf5-15c7-4d67-8384-ef5e69d5c0fb",
                resourceID = "30001";
            public const long
                ordinal = 0;

            private NoneAvailable() { }
            public override string ToString()
            {
                return toString();
            }
            public static string toString()
            {
                return Localization.GetLocaleString(int.Parse(resourceID));
            }
            public string Name => name;
            public string FullName => fullName;
            public string GuidString => guidstring;
            public System.Guid Guid => guid;
            public long Ordinal => ordinal;
            public System.Guid ParentID => parentID;
            public MasterType Parent => Types.TypeFromID(parentID.ToString());
            public string ResourceID => resourceID;

            /// <summary>
            /// Two entries only, since states sit one level under Update.
            /// </summary>
            public bool IsA(System.Type t)
            {
                return t == typeof(NoneAvailable)
                    || t == typeof(Update);
            }

            public static ArrayList GetLeafSubtypes()
            {
                return [new NoneAvailable()];
            }
            public ArrayList Leaves => GetLeafSubtypes();

            public static ArrayList GetChildren()
            {
                return [];
            }
            public ArrayList Children => GetChildren();

            public static NoneAvailable
                instance = new();

            public static readonly System.Guid
                guid = new("deb4dcf5-15c7-4d67-8384-ef5e69d5c0fb"),
                parentID = new("f450cb0c-8774-40cf-abd6-7ce61347a547");
        }
        /// <summary>
        /// State with ordinal 1 and resource 1410. Adding a state means copying this template and
        /// changing every literal, including parentID and the class named in IsA and in
        /// GetLeafSubtypes.
        /// </summary>
        public class Available : MasterType
        {
            public const string
                name = "Available",
                fullName = "Types.Update.Available",
                guidstring = "b16fd9fa-0d81-4acd-b326-916fc7ea9989",
                resourceID = "1410";
            public const long
                ordinal = 1;

            private Available() { }
            public override string ToString()
            {
                return toString();
            }
            public static string toString()
            {
                return Localization.GetLocaleString(int.Parse(resourceID));
            }
            public string Name => name;
            public string FullName => fullName;
            public string GuidString => guidstring;
            public System.Guid Guid => guid;
            public long Ordinal => ordinal;
            public System.Guid ParentID => parentID;
            public MasterType Parent => Types.TypeFromID(parentID.ToString());
            public string ResourceID => resourceID;

            public bool IsA(System.Type t)
            {
                return t == typeof(Available)
                    || t == typeof(Update);
            }

            public static ArrayList GetLeafSubtypes()
            {
                return [new Available()];
            }
            public ArrayList Leaves => GetLeafSubtypes();

            public static ArrayList GetChildren()
            {
                return [];
            }
            public ArrayList Children => GetChildren();

            public static Available
                instance = new();

            public static readonly System.Guid
                guid = new("b16fd9fa-0d81-4acd-b326-916fc7ea9989"),
                parentID = new("f450cb0c-8774-40cf-abd6-7ce61347a547");
        }
        /// <summary>
        /// State with ordinal 2, following Available in both of Update's lists.
        /// </summary>
        public class Downloading : MasterType
        {
            public const string
                name = "Downloading",
                fullName = "Types.Update.Downloading",
                guidstring = "54b3d6ba-d2d6-497a-8be1-8f025a4e1f94",
                resourceID = "30002";
            public const long
                ordinal = 2;

            private Downloading() { }
            public override string ToString()
            {
                return toString();
            }
            public static string toString()
            {
                return Localization.GetLocaleString(int.Parse(resourceID));
            }
            public string Name => name;
            public string FullName => fullName;
            public string GuidString => guidstring;
            public System.Guid Guid => guid;
            public long Ordinal => ordinal;
            public System.Guid ParentID => parentID;
            public MasterType Parent => Types.TypeFromID(parentID.ToString());
            public string ResourceID => resourceID;

            public bool IsA(System.Type t)
            {
                return t == typeof(Downloading)
                    || t == typeof(Update);
            }

            public static ArrayList GetLeafSubtypes()
            {
                return [new Downloading()];
            }
            public ArrayList Leaves => GetLeafSubtypes();

            public static ArrayList GetChildren()
            {
                return [];
            }
            public ArrayList Children => GetChildren();

            /// <summary>
            /// Update's lists return this singleton, while GetLeafSubtypes here returns a separate
            /// new Downloading each call.
            /// </summary>
            public static Downloading
                instance = new();

            public static readonly System.Guid
                guid = new("54b3d6ba-d2d6-497a-8be1-8f025a4e1f94"),
                parentID = new("f450cb0c-8774-40cf-abd6-7ce61347a547");
        }
    }
}
