/*
 * Lays out a line of text as an opening cut into the design. Setting Text rebuilds, for each
 * non-space character, glyph circuits from a 1024-size font and their bounding rectangles.
 * BuildElement then works out a per-letter scale that fits the text into Width, recomputes Width
 * and Height from that scale and shifts the position. It then places each glyph from the last
 * character back to the first: mirrored, scaled, offset, and given a layer and tool from the cut
 * style. Letter widths are kept in font units and divided by 1024 wherever they are used.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Torriro.Common;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class TTFOpening : OpeningElement
	{
		/// <summary>
		/// Set by the Text setter when the value differs; the next CalcLetterSizes clears it and,
		/// if a letter scale already exists, keeps that scale instead of refitting.
		/// </summary>
		private bool textChanged;

		private string text;

		private float tracking;

		private int sizeByTab;

		private CutAsBevel cutAs;

		private int penNumber;

		private Color penColor;

		private bool tangify;

		private double threshold;

		private string fontName = "";

		private Font currentFont;

		/// <summary>
		/// Per-character bounds in the 1024-size font's units; entries for spaces stay default.
		/// </summary>
		private RectangleF[] letterRects;

		/// <summary>
		/// Per-character glyph circuits, null for spaces.
		/// </summary>
		private Circuits[] letterCircuits;

		/// <summary>
		/// Horizontal scale per unit of font width: a letter's drawn width is its rect width / 1024
		/// × letterWidth.
		/// </summary>
		private float letterWidth;

		private float letterHeight;

		private float kerning;

		public string FontName
		{
			get
			{
				return fontName;
			}
			set
			{
				fontName = value;
			}
		}

		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				// changed is taken before the assignment; the letters are rebuilt even when the
				// text is the same.
				bool changed = text != value;
				text = value;
				BuildLetterRects();
				textChanged = changed;
			}
		}

		public float Tracking
		{
			get
			{
				return tracking;
			}
			set
			{
				tracking = value;
			}
		}

		public int SizeByTab
		{
			get
			{
				return sizeByTab;
			}
			set
			{
				sizeByTab = value;
			}
		}

		public CutAsBevel CutAs
		{
			get
			{
				return cutAs;
			}
			set
			{
				cutAs = value;
			}
		}

		public override LayerExtents TopExtents
		{
			get
			{
				// The Y of BottomMost is set to 0 in the returned extents.
				LayerExtents layerExtents = topExtents;
				layerExtents.BottomMost = new PointF(layerExtents.BottomMost.X, 0f);
				return layerExtents;
			}
		}

		public override LayerExtents BottomExtents
		{
			get
			{
				// Two-layer cut styles report the top layer's extents for the bottom as well.
				LayerExtents layerExtents = (ToolUtil.IsTwoLayerCutAs(cutAs) ? topExtents : bottomExtents);
				layerExtents.BottomMost = new PointF(layerExtents.BottomMost.X, 0f);
				return layerExtents;
			}
		}

		public int PenNumber
		{
			get
			{
				return penNumber;
			}
			set
			{
				penNumber = value;
			}
		}

		public Color PenColor
		{
			get
			{
				return penColor;
			}
			set
			{
				penColor = value;
			}
		}

		public bool Tangify
		{
			get
			{
				return tangify;
			}
			set
			{
				tangify = value;
			}
		}

		public double Threshold
		{
			get
			{
				return threshold;
			}
			set
			{
				threshold = value;
			}
		}

		public bool Empty
		{
			get
			{
				if (letterCircuits == null)
				{
					return true;
				}
				for (int i = 0; i < letterCircuits.Length; i++)
				{
					if (letterCircuits[i]?.Count > 0)
					{
						return false;
					}
				}
				// Reached when no letter has circuits, as with text made only of spaces, which
				// reports true; BuildLetterRects never leaves a zero-length array.
				return letterCircuits.Length != 0;
			}
		}

		private Font CurrentFont
		{
			get
			{
				// currentFont is only filled by Update. Otherwise each read makes a new Font: the
				// named family at 1024 pixels if it is installed, else Arial at 1024.
				if (currentFont != null)
				{
					return currentFont;
				}
				if (!string.IsNullOrEmpty(fontName) && Util.FontExists(fontName))
				{
					return Util.FontFromFamily(new FontFamily(fontName), 1024f, GraphicsUnit.Pixel);
				}
				return new Font("Arial", 1024f, FontStyle.Regular);
			}
		}

		public RectangleF[] LetterRects => letterRects;

		public float LetterWidth
		{
			get
			{
				return letterWidth;
			}
			set
			{
				letterWidth = value;
			}
		}

		public float LetterHeight
		{
			get
			{
				return letterHeight;
			}
			set
			{
				letterHeight = value;
			}
		}

		public float Kerning
		{
			get
			{
				return kerning;
			}
			set
			{
				kerning = value;
			}
		}

		public TTFOpening()
		{
			base.TotalLayers = 1;
		}

		public void BuildLetterRects()
		{
			// Empty text clears both arrays, which Empty and BuildElement read as nothing to cut.
			if (string.IsNullOrEmpty(text))
			{
				letterRects = null;
				letterCircuits = null;
				return;
			}
			letterRects = new RectangleF[text.Length];
			letterCircuits = new Circuits[text.Length];
			Font font = CurrentFont;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				// Spaces get no circuits or bounds; the layout adds Tracking for them instead.
				if (c != ' ')
				{
					letterCircuits[i] = TTFGlyphExtractor.GetTTFGlyphCircuits(font, c);
					// Circuits are sorted into cut order before their combined bounds are taken.
					letterCircuits[i].CutOrderSort();
					letterRects[i] = letterCircuits[i].GetBoundsRec();
				}
			}
		}

		public float GetLetterWidth(char letter)
		{
			// Uses the first occurrence of the letter; the result is in font-size units, not
			// scaled by letterWidth.
			int index = text.IndexOf(letter);
			return letterRects[index].Width / 1024f;
		}

		public void CalcLetterSizes(float targetWidth, float targetHeight, float targetKerning)
		{
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			// Right after a text change, an existing scale is kept, so CalcNewSize grows or
			// shrinks Width instead of squeezing the new text into the old width.
			if (textChanged)
			{
				textChanged = false;
				if (letterWidth != 0f)
				{
					return;
				}
			}
			int spaceCount = 0;
			int letterCount = 0;
			float totalWidth = 0f;
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == ' ')
				{
					spaceCount++;
					continue;
				}
				letterCount++;
				totalWidth += letterRects[i].Width / 1024f;
			}
			// When there are no visible letters, the total width is zero and the stored sizes are
			// left unchanged.
			if (!(totalWidth == 0f))
			{
				// The scale fits the letters into what is left of targetWidth after spaces and
				// gaps, using the kerning already stored; targetKerning replaces it only
				// afterwards. Example: for "AB C" with widths 700, 600 and 650, targetWidth 10,
				// tracking 1 and kerning 0.5, totalWidth ≈ 1.904 and letterWidth = (10 − 1 − 1) /
				// 1.904 ≈ 4.20.
				letterWidth = (targetWidth - spaceCount * tracking - (letterCount - 1) * kerning) / totalWidth;
				letterHeight = Math.Max(targetHeight, 0f);
				kerning = targetKerning;
			}
		}

		public void CalcNewSize()
		{
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			int spaceCount = 0;
			int letterCount = 0;
			float totalWidth = 0f;
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == ' ')
				{
					spaceCount++;
					continue;
				}
				letterCount++;
				// Same sum as in CalcLetterSizes but scaled, so the Width set below is the
				// laid-out length: spaces × tracking + gaps × kerning + letter widths.
				totalWidth += letterRects[i].Width / 1024f * letterWidth;
			}
			SizeF size = position.Size;
			// Text made only of spaces leaves the size and position unchanged.
			if (text.Trim().Length > 0)
			{
				Width = spaceCount * tracking + (letterCount - 1) * kerning + totalWidth;
				Height = letterHeight;
				// The shift from GetCenterChange, taken for the old size, is subtracted when the
				// width grew and added when it shrank.
				PointF centerChange = GetCenterChange(size, Rotation, 1, Math.Sign(Rotation));
				position.X -= ((size.Width < Width) ? centerChange.X : (0f - centerChange.X));
				position.Y -= ((size.Width < Width) ? centerChange.Y : (0f - centerChange.Y));
			}
		}

		public override void BuildElement()
		{
			// Circuits are rebuilt from scratch on every call, while the letter arrays are only
			// rebuilt if they are missing.
			circuits = new Circuits();
			if (letterRects == null)
			{
				BuildLetterRects();
			}
			CalcLetterSizes(Width, Height, kerning);
			CalcNewSize();
			float offset = 0f;
			// An unlicensed cut style falls back to NORMAL with pen 0, and that change stays on
			// the element.
			if (!CMCTool.IsToolLicensed(ToolUtil.ToolTypeFromCutAsBevel(cutAs)))
			{
				cutAs = CutAsBevel.NORMAL;
				penNumber = 0;
			}
			// Walks from the last character to the first, so offset is the running distance from
			// the right-hand end. For "AB", B gets offset wB and A gets wB + wA + kerning, where w
			// is rect width / 1024 × letterWidth. Kerning follows every character except the last,
			// even when the next character is a space.
			for (int i = (text?.Length ?? 0) - 1; i >= 0; i--)
			{
				if (text[i] == ' ')
				{
					offset += tracking;
					continue;
				}
				offset += letterRects[i].Width / 1024f * letterWidth;
				if (i < text.Length - 1)
				{
					offset += kerning;
				}
				Circuits glyphCircuits = new Circuits(letterCircuits[i]);
				// The glyph is mirrored in X, moved by offset and its own left edge, and scaled by
				// letterWidth / 1024 in X and Height / 768 in Y.
				Matrix matrix = new Matrix(-1f, 0f, 0f, 1f, offset, 0f);
				matrix.Translate((0f - letterRects[i].X) / 1024f * letterWidth, 0f);
				matrix.Scale(letterWidth / 1024f, Height / 768f);
				foreach (Circuit item in glyphCircuits)
				{
					item.Path.Transform(matrix);
					item.Mirror(letterWidth / 1024f);
					item.Scale(letterWidth / 1024f, Height / 768f);
					item.Translate(offset + letterRects[i].X / 1024f * letterWidth, 0f);
					item.Reverse();
					circuits.Add(item);
					// In two-layer cut styles, drop-tool items move to the next layer with their
					// path reversed; drop cut styles reverse the path again, so the two reversals
					// cancel when both apply.
					if (ToolUtil.IsTwoLayerCutAs(cutAs) && ToolUtil.IsDrop(item.Tool))
					{
						item.Layer++;
						item.Path.Reverse();
					}
					if (ToolUtil.IsDropCutAs(cutAs))
					{
						item.Path.Reverse();
					}
					// The tool is set last, from the item's own tool and the cut style, or as a
					// Normal bevel when that tool isn't licensed.
					if (CMCTool.IsToolLicensed(ToolUtil.ToolTypeFromTool(item.Tool)))
					{
						item.Tool = CMCTool.ToolFromCutAs(cutAs, item.Tool as CMCTool, penNumber);
					}
					else
					{
						item.Tool = new CMCBevelTool(BevelToolType.Normal);
					}
				}
			}
			// The pen number is read back from the first circuit's pen tool, so it matches what
			// ToolFromCutAs chose.
			if (circuits.Count > 0 && circuits[0].Tool is CMCPenTool)
			{
				penNumber = (circuits[0].Tool as CMCPenTool).PenNumber;
			}
			base.BuildElement();
		}

		public override void ConvertToCurrentUOM(MasterType recordUOM)
		{
			// The stored letter sizes are rescaled by the unit factor before the base converts its
			// own values.
			float unitOfMeasureAdjustment = CoreGlobals.GetUnitOfMeasureAdjustment(CoreGlobals.CurrentUnitOfMeasure, recordUOM);
			letterWidth *= unitOfMeasureAdjustment;
			letterHeight *= unitOfMeasureAdjustment;
			kerning *= unitOfMeasureAdjustment;
			base.ConvertToCurrentUOM(recordUOM);
		}

		public override bool HasVGroove
		{
			get
			{
				if (cutAs != CutAsBevel.GROOVE)
				{
					return cutAs == CutAsBevel.DOUBLE_VEE;
				}
				return true;
			}
		}

		public override int GetAdjustedLayerTotal()
		{
			// Only the three listed cut styles use two layers; every other style uses one.
			if (cutAs != CutAsBevel.DOT_COUNTER_CLOCKWISE_TANGENTIAL && cutAs != CutAsBevel.DOUBLE_CONTOUR && cutAs != CutAsBevel.SINGLE_SHARED_LAYER)
			{
				return 1;
			}
			return 2;
		}

		public override BaseElement Clone()
		{
			// Letter arrays and the font are not carried over, and text is set through its field,
			// so the clone rebuilds its letters on its first BuildElement.
			TTFOpening clone = new TTFOpening();
			clone.index = index;
			clone.position = position;
			clone.Rotation = Rotation;
			clone.Label = Label;
			clone.LockSize = LockSize;
			clone.Region = Region;
			clone.circuits = new Circuits(circuits);
			clone.bottomExtents = new LayerExtents(bottomExtents);
			clone.topExtents = new LayerExtents(topExtents);
			clone.bevels = bevels;
			clone.reveals = reveals;
			clone.totalLayers = totalLayers;
			clone.cutAs = cutAs;
			clone.fontName = fontName;
			clone.letterWidth = letterWidth;
			clone.letterHeight = letterHeight;
			clone.kerning = kerning;
			clone.penNumber = penNumber;
			clone.penColor = penColor;
			clone.sizeByTab = sizeByTab;
			clone.tangify = tangify;
			clone.text = text;
			clone.threshold = threshold;
			clone.tracking = tracking;
			// The clone also gets this element's layersChanged handlers.
			clone.layersChanged = (EventHandler)Delegate.Combine(clone.layersChanged, layersChanged);
			return clone;
		}

		public override void Update(BaseElement element)
		{
			// Elements that are not a TTFOpening are ignored.
			if (!(element is TTFOpening other))
			{
				return;
			}
			index = other.index;
			position = other.position;
			Rotation = other.Rotation;
			Label = other.Label;
			LockSize = other.LockSize;
			Region = other.Region;
			circuits = new Circuits(other.Circuits);
			bevels = other.bevels;
			reveals = other.reveals;
			totalLayers = other.totalLayers;
			cutAs = other.cutAs;
			fontName = other.fontName;
			currentFont = other.currentFont;
			letterWidth = other.letterWidth;
			letterHeight = other.letterHeight;
			kerning = other.kerning;
			penNumber = other.penNumber;
			penColor = other.penColor;
			sizeByTab = other.sizeByTab;
			tangify = other.tangify;
			text = other.text;
			threshold = other.threshold;
			tracking = other.tracking;
			// Letters and circuits are rebuilt from the copied settings, replacing the circuits
			// copied above.
			BuildLetterRects();
			BuildElement();
		}
	}
}
