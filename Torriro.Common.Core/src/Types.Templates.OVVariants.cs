/*
 * Declares leaf type descriptors nested under Types.Product.MatDesign.ProductID.Templates. Every
 * class derives from MasterType directly, so the is-a chain here comes from class nesting and is
 * checked by exact type comparison. Most classes carry their identity as constants (name, dot
 * path, GUID text, ordinal, resource number) and keep one shared object in a static field named
 * instance. Their instance properties hand back those constants or static fields, so every object
 * of a class reports the same values. The display label comes from Localization.GetLocaleString
 * with the class's resource number, and the parent is found by passing the parentID GUID as a
 * string to TypeFromID.
 */
using System;
using System.Collections;
using System.CodeDom.Compiler;


namespace Torriro.Common.Core
{
/// <summary>
/// Types is a static container for all registered types.
/// </summary>
public abstract partial class Types 
{
public partial class Product : MasterType
{
	public partial class MatDesign : MasterType
	{
		public partial class ProductID : MasterType
		{
			public partial class Templates : MasterType
			{
				public partial class Spike: MasterType
				{

					/// <summary>
					/// Walks the nesting chain outward. It returns true when t is Spike itself or
					/// one of Templates, ProductID, MatDesign or Product, and false for any other
					/// type, including MasterType, Types or null. It uses ==, so a class derived
					/// from one of these types does not match.
					/// </summary>
					public bool IsA(Type t)
					{
						// The chain is spelled out rather than computed from the enclosing types,
						// so adding or moving a nesting level means editing this expression in
						// every class.
						return (t == typeof(Types.Product.MatDesign.ProductID.Templates.Spike) || t == typeof(Types.Product.MatDesign.ProductID.Templates) || t == typeof(Types.Product.MatDesign.ProductID) || t == typeof(Types.Product.MatDesign) || t == typeof(Types.Product));
					}

					/// <summary>
					/// Returns a fresh list holding one newly built Spike rather than the shared
					/// instance field. A reference comparison of the list's item against instance
					/// is therefore false. A leaf lists only itself.
					/// </summary>
					public static ArrayList GetLeafSubtypes()
					{
						return new ArrayList {  new Types.Product.MatDesign.ProductID.Templates.Spike() };
					}

					/// <summary>
					/// Rebuilds the list on every read through the static GetLeafSubtypes, so each
					/// access allocates a new list and a new Spike.
					/// </summary>
					public ArrayList Leaves
					{
						get { return GetLeafSubtypes(); }
					}

					/// <summary>
					/// Returns a new empty list on each call because Spike has no child types. The
					/// list is not shared, so a caller that adds to it changes nothing seen by
					/// later calls.
					/// </summary>
					public static ArrayList GetChildren()
					{
						return new ArrayList {  };
					}

					/// <summary>
					/// Same per-read rebuild as Leaves, giving an empty list every time.
					/// </summary>
					public ArrayList Children
					{
						get { return GetChildren();}
					}
					
					/// <summary>
					/// Static initializers run in textual order, so this object is built before
					/// guid and parentID below are assigned. A constructor that read those fields
					/// would see their default values.
					/// </summary>
					public static Spike instance = new Types.Product.MatDesign.ProductID.Templates.Spike();

					//Type Instance Properties
					//Type Instance Properties - guid
					public readonly static Guid guid = new Guid("a9849467-9419-418b-a05c-ef4e06213e5a");
					//Type Instance Properties - parentID
					public readonly static Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
				}
				/// <summary>
				/// Leaf descriptor with ordinal 701 and resource number 2105. The classes that
				/// follow repeat its member layout with their own values, so the notes on this
				/// class carry over to them.
				/// </summary>
				public class OVRectKey: MasterType
				{
					public const string name = "OVRectKey";
					/// <summary>
					/// Dot-joined path starting at Types, without the Torriro.Common.Core
					/// namespace. It does not match Type.FullName, which would start with the
					/// namespace and join nested types with '+'.
					/// </summary>
					public const string fullName = "Types.Product.MatDesign.ProductID.Templates.OVRectKey";
					/// <summary>
					/// Holds the same text as the literal parsed into the static guid field below.
					/// These are two separate literals, so editing one without the other makes
					/// GuidString and Guid disagree.
					/// </summary>
					public const string guidstring = "51c7db5e-a385-4188-bb33-a26fa06c8252";
					/// <summary>
					/// Ordinals used here are 701 to 708, 711 and 712, and then 801 to 803 for the
					/// last three classes.
					/// </summary>
					public const long ordinal = 701;
					/// <summary>
					/// Kept as a string, while toString passes the number 2105 as its own literal
					/// instead of reading this field. Both must be changed together or ResourceID
					/// and the shown label will come from different entries.
					/// </summary>
					public const string resourceID = "2105";
					
					/// <summary>
					/// Private, so only code inside OVRectKey can construct it. Outside code
					/// reaches the type through instance, GetLeafSubtypes or its const and static
					/// members.
					/// </summary>
					OVRectKey() {}

					/// <summary>
					/// Delegates to the static toString, so an object and the type name give the
					/// same localized label.
					/// </summary>
					public override string ToString()
					{
					return toString();
					}

					/// <summary>
					/// Fetches the label for resource number 2105 from Localization.GetLocaleString
					/// on every call, with no caching here. The result for an unknown number
					/// depends on that method.
					/// </summary>
					public static string toString()
					{
						return Torriro.Common.Core.Localization.GetLocaleString(2105);
					}

					
					public string Name { get { return name;} }
					
					public string FullName { get { return fullName;} }
					
					public string GuidString { get { return guidstring;} }
					
					/// <summary>
					/// Declared with new, so it hides rather than overrides any inherited Guid
					/// member. Code holding this object through a MasterType reference reads the
					/// base member, not this static guid.
					/// </summary>
					new public Guid Guid { get { return guid; } }
					
					/// <summary>
					/// Returns the long constant 701 unchanged.
					/// </summary>
					public long Ordinal { get { return ordinal; } }
					
					public Guid ParentID { get { return parentID; } }
					
					/// <summary>
					/// Resolves the parent afresh on each read by passing parentID in
					/// Guid.ToString() form (lowercase and hyphenated,
					/// 650dc0c0-c2fb-4b43-aeac-7c12ffb69510) to TypeFromID. Nothing is stored here.
					/// </summary>
					public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
					
					public string ResourceID { get { return resourceID; } }
					

					/// <summary>
					/// Same exact-match chain as Spike.IsA with OVRectKey as the first entry. It
					/// gives false for MasterType and for null.
					/// </summary>
					public bool IsA(Type t)
					{
						return (t == typeof(Types.Product.MatDesign.ProductID.Templates.OVRectKey) || t == typeof(Types.Product.MatDesign.ProductID.Templates) || t == typeof(Types.Product.MatDesign.ProductID) || t == typeof(Types.Product.MatDesign) || t == typeof(Types.Product));
					}

					/// <summary>
					/// A new OVRectKey in a new one-item list on each call, distinct from the
					/// instance field.
					/// </summary>
					public static ArrayList GetLeafSubtypes()
					{
						return new ArrayList {  new Types.Product.MatDesign.ProductID.Templates.OVRectKey() };
					}

					public ArrayList Leaves
					{
						get { return GetLeafSubtypes(); }
					}

					/// <summary>
					/// Always empty: OVRectKey is a leaf with no children.
					/// </summary>
					public static ArrayList GetChildren()
					{
						return new ArrayList {  };
					}

					public ArrayList Children
					{
						get { return GetChildren();}
					}
					
					/// <summary>
					/// Created once when the class is first initialized and never reassigned.
					/// Because the constructor is private, this and GetLeafSubtypes are the only
					/// places objects come from.
					/// </summary>
					public static OVRectKey instance = new Types.Product.MatDesign.ProductID.Templates.OVRectKey();

					//Type Instance Properties
					//Type Instance Properties - guid
					public readonly static Guid guid = new Guid("51c7db5e-a385-4188-bb33-a26fa06c8252");
					//Type Instance Properties - parentID
					public readonly static Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
				}
				/// <summary>
				/// Leaf with ordinal 702 and resource number 2102. Resource numbers do not follow
				/// ordinal order (701 uses 2105, 702 uses 2102), so neither value can be derived
				/// from the other.
				/// </summary>
				public class OVOvalKey: MasterType
				{
					public const string name = "OVOvalKey";
					public const string fullName = "Types.Product.MatDesign.ProductID.Templates.OVOvalKey";
					public const string guidstring = "d072aeb0-2c60-4f29-adf5-9dee569ea008";
					public const long ordinal = 702;
					/// <summary>
					/// Must stay equal to the literal 2102 in toString below, since that method
					/// does not read this field.
					/// </summary>
					public const string resourceID = "2102";
					
					OVOvalKey() {}

					public override string ToString()
					{
					return toString();
					}

					public static string toString()
					{
						// Literal 2102 mirrors resourceID; a different number here would change
						// the label without changing ResourceID.
						return Torriro.Common.Core.Localization.GetLocaleString(2102);
					}

					
					public string Name { get { return name;} }
					
					public string FullName { get { return fullName;} }
					
					public string GuidString { get { return guidstring;} }
					
					/// <summary>
					/// Hides any inherited Guid with new, like the other classes, so the value seen
					/// depends on the static type of the reference.
					/// </summary>
					new public Guid Guid { get { return guid; } }
					
					public long Ordinal { get { return ordinal; } }
					
					public Guid ParentID { get { return parentID; } }
					
					/// <summary>
					/// Every class here that declares parentID uses the same GUID, so all of them
					/// pass the same argument to TypeFromID.
					/// </summary>
					public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
					
					public string ResourceID { get { return resourceID; } }
					

					public bool IsA(Type t)
					{
						// Differs from its siblings only in the first comparison; the four
						// enclosing types are identical for every template in this group.
						return (t == typeof(Types.Product.MatDesign.ProductID.Templates.OVOvalKey) || t == typeof(Types.Product.MatDesign.ProductID.Templates) || t == typeof(Types.Product.MatDesign.ProductID) || t == typeof(Types.Product.MatDesign) || t == typeof(Types.Product));
					}

					public static ArrayList GetLeafSubtypes()
					{
						return new ArrayList {  new Types.Product.MatDesign.ProductID.Templates.OVOvalKey() };
					}

					public ArrayList Leaves
					{
						get { return GetLeafSubtypes(); }
					}

					public static ArrayList GetChildren()
					{
						return new ArrayList {  };
					}

					public ArrayList Children
					{
						get { return GetChildren();}
					}
					
					/// <summary>
					/// Built during static initialization, ahead of the guid and parentID fields
					/// declared after it.
					/// </summary>
					public static OVOvalKey instance = new Types.Product.MatDesign.ProductID.Templates.OVOvalKey();

					//Type Instance Properties
					//Type Instance Properties - guid
					public readonly static Guid guid = new Guid("d072aeb0-2c60-4f29-adf5-9dee569ea008");
					//Type Instance Properties - parentID
					public readonly static Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
				}
				/// <summary>
				/// Leaf with ordinal 703 and resource number 2068.
				/// </summary>
				public class InsetRectR: MasterType
				{
					public const string name = "InsetRectR";
					public const string fullName = "Types.Product.MatDesign.ProductID.Templates.InsetRectR";
					public const string guidstring = "99a9c807-f5e4-49fa-860e-ec105fa06638";
					public const long ordinal = 703;
					/// <summary>
					/// Paired with the literal 2068 passed in toString.
					/// </summary>
					public const string resourceID = "2068";
					
					InsetRectR() {}

					public override string ToString()
					{
					return toString();
					}

					public static string toString()
					{
						// Looks up entry 2068 on each call rather than caching the string.
						return Torriro.Common.Core.Localization.GetLocaleString(2068);
					}

					
					public string Name { get { return name;} }
					
					public string FullName { get { return fullName;} }
					
					public string GuidString { get { return guidstring;} }
					
					new public Guid Guid { get { return guid; } }
					
					public long Ordinal { get { return ordinal; } }
					
					public Guid ParentID { get { return parentID; } }
					
					/// <summary>
					/// Resolves through TypeFromID using the shared parent GUID string, as in the
					/// other classes.
					/// </summary>
					public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
					
					public string ResourceID { get { return resourceID; } }
					

					public bool IsA(Type t)
					{
						// Exact == comparisons, so passing typeof(MasterType) returns false even
						// though InsetRectR derives from it.
						return (t == typeof(Types.Product.MatDesign.ProductID.Templates.InsetRectR) || t == typeof(Types.Product.MatDesign.ProductID.Templates) || t == typeof(Types.Product.MatDesign.ProductID) || t == typeof(Types.Product.MatDesign) || t == typeof(Types.Product));
					}

					public static ArrayList GetLeafSubtypes()
					{
						// Allocates a new InsetRectR each call, so the list's item is never the
						// same reference as instance.
						return new ArrayList {  new Types.Product.MatDesign.ProductID.Templates.InsetRectR() };
					}

					public ArrayList Leaves
					{
						get { return GetLeafSubtypes(); }
					}

					public static ArrayList GetChildren()
					{
						return new ArrayList {  };
					}

					public ArrayList Children
					{
						get { return GetChildren();}
					}
					
					/// <summary>
					/// Shared object for the type, initialized before guid and parentID because it
					/// is declared first.
					/// </summary>
					public static InsetRectR instance = new Types.Product.MatDesign.ProductID.Templates.InsetRectR();

					//Type Instance Properties
					//Type Instance Properties - guid
					public readonly static Guid guid = new Guid("99a9c807-f5e4-49fa-860e-ec105fa06638");
					//Type Instance Properties - parentID
					public readonly static Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
				}
				/// <summary>
				/// Leaf with ordinal 704 and resource number 2067, one below InsetRectR's 2068
				/// although its ordinal is one higher.
				/// </summary>
				public class InsetRectL: MasterType
				{
					public const string name = "InsetRectL";
					public const string fullName = "Types.Product.MatDesign.ProductID.Templates.InsetRectL";
					public const string guidstring = "f2ec9b04-07f6-486a-9924-0d2f56bd5bf7";
					public const long ordinal = 704;
					/// <summary>
					/// Must match the literal 2067 in toString.
					/// </summary>
					public const string resourceID = "2067";
					
					InsetRectL() {}

					public override string ToString()
					{
					return toString();
					}

					public static string toString()
					{
						// Label lookup for resource number 2067.
						return Torriro.Common.Core.Localization.GetLocaleString(2067);
					}

					
					public string Name { get { return name;} }
					
					public string FullName { get { return fullName;} }
					
					public string GuidString { get { return guidstring;} }
					
					new public Guid Guid { get { return guid; } }
					
					public long Ordinal { get { return ordinal; } }
					
					public Guid ParentID { get { return parentID; } }
					
					/// <summary>
					/// Parent lookup is repeated on every read; callers needing it often can hold
					/// the returned value themselves.
					/// </summary>
					public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
					
					public string ResourceID { get { return resourceID; } }
					

					public bool IsA(Type t)
					{
						// True for InsetRectL and its four enclosing types only.
						return (t == typeof(Types.Product.MatDesign.ProductID.Templates.InsetRectL) || t == typeof(Types.Product.MatDesign.ProductID.Templates) || t == typeof(Types.Product.MatDesign.ProductID) || t == typeof(Types.Product.MatDesign) || t == typeof(Types.Product));
					}

					public static ArrayList GetLeafSubtypes()
					{
						return new ArrayList {  new Types.Product.MatDesign.ProductID.Templates.InsetRectL() };
					}

					public ArrayList Leaves
					{
						get { return GetLeafSubtypes(); }
					}

					public static ArrayList GetChildren()
					{
						// Empty because the type is a leaf; each call returns a separate list.
						return new ArrayList {  };
					}

					public ArrayList Children
					{
						get { return GetChildren();}
					}
					
					public static InsetRectL instance = new Types.Product.MatDesign.ProductID.Templates.InsetRectL();

					//Type Instance Properties
					//Type Instance Properties - guid
					public readonly static Guid guid = new Guid("f2ec9b04-07f6-486a-9924-0d2f56bd5bf7");
					//Type Instance Properties - parentID
					public readonly static Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
				}
				/// <summary>
				/// Leaf with ordinal 705 and resource number 2077.
				/// </summary>
				public class Newspaper: MasterType
				{
					public const string name = "Newspaper";
					public const string fullName = "Types.Product.MatDesign.ProductID.Templates.Newspaper";
					public const string guidstring = "f3d7e4b3-6d7e-4462-ad66-7bb06fb82a1d";
					public const long ordinal = 705;
					/// <summary>
					/// Kept in step by hand with the literal 2077 used in toString.
					/// </summary>
					public const string resourceID = "2077";
					
					Newspaper() {}

					public override string ToString()
					{
					return toString();
					}

					public static string toString()
					{
						// Fetches entry 2077 from Localization on each call.
						return Torriro.Common.Core.Localization.GetLocaleString(2077);
					}

					
					public string Name { get { return name;} }
					
					public string FullName { get { return fullName;} }
					
					public string GuidString { get { return guidstring;} }
					
					new public Guid Guid { get { return guid; } }
					
					public long Ordinal { get { return ordinal; } }
					
					public Guid ParentID { get { return parentID; } }
					
					/// <summary>
					/// Same shared parentID as its siblings, converted to its hyphenated string
					/// form before the lookup.
					/// </summary>
					public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
					
					public string ResourceID { get { return resourceID; } }
					

					public bool IsA(Type t)
					{
						// Chain check with Newspaper first, then Templates, ProductID, MatDesign
						// and Product.
						return (t == typeof(Types.Product.MatDesign.ProductID.Templates.Newspaper) || t == typeof(Types.Product.MatDesign.ProductID.Templates) || t == typeof(Types.Product.MatDesign.ProductID) || t == typeof(Types.Product.MatDesign) || t == typeof(Types.Product));
					}

					public static ArrayList GetLeafSubtypes()
					{
						// Lists only a newly built Newspaper, since a leaf's only leaf is itself.
						return new ArrayList {  new Types.Product.MatDesign.ProductID.Templates.Newspaper() };
					}

					public ArrayList Leaves
					{
						get { return GetLeafSubtypes(); }
					}

					public static ArrayList GetChildren()
					{
						return new ArrayList {  };
					}

					public ArrayList Children
					{
						get { return GetChildren();}
					}
					
					/// <summary>
					/// Single shared object, assigned once during static initialization.
					/// </summary>
					public static Newspaper instance = new Types.Product.MatDesign.ProductID.Templates.Newspaper();

					//Type Instance Properties
					//Type Instance Properties - guid
					public readonly static Guid guid = new Guid("f3d7e4b3-6d7e-4462-ad66-7bb06fb82a1d");
					//Type Instance Properties - parentID
					public readonly static Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
				}
				/// <summary>
				/// Leaf with ordinal 706 and resource number 2106.
				/// </summary>
				public class OVRectNP: MasterType
				{
					public const string name = "OVRectNP";
					public const string fullName = "Types.Product.MatDesign.ProductID.Templates.OVRectNP";
					public const string guidstring = "737c0d06-b1f5-4593-8b87-06db052a3255";
					public const long ordinal = 706;
					/// <summary>
					/// Matches the literal 2106 in toString below; the two are not linked in code.
					/// </summary>
					public const string resourceID = "2106";
					
					OVRectNP() {}

					public override string ToString()
					{
					return toString();
					}

					public static string toString()
					{
						// Label lookup for entry 2106.
						return Torriro.Common.Core.Localization.GetLocaleString(2106);
					}

					
					public string Name { get { return name;} }
					
					public string FullName { get { return fullName;} }
					
					public string GuidString { get { return guidstring;} }
					
					/// <summary>
					/// Returns the static guid parsed from the same text as guidstring, hidden from
					/// MasterType references by new.
					/// </summary>
					new public Guid Guid { get { return guid; } }
					
					public long Ordinal { get { return ordinal; } }
					
					public Guid ParentID { get { return parentID; } }
					
					public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
					
					public string ResourceID { get { return resourceID; } }
					

					public bool IsA(Type t)
					{
						// Exact type chain with OVRectNP first.
						return (t == typeof(Types.Product.MatDesign.ProductID.Templates.OVRectNP) || t == typeof(Types.Product.MatDesign.ProductID.Templates) || t == typeof(Types.Product.MatDesign.ProductID) || t == typeof(Types.Product.MatDesign) || t == typeof(Types.Product));
					}

					public static ArrayList GetLeafSubtypes()
					{
						// Fresh object and fresh list per call.
						return new ArrayList {  new Types.Product.MatDesign.ProductID.Templates.OVRectNP() };
					}

					public ArrayList Leaves
					{
						get { return GetLeafSubtypes(); }
					}

					public static ArrayList GetChildren()
					{
						return new ArrayList {  };
					}

					public ArrayList Children
					{
						get { return GetChildren();}
					}
					
					/// <summary>
					/// Shared object created before the static GUID fields that follow it.
					/// </summary>
					public static OVRectNP instance = new Types.Product.MatDesign.ProductID.Templates.OVRectNP();

					//Type Instance Properties
					//Type Instance Properties - guid
					public readonly static Guid guid = new Guid("737c0d06-b1f5-4593-8b87-06db052a3255");
					//Type Instance Properties - parentID
					public readonly static Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
				}
				/// <summary>
				/// Leaf with ordinal 707 and resource number 2103.
				/// </summary>
				public class OVOvalNP: MasterType
				{
					public const string name = "OVOvalNP";
					public const string fullName = "Types.Product.MatDesign.ProductID.Templates.OVOvalNP";
					public const string guidstring = "e77f9855-3337-48f9-a9fc-78fe01a5a9d0";
					public const long ordinal = 707;
					/// <summary>
					/// Paired with the literal 2103 in toString.
					/// </summary>
					public const string resourceID = "2103";
					
					OVOvalNP() {}

					public override string ToString()
					{
					return toString();
					}

					public static string toString()
					{
						// Fetches entry 2103 on each call.
						return Torriro.Common.Core.Localization.GetLocaleString(2103);
					}

					
					public string Name { get { return name;} }
					
					public string FullName { get { return fullName;} }
					
					public string GuidString { get { return guidstring;} }
					
					new public Guid Guid { get { return guid; } }
					
					public long Ordinal { get { return ordinal; } }
					
					public Guid ParentID { get { return parentID; } }
					
					/// <summary>
					/// Same parent GUID string as every other class here.
					/// </summary>
					public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
					
					public string ResourceID { get { return resourceID; } }
					

					public bool IsA(Type t)
					{
						// Chain check with OVOvalNP first; MasterType and null give false.
						return (t == typeof(Types.Product.MatDesign.ProductID.Templates.OVOvalNP) || t == typeof(Types.Product.MatDesign.ProductID.Templates) || t == typeof(Types.Product.MatDesign.ProductID) || t == typeof(Types.Product.MatDesign) || t == typeof(Types.Product));
					}

					public static ArrayList GetLeafSubtypes()
					{
						return new ArrayList {  new Types.Product.MatDesign.ProductID.Templates.OVOvalNP() };
					}

					public ArrayList Leaves
					{
						get { return GetLeafSubtypes(); }
					}

					public static ArrayList GetChildren()
					{
						return new ArrayList {  };
					}

					public ArrayList Children
					{
						get { return GetChildren();}
					}
					
					/// <summary>
					/// Shared object for OVOvalNP, set once.
					/// </summary>
					public static OVOvalNP instance = new Types.Product.MatDesign.ProductID.Templates.OVOvalNP();

					//Type Instance Properties
					//Type Instance Properties - guid
					public readonly static Guid guid = new Guid("e77f9855-3337-48f9-a9fc-78fe01a5a9d0");
					//Type Instance Properties - parentID
					public readonly static Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
				}
				/// <summary>
				/// Leaf with ordinal 708 and resource number 2107.
				/// </summary>
				public class OVRectNP2: MasterType
				{
					public const string name = "OVRectNP2";
					public const string fullName = "Types.Product.MatDesign.ProductID.Templates.OVRectNP2";
					public const string guidstring = "6f2824ef-42cd-4b1d-ac35-79f20416b5e4";
					public const long ordinal = 708;
					/// <summary>
					/// Must match the literal 2107 in toString.
					/// </summary>
					public const string resourceID = "2107";
					
					OVRectNP2() {}

					public override string ToString()
					{
					return toString();
					}

					public static string toString()
					{
						// Label lookup for entry 2107.
						return Torriro.Common.Core.Localization.GetLocaleString(2107);
					}

					
					public string Name { get { return name;} }
					
					public string FullName { get { return fullName;} }
					
					public string GuidString { get { return guidstring;} }
					
					new public Guid Guid { get { return guid; } }
					
					public long Ordinal { get { return ordinal; } }
					
					public Guid ParentID { get { return parentID; } }
					
					public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
					
					public string ResourceID { get { return resourceID; } }
					

					public bool IsA(Type t)
					{
						// Chain check with OVRectNP2 first.
						return (t == typeof(Types.Product.MatDesign.ProductID.Templates.OVRectNP2) || t == typeof(Types.Product.MatDesign.ProductID.Templates) || t == typeof(Types.Product.MatDesign.ProductID) || t == typeof(Types.Product.MatDesign) || t == typeof(Types.Product));
					}

					public static ArrayList GetLeafSubtypes()
					{
						// New list with one new OVRectNP2 per call.
						return new ArrayList {  new Types.Product.MatDesign.ProductID.Templates.OVRectNP2() };
					}

					public ArrayList Leaves
					{
						get { return GetLeafSubtypes(); }
					}

					public static ArrayList GetChildren()
					{
						return new ArrayList {  };
					}

					public ArrayList Children
					{
						get { return GetChildren();}
					}
					
					/// <summary>
					/// Shared object for the type, initialized ahead of guid and parentID.
					/// </summary>
					public static OVRectNP2 instance = new Types.Product.MatDesign.ProductID.Templates.OVRectNP2();

					//Type Instance Properties
					//Type Instance Properties - guid
					public readonly static Guid guid = new Guid("6f2824ef-42cd-4b1d-ac35-79f20416b5e4");
					//Type Instance Properties - parentID
					public readonly static Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
				}
				/// <summary>
				/// Leaf with ordinal 711 and resource number 2108. The ordinals skip from 708 to
				/// 711 here.
				/// </summary>
				public class OVRectRBNP: MasterType
				{
					public const string name = "OVRectRBNP";
					public const string fullName = "Types.Product.MatDesign.ProductID.Templates.OVRectRBNP";
					public const string guidstring = "0b2159f2-1c7b-4956-9061-c2cc9129ca74";
					public const long ordinal = 711;
					/// <summary>
					/// Paired with the literal 2108 in toString.
					/// </summary>
					public const string resourceID = "2108";
					
					OVRectRBNP() {}

					public override string ToString()
					{
					return toString();
					}

					public static string toString()
					{
						// Label lookup for entry 2108.
						return Torriro.Common.Core.Localization.GetLocaleString(2108);
					}

					
					public string Name { get { return name;} }
					
					public string FullName { get { return fullName;} }
					
					public string GuidString { get { return guidstring;} }
					
					new public Guid Guid { get { return guid; } }
					
					public long Ordinal { get { return ordinal; } }
					
					public Guid ParentID { get { return parentID; } }
					
					/// <summary>
					/// Parent resolved on each read from the shared parentID string.
					/// </summary>
					public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
					
					public string ResourceID { get { return resourceID; } }
					

					public bool IsA(Type t)
					{
						// Chain check with OVRectRBNP first.
						return (t == typeof(Types.Product.MatDesign.ProductID.Templates.OVRectRBNP) || t == typeof(Types.Product.MatDesign.ProductID.Templates) || t == typeof(Types.Product.MatDesign.ProductID) || t == typeof(Types.Product.MatDesign) || t == typeof(Types.Product));
					}

					public static ArrayList GetLeafSubtypes()
					{
						return new ArrayList {  new Types.Product.MatDesign.ProductID.Templates.OVRectRBNP() };
					}

					public ArrayList Leaves
					{
						get { return GetLeafSubtypes(); }
					}

					public static ArrayList GetChildren()
					{
						return new ArrayList {  };
					}

					public ArrayList Children
					{
						get { return GetChildren();}
					}
					
					/// <summary>
					/// Shared object, set once during static initialization.
					/// </summary>
					public static OVRectRBNP instance = new Types.Product.MatDesign.ProductID.Templates.OVRectRBNP();

					//Type Instance Properties
					//Type Instance Properties - guid
					public readonly static Guid guid = new Guid("0b2159f2-1c7b-4956-9061-c2cc9129ca74");
					//Type Instance Properties - parentID
					public readonly static Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
				}
				/// <summary>
				/// Leaf with ordinal 712 and resource number 2104.
				/// </summary>
				public class OVOvalRBNP: MasterType
				{
					public const string name = "OVOvalRBNP";
					public const string fullName = "Types.Product.MatDesign.ProductID.Templates.OVOvalRBNP";
					public const string guidstring = "43eeca8e-089c-4276-974e-0a92ac8000bf";
					public const long ordinal = 712;
					/// <summary>
					/// Must match the literal 2104 in toString.
					/// </summary>
					public const string resourceID = "2104";
					
					OVOvalRBNP() {}

					public override string ToString()
					{
					return toString();
					}

					public static string toString()
					{
						// Label lookup for entry 2104.
						return Torriro.Common.Core.Localization.GetLocaleString(2104);
					}

					
					public string Name { get { return name;} }
					
					public string FullName { get { return fullName;} }
					
					public string GuidString { get { return guidstring;} }
					
					new public Guid Guid { get { return guid; } }
					
					public long Ordinal { get { return ordinal; } }
					
					public Guid ParentID { get { return parentID; } }
					
					public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
					
					public string ResourceID { get { return resourceID; } }
					

					public bool IsA(Type t)
					{
						// Chain check with OVOvalRBNP first.
						return (t == typeof(Types.Product.MatDesign.ProductID.Templates.OVOvalRBNP) || t == typeof(Types.Product.MatDesign.ProductID.Templates) || t == typeof(Types.Product.MatDesign.ProductID) || t == typeof(Types.Product.MatDesign) || t == typeof(Types.Product));
					}

					public static ArrayList GetLeafSubtypes()
					{
						return new ArrayList {  new Types.Product.MatDesign.ProductID.Templates.OVOvalRBNP() };
					}

					public ArrayList Leaves
					{
						get { return GetLeafSubtypes(); }
					}

					public static ArrayList GetChildren()
					{
						return new ArrayList {  };
					}

					public ArrayList Children
					{
						get { return GetChildren();}
					}
					
					/// <summary>
					/// Shared object for OVOvalRBNP.
					/// </summary>
					public static OVOvalRBNP instance = new Types.Product.MatDesign.ProductID.Templates.OVOvalRBNP();

					//Type Instance Properties
					//Type Instance Properties - guid
					public readonly static Guid guid = new Guid("43eeca8e-089c-4276-974e-0a92ac8000bf");
					//Type Instance Properties - parentID
					public readonly static Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
				}
				/// <summary>
				/// Leaf with ordinal 801 and resource number 2095. It opens the 800 range of
				/// ordinals while keeping the same parent GUID as the 700 range.
				/// </summary>
				public class OpenVG: MasterType
				{
					public const string name = "OpenVG";
					public const string fullName = "Types.Product.MatDesign.ProductID.Templates.OpenVG";
					public const string guidstring = "79939e72-204e-4b93-a684-0bf9d7803536";
					public const long ordinal = 801;
					/// <summary>
					/// Paired with the literal 2095 in toString.
					/// </summary>
					public const string resourceID = "2095";
					
					OpenVG() {}

					public override string ToString()
					{
					return toString();
					}

					public static string toString()
					{
						// Label lookup for entry 2095.
						return Torriro.Common.Core.Localization.GetLocaleString(2095);
					}

					
					public string Name { get { return name;} }
					
					public string FullName { get { return fullName;} }
					
					public string GuidString { get { return guidstring;} }
					
					new public Guid Guid { get { return guid; } }
					
					public long Ordinal { get { return ordinal; } }
					
					public Guid ParentID { get { return parentID; } }
					
					public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
					
					public string ResourceID { get { return resourceID; } }
					

					public bool IsA(Type t)
					{
						// Chain check with OpenVG first; the enclosing types are the same as for
						// the 700-range classes.
						return (t == typeof(Types.Product.MatDesign.ProductID.Templates.OpenVG) || t == typeof(Types.Product.MatDesign.ProductID.Templates) || t == typeof(Types.Product.MatDesign.ProductID) || t == typeof(Types.Product.MatDesign) || t == typeof(Types.Product));
					}

					public static ArrayList GetLeafSubtypes()
					{
						return new ArrayList {  new Types.Product.MatDesign.ProductID.Templates.OpenVG() };
					}

					public ArrayList Leaves
					{
						get { return GetLeafSubtypes(); }
					}

					public static ArrayList GetChildren()
					{
						return new ArrayList {  };
					}

					public ArrayList Children
					{
						get { return GetChildren();}
					}
					
					/// <summary>
					/// Built before guid and parentID are assigned, as in every class here.
					/// </summary>
					public static OpenVG instance = new Types.Product.MatDesign.ProductID.Templates.OpenVG();

					//Type Instance Properties
					public readonly static Guid guid = new Guid("79939e72-204e-4b93-a684-0bf9d7803536");
					/// <summary>
					/// Same parent GUID as the 700-range classes, so OpenVG's Parent gets the same
					/// TypeFromID argument as theirs.
					/// </summary>
					public readonly static Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
				}
				/// <summary>
				/// Leaf with ordinal 802 and resource number 2025.
				/// </summary>
				public class ClosedVG: MasterType
				{
					public const string name = "ClosedVG";
					public const string fullName = "Types.Product.MatDesign.ProductID.Templates.ClosedVG";
					public const string guidstring = "e41787d9-de08-4b9f-8ab0-f7239932613e";
					public const long ordinal = 802;
					/// <summary>
					/// Must match the literal 2025 in toString.
					/// </summary>
					public const string resourceID = "2025";
					
					ClosedVG() {}

					public override string ToString()
					{
					return toString();
					}

					public static string toString()
					{
						// Label lookup for entry 2025.
						return Torriro.Common.Core.Localization.GetLocaleString(2025);
					}

					
					public string Name { get { return name;} }
					
					public string FullName { get { return fullName;} }
					
					public string GuidString { get { return guidstring;} }
					
					new public Guid Guid { get { return guid; } }
					
					public long Ordinal { get { return ordinal; } }
					
					public Guid ParentID { get { return parentID; } }
					
					public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
					
					public string ResourceID { get { return resourceID; } }
					

					public bool IsA(Type t)
					{
						// Chain check with ClosedVG first.
						return (t == typeof(Types.Product.MatDesign.ProductID.Templates.ClosedVG) || t == typeof(Types.Product.MatDesign.ProductID.Templates) || t == typeof(Types.Product.MatDesign.ProductID) || t == typeof(Types.Product.MatDesign) || t == typeof(Types.Product));
					}

					public static ArrayList GetLeafSubtypes()
					{
						// New ClosedVG per call, not the instance field.
						return new ArrayList {  new Types.Product.MatDesign.ProductID.Templates.ClosedVG() };
					}

					public ArrayList Leaves
					{
						get { return GetLeafSubtypes(); }
					}

					public static ArrayList GetChildren()
					{
						return new ArrayList {  };
					}

					public ArrayList Children
					{
						get { return GetChildren();}
					}
					
					/// <summary>
					/// Shared object for ClosedVG.
					/// </summary>
					public static ClosedVG instance = new Types.Product.MatDesign.ProductID.Templates.ClosedVG();

					//Type Instance Properties
					//Type Instance Properties - guid
					public readonly static Guid guid = new Guid("e41787d9-de08-4b9f-8ab0-f7239932613e");
					//Type Instance Properties - parentID
					public readonly static Guid parentID = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");
				}
				public partial class DoubleVG: MasterType
				{
					/// <summary>
					/// Same constant set as the other templates, with ordinal 803 and resource
					/// number 2035.
					/// </summary>
					public const string name = "DoubleVG";
					public const string fullName = "Types.Product.MatDesign.ProductID.Templates.DoubleVG";
					public const string guidstring = "a8b8a633-3eed-40e6-81a0-d929a1ca25ec";
					public const long ordinal = 803;
					/// <summary>
					/// Paired with the literal 2035 passed in toString.
					/// </summary>
					public const string resourceID = "2035";
					
					/// <summary>
					/// Private, so only code inside DoubleVG can create objects.
					/// </summary>
					DoubleVG() {}

					/// <summary>
					/// Delegates to the static toString, so object and type give the same label.
					/// </summary>
					public override string ToString()
					{
					return toString();
					}

					public static string toString()
					{
						// Label lookup for entry 2035.
						return Torriro.Common.Core.Localization.GetLocaleString(2035);
					}

					
					public string Name { get { return name;} }
					
					/// <summary>
					/// Returns the dot path constant, which does not match Type.FullName for this
					/// nested type.
					/// </summary>
					public string FullName { get { return fullName;} }
				}
			}
		}
	}
}
}
#pragma warning restore 1591
}    
