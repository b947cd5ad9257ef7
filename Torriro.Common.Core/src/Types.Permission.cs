using System;

namespace Torriro.Common.Core
{
	/// <summary>
	/// Polymorphic, based off a Guid.
	/// </summary>
	public abstract partial class Types
	{
        /// <summary>
        /// Generic - type Permission
        /// Polymorphic, based off a Guid.
        /// </summary>
        public partial class Permission : MasterType
        {
            /// <summary>
            /// Specific - type EditEmployees
            /// Can Edit Employee
            /// </summary>
            public class EditEmployees : MasterType
            {
                /// <summary>
                /// the short type name
                /// </summary>
                public const string name = "EditEmployees";

                /// <summary>
                /// the fully qualified name
                /// </summary>
                public const string fullName = "Types.Permission.EditEmployees";

                /// <summary>
                /// the unique guid string
                /// </summary>
                public const string guidstring = "8aa5c789-9d6b-4190-b8c5-a427daf047c7";

                /// <summary>
                /// the ordinal value
                /// </summary>
                public const long ordinal = 1;

                /// <summary>
                /// resourceID and the number passed to GetLocaleString in toString() must name the
                /// same entry, 20304 here. If only one is changed, ResourceID and the displayed
                /// name disagree. ResourceID hands out the text "20304", so a caller has to parse
                /// it to 20304 before looking it up. The static fields below initialize in textual
                /// order, so instance is built before guid and parentID are assigned. While it is
                /// being built those two still hold their default value, so nothing run during
                /// construction may read them. ordinal is 1 on every type in this file, so it
                /// cannot tell one permission from another; guid can.
                /// </summary>
                public new const string resourceID = "20304";

                /// <summary>
                /// The singleton instance
                /// </summary>
                public static EditEmployees instance = new EditEmployees();

                /// <summary>
                /// the Guid for this instance
	            /// </summary>
	            public readonly static Guid guid = new Guid(guidstring);

                /// <summary>
                /// the Guid for the parent of this instance
	            /// </summary>
	            public readonly static Guid parentID = new Guid("d12ae7c7-13a2-469e-8a45-1ef0a84b375a");

                /// <summary>
                /// Constructor
                /// </summary>
                private EditEmployees() { }

                /// <summary>
                /// string method.
                /// Return the localized name.
                /// </summary>
                /// <returns>the name</returns>
                public override string ToString() { return toString(); }

                /// <summary>
                /// get the name
                /// </summary>
                public static new string toString()
                {
                    // The name is looked up on every call and nothing is cached here. ToString()
                    // is a real override that routes here, so the localized text shows even
                    // through a MasterType or object reference. The members below are declared
                    // with new instead, so they hide rather than override. Only a call through a
                    // reference typed as this class reaches them.
                    return Localization.GetLocaleString(20304);
                }

                // Return the name.
                public new string Name { get { return name; } }

                // Return the Full Name.
                public new string FullName { get { return fullName; } }

                // Return the Guid String.
                public new string GuidString { get { return guidstring; } }

                // Return the Guid.
                public new Guid Guid { get { return guid; } }

                // Return the ordinal.
                public new long Ordinal { get { return ordinal; } }

                // Return the ParentID.
                public new Guid ParentID { get { return parentID; } }

                // Return the Parent.
                public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                // Return can name be localized.
                public new string ResourceID { get { return resourceID; } }

                /// <summary>
                /// Return true if this 
                /// has t as an ancestor.
                /// </summary>
                /// <param name="t">the type</param>
                /// <returns>true if this is a t</returns>
                public new bool IsA(Type t)
                {
                    // This class derives from MasterType, not from Permission, even though it is
                    // nested inside Permission. A check with "is Permission" or
                    // Type.IsAssignableFrom would therefore say no, so the ancestry is written out
                    // by hand here. Only an exact match on one of these two types counts.
                    // MasterType, Types and a null t all fall through to false. The same parent is
                    // also held in parentID, which every permission here shares, so moving a
                    // permission to another parent means editing both places.
                    if (t == typeof(Types.Permission.EditEmployees) ||
                        t == typeof(Types.Permission))
                    {
                        return true;
                    }
                    // Reached for every type other than this one and Permission, including the
                    // other permissions. An EditEmployees is not an EditLocations.
                    return false;
                }

                /// <summary>
                /// Return a list of the leaf subtypes.
                /// </summary>
                public static new System.Collections.ArrayList GetLeafSubtypes()
                {
                    // A fresh list is built on every call, so a caller may add or remove entries
                    // without affecting later calls.
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    // A permission has no subtypes, so its single leaf is itself. The private
                    // constructor is reachable from inside the class, and each call builds a new
                    // object rather than handing back instance. A reference comparison of a leaf
                    // with instance is therefore false; match leaves by Guid or by type.
                    list.Add(new Types.Permission.EditEmployees());
                    return list;
                }

                /// <summary>
                /// Return the leaf subtypes.
                /// </summary>
                public new System.Collections.ArrayList Leaves
                {
                    get
                    {
                        // Each read rebuilds the list and the object inside it, so two reads never
                        // return the same reference.
                        return GetLeafSubtypes();
                    }
                }

                /// <summary>
                /// Return a list of the children.
                /// </summary>
                public static new System.Collections.ArrayList GetChildren()
                {
                    // Always an empty list and never null: a permission has no children, so
                    // callers can iterate without a null check.
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    return list;
                }

                // Return the immediate children.
                public new System.Collections.ArrayList Children
                {
                    get
                    {
                        // Each read returns a new empty list.
                        return GetChildren();
                    }
                }
            }

            /// <summary>
            /// Specific - type EditLocations
            /// Can Edit Locations
            /// </summary>
            public class EditLocations : MasterType
            {
                /// <summary>
                /// the short type name
                /// </summary>
                public const string name = "EditLocations";

                /// <summary>
                /// the fully qualified name
                /// </summary>
                public const string fullName = "Types.Permission.EditLocations";

                /// <summary>
                /// the unique guid string
                /// </summary>
                public const string guidstring = "fc58e9d5-af87-4693-b98a-3b300c5dfafd";

                /// <summary>
                /// the ordinal value
                /// </summary>
                public const long ordinal = 1;

                /// <summary>
                /// Must match the 20305 passed to GetLocaleString in toString(). The notes on
                /// EditEmployees about static-field order and ordinal apply here too.
                /// </summary>
                public new const string resourceID = "20305";

                /// <summary>
                /// The singleton instance
                /// </summary>
                public static EditLocations instance = new EditLocations();

                /// <summary>
                /// the Guid for this instance
	            /// </summary>
	            public readonly static Guid guid = new Guid(guidstring);

                /// <summary>
                /// the Guid for the parent of this instance
	            /// </summary>
	            public readonly static Guid parentID = new Guid("d12ae7c7-13a2-469e-8a45-1ef0a84b375a");

                /// <summary>
                /// Constructor
                /// </summary>
                private EditLocations() { }

                /// <summary>
                /// string method.
                /// Return the localized name.
                /// </summary>
                /// <returns>the name</returns>
                public override string ToString() { return toString(); }

                /// <summary>
                /// get the name
                /// </summary>
                public static new string toString()
                {
                    // Looked up on each call. ToString() routes here through any reference type,
                    // while the members declared with new below do not.
                    return Localization.GetLocaleString(20305);
                }

                // Return the name.
                public new string Name { get { return name; } }

                // Return the Full Name.
                public new string FullName { get { return fullName; } }

                // Return the Guid String.
                public new string GuidString { get { return guidstring; } }

                // Return the Guid.
                public new Guid Guid { get { return guid; } }

                // Return the ordinal.
                public new long Ordinal { get { return ordinal; } }

                // Return the ParentID.
                public new Guid ParentID { get { return parentID; } }

                // Return the Parent.
                public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                // Return can name be localized.
                public new string ResourceID { get { return resourceID; } }

                /// <summary>
                /// Return true if this 
                /// has t as an ancestor.
                /// </summary>
                /// <param name="t">the type</param>
                /// <returns>true if this is a t</returns>
                public new bool IsA(Type t)
                {
                    // The ancestry is written out by hand because the class derives from
                    // MasterType. Only this type and Permission return true; null does not.
                    if (t == typeof(Types.Permission.EditLocations) ||
                        t == typeof(Types.Permission))
                    {
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Return a list of the leaf subtypes.
                /// </summary>
                public static new System.Collections.ArrayList GetLeafSubtypes()
                {
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    // A new object on each call, not instance; compare leaves by Guid.
                    list.Add(new Types.Permission.EditLocations());
                    return list;
                }

                /// <summary>
                /// Return the leaf subtypes.
                /// </summary>
                public new System.Collections.ArrayList Leaves
                {
                    get
                    {
                        return GetLeafSubtypes();
                    }
                }

                /// <summary>
                /// Return a list of the children.
                /// </summary>
                public static new System.Collections.ArrayList GetChildren()
                {
                    // Always empty and never null.
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    return list;
                }

                // Return the immediate children.
                public new System.Collections.ArrayList Children
                {
                    get
                    {
                        return GetChildren();
                    }
                }
            }

            /// <summary>
            /// Specific - type EditProducts
            /// Can Edit Products
            /// </summary>
            public class EditProducts : MasterType
            {
                /// <summary>
                /// the short type name
                /// </summary>
                public const string name = "EditProducts";

                /// <summary>
                /// the fully qualified name
                /// </summary>
                public const string fullName = "Types.Permission.EditProducts";

                /// <summary>
                /// the unique guid string
                /// </summary>
                public const string guidstring = "34b9a702-3a54-4e7e-bf52-7e0dd9812000";

                /// <summary>
                /// the ordinal value
                /// </summary>
                public const long ordinal = 1;

                /// <summary>
                /// Must match the 20306 passed to GetLocaleString in toString(). The static-field
                /// order and ordinal notes on EditEmployees apply here too.
                /// </summary>
                public new const string resourceID = "20306";

                /// <summary>
                /// The singleton instance
                /// </summary>
                public static EditProducts instance = new EditProducts();

                /// <summary>
                /// the Guid for this instance
	            /// </summary>
	            public readonly static Guid guid = new Guid(guidstring);

                /// <summary>
                /// the Guid for the parent of this instance
	            /// </summary>
	            public readonly static Guid parentID = new Guid("d12ae7c7-13a2-469e-8a45-1ef0a84b375a");

                /// <summary>
                /// Constructor
                /// </summary>
                private EditProducts() { }

                /// <summary>
                /// string method.
                /// Return the localized name.
                /// </summary>
                /// <returns>the name</returns>
                public override string ToString() { return toString(); }

                /// <summary>
                /// get the name
                /// </summary>
                public static new string toString()
                {
                    // Looked up on each call, and ToString() routes here through any reference
                    // type.
                    return Localization.GetLocaleString(20306);
                }

                // Return the name.
                public new string Name { get { return name; } }

                // Return the Full Name.
                public new string FullName { get { return fullName; } }

                // Return the Guid String.
                public new string GuidString { get { return guidstring; } }

                // Return the Guid.
                public new Guid Guid { get { return guid; } }

                // Return the ordinal.
                public new long Ordinal { get { return ordinal; } }

                // Return the ParentID.
                public new Guid ParentID { get { return parentID; } }

                // Return the Parent.
                public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                // Return can name be localized.
                public new string ResourceID { get { return resourceID; } }

                /// <summary>
                /// Return true if this 
                /// has t as an ancestor.
                /// </summary>
                /// <param name="t">the type</param>
                /// <returns>true if this is a t</returns>
                public new bool IsA(Type t)
                {
                    // The ancestry is written out by hand because the class derives from
                    // MasterType. Only this type and Permission return true; null does not.
                    if (t == typeof(Types.Permission.EditProducts) ||
                        t == typeof(Types.Permission))
                    {
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Return a list of the leaf subtypes.
                /// </summary>
                public static new System.Collections.ArrayList GetLeafSubtypes()
                {
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    // A new object on each call, not instance; compare leaves by Guid.
                    list.Add(new Types.Permission.EditProducts());
                    return list;
                }

                /// <summary>
                /// Return the leaf subtypes.
                /// </summary>
                public new System.Collections.ArrayList Leaves
                {
                    get
                    {
                        return GetLeafSubtypes();
                    }
                }

                /// <summary>
                /// Return a list of the children.
                /// </summary>
                public static new System.Collections.ArrayList GetChildren()
                {
                    // Always empty and never null.
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    return list;
                }

                // Return the immediate children.
                public new System.Collections.ArrayList Children
                {
                    get
                    {
                        return GetChildren();
                    }
                }
            }

            /// <summary>
            /// Specific - type EditRoles
            /// Can Edit Roles
            /// </summary>
            public class EditRoles : MasterType
            {
                /// <summary>
                /// the short type name
                /// </summary>
                public const string name = "EditRoles";

                /// <summary>
                /// the fully qualified name
                /// </summary>
                public const string fullName = "Types.Permission.EditRoles";

                /// <summary>
                /// the unique guid string
                /// </summary>
                public const string guidstring = "285c2500-2bb8-4a8d-b510-0d64af148ebe";

                /// <summary>
                /// the ordinal value
                /// </summary>
                public const long ordinal = 1;

                /// <summary>
                /// Must match the 20307 passed to GetLocaleString in toString(). The static-field
                /// order and ordinal notes on EditEmployees apply here too.
                /// </summary>
                public new const string resourceID = "20307";

                /// <summary>
                /// The singleton instance
                /// </summary>
                public static EditRoles instance = new EditRoles();

                /// <summary>
                /// the Guid for this instance
	            /// </summary>
	            public readonly static Guid guid = new Guid(guidstring);

                /// <summary>
                /// the Guid for the parent of this instance
	            /// </summary>
	            public readonly static Guid parentID = new Guid("d12ae7c7-13a2-469e-8a45-1ef0a84b375a");

                /// <summary>
                /// Constructor
                /// </summary>
                private EditRoles() { }

                /// <summary>
                /// string method.
                /// Return the localized name.
                /// </summary>
                /// <returns>the name</returns>
                public override string ToString() { return toString(); }

                /// <summary>
                /// get the name
                /// </summary>
                public static new string toString()
                {
                    // Looked up on each call, and ToString() routes here through any reference
                    // type.
                    return Localization.GetLocaleString(20307);
                }

                // Return the name.
                public new string Name { get { return name; } }

                // Return the Full Name.
                public new string FullName { get { return fullName; } }

                // Return the Guid String.
                public new string GuidString { get { return guidstring; } }

                // Return the Guid.
                public new Guid Guid { get { return guid; } }

                // Return the ordinal.
                public new long Ordinal { get { return ordinal; } }

                // Return the ParentID.
                public new Guid ParentID { get { return parentID; } }

                // Return the Parent.
                public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                // Return can name be localized.
                public new string ResourceID { get { return resourceID; } }

                /// <summary>
                /// Return true if this 
                /// has t as an ancestor.
                /// </summary>
                /// <param name="t">the type</param>
                /// <returns>true if this is a t</returns>
                public new bool IsA(Type t)
                {
                    // The ancestry is written out by hand because the class derives from
                    // MasterType. Only this type and Permission return true; null does not.
                    if (t == typeof(Types.Permission.EditRoles) ||
                        t == typeof(Types.Permission))
                    {
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Return a list of the leaf subtypes.
                /// </summary>
                public static new System.Collections.ArrayList GetLeafSubtypes()
                {
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    // A new object on each call, not instance; compare leaves by Guid.
                    list.Add(new Types.Permission.EditRoles());
                    return list;
                }

                /// <summary>
                /// Return the leaf subtypes.
                /// </summary>
                public new System.Collections.ArrayList Leaves
                {
                    get
                    {
                        return GetLeafSubtypes();
                    }
                }

                /// <summary>
                /// Return a list of the children.
                /// </summary>
                public static new System.Collections.ArrayList GetChildren()
                {
                    // Always empty and never null.
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    return list;
                }

                // Return the immediate children.
                public new System.Collections.ArrayList Children
                {
                    get
                    {
                        return GetChildren();
                    }
                }
            }

            /// <summary>
            /// Specific - type EditVendors
            /// Can Edit Vendors
            /// </summary>
            public class EditVendors : MasterType
            {
                /// <summary>
                /// the short type name
                /// </summary>
                public const string name = "EditVendors";

                /// <summary>
                /// the fully qualified name
                /// </summary>
                public const string fullName = "Types.Permission.EditVendors";

                /// <summary>
                /// the unique guid string
                /// </summary>
                public const string guidstring = "a9207656-eaff-451c-9643-88d78238f9e0";

                /// <summary>
                /// the ordinal value
                /// </summary>
                public const long ordinal = 1;

                /// <summary>
                /// Must match the 20308 passed to GetLocaleString in toString(). The static-field
                /// order and ordinal notes on EditEmployees apply here too.
                /// </summary>
                public new const string resourceID = "20308";

                /// <summary>
                /// The singleton instance
                /// </summary>
                public static EditVendors instance = new EditVendors();

                /// <summary>
                /// the Guid for this instance
	            /// </summary>
	            public readonly static Guid guid = new Guid(guidstring);

                /// <summary>
                /// the Guid for the parent of this instance
	            /// </summary>
	            public readonly static Guid parentID = new Guid("d12ae7c7-13a2-469e-8a45-1ef0a84b375a");

                /// <summary>
                /// Constructor
                /// </summary>
                private EditVendors() { }

                /// <summary>
                /// string method.
                /// Return the localized name.
                /// </summary>
                /// <returns>the name</returns>
                public override string ToString() { return toString(); }

                /// <summary>
                /// get the name
                /// </summary>
                public static new string toString()
                {
                    // Looked up on each call, and ToString() routes here through any reference
                    // type.
                    return Localization.GetLocaleString(20308);
                }

                // Return the name.
                public new string Name { get { return name; } }

                // Return the Full Name.
                public new string FullName { get { return fullName; } }

                // Return the Guid String.
                public new string GuidString { get { return guidstring; } }

                // Return the Guid.
                public new Guid Guid { get { return guid; } }

                // Return the ordinal.
                public new long Ordinal { get { return ordinal; } }

                // Return the ParentID.
                public new Guid ParentID { get { return parentID; } }

                // Return the Parent.
                public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                // Return can name be localized.
                public new string ResourceID { get { return resourceID; } }

                /// <summary>
                /// Return true if this 
                /// has t as an ancestor.
                /// </summary>
                /// <param name="t">the type</param>
                /// <returns>true if this is a t</returns>
                public new bool IsA(Type t)
                {
                    // The ancestry is written out by hand because the class derives from
                    // MasterType. Only this type and Permission return true; null does not.
                    if (t == typeof(Types.Permission.EditVendors) ||
                        t == typeof(Types.Permission))
                    {
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Return a list of the leaf subtypes.
                /// </summary>
                public static new System.Collections.ArrayList GetLeafSubtypes()
                {
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    // A new object on each call, not instance; compare leaves by Guid.
                    list.Add(new Types.Permission.EditVendors());
                    return list;
                }

                /// <summary>
                /// Return the leaf subtypes.
                /// </summary>
                public new System.Collections.ArrayList Leaves
                {
                    get
                    {
                        return GetLeafSubtypes();
                    }
                }

                /// <summary>
                /// Return a list of the children.
                /// </summary>
                public static new System.Collections.ArrayList GetChildren()
                {
                    // Always empty and never null.
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    return list;
                }

                // Return the immediate children.
                public new System.Collections.ArrayList Children
                {
                    get
                    {
                        return GetChildren();
                    }
                }
            }

            /// <summary>
            /// Specific - type ImportAndExportContent
            /// Import and Export Content
            /// </summary>
            public class ImportAndExportContent : MasterType
            {
                /// <summary>
                /// the short type name
                /// </summary>
                public const string name = "ImportAndExportContent";

                /// <summary>
                /// the fully qualified name
                /// </summary>
                public const string fullName = "Types.Permission.ImportAndExportContent";

                /// <summary>
                /// the unique guid string
                /// </summary>
                public const string guidstring = "79cad9ff-773b-4387-b3b2-e042e4ac90a9";

                /// <summary>
                /// the ordinal value
                /// </summary>
                public const long ordinal = 1;

                /// <summary>
                /// Must match the 20309 passed to GetLocaleString in toString(). The static-field
                /// order and ordinal notes on EditEmployees apply here too.
                /// </summary>
                public new const string resourceID = "20309";

                /// <summary>
                /// The singleton instance
                /// </summary>
                public static ImportAndExportContent instance = new ImportAndExportContent();

                /// <summary>
                /// the Guid for this instance
	            /// </summary>
	            public readonly static Guid guid = new Guid(guidstring);

                /// <summary>
                /// the Guid for the parent of this instance
	            /// </summary>
	            public readonly static Guid parentID = new Guid("d12ae7c7-13a2-469e-8a45-1ef0a84b375a");

                /// <summary>
                /// Constructor
                /// </summary>
                private ImportAndExportContent() { }

                /// <summary>
                /// string method.
                /// Return the localized name.
                /// </summary>
                /// <returns>the name</returns>
                public override string ToString() { return toString(); }

                /// <summary>
                /// get the name
                /// </summary>
                public static new string toString()
                {
                    // Looked up on each call, and ToString() routes here through any reference
                    // type.
                    return Localization.GetLocaleString(20309);
                }

                // Return the name.
                public new string Name { get { return name; } }

                // Return the Full Name.
                public new string FullName { get { return fullName; } }

                // Return the Guid String.
                public new string GuidString { get { return guidstring; } }

                // Return the Guid.
                public new Guid Guid { get { return guid; } }

                // Return the ordinal.
                public new long Ordinal { get { return ordinal; } }

                // Return the ParentID.
                public new Guid ParentID { get { return parentID; } }

                // Return the Parent.
                public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                // Return can name be localized.
                public new string ResourceID { get { return resourceID; } }

                /// <summary>
                /// Return true if this 
                /// has t as an ancestor.
                /// </summary>
                /// <param name="t">the type</param>
                /// <returns>true if this is a t</returns>
                public new bool IsA(Type t)
                {
                    // The ancestry is written out by hand because the class derives from
                    // MasterType. Only this type and Permission return true; null does not.
                    if (t == typeof(Types.Permission.ImportAndExportContent) ||
                        t == typeof(Types.Permission))
                    {
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Return a list of the leaf subtypes.
                /// </summary>
                public static new System.Collections.ArrayList GetLeafSubtypes()
                {
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    // A new object on each call, not instance; compare leaves by Guid.
                    list.Add(new Types.Permission.ImportAndExportContent());
                    return list;
                }

                /// <summary>
                /// Return the leaf subtypes.
                /// </summary>
                public new System.Collections.ArrayList Leaves
                {
                    get
                    {
                        return GetLeafSubtypes();
                    }
                }

                /// <summary>
                /// Return a list of the children.
                /// </summary>
                public static new System.Collections.ArrayList GetChildren()
                {
                    // Always empty and never null.
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    return list;
                }

                // Return the immediate children.
                public new System.Collections.ArrayList Children
                {
                    get
                    {
                        return GetChildren();
                    }
                }
            }

            /// <summary>
            /// Specific - type PublishContentUpdates
            /// Publish Content Updates
            /// </summary>
            public class PublishContentUpdates : MasterType
            {
                /// <summary>
                /// the short type name
                /// </summary>
                public const string name = "PublishContentUpdates";

                /// <summary>
                /// the fully qualified name
                /// </summary>
                public const string fullName = "Types.Permission.PublishContentUpdates";

                /// <summary>
                /// the unique guid string
                /// </summary>
                public const string guidstring = "8acae219-0cf4-47ab-a274-f936c12ac33c";

                /// <summary>
                /// the ordinal value
                /// </summary>
                public const long ordinal = 1;

                /// <summary>
                /// Must match the 20310 passed to GetLocaleString in toString(). The static-field
                /// order and ordinal notes on EditEmployees apply here too.
                /// </summary>
                public new const string resourceID = "20310";

                /// <summary>
                /// The singleton instance
                /// </summary>
                public static PublishContentUpdates instance = new PublishContentUpdates();

                /// <summary>
                /// the Guid for this instance
	            /// </summary>
	            public readonly static Guid guid = new Guid(guidstring);

                /// <summary>
                /// the Guid for the parent of this instance
	            /// </summary>
	            public readonly static Guid parentID = new Guid("d12ae7c7-13a2-469e-8a45-1ef0a84b375a");

                /// <summary>
                /// Constructor
                /// </summary>
                private PublishContentUpdates() { }

                /// <summary>
                /// string method.
                /// Return the localized name.
                /// </summary>
                /// <returns>the name</returns>
                public override string ToString() { return toString(); }

                /// <summary>
                /// get the name
                /// </summary>
                public static new string toString()
                {
                    // Looked up on each call, and ToString() routes here through any reference
                    // type.
                    return Localization.GetLocaleString(20310);
                }

                // Return the name.
                public new string Name { get { return name; } }

                // Return the Full Name.
                public new string FullName { get { return fullName; } }

                // Return the Guid String.
                public new string GuidString { get { return guidstring; } }

                // Return the Guid.
                public new Guid Guid { get { return guid; } }

                // Return the ordinal.
                public new long Ordinal { get { return ordinal; } }

                // Return the ParentID.
                public new Guid ParentID { get { return parentID; } }

                // Return the Parent.
                public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                // Return can name be localized.
                public new string ResourceID { get { return resourceID; } }

                /// <summary>
                /// Return true if this 
                /// has t as an ancestor.
                /// </summary>
                /// <param name="t">the type</param>
                /// <returns>true if this is a t</returns>
                public new bool IsA(Type t)
                {
                    // The ancestry is written out by hand because the class derives from
                    // MasterType. Only this type and Permission return true; null does not.
                    if (t == typeof(Types.Permission.PublishContentUpdates) ||
                        t == typeof(Types.Permission))
                    {
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Return a list of the leaf subtypes.
                /// </summary>
                public static new System.Collections.ArrayList GetLeafSubtypes()
                {
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    // A new object on each call, not instance; compare leaves by Guid.
                    list.Add(new Types.Permission.PublishContentUpdates());
                    return list;
                }

                /// <summary>
                /// Return the leaf subtypes.
                /// </summary>
                public new System.Collections.ArrayList Leaves
                {
                    get
                    {
                        return GetLeafSubtypes();
                    }
                }

                /// <summary>
                /// Return a list of the children.
                /// </summary>
                public static new System.Collections.ArrayList GetChildren()
                {
                    // Always empty and never null.
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    return list;
                }

                // Return the immediate children.
                public new System.Collections.ArrayList Children
                {
                    get
                    {
                        return GetChildren();
                    }
                }
            }

            /// <summary>
            /// Specific - type ReadAdminScreens
            /// Read Administration Screens
            /// </summary>
            public class ReadAdminScreens : MasterType
            {
                /// <summary>
                /// the short type name
                /// </summary>
                public const string name = "ReadAdminScreens";

                /// <summary>
                /// the fully qualified name
                /// </summary>
                public const string fullName = "Types.Permission.ReadAdminScreens";

                /// <summary>
                /// the unique guid string
                /// </summary>
                public const string guidstring = "10ad7861-955c-4674-b796-fcdcef38c81f";

                /// <summary>
                /// the ordinal value
                /// </summary>
                public const long ordinal = 1;

                /// <summary>
                /// Must match the 20311 passed to GetLocaleString in toString(). The static-field
                /// order and ordinal notes on EditEmployees apply here too.
                /// </summary>
                public new const string resourceID = "20311";

                /// <summary>
                /// The singleton instance
                /// </summary>
                public static ReadAdminScreens instance = new ReadAdminScreens();

                /// <summary>
                /// the Guid for this instance
	            /// </summary>
	            public readonly static Guid guid = new Guid(guidstring);

                /// <summary>
                /// the Guid for the parent of this instance
	            /// </summary>
	            public readonly static Guid parentID = new Guid("d12ae7c7-13a2-469e-8a45-1ef0a84b375a");

                /// <summary>
                /// Constructor
                /// </summary>
                private ReadAdminScreens() { }

                /// <summary>
                /// string method.
                /// Return the localized name.
                /// </summary>
                /// <returns>the name</returns>
                public override string ToString() { return toString(); }

                /// <summary>
                /// get the name
                /// </summary>
                public static new string toString()
                {
                    // Looked up on each call, and ToString() routes here through any reference
                    // type.
                    return Localization.GetLocaleString(20311);
                }

                // Return the name.
                public new string Name { get { return name; } }

                // Return the Full Name.
                public new string FullName { get { return fullName; } }

                // Return the Guid String.
                public new string GuidString { get { return guidstring; } }

                // Return the Guid.
                public new Guid Guid { get { return guid; } }

                // Return the ordinal.
                public new long Ordinal { get { return ordinal; } }

                // Return the ParentID.
                public new Guid ParentID { get { return parentID; } }

                // Return the Parent.
                public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                // Return can name be localized.
                public new string ResourceID { get { return resourceID; } }

                /// <summary>
                /// Return true if this 
                /// has t as an ancestor.
                /// </summary>
                /// <param name="t">the type</param>
                /// <returns>true if this is a t</returns>
                public new bool IsA(Type t)
                {
                    // The ancestry is written out by hand because the class derives from
                    // MasterType. Only this type and Permission return true; null does not.
                    if (t == typeof(Types.Permission.ReadAdminScreens) ||
                        t == typeof(Types.Permission))
                    {
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Return a list of the leaf subtypes.
                /// </summary>
                public static new System.Collections.ArrayList GetLeafSubtypes()
                {
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    // A new object on each call, not instance; compare leaves by Guid.
                    list.Add(new Types.Permission.ReadAdminScreens());
                    return list;
                }

                /// <summary>
                /// Return the leaf subtypes.
                /// </summary>
                public new System.Collections.ArrayList Leaves
                {
                    get
                    {
                        return GetLeafSubtypes();
                    }
                }

                /// <summary>
                /// Return a list of the children.
                /// </summary>
                public static new System.Collections.ArrayList GetChildren()
                {
                    // Always empty and never null.
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    return list;
                }

                // Return the immediate children.
                public new System.Collections.ArrayList Children
                {
                    get
                    {
                        return GetChildren();
                    }
                }
            }

            /// <summary>
            /// Specific - type ResolveException
            /// Resolve Exception
            /// </summary>
            public class ResolveException : MasterType
            {
                /// <summary>
                /// the short type name
                /// </summary>
                public const string name = "ResolveException";

                /// <summary>
                /// the fully qualified name
                /// </summary>
                public const string fullName = "Types.Permission.ResolveException";

                /// <summary>
                /// the unique guid string
                /// </summary>
                public const string guidstring = "88f221a8-5a3d-49c9-ba6f-0a38d9a33c49";

                /// <summary>
                /// the ordinal value
                /// </summary>
                public const long ordinal = 1;

                /// <summary>
                /// Must match the 20312 passed to GetLocaleString in toString(). The static-field
                /// order and ordinal notes on EditEmployees apply here too.
                /// </summary>
                public new const string resourceID = "20312";

                /// <summary>
                /// The singleton instance
                /// </summary>
                public static ResolveException instance = new ResolveException();

                /// <summary>
                /// the Guid for this instance
	            /// </summary>
	            public readonly static Guid guid = new Guid(guidstring);

                /// <summary>
                /// the Guid for the parent of this instance
	            /// </summary>
	            public readonly static Guid parentID = new Guid("d12ae7c7-13a2-469e-8a45-1ef0a84b375a");

                /// <summary>
                /// Constructor
                /// </summary>
                private ResolveException() { }

                /// <summary>
                /// string method.
                /// Return the localized name.
                /// </summary>
                /// <returns>the name</returns>
                public override string ToString() { return toString(); }

                /// <summary>
                /// get the name
                /// </summary>
                public static new string toString()
                {
                    // Looked up on each call, and ToString() routes here through any reference
                    // type.
                    return Localization.GetLocaleString(20312);
                }

                // Return the name.
                public new string Name { get { return name; } }

                // Return the Full Name.
                public new string FullName { get { return fullName; } }

                // Return the Guid String.
                public new string GuidString { get { return guidstring; } }

                // Return the Guid.
                public new Guid Guid { get { return guid; } }

                // Return the ordinal.
                public new long Ordinal { get { return ordinal; } }

                // Return the ParentID.
                public new Guid ParentID { get { return parentID; } }

                // Return the Parent.
                public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                // Return can name be localized.
                public new string ResourceID { get { return resourceID; } }

                /// <summary>
                /// Return true if this 
                /// has t as an ancestor.
                /// </summary>
                /// <param name="t">the type</param>
                /// <returns>true if this is a t</returns>
                public new bool IsA(Type t)
                {
                    // The ancestry is written out by hand because the class derives from
                    // MasterType. Only this type and Permission return true; null does not.
                    if (t == typeof(Types.Permission.ResolveException) ||
                        t == typeof(Types.Permission))
                    {
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Return a list of the leaf subtypes.
                /// </summary>
                public static new System.Collections.ArrayList GetLeafSubtypes()
                {
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    // A new object on each call, not instance; compare leaves by Guid.
                    list.Add(new Types.Permission.ResolveException());
                    return list;
                }

                /// <summary>
                /// Return the leaf subtypes.
                /// </summary>
                public new System.Collections.ArrayList Leaves
                {
                    get
                    {
                        return GetLeafSubtypes();
                    }
                }

                /// <summary>
                /// Return a list of the children.
                /// </summary>
                public static new System.Collections.ArrayList GetChildren()
                {
                    // Always empty and never null.
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    return list;
                }

                // Return the immediate children.
                public new System.Collections.ArrayList Children
                {
                    get
                    {
                        return GetChildren();
                    }
                }
            }

            /// <summary>
            /// Specific - type RestoreDatabase
            /// Restore Database
            /// </summary>
            public class RestoreDatabase : MasterType
            {
                /// <summary>
                /// the short type name
                /// </summary>
                public const string name = "RestoreDatabase";

                /// <summary>
                /// the fully qualified name
                /// </summary>
                public const string fullName = "Types.Permission.RestoreDatabase";

                /// <summary>
                /// the unique guid string
                /// </summary>
                public const string guidstring = "a0f19f54-1bc0-4ace-9581-6f391ca68d7f";

                /// <summary>
                /// the ordinal value
                /// </summary>
                public const long ordinal = 1;

                /// <summary>
                /// Must match the 20313 passed to GetLocaleString in toString(). The static-field
                /// order and ordinal notes on EditEmployees apply here too.
                /// </summary>
                public new const string resourceID = "20313";

                /// <summary>
                /// The singleton instance
                /// </summary>
                public static RestoreDatabase instance = new RestoreDatabase();

                /// <summary>
                /// the Guid for this instance
	            /// </summary>
	            public readonly static Guid guid = new Guid(guidstring);

                /// <summary>
                /// the Guid for the parent of this instance
	            /// </summary>
	            public readonly static Guid parentID = new Guid("d12ae7c7-13a2-469e-8a45-1ef0a84b375a");

                /// <summary>
                /// Constructor
                /// </summary>
                private RestoreDatabase() { }

                /// <summary>
                /// string method.
                /// Return the localized name.
                /// </summary>
                /// <returns>the name</returns>
                public override string ToString() { return toString(); }

                /// <summary>
                /// get the name
                /// </summary>
                public static new string toString()
                {
                    // Looked up on each call, and ToString() routes here through any reference
                    // type.
                    return Localization.GetLocaleString(20313);
                }

                // Return the name.
                public new string Name { get { return name; } }

                // Return the Full Name.
                public new string FullName { get { return fullName; } }

                // Return the Guid String.
                public new string GuidString { get { return guidstring; } }

                // Return the Guid.
                public new Guid Guid { get { return guid; } }

                // Return the ordinal.
                public new long Ordinal { get { return ordinal; } }

                // Return the ParentID.
                public new Guid ParentID { get { return parentID; } }

                // Return the Parent.
                public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                // Return can name be localized.
                public new string ResourceID { get { return resourceID; } }

                /// <summary>
                /// Return true if this 
                /// has t as an ancestor.
                /// </summary>
                /// <param name="t">the type</param>
                /// <returns>true if this is a t</returns>
                public new bool IsA(Type t)
                {
                    // The ancestry is written out by hand because the class derives from
                    // MasterType. Only this type and Permission return true; null does not.
                    if (t == typeof(Types.Permission.RestoreDatabase) ||
                        t == typeof(Types.Permission))
                    {
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Return a list of the leaf subtypes.
                /// </summary>
                public static new System.Collections.ArrayList GetLeafSubtypes()
                {
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    // A new object on each call, not instance; compare leaves by Guid.
                    list.Add(new Types.Permission.RestoreDatabase());
                    return list;
                }

                /// <summary>
                /// Return the leaf subtypes.
                /// </summary>
                public new System.Collections.ArrayList Leaves
                {
                    get
                    {
                        return GetLeafSubtypes();
                    }
                }

                /// <summary>
                /// Return a list of the children.
                /// </summary>
                public static new System.Collections.ArrayList GetChildren()
                {
                    // Always empty and never null.
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    return list;
                }

                // Return the immediate children.
                public new System.Collections.ArrayList Children
                {
                    get
                    {
                        return GetChildren();
                    }
                }
            }

            /// <summary>
            /// Specific - type RunProductUpdates
            /// Run Product Updates
            /// </summary>
            public class RunProductUpdates : MasterType
            {
                /// <summary>
                /// the short type name
                /// </summary>
                public const string name = "RunProductUpdates";

                /// <summary>
                /// the fully qualified name
                /// </summary>
                public const string fullName = "Types.Permission.RunProductUpdates";

                /// <summary>
                /// the unique guid string
                /// </summary>
                public const string guidstring = "c1ac22c0-231b-483c-a8ab-3532af7b2602";

                /// <summary>
                /// the ordinal value
                /// </summary>
                public const long ordinal = 1;

                /// <summary>
                /// Must match the 20314 passed to GetLocaleString in toString(). The static-field
                /// order and ordinal notes on EditEmployees apply here too.
                /// </summary>
                public new const string resourceID = "20314";

                /// <summary>
                /// The singleton instance
                /// </summary>
                public static RunProductUpdates instance = new RunProductUpdates();

                /// <summary>
                /// the Guid for this instance
	            /// </summary>
	            public readonly static Guid guid = new Guid(guidstring);

                /// <summary>
                /// the Guid for the parent of this instance
	            /// </summary>
	            public readonly static Guid parentID = new Guid("d12ae7c7-13a2-469e-8a45-1ef0a84b375a");

                /// <summary>
                /// Constructor
                /// </summary>
                private RunProductUpdates() { }

                /// <summary>
                /// string method.
                /// Return the localized name.
                /// </summary>
                /// <returns>the name</returns>
                public override string ToString() { return toString(); }

                /// <summary>
                /// get the name
                /// </summary>
                public static new string toString()
                {
                    // Looked up on each call, and ToString() routes here through any reference
                    // type.
                    return Localization.GetLocaleString(20314);
                }

                // Return the name.
                public new string Name { get { return name; } }

                // Return the Full Name.
                public new string FullName { get { return fullName; } }

                // Return the Guid String.
                public new string GuidString { get { return guidstring; } }

                // Return the Guid.
                public new Guid Guid { get { return guid; } }

                // Return the ordinal.
                public new long Ordinal { get { return ordinal; } }

                // Return the ParentID.
                public new Guid ParentID { get { return parentID; } }

                // Return the Parent.
                public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                // Return can name be localized.
                public new string ResourceID { get { return resourceID; } }

                /// <summary>
                /// Return true if this 
                /// has t as an ancestor.
                /// </summary>
                /// <param name="t">the type</param>
                /// <returns>true if this is a t</returns>
                public new bool IsA(Type t)
                {
                    // The ancestry is written out by hand because the class derives from
                    // MasterType. Only this type and Permission return true; null does not.
                    if (t == typeof(Types.Permission.RunProductUpdates) ||
                        t == typeof(Types.Permission))
                    {
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Return a list of the leaf subtypes.
                /// </summary>
                public static new System.Collections.ArrayList GetLeafSubtypes()
                {
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    // A new object on each call, not instance; compare leaves by Guid.
                    list.Add(new Types.Permission.RunProductUpdates());
                    return list;
                }

                /// <summary>
                /// Return the leaf subtypes.
                /// </summary>
                public new System.Collections.ArrayList Leaves
                {
                    get
                    {
                        return GetLeafSubtypes();
                    }
                }

                /// <summary>
                /// Return a list of the children.
                /// </summary>
                public static new System.Collections.ArrayList GetChildren()
                {
                    // Always empty and never null.
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    return list;
                }

                // Return the immediate children.
                public new System.Collections.ArrayList Children
                {
                    get
                    {
                        return GetChildren();
                    }
                }
            }

            /// <summary>
            /// Specific - type ViewAdmin
            /// Can View Administration
            /// </summary>
            public class ViewAdmin : MasterType
            {
                /// <summary>
                /// the short type name
                /// </summary>
                public const string name = "ViewAdmin";

                /// <summary>
                /// the fully qualified name
                /// </summary>
                public const string fullName = "Types.Permission.ViewAdmin";

                /// <summary>
                /// the unique guid string
                /// </summary>
                public const string guidstring = "4a7be9d1-04c1-4d23-a5f6-3788be85f065";

                /// <summary>
                /// the ordinal value
                /// </summary>
                public const long ordinal = 1;

                /// <summary>
                /// The value here is 20317, not 20315. Resource ids in this file are not
                /// consecutive, so read each one from its own class rather than working it out from
                /// the class's position.
                /// </summary>
                public new const string resourceID = "20317";

                /// <summary>
                /// The singleton instance
                /// </summary>
                public static ViewAdmin instance = new ViewAdmin();

                /// <summary>
                /// the Guid for this instance
	            /// </summary>
	            public readonly static Guid guid = new Guid(guidstring);

                /// <summary>
                /// the Guid for the parent of this instance
	            /// </summary>
	            public readonly static Guid parentID = new Guid("d12ae7c7-13a2-469e-8a45-1ef0a84b375a");

                /// <summary>
                /// Constructor
                /// </summary>
                private ViewAdmin() { }

                /// <summary>
                /// string method.
                /// Return the localized name.
                /// </summary>
                /// <returns>the name</returns>
                public override string ToString() { return toString(); }

                /// <summary>
                /// get the name
                /// </summary>
                public static new string toString()
                {
                    // Must stay the same number as resourceID above. ToString() routes here
                    // through any reference type.
                    return Localization.GetLocaleString(20317);
                }

                // Return the name.
                public new string Name { get { return name; } }

                // Return the Full Name.
                public new string FullName { get { return fullName; } }

                // Return the Guid String.
                public new string GuidString { get { return guidstring; } }

                // Return the Guid.
                public new Guid Guid { get { return guid; } }

                // Return the ordinal.
                public new long Ordinal { get { return ordinal; } }

                // Return the ParentID.
                public new Guid ParentID { get { return parentID; } }

                // Return the Parent.
                public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

                // Return can name be localized.
                public new string ResourceID { get { return resourceID; } }

                /// <summary>
                /// Return true if this 
                /// has t as an ancestor.
                /// </summary>
                /// <param name="t">the type</param>
                /// <returns>true if this is a t</returns>
                public new bool IsA(Type t)
                {
                    // The ancestry is written out by hand because the class derives from
                    // MasterType. Only this type and Permission return true; null does not.
                    if (t == typeof(Types.Permission.ViewAdmin) ||
                        t == typeof(Types.Permission))
                    {
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Return a list of the leaf subtypes.
                /// </summary>
                public static new System.Collections.ArrayList GetLeafSubtypes()
                {
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    // A new object on each call, not instance; compare leaves by Guid.
                    list.Add(new Types.Permission.ViewAdmin());
                    return list;
                }

                /// <summary>
                /// Return the leaf subtypes.
                /// </summary>
                public new System.Collections.ArrayList Leaves
                {
                    get
                    {
                        return GetLeafSubtypes();
                    }
                }

                /// <summary>
                /// Return a list of the children.
                /// </summary>
                public static new System.Collections.ArrayList GetChildren()
                {
                    // Always empty and never null.
                    System.Collections.ArrayList list
                        = new System.Collections.ArrayList();
                    return list;
                }

                // Return the immediate children.
                public new System.Collections.ArrayList Children
                {
                    get
                    {
                        return GetChildren();
                    }
                }
            }
        }

        /// <summary>
        /// Anonymous? - type Product
        /// Product
        /// </summary>
        public partial class Product : MasterType
        {
            /// <summary>
            /// the short type name
            /// </summary>
            public const string name = "Product";

            /// <summary>
            /// the fully qualified name
            /// </summary>
            public const string fullName = "Types.Product";

            /// <summary>
            /// the unique guid string
            /// </summary>
            public const string guidstring = "a719e58b-4046-4aff-95ee-69a961f6667f";

            /// <summary>
            /// the ordinal value
            /// </summary>
            public const long ordinal = 1;

            /// <summary>
            /// Must match the 7031 passed to GetLocaleString in toString(). The private constructor
            /// below keeps other code from creating a Product with new.
            /// </summary>
            public new const string resourceID = "7031";

            /// <summary>
            /// Constructor
            /// </summary>
            private Product() { }

            /// <summary>
            /// string method.
            /// Return the localized name.
            /// </summary>
            /// <returns>the name</returns>
            public override string ToString() { return toString(); }

            /// <summary>
            /// get the name
            /// </summary>
            public static new string toString()
            {
                // Looked up on each call. ToString() routes here through any reference type, while
                // the members declared with new below are reached only through a Product
                // reference.
                return Localization.GetLocaleString(7031);
            }

            // Return the name.
            public new string Name { get { return name; } }

            // Return the Full Name.
            public new string FullName { get { return fullName; } }

            // Return the Guid String.
            public new string GuidString { get { return guidstring; } }

            // Return the Guid.
            public new Guid Guid { get { return guid; } }

            // Return the ordinal.
            public new long Ordinal { get { return ordinal; } }

            // Return the ParentID.
            public new Guid ParentID { get { return parentID; } }

            // Return the Parent.
            public new MasterType Parent { get { return Types.TypeFromID(parentID.ToString()); } }

            // Return can name be localized.
            public new string ResourceID { get { return resourceID; } }

            /// <summary>
            /// Return true if this 
            /// has t as an ancestor.
            /// </summary>
            /// <param name="t">the type</param>
            /// <returns>true if this is a t</returns>
            public new bool IsA(Type t)
            {
                // Only Types.Product itself counts; unlike the permissions, no second ancestor is
                // listed. MasterType, every permission type and a null t all return false.
                if (t == typeof(Types.Product))
                {
                    return true;
                }
                // Reached for every type but Types.Product, including each permission.
                return false;
            }
        }
	}
}
