/*
 * Describes a fixed set of template types nested under
 * Types.Product.MatDesign.ProductID.Templates, each a MasterType subclass with one shared static
 * instance. Each class exposes its GUID, ordinal, parent ID and resource number through instance
 * properties. Each guid is parsed once from text when the type initializes, while Parent is
 * resolved again on every access by passing the shared parent GUID's text to Types.TypeFromID. All
 * thirteen classes carry the same parent GUID and answer IsA by exact Type comparison against
 * themselves and their four enclosing classes. Every class is a leaf: Leaves returns a new
 * one-element list and Children returns a new empty list on each call.
 */
namespace Torriro.Common.Core
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;

#pragma warning disable CA1812, 1591

    public abstract partial class Types
    {

        /////////////////////////////////////////////////////////////
        /// <summary>
        ///    Product
        /// </summary>
        /////////////////////////////////////////////////////////////
        public partial class Product : MasterType
        {

            /////////////////////////////////////////////////////////////
            /// <summary>
            ///    MatDesign
            /// </summary>
            /////////////////////////////////////////////////////////////
            public partial class MatDesign : MasterType
            {

                /////////////////////////////////////////////////////////////
                /// <summary>
                ///    ProductID
                /// </summary>
                /////////////////////////////////////////////////////////////
                public partial class ProductID : MasterType
                {

                    /////////////////////////////////////////////////////////////
                    /// <summary>
                    ///    Templates
                    /// </summary>
                    /////////////////////////////////////////////////////////////
                    public partial class Templates : MasterType
                    {


                /////////////////////////////////////////////////////////////
                /// <summary>
                /// DoubleVG
                /// </summary>
                /////////////////////////////////////////////////////////////
                public partial class DoubleVG : MasterType
                {
                    /// <summary>"DoubleVG"</summary>
                    public static DoubleVG instance = new DoubleVG();

                    /// <summary>"DoubleVG"</summary>
                    public static readonly System.Guid guid = new System.Guid(guidstring);

                    /// <summary>"DoubleVG"</summary>
                    public string GuidString { get { return guidstring; } }

                    /// <summary>"DoubleVG"</summary>
                    public System.Guid Guid { get { return guid; } }

                    /// <summary>"DoubleVG"</summary>
                    public long Ordinal { get { return ordinal; } }

                    /// <summary>"DoubleVG"</summary>
                    public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

                    /// <summary>"DoubleVG"</summary>
                    public System.Guid ParentID { get { return parentID; } }

                    /// <summary>"DoubleVG"</summary>
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                    /// <summary>"DoubleVG"</summary>
                    public string ResourceID { get { return resourceID; } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"DoubleVG"</summary>
                    /////////////////////////////////////////////////////////////
                    public bool IsA(Type t)
                    {
                        // Compares by exact Type identity, not assignability, so this is true only
                        // for DoubleVG itself and the four classes it is nested in (Templates,
                        // ProductID, MatDesign, Product). typeof(Types), typeof(MasterType), a
                        // sibling such as typeof(OvalRB), a subclass of DoubleVG, and null all
                        // fall through every operand and give false.
                        return
                            t == typeof(ProductID.Templates.DoubleVG)
                            || t == typeof(ProductID.Templates)
                            || t == typeof(ProductID)
                            || t == typeof(MatDesign)
                            || t == typeof(Product);
                    }



                    /////////////////////////////////////////////////////////////
                    /// <summary>"DoubleVG"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetLeafSubtypes()
                    {
                        // Builds a new ArrayList holding a freshly constructed DoubleVG rather
                        // than DoubleVG.instance, so the element is a different object from the
                        // shared instance and every call allocates again. As a leaf, the only leaf
                        // subtype it reports is its own type.
                        return new ArrayList { new DoubleVG() };
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"DoubleVG"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"DoubleVG"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetChildren()
                    {
                        // Returns a new, empty ArrayList on every call, which marks DoubleVG as
                        // having no child types. Because nothing is shared between calls, a caller
                        // that adds to the list does not change what later callers receive.
                        return new ArrayList();
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"DoubleVG"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Children { get { return GetChildren(); } }


                }
                    

                /////////////////////////////////////////////////////////////
                /// <summary>
                /// OvalOpenVG
                /// </summary>
                /////////////////////////////////////////////////////////////
                public class OvalOpenVG : MasterType
                {
#pragma warning disable 1591
                    /// <summary>
                    /// Short name, equal to the class name. Being a public const, the value is
                    /// copied into any assembly that reads it at compile time, so a change reaches
                    /// such callers only after they are rebuilt.
                    /// </summary>
                    public const string name = "OvalOpenVG";
                    /// <summary>
                    /// Dotted path from Types down to this class. It follows the same chain of
                    /// enclosing classes (Product, MatDesign, ProductID, Templates) that IsA
                    /// accepts.
                    /// </summary>
                    public const string fullName = "Types.Product.MatDesign.ProductID.Templates.OvalOpenVG";
                    /// <summary>
                    /// Parsed into the static guid field during type initialization. A malformed
                    /// value would make the Guid constructor throw there, and first use of the
                    /// class would then fail with a TypeInitializationException.
                    /// </summary>
                    public const string guidstring = "2c3a2c4c-5bdf-4855-aebc-aa14ff9ab9fc";
                    /// <summary>
                    /// Returned by Ordinal. Across the classes in this file that declare one, the
                    /// values run consecutively from 804 here to 815 for OVGothic, one per class in
                    /// declaration order, with no repeats.
                    /// </summary>
                    public const long ordinal = 804L;
                    /// <summary>
                    /// Resource number kept as text for ResourceID. toString passes the same
                    /// number, 2114, as an integer literal, so the two must be edited together for
                    /// ResourceID and the display text to keep pointing at one entry.
                    /// </summary>
                    public const string resourceID = "2114";
#pragma warning restore 1591

                    /// <summary>"OvalOpenVG"</summary>

                    private OvalOpenVG() { }

                    /// <summary>
                    /// "OvalOpenVG"
                    /// </summary>
                    public override string ToString()
                    {
                        // Forwards to the static toString, so the shared instance, a list element
                        // from Leaves and code holding only the type all get the same localized
                        // text.
                        return toString();
                    }

                    /// <summary>
                    /// "OvalOpenVG"
                    /// </summary>
                    public static string toString()
                    {
                        // Fetches the display text by resource number 2114, the integer form of
                        // resourceID. The result comes from Localization rather than from the name
                        // constant, so it need not equal "OvalOpenVG".
                        return Torriro.Common.Core.Localization.GetLocaleString(2114);
                    }
                    
                    /// <summary>"OvalOpenVG"</summary>
                    public string Name { get { return name; } }
                    /// <summary>"OvalOpenVG"</summary>
                    public string FullName { get { return fullName; } }
                    /// <summary>"OvalOpenVG"</summary>
                    public static OvalOpenVG instance = new OvalOpenVG();

                    /// <summary>"OvalOpenVG"</summary>
                    public static readonly System.Guid guid = new System.Guid(guidstring);

                    /// <summary>"OvalOpenVG"</summary>
                    public string GuidString { get { return guidstring; } }

                    /// <summary>"OvalOpenVG"</summary>
                    public System.Guid Guid { get { return guid; } }

                    /// <summary>"OvalOpenVG"</summary>
                    public long Ordinal { get { return ordinal; } }

                    /// <summary>"OvalOpenVG"</summary>
                    public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

                    /// <summary>"OvalOpenVG"</summary>
                    public System.Guid ParentID { get { return parentID; } }

                    /// <summary>"OvalOpenVG"</summary>
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                    /// <summary>"OvalOpenVG"</summary>
                    public string ResourceID { get { return resourceID; } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OvalOpenVG"</summary>
                    /////////////////////////////////////////////////////////////
                    public bool IsA(Type t)
                    {
                        // Exact Type comparison, evaluated left to right:
                        // IsA(typeof(ProductID.Templates.OvalOpenVG)) stops at the first operand
                        // with true, while IsA(typeof(FrStairOV)) checks all five and returns
                        // false. Base classes such as MasterType are not matched.
                        return
                            t == typeof(ProductID.Templates.OvalOpenVG)
                            || t == typeof(ProductID.Templates)
                            || t == typeof(ProductID)
                            || t == typeof(MatDesign)
                            || t == typeof(Product);
                    }



                    /////////////////////////////////////////////////////////////
                    /// <summary>"OvalOpenVG"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetLeafSubtypes()
                    {
                        // The list holds one new OvalOpenVG created through the private
                        // constructor, which only code inside this class can call. That element is
                        // a separate object from OvalOpenVG.instance, so reference comparison
                        // between them gives false.
                        return new ArrayList { new OvalOpenVG() };
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OvalOpenVG"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OvalOpenVG"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetChildren()
                    {
                        // No child types: each call returns a new, empty ArrayList, so callers
                        // cannot affect each other through it.
                        return new ArrayList();
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OvalOpenVG"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Children { get { return GetChildren(); } }


                }
                    

                /////////////////////////////////////////////////////////////
                /// <summary>
                /// FrStairOV
                /// </summary>
                /////////////////////////////////////////////////////////////
                public class FrStairOV : MasterType
                {
#pragma warning disable 1591
                    /// <summary>
                    /// Short name, equal to the class name; as a const it is compiled into callers.
                    /// </summary>
                    public const string name = "FrStairOV";
                    /// <summary>
                    /// Full dotted path. Its last segment is name and the segments before it are
                    /// the enclosing classes that IsA accepts.
                    /// </summary>
                    public const string fullName = "Types.Product.MatDesign.ProductID.Templates.FrStairOV";
                    /// <summary>
                    /// Text form behind guid and GuidString. The static readonly guid is built from
                    /// it once, and the Guid property reads that field on each call. Since the
                    /// constructor touches no static field, creating instance before guid in
                    /// textual order does not affect what Guid returns afterwards.
                    /// </summary>
                    public const string guidstring = "a544c11a-4619-4e72-848a-74bdf8e6ffe3";
                    /// <summary>
                    /// Ordinal value 805, one above OvalOpenVG's 804, continuing the consecutive
                    /// sequence used in this file.
                    /// </summary>
                    public const long ordinal = 805L;
                    /// <summary>
                    /// Resource number as text. The integer 2045 in toString is the same number and
                    /// has to change along with this string.
                    /// </summary>
                    public const string resourceID = "2045";
#pragma warning restore 1591

                    /// <summary>"FrStairOV"</summary>

                    private FrStairOV() { }

                    /// <summary>
                    /// "FrStairOV"
                    /// </summary>
                    public override string ToString()
                    {
                        // Gives the same result as the static toString, so formatting an instance,
                        // for example in string interpolation, shows the localized text and not
                        // the class name.
                        return toString();
                    }

                    /// <summary>
                    /// "FrStairOV"
                    /// </summary>
                    public static string toString()
                    {
                        // Looks up display text for resource 2045. Each class in this file uses a
                        // different resource number, so the displayed names come from separate
                        // entries.
                        return Torriro.Common.Core.Localization.GetLocaleString(2045);
                    }
                    
                    /// <summary>"FrStairOV"</summary>
                    public string Name { get { return name; } }
                    /// <summary>"FrStairOV"</summary>
                    public string FullName { get { return fullName; } }
                    /// <summary>"FrStairOV"</summary>
                    public static FrStairOV instance = new FrStairOV();

                    /// <summary>"FrStairOV"</summary>
                    public static readonly System.Guid guid = new System.Guid(guidstring);

                    /// <summary>"FrStairOV"</summary>
                    public string GuidString { get { return guidstring; } }

                    /// <summary>"FrStairOV"</summary>
                    public System.Guid Guid { get { return guid; } }

                    /// <summary>"FrStairOV"</summary>
                    public long Ordinal { get { return ordinal; } }

                    /// <summary>"FrStairOV"</summary>
                    public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

                    /// <summary>"FrStairOV"</summary>
                    public System.Guid ParentID { get { return parentID; } }

                    /// <summary>"FrStairOV"</summary>
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                    /// <summary>"FrStairOV"</summary>
                    public string ResourceID { get { return resourceID; } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"FrStairOV"</summary>
                    /////////////////////////////////////////////////////////////
                    public bool IsA(Type t)
                    {
                        // True only for FrStairOV and its enclosing Templates, ProductID,
                        // MatDesign and Product types. Because == compares Type objects exactly, a
                        // derived or interface type never matches, and a null argument gives
                        // false.
                        return
                            t == typeof(ProductID.Templates.FrStairOV)
                            || t == typeof(ProductID.Templates)
                            || t == typeof(ProductID)
                            || t == typeof(MatDesign)
                            || t == typeof(Product);
                    }



                    /////////////////////////////////////////////////////////////
                    /// <summary>"FrStairOV"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetLeafSubtypes()
                    {
                        // Returns a single-element list containing a new FrStairOV. FrStairOV has
                        // no children, so the only leaf it reports is its own type. The list and
                        // its element are rebuilt on every call, including through Leaves.
                        return new ArrayList { new FrStairOV() };
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"FrStairOV"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"FrStairOV"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetChildren()
                    {
                        // Empty list because FrStairOV is a leaf. A new instance is returned each
                        // time, so adding to it does not alter the type's hierarchy.
                        return new ArrayList();
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"FrStairOV"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Children { get { return GetChildren(); } }


                }
                    

                /////////////////////////////////////////////////////////////
                /// <summary>
                /// RectangleRB
                /// </summary>
                /////////////////////////////////////////////////////////////
                public class RectangleRB : MasterType
                {
#pragma warning disable 1591
                    /// <summary>
                    /// Short name, identical to the class name. A change to this const reaches
                    /// other assemblies only after they are recompiled.
                    /// </summary>
                    public const string name = "RectangleRB";
                    /// <summary>
                    /// Fully qualified dotted name, built from the same nesting chain that IsA
                    /// tests one type at a time.
                    /// </summary>
                    public const string fullName = "Types.Product.MatDesign.ProductID.Templates.RectangleRB";
                    /// <summary>
                    /// GUID text parsed once into the static guid. The literal uses the lowercase
                    /// hyphenated form, which is also the form Guid.ToString() produces, as Parent
                    /// relies on when it turns parentID back into text.
                    /// </summary>
                    public const string guidstring = "17f6e584-481f-4b96-adf4-0853ffbb6b22";
                    /// <summary>
                    /// Ordinal 806, third in the run from 804 to 815.
                    /// </summary>
                    public const long ordinal = 806L;
                    /// <summary>
                    /// Text form of resource 2133; the same number appears as an integer in
                    /// toString and both must agree.
                    /// </summary>
                    public const string resourceID = "2133";
#pragma warning restore 1591

                    /// <summary>"RectangleRB"</summary>

                    private RectangleRB() { }

                    /// <summary>
                    /// "RectangleRB"
                    /// </summary>
                    public override string ToString()
                    {
                        // Forwards to toString so the display text does not depend on whether a
                        // caller holds the type or an instance.
                        return toString();
                    }

                    /// <summary>
                    /// "RectangleRB"
                    /// </summary>
                    public static string toString()
                    {
                        // Localized display text for resource 2133, the numeric form of
                        // resourceID.
                        return Torriro.Common.Core.Localization.GetLocaleString(2133);
                    }
                    
                    /// <summary>"RectangleRB"</summary>
                    public string Name { get { return name; } }
                    /// <summary>"RectangleRB"</summary>
                    public string FullName { get { return fullName; } }
                    /// <summary>"RectangleRB"</summary>
                    public static RectangleRB instance = new RectangleRB();

                    /// <summary>"RectangleRB"</summary>
                    public static readonly System.Guid guid = new System.Guid(guidstring);

                    /// <summary>"RectangleRB"</summary>
                    public string GuidString { get { return guidstring; } }

                    /// <summary>"RectangleRB"</summary>
                    public System.Guid Guid { get { return guid; } }

                    /// <summary>"RectangleRB"</summary>
                    public long Ordinal { get { return ordinal; } }

                    /// <summary>"RectangleRB"</summary>
                    public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

                    /// <summary>"RectangleRB"</summary>
                    public System.Guid ParentID { get { return parentID; } }

                    /// <summary>"RectangleRB"</summary>
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                    /// <summary>"RectangleRB"</summary>
                    public string ResourceID { get { return resourceID; } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"RectangleRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public bool IsA(Type t)
                    {
                        // Five exact comparisons: the class itself, then Templates, ProductID,
                        // MatDesign and Product.
                        // RectangleRB.instance.IsA(typeof(ProductID.Templates)) returns true at
                        // the second operand; IsA(typeof(OvalRB)) returns false after all five.
                        return
                            t == typeof(ProductID.Templates.RectangleRB)
                            || t == typeof(ProductID.Templates)
                            || t == typeof(ProductID)
                            || t == typeof(MatDesign)
                            || t == typeof(Product);
                    }



                    /////////////////////////////////////////////////////////////
                    /// <summary>"RectangleRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetLeafSubtypes()
                    {
                        // Wraps one freshly built RectangleRB in a new ArrayList. The element is
                        // not RectangleRB.instance, so any code that compares by reference must
                        // not expect them to match.
                        return new ArrayList { new RectangleRB() };
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"RectangleRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"RectangleRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetChildren()
                    {
                        // Returns a new, empty list each time, which marks RectangleRB as having
                        // no child types.
                        return new ArrayList();
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"RectangleRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Children { get { return GetChildren(); } }


                }
                    

                /////////////////////////////////////////////////////////////
                /// <summary>
                /// OvalRB
                /// </summary>
                /////////////////////////////////////////////////////////////
                public class OvalRB : MasterType
                {
#pragma warning disable 1591
                    /// <summary>
                    /// Short name, equal to the class name.
                    /// </summary>
                    public const string name = "OvalRB";
                    /// <summary>
                    /// Dotted path of this class inside the Types hierarchy, ending in name.
                    /// </summary>
                    public const string fullName = "Types.Product.MatDesign.ProductID.Templates.OvalRB";
                    /// <summary>
                    /// GUID text parsed into guid at type initialization; GuidString returns this
                    /// literal unchanged, while Guid returns the parsed value.
                    /// </summary>
                    public const string guidstring = "5e8ba331-1d99-4cf3-b230-ff71a18c4c18";
                    /// <summary>
                    /// Ordinal 807 in the consecutive run of this file.
                    /// </summary>
                    public const long ordinal = 807L;
                    /// <summary>
                    /// Resource number 2116 as text. The integer passed in toString matches it, and
                    /// it differs from every other resource number in this file.
                    /// </summary>
                    public const string resourceID = "2116";
#pragma warning restore 1591

                    /// <summary>"OvalRB"</summary>

                    private OvalRB() { }

                    /// <summary>
                    /// "OvalRB"
                    /// </summary>
                    public override string ToString()
                    {
                        // Same result as the static toString, so instances print their localized
                        // text.
                        return toString();
                    }

                    /// <summary>
                    /// "OvalRB"
                    /// </summary>
                    public static string toString()
                    {
                        // Fetches display text by resource 2116; the name constant plays no part
                        // in the result.
                        return Torriro.Common.Core.Localization.GetLocaleString(2116);
                    }
                    
                    /// <summary>"OvalRB"</summary>
                    public string Name { get { return name; } }
                    /// <summary>"OvalRB"</summary>
                    public string FullName { get { return fullName; } }
                    /// <summary>"OvalRB"</summary>
                    public static OvalRB instance = new OvalRB();

                    /// <summary>"OvalRB"</summary>
                    public static readonly System.Guid guid = new System.Guid(guidstring);

                    /// <summary>"OvalRB"</summary>
                    public string GuidString { get { return guidstring; } }

                    /// <summary>"OvalRB"</summary>
                    public System.Guid Guid { get { return guid; } }

                    /// <summary>"OvalRB"</summary>
                    public long Ordinal { get { return ordinal; } }

                    /// <summary>"OvalRB"</summary>
                    public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

                    /// <summary>"OvalRB"</summary>
                    public System.Guid ParentID { get { return parentID; } }

                    /// <summary>"OvalRB"</summary>
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                    /// <summary>"OvalRB"</summary>
                    public string ResourceID { get { return resourceID; } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OvalRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public bool IsA(Type t)
                    {
                        // Matches only OvalRB and the four enclosing types by exact Type equality,
                        // so, for example, IsA(typeof(Types)) and IsA(typeof(MasterType)) both
                        // return false even though those classes enclose or are inherited by
                        // OvalRB.
                        return
                            t == typeof(ProductID.Templates.OvalRB)
                            || t == typeof(ProductID.Templates)
                            || t == typeof(ProductID)
                            || t == typeof(MatDesign)
                            || t == typeof(Product);
                    }



                    /////////////////////////////////////////////////////////////
                    /// <summary>"OvalRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetLeafSubtypes()
                    {
                        // One new OvalRB in a new ArrayList. Leaves calls this method, so each
                        // read of that property allocates a fresh list and a fresh object.
                        return new ArrayList { new OvalRB() };
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OvalRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OvalRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetChildren()
                    {
                        // OvalRB has no child types, so the result is a new, empty ArrayList on
                        // every call.
                        return new ArrayList();
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OvalRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Children { get { return GetChildren(); } }


                }
                    

                /////////////////////////////////////////////////////////////
                /// <summary>
                /// OctagonRB
                /// </summary>
                /////////////////////////////////////////////////////////////
                public class OctagonRB : MasterType
                {
#pragma warning disable 1591
                    /// <summary>
                    /// Short name, equal to the class name; a const, so callers hold a compiled
                    /// copy.
                    /// </summary>
                    public const string name = "OctagonRB";
                    /// <summary>
                    /// Dotted path from Types to this class, matching the nesting chain IsA checks.
                    /// </summary>
                    public const string fullName = "Types.Product.MatDesign.ProductID.Templates.OctagonRB";
                    /// <summary>
                    /// Parsed into the static readonly guid when the type is first initialized; a
                    /// bad format would fail that initialization rather than a later call.
                    /// </summary>
                    public const string guidstring = "1ec20273-ead9-4f01-ba76-f4bc89bd565c";
                    /// <summary>
                    /// Ordinal 808, between OvalRB's 807 and RectOVRB's 809.
                    /// </summary>
                    public const long ordinal = 808L;
                    /// <summary>
                    /// Text form of resource 2091; toString uses the integer 2091, and the two have
                    /// to stay equal.
                    /// </summary>
                    public const string resourceID = "2091";
#pragma warning restore 1591

                    /// <summary>"OctagonRB"</summary>

                    private OctagonRB() { }

                    /// <summary>
                    /// "OctagonRB"
                    /// </summary>
                    public override string ToString()
                    {
                        // Delegates to the static toString so the instance and the type give one
                        // display string.
                        return toString();
                    }

                    /// <summary>
                    /// "OctagonRB"
                    /// </summary>
                    public static string toString()
                    {
                        // Looks up the localized text for resource 2091, the number that
                        // resourceID holds as text.
                        return Torriro.Common.Core.Localization.GetLocaleString(2091);
                    }
                    
                    /// <summary>"OctagonRB"</summary>
                    public string Name { get { return name; } }
                    /// <summary>"OctagonRB"</summary>
                    public string FullName { get { return fullName; } }
                    /// <summary>"OctagonRB"</summary>
                    public static OctagonRB instance = new OctagonRB();

                    /// <summary>"OctagonRB"</summary>
                    public static readonly System.Guid guid = new System.Guid(guidstring);

                    /// <summary>"OctagonRB"</summary>
                    public string GuidString { get { return guidstring; } }

                    /// <summary>"OctagonRB"</summary>
                    public System.Guid Guid { get { return guid; } }

                    /// <summary>"OctagonRB"</summary>
                    public long Ordinal { get { return ordinal; } }

                    /// <summary>"OctagonRB"</summary>
                    public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

                    /// <summary>"OctagonRB"</summary>
                    public System.Guid ParentID { get { return parentID; } }

                    /// <summary>"OctagonRB"</summary>
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                    /// <summary>"OctagonRB"</summary>
                    public string ResourceID { get { return resourceID; } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OctagonRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public bool IsA(Type t)
                    {
                        // Exact match against OctagonRB, Templates, ProductID, MatDesign and
                        // Product, in that order. A sibling type such as RectangleRB returns false
                        // because equality of Type objects, not shared ancestry, decides the
                        // result.
                        return
                            t == typeof(ProductID.Templates.OctagonRB)
                            || t == typeof(ProductID.Templates)
                            || t == typeof(ProductID)
                            || t == typeof(MatDesign)
                            || t == typeof(Product);
                    }



                    /////////////////////////////////////////////////////////////
                    /// <summary>"OctagonRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetLeafSubtypes()
                    {
                        // Creates a new OctagonRB through the private constructor and returns it
                        // alone in a new list. The shared instance is never placed in this list.
                        return new ArrayList { new OctagonRB() };
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OctagonRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OctagonRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetChildren()
                    {
                        // Empty list for a leaf type, created again on every call.
                        return new ArrayList();
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OctagonRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Children { get { return GetChildren(); } }


                }
                    

                /////////////////////////////////////////////////////////////
                /// <summary>
                /// RectOVRB
                /// </summary>
                /////////////////////////////////////////////////////////////
                public class RectOVRB : MasterType
                {
#pragma warning disable 1591
                    /// <summary>
                    /// Short name, equal to the class name.
                    /// </summary>
                    public const string name = "RectOVRB";
                    /// <summary>
                    /// Full dotted name; its segments after Types repeat the enclosing classes
                    /// accepted by IsA.
                    /// </summary>
                    public const string fullName = "Types.Product.MatDesign.ProductID.Templates.RectOVRB";
                    /// <summary>
                    /// GUID text for this type. It is parsed once into guid, and GuidString returns
                    /// the literal itself.
                    /// </summary>
                    public const string guidstring = "d0c3cdcb-4512-4ab5-bad3-fd7bfdee4820";
                    /// <summary>
                    /// Ordinal 809, seventh of the twelve values from 804 to 815.
                    /// </summary>
                    public const long ordinal = 809L;
                    /// <summary>
                    /// Resource number 2127 as text, mirrored by the integer literal in toString.
                    /// </summary>
                    public const string resourceID = "2127";
#pragma warning restore 1591

                    /// <summary>"RectOVRB"</summary>

                    private RectOVRB() { }

                    /// <summary>
                    /// "RectOVRB"
                    /// </summary>
                    public override string ToString()
                    {
                        // Forwards to the static toString, so printing an instance shows the
                        // localized name.
                        return toString();
                    }

                    /// <summary>
                    /// "RectOVRB"
                    /// </summary>
                    public static string toString()
                    {
                        // Retrieves display text for resource 2127; the text comes from
                        // Localization, not from name.
                        return Torriro.Common.Core.Localization.GetLocaleString(2127);
                    }
                    
                    /// <summary>"RectOVRB"</summary>
                    public string Name { get { return name; } }
                    /// <summary>"RectOVRB"</summary>
                    public string FullName { get { return fullName; } }
                    /// <summary>"RectOVRB"</summary>
                    public static RectOVRB instance = new RectOVRB();

                    /// <summary>"RectOVRB"</summary>
                    public static readonly System.Guid guid = new System.Guid(guidstring);

                    /// <summary>"RectOVRB"</summary>
                    public string GuidString { get { return guidstring; } }

                    /// <summary>"RectOVRB"</summary>
                    public System.Guid Guid { get { return guid; } }

                    /// <summary>"RectOVRB"</summary>
                    public long Ordinal { get { return ordinal; } }

                    /// <summary>"RectOVRB"</summary>
                    public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

                    /// <summary>"RectOVRB"</summary>
                    public System.Guid ParentID { get { return parentID; } }

                    /// <summary>"RectOVRB"</summary>
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                    /// <summary>"RectOVRB"</summary>
                    public string ResourceID { get { return resourceID; } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"RectOVRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public bool IsA(Type t)
                    {
                        // Returns true at the first operand for typeof(RectOVRB) and at later
                        // operands for the four enclosing classes. Any other Type, or null,
                        // reaches the end with every comparison false.
                        return
                            t == typeof(ProductID.Templates.RectOVRB)
                            || t == typeof(ProductID.Templates)
                            || t == typeof(ProductID)
                            || t == typeof(MatDesign)
                            || t == typeof(Product);
                    }



                    /////////////////////////////////////////////////////////////
                    /// <summary>"RectOVRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetLeafSubtypes()
                    {
                        // A new one-element list holding a new RectOVRB. As a leaf, its only leaf
                        // subtype is itself, and the returned object is not RectOVRB.instance.
                        return new ArrayList { new RectOVRB() };
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"RectOVRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"RectOVRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetChildren()
                    {
                        // Always a new, empty list: RectOVRB declares no child types.
                        return new ArrayList();
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"RectOVRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Children { get { return GetChildren(); } }


                }
                    

                /////////////////////////////////////////////////////////////
                /// <summary>
                /// OvalOVRB
                /// </summary>
                /////////////////////////////////////////////////////////////
                public class OvalOVRB : MasterType
                {
#pragma warning disable 1591
                    /// <summary>
                    /// Short name, equal to the class name.
                    /// </summary>
                    public const string name = "OvalOVRB";
                    /// <summary>
                    /// Dotted path inside Types, ending with name.
                    /// </summary>
                    public const string fullName = "Types.Product.MatDesign.ProductID.Templates.OvalOVRB";
                    /// <summary>
                    /// Parsed once into guid. Guid returns the stored value at each call instead of
                    /// parsing again.
                    /// </summary>
                    public const string guidstring = "4cb48957-f181-41f9-9add-cddc0ae1e08c";
                    /// <summary>
                    /// Ordinal 810 in the consecutive sequence.
                    /// </summary>
                    public const long ordinal = 810L;
                    /// <summary>
                    /// Text form of resource 2115. toString passes the integer 2115, so both refer
                    /// to the same entry.
                    /// </summary>
                    public const string resourceID = "2115";
#pragma warning restore 1591

                    /// <summary>"OvalOVRB"</summary>

                    private OvalOVRB() { }

                    /// <summary>
                    /// "OvalOVRB"
                    /// </summary>
                    public override string ToString()
                    {
                        // Same text as the static toString for every instance.
                        return toString();
                    }

                    /// <summary>
                    /// "OvalOVRB"
                    /// </summary>
                    public static string toString()
                    {
                        // Display text for resource 2115, obtained through Localization.
                        return Torriro.Common.Core.Localization.GetLocaleString(2115);
                    }
                    
                    /// <summary>"OvalOVRB"</summary>
                    public string Name { get { return name; } }
                    /// <summary>"OvalOVRB"</summary>
                    public string FullName { get { return fullName; } }
                    /// <summary>"OvalOVRB"</summary>
                    public static OvalOVRB instance = new OvalOVRB();

                    /// <summary>"OvalOVRB"</summary>
                    public static readonly System.Guid guid = new System.Guid(guidstring);

                    /// <summary>"OvalOVRB"</summary>
                    public string GuidString { get { return guidstring; } }

                    /// <summary>"OvalOVRB"</summary>
                    public System.Guid Guid { get { return guid; } }

                    /// <summary>"OvalOVRB"</summary>
                    public long Ordinal { get { return ordinal; } }

                    /// <summary>"OvalOVRB"</summary>
                    public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

                    /// <summary>"OvalOVRB"</summary>
                    public System.Guid ParentID { get { return parentID; } }

                    /// <summary>"OvalOVRB"</summary>
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                    /// <summary>"OvalOVRB"</summary>
                    public string ResourceID { get { return resourceID; } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OvalOVRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public bool IsA(Type t)
                    {
                        // Five exact Type comparisons. For example, IsA(typeof(MatDesign)) is
                        // false for the first three operands and true at the fourth, while
                        // IsA(typeof(OvalRB)) is false throughout despite the similar name.
                        return
                            t == typeof(ProductID.Templates.OvalOVRB)
                            || t == typeof(ProductID.Templates)
                            || t == typeof(ProductID)
                            || t == typeof(MatDesign)
                            || t == typeof(Product);
                    }



                    /////////////////////////////////////////////////////////////
                    /// <summary>"OvalOVRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetLeafSubtypes()
                    {
                        // Wraps a newly constructed OvalOVRB in a new ArrayList. Each call yields
                        // a distinct list and a distinct object.
                        return new ArrayList { new OvalOVRB() };
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OvalOVRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OvalOVRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetChildren()
                    {
                        // Returns a new, empty list; OvalOVRB has no children.
                        return new ArrayList();
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OvalOVRB"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Children { get { return GetChildren(); } }


                }
                    

                /////////////////////////////////////////////////////////////
                /// <summary>
                /// RectRBTop
                /// </summary>
                /////////////////////////////////////////////////////////////
                public class RectRBTop : MasterType
                {
#pragma warning disable 1591
                    /// <summary>
                    /// Short name, equal to the class name; as a const it is baked into compiled
                    /// callers.
                    /// </summary>
                    public const string name = "RectRBTop";
                    /// <summary>
                    /// Dotted path from Types to this class.
                    /// </summary>
                    public const string fullName = "Types.Product.MatDesign.ProductID.Templates.RectRBTop";
                    /// <summary>
                    /// GUID text parsed into guid during type initialization.
                    /// </summary>
                    public const string guidstring = "68fd7e59-37a9-4eb4-8e58-8ba69eae2bdb";
                    /// <summary>
                    /// Ordinal 811 in this file's run of values.
                    /// </summary>
                    public const long ordinal = 811L;
                    /// <summary>
                    /// Resource number 2128 as text, the same number toString passes as an integer.
                    /// </summary>
                    public const string resourceID = "2128";
#pragma warning restore 1591

                    /// <summary>"RectRBTop"</summary>

                    private RectRBTop() { }

                    /// <summary>
                    /// "RectRBTop"
                    /// </summary>
                    public override string ToString()
                    {
                        // Forwards to toString so an instance displays its localized name.
                        return toString();
                    }

                    /// <summary>
                    /// "RectRBTop"
                    /// </summary>
                    public static string toString()
                    {
                        // Localized display text for resource 2128.
                        return Torriro.Common.Core.Localization.GetLocaleString(2128);
                    }
                    
                    /// <summary>"RectRBTop"</summary>
                    public string Name { get { return name; } }
                    /// <summary>"RectRBTop"</summary>
                    public string FullName { get { return fullName; } }
                    /// <summary>"RectRBTop"</summary>
                    public static RectRBTop instance = new RectRBTop();

                    /// <summary>"RectRBTop"</summary>
                    public static readonly System.Guid guid = new System.Guid(guidstring);

                    /// <summary>"RectRBTop"</summary>
                    public string GuidString { get { return guidstring; } }

                    /// <summary>"RectRBTop"</summary>
                    public System.Guid Guid { get { return guid; } }

                    /// <summary>"RectRBTop"</summary>
                    public long Ordinal { get { return ordinal; } }

                    /// <summary>"RectRBTop"</summary>
                    public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

                    /// <summary>"RectRBTop"</summary>
                    public System.Guid ParentID { get { return parentID; } }

                    /// <summary>"RectRBTop"</summary>
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                    /// <summary>"RectRBTop"</summary>
                    public string ResourceID { get { return resourceID; } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"RectRBTop"</summary>
                    /////////////////////////////////////////////////////////////
                    public bool IsA(Type t)
                    {
                        // True only for RectRBTop and its four enclosing types. RectangleRB, whose
                        // name is similar, is a different Type object and gives false.
                        return
                            t == typeof(ProductID.Templates.RectRBTop)
                            || t == typeof(ProductID.Templates)
                            || t == typeof(ProductID)
                            || t == typeof(MatDesign)
                            || t == typeof(Product);
                    }



                    /////////////////////////////////////////////////////////////
                    /// <summary>"RectRBTop"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetLeafSubtypes()
                    {
                        // One freshly constructed RectRBTop in a new list. Since the constructor
                        // is private, only code inside this class, as here and in the instance
                        // field, creates objects of this type.
                        return new ArrayList { new RectRBTop() };
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"RectRBTop"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"RectRBTop"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetChildren()
                    {
                        // Empty list because RectRBTop is a leaf; a new list is made on each call.
                        return new ArrayList();
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"RectRBTop"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Children { get { return GetChildren(); } }


                }
                    

                /////////////////////////////////////////////////////////////
                /// <summary>
                /// DecoCV
                /// </summary>
                /////////////////////////////////////////////////////////////
                public class DecoCV : MasterType
                {
#pragma warning disable 1591
                    /// <summary>
                    /// Short name, equal to the class name.
                    /// </summary>
                    public const string name = "DecoCV";
                    /// <summary>
                    /// Dotted path of this class; its segments follow the nesting that IsA accepts.
                    /// </summary>
                    public const string fullName = "Types.Product.MatDesign.ProductID.Templates.DecoCV";
                    /// <summary>
                    /// GUID text. Parsing happens once when the type initializes, so a bad value
                    /// would surface on first use of DecoCV.
                    /// </summary>
                    public const string guidstring = "c771961e-ce0a-4ec4-bc28-eba5015097cf";
                    /// <summary>
                    /// Ordinal 812, continuing the run from 804.
                    /// </summary>
                    public const long ordinal = 812L;
                    /// <summary>
                    /// Text form of resource 2030; keep it equal to the integer in toString.
                    /// </summary>
                    public const string resourceID = "2030";
#pragma warning restore 1591

                    /// <summary>"DecoCV"</summary>

                    private DecoCV() { }

                    /// <summary>
                    /// "DecoCV"
                    /// </summary>
                    public override string ToString()
                    {
                        // Delegates to the static toString for the display text.
                        return toString();
                    }

                    /// <summary>
                    /// "DecoCV"
                    /// </summary>
                    public static string toString()
                    {
                        // Looks up localized text for resource 2030, the integer form of
                        // resourceID.
                        return Torriro.Common.Core.Localization.GetLocaleString(2030);
                    }
                    
                    /// <summary>"DecoCV"</summary>
                    public string Name { get { return name; } }
                    /// <summary>"DecoCV"</summary>
                    public string FullName { get { return fullName; } }
                    /// <summary>"DecoCV"</summary>
                    public static DecoCV instance = new DecoCV();

                    /// <summary>"DecoCV"</summary>
                    public static readonly System.Guid guid = new System.Guid(guidstring);

                    /// <summary>"DecoCV"</summary>
                    public string GuidString { get { return guidstring; } }

                    /// <summary>"DecoCV"</summary>
                    public System.Guid Guid { get { return guid; } }

                    /// <summary>"DecoCV"</summary>
                    public long Ordinal { get { return ordinal; } }

                    /// <summary>"DecoCV"</summary>
                    public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

                    /// <summary>"DecoCV"</summary>
                    public System.Guid ParentID { get { return parentID; } }

                    /// <summary>"DecoCV"</summary>
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                    /// <summary>"DecoCV"</summary>
                    public string ResourceID { get { return resourceID; } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"DecoCV"</summary>
                    /////////////////////////////////////////////////////////////
                    public bool IsA(Type t)
                    {
                        // Exact comparison against DecoCV and its enclosing Templates, ProductID,
                        // MatDesign and Product. A type deriving from DecoCV would not match,
                        // because only identical Type objects compare equal.
                        return
                            t == typeof(ProductID.Templates.DecoCV)
                            || t == typeof(ProductID.Templates)
                            || t == typeof(ProductID)
                            || t == typeof(MatDesign)
                            || t == typeof(Product);
                    }



                    /////////////////////////////////////////////////////////////
                    /// <summary>"DecoCV"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetLeafSubtypes()
                    {
                        // New list with one new DecoCV. The element is a separate object from
                        // DecoCV.instance, and the list is rebuilt on every call.
                        return new ArrayList { new DecoCV() };
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"DecoCV"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"DecoCV"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetChildren()
                    {
                        // DecoCV has no children; each call returns a fresh empty list.
                        return new ArrayList();
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"DecoCV"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Children { get { return GetChildren(); } }


                }
                    

                /////////////////////////////////////////////////////////////
                /// <summary>
                /// FourSquareCV
                /// </summary>
                /////////////////////////////////////////////////////////////
                public class FourSquareCV : MasterType
                {
#pragma warning disable 1591
                    /// <summary>
                    /// Short name, equal to the class name.
                    /// </summary>
                    public const string name = "FourSquareCV";
                    /// <summary>
                    /// Dotted path from Types through Templates to this class.
                    /// </summary>
                    public const string fullName = "Types.Product.MatDesign.ProductID.Templates.FourSquareCV";
                    /// <summary>
                    /// Parsed into the static guid once; Guid hands back that stored value.
                    /// </summary>
                    public const string guidstring = "3775c031-c6c6-405a-80c1-5662d2591167";
                    /// <summary>
                    /// Ordinal 813 in the consecutive sequence.
                    /// </summary>
                    public const long ordinal = 813L;
                    /// <summary>
                    /// Resource number 2007 as text. The integer 2007 in toString is the same
                    /// number, and it is distinct from the other resource numbers in this file.
                    /// </summary>
                    public const string resourceID = "2007";
#pragma warning restore 1591

                    /// <summary>"FourSquareCV"</summary>

                    private FourSquareCV() { }

                    /// <summary>
                    /// "FourSquareCV"
                    /// </summary>
                    public override string ToString()
                    {
                        // Same text as the static toString.
                        return toString();
                    }

                    /// <summary>
                    /// "FourSquareCV"
                    /// </summary>
                    public static string toString()
                    {
                        // Display text for resource 2007 from Localization.
                        return Torriro.Common.Core.Localization.GetLocaleString(2007);
                    }
                    
                    /// <summary>"FourSquareCV"</summary>
                    public string Name { get { return name; } }
                    /// <summary>"FourSquareCV"</summary>
                    public string FullName { get { return fullName; } }
                    /// <summary>"FourSquareCV"</summary>
                    public static FourSquareCV instance = new FourSquareCV();

                    /// <summary>"FourSquareCV"</summary>
                    public static readonly System.Guid guid = new System.Guid(guidstring);

                    /// <summary>"FourSquareCV"</summary>
                    public string GuidString { get { return guidstring; } }

                    /// <summary>"FourSquareCV"</summary>
                    public System.Guid Guid { get { return guid; } }

                    /// <summary>"FourSquareCV"</summary>
                    public long Ordinal { get { return ordinal; } }

                    /// <summary>"FourSquareCV"</summary>
                    public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

                    /// <summary>"FourSquareCV"</summary>
                    public System.Guid ParentID { get { return parentID; } }

                    /// <summary>"FourSquareCV"</summary>
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                    /// <summary>"FourSquareCV"</summary>
                    public string ResourceID { get { return resourceID; } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"FourSquareCV"</summary>
                    /////////////////////////////////////////////////////////////
                    public bool IsA(Type t)
                    {
                        // Evaluates five exact Type comparisons and stops at the first true one.
                        // FourSquareCV.instance.IsA(typeof(Product)) is true only at the last
                        // operand, while IsA(typeof(DecoCV)) is false.
                        return
                            t == typeof(ProductID.Templates.FourSquareCV)
                            || t == typeof(ProductID.Templates)
                            || t == typeof(ProductID)
                            || t == typeof(MatDesign)
                            || t == typeof(Product);
                    }



                    /////////////////////////////////////////////////////////////
                    /// <summary>"FourSquareCV"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetLeafSubtypes()
                    {
                        // Returns a new single-element list holding a new FourSquareCV. As a leaf,
                        // this type lists only itself.
                        return new ArrayList { new FourSquareCV() };
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"FourSquareCV"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"FourSquareCV"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetChildren()
                    {
                        // New, empty list on each call; FourSquareCV has no child types.
                        return new ArrayList();
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"FourSquareCV"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Children { get { return GetChildren(); } }


                }
                    

                /////////////////////////////////////////////////////////////
                /// <summary>
                /// OVRoman
                /// </summary>
                /////////////////////////////////////////////////////////////
                public class OVRoman : MasterType
                {
#pragma warning disable 1591
                    /// <summary>
                    /// Short name, equal to the class name.
                    /// </summary>
                    public const string name = "OVRoman";
                    /// <summary>
                    /// Dotted path of this class within Types.
                    /// </summary>
                    public const string fullName = "Types.Product.MatDesign.ProductID.Templates.OVRoman";
                    /// <summary>
                    /// GUID text parsed into guid at type initialization; GuidString returns the
                    /// literal as written.
                    /// </summary>
                    public const string guidstring = "6a629b10-65ac-4be4-8b11-83bfca8bde90";
                    /// <summary>
                    /// Ordinal 814, second to last in the run ending at 815.
                    /// </summary>
                    public const long ordinal = 814L;
                    /// <summary>
                    /// Text form of resource 2109, matched by the integer literal in toString.
                    /// </summary>
                    public const string resourceID = "2109";
#pragma warning restore 1591

                    /// <summary>"OVRoman"</summary>

                    private OVRoman() { }

                    /// <summary>
                    /// "OVRoman"
                    /// </summary>
                    public override string ToString()
                    {
                        // Forwards to the static toString, so the instance prints its localized
                        // name.
                        return toString();
                    }

                    /// <summary>
                    /// "OVRoman"
                    /// </summary>
                    public static string toString()
                    {
                        // Looks up display text for resource 2109.
                        return Torriro.Common.Core.Localization.GetLocaleString(2109);
                    }
                    
                    /// <summary>"OVRoman"</summary>
                    public string Name { get { return name; } }
                    /// <summary>"OVRoman"</summary>
                    public string FullName { get { return fullName; } }
                    /// <summary>"OVRoman"</summary>
                    public static OVRoman instance = new OVRoman();

                    /// <summary>"OVRoman"</summary>
                    public static readonly System.Guid guid = new System.Guid(guidstring);

                    /// <summary>"OVRoman"</summary>
                    public string GuidString { get { return guidstring; } }

                    /// <summary>"OVRoman"</summary>
                    public System.Guid Guid { get { return guid; } }

                    /// <summary>"OVRoman"</summary>
                    public long Ordinal { get { return ordinal; } }

                    /// <summary>"OVRoman"</summary>
                    public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

                    /// <summary>"OVRoman"</summary>
                    public System.Guid ParentID { get { return parentID; } }

                    /// <summary>"OVRoman"</summary>
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                    /// <summary>"OVRoman"</summary>
                    public string ResourceID { get { return resourceID; } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OVRoman"</summary>
                    /////////////////////////////////////////////////////////////
                    public bool IsA(Type t)
                    {
                        // True only for OVRoman and the four enclosing types, compared by exact
                        // Type equality. OVGothic, which shares the same parent GUID, still gives
                        // false.
                        return
                            t == typeof(ProductID.Templates.OVRoman)
                            || t == typeof(ProductID.Templates)
                            || t == typeof(ProductID)
                            || t == typeof(MatDesign)
                            || t == typeof(Product);
                    }



                    /////////////////////////////////////////////////////////////
                    /// <summary>"OVRoman"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetLeafSubtypes()
                    {
                        // One new OVRoman in a new ArrayList, separate from OVRoman.instance; each
                        // call allocates both again.
                        return new ArrayList { new OVRoman() };
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OVRoman"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OVRoman"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetChildren()
                    {
                        // Empty list: OVRoman declares no child types, and callers get a new list
                        // every time.
                        return new ArrayList();
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OVRoman"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Children { get { return GetChildren(); } }


                }
                    

                /////////////////////////////////////////////////////////////
                /// <summary>
                /// OVGothic
                /// </summary>
                /////////////////////////////////////////////////////////////
                public class OVGothic : MasterType
                {
#pragma warning disable 1591
                    /// <summary>
                    /// Short name, equal to the class name; being const, it is copied into callers
                    /// at compile time.
                    /// </summary>
                    public const string name = "OVGothic";
                    /// <summary>
                    /// Dotted path from Types to this last class in the file.
                    /// </summary>
                    public const string fullName = "Types.Product.MatDesign.ProductID.Templates.OVGothic";
                    /// <summary>
                    /// GUID text parsed once into guid. As in every class here, parentID is a
                    /// separate GUID shared by all thirteen classes.
                    /// </summary>
                    public const string guidstring = "b2009ce0-e891-455b-854d-325827fe99ab";
                    /// <summary>
                    /// Ordinal 815, the highest value in this file and the end of the consecutive
                    /// run that starts at 804.
                    /// </summary>
                    public const long ordinal = 815L;
                    /// <summary>
                    /// Resource number 2101 as text, equal to the integer that toString passes.
                    /// </summary>
                    public const string resourceID = "2101";
#pragma warning restore 1591

                    /// <summary>"OVGothic"</summary>

                    private OVGothic() { }

                    /// <summary>
                    /// "OVGothic"
                    /// </summary>
                    public override string ToString()
                    {
                        // Delegates to the static toString so the instance and the type show the
                        // same localized text.
                        return toString();
                    }

                    /// <summary>
                    /// "OVGothic"
                    /// </summary>
                    public static string toString()
                    {
                        // Fetches the localized display text for resource 2101; the name constant
                        // is not used.
                        return Torriro.Common.Core.Localization.GetLocaleString(2101);
                    }
                    
                    /// <summary>"OVGothic"</summary>
                    public string Name { get { return name; } }
                    /// <summary>"OVGothic"</summary>
                    public string FullName { get { return fullName; } }
                    /// <summary>"OVGothic"</summary>
                    public static OVGothic instance = new OVGothic();

                    /// <summary>"OVGothic"</summary>
                    public static readonly System.Guid guid = new System.Guid(guidstring);

                    /// <summary>"OVGothic"</summary>
                    public string GuidString { get { return guidstring; } }

                    /// <summary>"OVGothic"</summary>
                    public System.Guid Guid { get { return guid; } }

                    /// <summary>"OVGothic"</summary>
                    public long Ordinal { get { return ordinal; } }

                    /// <summary>"OVGothic"</summary>
                    public static readonly System.Guid parentID = new System.Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

                    /// <summary>"OVGothic"</summary>
                    public System.Guid ParentID { get { return parentID; } }

                    /// <summary>"OVGothic"</summary>
                    public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                    /// <summary>"OVGothic"</summary>
                    public string ResourceID { get { return resourceID; } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OVGothic"</summary>
                    /////////////////////////////////////////////////////////////
                    public bool IsA(Type t)
                    {
                        // Five exact Type comparisons: the class itself, then Templates,
                        // ProductID, MatDesign and Product. Anything else, including MasterType,
                        // Types and null, returns false.
                        return
                            t == typeof(ProductID.Templates.OVGothic)
                            || t == typeof(ProductID.Templates)
                            || t == typeof(ProductID)
                            || t == typeof(MatDesign)
                            || t == typeof(Product);
                    }



                    /////////////////////////////////////////////////////////////
                    /// <summary>"OVGothic"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetLeafSubtypes()
                    {
                        // Wraps a new OVGothic, built through the private constructor, in a new
                        // ArrayList. The element is never the shared instance.
                        return new ArrayList { new OVGothic() };
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OVGothic"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Leaves { get { return GetLeafSubtypes(); } }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OVGothic"</summary>
                    /////////////////////////////////////////////////////////////
                    public static ArrayList GetChildren()
                    {
                        // OVGothic is a leaf, so this returns a new, empty ArrayList on every
                        // call.
                        return new ArrayList();
                    }

                    /////////////////////////////////////////////////////////////
                    /// <summary>"OVGothic"</summary>
                    /////////////////////////////////////////////////////////////
                    public ArrayList Children { get { return GetChildren(); } }


                }
                    

                    }
                }
            }
        }
    }
}
