/*
 * Builds a fixed, GUID-keyed type tree under Types.Config.Ninety, where each node is a nested
 * class holding its name, dotted full path, GUID, ordinal, parent GUID and a localization resource
 * number. Each node keeps a private constructor, exposes its identity through read-only
 * properties, and gets its display text from ToString by passing its resource number to
 * Localization.GetLocaleString. Parent links are stored by value: a child's parentID holds its
 * enclosing class's guid, and the Parent property resolves that through TypeFromID on each read.
 * IsA only checks upward, against the class itself and its enclosing classes, while GetChildren
 * and GetLeafSubtypes look downward and build a new ArrayList on each call. Adding or renumbering
 * a node therefore means editing its constants, its parent's two lists and the IsA chains
 * together.
 */
using System;
using System.Collections;

namespace Torriro.Common.Core {
	public abstract partial class Types {

		public partial class Config : MasterType {

			public partial class Ninety : MasterType {

				public partial class NormalDrop : MasterType {

					#pragma warning disable 1591
					/// <summary>
					/// Shared NormalDrop object, created once during the class's static
					/// initialization; NormalDrop's own lists reach their children only through the
					/// children's instance fields, never through this one.
					/// </summary>
					public static NormalDrop instance = new NormalDrop();
					/// <summary>
					/// Every leaf nested in NormalDrop repeats this value as its parentID, so
					/// changing it means changing those six parentID fields to match.
					/// </summary>
					public static readonly Guid guid = new Guid("b4b03153-99eb-4ad5-8057-aacc4946ea58");
					/// <summary>
					/// Outside carries the same parentID value, which makes NormalDrop and Outside
					/// siblings when either is resolved through Parent.
					/// </summary>
					public static readonly Guid parentID = new Guid("9bd6dc0b-8dca-4897-8ee7-d772d4469789");
					#pragma warning restore 1591

					#pragma warning disable 1591
					/// <summary>
					/// Leaf node with no nested types; its only shared object is the static
					/// instance, because the constructor is private.
					/// </summary>
					public class ExteriorBackup : MasterType {
						public const string name = "ExteriorBackup";
						/// <summary>
						/// Dotted path that mirrors the nesting of the C# classes, starting at
						/// Types rather than at the namespace.
						/// </summary>
						public const string fullName = @"Types.Config.Ninety.NormalDrop.ExteriorBackup";
						/// <summary>
						/// Same text that guid parses below; the two must be edited together or
						/// GuidString and Guid will disagree.
						/// </summary>
						public const string guidstring = "8796b871-bd15-490a-b49a-4ad0985af674";
						/// <summary>
						/// Position among NormalDrop's children, matching the order in
						/// NormalDrop.GetChildren, where this class comes first at 0.
						/// </summary>
						public const long ordinal = 0;
						/// <summary>
						/// Private, so code outside this class cannot create new ExteriorBackup
						/// objects and must go through instance.
						/// </summary>
						private ExteriorBackup() {}
						public static ExteriorBackup instance = new ExteriorBackup();
						public static readonly Guid guid = new Guid("8796b871-bd15-490a-b49a-4ad0985af674");
						/// <summary>
						/// Holds NormalDrop.guid's value; Parent turns it back into an object
						/// through TypeFromID.
						/// </summary>
						public static readonly Guid parentID = new Guid("b4b03153-99eb-4ad5-8057-aacc4946ea58");
						/// <summary>
						/// Forwards to the static toString, so an instance and a caller holding
						/// only the type get the same localized text.
						/// </summary>
						public override string ToString() {
							return toString();
						}
						public static string toString() {
							// The number passed here is the same one stored as text in resourceID,
							// so changing one without the other makes ToString and ResourceID
							// point to different resources.
							return Localization.GetLocaleString(20073);
						}
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public long Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						/// <summary>
						/// Converts parentID to its string form and looks it up through TypeFromID
						/// on every read; nothing is cached in this class.
						/// </summary>
						public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
						public const string resourceID = "20073";
						public string ResourceID { get { return resourceID; } }
						/// <summary>
						/// Exact type comparison against this class and its three enclosing
						/// classes, so IsA(typeof(Types.Config.Ninety)) is true while
						/// IsA(typeof(Types.Config.Ninety.Outside)) is false; a null argument
						/// matches no typeof and yields false, and the trailing false does not
						/// change the result.
						/// </summary>
						public bool IsA(Type t) {
							return
								t == typeof(Types.Config.Ninety.NormalDrop.ExteriorBackup) ||
								t == typeof(Types.Config.Ninety.NormalDrop) ||
								t == typeof(Types.Config.Ninety) ||
								t == typeof(Types.Config) ||
								false;
						}
						/// <summary>
						/// A leaf counts as its own single leaf, so the list has one element; that
						/// element is made with the private constructor, so it is a distinct object
						/// from instance on every call.
						/// </summary>
						public static ArrayList GetLeafSubtypes() {
							return new ArrayList() {
								new Types.Config.Ninety.NormalDrop.ExteriorBackup()
							};
						}
						/// <summary>
						/// Calls the static method on each read, so every access allocates a new
						/// one-element list.
						/// </summary>
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }
						/// <summary>
						/// Returns an empty list because no type is nested inside this leaf.
						/// </summary>
						public static ArrayList GetChildren() {
							return new ArrayList() {
							};
						}
						public ArrayList Children { get { return GetChildren(); } }
					}
					#pragma warning restore 1591

					#pragma warning disable 1591
					/// <summary>
					/// Second leaf of NormalDrop; its members follow the same pattern as
					/// ExteriorBackup, with its own GUID, ordinal and resource number.
					/// </summary>
					public class ExteriorOvercut : MasterType {
						public const string name = "ExteriorOvercut";
						public const string fullName = @"Types.Config.Ninety.NormalDrop.ExteriorOvercut";
						public const string guidstring = "89cc8fbb-febd-4ced-840c-e35db72e709e";
						/// <summary>
						/// Ordinal 1 matches its second place in NormalDrop's GetChildren and
						/// GetLeafSubtypes lists.
						/// </summary>
						public const long ordinal = 1;
						private ExteriorOvercut() {}
						public static ExteriorOvercut instance = new ExteriorOvercut();
						public static readonly Guid guid = new Guid("89cc8fbb-febd-4ced-840c-e35db72e709e");
						/// <summary>
						/// Same parent GUID as the other NormalDrop leaves, so Parent on each of
						/// them resolves through the same TypeFromID argument.
						/// </summary>
						public static readonly Guid parentID = new Guid("b4b03153-99eb-4ad5-8057-aacc4946ea58");
						public override string ToString() {
							return toString();
						}
						public static string toString() {
							// Resource number 20074, kept equal to resourceID below.
							return Localization.GetLocaleString(20074);
						}
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public long Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
						public const string resourceID = "20074";
						public string ResourceID { get { return resourceID; } }
						/// <summary>
						/// Accepts only this exact class and NormalDrop, Ninety and Config;
						/// NormalDrop.ExteriorBackup and Outside.ExteriorOvercut are both rejected.
						/// </summary>
						public bool IsA(Type t) {
							return
								t == typeof(Types.Config.Ninety.NormalDrop.ExteriorOvercut) ||
								t == typeof(Types.Config.Ninety.NormalDrop) ||
								t == typeof(Types.Config.Ninety) ||
								t == typeof(Types.Config) ||
								false;
						}
						/// <summary>
						/// One-element list holding a freshly constructed ExteriorOvercut rather
						/// than the shared instance.
						/// </summary>
						public static ArrayList GetLeafSubtypes() {
							return new ArrayList() {
								new Types.Config.Ninety.NormalDrop.ExteriorOvercut()
							};
						}
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }
						/// <summary>
						/// Empty list, since this leaf has no nested types.
						/// </summary>
						public static ArrayList GetChildren() {
							return new ArrayList() {
							};
						}
						public ArrayList Children { get { return GetChildren(); } }
					}
					#pragma warning restore 1591

					#pragma warning disable 1591
					/// <summary>
					/// Third leaf of NormalDrop, at ordinal 2.
					/// </summary>
					public class InteriorBackup : MasterType {
						public const string name = "InteriorBackup";
						public const string fullName = @"Types.Config.Ninety.NormalDrop.InteriorBackup";
						public const string guidstring = "3ac1cbf3-bc4f-4eae-a12f-90d199688771";
						public const long ordinal = 2;
						private InteriorBackup() {}
						public static InteriorBackup instance = new InteriorBackup();
						public static readonly Guid guid = new Guid("3ac1cbf3-bc4f-4eae-a12f-90d199688771");
						/// <summary>
						/// Points at NormalDrop through its guid value, like its siblings.
						/// </summary>
						public static readonly Guid parentID = new Guid("b4b03153-99eb-4ad5-8057-aacc4946ea58");
						public override string ToString() {
							return toString();
						}
						public static string toString() {
							// Resource number 20075, which matches resourceID and continues the
							// run 20073 to 20077 used by the first five NormalDrop leaves.
							return Localization.GetLocaleString(20075);
						}
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public long Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
						public const string resourceID = "20075";
						public string ResourceID { get { return resourceID; } }
						/// <summary>
						/// Upward check only: passing typeof(Types.Config.Ninety.NormalDrop)
						/// returns true, but NormalDrop.IsA given this class returns false, because
						/// each IsA lists only its own class and its ancestors.
						/// </summary>
						public bool IsA(Type t) {
							return
								t == typeof(Types.Config.Ninety.NormalDrop.InteriorBackup) ||
								t == typeof(Types.Config.Ninety.NormalDrop) ||
								t == typeof(Types.Config.Ninety) ||
								t == typeof(Types.Config) ||
								false;
						}
						/// <summary>
						/// Built with the private constructor, so the element is not
						/// reference-equal to instance.
						/// </summary>
						public static ArrayList GetLeafSubtypes() {
							return new ArrayList() {
								new Types.Config.Ninety.NormalDrop.InteriorBackup()
							};
						}
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }
						public static ArrayList GetChildren() {
							return new ArrayList() {
							};
						}
						public ArrayList Children { get { return GetChildren(); } }
					}
					#pragma warning restore 1591

					#pragma warning disable 1591
					/// <summary>
					/// Fourth leaf of NormalDrop, at ordinal 3.
					/// </summary>
					public class InteriorOvercut : MasterType {
						public const string name = "InteriorOvercut";
						public const string fullName = @"Types.Config.Ninety.NormalDrop.InteriorOvercut";
						public const string guidstring = "92669358-1aec-4e9f-9665-1aba1fef5dac";
						/// <summary>
						/// Matches its fourth place in NormalDrop's lists; renumbering requires
						/// reordering those lists to keep the two in step.
						/// </summary>
						public const long ordinal = 3;
						private InteriorOvercut() {}
						public static InteriorOvercut instance = new InteriorOvercut();
						public static readonly Guid guid = new Guid("92669358-1aec-4e9f-9665-1aba1fef5dac");
						public static readonly Guid parentID = new Guid("b4b03153-99eb-4ad5-8057-aacc4946ea58");
						public override string ToString() {
							return toString();
						}
						public static string toString() {
							// Resource number 20076, mirrored as text in resourceID.
							return Localization.GetLocaleString(20076);
						}
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public long Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
						public const string resourceID = "20076";
						public string ResourceID { get { return resourceID; } }
						/// <summary>
						/// Same four-type chain as its siblings, with this class as the first
						/// entry.
						/// </summary>
						public bool IsA(Type t) {
							return
								t == typeof(Types.Config.Ninety.NormalDrop.InteriorOvercut) ||
								t == typeof(Types.Config.Ninety.NormalDrop) ||
								t == typeof(Types.Config.Ninety) ||
								t == typeof(Types.Config) ||
								false;
						}
						/// <summary>
						/// For a leaf the leaf set is just itself, held as a new object.
						/// </summary>
						public static ArrayList GetLeafSubtypes() {
							return new ArrayList() {
								new Types.Config.Ninety.NormalDrop.InteriorOvercut()
							};
						}
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }
						public static ArrayList GetChildren() {
							return new ArrayList() {
							};
						}
						public ArrayList Children { get { return GetChildren(); } }
					}
					#pragma warning restore 1591

					#pragma warning disable 1591
					/// <summary>
					/// Fifth leaf of NormalDrop, at ordinal 4; Outside has a class of the same name
					/// that is a separate type with its own GUID.
					/// </summary>
					public class OpeningAdjustment : MasterType {
						public const string name = "OpeningAdjustment";
						public const string fullName = @"Types.Config.Ninety.NormalDrop.OpeningAdjustment";
						public const string guidstring = "875eddcd-ea92-4c1e-8b68-d0a4562b2bb9";
						public const long ordinal = 4;
						private OpeningAdjustment() {}
						public static OpeningAdjustment instance = new OpeningAdjustment();
						public static readonly Guid guid = new Guid("875eddcd-ea92-4c1e-8b68-d0a4562b2bb9");
						/// <summary>
						/// NormalDrop's guid value, linking this leaf upward.
						/// </summary>
						public static readonly Guid parentID = new Guid("b4b03153-99eb-4ad5-8057-aacc4946ea58");
						public override string ToString() {
							return toString();
						}
						public static string toString() {
							// Resource number 20077, kept in step with resourceID.
							return Localization.GetLocaleString(20077);
						}
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public long Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
						public const string resourceID = "20077";
						public string ResourceID { get { return resourceID; } }
						/// <summary>
						/// Exact match against this class and its enclosing classes;
						/// Outside.OpeningAdjustment is not accepted despite the shared name.
						/// </summary>
						public bool IsA(Type t) {
							return
								t == typeof(Types.Config.Ninety.NormalDrop.OpeningAdjustment) ||
								t == typeof(Types.Config.Ninety.NormalDrop) ||
								t == typeof(Types.Config.Ninety) ||
								t == typeof(Types.Config) ||
								false;
						}
						/// <summary>
						/// One-element list with a new OpeningAdjustment.
						/// </summary>
						public static ArrayList GetLeafSubtypes() {
							return new ArrayList() {
								new Types.Config.Ninety.NormalDrop.OpeningAdjustment()
							};
						}
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }
						public static ArrayList GetChildren() {
							return new ArrayList() {
							};
						}
						public ArrayList Children { get { return GetChildren(); } }
					}
					#pragma warning restore 1591

					#pragma warning disable 1591
					/// <summary>
					/// Last leaf of NormalDrop, at ordinal 5, and the only one in this tree with no
					/// counterpart under Outside.
					/// </summary>
					public class Rotation : MasterType {
						public const string name = "Rotation";
						public const string fullName = @"Types.Config.Ninety.NormalDrop.Rotation";
						public const string guidstring = "adf4a3ef-6596-4872-800a-bfd72927db39";
						/// <summary>
						/// Ordinal 5 places it after OpeningAdjustment, matching its last position
						/// in NormalDrop's lists.
						/// </summary>
						public const long ordinal = 5;
						private Rotation() {}
						public static Rotation instance = new Rotation();
						public static readonly Guid guid = new Guid("adf4a3ef-6596-4872-800a-bfd72927db39");
						public static readonly Guid parentID = new Guid("b4b03153-99eb-4ad5-8057-aacc4946ea58");
						public override string ToString() {
							return toString();
						}
						public static string toString() {
							// Uses resource number 1115, outside the 20073 to 20077 run of its
							// siblings; resourceID holds the same number as text.
							return Localization.GetLocaleString(1115);
						}
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public long Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
						public const string resourceID = "1115";
						public string ResourceID { get { return resourceID; } }
						/// <summary>
						/// Same four-way comparison, beginning with this class.
						/// </summary>
						public bool IsA(Type t) {
							return
								t == typeof(Types.Config.Ninety.NormalDrop.Rotation) ||
								t == typeof(Types.Config.Ninety.NormalDrop) ||
								t == typeof(Types.Config.Ninety) ||
								t == typeof(Types.Config) ||
								false;
						}
						/// <summary>
						/// A single new Rotation object, distinct from instance.
						/// </summary>
						public static ArrayList GetLeafSubtypes() {
							return new ArrayList() {
								new Types.Config.Ninety.NormalDrop.Rotation()
							};
						}
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }
						public static ArrayList GetChildren() {
							return new ArrayList() {
							};
						}
						public ArrayList Children { get { return GetChildren(); } }
					}
					#pragma warning restore 1591

					/// <summary>
					/// Compares only against NormalDrop and its two ancestors, so none of the six
					/// nested leaf types passes; for example,
					/// IsA(typeof(Types.Config.Ninety.NormalDrop.Rotation)) is false.
					/// </summary>
					public bool IsA(Type t) {
						return
							t == typeof(Types.Config.Ninety.NormalDrop) ||
							t == typeof(Types.Config.Ninety) ||
							t == typeof(Types.Config) ||
							false;
					}
					/// <summary>
					/// Returns the six shared instance objects in ordinal order 0 to 5; it matches
					/// GetChildren because none of these children has nested types of its own.
					/// </summary>
					public static ArrayList GetLeafSubtypes() {
						return new ArrayList() {
							Types.Config.Ninety.NormalDrop.ExteriorBackup.instance,
							Types.Config.Ninety.NormalDrop.ExteriorOvercut.instance,
							Types.Config.Ninety.NormalDrop.InteriorBackup.instance,
							Types.Config.Ninety.NormalDrop.InteriorOvercut.instance,
							Types.Config.Ninety.NormalDrop.OpeningAdjustment.instance,
							Types.Config.Ninety.NormalDrop.Rotation.instance
						};
					}
					/// <summary>
					/// Delegates to the static method, so every read builds a new list of the same
					/// six objects.
					/// </summary>
					public ArrayList Leaves { get { return GetLeafSubtypes(); } }
					/// <summary>
					/// Direct children in ordinal order; a new leaf must be added here and in
					/// GetLeafSubtypes, with its ordinal set to its position.
					/// </summary>
					public static ArrayList GetChildren() {
						return new ArrayList() {
							Types.Config.Ninety.NormalDrop.ExteriorBackup.instance,
							Types.Config.Ninety.NormalDrop.ExteriorOvercut.instance,
							Types.Config.Ninety.NormalDrop.InteriorBackup.instance,
							Types.Config.Ninety.NormalDrop.InteriorOvercut.instance,
							Types.Config.Ninety.NormalDrop.OpeningAdjustment.instance,
							Types.Config.Ninety.NormalDrop.Rotation.instance
						};
					}
					/// <summary>
					/// A new ArrayList on each read, so callers can change the returned list
					/// without affecting later calls.
					/// </summary>
					public ArrayList Children { get { return GetChildren(); } }
				}

				public partial class NormalBevelFromFront : MasterType {
					/// <summary>
					/// Second member of the Ninety tree in this file, with no nested types here; it
					/// has no static instance here, and its constructor is private.
					/// </summary>
					public const string name = "NormalBevelFromFront";
					public const string fullName = @"Types.Config.Ninety.NormalBevelFromFront";
					public const string guidstring = "a1fe3716-ca65-4ee1-bc15-f7a134f843ad";
					/// <summary>
					/// Ordinal 3, one above Outside's 2.
					/// </summary>
					public const long ordinal = 3;
					/// <summary>
					/// Private, so objects of this class can only be made from inside it.
					/// </summary>
					private NormalBevelFromFront() {}
					public override string ToString() {
						return toString();
					}
					public static string toString() {
						// Resource number 20066, mirrored as text in resourceID below.
						return Localization.GetLocaleString(20066);
					}
					public string Name { get { return name; } }
					public string FullName { get { return fullName; } }
					public string GuidString { get { return guidstring; } }
					/// <summary>
					/// Returns the class's static guid field.
					/// </summary>
					public Guid Guid { get { return guid; } }
					public long Ordinal { get { return ordinal; } }
					/// <summary>
					/// Returns the class's static parentID field, which Parent below resolves into
					/// an object.
					/// </summary>
					public Guid ParentID { get { return parentID; } }
					/// <summary>
					/// Looks the parent up through TypeFromID from parentID's string form on every
					/// read.
					/// </summary>
					public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
					public const string resourceID = "20066";
					public string ResourceID { get { return resourceID; } }
				}

				/// <summary>
				/// Node with five leaf children that mirror NormalDrop's first five leaves under
				/// the same names but with different GUIDs and resource numbers.
				/// </summary>
				public class Outside : MasterType {

					#pragma warning disable 1591
					public const string name = "Outside";
					public const string fullName = @"Types.Config.Ninety.Outside";
					public const string guidstring = "93574bb5-1564-4d0f-878d-32a67d500adc";
					/// <summary>
					/// Ordinal 2, one below NormalBevelFromFront's 3.
					/// </summary>
					public const long ordinal = 2;
					private Outside() {}
					/// <summary>
					/// Shared Outside object; the static fields are initialized with the class,
					/// before instance code can use them.
					/// </summary>
					public static Outside instance = new Outside();
					/// <summary>
					/// Every leaf nested here uses this value as its parentID, so the two must
					/// change together.
					/// </summary>
					public static readonly Guid guid = new Guid("93574bb5-1564-4d0f-878d-32a67d500adc");
					/// <summary>
					/// Same value as NormalDrop.parentID, so Outside and NormalDrop share a parent.
					/// </summary>
					public static readonly Guid parentID = new Guid("9bd6dc0b-8dca-4897-8ee7-d772d4469789");
					public override string ToString() {
						return toString();
					}
					public static string toString() {
						// Resource number 1257, which resourceID repeats as text.
						return Localization.GetLocaleString(1257);
					}
					#pragma warning restore 1591

					#pragma warning disable 1591
					/// <summary>
					/// Leaf under Outside, separate from NormalDrop.ExteriorBackup: the same name,
					/// a different GUID and parent, and IsA rejects the other type.
					/// </summary>
					public class ExteriorBackup : MasterType {
						public const string name = "ExteriorBackup";
						public const string fullName = @"Types.Config.Ninety.Outside.ExteriorBackup";
						public const string guidstring = "a7304815-f86f-4695-948e-784e4e9a6719";
						/// <summary>
						/// First of Outside's children, matching its position in
						/// Outside.GetChildren.
						/// </summary>
						public const long ordinal = 0;
						private ExteriorBackup() {}
						public static ExteriorBackup instance = new ExteriorBackup();
						public static readonly Guid guid = new Guid("a7304815-f86f-4695-948e-784e4e9a6719");
						/// <summary>
						/// Outside's guid value, not NormalDrop's, so Parent resolves to Outside.
						/// </summary>
						public static readonly Guid parentID = new Guid("93574bb5-1564-4d0f-878d-32a67d500adc");
						public override string ToString() {
							return toString();
						}
						public static string toString() {
							// Resource number 20084; the five Outside leaves use 20084 to 20088 in
							// ordinal order.
							return Localization.GetLocaleString(20084);
						}
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public long Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
						public const string resourceID = "20084";
						public string ResourceID { get { return resourceID; } }
						/// <summary>
						/// For example, IsA(typeof(Types.Config.Ninety.Outside)) is true, but
						/// IsA(typeof(Types.Config.Ninety.NormalDrop)) is false.
						/// </summary>
						public bool IsA(Type t) {
							return
								t == typeof(Types.Config.Ninety.Outside.ExteriorBackup) ||
								t == typeof(Types.Config.Ninety.Outside) ||
								t == typeof(Types.Config.Ninety) ||
								t == typeof(Types.Config) ||
								false;
						}
						/// <summary>
						/// A new ExteriorBackup, distinct from Outside.ExteriorBackup.instance.
						/// </summary>
						public static ArrayList GetLeafSubtypes() {
							return new ArrayList() {
								new Types.Config.Ninety.Outside.ExteriorBackup()
							};
						}
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }
						/// <summary>
						/// Empty list, since this leaf has no nested types.
						/// </summary>
						public static ArrayList GetChildren() {
							return new ArrayList() {
							};
						}
						public ArrayList Children { get { return GetChildren(); } }
					}
					#pragma warning restore 1591

					#pragma warning disable 1591
					/// <summary>
					/// Second leaf of Outside, at ordinal 1.
					/// </summary>
					public class ExteriorOvercut : MasterType {
						public const string name = "ExteriorOvercut";
						public const string fullName = @"Types.Config.Ninety.Outside.ExteriorOvercut";
						public const string guidstring = "aba0134b-ed6a-49c0-8dec-4426cfbec27b";
						public const long ordinal = 1;
						private ExteriorOvercut() {}
						public static ExteriorOvercut instance = new ExteriorOvercut();
						public static readonly Guid guid = new Guid("aba0134b-ed6a-49c0-8dec-4426cfbec27b");
						/// <summary>
						/// Links upward to Outside by its guid value.
						/// </summary>
						public static readonly Guid parentID = new Guid("93574bb5-1564-4d0f-878d-32a67d500adc");
						public override string ToString() {
							return toString();
						}
						public static string toString() {
							// Resource number 20085, matching resourceID.
							return Localization.GetLocaleString(20085);
						}
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public long Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
						public const string resourceID = "20085";
						public string ResourceID { get { return resourceID; } }
						/// <summary>
						/// Checks only this class and the three enclosing classes above it.
						/// </summary>
						public bool IsA(Type t) {
							return
								t == typeof(Types.Config.Ninety.Outside.ExteriorOvercut) ||
								t == typeof(Types.Config.Ninety.Outside) ||
								t == typeof(Types.Config.Ninety) ||
								t == typeof(Types.Config) ||
								false;
						}
						/// <summary>
						/// One new ExteriorOvercut object per call.
						/// </summary>
						public static ArrayList GetLeafSubtypes() {
							return new ArrayList() {
								new Types.Config.Ninety.Outside.ExteriorOvercut()
							};
						}
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }
						public static ArrayList GetChildren() {
							return new ArrayList() {
							};
						}
						public ArrayList Children { get { return GetChildren(); } }
					}
					#pragma warning restore 1591

					#pragma warning disable 1591
					/// <summary>
					/// Third leaf of Outside, at ordinal 2.
					/// </summary>
					public class InteriorBackup : MasterType {
						public const string name = "InteriorBackup";
						public const string fullName = @"Types.Config.Ninety.Outside.InteriorBackup";
						public const string guidstring = "dd1c6ea0-3c00-45af-8473-cc94c948ea01";
						public const long ordinal = 2;
						private InteriorBackup() {}
						public static InteriorBackup instance = new InteriorBackup();
						public static readonly Guid guid = new Guid("dd1c6ea0-3c00-45af-8473-cc94c948ea01");
						public static readonly Guid parentID = new Guid("93574bb5-1564-4d0f-878d-32a67d500adc");
						public override string ToString() {
							return toString();
						}
						public static string toString() {
							// Resource number 20086, in step with resourceID.
							return Localization.GetLocaleString(20086);
						}
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public long Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
						public const string resourceID = "20086";
						public string ResourceID { get { return resourceID; } }
						/// <summary>
						/// Upward-only check; Outside.IsA does not accept this type in return.
						/// </summary>
						public bool IsA(Type t) {
							return
								t == typeof(Types.Config.Ninety.Outside.InteriorBackup) ||
								t == typeof(Types.Config.Ninety.Outside) ||
								t == typeof(Types.Config.Ninety) ||
								t == typeof(Types.Config) ||
								false;
						}
						/// <summary>
						/// Single-element list with a new InteriorBackup.
						/// </summary>
						public static ArrayList GetLeafSubtypes() {
							return new ArrayList() {
								new Types.Config.Ninety.Outside.InteriorBackup()
							};
						}
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }
						public static ArrayList GetChildren() {
							return new ArrayList() {
							};
						}
						public ArrayList Children { get { return GetChildren(); } }
					}
					#pragma warning restore 1591

					#pragma warning disable 1591
					/// <summary>
					/// Fourth leaf of Outside, at ordinal 3.
					/// </summary>
					public class InteriorOvercut : MasterType {
						public const string name = "InteriorOvercut";
						public const string fullName = @"Types.Config.Ninety.Outside.InteriorOvercut";
						public const string guidstring = "4bac300c-6294-420d-aabe-e19c2edd07d4";
						public const long ordinal = 3;
						private InteriorOvercut() {}
						public static InteriorOvercut instance = new InteriorOvercut();
						public static readonly Guid guid = new Guid("4bac300c-6294-420d-aabe-e19c2edd07d4");
						public static readonly Guid parentID = new Guid("93574bb5-1564-4d0f-878d-32a67d500adc");
						public override string ToString() {
							return toString();
						}
						public static string toString() {
							// Resource number 20087, kept equal to resourceID.
							return Localization.GetLocaleString(20087);
						}
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public long Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
						public const string resourceID = "20087";
						public string ResourceID { get { return resourceID; } }
						/// <summary>
						/// Exact type comparison; a null argument returns false.
						/// </summary>
						public bool IsA(Type t) {
							return
								t == typeof(Types.Config.Ninety.Outside.InteriorOvercut) ||
								t == typeof(Types.Config.Ninety.Outside) ||
								t == typeof(Types.Config.Ninety) ||
								t == typeof(Types.Config) ||
								false;
						}
						/// <summary>
						/// One new InteriorOvercut, not the shared instance.
						/// </summary>
						public static ArrayList GetLeafSubtypes() {
							return new ArrayList() {
								new Types.Config.Ninety.Outside.InteriorOvercut()
							};
						}
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }
						public static ArrayList GetChildren() {
							return new ArrayList() {
							};
						}
						public ArrayList Children { get { return GetChildren(); } }
					}
					#pragma warning restore 1591

					#pragma warning disable 1591
					/// <summary>
					/// Last of Outside's five leaves, at ordinal 4; Outside has no Rotation leaf,
					/// so its lists stop here.
					/// </summary>
					public class OpeningAdjustment : MasterType {
						public const string name = "OpeningAdjustment";
						public const string fullName = @"Types.Config.Ninety.Outside.OpeningAdjustment";
						public const string guidstring = "257a5306-4dd2-4e95-a1c0-512734093818";
						public const long ordinal = 4;
						private OpeningAdjustment() {}
						public static OpeningAdjustment instance = new OpeningAdjustment();
						public static readonly Guid guid = new Guid("257a5306-4dd2-4e95-a1c0-512734093818");
						public static readonly Guid parentID = new Guid("93574bb5-1564-4d0f-878d-32a67d500adc");
						public override string ToString() {
							return toString();
						}
						public static string toString() {
							// Resource number 20088, the end of the 20084 to 20088 run.
							return Localization.GetLocaleString(20088);
						}
						public string Name { get { return name; } }
						public string FullName { get { return fullName; } }
						public string GuidString { get { return guidstring; } }
						public Guid Guid { get { return guid; } }
						public long Ordinal { get { return ordinal; } }
						public Guid ParentID { get { return parentID; } }
						public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
						public const string resourceID = "20088";
						public string ResourceID { get { return resourceID; } }
						/// <summary>
						/// Same four-way chain as the other Outside leaves.
						/// </summary>
						public bool IsA(Type t) {
							return
								t == typeof(Types.Config.Ninety.Outside.OpeningAdjustment) ||
								t == typeof(Types.Config.Ninety.Outside) ||
								t == typeof(Types.Config.Ninety) ||
								t == typeof(Types.Config) ||
								false;
						}
						/// <summary>
						/// Single new OpeningAdjustment object.
						/// </summary>
						public static ArrayList GetLeafSubtypes() {
							return new ArrayList() {
								new Types.Config.Ninety.Outside.OpeningAdjustment()
							};
						}
						public ArrayList Leaves { get { return GetLeafSubtypes(); } }
						public static ArrayList GetChildren() {
							return new ArrayList() {
							};
						}
						public ArrayList Children { get { return GetChildren(); } }
					}
					#pragma warning restore 1591

					/// <summary>
					/// Outside's identity properties read the constants and static fields declared
					/// at the top of the class.
					/// </summary>
					public string Name { get { return name; } }
					public string FullName { get { return fullName; } }
					public string GuidString { get { return guidstring; } }
					public Guid Guid { get { return guid; } }
					public long Ordinal { get { return ordinal; } }
					public Guid ParentID { get { return parentID; } }
					/// <summary>
					/// Resolves Outside's parent by passing parentID's string form to TypeFromID on
					/// each access.
					/// </summary>
					public MasterType Parent { get { return TypeFromID(parentID.ToString()); } }
					/// <summary>
					/// Text form of the number passed to GetLocaleString in toString above; keep
					/// the two the same.
					/// </summary>
					public const string resourceID = "1257";
					public string ResourceID { get { return resourceID; } }
					/// <summary>
					/// Matches Outside, Ninety and Config only, so none of the five nested leaf
					/// types is accepted.
					/// </summary>
					public bool IsA(Type t) {
						return
							t == typeof(Types.Config.Ninety.Outside) ||
							t == typeof(Types.Config.Ninety) ||
							t == typeof(Types.Config) ||
							false;
					}
					/// <summary>
					/// The five shared leaf instances in ordinal order 0 to 4; it equals
					/// GetChildren because no child has nested types.
					/// </summary>
					public static ArrayList GetLeafSubtypes() {
						return new ArrayList() {
							Types.Config.Ninety.Outside.ExteriorBackup.instance,
							Types.Config.Ninety.Outside.ExteriorOvercut.instance,
							Types.Config.Ninety.Outside.InteriorBackup.instance,
							Types.Config.Ninety.Outside.InteriorOvercut.instance,
							Types.Config.Ninety.Outside.OpeningAdjustment.instance
						};
					}
					public ArrayList Leaves { get { return GetLeafSubtypes(); } }
					/// <summary>
					/// Direct children in ordinal order; adding a leaf means updating this list,
					/// GetLeafSubtypes and the new class's ordinal.
					/// </summary>
					public static ArrayList GetChildren() {
						return new ArrayList() {
							Types.Config.Ninety.Outside.ExteriorBackup.instance,
							Types.Config.Ninety.Outside.ExteriorOvercut.instance,
							Types.Config.Ninety.Outside.InteriorBackup.instance,
							Types.Config.Ninety.Outside.InteriorOvercut.instance,
							Types.Config.Ninety.Outside.OpeningAdjustment.instance
						};
					}
					/// <summary>
					/// Builds a fresh five-element list on every read.
					/// </summary>
					public ArrayList Children { get { return GetChildren(); } }
				}
			}
		}
	}
}
