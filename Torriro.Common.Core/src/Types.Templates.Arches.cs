/*
 * Defines a fixed set of template types as classes nested under
 * Types.Product.MatDesign.ProductID.Templates, each holding a hard-coded identity: a short name, a
 * dotted full name, a GUID, a numeric ordinal and a resource id used to fetch localized display
 * text. Each leaf class exposes these values both as constants or static fields and as instance
 * properties that return them. It keeps one shared static instance behind a private constructor
 * and resolves its parent on demand by passing its parentID string to Types.TypeFromID. IsA
 * compares the given Type against the class itself and the classes it is nested in.
 * GetLeafSubtypes and GetChildren build fresh lists on every call. The leaves that declare
 * parentID here all use the same value as Circuit, so they sit as siblings under one parent.
 */
using System;
using System.Collections;

namespace Torriro.Common.Core
{

    public abstract partial class Types
    {
        #region "Product Types"
        public partial class Product : MasterType
        {
            public partial class MatDesign : MasterType
            {
                public partial class ProductID : MasterType
                {
                    public partial class Templates : MasterType
                    {
                        public partial class Circuit : MasterType
                        {
                            /// <summary>
                            /// Single shared Circuit object created during static initialization.
                            /// Static initializers run in textual order, so guid and parentID below
                            /// are not yet assigned while this object is being constructed.
                            /// </summary>
                            public static Types.Product.MatDesign.ProductID.Templates.Circuit instance = new Types.Product.MatDesign.ProductID.Templates.Circuit();
                            /// <summary>
                            /// Circuit's fixed identity, parsed from the literal once; being
                            /// readonly, it cannot be reassigned after static initialization.
                            /// </summary>
                            public static readonly Guid guid = new Guid("524f71c0-c3dc-484c-9997-a1f1a5d95309");
                            /// <summary>
                            /// GUID of the parent type. The template leaves below use the same
                            /// value, so Circuit and they resolve to one common parent.
                            /// </summary>
                            public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
                        }
                        /// <summary>
                        /// Leaf template type with no nested subtypes. The private constructor
                        /// means new objects come only from inside the class: the static instance
                        /// and the object built in GetLeafSubtypes.
                        /// </summary>
                        public class Pointy : MasterType
                        {
                            // provide properties for compabilitiy
                            public const string name = "Pointy";
                            /// <summary>
                            /// Dotted path that mirrors where this class is nested under Types. It
                            /// is a plain constant, not computed from the type at run time, so
                            /// renaming or moving the class leaves this string unchanged.
                            /// </summary>
                            public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Pointy";
                            /// <summary>
                            /// Text form of the static guid field. Both must hold the same value,
                            /// because GuidString returns this constant while Guid returns the
                            /// parsed field.
                            /// </summary>
                            public const string guidstring = "e240bb62-fa62-4d4d-ae22-c876da5cc34e";
                            /// <summary>
                            /// Ordinal 213 and resourceID "2125". The number 2125 is also passed as
                            /// an integer to GetLocaleString in toString, so the two must change
                            /// together. Const values are copied into any assembly that references
                            /// them, so changing one means rebuilding those callers.
                            /// </summary>
                            public const long ordinal = 213; public const string resourceID = "2125";
                            /// <summary>
                            /// Does no work, so building the static instance does not depend on the
                            /// order in which the static fields are initialized.
                            /// </summary>
                            private Pointy()
                            {
                            }
                            /// <summary>
                            /// Returns the localized display text rather than the fixed Name, by
                            /// delegating to the static toString, so the same text is available
                            /// with or without an instance.
                            /// </summary>
                            public override string ToString()
                            {
                                return toString();
                            }
                            /// <summary>
                            /// Looks up resource 2125 through Localization.GetLocaleString on every
                            /// call. Nothing is cached here, so the text follows whatever locale
                            /// that lookup uses at the moment of the call.
                            /// </summary>
                            public static string toString()
                            {
                                return Localization.GetLocaleString(2125);
                            }
                            /// <summary>
                            /// The instance properties from here through ResourceID return the
                            /// class constants and static fields unchanged, so code holding a
                            /// Pointy object can read its identity without naming the constants.
                            /// </summary>
                            public string Name { get { return name; } }
                            public string FullName { get { return fullName; } }
                            public string GuidString { get { return guidstring; } }
                            /// <summary>
                            /// Returns the parsed static guid, which must agree with guidstring
                            /// returned by GuidString.
                            /// </summary>
                            public Guid Guid { get { return guid; } }
                            public long Ordinal { get { return ordinal; } }
                            public Guid ParentID { get { return parentID; } }
                            /// <summary>
                            /// Parent is not stored. Each read turns parentID into its string form
                            /// and asks Types.TypeFromID for the matching type, so the result and
                            /// its cost depend entirely on that lookup.
                            /// </summary>
                            public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                            public string ResourceID { get { return resourceID; } }
                            /// <summary>
                            /// Exact type comparison only. It returns true for Pointy and for
                            /// Templates, ProductID, MatDesign and Product, the classes it is
                            /// nested in, and false for anything else, including MasterType,
                            /// Circuit and sibling templates. For example,
                            /// IsA(typeof(Types.Product.MatDesign)) is true and
                            /// IsA(typeof(Types.Product.MatDesign.ProductID.Templates.Circuit)) is
                            /// false. A null argument yields false, since every comparison fails.
                            /// </summary>
                            public bool IsA(Type t)
                            {
                                return
                                t == typeof(Types.Product.MatDesign.ProductID.Templates.Pointy)
                                || t == typeof(Types.Product.MatDesign.ProductID.Templates)
                                || t == typeof(Types.Product.MatDesign.ProductID)
                                || t == typeof(Types.Product.MatDesign)
                                || t == typeof(Types.Product);
                            }
                            /// <summary>
                            /// Returns a new ArrayList holding one newly constructed Pointy, which
                            /// is a different object from the static instance. A reference
                            /// comparison between that element and instance is therefore false, and
                            /// the caller may change the list without affecting later calls.
                            /// </summary>
                            public static ArrayList GetLeafSubtypes()
                            {
                                // the types from this class with no subclasses            
                                return new ArrayList
        {
          new Pointy()
        };
                            }
                            /// <summary>
                            /// Calls GetLeafSubtypes on each read, so every access allocates a new
                            /// list and a new Pointy.
                            /// </summary>
                            public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                            /// <summary>
                            /// Returns a new empty list every time, because Pointy has no nested
                            /// subtypes. A walk down the type tree ends at this class.
                            /// </summary>
                            public static ArrayList GetChildren()
                            {
                                return new ArrayList
        {
        };
                            }
                            /// <summary>
                            /// Each read delegates to GetChildren and so gets its own empty list.
                            /// </summary>
                            public ArrayList Children { get { return GetChildren(); } }
                            /// <summary>
                            /// Built during static initialization, before guid and parentID on the
                            /// next lines are assigned. This is harmless only while the constructor
                            /// reads neither field. The field is not readonly, so any code can
                            /// replace the shared object.
                            /// </summary>
                            public static Types.Product.MatDesign.ProductID.Templates.Pointy instance = new Types.Product.MatDesign.ProductID.Templates.Pointy();
                            /// <summary>
                            /// Must match the guidstring constant above.
                            /// </summary>
                            public static readonly Guid guid = new Guid("e240bb62-fa62-4d4d-ae22-c876da5cc34e");
                            /// <summary>
                            /// Same parent GUID as Circuit and the other templates, so Parent
                            /// resolves all of them to one type.
                            /// </summary>
                            public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
                        }
                        /// <summary>
                        /// Follows the same pattern as Pointy, with its own identity values;
                        /// ordinal 214 comes right after Pointy's 213.
                        /// </summary>
                        public class AngleArray : MasterType
                        {
                            // provide properties for compabilitiy
                            public const string name = "AngleArray";
                            public const string fullName = "Types.Product.MatDesign.ProductID.Templates.AngleArray";
                            /// <summary>
                            /// Must equal the literal parsed into the static guid field at the end
                            /// of this class.
                            /// </summary>
                            public const string guidstring = "797e7a04-07ad-40c2-ae77-af43824641cc";
                            /// <summary>
                            /// resourceID "2157" matches the integer 2157 that toString passes to
                            /// GetLocaleString; changing one without the other splits the two.
                            /// </summary>
                            public const long ordinal = 214; public const string resourceID = "2157";
                            private AngleArray()
                            {
                            }
                            public override string ToString()
                            {
                                return toString();
                            }
                            public static string toString()
                            {
                                // Fetches resource 2157 on every call; no value is kept between
                                // calls.
                                return Localization.GetLocaleString(2157);
                            }
                            public string Name { get { return name; } }
                            public string FullName { get { return fullName; } }
                            public string GuidString { get { return guidstring; } }
                            public Guid Guid { get { return guid; } }
                            public long Ordinal { get { return ordinal; } }
                            public Guid ParentID { get { return parentID; } }
                            /// <summary>
                            /// Resolved through Types.TypeFromID on each read, just as for the
                            /// other templates.
                            /// </summary>
                            public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                            public string ResourceID { get { return resourceID; } }
                            /// <summary>
                            /// Exact-match check with AngleArray in place of Pointy. A sibling such
                            /// as typeof(Pointy) returns false even though both share the same
                            /// parent.
                            /// </summary>
                            public bool IsA(Type t)
                            {
                                return
                                t == typeof(Types.Product.MatDesign.ProductID.Templates.AngleArray)
                                || t == typeof(Types.Product.MatDesign.ProductID.Templates)
                                || t == typeof(Types.Product.MatDesign.ProductID)
                                || t == typeof(Types.Product.MatDesign)
                                || t == typeof(Types.Product);
                            }
                            /// <summary>
                            /// One new AngleArray per call, separate from the static instance.
                            /// </summary>
                            public static ArrayList GetLeafSubtypes()
                            {
                                // the types from this class with no subclasses            
                                return new ArrayList
        {
          new AngleArray()
        };
                            }
                            public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                            /// <summary>
                            /// Always empty, because AngleArray has no nested subtypes.
                            /// </summary>
                            public static ArrayList GetChildren()
                            {
                                return new ArrayList
        {
        };
                            }
                            public ArrayList Children { get { return GetChildren(); } }
                            /// <summary>
                            /// Created before guid and parentID below are set; the empty private
                            /// constructor keeps that order harmless.
                            /// </summary>
                            public static Types.Product.MatDesign.ProductID.Templates.AngleArray instance = new Types.Product.MatDesign.ProductID.Templates.AngleArray();
                            public static readonly Guid guid = new Guid("797e7a04-07ad-40c2-ae77-af43824641cc");
                            public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
                        }
                        /// <summary>
                        /// From this class on, ordinals restart at 301 and rise by one per class
                        /// through Palisades at 311. The gap after AngleArray's 214 comes from the
                        /// constants alone; nothing here computes it.
                        /// </summary>
                        public class Archway : MasterType
                        {
                            // provide properties for compabilitiy
                            public const string name = "Archway";
                            public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Archway";
                            public const string guidstring = "2b91f81a-5c81-43bb-90ca-d9ae252d2a02";
                            /// <summary>
                            /// resourceID "2012" pairs with the 2012 passed to GetLocaleString in
                            /// toString.
                            /// </summary>
                            public const long ordinal = 301; public const string resourceID = "2012";
                            private Archway()
                            {
                            }
                            public override string ToString()
                            {
                                return toString();
                            }
                            public static string toString()
                            {
                                // Localized text for resource 2012, looked up on each call.
                                return Localization.GetLocaleString(2012);
                            }
                            public string Name { get { return name; } }
                            public string FullName { get { return fullName; } }
                            public string GuidString { get { return guidstring; } }
                            public Guid Guid { get { return guid; } }
                            public long Ordinal { get { return ordinal; } }
                            public Guid ParentID { get { return parentID; } }
                            /// <summary>
                            /// Each read asks Types.TypeFromID to resolve the shared parentID
                            /// string.
                            /// </summary>
                            public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                            public string ResourceID { get { return resourceID; } }
                            /// <summary>
                            /// True for Archway and its enclosing classes only. Types in other
                            /// branches, and the base MasterType, return false.
                            /// </summary>
                            public bool IsA(Type t)
                            {
                                return
                                t == typeof(Types.Product.MatDesign.ProductID.Templates.Archway)
                                || t == typeof(Types.Product.MatDesign.ProductID.Templates)
                                || t == typeof(Types.Product.MatDesign.ProductID)
                                || t == typeof(Types.Product.MatDesign)
                                || t == typeof(Types.Product);
                            }
                            /// <summary>
                            /// A fresh list holding a fresh Archway on each call.
                            /// </summary>
                            public static ArrayList GetLeafSubtypes()
                            {
                                // the types from this class with no subclasses            
                                return new ArrayList
        {
          new Archway()
        };
                            }
                            public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                            /// <summary>
                            /// Empty list on every call, so Archway has no children to visit.
                            /// </summary>
                            public static ArrayList GetChildren()
                            {
                                return new ArrayList
        {
        };
                            }
                            public ArrayList Children { get { return GetChildren(); } }
                            /// <summary>
                            /// Shared Archway object. Being non-readonly, it can be reassigned by
                            /// any code that sees this public field.
                            /// </summary>
                            public static Types.Product.MatDesign.ProductID.Templates.Archway instance = new Types.Product.MatDesign.ProductID.Templates.Archway();
                            public static readonly Guid guid = new Guid("2b91f81a-5c81-43bb-90ca-d9ae252d2a02");
                            public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
                        }
                        /// <summary>
                        /// Same pattern as the templates above, with ordinal 302 and resource 2135.
                        /// </summary>
                        public class Roman : MasterType
                        {
                            // provide properties for compabilitiy
                            public const string name = "Roman";
                            public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Roman";
                            public const string guidstring = "96160e2f-be61-4167-89e6-53957219c64e";
                            /// <summary>
                            /// The 2135 here must stay equal to the integer passed to
                            /// GetLocaleString below.
                            /// </summary>
                            public const long ordinal = 302; public const string resourceID = "2135";
                            private Roman()
                            {
                            }
                            public override string ToString()
                            {
                                return toString();
                            }
                            public static string toString()
                            {
                                // Fetches resource 2135; the returned text is whatever that lookup
                                // gives for the current locale.
                                return Localization.GetLocaleString(2135);
                            }
                            public string Name { get { return name; } }
                            public string FullName { get { return fullName; } }
                            public string GuidString { get { return guidstring; } }
                            public Guid Guid { get { return guid; } }
                            public long Ordinal { get { return ordinal; } }
                            public Guid ParentID { get { return parentID; } }
                            public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                            public string ResourceID { get { return resourceID; } }
                            /// <summary>
                            /// Exact-type test against Roman and its enclosing classes only.
                            /// </summary>
                            public bool IsA(Type t)
                            {
                                return
                                t == typeof(Types.Product.MatDesign.ProductID.Templates.Roman)
                                || t == typeof(Types.Product.MatDesign.ProductID.Templates)
                                || t == typeof(Types.Product.MatDesign.ProductID)
                                || t == typeof(Types.Product.MatDesign)
                                || t == typeof(Types.Product);
                            }
                            /// <summary>
                            /// Returns a newly built Roman, not the shared instance.
                            /// </summary>
                            public static ArrayList GetLeafSubtypes()
                            {
                                // the types from this class with no subclasses            
                                return new ArrayList
        {
          new Roman()
        };
                            }
                            public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                            public static ArrayList GetChildren()
                            {
                                return new ArrayList
        {
        };
                            }
                            public ArrayList Children { get { return GetChildren(); } }
                            /// <summary>
                            /// Static initializers run in textual order, so this object exists
                            /// before guid and parentID are assigned.
                            /// </summary>
                            public static Types.Product.MatDesign.ProductID.Templates.Roman instance = new Types.Product.MatDesign.ProductID.Templates.Roman();
                            public static readonly Guid guid = new Guid("96160e2f-be61-4167-89e6-53957219c64e");
                            public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
                        }
                        /// <summary>
                        /// Template with ordinal 303 and resource 2049, built like the others in
                        /// this file.
                        /// </summary>
                        public class Gothic : MasterType
                        {
                            // provide properties for compabilitiy
                            public const string name = "Gothic";
                            public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Gothic";
                            public const string guidstring = "582629e4-82b4-4ab9-866a-ecbe861253ea";
                            /// <summary>
                            /// resourceID "2049" must agree with the literal 2049 in toString.
                            /// </summary>
                            public const long ordinal = 303; public const string resourceID = "2049";
                            private Gothic()
                            {
                            }
                            public override string ToString()
                            {
                                return toString();
                            }
                            public static string toString()
                            {
                                // Fetches resource 2049 fresh on each call.
                                return Localization.GetLocaleString(2049);
                            }
                            public string Name { get { return name; } }
                            public string FullName { get { return fullName; } }
                            public string GuidString { get { return guidstring; } }
                            public Guid Guid { get { return guid; } }
                            public long Ordinal { get { return ordinal; } }
                            public Guid ParentID { get { return parentID; } }
                            /// <summary>
                            /// No cached parent; the lookup runs on every read.
                            /// </summary>
                            public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                            public string ResourceID { get { return resourceID; } }
                            /// <summary>
                            /// Matches only Gothic, Templates, ProductID, MatDesign and Product by
                            /// exact type.
                            /// </summary>
                            public bool IsA(Type t)
                            {
                                return
                                t == typeof(Types.Product.MatDesign.ProductID.Templates.Gothic)
                                || t == typeof(Types.Product.MatDesign.ProductID.Templates)
                                || t == typeof(Types.Product.MatDesign.ProductID)
                                || t == typeof(Types.Product.MatDesign)
                                || t == typeof(Types.Product);
                            }
                            /// <summary>
                            /// One new Gothic per call in a new list.
                            /// </summary>
                            public static ArrayList GetLeafSubtypes()
                            {
                                // the types from this class with no subclasses            
                                return new ArrayList
        {
          new Gothic()
        };
                            }
                            public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                            /// <summary>
                            /// Always an empty new list.
                            /// </summary>
                            public static ArrayList GetChildren()
                            {
                                return new ArrayList
        {
        };
                            }
                            public ArrayList Children { get { return GetChildren(); } }
                            /// <summary>
                            /// Shared Gothic object, created during static initialization before
                            /// guid and parentID.
                            /// </summary>
                            public static Types.Product.MatDesign.ProductID.Templates.Gothic instance = new Types.Product.MatDesign.ProductID.Templates.Gothic();
                            public static readonly Guid guid = new Guid("582629e4-82b4-4ab9-866a-ecbe861253ea");
                            public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
                        }
                        /// <summary>
                        /// Template with ordinal 304 and resource 2020.
                        /// </summary>
                        public class Cathedral : MasterType
                        {
                            // provide properties for compabilitiy
                            public const string name = "Cathedral";
                            public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Cathedral";
                            public const string guidstring = "3e2de586-6928-4e94-bbbc-007396dc243b";
                            /// <summary>
                            /// resourceID "2020" pairs with GetLocaleString(2020) in toString.
                            /// </summary>
                            public const long ordinal = 304; public const string resourceID = "2020";
                            private Cathedral()
                            {
                            }
                            public override string ToString()
                            {
                                return toString();
                            }
                            public static string toString()
                            {
                                // Fetches resource 2020 on each call.
                                return Localization.GetLocaleString(2020);
                            }
                            public string Name { get { return name; } }
                            public string FullName { get { return fullName; } }
                            public string GuidString { get { return guidstring; } }
                            public Guid Guid { get { return guid; } }
                            public long Ordinal { get { return ordinal; } }
                            public Guid ParentID { get { return parentID; } }
                            public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                            public string ResourceID { get { return resourceID; } }
                            /// <summary>
                            /// Returns false for sibling templates such as CathedralRC, even though
                            /// both share a parent; only exact type matches count.
                            /// </summary>
                            public bool IsA(Type t)
                            {
                                return
                                t == typeof(Types.Product.MatDesign.ProductID.Templates.Cathedral)
                                || t == typeof(Types.Product.MatDesign.ProductID.Templates)
                                || t == typeof(Types.Product.MatDesign.ProductID)
                                || t == typeof(Types.Product.MatDesign)
                                || t == typeof(Types.Product);
                            }
                            /// <summary>
                            /// Fresh list with one fresh Cathedral, separate from instance.
                            /// </summary>
                            public static ArrayList GetLeafSubtypes()
                            {
                                // the types from this class with no subclasses            
                                return new ArrayList
        {
          new Cathedral()
        };
                            }
                            public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                            public static ArrayList GetChildren()
                            {
                                return new ArrayList
        {
        };
                            }
                            public ArrayList Children { get { return GetChildren(); } }
                            /// <summary>
                            /// Shared Cathedral object; it can be replaced by any code, since the
                            /// field is not readonly.
                            /// </summary>
                            public static Types.Product.MatDesign.ProductID.Templates.Cathedral instance = new Types.Product.MatDesign.ProductID.Templates.Cathedral();
                            public static readonly Guid guid = new Guid("3e2de586-6928-4e94-bbbc-007396dc243b");
                            public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
                        }
                        /// <summary>
                        /// Template with ordinal 305 and resource 2019, built like its siblings.
                        /// </summary>
                        public class CathNotch : MasterType
                        {
                            // provide properties for compabilitiy
                            public const string name = "CathNotch";
                            public const string fullName = "Types.Product.MatDesign.ProductID.Templates.CathNotch";
                            public const string guidstring = "2e2d94a4-e6a4-4ee1-8aa5-1ebf737e4e33";
                            /// <summary>
                            /// resourceID "2019" must equal the literal passed to GetLocaleString
                            /// below.
                            /// </summary>
                            public const long ordinal = 305; public const string resourceID = "2019";
                            private CathNotch()
                            {
                            }
                            public override string ToString()
                            {
                                return toString();
                            }
                            public static string toString()
                            {
                                // Fetches resource 2019 on every call.
                                return Localization.GetLocaleString(2019);
                            }
                            public string Name { get { return name; } }
                            public string FullName { get { return fullName; } }
                            public string GuidString { get { return guidstring; } }
                            public Guid Guid { get { return guid; } }
                            public long Ordinal { get { return ordinal; } }
                            public Guid ParentID { get { return parentID; } }
                            public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                            public string ResourceID { get { return resourceID; } }
                            /// <summary>
                            /// Exact-type check for CathNotch and the classes it is nested in.
                            /// </summary>
                            public bool IsA(Type t)
                            {
                                return
                                t == typeof(Types.Product.MatDesign.ProductID.Templates.CathNotch)
                                || t == typeof(Types.Product.MatDesign.ProductID.Templates)
                                || t == typeof(Types.Product.MatDesign.ProductID)
                                || t == typeof(Types.Product.MatDesign)
                                || t == typeof(Types.Product);
                            }
                            /// <summary>
                            /// New CathNotch each call, not the shared instance.
                            /// </summary>
                            public static ArrayList GetLeafSubtypes()
                            {
                                // the types from this class with no subclasses            
                                return new ArrayList
        {
          new CathNotch()
        };
                            }
                            public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                            public static ArrayList GetChildren()
                            {
                                return new ArrayList
        {
        };
                            }
                            public ArrayList Children { get { return GetChildren(); } }
                            /// <summary>
                            /// Created before guid and parentID on the following lines are
                            /// assigned.
                            /// </summary>
                            public static Types.Product.MatDesign.ProductID.Templates.CathNotch instance = new Types.Product.MatDesign.ProductID.Templates.CathNotch();
                            public static readonly Guid guid = new Guid("2e2d94a4-e6a4-4ee1-8aa5-1ebf737e4e33");
                            public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
                        }
                        /// <summary>
                        /// Template with ordinal 306 and resource 2096.
                        /// </summary>
                        public class OrientDome : MasterType
                        {
                            // provide properties for compabilitiy
                            public const string name = "OrientDome";
                            public const string fullName = "Types.Product.MatDesign.ProductID.Templates.OrientDome";
                            public const string guidstring = "5d105df7-81df-4425-aa6f-ea20504dac50";
                            /// <summary>
                            /// resourceID "2096" pairs with GetLocaleString(2096) in toString.
                            /// </summary>
                            public const long ordinal = 306; public const string resourceID = "2096";
                            private OrientDome()
                            {
                            }
                            public override string ToString()
                            {
                                return toString();
                            }
                            public static string toString()
                            {
                                // Fetches resource 2096 each call.
                                return Localization.GetLocaleString(2096);
                            }
                            public string Name { get { return name; } }
                            public string FullName { get { return fullName; } }
                            public string GuidString { get { return guidstring; } }
                            public Guid Guid { get { return guid; } }
                            public long Ordinal { get { return ordinal; } }
                            public Guid ParentID { get { return parentID; } }
                            public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                            public string ResourceID { get { return resourceID; } }
                            /// <summary>
                            /// True only for OrientDome itself and its five enclosing classes
                            /// listed below; every other type, null included, gives false.
                            /// </summary>
                            public bool IsA(Type t)
                            {
                                return
                                t == typeof(Types.Product.MatDesign.ProductID.Templates.OrientDome)
                                || t == typeof(Types.Product.MatDesign.ProductID.Templates)
                                || t == typeof(Types.Product.MatDesign.ProductID)
                                || t == typeof(Types.Product.MatDesign)
                                || t == typeof(Types.Product);
                            }
                            /// <summary>
                            /// Each call returns a new list holding a new OrientDome.
                            /// </summary>
                            public static ArrayList GetLeafSubtypes()
                            {
                                // the types from this class with no subclasses            
                                return new ArrayList
        {
          new OrientDome()
        };
                            }
                            public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                            public static ArrayList GetChildren()
                            {
                                return new ArrayList
        {
        };
                            }
                            public ArrayList Children { get { return GetChildren(); } }
                            /// <summary>
                            /// Shared OrientDome object set up during static initialization.
                            /// </summary>
                            public static Types.Product.MatDesign.ProductID.Templates.OrientDome instance = new Types.Product.MatDesign.ProductID.Templates.OrientDome();
                            public static readonly Guid guid = new Guid("5d105df7-81df-4425-aa6f-ea20504dac50");
                            public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
                        }
                        /// <summary>
                        /// Template with ordinal 307 and resource 2117.
                        /// </summary>
                        public class Pacific : MasterType
                        {
                            // provide properties for compabilitiy
                            public const string name = "Pacific";
                            public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Pacific";
                            public const string guidstring = "058f659c-e043-4a15-b396-cba7f58db967";
                            /// <summary>
                            /// resourceID "2117" must match the integer in toString.
                            /// </summary>
                            public const long ordinal = 307; public const string resourceID = "2117";
                            private Pacific()
                            {
                            }
                            public override string ToString()
                            {
                                return toString();
                            }
                            public static string toString()
                            {
                                // Fetches resource 2117 on each call.
                                return Localization.GetLocaleString(2117);
                            }
                            public string Name { get { return name; } }
                            public string FullName { get { return fullName; } }
                            public string GuidString { get { return guidstring; } }
                            public Guid Guid { get { return guid; } }
                            public long Ordinal { get { return ordinal; } }
                            public Guid ParentID { get { return parentID; } }
                            /// <summary>
                            /// Resolved through Types.TypeFromID from the shared parentID string on
                            /// every read.
                            /// </summary>
                            public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                            public string ResourceID { get { return resourceID; } }
                            /// <summary>
                            /// Exact-type comparison for Pacific and its enclosing classes.
                            /// </summary>
                            public bool IsA(Type t)
                            {
                                return
                                t == typeof(Types.Product.MatDesign.ProductID.Templates.Pacific)
                                || t == typeof(Types.Product.MatDesign.ProductID.Templates)
                                || t == typeof(Types.Product.MatDesign.ProductID)
                                || t == typeof(Types.Product.MatDesign)
                                || t == typeof(Types.Product);
                            }
                            /// <summary>
                            /// Returns a fresh Pacific inside a fresh list.
                            /// </summary>
                            public static ArrayList GetLeafSubtypes()
                            {
                                // the types from this class with no subclasses            
                                return new ArrayList
        {
          new Pacific()
        };
                            }
                            public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                            public static ArrayList GetChildren()
                            {
                                return new ArrayList
        {
        };
                            }
                            public ArrayList Children { get { return GetChildren(); } }
                            /// <summary>
                            /// Shared Pacific object, created before the guid fields below are
                            /// assigned.
                            /// </summary>
                            public static Types.Product.MatDesign.ProductID.Templates.Pacific instance = new Types.Product.MatDesign.ProductID.Templates.Pacific();
                            public static readonly Guid guid = new Guid("058f659c-e043-4a15-b396-cba7f58db967");
                            public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
                        }
                        /// <summary>
                        /// Template with ordinal 308 and resource 2034.
                        /// </summary>
                        public class Dome : MasterType
                        {
                            // provide properties for compabilitiy
                            public const string name = "Dome";
                            public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Dome";
                            public const string guidstring = "e92181e7-bad6-4bda-b68b-70a3d14d8e22";
                            /// <summary>
                            /// resourceID "2034" pairs with GetLocaleString(2034) below.
                            /// </summary>
                            public const long ordinal = 308; public const string resourceID = "2034";
                            private Dome()
                            {
                            }
                            public override string ToString()
                            {
                                return toString();
                            }
                            public static string toString()
                            {
                                // Fetches resource 2034 on every call.
                                return Localization.GetLocaleString(2034);
                            }
                            public string Name { get { return name; } }
                            public string FullName { get { return fullName; } }
                            public string GuidString { get { return guidstring; } }
                            public Guid Guid { get { return guid; } }
                            public long Ordinal { get { return ordinal; } }
                            public Guid ParentID { get { return parentID; } }
                            public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                            public string ResourceID { get { return resourceID; } }
                            /// <summary>
                            /// Matches Dome and its enclosing classes only. It does not match
                            /// templates with similar names such as DutchDome or OrientDome.
                            /// </summary>
                            public bool IsA(Type t)
                            {
                                return
                                t == typeof(Types.Product.MatDesign.ProductID.Templates.Dome)
                                || t == typeof(Types.Product.MatDesign.ProductID.Templates)
                                || t == typeof(Types.Product.MatDesign.ProductID)
                                || t == typeof(Types.Product.MatDesign)
                                || t == typeof(Types.Product);
                            }
                            /// <summary>
                            /// New Dome per call, separate from the static instance.
                            /// </summary>
                            public static ArrayList GetLeafSubtypes()
                            {
                                // the types from this class with no subclasses            
                                return new ArrayList
        {
          new Dome()
        };
                            }
                            public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                            public static ArrayList GetChildren()
                            {
                                return new ArrayList
        {
        };
                            }
                            public ArrayList Children { get { return GetChildren(); } }
                            /// <summary>
                            /// Shared Dome object; it can be reassigned, since the field is not
                            /// readonly.
                            /// </summary>
                            public static Types.Product.MatDesign.ProductID.Templates.Dome instance = new Types.Product.MatDesign.ProductID.Templates.Dome();
                            public static readonly Guid guid = new Guid("e92181e7-bad6-4bda-b68b-70a3d14d8e22");
                            public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
                        }
                        /// <summary>
                        /// Template with ordinal 309 and resource 2021, separate from Cathedral,
                        /// which has 304 and 2020.
                        /// </summary>
                        public class CathedralRC : MasterType
                        {
                            // provide properties for compabilitiy
                            public const string name = "CathedralRC";
                            public const string fullName = "Types.Product.MatDesign.ProductID.Templates.CathedralRC";
                            public const string guidstring = "b1540c4b-d6fe-4fc5-ab0e-25f780bb1b26";
                            /// <summary>
                            /// resourceID "2021" must stay equal to the literal passed to
                            /// GetLocaleString.
                            /// </summary>
                            public const long ordinal = 309; public const string resourceID = "2021";
                            private CathedralRC()
                            {
                            }
                            public override string ToString()
                            {
                                return toString();
                            }
                            public static string toString()
                            {
                                // Fetches resource 2021 on each call.
                                return Localization.GetLocaleString(2021);
                            }
                            public string Name { get { return name; } }
                            public string FullName { get { return fullName; } }
                            public string GuidString { get { return guidstring; } }
                            public Guid Guid { get { return guid; } }
                            public long Ordinal { get { return ordinal; } }
                            public Guid ParentID { get { return parentID; } }
                            public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                            public string ResourceID { get { return resourceID; } }
                            /// <summary>
                            /// Exact match only, so IsA(typeof(Cathedral)) is false here despite
                            /// the similar name.
                            /// </summary>
                            public bool IsA(Type t)
                            {
                                return
                                t == typeof(Types.Product.MatDesign.ProductID.Templates.CathedralRC)
                                || t == typeof(Types.Product.MatDesign.ProductID.Templates)
                                || t == typeof(Types.Product.MatDesign.ProductID)
                                || t == typeof(Types.Product.MatDesign)
                                || t == typeof(Types.Product);
                            }
                            /// <summary>
                            /// Fresh list with a fresh CathedralRC on every call.
                            /// </summary>
                            public static ArrayList GetLeafSubtypes()
                            {
                                // the types from this class with no subclasses            
                                return new ArrayList
        {
          new CathedralRC()
        };
                            }
                            public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                            public static ArrayList GetChildren()
                            {
                                return new ArrayList
        {
        };
                            }
                            public ArrayList Children { get { return GetChildren(); } }
                            /// <summary>
                            /// Shared CathedralRC object, created before guid and parentID are
                            /// assigned.
                            /// </summary>
                            public static Types.Product.MatDesign.ProductID.Templates.CathedralRC instance = new Types.Product.MatDesign.ProductID.Templates.CathedralRC();
                            public static readonly Guid guid = new Guid("b1540c4b-d6fe-4fc5-ab0e-25f780bb1b26");
                            public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
                        }
                        /// <summary>
                        /// Template with ordinal 310 and resource 2038.
                        /// </summary>
                        public class DutchDome : MasterType
                        {
                            // provide properties for compabilitiy
                            public const string name = "DutchDome";
                            public const string fullName = "Types.Product.MatDesign.ProductID.Templates.DutchDome";
                            public const string guidstring = "908ed6f7-be56-4ff9-afcf-69053c9b7a69";
                            /// <summary>
                            /// resourceID "2038" pairs with GetLocaleString(2038) in toString.
                            /// </summary>
                            public const long ordinal = 310; public const string resourceID = "2038";
                            private DutchDome()
                            {
                            }
                            public override string ToString()
                            {
                                return toString();
                            }
                            public static string toString()
                            {
                                // Fetches resource 2038 each call.
                                return Localization.GetLocaleString(2038);
                            }
                            public string Name { get { return name; } }
                            public string FullName { get { return fullName; } }
                            public string GuidString { get { return guidstring; } }
                            public Guid Guid { get { return guid; } }
                            public long Ordinal { get { return ordinal; } }
                            public Guid ParentID { get { return parentID; } }
                            public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                            public string ResourceID { get { return resourceID; } }
                            /// <summary>
                            /// True for DutchDome and its enclosing classes; false for Dome and
                            /// every other sibling.
                            /// </summary>
                            public bool IsA(Type t)
                            {
                                return
                                t == typeof(Types.Product.MatDesign.ProductID.Templates.DutchDome)
                                || t == typeof(Types.Product.MatDesign.ProductID.Templates)
                                || t == typeof(Types.Product.MatDesign.ProductID)
                                || t == typeof(Types.Product.MatDesign)
                                || t == typeof(Types.Product);
                            }
                            /// <summary>
                            /// Returns a new DutchDome, not the shared instance.
                            /// </summary>
                            public static ArrayList GetLeafSubtypes()
                            {
                                // the types from this class with no subclasses            
                                return new ArrayList
        {
          new DutchDome()
        };
                            }
                            public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                            public static ArrayList GetChildren()
                            {
                                return new ArrayList
        {
        };
                            }
                            public ArrayList Children { get { return GetChildren(); } }
                            /// <summary>
                            /// Shared DutchDome object set up during static initialization.
                            /// </summary>
                            public static Types.Product.MatDesign.ProductID.Templates.DutchDome instance = new Types.Product.MatDesign.ProductID.Templates.DutchDome();
                            public static readonly Guid guid = new Guid("908ed6f7-be56-4ff9-afcf-69053c9b7a69");
                            public static readonly Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
                        }
                        public partial class Palisades : MasterType
                        {
                            // provide properties for compabilitiy
                            public const string name = "Palisades";
                            /// <summary>
                            /// Palisades is declared partial, unlike the other leaves after
                            /// Circuit. Its identity constants follow the same pattern, with
                            /// ordinal 311, the highest in this file.
                            /// </summary>
                            public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Palisades";
                            public const string guidstring = "8dfc20a8-3d3a-45a3-9c0b-848346b11c90";
                            /// <summary>
                            /// resourceID "2118" must match the 2118 passed to GetLocaleString
                            /// below.
                            /// </summary>
                            public const long ordinal = 311; public const string resourceID = "2118";
                            private Palisades()
                            {
                            }
                            public override string ToString()
                            {
                                return toString();
                            }
                            public static string toString()
                            {
                                // Fetches resource 2118 on each call.
                                return Localization.GetLocaleString(2118);
                            }
                            public string Name { get { return name; } }
                            public string FullName { get { return fullName; } }
                            public string GuidString { get { return guidstring; } }
                            /// <summary>
                            /// Returns the static guid field of Palisades; it must agree with
                            /// guidstring above.
                            /// </summary>
                            public Guid Guid { get { return guid; } }
                            public long Ordinal { get { return ordinal; } }
                            public Guid ParentID { get { return parentID; } }
                            /// <summary>
                            /// Converts the static parentID of Palisades to a string and resolves
                            /// it through Types.TypeFromID on every read.
                            /// </summary>
                            public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }
                            public string ResourceID { get { return resourceID; } }
                            /// <summary>
                            /// Exact-type check for Palisades and the classes it is nested in.
                            /// </summary>
                            public bool IsA(Type t)
                            {
                                return
                                t == typeof(Types.Product.MatDesign.ProductID.Templates.Palisades)
                                || t == typeof(Types.Product.MatDesign.ProductID.Templates)
                                || t == typeof(Types.Product.MatDesign.ProductID)
                                || t == typeof(Types.Product.MatDesign)
                                || t == typeof(Types.Product);
                            }
                            /// <summary>
                            /// A new list holding a new Palisades on each call.
                            /// </summary>
                            public static ArrayList GetLeafSubtypes()
                            {
                                // the types from this class with no subclasses            
                                return new ArrayList
        {
          new Palisades()
        };
                            }
                            public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                            /// <summary>
                            /// Always an empty new list, because Palisades has no nested subtypes.
                            /// </summary>
                            public static ArrayList GetChildren()
                            {
                                return new ArrayList
        {
        };
                            }
                            /// <summary>
                            /// Each read yields its own empty list through GetChildren.
                            /// </summary>
                            public ArrayList Children { get { return GetChildren(); } }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
