using System;
using System.Collections;

using Torriro.Common;

namespace Torriro.Common.Core
{
	//----------------------------------------------------------------
	//Definition of class: Types
	//----------------------------------------------------------------
	public abstract partial class Types
	{
		/// <summary>
		/// Subordinate Types Defined for Types.Production
		/// </summary>
		public partial class Production : MasterType
		{
			/// <summary>
			/// Subordinate Types Defined for Types.Production.Status
			/// </summary>
			public partial class Status : MasterType
			{
				/// <summary>
				/// Subordinate Types Defined for Types.Production.Status.Completed
				/// </summary>
				public partial class Completed : MasterType
				{
					/// <summary>
					/// A static instance of the type.
					/// </summary>
					public static Types.Production.Status.Completed instance = new Types.Production.Status.Completed();
					/// <summary>
					/// GUID of the type.
					/// </summary>
					public static readonly System.Guid guid = new System.Guid("ee1518d1-8ef2-466c-83a0-2eadcbf6ed00");
					/// <summary>
					/// GUID of the parent of this type.
					/// </summary>
					public static readonly System.Guid parentID = new System.Guid("2f3722c1-ecf0-4e08-aea9-684509612148");
				}

				/// <summary>
				/// Subordinate Types Defined for Types.Production.Status.Shipped
				/// </summary>
				public class Shipped : MasterType
				{
					/// <summary>
					/// Name of the class
					/// </summary>
					public const string name = "Shipped";
					/// <summary>
					/// Full Name of the class
					/// </summary>
					public const string fullName = "Types.Production.Status.Shipped";
					/// <summary>
					/// GUID of the type in string form.
					/// </summary>
					public const string guidstring = "a1f9c565-018c-4c80-a60d-290520eea78b";
					/// <summary>
					/// Ordinal value
					/// </summary>
					public const long ordinal = 5;
					/// <summary>
					/// Resource identifier referring to a localized string used to
					/// display this type to users
					/// </summary>
					public const string resourceID = "16416";

					/// <summary>
					/// Private so that the static instance and GetLeafSubtypes are the only places
					/// that create a Shipped. GetLeafSubtypes builds a new object on every call, so
					/// a leaf it returns is never the same reference as instance; compare by Guid
					/// or with IsA, not with ==. The Ordinal getter returns the literal 5 and
					/// toString passes the literal 16416, so these must change together with the
					/// ordinal and resourceID constants. Static initializers run in textual order,
					/// so instance is built while guid and parentID are still Guid.Empty; the
					/// constructor must not read them.
					/// </summary>
					private Shipped() { }

					/// <summary>
					/// Returns the localized name of Types.Production.Status.Shipped
					/// </summary>
					/// <returns>The localized name of Types.Production.Status.Shipped</returns>
					public override string ToString() { return toString(); }
					/// <summary>
					/// Returns the localized name of Types.Production.Status.Shipped
					/// </summary>
					/// <returns>The localized name of Types.Production.Status.Shipped</returns>
					public static string toString() { return Localization.GetLocaleString(16416); }
					/// <summary>
					/// Name of the class
					/// </summary>
					public string Name { get { return name; } }
					/// <summary>
					/// Full Name of the class
					/// </summary>
					public string FullName { get { return fullName; } }
					/// <summary>
					/// GUID of the type in string form.
					/// </summary>
					public string GuidString { get { return guidstring; } }
					/// <summary>
					/// Returns the GUID of the type
					/// </summary>
					public Guid Guid { get { return guid; } }
					/// <summary>
					/// Ordinal value
					/// </summary>
					public long Ordinal { get { return 5; } }
					/// <summary>
					/// GUID of the parent of this type.
					/// </summary>
					public Guid ParentID { get { return parentID; } }
					/// <summary>
					/// Type object of the parent of this type.
					/// </summary>
					public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

					/// <summary>
					/// Resource identifier referring to a localized string used to
					/// display this type to users
					/// </summary>
					public string ResourceID { get { return resourceID; } }


					/// <summary>
					/// Returns true if the specified type is exactly the current type
					/// or one of its ancestors
					/// </summary>
					/// <param name="t">The type to compare against</param>
					/// <returns>True if the specified type is the type or one of its ancestors</returns>
					public bool IsA(Type t) { return t == typeof(Types.Production.Status.Shipped) || t == typeof(Types.Production.Status) || t == typeof(Types.Production);}
					/// <summary>
					/// Returns an ArrayList containing all of the child instances in this
					/// branch that are leaves.
					/// </summary>
					/// <returns>An ArrayList containing the instances</returns>
					public static ArrayList GetLeafSubtypes() { return new ArrayList {new Types.Production.Status.Shipped()}; }
					/// <summary>
					/// An ArrayList containing all of the child instances in this
					/// branch that are leaves.
					/// </summary>
					public ArrayList Leaves { get { return GetLeafSubtypes(); } }
					/// <summary>
					/// Returns an ArrayList containing the instances of the direct children of this type.
					/// </summary>
					/// <returns>An ArrayList containing the instances</returns>
					public static ArrayList GetChildren() { return new ArrayList(); }
					/// <summary>
					/// An ArrayList containing the instances of the direct children of this type.
					/// </summary>
					public ArrayList Children { get { return GetChildren(); } }
					/// <summary>
					/// A static instance of the type.
					/// </summary>
					public static Types.Production.Status.Shipped instance = new Types.Production.Status.Shipped();
					/// <summary>
					/// GUID of the type.
					/// </summary>
					public static readonly System.Guid guid = new System.Guid("a1f9c565-018c-4c80-a60d-290520eea78b");
					/// <summary>
					/// GUID of the parent of this type.
					/// </summary>
					public static readonly System.Guid parentID = new System.Guid("2f3722c1-ecf0-4e08-aea9-684509612148");
				}

				/// <summary>
				/// Subordinate Types Defined for Types.Production.Status.Exception
				/// </summary>
				public class Exception : MasterType
				{
					/// <summary>
					/// Name of the class
					/// </summary>
					public const string name = "Exception";
					/// <summary>
					/// Full Name of the class
					/// </summary>
					public const string fullName = "Types.Production.Status.Exception";
					/// <summary>
					/// GUID of the type in string form.
					/// </summary>
					public const string guidstring = "f046c828-6a94-4da2-8750-24b810df40a6";
					/// <summary>
					/// Ordinal value
					/// </summary>
					public const long ordinal = 6;
					/// <summary>
					/// Resource identifier referring to a localized string used to
					/// display this type to users
					/// </summary>
					public const string resourceID = "16417";

					/// <summary>
					/// Private, like the other values: only instance and GetLeafSubtypes create an
					/// Exception. The literals 6 in Ordinal and 16417 in toString repeat the
					/// ordinal and resourceID constants and must be kept equal to them. Exception
					/// has the same parentID as Shipped and Closed, so all three resolve to the
					/// same Parent. The name hides System.Exception inside this scope, so code here
					/// that means the system type has to qualify it.
					/// </summary>
					private Exception() { }

					/// <summary>
					/// Returns the localized name of Types.Production.Status.Exception
					/// </summary>
					/// <returns>The localized name of Types.Production.Status.Exception</returns>
					public override string ToString() { return toString(); }
					/// <summary>
					/// Returns the localized name of Types.Production.Status.Exception
					/// </summary>
					/// <returns>The localized name of Types.Production.Status.Exception</returns>
					public static string toString() { return Localization.GetLocaleString(16417); }
					/// <summary>
					/// Name of the class
					/// </summary>
					public string Name { get { return name; } }
					/// <summary>
					/// Full Name of the class
					/// </summary>
					public string FullName { get { return fullName; } }
					/// <summary>
					/// GUID of the type in string form.
					/// </summary>
					public string GuidString { get { return guidstring; } }
					/// <summary>
					/// Returns the GUID of the type
					/// </summary>
					public Guid Guid { get { return guid; } }
					/// <summary>
					/// Ordinal value
					/// </summary>
					public long Ordinal { get { return 6; } }
					/// <summary>
					/// GUID of the parent of this type.
					/// </summary>
					public Guid ParentID { get { return parentID; } }
					/// <summary>
					/// Type object of the parent of this type.
					/// </summary>
					public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

					/// <summary>
					/// Resource identifier referring to a localized string used to
					/// display this type to users
					/// </summary>
					public string ResourceID { get { return resourceID; } }


					/// <summary>
					/// Returns true if the specified type is exactly the current type
					/// or one of its ancestors
					/// </summary>
					/// <param name="t">The type to compare against</param>
					/// <returns>True if the specified type is the type or one of its ancestors</returns>
					public bool IsA(Type t) { return t == typeof(Types.Production.Status.Exception) || t == typeof(Types.Production.Status) || t == typeof(Types.Production);}
					/// <summary>
					/// Returns an ArrayList containing all of the child instances in this
					/// branch that are leaves.
					/// </summary>
					/// <returns>An ArrayList containing the instances</returns>
					public static ArrayList GetLeafSubtypes() { return new ArrayList {new Types.Production.Status.Exception()}; }
					/// <summary>
					/// An ArrayList containing all of the child instances in this
					/// branch that are leaves.
					/// </summary>
					public ArrayList Leaves { get { return GetLeafSubtypes(); } }
					/// <summary>
					/// Returns an ArrayList containing the instances of the direct children of this type.
					/// </summary>
					/// <returns>An ArrayList containing the instances</returns>
					public static ArrayList GetChildren() { return new ArrayList(); }
					/// <summary>
					/// An ArrayList containing the instances of the direct children of this type.
					/// </summary>
					public ArrayList Children { get { return GetChildren(); } }
					/// <summary>
					/// A static instance of the type.
					/// </summary>
					public static Types.Production.Status.Exception instance = new Types.Production.Status.Exception();
					/// <summary>
					/// GUID of the type.
					/// </summary>
					public static readonly System.Guid guid = new System.Guid("f046c828-6a94-4da2-8750-24b810df40a6");
					/// <summary>
					/// GUID of the parent of this type.
					/// </summary>
					public static readonly System.Guid parentID = new System.Guid("2f3722c1-ecf0-4e08-aea9-684509612148");
				}

				/// <summary>
				/// Subordinate Types Defined for Types.Production.Status.Closed
				/// </summary>
				public class Closed : MasterType
				{
					/// <summary>
					/// Name of the class
					/// </summary>
					public const string name = "Closed";
					/// <summary>
					/// Full Name of the class
					/// </summary>
					public const string fullName = "Types.Production.Status.Closed";
					/// <summary>
					/// GUID of the type in string form.
					/// </summary>
					public const string guidstring = "8800cc88-0146-428c-b2b2-12a012d49af6";
					/// <summary>
					/// Ordinal value
					/// </summary>
					public const long ordinal = 7;
					/// <summary>
					/// Resource identifier referring to a localized string used to
					/// display this type to users
					/// </summary>
					public const string resourceID = "20404";

					/// <summary>
					/// Only instance and GetLeafSubtypes call this. Among the shown statuses the
					/// ordinals run Shipped 5, Exception 6, Closed 7. Callers that sort by Ordinal
					/// depend on that order, so give any new status a value that does not collide
					/// with them. The literal 20404 in toString must match resourceID "20404".
					/// </summary>
					private Closed() { }

					/// <summary>
					/// Returns the localized name of Types.Production.Status.Closed
					/// </summary>
					/// <returns>The localized name of Types.Production.Status.Closed</returns>
					public override string ToString() { return toString(); }
					/// <summary>
					/// Returns the localized name of Types.Production.Status.Closed
					/// </summary>
					/// <returns>The localized name of Types.Production.Status.Closed</returns>
					public static string toString() { return Localization.GetLocaleString(20404); }
					/// <summary>
					/// Name of the class
					/// </summary>
					public string Name { get { return name; } }
					/// <summary>
					/// Full Name of the class
					/// </summary>
					public string FullName { get { return fullName; } }
					/// <summary>
					/// GUID of the type in string form.
					/// </summary>
					public string GuidString { get { return guidstring; } }
					/// <summary>
					/// Returns the GUID of the type
					/// </summary>
					public Guid Guid { get { return guid; } }
					/// <summary>
					/// Ordinal value
					/// </summary>
					public long Ordinal { get { return 7; } }
					/// <summary>
					/// GUID of the parent of this type.
					/// </summary>
					public Guid ParentID { get { return parentID; } }
					/// <summary>
					/// Type object of the parent of this type.
					/// </summary>
					public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

					/// <summary>
					/// Resource identifier referring to a localized string used to
					/// display this type to users
					/// </summary>
					public string ResourceID { get { return resourceID; } }


					/// <summary>
					/// Returns true if the specified type is exactly the current type
					/// or one of its ancestors
					/// </summary>
					/// <param name="t">The type to compare against</param>
					/// <returns>True if the specified type is the type or one of its ancestors</returns>
					public bool IsA(Type t) { return t == typeof(Types.Production.Status.Closed) || t == typeof(Types.Production.Status) || t == typeof(Types.Production);}
					/// <summary>
					/// Returns an ArrayList containing all of the child instances in this
					/// branch that are leaves.
					/// </summary>
					/// <returns>An ArrayList containing the instances</returns>
					public static ArrayList GetLeafSubtypes() { return new ArrayList {new Types.Production.Status.Closed()}; }
					/// <summary>
					/// An ArrayList containing all of the child instances in this
					/// branch that are leaves.
					/// </summary>
					public ArrayList Leaves { get { return GetLeafSubtypes(); } }
					/// <summary>
					/// Returns an ArrayList containing the instances of the direct children of this type.
					/// </summary>
					/// <returns>An ArrayList containing the instances</returns>
					public static ArrayList GetChildren() { return new ArrayList(); }
					/// <summary>
					/// An ArrayList containing the instances of the direct children of this type.
					/// </summary>
					public ArrayList Children { get { return GetChildren(); } }
					/// <summary>
					/// A static instance of the type.
					/// </summary>
					public static Types.Production.Status.Closed instance = new Types.Production.Status.Closed();
					/// <summary>
					/// GUID of the type.
					/// </summary>
					public static readonly System.Guid guid = new System.Guid("8800cc88-0146-428c-b2b2-12a012d49af6");
					/// <summary>
					/// GUID of the parent of this type.
					/// </summary>
					public static readonly System.Guid parentID = new System.Guid("2f3722c1-ecf0-4e08-aea9-684509612148");
				}

			}

			/// <summary>
			/// Subordinate Types Defined for Types.Production.Corporate
			/// </summary>
			public class Corporate : MasterType
			{
				/// <summary>
				/// Name of the class
				/// </summary>
				public const string name = "Corporate";
				/// <summary>
				/// Full Name of the class
				/// </summary>
				public const string fullName = "Types.Production.Corporate";
				/// <summary>
				/// GUID of the type in string form.
				/// </summary>
				public const string guidstring = "3de9025e-5ee7-492d-968f-1c9ba5e7c2b6";
				/// <summary>
				/// Ordinal value
				/// </summary>
				public const long ordinal = 1;
				/// <summary>
				/// Resource identifier referring to a localized string used to
				/// display this type to users
				/// </summary>
				public const string resourceID = "15360";

				/// <summary>
				/// Private, so the fixed set of values cannot grow at run time. Corporate and
				/// Offsite share one parentID, and their IsA accepts only themselves and
				/// Types.Production. IsA compares Type objects with ==, so it does not accept other
				/// types derived from these. The literals 1 in Ordinal and 15360 in toString repeat
				/// the constants declared above.
				/// </summary>
				private Corporate() { }

				/// <summary>
				/// Returns the localized name of Types.Production.Corporate
				/// </summary>
				/// <returns>The localized name of Types.Production.Corporate</returns>
				public override string ToString() { return toString(); }
				/// <summary>
				/// Returns the localized name of Types.Production.Corporate
				/// </summary>
				/// <returns>The localized name of Types.Production.Corporate</returns>
				public static string toString() { return Localization.GetLocaleString(15360); }
				/// <summary>
				/// Name of the class
				/// </summary>
				public string Name { get { return name; } }
				/// <summary>
				/// Full Name of the class
				/// </summary>
				public string FullName { get { return fullName; } }
				/// <summary>
				/// GUID of the type in string form.
				/// </summary>
				public string GuidString { get { return guidstring; } }
				/// <summary>
				/// Returns the GUID of the type
				/// </summary>
				public Guid Guid { get { return guid; } }
				/// <summary>
				/// Ordinal value
				/// </summary>
				public long Ordinal { get { return 1; } }
				/// <summary>
				/// GUID of the parent of this type.
				/// </summary>
				public Guid ParentID { get { return parentID; } }
				/// <summary>
				/// Type object of the parent of this type.
				/// </summary>
				public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

				/// <summary>
				/// Resource identifier referring to a localized string used to
				/// display this type to users
				/// </summary>
				public string ResourceID { get { return resourceID; } }


				/// <summary>
				/// Returns true if the specified type is exactly the current type
				/// or one of its ancestors
				/// </summary>
				/// <param name="t">The type to compare against</param>
				/// <returns>True if the specified type is the type or one of its ancestors</returns>
				public bool IsA(Type t) { return t == typeof(Types.Production.Corporate) || t == typeof(Types.Production);}
				/// <summary>
				/// Returns an ArrayList containing all of the child instances in this
				/// branch that are leaves.
				/// </summary>
				/// <returns>An ArrayList containing the instances</returns>
				public static ArrayList GetLeafSubtypes() { return new ArrayList {new Types.Production.Corporate()}; }
				/// <summary>
				/// An ArrayList containing all of the child instances in this
				/// branch that are leaves.
				/// </summary>
				public ArrayList Leaves { get { return GetLeafSubtypes(); } }
				/// <summary>
				/// Returns an ArrayList containing the instances of the direct children of this type.
				/// </summary>
				/// <returns>An ArrayList containing the instances</returns>
				public static ArrayList GetChildren() { return new ArrayList(); }
				/// <summary>
				/// An ArrayList containing the instances of the direct children of this type.
				/// </summary>
				public ArrayList Children { get { return GetChildren(); } }
				/// <summary>
				/// A static instance of the type.
				/// </summary>
				public static Types.Production.Corporate instance = new Types.Production.Corporate();
				/// <summary>
				/// GUID of the type.
				/// </summary>
				public static readonly System.Guid guid = new System.Guid("3de9025e-5ee7-492d-968f-1c9ba5e7c2b6");
				/// <summary>
				/// GUID of the parent of this type.
				/// </summary>
				public static readonly System.Guid parentID = new System.Guid("d68b820e-b862-4c53-b91b-6b0977917dc2");
			}

			/// <summary>
			/// Subordinate Types Defined for Types.Production.Offsite
			/// </summary>
			public class Offsite : MasterType
			{
				/// <summary>
				/// Name of the class
				/// </summary>
				public const string name = "Offsite";
				/// <summary>
				/// Full Name of the class
				/// </summary>
				public const string fullName = "Types.Production.Offsite";
				/// <summary>
				/// GUID of the type in string form.
				/// </summary>
				public const string guidstring = "60f4993d-c787-4635-b599-0a1fd1f5a028";
				/// <summary>
				/// Ordinal value
				/// </summary>
				public const long ordinal = 2;
				/// <summary>
				/// Resource identifier referring to a localized string used to
				/// display this type to users
				/// </summary>
				public const string resourceID = "20397";

				/// <summary>
				/// Only instance and GetLeafSubtypes create an Offsite. Its ordinal is 2 and
				/// Corporate's is 1 under the same parent. Parent calls Types.TypeFromID on every
				/// read and does no caching, so its cost and result depend on that lookup each
				/// time. The literal 20397 must match resourceID.
				/// </summary>
				private Offsite() { }

				/// <summary>
				/// Returns the localized name of Types.Production.Offsite
				/// </summary>
				/// <returns>The localized name of Types.Production.Offsite</returns>
				public override string ToString() { return toString(); }
				/// <summary>
				/// Returns the localized name of Types.Production.Offsite
				/// </summary>
				/// <returns>The localized name of Types.Production.Offsite</returns>
				public static string toString() { return Localization.GetLocaleString(20397); }
				/// <summary>
				/// Name of the class
				/// </summary>
				public string Name { get { return name; } }
				/// <summary>
				/// Full Name of the class
				/// </summary>
				public string FullName { get { return fullName; } }
				/// <summary>
				/// GUID of the type in string form.
				/// </summary>
				public string GuidString { get { return guidstring; } }
				/// <summary>
				/// Returns the GUID of the type
				/// </summary>
				public Guid Guid { get { return guid; } }
				/// <summary>
				/// Ordinal value
				/// </summary>
				public long Ordinal { get { return 2; } }
				/// <summary>
				/// GUID of the parent of this type.
				/// </summary>
				public Guid ParentID { get { return parentID; } }
				/// <summary>
				/// Type object of the parent of this type.
				/// </summary>
				public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

				/// <summary>
				/// Resource identifier referring to a localized string used to
				/// display this type to users
				/// </summary>
				public string ResourceID { get { return resourceID; } }


				/// <summary>
				/// Returns true if the specified type is exactly the current type
				/// or one of its ancestors
				/// </summary>
				/// <param name="t">The type to compare against</param>
				/// <returns>True if the specified type is the type or one of its ancestors</returns>
				public bool IsA(Type t) { return t == typeof(Types.Production.Offsite) || t == typeof(Types.Production);}
				/// <summary>
				/// Returns an ArrayList containing all of the child instances in this
				/// branch that are leaves.
				/// </summary>
				/// <returns>An ArrayList containing the instances</returns>
				public static ArrayList GetLeafSubtypes() { return new ArrayList {new Types.Production.Offsite()}; }
				/// <summary>
				/// An ArrayList containing all of the child instances in this
				/// branch that are leaves.
				/// </summary>
				public ArrayList Leaves { get { return GetLeafSubtypes(); } }
				/// <summary>
				/// Returns an ArrayList containing the instances of the direct children of this type.
				/// </summary>
				/// <returns>An ArrayList containing the instances</returns>
				public static ArrayList GetChildren() { return new ArrayList(); }
				/// <summary>
				/// An ArrayList containing the instances of the direct children of this type.
				/// </summary>
				public ArrayList Children { get { return GetChildren(); } }
				/// <summary>
				/// A static instance of the type.
				/// </summary>
				public static Types.Production.Offsite instance = new Types.Production.Offsite();
				/// <summary>
				/// GUID of the type.
				/// </summary>
				public static readonly System.Guid guid = new System.Guid("60f4993d-c787-4635-b599-0a1fd1f5a028");
				/// <summary>
				/// GUID of the parent of this type.
				/// </summary>
				public static readonly System.Guid parentID = new System.Guid("d68b820e-b862-4c53-b91b-6b0977917dc2");
			}

		}

		/// <summary>
		/// Subordinate Types Defined for Types.ProductSize
		/// </summary>
		public class ProductSize : MasterType
		{
			/// <summary>
			/// Name of the class
			/// </summary>
			public const string name = "ProductSize";
			/// <summary>
			/// Full Name of the class
			/// </summary>
			public const string fullName = "Types.ProductSize";
			/// <summary>
			/// GUID of the type in string form.
			/// </summary>
			public const string guidstring = "7adf426d-bd67-4595-9f96-9c0e1ed8c563";
			/// <summary>
			/// Ordinal value
			/// </summary>
			public const long ordinal = 1;
			/// <summary>
			/// Resource identifier referring to a localized string used to
			/// display this type to users
			/// </summary>
			public const string resourceID = "20405";

			/// <summary>
			/// Root of the size branch: parentID is Guid.Empty and IsA accepts only ProductSize
			/// itself. Unlike the leaves, GetChildren and GetLeafSubtypes here return the shared
			/// static instance fields of the children. Reading them triggers those classes' static
			/// initialization, and each call returns a new ArrayList holding the same objects. The
			/// leaf list is in the order RabbetWidth, RabbetHeight, Thickness, and the child list
			/// is Moulding, Mat; a new size measure has to be added to both lists by hand.
			/// </summary>
			private ProductSize() { }

			/// <summary>
			/// Returns the localized name of Types.ProductSize
			/// </summary>
			/// <returns>The localized name of Types.ProductSize</returns>
			public override string ToString() { return toString(); }
			/// <summary>
			/// Returns the localized name of Types.ProductSize
			/// </summary>
			/// <returns>The localized name of Types.ProductSize</returns>
			public static string toString() { return Localization.GetLocaleString(20405); }
			/// <summary>
			/// Name of the class
			/// </summary>
			public string Name { get { return name; } }
			/// <summary>
			/// Full Name of the class
			/// </summary>
			public string FullName { get { return fullName; } }
			/// <summary>
			/// GUID of the type in string form.
			/// </summary>
			public string GuidString { get { return guidstring; } }
			/// <summary>
			/// Returns the GUID of the type
			/// </summary>
			public Guid Guid { get { return guid; } }
			/// <summary>
			/// Ordinal value
			/// </summary>
			public long Ordinal { get { return 1; } }
			/// <summary>
			/// GUID of the parent of this type.
			/// </summary>
			public Guid ParentID { get { return parentID; } }
			/// <summary>
			/// Type object of the parent of this type.
			/// </summary>
			public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

			/// <summary>
			/// Resource identifier referring to a localized string used to
			/// display this type to users
			/// </summary>
			public string ResourceID { get { return resourceID; } }


			/// <summary>
			/// Returns true if the specified type is exactly the current type
			/// or one of its ancestors
			/// </summary>
			/// <param name="t">The type to compare against</param>
			/// <returns>True if the specified type is the type or one of its ancestors</returns>
			public bool IsA(Type t) { return t == typeof(Types.ProductSize);}
			/// <summary>
			/// Returns an ArrayList containing all of the child instances in this
			/// branch that are leaves.
			/// </summary>
			/// <returns>An ArrayList containing the instances</returns>
			public static ArrayList GetLeafSubtypes() { return new ArrayList {Types.ProductSize.Moulding.RabbetWidth.instance, Types.ProductSize.Moulding.RabbetHeight.instance, Types.ProductSize.Mat.Thickness.instance}; }
			/// <summary>
			/// An ArrayList containing all of the child instances in this
			/// branch that are leaves.
			/// </summary>
			public ArrayList Leaves { get { return GetLeafSubtypes(); } }
			/// <summary>
			/// Returns an ArrayList containing the instances of the direct children of this type.
			/// </summary>
			/// <returns>An ArrayList containing the instances</returns>
			public static ArrayList GetChildren() { return new ArrayList {Types.ProductSize.Moulding.instance, Types.ProductSize.Mat.instance}; }
			/// <summary>
			/// An ArrayList containing the instances of the direct children of this type.
			/// </summary>
			public ArrayList Children { get { return GetChildren(); } }
			/// <summary>
			/// A static instance of the type.
			/// </summary>
			public static Types.ProductSize instance = new Types.ProductSize();
			/// <summary>
			/// GUID of the type.
			/// </summary>
			public static readonly System.Guid guid = new System.Guid("7adf426d-bd67-4595-9f96-9c0e1ed8c563");
			/// <summary>
			/// GUID of the parent of this type.
			/// </summary>
			public static readonly System.Guid parentID = System.Guid.Empty;
			/// <summary>
			/// Subordinate Types Defined for Types.ProductSize.Moulding
			/// </summary>
			public class Moulding : MasterType
			{
				/// <summary>
				/// Name of the class
				/// </summary>
				public const string name = "Moulding";
				/// <summary>
				/// Full Name of the class
				/// </summary>
				public const string fullName = "Types.ProductSize.Moulding";
				/// <summary>
				/// GUID of the type in string form.
				/// </summary>
				public const string guidstring = "c5694abf-0923-447a-9bd6-2dca55623795";
				/// <summary>
				/// Ordinal value
				/// </summary>
				public const long ordinal = 1;
				/// <summary>
				/// Resource identifier referring to a localized string used to
				/// display this type to users
				/// </summary>
				public const string resourceID = "15718";

				/// <summary>
				/// Only instance and GetLeafSubtypes create a Moulding. Its Children and Leaves are
				/// the same two instances, RabbetWidth then RabbetHeight, because both children are
				/// leaves. If a deeper level is ever added, the two lists must diverge and
				/// ProductSize's leaf list must be updated too. Ordinals are not unique across the
				/// branch: Moulding is 1, its children are 2 and 3, and Mat is 2. An ordinal
				/// identifies nothing without its parent.
				/// </summary>
				private Moulding() { }

				/// <summary>
				/// Returns the localized name of Types.ProductSize.Moulding
				/// </summary>
				/// <returns>The localized name of Types.ProductSize.Moulding</returns>
				public override string ToString() { return toString(); }
				/// <summary>
				/// Returns the localized name of Types.ProductSize.Moulding
				/// </summary>
				/// <returns>The localized name of Types.ProductSize.Moulding</returns>
				public static string toString() { return Localization.GetLocaleString(15718); }
				/// <summary>
				/// Name of the class
				/// </summary>
				public string Name { get { return name; } }
				/// <summary>
				/// Full Name of the class
				/// </summary>
				public string FullName { get { return fullName; } }
				/// <summary>
				/// GUID of the type in string form.
				/// </summary>
				public string GuidString { get { return guidstring; } }
				/// <summary>
				/// Returns the GUID of the type
				/// </summary>
				public Guid Guid { get { return guid; } }
				/// <summary>
				/// Ordinal value
				/// </summary>
				public long Ordinal { get { return 1; } }
				/// <summary>
				/// GUID of the parent of this type.
				/// </summary>
				public Guid ParentID { get { return parentID; } }
				/// <summary>
				/// Type object of the parent of this type.
				/// </summary>
				public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

				/// <summary>
				/// Resource identifier referring to a localized string used to
				/// display this type to users
				/// </summary>
				public string ResourceID { get { return resourceID; } }


				/// <summary>
				/// Returns true if the specified type is exactly the current type
				/// or one of its ancestors
				/// </summary>
				/// <param name="t">The type to compare against</param>
				/// <returns>True if the specified type is the type or one of its ancestors</returns>
				public bool IsA(Type t) { return t == typeof(Types.ProductSize.Moulding) || t == typeof(Types.ProductSize);}
				/// <summary>
				/// Returns an ArrayList containing all of the child instances in this
				/// branch that are leaves.
				/// </summary>
				/// <returns>An ArrayList containing the instances</returns>
				public static ArrayList GetLeafSubtypes() { return new ArrayList {Types.ProductSize.Moulding.RabbetWidth.instance, Types.ProductSize.Moulding.RabbetHeight.instance}; }
				/// <summary>
				/// An ArrayList containing all of the child instances in this
				/// branch that are leaves.
				/// </summary>
				public ArrayList Leaves { get { return GetLeafSubtypes(); } }
				/// <summary>
				/// Returns an ArrayList containing the instances of the direct children of this type.
				/// </summary>
				/// <returns>An ArrayList containing the instances</returns>
				public static ArrayList GetChildren() { return new ArrayList {Types.ProductSize.Moulding.RabbetWidth.instance, Types.ProductSize.Moulding.RabbetHeight.instance}; }
				/// <summary>
				/// An ArrayList containing the instances of the direct children of this type.
				/// </summary>
				public ArrayList Children { get { return GetChildren(); } }
				/// <summary>
				/// A static instance of the type.
				/// </summary>
				public static Types.ProductSize.Moulding instance = new Types.ProductSize.Moulding();
				/// <summary>
				/// GUID of the type.
				/// </summary>
				public static readonly System.Guid guid = new System.Guid("c5694abf-0923-447a-9bd6-2dca55623795");
				/// <summary>
				/// GUID of the parent of this type.
				/// </summary>
				public static readonly System.Guid parentID = new System.Guid("7adf426d-bd67-4595-9f96-9c0e1ed8c563");
				/// <summary>
				/// Subordinate Types Defined for Types.ProductSize.Moulding.RabbetWidth
				/// </summary>
				public class RabbetWidth : MasterType
				{
					/// <summary>
					/// Name of the class
					/// </summary>
					public const string name = "RabbetWidth";
					/// <summary>
					/// Full Name of the class
					/// </summary>
					public const string fullName = "Types.ProductSize.Moulding.RabbetWidth";
					/// <summary>
					/// GUID of the type in string form.
					/// </summary>
					public const string guidstring = "3f8e8f2d-4589-41f7-af42-c68b26c6f0d5";
					/// <summary>
					/// Ordinal value
					/// </summary>
					public const long ordinal = 2;
					/// <summary>
					/// Resource identifier referring to a localized string used to
					/// display this type to users
					/// </summary>
					public const string resourceID = "20413";

					/// <summary>
					/// Leaf value. GetLeafSubtypes returns a one-item list holding a fresh
					/// RabbetWidth, not instance, so identity checks against instance fail for it.
					/// IsA accepts this type, Moulding and ProductSize. RabbetWidth's ordinal is 2
					/// and RabbetHeight's is 3, while their resourceIDs are 20413 and 20412.
					/// Display order therefore follows Ordinal, not the resource number.
					/// </summary>
					private RabbetWidth() { }

					/// <summary>
					/// Returns the localized name of Types.ProductSize.Moulding.RabbetWidth
					/// </summary>
					/// <returns>The localized name of Types.ProductSize.Moulding.RabbetWidth</returns>
					public override string ToString() { return toString(); }
					/// <summary>
					/// Returns the localized name of Types.ProductSize.Moulding.RabbetWidth
					/// </summary>
					/// <returns>The localized name of Types.ProductSize.Moulding.RabbetWidth</returns>
					public static string toString() { return Localization.GetLocaleString(20413); }
					/// <summary>
					/// Name of the class
					/// </summary>
					public string Name { get { return name; } }
					/// <summary>
					/// Full Name of the class
					/// </summary>
					public string FullName { get { return fullName; } }
					/// <summary>
					/// GUID of the type in string form.
					/// </summary>
					public string GuidString { get { return guidstring; } }
					/// <summary>
					/// Returns the GUID of the type
					/// </summary>
					public Guid Guid { get { return guid; } }
					/// <summary>
					/// Ordinal value
					/// </summary>
					public long Ordinal { get { return 2; } }
					/// <summary>
					/// GUID of the parent of this type.
					/// </summary>
					public Guid ParentID { get { return parentID; } }
					/// <summary>
					/// Type object of the parent of this type.
					/// </summary>
					public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

					/// <summary>
					/// Resource identifier referring to a localized string used to
					/// display this type to users
					/// </summary>
					public string ResourceID { get { return resourceID; } }


					/// <summary>
					/// Returns true if the specified type is exactly the current type
					/// or one of its ancestors
					/// </summary>
					/// <param name="t">The type to compare against</param>
					/// <returns>True if the specified type is the type or one of its ancestors</returns>
					public bool IsA(Type t) { return t == typeof(Types.ProductSize.Moulding.RabbetWidth) || t == typeof(Types.ProductSize.Moulding) || t == typeof(Types.ProductSize);}
					/// <summary>
					/// Returns an ArrayList containing all of the child instances in this
					/// branch that are leaves.
					/// </summary>
					/// <returns>An ArrayList containing the instances</returns>
					public static ArrayList GetLeafSubtypes() { return new ArrayList {new Types.ProductSize.Moulding.RabbetWidth()}; }
					/// <summary>
					/// An ArrayList containing all of the child instances in this
					/// branch that are leaves.
					/// </summary>
					public ArrayList Leaves { get { return GetLeafSubtypes(); } }
					/// <summary>
					/// Returns an ArrayList containing the instances of the direct children of this type.
					/// </summary>
					/// <returns>An ArrayList containing the instances</returns>
					public static ArrayList GetChildren() { return new ArrayList(); }
					/// <summary>
					/// An ArrayList containing the instances of the direct children of this type.
					/// </summary>
					public ArrayList Children { get { return GetChildren(); } }
					/// <summary>
					/// A static instance of the type.
					/// </summary>
					public static Types.ProductSize.Moulding.RabbetWidth instance = new Types.ProductSize.Moulding.RabbetWidth();
					/// <summary>
					/// GUID of the type.
					/// </summary>
					public static readonly System.Guid guid = new System.Guid("3f8e8f2d-4589-41f7-af42-c68b26c6f0d5");
					/// <summary>
					/// GUID of the parent of this type.
					/// </summary>
					public static readonly System.Guid parentID = new System.Guid("c5694abf-0923-447a-9bd6-2dca55623795");
				}

				/// <summary>
				/// Subordinate Types Defined for Types.ProductSize.Moulding.RabbetHeight
				/// </summary>
				public class RabbetHeight : MasterType
				{
					/// <summary>
					/// Name of the class
					/// </summary>
					public const string name = "RabbetHeight";
					/// <summary>
					/// Full Name of the class
					/// </summary>
					public const string fullName = "Types.ProductSize.Moulding.RabbetHeight";
					/// <summary>
					/// GUID of the type in string form.
					/// </summary>
					public const string guidstring = "849e372d-7263-4176-8bd9-478c875c2c96";
					/// <summary>
					/// Ordinal value
					/// </summary>
					public const long ordinal = 3;
					/// <summary>
					/// Resource identifier referring to a localized string used to
					/// display this type to users
					/// </summary>
					public const string resourceID = "20412";

					/// <summary>
					/// Leaf value with ordinal 3. Both the literal in Ordinal and the literal 20412
					/// in toString must track the constants above. It shares parentID with
					/// RabbetWidth, and that parentID matches Moulding's guid string, which is how
					/// Parent finds Moulding.
					/// </summary>
					private RabbetHeight() { }

					/// <summary>
					/// Returns the localized name of Types.ProductSize.Moulding.RabbetHeight
					/// </summary>
					/// <returns>The localized name of Types.ProductSize.Moulding.RabbetHeight</returns>
					public override string ToString() { return toString(); }
					/// <summary>
					/// Returns the localized name of Types.ProductSize.Moulding.RabbetHeight
					/// </summary>
					/// <returns>The localized name of Types.ProductSize.Moulding.RabbetHeight</returns>
					public static string toString() { return Localization.GetLocaleString(20412); }
					/// <summary>
					/// Name of the class
					/// </summary>
					public string Name { get { return name; } }
					/// <summary>
					/// Full Name of the class
					/// </summary>
					public string FullName { get { return fullName; } }
					/// <summary>
					/// GUID of the type in string form.
					/// </summary>
					public string GuidString { get { return guidstring; } }
					/// <summary>
					/// Returns the GUID of the type
					/// </summary>
					public Guid Guid { get { return guid; } }
					/// <summary>
					/// Ordinal value
					/// </summary>
					public long Ordinal { get { return 3; } }
					/// <summary>
					/// GUID of the parent of this type.
					/// </summary>
					public Guid ParentID { get { return parentID; } }
					/// <summary>
					/// Type object of the parent of this type.
					/// </summary>
					public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

					/// <summary>
					/// Resource identifier referring to a localized string used to
					/// display this type to users
					/// </summary>
					public string ResourceID { get { return resourceID; } }


					/// <summary>
					/// Returns true if the specified type is exactly the current type
					/// or one of its ancestors
					/// </summary>
					/// <param name="t">The type to compare against</param>
					/// <returns>True if the specified type is the type or one of its ancestors</returns>
					public bool IsA(Type t) { return t == typeof(Types.ProductSize.Moulding.RabbetHeight) || t == typeof(Types.ProductSize.Moulding) || t == typeof(Types.ProductSize);}
					/// <summary>
					/// Returns an ArrayList containing all of the child instances in this
					/// branch that are leaves.
					/// </summary>
					/// <returns>An ArrayList containing the instances</returns>
					public static ArrayList GetLeafSubtypes() { return new ArrayList {new Types.ProductSize.Moulding.RabbetHeight()}; }
					/// <summary>
					/// An ArrayList containing all of the child instances in this
					/// branch that are leaves.
					/// </summary>
					public ArrayList Leaves { get { return GetLeafSubtypes(); } }
					/// <summary>
					/// Returns an ArrayList containing the instances of the direct children of this type.
					/// </summary>
					/// <returns>An ArrayList containing the instances</returns>
					public static ArrayList GetChildren() { return new ArrayList(); }
					/// <summary>
					/// An ArrayList containing the instances of the direct children of this type.
					/// </summary>
					public ArrayList Children { get { return GetChildren(); } }
					/// <summary>
					/// A static instance of the type.
					/// </summary>
					public static Types.ProductSize.Moulding.RabbetHeight instance = new Types.ProductSize.Moulding.RabbetHeight();
					/// <summary>
					/// GUID of the type.
					/// </summary>
					public static readonly System.Guid guid = new System.Guid("849e372d-7263-4176-8bd9-478c875c2c96");
					/// <summary>
					/// GUID of the parent of this type.
					/// </summary>
					public static readonly System.Guid parentID = new System.Guid("c5694abf-0923-447a-9bd6-2dca55623795");
				}

			}

			/// <summary>
			/// Subordinate Types Defined for Types.ProductSize.Mat
			/// </summary>
			public class Mat : MasterType
			{
				/// <summary>
				/// Name of the class
				/// </summary>
				public const string name = "Mat";
				/// <summary>
				/// Full Name of the class
				/// </summary>
				public const string fullName = "Types.ProductSize.Mat";
				/// <summary>
				/// GUID of the type in string form.
				/// </summary>
				public const string guidstring = "72a25dc1-a20b-469d-bdf0-706979fd14d1";
				/// <summary>
				/// Ordinal value
				/// </summary>
				public const long ordinal = 2;
				/// <summary>
				/// Resource identifier referring to a localized string used to
				/// display this type to users
				/// </summary>
				public const string resourceID = "542";

				/// <summary>
				/// Only instance and GetLeafSubtypes create a Mat. Its resourceID "542" is a short
				/// number like the others and passes as the integer 542 to GetLocaleString.
				/// Children and Leaves both hold just Thickness.instance. Mat's parentID equals
				/// ProductSize's guid, and IsA accepts Mat and ProductSize only.
				/// </summary>
				private Mat() { }

				/// <summary>
				/// Returns the localized name of Types.ProductSize.Mat
				/// </summary>
				/// <returns>The localized name of Types.ProductSize.Mat</returns>
				public override string ToString() { return toString(); }
				/// <summary>
				/// Returns the localized name of Types.ProductSize.Mat
				/// </summary>
				/// <returns>The localized name of Types.ProductSize.Mat</returns>
				public static string toString() { return Localization.GetLocaleString(542); }
				/// <summary>
				/// Name of the class
				/// </summary>
				public string Name { get { return name; } }
				/// <summary>
				/// Full Name of the class
				/// </summary>
				public string FullName { get { return fullName; } }
				/// <summary>
				/// GUID of the type in string form.
				/// </summary>
				public string GuidString { get { return guidstring; } }
				/// <summary>
				/// Returns the GUID of the type
				/// </summary>
				public Guid Guid { get { return guid; } }
				/// <summary>
				/// Ordinal value
				/// </summary>
				public long Ordinal { get { return 2; } }
				/// <summary>
				/// GUID of the parent of this type.
				/// </summary>
				public Guid ParentID { get { return parentID; } }
				/// <summary>
				/// Type object of the parent of this type.
				/// </summary>
				public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

				/// <summary>
				/// Resource identifier referring to a localized string used to
				/// display this type to users
				/// </summary>
				public string ResourceID { get { return resourceID; } }


				/// <summary>
				/// Returns true if the specified type is exactly the current type
				/// or one of its ancestors
				/// </summary>
				/// <param name="t">The type to compare against</param>
				/// <returns>True if the specified type is the type or one of its ancestors</returns>
				public bool IsA(Type t) { return t == typeof(Types.ProductSize.Mat) || t == typeof(Types.ProductSize);}
				/// <summary>
				/// Returns an ArrayList containing all of the child instances in this
				/// branch that are leaves.
				/// </summary>
				/// <returns>An ArrayList containing the instances</returns>
				public static ArrayList GetLeafSubtypes() { return new ArrayList {Types.ProductSize.Mat.Thickness.instance}; }
				/// <summary>
				/// An ArrayList containing all of the child instances in this
				/// branch that are leaves.
				/// </summary>
				public ArrayList Leaves { get { return GetLeafSubtypes(); } }
				/// <summary>
				/// Returns an ArrayList containing the instances of the direct children of this type.
				/// </summary>
				/// <returns>An ArrayList containing the instances</returns>
				public static ArrayList GetChildren() { return new ArrayList {Types.ProductSize.Mat.Thickness.instance}; }
				/// <summary>
				/// An ArrayList containing the instances of the direct children of this type.
				/// </summary>
				public ArrayList Children { get { return GetChildren(); } }
				/// <summary>
				/// A static instance of the type.
				/// </summary>
				public static Types.ProductSize.Mat instance = new Types.ProductSize.Mat();
				/// <summary>
				/// GUID of the type.
				/// </summary>
				public static readonly System.Guid guid = new System.Guid("72a25dc1-a20b-469d-bdf0-706979fd14d1");
				/// <summary>
				/// GUID of the parent of this type.
				/// </summary>
				public static readonly System.Guid parentID = new System.Guid("7adf426d-bd67-4595-9f96-9c0e1ed8c563");
				/// <summary>
				/// Subordinate Types Defined for Types.ProductSize.Mat.Thickness
				/// </summary>
				public class Thickness : MasterType
				{
					/// <summary>
					/// Name of the class
					/// </summary>
					public const string name = "Thickness";
					/// <summary>
					/// Full Name of the class
					/// </summary>
					public const string fullName = "Types.ProductSize.Mat.Thickness";
					/// <summary>
					/// GUID of the type in string form.
					/// </summary>
					public const string guidstring = "1c025191-38e3-467f-84cd-14d593c51df0";
					/// <summary>
					/// Ordinal value
					/// </summary>
					public const long ordinal = 3;
					/// <summary>
					/// Resource identifier referring to a localized string used to
					/// display this type to users
					/// </summary>
					public const string resourceID = "1408";

					/// <summary>
					/// Leaf under Mat with ordinal 3. Its value for 3 appears both in the const and
					/// in the Ordinal getter, so change both together. GetLeafSubtypes returns a
					/// new Thickness on each call. IsA walks Thickness, Mat, ProductSize through
					/// explicit typeof checks; if this class is moved to another parent, that
					/// chain, parentID and the parent's lists must all be edited.
					/// </summary>
					private Thickness() { }

					/// <summary>
					/// Returns the localized name of Types.ProductSize.Mat.Thickness
					/// </summary>
					/// <returns>The localized name of Types.ProductSize.Mat.Thickness</returns>
					public override string ToString() { return toString(); }
					/// <summary>
					/// Returns the localized name of Types.ProductSize.Mat.Thickness
					/// </summary>
					/// <returns>The localized name of Types.ProductSize.Mat.Thickness</returns>
					public static string toString() { return Localization.GetLocaleString(1408); }
					/// <summary>
					/// Name of the class
					/// </summary>
					public string Name { get { return name; } }
					/// <summary>
					/// Full Name of the class
					/// </summary>
					public string FullName { get { return fullName; } }
					/// <summary>
					/// GUID of the type in string form.
					/// </summary>
					public string GuidString { get { return guidstring; } }
					/// <summary>
					/// Returns the GUID of the type
					/// </summary>
					public Guid Guid { get { return guid; } }
					/// <summary>
					/// Ordinal value
					/// </summary>
					public long Ordinal { get { return 3; } }
					/// <summary>
					/// GUID of the parent of this type.
					/// </summary>
					public Guid ParentID { get { return parentID; } }
					/// <summary>
					/// Type object of the parent of this type.
					/// </summary>
					public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

					/// <summary>
					/// Resource identifier referring to a localized string used to
					/// display this type to users
					/// </summary>
					public string ResourceID { get { return resourceID; } }


					/// <summary>
					/// Returns true if the specified type is exactly the current type
					/// or one of its ancestors
					/// </summary>
					/// <param name="t">The type to compare against</param>
					/// <returns>True if the specified type is the type or one of its ancestors</returns>
					public bool IsA(Type t) { return t == typeof(Types.ProductSize.Mat.Thickness) || t == typeof(Types.ProductSize.Mat) || t == typeof(Types.ProductSize);}
					/// <summary>
					/// Returns an ArrayList containing all of the child instances in this
					/// branch that are leaves.
					/// </summary>
					/// <returns>An ArrayList containing the instances</returns>
					public static ArrayList GetLeafSubtypes() { return new ArrayList {new Types.ProductSize.Mat.Thickness()}; }
					/// <summary>
					/// An ArrayList containing all of the child instances in this
					/// branch that are leaves.
					/// </summary>
					public ArrayList Leaves { get { return GetLeafSubtypes(); } }
					/// <summary>
					/// Returns an ArrayList containing the instances of the direct children of this type.
					/// </summary>
					/// <returns>An ArrayList containing the instances</returns>
					public static ArrayList GetChildren() { return new ArrayList(); }
					/// <summary>
					/// An ArrayList containing the instances of the direct children of this type.
					/// </summary>
					public ArrayList Children { get { return GetChildren(); } }
					/// <summary>
					/// A static instance of the type.
					/// </summary>
					public static Types.ProductSize.Mat.Thickness instance = new Types.ProductSize.Mat.Thickness();
					/// <summary>
					/// GUID of the type.
					/// </summary>
					public static readonly System.Guid guid = new System.Guid("1c025191-38e3-467f-84cd-14d593c51df0");
					/// <summary>
					/// GUID of the parent of this type.
					/// </summary>
					public static readonly System.Guid parentID = new System.Guid("72a25dc1-a20b-469d-bdf0-706979fd14d1");
				}

			}

		}

		/// <summary>
		/// Subordinate Types Defined for Types.Project
		/// </summary>
		public partial class Project : MasterType
		{
			/// <summary>
			/// Name of the class
			/// </summary>
			public const string name = "Project";
			/// <summary>
			/// Full Name of the class
			/// </summary>
			public const string fullName = "Types.Project";
			/// <summary>
			/// GUID of the type in string form.
			/// </summary>
			public const string guidstring = "81e28338-8625-4343-89f2-92c0673f76fb";
			/// <summary>
			/// Ordinal value
			/// </summary>
			public const long ordinal = 1;
			/// <summary>
			/// Resource identifier referring to a localized string used to
			/// display this type to users
			/// </summary>
			public const string resourceID = "20420";

			/// <summary>
			/// Root of the project kinds: parentID is Guid.Empty and IsA accepts only Project.
			/// Children and Leaves list the same five shared instances in the same order, because
			/// every child is a leaf. Box, Design and NestLayout all have ordinal 0 and Path has 1,
			/// so sorting by Ordinal does not give a unique order; ties keep whatever order the
			/// sort leaves them in.
			/// </summary>
			private Project() { }

			/// <summary>
			/// Returns the localized name of Types.Project
			/// </summary>
			/// <returns>The localized name of Types.Project</returns>
			public override string ToString() { return toString(); }
			/// <summary>
			/// Returns the localized name of Types.Project
			/// </summary>
			/// <returns>The localized name of Types.Project</returns>
			public static string toString() { return Localization.GetLocaleString(20420); }
			/// <summary>
			/// Name of the class
			/// </summary>
			public string Name { get { return name; } }
			/// <summary>
			/// Full Name of the class
			/// </summary>
			public string FullName { get { return fullName; } }
			/// <summary>
			/// GUID of the type in string form.
			/// </summary>
			public string GuidString { get { return guidstring; } }
			/// <summary>
			/// Returns the GUID of the type
			/// </summary>
			public Guid Guid { get { return guid; } }
			/// <summary>
			/// Ordinal value
			/// </summary>
			public long Ordinal { get { return 1; } }
			/// <summary>
			/// GUID of the parent of this type.
			/// </summary>
			public Guid ParentID { get { return parentID; } }
			/// <summary>
			/// Type object of the parent of this type.
			/// </summary>
			public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

			/// <summary>
			/// Resource identifier referring to a localized string used to
			/// display this type to users
			/// </summary>
			public string ResourceID { get { return resourceID; } }


			/// <summary>
			/// Returns true if the specified type is exactly the current type
			/// or one of its ancestors
			/// </summary>
			/// <param name="t">The type to compare against</param>
			/// <returns>True if the specified type is the type or one of its ancestors</returns>
			public bool IsA(Type t) { return t == typeof(Types.Project);}
			/// <summary>
			/// Returns an ArrayList containing all of the child instances in this
			/// branch that are leaves.
			/// </summary>
			/// <returns>An ArrayList containing the instances</returns>
			public static ArrayList GetLeafSubtypes() { return new ArrayList {Types.Project.Box.instance, Types.Project.Design.instance, Types.Project.NestLayout.instance, Types.Project.Path.instance, Types.Project.SVG.instance}; }
			/// <summary>
			/// An ArrayList containing all of the child instances in this
			/// branch that are leaves.
			/// </summary>
			public ArrayList Leaves { get { return GetLeafSubtypes(); } }
			/// <summary>
			/// Returns an ArrayList containing the instances of the direct children of this type.
			/// </summary>
			/// <returns>An ArrayList containing the instances</returns>
			public static ArrayList GetChildren() { return new ArrayList {Types.Project.Box.instance, Types.Project.Design.instance, Types.Project.NestLayout.instance, Types.Project.Path.instance, Types.Project.SVG.instance}; }
			/// <summary>
			/// An ArrayList containing the instances of the direct children of this type.
			/// </summary>
			public ArrayList Children { get { return GetChildren(); } }
			/// <summary>
			/// A static instance of the type.
			/// </summary>
			public static Types.Project instance = new Types.Project();
			/// <summary>
			/// GUID of the type.
			/// </summary>
			public static readonly System.Guid guid = new System.Guid("81e28338-8625-4343-89f2-92c0673f76fb");
			/// <summary>
			/// GUID of the parent of this type.
			/// </summary>
			public static readonly System.Guid parentID = System.Guid.Empty;
			/// <summary>
			/// Subordinate Types Defined for Types.Project.Box
			/// </summary>
			public class Box : MasterType
			{
				/// <summary>
				/// Name of the class
				/// </summary>
				public const string name = "Box";
				/// <summary>
				/// Full Name of the class
				/// </summary>
				public const string fullName = "Types.Project.Box";
				/// <summary>
				/// GUID of the type in string form.
				/// </summary>
				public const string guidstring = "73b57357-3053-4a9d-92e4-b796572a86c4";
				/// <summary>
				/// Ordinal value
				/// </summary>
				public const long ordinal = 0;
				/// <summary>
				/// Resource identifier referring to a localized string used to
				/// display this type to users
				/// </summary>
				public const string resourceID = "17935";

				/// <summary>
				/// Only instance and GetLeafSubtypes create a Box. Its ordinal 0 ties with Design
				/// and NestLayout. Its parentID matches Project's guid string, which is what Parent
				/// resolves. The literal 17935 in toString repeats resourceID.
				/// </summary>
				private Box() { }

				/// <summary>
				/// Returns the localized name of Types.Project.Box
				/// </summary>
				/// <returns>The localized name of Types.Project.Box</returns>
				public override string ToString() { return toString(); }
				/// <summary>
				/// Returns the localized name of Types.Project.Box
				/// </summary>
				/// <returns>The localized name of Types.Project.Box</returns>
				public static string toString() { return Localization.GetLocaleString(17935); }
				/// <summary>
				/// Name of the class
				/// </summary>
				public string Name { get { return name; } }
				/// <summary>
				/// Full Name of the class
				/// </summary>
				public string FullName { get { return fullName; } }
				/// <summary>
				/// GUID of the type in string form.
				/// </summary>
				public string GuidString { get { return guidstring; } }
				/// <summary>
				/// Returns the GUID of the type
				/// </summary>
				public Guid Guid { get { return guid; } }
				/// <summary>
				/// Ordinal value
				/// </summary>
				public long Ordinal { get { return 0; } }
				/// <summary>
				/// GUID of the parent of this type.
				/// </summary>
				public Guid ParentID { get { return parentID; } }
				/// <summary>
				/// Type object of the parent of this type.
				/// </summary>
				public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

				/// <summary>
				/// Resource identifier referring to a localized string used to
				/// display this type to users
				/// </summary>
				public string ResourceID { get { return resourceID; } }


				/// <summary>
				/// Returns true if the specified type is exactly the current type
				/// or one of its ancestors
				/// </summary>
				/// <param name="t">The type to compare against</param>
				/// <returns>True if the specified type is the type or one of its ancestors</returns>
				public bool IsA(Type t) { return t == typeof(Types.Project.Box) || t == typeof(Types.Project);}
				/// <summary>
				/// Returns an ArrayList containing all of the child instances in this
				/// branch that are leaves.
				/// </summary>
				/// <returns>An ArrayList containing the instances</returns>
				public static ArrayList GetLeafSubtypes() { return new ArrayList {new Types.Project.Box()}; }
				/// <summary>
				/// An ArrayList containing all of the child instances in this
				/// branch that are leaves.
				/// </summary>
				public ArrayList Leaves { get { return GetLeafSubtypes(); } }
				/// <summary>
				/// Returns an ArrayList containing the instances of the direct children of this type.
				/// </summary>
				/// <returns>An ArrayList containing the instances</returns>
				public static ArrayList GetChildren() { return new ArrayList(); }
				/// <summary>
				/// An ArrayList containing the instances of the direct children of this type.
				/// </summary>
				public ArrayList Children { get { return GetChildren(); } }
				/// <summary>
				/// A static instance of the type.
				/// </summary>
				public static Types.Project.Box instance = new Types.Project.Box();
				/// <summary>
				/// GUID of the type.
				/// </summary>
				public static readonly System.Guid guid = new System.Guid("73b57357-3053-4a9d-92e4-b796572a86c4");
				/// <summary>
				/// GUID of the parent of this type.
				/// </summary>
				public static readonly System.Guid parentID = new System.Guid("81e28338-8625-4343-89f2-92c0673f76fb");
			}

			/// <summary>
			/// Subordinate Types Defined for Types.Project.Design
			/// </summary>
			public class Design : MasterType
			{
				/// <summary>
				/// Name of the class
				/// </summary>
				public const string name = "Design";
				/// <summary>
				/// Full Name of the class
				/// </summary>
				public const string fullName = "Types.Project.Design";
				/// <summary>
				/// GUID of the type in string form.
				/// </summary>
				public const string guidstring = "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512";
				/// <summary>
				/// Ordinal value
				/// </summary>
				public const long ordinal = 0;
				/// <summary>
				/// Resource identifier referring to a localized string used to
				/// display this type to users
				/// </summary>
				public const string resourceID = "1968";

				/// <summary>
				/// Private like the other values. Design has ordinal 0, the same as Box and
				/// NestLayout, and the literal 0 appears both in the const and in the Ordinal
				/// getter. A new object comes from GetLeafSubtypes on each call, while Project's
				/// lists use the shared instance.
				/// </summary>
				private Design() { }

				/// <summary>
				/// Returns the localized name of Types.Project.Design
				/// </summary>
				/// <returns>The localized name of Types.Project.Design</returns>
				public override string ToString() { return toString(); }
				/// <summary>
				/// Returns the localized name of Types.Project.Design
				/// </summary>
				/// <returns>The localized name of Types.Project.Design</returns>
				public static string toString() { return Localization.GetLocaleString(1968); }
				/// <summary>
				/// Name of the class
				/// </summary>
				public string Name { get { return name; } }
				/// <summary>
				/// Full Name of the class
				/// </summary>
				public string FullName { get { return fullName; } }
				/// <summary>
				/// GUID of the type in string form.
				/// </summary>
				public string GuidString { get { return guidstring; } }
				/// <summary>
				/// Returns the GUID of the type
				/// </summary>
				public Guid Guid { get { return guid; } }
				/// <summary>
				/// Ordinal value
				/// </summary>
				public long Ordinal { get { return 0; } }
				/// <summary>
				/// GUID of the parent of this type.
				/// </summary>
				public Guid ParentID { get { return parentID; } }
				/// <summary>
				/// Type object of the parent of this type.
				/// </summary>
				public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

				/// <summary>
				/// Resource identifier referring to a localized string used to
				/// display this type to users
				/// </summary>
				public string ResourceID { get { return resourceID; } }


				/// <summary>
				/// Returns true if the specified type is exactly the current type
				/// or one of its ancestors
				/// </summary>
				/// <param name="t">The type to compare against</param>
				/// <returns>True if the specified type is the type or one of its ancestors</returns>
				public bool IsA(Type t) { return t == typeof(Types.Project.Design) || t == typeof(Types.Project);}
				/// <summary>
				/// Returns an ArrayList containing all of the child instances in this
				/// branch that are leaves.
				/// </summary>
				/// <returns>An ArrayList containing the instances</returns>
				public static ArrayList GetLeafSubtypes() { return new ArrayList {new Types.Project.Design()}; }
				/// <summary>
				/// An ArrayList containing all of the child instances in this
				/// branch that are leaves.
				/// </summary>
				public ArrayList Leaves { get { return GetLeafSubtypes(); } }
				/// <summary>
				/// Returns an ArrayList containing the instances of the direct children of this type.
				/// </summary>
				/// <returns>An ArrayList containing the instances</returns>
				public static ArrayList GetChildren() { return new ArrayList(); }
				/// <summary>
				/// An ArrayList containing the instances of the direct children of this type.
				/// </summary>
				public ArrayList Children { get { return GetChildren(); } }
				/// <summary>
				/// A static instance of the type.
				/// </summary>
				public static Types.Project.Design instance = new Types.Project.Design();
				/// <summary>
				/// GUID of the type.
				/// </summary>
				public static readonly System.Guid guid = new System.Guid("69eda3d7-1aa2-4bbf-8fbf-140d77a5a512");
				/// <summary>
				/// GUID of the parent of this type.
				/// </summary>
				public static readonly System.Guid parentID = new System.Guid("81e28338-8625-4343-89f2-92c0673f76fb");
			}

			/// <summary>
			/// Subordinate Types Defined for Types.Project.NestLayout
			/// </summary>
			public class NestLayout : MasterType
			{
				/// <summary>
				/// Name of the class
				/// </summary>
				public const string name = "NestLayout";
				/// <summary>
				/// Full Name of the class
				/// </summary>
				public const string fullName = "Types.Project.NestLayout";
				/// <summary>
				/// GUID of the type in string form.
				/// </summary>
				public const string guidstring = "b2acf559-513f-45f2-af7d-b0269d882e77";
				/// <summary>
				/// Ordinal value
				/// </summary>
				public const long ordinal = 0;
				/// <summary>
				/// Resource identifier referring to a localized string used to
				/// display this type to users
				/// </summary>
				public const string resourceID = "287";

				/// <summary>
				/// Only instance and GetLeafSubtypes create a NestLayout. It is the third of the
				/// ordinal-0 project kinds. The literal 287 in toString must stay equal to
				/// resourceID "287".
				/// </summary>
				private NestLayout() { }

				/// <summary>
				/// Returns the localized name of Types.Project.NestLayout
				/// </summary>
				/// <returns>The localized name of Types.Project.NestLayout</returns>
				public override string ToString() { return toString(); }
				/// <summary>
				/// Returns the localized name of Types.Project.NestLayout
				/// </summary>
				/// <returns>The localized name of Types.Project.NestLayout</returns>
				public static string toString() { return Localization.GetLocaleString(287); }
				/// <summary>
				/// Name of the class
				/// </summary>
				public string Name { get { return name; } }
				/// <summary>
				/// Full Name of the class
				/// </summary>
				public string FullName { get { return fullName; } }
				/// <summary>
				/// GUID of the type in string form.
				/// </summary>
				public string GuidString { get { return guidstring; } }
				/// <summary>
				/// Returns the GUID of the type
				/// </summary>
				public Guid Guid { get { return guid; } }
				/// <summary>
				/// Ordinal value
				/// </summary>
				public long Ordinal { get { return 0; } }
				/// <summary>
				/// GUID of the parent of this type.
				/// </summary>
				public Guid ParentID { get { return parentID; } }
				/// <summary>
				/// Type object of the parent of this type.
				/// </summary>
				public MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

				/// <summary>
				/// Resource identifier referring to a localized string used to
				/// display this type to users
				/// </summary>
				public string ResourceID { get { return resourceID; } }


				/// <summary>
				/// Returns true if the specified type is exactly the current type
				/// or one of its ancestors
				/// </summary>
				/// <param name="t">The type to compare against</param>
				/// <returns>True if the specified type is the type or one of its ancestors</returns>
				public bool IsA(Type t) { return t == typeof(Types.Project.NestLayout) || t == typeof(Types.Project);}
				/// <summary>
				/// Returns an ArrayList containing all of the child instances in this
				/// branch that are leaves.
				/// </summary>
				/// <returns>An ArrayList containing the instances</returns>
				public static ArrayList GetLeafSubtypes() { return new ArrayList {new Types.Project.NestLayout()}; }
				/// <summary>
				/// An ArrayList containing all of the child instances in this
				/// branch that are leaves.
				/// </summary>
				public ArrayList Leaves { get { return GetLeafSubtypes(); } }
				/// <summary>
				/// Returns an ArrayList containing the instances of the direct children of this type.
				/// </summary>
				/// <returns>An ArrayList containing the instances</returns>
				public static ArrayList GetChildren() { return new ArrayList(); }
				/// <summary>
				/// An ArrayList containing the instances of the direct children of this type.
				/// </summary>
				public ArrayList Children { get { return GetChildren(); } }
				/// <summary>
				/// A static instance of the type.
				/// </summary>
				public static Types.Project.NestLayout instance = new Types.Project.NestLayout();
				/// <summary>
				/// GUID of the type.
				/// </summary>
				public static readonly System.Guid guid = new System.Guid("b2acf559-513f-45f2-af7d-b0269d882e77");
				/// <summary>
				/// GUID of the parent of this type.
				/// </summary>
				public static readonly System.Guid parentID = new System.Guid("81e28338-8625-4343-89f2-92c0673f76fb");
			}

			/// <summary>
			/// Subordinate Types Defined for Types.Project.Path
			/// </summary>
			public partial class Path : MasterType
			{
				/// <summary>
				/// Name of the class
				/// </summary>
				public const string name = "Path";
				/// <summary>
				/// Full Name of the class
				/// </summary>
				public const string fullName = "Types.Project.Path";
				/// <summary>
				/// GUID of the type in string form.
				/// </summary>
				public const string guidstring = "2b306c15-3061-42ed-8d2c-65a6a04a2448";
				/// <summary>
				/// Ordinal value
				/// </summary>
				public const long ordinal = 1;
				/// <summary>
				/// Resource identifier referring to a localized string used to
				/// display this type to users
				/// </summary>
				public const string resourceID = "543";

				/// <summary>
				/// Path is partial, and Project's lists already refer to Path.instance. Path's
				/// ordinal 1 is the only project kind above 0, and the literal 543 in toString
				/// matches resourceID "543".
				/// </summary>
				private Path() { }

				/// <summary>
				/// Returns the localized name of Types.Project.Path
				/// </summary>
				/// <returns>The localized name of Types.Project.Path</returns>
				public override string ToString() { return toString(); }
				/// <summary>
				/// Returns the localized name of Types.Project.Path
				/// </summary>
				/// <returns>The localized name of Types.Project.Path</returns>
				public static string toString() { return Localization.GetLocaleString(543); }
				/// <summary>
				/// Name of the class
				/// </summary>
				public string Name { get { return name; } }
				/// <summary>
				/// Full Name of the class
				/// </summary>
				public string FullName { get { return fullName; } }
			}

		}

	}
}
