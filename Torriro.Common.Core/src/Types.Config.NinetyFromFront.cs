using System;
using System.Collections;
using Torriro;

namespace Torriro.Common.Core
{
	/// <summary>
	/// Auto-Generated class for object type handling
	/// </summary>
	public abstract partial class Types
	{
		/// <summary>
		/// Collection of types subordinate to 'Config'
		/// </summary>
		public partial class Config : MasterType
		{
			/// <summary>
			/// Collection of types subordinate to 'Config.Ninety'
			/// </summary>
			public partial class Ninety : MasterType
			{
				/// <summary>
				/// Collection of types subordinate to 'Config.Ninety.NormalBevelFromFront'
				/// </summary>
				public partial class NormalBevelFromFront : MasterType
				{
					/// <summary>
					/// Singleton instance of type 'Types.Config.Ninety.NormalBevelFromFront'
					/// </summary>
					public static NormalBevelFromFront instance = new NormalBevelFromFront();

					/// <summary>
					/// Guid of type 'Types.Config.Ninety.NormalBevelFromFront'
					/// </summary>
					public static readonly Guid guid = new Guid("a1fe3716-ca65-4ee1-bc15-f7a134f843ad");

					/// <summary>
					/// ParentID of type 'Types.Config.Ninety.NormalBevelFromFront'
					/// </summary>
					public static readonly Guid parentID = new Guid("9bd6dc0b-8dca-4897-8ee7-d772d4469789");
									
					/// <summary>
					/// Does this type inherit from type 't'?
					/// </summary>
					/// <param name="t">Type to check </param>
					/// <returns>True if instance of this type as type 't'..</returns>
					public bool IsA(Type t)
					{
						// Exact Type equality, not inheritance: true only for this type and the
						// two ancestors named, so checking against MasterType or any other type
						// returns false.
						return  t == typeof(Types.Config.Ninety.NormalBevelFromFront) || t == typeof(Types.Config.Ninety) || t == typeof(Types.Config);
					}
					
					/// <summary>
					/// Find leaf subtypes
					/// </summary>
					/// <returns></returns>
					public static ArrayList GetLeafSubtypes()
					{
						// Holds the shared singleton instances in ordinal order 0 to 5. Because
						// every child is a leaf, this list equals GetChildren. A new ArrayList is
						// built on each call, so callers may change it without affecting anyone
						// else.
						return new ArrayList{Types.Config.Ninety.NormalBevelFromFront.ExteriorBackup.instance, Types.Config.Ninety.NormalBevelFromFront.ExteriorOvercut.instance, Types.Config.Ninety.NormalBevelFromFront.InteriorBackup.instance, Types.Config.Ninety.NormalBevelFromFront.InteriorOvercut.instance, Types.Config.Ninety.NormalBevelFromFront.OpeningAdjustment.instance, Types.Config.Ninety.NormalBevelFromFront.Rotation.instance};
					}

					/// <summary>
					/// Collection of type leaves
					/// </summary>
					public ArrayList Leaves
					{
						get
						{
							// Builds a new list on every read, so two reads never return the same
							// ArrayList object.
							return GetLeafSubtypes();
						}
					}

					/// <returns></returns>
					public static ArrayList GetChildren()
					{
						// Must list the same children as GetLeafSubtypes while no child has
						// children of its own. Keep the order matching each child's ordinal.
						return new ArrayList{Types.Config.Ninety.NormalBevelFromFront.ExteriorBackup.instance, Types.Config.Ninety.NormalBevelFromFront.ExteriorOvercut.instance, Types.Config.Ninety.NormalBevelFromFront.InteriorBackup.instance, Types.Config.Ninety.NormalBevelFromFront.InteriorOvercut.instance, Types.Config.Ninety.NormalBevelFromFront.OpeningAdjustment.instance, Types.Config.Ninety.NormalBevelFromFront.Rotation.instance};
					}

					/// <summary>
					/// Collection of direct subtypes
					/// </summary>
					public ArrayList Children
					{
						get
						{
							// Builds a new list on every read.
							return GetChildren();
						}
					}


					/// <summary>
					/// Collection of types subordinate to 'Config.Ninety.NormalBevelFromFront'
					/// </summary>
					public class ExteriorBackup : MasterType
					{
						/// <summary>
						/// Short name string
						/// </summary>
						public const string name = "ExteriorBackup";
														
						/// <summary>
						/// Full name string
						/// </summary>
						public const string fullName = "Types.Config.Ninety.NormalBevelFromFront.ExteriorBackup";
						
						/// <summary>
						/// Type guid sting
						/// </summary>
						public const string guidstring = "f30687f7-47b7-4981-bfe7-0d8226f70eb0";
											
						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public const Int64 ordinal = 0;

						/// <summary>
						/// Singleton instance of type 'Types.Config.Ninety.NormalBevelFromFront.ExteriorBackup'
						/// </summary>
						public static ExteriorBackup instance = new ExteriorBackup();

						/// <summary>
						/// Guid of type 'Types.Config.Ninety.NormalBevelFromFront.ExteriorBackup'
						/// </summary>
						public static readonly Guid guid = new Guid("f30687f7-47b7-4981-bfe7-0d8226f70eb0");

						/// <summary>
						/// ResourceID of type 'Types.Config.Ninety.NormalBevelFromFront.ExteriorBackup'
						/// </summary>
						public const string resourceID  = "20067";

						/// <summary>
						/// Private constructor
						/// </summary>
						private ExteriorBackup()
						{
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public override string ToString()
						{
							// Delegates to the static version, so the text follows the locale in
							// force at the time of the call rather than a cached value.
							return toString();
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public static string toString()
						{
							// Parses the resource string on each call. For example, "20067"
							// becomes 20067. A non-numeric resourceID would throw here, not when
							// the type is loaded.
							return Localization.GetLocaleString(Convert.ToInt32(resourceID));
						}

						/// <summary>
						/// Short name sting for 'name' in interface MasterType
						/// </summary>
						public string Name
						{
							get 
							{
								return name;
							}
						}

						/// <summary>
						/// Full name string for 'FullName' in interface MasterType
						/// </summary>
						public string FullName
						{
							get 
							{
								return fullName;
							}
						}
						
						/// <summary>
						/// Full name string for 'GuidString' in interface MasterType
						/// </summary>
						public string GuidString
						{
							get 
							{
								return guidstring;
							}
						}

						/// <summary>
						/// Guid for 'Guid' in interface MasterType
						/// </summary>
						public Guid Guid
						{
							get 
							{
								return guid;
							}
						}

						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public Int64 Ordinal
						{
							get 
							{
								return ordinal;
							}
						}


						/// <summary>
						/// ParentID of type 'Types.Config.Ninety.NormalBevelFromFront.ExteriorBackup'
						/// </summary>
						public static readonly Guid parentID = new Guid("a1fe3716-ca65-4ee1-bc15-f7a134f843ad");
						/// <summary>
						/// ParentID for 'ParentID' in interface MasterType
						/// </summary>
						public Guid ParentID
						{
							get 
							{
								return parentID;
							}
						}

						/// <summary>
						/// Parent for 'Parent' in interface MasterType
						/// </summary>
						public MasterType Parent
						{
							get 
							{
								// Looks the parent up through its string form on every read.
								// Guid.ToString() gives the lowercase hyphenated form, for example
								// "a1fe3716-ca65-4ee1-bc15-f7a134f843ad".
								return Types.TypeFromID(parentID.ToString());
							}
						}

						/// <summary>
						/// ResourceID for 'ResourceID' in interface MasterType
						/// </summary>
						public string ResourceID
						{
							get 
							{
								return resourceID;
							}
						}
						
						/// <summary>
						/// Does this type inherit from type 't'?
						/// </summary>
						/// <param name="t">Type to check </param>
						/// <returns>True if instance of this type as type 't'..</returns>
						public bool IsA(Type t)
						{
							// Lists the full chain up to Config. A new level in the hierarchy must
							// be added here by hand, since no inheritance check takes place.
							return  t == typeof(Types.Config.Ninety.NormalBevelFromFront.ExteriorBackup) || t == typeof(Types.Config.Ninety.NormalBevelFromFront) || t == typeof(Types.Config.Ninety) || t == typeof(Types.Config);
						}
						
						/// <summary>
						/// Find leaf subtypes
						/// </summary>
						/// <returns></returns>
						public static ArrayList GetLeafSubtypes()
						{
							// A leaf is its own only leaf. This builds a fresh instance rather
							// than returning the singleton, so comparing by reference against
							// instance gives false.
							return new ArrayList{new ExteriorBackup()};
						}

						/// <summary>
						/// Collection of type leaves
						/// </summary>
						public ArrayList Leaves
						{
							get
							{
								return GetLeafSubtypes();
							}
						}

						/// <returns></returns>
						public static ArrayList GetChildren()
						{
							// Leaves have no children. The result is empty and never null, so
							// callers can iterate it without a check.
							return new ArrayList();
						}

						/// <summary>
						/// Collection of direct subtypes
						/// </summary>
						public ArrayList Children
						{
							get
							{
								return GetChildren();
							}
						}

					}

					/// <summary>
					/// Collection of types subordinate to 'Config.Ninety.NormalBevelFromFront'
					/// </summary>
					public class ExteriorOvercut : MasterType
					{
						/// <summary>
						/// Short name string
						/// </summary>
						public const string name = "ExteriorOvercut";
														
						/// <summary>
						/// Full name string
						/// </summary>
						public const string fullName = "Types.Config.Ninety.NormalBevelFromFront.ExteriorOvercut";
						
						/// <summary>
						/// Type guid sting
						/// </summary>
						public const string guidstring = "a351381e-7867-4231-a53d-e9fb46bd57c3";
											
						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public const Int64 ordinal = 1;

						/// <summary>
						/// Singleton instance of type 'Types.Config.Ninety.NormalBevelFromFront.ExteriorOvercut'
						/// </summary>
						public static ExteriorOvercut instance = new ExteriorOvercut();

						/// <summary>
						/// Guid of type 'Types.Config.Ninety.NormalBevelFromFront.ExteriorOvercut'
						/// </summary>
						public static readonly Guid guid = new Guid("a351381e-7867-4231-a53d-e9fb46bd57c3");

						/// <summary>
						/// ResourceID of type 'Types.Config.Ninety.NormalBevelFromFront.ExteriorOvercut'
						/// </summary>
						public const string resourceID  = "20068";

						/// <summary>
						/// Private constructor
						/// </summary>
						private ExteriorOvercut()
						{
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public override string ToString()
						{
							// Same locale-at-call-time rule as the other leaves.
							return toString();
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public static string toString()
						{
							// "20068" parses to 20068.
							return Localization.GetLocaleString(Convert.ToInt32(resourceID));
						}

						/// <summary>
						/// Short name sting for 'name' in interface MasterType
						/// </summary>
						public string Name
						{
							get 
							{
								return name;
							}
						}

						/// <summary>
						/// Full name string for 'FullName' in interface MasterType
						/// </summary>
						public string FullName
						{
							get 
							{
								return fullName;
							}
						}
						
						/// <summary>
						/// Full name string for 'GuidString' in interface MasterType
						/// </summary>
						public string GuidString
						{
							get 
							{
								return guidstring;
							}
						}

						/// <summary>
						/// Guid for 'Guid' in interface MasterType
						/// </summary>
						public Guid Guid
						{
							get 
							{
								return guid;
							}
						}

						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public Int64 Ordinal
						{
							get 
							{
								return ordinal;
							}
						}


						/// <summary>
						/// ParentID of type 'Types.Config.Ninety.NormalBevelFromFront.ExteriorOvercut'
						/// </summary>
						public static readonly Guid parentID = new Guid("a1fe3716-ca65-4ee1-bc15-f7a134f843ad");
						/// <summary>
						/// ParentID for 'ParentID' in interface MasterType
						/// </summary>
						public Guid ParentID
						{
							get 
							{
								return parentID;
							}
						}

						/// <summary>
						/// Parent for 'Parent' in interface MasterType
						/// </summary>
						public MasterType Parent
						{
							get 
							{
								// Resolved anew on every read.
								return Types.TypeFromID(parentID.ToString());
							}
						}

						/// <summary>
						/// ResourceID for 'ResourceID' in interface MasterType
						/// </summary>
						public string ResourceID
						{
							get 
							{
								return resourceID;
							}
						}
						
						/// <summary>
						/// Does this type inherit from type 't'?
						/// </summary>
						/// <param name="t">Type to check </param>
						/// <returns>True if instance of this type as type 't'..</returns>
						public bool IsA(Type t)
						{
							// Exact Type match against the named chain only.
							return  t == typeof(Types.Config.Ninety.NormalBevelFromFront.ExteriorOvercut) || t == typeof(Types.Config.Ninety.NormalBevelFromFront) || t == typeof(Types.Config.Ninety) || t == typeof(Types.Config);
						}
						
						/// <summary>
						/// Find leaf subtypes
						/// </summary>
						/// <returns></returns>
						public static ArrayList GetLeafSubtypes()
						{
							// A new instance, not the singleton.
							return new ArrayList{new ExteriorOvercut()};
						}

						/// <summary>
						/// Collection of type leaves
						/// </summary>
						public ArrayList Leaves
						{
							get
							{
								return GetLeafSubtypes();
							}
						}

						/// <returns></returns>
						public static ArrayList GetChildren()
						{
							// Empty, never null.
							return new ArrayList();
						}

						/// <summary>
						/// Collection of direct subtypes
						/// </summary>
						public ArrayList Children
						{
							get
							{
								return GetChildren();
							}
						}

					}

					/// <summary>
					/// Collection of types subordinate to 'Config.Ninety.NormalBevelFromFront'
					/// </summary>
					public class InteriorBackup : MasterType
					{
						/// <summary>
						/// Short name string
						/// </summary>
						public const string name = "InteriorBackup";
														
						/// <summary>
						/// Full name string
						/// </summary>
						public const string fullName = "Types.Config.Ninety.NormalBevelFromFront.InteriorBackup";
						
						/// <summary>
						/// Type guid sting
						/// </summary>
						public const string guidstring = "43fd538b-d912-4740-923a-b789c8d7e805";
											
						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public const Int64 ordinal = 2;

						/// <summary>
						/// Singleton instance of type 'Types.Config.Ninety.NormalBevelFromFront.InteriorBackup'
						/// </summary>
						public static InteriorBackup instance = new InteriorBackup();

						/// <summary>
						/// Guid of type 'Types.Config.Ninety.NormalBevelFromFront.InteriorBackup'
						/// </summary>
						public static readonly Guid guid = new Guid("43fd538b-d912-4740-923a-b789c8d7e805");

						/// <summary>
						/// ResourceID of type 'Types.Config.Ninety.NormalBevelFromFront.InteriorBackup'
						/// </summary>
						public const string resourceID  = "20069";

						/// <summary>
						/// Private constructor
						/// </summary>
						private InteriorBackup()
						{
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public override string ToString()
						{
							return toString();
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public static string toString()
						{
							// "20069" parses to 20069.
							return Localization.GetLocaleString(Convert.ToInt32(resourceID));
						}

						/// <summary>
						/// Short name sting for 'name' in interface MasterType
						/// </summary>
						public string Name
						{
							get 
							{
								return name;
							}
						}

						/// <summary>
						/// Full name string for 'FullName' in interface MasterType
						/// </summary>
						public string FullName
						{
							get 
							{
								return fullName;
							}
						}
						
						/// <summary>
						/// Full name string for 'GuidString' in interface MasterType
						/// </summary>
						public string GuidString
						{
							get 
							{
								return guidstring;
							}
						}

						/// <summary>
						/// Guid for 'Guid' in interface MasterType
						/// </summary>
						public Guid Guid
						{
							get 
							{
								return guid;
							}
						}

						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public Int64 Ordinal
						{
							get 
							{
								return ordinal;
							}
						}


						/// <summary>
						/// ParentID of type 'Types.Config.Ninety.NormalBevelFromFront.InteriorBackup'
						/// </summary>
						public static readonly Guid parentID = new Guid("a1fe3716-ca65-4ee1-bc15-f7a134f843ad");
						/// <summary>
						/// ParentID for 'ParentID' in interface MasterType
						/// </summary>
						public Guid ParentID
						{
							get 
							{
								return parentID;
							}
						}

						/// <summary>
						/// Parent for 'Parent' in interface MasterType
						/// </summary>
						public MasterType Parent
						{
							get 
							{
								return Types.TypeFromID(parentID.ToString());
							}
						}

						/// <summary>
						/// ResourceID for 'ResourceID' in interface MasterType
						/// </summary>
						public string ResourceID
						{
							get 
							{
								return resourceID;
							}
						}
						
						/// <summary>
						/// Does this type inherit from type 't'?
						/// </summary>
						/// <param name="t">Type to check </param>
						/// <returns>True if instance of this type as type 't'..</returns>
						public bool IsA(Type t)
						{
							// Exact Type match against the named chain only.
							return  t == typeof(Types.Config.Ninety.NormalBevelFromFront.InteriorBackup) || t == typeof(Types.Config.Ninety.NormalBevelFromFront) || t == typeof(Types.Config.Ninety) || t == typeof(Types.Config);
						}
						
						/// <summary>
						/// Find leaf subtypes
						/// </summary>
						/// <returns></returns>
						public static ArrayList GetLeafSubtypes()
						{
							// A new instance, not the singleton.
							return new ArrayList{new InteriorBackup()};
						}

						/// <summary>
						/// Collection of type leaves
						/// </summary>
						public ArrayList Leaves
						{
							get
							{
								return GetLeafSubtypes();
							}
						}

						/// <returns></returns>
						public static ArrayList GetChildren()
						{
							// Empty, never null.
							return new ArrayList();
						}

						/// <summary>
						/// Collection of direct subtypes
						/// </summary>
						public ArrayList Children
						{
							get
							{
								return GetChildren();
							}
						}

					}

					/// <summary>
					/// Collection of types subordinate to 'Config.Ninety.NormalBevelFromFront'
					/// </summary>
					public class InteriorOvercut : MasterType
					{
						/// <summary>
						/// Short name string
						/// </summary>
						public const string name = "InteriorOvercut";
														
						/// <summary>
						/// Full name string
						/// </summary>
						public const string fullName = "Types.Config.Ninety.NormalBevelFromFront.InteriorOvercut";
						
						/// <summary>
						/// Type guid sting
						/// </summary>
						public const string guidstring = "a6e697d4-c30d-4114-a18f-5a045d716252";
											
						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public const Int64 ordinal = 3;

						/// <summary>
						/// Singleton instance of type 'Types.Config.Ninety.NormalBevelFromFront.InteriorOvercut'
						/// </summary>
						public static InteriorOvercut instance = new InteriorOvercut();

						/// <summary>
						/// Guid of type 'Types.Config.Ninety.NormalBevelFromFront.InteriorOvercut'
						/// </summary>
						public static readonly Guid guid = new Guid("a6e697d4-c30d-4114-a18f-5a045d716252");

						/// <summary>
						/// ResourceID of type 'Types.Config.Ninety.NormalBevelFromFront.InteriorOvercut'
						/// </summary>
						public const string resourceID  = "20070";

						/// <summary>
						/// Private constructor
						/// </summary>
						private InteriorOvercut()
						{
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public override string ToString()
						{
							return toString();
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public static string toString()
						{
							// "20070" parses to 20070.
							return Localization.GetLocaleString(Convert.ToInt32(resourceID));
						}

						/// <summary>
						/// Short name sting for 'name' in interface MasterType
						/// </summary>
						public string Name
						{
							get 
							{
								return name;
							}
						}

						/// <summary>
						/// Full name string for 'FullName' in interface MasterType
						/// </summary>
						public string FullName
						{
							get 
							{
								return fullName;
							}
						}
						
						/// <summary>
						/// Full name string for 'GuidString' in interface MasterType
						/// </summary>
						public string GuidString
						{
							get 
							{
								return guidstring;
							}
						}

						/// <summary>
						/// Guid for 'Guid' in interface MasterType
						/// </summary>
						public Guid Guid
						{
							get 
							{
								return guid;
							}
						}

						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public Int64 Ordinal
						{
							get 
							{
								return ordinal;
							}
						}


						/// <summary>
						/// ParentID of type 'Types.Config.Ninety.NormalBevelFromFront.InteriorOvercut'
						/// </summary>
						public static readonly Guid parentID = new Guid("a1fe3716-ca65-4ee1-bc15-f7a134f843ad");
						/// <summary>
						/// ParentID for 'ParentID' in interface MasterType
						/// </summary>
						public Guid ParentID
						{
							get 
							{
								return parentID;
							}
						}

						/// <summary>
						/// Parent for 'Parent' in interface MasterType
						/// </summary>
						public MasterType Parent
						{
							get 
							{
								return Types.TypeFromID(parentID.ToString());
							}
						}

						/// <summary>
						/// ResourceID for 'ResourceID' in interface MasterType
						/// </summary>
						public string ResourceID
						{
							get 
							{
								return resourceID;
							}
						}
						
						/// <summary>
						/// Does this type inherit from type 't'?
						/// </summary>
						/// <param name="t">Type to check </param>
						/// <returns>True if instance of this type as type 't'..</returns>
						public bool IsA(Type t)
						{
							// Exact Type match against the named chain only.
							return  t == typeof(Types.Config.Ninety.NormalBevelFromFront.InteriorOvercut) || t == typeof(Types.Config.Ninety.NormalBevelFromFront) || t == typeof(Types.Config.Ninety) || t == typeof(Types.Config);
						}
						
						/// <summary>
						/// Find leaf subtypes
						/// </summary>
						/// <returns></returns>
						public static ArrayList GetLeafSubtypes()
						{
							// A new instance, not the singleton.
							return new ArrayList{new InteriorOvercut()};
						}

						/// <summary>
						/// Collection of type leaves
						/// </summary>
						public ArrayList Leaves
						{
							get
							{
								return GetLeafSubtypes();
							}
						}

						/// <returns></returns>
						public static ArrayList GetChildren()
						{
							// Empty, never null.
							return new ArrayList();
						}

						/// <summary>
						/// Collection of direct subtypes
						/// </summary>
						public ArrayList Children
						{
							get
							{
								return GetChildren();
							}
						}

					}

					/// <summary>
					/// Collection of types subordinate to 'Config.Ninety.NormalBevelFromFront'
					/// </summary>
					public class OpeningAdjustment : MasterType
					{
						/// <summary>
						/// Short name string
						/// </summary>
						public const string name = "OpeningAdjustment";
														
						/// <summary>
						/// Full name string
						/// </summary>
						public const string fullName = "Types.Config.Ninety.NormalBevelFromFront.OpeningAdjustment";
						
						/// <summary>
						/// Type guid sting
						/// </summary>
						public const string guidstring = "85ea4bb5-15a7-4fb7-b66e-2ddd2788ca88";
											
						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public const Int64 ordinal = 4;

						/// <summary>
						/// Singleton instance of type 'Types.Config.Ninety.NormalBevelFromFront.OpeningAdjustment'
						/// </summary>
						public static OpeningAdjustment instance = new OpeningAdjustment();

						/// <summary>
						/// Guid of type 'Types.Config.Ninety.NormalBevelFromFront.OpeningAdjustment'
						/// </summary>
						public static readonly Guid guid = new Guid("85ea4bb5-15a7-4fb7-b66e-2ddd2788ca88");

						/// <summary>
						/// ResourceID of type 'Types.Config.Ninety.NormalBevelFromFront.OpeningAdjustment'
						/// </summary>
						public const string resourceID  = "20071";

						/// <summary>
						/// Private constructor
						/// </summary>
						private OpeningAdjustment()
						{
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public override string ToString()
						{
							return toString();
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public static string toString()
						{
							// "20071" parses to 20071.
							return Localization.GetLocaleString(Convert.ToInt32(resourceID));
						}

						/// <summary>
						/// Short name sting for 'name' in interface MasterType
						/// </summary>
						public string Name
						{
							get 
							{
								return name;
							}
						}

						/// <summary>
						/// Full name string for 'FullName' in interface MasterType
						/// </summary>
						public string FullName
						{
							get 
							{
								return fullName;
							}
						}
						
						/// <summary>
						/// Full name string for 'GuidString' in interface MasterType
						/// </summary>
						public string GuidString
						{
							get 
							{
								return guidstring;
							}
						}

						/// <summary>
						/// Guid for 'Guid' in interface MasterType
						/// </summary>
						public Guid Guid
						{
							get 
							{
								return guid;
							}
						}

						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public Int64 Ordinal
						{
							get 
							{
								return ordinal;
							}
						}


						/// <summary>
						/// ParentID of type 'Types.Config.Ninety.NormalBevelFromFront.OpeningAdjustment'
						/// </summary>
						public static readonly Guid parentID = new Guid("a1fe3716-ca65-4ee1-bc15-f7a134f843ad");
						/// <summary>
						/// ParentID for 'ParentID' in interface MasterType
						/// </summary>
						public Guid ParentID
						{
							get 
							{
								return parentID;
							}
						}

						/// <summary>
						/// Parent for 'Parent' in interface MasterType
						/// </summary>
						public MasterType Parent
						{
							get 
							{
								return Types.TypeFromID(parentID.ToString());
							}
						}

						/// <summary>
						/// ResourceID for 'ResourceID' in interface MasterType
						/// </summary>
						public string ResourceID
						{
							get 
							{
								return resourceID;
							}
						}
						
						/// <summary>
						/// Does this type inherit from type 't'?
						/// </summary>
						/// <param name="t">Type to check </param>
						/// <returns>True if instance of this type as type 't'..</returns>
						public bool IsA(Type t)
						{
							// Exact Type match against the named chain only.
							return  t == typeof(Types.Config.Ninety.NormalBevelFromFront.OpeningAdjustment) || t == typeof(Types.Config.Ninety.NormalBevelFromFront) || t == typeof(Types.Config.Ninety) || t == typeof(Types.Config);
						}
						
						/// <summary>
						/// Find leaf subtypes
						/// </summary>
						/// <returns></returns>
						public static ArrayList GetLeafSubtypes()
						{
							// A new instance, not the singleton.
							return new ArrayList{new OpeningAdjustment()};
						}

						/// <summary>
						/// Collection of type leaves
						/// </summary>
						public ArrayList Leaves
						{
							get
							{
								return GetLeafSubtypes();
							}
						}

						/// <returns></returns>
						public static ArrayList GetChildren()
						{
							// Empty, never null.
							return new ArrayList();
						}

						/// <summary>
						/// Collection of direct subtypes
						/// </summary>
						public ArrayList Children
						{
							get
							{
								return GetChildren();
							}
						}

					}

					/// <summary>
					/// Collection of types subordinate to 'Config.Ninety.NormalBevelFromFront'
					/// </summary>
					public class Rotation : MasterType
					{
						/// <summary>
						/// Short name string
						/// </summary>
						public const string name = "Rotation";
														
						/// <summary>
						/// Full name string
						/// </summary>
						public const string fullName = "Types.Config.Ninety.NormalBevelFromFront.Rotation";
						
						/// <summary>
						/// Type guid sting
						/// </summary>
						public const string guidstring = "f7def151-32e7-40c8-be69-d72a9a40e2fb";
											
						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public const Int64 ordinal = 5;

						/// <summary>
						/// Singleton instance of type 'Types.Config.Ninety.NormalBevelFromFront.Rotation'
						/// </summary>
						public static Rotation instance = new Rotation();

						/// <summary>
						/// Guid of type 'Types.Config.Ninety.NormalBevelFromFront.Rotation'
						/// </summary>
						public static readonly Guid guid = new Guid("f7def151-32e7-40c8-be69-d72a9a40e2fb");

						/// <summary>
						/// ResourceID of type 'Types.Config.Ninety.NormalBevelFromFront.Rotation'
						/// </summary>
						public const string resourceID  = "1115";

						/// <summary>
						/// Private constructor
						/// </summary>
						private Rotation()
						{
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public override string ToString()
						{
							return toString();
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public static string toString()
						{
							// "1115" parses to 1115. This number stands apart from the
							// neighbouring 2006x resource IDs, so it should not be renumbered to
							// match them.
							return Localization.GetLocaleString(Convert.ToInt32(resourceID));
						}

						/// <summary>
						/// Short name sting for 'name' in interface MasterType
						/// </summary>
						public string Name
						{
							get 
							{
								return name;
							}
						}

						/// <summary>
						/// Full name string for 'FullName' in interface MasterType
						/// </summary>
						public string FullName
						{
							get 
							{
								return fullName;
							}
						}
						
						/// <summary>
						/// Full name string for 'GuidString' in interface MasterType
						/// </summary>
						public string GuidString
						{
							get 
							{
								return guidstring;
							}
						}

						/// <summary>
						/// Guid for 'Guid' in interface MasterType
						/// </summary>
						public Guid Guid
						{
							get 
							{
								return guid;
							}
						}

						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public Int64 Ordinal
						{
							get 
							{
								return ordinal;
							}
						}


						/// <summary>
						/// ParentID of type 'Types.Config.Ninety.NormalBevelFromFront.Rotation'
						/// </summary>
						public static readonly Guid parentID = new Guid("a1fe3716-ca65-4ee1-bc15-f7a134f843ad");
						/// <summary>
						/// ParentID for 'ParentID' in interface MasterType
						/// </summary>
						public Guid ParentID
						{
							get 
							{
								return parentID;
							}
						}

						/// <summary>
						/// Parent for 'Parent' in interface MasterType
						/// </summary>
						public MasterType Parent
						{
							get 
							{
								return Types.TypeFromID(parentID.ToString());
							}
						}

						/// <summary>
						/// ResourceID for 'ResourceID' in interface MasterType
						/// </summary>
						public string ResourceID
						{
							get 
							{
								return resourceID;
							}
						}
						
						/// <summary>
						/// Does this type inherit from type 't'?
						/// </summary>
						/// <param name="t">Type to check </param>
						/// <returns>True if instance of this type as type 't'..</returns>
						public bool IsA(Type t)
						{
							// Exact Type match against the named chain only.
							return  t == typeof(Types.Config.Ninety.NormalBevelFromFront.Rotation) || t == typeof(Types.Config.Ninety.NormalBevelFromFront) || t == typeof(Types.Config.Ninety) || t == typeof(Types.Config);
						}
						
						/// <summary>
						/// Find leaf subtypes
						/// </summary>
						/// <returns></returns>
						public static ArrayList GetLeafSubtypes()
						{
							// A new instance, not the singleton.
							return new ArrayList{new Rotation()};
						}

						/// <summary>
						/// Collection of type leaves
						/// </summary>
						public ArrayList Leaves
						{
							get
							{
								return GetLeafSubtypes();
							}
						}

						/// <returns></returns>
						public static ArrayList GetChildren()
						{
							// Empty, never null.
							return new ArrayList();
						}

						/// <summary>
						/// Collection of direct subtypes
						/// </summary>
						public ArrayList Children
						{
							get
							{
								return GetChildren();
							}
						}

					}

				}

				/// <summary>
				/// Collection of types subordinate to 'Config.Ninety'
				/// </summary>
				public partial class NormalDropFromFront : MasterType
				{
					/// <summary>
					/// Short name string
					/// </summary>
					public const string name = "NormalDropFromFront";
																	
					/// <summary>
					/// Full name string
					/// </summary>
					public const string fullName = "Types.Config.Ninety.NormalDropFromFront";
					
					/// <summary>
					/// Type guid sting
					/// </summary>
					public const string guidstring = "9fc5341e-ba5f-4c66-8e80-009e9f3cdf60";
										
					/// <summary>
					/// Ordinal
					/// The order of this item in this types parent's item collection
					/// </summary>
					public const Int64 ordinal = 4;

					/// <summary>
					/// Singleton instance of type 'Types.Config.Ninety.NormalDropFromFront'
					/// </summary>
					public static NormalDropFromFront instance = new NormalDropFromFront();

					/// <summary>
					/// Guid of type 'Types.Config.Ninety.NormalDropFromFront'
					/// </summary>
					public static readonly Guid guid = new Guid("9fc5341e-ba5f-4c66-8e80-009e9f3cdf60");

					/// <summary>
					/// ResourceID of type 'Types.Config.Ninety.NormalDropFromFront'
					/// </summary>
					public const string resourceID  = "20078";

					/// <summary>
					/// Private constructor
					/// </summary>
					private NormalDropFromFront()
					{
					}

					/// <summary>
					/// Localized name of this type
					/// </summary>
					/// <returns>Localized name of this type</returns>
					public override string ToString()
					{
						return toString();
					}

					/// <summary>
					/// Localized name of this type
					/// </summary>
					/// <returns>Localized name of this type</returns>
					public static string toString()
					{
						// "20078" parses to 20078.
						return Localization.GetLocaleString(Convert.ToInt32(resourceID));
					}

					/// <summary>
					/// Short name sting for 'name' in interface MasterType
					/// </summary>
					public string Name
					{
						get 
						{
							return name;
						}
					}

					/// <summary>
					/// Full name string for 'FullName' in interface MasterType
					/// </summary>
					public string FullName
					{
						get 
						{
							return fullName;
						}
					}
					
					/// <summary>
					/// Full name string for 'GuidString' in interface MasterType
					/// </summary>
					public string GuidString
					{
						get 
						{
							return guidstring;
						}
					}

					/// <summary>
					/// Guid for 'Guid' in interface MasterType
					/// </summary>
					public Guid Guid
					{
						get 
						{
							return guid;
						}
					}

					/// <summary>
					/// Ordinal
					/// The order of this item in this types parent's item collection
					/// </summary>
					public Int64 Ordinal
					{
						get 
						{
							return ordinal;
						}
					}


					/// <summary>
					/// ParentID of type 'Types.Config.Ninety.NormalDropFromFront'
					/// </summary>
					public static readonly Guid parentID = new Guid("9bd6dc0b-8dca-4897-8ee7-d772d4469789");
					/// <summary>
					/// ParentID for 'ParentID' in interface MasterType
					/// </summary>
					public Guid ParentID
					{
						get 
						{
							return parentID;
						}
					}

					/// <summary>
					/// Parent for 'Parent' in interface MasterType
					/// </summary>
					public MasterType Parent
					{
						get 
						{
							// Resolved anew on every read.
							return Types.TypeFromID(parentID.ToString());
						}
					}

					/// <summary>
					/// ResourceID for 'ResourceID' in interface MasterType
					/// </summary>
					public string ResourceID
					{
						get 
						{
							return resourceID;
						}
					}
					
					/// <summary>
					/// Does this type inherit from type 't'?
					/// </summary>
					/// <param name="t">Type to check </param>
					/// <returns>True if instance of this type as type 't'..</returns>
					public bool IsA(Type t)
					{
						// Exact Type match against this type, Ninety and Config only.
						return  t == typeof(Types.Config.Ninety.NormalDropFromFront) || t == typeof(Types.Config.Ninety) || t == typeof(Types.Config);
					}
					
					/// <summary>
					/// Find leaf subtypes
					/// </summary>
					/// <returns></returns>
					public static ArrayList GetLeafSubtypes()
					{
						// Holds the singleton instances of this type's own nested classes, in
						// ordinal order. These are separate classes from the same-named ones under
						// NormalBevelFromFront.
						return new ArrayList{Types.Config.Ninety.NormalDropFromFront.ExteriorBackup.instance, Types.Config.Ninety.NormalDropFromFront.ExteriorOvercut.instance, Types.Config.Ninety.NormalDropFromFront.InteriorBackup.instance, Types.Config.Ninety.NormalDropFromFront.InteriorOvercut.instance, Types.Config.Ninety.NormalDropFromFront.OpeningAdjustment.instance, Types.Config.Ninety.NormalDropFromFront.Rotation.instance};
					}

					/// <summary>
					/// Collection of type leaves
					/// </summary>
					public ArrayList Leaves
					{
						get
						{
							return GetLeafSubtypes();
						}
					}

					/// <returns></returns>
					public static ArrayList GetChildren()
					{
						// Must stay in step with GetLeafSubtypes while every child is a leaf.
						return new ArrayList{Types.Config.Ninety.NormalDropFromFront.ExteriorBackup.instance, Types.Config.Ninety.NormalDropFromFront.ExteriorOvercut.instance, Types.Config.Ninety.NormalDropFromFront.InteriorBackup.instance, Types.Config.Ninety.NormalDropFromFront.InteriorOvercut.instance, Types.Config.Ninety.NormalDropFromFront.OpeningAdjustment.instance, Types.Config.Ninety.NormalDropFromFront.Rotation.instance};
					}

					/// <summary>
					/// Collection of direct subtypes
					/// </summary>
					public ArrayList Children
					{
						get
						{
							return GetChildren();
						}
					}


					/// <summary>
					/// Collection of types subordinate to 'Config.Ninety.NormalDropFromFront'
					/// </summary>
					public class ExteriorBackup : MasterType
					{
						/// <summary>
						/// Short name string
						/// </summary>
						public const string name = "ExteriorBackup";
														
						/// <summary>
						/// Full name string
						/// </summary>
						public const string fullName = "Types.Config.Ninety.NormalDropFromFront.ExteriorBackup";
						
						/// <summary>
						/// Type guid sting
						/// </summary>
						public const string guidstring = "c39927cb-fe05-4704-870a-680d8a52b0e3";
											
						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public const Int64 ordinal = 0;

						/// <summary>
						/// Singleton instance of type 'Types.Config.Ninety.NormalDropFromFront.ExteriorBackup'
						/// </summary>
						public static ExteriorBackup instance = new ExteriorBackup();

						/// <summary>
						/// Guid of type 'Types.Config.Ninety.NormalDropFromFront.ExteriorBackup'
						/// </summary>
						public static readonly Guid guid = new Guid("c39927cb-fe05-4704-870a-680d8a52b0e3");

						/// <summary>
						/// ResourceID of type 'Types.Config.Ninety.NormalDropFromFront.ExteriorBackup'
						/// </summary>
						public const string resourceID  = "20079";

						/// <summary>
						/// Private constructor
						/// </summary>
						private ExteriorBackup()
						{
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public override string ToString()
						{
							return toString();
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public static string toString()
						{
							// "20079" parses to 20079.
							return Localization.GetLocaleString(Convert.ToInt32(resourceID));
						}

						/// <summary>
						/// Short name sting for 'name' in interface MasterType
						/// </summary>
						public string Name
						{
							get 
							{
								return name;
							}
						}

						/// <summary>
						/// Full name string for 'FullName' in interface MasterType
						/// </summary>
						public string FullName
						{
							get 
							{
								return fullName;
							}
						}
						
						/// <summary>
						/// Full name string for 'GuidString' in interface MasterType
						/// </summary>
						public string GuidString
						{
							get 
							{
								return guidstring;
							}
						}

						/// <summary>
						/// Guid for 'Guid' in interface MasterType
						/// </summary>
						public Guid Guid
						{
							get 
							{
								return guid;
							}
						}

						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public Int64 Ordinal
						{
							get 
							{
								return ordinal;
							}
						}


						/// <summary>
						/// ParentID of type 'Types.Config.Ninety.NormalDropFromFront.ExteriorBackup'
						/// </summary>
						public static readonly Guid parentID = new Guid("9fc5341e-ba5f-4c66-8e80-009e9f3cdf60");
						/// <summary>
						/// ParentID for 'ParentID' in interface MasterType
						/// </summary>
						public Guid ParentID
						{
							get 
							{
								return parentID;
							}
						}

						/// <summary>
						/// Parent for 'Parent' in interface MasterType
						/// </summary>
						public MasterType Parent
						{
							get 
							{
								// Resolved anew on every read.
								return Types.TypeFromID(parentID.ToString());
							}
						}

						/// <summary>
						/// ResourceID for 'ResourceID' in interface MasterType
						/// </summary>
						public string ResourceID
						{
							get 
							{
								return resourceID;
							}
						}
						
						/// <summary>
						/// Does this type inherit from type 't'?
						/// </summary>
						/// <param name="t">Type to check </param>
						/// <returns>True if instance of this type as type 't'..</returns>
						public bool IsA(Type t)
						{
							// Exact Type match. It names NormalDropFromFront, not
							// NormalBevelFromFront, as the direct parent.
							return  t == typeof(Types.Config.Ninety.NormalDropFromFront.ExteriorBackup) || t == typeof(Types.Config.Ninety.NormalDropFromFront) || t == typeof(Types.Config.Ninety) || t == typeof(Types.Config);
						}
						
						/// <summary>
						/// Find leaf subtypes
						/// </summary>
						/// <returns></returns>
						public static ArrayList GetLeafSubtypes()
						{
							// A new instance, not the singleton.
							return new ArrayList{new ExteriorBackup()};
						}

						/// <summary>
						/// Collection of type leaves
						/// </summary>
						public ArrayList Leaves
						{
							get
							{
								return GetLeafSubtypes();
							}
						}

						/// <returns></returns>
						public static ArrayList GetChildren()
						{
							// Empty, never null.
							return new ArrayList();
						}

						/// <summary>
						/// Collection of direct subtypes
						/// </summary>
						public ArrayList Children
						{
							get
							{
								return GetChildren();
							}
						}

					}

					/// <summary>
					/// Collection of types subordinate to 'Config.Ninety.NormalDropFromFront'
					/// </summary>
					public class ExteriorOvercut : MasterType
					{
						/// <summary>
						/// Short name string
						/// </summary>
						public const string name = "ExteriorOvercut";
														
						/// <summary>
						/// Full name string
						/// </summary>
						public const string fullName = "Types.Config.Ninety.NormalDropFromFront.ExteriorOvercut";
						
						/// <summary>
						/// Type guid sting
						/// </summary>
						public const string guidstring = "8abc7be4-26ad-449c-adad-9385e7e9fbb5";
											
						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public const Int64 ordinal = 1;

						/// <summary>
						/// Singleton instance of type 'Types.Config.Ninety.NormalDropFromFront.ExteriorOvercut'
						/// </summary>
						public static ExteriorOvercut instance = new ExteriorOvercut();

						/// <summary>
						/// Guid of type 'Types.Config.Ninety.NormalDropFromFront.ExteriorOvercut'
						/// </summary>
						public static readonly Guid guid = new Guid("8abc7be4-26ad-449c-adad-9385e7e9fbb5");

						/// <summary>
						/// ResourceID of type 'Types.Config.Ninety.NormalDropFromFront.ExteriorOvercut'
						/// </summary>
						public const string resourceID  = "20080";

						/// <summary>
						/// Private constructor
						/// </summary>
						private ExteriorOvercut()
						{
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public override string ToString()
						{
							return toString();
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public static string toString()
						{
							// "20080" parses to 20080.
							return Localization.GetLocaleString(Convert.ToInt32(resourceID));
						}

						/// <summary>
						/// Short name sting for 'name' in interface MasterType
						/// </summary>
						public string Name
						{
							get 
							{
								return name;
							}
						}

						/// <summary>
						/// Full name string for 'FullName' in interface MasterType
						/// </summary>
						public string FullName
						{
							get 
							{
								return fullName;
							}
						}
						
						/// <summary>
						/// Full name string for 'GuidString' in interface MasterType
						/// </summary>
						public string GuidString
						{
							get 
							{
								return guidstring;
							}
						}

						/// <summary>
						/// Guid for 'Guid' in interface MasterType
						/// </summary>
						public Guid Guid
						{
							get 
							{
								return guid;
							}
						}

						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public Int64 Ordinal
						{
							get 
							{
								return ordinal;
							}
						}


						/// <summary>
						/// ParentID of type 'Types.Config.Ninety.NormalDropFromFront.ExteriorOvercut'
						/// </summary>
						public static readonly Guid parentID = new Guid("9fc5341e-ba5f-4c66-8e80-009e9f3cdf60");
						/// <summary>
						/// ParentID for 'ParentID' in interface MasterType
						/// </summary>
						public Guid ParentID
						{
							get 
							{
								return parentID;
							}
						}

						/// <summary>
						/// Parent for 'Parent' in interface MasterType
						/// </summary>
						public MasterType Parent
						{
							get 
							{
								return Types.TypeFromID(parentID.ToString());
							}
						}

						/// <summary>
						/// ResourceID for 'ResourceID' in interface MasterType
						/// </summary>
						public string ResourceID
						{
							get 
							{
								return resourceID;
							}
						}
						
						/// <summary>
						/// Does this type inherit from type 't'?
						/// </summary>
						/// <param name="t">Type to check </param>
						/// <returns>True if instance of this type as type 't'..</returns>
						public bool IsA(Type t)
						{
							// Exact Type match against the named chain only.
							return  t == typeof(Types.Config.Ninety.NormalDropFromFront.ExteriorOvercut) || t == typeof(Types.Config.Ninety.NormalDropFromFront) || t == typeof(Types.Config.Ninety) || t == typeof(Types.Config);
						}
						
						/// <summary>
						/// Find leaf subtypes
						/// </summary>
						/// <returns></returns>
						public static ArrayList GetLeafSubtypes()
						{
							// A new instance, not the singleton.
							return new ArrayList{new ExteriorOvercut()};
						}

						/// <summary>
						/// Collection of type leaves
						/// </summary>
						public ArrayList Leaves
						{
							get
							{
								return GetLeafSubtypes();
							}
						}

						/// <returns></returns>
						public static ArrayList GetChildren()
						{
							// Empty, never null.
							return new ArrayList();
						}

						/// <summary>
						/// Collection of direct subtypes
						/// </summary>
						public ArrayList Children
						{
							get
							{
								return GetChildren();
							}
						}

					}

					/// <summary>
					/// Collection of types subordinate to 'Config.Ninety.NormalDropFromFront'
					/// </summary>
					public class InteriorBackup : MasterType
					{
						/// <summary>
						/// Short name string
						/// </summary>
						public const string name = "InteriorBackup";
														
						/// <summary>
						/// Full name string
						/// </summary>
						public const string fullName = "Types.Config.Ninety.NormalDropFromFront.InteriorBackup";
						
						/// <summary>
						/// Type guid sting
						/// </summary>
						public const string guidstring = "8205d056-4ac5-4641-b7d1-3dbf503241ff";
											
						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public const Int64 ordinal = 2;

						/// <summary>
						/// Singleton instance of type 'Types.Config.Ninety.NormalDropFromFront.InteriorBackup'
						/// </summary>
						public static InteriorBackup instance = new InteriorBackup();

						/// <summary>
						/// Guid of type 'Types.Config.Ninety.NormalDropFromFront.InteriorBackup'
						/// </summary>
						public static readonly Guid guid = new Guid("8205d056-4ac5-4641-b7d1-3dbf503241ff");

						/// <summary>
						/// ResourceID of type 'Types.Config.Ninety.NormalDropFromFront.InteriorBackup'
						/// </summary>
						public const string resourceID  = "20081";

						/// <summary>
						/// Private constructor
						/// </summary>
						private InteriorBackup()
						{
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public override string ToString()
						{
							return toString();
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public static string toString()
						{
							// "20081" parses to 20081.
							return Localization.GetLocaleString(Convert.ToInt32(resourceID));
						}

						/// <summary>
						/// Short name sting for 'name' in interface MasterType
						/// </summary>
						public string Name
						{
							get 
							{
								return name;
							}
						}

						/// <summary>
						/// Full name string for 'FullName' in interface MasterType
						/// </summary>
						public string FullName
						{
							get 
							{
								return fullName;
							}
						}
						
						/// <summary>
						/// Full name string for 'GuidString' in interface MasterType
						/// </summary>
						public string GuidString
						{
							get 
							{
								return guidstring;
							}
						}

						/// <summary>
						/// Guid for 'Guid' in interface MasterType
						/// </summary>
						public Guid Guid
						{
							get 
							{
								return guid;
							}
						}

						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public Int64 Ordinal
						{
							get 
							{
								return ordinal;
							}
						}


						/// <summary>
						/// ParentID of type 'Types.Config.Ninety.NormalDropFromFront.InteriorBackup'
						/// </summary>
						public static readonly Guid parentID = new Guid("9fc5341e-ba5f-4c66-8e80-009e9f3cdf60");
						/// <summary>
						/// ParentID for 'ParentID' in interface MasterType
						/// </summary>
						public Guid ParentID
						{
							get 
							{
								return parentID;
							}
						}

						/// <summary>
						/// Parent for 'Parent' in interface MasterType
						/// </summary>
						public MasterType Parent
						{
							get 
							{
								return Types.TypeFromID(parentID.ToString());
							}
						}

						/// <summary>
						/// ResourceID for 'ResourceID' in interface MasterType
						/// </summary>
						public string ResourceID
						{
							get 
							{
								return resourceID;
							}
						}
						
						/// <summary>
						/// Does this type inherit from type 't'?
						/// </summary>
						/// <param name="t">Type to check </param>
						/// <returns>True if instance of this type as type 't'..</returns>
						public bool IsA(Type t)
						{
							// Exact Type match against the named chain only.
							return  t == typeof(Types.Config.Ninety.NormalDropFromFront.InteriorBackup) || t == typeof(Types.Config.Ninety.NormalDropFromFront) || t == typeof(Types.Config.Ninety) || t == typeof(Types.Config);
						}
						
						/// <summary>
						/// Find leaf subtypes
						/// </summary>
						/// <returns></returns>
						public static ArrayList GetLeafSubtypes()
						{
							// A new instance, not the singleton.
							return new ArrayList{new InteriorBackup()};
						}

						/// <summary>
						/// Collection of type leaves
						/// </summary>
						public ArrayList Leaves
						{
							get
							{
								return GetLeafSubtypes();
							}
						}

						/// <returns></returns>
						public static ArrayList GetChildren()
						{
							// Empty, never null.
							return new ArrayList();
						}

						/// <summary>
						/// Collection of direct subtypes
						/// </summary>
						public ArrayList Children
						{
							get
							{
								return GetChildren();
							}
						}

					}

					/// <summary>
					/// Collection of types subordinate to 'Config.Ninety.NormalDropFromFront'
					/// </summary>
					public class InteriorOvercut : MasterType
					{
						/// <summary>
						/// Short name string
						/// </summary>
						public const string name = "InteriorOvercut";
														
						/// <summary>
						/// Full name string
						/// </summary>
						public const string fullName = "Types.Config.Ninety.NormalDropFromFront.InteriorOvercut";
						
						/// <summary>
						/// Type guid sting
						/// </summary>
						public const string guidstring = "39652ecf-8b15-40b4-9c5a-81c8bb3658b9";
											
						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public const Int64 ordinal = 3;

						/// <summary>
						/// Singleton instance of type 'Types.Config.Ninety.NormalDropFromFront.InteriorOvercut'
						/// </summary>
						public static InteriorOvercut instance = new InteriorOvercut();

						/// <summary>
						/// Guid of type 'Types.Config.Ninety.NormalDropFromFront.InteriorOvercut'
						/// </summary>
						public static readonly Guid guid = new Guid("39652ecf-8b15-40b4-9c5a-81c8bb3658b9");

						/// <summary>
						/// ResourceID of type 'Types.Config.Ninety.NormalDropFromFront.InteriorOvercut'
						/// </summary>
						public const string resourceID  = "20082";

						/// <summary>
						/// Private constructor
						/// </summary>
						private InteriorOvercut()
						{
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public override string ToString()
						{
							return toString();
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public static string toString()
						{
							// "20082" parses to 20082.
							return Localization.GetLocaleString(Convert.ToInt32(resourceID));
						}

						/// <summary>
						/// Short name sting for 'name' in interface MasterType
						/// </summary>
						public string Name
						{
							get 
							{
								return name;
							}
						}

						/// <summary>
						/// Full name string for 'FullName' in interface MasterType
						/// </summary>
						public string FullName
						{
							get 
							{
								return fullName;
							}
						}
						
						/// <summary>
						/// Full name string for 'GuidString' in interface MasterType
						/// </summary>
						public string GuidString
						{
							get 
							{
								return guidstring;
							}
						}

						/// <summary>
						/// Guid for 'Guid' in interface MasterType
						/// </summary>
						public Guid Guid
						{
							get 
							{
								return guid;
							}
						}

						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public Int64 Ordinal
						{
							get 
							{
								return ordinal;
							}
						}


						/// <summary>
						/// ParentID of type 'Types.Config.Ninety.NormalDropFromFront.InteriorOvercut'
						/// </summary>
						public static readonly Guid parentID = new Guid("9fc5341e-ba5f-4c66-8e80-009e9f3cdf60");
						/// <summary>
						/// ParentID for 'ParentID' in interface MasterType
						/// </summary>
						public Guid ParentID
						{
							get 
							{
								return parentID;
							}
						}

						/// <summary>
						/// Parent for 'Parent' in interface MasterType
						/// </summary>
						public MasterType Parent
						{
							get 
							{
								return Types.TypeFromID(parentID.ToString());
							}
						}

						/// <summary>
						/// ResourceID for 'ResourceID' in interface MasterType
						/// </summary>
						public string ResourceID
						{
							get 
							{
								return resourceID;
							}
						}
						
						/// <summary>
						/// Does this type inherit from type 't'?
						/// </summary>
						/// <param name="t">Type to check </param>
						/// <returns>True if instance of this type as type 't'..</returns>
						public bool IsA(Type t)
						{
							// Exact Type match against the named chain only.
							return  t == typeof(Types.Config.Ninety.NormalDropFromFront.InteriorOvercut) || t == typeof(Types.Config.Ninety.NormalDropFromFront) || t == typeof(Types.Config.Ninety) || t == typeof(Types.Config);
						}
						
						/// <summary>
						/// Find leaf subtypes
						/// </summary>
						/// <returns></returns>
						public static ArrayList GetLeafSubtypes()
						{
							// A new instance, not the singleton.
							return new ArrayList{new InteriorOvercut()};
						}

						/// <summary>
						/// Collection of type leaves
						/// </summary>
						public ArrayList Leaves
						{
							get
							{
								return GetLeafSubtypes();
							}
						}

						/// <returns></returns>
						public static ArrayList GetChildren()
						{
							// Empty, never null.
							return new ArrayList();
						}

						/// <summary>
						/// Collection of direct subtypes
						/// </summary>
						public ArrayList Children
						{
							get
							{
								return GetChildren();
							}
						}

					}

					/// <summary>
					/// Collection of types subordinate to 'Config.Ninety.NormalDropFromFront'
					/// </summary>
					public partial class OpeningAdjustment : MasterType
					{
						/// <summary>
						/// Short name string
						/// </summary>
						public const string name = "OpeningAdjustment";
														
						/// <summary>
						/// Full name string
						/// </summary>
						public const string fullName = "Types.Config.Ninety.NormalDropFromFront.OpeningAdjustment";
						
						/// <summary>
						/// Type guid sting
						/// </summary>
						public const string guidstring = "50624baf-44d1-4eb4-93ee-9a1fa0459218";
											
						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public const Int64 ordinal = 4;

						/// <summary>
						/// ResourceID of type 'Types.Config.Ninety.NormalDropFromFront.OpeningAdjustment'
						/// </summary>
						public const string resourceID  = "20083";

						/// <summary>
						/// Private constructor
						/// </summary>
						private OpeningAdjustment()
						{
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public override string ToString()
						{
							return toString();
						}

						/// <summary>
						/// Localized name of this type
						/// </summary>
						/// <returns>Localized name of this type</returns>
						public static string toString()
						{
							// "20083" parses to 20083.
							return Localization.GetLocaleString(Convert.ToInt32(resourceID));
						}

						/// <summary>
						/// Short name sting for 'name' in interface MasterType
						/// </summary>
						public string Name
						{
							get 
							{
								return name;
							}
						}

						/// <summary>
						/// Full name string for 'FullName' in interface MasterType
						/// </summary>
						public string FullName
						{
							get 
							{
								return fullName;
							}
						}
						
						/// <summary>
						/// Full name string for 'GuidString' in interface MasterType
						/// </summary>
						public string GuidString
						{
							get 
							{
								return guidstring;
							}
						}

						/// <summary>
						/// Guid for 'Guid' in interface MasterType
						/// </summary>
						public Guid Guid
						{
							get 
							{
								return guid;
							}
						}

						/// <summary>
						/// Ordinal
						/// The order of this item in this types parent's item collection
						/// </summary>
						public Int64 Ordinal
						{
							get 
							{
								return ordinal;
							}
						}

						/// <summary>
						/// ParentID for 'ParentID' in interface MasterType
						/// </summary>
						public Guid ParentID
						{
							get 
							{
								return parentID;
							}
						}

						/// <summary>
						/// Parent for 'Parent' in interface MasterType
						/// </summary>
						public MasterType Parent
						{
							get 
							{
								// Resolved through the string form of parentID on every read.
								return Types.TypeFromID(parentID.ToString());
							}
						}

						/// <summary>
						/// ResourceID for 'ResourceID' in interface MasterType
						/// </summary>
						public string ResourceID
						{
							get 
							{
								return resourceID;
							}
						}
						
						/// <summary>
						/// Does this type inherit from type 't'?
						/// </summary>
						/// <param name="t">Type to check </param>
						/// <returns>True if instance of this type as type 't'..</returns>
						public bool IsA(Type t)
						{
							// Exact Type match against the named chain only.
							return  t == typeof(Types.Config.Ninety.NormalDropFromFront.OpeningAdjustment) || t == typeof(Types.Config.Ninety.NormalDropFromFront) || t == typeof(Types.Config.Ninety) || t == typeof(Types.Config);
						}
						
						/// <summary>
						/// Find leaf subtypes
						/// </summary>
						/// <returns></returns>
						public static ArrayList GetLeafSubtypes()
						{
							// A new instance, not the singleton.
							return new ArrayList{new OpeningAdjustment()};
						}

						/// <summary>
						/// Collection of type leaves
						/// </summary>
						public ArrayList Leaves
						{
							get
							{
								return GetLeafSubtypes();
							}
						}

						/// <returns></returns>
						public static ArrayList GetChildren()
						{
							// Empty, never null.
							return new ArrayList();
						}

						/// <summary>
						/// Collection of direct subtypes
						/// </summary>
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
