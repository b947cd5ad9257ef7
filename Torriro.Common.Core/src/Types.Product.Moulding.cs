/*
 * Declares the moulding branch of a fixed tree of type markers under Types.Product.Moulding, plus
 * members of Types.Production. Each node is a class with one shared instance and constant name,
 * dotted path, GUID, ordinal and localisation resource number. Each node links upward through a
 * parentID GUID that Parent resolves via Types.TypeFromID. It links downward through GetChildren
 * and GetLeafSubtypes, which Cost and InventoryType fill with their nested classes' shared
 * instances, while leaf nodes return no children and a single-item leaf list. IsA answers ancestry
 * from a hard-coded list of types, and warning 108 is disabled so members reusing an inherited
 * MasterType name hide it without the new modifier.
 */
#pragma warning disable 108

namespace Torriro.Common.Core {
	using System;
	using System.Collections;
	using System.Xml.Serialization;

public abstract partial class Types {

    public partial class Product : MasterType {

        public partial class Moulding : MasterType {

            public partial class MaterialType : MasterType {

                public partial class Liner : MasterType {

                    /// <summary>
                    /// Single shared Liner object that other code can hold or compare against.
                    /// </summary>
                    public static Types.Product.Moulding.MaterialType.Liner instance = new Types.Product.Moulding.MaterialType.Liner();

/// <summary>
/// Parsed once when Liner's static fields initialise; a malformed literal would make the first use
/// of Liner throw a TypeInitializationException wrapping the FormatException from Guid's
/// constructor.
/// </summary>
public static readonly System.Guid guid = new System.Guid("9c4ac608-acb3-4f36-be94-5fffcae2e327");

/// <summary>
/// Same literal as Cap.parentID and Float.parentID, so Parent on all three resolves to the same
/// node.
/// </summary>
public static readonly System.Guid parentID = new System.Guid("77bbac6c-738f-4299-a7ce-e001f38ea937");
                }

                /// <summary>
                /// Leaf under MaterialType: it has no children, and its leaf list holds only a Cap.
                /// Every other node in the file follows the same member layout, so the notes here
                /// apply to them too.
                /// </summary>
                public class Cap : MasterType {

public const string name = "Cap";

/// <summary>
/// A hand-written literal; nothing derives it from the nesting, so moving the class means editing
/// it.
/// </summary>
public const string fullName = "Types.Product.Moulding.MaterialType.Cap";

/// <summary>
/// Kept as a const string so the runtime Guid below can be parsed from it and GuidString returns
/// exactly this text.
/// </summary>
public const string guidstring = "9f123e8e-1c0d-457f-9db2-569becc4ca9e";

/// <summary>
/// Fixed constant, not a list position: Cap has 4 and Float has 5.
/// </summary>
public const long ordinal = 4;

/// <summary>
/// Same number that toString passes to GetLocaleString, but held as a separate string literal;
/// changing one does not change the other, so both must be edited together.
/// </summary>
public const string resourceID = "20374";

/// <summary>
/// No access modifier makes this constructor private, so only Cap's own code creates objects: the
/// instance field and GetLeafSubtypes.
/// </summary>
Cap() {}

/// <summary>
/// Display text is the localised label, not the name constant; "Cap" is reachable only through
/// Name.
/// </summary>
public override string ToString() {return toString();}
/// <summary>
/// Static so the label can be fetched without an instance; the lookup runs on every call and
/// nothing is cached here.
/// </summary>
public static string toString() { return Localization.GetLocaleString(20374); }

public string Name { get { return name; } }

public string FullName { get { return fullName; } }

public string GuidString { get { return guidstring; } }

/// <summary>
/// Returns the static guid parsed from guidstring, so Guid and GuidString always describe the same
/// value.
/// </summary>
public System.Guid Guid {get {return guid;}}

public long Ordinal { get { return ordinal; } }

public System.Guid ParentID { get { return parentID; } }
/// <summary>
/// Turns parentID back into text with Guid.ToString(), which gives the lowercase hyphenated form,
/// e.g. "77bbac6c-738f-4299-a7ce-e001f38ea937", and looks it up through Types.TypeFromID again on
/// each access.
/// </summary>
public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

public string ResourceID { get { return resourceID; } }

/// <summary>
/// Exact equality against Cap's own type and each enclosing type, not an inheritance test.
/// IsA(typeof(Types.Product.Moulding)) is true, IsA(typeof(Types.Product.Moulding.Cost)) is false,
/// and IsA(typeof(MasterType)) is false because MasterType is not listed. A null argument matches
/// none of the four and gives false.
/// </summary>
public bool IsA(Type t) {
	return t == typeof(Types.Product.Moulding.MaterialType.Cap)
	|| t == typeof(Types.Product.Moulding.MaterialType)
	|| t == typeof(Types.Product.Moulding)
	|| t == typeof(Types.Product)
	;
}	

/// <summary>
/// A leaf lists itself as its only leaf. The element is a new Cap made by the private constructor,
/// a different object from instance, inside a new list on every call.
/// </summary>
public static ArrayList GetLeafSubtypes() {
return new ArrayList {
new Types.Product.Moulding.MaterialType.Cap()
};
}

/// <summary>
/// Wraps the static method, so each read allocates a fresh ArrayList that a caller may change
/// without affecting any other caller.
/// </summary>
public ArrayList Leaves { get { return GetLeafSubtypes(); } }

/// <summary>
/// Empty because Cap has no nested subtypes; a walk down the tree stops here.
/// </summary>
public static ArrayList GetChildren() {
return new ArrayList {
}; }

public ArrayList Children { get { return GetChildren(); } }

//Final fields, good for hashing and indexing, sometimes useful for speed, use them
public static Types.Product.Moulding.MaterialType.Cap instance = new Types.Product.Moulding.MaterialType.Cap();

/// <summary>
/// Static fields initialise in textual order, so instance is built before this parse runs. The
/// empty constructor reads neither guid nor parentID, so that order is harmless.
/// </summary>
public static readonly System.Guid guid = new System.Guid(guidstring);

/// <summary>
/// A literal, not taken from the parent's constant, so if the parent's id changes this text must
/// change with it for Parent to resolve.
/// </summary>
public static readonly System.Guid parentID = new System.Guid("77bbac6c-738f-4299-a7ce-e001f38ea937");
                }

                /// <summary>
                /// Second leaf under MaterialType with the same layout as Cap: ordinal 5, resource
                /// 20375.
                /// </summary>
                public class Float : MasterType {

public const string name = "Float";

public const string fullName = "Types.Product.Moulding.MaterialType.Float";

public const string guidstring = "fae93b82-5e8e-4f52-8845-a1ddfa01f8ff";

public const long ordinal = 5;

public const string resourceID = "20375";

Float() {}

public override string ToString() {return toString();}
/// <summary>
/// Uses 20375, the same number as resourceID; keep the two in step.
/// </summary>
public static string toString() { return Localization.GetLocaleString(20375); }

public string Name { get { return name; } }

public string FullName { get { return fullName; } }

public string GuidString { get { return guidstring; } }

public System.Guid Guid {get {return guid;}}

public long Ordinal { get { return ordinal; } }

public System.Guid ParentID { get { return parentID; } }
public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

public string ResourceID { get { return resourceID; } }

public bool IsA(Type t) {
	// Only Float and its three enclosing types match; passing Cap's or Liner's type gives false.
	return t == typeof(Types.Product.Moulding.MaterialType.Float)
	|| t == typeof(Types.Product.Moulding.MaterialType)
	|| t == typeof(Types.Product.Moulding)
	|| t == typeof(Types.Product)
	;
}	

/// <summary>
/// Like Cap, returns a newly built Float rather than the shared instance.
/// </summary>
public static ArrayList GetLeafSubtypes() {
return new ArrayList {
new Types.Product.Moulding.MaterialType.Float()
};
}

public ArrayList Leaves { get { return GetLeafSubtypes(); } }

public static ArrayList GetChildren() {
return new ArrayList {
}; }

public ArrayList Children { get { return GetChildren(); } }

//Final fields, good for hashing and indexing, sometimes useful for speed, use them
public static Types.Product.Moulding.MaterialType.Float instance = new Types.Product.Moulding.MaterialType.Float();

public static readonly System.Guid guid = new System.Guid(guidstring);

/// <summary>
/// Same parent literal as Cap and Liner, so all three MaterialType leaves share one parent.
/// </summary>
public static readonly System.Guid parentID = new System.Guid("77bbac6c-738f-4299-a7ce-e001f38ea937");
                }
            }

            /// <summary>
            /// Inner node under Moulding whose children are the seven nested cost kinds. None of
            /// them has children, so Leaves and Children hold the same seven objects in the same
            /// order.
            /// </summary>
            public class Cost : MasterType {

public const string name = "Cost";

public const string fullName = "Types.Product.Moulding.Cost";

/// <summary>
/// As a compile-time constant it can be read by each nested kind's parentID without running Cost's
/// static initialiser, which keeps child and parent ids in step automatically.
/// </summary>
public const string guidstring = "895d7a77-ff18-48d0-b21e-8347ce3b59aa";

/// <summary>
/// Under Moulding, Cost has ordinal 2 and InventoryType has 3.
/// </summary>
public const long ordinal = 2;

public const string resourceID = "17884";

Cost() {}

public override string ToString() {return toString();}
/// <summary>
/// Resource 17884, matching resourceID.
/// </summary>
public static string toString() { return Localization.GetLocaleString(17884); }

public string Name { get { return name; } }

public string FullName { get { return fullName; } }

public string GuidString { get { return guidstring; } }

public System.Guid Guid {get {return guid;}}

public long Ordinal { get { return ordinal; } }

public System.Guid ParentID { get { return parentID; } }
public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

public string ResourceID { get { return resourceID; } }

public bool IsA(Type t) {
	// Three entries, one fewer than the nested kinds, because Cost sits one level higher. Passing
	// a child type such as typeof(Types.Product.Moulding.Cost.Base) gives false.
	return t == typeof(Types.Product.Moulding.Cost)
	|| t == typeof(Types.Product.Moulding)
	|| t == typeof(Types.Product)
	;
}	

/// <summary>
/// Lists each child's shared instance rather than new objects, because the children's constructors
/// are private and an enclosing class cannot call a nested class's private members. The first call
/// also runs each child's static initialiser. Order follows declaration, not Ordinal.
/// </summary>
public static ArrayList GetLeafSubtypes() {
return new ArrayList {
Types.Product.Moulding.Cost.Base.instance,
Types.Product.Moulding.Cost.Length.instance,
Types.Product.Moulding.Cost.Chop.instance,
Types.Product.Moulding.Cost.Join.instance,
Types.Product.Moulding.Cost.Box.instance,
Types.Product.Moulding.Cost.StraightCut.instance,
Types.Product.Moulding.Cost.UserDefined.instance
};
}

public ArrayList Leaves { get { return GetLeafSubtypes(); } }

/// <summary>
/// Same seven instances as the leaf list because every child is a leaf; if a child gained subtypes,
/// the two lists would stop matching.
/// </summary>
public static ArrayList GetChildren() {
return new ArrayList {
Types.Product.Moulding.Cost.Base.instance,
Types.Product.Moulding.Cost.Length.instance,
Types.Product.Moulding.Cost.Chop.instance,
Types.Product.Moulding.Cost.Join.instance,
Types.Product.Moulding.Cost.Box.instance,
Types.Product.Moulding.Cost.StraightCut.instance,
Types.Product.Moulding.Cost.UserDefined.instance
}; }

/// <summary>
/// Each read returns a new list holding the shared child objects, so altering the list leaves the
/// children untouched.
/// </summary>
public ArrayList Children { get { return GetChildren(); } }

//Final fields, good for hashing and indexing, sometimes useful for speed, use them
public static Types.Product.Moulding.Cost instance = new Types.Product.Moulding.Cost();

public static readonly System.Guid guid = new System.Guid(guidstring);

/// <summary>
/// Same literal as InventoryType.parentID, so both inner nodes resolve to the same parent.
/// </summary>
public static readonly System.Guid parentID = new System.Guid("d9f92f3a-97f1-46b4-bb6b-75120cf1f626");

                /// <summary>
                /// First cost kind, ordinal 1, a leaf under Cost.
                /// </summary>
                public class Base : MasterType {

public const string name = "Base";

public const string fullName = "Types.Product.Moulding.Cost.Base";

public const string guidstring = "1e16a313-205d-48ea-a860-d681cd64399c";

/// <summary>
/// Ordinals of Cost's kinds run 1, 2, 3, 4, 6, 7, 8, so no kind holds 5. Box sits at index 4 in
/// GetChildren but has ordinal 6, so an ordinal cannot stand in for a list position.
/// </summary>
public const long ordinal = 1;

public const string resourceID = "20370";

Base() {}

public override string ToString() {return toString();}
public static string toString() { return Localization.GetLocaleString(20370); }

public string Name { get { return name; } }

public string FullName { get { return fullName; } }

public string GuidString { get { return guidstring; } }

public System.Guid Guid {get {return guid;}}

public long Ordinal { get { return ordinal; } }

public System.Guid ParentID { get { return parentID; } }
public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

public string ResourceID { get { return resourceID; } }

public bool IsA(Type t) {
	// Four entries: Base, Cost, Moulding and Product.
	return t == typeof(Types.Product.Moulding.Cost.Base)
	|| t == typeof(Types.Product.Moulding.Cost)
	|| t == typeof(Types.Product.Moulding)
	|| t == typeof(Types.Product)
	;
}	

/// <summary>
/// Returns a new Base, not Base.instance, unlike Cost's lists, which hold the shared object.
/// </summary>
public static ArrayList GetLeafSubtypes() {
return new ArrayList {
new Types.Product.Moulding.Cost.Base()
};
}

public ArrayList Leaves { get { return GetLeafSubtypes(); } }

public static ArrayList GetChildren() {
return new ArrayList {
}; }

public ArrayList Children { get { return GetChildren(); } }

//Final fields, good for hashing and indexing, sometimes useful for speed, use them
public static Types.Product.Moulding.Cost.Base instance = new Types.Product.Moulding.Cost.Base();

public static readonly System.Guid guid = new System.Guid(guidstring);

/// <summary>
/// Built from the const Cost.guidstring, so it always equals Cost.guid without touching Cost's
/// static fields.
/// </summary>
public static readonly System.Guid parentID = new System.Guid(Types.Product.Moulding.Cost.guidstring);
                }

                /// <summary>
                /// Cost kind with ordinal 2, a leaf under Cost.
                /// </summary>
                public class Length : MasterType {

public const string name = "Length";

public const string fullName = "Types.Product.Moulding.Cost.Length";

public const string guidstring = "11be3467-ecfe-43b4-910b-971c844bfaae";

public const long ordinal = 2;

/// <summary>
/// Resource 15720; toString uses the same number.
/// </summary>
public const string resourceID = "15720";

Length() {}

public override string ToString() {return toString();}
public static string toString() { return Localization.GetLocaleString(15720); }

public string Name { get { return name; } }

public string FullName { get { return fullName; } }

public string GuidString { get { return guidstring; } }

public System.Guid Guid {get {return guid;}}

public long Ordinal { get { return ordinal; } }

public System.Guid ParentID { get { return parentID; } }
public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

public string ResourceID { get { return resourceID; } }

public bool IsA(Type t) {
	return t == typeof(Types.Product.Moulding.Cost.Length)
	|| t == typeof(Types.Product.Moulding.Cost)
	|| t == typeof(Types.Product.Moulding)
	|| t == typeof(Types.Product)
	;
}	

public static ArrayList GetLeafSubtypes() {
return new ArrayList {
new Types.Product.Moulding.Cost.Length()
};
}

public ArrayList Leaves { get { return GetLeafSubtypes(); } }

public static ArrayList GetChildren() {
return new ArrayList {
}; }

public ArrayList Children { get { return GetChildren(); } }

//Final fields, good for hashing and indexing, sometimes useful for speed, use them
public static Types.Product.Moulding.Cost.Length instance = new Types.Product.Moulding.Cost.Length();

public static readonly System.Guid guid = new System.Guid(guidstring);

/// <summary>
/// Taken from Cost's constant like every other cost kind, so renumbering Cost's guidstring updates
/// all seven parents together.
/// </summary>
public static readonly System.Guid parentID = new System.Guid(Types.Product.Moulding.Cost.guidstring);
                }

                /// <summary>
                /// Cost kind with ordinal 3, a leaf under Cost.
                /// </summary>
                public class Chop : MasterType {

public const string name = "Chop";

public const string fullName = "Types.Product.Moulding.Cost.Chop";

public const string guidstring = "1be96f1d-2a40-406e-b050-24ccb838b19b";

public const long ordinal = 3;

/// <summary>
/// Resource 17936 is higher than Join's 17934 although Chop's ordinal is lower; resource numbers do
/// not follow ordinal order.
/// </summary>
public const string resourceID = "17936";

Chop() {}

public override string ToString() {return toString();}
public static string toString() { return Localization.GetLocaleString(17936); }

public string Name { get { return name; } }

public string FullName { get { return fullName; } }

public string GuidString { get { return guidstring; } }

public System.Guid Guid {get {return guid;}}

public long Ordinal { get { return ordinal; } }

public System.Guid ParentID { get { return parentID; } }
public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

public string ResourceID { get { return resourceID; } }

public bool IsA(Type t) {
	return t == typeof(Types.Product.Moulding.Cost.Chop)
	|| t == typeof(Types.Product.Moulding.Cost)
	|| t == typeof(Types.Product.Moulding)
	|| t == typeof(Types.Product)
	;
}	

public static ArrayList GetLeafSubtypes() {
return new ArrayList {
new Types.Product.Moulding.Cost.Chop()
};
}

public ArrayList Leaves { get { return GetLeafSubtypes(); } }

public static ArrayList GetChildren() {
return new ArrayList {
}; }

public ArrayList Children { get { return GetChildren(); } }

//Final fields, good for hashing and indexing, sometimes useful for speed, use them
public static Types.Product.Moulding.Cost.Chop instance = new Types.Product.Moulding.Cost.Chop();

public static readonly System.Guid guid = new System.Guid(guidstring);

public static readonly System.Guid parentID = new System.Guid(Types.Product.Moulding.Cost.guidstring);
                }

                /// <summary>
                /// Cost kind with ordinal 4, the last before the gap at 5.
                /// </summary>
                public class Join : MasterType {

public const string name = "Join";

public const string fullName = "Types.Product.Moulding.Cost.Join";

public const string guidstring = "81f81c86-ac02-41a2-bb39-ffb4ad33137d";

public const long ordinal = 4;

public const string resourceID = "17934";

Join() {}

public override string ToString() {return toString();}
public static string toString() { return Localization.GetLocaleString(17934); }

public string Name { get { return name; } }

public string FullName { get { return fullName; } }

public string GuidString { get { return guidstring; } }

public System.Guid Guid {get {return guid;}}

public long Ordinal { get { return ordinal; } }

public System.Guid ParentID { get { return parentID; } }
public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

public string ResourceID { get { return resourceID; } }

public bool IsA(Type t) {
	// Matches Join, Cost, Moulding and Product only; a sibling kind such as Chop gives false.
	return t == typeof(Types.Product.Moulding.Cost.Join)
	|| t == typeof(Types.Product.Moulding.Cost)
	|| t == typeof(Types.Product.Moulding)
	|| t == typeof(Types.Product)
	;
}	

public static ArrayList GetLeafSubtypes() {
return new ArrayList {
new Types.Product.Moulding.Cost.Join()
};
}

public ArrayList Leaves { get { return GetLeafSubtypes(); } }

public static ArrayList GetChildren() {
return new ArrayList {
}; }

public ArrayList Children { get { return GetChildren(); } }

//Final fields, good for hashing and indexing, sometimes useful for speed, use them
public static Types.Product.Moulding.Cost.Join instance = new Types.Product.Moulding.Cost.Join();

public static readonly System.Guid guid = new System.Guid(guidstring);

public static readonly System.Guid parentID = new System.Guid(Types.Product.Moulding.Cost.guidstring);
                }

                /// <summary>
                /// Cost kind with ordinal 6, fifth in Cost's child lists.
                /// </summary>
                public class Box : MasterType {

public const string name = "Box";

public const string fullName = "Types.Product.Moulding.Cost.Box";

public const string guidstring = "3c31003a-95cb-4d3c-8c5c-177f5f7e4a6f";

/// <summary>
/// 6, not 5, so ordinal and child index differ from here on: index 4 holds ordinal 6, index 5 holds
/// 7 and index 6 holds 8.
/// </summary>
public const long ordinal = 6;

public const string resourceID = "17935";

Box() {}

public override string ToString() {return toString();}
public static string toString() { return Localization.GetLocaleString(17935); }

public string Name { get { return name; } }

public string FullName { get { return fullName; } }

public string GuidString { get { return guidstring; } }

public System.Guid Guid {get {return guid;}}

public long Ordinal { get { return ordinal; } }

public System.Guid ParentID { get { return parentID; } }
public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

public string ResourceID { get { return resourceID; } }

public bool IsA(Type t) {
	return t == typeof(Types.Product.Moulding.Cost.Box)
	|| t == typeof(Types.Product.Moulding.Cost)
	|| t == typeof(Types.Product.Moulding)
	|| t == typeof(Types.Product)
	;
}	

public static ArrayList GetLeafSubtypes() {
return new ArrayList {
new Types.Product.Moulding.Cost.Box()
};
}

public ArrayList Leaves { get { return GetLeafSubtypes(); } }

public static ArrayList GetChildren() {
return new ArrayList {
}; }

public ArrayList Children { get { return GetChildren(); } }

//Final fields, good for hashing and indexing, sometimes useful for speed, use them
public static Types.Product.Moulding.Cost.Box instance = new Types.Product.Moulding.Cost.Box();

public static readonly System.Guid guid = new System.Guid(guidstring);

public static readonly System.Guid parentID = new System.Guid(Types.Product.Moulding.Cost.guidstring);
                }

                /// <summary>
                /// Cost kind with ordinal 7, a leaf under Cost.
                /// </summary>
                public class StraightCut : MasterType {

public const string name = "StraightCut";

public const string fullName = "Types.Product.Moulding.Cost.StraightCut";

public const string guidstring = "0c267aac-875d-4d40-afb3-ed52b3ea4aa5";

public const long ordinal = 7;

public const string resourceID = "20371";

StraightCut() {}

public override string ToString() {return toString();}
/// <summary>
/// Resource 20371, matching resourceID.
/// </summary>
public static string toString() { return Localization.GetLocaleString(20371); }

public string Name { get { return name; } }

public string FullName { get { return fullName; } }

public string GuidString { get { return guidstring; } }

public System.Guid Guid {get {return guid;}}

public long Ordinal { get { return ordinal; } }

public System.Guid ParentID { get { return parentID; } }
public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

public string ResourceID { get { return resourceID; } }

public bool IsA(Type t) {
	return t == typeof(Types.Product.Moulding.Cost.StraightCut)
	|| t == typeof(Types.Product.Moulding.Cost)
	|| t == typeof(Types.Product.Moulding)
	|| t == typeof(Types.Product)
	;
}	

public static ArrayList GetLeafSubtypes() {
return new ArrayList {
new Types.Product.Moulding.Cost.StraightCut()
};
}

public ArrayList Leaves { get { return GetLeafSubtypes(); } }

public static ArrayList GetChildren() {
return new ArrayList {
}; }

public ArrayList Children { get { return GetChildren(); } }

//Final fields, good for hashing and indexing, sometimes useful for speed, use them
public static Types.Product.Moulding.Cost.StraightCut instance = new Types.Product.Moulding.Cost.StraightCut();

public static readonly System.Guid guid = new System.Guid(guidstring);

public static readonly System.Guid parentID = new System.Guid(Types.Product.Moulding.Cost.guidstring);
                }

                /// <summary>
                /// Last cost kind, ordinal 8, and the last entry in both of Cost's lists.
                /// </summary>
                public class UserDefined : MasterType {

public const string name = "UserDefined";

public const string fullName = "Types.Product.Moulding.Cost.UserDefined";

public const string guidstring = "06466f42-cbdb-4b9f-87a7-c07cd774ebe0";

public const long ordinal = 8;

public const string resourceID = "17937";

UserDefined() {}

public override string ToString() {return toString();}
/// <summary>
/// Resource 17937, matching resourceID.
/// </summary>
public static string toString() { return Localization.GetLocaleString(17937); }

public string Name { get { return name; } }

public string FullName { get { return fullName; } }

public string GuidString { get { return guidstring; } }

public System.Guid Guid {get {return guid;}}

public long Ordinal { get { return ordinal; } }

public System.Guid ParentID { get { return parentID; } }
public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

public string ResourceID { get { return resourceID; } }

public bool IsA(Type t) {
	return t == typeof(Types.Product.Moulding.Cost.UserDefined)
	|| t == typeof(Types.Product.Moulding.Cost)
	|| t == typeof(Types.Product.Moulding)
	|| t == typeof(Types.Product)
	;
}	

public static ArrayList GetLeafSubtypes() {
return new ArrayList {
new Types.Product.Moulding.Cost.UserDefined()
};
}

public ArrayList Leaves { get { return GetLeafSubtypes(); } }

public static ArrayList GetChildren() {
return new ArrayList {
}; }

public ArrayList Children { get { return GetChildren(); } }

//Final fields, good for hashing and indexing, sometimes useful for speed, use them
public static Types.Product.Moulding.Cost.UserDefined instance = new Types.Product.Moulding.Cost.UserDefined();

public static readonly System.Guid guid = new System.Guid(guidstring);

public static readonly System.Guid parentID = new System.Guid(Types.Product.Moulding.Cost.guidstring);
                }
            }

            /// <summary>
            /// Second inner node under Moulding, ordinal 3, with two leaf children: InStock
            /// (ordinal 1) and Ordered (ordinal 2).
            /// </summary>
            public class InventoryType : MasterType {

public const string name = "InventoryType";

public const string fullName = "Types.Product.Moulding.InventoryType";

public const string guidstring = "e2ea0240-3c69-4d1d-9742-b4254635c33f";

public const long ordinal = 3;

public const string resourceID = "20372";

InventoryType() {}

public override string ToString() {return toString();}
public static string toString() { return Localization.GetLocaleString(20372); }

public string Name { get { return name; } }

public string FullName { get { return fullName; } }

public string GuidString { get { return guidstring; } }

public System.Guid Guid {get {return guid;}}

public long Ordinal { get { return ordinal; } }

public System.Guid ParentID { get { return parentID; } }
public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

public string ResourceID { get { return resourceID; } }

public bool IsA(Type t) {
	// Three entries like Cost's IsA; the child types InStock and Ordered give false here.
	return t == typeof(Types.Product.Moulding.InventoryType)
	|| t == typeof(Types.Product.Moulding)
	|| t == typeof(Types.Product)
	;
}	

public static ArrayList GetLeafSubtypes() {
// Shared child instances, for the same private-constructor reason as in Cost; both children are
// leaves, so this list equals GetChildren.
return new ArrayList {
Types.Product.Moulding.InventoryType.InStock.instance,
Types.Product.Moulding.InventoryType.Ordered.instance
};
}

public ArrayList Leaves { get { return GetLeafSubtypes(); } }

public static ArrayList GetChildren() {
return new ArrayList {
Types.Product.Moulding.InventoryType.InStock.instance,
Types.Product.Moulding.InventoryType.Ordered.instance
}; }

public ArrayList Children { get { return GetChildren(); } }

//Final fields, good for hashing and indexing, sometimes useful for speed, use them
public static Types.Product.Moulding.InventoryType instance = new Types.Product.Moulding.InventoryType();

public static readonly System.Guid guid = new System.Guid(guidstring);

/// <summary>
/// Same literal as Cost.parentID.
/// </summary>
public static readonly System.Guid parentID = new System.Guid("d9f92f3a-97f1-46b4-bb6b-75120cf1f626");

                /// <summary>
                /// Leaf under InventoryType with ordinal 1.
                /// </summary>
                public class InStock : MasterType {

public const string name = "InStock";

public const string fullName = "Types.Product.Moulding.InventoryType.InStock";

public const string guidstring = "450cb329-f7df-42de-a0b6-9029c4162a2d";

public const long ordinal = 1;

public const string resourceID = "16791";

InStock() {}

public override string ToString() {return toString();}
public static string toString() { return Localization.GetLocaleString(16791); }

public string Name { get { return name; } }

public string FullName { get { return fullName; } }

public string GuidString { get { return guidstring; } }

public System.Guid Guid {get {return guid;}}

public long Ordinal { get { return ordinal; } }

public System.Guid ParentID { get { return parentID; } }
public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

public string ResourceID { get { return resourceID; } }

public bool IsA(Type t) {
	// Four entries: InStock, InventoryType, Moulding and Product.
	return t == typeof(Types.Product.Moulding.InventoryType.InStock)
	|| t == typeof(Types.Product.Moulding.InventoryType)
	|| t == typeof(Types.Product.Moulding)
	|| t == typeof(Types.Product)
	;
}	

public static ArrayList GetLeafSubtypes() {
return new ArrayList {
new Types.Product.Moulding.InventoryType.InStock()
};
}

public ArrayList Leaves { get { return GetLeafSubtypes(); } }

public static ArrayList GetChildren() {
return new ArrayList {
}; }

public ArrayList Children { get { return GetChildren(); } }

//Final fields, good for hashing and indexing, sometimes useful for speed, use them
public static Types.Product.Moulding.InventoryType.InStock instance = new Types.Product.Moulding.InventoryType.InStock();

public static readonly System.Guid guid = new System.Guid(guidstring);

/// <summary>
/// Built from InventoryType's const guidstring, so it always equals InventoryType.guid.
/// </summary>
public static readonly System.Guid parentID = new System.Guid(Types.Product.Moulding.InventoryType.guidstring);
                }

                /// <summary>
                /// Leaf under InventoryType with ordinal 2, the last entry in its parent's lists.
                /// </summary>
                public class Ordered : MasterType {

public const string name = "Ordered";

public const string fullName = "Types.Product.Moulding.InventoryType.Ordered";

public const string guidstring = "10c26af4-e6c8-49ee-bdfb-45fee9c96320";

public const long ordinal = 2;

public const string resourceID = "15717";

Ordered() {}

public override string ToString() {return toString();}
/// <summary>
/// Resource 15717, matching resourceID.
/// </summary>
public static string toString() { return Localization.GetLocaleString(15717); }

public string Name { get { return name; } }

public string FullName { get { return fullName; } }

public string GuidString { get { return guidstring; } }

public System.Guid Guid {get {return guid;}}

public long Ordinal { get { return ordinal; } }

public System.Guid ParentID { get { return parentID; } }
public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

public string ResourceID { get { return resourceID; } }

public bool IsA(Type t) {
	return t == typeof(Types.Product.Moulding.InventoryType.Ordered)
	|| t == typeof(Types.Product.Moulding.InventoryType)
	|| t == typeof(Types.Product.Moulding)
	|| t == typeof(Types.Product)
	;
}	

public static ArrayList GetLeafSubtypes() {
return new ArrayList {
new Types.Product.Moulding.InventoryType.Ordered()
};
}

public ArrayList Leaves { get { return GetLeafSubtypes(); } }

public static ArrayList GetChildren() {
return new ArrayList {
}; }

public ArrayList Children { get { return GetChildren(); } }

//Final fields, good for hashing and indexing, sometimes useful for speed, use them
public static Types.Product.Moulding.InventoryType.Ordered instance = new Types.Product.Moulding.InventoryType.Ordered();

public static readonly System.Guid guid = new System.Guid(guidstring);

/// <summary>
/// Same derivation as InStock's parentID, so both leaves share one parent.
/// </summary>
public static readonly System.Guid parentID = new System.Guid(Types.Product.Moulding.InventoryType.guidstring);
                }
            }
        }
    }


    public partial class Production : MasterType {

/// <summary>
/// A node directly under Types, outside the Product branch.
/// </summary>
public const string name = "Production";

public const string fullName = "Types.Production";

public const string guidstring = "d68b820e-b862-4c53-b91b-6b0977917dc2";

/// <summary>
/// Ordinal 1 is a fixed constant and is not checked against any sibling here.
/// </summary>
public const long ordinal = 1;

public const string resourceID = "20389";

Production() {}

public override string ToString() {return toString();}
/// <summary>
/// Resource 20389, matching resourceID.
/// </summary>
public static string toString() { return Localization.GetLocaleString(20389); }

public string Name { get { return name; } }

public string FullName { get { return fullName; } }

public string GuidString { get { return guidstring; } }

public System.Guid Guid {get {return guid;}}

public long Ordinal { get { return ordinal; } }

public System.Guid ParentID { get { return parentID; } }
/// <summary>
/// Resolved the same way as every other node, through Types.TypeFromID on the lowercase text of
/// parentID.
/// </summary>
public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

public string ResourceID { get { return resourceID; } }

/// <summary>
/// A single entry because Production's only enclosing class is Types itself, which is not listed;
/// every other type, Product branch included, gives false.
/// </summary>
public bool IsA(Type t) {
	return t == typeof(Types.Production)
	;
}	
    }
}
}
