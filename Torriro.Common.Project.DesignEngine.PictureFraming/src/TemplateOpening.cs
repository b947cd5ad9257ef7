/*
 * Holds a picture-mat opening whose cut paths come from a template, and builds those paths in one
 * of seven ways picked by `style`. The constructors and `ChangeTemplate` work out the style from
 * the template ID and fill the per-layer state: reveals, key reveals, bevels, cut types, and the
 * six `extendedIDs`/`extendedParams` slots. `BuildElement` sends control to the builder for the
 * current style, which fills `circuits`, then swaps any unlicensed tool for a normal bevel before
 * the base build runs. In ornament style, `UpdateTemplateFromOrnaments` and
 * `UpdateOrnamentsFromTemplate` copy the per-layer arrays to and from `ornaments.MixedLayers`. Set
 * the template first, then call `BuildElement`; `Clone` and `Update` deep-copy the arrays, and
 * `Update` also rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Torriro.Common;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types;
using Torriro.Common.Project;
using Torriro.Plugins;
using Torriro.Plugins.Templates;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	/// <summary>
	/// A template-driven opening that overrides the base layer count, build, clone and unit
	/// conversion. It keeps the extra per-layer and per-quadrant template settings that mixed,
	/// quad, V-groove and ornament styles need.
	/// </summary>
	public class TemplateOpening : OpeningElement
	{
		/// <summary>
		/// Ornament layout for the ornament style. It is created by ornament initialisation, by
		/// template 112, or on leaving ornament style; otherwise it can stay null, and `Clone` and
		/// `Update` copy it only when it is set.
		/// </summary>
		private OrnamentsTemplate ornaments;

		/// <summary>
		/// Template currently applied. It starts as template 101, which much of this class also
		/// uses as its fallback per-layer template.
		/// </summary>
		private Guid templateID = WizTemplates.IDToGuid(101);

		/// <summary>
		/// Template that was applied before the last `ChangeTemplate`, or template 101 when that
		/// call did not keep the old ID. The `ID` setter also overwrites it.
		/// </summary>
		private Guid oldID = WizTemplates.IDToGuid(101);

		/// <summary>
		/// Opening that an attached V-groove follows in `UpdateVGroovePosition`. `Clone` does not
		/// carry it over.
		/// </summary>
		private OpeningElement attachedTo;

		/// <summary>
		/// Five secondary reveals, one per layer gap. They are passed as `Reveal2` to the classic
		/// template generator, next to the base `reveals`.
		/// </summary>
		private float[] keyReveals = new float[5];

		/// <summary>
		/// Parameters of the main template. Mixed, quad and ornament layers use `extendedParams`
		/// instead.
		/// </summary>
		private TemplateParameters parameters = new TemplateParameters();

		/// <summary>
		/// Six per-slot template IDs. Mixed and ornament styles use one slot per layer, quad uses
		/// slots 0-3 as quadrants, and V-groove uses slot 0 as the groove shape.
		/// </summary>
		private Guid[] extendedIDs = new Guid[6];

		/// <summary>
		/// Parameters that run parallel to `extendedIDs`, and any slot may be null until an init
		/// fills it. For V-groove, slot 0 holds: index 0 set to -1 when not attached, index 1 the
		/// offset, index 2 the open width, index 4 the cut-as value, and index 5 a pen or vinyl
		/// tool argument.
		/// </summary>
		private TemplateParameters[] extendedParams = new TemplateParameters[6];

		/// <summary>
		/// Per-layer cut type. `ToolFromBevelType` combines it with the bevel, with 0, 1 and 2
		/// picking tool variants, and `IsCuttingLayer` treats 2 as non-cutting.
		/// </summary>
		private int[] cutTypes = new int[6];

		private TemplateStyle style = TemplateStyle.Normal;

		/// <summary>
		/// True only for V-groove style; the style is all that is checked.
		/// </summary>
		public override bool HasVGroove
		{
			get
			{
				return style == TemplateStyle.VGroove;
			}
		}

		public override bool HasOpenVGroove
		{
			get
			{
				// A V-groove with a positive open width in slot 0 counts as open. Any other
				// opening falls back to asking `WizTemplates` about the current ID and parameters.
				if (style == TemplateStyle.VGroove && extendedParams != null && extendedParams[0][2] > 0f)
				{
					return true;
				}
				return WizTemplates.IsOpenVGroove(WizTemplates.IDToInt(ID), parameters);
			}
		}

		/// <summary>
		/// A V-groove counts as attached when slot 0's first value is anything other than -1.
		/// Classic V-groove initialisation sets it to -1, so a new groove starts unattached.
		/// </summary>
		public bool IsAttachedVGroove
		{
			get
			{
				if (style != TemplateStyle.VGroove)
				{
					return false;
				}
				if (extendedParams == null)
				{
					return false;
				}
				return extendedParams[0][0] != -1f;
			}
		}

		/// <summary>
		/// Only mixed openings can report a fillet. The loop stops at the first `FrameLayer` it
		/// finds among the base layers.
		/// </summary>
		public bool HasFillet
		{
			get
			{
				if (Style != TemplateStyle.Mixed)
				{
					return false;
				}
				bool hasFillet = false;
				foreach (ProjectLayer layer in base.Layers)
				{
					if (layer is FrameLayer)
					{
						hasFillet = true;
						break;
					}
				}
				return hasFillet;
			}
		}

		/// <summary>
		/// Builds an opening from an ID alone, taking the style from the ID through
		/// `InitTemplateOpening`.
		/// </summary>
		public TemplateOpening(Guid templateID)
		{
			this.templateID = templateID;
			style = TemplateStyle.Normal;
			attachedTo = null;
			// This is set while the style is still Normal, so it stores 2 even when init later
			// switches to V-groove or Reserved. `BuildVGrooveTemplate` and `BuildReservedArea`
			// force one layer at build time.
			TotalLayers = 2;
			InitTemplateOpening(templateID);
		}

		/// <summary>
		/// Builds an opening with a caller-chosen style. Only Ornaments and Plugin are honoured
		/// directly; any other style goes through classic init, which sets the style again from the
		/// template number (for example 106 becomes Mixed).
		/// </summary>
		public TemplateOpening(Guid templateID, TemplateStyle style)
		{
			this.templateID = templateID;
			this.style = style;
			attachedTo = null;
			switch (style)
			{
			case TemplateStyle.Ornaments:
				InitOrnamentTemplateOpening(templateID);
				break;
			case TemplateStyle.Plugin:
				InitPluginTemplateOpening(templateID);
				break;
			default:
				InitClassicTemplateOpening(templateID);
				break;
			}
			// These defaults run after the style-specific init, so they replace any reveals or
			// bevels that init copied in. With a unit factor of 1, each reveal is 0.25.
			for (int i = 0; i < 5; i++)
			{
				reveals[i] = 0.25f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
			}
			for (int j = 0; j < 5; j++)
			{
				keyReveals[j] = 0.25f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
			}
			for (int k = 0; k < 6; k++)
			{
				bevels[k] = BevelType.Normal;
			}
			// Set last, once the style is final, so V-groove and Reserved get 1 through the
			// overridden setter.
			TotalLayers = 2;
		}

		/// <summary>
		/// Full initialisation: template 101 as the previous template, and reveals and bevels
		/// reset.
		/// </summary>
		private void InitTemplateOpening(Guid id)
		{
			InitTemplateOpening(id, WizTemplates.IDToGuid(101), true);
		}

		/// <summary>
		/// Picks the init path from the ID's primary style. An unrecognised ID builds the default
		/// classic template but leaves `templateID` unchanged, and a primary style other than the
		/// three handled here skips init entirely.
		/// </summary>
		private void InitTemplateOpening(Guid id, Guid oldID, bool initLayerValues)
		{
			TemplateStyle? templateStyle = TemplateUtil.PrimaryStyleFromID(id);
			if (!templateStyle.HasValue)
			{
				InitClassicTemplateOpening(WizTemplates.DefaultTemplateType.Guid);
			}
			else
			{
				switch (templateStyle.Value)
				{
				case TemplateStyle.Normal:
					InitClassicTemplateOpening(id, oldID);
					break;
				case TemplateStyle.Ornaments:
					InitOrnamentTemplateOpening(id);
					break;
				case TemplateStyle.Plugin:
					InitPluginTemplateOpening(id);
					break;
				}
			}
			// `ChangeTemplate` passes false so the user's reveals and bevels survive. Ornament
			// templates skip this because their layers bring their own values.
			if (initLayerValues && (!templateStyle.HasValue || templateStyle.Value != TemplateStyle.Ornaments))
			{
				for (int i = 0; i < 5; i++)
				{
					reveals[i] = 0.25f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
				}
				for (int j = 0; j < 5; j++)
				{
					keyReveals[j] = 0.25f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
				}
				for (int k = 0; k < 6; k++)
				{
					bevels[k] = BevelType.Normal;
				}
			}
			// Comes after the reset loops so it is not overwritten. It gives template 107's first
			// layer a round bevel when 107 resolves to Normal.
			if (templateStyle.HasValue && templateStyle.Value == TemplateStyle.Normal && WizTemplates.IDToInt(id) == 107)
			{
				bevels[0] = BevelType.RoundBevel;
			}
		}

		/// <summary>
		/// Loads the ornament definition for the ID. If loading fails, `ornaments` stays a fresh
		/// empty template and the extended slots are left unchanged.
		/// </summary>
		private void InitOrnamentTemplateOpening(Guid id)
		{
			style = TemplateStyle.Ornaments;
			ornaments = new OrnamentsTemplate();
			if (ornaments.Load(id))
			{
				ornaments.ConvertToCurrentUOM();
				// Resets all six slots to template 101 first, so slots beyond the ornament's layer
				// count hold defaults. `UpdateTemplateFromOrnaments` then overwrites the slots
				// that are in use.
				for (int i = 0; i < 6; i++)
				{
					extendedIDs[i] = WizTemplates.IDToGuid(101);
					extendedParams[i] = new TemplateParameters();
					extendedParams[i].InitParameters(extendedIDs[i]);
				}
				UpdateTemplateFromOrnaments();
			}
		}

		/// <summary>
		/// Plugin style only prepares the main parameters; the extended slots are left untouched.
		/// </summary>
		private void InitPluginTemplateOpening(Guid id)
		{
			style = TemplateStyle.Plugin;
			parameters.InitParameters(id, TemplateStyle.Plugin);
		}

		private void InitClassicTemplateOpening(Guid id)
		{
			InitClassicTemplateOpening(id, WizTemplates.IDToGuid(101));
		}

		/// <summary>
		/// Maps a classic template number to a style and prepares the extended slots that style
		/// needs. `oldID` lets a switch between the ornament and mixed templates keep the per-layer
		/// settings.
		/// </summary>
		private void InitClassicTemplateOpening(Guid id, Guid oldID)
		{
			int templateNumber = WizTemplates.IDToInt(id);
			switch (templateNumber)
			{
			case 106:
			case 107:
				style = TemplateStyle.Mixed;
				// Coming from the ornament template, the existing per-layer IDs and parameters are
				// kept. Otherwise all six slots reset to 101, except slot 1 for template 107,
				// which becomes 107.
				if (oldID != Torriro.Common.Core.Types.Product.MatDesign.ProductID.Templates.Ornaments.guid)
				{
					for (int j = 0; j < 6; j++)
					{
						extendedIDs[j] = ((templateNumber == 107 && j == 1) ? WizTemplates.IDToGuid(107) : WizTemplates.IDToGuid(101));
						extendedParams[j] = new TemplateParameters();
						extendedParams[j].InitParameters(extendedIDs[j]);
					}
				}
				break;
			case 108:
				style = TemplateStyle.Reserved;
				break;
			// Quad uses only the first four slots, one per quadrant.
			case 111:
				style = TemplateStyle.Quad;
				for (int i = 0; i < 4; i++)
				{
					extendedIDs[i] = WizTemplates.IDToGuid(101);
					extendedParams[i] = new TemplateParameters();
					extendedParams[i].InitParameters(extendedIDs[i]);
				}
				break;
			case 112:
				// Coming from the mixed template, the per-layer slots are kept so the new ornament
				// layout inherits them. `UpdateOrnamentsFromTemplate` then copies them into the
				// new, empty ornament layers.
				if (oldID != Torriro.Common.Core.Types.Product.MatDesign.ProductID.Templates.Mixed.guid)
				{
					for (int k = 0; k < 6; k++)
					{
						extendedIDs[k] = WizTemplates.IDToGuid(101);
						extendedParams[k] = new TemplateParameters();
						extendedParams[k].InitParameters(extendedIDs[k]);
					}
				}
				ornaments = new OrnamentsTemplate();
				style = TemplateStyle.Ornaments;
				UpdateOrnamentsFromTemplate();
				break;
			default:
			{
				// Only 802, 812 and 813 are V-grooves; every other number is a normal single
				// template.
				if (templateNumber != 802 && templateNumber != 812 && templateNumber != 813)
				{
					style = TemplateStyle.Normal;
					break;
				}
				style = TemplateStyle.VGroove;
				// 812 and 813 use their own number as the groove shape, and 802 uses 101. Slot 0's
				// parameters always start from 802's definition and then get fixed values:
				// unattached (-1), offset 1, closed (open width 0), and zero cut-as and tool
				// argument.
				int grooveNumber = ((templateNumber == 812 || templateNumber == 813) ? templateNumber : 101);
				extendedIDs[0] = WizTemplates.IDToGuid(grooveNumber);
				extendedParams[0] = new TemplateParameters();
				extendedParams[0].InitParameters(WizTemplates.IDToGuid(802));
				extendedParams[0][0] = -1f;
				extendedParams[0][1] = 1f;
				extendedParams[0][2] = 0f;
				extendedParams[0][4] = 0f;
				extendedParams[0][5] = 0f;
				break;
			}
			}
			// Template 802 keeps the previous main parameters. In `ChangeTemplate` they are then
			// reloaded from the old template, which becomes the groove shape.
			if (templateNumber != 802)
			{
				parameters.InitParameters(id);
			}
		}

		public void ChangeTemplate(Guid id)
		{
			ChangeTemplate(id, true);
		}

		/// <summary>
		/// Switches to another template while carrying settings across. When `useOldID` is true,
		/// the old template and its parameters are copied into the per-layer or per-quadrant slots
		/// of a mixed or quad target, or become the groove shape of an 802 V-groove.
		/// </summary>
		public void ChangeTemplate(Guid id, bool useOldID)
		{
			oldID = (useOldID ? templateID : WizTemplates.IDToGuid(101));
			// Taken before init because classic and plugin init re-initialise `parameters`.
			TemplateParameters oldParams = parameters.Clone();
			// Passes the previous `templateID` whatever `useOldID` says, and false so reveals and
			// bevels are kept.
			InitTemplateOpening(id, templateID, false);
			templateID = id;
			TemplateStyle? oldStyle = TemplateUtil.PrimaryStyleFromID(oldID);
			// Leaving ornament style: any bevel outside Normal, IntricateRound and NinetyBevel
			// goes back to Normal, the cut types of the used layers are cleared, and the ornament
			// layout is replaced with an empty one.
			if (oldStyle == TemplateStyle.Ornaments && style != TemplateStyle.Ornaments)
			{
				for (int i = 0; i < totalLayers; i++)
				{
					if (bevels[i] != BevelType.Normal && bevels[i] != BevelType.IntricateRound && bevels[i] != BevelType.NinetyBevel)
					{
						bevels[i] = BevelType.Normal;
					}
					cutTypes[i] = 0;
				}
				ornaments = new OrnamentsTemplate();
			}
			switch (style)
			{
			case TemplateStyle.Mixed:
				// From a plugin template, every used layer gets the plugin's ID and a clone of its
				// parameters. If the plugin opts out of mixed use, the ID becomes 101 but the
				// cloned parameters stay.
				if (oldStyle == TemplateStyle.Plugin)
				{
					if (TemplatePluginUtil.SkipMixed(oldID))
					{
						oldID = WizTemplates.IDToGuid(101);
					}
					for (int k = 0; k < totalLayers; k++)
					{
						extendedIDs[k] = oldID;
						extendedParams[k] = oldParams.Clone();
					}
					break;
				}
				// From a normal template, the same copying happens, unless the old template was
				// the ornament template and the target is not the fillet template. Templates
				// marked SkipMixed, and 107 itself, are replaced with 101 in the copies.
				if (oldStyle == TemplateStyle.Normal && (oldID != Torriro.Common.Core.Types.Product.MatDesign.ProductID.Templates.Ornaments.guid || templateID == Torriro.Common.Core.Types.Product.MatDesign.ProductID.Templates.Fillet.guid))
				{
					if (WizTemplates.GetTemplateHelper()[oldID].SkipMixed || WizTemplates.IDToInt(oldID) == 107)
					{
						oldID = WizTemplates.IDToGuid(101);
					}
					for (int l = 0; l < totalLayers; l++)
					{
						extendedIDs[l] = oldID;
						extendedParams[l] = oldParams.Clone();
					}
					// Switching to 107 puts the fillet in layer 1, with fresh parameters, on top
					// of the copied layers.
					if (WizTemplates.IDToInt(id) == 107)
					{
						extendedIDs[1] = id;
						extendedParams[1].InitParameters(id);
					}
				}
				break;
			default:
			{
				if (style != TemplateStyle.VGroove)
				{
					break;
				}
				// A V-groove made from a mixed, reserved or quad template falls back to groove
				// shape 101. A switch to 802 from any other template turns the old template and
				// its parameters into the groove shape.
				if (oldID == WizTemplates.IDToGuid(106) || oldID == WizTemplates.IDToGuid(107) || oldID == WizTemplates.IDToGuid(108) || oldID == WizTemplates.IDToGuid(111))
				{
					extendedIDs[0] = WizTemplates.IDToGuid(101);
				}
				else if (templateID == WizTemplates.IDToGuid(802))
				{
					extendedIDs[0] = oldID;
					parameters.InitParameters(oldID);
				}
				break;
			}
			case TemplateStyle.Quad:
				// Mirrors the mixed case: the first four slots take the old template and cloned
				// parameters, or 101 when the old template opts out of quad use.
				if (oldStyle == TemplateStyle.Plugin)
				{
					if (TemplatePluginUtil.SkipQuad(oldID))
					{
						oldID = WizTemplates.IDToGuid(101);
					}
					for (int n = 0; n < 4; n++)
					{
						extendedIDs[n] = oldID;
						extendedParams[n] = oldParams.Clone();
					}
					break;
				}
				if (oldStyle == TemplateStyle.Normal)
				{
					if (WizTemplates.GetTemplateHelper()[oldID].SkipQuad)
					{
						oldID = WizTemplates.IDToGuid(101);
					}
					for (int m = 0; m < 4; m++)
					{
						extendedIDs[m] = oldID;
						extendedParams[m] = oldParams.Clone();
					}
				}
				break;
			}
		}

		/// <summary>
		/// In ornament style, counts only the layers that are physically cut, plus always the last
		/// layer. For example, three layers with bevels Normal, Deboss, Normal and cut type 0 give
		/// 2.
		/// </summary>
		public override int GetAdjustedLayerTotal()
		{
			if (style != TemplateStyle.Ornaments)
			{
				return base.GetAdjustedLayerTotal();
			}
			int count = 0;
			for (int i = 0; i < totalLayers; i++)
			{
				if (IsCuttingLayer(i) || (i == totalLayers - 1 && !IsCuttingLayer(i)))
				{
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// A layer cuts through when its bevel is Normal or IntricateRound with cut type 0 or 1, or
		/// when it is any NinetyBevel. Cut type 2 maps to V-groove tools in `ToolFromBevelType`, so
		/// it is not counted.
		/// </summary>
		private bool IsCuttingLayer(int layer)
		{
			if (((bevels[layer] == BevelType.Normal || bevels[layer] == BevelType.IntricateRound) && cutTypes[layer] < 2) || bevels[layer] == BevelType.NinetyBevel)
			{
				return true;
			}
			return false;
		}

		public override int TotalLayers
		{
			get
			{
				return base.TotalLayers;
			}
			set
			{
				// V-groove and Reserved always get one layer whatever the value passed. The check
				// uses the current style, so set the style before the count.
				if (style == TemplateStyle.VGroove || style == TemplateStyle.Reserved)
				{
					base.TotalLayers = 1;
				}
				else
				{
					base.TotalLayers = value;
				}
			}
		}

		public void RefreshLayers()
		{
			UpdateLayers();
		}

		public Guid ID
		{
			get
			{
				return templateID;
			}
			// Changes both IDs without any re-initialisation, so style, parameters and slots keep
			// their earlier values; use `ChangeTemplate` to switch templates.
			set
			{
				templateID = value;
				oldID = value;
			}
		}

		public Guid OldID
		{
			get
			{
				return oldID;
			}
			set
			{
				oldID = value;
			}
		}

		/// <summary>
		/// This and the array properties below hand out the stored arrays, not copies, so caller
		/// edits change this opening directly.
		/// </summary>
		public float[] KeyReveals
		{
			get
			{
				return keyReveals;
			}
			set
			{
				keyReveals = value;
			}
		}

		public TemplateParameters Parameters
		{
			get
			{
				return parameters;
			}
			set
			{
				parameters = value;
			}
		}

		public Guid[] ExtendedIDs
		{
			get
			{
				return extendedIDs;
			}
			set
			{
				extendedIDs = value;
			}
		}

		public TemplateParameters[] ExtendedParams
		{
			get
			{
				return extendedParams;
			}
			set
			{
				extendedParams = value;
			}
		}

		public OrnamentsTemplate Ornaments
		{
			get
			{
				return ornaments;
			}
			set
			{
				ornaments = value;
			}
		}

		public int[] CutTypes
		{
			get
			{
				return cutTypes;
			}
			set
			{
				cutTypes = value;
			}
		}

		public OpeningElement AttachedTo
		{
			get
			{
				return attachedTo;
			}
			set
			{
				attachedTo = value;
			}
		}

		public TemplateStyle Style
		{
			get
			{
				return style;
			}
			// Sets the style without re-initialising anything; the next `BuildElement` dispatches
			// on it.
			set
			{
				style = value;
			}
		}

		/// <summary>
		/// Generates `circuits` for the current style, enforces tool licensing, then runs the base
		/// build. Styles with no case here leave `circuits` as they were.
		/// </summary>
		public override void BuildElement()
		{
			switch (style)
			{
			case TemplateStyle.Normal:
				BuildNormalTemplate();
				break;
			case TemplateStyle.Mixed:
				BuildMixedTemplate();
				break;
			case TemplateStyle.Quad:
				BuildQuadTemplate();
				break;
			case TemplateStyle.VGroove:
				BuildVGrooveTemplate();
				break;
			case TemplateStyle.Reserved:
				BuildReservedArea();
				break;
			case TemplateStyle.Ornaments:
				BuildOrnamentsTemplate();
				break;
			case TemplateStyle.Plugin:
				BuildPluginTemplate();
				break;
			}
			if (circuits != null)
			{
				// Arcs become splines, and any circuit whose tool is not licensed falls back to a
				// normal bevel tool.
				foreach (Circuit circuit in circuits)
				{
					circuit.ArcToSpline();
					if (!CMCTool.IsToolLicensed(ToolUtil.ToolTypeFromTool(circuit.Tool)))
					{
						circuit.Tool = new CMCBevelTool(BevelToolType.Normal);
					}
				}
			}
			// V-grooves keep their cut-as choice in slot 0 index 4 rather than in the bevels, so
			// that value is what gets checked and reset to Default.
			if (style != TemplateStyle.VGroove)
			{
				for (int i = 0; i < bevels.Length; i++)
				{
					if (!CMCTool.IsToolLicensed(ToolUtil.ToolTypeFromBevel(bevels[i])))
					{
						bevels[i] = BevelType.Normal;
					}
				}
			}
			else if (!CMCTool.IsToolLicensed(ToolUtil.ToolTypeFromCutAsBevel((CutAsBevel)(int)extendedParams[0][4])))
			{
				extendedParams[0][4] = (int)CutAsBevel.Default;
			}
			base.BuildElement();
			// For a V-groove above the first mat layer, the top extents take the bottom extents
			// computed by the base build.
			if (style == TemplateStyle.VGroove && layer > 1)
			{
				topExtents = bottomExtents;
			}
		}

		/// <summary>
		/// Single classic template: the template number is split into menu and button for the
		/// generator. For example, 107 gives menu 1 and button 7, and 812 gives menu 8 and button
		/// 12.
		/// </summary>
		private void BuildNormalTemplate()
		{
			WizTemplateMenuInfo info = new WizTemplateMenuInfo();
			// A zero width or height always requests menu 1, button 1 instead of the real
			// template.
			bool noSize = Width == 0f || Height == 0f;
			int templateNumber = WizTemplates.IDToInt(templateID);
			info.CurrentMenu = ((!noSize) ? Convert.ToInt32(Math.Truncate(templateNumber / 100f)) : 1);
			info.CurrentButton = (noSize ? 1 : (templateNumber - info.CurrentMenu * 100));
			info.Reveal = reveals;
			info.Reveal2 = keyReveals;
			info.Bevels = bevels;
			info.NumOfLayers = Convert.ToInt16(totalLayers);
			info.BorderX = 0f;
			info.BorderYBottom = 0f;
			info.BorderYTop = 0f;
			info.InsideX = (float)Math.Round(Width, 4);
			info.InsideY = (float)Math.Round(Height, 4);
			info.Var = parameters.CopyTo();
			info.EnforceVarLength();
			circuits = WizTemplates.GetTemplateCircuits(info);
			if (circuits == null)
			{
				return;
			}
			Circuits layerCircuits = null;
			// Each layer whose generated circuits all share one tool gets its bevel set from that
			// tool. If the generator returns null, the bevels are left unchanged.
			for (int i = 0; i < totalLayers; i++)
			{
				layerCircuits = circuits.ByLayer(i);
				if (layerCircuits.Count > 0 && layerCircuits.IsAllSameTool())
				{
					bevels[i] = CMCTool.BevelTypeFromTool(layerCircuits[0].Tool);
				}
			}
		}

		/// <summary>
		/// Plugin template: the plugin receives the opening size at the origin, the layer count,
		/// the reveals, one start token per bevel slot and the parameters. A missing plugin leaves
		/// `circuits` null.
		/// </summary>
		private void BuildPluginTemplate()
		{
			TemplatePluginBase templatePlugin = PluginManager.GetPluginsHelper()?.TemplateByID(Framework.ToGuid(templateID));
			if (templatePlugin == null)
			{
				circuits = null;
				return;
			}
			TemplatePluginInfo info = new TemplatePluginInfo();
			info.X = 0f;
			info.Y = 0f;
			info.Width = Width;
			info.Height = Height;
			info.Layers = totalLayers;
			info.Reveals.Clear();
			info.Reveals.AddRange(reveals);
			info.StartTokens.Clear();
			foreach (BevelType bevel in bevels)
			{
				CMCTool bevelTool = CMCTool.ToolFromBevelType(bevel);
				info.StartTokens.Add(bevelTool.PathStartToken);
			}
			info.Parameters.Clear();
			if (parameters.Count > 0)
			{
				info.Parameters.AddRange(parameters.CopyTo());
			}
			circuits = TemplatePluginUtil.GetTemplateCircuits(templatePlugin, info);
			if (circuits == null)
			{
				return;
			}
			Circuits layerCircuits = null;
			for (int j = 0; j < totalLayers; j++)
			{
				layerCircuits = circuits.ByLayer(j);
				if (layerCircuits.Count > 0 && layerCircuits.IsAllSameTool())
				{
					bevels[j] = CMCTool.BevelTypeFromTool(layerCircuits[0].Tool);
				}
			}
		}

		/// <summary>
		/// Always builds one layer. The groove follows the shape template in slot 0, built through
		/// the classic or plugin generator.
		/// </summary>
		private void BuildVGrooveTemplate()
		{
			totalLayers = 1;
			Guid guid = extendedIDs[0];
			// An empty slot, or one holding a mixed, quad or ornament template, is built with 802
			// this time and reset to 101 for the next build. An unknown style returns without
			// changing `circuits`.
			if (guid == Guid.Empty || guid == WizTemplates.IDToGuid(106) || guid == WizTemplates.IDToGuid(107) || guid == WizTemplates.IDToGuid(111) || guid == WizTemplates.IDToGuid(112))
			{
				guid = WizTemplates.IDToGuid(802);
				extendedIDs[0] = WizTemplates.IDToGuid(101);
			}
			TemplateStyle? templateStyle = TemplateUtil.PrimaryStyleFromID(guid);
			if (!templateStyle.HasValue)
			{
				return;
			}
			switch (templateStyle.Value)
			{
			case TemplateStyle.Normal:
				BuildVgrooveClassicTemplate(WizTemplates.IDToInt(guid));
				break;
			case TemplateStyle.Plugin:
				BuildVgroovePluginTemplate(guid);
				break;
			}
		}

		/// <summary>
		/// Plugin-shaped V-groove. With open width 0 it makes one closed groove line; otherwise it
		/// asks for two layers one open width apart and turns them into an open groove.
		/// </summary>
		private void BuildVgroovePluginTemplate(Guid vgID)
		{
			// The plugin is looked up by the raw slot-0 ID.
			TemplatePluginBase templatePluginBase = PluginManager.GetPluginsHelper().TemplateByID(vgID);
			if (templatePluginBase == null)
			{
				return;
			}
			TemplatePluginInfo templatePluginInfo = new TemplatePluginInfo();
			templatePluginInfo.X = 0f;
			templatePluginInfo.Y = 0f;
			templatePluginInfo.Width = Width;
			templatePluginInfo.Height = Height;
			templatePluginInfo.Layers = totalLayers;
			templatePluginInfo.Reveals.Clear();
			templatePluginInfo.Reveals.AddRange(reveals);
			templatePluginInfo.StartTokens.Clear();
			foreach (BevelType bevel in bevels)
			{
				CMCTool bevelTool = CMCTool.ToolFromBevelType(bevel);
				templatePluginInfo.StartTokens.Add(bevelTool.PathStartToken);
			}
			templatePluginInfo.Parameters.Clear();
			templatePluginInfo.Parameters.AddRange(parameters.CopyTo());
			float openWidth = ExtendedParams[0][2];
			CutAsBevel cutAs = (CutAsBevel)(int)ExtendedParams[0][4];
			if (openWidth == 0f)
			{
				circuits = TemplatePluginUtil.GetTemplateCircuits(templatePluginBase, templatePluginInfo);
				BuildClosedVGCircuits(cutAs);
				return;
			}
			// The first reveal becomes the open width, so the two generated outlines are exactly
			// one groove width apart.
			templatePluginInfo.Reveals[0] = openWidth;
			templatePluginInfo.Layers = 2;
			Circuits tempCircuits = TemplatePluginUtil.GetTemplateCircuits(templatePluginBase, templatePluginInfo);
			circuits = new Circuits();
			BuildOpenVGCircuits(cutAs, openWidth, tempCircuits);
		}

		/// <summary>
		/// Classic-shaped V-groove. It works like the plugin version but calls the classic
		/// generator, with menu and button split from the groove template number.
		/// </summary>
		private void BuildVgrooveClassicTemplate(int vgID)
		{
			WizTemplateMenuInfo info = new WizTemplateMenuInfo();
			info.CurrentMenu = Convert.ToInt32(Math.Truncate(vgID / 100f));
			info.CurrentButton = vgID - info.CurrentMenu * 100;
			info.Reveal = reveals;
			info.Reveal2 = keyReveals;
			info.Bevels = bevels;
			info.NumOfLayers = 1;
			info.BorderX = 0f;
			info.BorderYBottom = 0f;
			info.BorderYTop = 0f;
			info.InsideX = Width;
			info.InsideY = Height;
			info.Var = parameters.CopyTo();
			info.EnforceVarLength();
			float openWidth = ExtendedParams[0][2];
			CutAsBevel cutAs = (CutAsBevel)(int)ExtendedParams[0][4];
			if (openWidth == 0f)
			{
				circuits = WizTemplates.GetTemplateCircuits(info);
				BuildClosedVGCircuits(cutAs);
				return;
			}
			// Same open-groove set-up as the plugin path: the first reveal is the open width, and
			// two layers are requested.
			info.Reveal[0] = openWidth;
			info.NumOfLayers = 2;
			Circuits tempCircuits = WizTemplates.GetTemplateCircuits(info);
			circuits = new Circuits();
			BuildOpenVGCircuits(cutAs, openWidth, tempCircuits);
		}

		/// <summary>
		/// Turns two generated outlines into one open groove on layer 0. It stops early, leaving
		/// `circuits` empty, when there is nothing to convert.
		/// </summary>
		private void BuildOpenVGCircuits(CutAsBevel cutAs, float vgWidth, Circuits tempCircuits)
		{
			if (circuits == null || tempCircuits == null || tempCircuits.Count == 0)
			{
				return;
			}
			foreach (Circuit item in tempCircuits)
			{
				// Shifts every point down and left by the groove width. For example, with width
				// 0.5 the point (10, 4) becomes (9.5, 3.5).
				for (int i = 0; i < item.Path.PathPoints.Length; i++)
				{
					item.Path.PathPoints[i] = new PointF(item.Path.PathPoints[i].X - vgWidth, item.Path.PathPoints[i].Y - vgWidth);
				}
				// The second generated outline moves to layer 0 with the drop variant of the
				// chosen cut-as tool, and is reversed. Pen, vinyl and crease take slot 0 index 5
				// as their tool argument.
				if (item.Layer == 1)
				{
					item.Layer = 0;
					switch (cutAs)
					{
					case CutAsBevel.Default:
						item.Tool = new CMCBevelTool(BevelToolType.Drop);
						break;
					case CutAsBevel.IntricateRound:
						item.Tool = new CMCBevelTool(BevelToolType.IntricateDrop);
						break;
					case CutAsBevel.NinetyBevel:
						item.Tool = new CMCBevelTool(BevelToolType.NinetyDrop);
						break;
					case CutAsBevel.RoundBevel:
						item.Tool = new CMCBevelTool(BevelToolType.RBDrop);
						break;
					case CutAsBevel.ReverseIntricate:
						item.Tool = new CMCBevelTool(BevelToolType.ReverseIntricateDrop);
						break;
					case CutAsBevel.Vinyl:
						item.Tool = new CMCPenTool(PenToolType.VinylOpening, (int)ExtendedParams[0][5]);
						break;
					case CutAsBevel.Deboss_Wide:
						item.Tool = new CMCPenTool(PenToolType.DebossWide);
						break;
					case CutAsBevel.Deboss_Med:
						item.Tool = new CMCPenTool(PenToolType.DebossMed);
						break;
					case CutAsBevel.Deboss_Thin:
						item.Tool = new CMCPenTool(PenToolType.DebossThin);
						break;
					case CutAsBevel.Pen:
						item.Tool = new CMCPenTool(PenToolType.Pen, (int)ExtendedParams[0][5]);
						break;
					case CutAsBevel.Crease:
						item.Tool = new CMCPenTool(PenToolType.Crease, (int)ExtendedParams[0][5]);
						break;
					}
					item.Reverse();
				}
				else if (cutAs == CutAsBevel.Vinyl || cutAs == CutAsBevel.Pen || cutAs == CutAsBevel.Crease)
				{
					item.Tool = CMCTool.ToolFromCutAs(cutAs, new CMCBevelTool(BevelToolType.Normal), (int)ExtendedParams[0][5]);
				}
				else
				{
					item.Tool = CMCTool.ToolFromCutAs(cutAs, new CMCBevelTool(BevelToolType.Normal));
				}
				circuits.Add(item);
			}
		}

		/// <summary>
		/// Closed groove: every circuit gets the V-groove variant of the cut-as choice. An unlisted
		/// value keeps the generator's tool, and a null or empty set does nothing.
		/// </summary>
		private void BuildClosedVGCircuits(CutAsBevel cutAs)
		{
			if (circuits != null && circuits.Count != 0)
			{
				foreach (Circuit circuit in circuits)
				{
					switch (cutAs)
					{
					case CutAsBevel.Default:
						circuit.Tool = new CMCBevelTool(BevelToolType.VG);
						break;
					case CutAsBevel.IntricateRound:
						circuit.Tool = new CMCBevelTool(BevelToolType.VGIntricate);
						break;
					case CutAsBevel.NinetyBevel:
						circuit.Tool = new CMCBevelTool(BevelToolType.Ninety);
						break;
					case CutAsBevel.RoundBevel:
						circuit.Tool = new CMCBevelTool(BevelToolType.RB);
						break;
					case CutAsBevel.ReverseIntricate:
						circuit.Tool = new CMCBevelTool(BevelToolType.ReverseIntricate);
						break;
					case CutAsBevel.Vinyl:
						circuit.Tool = new CMCPenTool(PenToolType.VinylDrop, (int)ExtendedParams[0][5]);
						break;
					case CutAsBevel.Deboss_Wide:
						circuit.Tool = new CMCPenTool(PenToolType.DebossWide);
						break;
					case CutAsBevel.Deboss_Med:
						circuit.Tool = new CMCPenTool(PenToolType.DebossMed);
						break;
					case CutAsBevel.Deboss_Thin:
						circuit.Tool = new CMCPenTool(PenToolType.DebossThin);
						break;
					case CutAsBevel.Pen:
						circuit.Tool = new CMCPenTool(PenToolType.Pen, (int)ExtendedParams[0][5]);
						break;
					case CutAsBevel.Crease:
						circuit.Tool = new CMCPenTool(PenToolType.Crease, (int)ExtendedParams[0][5]);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Copies each ornament layer's template, bevel, cut type and parameters into the per-layer
		/// arrays. The parameters are the same objects, not copies.
		/// </summary>
		public void UpdateTemplateFromOrnaments()
		{
			// The layout must have at most six layers to fit the six-slot arrays.
			for (int i = 0; i < Ornaments.MixedLayers.Count; i++)
			{
				ExtendedIDs[i] = Ornaments.MixedLayers[i].TemplateID;
				Bevels[i] = Ornaments.MixedLayers[i].Bevel;
				CutTypes[i] = Ornaments.MixedLayers[i].CutType;
				ExtendedParams[i] = Ornaments.MixedLayers[i].Parameters;
				// Layer i's reveal is the gap to the layer below it, so it is stored at index i-1.
				// A zero reveal leaves the existing value.
				if (i > 0 && Ornaments.MixedLayers[i].Reveal != 0)
				{
					reveals[i - 1] = Ornaments.MixedLayers[i].Reveal;
				}
			}
			// Unused slots are reset to template 101 with empty parameters.
			for (int j = Ornaments.MixedLayers.Count; j < 6; j++)
			{
				ExtendedIDs[j] = WizTemplates.IDToGuid(101);
				ExtendedParams[j] = new TemplateParameters();
			}
			TotalLayers = Ornaments.MixedLayers.Count;
		}

		/// <summary>
		/// Reverse of `UpdateTemplateFromOrnaments`: resizes the ornament layer list to the layer
		/// count, then writes the per-layer arrays into it.
		/// </summary>
		public void UpdateOrnamentsFromTemplate()
		{
			Ornaments.Size = new SizeF(Width, Height);
			int count;
			// Missing layers are added with their index, and extra layers are removed from the
			// end. For example, 4 ornament layers and 2 template layers removes indexes 3 and 2.
			if (TotalLayers > Ornaments.MixedLayers.Count)
			{
				count = TotalLayers - Ornaments.MixedLayers.Count;
				int existing = Ornaments.MixedLayers.Count;
				for (int i = 0; i < count; i++)
				{
					Ornaments.MixedLayers.Add(new OrnamentLayer(existing + i));
				}
			}
			else if (TotalLayers < Ornaments.MixedLayers.Count)
			{
				count = Ornaments.MixedLayers.Count - 1;
				for (int k = count; k >= TotalLayers; k--)
				{
					Ornaments.MixedLayers.RemoveAt(k);
				}
			}
			for (int j = 0; j < totalLayers; j++)
			{
				Ornaments.MixedLayers[j].TemplateID = ExtendedIDs[j];
				Ornaments.MixedLayers[j].Bevel = Bevels[j];
				Ornaments.MixedLayers[j].CutType = CutTypes[j];
				Ornaments.MixedLayers[j].Parameters = ExtendedParams[j];
				// Layer j's reveal comes from index j-1, matching the load direction.
				if (j > 0)
				{
					Ornaments.MixedLayers[j].Reveal = reveals[j - 1];
				}
			}
		}

		/// <summary>
		/// Builds ornamented openings from the last layer outwards. The last layer sits on the
		/// opening rectangle, and each lower layer grows outward by the reveals above it. Ornament
		/// and connecting line pieces are gathered per corner and side, joined into continuous
		/// circuits, merged, and non-cutting layers are folded out of the layer numbering.
		/// </summary>
		private void BuildOrnamentsTemplate()
		{
			circuits = new Circuits();
			Circuits[] cornerCircuits = new Circuits[4];
			Circuits[] sideCircuits = new Circuits[4];
			Circuits[] cornerPaths = new Circuits[4];
			Circuits[] sidePaths = new Circuits[4];
			Circuits ornamentCircuits = new Circuits();
			Circuits templateCircuits = new Circuits();
			Dictionary<Circuit, bool> openPaddingLines = new Dictionary<Circuit, bool>();
			Dictionary<Circuit, bool> openEndLines = new Dictionary<Circuit, bool>();
			Ornaments.ConvertToCurrentUOM();
			Ornaments.SetOrnamentBaselines();
			// A sorted copy is used for lookups so the stored ornament order stays unchanged. The
			// template is synced to the ornament layers before its arrays are read.
			OrnamentsTemplate sortedOrnaments = new OrnamentsTemplate(new List<Ornament>(Ornaments));
			sortedOrnaments.SortOrnaments();
			UpdateOrnamentsFromTemplate();
			OrnamentsTemplate anchorOrnaments = null;
			Ornament lastOrnament = null;
			Tool tool;
			float totalReveal = 0f;
			for (int i = 0; i < totalLayers; i++)
			{
				if (i > 0)
				{
					// Worked example with 3 layers: layer 2 uses reveal 0, layer 1 uses
					// reveals[1], and layer 0 uses reveals[1] + reveals[0].
					totalReveal += reveals[totalLayers - i - 1];
				}
				int ornamentCount;
				// A layer without ornaments uses its slot template, enlarged by the accumulated
				// reveal, tagged with the layer's tool and inserted at the front; then the next
				// layer is processed.
				if (Ornaments.GetByLayer(totalLayers - i - 1).Count == 0)
				{
					TemplateStyle? templateStyle = TemplateUtil.PrimaryStyleFromID(extendedIDs[totalLayers - i - 1]);
					if (templateStyle.HasValue)
					{
						switch (templateStyle.Value)
						{
						case TemplateStyle.Normal:
							templateCircuits = GetOrnamentClassicCircuits(totalLayers - i - 1, totalReveal);
							break;
						case TemplateStyle.Plugin:
							templateCircuits = GetOrnamentPluginCircuits(totalLayers - i - 1, totalReveal);
							break;
						}
						if (templateCircuits != null)
						{
							foreach (Circuit item in templateCircuits)
							{
								item.Layer = totalLayers - i - 1;
								item.ActualLayer = item.Layer;
								item.Tool = ToolFromBevelType(bevels[totalLayers - i - 1], cutTypes[totalLayers - i - 1]);
								this.circuits.Insert(0, item);
							}
						}
					}
					continue;
				}
				tool = ToolFromBevelType(bevels[totalLayers - i - 1], cutTypes[totalLayers - i - 1]);
				Ornament cornerOrnament = null;
				Circuit circuit = null;
				PointD startPoint = default(PointD);
				ornamentCount = 0;
				for (int j = 0; j < 4; j++)
				{
					if (cornerCircuits[j] == null)
					{
						cornerCircuits[j] = new Circuits();
					}
					// Each corner's start point is a corner of the enlarged rectangle, with width
					// increasing toward the left corners and height toward the top corners.
					switch ((OrnamentCorner)j)
					{
					case OrnamentCorner.BottomLeft:
						startPoint = new PointD(Width + totalReveal, -totalReveal);
						break;
					case OrnamentCorner.BottomRight:
						startPoint = new PointD(-totalReveal, -totalReveal);
						break;
					case OrnamentCorner.TopRight:
						startPoint = new PointD(-totalReveal, Height + totalReveal);
						break;
					case OrnamentCorner.TopLeft:
						startPoint = new PointD(Width + totalReveal, Height + totalReveal);
						break;
					}
					cornerOrnament = sortedOrnaments.GetByCornerLayer((OrnamentCorner)j, totalLayers - i - 1);
					int nextCorner = ((j < 3) ? (j + 1) : 0);
					Ornament nextOrnament = sortedOrnaments.GetByCornerLayer((OrnamentCorner)nextCorner, totalLayers - i - 1);
					List<Ornament> sideOrnaments = sortedOrnaments.GetSidesByCornerLayer((OrnamentCorner)j, totalLayers - i - 1);
					if (cornerOrnament != null)
					{
						Circuits cornerOrnamentCircuits = cornerOrnament.GetCornerCircuits(startPoint);
						cornerCircuits[j].AddRange(cornerOrnamentCircuits);
						// A corner ornament with no side ornaments on its side is followed by a
						// trailing line to the next corner, unless the layer shows ornaments only.
						if (!Ornaments.MixedLayers[totalLayers - i - 1].OrnamentsOnly && sideOrnaments.Count == 0)
						{
							circuit = cornerOrnament.GetTrailingLineForCorner(nextOrnament, tool, Width, Height, totalReveal);
							cornerCircuits[j].Add(circuit);
						}
						ornamentCircuits.AddRange(cornerOrnamentCircuits);
						ornamentCount++;
					}
					else if (!Ornaments.MixedLayers[totalLayers - i - 1].OrnamentsOnly && sideOrnaments.Count == 0 && (cornerOrnament != null || nextOrnament != null))
					{
						// With no ornament at this corner, a plain edge line is added only when
						// the next corner has an ornament and the side has none. Fully bare sides
						// are drawn in the side pass instead.
						circuit = GetDefaultCornerCircuit(startPoint, (OrnamentCorner)j, nextOrnament, tool, totalLayers - i - 1, Width, Height, totalReveal);
						cornerCircuits[j].Add(circuit);
					}
				}
				PointD endPoint = PointD.Empty;
				for (int k = 0; k < 4; k++)
				{
					if (sideCircuits[k] == null)
					{
						sideCircuits[k] = new Circuits();
					}
					OrnamentAnchor[] sideAnchors = GetSideAnchors((OrnamentSide)k);
					List<Ornament> sideCorners = sortedOrnaments.GetCornersBySideLayer((OrnamentSide)k, totalLayers - i - 1);
					endPoint = PointD.Empty;
					ornamentCount = 0;
					// Side ornaments are chained in anchor order. Each one gets a padding line
					// that starts where the previous ornament ended, then its own circuits, or a
					// default circuit when it has none.
					for (int l = 0; l < sideAnchors.Length; l++)
					{
						anchorOrnaments = sortedOrnaments.GetBySideLayerAnchor((OrnamentSide)k, totalLayers - i - 1, sideAnchors[l]);
						foreach (Ornament sideOrnament in anchorOrnaments)
						{
							circuit = (Enum.GetName(typeof(OrnamentAnchor), sideOrnament.Anchor).Contains("Center") ? anchorOrnaments.GetPaddingLineForCenterAnchor(sideOrnament, sideCorners, tool, Width, Height, totalReveal) : anchorOrnaments.GetPaddingLineForCornerAnchor(sideOrnament, sideCorners, tool, Width, Height, totalReveal));
							if (endPoint != PointD.Empty)
							{
								circuit.Entities[0].Start = endPoint;
							}
							if (!Ornaments.MixedLayers[totalLayers - i - 1].OrnamentsOnly)
							{
								sideCircuits[k].Add(circuit);
								openPaddingLines.Add(circuit, sideOrnament.Open);
							}
							Circuits ornamentSideCircuits = sideOrnament.GetSideCircuits(circuit.Entities[0].End);
							if (ornamentSideCircuits.Count == 0)
							{
								ornamentSideCircuits.Add(sideOrnament.GetDefaultCircuit(tool, circuit.Entities[0].End));
							}
							endPoint = sideOrnament.GetEndPoint(circuit.Entities[0].End, (OrnamentSide)k);
							sideCircuits[k].AddRange(ornamentSideCircuits);
							ornamentCircuits.AddRange(ornamentSideCircuits);
						}
						ornamentCount += anchorOrnaments.Count;
					}
					// A side with no ornaments and no corner ornaments gets one full edge line.
					// Otherwise, an end line runs from the last ornament to the closing corner,
					// and its open flag is recorded.
					if (ornamentCount == 0 && sideCorners.Count == 0)
					{
						if (!Ornaments.MixedLayers[totalLayers - i - 1].OrnamentsOnly)
						{
							circuit = GetSideLineCircuit((OrnamentSide)k, tool, totalLayers - i - 1, totalReveal);
							sideCircuits[k].Add(circuit);
						}
					}
					else if (endPoint != PointD.Empty && !Ornaments.MixedLayers[totalLayers - i - 1].OrnamentsOnly)
					{
						circuit = GetEndLineCircuit((OrnamentSide)k, sideCorners, tool, totalLayers - i - 1, totalReveal, endPoint);
						sideCircuits[k].Add(circuit);
						lastOrnament = sortedOrnaments.GetLastSideOrnament((OrnamentSide)k, totalLayers - i - 1);
						openEndLines.Add(circuit, (lastOrnament != null) ? lastOrnament.Open : false);
					}
				}
				for (int m = 0; m < 4; m++)
				{
					if (cornerPaths[m] == null)
					{
						cornerPaths[m] = new Circuits();
					}
					foreach (Circuit cornerItem in cornerCircuits[m])
					{
						// Circuits from other layers are skipped, so each pass copies only the
						// current layer's pieces.
						if (cornerItem.Layer != totalLayers - i - 1)
						{
							continue;
						}
						RectangleF bounds = cornerItem.GetBoundsRec();
						// Ornament pieces smaller than 1 unit in both directions get their own
						// circuit. When closed, they switch to the drop tool chosen by the layer
						// tool's start token.
						if (ornamentCircuits.IndexOf(cornerItem) != -1 && bounds.Width < 1f && bounds.Height < 1f)
						{
							Circuit smallPath = new Circuit(tool, totalLayers - i - 1);
							if (cornerItem.Closed)
							{
								switch (tool.PathStartToken)
								{
								case "F0":
									smallPath.Tool = new CMCBevelTool(BevelToolType.Drop);
									break;
								case "F1":
									smallPath.Tool = new CMCBevelTool(BevelToolType.NinetyDrop);
									break;
								case "F2":
									smallPath.Tool = new CMCBevelTool(BevelToolType.IntricateDrop);
									break;
								}
							}
							smallPath.Entities.AddRange(cornerItem.Entities);
							cornerPaths[m].Add(smallPath);
						}
						else if (openEndLines.ContainsKey(cornerItem) && openEndLines[cornerItem])
						{
							Circuit openPath = new Circuit(tool, totalLayers - i - 1);
							openPath.Entities.AddRange(cornerItem.Entities);
							cornerPaths[m].Add(openPath);
						}
						else
						{
							Circuit path = new Circuit(tool, totalLayers - i - 1);
							path.Entities.AddRange(cornerItem.Entities);
							cornerPaths[m].Add(path);
						}
					}
				}
				for (int n = 0; n < 4; n++)
				{
					if (sidePaths[n] == null)
					{
						sidePaths[n] = new Circuits();
					}
					foreach (Circuit sideItem in sideCircuits[n])
					{
						if (sideItem.Layer != totalLayers - i - 1)
						{
							continue;
						}
						RectangleF bounds = sideItem.GetBoundsRec();
						if (openPaddingLines.ContainsKey(sideItem) && openPaddingLines[sideItem])
						{
							Circuit paddingPath = new Circuit(tool, totalLayers - i - 1);
							paddingPath.Entities.AddRange(sideItem.Entities);
							sidePaths[n].Add(paddingPath);
						}
						else if (ornamentCircuits.IndexOf(sideItem) != -1 && bounds.Width < 1f && bounds.Height < 1f)
						{
							Circuit smallPath = new Circuit(tool, totalLayers - i - 1);
							if (sideItem.Closed)
							{
								switch (tool.PathStartToken)
								{
								case "F0":
									smallPath.Tool = new CMCBevelTool(BevelToolType.Drop);
									break;
								case "F1":
									smallPath.Tool = new CMCBevelTool(BevelToolType.NinetyDrop);
									break;
								case "F2":
									smallPath.Tool = new CMCBevelTool(BevelToolType.IntricateDrop);
									break;
								}
							}
							smallPath.Entities.AddRange(sideItem.Entities);
							sidePaths[n].Add(smallPath);
						}
						else if (openEndLines.ContainsKey(sideItem) && openEndLines[sideItem])
						{
							Circuit openPath = new Circuit(tool, totalLayers - i - 1);
							openPath.Entities.AddRange(sideItem.Entities);
							sidePaths[n].Add(openPath);
						}
						else
						{
							Circuit path = new Circuit(tool, totalLayers - i - 1);
							path.Entities.AddRange(sideItem.Entities);
							sidePaths[n].Add(path);
						}
					}
				}
			}
			// Endpoints within 0.005 inches, scaled to the current unit, count as joined.
			double tolerance = 0.005 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
			for (int layerNum = totalLayers - 1; layerNum >= 0; layerNum--)
			{
				tool = ToolFromBevelType(bevels[totalLayers - layerNum - 1], cutTypes[totalLayers - layerNum - 1]);
				Circuit combined = new Circuit(tool, totalLayers - layerNum - 1);
				// For each side, side paths and then corner paths are appended while each piece
				// starts where the last ended. A gap closes the current circuit and starts a new
				// one on the same layer and tool.
				for (int side = 0; side < 4; side++)
				{
					if (sidePaths[side] != null)
					{
						foreach (Circuit sidePath in sidePaths[side])
						{
							if (sidePath.Layer != totalLayers - layerNum - 1)
							{
								continue;
							}
							if (combined.Entities.Count > 0 && !combined.LastEntity.End.IsEqual(sidePath.Entities[0].Start, tolerance))
							{
								this.Circuits.Add(combined);
								combined = new Circuit(tool, totalLayers - layerNum - 1);
							}
							ConcatPath(combined, sidePath);
						}
						foreach (Circuit cornerPath in cornerPaths[side])
						{
							if (cornerPath.Layer != totalLayers - layerNum - 1)
							{
								continue;
							}
							if (combined.Entities.Count > 0 && !combined.LastEntity.End.IsEqual(cornerPath.Entities[0].Start, tolerance))
							{
								this.Circuits.Add(combined);
								combined = new Circuit(tool, totalLayers - layerNum - 1);
							}
							ConcatPath(combined, cornerPath);
						}
					}
				}
				if (combined.Entities.Count > 0)
				{
					this.Circuits.Add(combined);
				}
			}
			Circuits[] layerCircuits = new Circuits[totalLayers];
			for (int idx = 0; idx < totalLayers; idx++)
			{
				layerCircuits[idx] = this.Circuits.ByLayer(idx);
			}
			// Within a layer, a later circuit whose second entity starts at an earlier circuit's
			// end is appended to that earlier circuit and removed. The per-layer lists are
			// snapshots, so the loop indexes stay valid.
			for (int current = 0; current < totalLayers; current++)
			{
				for (int last = layerCircuits[current].Count - 1; last >= 0; last--)
				{
					if (layerCircuits[current][last].Entities.Count >= 2)
					{
						for (int prev = last - 1; prev >= 0; prev--)
						{
							if (layerCircuits[current][last].Entities[1].Start.IsEqual(layerCircuits[current][prev].LastEntity.End, tolerance))
							{
								ConcatPath(layerCircuits[current][prev], layerCircuits[current][last]);
								this.Circuits.Remove(layerCircuits[current][last]);
								break;
							}
						}
					}
				}
				if (layerCircuits[current].Count == 0)
				{
					continue;
				}
				tool = layerCircuits[current][0].Tool;
				// When a layer's first circuit uses a V-groove, deboss, pen or vinyl tool, every
				// higher layer moves down one. Non-cutting layers then take no mat layer, and the
				// shift adds up across several such layers.
				if (!ToolUtil.IsVGroove(tool) && !ToolUtil.IsDeboss(tool) && !ToolUtil.IsPen(tool) && !ToolUtil.IsVinyl(tool))
				{
					continue;
				}
				for (int upper = current + 1; upper < totalLayers; upper++)
				{
					for (int c = 0; c < layerCircuits[upper].Count; c++)
					{
						Circuit shifted = layerCircuits[upper][c];
						shifted.Layer = shifted.Layer - 1;
					}
				}
			}
		}

		/// <summary>
		/// Appends `src`'s geometry to `dst` as lines, arcs, elliptic arcs and splines. A
		/// zero-length source adds nothing, and other entity types are skipped.
		/// </summary>
		private void ConcatPath(Circuit dst, Circuit src)
		{
			if (dst == null)
			{
				throw new ArgumentNullException("dst");
			}
			if (src == null)
			{
				throw new ArgumentNullException("src");
			}
			if (src.GetLength() == 0.0)
			{
				return;
			}
			List<PointD> points = new List<PointD>();
			// The source's leading start entity is dropped from `src` itself. When `dst` is empty,
			// its path starts at the source's first remaining point.
			if (src.Entities.Count > 0 && src.Entities[0].EntityType == CircuitEntityType.Start)
			{
				src.Entities.RemoveAt(0);
			}
			if (dst.Entities.Count == 0)
			{
				dst.PathStart(src.Entities[0].Start);
			}
			for (int i = 0; i < src.Entities.Count; i++)
			{
				points.Clear();
				for (int j = 0; j < src.Entities[i].Points.Length; j++)
				{
					points.Add(src.Entities[i].Points[j]);
				}
				switch (src.Entities[i].EntityType)
				{
				case CircuitEntityType.Line:
					dst.PathLine(points[0]);
					break;
				case CircuitEntityType.Arc:
					dst.PathArc(points[0], points[1]);
					break;
				case CircuitEntityType.EllipArc:
					dst.PathEllipArc(points[0], points[1]);
					break;
				case CircuitEntityType.Spline:
					dst.PathSpline(points.ToArray());
					break;
				}
			}
		}

		/// <summary>
		/// Draws a straight edge from the corner's start point to where the next corner ornament
		/// begins, or to the far corner when there is none.
		/// </summary>
		private Circuit GetDefaultCornerCircuit(PointD startPoint, OrnamentCorner corner, Ornament next, Tool tool, int layer, float openingWidth, float openingHeight, float totalReveal)
		{
			Circuit circuit = new Circuit(tool, layer);
			// The offset is the ornament's baseline scaled from its minimum size to its actual
			// size, measured from the other edge when the ornament is designed for the right or
			// top. For example, Width 2, Baseline 0.5, MinWidth 1 gives 1; BottomLeft then ends at
			// -totalReveal + 1.
			float offsetX = ((next != null) ? ((!next.IsCornerDesignedFor(OrnamentSide.Right)) ? (next.Baseline / next.MinWidth * next.Width) : (next.Width - next.Baseline / next.MinWidth * next.Width)) : 0f);
			float offsetY = ((next != null) ? ((!next.IsCornerDesignedFor(OrnamentSide.Top)) ? (next.BaselineH / next.MinHeight * next.Height) : (next.Height - next.BaselineH / next.MinHeight * next.Height)) : 0f);
			Line entity = null;
			float end = 0f;
			switch (corner)
			{
			case OrnamentCorner.BottomLeft:
				end = ((next != null) ? (-totalReveal + next.Width - offsetX) : (-totalReveal));
				entity = new Line(new PointD(end, -totalReveal));
				break;
			case OrnamentCorner.BottomRight:
				end = ((next != null) ? (openingHeight + totalReveal - next.Height + offsetY) : (openingHeight + totalReveal));
				entity = new Line(new PointD(-totalReveal, end));
				break;
			case OrnamentCorner.TopRight:
				end = ((next != null) ? (openingWidth + totalReveal - next.Width + offsetX) : (openingWidth + totalReveal));
				entity = new Line(new PointD(end, openingHeight + totalReveal));
				break;
			case OrnamentCorner.TopLeft:
				end = ((next != null) ? (-totalReveal + next.Height - offsetY) : (-totalReveal));
				entity = new Line(new PointD(openingWidth + totalReveal, end));
				break;
			}
			entity.Start = startPoint;
			circuit.Entities.Add(entity);
			return circuit;
		}

		/// <summary>
		/// One full edge of the enlarged rectangle. Top runs from x = -totalReveal toward x = Width
		/// + totalReveal, right runs upward, bottom back, and left downward, so the edges chain
		/// head to tail.
		/// </summary>
		private Circuit GetSideLineCircuit(OrnamentSide side, Tool tool, int layer, float totalReveal)
		{
			Circuit circuit = new Circuit(tool, layer);
			Line entity = null;
			switch (side)
			{
			case OrnamentSide.Top:
				entity = new Line(new PointD(Width + totalReveal, Height + totalReveal))
				{
					Start = new PointD(-totalReveal, Height + totalReveal)
				};
				break;
			case OrnamentSide.Right:
				entity = new Line(new PointD(-totalReveal, Height + totalReveal))
				{
					Start = new PointD(-totalReveal, -totalReveal)
				};
				break;
			case OrnamentSide.Bottom:
				entity = new Line(new PointD(-totalReveal, -totalReveal))
				{
					Start = new PointD(Width + totalReveal, -totalReveal)
				};
				break;
			case OrnamentSide.Left:
				entity = new Line(new PointD(Width + totalReveal, -totalReveal))
				{
					Start = new PointD(Width + totalReveal, Height + totalReveal)
				};
				break;
			}
			circuit.Entities.Add(entity);
			return circuit;
		}

		/// <summary>
		/// Draws from the end of the last side ornament to where the closing corner's ornament
		/// starts, using the same scaled-baseline offset; without a corner ornament it runs to the
		/// rectangle corner.
		/// </summary>
		private Circuit GetEndLineCircuit(OrnamentSide side, List<Ornament> corners, Tool tool, int layer, float totalReveal, PointD startPoint)
		{
			Circuit circuit = new Circuit(tool, layer);
			Ornament ornament = null;
			Line entity = null;
			float baselineX;
			float scaledX;
			float baselineY;
			float scaledY;
			switch (side)
			{
			case OrnamentSide.Top:
			{
				ornament = corners.Find((Ornament o) => o.Corner == OrnamentCorner.TopLeft);
				baselineX = ((ornament == null) ? 0f : ((ornament.DesignedCorner != OrnamentCorner.TopRight && ornament.DesignedCorner != OrnamentCorner.BottomRight) ? ornament.Baseline : (ornament.Width - ornament.Baseline)));
				scaledX = ((ornament == null) ? 0f : (baselineX / ornament.MinWidth * ornament.Width));
				float endX = ((ornament == null) ? (Width + totalReveal) : (Width + totalReveal - ornament.Width + scaledX));
				entity = new Line(new PointD(endX, Height + totalReveal));
				break;
			}
			case OrnamentSide.Right:
			{
				ornament = corners.Find((Ornament o) => o.Corner == OrnamentCorner.TopRight);
				baselineY = ((ornament == null) ? 0f : ((ornament.DesignedCorner != OrnamentCorner.TopRight && ornament.DesignedCorner != OrnamentCorner.TopLeft) ? ornament.BaselineH : (ornament.Height - ornament.BaselineH)));
				scaledY = ((ornament == null) ? 0f : (baselineY / ornament.MinHeight * ornament.Height));
				float endY = ((ornament == null) ? (Height + totalReveal) : (Height + totalReveal - ornament.Height + scaledY));
				entity = new Line(new PointD(-totalReveal, endY));
				break;
			}
			case OrnamentSide.Bottom:
			{
				ornament = corners.Find((Ornament o) => o.Corner == OrnamentCorner.BottomRight);
				baselineX = ((ornament == null) ? 0f : ((ornament.DesignedCorner != OrnamentCorner.TopRight && ornament.DesignedCorner != OrnamentCorner.BottomRight) ? ornament.Baseline : (ornament.Width - ornament.Baseline)));
				scaledX = ((ornament == null) ? 0f : (baselineX / ornament.MinWidth * ornament.Width));
				float endX = ((ornament == null) ? (-totalReveal) : (-totalReveal + ornament.Width - scaledX));
				entity = new Line(new PointD(endX, -totalReveal));
				break;
			}
			case OrnamentSide.Left:
			{
				ornament = corners.Find((Ornament o) => o.Corner == OrnamentCorner.BottomLeft);
				baselineY = ((ornament == null) ? 0f : ((ornament.DesignedCorner != OrnamentCorner.TopRight && ornament.DesignedCorner != OrnamentCorner.TopLeft) ? ornament.BaselineH : (ornament.Height - ornament.BaselineH)));
				scaledY = ((ornament == null) ? 0f : (baselineY / ornament.MinHeight * ornament.Height));
				float endY = ((ornament == null) ? (-totalReveal) : (-totalReveal + ornament.Height - scaledY));
				entity = new Line(new PointD(Width + totalReveal, endY));
				break;
			}
			}
			entity.Start = startPoint;
			circuit.Entities.Add(entity);
			return circuit;
		}

		/// <summary>
		/// Gives the anchor order along each side, which sets the order in which side ornaments are
		/// chained. Any other side value gives an empty list.
		/// </summary>
		private OrnamentAnchor[] GetSideAnchors(OrnamentSide side)
		{
			switch (side)
			{
			case OrnamentSide.Top:
				return new OrnamentAnchor[3]
				{
					OrnamentAnchor.TopRight,
					OrnamentAnchor.TopCenter,
					OrnamentAnchor.TopLeft
				};
			case OrnamentSide.Right:
				return new OrnamentAnchor[3]
				{
					OrnamentAnchor.BottomRight,
					OrnamentAnchor.CenterRight,
					OrnamentAnchor.TopRight
				};
			case OrnamentSide.Bottom:
				return new OrnamentAnchor[3]
				{
					OrnamentAnchor.BottomLeft,
					OrnamentAnchor.BottomCenter,
					OrnamentAnchor.BottomRight
				};
			case OrnamentSide.Left:
				return new OrnamentAnchor[3]
				{
					OrnamentAnchor.TopLeft,
					OrnamentAnchor.CenterLeft,
					OrnamentAnchor.BottomLeft
				};
			default:
				return new OrnamentAnchor[0];
			}
		}

		/// <summary>
		/// Maps a bevel and cut type to a tool. For example, Normal with 1 gives a round bevel and
		/// IntricateRound with 2 gives VGIntricate. PenLine with cut type t uses pen argument t +
		/// 1, and an unmatched cut type falls back to a normal bevel.
		/// </summary>
		private CMCTool ToolFromBevelType(BevelType bevel, int tag)
		{
			switch (bevel)
			{
			case BevelType.Normal:
				if (tag == 0)
				{
					return new CMCBevelTool(BevelToolType.Normal);
				}
				if (tag == 1)
				{
					return new CMCBevelTool(BevelToolType.RB);
				}
				if (tag == 2)
				{
					return new CMCBevelTool(BevelToolType.VG);
				}
				break;
			case BevelType.IntricateRound:
				if (tag == 0)
				{
					return new CMCBevelTool(BevelToolType.Intricate);
				}
				if (tag == 1)
				{
					return new CMCBevelTool(BevelToolType.ReverseIntricate);
				}
				if (tag == 2)
				{
					return new CMCBevelTool(BevelToolType.VGIntricate);
				}
				break;
			case BevelType.NinetyBevel:
				if (tag == 0)
				{
					return new CMCBevelTool(BevelToolType.Ninety);
				}
				if (tag == 1)
				{
					return new CMCBevelTool(BevelToolType.ReverseNinety);
				}
				break;
			case BevelType.Deboss:
				if (tag == 0)
				{
					return new CMCPenTool(PenToolType.DebossWide);
				}
				if (tag == 1)
				{
					return new CMCPenTool(PenToolType.DebossMed);
				}
				if (tag == 2)
				{
					return new CMCPenTool(PenToolType.DebossThin);
				}
				break;
			case BevelType.PenLine:
				return new CMCPenTool(PenToolType.Pen, tag + 1);
			case BevelType.Vinyl:
				return new CMCPenTool(PenToolType.VinylDrop);
			default:
				return new CMCBevelTool(BevelToolType.Normal);
			}
			return new CMCBevelTool(BevelToolType.Normal);
		}

		/// <summary>
		/// Four-corner opening: each quadrant slot is generated on a large canvas, and the piece in
		/// its own quadrant is cut out, shifted to the opening size and joined into one circuit per
		/// layer.
		/// </summary>
		private void BuildQuadTemplate()
		{
			circuits = new Circuits();
			Circuits[] quadCircuits = new Circuits[4];
			for (int i = 0; i < 4; i++)
			{
				// `quadCircuits[i]` comes from slot 3 - i, so index k below always pairs with slot
				// 3 - k. An unknown style writes the default template type back into the slot.
				TemplateStyle? templateStyle = TemplateUtil.PrimaryStyleFromID(extendedIDs[3 - i]);
				if (!templateStyle.HasValue)
				{
					templateStyle = TemplateStyle.Normal;
					extendedIDs[3 - i] = WizTemplates.DefaultTemplateType.Guid;
				}
				switch (templateStyle.Value)
				{
				case TemplateStyle.Normal:
					quadCircuits[i] = GetQuadClassicCircuits(3 - i);
					break;
				case TemplateStyle.Plugin:
					quadCircuits[i] = GetQuadPluginCircuits(3 - i);
					break;
				}
			}
			for (int j = 0; j < totalLayers; j++)
			{
				Circuit circuit = new Circuit(CMCTool.ToolFromBevelType(bevels[j]), j);
				for (int k = 0; k < 4; k++)
				{
					if (quadCircuits[k] == null)
					{
						continue;
					}
					foreach (Circuit item in quadCircuits[k])
					{
						if (item.Layer != j)
						{
							continue;
						}
						// Template 102 is taken as an oval entity by entity; other templates are
						// cropped to their quadrant's box.
						if (WizTemplates.IDToInt(extendedIDs[3 - k]) == 102)
						{
							ConcatQuadOvalPath(circuit, item, k);
						}
						else
						{
							ConcatQuadPath(circuit, item, k);
						}
						// After each quadrant-3 piece, the loop is closed. When slot 3, the source
						// of the first piece, is 102, a line returns to the first point; otherwise
						// the rest of quadrant 0's last circuit is appended.
						if (k != 3 || circuit.Entities.Count <= 0)
						{
							continue;
						}
						if (WizTemplates.IDToInt(extendedIDs[3]) == 102)
						{
							PointD pt = circuit.Entities[0].End;
							circuit.PathLine(pt);
						}
						else if (quadCircuits[0] != null)
						{
							FinalizeQuadPath(circuit, quadCircuits[0].GetLastCircuitForLayer(j));
						}
					}
				}
				this.Circuits.Add(circuit);
			}
		}

		/// <summary>
		/// Generates one quadrant's template at 2000 by 2000 so its corners lie far apart and one
		/// quadrant can be cropped out. Template 102 is generated at the real opening size instead.
		/// </summary>
		private Circuits GetQuadClassicCircuits(int index)
		{
			WizTemplateMenuInfo wizTemplateMenuInfo = new WizTemplateMenuInfo();
			int templateNumber = WizTemplates.IDToInt(extendedIDs[index]);
			wizTemplateMenuInfo.CurrentMenu = Convert.ToInt32(Math.Truncate(templateNumber / 100f));
			wizTemplateMenuInfo.CurrentButton = templateNumber - wizTemplateMenuInfo.CurrentMenu * 100;
			wizTemplateMenuInfo.NumOfLayers = Convert.ToInt16(totalLayers);
			wizTemplateMenuInfo.BorderX = 0f;
			wizTemplateMenuInfo.BorderYBottom = 0f;
			wizTemplateMenuInfo.BorderYTop = 0f;
			if (templateNumber == 102)
			{
				wizTemplateMenuInfo.InsideX = Width;
				wizTemplateMenuInfo.InsideY = Height;
			}
			else
			{
				wizTemplateMenuInfo.InsideX = 2000f;
				wizTemplateMenuInfo.InsideY = 2000f;
			}
			wizTemplateMenuInfo.Var = extendedParams[index].CopyTo();
			wizTemplateMenuInfo.EnforceVarLength();
			wizTemplateMenuInfo.Reveal = reveals;
			wizTemplateMenuInfo.Reveal2 = keyReveals;
			wizTemplateMenuInfo.Bevels = bevels;
			return WizTemplates.GetTemplateCircuits(wizTemplateMenuInfo);
		}

		/// <summary>
		/// Plugin counterpart of `GetQuadClassicCircuits`, also on the 2000 canvas. It returns null
		/// when the plugin is missing.
		/// </summary>
		private Circuits GetQuadPluginCircuits(int index)
		{
			TemplatePluginBase templatePlugin = PluginManager.GetPluginsHelper()?.TemplateByID(extendedIDs[index]);
			if (templatePlugin == null)
			{
				return null;
			}
			TemplatePluginInfo templatePluginInfo = new TemplatePluginInfo();
			templatePluginInfo.X = 0f;
			templatePluginInfo.Y = 0f;
			templatePluginInfo.Width = 2000f;
			templatePluginInfo.Height = 2000f;
			templatePluginInfo.Layers = totalLayers;
			templatePluginInfo.Reveals.Clear();
			templatePluginInfo.Reveals.AddRange(reveals);
			templatePluginInfo.StartTokens.Clear();
			foreach (BevelType bevel in bevels)
			{
				CMCTool bevelTool = CMCTool.ToolFromBevelType(bevel);
				templatePluginInfo.StartTokens.Add(bevelTool.PathStartToken);
			}
			templatePluginInfo.Parameters.Clear();
			if (extendedParams[index].Count > 0)
			{
				templatePluginInfo.Parameters.AddRange(extendedParams[index].CopyTo());
			}
			return TemplatePluginUtil.GetTemplateCircuits(templatePlugin, templatePluginInfo);
		}

		/// <summary>
		/// One ornament layer from a classic template, grown by `totalReveal` on every side. For
		/// example, Width 10 and reveal 0.5 give an 11-wide shape starting at x = -0.5. Null slot
		/// parameters leave `Var` unset.
		/// </summary>
		private Circuits GetOrnamentClassicCircuits(int index, float totalReveal)
		{
			WizTemplateMenuInfo wizTemplateMenuInfo = new WizTemplateMenuInfo();
			int templateNumber = WizTemplates.IDToInt(extendedIDs[index]);
			wizTemplateMenuInfo.CurrentMenu = Convert.ToInt32(Math.Truncate(templateNumber / 100f));
			wizTemplateMenuInfo.CurrentButton = templateNumber - wizTemplateMenuInfo.CurrentMenu * 100;
			wizTemplateMenuInfo.NumOfLayers = 1;
			wizTemplateMenuInfo.BorderX = -totalReveal;
			wizTemplateMenuInfo.BorderYBottom = -totalReveal;
			wizTemplateMenuInfo.BorderYTop = 0f;
			wizTemplateMenuInfo.InsideX = Width + totalReveal * 2f;
			wizTemplateMenuInfo.InsideY = Height + totalReveal * 2f;
			if (extendedParams[index] != null)
			{
				wizTemplateMenuInfo.Var = extendedParams[index].CopyTo();
			}
			wizTemplateMenuInfo.EnforceVarLength();
			return WizTemplates.GetTemplateCircuits(wizTemplateMenuInfo);
		}

		/// <summary>
		/// Plugin counterpart of `GetOrnamentClassicCircuits`, with the same grown rectangle.
		/// </summary>
		private Circuits GetOrnamentPluginCircuits(int index, float totalReveal)
		{
			TemplatePluginBase templatePlugin = PluginManager.GetPluginsHelper()?.TemplateByID(extendedIDs[index]);
			if (templatePlugin == null)
			{
				return null;
			}
			TemplatePluginInfo templatePluginInfo = new TemplatePluginInfo();
			templatePluginInfo.X = -totalReveal;
			templatePluginInfo.Y = -totalReveal;
			templatePluginInfo.Width = Width + totalReveal * 2f;
			templatePluginInfo.Height = Height + totalReveal * 2f;
			templatePluginInfo.Layers = 1;
			templatePluginInfo.Reveals.Clear();
			templatePluginInfo.Reveals.AddRange(reveals);
			templatePluginInfo.StartTokens.Clear();
			foreach (BevelType bevel in bevels)
			{
				CMCTool bevelTool = CMCTool.ToolFromBevelType(bevel);
				templatePluginInfo.StartTokens.Add(bevelTool.PathStartToken);
			}
			templatePluginInfo.Parameters.Clear();
			if (extendedParams[index].Count > 0)
			{
				templatePluginInfo.Parameters.AddRange(extendedParams[index].CopyTo());
			}
			return TemplatePluginUtil.GetTemplateCircuits(templatePlugin, templatePluginInfo);
		}

		/// <summary>
		/// One mixed layer from a plugin, grown by the layer's accumulated reveal. It returns null
		/// when the plugin is missing.
		/// </summary>
		private Circuits GetMixedPluginCircuits(int curLayer, float reveal)
		{
			TemplatePluginBase templatePlugin = PluginManager.GetPluginsHelper()?.TemplateByID(extendedIDs[curLayer]);
			if (templatePlugin == null)
			{
				return null;
			}
			TemplatePluginInfo templatePluginInfo = new TemplatePluginInfo();
			templatePluginInfo.X = -reveal;
			templatePluginInfo.Y = -reveal;
			templatePluginInfo.Width = Width + reveal * 2f;
			templatePluginInfo.Height = Height + reveal * 2f;
			templatePluginInfo.Layers = 1;
			templatePluginInfo.Reveals.Clear();
			templatePluginInfo.Reveals.AddRange(reveals);
			templatePluginInfo.StartTokens.Clear();
			foreach (BevelType bevel in bevels)
			{
				CMCTool bevelTool = CMCTool.ToolFromBevelType(bevel);
				templatePluginInfo.StartTokens.Add(bevelTool.PathStartToken);
			}
			templatePluginInfo.Parameters.Clear();
			if (extendedParams[curLayer].Count > 0)
			{
				templatePluginInfo.Parameters.AddRange(extendedParams[curLayer].CopyTo());
			}
			return TemplatePluginUtil.GetTemplateCircuits(templatePlugin, templatePluginInfo);
		}

		/// <summary>
		/// One mixed layer from a classic template. Template 107 skips the generator and becomes a
		/// single closed fillet-tool rectangle at the grown size.
		/// </summary>
		private Circuits GetMixedClassicCircuits(int curLayer, float reveal)
		{
			int templateNumber = WizTemplates.IDToInt(extendedIDs[curLayer]);
			if (templateNumber == 107)
			{
				Circuit circuit = new Circuit(new CMCBevelTool(BevelToolType.Fillet), curLayer);
				circuit.Path.StartFigure();
				circuit.PathRect(-reveal, -reveal, Width + reveal, Height + reveal);
				circuit.Path.CloseFigure();
				circuit.Path.SetMarkers();
				Circuits circuits = new Circuits();
				circuits.Insert(0, circuit);
				return circuits;
			}
			WizTemplateMenuInfo wizTemplateMenuInfo = new WizTemplateMenuInfo();
			wizTemplateMenuInfo.CurrentMenu = Convert.ToInt32(Math.Truncate(templateNumber / 100f));
			wizTemplateMenuInfo.CurrentButton = templateNumber - wizTemplateMenuInfo.CurrentMenu * 100;
			wizTemplateMenuInfo.NumOfLayers = 1;
			wizTemplateMenuInfo.BorderX = -reveal;
			wizTemplateMenuInfo.BorderYBottom = -reveal;
			wizTemplateMenuInfo.BorderYTop = 0f;
			wizTemplateMenuInfo.InsideX = Width + reveal * 2f;
			wizTemplateMenuInfo.InsideY = Height + reveal * 2f;
			// Parameters are passed only when the slot has any; otherwise `EnforceVarLength` fills
			// `Var`.
			if (extendedParams[curLayer].Count > 0)
			{
				wizTemplateMenuInfo.Var = extendedParams[curLayer].CopyTo();
			}
			wizTemplateMenuInfo.EnforceVarLength();
			return WizTemplates.GetTemplateCircuits(wizTemplateMenuInfo);
		}

		/// <summary>
		/// Adds one oval quadrant: entity 3, 2, 1 or 4 for quadrants 0 to 3, traced backward as a
		/// spline. Quadrant 0 starts the path, and later quadrants connect with a line to the
		/// entity's last point.
		/// </summary>
		private void ConcatQuadOvalPath(Circuit dst, Circuit src, int quadIdx)
		{
			if (dst == null)
			{
				throw new ArgumentNullException("dst");
			}
			if (src == null)
			{
				throw new ArgumentNullException("src");
			}
			int entityIndex = 0;
			switch (quadIdx)
			{
			case 0:
				entityIndex = 3;
				break;
			case 1:
				entityIndex = 2;
				break;
			case 2:
				entityIndex = 1;
				break;
			case 3:
				entityIndex = 4;
				break;
			}
			PointD pt = src.Entities[entityIndex].Points[src.Entities[entityIndex].Points.Length - 1];
			if (quadIdx == 0)
			{
				dst.PathStart(pt);
			}
			else
			{
				dst.PathLine(pt);
			}
			List<PointD> points = new List<PointD>();
			for (int i = src.Entities[entityIndex].Points.Length - 2; i >= 0; i--)
			{
				points.Add(src.Entities[entityIndex].Points[i]);
			}
			points.Add(src.Entities[entityIndex].Start);
			dst.PathSpline(points.ToArray());
		}

		/// <summary>
		/// Crops a quadrant's generated outline to its box on the 2000 canvas: bounded at 1000 on
		/// two sides and effectively open on the others. Entities lying wholly inside are shifted
		/// and appended.
		/// </summary>
		private void ConcatQuadPath(Circuit dst, Circuit src, int quadIdx)
		{
			if (dst == null)
			{
				throw new ArgumentNullException("dst");
			}
			if (src == null)
			{
				throw new ArgumentNullException("src");
			}
			EdgeRect rect = new EdgeRect(0f, 0f, 0f, 0f);
			switch (quadIdx)
			{
			case 0:
				rect = new EdgeRect(-2147483648f, 1000f, 1000f, -2147483648f);
				break;
			case 1:
				rect = new EdgeRect(-2147483648f, 2147483648f, 1000f, 1000f);
				break;
			case 2:
				rect = new EdgeRect(1000f, 2147483648f, 2147483648f, 1000f);
				break;
			case 3:
				rect = new EdgeRect(1000f, 1000f, 2147483648f, -2147483648f);
				break;
			}
			List<PointD> points = new List<PointD>();
			for (int i = 0; i < src.Entities.Count; i++)
			{
				// Quadrant 0 stops at its first entity outside the box, keeping only the leading
				// run; the rest of that run is added by `FinalizeQuadPath`. Other quadrants skip
				// outside entities.
				if (!EntityInRect(src.Entities[i], rect))
				{
					if (quadIdx == 0)
					{
						break;
					}
					continue;
				}
				points.Clear();
				for (int j = 0; j < src.Entities[i].Points.Length; j++)
				{
					points.Add(AdjustQuadPt(src.Entities[i].Points[j], quadIdx));
				}
				switch (src.Entities[i].EntityType)
				{
				case CircuitEntityType.Start:
					dst.PathStart(points[0]);
					break;
				case CircuitEntityType.Line:
					dst.PathLine(points[0]);
					break;
				case CircuitEntityType.Arc:
					dst.PathArc(points[0], points[1]);
					break;
				case CircuitEntityType.EllipArc:
					dst.PathEllipArc(points[0], points[1]);
					break;
				case CircuitEntityType.Spline:
					dst.PathSpline(points.ToArray());
					break;
				}
			}
		}

		/// <summary>
		/// Closes a quad path with quadrant 0's trailing part. It skips the leading run already
		/// added and then appends the later entities that fall inside quadrant 0's box.
		/// </summary>
		private void FinalizeQuadPath(Circuit dst, Circuit src)
		{
			if (dst == null)
			{
				throw new ArgumentNullException("dst");
			}
			if (src == null)
			{
				throw new ArgumentNullException("src");
			}
			EdgeRect rect = new EdgeRect(-2147483648f, 1000f, 1000f, -2147483648f);
			List<PointD> points = new List<PointD>();
			bool pastStart = false;
			for (int i = 0; i < src.Entities.Count; i++)
			{
				if (!pastStart && EntityInRect(src.Entities[i], rect))
				{
					continue;
				}
				pastStart = true;
				if (EntityInRect(src.Entities[i], rect))
				{
					points.Clear();
					for (int j = 0; j < src.Entities[i].Points.Length; j++)
					{
						points.Add(AdjustQuadPt(src.Entities[i].Points[j], 0));
					}
					switch (src.Entities[i].EntityType)
					{
					case CircuitEntityType.Start:
						dst.PathStart(points[0]);
						break;
					case CircuitEntityType.Line:
						dst.PathLine(points[0]);
						break;
					case CircuitEntityType.Arc:
						dst.PathArc(points[0], points[1]);
						break;
					case CircuitEntityType.EllipArc:
						dst.PathEllipArc(points[0], points[1]);
						break;
					case CircuitEntityType.Spline:
						dst.PathSpline(points.ToArray());
						break;
					}
				}
			}
		}

		/// <summary>
		/// Bounds are inclusive on all four edges.
		/// </summary>
		private bool PointInRect(PointD point, EdgeRect rect)
		{
			if (point.X >= rect.Left && point.X <= rect.Right && point.Y >= rect.Bottom && point.Y <= rect.Top)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// An entity is inside only if every point is; an entity with no points counts as inside.
		/// </summary>
		private bool EntityInRect(CircuitEntity Ent, EdgeRect rect)
		{
			for (int i = 0; i < Ent.Points.Length; i++)
			{
				if (!PointInRect(Ent.Points[i], rect))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Moves a quadrant from the 2000 canvas to the opening size. For example, with Width 10
		/// and Height 8, quadrant 2's point (1995, 1996) becomes (5, 4).
		/// </summary>
		private PointD AdjustQuadPt(PointD pt, int quadIdx)
		{
			switch (quadIdx)
			{
			case 0:
				return pt;
			case 1:
				return new PointD(pt.X, pt.Y - (2000f - Height));
			case 2:
				return new PointD(pt.X - (2000f - Width), pt.Y - (2000f - Height));
			case 3:
				return new PointD(pt.X - (2000f - Width), pt.Y);
			default:
				return pt;
			}
		}

		/// <summary>
		/// Mixed layers are built from the last layer outwards. Each earlier layer is enlarged by
		/// the reveals above it and takes its own template and bevel tool; circuits are inserted at
		/// the front, so layer 0 ends up first.
		/// </summary>
		private void BuildMixedTemplate()
		{
			circuits = new Circuits();
			float reveal = 0f;
			for (int layerNum = 1; layerNum <= totalLayers; layerNum++)
			{
				int layerIndex = totalLayers - layerNum;
				TemplateStyle? templateStyle = TemplateUtil.PrimaryStyleFromID(extendedIDs[layerIndex]);
				if (templateStyle.HasValue)
				{
					Circuits layerCircuits = null;
					switch (templateStyle.Value)
					{
					case TemplateStyle.Normal:
						layerCircuits = GetMixedClassicCircuits(layerIndex, reveal);
						break;
					case TemplateStyle.Plugin:
						layerCircuits = GetMixedPluginCircuits(layerIndex, reveal);
						break;
					}
					if (layerCircuits != null)
					{
						foreach (Circuit item in layerCircuits)
						{
							item.Layer = layerIndex;
							item.Tool = CMCTool.ToolFromBevelType(bevels[layerIndex]);
							circuits.Insert(0, item);
						}
					}
					// The reveal grows after the layer is built. For 3 layers: layer 2 uses 0,
					// layer 1 uses reveals[1], and layer 0 uses reveals[1] + reveals[0]. Layers
					// whose template style is unknown do not add their reveal.
					if (layerIndex > 0)
					{
						reveal += reveals[layerIndex - 1];
					}
				}
			}
		}

		/// <summary>
		/// Reserved area: one outline from menu 1, button 1, with zeroed reveal and bevel arrays of
		/// the same lengths and the opening's own parameters.
		/// </summary>
		private void BuildReservedArea()
		{
			WizTemplateMenuInfo wizTemplateMenuInfo = new WizTemplateMenuInfo();
			totalLayers = 1;
			wizTemplateMenuInfo.CurrentMenu = 1;
			wizTemplateMenuInfo.CurrentButton = 1;
			wizTemplateMenuInfo.Reveal = new float[reveals.Length];
			wizTemplateMenuInfo.Reveal2 = new float[keyReveals.Length];
			wizTemplateMenuInfo.Bevels = new BevelType[bevels.Length];
			wizTemplateMenuInfo.NumOfLayers = 1;
			wizTemplateMenuInfo.BorderX = 0f;
			wizTemplateMenuInfo.BorderYBottom = 0f;
			wizTemplateMenuInfo.BorderYTop = 0f;
			wizTemplateMenuInfo.InsideX = Width;
			wizTemplateMenuInfo.InsideY = Height;
			wizTemplateMenuInfo.Var = parameters.CopyTo();
			wizTemplateMenuInfo.EnforceVarLength();
			circuits = WizTemplates.GetTemplateCircuits(wizTemplateMenuInfo);
		}

		/// <summary>
		/// Plugin input at the opening's real position and rotation. An index of -1 passes the main
		/// parameters, a valid slot index passes that slot's parameters, and anything else passes
		/// none.
		/// </summary>
		public TemplatePluginInfo GetOrnamentPluginInfo(int index)
		{
			TemplatePluginInfo templatePluginInfo = new TemplatePluginInfo();
			templatePluginInfo.X = base.X;
			templatePluginInfo.Y = base.Y;
			templatePluginInfo.Rotation = base.Rotation;
			templatePluginInfo.Width = Width;
			templatePluginInfo.Height = Height;
			templatePluginInfo.Layers = totalLayers;
			templatePluginInfo.Reveals.Clear();
			templatePluginInfo.Reveals.AddRange(base.Reveals);
			templatePluginInfo.StartTokens.Clear();
			foreach (BevelType bevel in base.Bevels)
			{
				CMCTool bevelTool = CMCTool.ToolFromBevelType(bevel);
				templatePluginInfo.StartTokens.Add(bevelTool.PathStartToken);
			}
			templatePluginInfo.Parameters.Clear();
			if (index == -1)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					templatePluginInfo.Parameters.Add(parameters[i]);
				}
			}
			else if (index >= 0 && index < extendedParams.Length)
			{
				for (int i = 0; i < extendedParams[index].Count; i++)
				{
					templatePluginInfo.Parameters.Add(extendedParams[index][i]);
				}
			}
			return templatePluginInfo;
		}

		/// <summary>
		/// Keeps an attached V-groove around its opening, offset by slot 0's offset on every side.
		/// For example, a 10 by 8 opening at (2, 3) with offset 1 gives 12 by 10 at (1, 2). With
		/// nothing attached, nothing changes.
		/// </summary>
		public void UpdateVGroovePosition()
		{
			if (attachedTo != null)
			{
				float offset = ExtendedParams[0][1];
				base.Rotation = attachedTo.Rotation;
				base.X = attachedTo.X - offset;
				base.Y = attachedTo.Y - offset;
				Width = attachedTo.Width + offset * 2f;
				Height = attachedTo.Height + offset * 2f;
			}
		}

		/// <summary>
		/// Places a free V-groove inside the mat, inset by offset plus open width. For example, a
		/// 20 by 16 mat with offset 1 and open width 0.5 gives 17 by 13 at (1.5, 1.5).
		/// </summary>
		public void UpdateVGroovePosition(SizeF matSize)
		{
			float offset = ExtendedParams[0][1];
			float openWidth = ExtendedParams[0][2];
			base.Rotation = 0f;
			Width = matSize.Width - offset * 2f - openWidth * 2f;
			Height = matSize.Height - offset * 2f - openWidth * 2f;
			base.X = offset + openWidth;
			base.Y = offset + openWidth;
		}

		/// <summary>
		/// Indexes outside the used layers return false.
		/// </summary>
		public bool IsReverseBevel(int layerIndex)
		{
			if (layerIndex < 0 || layerIndex >= totalLayers)
			{
				return false;
			}
			return Bevels[layerIndex] == BevelType.RoundBevel || Bevels[layerIndex] == BevelType.ReverseIntricateRound || Bevels[layerIndex] == BevelType.NinetyVGroove || Bevels[layerIndex] == BevelType.ReverseScoop || Bevels[layerIndex] == BevelType.BrownFilletRoundBevel;
		}

		/// <summary>
		/// Mixed style only: subtracts one for each fillet slot (107) up to and including this
		/// index. For example, slots 101, 107, 101 map index 2 to 1.
		/// </summary>
		public override int GetAdjustedLayerIndex(int layerIndex)
		{
			if (style != TemplateStyle.Mixed)
			{
				return layerIndex;
			}
			int result = layerIndex;
			for (int i = 0; i <= layerIndex; i++)
			{
				if (WizTemplates.IDToInt(extendedIDs[i]) == 107)
				{
					result--;
				}
			}
			return result;
		}

		/// <summary>
		/// Starts from the ID-only constructor, then replaces its state with copies of this
		/// opening's arrays and parameters. The new opening is not attached to anything, and it
		/// shares this opening's `layersChanged` handlers.
		/// </summary>
		public override BaseElement Clone()
		{
			TemplateOpening templateOpening = new TemplateOpening(templateID)
			{
				index = index,
				position = position,
				Rotation = Rotation,
				Label = Label,
				LockSize = LockSize,
				Region = Region,
				circuits = new Circuits(circuits)
			};
			if (Ornaments != null)
			{
				templateOpening.Ornaments = new OrnamentsTemplate(Ornaments);
			}
			templateOpening.bevels = bevels.Clone() as BevelType[];
			templateOpening.cutTypes = cutTypes.Clone() as int[];
			templateOpening.extendedIDs = extendedIDs.Clone() as Guid[];
			templateOpening.extendedParams = new TemplateParameters[extendedParams.Length];
			for (int i = 0; i < extendedParams.Length; i++)
			{
				if (extendedParams[i] != null)
				{
					templateOpening.extendedParams[i] = extendedParams[i].Clone();
				}
			}
			templateOpening.keyReveals = keyReveals.Clone() as float[];
			templateOpening.parameters = parameters.Clone();
			templateOpening.reveals = reveals.Clone() as float[];
			templateOpening.style = style;
			templateOpening.totalLayers = totalLayers;
			templateOpening.bottomExtents = new LayerExtents(bottomExtents);
			templateOpening.topExtents = new LayerExtents(topExtents);
			templateOpening.attachedTo = null;
			templateOpening.layersChanged += layersChanged;
			return templateOpening;
		}

		/// <summary>
		/// Takes over another template opening's state as copies and then rebuilds. Other element
		/// types are ignored. `oldID` and `attachedTo` are not copied, and the ornament layout is
		/// kept when the source has none.
		/// </summary>
		public override void Update(BaseElement element)
		{
			if (element is TemplateOpening templateOpening)
			{
				index = templateOpening.index;
				position = templateOpening.position;
				Rotation = templateOpening.Rotation;
				Label = templateOpening.Label;
				LockSize = templateOpening.LockSize;
				Region = templateOpening.Region;
				circuits = new Circuits(templateOpening.Circuits);
				if (templateOpening.Ornaments != null)
				{
					Ornaments = new OrnamentsTemplate(templateOpening.Ornaments);
				}
				this.templateID = templateOpening.templateID;
				bevels = templateOpening.bevels.Clone() as BevelType[];
				cutTypes = templateOpening.cutTypes.Clone() as int[];
				extendedIDs = templateOpening.extendedIDs.Clone() as Guid[];
				extendedParams = new TemplateParameters[templateOpening.extendedParams.Length];
				for (int i = 0; i < templateOpening.extendedParams.Length; i++)
				{
					if (templateOpening.extendedParams[i] != null)
					{
						extendedParams[i] = templateOpening.extendedParams[i].Clone();
					}
				}
				keyReveals = templateOpening.keyReveals.Clone() as float[];
				parameters = templateOpening.parameters.Clone();
				reveals = templateOpening.reveals.Clone() as float[];
				style = templateOpening.style;
				totalLayers = templateOpening.totalLayers;
				BuildElement();
			}
		}

		/// <summary>
		/// Rescales lengths stored in another unit: reveals, key reveals and float parameters.
		/// </summary>
		public override void ConvertToCurrentUOM(MasterType recordUOM)
		{
			float unitOfMeasureAdjustment = CoreGlobals.GetUnitOfMeasureAdjustment(CoreGlobals.CurrentUnitOfMeasure, recordUOM);
			for (int i = 0; i < reveals.Length; i++)
			{
				reveals[i] *= unitOfMeasureAdjustment;
			}
			for (int j = 0; j < keyReveals.Length; j++)
			{
				keyReveals[j] *= unitOfMeasureAdjustment;
			}
			for (int k = 0; k < parameters.Count; k++)
			{
				if (parameters.IsFloat(k))
				{
					parameters[k] *= unitOfMeasureAdjustment;
				}
			}
			// For a V-groove, only the offset and open width in slot 0 are lengths. Ornament slots
			// are skipped because the ornament layout converts itself during its build.
			if (style == TemplateStyle.VGroove)
			{
				extendedParams[0][1] *= unitOfMeasureAdjustment;
				extendedParams[0][2] *= unitOfMeasureAdjustment;
			}
			else if (style != TemplateStyle.Ornaments)
			{
				for (int l = 0; l < extendedParams.Length; l++)
				{
					if (extendedParams[l] != null)
					{
						for (int m = 0; m < extendedParams[l].Count; m++)
						{
							if (extendedParams[l].IsFloat(m))
							{
								extendedParams[l][m] *= unitOfMeasureAdjustment;
							}
						}
					}
				}
			}
			base.ConvertToCurrentUOM(recordUOM);
		}

		public override string ToString()
		{
			return "Template " + templateID.ToString() + ": " + Localization.SizeToString(Width, Height);
		}
	}
}
