/*
 * Builds a fixed tree of configuration kinds out of nested classes that all derive directly from
 * MasterType, each with its own constant name, full name, GUID text, ordinal and localization
 * resource number. A node points upward through its parentID, which Parent turns back into a
 * MasterType through Types.TypeFromID, and downward through GetChildren and GetLeafSubtypes. Those
 * lists hold the children's static instance fields at the ReverseDrop level, while a bottom node
 * returns an empty child list and a one-item leaf list holding itself. Ancestry comes from IsA,
 * which compares a Type against a written-out chain of enclosing classes rather than using
 * inheritance. Display text comes from ToString, which calls a static toString that looks up the
 * resource number.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Collections;

namespace Torriro.Common.Core
{
// This file was generated from the Torriro.GenerateTypes program.

	/// <summary>
	/// Types
	/// </summary>
	public abstract partial class Types
	{
		public partial class Config : MasterType
		{
		/// <summary>
		/// Types.Config.Normal
		/// </summary>
		public partial class Normal : MasterType
		{
        /// <summary>
        /// Types.Config.Normal.NormalDrop
        /// </summary>
        public partial class NormalDrop : MasterType
        {
	  		/// <summary>
			/// Types.Config.Normal.NormalDrop.ExteriorBackup
			/// </summary>
			public partial class ExteriorBackup : MasterType
			{
				/// <summary>
				/// Shared object for this node, created when the class's static fields are first
				/// initialized; other nodes' child lists hand out this reference instead of
				/// building new objects.
				/// </summary>
				public static Types.Config.Normal.NormalDrop.ExteriorBackup instance = new Types.Config.Normal.NormalDrop.ExteriorBackup();
				/// <summary>
				/// Identity of this node, kept as a parsed Guid so the Guid property can return it
				/// without parsing text on each read.
				/// </summary>
				public static readonly Guid guid = new Guid("a8bc8834-787d-4407-bafc-12935f5fb895");
				/// <summary>
				/// Key of the enclosing node; all six NormalDrop leaf classes in this part carry
				/// this same value, so they resolve to the same parent.
				/// </summary>
				public static readonly Guid parentID = new Guid("5767b866-bc5f-4f5f-a291-3f97b55f17fb");
				/// <summary>
				/// Exposes the localization key as text, where the sibling classes' toString
				/// methods pass the same digits as an integer.
				/// </summary>
				public string ResourceID
				{
					get
					{
						return resourceID;
					}
				}
				/// <summary>
				/// Matches only by exact Type equality against four listed types, so
				/// typeof(MasterType), typeof(Types) or any sibling type such as
				/// typeof(Types.Config.Normal.ReverseDrop) gives false. For example,
				/// IsA(typeof(Types.Config.Normal)) is true because it is the third comparison in
				/// the chain.
				/// </summary>
				public bool IsA(Type t)
				{
					return t == typeof(Types.Config.Normal.NormalDrop.ExteriorBackup) ||
					t == typeof(Types.Config.Normal.NormalDrop) ||
					t == typeof(Types.Config.Normal) ||
					t == typeof(Types.Config);
				}
				/// <summary>
				/// A bottom node counts as its own only leaf, so the list has exactly one entry.
				/// That entry is a newly constructed object and not the static instance, so code
				/// that compares leaves by reference will not match instance; comparing Guid values
				/// does match.
				/// </summary>
				public static ArrayList GetLeafSubtypes()
				{
					return new ArrayList
					{
					 new Types.Config.Normal.NormalDrop.ExteriorBackup()
					};
				}
				/// <summary>
				/// Builds a new list, and a new node object inside it, on every read; callers that
				/// change the returned list do not affect later reads.
				/// </summary>
				public ArrayList Leaves
				{
					get
					{
						return GetLeafSubtypes();
					}
				}
				/// <summary>
				/// The empty list is what marks this node as having no children; tree walks that
				/// recurse through Children stop here.
				/// </summary>
				public static ArrayList GetChildren() {
					return new ArrayList
					{
					};
				}
				/// <summary>
				/// Like Leaves, builds a new list on every read instead of caching one.
				/// </summary>
				public ArrayList Children {
					get {
						return GetChildren();
					}
				}
		    }
			/// <summary>
			/// Types.Config.Normal.NormalDrop.ExteriorOvercut
			/// </summary>
			public class ExteriorOvercut : MasterType
			{ 
				/// <summary>
				/// Short name as written in the class declaration, while fullName carries the whole
				/// dotted path from Types down.
				/// </summary>
				public const string name = "ExteriorOvercut";
				public const string fullName = "Types.Config.Normal.NormalDrop.ExteriorOvercut";
				/// <summary>
				/// Text form of the guid field below; both are parsed from the same literal and
				/// have to be kept identical, since GuidString and Guid report the same identity in
				/// two forms.
				/// </summary>
				public const string guidstring = "2cf55453-d382-4162-abb5-c0b13534fd31";
				/// <summary>
				/// Position of this node among the children of its parent; the classes under
				/// NormalDrop here are numbered 1 to 5 in declaration order.
				/// </summary>
				public const long ordinal = 1;
				/// <summary>
				/// Key for the display text; toString below passes the same number as an integer
				/// literal, so changing one without the other makes ToString and ResourceID
				/// disagree.
				/// </summary>
				public const string resourceID = "20110";
				/// <summary>
				/// With the constructor private, new objects can only come from inside this class,
				/// through the instance field and GetLeafSubtypes.
				/// </summary>
				private ExteriorOvercut() { }

				/// <summary>
				/// Delegates to the static toString so display text is available both from an
				/// object and from the type alone.
				/// </summary>
				public override string ToString() 
				{
					return toString();
				}

				/// <summary>
				/// Static counterpart of ToString; callers can get the display text without holding
				/// an instance.
				/// </summary>
				public static string toString() 
				{
					// Looks up the localized text by number on each call through Localization; no
					// result is stored in this class.
					return Localization.GetLocaleString(20110);
				}

				public string Name
				{
					get
					{
						return name;
					}
				}

				public string FullName
				{
					get
					{
						return fullName;
					}
				}

				public string GuidString
				{
					get
					{
						return guidstring;
					}
				}

				public Guid Guid
				{
					get
					{
						return guid;
					}
				}

				public long Ordinal
				{
					get
					{
						return ordinal;
					}
				}

				public Guid ParentID
				{
					get
					{
						return parentID;
					}
				}

				/// <summary>
				/// Resolves the parent on each read by passing parentID as text to
				/// Types.TypeFromID, so the parent is found by lookup rather than held as a
				/// reference in this class.
				/// </summary>
				public MasterType Parent
				{
					get
					{
						// Guid.ToString() with no format gives lowercase hex digits in hyphenated
						// groups, the same shape as the guidstring constants, so the lookup key
						// matches that form.
						return Types.TypeFromID(parentID.ToString());
					}
				}

				public string ResourceID
				{
					get
					{
						return resourceID;
					}
				}

				/// <summary>
				/// Ancestry is spelled out by hand: the node itself, NormalDrop, Normal and Config.
				/// Moving this class to another parent needs this chain rewritten, since nothing
				/// derives it from the nesting.
				/// </summary>
				public bool IsA(Type t)
				{
					return t == typeof(Types.Config.Normal.NormalDrop.ExteriorOvercut) ||
					t == typeof(Types.Config.Normal.NormalDrop) ||
					t == typeof(Types.Config.Normal) ||
					t == typeof(Types.Config);
				}
				/// <summary>
				/// Returns a fresh one-element list each call, holding a new object built through
				/// the private constructor.
				/// </summary>
				public static ArrayList GetLeafSubtypes()
				{
					return new ArrayList
					{
					 new Types.Config.Normal.NormalDrop.ExteriorOvercut()
					};
				}
				public ArrayList Leaves
				{
					get
					{
						return GetLeafSubtypes();
					}
				}
				/// <summary>
				/// No children at this level; the list is empty on every call.
				/// </summary>
				public static ArrayList GetChildren() {
					return new ArrayList
					{
					};
				}
				public ArrayList Children {
					get {
						return GetChildren();
					}
				}
				/// <summary>
				/// Static field initializers run in the order they are written, so instance is
				/// created before guid and parentID are assigned. The constructor does nothing, so
				/// this order has no effect now; a constructor that read guid or parentID would run
				/// before they are set.
				/// </summary>
				public static Types.Config.Normal.NormalDrop.ExteriorOvercut instance = new Types.Config.Normal.NormalDrop.ExteriorOvercut();
				/// <summary>
				/// Parsed from the same literal as guidstring.
				/// </summary>
				public static readonly Guid guid = new Guid("2cf55453-d382-4162-abb5-c0b13534fd31");
				/// <summary>
				/// Same parent key as the other NormalDrop leaves, so Parent gives the same object
				/// for all of them.
				/// </summary>
				public static readonly Guid parentID = new Guid("5767b866-bc5f-4f5f-a291-3f97b55f17fb");
		    }
			/// <summary>
			/// Types.Config.Normal.NormalDrop.InteriorBackup
			/// </summary>
			public class InteriorBackup : MasterType
			{ 
				/// <summary>
				/// Second leaf under NormalDrop after ExteriorOvercut; it differs only in its
				/// constants and in the type it names first in IsA.
				/// </summary>
				public const string name = "InteriorBackup";
				public const string fullName = "Types.Config.Normal.NormalDrop.InteriorBackup";
				public const string guidstring = "97482526-f282-4d24-a78c-caebd90812cc";
				/// <summary>
				/// Ordinal 2 places this node between ExteriorOvercut (1) and InteriorOvercut (3).
				/// </summary>
				public const long ordinal = 2;
				/// <summary>
				/// Resource 20111 is the next number after ExteriorOvercut's 20110; toString below
				/// passes the same number.
				/// </summary>
				public const string resourceID = "20111";
				private InteriorBackup() { }

				public override string ToString() 
				{
					return toString();
				}

				public static string toString() 
				{
					// Must stay equal to resourceID above, since this integer literal is what the
					// lookup actually uses.
					return Localization.GetLocaleString(20111);
				}

				public string Name
				{
					get
					{
						return name;
					}
				}

				public string FullName
				{
					get
					{
						return fullName;
					}
				}

				public string GuidString
				{
					get
					{
						return guidstring;
					}
				}

				public Guid Guid
				{
					get
					{
						return guid;
					}
				}

				public long Ordinal
				{
					get
					{
						return ordinal;
					}
				}

				public Guid ParentID
				{
					get
					{
						return parentID;
					}
				}

				public MasterType Parent
				{
					get
					{
						// Resolved through Types.TypeFromID on each read, same as the sibling
						// classes.
						return Types.TypeFromID(parentID.ToString());
					}
				}

				public string ResourceID
				{
					get
					{
						return resourceID;
					}
				}

				/// <summary>
				/// True for exactly four types: InteriorBackup, NormalDrop, Normal and Config.
				/// </summary>
				public bool IsA(Type t)
				{
					return t == typeof(Types.Config.Normal.NormalDrop.InteriorBackup) ||
					t == typeof(Types.Config.Normal.NormalDrop) ||
					t == typeof(Types.Config.Normal) ||
					t == typeof(Types.Config);
				}
				/// <summary>
				/// The returned entry is a new object, not the static instance below.
				/// </summary>
				public static ArrayList GetLeafSubtypes()
				{
					return new ArrayList
					{
					 new Types.Config.Normal.NormalDrop.InteriorBackup()
					};
				}
				public ArrayList Leaves
				{
					get
					{
						return GetLeafSubtypes();
					}
				}
				public static ArrayList GetChildren() {
					return new ArrayList
					{
					};
				}
				public ArrayList Children {
					get {
						return GetChildren();
					}
				}
				/// <summary>
				/// Created before guid and parentID are assigned, because static initializers run
				/// top to bottom.
				/// </summary>
				public static Types.Config.Normal.NormalDrop.InteriorBackup instance = new Types.Config.Normal.NormalDrop.InteriorBackup();
				public static readonly Guid guid = new Guid("97482526-f282-4d24-a78c-caebd90812cc");
				public static readonly Guid parentID = new Guid("5767b866-bc5f-4f5f-a291-3f97b55f17fb");
		    }
			/// <summary>
			/// Types.Config.Normal.NormalDrop.InteriorOvercut
			/// </summary>
			public class InteriorOvercut : MasterType
			{ 
				/// <summary>
				/// Third leaf under NormalDrop, built the same way as its siblings.
				/// </summary>
				public const string name = "InteriorOvercut";
				public const string fullName = "Types.Config.Normal.NormalDrop.InteriorOvercut";
				public const string guidstring = "fbff0f57-a5d0-4a1d-8b26-35bf5489fbd5";
				/// <summary>
				/// Ordinal 3 follows InteriorBackup's 2.
				/// </summary>
				public const long ordinal = 3;
				/// <summary>
				/// Resource 20112; the integer passed in toString has to stay equal to this.
				/// </summary>
				public const string resourceID = "20112";
				private InteriorOvercut() { }

				public override string ToString() 
				{
					return toString();
				}

				public static string toString() 
				{
					// Localized text for resource 20112, looked up on each call.
					return Localization.GetLocaleString(20112);
				}

				public string Name
				{
					get
					{
						return name;
					}
				}

				public string FullName
				{
					get
					{
						return fullName;
					}
				}

				public string GuidString
				{
					get
					{
						return guidstring;
					}
				}

				public Guid Guid
				{
					get
					{
						return guid;
					}
				}

				public long Ordinal
				{
					get
					{
						return ordinal;
					}
				}

				public Guid ParentID
				{
					get
					{
						return parentID;
					}
				}

				public MasterType Parent
				{
					get
					{
						// Parent comes from the shared NormalDrop parent key, converted to text
						// for the lookup.
						return Types.TypeFromID(parentID.ToString());
					}
				}

				public string ResourceID
				{
					get
					{
						return resourceID;
					}
				}

				/// <summary>
				/// Exact-type chain of four; a Type for a ReverseDrop class gives false even when
				/// the class has the same short name.
				/// </summary>
				public bool IsA(Type t)
				{
					return t == typeof(Types.Config.Normal.NormalDrop.InteriorOvercut) ||
					t == typeof(Types.Config.Normal.NormalDrop) ||
					t == typeof(Types.Config.Normal) ||
					t == typeof(Types.Config);
				}
				/// <summary>
				/// One-entry list holding a newly built object.
				/// </summary>
				public static ArrayList GetLeafSubtypes()
				{
					return new ArrayList
					{
					 new Types.Config.Normal.NormalDrop.InteriorOvercut()
					};
				}
				public ArrayList Leaves
				{
					get
					{
						return GetLeafSubtypes();
					}
				}
				public static ArrayList GetChildren() {
					return new ArrayList
					{
					};
				}
				public ArrayList Children {
					get {
						return GetChildren();
					}
				}
				/// <summary>
				/// Static instance, created before the guid fields below.
				/// </summary>
				public static Types.Config.Normal.NormalDrop.InteriorOvercut instance = new Types.Config.Normal.NormalDrop.InteriorOvercut();
				public static readonly Guid guid = new Guid("fbff0f57-a5d0-4a1d-8b26-35bf5489fbd5");
				public static readonly Guid parentID = new Guid("5767b866-bc5f-4f5f-a291-3f97b55f17fb");
		    }
			/// <summary>
			/// Types.Config.Normal.NormalDrop.OpeningAdjustment
			/// </summary>
			public class OpeningAdjustment : MasterType
			{ 
				/// <summary>
				/// Fourth leaf under NormalDrop, built the same way as its siblings.
				/// </summary>
				public const string name = "OpeningAdjustment";
				public const string fullName = "Types.Config.Normal.NormalDrop.OpeningAdjustment";
				public const string guidstring = "67e15013-c546-493a-8670-1452374a8b30";
				/// <summary>
				/// Ordinal 4 follows InteriorOvercut's 3.
				/// </summary>
				public const long ordinal = 4;
				/// <summary>
				/// Resource 20113 continues the run 20110 to 20113 used by the NormalDrop leaves
				/// before Rotation.
				/// </summary>
				public const string resourceID = "20113";
				private OpeningAdjustment() { }

				public override string ToString() 
				{
					return toString();
				}

				public static string toString() 
				{
					// The integer literal here has to stay equal to resourceID.
					return Localization.GetLocaleString(20113);
				}

				public string Name
				{
					get
					{
						return name;
					}
				}

				public string FullName
				{
					get
					{
						return fullName;
					}
				}

				public string GuidString
				{
					get
					{
						return guidstring;
					}
				}

				public Guid Guid
				{
					get
					{
						return guid;
					}
				}

				public long Ordinal
				{
					get
					{
						return ordinal;
					}
				}

				public Guid ParentID
				{
					get
					{
						return parentID;
					}
				}

				public MasterType Parent
				{
					get
					{
						// Parent is resolved on each read through Types.TypeFromID.
						return Types.TypeFromID(parentID.ToString());
					}
				}

				public string ResourceID
				{
					get
					{
						return resourceID;
					}
				}

				/// <summary>
				/// True only for OpeningAdjustment and its three listed enclosing types.
				/// </summary>
				public bool IsA(Type t)
				{
					return t == typeof(Types.Config.Normal.NormalDrop.OpeningAdjustment) ||
					t == typeof(Types.Config.Normal.NormalDrop) ||
					t == typeof(Types.Config.Normal) ||
					t == typeof(Types.Config);
				}
				/// <summary>
				/// A fresh list holding a new object on each call.
				/// </summary>
				public static ArrayList GetLeafSubtypes()
				{
					return new ArrayList
					{
					 new Types.Config.Normal.NormalDrop.OpeningAdjustment()
					};
				}
				public ArrayList Leaves
				{
					get
					{
						return GetLeafSubtypes();
					}
				}
				public static ArrayList GetChildren() {
					return new ArrayList
					{
					};
				}
				public ArrayList Children {
					get {
						return GetChildren();
					}
				}
				/// <summary>
				/// Static instance, initialized before guid and parentID.
				/// </summary>
				public static Types.Config.Normal.NormalDrop.OpeningAdjustment instance = new Types.Config.Normal.NormalDrop.OpeningAdjustment();
				public static readonly Guid guid = new Guid("67e15013-c546-493a-8670-1452374a8b30");
				public static readonly Guid parentID = new Guid("5767b866-bc5f-4f5f-a291-3f97b55f17fb");
		    }
			/// <summary>
			/// Types.Config.Normal.NormalDrop.Rotation
			/// </summary>
			public class Rotation : MasterType
			{ 
				/// <summary>
				/// Last leaf under NormalDrop; the same short name appears under ReverseDrop, so
				/// Name alone does not tell the two apart, while FullName and Guid do.
				/// </summary>
				public const string name = "Rotation";
				public const string fullName = "Types.Config.Normal.NormalDrop.Rotation";
				public const string guidstring = "2a7294aa-74fd-4876-8644-81b2ca887017";
				/// <summary>
				/// Ordinal 5 ends the NormalDrop run that starts at 1 in this part.
				/// </summary>
				public const long ordinal = 5;
				/// <summary>
				/// Resource 1115 falls outside the 20110 to 20113 run of its siblings and is the
				/// same number that ReverseDrop.Rotation uses, so both Rotation nodes show the same
				/// localized text.
				/// </summary>
				public const string resourceID = "1115";
				private Rotation() { }

				public override string ToString() 
				{
					return toString();
				}

				public static string toString() 
				{
					// Same lookup number as ReverseDrop.Rotation's toString, so the two return the
					// same string.
					return Localization.GetLocaleString(1115);
				}

				public string Name
				{
					get
					{
						return name;
					}
				}

				public string FullName
				{
					get
					{
						return fullName;
					}
				}

				public string GuidString
				{
					get
					{
						return guidstring;
					}
				}

				public Guid Guid
				{
					get
					{
						return guid;
					}
				}

				public long Ordinal
				{
					get
					{
						return ordinal;
					}
				}

				public Guid ParentID
				{
					get
					{
						return parentID;
					}
				}

				public MasterType Parent
				{
					get
					{
						// Resolves to the NormalDrop parent by GUID lookup.
						return Types.TypeFromID(parentID.ToString());
					}
				}

				public string ResourceID
				{
					get
					{
						return resourceID;
					}
				}

				/// <summary>
				/// Exact-type chain: Rotation under NormalDrop, then NormalDrop, Normal and Config.
				/// </summary>
				public bool IsA(Type t)
				{
					return t == typeof(Types.Config.Normal.NormalDrop.Rotation) ||
					t == typeof(Types.Config.Normal.NormalDrop) ||
					t == typeof(Types.Config.Normal) ||
					t == typeof(Types.Config);
				}
				/// <summary>
				/// One-entry list holding a newly built object.
				/// </summary>
				public static ArrayList GetLeafSubtypes()
				{
					return new ArrayList
					{
					 new Types.Config.Normal.NormalDrop.Rotation()
					};
				}
				public ArrayList Leaves
				{
					get
					{
						return GetLeafSubtypes();
					}
				}
				public static ArrayList GetChildren() {
					return new ArrayList
					{
					};
				}
				public ArrayList Children {
					get {
						return GetChildren();
					}
				}
				/// <summary>
				/// Static instance, initialized before guid and parentID.
				/// </summary>
				public static Types.Config.Normal.NormalDrop.Rotation instance = new Types.Config.Normal.NormalDrop.Rotation();
				public static readonly Guid guid = new Guid("2a7294aa-74fd-4876-8644-81b2ca887017");
				/// <summary>
				/// Same NormalDrop parent key as the five classes above.
				/// </summary>
				public static readonly Guid parentID = new Guid("5767b866-bc5f-4f5f-a291-3f97b55f17fb");
		    }
			}
			/// <summary>
			/// Types.Config.Normal.ReverseDrop
			/// </summary>
			public class ReverseDrop : MasterType
			{ 
				/// <summary>
				/// Middle node of the tree: a child of Normal that holds six leaf classes, and the
				/// only node in this part whose child lists are filled.
				/// </summary>
				public const string name = "ReverseDrop";
				public const string fullName = "Types.Config.Normal.ReverseDrop";
				public const string guidstring = "e34904f6-ca57-4387-9ab7-82dae1808ad1";
				/// <summary>
				/// Ordinal 3 among Normal's children; Outside below has 4.
				/// </summary>
				public const long ordinal = 3;
				/// <summary>
				/// Resource 20143; its leaves use 20144 to 20148 and 1115.
				/// </summary>
				public const string resourceID = "20143";
				private ReverseDrop() { }

				public override string ToString() 
				{
					return toString();
				}

				public static string toString() 
				{
					// The integer literal has to stay equal to resourceID above.
					return Localization.GetLocaleString(20143);
				}

				public string Name
				{
					get
					{
						return name;
					}
				}

				public string FullName
				{
					get
					{
						return fullName;
					}
				}

				public string GuidString
				{
					get
					{
						return guidstring;
					}
				}

				public Guid Guid
				{
					get
					{
						return guid;
					}
				}

				public long Ordinal
				{
					get
					{
						return ordinal;
					}
				}

				public Guid ParentID
				{
					get
					{
						return parentID;
					}
				}

				public MasterType Parent
				{
					get
					{
						// Parent lookup uses af113e48-d86d-4c0c-a4e9-ccd7f68c6916, a different key
						// from the one the NormalDrop leaves carry.
						return Types.TypeFromID(parentID.ToString());
					}
				}

				public string ResourceID
				{
					get
					{
						return resourceID;
					}
				}

				/// <summary>
				/// One level higher than the leaves, so the chain has three types: ReverseDrop,
				/// Normal and Config.
				/// </summary>
				public bool IsA(Type t)
				{
					return t == typeof(Types.Config.Normal.ReverseDrop) ||
					t == typeof(Types.Config.Normal) ||
					t == typeof(Types.Config);
				}
				/// <summary>
				/// Every child is a bottom node, so the leaf list equals the child list: the same
				/// six entries in the same order. Unlike a leaf's own GetLeafSubtypes, these are
				/// the children's static instance references, and reading them makes each nested
				/// class run its static initializers if they have not run yet.
				/// </summary>
				public static ArrayList GetLeafSubtypes()
				{
					// Entries follow the children's ordinals 0 through 5: ExteriorBackup,
					// ExteriorOvercut, InteriorBackup, InteriorOvercut, OpeningAdjustment,
					// Rotation.
					return new ArrayList
					{
					 Types.Config.Normal.ReverseDrop.ExteriorBackup.instance,
					 Types.Config.Normal.ReverseDrop.ExteriorOvercut.instance,
					 Types.Config.Normal.ReverseDrop.InteriorBackup.instance,
					 Types.Config.Normal.ReverseDrop.InteriorOvercut.instance,
					 Types.Config.Normal.ReverseDrop.OpeningAdjustment.instance,
					 Types.Config.Normal.ReverseDrop.Rotation.instance
					};
				}
				/// <summary>
				/// Builds a new six-entry list on every read, though the entries are the shared
				/// instances.
				/// </summary>
				public ArrayList Leaves
				{
					get
					{
						return GetLeafSubtypes();
					}
				}
				/// <summary>
				/// Same six entries as GetLeafSubtypes; if a child ever gets children of its own,
				/// the two lists have to diverge, with the leaf list holding that child's leaves
				/// instead.
				/// </summary>
				public static ArrayList GetChildren() {
					return new ArrayList
					{
					 Types.Config.Normal.ReverseDrop.ExteriorBackup.instance,
					 Types.Config.Normal.ReverseDrop.ExteriorOvercut.instance,
					 Types.Config.Normal.ReverseDrop.InteriorBackup.instance,
					 Types.Config.Normal.ReverseDrop.InteriorOvercut.instance,
					 Types.Config.Normal.ReverseDrop.OpeningAdjustment.instance,
					 Types.Config.Normal.ReverseDrop.Rotation.instance
					};
				}
				public ArrayList Children {
					get {
						return GetChildren();
					}
				}
				/// <summary>
				/// Static instance of this middle node, created before its guid fields are
				/// assigned.
				/// </summary>
				public static Types.Config.Normal.ReverseDrop instance = new Types.Config.Normal.ReverseDrop();
				/// <summary>
				/// This GUID is the parentID of all six nested classes below, which is how their
				/// Parent lookups lead back here.
				/// </summary>
				public static readonly Guid guid = new Guid("e34904f6-ca57-4387-9ab7-82dae1808ad1");
				/// <summary>
				/// Key passed to Types.TypeFromID when Parent is read on ReverseDrop.
				/// </summary>
				public static readonly Guid parentID = new Guid("af113e48-d86d-4c0c-a4e9-ccd7f68c6916");
 		    /// <summary>
			/// Types.Config.Normal.ReverseDrop.ExteriorBackup
			/// </summary>
			public class ExteriorBackup : MasterType
			{ 
				/// <summary>
				/// First leaf under ReverseDrop; it mirrors NormalDrop.ExteriorBackup in name but
				/// carries its own GUID and resource number.
				/// </summary>
				public const string name = "ExteriorBackup";
				public const string fullName = "Types.Config.Normal.ReverseDrop.ExteriorBackup";
				public const string guidstring = "baacacdc-8d85-424d-9f8e-f1a785642f1d";
				/// <summary>
				/// Ordinal 0 puts this node first, matching its first place in ReverseDrop's child
				/// lists.
				/// </summary>
				public const long ordinal = 0;
				/// <summary>
				/// Resource 20144 starts the 20144 to 20148 run for the ReverseDrop leaves.
				/// </summary>
				public const string resourceID = "20144";
				private ExteriorBackup() { }

				public override string ToString() 
				{
					return toString();
				}

				public static string toString() 
				{
					// Has to stay equal to resourceID above.
					return Localization.GetLocaleString(20144);
				}

				public string Name
				{
					get
					{
						return name;
					}
				}

				public string FullName
				{
					get
					{
						return fullName;
					}
				}

				public string GuidString
				{
					get
					{
						return guidstring;
					}
				}

				public Guid Guid
				{
					get
					{
						return guid;
					}
				}

				public long Ordinal
				{
					get
					{
						return ordinal;
					}
				}

				public Guid ParentID
				{
					get
					{
						return parentID;
					}
				}

				public MasterType Parent
				{
					get
					{
						// Resolves to ReverseDrop, because parentID equals ReverseDrop's guid.
						return Types.TypeFromID(parentID.ToString());
					}
				}

				public string ResourceID
				{
					get
					{
						return resourceID;
					}
				}

				/// <summary>
				/// Four-type chain through ReverseDrop; typeof(Types.Config.Normal.NormalDrop)
				/// gives false here.
				/// </summary>
				public bool IsA(Type t)
				{
					return t == typeof(Types.Config.Normal.ReverseDrop.ExteriorBackup) ||
					t == typeof(Types.Config.Normal.ReverseDrop) ||
					t == typeof(Types.Config.Normal) ||
					t == typeof(Types.Config);
				}
				/// <summary>
				/// Builds a new object, so this entry is not the same reference that
				/// ReverseDrop.GetChildren lists for this class.
				/// </summary>
				public static ArrayList GetLeafSubtypes()
				{
					return new ArrayList
					{
					 new Types.Config.Normal.ReverseDrop.ExteriorBackup()
					};
				}
				public ArrayList Leaves
				{
					get
					{
						return GetLeafSubtypes();
					}
				}
				public static ArrayList GetChildren() {
					return new ArrayList
					{
					};
				}
				public ArrayList Children {
					get {
						return GetChildren();
					}
				}
				/// <summary>
				/// The reference that ReverseDrop's child and leaf lists hold.
				/// </summary>
				public static Types.Config.Normal.ReverseDrop.ExteriorBackup instance = new Types.Config.Normal.ReverseDrop.ExteriorBackup();
				public static readonly Guid guid = new Guid("baacacdc-8d85-424d-9f8e-f1a785642f1d");
				/// <summary>
				/// Equal to ReverseDrop.guid, which is the link Parent follows.
				/// </summary>
				public static readonly Guid parentID = new Guid("e34904f6-ca57-4387-9ab7-82dae1808ad1");
		    }
			/// <summary>
			/// Types.Config.Normal.ReverseDrop.ExteriorOvercut
			/// </summary>
			public class ExteriorOvercut : MasterType
			{ 
				public const string name = "ExteriorOvercut";
				public const string fullName = "Types.Config.Normal.ReverseDrop.ExteriorOvercut";
				public const string guidstring = "a2a8bf07-78bf-4590-a1ae-d2eaf7b1b904";
				/// <summary>
				/// Ordinal 1, second in ReverseDrop's lists.
				/// </summary>
				public const long ordinal = 1;
				/// <summary>
				/// Resource 20145; toString passes the same number.
				/// </summary>
				public const string resourceID = "20145";
				private ExteriorOvercut() { }

				public override string ToString() 
				{
					return toString();
				}

				public static string toString() 
				{
					return Localization.GetLocaleString(20145);
				}

				public string Name
				{
					get
					{
						return name;
					}
				}

				public string FullName
				{
					get
					{
						return fullName;
					}
				}

				public string GuidString
				{
					get
					{
						return guidstring;
					}
				}

				public Guid Guid
				{
					get
					{
						return guid;
					}
				}

				public long Ordinal
				{
					get
					{
						return ordinal;
					}
				}

				public Guid ParentID
				{
					get
					{
						return parentID;
					}
				}

				public MasterType Parent
				{
					get
					{
						// Parent resolves to ReverseDrop through its GUID.
						return Types.TypeFromID(parentID.ToString());
					}
				}

				public string ResourceID
				{
					get
					{
						return resourceID;
					}
				}

				/// <summary>
				/// Exact-type chain through ReverseDrop up to Config.
				/// </summary>
				public bool IsA(Type t)
				{
					return t == typeof(Types.Config.Normal.ReverseDrop.ExteriorOvercut) ||
					t == typeof(Types.Config.Normal.ReverseDrop) ||
					t == typeof(Types.Config.Normal) ||
					t == typeof(Types.Config);
				}
				/// <summary>
				/// One new object per call, distinct from instance.
				/// </summary>
				public static ArrayList GetLeafSubtypes()
				{
					return new ArrayList
					{
					 new Types.Config.Normal.ReverseDrop.ExteriorOvercut()
					};
				}
				public ArrayList Leaves
				{
					get
					{
						return GetLeafSubtypes();
					}
				}
				public static ArrayList GetChildren() {
					return new ArrayList
					{
					};
				}
				public ArrayList Children {
					get {
						return GetChildren();
					}
				}
				/// <summary>
				/// Listed second by ReverseDrop.GetChildren.
				/// </summary>
				public static Types.Config.Normal.ReverseDrop.ExteriorOvercut instance = new Types.Config.Normal.ReverseDrop.ExteriorOvercut();
				public static readonly Guid guid = new Guid("a2a8bf07-78bf-4590-a1ae-d2eaf7b1b904");
				public static readonly Guid parentID = new Guid("e34904f6-ca57-4387-9ab7-82dae1808ad1");
		    }
			/// <summary>
			/// Types.Config.Normal.ReverseDrop.InteriorBackup
			/// </summary>
			public class InteriorBackup : MasterType
			{ 
				public const string name = "InteriorBackup";
				public const string fullName = "Types.Config.Normal.ReverseDrop.InteriorBackup";
				public const string guidstring = "aaa1f28c-4ab9-4ca0-87ee-efb5427c6212";
				/// <summary>
				/// Ordinal 2, third in ReverseDrop's lists.
				/// </summary>
				public const long ordinal = 2;
				/// <summary>
				/// Resource 20146, matched by the literal in toString.
				/// </summary>
				public const string resourceID = "20146";
				private InteriorBackup() { }

				public override string ToString() 
				{
					return toString();
				}

				public static string toString() 
				{
					return Localization.GetLocaleString(20146);
				}

				public string Name
				{
					get
					{
						return name;
					}
				}

				public string FullName
				{
					get
					{
						return fullName;
					}
				}

				public string GuidString
				{
					get
					{
						return guidstring;
					}
				}

				public Guid Guid
				{
					get
					{
						return guid;
					}
				}

				public long Ordinal
				{
					get
					{
						return ordinal;
					}
				}

				public Guid ParentID
				{
					get
					{
						return parentID;
					}
				}

				public MasterType Parent
				{
					get
					{
						// Parent lookup lands on ReverseDrop.
						return Types.TypeFromID(parentID.ToString());
					}
				}

				public string ResourceID
				{
					get
					{
						return resourceID;
					}
				}

				/// <summary>
				/// Four exact types; a sibling leaf type gives false.
				/// </summary>
				public bool IsA(Type t)
				{
					return t == typeof(Types.Config.Normal.ReverseDrop.InteriorBackup) ||
					t == typeof(Types.Config.Normal.ReverseDrop) ||
					t == typeof(Types.Config.Normal) ||
					t == typeof(Types.Config);
				}
				/// <summary>
				/// Fresh single-entry list.
				/// </summary>
				public static ArrayList GetLeafSubtypes()
				{
					return new ArrayList
					{
					 new Types.Config.Normal.ReverseDrop.InteriorBackup()
					};
				}
				public ArrayList Leaves
				{
					get
					{
						return GetLeafSubtypes();
					}
				}
				public static ArrayList GetChildren() {
					return new ArrayList
					{
					};
				}
				public ArrayList Children {
					get {
						return GetChildren();
					}
				}
				/// <summary>
				/// Third entry in ReverseDrop's lists.
				/// </summary>
				public static Types.Config.Normal.ReverseDrop.InteriorBackup instance = new Types.Config.Normal.ReverseDrop.InteriorBackup();
				public static readonly Guid guid = new Guid("aaa1f28c-4ab9-4ca0-87ee-efb5427c6212");
				public static readonly Guid parentID = new Guid("e34904f6-ca57-4387-9ab7-82dae1808ad1");
		    }
			/// <summary>
			/// Types.Config.Normal.ReverseDrop.InteriorOvercut
			/// </summary>
			public class InteriorOvercut : MasterType
			{ 
				public const string name = "InteriorOvercut";
				public const string fullName = "Types.Config.Normal.ReverseDrop.InteriorOvercut";
				public const string guidstring = "f84c19f2-9b09-4931-be30-d91828c6e903";
				/// <summary>
				/// Ordinal 3, fourth in ReverseDrop's lists.
				/// </summary>
				public const long ordinal = 3;
				/// <summary>
				/// Resource 20147, matched by toString.
				/// </summary>
				public const string resourceID = "20147";
				private InteriorOvercut() { }

				public override string ToString() 
				{
					return toString();
				}

				public static string toString() 
				{
					return Localization.GetLocaleString(20147);
				}

				public string Name
				{
					get
					{
						return name;
					}
				}

				public string FullName
				{
					get
					{
						return fullName;
					}
				}

				public string GuidString
				{
					get
					{
						return guidstring;
					}
				}

				public Guid Guid
				{
					get
					{
						return guid;
					}
				}

				public long Ordinal
				{
					get
					{
						return ordinal;
					}
				}

				public Guid ParentID
				{
					get
					{
						return parentID;
					}
				}

				public MasterType Parent
				{
					get
					{
						// Parent lookup lands on ReverseDrop.
						return Types.TypeFromID(parentID.ToString());
					}
				}

				public string ResourceID
				{
					get
					{
						return resourceID;
					}
				}

				/// <summary>
				/// Exact-type chain through ReverseDrop.
				/// </summary>
				public bool IsA(Type t)
				{
					return t == typeof(Types.Config.Normal.ReverseDrop.InteriorOvercut) ||
					t == typeof(Types.Config.Normal.ReverseDrop) ||
					t == typeof(Types.Config.Normal) ||
					t == typeof(Types.Config);
				}
				/// <summary>
				/// Fresh single-entry list with a new object.
				/// </summary>
				public static ArrayList GetLeafSubtypes()
				{
					return new ArrayList
					{
					 new Types.Config.Normal.ReverseDrop.InteriorOvercut()
					};
				}
				public ArrayList Leaves
				{
					get
					{
						return GetLeafSubtypes();
					}
				}
				public static ArrayList GetChildren() {
					return new ArrayList
					{
					};
				}
				public ArrayList Children {
					get {
						return GetChildren();
					}
				}
				/// <summary>
				/// Fourth entry in ReverseDrop's lists.
				/// </summary>
				public static Types.Config.Normal.ReverseDrop.InteriorOvercut instance = new Types.Config.Normal.ReverseDrop.InteriorOvercut();
				public static readonly Guid guid = new Guid("f84c19f2-9b09-4931-be30-d91828c6e903");
				public static readonly Guid parentID = new Guid("e34904f6-ca57-4387-9ab7-82dae1808ad1");
		    }
			/// <summary>
			/// Types.Config.Normal.ReverseDrop.OpeningAdjustment
			/// </summary>
			public class OpeningAdjustment : MasterType
			{ 
				public const string name = "OpeningAdjustment";
				public const string fullName = "Types.Config.Normal.ReverseDrop.OpeningAdjustment";
				public const string guidstring = "50ec1cd7-610f-4625-a30a-8109bced6b3d";
				/// <summary>
				/// Ordinal 4, fifth in ReverseDrop's lists.
				/// </summary>
				public const long ordinal = 4;
				/// <summary>
				/// Resource 20148 ends the 20144 to 20148 run.
				/// </summary>
				public const string resourceID = "20148";
				private OpeningAdjustment() { }

				public override string ToString() 
				{
					return toString();
				}

				public static string toString() 
				{
					return Localization.GetLocaleString(20148);
				}

				public string Name
				{
					get
					{
						return name;
					}
				}

				public string FullName
				{
					get
					{
						return fullName;
					}
				}

				public string GuidString
				{
					get
					{
						return guidstring;
					}
				}

				public Guid Guid
				{
					get
					{
						return guid;
					}
				}

				public long Ordinal
				{
					get
					{
						return ordinal;
					}
				}

				public Guid ParentID
				{
					get
					{
						return parentID;
					}
				}

				public MasterType Parent
				{
					get
					{
						// Parent lookup lands on ReverseDrop.
						return Types.TypeFromID(parentID.ToString());
					}
				}

				public string ResourceID
				{
					get
					{
						return resourceID;
					}
				}

				/// <summary>
				/// Exact-type chain through ReverseDrop.
				/// </summary>
				public bool IsA(Type t)
				{
					return t == typeof(Types.Config.Normal.ReverseDrop.OpeningAdjustment) ||
					t == typeof(Types.Config.Normal.ReverseDrop) ||
					t == typeof(Types.Config.Normal) ||
					t == typeof(Types.Config);
				}
				/// <summary>
				/// Fresh single-entry list with a new object.
				/// </summary>
				public static ArrayList GetLeafSubtypes()
				{
					return new ArrayList
					{
					 new Types.Config.Normal.ReverseDrop.OpeningAdjustment()
					};
				}
				public ArrayList Leaves
				{
					get
					{
						return GetLeafSubtypes();
					}
				}
				public static ArrayList GetChildren() {
					return new ArrayList
					{
					};
				}
				public ArrayList Children {
					get {
						return GetChildren();
					}
				}
				/// <summary>
				/// Fifth entry in ReverseDrop's lists.
				/// </summary>
				public static Types.Config.Normal.ReverseDrop.OpeningAdjustment instance = new Types.Config.Normal.ReverseDrop.OpeningAdjustment();
				public static readonly Guid guid = new Guid("50ec1cd7-610f-4625-a30a-8109bced6b3d");
				public static readonly Guid parentID = new Guid("e34904f6-ca57-4387-9ab7-82dae1808ad1");
		    }
			/// <summary>
			/// Types.Config.Normal.ReverseDrop.Rotation
			/// </summary>
			public class Rotation : MasterType
			{ 
				public const string name = "Rotation";
				public const string fullName = "Types.Config.Normal.ReverseDrop.Rotation";
				public const string guidstring = "28e3dd58-5ac0-4c31-81fc-56fcefd1791d";
				/// <summary>
				/// Ordinal 5, last in ReverseDrop's lists.
				/// </summary>
				public const long ordinal = 5;
				/// <summary>
				/// Shares resource 1115 with NormalDrop.Rotation, so ToString cannot tell the two
				/// apart; FullName and Guid can.
				/// </summary>
				public const string resourceID = "1115";
				private Rotation() { }

				public override string ToString() 
				{
					return toString();
				}

				public static string toString() 
				{
					// Same lookup number as NormalDrop.Rotation's toString.
					return Localization.GetLocaleString(1115);
				}

				public string Name
				{
					get
					{
						return name;
					}
				}

				public string FullName
				{
					get
					{
						return fullName;
					}
				}

				public string GuidString
				{
					get
					{
						return guidstring;
					}
				}

				public Guid Guid
				{
					get
					{
						return guid;
					}
				}

				public long Ordinal
				{
					get
					{
						return ordinal;
					}
				}

				public Guid ParentID
				{
					get
					{
						return parentID;
					}
				}

				public MasterType Parent
				{
					get
					{
						// Parent lookup lands on ReverseDrop.
						return Types.TypeFromID(parentID.ToString());
					}
				}

				public string ResourceID
				{
					get
					{
						return resourceID;
					}
				}

				/// <summary>
				/// True for ReverseDrop.Rotation and its chain;
				/// typeof(Types.Config.Normal.NormalDrop.Rotation) gives false.
				/// </summary>
				public bool IsA(Type t)
				{
					return t == typeof(Types.Config.Normal.ReverseDrop.Rotation) ||
					t == typeof(Types.Config.Normal.ReverseDrop) ||
					t == typeof(Types.Config.Normal) ||
					t == typeof(Types.Config);
				}
				/// <summary>
				/// Fresh single-entry list with a new object.
				/// </summary>
				public static ArrayList GetLeafSubtypes()
				{
					return new ArrayList
					{
					 new Types.Config.Normal.ReverseDrop.Rotation()
					};
				}
				public ArrayList Leaves
				{
					get
					{
						return GetLeafSubtypes();
					}
				}
				public static ArrayList GetChildren() {
					return new ArrayList
					{
					};
				}
				public ArrayList Children {
					get {
						return GetChildren();
					}
				}
				/// <summary>
				/// Last entry in ReverseDrop's lists.
				/// </summary>
				public static Types.Config.Normal.ReverseDrop.Rotation instance = new Types.Config.Normal.ReverseDrop.Rotation();
				public static readonly Guid guid = new Guid("28e3dd58-5ac0-4c31-81fc-56fcefd1791d");
				/// <summary>
				/// Equal to ReverseDrop.guid, like the five sibling leaves above.
				/// </summary>
				public static readonly Guid parentID = new Guid("e34904f6-ca57-4387-9ab7-82dae1808ad1");
			    }
		    }
			/// <summary>
			/// Types.Config.Normal.Outside
			/// </summary>
			public partial class Outside : MasterType
			{ 
				/// <summary>
				/// Child of Normal at the same depth as ReverseDrop, declared partial like
				/// NormalDrop.ExteriorBackup.
				/// </summary>
				public const string name = "Outside";
				public const string fullName = "Types.Config.Normal.Outside";
				public const string guidstring = "4a026704-d060-449b-93b5-7a9a50376501";
				/// <summary>
				/// Ordinal 4, one after ReverseDrop's 3 among Normal's children.
				/// </summary>
				public const long ordinal = 4;
				/// <summary>
				/// Resource 1257; toString below passes the same number.
				/// </summary>
				public const string resourceID = "1257";
				private Outside() { }

				public override string ToString() 
				{
					return toString();
				}

				public static string toString() 
				{
					// Has to stay equal to resourceID above.
					return Localization.GetLocaleString(1257);
				}

				public string Name
				{
					get
					{
						return name;
					}
				}

				public string FullName
				{
					get
					{
						return fullName;
					}
				}

				public string GuidString
				{
					get
					{
						return guidstring;
					}
				}

				public Guid Guid
				{
					get
					{
						return guid;
					}
				}

				public long Ordinal
				{
					get
					{
						return ordinal;
					}
				}

				public Guid ParentID
				{
					get
					{
						return parentID;
					}
				}

				public MasterType Parent
				{
					get
					{
						// Resolves the parent on each read through Types.TypeFromID, as the other
						// nodes do.
						return Types.TypeFromID(parentID.ToString());
					}
				}

				public string ResourceID
				{
					get
					{
						return resourceID;
					}
				}

				/// <summary>
				/// Three-type chain, the same depth as ReverseDrop: Outside, Normal and Config. A
				/// Type for any NormalDrop or ReverseDrop class gives false.
				/// </summary>
				public bool IsA(Type t)
				{
					return t == typeof(Types.Config.Normal.Outside) ||
					t == typeof(Types.Config.Normal) ||
					t == typeof(Types.Config);
				}
			}
		    }
		}
	}
}
