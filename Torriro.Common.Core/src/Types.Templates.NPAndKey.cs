/*
 * Describes thirteen template kinds nested under Types.Product.MatDesign.ProductID.Templates, each
 * as a MasterType subclass that exposes fixed identity data: a name, a dotted full name, a GUID,
 * an ordinal, a parent GUID and a resource number for its display text. Every kind follows the
 * same pattern. Constants and static fields hold the data, and instance properties hand them back
 * unchanged. ToString passes through a static toString to Localization.GetLocaleString. IsA
 * compares a Type against the kind itself and its four enclosing classes. The leaf list of a kind
 * holds one new object of that kind, and its child list is empty.
 */
namespace Torriro.Common.Core
{
	using System;
	using System.Collections;
	using System.CodeDom.Compiler;
	using Torriro.Common;
	
	

	#region Types - generated

	public abstract partial class Types
	{
		#region Product

		public partial class Product : MasterType
		{
			#region MatDesign

			public partial class MatDesign : MasterType
			{
				#region ProductID

				public partial class ProductID : MasterType
				{
					#region Templates

					public partial class Templates : MasterType
					{
						#region RectangleNP

						/// <summary>
						/// RectangleNP carries ordinal 901 and resource number 2132. Its
						/// constructor is private, so callers reach it through instance or through
						/// the fresh objects that GetLeafSubtypes returns.
						/// </summary>
						public class RectangleNP : MasterType
						{
							#region Private Constructor

							/// <summary>
							/// Private, so only code inside RectangleNP can create objects. Inside
							/// the class, construction happens in exactly two places: the static
							/// instance and one new object on each GetLeafSubtypes call.
							/// </summary>
							private RectangleNP(){}

							#endregion // Private Constructor


							#region ToString()

							/// <summary>
							/// Delegates to the static toString, so an object and code that holds
							/// only the type produce the same text.
							/// </summary>
							public override String ToString()
							{
								return toString();
							}
			
	
							/// <summary>
							/// Passes the literal 2132, which matches the resourceID string "2132".
							/// Changing one without the other makes ResourceID and the displayed
							/// text point at different entries.
							/// </summary>
							public static String toString()
							{
								return Localization.GetLocaleString(2132);
							}
			
			
							#endregion // ToString()


							#region Interface Implementation


							/// <summary>
							/// These getters return the class-level constants, so every RectangleNP
							/// object reports identical values. For example, Name is "RectangleNP",
							/// FullName is the dotted path starting at Types, and Ordinal is 901.
							/// </summary>
							public string Name		  { get{return name;}     }
							public string FullName	  { get{return fullName;} }
							public string GuidString  { get{return guidstring;} }
							public Guid Guid		  { get{return guid;} }

							public long Ordinal  { get{return ordinal;} }	
							public Guid ParentID { get{return parentID;} }



							/// <summary>
							/// Converts parentID to its string form and resolves it through
							/// Types.TypeFromID on every read. Nothing is cached here, so the
							/// result is whatever that lookup gives at the moment of the call.
							/// </summary>
							public MasterType Parent { get{return Types.TypeFromID(parentID.ToString());} }

						
							#endregion // Interface Implementation

						
							#region Comparison

							/// <summary>
							/// Hands back the resource number as text ("2132"), while toString uses
							/// the same number as an integer literal.
							/// </summary>
							public string ResourceID { get {return resourceID; } }
				

							/// <summary>
							/// Uses exact Type equality, not assignability. It returns true for
							/// RectangleNP and for its four enclosing classes Templates, ProductID,
							/// MatDesign and Product. It returns false for MasterType, for Types,
							/// for sibling kinds such as OvalNP and for null. The trailing false
							/// only closes the chain of ors and never changes the result.
							/// </summary>
							public bool IsA(Type t)
							{
								return
									t == typeof(Types.Product.MatDesign.ProductID.Templates.RectangleNP) ||
									t == typeof(Types.Product.MatDesign.ProductID.Templates) ||
									t == typeof(Types.Product.MatDesign.ProductID) ||
									t == typeof(Types.Product.MatDesign) ||
									t == typeof(Types.Product) ||
									false;
							}

							#endregion // Comparison


							#region subtypes

							/// <summary>
							/// Builds a new list on each call, holding one new RectangleNP. That
							/// element is a different object from instance, so a reference
							/// comparison with instance fails. Edits made to the returned list do
							/// not carry over to later calls.
							/// </summary>
							public static ArrayList GetLeafSubtypes()
							{
        						return new ArrayList { new RectangleNP(), };
							}
		

							/// <summary>
							/// Calls GetLeafSubtypes on every read, so two reads give two separate
							/// lists that hold two separate objects.
							/// </summary>
							public ArrayList Leaves
							{
								get {	return (Product.MatDesign.ProductID.Templates.RectangleNP.GetLeafSubtypes());	}
							}
			

							/// <summary>
							/// Always empty, which marks RectangleNP as having no children. A new
							/// list is returned each time, so adding to it changes nothing that is
							/// stored.
							/// </summary>
							public static ArrayList GetChildren()
							{
        						return new ArrayList  { };
							}
							

							/// <summary>
							/// Forwards to the static GetChildren, so reaching it through an object
							/// or through the type gives the same empty result.
							/// </summary>
							public ArrayList Children
							{
								get {	return (Product.MatDesign.ProductID.Templates.RectangleNP.GetChildren());	}
							}
			

							#endregion // subtypes


							#region public static instance

							/// <summary>
							/// Built once, when RectangleNP is first initialized, through the
							/// private constructor. Code that wants one shared object uses this
							/// rather than the leaf list.
							/// </summary>
							public static RectangleNP instance = new RectangleNP();
							public const string name                       = "RectangleNP";
							public const string fullName			       = "Types.Product.MatDesign.ProductID.Templates.RectangleNP";
							/// <summary>
							/// Holds the same text as the guid field below it. GuidString and Guid
							/// report these two values separately, so they must be kept equal when
							/// either is edited.
							/// </summary>
							public const string guidstring	 = "a449ba28-5dd1-49e7-aa0f-26691f320339";

							public static readonly Guid guid               = new Guid("a449ba28-5dd1-49e7-aa0f-26691f320339");
							/// <summary>
							/// Every kind in this file that declares parentID gives it this same
							/// value, so their Parent properties all resolve the same entry.
							/// </summary>
							public static readonly Guid parentID		   = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							/// <summary>
							/// Across the kinds in this file, ordinals run from 901 to 913 in file
							/// order, one per kind.
							/// </summary>
							public const long ordinal			 = 901;
							public const string resourceID		 = "2132";

							#endregion // public static instance
						}

						#endregion // RectangleNP


						#region OvalNP

						/// <summary>
						/// Same layout as RectangleNP, with ordinal 902 and resource number 2113.
						/// </summary>
						public class OvalNP : MasterType
						{
							#region Private Constructor

							/// <summary>
							/// Private, so an OvalNP can be created only inside this class.
							/// </summary>
							private OvalNP(){}

							#endregion // Private Constructor


							#region ToString()

							public override String ToString()
							{
								return toString();
							}
			
	
							public static String toString()
							{
								// Looks up 2113, the number that resourceID stores as the text
								// "2113". The two must stay in step.
								return Localization.GetLocaleString(2113);
							}
			
			
							#endregion // ToString()


							#region Interface Implementation


							public string Name		  { get{return name;}     }
							public string FullName	  { get{return fullName;} }
							public string GuidString  { get{return guidstring;} }
							public Guid Guid		  { get{return guid;} }

							public long Ordinal  { get{return ordinal;} }	
							public Guid ParentID { get{return parentID;} }



							/// <summary>
							/// Resolves parentID through Types.TypeFromID afresh on each read,
							/// exactly as RectangleNP does. Since the parent value is the same,
							/// both kinds resolve the same entry.
							/// </summary>
							public MasterType Parent { get{return Types.TypeFromID(parentID.ToString());} }

						
							#endregion // Interface Implementation

						
							#region Comparison

							public string ResourceID { get {return resourceID; } }
				

							public bool IsA(Type t)
							{
								// True for OvalNP and its four enclosing classes. False for
								// RectangleNP and every other sibling kind, because each kind
								// lists only its own type among the nested templates.
								return
									t == typeof(Types.Product.MatDesign.ProductID.Templates.OvalNP) ||
									t == typeof(Types.Product.MatDesign.ProductID.Templates) ||
									t == typeof(Types.Product.MatDesign.ProductID) ||
									t == typeof(Types.Product.MatDesign) ||
									t == typeof(Types.Product) ||
									false;
							}

							#endregion // Comparison


							#region subtypes

							public static ArrayList GetLeafSubtypes()
							{
        						// Each call hands back a list with one fresh OvalNP, distinct from
        						// OvalNP.instance.
        						return new ArrayList { new OvalNP(), };
							}
		

							public ArrayList Leaves
							{
								get {	return (Product.MatDesign.ProductID.Templates.OvalNP.GetLeafSubtypes());	}
							}
			

							public static ArrayList GetChildren()
							{
        						// Empty on every call, so OvalNP has no children.
        						return new ArrayList  { };
							}
							

							public ArrayList Children
							{
								get {	return (Product.MatDesign.ProductID.Templates.OvalNP.GetChildren());	}
							}
			

							#endregion // subtypes


							#region public static instance

							public static OvalNP instance = new OvalNP();
							public const string name                       = "OvalNP";
							public const string fullName			       = "Types.Product.MatDesign.ProductID.Templates.OvalNP";
							/// <summary>
							/// Must equal the text given to the Guid constructor two lines below,
							/// because GuidString and Guid read the two values independently.
							/// </summary>
							public const string guidstring	 = "e6408506-b2ff-4e3f-8358-ef65983cba16";

							public static readonly Guid guid               = new Guid("e6408506-b2ff-4e3f-8358-ef65983cba16");
							public static readonly Guid parentID		   = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							/// <summary>
							/// 902, one above RectangleNP and one below OctagonNP.
							/// </summary>
							public const long ordinal			 = 902;
							public const string resourceID		 = "2113";

							#endregion // public static instance
						}

						#endregion // OvalNP


						#region OctagonNP

						/// <summary>
						/// Same layout again, with ordinal 903 and resource number 2090.
						/// </summary>
						public class OctagonNP : MasterType
						{
							#region Private Constructor

							private OctagonNP(){}

							#endregion // Private Constructor


							#region ToString()

							public override String ToString()
							{
								return toString();
							}
			
	
							public static String toString()
							{
								// Looks up 2090, the same number that resourceID keeps as "2090".
								return Localization.GetLocaleString(2090);
							}
			
			
							#endregion // ToString()


							#region Interface Implementation


							public string Name		  { get{return name;}     }
							public string FullName	  { get{return fullName;} }
							public string GuidString  { get{return guidstring;} }
							public Guid Guid		  { get{return guid;} }

							public long Ordinal  { get{return ordinal;} }	
							public Guid ParentID { get{return parentID;} }



							/// <summary>
							/// The string form of parentID goes through Types.TypeFromID on every
							/// read. The value is not held between calls.
							/// </summary>
							public MasterType Parent { get{return Types.TypeFromID(parentID.ToString());} }

						
							#endregion // Interface Implementation

						
							#region Comparison

							public string ResourceID { get {return resourceID; } }
				

							public bool IsA(Type t)
							{
								// Compares Types with ==, so only these five exact types match.
								// Any other Type gives false, including a type nested under
								// another sibling kind.
								return
									t == typeof(Types.Product.MatDesign.ProductID.Templates.OctagonNP) ||
									t == typeof(Types.Product.MatDesign.ProductID.Templates) ||
									t == typeof(Types.Product.MatDesign.ProductID) ||
									t == typeof(Types.Product.MatDesign) ||
									t == typeof(Types.Product) ||
									false;
							}

							#endregion // Comparison


							#region subtypes

							public static ArrayList GetLeafSubtypes()
							{
        						// Returns a new single-item list holding a new OctagonNP each
        						// time.
        						return new ArrayList { new OctagonNP(), };
							}
		

							public ArrayList Leaves
							{
								get {	return (Product.MatDesign.ProductID.Templates.OctagonNP.GetLeafSubtypes());	}
							}
			

							public static ArrayList GetChildren()
							{
        						// Always empty, so OctagonNP has no children.
        						return new ArrayList  { };
							}
							

							public ArrayList Children
							{
								get {	return (Product.MatDesign.ProductID.Templates.OctagonNP.GetChildren());	}
							}
			

							#endregion // subtypes


							#region public static instance

							/// <summary>
							/// The shared OctagonNP, created once during class initialization
							/// through the private constructor.
							/// </summary>
							public static OctagonNP instance = new OctagonNP();
							public const string name                       = "OctagonNP";
							public const string fullName			       = "Types.Product.MatDesign.ProductID.Templates.OctagonNP";
							public const string guidstring	 = "57f3852a-1206-4fb0-aa84-e482f473ce97";

							public static readonly Guid guid               = new Guid("57f3852a-1206-4fb0-aa84-e482f473ce97");
							public static readonly Guid parentID		   = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							/// <summary>
							/// 903, the third ordinal in the 901-to-913 run.
							/// </summary>
							public const long ordinal			 = 903;
							public const string resourceID		 = "2090";

							#endregion // public static instance
						}

						#endregion // OctagonNP


						#region HalfRoundNP

						/// <summary>
						/// Same layout, with ordinal 904 and resource number 2058.
						/// </summary>
						public class HalfRoundNP : MasterType
						{
							#region Private Constructor

							private HalfRoundNP(){}

							#endregion // Private Constructor


							#region ToString()

							public override String ToString()
							{
								return toString();
							}
			
	
							public static String toString()
							{
								// Looks up 2058, which must match resourceID "2058".
								return Localization.GetLocaleString(2058);
							}
			
			
							#endregion // ToString()


							#region Interface Implementation


							public string Name		  { get{return name;}     }
							public string FullName	  { get{return fullName;} }
							public string GuidString  { get{return guidstring;} }
							public Guid Guid		  { get{return guid;} }

							public long Ordinal  { get{return ordinal;} }	
							public Guid ParentID { get{return parentID;} }



							public MasterType Parent { get{return Types.TypeFromID(parentID.ToString());} }

						
							#endregion // Interface Implementation

						
							#region Comparison

							public string ResourceID { get {return resourceID; } }
				

							public bool IsA(Type t)
							{
								// True for HalfRoundNP plus Templates, ProductID, MatDesign and
								// Product, and false for anything else.
								return
									t == typeof(Types.Product.MatDesign.ProductID.Templates.HalfRoundNP) ||
									t == typeof(Types.Product.MatDesign.ProductID.Templates) ||
									t == typeof(Types.Product.MatDesign.ProductID) ||
									t == typeof(Types.Product.MatDesign) ||
									t == typeof(Types.Product) ||
									false;
							}

							#endregion // Comparison


							#region subtypes

							public static ArrayList GetLeafSubtypes()
							{
        						// Builds one new HalfRoundNP for each call. Repeated reads of
        						// Leaves therefore create repeated objects.
        						return new ArrayList { new HalfRoundNP(), };
							}
		

							public ArrayList Leaves
							{
								get {	return (Product.MatDesign.ProductID.Templates.HalfRoundNP.GetLeafSubtypes());	}
							}
			

							public static ArrayList GetChildren()
							{
        						// Empty list, so HalfRoundNP has no children.
        						return new ArrayList  { };
							}
							

							public ArrayList Children
							{
								get {	return (Product.MatDesign.ProductID.Templates.HalfRoundNP.GetChildren());	}
							}
			

							#endregion // subtypes


							#region public static instance

							/// <summary>
							/// The shared HalfRoundNP, built once through the private constructor.
							/// </summary>
							public static HalfRoundNP instance = new HalfRoundNP();
							public const string name                       = "HalfRoundNP";
							public const string fullName			       = "Types.Product.MatDesign.ProductID.Templates.HalfRoundNP";
							public const string guidstring	 = "058d9755-8fd8-47dd-8d4d-9df5c0557ed0";

							public static readonly Guid guid               = new Guid("058d9755-8fd8-47dd-8d4d-9df5c0557ed0");
							public static readonly Guid parentID		   = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							/// <summary>
							/// 904, the fourth ordinal in file order.
							/// </summary>
							public const long ordinal			 = 904;
							public const string resourceID		 = "2058";

							#endregion // public static instance
						}

						#endregion // HalfRoundNP


						#region FrStairNP

						/// <summary>
						/// Same layout, with ordinal 905 and resource number 2044.
						/// </summary>
						public class FrStairNP : MasterType
						{
							#region Private Constructor

							private FrStairNP(){}

							#endregion // Private Constructor


							#region ToString()

							public override String ToString()
							{
								return toString();
							}
			
	
							public static String toString()
							{
								// Looks up 2044, the value resourceID holds as "2044".
								return Localization.GetLocaleString(2044);
							}
			
			
							#endregion // ToString()


							#region Interface Implementation


							public string Name		  { get{return name;}     }
							public string FullName	  { get{return fullName;} }
							public string GuidString  { get{return guidstring;} }
							public Guid Guid		  { get{return guid;} }

							public long Ordinal  { get{return ordinal;} }	
							public Guid ParentID { get{return parentID;} }



							/// <summary>
							/// Same parent resolution as the other kinds: the GUID string goes to
							/// Types.TypeFromID on every read.
							/// </summary>
							public MasterType Parent { get{return Types.TypeFromID(parentID.ToString());} }

						
							#endregion // Interface Implementation

						
							#region Comparison

							public string ResourceID { get {return resourceID; } }
				

							public bool IsA(Type t)
							{
								// Exact-type test. It is true for FrStairNP and its four enclosing
								// classes only.
								return
									t == typeof(Types.Product.MatDesign.ProductID.Templates.FrStairNP) ||
									t == typeof(Types.Product.MatDesign.ProductID.Templates) ||
									t == typeof(Types.Product.MatDesign.ProductID) ||
									t == typeof(Types.Product.MatDesign) ||
									t == typeof(Types.Product) ||
									false;
							}

							#endregion // Comparison


							#region subtypes

							public static ArrayList GetLeafSubtypes()
							{
        						// A fresh FrStairNP in a fresh list on each call. It is not the
        						// shared instance.
        						return new ArrayList { new FrStairNP(), };
							}
		

							public ArrayList Leaves
							{
								get {	return (Product.MatDesign.ProductID.Templates.FrStairNP.GetLeafSubtypes());	}
							}
			

							public static ArrayList GetChildren()
							{
        						// Empty, so FrStairNP has no children.
        						return new ArrayList  { };
							}
							

							public ArrayList Children
							{
								get {	return (Product.MatDesign.ProductID.Templates.FrStairNP.GetChildren());	}
							}
			

							#endregion // subtypes


							#region public static instance

							/// <summary>
							/// The shared FrStairNP, created once through the private constructor.
							/// </summary>
							public static FrStairNP instance = new FrStairNP();
							public const string name                       = "FrStairNP";
							public const string fullName			       = "Types.Product.MatDesign.ProductID.Templates.FrStairNP";
							public const string guidstring	 = "3e52e24f-96aa-4896-896b-09df6be8e643";

							public static readonly Guid guid               = new Guid("3e52e24f-96aa-4896-896b-09df6be8e643");
							public static readonly Guid parentID		   = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							/// <summary>
							/// 905, the last ordinal among the NP kinds. The Key kinds start at
							/// 906.
							/// </summary>
							public const long ordinal			 = 905;
							public const string resourceID		 = "2044";

							#endregion // public static instance
						}

						#endregion // FrStairNP


						#region RectangleKey

						/// <summary>
						/// Same layout, with ordinal 906 and resource number 2131. The Key kinds
						/// repeat the five shapes of the NP kinds in the same order.
						/// </summary>
						public class RectangleKey : MasterType
						{
							#region Private Constructor

							private RectangleKey(){}

							#endregion // Private Constructor


							#region ToString()

							public override String ToString()
							{
								return toString();
							}
			
	
							public static String toString()
							{
								// Looks up 2131, which matches resourceID "2131". It is one below
								// the 2132 that RectangleNP uses.
								return Localization.GetLocaleString(2131);
							}
			
			
							#endregion // ToString()


							#region Interface Implementation


							public string Name		  { get{return name;}     }
							public string FullName	  { get{return fullName;} }
							public string GuidString  { get{return guidstring;} }
							public Guid Guid		  { get{return guid;} }

							public long Ordinal  { get{return ordinal;} }	
							public Guid ParentID { get{return parentID;} }



							/// <summary>
							/// Resolves the shared parentID through Types.TypeFromID on each read.
							/// </summary>
							public MasterType Parent { get{return Types.TypeFromID(parentID.ToString());} }

						
							#endregion // Interface Implementation

						
							#region Comparison

							public string ResourceID { get {return resourceID; } }
				

							public bool IsA(Type t)
							{
								// True for RectangleKey and its enclosing classes. False for
								// RectangleNP, even though the two sit side by side.
								return
									t == typeof(Types.Product.MatDesign.ProductID.Templates.RectangleKey) ||
									t == typeof(Types.Product.MatDesign.ProductID.Templates) ||
									t == typeof(Types.Product.MatDesign.ProductID) ||
									t == typeof(Types.Product.MatDesign) ||
									t == typeof(Types.Product) ||
									false;
							}

							#endregion // Comparison


							#region subtypes

							public static ArrayList GetLeafSubtypes()
							{
        						// One new RectangleKey per call, in a new list.
        						return new ArrayList { new RectangleKey(), };
							}
		

							public ArrayList Leaves
							{
								get {	return (Product.MatDesign.ProductID.Templates.RectangleKey.GetLeafSubtypes());	}
							}
			

							public static ArrayList GetChildren()
							{
        						// Empty, so RectangleKey has no children.
        						return new ArrayList  { };
							}
							

							public ArrayList Children
							{
								get {	return (Product.MatDesign.ProductID.Templates.RectangleKey.GetChildren());	}
							}
			

							#endregion // subtypes


							#region public static instance

							/// <summary>
							/// The shared RectangleKey, built once through the private constructor.
							/// </summary>
							public static RectangleKey instance = new RectangleKey();
							public const string name                       = "RectangleKey";
							public const string fullName			       = "Types.Product.MatDesign.ProductID.Templates.RectangleKey";
							public const string guidstring	 = "792fa0ba-80d6-4350-8eb2-78295bc22920";

							public static readonly Guid guid               = new Guid("792fa0ba-80d6-4350-8eb2-78295bc22920");
							public static readonly Guid parentID		   = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							/// <summary>
							/// 906, the first ordinal among the Key kinds.
							/// </summary>
							public const long ordinal			 = 906;
							public const string resourceID		 = "2131";

							#endregion // public static instance
						}

						#endregion // RectangleKey


						#region OvalKey

						/// <summary>
						/// Same layout, with ordinal 907 and resource number 2112.
						/// </summary>
						public class OvalKey : MasterType
						{
							#region Private Constructor

							private OvalKey(){}

							#endregion // Private Constructor


							#region ToString()

							public override String ToString()
							{
								return toString();
							}
			
	
							public static String toString()
							{
								// Looks up 2112, kept equal to resourceID "2112".
								return Localization.GetLocaleString(2112);
							}
			
			
							#endregion // ToString()


							#region Interface Implementation


							public string Name		  { get{return name;}     }
							public string FullName	  { get{return fullName;} }
							public string GuidString  { get{return guidstring;} }
							public Guid Guid		  { get{return guid;} }

							public long Ordinal  { get{return ordinal;} }	
							public Guid ParentID { get{return parentID;} }



							public MasterType Parent { get{return Types.TypeFromID(parentID.ToString());} }

						
							#endregion // Interface Implementation

						
							#region Comparison

							public string ResourceID { get {return resourceID; } }
				

							public bool IsA(Type t)
							{
								// Matches OvalKey and the four enclosing classes exactly, and
								// nothing else.
								return
									t == typeof(Types.Product.MatDesign.ProductID.Templates.OvalKey) ||
									t == typeof(Types.Product.MatDesign.ProductID.Templates) ||
									t == typeof(Types.Product.MatDesign.ProductID) ||
									t == typeof(Types.Product.MatDesign) ||
									t == typeof(Types.Product) ||
									false;
							}

							#endregion // Comparison


							#region subtypes

							public static ArrayList GetLeafSubtypes()
							{
        						// Each call yields a list holding one new OvalKey.
        						return new ArrayList { new OvalKey(), };
							}
		

							public ArrayList Leaves
							{
								get {	return (Product.MatDesign.ProductID.Templates.OvalKey.GetLeafSubtypes());	}
							}
			

							public static ArrayList GetChildren()
							{
        						// Empty, so OvalKey has no children.
        						return new ArrayList  { };
							}
							

							public ArrayList Children
							{
								get {	return (Product.MatDesign.ProductID.Templates.OvalKey.GetChildren());	}
							}
			

							#endregion // subtypes


							#region public static instance

							/// <summary>
							/// The shared OvalKey, created once through the private constructor.
							/// </summary>
							public static OvalKey instance = new OvalKey();
							public const string name                       = "OvalKey";
							public const string fullName			       = "Types.Product.MatDesign.ProductID.Templates.OvalKey";
							public const string guidstring	 = "7cff19b4-9a82-43c9-ba7d-4cc0a99e337e";

							public static readonly Guid guid               = new Guid("7cff19b4-9a82-43c9-ba7d-4cc0a99e337e");
							public static readonly Guid parentID		   = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							/// <summary>
							/// 907, following RectangleKey.
							/// </summary>
							public const long ordinal			 = 907;
							public const string resourceID		 = "2112";

							#endregion // public static instance
						}

						#endregion // OvalKey


						#region OctagonKey

						/// <summary>
						/// Same layout, with ordinal 908 and resource number 2089.
						/// </summary>
						public class OctagonKey : MasterType
						{
							#region Private Constructor

							private OctagonKey(){}

							#endregion // Private Constructor


							#region ToString()

							public override String ToString()
							{
								return toString();
							}
			
	
							public static String toString()
							{
								// Looks up 2089, which matches resourceID "2089".
								return Localization.GetLocaleString(2089);
							}
			
			
							#endregion // ToString()


							#region Interface Implementation


							public string Name		  { get{return name;}     }
							public string FullName	  { get{return fullName;} }
							public string GuidString  { get{return guidstring;} }
							public Guid Guid		  { get{return guid;} }

							public long Ordinal  { get{return ordinal;} }	
							public Guid ParentID { get{return parentID;} }



							public MasterType Parent { get{return Types.TypeFromID(parentID.ToString());} }

						
							#endregion // Interface Implementation

						
							#region Comparison

							public string ResourceID { get {return resourceID; } }
				

							public bool IsA(Type t)
							{
								// Exact-type test for OctagonKey and its four enclosing classes.
								return
									t == typeof(Types.Product.MatDesign.ProductID.Templates.OctagonKey) ||
									t == typeof(Types.Product.MatDesign.ProductID.Templates) ||
									t == typeof(Types.Product.MatDesign.ProductID) ||
									t == typeof(Types.Product.MatDesign) ||
									t == typeof(Types.Product) ||
									false;
							}

							#endregion // Comparison


							#region subtypes

							public static ArrayList GetLeafSubtypes()
							{
        						// A fresh OctagonKey in a fresh list on each call.
        						return new ArrayList { new OctagonKey(), };
							}
		

							public ArrayList Leaves
							{
								get {	return (Product.MatDesign.ProductID.Templates.OctagonKey.GetLeafSubtypes());	}
							}
			

							public static ArrayList GetChildren()
							{
        						// Empty, so OctagonKey has no children.
        						return new ArrayList  { };
							}
							

							public ArrayList Children
							{
								get {	return (Product.MatDesign.ProductID.Templates.OctagonKey.GetChildren());	}
							}
			

							#endregion // subtypes


							#region public static instance

							/// <summary>
							/// The shared OctagonKey, built once during class initialization.
							/// </summary>
							public static OctagonKey instance = new OctagonKey();
							public const string name                       = "OctagonKey";
							public const string fullName			       = "Types.Product.MatDesign.ProductID.Templates.OctagonKey";
							public const string guidstring	 = "18df8fc6-ad89-43e9-8bbc-3d8858826938";

							public static readonly Guid guid               = new Guid("18df8fc6-ad89-43e9-8bbc-3d8858826938");
							public static readonly Guid parentID		   = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							/// <summary>
							/// 908, the third Key ordinal.
							/// </summary>
							public const long ordinal			 = 908;
							public const string resourceID		 = "2089";

							#endregion // public static instance
						}

						#endregion // OctagonKey


						#region HalfRndKey

						/// <summary>
						/// Same layout, with ordinal 909 and resource number 2057. The name
						/// constant is "HalfRndKey", matching the class name, so any lookup by name
						/// must use this spelling rather than HalfRound.
						/// </summary>
						public class HalfRndKey : MasterType
						{
							#region Private Constructor

							private HalfRndKey(){}

							#endregion // Private Constructor


							#region ToString()

							public override String ToString()
							{
								return toString();
							}
			
	
							public static String toString()
							{
								// Looks up 2057, which matches resourceID "2057".
								return Localization.GetLocaleString(2057);
							}
			
			
							#endregion // ToString()


							#region Interface Implementation


							public string Name		  { get{return name;}     }
							public string FullName	  { get{return fullName;} }
							public string GuidString  { get{return guidstring;} }
							public Guid Guid		  { get{return guid;} }

							public long Ordinal  { get{return ordinal;} }	
							public Guid ParentID { get{return parentID;} }



							public MasterType Parent { get{return Types.TypeFromID(parentID.ToString());} }

						
							#endregion // Interface Implementation

						
							#region Comparison

							public string ResourceID { get {return resourceID; } }
				

							public bool IsA(Type t)
							{
								// True only for HalfRndKey and its four enclosing classes.
								// HalfRoundNP does not match.
								return
									t == typeof(Types.Product.MatDesign.ProductID.Templates.HalfRndKey) ||
									t == typeof(Types.Product.MatDesign.ProductID.Templates) ||
									t == typeof(Types.Product.MatDesign.ProductID) ||
									t == typeof(Types.Product.MatDesign) ||
									t == typeof(Types.Product) ||
									false;
							}

							#endregion // Comparison


							#region subtypes

							public static ArrayList GetLeafSubtypes()
							{
        						// One new HalfRndKey per call.
        						return new ArrayList { new HalfRndKey(), };
							}
		

							public ArrayList Leaves
							{
								get {	return (Product.MatDesign.ProductID.Templates.HalfRndKey.GetLeafSubtypes());	}
							}
			

							public static ArrayList GetChildren()
							{
        						// Empty, so HalfRndKey has no children.
        						return new ArrayList  { };
							}
							

							public ArrayList Children
							{
								get {	return (Product.MatDesign.ProductID.Templates.HalfRndKey.GetChildren());	}
							}
			

							#endregion // subtypes


							#region public static instance

							/// <summary>
							/// The shared HalfRndKey, created once through the private constructor.
							/// </summary>
							public static HalfRndKey instance = new HalfRndKey();
							public const string name                       = "HalfRndKey";
							public const string fullName			       = "Types.Product.MatDesign.ProductID.Templates.HalfRndKey";
							public const string guidstring	 = "b0304492-8c54-4b8b-b3fd-68a1009d0a5d";

							public static readonly Guid guid               = new Guid("b0304492-8c54-4b8b-b3fd-68a1009d0a5d");
							public static readonly Guid parentID		   = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							/// <summary>
							/// 909, the fourth Key ordinal.
							/// </summary>
							public const long ordinal			 = 909;
							public const string resourceID		 = "2057";

							#endregion // public static instance
						}

						#endregion // HalfRndKey


						#region FrStairKey

						/// <summary>
						/// Same layout, with ordinal 910 and resource number 2042.
						/// </summary>
						public class FrStairKey : MasterType
						{
							#region Private Constructor

							private FrStairKey(){}

							#endregion // Private Constructor


							#region ToString()

							public override String ToString()
							{
								return toString();
							}
			
	
							public static String toString()
							{
								// Looks up 2042, kept equal to resourceID "2042".
								return Localization.GetLocaleString(2042);
							}
			
			
							#endregion // ToString()


							#region Interface Implementation


							public string Name		  { get{return name;}     }
							public string FullName	  { get{return fullName;} }
							public string GuidString  { get{return guidstring;} }
							public Guid Guid		  { get{return guid;} }

							public long Ordinal  { get{return ordinal;} }	
							public Guid ParentID { get{return parentID;} }



							public MasterType Parent { get{return Types.TypeFromID(parentID.ToString());} }

						
							#endregion // Interface Implementation

						
							#region Comparison

							public string ResourceID { get {return resourceID; } }
				

							public bool IsA(Type t)
							{
								// Exact-type match for FrStairKey and its four enclosing classes.
								return
									t == typeof(Types.Product.MatDesign.ProductID.Templates.FrStairKey) ||
									t == typeof(Types.Product.MatDesign.ProductID.Templates) ||
									t == typeof(Types.Product.MatDesign.ProductID) ||
									t == typeof(Types.Product.MatDesign) ||
									t == typeof(Types.Product) ||
									false;
							}

							#endregion // Comparison


							#region subtypes

							public static ArrayList GetLeafSubtypes()
							{
        						// A fresh FrStairKey inside a fresh list on each call.
        						return new ArrayList { new FrStairKey(), };
							}
		

							public ArrayList Leaves
							{
								get {	return (Product.MatDesign.ProductID.Templates.FrStairKey.GetLeafSubtypes());	}
							}
			

							public static ArrayList GetChildren()
							{
        						// Empty, so FrStairKey has no children.
        						return new ArrayList  { };
							}
							

							public ArrayList Children
							{
								get {	return (Product.MatDesign.ProductID.Templates.FrStairKey.GetChildren());	}
							}
			

							#endregion // subtypes


							#region public static instance

							/// <summary>
							/// The shared FrStairKey, built once through the private constructor.
							/// </summary>
							public static FrStairKey instance = new FrStairKey();
							public const string name                       = "FrStairKey";
							public const string fullName			       = "Types.Product.MatDesign.ProductID.Templates.FrStairKey";
							public const string guidstring	 = "9544d5c1-49c2-44e3-9e94-c0a6694642a8";

							public static readonly Guid guid               = new Guid("9544d5c1-49c2-44e3-9e94-c0a6694642a8");
							public static readonly Guid parentID		   = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							/// <summary>
							/// 910, the last Key ordinal. The Inset kinds continue at 911.
							/// </summary>
							public const long ordinal			 = 910;
							public const string resourceID		 = "2042";

							#endregion // public static instance
						}

						#endregion // FrStairKey


						#region RectangleInset

						/// <summary>
						/// Same layout, with ordinal 911 and resource number 2130.
						/// </summary>
						public class RectangleInset : MasterType
						{
							#region Private Constructor

							private RectangleInset(){}

							#endregion // Private Constructor


							#region ToString()

							public override String ToString()
							{
								return toString();
							}
			
	
							public static String toString()
							{
								// Looks up 2130, which matches resourceID "2130".
								return Localization.GetLocaleString(2130);
							}
			
			
							#endregion // ToString()


							#region Interface Implementation


							public string Name		  { get{return name;}     }
							public string FullName	  { get{return fullName;} }
							public string GuidString  { get{return guidstring;} }
							public Guid Guid		  { get{return guid;} }

							public long Ordinal  { get{return ordinal;} }	
							public Guid ParentID { get{return parentID;} }



							public MasterType Parent { get{return Types.TypeFromID(parentID.ToString());} }

						
							#endregion // Interface Implementation

						
							#region Comparison

							public string ResourceID { get {return resourceID; } }
				

							public bool IsA(Type t)
							{
								// Matches RectangleInset and its four enclosing classes. It does
								// not match RectangleNP or RectangleKey.
								return
									t == typeof(Types.Product.MatDesign.ProductID.Templates.RectangleInset) ||
									t == typeof(Types.Product.MatDesign.ProductID.Templates) ||
									t == typeof(Types.Product.MatDesign.ProductID) ||
									t == typeof(Types.Product.MatDesign) ||
									t == typeof(Types.Product) ||
									false;
							}

							#endregion // Comparison


							#region subtypes

							public static ArrayList GetLeafSubtypes()
							{
        						// One new RectangleInset per call.
        						return new ArrayList { new RectangleInset(), };
							}
		

							public ArrayList Leaves
							{
								get {	return (Product.MatDesign.ProductID.Templates.RectangleInset.GetLeafSubtypes());	}
							}
			

							public static ArrayList GetChildren()
							{
        						// Empty, so RectangleInset has no children.
        						return new ArrayList  { };
							}
							

							public ArrayList Children
							{
								get {	return (Product.MatDesign.ProductID.Templates.RectangleInset.GetChildren());	}
							}
			

							#endregion // subtypes


							#region public static instance

							/// <summary>
							/// The shared RectangleInset, created once through the private
							/// constructor.
							/// </summary>
							public static RectangleInset instance = new RectangleInset();
							public const string name                       = "RectangleInset";
							public const string fullName			       = "Types.Product.MatDesign.ProductID.Templates.RectangleInset";
							public const string guidstring	 = "cfe6b6a1-07fa-42c3-8b80-122167c2cedb";

							public static readonly Guid guid               = new Guid("cfe6b6a1-07fa-42c3-8b80-122167c2cedb");
							public static readonly Guid parentID		   = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							/// <summary>
							/// 911, the first Inset ordinal.
							/// </summary>
							public const long ordinal			 = 911;
							public const string resourceID		 = "2130";

							#endregion // public static instance
						}

						#endregion // RectangleInset


						#region OvalInset

						/// <summary>
						/// Same layout, with ordinal 912 and resource number 2111.
						/// </summary>
						public class OvalInset : MasterType
						{
							#region Private Constructor

							private OvalInset(){}

							#endregion // Private Constructor


							#region ToString()

							public override String ToString()
							{
								return toString();
							}
			
	
							public static String toString()
							{
								// Looks up 2111, the value stored as resourceID "2111".
								return Localization.GetLocaleString(2111);
							}
			
			
							#endregion // ToString()


							#region Interface Implementation


							public string Name		  { get{return name;}     }
							public string FullName	  { get{return fullName;} }
							public string GuidString  { get{return guidstring;} }
							public Guid Guid		  { get{return guid;} }

							public long Ordinal  { get{return ordinal;} }	
							public Guid ParentID { get{return parentID;} }



							public MasterType Parent { get{return Types.TypeFromID(parentID.ToString());} }

						
							#endregion // Interface Implementation

						
							#region Comparison

							public string ResourceID { get {return resourceID; } }
				

							public bool IsA(Type t)
							{
								// Exact-type test for OvalInset and its four enclosing classes.
								return
									t == typeof(Types.Product.MatDesign.ProductID.Templates.OvalInset) ||
									t == typeof(Types.Product.MatDesign.ProductID.Templates) ||
									t == typeof(Types.Product.MatDesign.ProductID) ||
									t == typeof(Types.Product.MatDesign) ||
									t == typeof(Types.Product) ||
									false;
							}

							#endregion // Comparison


							#region subtypes

							public static ArrayList GetLeafSubtypes()
							{
        						// A fresh OvalInset in a fresh list each time.
        						return new ArrayList { new OvalInset(), };
							}
		

							public ArrayList Leaves
							{
								get {	return (Product.MatDesign.ProductID.Templates.OvalInset.GetLeafSubtypes());	}
							}
			

							public static ArrayList GetChildren()
							{
        						// Empty, so OvalInset has no children.
        						return new ArrayList  { };
							}
							

							public ArrayList Children
							{
								get {	return (Product.MatDesign.ProductID.Templates.OvalInset.GetChildren());	}
							}
			

							#endregion // subtypes


							#region public static instance

							/// <summary>
							/// The shared OvalInset, built once through the private constructor.
							/// </summary>
							public static OvalInset instance = new OvalInset();
							public const string name                       = "OvalInset";
							public const string fullName			       = "Types.Product.MatDesign.ProductID.Templates.OvalInset";
							public const string guidstring	 = "e536050d-f3ea-4d49-a711-73305c6b1644";

							public static readonly Guid guid               = new Guid("e536050d-f3ea-4d49-a711-73305c6b1644");
							public static readonly Guid parentID		   = new Guid("650dc0c0-c2fb-4b43-aeac-7c12ffb69510");

							/// <summary>
							/// 912, second to last in the ordinal run.
							/// </summary>
							public const long ordinal			 = 912;
							public const string resourceID		 = "2111";

							#endregion // public static instance
						}

						#endregion // OvalInset


						#region OctagonInset

						public partial class OctagonInset : MasterType
						{
							#region Private Constructor

							/// <summary>
							/// Private, so OctagonInset objects can be created only from inside the
							/// class. GetLeafSubtypes is one of those places.
							/// </summary>
							private OctagonInset(){}

							#endregion // Private Constructor


							#region ToString()

							public override String ToString()
							{
								return toString();
							}
			
	
							public static String toString()
							{
								// Looks up 2088, which matches resourceID "2088".
								return Localization.GetLocaleString(2088);
							}
			
			
							#endregion // ToString()


							#region Interface Implementation


							public string Name		  { get{return name;}     }
							public string FullName	  { get{return fullName;} }
							public string GuidString  { get{return guidstring;} }
							public Guid Guid		  { get{return guid;} }

							public long Ordinal  { get{return ordinal;} }	
							public Guid ParentID { get{return parentID;} }



							public MasterType Parent { get{return Types.TypeFromID(parentID.ToString());} }

						
							#endregion // Interface Implementation

						
							#region Comparison

							public string ResourceID { get {return resourceID; } }
				

							public bool IsA(Type t)
							{
								// True for OctagonInset and its four enclosing classes, and false
								// for every other Type, including null.
								return
									t == typeof(Types.Product.MatDesign.ProductID.Templates.OctagonInset) ||
									t == typeof(Types.Product.MatDesign.ProductID.Templates) ||
									t == typeof(Types.Product.MatDesign.ProductID) ||
									t == typeof(Types.Product.MatDesign) ||
									t == typeof(Types.Product) ||
									false;
							}

							#endregion // Comparison


							#region subtypes

							public static ArrayList GetLeafSubtypes()
							{
        						// One new OctagonInset per call, wrapped in a new list.
        						return new ArrayList { new OctagonInset(), };
							}
		

							public ArrayList Leaves
							{
								get {	return (Product.MatDesign.ProductID.Templates.OctagonInset.GetLeafSubtypes());	}
							}
			

							public static ArrayList GetChildren()
							{
        						// Empty, so OctagonInset has no children.
        						return new ArrayList  { };
							}
							

							public ArrayList Children
							{
								get {	return (Product.MatDesign.ProductID.Templates.OctagonInset.GetChildren());	}
							}
			

							#endregion // subtypes


							#region public static instance

							/// <summary>
							/// Name, FullName and GuidString read these constants, so the text here
							/// is what callers see for OctagonInset.
							/// </summary>
							public const string name                       = "OctagonInset";
							public const string fullName			       = "Types.Product.MatDesign.ProductID.Templates.OctagonInset";
							public const string guidstring	 = "7f769e67-9756-4b36-b3e8-b7b22811799c";

							/// <summary>
							/// 913, the highest ordinal in this file.
							/// </summary>
							public const long ordinal			 = 913;
							public const string resourceID		 = "2088";

							#endregion // public static instance
						}

						#endregion // OctagonInset
					}
					#endregion // Templates
				}
				#endregion // ProductID
			}
			#endregion // MatDesign
		}
		#endregion // Product
	}

	#endregion // Types - generated
}
