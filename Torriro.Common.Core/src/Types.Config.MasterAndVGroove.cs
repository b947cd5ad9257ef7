/*
 * Defines a fixed tree of configuration type descriptors as nested singleton classes.
 * Normal.Master and Normal.VGroove each list their leaf kinds, and Normal.OutsideFromFront holds
 * two more leaves. Each descriptor carries constant identity data (short name, dotted full name,
 * Guid text, ordinal and resource ID), exposes it through instance properties, and turns the
 * numeric resource ID into display text through Localization in ToString. Links to a parent go by
 * Guid: every class stores its parent's Guid text in parentID and resolves the parent object on
 * demand with Types.TypeFromID, so the tree holds together only while each parentID matches the
 * parent's guidstring. Links to children come from GetChildren and GetLeafSubtypes, which build
 * new lists on every call, and IsA tests a Type against the class itself and the classes it is
 * nested in.
 */
using System;
using System.Collections;

namespace Torriro.Common.Core
{
  public abstract partial class Types
  {
    public partial class Config : MasterType
    {
      
      //Category type
      public partial class Normal : MasterType
      {
        
        //Category type
        public partial class Master : MasterType
        {
          
          
          /// <summary>
          /// Short name, equal to the class name, while fullName gives the dotted path from Types.
          /// These are const, so C# copies their values into every assembly that reads them at
          /// compile time; after changing one, dependent assemblies must be rebuilt or they keep
          /// the old text.
          /// </summary>
          public const string name = "Master";
          public const string fullName = "Types.Config.Normal.Master";
          /// <summary>
          /// Canonical text of this category's identity. The static guid field parses it once at
          /// type initialization, so malformed text makes the first use of the class throw a
          /// TypeInitializationException. Each child's parentID, for example Backup's below,
          /// repeats this exact text, so a change here must be copied into every child or their
          /// parentID no longer matches this Guid.
          /// </summary>
          public const string guidstring = "7bba650d-915e-4469-bad2-3596151f317d";
          /// <summary>
          /// Position among the siblings under one parent: Master is 11 and VGroove is 10, while
          /// leaves number from 0 within their own parent. Equal ordinals under different parents,
          /// such as Backup's 0 and ExteriorBackup's 0, are expected and do not clash.
          /// </summary>
          public const long ordinal = 11L;
          /// <summary>
          /// Resource ID kept as text. toString passes the same number, 20095, as an integer
          /// literal to Localization.GetLocaleString, so the two must be edited together.
          /// </summary>
          public const string resourceID = "20095";
        
          //instance declaration
          public static Normal.Master instance = new Normal.Master();
        
          //guid declaration
          public static readonly Guid guid = new Guid(guidstring);
          /// <summary>
          /// Static field initializers run in textual order, so instance is constructed before guid
          /// and parentID are assigned. The private constructor is empty, but any code added to it
          /// must not read these two fields, because they would still hold default values. Master
          /// and VGroove share this parentID text, so both resolve to the same parent.
          /// </summary>
          public static readonly Guid parentID = new Guid("af113e48-d86d-4c0c-a4e9-ccd7f68c6916");
        
          //private constructor for singleton
          private Master()
          {
          }
          /// <summary>
          /// Returns the localized label rather than the type name, so string formatting and list
          /// displays show translated text. The label is fetched on every call, not cached.
          /// </summary>
          public override string ToString()
          {
            return toString();
          }
          /// <summary>
          /// Static form of ToString, usable from code that holds only the class and not the
          /// instance; both paths yield the same text.
          /// </summary>
          public static string toString()
          {
            return Localization.GetLocaleString(20095);
          }
          /// <summary>
          /// Instance accessors such as this one return the static constants, so code holding a
          /// descriptor object can read its identity without knowing the concrete class.
          /// </summary>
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
          /// Parent is not stored as an object reference. On each read, parentID is converted to
          /// its default hyphenated text form and handed to Types.TypeFromID, so the result depends
          /// on that lookup recognizing this Guid.
          /// </summary>
          public MasterType Parent
          {
            get
            {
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
          /// Tests exact Type identity against this class and each class it is nested in, walking
          /// outward: Master, then Normal, then Config. Inheritance is not consulted, so
          /// typeof(MasterType) and typeof(Types) both return false. A child type such as
          /// typeof(Normal.Master.Backup) also returns false, and a null Type matches nothing.
          /// </summary>
          public bool IsA(Type t)
          {
            return t == typeof(Normal.Master) || t == typeof(Normal) || t == typeof(Config);
          }
          /// <summary>
          /// Master's leaves are its direct children, so this returns the same five singletons in
          /// the same order as GetChildren. A new ArrayList is built on each call, so callers may
          /// add or remove entries without affecting later calls, but the elements themselves are
          /// the shared instance objects.
          /// </summary>
          public static ArrayList GetLeafSubtypes()
          {
            return new ArrayList() {Normal.Master.Backup.instance, Normal.Master.Overcut.instance, Normal.Master.HeadAdjustment.instance, Normal.Master.Rotation.instance, Normal.Master.TangentThreshold.instance};
          }
          public ArrayList Leaves
          {
            get
            {
              return GetLeafSubtypes();
            }
          }
          /// <summary>
          /// Backup (ordinal 0) and Overcut (ordinal 1) lead the list, in step with their ordinal
          /// constants. This list and the one in GetLeafSubtypes are identical, so adding or
          /// removing a child means editing both.
          /// </summary>
          public static ArrayList GetChildren()
          {
            return new ArrayList() {Normal.Master.Backup.instance, Normal.Master.Overcut.instance, Normal.Master.HeadAdjustment.instance, Normal.Master.Rotation.instance, Normal.Master.TangentThreshold.instance};
          }
          public ArrayList Children
          {
            get
            {
              return GetChildren();
            }
          }
        
          /// <summary>
          /// Leaf under Normal.Master. It has no children, and its own GetLeafSubtypes reports the
          /// class itself as its only leaf.
          /// </summary>
          public class Backup : MasterType
          {
            public const string name = "Backup";
            public const string fullName = "Types.Config.Normal.Master.Backup";
            public const string guidstring = "83ebe8f6-8d9c-4a99-bd9a-328cef3e6def";
            /// <summary>
            /// Ordinal 0 matches Backup's first place in Master.GetChildren.
            /// </summary>
            public const long ordinal = 0L;
            public const string resourceID = "1241";
            
          
            //instance declaration
            public static Normal.Master.Backup instance = new Normal.Master.Backup();
          
            //guid declaration
            public static readonly Guid guid = new Guid(guidstring);
            /// <summary>
            /// Same text as Master.guidstring. This value is the only link from Backup to its
            /// parent, because Parent resolves the Guid and ignores the C# nesting.
            /// </summary>
            public static readonly Guid parentID = new Guid("7bba650d-915e-4469-bad2-3596151f317d");
          
            //private constructor for singleton
            private Backup()
            {
            }
            public override string ToString()
            {
              return toString();
            }
            /// <summary>
            /// Resource 1241 repeats the resourceID constant as a number; the two must stay equal.
            /// </summary>
            public static string toString()
            {
              return Localization.GetLocaleString(1241);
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
            /// Four exact matches, from Backup out to Config. For example, typeof(Normal) is true
            /// through the nesting, while typeof(Normal.VGroove) is false because VGroove is a
            /// sibling branch.
            /// </summary>
            public bool IsA(Type t)
            {
              return t == typeof(Normal.Master.Backup) || t == typeof(Normal.Master) || t == typeof(Normal) || t == typeof(Config);
            }
            /// <summary>
            /// The leaf list of a leaf holds the leaf itself, but as a new object from the private
            /// constructor on every call, not the shared instance field. Two calls therefore give
            /// two distinct objects, and comparing an entry by reference with Backup.instance gives
            /// false; compare Guid values instead.
            /// </summary>
            public static ArrayList GetLeafSubtypes()
            {
              return new ArrayList(){new Normal.Master.Backup()};
            }
            public ArrayList Leaves
            {
              get
              {
                return GetLeafSubtypes();
              }
            }
            /// <summary>
            /// Leaves have no children, so this returns an empty, freshly built list, and code
            /// walking down the tree stops descending here.
            /// </summary>
            public static ArrayList GetChildren()
            {
              return new ArrayList() {};
            }
            public ArrayList Children
            {
              get
              {
                return GetChildren();
              }
            }
            
          }
          public partial class Overcut : MasterType
          {
            public const string name = "Overcut";
            public const string fullName = "Types.Config.Normal.Master.Overcut";
            public const string guidstring = "5c8933e2-b21d-405d-89c2-6a816a40b633";
            /// <summary>
            /// Ordinal 1 places Overcut second under Master, right after Backup, and label resource
            /// 1242 follows Backup's 1241.
            /// </summary>
            public const long ordinal = 1L;
            public const string resourceID = "1242";
            
          
            //private constructor for singleton
            private Overcut()
            {
            }
            /// <summary>
            /// Goes through the static toString, so both forms give the same localized text for
            /// resource 1242.
            /// </summary>
            public override string ToString()
            {
              return toString();
            }
            public static string toString()
            {
              return Localization.GetLocaleString(1242);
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
            /// Resolved the same way as Backup's Parent: parentID is turned into text and looked up
            /// through Types.TypeFromID on every read.
            /// </summary>
            public MasterType Parent
            {
              get
              {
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
            
          }
        }
        //Category type
        public partial class OutsideFromFront : MasterType
        {
          
          
          public partial class InteriorOvercut : MasterType
          {
          
            //guid declaration
            public static readonly Guid guid = new Guid("974ad649-fc3f-464d-952d-787de23f3fcb");
            /// <summary>
            /// Both leaves under OutsideFromFront carry this same parentID text, so they resolve to
            /// one shared parent. Here guid and parentID are declared above instance, so unlike in
            /// Master they already hold their values when the instance is constructed.
            /// </summary>
            public static readonly Guid parentID = new Guid("9266b60b-3592-4a1c-84b1-ace8e0298c3e");
            public string ResourceID
            {
              get
              {
                return resourceID;
              }
            }
            /// <summary>
            /// Matches InteriorOvercut, OutsideFromFront, Normal and Config.
            /// Normal.VGroove.InteriorOvercut is a different class with the same short name, so
            /// passing its Type returns false here.
            /// </summary>
            public bool IsA(Type t)
            {
              return t == typeof(Normal.OutsideFromFront.InteriorOvercut) || t == typeof(Normal.OutsideFromFront) || t == typeof(Normal) || t == typeof(Config);
            }
            
            //instance declaration
            public static Normal.OutsideFromFront.InteriorOvercut instance = new Normal.OutsideFromFront.InteriorOvercut();
            /// <summary>
            /// Like the other leaves, returns a one-item list holding a new InteriorOvercut object
            /// rather than the instance field.
            /// </summary>
            public static ArrayList GetLeafSubtypes()
            {
              return new ArrayList(){new Normal.OutsideFromFront.InteriorOvercut()};
            }
            public ArrayList Leaves
            {
              get
              {
                return GetLeafSubtypes();
              }
            }
            /// <summary>
            /// Empty, because InteriorOvercut has no children.
            /// </summary>
            public static ArrayList GetChildren()
            {
              return new ArrayList() {};
            }
            public ArrayList Children
            {
              get
              {
                return GetChildren();
              }
            }
            
          }
          /// <summary>
          /// Leaf under OutsideFromFront with ordinal 4, the same short name and ordinal as
          /// VGroove.OpeningAdjustment. Only guid, fullName, resource and parent differ, so a
          /// lookup by Name or Ordinal alone cannot tell the two apart.
          /// </summary>
          public class OpeningAdjustment : MasterType
          {
            public const string name = "OpeningAdjustment";
            public const string fullName = "Types.Config.Normal.OutsideFromFront.OpeningAdjustment";
            public const string guidstring = "7cb5e4d4-c2c1-427b-b73b-fc6270192a72";
            public const long ordinal = 4L;
            public const string resourceID = "20130";
            
          
            //instance declaration
            public static Normal.OutsideFromFront.OpeningAdjustment instance = new Normal.OutsideFromFront.OpeningAdjustment();
          
            //guid declaration
            public static readonly Guid guid = new Guid(guidstring);
            /// <summary>
            /// Same parent text as InteriorOvercut above, so both belong to OutsideFromFront.
            /// </summary>
            public static readonly Guid parentID = new Guid("9266b60b-3592-4a1c-84b1-ace8e0298c3e");
          
            //private constructor for singleton
            private OpeningAdjustment()
            {
            }
            public override string ToString()
            {
              return toString();
            }
            /// <summary>
            /// Label resource 20130, while VGroove.OpeningAdjustment uses 20160, so the two classes
            /// with the same name can show different text.
            /// </summary>
            public static string toString()
            {
              return Localization.GetLocaleString(20130);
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
            /// Matches itself, OutsideFromFront, Normal and Config. typeof(Normal.VGroove) gives
            /// false even though VGroove has a child named OpeningAdjustment too.
            /// </summary>
            public bool IsA(Type t)
            {
              return t == typeof(Normal.OutsideFromFront.OpeningAdjustment) || t == typeof(Normal.OutsideFromFront) || t == typeof(Normal) || t == typeof(Config);
            }
            /// <summary>
            /// A fresh list with a fresh object on each call, as for every leaf in this file.
            /// </summary>
            public static ArrayList GetLeafSubtypes()
            {
              return new ArrayList(){new Normal.OutsideFromFront.OpeningAdjustment()};
            }
            public ArrayList Leaves
            {
              get
              {
                return GetLeafSubtypes();
              }
            }
            public static ArrayList GetChildren()
            {
              return new ArrayList() {};
            }
            public ArrayList Children
            {
              get
              {
                return GetChildren();
              }
            }
            
          }
        }
        //Category type
        public class VGroove : MasterType
        {
          
          
          /// <summary>
          /// Second category under Normal, beside Master, holding eight leaves numbered 0 through
          /// 7.
          /// </summary>
          public const string name = "VGroove";
          public const string fullName = "Types.Config.Normal.VGroove";
          public const string guidstring = "080cb86a-fc56-4cca-8cf7-05b060fa9ed8";
          /// <summary>
          /// Ordinal 10, one below Master's 11, so sorting Normal's children by ordinal puts
          /// VGroove before Master.
          /// </summary>
          public const long ordinal = 10L;
          public const string resourceID = "209";
        
          //instance declaration
          public static Normal.VGroove instance = new Normal.VGroove();
        
          //guid declaration
          public static readonly Guid guid = new Guid(guidstring);
          /// <summary>
          /// Same parentID text as Master's, so both categories resolve to one parent. As in
          /// Master, instance is created before this field is assigned.
          /// </summary>
          public static readonly Guid parentID = new Guid("af113e48-d86d-4c0c-a4e9-ccd7f68c6916");
        
          //private constructor for singleton
          private VGroove()
          {
          }
          public override string ToString()
          {
            return toString();
          }
          /// <summary>
          /// Label resource 209 matches the resourceID text above.
          /// </summary>
          public static string toString()
          {
            return Localization.GetLocaleString(209);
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
          /// Looked up on every read, so a loop that needs the parent repeatedly can keep the
          /// returned object instead of reading Parent again.
          /// </summary>
          public MasterType Parent
          {
            get
            {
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
          /// Three matches: VGroove, Normal and Config. Leaf types such as
          /// typeof(Normal.VGroove.WidthAdjustment) return false, because the test looks outward
          /// along the nesting and never down into children.
          /// </summary>
          public bool IsA(Type t)
          {
            return t == typeof(Normal.VGroove) || t == typeof(Normal) || t == typeof(Config);
          }
          /// <summary>
          /// Eight leaves in ordinal order 0 to 7: ExteriorBackup, ExteriorOvercut, InteriorBackup,
          /// InteriorOvercut, OpeningAdjustment, OutsideRotation, InsideRotation and
          /// WidthAdjustment. Each entry is the shared instance, unlike in a leaf's own
          /// GetLeafSubtypes. For example, index 5 holds OutsideRotation.instance, whose ordinal is
          /// 5.
          /// </summary>
          public static ArrayList GetLeafSubtypes()
          {
            return new ArrayList() {Normal.VGroove.ExteriorBackup.instance, Normal.VGroove.ExteriorOvercut.instance, Normal.VGroove.InteriorBackup.instance, Normal.VGroove.InteriorOvercut.instance, Normal.VGroove.OpeningAdjustment.instance, Normal.VGroove.OutsideRotation.instance, Normal.VGroove.InsideRotation.instance, Normal.VGroove.WidthAdjustment.instance};
          }
          public ArrayList Leaves
          {
            get
            {
              return GetLeafSubtypes();
            }
          }
          /// <summary>
          /// Same list as GetLeafSubtypes because every child here is a leaf with an empty
          /// GetChildren; both lists must be edited together whenever a child is added, removed or
          /// reordered.
          /// </summary>
          public static ArrayList GetChildren()
          {
            return new ArrayList() {Normal.VGroove.ExteriorBackup.instance, Normal.VGroove.ExteriorOvercut.instance, Normal.VGroove.InteriorBackup.instance, Normal.VGroove.InteriorOvercut.instance, Normal.VGroove.OpeningAdjustment.instance, Normal.VGroove.OutsideRotation.instance, Normal.VGroove.InsideRotation.instance, Normal.VGroove.WidthAdjustment.instance};
          }
          public ArrayList Children
          {
            get
            {
              return GetChildren();
            }
          }
        
          /// <summary>
          /// First VGroove leaf: ordinal 0, label resource 20155, no children.
          /// </summary>
          public class ExteriorBackup : MasterType
          {
            public const string name = "ExteriorBackup";
            public const string fullName = "Types.Config.Normal.VGroove.ExteriorBackup";
            public const string guidstring = "88e59f12-f880-407a-a12c-b36878e7ac8e";
            public const long ordinal = 0L;
            public const string resourceID = "20155";
            
          
            //instance declaration
            public static Normal.VGroove.ExteriorBackup instance = new Normal.VGroove.ExteriorBackup();
          
            //guid declaration
            public static readonly Guid guid = new Guid(guidstring);
            /// <summary>
            /// Equal to VGroove.guidstring; all eight VGroove leaves repeat this text, so changing
            /// VGroove's Guid means editing eight parentID lines.
            /// </summary>
            public static readonly Guid parentID = new Guid("080cb86a-fc56-4cca-8cf7-05b060fa9ed8");
          
            //private constructor for singleton
            private ExteriorBackup()
            {
            }
            public override string ToString()
            {
              return toString();
            }
            /// <summary>
            /// Label resource 20155; the literal repeats resourceID.
            /// </summary>
            public static string toString()
            {
              return Localization.GetLocaleString(20155);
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
            /// typeof(Normal.VGroove) gives true. typeof(Normal.Master.Backup) gives false, since
            /// that class lies in the Master branch despite the similar role its name suggests.
            /// </summary>
            public bool IsA(Type t)
            {
              return t == typeof(Normal.VGroove.ExteriorBackup) || t == typeof(Normal.VGroove) || t == typeof(Normal) || t == typeof(Config);
            }
            /// <summary>
            /// A new object through the private constructor, distinct from ExteriorBackup.instance.
            /// </summary>
            public static ArrayList GetLeafSubtypes()
            {
              return new ArrayList(){new Normal.VGroove.ExteriorBackup()};
            }
            public ArrayList Leaves
            {
              get
              {
                return GetLeafSubtypes();
              }
            }
            public static ArrayList GetChildren()
            {
              return new ArrayList() {};
            }
            public ArrayList Children
            {
              get
              {
                return GetChildren();
              }
            }
            
          }
          public class ExteriorOvercut : MasterType
          {
            public const string name = "ExteriorOvercut";
            public const string fullName = "Types.Config.Normal.VGroove.ExteriorOvercut";
            public const string guidstring = "2fc315d6-8c35-411b-9db5-b03c56e8a9e8";
            /// <summary>
            /// Ordinal 1 matches ExteriorOvercut's second place in both VGroove lists.
            /// </summary>
            public const long ordinal = 1L;
            public const string resourceID = "20156";
            
          
            //instance declaration
            public static Normal.VGroove.ExteriorOvercut instance = new Normal.VGroove.ExteriorOvercut();
          
            //guid declaration
            public static readonly Guid guid = new Guid(guidstring);
            /// <summary>
            /// Same VGroove parent text as every sibling.
            /// </summary>
            public static readonly Guid parentID = new Guid("080cb86a-fc56-4cca-8cf7-05b060fa9ed8");
          
            //private constructor for singleton
            private ExteriorOvercut()
            {
            }
            public override string ToString()
            {
              return toString();
            }
            public static string toString()
            {
              return Localization.GetLocaleString(20156);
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
            /// True for ExteriorOvercut and its three enclosing classes; false for Master's
            /// children and for OutsideFromFront.
            /// </summary>
            public bool IsA(Type t)
            {
              return t == typeof(Normal.VGroove.ExteriorOvercut) || t == typeof(Normal.VGroove) || t == typeof(Normal) || t == typeof(Config);
            }
            /// <summary>
            /// One-item list holding a new ExteriorOvercut; reference equality with the instance
            /// field does not hold.
            /// </summary>
            public static ArrayList GetLeafSubtypes()
            {
              return new ArrayList(){new Normal.VGroove.ExteriorOvercut()};
            }
            public ArrayList Leaves
            {
              get
              {
                return GetLeafSubtypes();
              }
            }
            public static ArrayList GetChildren()
            {
              return new ArrayList() {};
            }
            public ArrayList Children
            {
              get
              {
                return GetChildren();
              }
            }
            
          }
          /// <summary>
          /// Third VGroove leaf, ordinal 2. Its resource is 20158, while 20157 belongs to
          /// InsideRotation, so resource IDs do not follow ordinal order and cannot stand in for it
          /// when sorting.
          /// </summary>
          public class InteriorBackup : MasterType
          {
            public const string name = "InteriorBackup";
            public const string fullName = "Types.Config.Normal.VGroove.InteriorBackup";
            public const string guidstring = "a32c131f-245c-4d9c-95d4-dc63ca1c54e3";
            public const long ordinal = 2L;
            public const string resourceID = "20158";
            
          
            //instance declaration
            public static Normal.VGroove.InteriorBackup instance = new Normal.VGroove.InteriorBackup();
          
            //guid declaration
            public static readonly Guid guid = new Guid(guidstring);
            public static readonly Guid parentID = new Guid("080cb86a-fc56-4cca-8cf7-05b060fa9ed8");
          
            //private constructor for singleton
            private InteriorBackup()
            {
            }
            public override string ToString()
            {
              return toString();
            }
            public static string toString()
            {
              return Localization.GetLocaleString(20158);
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
            /// Matches InteriorBackup, VGroove, Normal and Config only.
            /// </summary>
            public bool IsA(Type t)
            {
              return t == typeof(Normal.VGroove.InteriorBackup) || t == typeof(Normal.VGroove) || t == typeof(Normal) || t == typeof(Config);
            }
            public static ArrayList GetLeafSubtypes()
            {
              return new ArrayList(){new Normal.VGroove.InteriorBackup()};
            }
            public ArrayList Leaves
            {
              get
              {
                return GetLeafSubtypes();
              }
            }
            public static ArrayList GetChildren()
            {
              return new ArrayList() {};
            }
            public ArrayList Children
            {
              get
              {
                return GetChildren();
              }
            }
            
          }
          /// <summary>
          /// Fourth VGroove leaf, ordinal 3. It shares its short name with
          /// OutsideFromFront.InteriorOvercut, but its guid, fullName and parent differ.
          /// </summary>
          public class InteriorOvercut : MasterType
          {
            public const string name = "InteriorOvercut";
            public const string fullName = "Types.Config.Normal.VGroove.InteriorOvercut";
            public const string guidstring = "09966420-2f06-4fa6-b1df-df1448ec9d5d";
            public const long ordinal = 3L;
            public const string resourceID = "20159";
            
          
            //instance declaration
            public static Normal.VGroove.InteriorOvercut instance = new Normal.VGroove.InteriorOvercut();
          
            //guid declaration
            public static readonly Guid guid = new Guid(guidstring);
            public static readonly Guid parentID = new Guid("080cb86a-fc56-4cca-8cf7-05b060fa9ed8");
          
            //private constructor for singleton
            private InteriorOvercut()
            {
            }
            public override string ToString()
            {
              return toString();
            }
            public static string toString()
            {
              return Localization.GetLocaleString(20159);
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
            /// typeof(Normal.OutsideFromFront.InteriorOvercut) gives false: same short name,
            /// different class.
            /// </summary>
            public bool IsA(Type t)
            {
              return t == typeof(Normal.VGroove.InteriorOvercut) || t == typeof(Normal.VGroove) || t == typeof(Normal) || t == typeof(Config);
            }
            public static ArrayList GetLeafSubtypes()
            {
              return new ArrayList(){new Normal.VGroove.InteriorOvercut()};
            }
            public ArrayList Leaves
            {
              get
              {
                return GetLeafSubtypes();
              }
            }
            public static ArrayList GetChildren()
            {
              return new ArrayList() {};
            }
            public ArrayList Children
            {
              get
              {
                return GetChildren();
              }
            }
            
          }
          public class OpeningAdjustment : MasterType
          {
            public const string name = "OpeningAdjustment";
            public const string fullName = "Types.Config.Normal.VGroove.OpeningAdjustment";
            public const string guidstring = "aff96136-c5df-42ac-89ce-f48970819cbc";
            /// <summary>
            /// Ordinal 4 here and in OutsideFromFront.OpeningAdjustment; ordinals are unique only
            /// among the children of one parent.
            /// </summary>
            public const long ordinal = 4L;
            public const string resourceID = "20160";
            
          
            //instance declaration
            public static Normal.VGroove.OpeningAdjustment instance = new Normal.VGroove.OpeningAdjustment();
          
            //guid declaration
            public static readonly Guid guid = new Guid(guidstring);
            public static readonly Guid parentID = new Guid("080cb86a-fc56-4cca-8cf7-05b060fa9ed8");
          
            //private constructor for singleton
            private OpeningAdjustment()
            {
            }
            public override string ToString()
            {
              return toString();
            }
            public static string toString()
            {
              return Localization.GetLocaleString(20160);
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
            /// A type from the other OpeningAdjustment branch gives false, because only this class
            /// and its enclosing classes match.
            /// </summary>
            public bool IsA(Type t)
            {
              return t == typeof(Normal.VGroove.OpeningAdjustment) || t == typeof(Normal.VGroove) || t == typeof(Normal) || t == typeof(Config);
            }
            public static ArrayList GetLeafSubtypes()
            {
              return new ArrayList(){new Normal.VGroove.OpeningAdjustment()};
            }
            public ArrayList Leaves
            {
              get
              {
                return GetLeafSubtypes();
              }
            }
            public static ArrayList GetChildren()
            {
              return new ArrayList() {};
            }
            public ArrayList Children
            {
              get
              {
                return GetChildren();
              }
            }
            
          }
          public class OutsideRotation : MasterType
          {
            public const string name = "OutsideRotation";
            public const string fullName = "Types.Config.Normal.VGroove.OutsideRotation";
            public const string guidstring = "bd51ca1d-dfe6-4206-886f-742d645207d7";
            /// <summary>
            /// Ordinal 5, sixth in VGroove's lists, with label resource 20161.
            /// </summary>
            public const long ordinal = 5L;
            public const string resourceID = "20161";
            
          
            //instance declaration
            public static Normal.VGroove.OutsideRotation instance = new Normal.VGroove.OutsideRotation();
          
            //guid declaration
            public static readonly Guid guid = new Guid(guidstring);
            public static readonly Guid parentID = new Guid("080cb86a-fc56-4cca-8cf7-05b060fa9ed8");
          
            //private constructor for singleton
            private OutsideRotation()
            {
            }
            public override string ToString()
            {
              return toString();
            }
            public static string toString()
            {
              return Localization.GetLocaleString(20161);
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
            /// Matches OutsideRotation, VGroove, Normal and Config; InsideRotation, its sibling,
            /// gives false.
            /// </summary>
            public bool IsA(Type t)
            {
              return t == typeof(Normal.VGroove.OutsideRotation) || t == typeof(Normal.VGroove) || t == typeof(Normal) || t == typeof(Config);
            }
            public static ArrayList GetLeafSubtypes()
            {
              return new ArrayList(){new Normal.VGroove.OutsideRotation()};
            }
            public ArrayList Leaves
            {
              get
              {
                return GetLeafSubtypes();
              }
            }
            public static ArrayList GetChildren()
            {
              return new ArrayList() {};
            }
            public ArrayList Children
            {
              get
              {
                return GetChildren();
              }
            }
            
          }
          public class InsideRotation : MasterType
          {
            public const string name = "InsideRotation";
            public const string fullName = "Types.Config.Normal.VGroove.InsideRotation";
            public const string guidstring = "88e1e3f1-ec05-4a96-8751-5c82c2764ef0";
            /// <summary>
            /// Ordinal 6, seventh in VGroove's lists.
            /// </summary>
            public const long ordinal = 6L;
            /// <summary>
            /// Resource 20157 is lower than those of the leaves with ordinals 2 to 5; toString
            /// passes the same value.
            /// </summary>
            public const string resourceID = "20157";
            
          
            //instance declaration
            public static Normal.VGroove.InsideRotation instance = new Normal.VGroove.InsideRotation();
          
            //guid declaration
            public static readonly Guid guid = new Guid(guidstring);
            public static readonly Guid parentID = new Guid("080cb86a-fc56-4cca-8cf7-05b060fa9ed8");
          
            //private constructor for singleton
            private InsideRotation()
            {
            }
            public override string ToString()
            {
              return toString();
            }
            public static string toString()
            {
              return Localization.GetLocaleString(20157);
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
            /// Four exact matches, from InsideRotation out to Config.
            /// </summary>
            public bool IsA(Type t)
            {
              return t == typeof(Normal.VGroove.InsideRotation) || t == typeof(Normal.VGroove) || t == typeof(Normal) || t == typeof(Config);
            }
            public static ArrayList GetLeafSubtypes()
            {
              return new ArrayList(){new Normal.VGroove.InsideRotation()};
            }
            public ArrayList Leaves
            {
              get
              {
                return GetLeafSubtypes();
              }
            }
            public static ArrayList GetChildren()
            {
              return new ArrayList() {};
            }
            public ArrayList Children
            {
              get
              {
                return GetChildren();
              }
            }
            
          }
          public class WidthAdjustment : MasterType
          {
            public const string name = "WidthAdjustment";
            public const string fullName = "Types.Config.Normal.VGroove.WidthAdjustment";
            public const string guidstring = "2653d2c8-b163-4323-8b77-8c20bcbf0f16";
            /// <summary>
            /// Ordinal 7, the last entry in both VGroove lists, so a leaf appended after it keeps
            /// the sequence by taking ordinal 8.
            /// </summary>
            public const long ordinal = 7L;
            public const string resourceID = "20162";
            
          
            //instance declaration
            public static Normal.VGroove.WidthAdjustment instance = new Normal.VGroove.WidthAdjustment();
          
            //guid declaration
            public static readonly Guid guid = new Guid(guidstring);
            /// <summary>
            /// Same VGroove parent text as the other seven leaves.
            /// </summary>
            public static readonly Guid parentID = new Guid("080cb86a-fc56-4cca-8cf7-05b060fa9ed8");
          
            //private constructor for singleton
            private WidthAdjustment()
            {
            }
            public override string ToString()
            {
              return toString();
            }
            public static string toString()
            {
              return Localization.GetLocaleString(20162);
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
            /// True only for WidthAdjustment, VGroove, Normal and Config.
            /// </summary>
            public bool IsA(Type t)
            {
              return t == typeof(Normal.VGroove.WidthAdjustment) || t == typeof(Normal.VGroove) || t == typeof(Normal) || t == typeof(Config);
            }
            /// <summary>
            /// Returns a new WidthAdjustment object in a one-item list on each call.
            /// </summary>
            public static ArrayList GetLeafSubtypes()
            {
              return new ArrayList(){new Normal.VGroove.WidthAdjustment()};
            }
            public ArrayList Leaves
            {
              get
              {
                return GetLeafSubtypes();
              }
            }
            /// <summary>
            /// Empty list, so walking down the tree ends at WidthAdjustment.
            /// </summary>
            public static ArrayList GetChildren()
            {
              return new ArrayList() {};
            }
            public ArrayList Children
            {
              get
              {
                return GetChildren();
              }
            }
            
          }
        }
      }
    }
  }
}
