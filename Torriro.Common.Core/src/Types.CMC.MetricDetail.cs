/// <summary>
/// Types Class
/// </summary>

using System;
using System.Collections;


namespace Torriro.Common.Core
{
	public abstract partial class Types
	{
		public partial class CMC:MasterType{
			public partial class Metric:MasterType{
				public partial class Detail:MasterType{
					public partial class DesignID:MasterType{
						/// <summary>
						/// Tests membership by exact Type equality against this class and its three
						/// enclosing classes, not by inheritance. Every class here derives directly
						/// from MasterType, so nesting is the only link to Detail, Metric and CMC.
						/// IsA(typeof(Metric)) is true, but IsA(typeof(MasterType)),
						/// IsA(typeof(Types)) and any type derived from one of the four all give
						/// false.
						/// </summary>
						public bool IsA(Type t){
							return t==typeof(DesignID)||t==typeof(Detail)||t==typeof(Metric)||t==typeof(CMC);
						}
						/// <summary>
						/// A node with no children is its own only leaf, so the list always holds
						/// exactly one element. That element is a freshly constructed DesignID, not
						/// the shared instance, so a reference comparison against instance fails;
						/// compare by type instead.
						/// </summary>
						public static ArrayList GetLeafSubtypes(){
							ArrayList alist = new ArrayList();
							alist.Add(new DesignID());
							return alist;
						}
						/// <summary>
						/// Calls GetLeafSubtypes on every read, so each access allocates a new list
						/// and a new object. Changes a caller makes to the returned list never show
						/// up on the next read.
						/// </summary>
						public ArrayList Leaves{get{return GetLeafSubtypes();}}
						/// <summary>
						/// An empty list marks this type as a leaf, so a recursive walk over
						/// Children stops here. A new list comes back on each call, so adding to it
						/// alters nothing shared.
						/// </summary>
						public static ArrayList GetChildren(){
							return new ArrayList();
						}
						public ArrayList Children{get{return GetChildren();}}
						/// <summary>
						/// Shared object for callers that need an instance of the type rather than
						/// the Type itself. It is created once, when the class is first
						/// initialized.
						/// </summary>
						public static CMC.Metric.Detail.DesignID instance=new CMC.Metric.Detail.DesignID();
						public readonly static Guid guid = new Guid("0ded598c-0416-4257-8f16-0b2428460178");
						/// <summary>
						/// Every class in this file carries this same parentID value, which is what
						/// groups them as siblings under one parent node.
						/// </summary>
						public readonly static Guid parentID = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
					}
					/// <summary>
					/// The private constructor keeps outside code from creating objects with new,
					/// so instance and the lists from GetLeafSubtypes are the ways to obtain one.
					/// The members mirror the siblings below and differ only in name, guid, ordinal
					/// and resource number.
					/// </summary>
					public class Success:MasterType{
						private Success(){}
						/// <summary>
						/// Defers to the static toString, so an object and the type itself produce
						/// the same localized text.
						/// </summary>
						public override String ToString(){return toString();}
						public static String toString(){
							// 16032 is the same number that resourceID holds as text. The two are
							// written separately, so changing one without the other makes ToString
							// and ResourceID disagree.
							return Torriro.Common.Core.Localization.GetLocaleString(16032);
						}
						public const String name = "Success";
						public String Name{get{return name;}}
						/// <summary>
						/// Written out by hand as the enclosing class path followed by name:
						/// "Types.CMC.Metric.Detail." plus "Success". Nothing derives it by
						/// reflection, so a rename must update the class, name and fullName
						/// together.
						/// </summary>
						public const String fullName = "Types.CMC.Metric.Detail.Success";
						public String FullName{get{return fullName;}}
						/// <summary>
						/// Must match the text passed to the static guid field below. GuidString
						/// returns this constant while Guid returns the parsed field, and nothing
						/// checks that they agree.
						/// </summary>
						public const String guidstring = "326c8176-7999-403b-8832-0514c36f0182";
						public String GuidString{get{return guidstring;}}
						public Guid Guid{get{return Success.guid;}}
						/// <summary>
						/// Ordinals run consecutively through the classes in declaration order:
						/// Success 8, StartTime 9 and so on up to NewValue 21. Each class in this
						/// file has a distinct value.
						/// </summary>
						public const long ordinal = 8;
						public long Ordinal{get{return ordinal;}}
						public Guid ParentID{get{return parentID;}}
						/// <summary>
						/// Looks up the parent by the string form of parentID on every read. The
						/// result is not cached, so each access repeats the lookup.
						/// </summary>
						public MasterType Parent{get{return Types.TypeFromID(parentID.ToString());}}
						public String ResourceID{get{return resourceID;}}
						public const String resourceID = "16032";
						/// <summary>
						/// IsA(typeof(Success)) and IsA(typeof(Detail)) are true.
						/// IsA(typeof(StartTime)) is false, even though both classes sit under
						/// Detail, because siblings are never related through IsA.
						/// </summary>
						public bool IsA(Type t){
							return t==typeof(Success)||t==typeof(Detail)||t==typeof(Metric)||t==typeof(CMC);
						}
						public static ArrayList GetLeafSubtypes(){
							ArrayList alist = new ArrayList();
							// A new Success is allowed here because the private constructor is
							// visible inside the class. The result is a one-element list distinct
							// from instance.
							alist.Add(new Success());
							return alist;
						}
						public ArrayList Leaves{get{return GetLeafSubtypes();}}
						public static ArrayList GetChildren(){
							return new ArrayList();
						}
						public ArrayList Children{get{return GetChildren();}}
						/// <summary>
						/// Static initializers run in declaration order, so guid and parentID below
						/// still hold their default values while this object is built. The
						/// constructor is empty and reads neither, so the order causes no
						/// difference.
						/// </summary>
						public static CMC.Metric.Detail.Success instance=new CMC.Metric.Detail.Success();
						public readonly static Guid guid = new Guid("326c8176-7999-403b-8832-0514c36f0182");
						/// <summary>
						/// Same value as in DesignID and every other sibling, so Parent resolves to
						/// one shared node for all of them.
						/// </summary>
						public readonly static Guid parentID = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
					}
					public class StartTime:MasterType{
						private StartTime(){}
						public override String ToString(){return toString();}
						public static String toString(){
							// Passes 20037, matching the resourceID text "20037" further down.
							return Torriro.Common.Core.Localization.GetLocaleString(20037);
						}
						public const String name = "StartTime";
						public String Name{get{return name;}}
						public const String fullName = "Types.CMC.Metric.Detail.StartTime";
						public String FullName{get{return fullName;}}
						public const String guidstring = "a344f227-89d1-4f69-8de2-d79f99c9cc60";
						public String GuidString{get{return guidstring;}}
						/// <summary>
						/// Reads the static field through the class name. That makes it explicit
						/// that every StartTime object reports the same Guid.
						/// </summary>
						public Guid Guid{get{return StartTime.guid;}}
						/// <summary>
						/// 9 follows Success's 8. Sorting the siblings by Ordinal reproduces their
						/// declaration order.
						/// </summary>
						public const long ordinal = 9;
						public long Ordinal{get{return ordinal;}}
						public Guid ParentID{get{return parentID;}}
						public MasterType Parent{get{return Types.TypeFromID(parentID.ToString());}}
						public String ResourceID{get{return resourceID;}}
						public const String resourceID = "20037";
						public bool IsA(Type t){
							return t==typeof(StartTime)||t==typeof(Detail)||t==typeof(Metric)||t==typeof(CMC);
						}
						public static ArrayList GetLeafSubtypes(){
							ArrayList alist = new ArrayList();
							// Traced through: GetLeafSubtypes().Count is 1, and its single element
							// reports Ordinal 9 and Name "StartTime".
							alist.Add(new StartTime());
							return alist;
						}
						public ArrayList Leaves{get{return GetLeafSubtypes();}}
						public static ArrayList GetChildren(){
							return new ArrayList();
						}
						/// <summary>
						/// Always empty, like every sibling here, so all of these classes are
						/// leaves.
						/// </summary>
						public ArrayList Children{get{return GetChildren();}}
						public static CMC.Metric.Detail.StartTime instance=new CMC.Metric.Detail.StartTime();
						public readonly static Guid guid = new Guid("a344f227-89d1-4f69-8de2-d79f99c9cc60");
						public readonly static Guid parentID = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
					}
					public class FinishTime:MasterType{
						private FinishTime(){}
						public override String ToString(){return toString();}
						public static String toString(){
							// Passes 20028; resourceID below holds the same number as text.
							return Torriro.Common.Core.Localization.GetLocaleString(20028);
						}
						public const String name = "FinishTime";
						public String Name{get{return name;}}
						public const String fullName = "Types.CMC.Metric.Detail.FinishTime";
						public String FullName{get{return fullName;}}
						public const String guidstring = "9b1a7920-4284-4f8f-828d-43975f055b54";
						public String GuidString{get{return guidstring;}}
						public Guid Guid{get{return FinishTime.guid;}}
						/// <summary>
						/// 10, one past StartTime's 9.
						/// </summary>
						public const long ordinal = 10;
						public long Ordinal{get{return ordinal;}}
						public Guid ParentID{get{return parentID;}}
						/// <summary>
						/// Same lookup as the siblings: parentID is converted to a string and
						/// passed to Types.TypeFromID on each access.
						/// </summary>
						public MasterType Parent{get{return Types.TypeFromID(parentID.ToString());}}
						public String ResourceID{get{return resourceID;}}
						public const String resourceID = "20028";
						public bool IsA(Type t){
							// Exact Type comparison means a FinishTime object answers false for
							// typeof(StartTime), even though both are Detail children.
							return t==typeof(FinishTime)||t==typeof(Detail)||t==typeof(Metric)||t==typeof(CMC);
						}
						public static ArrayList GetLeafSubtypes(){
							ArrayList alist = new ArrayList();
							alist.Add(new FinishTime());
							return alist;
						}
						public ArrayList Leaves{get{return GetLeafSubtypes();}}
						public static ArrayList GetChildren(){
							return new ArrayList();
						}
						public ArrayList Children{get{return GetChildren();}}
						public static CMC.Metric.Detail.FinishTime instance=new CMC.Metric.Detail.FinishTime();
						public readonly static Guid guid = new Guid("9b1a7920-4284-4f8f-828d-43975f055b54");
						public readonly static Guid parentID = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
					}
					public class CuttingTime:MasterType{
						private CuttingTime(){}
						public override String ToString(){return toString();}
						public static String toString(){
							// Resource number 20025, repeated as text in resourceID below.
							return Torriro.Common.Core.Localization.GetLocaleString(20025);
						}
						public const String name = "CuttingTime";
						public String Name{get{return name;}}
						public const String fullName = "Types.CMC.Metric.Detail.CuttingTime";
						public String FullName{get{return fullName;}}
						public const String guidstring = "ac0bbf1f-1a1c-41c8-b4f9-42355dfcb72e";
						public String GuidString{get{return guidstring;}}
						public Guid Guid{get{return CuttingTime.guid;}}
						/// <summary>
						/// Ordinal 11. The value is fixed at compile time as a const, so code that
						/// reads FinishTime.ordinal or CuttingTime.ordinal directly embeds the
						/// number.
						/// </summary>
						public const long ordinal = 11;
						public long Ordinal{get{return ordinal;}}
						public Guid ParentID{get{return parentID;}}
						public MasterType Parent{get{return Types.TypeFromID(parentID.ToString());}}
						public String ResourceID{get{return resourceID;}}
						public const String resourceID = "20025";
						public bool IsA(Type t){
							// The check lists four types, so there are exactly four Type arguments
							// for which it returns true.
							return t==typeof(CuttingTime)||t==typeof(Detail)||t==typeof(Metric)||t==typeof(CMC);
						}
						public static ArrayList GetLeafSubtypes(){
							ArrayList alist = new ArrayList();
							alist.Add(new CuttingTime());
							return alist;
						}
						public ArrayList Leaves{get{return GetLeafSubtypes();}}
						public static ArrayList GetChildren(){
							return new ArrayList();
						}
						public ArrayList Children{get{return GetChildren();}}
						/// <summary>
						/// As in the other classes, this static field is writable. Any reassignment
						/// is seen by every reader of CuttingTime.instance.
						/// </summary>
						public static CMC.Metric.Detail.CuttingTime instance=new CMC.Metric.Detail.CuttingTime();
						public readonly static Guid guid = new Guid("ac0bbf1f-1a1c-41c8-b4f9-42355dfcb72e");
						public readonly static Guid parentID = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
					}
					public class PauseTime:MasterType{
						private PauseTime(){}
						public override String ToString(){return toString();}
						public static String toString(){
							// Resource number 20034 is held a second time as text in resourceID
							// below.
							return Torriro.Common.Core.Localization.GetLocaleString(20034);
						}
						public const String name = "PauseTime";
						public String Name{get{return name;}}
						public const String fullName = "Types.CMC.Metric.Detail.PauseTime";
						public String FullName{get{return fullName;}}
						public const String guidstring = "123e7ba0-75d6-4388-8464-fd44a4cc115e";
						public String GuidString{get{return guidstring;}}
						public Guid Guid{get{return PauseTime.guid;}}
						/// <summary>
						/// Ordinal 12, after CuttingTime's 11.
						/// </summary>
						public const long ordinal = 12;
						public long Ordinal{get{return ordinal;}}
						public Guid ParentID{get{return parentID;}}
						public MasterType Parent{get{return Types.TypeFromID(parentID.ToString());}}
						public String ResourceID{get{return resourceID;}}
						public const String resourceID = "20034";
						public bool IsA(Type t){
							return t==typeof(PauseTime)||t==typeof(Detail)||t==typeof(Metric)||t==typeof(CMC);
						}
						public static ArrayList GetLeafSubtypes(){
							ArrayList alist = new ArrayList();
							// One freshly constructed PauseTime per call. Two calls return two
							// different objects.
							alist.Add(new PauseTime());
							return alist;
						}
						public ArrayList Leaves{get{return GetLeafSubtypes();}}
						public static ArrayList GetChildren(){
							return new ArrayList();
						}
						public ArrayList Children{get{return GetChildren();}}
						public static CMC.Metric.Detail.PauseTime instance=new CMC.Metric.Detail.PauseTime();
						public readonly static Guid guid = new Guid("123e7ba0-75d6-4388-8464-fd44a4cc115e");
						public readonly static Guid parentID = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
					}
					public class BladeType:MasterType{
						private BladeType(){}
						public override String ToString(){return toString();}
						public static String toString(){
							// Passes 20020, the lowest resource number in the 20000 range among
							// these classes.
							return Torriro.Common.Core.Localization.GetLocaleString(20020);
						}
						public const String name = "BladeType";
						public String Name{get{return name;}}
						public const String fullName = "Types.CMC.Metric.Detail.BladeType";
						public String FullName{get{return fullName;}}
						public const String guidstring = "1d70e292-a66c-4bea-b305-f135c3eed804";
						public String GuidString{get{return guidstring;}}
						public Guid Guid{get{return BladeType.guid;}}
						/// <summary>
						/// Ordinal 13. The Ordinal property simply returns this constant.
						/// </summary>
						public const long ordinal = 13;
						public long Ordinal{get{return ordinal;}}
						public Guid ParentID{get{return parentID;}}
						/// <summary>
						/// Resolves the shared parent by its id string rather than by referring to
						/// Detail directly.
						/// </summary>
						public MasterType Parent{get{return Types.TypeFromID(parentID.ToString());}}
						public String ResourceID{get{return resourceID;}}
						public const String resourceID = "20020";
						public bool IsA(Type t){
							return t==typeof(BladeType)||t==typeof(Detail)||t==typeof(Metric)||t==typeof(CMC);
						}
						public static ArrayList GetLeafSubtypes(){
							ArrayList alist = new ArrayList();
							alist.Add(new BladeType());
							return alist;
						}
						public ArrayList Leaves{get{return GetLeafSubtypes();}}
						public static ArrayList GetChildren(){
							return new ArrayList();
						}
						public ArrayList Children{get{return GetChildren();}}
						public static CMC.Metric.Detail.BladeType instance=new CMC.Metric.Detail.BladeType();
						public readonly static Guid guid = new Guid("1d70e292-a66c-4bea-b305-f135c3eed804");
						public readonly static Guid parentID = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
					}
					public class BladeChangeReason:MasterType{
						private BladeChangeReason(){}
						public override String ToString(){return toString();}
						public static String toString(){
							// Resource number 20019, matching the resourceID text "20019".
							return Torriro.Common.Core.Localization.GetLocaleString(20019);
						}
						public const String name = "BladeChangeReason";
						public String Name{get{return name;}}
						public const String fullName = "Types.CMC.Metric.Detail.BladeChangeReason";
						public String FullName{get{return fullName;}}
						public const String guidstring = "4c3a4eb2-056a-4caa-a4e1-579e2da5853d";
						public String GuidString{get{return guidstring;}}
						public Guid Guid{get{return BladeChangeReason.guid;}}
						/// <summary>
						/// Ordinal 14, the last before the four Bounds classes at 15 through 18.
						/// </summary>
						public const long ordinal = 14;
						public long Ordinal{get{return ordinal;}}
						public Guid ParentID{get{return parentID;}}
						public MasterType Parent{get{return Types.TypeFromID(parentID.ToString());}}
						public String ResourceID{get{return resourceID;}}
						public const String resourceID = "20019";
						public bool IsA(Type t){
							// True for BladeChangeReason, Detail, Metric and CMC, and false for
							// BladeType, despite the shared prefix in the names.
							return t==typeof(BladeChangeReason)||t==typeof(Detail)||t==typeof(Metric)||t==typeof(CMC);
						}
						public static ArrayList GetLeafSubtypes(){
							ArrayList alist = new ArrayList();
							alist.Add(new BladeChangeReason());
							return alist;
						}
						public ArrayList Leaves{get{return GetLeafSubtypes();}}
						public static ArrayList GetChildren(){
							return new ArrayList();
						}
						public ArrayList Children{get{return GetChildren();}}
						public static CMC.Metric.Detail.BladeChangeReason instance=new CMC.Metric.Detail.BladeChangeReason();
						public readonly static Guid guid = new Guid("4c3a4eb2-056a-4caa-a4e1-579e2da5853d");
						public readonly static Guid parentID = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
					}
					public class BoundsTop:MasterType{
						private BoundsTop(){}
						public override String ToString(){return toString();}
						public static String toString(){
							// Resource numbers for the four Bounds classes do not follow their
							// ordinals. BoundsTop (15) uses 20024, BoundsLeft (16) 20022,
							// BoundsBottom (17) 20021 and BoundsRight (18) 20023, so sorting by
							// one does not sort by the other.
							return Torriro.Common.Core.Localization.GetLocaleString(20024);
						}
						public const String name = "BoundsTop";
						public String Name{get{return name;}}
						public const String fullName = "Types.CMC.Metric.Detail.BoundsTop";
						public String FullName{get{return fullName;}}
						public const String guidstring = "e8ecad83-7547-4ef5-8a72-e0804874f308";
						public String GuidString{get{return guidstring;}}
						public Guid Guid{get{return BoundsTop.guid;}}
						/// <summary>
						/// Ordinal 15, the first of the four consecutive Bounds ordinals.
						/// </summary>
						public const long ordinal = 15;
						public long Ordinal{get{return ordinal;}}
						public Guid ParentID{get{return parentID;}}
						public MasterType Parent{get{return Types.TypeFromID(parentID.ToString());}}
						public String ResourceID{get{return resourceID;}}
						public const String resourceID = "20024";
						public bool IsA(Type t){
							return t==typeof(BoundsTop)||t==typeof(Detail)||t==typeof(Metric)||t==typeof(CMC);
						}
						public static ArrayList GetLeafSubtypes(){
							ArrayList alist = new ArrayList();
							// The single-element leaf list holds a new BoundsTop, distinct from
							// BoundsTop.instance.
							alist.Add(new BoundsTop());
							return alist;
						}
						public ArrayList Leaves{get{return GetLeafSubtypes();}}
						public static ArrayList GetChildren(){
							return new ArrayList();
						}
						public ArrayList Children{get{return GetChildren();}}
						public static CMC.Metric.Detail.BoundsTop instance=new CMC.Metric.Detail.BoundsTop();
						public readonly static Guid guid = new Guid("e8ecad83-7547-4ef5-8a72-e0804874f308");
						public readonly static Guid parentID = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
					}
					public class BoundsLeft:MasterType{
						private BoundsLeft(){}
						public override String ToString(){return toString();}
						public static String toString(){
							// 20022, two below BoundsTop's number, although BoundsLeft comes after
							// it by ordinal.
							return Torriro.Common.Core.Localization.GetLocaleString(20022);
						}
						public const String name = "BoundsLeft";
						public String Name{get{return name;}}
						public const String fullName = "Types.CMC.Metric.Detail.BoundsLeft";
						public String FullName{get{return fullName;}}
						public const String guidstring = "57887b86-b417-4cb6-8eca-84a9f8b60cc1";
						public String GuidString{get{return guidstring;}}
						public Guid Guid{get{return BoundsLeft.guid;}}
						/// <summary>
						/// Ordinal 16.
						/// </summary>
						public const long ordinal = 16;
						public long Ordinal{get{return ordinal;}}
						public Guid ParentID{get{return parentID;}}
						public MasterType Parent{get{return Types.TypeFromID(parentID.ToString());}}
						public String ResourceID{get{return resourceID;}}
						public const String resourceID = "20022";
						public bool IsA(Type t){
							return t==typeof(BoundsLeft)||t==typeof(Detail)||t==typeof(Metric)||t==typeof(CMC);
						}
						public static ArrayList GetLeafSubtypes(){
							ArrayList alist = new ArrayList();
							alist.Add(new BoundsLeft());
							return alist;
						}
						public ArrayList Leaves{get{return GetLeafSubtypes();}}
						/// <summary>
						/// Returns an empty list. BoundsLeft has no children of its own.
						/// </summary>
						public static ArrayList GetChildren(){
							return new ArrayList();
						}
						public ArrayList Children{get{return GetChildren();}}
						public static CMC.Metric.Detail.BoundsLeft instance=new CMC.Metric.Detail.BoundsLeft();
						public readonly static Guid guid = new Guid("57887b86-b417-4cb6-8eca-84a9f8b60cc1");
						public readonly static Guid parentID = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
					}
					public class BoundsBottom:MasterType{
						private BoundsBottom(){}
						public override String ToString(){return toString();}
						public static String toString(){
							// Uses 20021, the lowest number of the four Bounds classes, although
							// BoundsBottom is third by ordinal.
							return Torriro.Common.Core.Localization.GetLocaleString(20021);
						}
						public const String name = "BoundsBottom";
						public String Name{get{return name;}}
						public const String fullName = "Types.CMC.Metric.Detail.BoundsBottom";
						public String FullName{get{return fullName;}}
						public const String guidstring = "feee629d-ecee-41da-96e1-4660b9eace27";
						public String GuidString{get{return guidstring;}}
						public Guid Guid{get{return BoundsBottom.guid;}}
						/// <summary>
						/// Ordinal 17.
						/// </summary>
						public const long ordinal = 17;
						public long Ordinal{get{return ordinal;}}
						public Guid ParentID{get{return parentID;}}
						public MasterType Parent{get{return Types.TypeFromID(parentID.ToString());}}
						public String ResourceID{get{return resourceID;}}
						public const String resourceID = "20021";
						public bool IsA(Type t){
							// Exact Type comparison again, so no Bounds class reports true for
							// another Bounds class.
							return t==typeof(BoundsBottom)||t==typeof(Detail)||t==typeof(Metric)||t==typeof(CMC);
						}
						public static ArrayList GetLeafSubtypes(){
							ArrayList alist = new ArrayList();
							alist.Add(new BoundsBottom());
							return alist;
						}
						public ArrayList Leaves{get{return GetLeafSubtypes();}}
						public static ArrayList GetChildren(){
							return new ArrayList();
						}
						public ArrayList Children{get{return GetChildren();}}
						public static CMC.Metric.Detail.BoundsBottom instance=new CMC.Metric.Detail.BoundsBottom();
						public readonly static Guid guid = new Guid("feee629d-ecee-41da-96e1-4660b9eace27");
						public readonly static Guid parentID = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
					}
					public class BoundsRight:MasterType{
						private BoundsRight(){}
						public override String ToString(){return toString();}
						public static String toString(){
							// 20023, matching resourceID below.
							return Torriro.Common.Core.Localization.GetLocaleString(20023);
						}
						public const String name = "BoundsRight";
						public String Name{get{return name;}}
						public const String fullName = "Types.CMC.Metric.Detail.BoundsRight";
						public String FullName{get{return fullName;}}
						public const String guidstring = "de0ea5c3-d547-4f70-8427-976dd647f7ae";
						public String GuidString{get{return guidstring;}}
						public Guid Guid{get{return BoundsRight.guid;}}
						/// <summary>
						/// Ordinal 18, the last of the Bounds group.
						/// </summary>
						public const long ordinal = 18;
						public long Ordinal{get{return ordinal;}}
						public Guid ParentID{get{return parentID;}}
						public MasterType Parent{get{return Types.TypeFromID(parentID.ToString());}}
						public String ResourceID{get{return resourceID;}}
						public const String resourceID = "20023";
						public bool IsA(Type t){
							return t==typeof(BoundsRight)||t==typeof(Detail)||t==typeof(Metric)||t==typeof(CMC);
						}
						public static ArrayList GetLeafSubtypes(){
							ArrayList alist = new ArrayList();
							alist.Add(new BoundsRight());
							return alist;
						}
						public ArrayList Leaves{get{return GetLeafSubtypes();}}
						public static ArrayList GetChildren(){
							return new ArrayList();
						}
						public ArrayList Children{get{return GetChildren();}}
						/// <summary>
						/// Created once during type initialization, like each sibling's instance.
						/// </summary>
						public static CMC.Metric.Detail.BoundsRight instance=new CMC.Metric.Detail.BoundsRight();
						public readonly static Guid guid = new Guid("de0ea5c3-d547-4f70-8427-976dd647f7ae");
						public readonly static Guid parentID = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
					}
					public class FieldChangedID:MasterType{
						private FieldChangedID(){}
						public override String ToString(){return toString();}
						public static String toString(){
							// Resource number 20027, also stored as text in resourceID.
							return Torriro.Common.Core.Localization.GetLocaleString(20027);
						}
						public const String name = "FieldChangedID";
						public String Name{get{return name;}}
						public const String fullName = "Types.CMC.Metric.Detail.FieldChangedID";
						public String FullName{get{return fullName;}}
						public const String guidstring = "2dce3640-d7c3-4731-8b62-ef553a242f6b";
						public String GuidString{get{return guidstring;}}
						public Guid Guid{get{return FieldChangedID.guid;}}
						/// <summary>
						/// Ordinal 19.
						/// </summary>
						public const long ordinal = 19;
						public long Ordinal{get{return ordinal;}}
						public Guid ParentID{get{return parentID;}}
						/// <summary>
						/// The parentID value behind this lookup is identical across all the
						/// classes here.
						/// </summary>
						public MasterType Parent{get{return Types.TypeFromID(parentID.ToString());}}
						public String ResourceID{get{return resourceID;}}
						public const String resourceID = "20027";
						public bool IsA(Type t){
							return t==typeof(FieldChangedID)||t==typeof(Detail)||t==typeof(Metric)||t==typeof(CMC);
						}
						public static ArrayList GetLeafSubtypes(){
							ArrayList alist = new ArrayList();
							alist.Add(new FieldChangedID());
							return alist;
						}
						public ArrayList Leaves{get{return GetLeafSubtypes();}}
						public static ArrayList GetChildren(){
							return new ArrayList();
						}
						public ArrayList Children{get{return GetChildren();}}
						/// <summary>
						/// As in the other classes, the static field is declared before guid. Both
						/// are set during the same type initialization, in declaration order.
						/// </summary>
						public static CMC.Metric.Detail.FieldChangedID instance=new CMC.Metric.Detail.FieldChangedID();
						public readonly static Guid guid = new Guid("2dce3640-d7c3-4731-8b62-ef553a242f6b");
						public readonly static Guid parentID = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
					}
					public class OldValue:MasterType{
						private OldValue(){}
						public override String ToString(){return toString();}
						public static String toString(){
							// Uses 20033, matching resourceID "20033".
							return Torriro.Common.Core.Localization.GetLocaleString(20033);
						}
						public const String name = "OldValue";
						public String Name{get{return name;}}
						public const String fullName = "Types.CMC.Metric.Detail.OldValue";
						public String FullName{get{return fullName;}}
						public const String guidstring = "df0f7dbd-d769-4577-bcf2-0bab70a77443";
						public String GuidString{get{return guidstring;}}
						public Guid Guid{get{return OldValue.guid;}}
						/// <summary>
						/// Ordinal 20, just before NewValue's 21.
						/// </summary>
						public const long ordinal = 20;
						public long Ordinal{get{return ordinal;}}
						public Guid ParentID{get{return parentID;}}
						public MasterType Parent{get{return Types.TypeFromID(parentID.ToString());}}
						public String ResourceID{get{return resourceID;}}
						public const String resourceID = "20033";
						public bool IsA(Type t){
							// True only for OldValue and its three enclosing classes; false for
							// NewValue.
							return t==typeof(OldValue)||t==typeof(Detail)||t==typeof(Metric)||t==typeof(CMC);
						}
						public static ArrayList GetLeafSubtypes(){
							ArrayList alist = new ArrayList();
							// One-element list with a new OldValue object.
							alist.Add(new OldValue());
							return alist;
						}
						public ArrayList Leaves{get{return GetLeafSubtypes();}}
						public static ArrayList GetChildren(){
							return new ArrayList();
						}
						public ArrayList Children{get{return GetChildren();}}
						public static CMC.Metric.Detail.OldValue instance=new CMC.Metric.Detail.OldValue();
						public readonly static Guid guid = new Guid("df0f7dbd-d769-4577-bcf2-0bab70a77443");
						public readonly static Guid parentID = new Guid("a25b98fb-c6fb-46e2-919c-5aeb20c602ea");
					}
					public partial class NewValue:MasterType{
						/// <summary>
						/// Private like its siblings' constructors, so new NewValue() compiles only
						/// inside the class.
						/// </summary>
						private NewValue(){}
						public override String ToString(){return toString();}
						public static String toString(){
							// Resource number 20032, the same number that resourceID below holds
							// as text.
							return Torriro.Common.Core.Localization.GetLocaleString(20032);
						}
						public const String name = "NewValue";
						public String Name{get{return name;}}
						/// <summary>
						/// Follows the same pattern as the siblings: the enclosing path
						/// "Types.CMC.Metric.Detail." plus name "NewValue".
						/// </summary>
						public const String fullName = "Types.CMC.Metric.Detail.NewValue";
						public String FullName{get{return fullName;}}
						public const String guidstring = "e3c52b27-c457-4283-ac63-12d11576df37";
						public String GuidString{get{return guidstring;}}
						public Guid Guid{get{return NewValue.guid;}}
						/// <summary>
						/// 21 is the highest ordinal in this file and closes the run that starts at
						/// Success's 8.
						/// </summary>
						public const long ordinal = 21;
						public long Ordinal{get{return ordinal;}}
						/// <summary>
						/// Text form of the number passed to GetLocaleString above; the two must be
						/// kept equal by hand.
						/// </summary>
						public const String resourceID = "20032";
					}
				}
			}
		}
	}
}
