/*
 * Builds a fixed, in-memory catalog of numbered mat templates and answers lookups and yes/no
 * questions about them. Each entry holds four flags, two points and an ordered list of parameter
 * entries with value ranges, and a second map ties catalog ordinals to Guids. A single instance is
 * created during type initialization: its constructor runs InitData to fill the number-keyed
 * entries, then LoadTypes to read the catalog's template children into the Guid map. The static
 * lookups that need either map reach it through that instance. Callers convert between numbers,
 * text and Guids with IDToGuid and IDToInt, check ids with ValidTemplateID and fetch entries
 * through the two indexers. Hard-coded number lists answer the rendering and V-groove questions,
 * and GetTemplateCircuits hands a menu request to one of nine menu classes chosen by its number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Torriro.Common.Core;
using Torriro.Plugins.Templates;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	/// <summary>
	/// Singleton catalog of mat-cutting templates. It is keyed by template number, with the
	/// hundreds digit grouping templates from 101 to 915. It also holds a second map from template
	/// number to catalog Guid.
	/// </summary>
	public class WizTemplates
	{
		/// <summary>
		/// Created once during type initialization. The constructor fills templateData before
		/// templateTypes. If either step throws, the type fails to initialize and every static
		/// member of WizTemplates throws from then on.
		/// </summary>
		private static readonly WizTemplates instance = new WizTemplates();

		/// <summary>
		/// This is a public static field, not readonly, so any caller can replace the default for
		/// the whole process.
		/// </summary>
		public static MasterType DefaultTemplateType = Types.Product.MatDesign.ProductID.Templates.Rectangle.instance;

		/// <summary>
		/// Holds one entry per template number and is written only by InitData in this class. Each
		/// entry's Parameters list keeps the order of its Add calls. The class never removes keys
		/// itself, but Data hands this same dictionary to callers, so its contents after
		/// construction depend on them too.
		/// </summary>
		private Dictionary<int, WizTemplateData> templateData;

		/// <summary>
		/// Maps a catalog template's ordinal, cast to int, to that template's Guid. Only LoadTypes
		/// writes it and only IDToGuid(int) reads it. IDToInt does not use it and asks the catalog
		/// directly on every call, while this map is a snapshot taken once during construction.
		/// </summary>
		private Dictionary<int, Guid> templateTypes;

		/// <summary>
		/// This exposes the live dictionary, not a copy. Additions or removals through it are seen
		/// by every caller, including ValidTemplateID.
		/// </summary>
		public Dictionary<int, WizTemplateData> Data => templateData;

		/// <summary>
		/// Each call allocates a fresh array, so a caller may sort, change or keep it without
		/// affecting the dictionary. With the entries InitData registers and no later change
		/// through Data, the array holds 114 numbers. Gaps inside the numbered runs, such as 109,
		/// 110, 410, 709 and 710, are absent from it.
		/// </summary>
		public int[] TemplateIDs
		{
			get
			{
				// The constructor always fills templateData, so this guard only matters if the
				// field is cleared later.
				if (templateData == null)
				{
					// An empty array rather than null lets callers loop over the result or read
					// its Length without a null test.
					return new int[0];
				}
				// The keys are copied in dictionary enumeration order. Callers should not rely on
				// the result being sorted.
				int[] ids = new int[templateData.Keys.Count];
				// CopyTo needs a target of at least Keys.Count slots from index 0. The size was
				// read from the same Keys collection just above, so the two agree unless another
				// thread changes the dictionary between the two calls.
				templateData.Keys.CopyTo(ids, 0);
				return ids;
			}
		}

		/// <summary>
		/// Only the static initializer of instance calls this constructor, so the class creates
		/// exactly one object. Code run from here must not call ValidTemplateID, IDToGuid or any
		/// other member that reads instance: instance is assigned only after this constructor
		/// returns and would still be null. DefaultTemplateType is not yet set here either, because
		/// static initializers run in declaration order and instance is declared first.
		/// </summary>
		private WizTemplates()
		{
			// InitData never reads templateTypes, and LoadTypes never reads templateData. The
			// order therefore decides only which failure surfaces first: a repeated template
			// number in InitData stops construction before the catalog is ever queried.
			InitData();
			// After this call both maps are set, and no code in the class assigns either field
			// again.
			LoadTypes();
		}

		/// <summary>
		/// Always returns the single instance created at type initialization.
		/// </summary>
		public static WizTemplates GetTemplateHelper()
		{
			// The indexers and IsSkipQuad are instance members reached through this object. The
			// static helpers that read data use the same object internally, so both routes see
			// identical contents.
			return instance;
		}

		/// <summary>
		/// Dispatches on info.CurrentMenu alone and passes the whole info object on to the chosen
		/// menu. Neither templateData nor templateTypes is touched, so the result does not depend
		/// on the catalog state held by the singleton.
		/// </summary>
		public static Circuits GetTemplateCircuits(WizTemplateMenuInfo info)
		{
			// A null info returns null, the same result as an unknown menu number, so callers
			// cannot tell the two apart.
			if (info == null)
			{
				return null;
			}
			// Declared as the shared base type, so the single call at the end serves all nine menu
			// classes.
			WizTemplateMenuBase wizTemplateMenuBase = null;
			// A new menu object is created on every call. Any CurrentMenu outside 1 to 9 leaves
			// the base null, and the method returns null.
			switch (info.CurrentMenu)
			{
			// For example, CurrentMenu 4 creates a Menu4 and returns what its GetTemplateCircuits
			// gives for the same info. A new menu number needs its own case here. Without one, a
			// CurrentMenu of 10 falls through the switch and the method yields null.
			case 1:
				wizTemplateMenuBase = new Menu1();
				break;
			case 2:
				wizTemplateMenuBase = new Menu2();
				break;
			case 3:
				wizTemplateMenuBase = new Menu3();
				break;
			case 4:
				wizTemplateMenuBase = new Menu4();
				break;
			case 5:
				wizTemplateMenuBase = new Menu5();
				break;
			case 6:
				wizTemplateMenuBase = new Menu6();
				break;
			case 7:
				wizTemplateMenuBase = new Menu7();
				break;
			case 8:
				wizTemplateMenuBase = new Menu8();
				break;
			case 9:
				wizTemplateMenuBase = new Menu9();
				break;
			}
			// This guard keeps the call below from running on a null base whenever the switch
			// matched no case.
			if (wizTemplateMenuBase == null)
			{
				return null;
			}
			// The menu object is local and is dropped after this call, so no state carries over
			// from one call of this method to the next.
			return wizTemplateMenuBase.GetTemplateCircuits(info);
		}

		/// <summary>
		/// Both returns that can give true require Types.TypeFromIDNoAssert to resolve the Guid's
		/// text, and a Guid it cannot resolve ends in false. One call can query the catalog up to
		/// three times: in the first test, inside IDToInt, and in the final return when the first
		/// test failed. Guid.Empty goes through the same catalog lookup as any other value.
		/// </summary>
		public static bool ValidTemplateID(Guid id)
		{
			// IDToInt maps an unresolved Guid to 101, a key InitData registers, so the Guid must
			// resolve in the catalog before its ordinal is checked.
			if (Types.TypeFromIDNoAssert(id.ToString()) != null && ValidTemplateID(IDToInt(id)))
			{
				return true;
			}
			// Reached only when the ordinal from IDToInt is not a key in templateData. It then
			// accepts any Guid the catalog resolves.
			return Types.TypeFromIDNoAssert(id.ToString()) != null;
		}

		/// <summary>
		/// A plain key check on the singleton's dictionary, so the answer follows the current
		/// contents of Data, including entries callers add or remove. For example, 801 gives true,
		/// while 109 and 410 give false because InitData registers neither number.
		/// </summary>
		public static bool ValidTemplateID(int id)
		{
			// This checks templateData only, not templateTypes, so a valid number may still map to
			// Guid.Empty in IDToGuid.
			return instance.templateData.ContainsKey(id);
		}

		/// <summary>
		/// Only three exact strings return true. A caller holding an int has to turn it into digits
		/// first, for example 812 into "812". All three numbers are registered in InitData, and
		/// none is among the nine ids IsOpenVGroove checks.
		/// </summary>
		public static bool IsVGrooveTemplate(string templateID)
		{
			// The comparison is exact and case-free text equality, so "0802" or " 802" do not
			// match, and null returns false. The template number has to be passed as plain digits.
			if (templateID == "802" || templateID == "812")
			{
				return true;
			}
			// 813 is tested separately but returns the same true result as the first branch, so
			// merging or reordering the two checks would not change any answer.
			if (templateID == "813")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Pure arithmetic that never reads templateData, so it answers for unregistered numbers as
		/// well. Inside the range, InitData registers five numbers: 106, 107, 108, 111 and 112.
		/// </summary>
		public static bool IsSpecialPurpose(int templateID)
		{
			// The range is inclusive, 106 through 112. 109 and 110 fall inside it and report true
			// even though InitData registers no template under those numbers.
			return templateID >= 106 && templateID <= 112;
		}

		/// <summary>
		/// Worked example: 903 is found at index 9 and returns true. 703 is not listed and returns
		/// false, even though it shares the 7xx hundred with listed numbers. This list shares 701,
		/// 702, 706, 707, 708, 711 and 712 with RenderSmallOpening, so those seven return true from
		/// both methods.
		/// </summary>
		public static bool RenderKeyOpening(int id)
		{
			// A new array is built and searched linearly on every call. The lists in
			// ShowKeyReveals and ShowCenterParameterButton are both subsets of this one, so any id
			// added to those should normally be added here as well.
			return Array.IndexOf(new int[22]
			{
				701, 702, 706, 707, 708, 711, 712, 901, 902, 903,
				904, 905, 906, 907, 908, 909, 910, 911, 912, 913,
				914, 915
			}, id) > -1;
		}

		/// <summary>
		/// For example, 906 through 910 return true here, while 901 through 905 and 911 through 915
		/// return false even though RenderKeyOpening accepts all of them. Among the 7xx numbers,
		/// only 701 and 702 are listed here.
		/// </summary>
		public static bool ShowKeyReveals(int id)
		{
			// Every id here also appears in RenderKeyOpening.
			return Array.IndexOf(new int[7] { 701, 702, 906, 907, 908, 909, 910 }, id) > -1;
		}

		/// <summary>
		/// Seventeen numbers spread across five hundreds. Apart from the seven it shares with
		/// RenderKeyOpening, none of them appears in that list. Of the nine IsOpenVGroove numbers,
		/// 708, 801, 803, 809, 810, 814 and 815 are also here, while 804 and 805 are not.
		/// </summary>
		public static bool RenderSmallOpening(int id)
		{
			return Array.IndexOf(new int[17]
			{
				107, 209, 411, 412, 701, 702, 706, 707, 708, 711,
				712, 801, 803, 809, 810, 814, 815
			}, id) > -1;
		}

		/// <summary>
		/// Together with ShowKeyReveals, this list divides the key-opening numbers: 701 and 702
		/// return true in both, 906 through 910 only in ShowKeyReveals, and 901 through 905 in
		/// neither. RenderKeyOpening still accepts all of them. 911 through 915 are the only 9xx
		/// numbers accepted here.
		/// </summary>
		public static bool ShowCenterParameterButton(int id)
		{
			// Every id here also appears in RenderKeyOpening. It is the key-opening list without
			// 901 through 910.
			return Array.IndexOf(new int[12]
			{
				701, 702, 706, 707, 708, 711, 712, 911, 912, 913,
				914, 915
			}, id) > -1;
		}

		/// <summary>
		/// The answer comes from the caller's parameter values, not from the ranges stored in
		/// templateData. The same template can therefore be open for one design and closed for
		/// another. For example, 801 with 0.25 at position 1 returns true, and with 0 at that
		/// position returns false.
		/// </summary>
		public static bool IsOpenVGroove(int id, TemplateParameters parameters)
		{
			// Ids outside this list return false before any parameter is read. The per-id checks
			// below only ever index parameters for the nine listed templates.
			if (Array.IndexOf(new int[9] { 708, 801, 803, 804, 805, 809, 810, 814, 815 }, id) == -1)
			{
				return false;
			}
			// Each template tests one fixed index of parameters, or two for 803. A value counts as
			// open only when strictly greater than zero, so zero and negative values stay closed.
			// Changing the parameter layout of one of these templates means updating its index
			// here too.
			if (id == 708 && parameters[5] > 0f)
			{
				// For 708, position 5 is the sixth entry of the Parameters list InitData builds,
				// the one with id 2150. 708 is the only 7xx number in the list of nine above.
				return true;
			}
			// In InitData, position 1 of 801's list is its second and last entry, id 2150.
			if (id == 801 && parameters[1] > 0f)
			{
				return true;
			}
			// 803 is the only template opened by either of two values. Either index being positive
			// is enough.
			if (id == 803 && (parameters[1] > 0f || parameters[3] > 0f))
			{
				return true;
			}
			// In InitData, position 1 of 804's list is the second of its two entries, id 2054.
			if (id == 804 && parameters[1] > 0f)
			{
				return true;
			}
			// 805 is tested at position 3 because its InitData list begins with three other
			// entries, 2074, 2144 and 2033. Position 3 holds 2054, the same id that is tested at
			// position 1 for 804, 809 and 810.
			if (id == 805 && parameters[3] > 0f)
			{
				return true;
			}
			// 809 and 810 use the same check and hold the same two parameter entries with equal
			// ranges, 2033 then 2054. They differ only in their points and their second
			// constructor number.
			if (id == 809 && parameters[1] > 0f)
			{
				return true;
			}
			if (id == 810 && parameters[1] > 0f)
			{
				return true;
			}
			// 814 is tested at position 2, the third entry in its InitData list, id 2150, because
			// 2011 and 2093 come before it.
			if (id == 814 && parameters[2] > 0f)
			{
				return true;
			}
			// 815's InitData list holds 2093 and then 2150, so position 1 is the 2150 entry, as it
			// is for 801.
			if (id == 815 && parameters[1] > 0f)
			{
				return true;
			}
			// Reached when the id is listed but its tested value is zero or below. For example,
			// 803 with 0 at both position 1 and position 3 ends here.
			return false;
		}

		/// <summary>
		/// This is an instance method, yet its guard reads the singleton through the static
		/// ValidTemplateID. The guard and the lookup below use the same dictionary, because only
		/// one instance is ever constructed.
		/// </summary>
		public bool IsSkipQuad(int id)
		{
			// Unknown ids give false instead of the exception the int indexer throws.
			if (!ValidTemplateID(id))
			{
				return false;
			}
			// InitData passes no argument named SkipQuad, so this value is whatever
			// WizTemplateData sets for each entry.
			return templateData[id].SkipQuad;
		}

		/// <summary>
		/// The check goes through ValidTemplateID(int), so this indexer, IsSkipQuad and
		/// ValidTemplateID always agree on which numbers are valid.
		/// </summary>
		public WizTemplateData this[int id]
		{
			get
			{
				if (!ValidTemplateID(id))
				{
					// Unknown numbers throw here. IsSkipQuad, by contrast, answers false for them.
					throw new ArgumentOutOfRangeException("invalid template id");
				}
				return templateData[id];
			}
		}

		/// <summary>
		/// Takes a catalog Guid instead of a number and converts it with IDToInt only after
		/// validation. For example, a Guid whose catalog type has ordinal 805 returns the 805
		/// entry. A Guid the catalog does not know throws ArgumentOutOfRangeException instead of
		/// falling back to 101, as IDToInt alone would.
		/// </summary>
		public WizTemplateData this[Guid id]
		{
			get
			{
				if (!ValidTemplateID(id))
				{
					throw new ArgumentOutOfRangeException("invalid template id");
				}
				// Only a Guid the catalog resolves reaches this line, so the key is its ordinal.
				int key = IDToInt(id);
				return templateData[key];
			}
		}

		/// <summary>
		/// Builds the whole number-keyed set in one pass from literal values and takes no input, so
		/// every run produces the same 114 entries. Each WizTemplateData receives its own number as
		/// the first argument, matching its key, and nothing in this method checks that the two
		/// agree. Parameter entries are appended in order, which sets each entry's list positions.
		/// </summary>
		private void InitData()
		{
			// A fresh dictionary is made on every call, so a second call would discard anything
			// added through Data rather than merge with it.
			templateData = new Dictionary<int, WizTemplateData>();
			// Dictionary.Add throws on a repeated key, so each template number may appear only
			// once. Every templateData[n].Parameters.Add must come after the Add for template n,
			// or the indexer throws KeyNotFoundException during initialization.
			templateData.Add(101, new WizTemplateData(101, 2129, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(89f, 214f), new PointF(280f, 83f)));
			// No parameter entries are added for 101 or 102. Both leave all four vertical flags
			// false, like 103 through 105.
			templateData.Add(102, new WizTemplateData(102, 2110, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(94f, 217f), new PointF(279f, 82f)));
			// 103 and 104 each get one Distance entry with the same range, 1 to 2.5 with 25 in the
			// third slot, but under different parameter ids, 2022 and 2126.
			templateData.Add(103, new WizTemplateData(103, 2086, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(94f, 215f), new PointF(282f, 83f)));
			// For a Distance parameter, the third value is ten times the second throughout this
			// table. For example, 2.5 pairs with 25 and 1.25 with 12.5.
			templateData[103].Parameters.Add(new WizTemplateParamData(2022, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(145f, 69f)));
			templateData.Add(104, new WizTemplateData(104, 2136, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(95f, 217f), new PointF(283f, 84f)));
			templateData[104].Parameters.Add(new WizTemplateParamData(2126, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(125f, 78f)));
			// 105 uses the same two parameter ids and values as the first and third entries of
			// 201, 2145 at 0.25 to 0.5 and 2074 held at 3, but at different points.
			templateData.Add(105, new WizTemplateData(105, 2047, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(93f, 216f), new PointF(283f, 83f)));
			templateData[105].Parameters.Add(new WizTemplateParamData(2145, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(28f, 16f)));
			// A Float parameter repeats one value in all three slots. Here that value is 3.
			templateData[105].Parameters.Add(new WizTemplateParamData(2074, TemplateParameterType.Float, 3f, 3f, 3f, new PointF(115f, 102f)));
			// Templates 106 through 112 have no parameters and all-zero diagram points. All four
			// vertical flags are set, except 107, which leaves verticalInboardModifiers false.
			templateData.Add(106, new WizTemplateData(106, 2073, verticalSwatchColor: true, verticalInboardModifiers: true, verticalOutboardModifiers: true, verticalMatSizes: true, new PointF(0f, 0f), new PointF(0f, 0f)));
			templateData.Add(107, new WizTemplateData(107, 2188, verticalSwatchColor: true, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: true, new PointF(0f, 0f), new PointF(0f, 0f)));
			templateData.Add(108, new WizTemplateData(108, 2189, verticalSwatchColor: true, verticalInboardModifiers: true, verticalOutboardModifiers: true, verticalMatSizes: true, new PointF(0f, 0f), new PointF(0f, 0f)));
			templateData.Add(111, new WizTemplateData(111, 2156, verticalSwatchColor: true, verticalInboardModifiers: true, verticalOutboardModifiers: true, verticalMatSizes: true, new PointF(0f, 0f), new PointF(0f, 0f)));
			templateData.Add(112, new WizTemplateData(112, 18306, verticalSwatchColor: true, verticalInboardModifiers: true, verticalOutboardModifiers: true, verticalMatSizes: true, new PointF(0f, 0f), new PointF(0f, 0f)));
			// 201 carries seven entries: two Distance, one Float held at 3, then four Float
			// entries with ids 2010, 2016, 2017 and 2028, each held at 1. 202 through 205 end with
			// the same four ids, held at 2.
			templateData.Add(201, new WizTemplateData(201, 2008, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(90f, 213f), new PointF(281f, 82f)));
			// This is the only entry of 201 with a zero point. Its range matches the 2145 entries
			// of 105 and 209.
			templateData[201].Parameters.Add(new WizTemplateParamData(2145, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(0f, 0f)));
			templateData[201].Parameters.Add(new WizTemplateParamData(2143, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(17f, 18f)));
			templateData[201].Parameters.Add(new WizTemplateParamData(2074, TemplateParameterType.Float, 3f, 3f, 3f, new PointF(120f, 98f)));
			templateData[201].Parameters.Add(new WizTemplateParamData(2010, TemplateParameterType.Float, 1f, 1f, 1f, new PointF(247f, 184f)));
			templateData[201].Parameters.Add(new WizTemplateParamData(2016, TemplateParameterType.Float, 1f, 1f, 1f, new PointF(247f, 148f)));
			templateData[201].Parameters.Add(new WizTemplateParamData(2017, TemplateParameterType.Float, 1f, 1f, 1f, new PointF(217f, 148f)));
			templateData[201].Parameters.Add(new WizTemplateParamData(2028, TemplateParameterType.Float, 1f, 1f, 1f, new PointF(217f, 184f)));
			// 202 through 205 set verticalOutboardModifiers and no other flag. 202 starts with
			// three Distance entries, 2022, 2080 and 2033, while 203 through 205 start with two,
			// 2138 and 2033.
			templateData.Add(202, new WizTemplateData(202, 2005, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(92f, 217f), new PointF(282f, 84f)));
			templateData[202].Parameters.Add(new WizTemplateParamData(2022, TemplateParameterType.Distance, 1.25f, 2.5f, 25f, new PointF(145f, 81f)));
			templateData[202].Parameters.Add(new WizTemplateParamData(2080, TemplateParameterType.Distance, 0.375f, 0.5f, 5f, new PointF(81f, 128f)));
			templateData[202].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(78f, 12f)));
			templateData[202].Parameters.Add(new WizTemplateParamData(2010, TemplateParameterType.Float, 2f, 2f, 2f, new PointF(243f, 185f)));
			templateData[202].Parameters.Add(new WizTemplateParamData(2016, TemplateParameterType.Float, 2f, 2f, 2f, new PointF(243f, 153f)));
			templateData[202].Parameters.Add(new WizTemplateParamData(2017, TemplateParameterType.Float, 2f, 2f, 2f, new PointF(211f, 153f)));
			templateData[202].Parameters.Add(new WizTemplateParamData(2028, TemplateParameterType.Float, 2f, 2f, 2f, new PointF(211f, 185f)));
			// 203 and 205 give 2138 the range 0.75 to 2, and 204 widens it to 1 to 2.5. The 2033
			// minimum is 0.5 in 203 and 204 but 0.375 in 205.
			templateData.Add(203, new WizTemplateData(203, 2004, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(89f, 216f), new PointF(282f, 82f)));
			templateData[203].Parameters.Add(new WizTemplateParamData(2138, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(18f, 91f)));
			templateData[203].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(63f, 21f)));
			templateData[203].Parameters.Add(new WizTemplateParamData(2010, TemplateParameterType.Float, 2f, 2f, 2f, new PointF(242f, 186f)));
			templateData[203].Parameters.Add(new WizTemplateParamData(2016, TemplateParameterType.Float, 2f, 2f, 2f, new PointF(242f, 153f)));
			templateData[203].Parameters.Add(new WizTemplateParamData(2017, TemplateParameterType.Float, 2f, 2f, 2f, new PointF(212f, 153f)));
			templateData[203].Parameters.Add(new WizTemplateParamData(2028, TemplateParameterType.Float, 2f, 2f, 2f, new PointF(212f, 186f)));
			templateData.Add(204, new WizTemplateData(204, 2009, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(91f, 217f), new PointF(282f, 85f)));
			templateData[204].Parameters.Add(new WizTemplateParamData(2138, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(19f, 97f)));
			templateData[204].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(69f, 18f)));
			templateData[204].Parameters.Add(new WizTemplateParamData(2010, TemplateParameterType.Float, 2f, 2f, 2f, new PointF(243f, 187f)));
			templateData[204].Parameters.Add(new WizTemplateParamData(2016, TemplateParameterType.Float, 2f, 2f, 2f, new PointF(243f, 152f)));
			templateData[204].Parameters.Add(new WizTemplateParamData(2017, TemplateParameterType.Float, 2f, 2f, 2f, new PointF(212f, 152f)));
			templateData[204].Parameters.Add(new WizTemplateParamData(2028, TemplateParameterType.Float, 2f, 2f, 2f, new PointF(212f, 187f)));
			templateData.Add(205, new WizTemplateData(205, 2006, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(92f, 217f), new PointF(281f, 85f)));
			templateData[205].Parameters.Add(new WizTemplateParamData(2138, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(18f, 96f)));
			templateData[205].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 0.375f, 1.25f, 12.5f, new PointF(63f, 14f)));
			templateData[205].Parameters.Add(new WizTemplateParamData(2010, TemplateParameterType.Float, 2f, 2f, 2f, new PointF(242f, 187f)));
			templateData[205].Parameters.Add(new WizTemplateParamData(2016, TemplateParameterType.Float, 2f, 2f, 2f, new PointF(242f, 150f)));
			templateData[205].Parameters.Add(new WizTemplateParamData(2017, TemplateParameterType.Float, 2f, 2f, 2f, new PointF(212f, 150f)));
			templateData[205].Parameters.Add(new WizTemplateParamData(2028, TemplateParameterType.Float, 2f, 2f, 2f, new PointF(212f, 187f)));
			// 206 and 207 share ids 2022 and 2080, and 207 uses larger ranges for both: 1.5 to 4
			// against 1 to 2.5, and 0.75 to 2 against 0.5 to 1.25.
			templateData.Add(206, new WizTemplateData(206, 2092, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(90f, 216f), new PointF(281f, 86f)));
			templateData[206].Parameters.Add(new WizTemplateParamData(2022, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(128f, 80f)));
			templateData[206].Parameters.Add(new WizTemplateParamData(2080, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(68f, 17f)));
			templateData.Add(207, new WizTemplateData(207, 2087, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(89f, 218f), new PointF(279f, 85f)));
			templateData[207].Parameters.Add(new WizTemplateParamData(2022, TemplateParameterType.Distance, 1.5f, 4f, 40f, new PointF(126f, 80f)));
			templateData[207].Parameters.Add(new WizTemplateParamData(2080, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(67f, 18f)));
			// 208 has one Distance entry, id 2121, with the same 1 to 2.5 range that 601 through
			// 612 give that id.
			templateData.Add(208, new WizTemplateData(208, 2031, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(90f, 213f), new PointF(280f, 81f)));
			templateData[208].Parameters.Add(new WizTemplateParamData(2121, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(33f, 15f)));
			// 209 is the only 2xx number in RenderSmallOpening. It has two leading Float entries
			// held at 2 and then five Distance entries, two of which, 2155 and 2154, allow 3 to
			// 7.5.
			templateData.Add(209, new WizTemplateData(209, 2043, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(88f, 217f), new PointF(281f, 85f)));
			templateData[209].Parameters.Add(new WizTemplateParamData(2002, TemplateParameterType.Float, 2f, 2f, 2f, new PointF(105f, 77f)));
			templateData[209].Parameters.Add(new WizTemplateParamData(2003, TemplateParameterType.Float, 2f, 2f, 2f, new PointF(127f, 144f)));
			templateData[209].Parameters.Add(new WizTemplateParamData(2145, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(18f, 13f)));
			templateData[209].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(88f, 116f)));
			templateData[209].Parameters.Add(new WizTemplateParamData(2153, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(164f, 11f)));
			templateData[209].Parameters.Add(new WizTemplateParamData(2155, TemplateParameterType.Distance, 3f, 7.5f, 75f, new PointF(256f, 171f)));
			templateData[209].Parameters.Add(new WizTemplateParamData(2154, TemplateParameterType.Distance, 3f, 7.5f, 75f, new PointF(134f, 188f)));
			// 210 ends with 2033 at 0.5 to 1.25, a range that id has in many templates, after two
			// entries with ids 2081 and 2079.
			templateData.Add(210, new WizTemplateData(210, 2018, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(90f, 219f), new PointF(279f, 86f)));
			templateData[210].Parameters.Add(new WizTemplateParamData(2081, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(47f, 14f)));
			templateData[210].Parameters.Add(new WizTemplateParamData(2079, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(88f, 120f)));
			templateData[210].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(84f, 83f)));
			// 211 gives id 2145 a range of 0.75 to 2, unlike the 0.25 to 0.5 that id has in 105,
			// 201 and 209. Ranges therefore belong to each template's entry, not to the parameter
			// id.
			templateData.Add(211, new WizTemplateData(211, 2039, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(91f, 215f), new PointF(282f, 86f)));
			templateData[211].Parameters.Add(new WizTemplateParamData(2022, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(60f, 20f)));
			templateData[211].Parameters.Add(new WizTemplateParamData(2145, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(91f, 144f)));
			templateData[211].Parameters.Add(new WizTemplateParamData(2143, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(144f, 86f)));
			// 212 and 213 both have three Distance entries with the ranges 1 to 2.5, 0.5 to 1.25
			// and 0.25 to 0.5 in that order, under different ids.
			templateData.Add(212, new WizTemplateData(212, 2023, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(89f, 217f), new PointF(283f, 85f)));
			templateData[212].Parameters.Add(new WizTemplateParamData(2022, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(93f, 91f)));
			templateData[212].Parameters.Add(new WizTemplateParamData(2070, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(71f, 11f)));
			templateData[212].Parameters.Add(new WizTemplateParamData(1051, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(77f, 128f)));
			templateData.Add(213, new WizTemplateData(213, 2125, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(90f, 214f), new PointF(285f, 81f)));
			templateData[213].Parameters.Add(new WizTemplateParamData(2026, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(86f, 108f)));
			templateData[213].Parameters.Add(new WizTemplateParamData(2124, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(72f, 10f)));
			templateData[213].Parameters.Add(new WizTemplateParamData(2123, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(89f, 144f)));
			// 214 uses ids 2158 through 2164 in ascending order, and no other template uses them.
			// One of its entries is a Float held at 1.
			templateData.Add(214, new WizTemplateData(214, 2157, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(86f, 220f), new PointF(285f, 81f)));
			templateData[214].Parameters.Add(new WizTemplateParamData(2158, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(4f, 40f)));
			templateData[214].Parameters.Add(new WizTemplateParamData(2159, TemplateParameterType.Float, 1f, 1f, 1f, new PointF(143f, 108f)));
			templateData[214].Parameters.Add(new WizTemplateParamData(2160, TemplateParameterType.Distance, 0.125f, 0.3f, 3f, new PointF(190f, 77f)));
			templateData[214].Parameters.Add(new WizTemplateParamData(2161, TemplateParameterType.Distance, 1f, 2f, 20f, new PointF(85f, 165f)));
			templateData[214].Parameters.Add(new WizTemplateParamData(2162, TemplateParameterType.Distance, 1f, 2f, 20f, new PointF(166f, 10f)));
			// This entry and the next carry zeros in every slot, unlike the other Distance rows of
			// 214.
			templateData[214].Parameters.Add(new WizTemplateParamData(2163, TemplateParameterType.Distance, 0f, 0f, 0f, new PointF(42f, 120f)));
			templateData[214].Parameters.Add(new WizTemplateParamData(2164, TemplateParameterType.Distance, 0f, 0f, 0f, new PointF(122f, 30f)));
			// 301 and 303 get no parameter entries. 301 through 305 all set
			// verticalOutboardModifiers and no other flag.
			templateData.Add(301, new WizTemplateData(301, 2012, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(91f, 218f), new PointF(281f, 86f)));
			templateData.Add(302, new WizTemplateData(302, 2135, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 217f), new PointF(281f, 85f)));
			templateData[302].Parameters.Add(new WizTemplateParamData(2011, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(168f, 85f)));
			templateData.Add(303, new WizTemplateData(303, 2049, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 217f), new PointF(282f, 86f)));
			// 304 and 305 end with id 2011 at 2 to 5. 302 gives the same id 1 to 2.5, and 307 and
			// 309 give it 1 to 1.5.
			templateData.Add(304, new WizTemplateData(304, 2020, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(89f, 217f), new PointF(280f, 84f)));
			templateData[304].Parameters.Add(new WizTemplateParamData(2145, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(130f, 173f)));
			templateData[304].Parameters.Add(new WizTemplateParamData(2011, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(172f, 105f)));
			templateData.Add(305, new WizTemplateData(305, 2019, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(89f, 215f), new PointF(280f, 85f)));
			templateData[305].Parameters.Add(new WizTemplateParamData(2145, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(132f, 174f)));
			templateData[305].Parameters.Add(new WizTemplateParamData(2080, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(271f, 148f)));
			templateData[305].Parameters.Add(new WizTemplateParamData(2011, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(172f, 104f)));
			// 306 and 308 match in all four flags and in their single 2126 entry, 0.75 to 2. They
			// differ only in the second constructor number and in their points.
			templateData.Add(306, new WizTemplateData(306, 2096, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(91f, 218f), new PointF(280f, 86f)));
			templateData[306].Parameters.Add(new WizTemplateParamData(2126, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(155f, 79f)));
			// 307 and 309 carry the same three ids with the same ranges, 2126, 2145 and 2011, and
			// both set verticalOutboardModifiers. Only their points and second constructor number
			// differ.
			templateData.Add(307, new WizTemplateData(307, 2117, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(91f, 216f), new PointF(279f, 84f)));
			templateData[307].Parameters.Add(new WizTemplateParamData(2126, TemplateParameterType.Distance, 0.75f, 1f, 10f, new PointF(84f, 150f)));
			templateData[307].Parameters.Add(new WizTemplateParamData(2145, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(32f, 96f)));
			templateData[307].Parameters.Add(new WizTemplateParamData(2011, TemplateParameterType.Distance, 1f, 1.5f, 15f, new PointF(171f, 96f)));
			templateData.Add(308, new WizTemplateData(308, 2034, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(88f, 217f), new PointF(281f, 85f)));
			templateData[308].Parameters.Add(new WizTemplateParamData(2126, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(155f, 78f)));
			templateData.Add(309, new WizTemplateData(309, 2021, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(91f, 217f), new PointF(279f, 85f)));
			templateData[309].Parameters.Add(new WizTemplateParamData(2126, TemplateParameterType.Distance, 0.75f, 1f, 10f, new PointF(85f, 151f)));
			templateData[309].Parameters.Add(new WizTemplateParamData(2145, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(29f, 97f)));
			templateData[309].Parameters.Add(new WizTemplateParamData(2011, TemplateParameterType.Distance, 1f, 1.5f, 15f, new PointF(170f, 96f)));
			// 310 and 311 each have one Distance entry with a 2.5 maximum. The minimum is 1.5 for
			// 310 and 1 for 311, and the ids differ, 2022 and 2126.
			templateData.Add(310, new WizTemplateData(310, 2038, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(89f, 218f), new PointF(279f, 85f)));
			templateData[310].Parameters.Add(new WizTemplateParamData(2022, TemplateParameterType.Distance, 1.5f, 2.5f, 25f, new PointF(142f, 72f)));
			templateData.Add(311, new WizTemplateData(311, 2118, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(89f, 218f), new PointF(279f, 86f)));
			templateData[311].Parameters.Add(new WizTemplateParamData(2126, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(123f, 80f)));
			templateData.Add(312, new WizTemplateData(312, 2120, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(89f, 217f), new PointF(281f, 87f)));
			templateData[312].Parameters.Add(new WizTemplateParamData(2080, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(69f, 22f)));
			templateData.Add(313, new WizTemplateData(313, 2029, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(91f, 218f), new PointF(281f, 87f)));
			templateData[313].Parameters.Add(new WizTemplateParamData(2080, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(131f, 174f)));
			templateData[313].Parameters.Add(new WizTemplateParamData(2011, TemplateParameterType.Distance, 1.5f, 2f, 20f, new PointF(172f, 104f)));
			// 314 uses ids 2166 through 2172 in order. Three of its seven entries share the range
			// 0.125 to 0.3, and its second and third entries are zero rows like those of 214.
			templateData.Add(314, new WizTemplateData(314, 2165, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(91f, 218f), new PointF(276f, 83f)));
			templateData[314].Parameters.Add(new WizTemplateParamData(2166, TemplateParameterType.Distance, 0.375f, 1f, 10f, new PointF(190f, 98f)));
			templateData[314].Parameters.Add(new WizTemplateParamData(2167, TemplateParameterType.Distance, 0f, 0f, 0f, new PointF(206f, 30f)));
			templateData[314].Parameters.Add(new WizTemplateParamData(2168, TemplateParameterType.Distance, 0f, 0f, 0f, new PointF(125f, 12f)));
			templateData[314].Parameters.Add(new WizTemplateParamData(2169, TemplateParameterType.Distance, 0.125f, 0.3f, 3f, new PointF(16f, 28f)));
			templateData[314].Parameters.Add(new WizTemplateParamData(2170, TemplateParameterType.Distance, 0.75f, 1.5f, 15f, new PointF(15f, 108f)));
			templateData[314].Parameters.Add(new WizTemplateParamData(2171, TemplateParameterType.Distance, 0.125f, 0.3f, 3f, new PointF(85f, 136f)));
			templateData[314].Parameters.Add(new WizTemplateParamData(2172, TemplateParameterType.Distance, 0.125f, 0.3f, 3f, new PointF(104f, 86f)));
			// 315 holds ids 2181 through 2187 in order: two Distance entries, two Float entries
			// held at 1, one Distance entry, one zero Distance row, and a Float held at 30.
			templateData.Add(315, new WizTemplateData(315, 2180, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(94f, 204f), new PointF(281f, 82f)));
			templateData[315].Parameters.Add(new WizTemplateParamData(2181, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(82f, 126f)));
			templateData[315].Parameters.Add(new WizTemplateParamData(2182, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(274f, 152f)));
			templateData[315].Parameters.Add(new WizTemplateParamData(2183, TemplateParameterType.Float, 1f, 1f, 1f, new PointF(120f, 20f)));
			templateData[315].Parameters.Add(new WizTemplateParamData(2184, TemplateParameterType.Float, 1f, 1f, 1f, new PointF(160f, 156f)));
			templateData[315].Parameters.Add(new WizTemplateParamData(2185, TemplateParameterType.Distance, 0.125f, 0.3f, 3f, new PointF(170f, 200f)));
			templateData[315].Parameters.Add(new WizTemplateParamData(2186, TemplateParameterType.Distance, 0f, 0f, 0f, new PointF(26f, 22f)));
			templateData[315].Parameters.Add(new WizTemplateParamData(2187, TemplateParameterType.Float, 30f, 30f, 30f, new PointF(184f, 36f)));
			// All four flags are false from 401 through 408. 409, 411 and 412 set
			// verticalOutboardModifiers, and 413 clears it again. 401 and 402 share the same
			// single 2126 entry, 1 to 2.5.
			templateData.Add(401, new WizTemplateData(401, 2097, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(91f, 218f), new PointF(282f, 86f)));
			templateData[401].Parameters.Add(new WizTemplateParamData(2126, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(155f, 81f)));
			templateData.Add(402, new WizTemplateData(402, 2024, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(89f, 217f), new PointF(281f, 85f)));
			templateData[402].Parameters.Add(new WizTemplateParamData(2126, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(120f, 75f)));
			templateData.Add(403, new WizTemplateData(403, 2027, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(90f, 215f), new PointF(280f, 82f)));
			templateData[403].Parameters.Add(new WizTemplateParamData(2126, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(123f, 95f)));
			templateData[403].Parameters.Add(new WizTemplateParamData(2145, TemplateParameterType.Distance, 0.375f, 1f, 10f, new PointF(98f, 137f)));
			templateData.Add(404, new WizTemplateData(404, 2063, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(90f, 216f), new PointF(279f, 84f)));
			templateData[404].Parameters.Add(new WizTemplateParamData(2126, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(155f, 74f)));
			templateData[404].Parameters.Add(new WizTemplateParamData(2081, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(91f, 145f)));
			templateData.Add(405, new WizTemplateData(405, 2119, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(92f, 216f), new PointF(283f, 84f)));
			templateData[405].Parameters.Add(new WizTemplateParamData(2126, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(162f, 91f)));
			templateData[405].Parameters.Add(new WizTemplateParamData(2081, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(104f, 167f)));
			// 406 and 407 share ids 2126, 2094 and 2145, and 407 adds a fourth, 2081. Each of the
			// three shared ranges in 407 differs from its counterpart in 406.
			templateData.Add(406, new WizTemplateData(406, 2050, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(91f, 216f), new PointF(282f, 84f)));
			templateData[406].Parameters.Add(new WizTemplateParamData(2126, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(115f, 112f)));
			templateData[406].Parameters.Add(new WizTemplateParamData(2094, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(24f, 40f)));
			templateData[406].Parameters.Add(new WizTemplateParamData(2145, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(110f, 161f)));
			templateData.Add(407, new WizTemplateData(407, 2051, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(93f, 216f), new PointF(283f, 82f)));
			templateData[407].Parameters.Add(new WizTemplateParamData(2126, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(105f, 115f)));
			templateData[407].Parameters.Add(new WizTemplateParamData(2094, TemplateParameterType.Distance, 0.125f, 0.3f, 3f, new PointF(99f, 28f)));
			templateData[407].Parameters.Add(new WizTemplateParamData(2145, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(110f, 160f)));
			templateData[407].Parameters.Add(new WizTemplateParamData(2081, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(17f, 14f)));
			templateData.Add(408, new WizTemplateData(408, 2061, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(91f, 216f), new PointF(282f, 84f)));
			templateData[408].Parameters.Add(new WizTemplateParamData(2126, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(110f, 85f)));
			templateData[408].Parameters.Add(new WizTemplateParamData(2081, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(32f, 14f)));
			// No 410 is registered, so after 409 the next key in this hundred is 411.
			// ValidTemplateID(410) is false, and the int indexer throws for it.
			templateData.Add(409, new WizTemplateData(409, 2064, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 217f), new PointF(281f, 83f)));
			templateData[409].Parameters.Add(new WizTemplateParamData(2126, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(85f, 83f)));
			templateData[409].Parameters.Add(new WizTemplateParamData(2081, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(25f, 12f)));
			// 411 and 412, both in RenderSmallOpening, list the same six ids in the same order,
			// 2052, 2053, 2066, 2065, 2100 and 2099. Only 2052 and 2053 have identical ranges in
			// the two templates.
			templateData.Add(411, new WizTemplateData(411, 2082, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(99f, 212f), new PointF(292f, 93f)));
			templateData[411].Parameters.Add(new WizTemplateParamData(2052, TemplateParameterType.Distance, 0.25f, 1f, 10f, new PointF(164f, 90f)));
			templateData[411].Parameters.Add(new WizTemplateParamData(2053, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(265f, 32f)));
			templateData[411].Parameters.Add(new WizTemplateParamData(2066, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(89f, 114f)));
			templateData[411].Parameters.Add(new WizTemplateParamData(2065, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(93f, 49f)));
			templateData[411].Parameters.Add(new WizTemplateParamData(2100, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(1f, 97f)));
			templateData[411].Parameters.Add(new WizTemplateParamData(2099, TemplateParameterType.Distance, 1.25f, 3f, 30f, new PointF(29f, 3f)));
			templateData.Add(412, new WizTemplateData(412, 2083, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(101f, 205f), new PointF(271f, 99f)));
			templateData[412].Parameters.Add(new WizTemplateParamData(2052, TemplateParameterType.Distance, 0.25f, 1f, 10f, new PointF(177f, 82f)));
			templateData[412].Parameters.Add(new WizTemplateParamData(2053, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(264f, 31f)));
			templateData[412].Parameters.Add(new WizTemplateParamData(2066, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(92f, 144f)));
			templateData[412].Parameters.Add(new WizTemplateParamData(2065, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(92f, 90f)));
			templateData[412].Parameters.Add(new WizTemplateParamData(2100, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(2f, 121f)));
			templateData[412].Parameters.Add(new WizTemplateParamData(2099, TemplateParameterType.Distance, 1.5f, 4f, 40f, new PointF(39f, 0f)));
			// 413's six ids run from 2174 to 2179 in order. The two negative rows sit at positions
			// 2 and 5 of its list.
			templateData.Add(413, new WizTemplateData(413, 2173, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(92f, 215f), new PointF(262f, 83f)));
			templateData[413].Parameters.Add(new WizTemplateParamData(2174, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(83f, 86f)));
			templateData[413].Parameters.Add(new WizTemplateParamData(2175, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(32f, 134f)));
			// 413 has two Distance entries with negative values in all three slots. Each keeps the
			// same ten-times relation, with -0.3 pairing to -3.
			templateData[413].Parameters.Add(new WizTemplateParamData(2176, TemplateParameterType.Distance, -0.125f, -0.3f, -3f, new PointF(86f, 11f)));
			templateData[413].Parameters.Add(new WizTemplateParamData(2177, TemplateParameterType.Distance, 0.375f, 1f, 10f, new PointF(150f, 150f)));
			templateData[413].Parameters.Add(new WizTemplateParamData(2178, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(270f, 140f)));
			templateData[413].Parameters.Add(new WizTemplateParamData(2179, TemplateParameterType.Distance, -0.125f, -0.3f, -3f, new PointF(200f, 229f)));
			// Every 5xx number sets verticalOutboardModifiers and no other flag. 501, 502 and 504
			// get no parameter entries, and 503 and 505 get one each.
			templateData.Add(501, new WizTemplateData(501, 2059, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(282f, 84f)));
			templateData.Add(502, new WizTemplateData(502, 2032, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(95f, 217f), new PointF(287f, 86f)));
			templateData.Add(503, new WizTemplateData(503, 2069, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(91f, 216f), new PointF(282f, 84f)));
			templateData[503].Parameters.Add(new WizTemplateParamData(2126, TemplateParameterType.Distance, 1.5f, 4f, 40f, new PointF(124f, 80f)));
			templateData.Add(504, new WizTemplateData(504, 2148, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(82f, 208f), new PointF(274f, 75f)));
			templateData.Add(505, new WizTemplateData(505, 2040, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(89f, 216f), new PointF(282f, 84f)));
			templateData[505].Parameters.Add(new WizTemplateParamData(2011, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(169f, 82f)));
			// 506 holds three Float entries, held at 5, 25 and 0, before one Distance entry of 2
			// to 5.
			templateData.Add(506, new WizTemplateData(506, 2142, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(91f, 217f), new PointF(281f, 83f)));
			templateData[506].Parameters.Add(new WizTemplateParamData(2078, TemplateParameterType.Float, 5f, 5f, 5f, new PointF(155f, 155f)));
			templateData[506].Parameters.Add(new WizTemplateParamData(2141, TemplateParameterType.Float, 25f, 25f, 25f, new PointF(32f, 27f)));
			templateData[506].Parameters.Add(new WizTemplateParamData(2190, TemplateParameterType.Float, 0f, 0f, 0f, new PointF(181f, 229f)));
			templateData[506].Parameters.Add(new WizTemplateParamData(2191, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(278f, 135f)));
			// 507 and 509 use ids found in no other template, 2193 and 2194, and 2200 through
			// 2202. 507's second entry is a zero Distance row.
			templateData.Add(507, new WizTemplateData(507, 2192, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(91f, 217f), new PointF(281f, 83f)));
			templateData[507].Parameters.Add(new WizTemplateParamData(2193, TemplateParameterType.Distance, 1f, 2f, 20f, new PointF(280f, 127f)));
			templateData[507].Parameters.Add(new WizTemplateParamData(2194, TemplateParameterType.Distance, 0f, 0f, 0f, new PointF(91f, 180f)));
			// 508 has only Float entries: one held at 50 and two at 0.
			templateData.Add(508, new WizTemplateData(508, 2195, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(91f, 217f), new PointF(281f, 83f)));
			templateData[508].Parameters.Add(new WizTemplateParamData(2196, TemplateParameterType.Float, 50f, 50f, 50f, new PointF(85f, 70f)));
			templateData[508].Parameters.Add(new WizTemplateParamData(2197, TemplateParameterType.Float, 0f, 0f, 0f, new PointF(220f, 190f)));
			templateData[508].Parameters.Add(new WizTemplateParamData(2198, TemplateParameterType.Float, 0f, 0f, 0f, new PointF(15f, 113f)));
			templateData.Add(509, new WizTemplateData(509, 2199, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(91f, 217f), new PointF(281f, 83f)));
			templateData[509].Parameters.Add(new WizTemplateParamData(2200, TemplateParameterType.Distance, 0.5f, 1f, 10f, new PointF(151f, 83f)));
			templateData[509].Parameters.Add(new WizTemplateParamData(2201, TemplateParameterType.Distance, 0.25f, 1f, 10f, new PointF(91f, 175f)));
			templateData[509].Parameters.Add(new WizTemplateParamData(2202, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(210f, 220f)));
			// 601 through 612 all register the same two entries, 2121 at 1 to 2.5 followed by 2122
			// at 0.25 to 0.5, and leave all four flags false. Between them only the points and the
			// second constructor number change.
			templateData.Add(601, new WizTemplateData(601, 2015, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(90f, 217f), new PointF(284f, 84f)));
			templateData[601].Parameters.Add(new WizTemplateParamData(2121, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(55f, 14f)));
			templateData[601].Parameters.Add(new WizTemplateParamData(2122, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(98f, 92f)));
			templateData.Add(602, new WizTemplateData(602, 2151, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(90f, 217f), new PointF(282f, 84f)));
			templateData[602].Parameters.Add(new WizTemplateParamData(2121, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(56f, 12f)));
			templateData[602].Parameters.Add(new WizTemplateParamData(2122, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(87f, 103f)));
			templateData.Add(603, new WizTemplateData(603, 2036, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 85f)));
			templateData[603].Parameters.Add(new WizTemplateParamData(2121, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(60f, 12f)));
			templateData[603].Parameters.Add(new WizTemplateParamData(2122, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(96f, 112f)));
			templateData.Add(604, new WizTemplateData(604, 2146, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData[604].Parameters.Add(new WizTemplateParamData(2121, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(75f, 12f)));
			templateData[604].Parameters.Add(new WizTemplateParamData(2122, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(90f, 164f)));
			templateData.Add(605, new WizTemplateData(605, 2075, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(89f, 216f), new PointF(283f, 84f)));
			templateData[605].Parameters.Add(new WizTemplateParamData(2121, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(63f, 14f)));
			templateData[605].Parameters.Add(new WizTemplateParamData(2122, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(91f, 150f)));
			templateData.Add(606, new WizTemplateData(606, 2013, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(90f, 218f), new PointF(282f, 84f)));
			templateData[606].Parameters.Add(new WizTemplateParamData(2121, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(53f, 14f)));
			templateData[606].Parameters.Add(new WizTemplateParamData(2122, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(98f, 86f)));
			templateData.Add(607, new WizTemplateData(607, 2152, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(90f, 216f), new PointF(282f, 84f)));
			templateData[607].Parameters.Add(new WizTemplateParamData(2121, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(58f, 12f)));
			templateData[607].Parameters.Add(new WizTemplateParamData(2122, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(86f, 109f)));
			templateData.Add(608, new WizTemplateData(608, 2037, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(90f, 217f), new PointF(284f, 84f)));
			templateData[608].Parameters.Add(new WizTemplateParamData(2121, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(48f, 11f)));
			templateData[608].Parameters.Add(new WizTemplateParamData(2122, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(83f, 97f)));
			templateData.Add(609, new WizTemplateData(609, 2147, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(90f, 216f), new PointF(282f, 84f)));
			templateData[609].Parameters.Add(new WizTemplateParamData(2121, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(50f, 12f)));
			templateData[609].Parameters.Add(new WizTemplateParamData(2122, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(92f, 82f)));
			templateData.Add(610, new WizTemplateData(610, 2076, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(90f, 216f), new PointF(282f, 84f)));
			templateData[610].Parameters.Add(new WizTemplateParamData(2121, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(50f, 12f)));
			templateData[610].Parameters.Add(new WizTemplateParamData(2122, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(85f, 87f)));
			templateData.Add(611, new WizTemplateData(611, 2014, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(90f, 216f), new PointF(282f, 84f)));
			templateData[611].Parameters.Add(new WizTemplateParamData(2121, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(48f, 12f)));
			templateData[611].Parameters.Add(new WizTemplateParamData(2122, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(84f, 81f)));
			templateData.Add(612, new WizTemplateData(612, 2139, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(89f, 215f), new PointF(282f, 84f)));
			templateData[612].Parameters.Add(new WizTemplateParamData(2121, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(46f, 12f)));
			templateData[612].Parameters.Add(new WizTemplateParamData(2122, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(85f, 89f)));
			// 613 and 614 break that run. 613 pairs 2081 with a Float held at 2, and 614 uses ids
			// 1051 and 1154, which 703 and 704 also use in the opposite order.
			templateData.Add(613, new WizTemplateData(613, 2046, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(90f, 216f), new PointF(282f, 84f)));
			templateData[613].Parameters.Add(new WizTemplateParamData(2081, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(30f, 12f)));
			templateData[613].Parameters.Add(new WizTemplateParamData(2000, TemplateParameterType.Float, 2f, 2f, 2f, new PointF(100f, 80f)));
			templateData.Add(614, new WizTemplateData(614, 2140, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(90f, 215f), new PointF(284f, 84f)));
			templateData[614].Parameters.Add(new WizTemplateParamData(1051, TemplateParameterType.Distance, 0.5f, 1.5f, 15f, new PointF(123f, 72f)));
			templateData[614].Parameters.Add(new WizTemplateParamData(1154, TemplateParameterType.Distance, 0.375f, 1.25f, 12.5f, new PointF(99f, 125f)));
			// 701, 702, 706, 707, 711 and 712 carry the same seven ids in the same order, 2085,
			// 2084, 2149, 2048, 2093, 2150 and 2060, with identical ranges. 708 repeats those ids
			// with its own ranges.
			templateData.Add(701, new WizTemplateData(701, 2105, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData[701].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 3f, 7.5f, 75f, new PointF(208f, 216f)));
			templateData[701].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 1.5f, 4f, 40f, new PointF(204f, 170f)));
			templateData[701].Parameters.Add(new WizTemplateParamData(2149, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(97f, 166f)));
			templateData[701].Parameters.Add(new WizTemplateParamData(2048, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(304f, 186f)));
			templateData[701].Parameters.Add(new WizTemplateParamData(2093, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(54f, 13f)));
			templateData[701].Parameters.Add(new WizTemplateParamData(2150, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(254f, 7f)));
			templateData[701].Parameters.Add(new WizTemplateParamData(2060, TemplateParameterType.Distance, 0.5f, 2f, 20f, new PointF(292f, 132f)));
			templateData.Add(702, new WizTemplateData(702, 2102, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(282f, 83f)));
			templateData[702].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 3f, 7.5f, 75f, new PointF(206f, 216f)));
			templateData[702].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 1.5f, 4f, 40f, new PointF(204f, 170f)));
			templateData[702].Parameters.Add(new WizTemplateParamData(2149, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(94f, 166f)));
			templateData[702].Parameters.Add(new WizTemplateParamData(2048, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(304f, 186f)));
			templateData[702].Parameters.Add(new WizTemplateParamData(2093, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(56f, 14f)));
			templateData[702].Parameters.Add(new WizTemplateParamData(2150, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(255f, 7f)));
			templateData[702].Parameters.Add(new WizTemplateParamData(2060, TemplateParameterType.Distance, 0.5f, 2f, 20f, new PointF(295f, 133f)));
			// 703 and 704 share four entries with equal ranges, 1154, 1051, 2033 and 2093. Neither
			// is in RenderKeyOpening, RenderSmallOpening or ShowCenterParameterButton, although
			// most 7xx numbers are.
			templateData.Add(703, new WizTemplateData(703, 2068, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData[703].Parameters.Add(new WizTemplateParamData(1154, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(213f, 226f)));
			templateData[703].Parameters.Add(new WizTemplateParamData(1051, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(212f, 174f)));
			templateData[703].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(119f, 96f)));
			templateData[703].Parameters.Add(new WizTemplateParamData(2093, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(288f, 132f)));
			templateData.Add(704, new WizTemplateData(704, 2067, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(308f, 84f)));
			templateData[704].Parameters.Add(new WizTemplateParamData(1154, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(202f, 226f)));
			templateData[704].Parameters.Add(new WizTemplateParamData(1051, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(200f, 174f)));
			templateData[704].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(299f, 165f)));
			templateData[704].Parameters.Add(new WizTemplateParamData(2093, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(125f, 129f)));
			// 705 is the only 7xx number with all four flags false. Its four ids, 2134, 2137, 2071
			// and 2072, appear in no other template.
			templateData.Add(705, new WizTemplateData(705, 2077, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: false, verticalMatSizes: false, new PointF(90f, 215f), new PointF(282f, 84f)));
			templateData[705].Parameters.Add(new WizTemplateParamData(2134, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(187f, 160f)));
			templateData[705].Parameters.Add(new WizTemplateParamData(2137, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(293f, 217f)));
			templateData[705].Parameters.Add(new WizTemplateParamData(2071, TemplateParameterType.Distance, 1.75f, 4.5f, 45f, new PointF(66f, 82f)));
			templateData[705].Parameters.Add(new WizTemplateParamData(2072, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(89f, 140f)));
			templateData.Add(706, new WizTemplateData(706, 2106, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(282f, 84f)));
			templateData[706].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 3f, 7.5f, 75f, new PointF(202f, 214f)));
			templateData[706].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 1.5f, 4f, 40f, new PointF(201f, 167f)));
			templateData[706].Parameters.Add(new WizTemplateParamData(2149, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(92f, 159f)));
			templateData[706].Parameters.Add(new WizTemplateParamData(2048, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(298f, 186f)));
			templateData[706].Parameters.Add(new WizTemplateParamData(2093, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(56f, 14f)));
			templateData[706].Parameters.Add(new WizTemplateParamData(2150, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(255f, 9f)));
			templateData[706].Parameters.Add(new WizTemplateParamData(2060, TemplateParameterType.Distance, 0.5f, 2f, 20f, new PointF(297f, 135f)));
			templateData.Add(707, new WizTemplateData(707, 2103, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(89f, 216f), new PointF(282f, 84f)));
			templateData[707].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 3f, 7.5f, 75f, new PointF(206f, 216f)));
			templateData[707].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 1.5f, 4f, 40f, new PointF(205f, 168f)));
			templateData[707].Parameters.Add(new WizTemplateParamData(2149, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(98f, 157f)));
			templateData[707].Parameters.Add(new WizTemplateParamData(2048, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(303f, 186f)));
			templateData[707].Parameters.Add(new WizTemplateParamData(2093, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(53f, 13f)));
			templateData[707].Parameters.Add(new WizTemplateParamData(2150, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(254f, 8f)));
			templateData[707].Parameters.Add(new WizTemplateParamData(2060, TemplateParameterType.Distance, 0.5f, 2f, 20f, new PointF(293f, 136f)));
			// Several of 708's ranges differ from those of its siblings. For example, 2048 runs
			// 0.1875 to 0.4 against 0.25 to 0.5, 2150 runs 0.125 to 0.3 against 0.25 to 0.5, and
			// 2085 starts at 2.5 instead of 3.
			templateData.Add(708, new WizTemplateData(708, 2107, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(282f, 84f)));
			templateData[708].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 2.5f, 7.5f, 75f, new PointF(219f, 182f)));
			templateData[708].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(86f, 181f)));
			templateData[708].Parameters.Add(new WizTemplateParamData(2149, TemplateParameterType.Distance, 1f, 3f, 30f, new PointF(116f, 131f)));
			templateData[708].Parameters.Add(new WizTemplateParamData(2048, TemplateParameterType.Distance, 0.1875f, 0.4f, 4f, new PointF(341f, 222f)));
			templateData[708].Parameters.Add(new WizTemplateParamData(2093, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(56f, 13f)));
			templateData[708].Parameters.Add(new WizTemplateParamData(2150, TemplateParameterType.Distance, 0.125f, 0.3f, 3f, new PointF(254f, 8f)));
			templateData[708].Parameters.Add(new WizTemplateParamData(2060, TemplateParameterType.Distance, 0.5f, 2f, 20f, new PointF(306f, 151f)));
			// No 709 or 710 is registered. After 708 the next key is 711, and ValidTemplateID
			// returns false for the two skipped numbers.
			templateData.Add(711, new WizTemplateData(711, 2108, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(89f, 216f), new PointF(282f, 84f)));
			templateData[711].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 3f, 7.5f, 75f, new PointF(203f, 215f)));
			templateData[711].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 1.5f, 4f, 40f, new PointF(201f, 168f)));
			templateData[711].Parameters.Add(new WizTemplateParamData(2149, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(97f, 160f)));
			templateData[711].Parameters.Add(new WizTemplateParamData(2048, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(298f, 186f)));
			templateData[711].Parameters.Add(new WizTemplateParamData(2093, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(56f, 12f)));
			templateData[711].Parameters.Add(new WizTemplateParamData(2150, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(254f, 9f)));
			templateData[711].Parameters.Add(new WizTemplateParamData(2060, TemplateParameterType.Distance, 0.5f, 2f, 20f, new PointF(296f, 135f)));
			templateData.Add(712, new WizTemplateData(712, 2104, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 215f), new PointF(282f, 83f)));
			templateData[712].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 3f, 7.5f, 75f, new PointF(206f, 215f)));
			templateData[712].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 1.5f, 4f, 40f, new PointF(206f, 169f)));
			templateData[712].Parameters.Add(new WizTemplateParamData(2149, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(99f, 158f)));
			templateData[712].Parameters.Add(new WizTemplateParamData(2048, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(304f, 185f)));
			templateData[712].Parameters.Add(new WizTemplateParamData(2093, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(55f, 13f)));
			templateData[712].Parameters.Add(new WizTemplateParamData(2150, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(255f, 8f)));
			templateData[712].Parameters.Add(new WizTemplateParamData(2060, TemplateParameterType.Distance, 0.5f, 2f, 20f, new PointF(293f, 133f)));
			// 801 and 815 carry the same two ids with the same ranges, 2093 then 2150. 814 places
			// 2011 before that pair.
			templateData.Add(801, new WizTemplateData(801, 2095, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData[801].Parameters.Add(new WizTemplateParamData(2093, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(56f, 12f)));
			templateData[801].Parameters.Add(new WizTemplateParamData(2150, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(255f, 8f)));
			// 802, 812 and 813, the three ids IsVGrooveTemplate accepts, all set the swatch,
			// inboard and outboard vertical flags while leaving verticalMatSizes false.
			templateData.Add(802, new WizTemplateData(802, 2025, verticalSwatchColor: true, verticalInboardModifiers: true, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(81f, 212f), new PointF(245f, 75f)));
			// 802 carries seven entries, all with id 0, Float type, zero values and a zero diagram
			// point.
			templateData[802].Parameters.Add(new WizTemplateParamData(0, TemplateParameterType.Float, 0f, 0f, 0f, new PointF(0f, 0f)));
			templateData[802].Parameters.Add(new WizTemplateParamData(0, TemplateParameterType.Float, 0f, 0f, 0f, new PointF(0f, 0f)));
			templateData[802].Parameters.Add(new WizTemplateParamData(0, TemplateParameterType.Float, 0f, 0f, 0f, new PointF(0f, 0f)));
			templateData[802].Parameters.Add(new WizTemplateParamData(0, TemplateParameterType.Float, 0f, 0f, 0f, new PointF(0f, 0f)));
			templateData[802].Parameters.Add(new WizTemplateParamData(0, TemplateParameterType.Float, 0f, 0f, 0f, new PointF(0f, 0f)));
			templateData[802].Parameters.Add(new WizTemplateParamData(0, TemplateParameterType.Float, 0f, 0f, 0f, new PointF(0f, 0f)));
			templateData[802].Parameters.Add(new WizTemplateParamData(0, TemplateParameterType.Float, 0f, 0f, 0f, new PointF(0f, 0f)));
			// 803 has four Distance entries. The two that IsOpenVGroove tests, 2062 and 2098, both
			// allow 0.125 to 0.3, and each follows one of the others: 2062 comes after 2033 and
			// 2098 after 2093.
			templateData.Add(803, new WizTemplateData(803, 2035, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData[803].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(86f, 83f)));
			templateData[803].Parameters.Add(new WizTemplateParamData(2062, TemplateParameterType.Distance, 0.125f, 0.3f, 3f, new PointF(289f, 17f)));
			templateData[803].Parameters.Add(new WizTemplateParamData(2093, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(86f, 110f)));
			templateData[803].Parameters.Add(new WizTemplateParamData(2098, TemplateParameterType.Distance, 0.125f, 0.3f, 3f, new PointF(266f, 41f)));
			// 804, 809 and 810 all list 2033 at 0.5 to 1.25 followed by 2054. 804 gives 2054 the
			// range 0.125 to 0.3, and the other two give it 0.25 to 0.5.
			templateData.Add(804, new WizTemplateData(804, 2114, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData[804].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(176f, 84f)));
			templateData[804].Parameters.Add(new WizTemplateParamData(2054, TemplateParameterType.Distance, 0.125f, 0.3f, 3f, new PointF(33f, 29f)));
			// 805 uses the Float id 2074 that 105 and 201 also use, held at 2 here instead of 3.
			templateData.Add(805, new WizTemplateData(805, 2045, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData[805].Parameters.Add(new WizTemplateParamData(2074, TemplateParameterType.Float, 2f, 2f, 2f, new PointF(116f, 102f)));
			templateData[805].Parameters.Add(new WizTemplateParamData(2144, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(51f, 13f)));
			templateData[805].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(83f, 138f)));
			templateData[805].Parameters.Add(new WizTemplateParamData(2054, TemplateParameterType.Distance, 0.125f, 0.3f, 3f, new PointF(284f, 26f)));
			// 806, 807 and 811 are registered without parameter entries, and IsOpenVGroove returns
			// false for them without reading any value.
			templateData.Add(806, new WizTemplateData(806, 2133, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData.Add(807, new WizTemplateData(807, 2116, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData.Add(808, new WizTemplateData(808, 2091, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData[808].Parameters.Add(new WizTemplateParamData(2022, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(144f, 68f)));
			templateData.Add(809, new WizTemplateData(809, 2127, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData[809].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(55f, 12f)));
			templateData[809].Parameters.Add(new WizTemplateParamData(2054, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(285f, 28f)));
			templateData.Add(810, new WizTemplateData(810, 2115, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData[810].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(176f, 85f)));
			templateData[810].Parameters.Add(new WizTemplateParamData(2054, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(33f, 29f)));
			templateData.Add(811, new WizTemplateData(811, 2128, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			// 812 and 813 each hold one 2033 entry at 0.5 to 1.25, while 802 holds only zero rows,
			// although all three share the same flag set.
			templateData.Add(812, new WizTemplateData(812, 2030, verticalSwatchColor: true, verticalInboardModifiers: true, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(81f, 213f), new PointF(244f, 74f)));
			templateData[812].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(27f, 12f)));
			templateData.Add(813, new WizTemplateData(813, 2007, verticalSwatchColor: true, verticalInboardModifiers: true, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(81f, 212f), new PointF(245f, 75f)));
			templateData[813].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(76f, 15f)));
			// 814 is in RenderSmallOpening and in IsOpenVGroove's list, but IsVGrooveTemplate
			// accepts only 802, 812 and 813.
			templateData.Add(814, new WizTemplateData(814, 2109, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(282f, 83f)));
			templateData[814].Parameters.Add(new WizTemplateParamData(2011, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(170f, 83f)));
			templateData[814].Parameters.Add(new WizTemplateParamData(2093, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(89f, 140f)));
			templateData[814].Parameters.Add(new WizTemplateParamData(2150, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(255f, 8f)));
			templateData.Add(815, new WizTemplateData(815, 2101, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData[815].Parameters.Add(new WizTemplateParamData(2093, TemplateParameterType.Distance, 0.5f, 1.25f, 12.5f, new PointF(102f, 142f)));
			templateData[815].Parameters.Add(new WizTemplateParamData(2150, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(29f, 23f)));
			// Every 9xx number sets only verticalOutboardModifiers and starts with the same three
			// entries: 2085 at 2 to 5, 2084 at 0.75 to 2 and 2033 at 1 to 2.5. 903 and 908 add a
			// 2022 entry. 905, 910 and 915 add 2144 and a Float 2001 held at 1.
			templateData.Add(901, new WizTemplateData(901, 2132, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData[901].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(206f, 215f)));
			templateData[901].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(204f, 168f)));
			templateData[901].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(94f, 162f)));
			templateData.Add(902, new WizTemplateData(902, 2113, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData[902].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(207f, 216f)));
			templateData[902].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(205f, 169f)));
			templateData[902].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(94f, 162f)));
			templateData.Add(903, new WizTemplateData(903, 2090, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData[903].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(206f, 215f)));
			templateData[903].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(206f, 168f)));
			templateData[903].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(94f, 162f)));
			templateData[903].Parameters.Add(new WizTemplateParamData(2022, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(304f, 175f)));
			templateData.Add(904, new WizTemplateData(904, 2058, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 215f), new PointF(284f, 84f)));
			templateData[904].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(207f, 214f)));
			templateData[904].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(206f, 169f)));
			templateData[904].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(93f, 162f)));
			templateData.Add(905, new WizTemplateData(905, 2044, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData[905].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(207f, 216f)));
			templateData[905].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(205f, 168f)));
			templateData[905].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(94f, 163f)));
			templateData[905].Parameters.Add(new WizTemplateParamData(2144, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(330f, 145f)));
			templateData[905].Parameters.Add(new WizTemplateParamData(2001, TemplateParameterType.Float, 1f, 1f, 1f, new PointF(325f, 189f)));
			templateData.Add(906, new WizTemplateData(906, 2131, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData[906].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(206f, 216f)));
			templateData[906].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(204f, 170f)));
			templateData[906].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(89f, 165f)));
			templateData.Add(907, new WizTemplateData(907, 2112, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData[907].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(206f, 215f)));
			templateData[907].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(204f, 170f)));
			templateData[907].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(88f, 165f)));
			templateData.Add(908, new WizTemplateData(908, 2089, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(91f, 216f), new PointF(282f, 83f)));
			templateData[908].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(205f, 216f)));
			templateData[908].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(203f, 169f)));
			templateData[908].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(89f, 166f)));
			templateData[908].Parameters.Add(new WizTemplateParamData(2022, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(306f, 182f)));
			templateData.Add(909, new WizTemplateData(909, 2057, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(89f, 216f), new PointF(282f, 84f)));
			templateData[909].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(207f, 216f)));
			templateData[909].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(202f, 169f)));
			templateData[909].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(89f, 165f)));
			templateData.Add(910, new WizTemplateData(910, 2042, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 215f), new PointF(282f, 83f)));
			templateData[910].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(206f, 215f)));
			templateData[910].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(204f, 169f)));
			templateData[910].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(88f, 164f)));
			templateData[910].Parameters.Add(new WizTemplateParamData(2144, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(328f, 137f)));
			templateData[910].Parameters.Add(new WizTemplateParamData(2001, TemplateParameterType.Float, 1f, 1f, 1f, new PointF(323f, 185f)));
			// From 911 through 915, the 9xx numbers ShowCenterParameterButton accepts, the three
			// shared entries keep their ranges but their points move. For example, 2033 sits near
			// (270, 220) instead of near (94, 162).
			templateData.Add(911, new WizTemplateData(911, 2130, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData[911].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(195f, 185f)));
			templateData[911].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(191f, 137f)));
			templateData[911].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(270f, 220f)));
			templateData.Add(912, new WizTemplateData(912, 2111, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData[912].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(193f, 184f)));
			templateData[912].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(192f, 136f)));
			templateData[912].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(270f, 220f)));
			templateData.Add(913, new WizTemplateData(913, 2088, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(284f, 84f)));
			templateData[913].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(195f, 185f)));
			templateData[913].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(190f, 138f)));
			templateData[913].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(269f, 220f)));
			templateData.Add(914, new WizTemplateData(914, 2056, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(90f, 216f), new PointF(283f, 84f)));
			templateData[914].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(195f, 184f)));
			templateData[914].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(194f, 136f)));
			templateData[914].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(270f, 221f)));
			templateData.Add(915, new WizTemplateData(915, 2041, verticalSwatchColor: false, verticalInboardModifiers: false, verticalOutboardModifiers: true, verticalMatSizes: false, new PointF(89f, 216f), new PointF(282f, 85f)));
			templateData[915].Parameters.Add(new WizTemplateParamData(2085, TemplateParameterType.Distance, 2f, 5f, 50f, new PointF(194f, 185f)));
			templateData[915].Parameters.Add(new WizTemplateParamData(2084, TemplateParameterType.Distance, 0.75f, 2f, 20f, new PointF(191f, 135f)));
			templateData[915].Parameters.Add(new WizTemplateParamData(2033, TemplateParameterType.Distance, 1f, 2.5f, 25f, new PointF(270f, 220f)));
			templateData[915].Parameters.Add(new WizTemplateParamData(2144, TemplateParameterType.Distance, 0.25f, 0.5f, 5f, new PointF(89f, 149f)));
			// This is the last Add, so the dictionary is complete once InitData returns, and the
			// constructor then runs LoadTypes.
			templateData[915].Parameters.Add(new WizTemplateParamData(2001, TemplateParameterType.Float, 1f, 1f, 1f, new PointF(288f, 146f)));
		}

		/// <summary>
		/// Queries the catalog once per process, because the constructor runs once. Any later
		/// change to the catalog is not reflected in IDToGuid(int), which reads only this map.
		/// </summary>
		private void LoadTypes()
		{
			// This map is filled independently of templateData. A number can be present in one and
			// missing from the other.
			templateTypes = new Dictionary<int, Guid>();
			// The key is the child's Ordinal cast to int. Two children with the same ordinal would
			// make Add throw inside the constructor.
			foreach (MasterType child in Types.Product.MatDesign.ProductID.Templates.GetChildren())
			{
				// For example, a child with ordinal 812 becomes key 812, and IDToGuid(812) then
				// returns its Guid. A child whose ordinal has no InitData entry is still stored
				// here.
				templateTypes.Add((int)child.Ordinal, child.Guid);
			}
		}

		/// <summary>
		/// Reads only templateTypes, so membership in templateData plays no part. For example, 801
		/// returns a Guid only if a catalog child with ordinal 801 existed when LoadTypes ran.
		/// </summary>
		public static Guid IDToGuid(int templateID)
		{
			// A number not in the catalog types yields Guid.Empty rather than throwing, even when
			// templateData has that number.
			if (!instance.templateTypes.ContainsKey(templateID))
			{
				return Guid.Empty;
			}
			return instance.templateTypes[templateID];
		}

		/// <summary>
		/// Accepts either template-number text or Guid text and always hands back a Guid, choosing
		/// the path from the text itself. For example, "812" reaches IDToGuid(812), while text with
		/// an inner dash goes to Framework.ToGuid.
		/// </summary>
		public static Guid IDToGuid(string templateID)
		{
			// Null and empty text both yield Guid.Empty without any parsing.
			if (string.IsNullOrEmpty(templateID))
			{
				return Guid.Empty;
			}
			// A dash anywhere but the first character sends the text down the Guid path. A leading
			// dash, as in "-5", still goes through integer parsing like other numeric text.
			if (templateID.Contains("-") && templateID[0] != '-')
			{
				// Guid text in the usual dashed layout lands here directly. Guid text without
				// dashes goes through ToInt first and reaches Framework.ToGuid only if ToInt
				// returns -1 for it.
				return Framework.ToGuid(templateID);
			}
			// -1 doubles as the parse-failure marker. The text "-1" therefore reaches
			// Framework.ToGuid rather than IDToGuid(int), exactly like unparseable text does.
			int templateNumber = Framework.ToInt(templateID, -1);
			// For example, if Framework.ToInt turns "905" into 905, this test fails and the number
			// goes on to IDToGuid(905).
			if (templateNumber == -1)
			{
				return Framework.ToGuid(templateID);
			}
			// Numeric text with no matching catalog type gives Guid.Empty through IDToGuid(int),
			// not an exception.
			return IDToGuid(templateNumber);
		}

		/// <summary>
		/// The catalog lookup is done through the Guid's string form.
		/// </summary>
		public static int IDToInt(Guid templateID)
		{
			// Guid.ToString() with no format gives the lowercase dashed form, so the catalog is
			// always asked with that spelling.
			MasterType masterType = Types.TypeFromIDNoAssert(templateID.ToString());
			if (masterType == null)
			{
				// An id with no catalog type resolves to 101, the first template registered in
				// InitData. Callers of this method cannot tell that fallback apart from a real
				// 101.
				return 101;
			}
			// The cast keeps the catalog's ordinal as the template number. A catalog ordinal that
			// InitData does not register yields a number the int indexer would reject.
			return (int)masterType.Ordinal;
		}
	}
}
