/*
 * Defines a fixed tree of singleton descriptor types nested under CMC, each a MasterType subclass
 * that carries its own name, dotted full name, GUID, ordinal and localization key as constants. A
 * node links upward by storing its parent's GUID in parentID and resolving it on demand through
 * TypeFromID. It links downward by returning its direct children from GetChildren and its leaf
 * descendants from GetLeafSubtypes. IsA answers ancestry by comparing a System.Type against a
 * hand-written chain of enclosing classes. Because these members hide MasterType's with new, what
 * a caller gets depends on the static type it calls through.
 */
using System;
using Torriro.Common;

namespace Torriro.Common.Core
{
	public abstract partial class Types
	{
		public partial class CMC : MasterType
		{
			public partial class Metric : MasterType
			{
				public partial class Detail : MasterType
				{
					public partial class NewValue : MasterType
					{
						/// <summary>
						/// Single shared object for this node. It is not readonly, so any
						/// reassignment is seen by every later read of the field.
						/// </summary>
						public static NewValue instance = new NewValue();

						/// <summary>
						/// Returns the static parentID, so every NewValue object reports the same
						/// parent no matter which one is asked.
						/// </summary>
						public System.Guid ParentID { get { return parentID; } }

						/// <summary>
						/// Nothing is cached here. Each read turns parentID into its string form
						/// and looks it up again through TypeFromID, so the result is whatever that
						/// lookup gives at call time.
						/// </summary>
						public MasterType Parent { get { return TypeFromID( parentID.ToString() ); } }

						/// <summary>
						/// Hides the inherited ResourceID with new. A caller holding this object
						/// through a MasterType reference reaches MasterType's member, not this
						/// one.
						/// </summary>
						public new string ResourceID { get { return resourceID; } }

						/// <summary>
						/// Uses exact System.Type equality against this class and its enclosing
						/// classes up to CMC. IsA(typeof(Metric)) is true, but
						/// IsA(typeof(MasterType)) and IsA(typeof(Types)) are false because neither
						/// is on the chain.
						/// </summary>
						public new bool IsA( System.Type t ) { return t == typeof( NewValue ) || t == typeof( Detail ) || t == typeof( Metric ) || t == typeof( CMC ); }

						/// <summary>
						/// A leaf lists itself as its only leaf subtype. The one-element list holds
						/// a newly constructed NewValue rather than instance.
						/// </summary>
						public static new System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList() { new NewValue() }; }

						/// <summary>
						/// Leaves and Children only forward to the static methods. Each read
						/// allocates a fresh ArrayList, so a caller can change the list without
						/// affecting later reads.
						/// </summary>
						public new System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

						/// <summary>
						/// An empty child list is what marks NewValue as a leaf of the tree.
						/// </summary>
						public new static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }

						public new System.Collections.ArrayList Children { get { return GetChildren(); } }

						public static readonly System.Guid guid = new System.Guid( "e3c52b27-c457-4283-ac63-12d11576df37" );

						/// <summary>
						/// This is the same GUID text as Value.parentID, so NewValue and Value
						/// resolve to the same parent.
						/// </summary>
						public static readonly System.Guid parentID = new System.Guid( "a25b98fb-c6fb-46e2-919c-5aeb20c602ea" );
					}

					/// <summary>
					/// Groups the value-kind nodes ID, DateTime, Float and Int. Both its Children
					/// and Leaves lists return these four.
					/// </summary>
					public class Value : MasterType
					{
						/// <summary>
						/// name is the bare class name and fullName is the dotted path from Types
						/// down to this node. Both are plain constants, so renaming the class does
						/// not update them.
						/// </summary>
						public const string name = "Value";

						public const string fullName = "Types.CMC.Metric.Detail.Value";

						/// <summary>
						/// guidstring repeats the text that guid parses below. A new identifier has
						/// to be written into both places, or GuidString and Guid will disagree.
						/// </summary>
						public const string guidstring = "576b5460-63d6-4fc4-afef-06371a96a47d";

						public const long ordinal = 22;

						/// <summary>
						/// resourceID is a string, while toString passes the same number to
						/// Localization.GetLocaleString as an int literal. Here that is "16689"
						/// versus 16689; changing one without the other makes ResourceID and the
						/// displayed text refer to different keys.
						/// </summary>
						public const string resourceID = "16689";

						/// <summary>
						/// The private constructor stops outside code from creating Value objects,
						/// which leaves instance as the shared node.
						/// </summary>
						private Value() { }

						/// <summary>
						/// Defers to the static toString, so formatting an instance and calling
						/// Value.toString() give the same localized text.
						/// </summary>
						public override string ToString() { return toString(); }

						public static new string toString() { return Localization.GetLocaleString( 16689 ); }

						/// <summary>
						/// Static field initializers run in textual order, so instance is created
						/// before guid and parentID are assigned. This works only because the
						/// constructor is empty and reads neither field.
						/// </summary>
						public static Value instance = new Value();

						public string Name { get { return name; } }

						public string FullName { get { return fullName; } }

						public string GuidString { get { return guidstring; } }

						/// <summary>
						/// Guid returns the parsed static field and GuidString returns the raw
						/// constant; both describe the same identifier.
						/// </summary>
						public System.Guid Guid { get { return guid; } }

						public long Ordinal { get { return ordinal; } }

						public System.Guid ParentID { get { return parentID; } }

						public MasterType Parent { get { return TypeFromID( parentID.ToString() ); } }

						public new string ResourceID { get { return resourceID; } }

						/// <summary>
						/// The chain here has four entries, and a child type is not on it.
						/// IsA(typeof(Value.ID)) is therefore false even though ID is nested in
						/// Value.
						/// </summary>
						public new bool IsA( System.Type t ) { return t == typeof( Value ) || t == typeof( Detail ) || t == typeof( Metric ) || t == typeof( CMC ); }

						/// <summary>
						/// Leaves and children coincide because every child is itself a leaf. The
						/// order ID, DateTime, Float, Int matches their ordinals 1, 2, 3 and 4.
						/// </summary>
						public new static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList() { ID.instance, DateTime.instance, Float.instance, Int.instance }; }

						public new System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

						/// <summary>
						/// Returns each child's shared instance, whereas a leaf's own
						/// GetLeafSubtypes builds a new object. A reference comparison against
						/// instance matches only items taken from lists like this one.
						/// </summary>
						public new static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList() { ID.instance, DateTime.instance, Float.instance, Int.instance }; }

						public new System.Collections.ArrayList Children { get { return GetChildren(); } }

						/// <summary>
						/// Parsed when the type's static fields are initialized. A malformed string
						/// would make Guid's constructor throw and the type fail to initialize.
						/// </summary>
						public static readonly System.Guid guid = new System.Guid( "576b5460-63d6-4fc4-afef-06371a96a47d" );

						public static readonly System.Guid parentID = new System.Guid( "a25b98fb-c6fb-46e2-919c-5aeb20c602ea" );

						/// <summary>
						/// The parentID of each of the four nested kinds is Value's GUID text, and
						/// that is the only link Parent uses to find its way back to Value.
						/// </summary>
						public class ID : MasterType
						{
							public const string name = "ID";

							public const string fullName = "Types.CMC.Metric.Detail.Value.ID";

							public const string guidstring = "9f8267a4-09d9-4030-bd22-a2d5b89c89ae";

							/// <summary>
							/// ID is the first entry in Value's child lists, and its ordinal is 1.
							/// </summary>
							public const long ordinal = 1;

							/// <summary>
							/// This key and the literal in toString must stay equal: "1054" and
							/// 1054.
							/// </summary>
							public const string resourceID = "1054";

							private ID() { }

							public override string ToString() { return toString(); }

							public static new string toString() { return Localization.GetLocaleString( 1054 ); }

							public static ID instance = new ID();

							public string Name { get { return name; } }

							public string FullName { get { return fullName; } }

							public string GuidString { get { return guidstring; } }

							public System.Guid Guid { get { return guid; } }

							public long Ordinal { get { return ordinal; } }

							public System.Guid ParentID { get { return parentID; } }

							public MasterType Parent { get { return TypeFromID( parentID.ToString() ); } }

							public new string ResourceID { get { return resourceID; } }

							/// <summary>
							/// The chain has five types, one more than Value's check, because each
							/// level puts its own class in front of its parent's chain.
							/// </summary>
							public new bool IsA( System.Type t ) { return t == typeof( ID ) || t == typeof( Value ) || t == typeof( Detail ) || t == typeof( Metric ) || t == typeof( CMC ); }

							/// <summary>
							/// Calls the private constructor, which is reachable only because the
							/// call is inside the class. The returned object is a different object
							/// from ID.instance.
							/// </summary>
							public static new System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList() { new ID() }; }

							public new System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public new static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }

							public new System.Collections.ArrayList Children { get { return GetChildren(); } }

							public static readonly System.Guid guid = new System.Guid( "9f8267a4-09d9-4030-bd22-a2d5b89c89ae" );

							/// <summary>
							/// This matches Value.guid, which ties ID to Value.
							/// </summary>
							public static readonly System.Guid parentID = new System.Guid( "576b5460-63d6-4fc4-afef-06371a96a47d" );
						}

						/// <summary>
						/// Inside Value, this nested class shadows System.DateTime despite the
						/// using System directive. Code in this scope that needs the framework type
						/// must write System.DateTime in full.
						/// </summary>
						public class DateTime : MasterType
						{
							public const string name = "DateTime";

							public const string fullName = "Types.CMC.Metric.Detail.Value.DateTime";

							public const string guidstring = "946cda2c-6c46-499d-9a24-a086be6269d8";

							/// <summary>
							/// This is the second of Value's children, matching its place after ID
							/// in Value's lists.
							/// </summary>
							public const long ordinal = 2;

							public const string resourceID = "20038";

							private DateTime() { }

							public override string ToString() { return toString(); }

							/// <summary>
							/// The key here is 20038, the same number held as text in resourceID.
							/// </summary>
							public static new string toString() { return Localization.GetLocaleString( 20038 ); }

							public static DateTime instance = new DateTime();

							public string Name { get { return name; } }

							public string FullName { get { return fullName; } }

							public string GuidString { get { return guidstring; } }

							public System.Guid Guid { get { return guid; } }

							public long Ordinal { get { return ordinal; } }

							public System.Guid ParentID { get { return parentID; } }

							public MasterType Parent { get { return TypeFromID( parentID.ToString() ); } }

							public new string ResourceID { get { return resourceID; } }

							/// <summary>
							/// typeof(DateTime) here binds to the nested class. Passing
							/// typeof(System.DateTime) to this IsA therefore returns false.
							/// </summary>
							public new bool IsA( System.Type t ) { return t == typeof( DateTime ) || t == typeof( Value ) || t == typeof( Detail ) || t == typeof( Metric ) || t == typeof( CMC ); }

							/// <summary>
							/// Builds a fresh DateTime descriptor through the private constructor,
							/// not the framework date type.
							/// </summary>
							public static new System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList() { new DateTime() }; }

							public new System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public new static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }

							public new System.Collections.ArrayList Children { get { return GetChildren(); } }

							public static readonly System.Guid guid = new System.Guid( "946cda2c-6c46-499d-9a24-a086be6269d8" );

							/// <summary>
							/// This is the same parent GUID as ID and the other two value kinds, so
							/// all four share Value as parent.
							/// </summary>
							public static readonly System.Guid parentID = new System.Guid( "576b5460-63d6-4fc4-afef-06371a96a47d" );
						}

						/// <summary>
						/// Float is the third value kind and repeats ID's layout with its own GUID,
						/// ordinal and localization key.
						/// </summary>
						public class Float : MasterType
						{
							public const string name = "Float";

							public const string fullName = "Types.CMC.Metric.Detail.Value.Float";

							public const string guidstring = "a6f481c9-2cd9-4ede-aa33-5460abbe15a7";

							/// <summary>
							/// Ordinal 3 matches Float's third place in Value's child lists.
							/// </summary>
							public const long ordinal = 3;

							public const string resourceID = "20039";

							private Float() { }

							public override string ToString() { return toString(); }

							public static new string toString() { return Localization.GetLocaleString( 20039 ); }

							public static Float instance = new Float();

							public string Name { get { return name; } }

							public string FullName { get { return fullName; } }

							public string GuidString { get { return guidstring; } }

							public System.Guid Guid { get { return guid; } }

							public long Ordinal { get { return ordinal; } }

							public System.Guid ParentID { get { return parentID; } }

							public MasterType Parent { get { return TypeFromID( parentID.ToString() ); } }

							public new string ResourceID { get { return resourceID; } }

							/// <summary>
							/// The chain is Float, Value, Detail, Metric, CMC; the shape matches
							/// the other value kinds.
							/// </summary>
							public new bool IsA( System.Type t ) { return t == typeof( Float ) || t == typeof( Value ) || t == typeof( Detail ) || t == typeof( Metric ) || t == typeof( CMC ); }

							/// <summary>
							/// Returns a one-element list containing a new Float, so Float's leaf
							/// set is Float itself.
							/// </summary>
							public static new System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList() { new Float() }; }

							public new System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public new static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }

							public new System.Collections.ArrayList Children { get { return GetChildren(); } }

							public static readonly System.Guid guid = new System.Guid( "a6f481c9-2cd9-4ede-aa33-5460abbe15a7" );

							public static readonly System.Guid parentID = new System.Guid( "576b5460-63d6-4fc4-afef-06371a96a47d" );
						}

						/// <summary>
						/// Int is the last of Value's four children.
						/// </summary>
						public class Int : MasterType
						{
							public const string name = "Int";

							public const string fullName = "Types.CMC.Metric.Detail.Value.Int";

							public const string guidstring = "50045953-1ca2-4bb9-8416-f12e192ab614";

							/// <summary>
							/// Ordinal 4 closes the 1-to-4 sequence of Value's children.
							/// </summary>
							public const long ordinal = 4;

							public const string resourceID = "20040";

							private Int() { }

							public override string ToString() { return toString(); }

							/// <summary>
							/// The key 20040 has to stay equal to the resourceID text above.
							/// </summary>
							public static new string toString() { return Localization.GetLocaleString( 20040 ); }

							public static Int instance = new Int();

							public string Name { get { return name; } }

							public string FullName { get { return fullName; } }

							public string GuidString { get { return guidstring; } }

							public System.Guid Guid { get { return guid; } }

							public long Ordinal { get { return ordinal; } }

							public System.Guid ParentID { get { return parentID; } }

							public MasterType Parent { get { return TypeFromID( parentID.ToString() ); } }

							public new string ResourceID { get { return resourceID; } }

							public new bool IsA( System.Type t ) { return t == typeof( Int ) || t == typeof( Value ) || t == typeof( Detail ) || t == typeof( Metric ) || t == typeof( CMC ); }

							/// <summary>
							/// Like the other leaves, this allocates a new Int for every call.
							/// </summary>
							public static new System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList() { new Int() }; }

							public new System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

							public new static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }

							public new System.Collections.ArrayList Children { get { return GetChildren(); } }

							public static readonly System.Guid guid = new System.Guid( "50045953-1ca2-4bb9-8416-f12e192ab614" );

							/// <summary>
							/// This parent GUID is Value's, so Parent for Int resolves through the
							/// same lookup as its siblings.
							/// </summary>
							public static readonly System.Guid parentID = new System.Guid( "576b5460-63d6-4fc4-afef-06371a96a47d" );
						}
					}
				}

				/// <summary>
				/// Result is nested directly in Metric, beside Detail. Its two children, Success
				/// and Failure, are also its only leaves.
				/// </summary>
				public class Result : MasterType
				{
					public const string name = "Result";

					public const string fullName = "Types.CMC.Metric.Result";

					public const string guidstring = "efda027a-4143-4b8e-bf46-3268d701fcb8";

					/// <summary>
					/// Result's ordinal is 8; its children count their own ordinals from 0.
					/// </summary>
					public const long ordinal = 8;

					public const string resourceID = "20043";

					private Result() { }

					public override string ToString() { return toString(); }

					/// <summary>
					/// The key 20043 matches resourceID.
					/// </summary>
					public static new string toString() { return Localization.GetLocaleString( 20043 ); }

					public static Result instance = new Result();

					public string Name { get { return name; } }

					public string FullName { get { return fullName; } }

					public string GuidString { get { return guidstring; } }

					public System.Guid Guid { get { return guid; } }

					public long Ordinal { get { return ordinal; } }

					public System.Guid ParentID { get { return parentID; } }

					public MasterType Parent { get { return TypeFromID( parentID.ToString() ); } }

					public new string ResourceID { get { return resourceID; } }

					/// <summary>
					/// Detail is left out of the chain because Result is nested directly in Metric
					/// rather than in Detail.
					/// </summary>
					public new bool IsA( System.Type t ) { return t == typeof( Result ) || t == typeof( Metric ) || t == typeof( CMC ); }

					/// <summary>
					/// The order Success then Failure matches their ordinals 0 and 1.
					/// </summary>
					public new static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList() { Success.instance, Failure.instance }; }

					public new System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

					public new static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList() { Success.instance, Failure.instance }; }

					public new System.Collections.ArrayList Children { get { return GetChildren(); } }

					public static readonly System.Guid guid = new System.Guid( "efda027a-4143-4b8e-bf46-3268d701fcb8" );

					/// <summary>
					/// This differs from the parent GUID shared by Value and NewValue, so
					/// TypeFromID resolves Result to a different parent.
					/// </summary>
					public static readonly System.Guid parentID = new System.Guid( "cd311cdd-6953-4b82-a5ff-304646ecf311" );

					/// <summary>
					/// Success is a leaf with no children. It is reached from Result's lists
					/// through its instance field.
					/// </summary>
					public class Success : MasterType
					{
						public const string name = "Success";

						public const string fullName = "Types.CMC.Metric.Result.Success";

						public const string guidstring = "47c546f3-72e7-43f3-aa5e-2acca2ec00a9";

						/// <summary>
						/// Ordinal 0 puts Success first in Result's lists.
						/// </summary>
						public const long ordinal = 0;

						public const string resourceID = "16032";

						private Success() { }

						public override string ToString() { return toString(); }

						public static new string toString() { return Localization.GetLocaleString( 16032 ); }

						public static Success instance = new Success();

						public string Name { get { return name; } }

						public string FullName { get { return fullName; } }

						public string GuidString { get { return guidstring; } }

						public System.Guid Guid { get { return guid; } }

						public long Ordinal { get { return ordinal; } }

						public System.Guid ParentID { get { return parentID; } }

						public MasterType Parent { get { return TypeFromID( parentID.ToString() ); } }

						public new string ResourceID { get { return resourceID; } }

						/// <summary>
						/// The chain is Success, Result, Metric, CMC.
						/// </summary>
						public new bool IsA( System.Type t ) { return t == typeof( Success ) || t == typeof( Result ) || t == typeof( Metric ) || t == typeof( CMC ); }

						/// <summary>
						/// Returns a newly built Success rather than Success.instance.
						/// </summary>
						public static new System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList() { new Success() }; }

						public new System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

						public new static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }

						public new System.Collections.ArrayList Children { get { return GetChildren(); } }

						public static readonly System.Guid guid = new System.Guid( "47c546f3-72e7-43f3-aa5e-2acca2ec00a9" );

						/// <summary>
						/// This equals Result.guid, which links Success back to Result.
						/// </summary>
						public static readonly System.Guid parentID = new System.Guid( "efda027a-4143-4b8e-bf46-3268d701fcb8" );
					}

					/// <summary>
					/// Failure mirrors Success with its own identifier, ordinal and localization
					/// key.
					/// </summary>
					public class Failure : MasterType
					{
						public const string name = "Failure";

						public const string fullName = "Types.CMC.Metric.Result.Failure";

						public const string guidstring = "a30efcb9-69af-49ca-8b56-b83888fe0438";

						/// <summary>
						/// Ordinal 1 puts Failure after Success.
						/// </summary>
						public const long ordinal = 1;

						public const string resourceID = "20044";

						private Failure() { }

						public override string ToString() { return toString(); }

						/// <summary>
						/// The key 20044 must stay equal to the resourceID text.
						/// </summary>
						public static new string toString() { return Localization.GetLocaleString( 20044 ); }

						public static Failure instance = new Failure();

						public string Name { get { return name; } }

						public string FullName { get { return fullName; } }

						public string GuidString { get { return guidstring; } }

						public System.Guid Guid { get { return guid; } }

						public long Ordinal { get { return ordinal; } }

						public System.Guid ParentID { get { return parentID; } }

						public MasterType Parent { get { return TypeFromID( parentID.ToString() ); } }

						public new string ResourceID { get { return resourceID; } }

						/// <summary>
						/// The chain is Failure, Result, Metric, CMC.
						/// </summary>
						public new bool IsA( System.Type t ) { return t == typeof( Failure ) || t == typeof( Result ) || t == typeof( Metric ) || t == typeof( CMC ); }

						public static new System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList() { new Failure() }; }

						public new System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

						public new static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }

						public new System.Collections.ArrayList Children { get { return GetChildren(); } }

						public static readonly System.Guid guid = new System.Guid( "a30efcb9-69af-49ca-8b56-b83888fe0438" );

						/// <summary>
						/// This equals Result.guid, the same parent as Success.
						/// </summary>
						public static readonly System.Guid parentID = new System.Guid( "efda027a-4143-4b8e-bf46-3268d701fcb8" );
					}
				}
			}

			/// <summary>
			/// Blade is a direct child of CMC, as its two-entry IsA chain shows. It has two leaf
			/// children, FortyFive and Ninety.
			/// </summary>
			public class Blade : MasterType
			{
				public const string name = "Blade";

				public const string fullName = "Types.CMC.Blade";

				public const string guidstring = "eec167a2-efc6-4294-abb5-281268ca8dc4";

				/// <summary>
				/// Ordinal 5 here and 6 on BladeChangeReason order these two nodes under their
				/// shared parent.
				/// </summary>
				public const long ordinal = 5;

				public const string resourceID = "3027";

				private Blade() { }

				public override string ToString() { return toString(); }

				/// <summary>
				/// The key 3027 must stay equal to resourceID.
				/// </summary>
				public static new string toString() { return Localization.GetLocaleString( 3027 ); }

				public static Blade instance = new Blade();

				public string Name { get { return name; } }

				public string FullName { get { return fullName; } }

				public string GuidString { get { return guidstring; } }

				public System.Guid Guid { get { return guid; } }

				public long Ordinal { get { return ordinal; } }

				public System.Guid ParentID { get { return parentID; } }

				public MasterType Parent { get { return TypeFromID( parentID.ToString() ); } }

				public new string ResourceID { get { return resourceID; } }

				/// <summary>
				/// Only Blade and CMC are on the chain, so IsA(typeof(Metric)) is false for Blade.
				/// </summary>
				public new bool IsA( System.Type t ) { return t == typeof( Blade ) || t == typeof( CMC ); }

				/// <summary>
				/// Both lists hold FortyFive then Ninety, in ordinal order 0 then 1.
				/// </summary>
				public new static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList() { FortyFive.instance, Ninety.instance }; }

				public new System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

				public new static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList() { FortyFive.instance, Ninety.instance }; }

				public new System.Collections.ArrayList Children { get { return GetChildren(); } }

				public static readonly System.Guid guid = new System.Guid( "eec167a2-efc6-4294-abb5-281268ca8dc4" );

				/// <summary>
				/// Blade and BladeChangeReason share this parent GUID.
				/// </summary>
				public static readonly System.Guid parentID = new System.Guid( "8bb8605d-ba87-4871-b702-ea1135bdf318" );

				/// <summary>
				/// FortyFive is the first blade kind; its IsA chain is three types long.
				/// </summary>
				public class FortyFive : MasterType
				{
					public const string name = "FortyFive";

					public const string fullName = "Types.CMC.Blade.FortyFive";

					public const string guidstring = "7f60243e-daef-4110-b491-4d26d7a95ff3";

					/// <summary>
					/// Ordinal 0 puts FortyFive first in Blade's lists.
					/// </summary>
					public const long ordinal = 0;

					public const string resourceID = "20004";

					private FortyFive() { }

					public override string ToString() { return toString(); }

					public static new string toString() { return Localization.GetLocaleString( 20004 ); }

					public static FortyFive instance = new FortyFive();

					public string Name { get { return name; } }

					public string FullName { get { return fullName; } }

					public string GuidString { get { return guidstring; } }

					public System.Guid Guid { get { return guid; } }

					public long Ordinal { get { return ordinal; } }

					public System.Guid ParentID { get { return parentID; } }

					public MasterType Parent { get { return TypeFromID( parentID.ToString() ); } }

					public new string ResourceID { get { return resourceID; } }

					/// <summary>
					/// The chain is FortyFive, Blade, CMC.
					/// </summary>
					public new bool IsA( System.Type t ) { return t == typeof( FortyFive ) || t == typeof( Blade ) || t == typeof( CMC ); }

					/// <summary>
					/// A new FortyFive is built for each call, distinct from FortyFive.instance.
					/// </summary>
					public static new System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList() { new FortyFive() }; }

					public new System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

					public new static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }

					public new System.Collections.ArrayList Children { get { return GetChildren(); } }

					public static readonly System.Guid guid = new System.Guid( "7f60243e-daef-4110-b491-4d26d7a95ff3" );

					/// <summary>
					/// This equals Blade.guid, which links FortyFive to Blade.
					/// </summary>
					public static readonly System.Guid parentID = new System.Guid( "eec167a2-efc6-4294-abb5-281268ca8dc4" );
				}

				/// <summary>
				/// Ninety is the second blade kind and follows FortyFive's layout.
				/// </summary>
				public class Ninety : MasterType
				{
					public const string name = "Ninety";

					public const string fullName = "Types.CMC.Blade.Ninety";

					public const string guidstring = "a633355e-52df-4ecb-afed-d4d868c8e154";

					public const long ordinal = 1;

					/// <summary>
					/// This key is shorter than its neighbours, and the same rule applies: "232"
					/// here and 232 in toString must match.
					/// </summary>
					public const string resourceID = "232";

					private Ninety() { }

					public override string ToString() { return toString(); }

					public static new string toString() { return Localization.GetLocaleString( 232 ); }

					public static Ninety instance = new Ninety();

					public string Name { get { return name; } }

					public string FullName { get { return fullName; } }

					public string GuidString { get { return guidstring; } }

					public System.Guid Guid { get { return guid; } }

					public long Ordinal { get { return ordinal; } }

					public System.Guid ParentID { get { return parentID; } }

					public MasterType Parent { get { return TypeFromID( parentID.ToString() ); } }

					public new string ResourceID { get { return resourceID; } }

					/// <summary>
					/// The chain is Ninety, Blade, CMC.
					/// </summary>
					public new bool IsA( System.Type t ) { return t == typeof( Ninety ) || t == typeof( Blade ) || t == typeof( CMC ); }

					public static new System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList() { new Ninety() }; }

					public new System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

					public new static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }

					public new System.Collections.ArrayList Children { get { return GetChildren(); } }

					public static readonly System.Guid guid = new System.Guid( "a633355e-52df-4ecb-afed-d4d868c8e154" );

					/// <summary>
					/// This equals Blade.guid, the same parent as FortyFive.
					/// </summary>
					public static readonly System.Guid parentID = new System.Guid( "eec167a2-efc6-4294-abb5-281268ca8dc4" );
				}
			}

			public partial class BladeChangeReason : MasterType
			{
				/// <summary>
				/// BladeChangeReason is a direct child of CMC with four leaf children.
				/// </summary>
				public const string name = "BladeChangeReason";

				public const string fullName = "Types.CMC.BladeChangeReason";

				public const string guidstring = "ec2c332d-9956-4296-a73b-71ff6bd5748a";

				/// <summary>
				/// Ordinal 6 follows Blade's 5 under their shared parent.
				/// </summary>
				public const long ordinal = 6;

				public const string resourceID = "20005";

				private BladeChangeReason() { }

				public override string ToString() { return toString(); }

				/// <summary>
				/// The key 20005 must stay equal to resourceID.
				/// </summary>
				public static new string toString() { return Localization.GetLocaleString( 20005 ); }

				public static BladeChangeReason instance = new BladeChangeReason();

				public string Name { get { return name; } }

				public string FullName { get { return fullName; } }

				public string GuidString { get { return guidstring; } }

				public System.Guid Guid { get { return guid; } }

				public long Ordinal { get { return ordinal; } }

				public System.Guid ParentID { get { return parentID; } }

				public MasterType Parent { get { return TypeFromID( parentID.ToString() ); } }

				public new string ResourceID { get { return resourceID; } }

				/// <summary>
				/// The chain is BladeChangeReason and CMC only.
				/// </summary>
				public new bool IsA( System.Type t ) { return t == typeof( BladeChangeReason ) || t == typeof( CMC ); }

				/// <summary>
				/// The order is InchesCutReached, Dull, Broken, UserDecision. The first two carry
				/// ordinals 0 and 1, matching their positions.
				/// </summary>
				public new static System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList() { InchesCutReached.instance, Dull.instance, Broken.instance, UserDecision.instance }; }

				public new System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

				public new static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList() { InchesCutReached.instance, Dull.instance, Broken.instance, UserDecision.instance }; }

				public new System.Collections.ArrayList Children { get { return GetChildren(); } }

				public static readonly System.Guid guid = new System.Guid( "ec2c332d-9956-4296-a73b-71ff6bd5748a" );

				/// <summary>
				/// This is the same parent GUID text as Blade.parentID.
				/// </summary>
				public static readonly System.Guid parentID = new System.Guid( "8bb8605d-ba87-4871-b702-ea1135bdf318" );

				/// <summary>
				/// InchesCutReached is the first listed change reason and has no children.
				/// </summary>
				public class InchesCutReached : MasterType
				{
					public const string name = "InchesCutReached";

					public const string fullName = "Types.CMC.BladeChangeReason.InchesCutReached";

					public const string guidstring = "982395be-0676-4f54-9e1d-7899266c4368";

					/// <summary>
					/// Ordinal 0 matches its first place in BladeChangeReason's lists.
					/// </summary>
					public const long ordinal = 0;

					public const string resourceID = "20008";

					private InchesCutReached() { }

					public override string ToString() { return toString(); }

					public static new string toString() { return Localization.GetLocaleString( 20008 ); }

					public static InchesCutReached instance = new InchesCutReached();

					public string Name { get { return name; } }

					public string FullName { get { return fullName; } }

					public string GuidString { get { return guidstring; } }

					public System.Guid Guid { get { return guid; } }

					public long Ordinal { get { return ordinal; } }

					public System.Guid ParentID { get { return parentID; } }

					public MasterType Parent { get { return TypeFromID( parentID.ToString() ); } }

					public new string ResourceID { get { return resourceID; } }

					/// <summary>
					/// The chain is InchesCutReached, BladeChangeReason, CMC.
					/// </summary>
					public new bool IsA( System.Type t ) { return t == typeof( InchesCutReached ) || t == typeof( BladeChangeReason ) || t == typeof( CMC ); }

					/// <summary>
					/// Returns a one-element list with a new InchesCutReached.
					/// </summary>
					public static new System.Collections.ArrayList GetLeafSubtypes() { return new System.Collections.ArrayList() { new InchesCutReached() }; }

					public new System.Collections.ArrayList Leaves { get { return GetLeafSubtypes(); } }

					public new static System.Collections.ArrayList GetChildren() { return new System.Collections.ArrayList(); }

					public new System.Collections.ArrayList Children { get { return GetChildren(); } }

					public static readonly System.Guid guid = new System.Guid( "982395be-0676-4f54-9e1d-7899266c4368" );

					/// <summary>
					/// This equals BladeChangeReason.guid, which links this reason to its parent.
					/// </summary>
					public static readonly System.Guid parentID = new System.Guid( "ec2c332d-9956-4296-a73b-71ff6bd5748a" );
				}

				public partial class Dull : MasterType
				{
					/// <summary>
					/// Dull's constants follow the same pattern as its siblings.
					/// </summary>
					public const string name = "Dull";

					public const string fullName = "Types.CMC.BladeChangeReason.Dull";

					public const string guidstring = "7d4a0fc5-cd6d-4d80-bc40-4769b6d3ef16";

					/// <summary>
					/// Ordinal 1 matches Dull's second place in BladeChangeReason's lists, after
					/// InchesCutReached.
					/// </summary>
					public const long ordinal = 1;

					/// <summary>
					/// This key and the literal used for Dull's localized text must stay equal.
					/// </summary>
					public const string resourceID = "20007";

					/// <summary>
					/// The private constructor leaves Dull's creation to code inside the class, as
					/// with every other node here.
					/// </summary>
					private Dull() { }

					/// <summary>
					/// Like the other nodes, ToString defers to the static toString for Dull's
					/// localized text.
					/// </summary>
					public override string ToString() { return toString(); }
				}
			}
		}
	}
}
