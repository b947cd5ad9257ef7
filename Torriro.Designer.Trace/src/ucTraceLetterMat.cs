/*
 * Provides a side panel for building a letter mat: a grid of characters, a small preview viewer,
 * and buttons that store, clear or shift the path kept for the chosen character. A click or arrow
 * key sets currentInfo. UpdateCharacterPreview then looks up the letter and DrawCharacter parses
 * its path, fits it into tvCharacter and draws a baseline under it. Set From Selected turns the
 * circuits selected in the main viewer into a normalized path. The baseline buttons reparse the
 * stored path, shift it through SetNewBaseline and redraw. Changes to the mat push an undo
 * snapshot through the inherited traceViewer first, and currentLetter is re-read after every
 * store.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;

namespace Torriro.Designer.Trace
{
	/// <summary>
	/// The traceViewer and isLoading members used throughout come from ucTracePropertiesBase; the
	/// constructor hands the viewer to the base.
	/// </summary>
	public class ucTraceLetterMat : ucTracePropertiesBase
	{
		/// <summary>
		/// Hit-test result of the last cell clicked or reached by arrow keys. It is null until a
		/// cell is hit, and InitPanel resets it. SubItem text is the selected character and Item
		/// text identifies its row.
		/// </summary>
		private ListViewHitTestInfo currentInfo;
		/// <summary>
		/// A nullable struct, so it is a snapshot of the stored letter; every path that changes the
		/// mat re-reads it with GetLMXLetter afterwards.
		/// </summary>
		private LMXLetter? currentLetter;
		/// <summary>
		/// Bounds of the glyph last drawn, in the current unit after rescaling;
		/// tvCharacter_MouseDown uses them to repeat the fit calculation.
		/// </summary>
		private RectangleF currentBounds;
		/// <summary>
		/// Set by GetBaseline, even when it finds no line; edBaselinePosition_ValueChanged uses it
		/// as the undo target.
		/// </summary>
		private TraceCircuit traceCircuit;
    private Line line;
    /// <summary>
    /// Glyph top in the current unit, captured right after a glyph is drawn from a new selection or
    /// from circuits; Reset moves back to it.
    /// </summary>
    private float originalBaseline;
		/// <summary>
		/// Armed by the Set button and cleared by the next preview click that has a letter to move.
		/// </summary>
		private bool setBaseline;
		private System.ComponentModel.IContainer components = null;

		private WizGroupBox gbCircuits;
		private ListView lvSelectCharacter;
		private WizGroupBox gbBaseline;
		private WizButton btnBaselineDown;
		private WizButton btnBaselineUp;
		private WizButton btnResetBaseline;
		private WizButton btnSetBaseline;
		private WizGroupBox gbCharacter;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeader6;
		private ColumnHeader columnHeader7;
		private TraceViewer tvCharacter;
		private WizButton btnClearLetter;
		private WizButton btnEditLetter;
		private WizButton btnSetBaselineToZero;
		private WizButton btnSetCircuits;
		private WizUpDown2 edMaxLetterHeight;
		private Label lblMaxLetterHeight;
		private WizUpDown2 edBaselinePosition;
		private Label lblBaselinePosition;
    private WizGroupBox gbFont;
    private WizTextBox txtFontName;
    private Label lblFontName;

		public ucTraceLetterMat(TraceViewer traceViewer) : base(traceViewer)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Resets the selection state before UpdatePanel runs, so the preview starts empty until a
		/// cell is picked.
		/// </summary>
		internal override void InitPanel()
		{
			currentInfo = null;
			currentLetter = null;
			originalBaseline = 0f;
			setBaseline = false;

			LoadCaptions();

			UpdatePanel();

			// Suppresses edBaselinePosition_ValueChanged while the fields are filled
			// programmatically.
			isLoading = true;
			// The max letter height defaults to the full design height, and the baseline field is
			// then forced to 0 after UpdatePanel has filled it.
			edMaxLetterHeight.Value = traceViewer.DesignSize.Height;
			edBaselinePosition.Value = 0f;
			isLoading = false;

			frmWizBaseForm.SetMetricUpDownIncrements(this);
		}

		/// <summary>
		/// Refreshes the font name and rebuilds the grid, then makes the preview square at the
		/// smaller design side; a design of 12 by 8 gives an 8 by 8 preview.
		/// </summary>
		internal override void UpdatePanel()
		{
      txtFontName.Text = traceViewer.CurrentLetterMat.FontName;
			LoadCharacters();
			float length = Math.Min(traceViewer.DesignSize.Width, traceViewer.DesignSize.Height);
			tvCharacter.DesignSize = new SizeF(length, length);
			// An empty mat clears the preview and drops the letter, but currentInfo is kept, so
			// the grid highlight stays on the last cell.
			if (traceViewer.CurrentLetterMat.GetLMXLetterCount() == 0)
			{
				tvCharacter.ClearLayers();
				currentLetter = null;
			}

			// Make sure the selected row is visible in the list
			lvSelectCharacter.EnsureVisible(GetSelectedCharacterRowIndex());

			// Redraw the character
			UpdateCharacterPreview();

			// Kept for edBaselinePosition_ValueChanged. When no visible horizontal line exists it
			// is null and edits to the field are ignored.
			line = GetBaseline();
			if (line != null)
			{
				edBaselinePosition.Value = (float)line.Start.Y;
			}
		}

		/// <summary>
		/// Group and label captions get a trailing colon; button captions are used as returned.
		/// </summary>
		private void LoadCaptions()
		{
      gbFont.Text = Localization.GetLocaleString(18865) + ":";
			gbCharacter.Text = Localization.GetLocaleString(22077) + ":";
			gbCircuits.Text = Localization.GetLocaleString(22062) + ":";
			gbBaseline.Text = Localization.GetLocaleString(22078) + ":";
      lblFontName.Text = Localization.GetLocaleString(1172) + ":";
			btnEditLetter.Text = Localization.GetLocaleString(1461);
			btnClearLetter.Text = Localization.GetLocaleString(1418);
			btnSetCircuits.Text = Localization.GetLocaleString(22079);
			btnSetBaseline.Text = Localization.GetLocaleString(7059);
			btnResetBaseline.Text = Localization.GetLocaleString(1110);
			btnBaselineUp.Text = Localization.GetLocaleString(18866);
			btnBaselineDown.Text = Localization.GetLocaleString(18867);
			btnSetBaselineToZero.Text = Localization.GetLocaleString(18868);
			lblMaxLetterHeight.Text = Localization.GetLocaleString(18863) + ":";
			lblBaselinePosition.Text = Localization.GetLocaleString(18864) + ":";
		}

		/// <summary>
		/// Rebuilds the grid from a fixed symbol string. Removing the sorter before clearing keeps
		/// rows in the order they are added.
		/// </summary>
		private void LoadCharacters()
		{
			lvSelectCharacter.ListViewItemSorter = null;
			lvSelectCharacter.Items.Clear();

			int currentRow = 0;

			string symbols =
				"!\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyzßſ€£¥¡¿ÀÁÂÄÅÃÆÇÈÉÊËÌÍÎÏÑÒÓÔÖÕØŒÙÚÛÜàáâäåãæçèéêëìíîïñòóôöõøœùúûü";

			for (int i = 0; i < symbols.Length; i++)
			{
				// Starts a new row every Columns.Count characters, so with 7 columns the symbol
				// string fills rows of 7. The last row may be short.
				if (i % lvSelectCharacter.Columns.Count == 0)
				{
					// Add new row
					lvSelectCharacter.Items.Add(symbols[i].ToString());
					// Later characters in the same row are appended as subitems of this row.
					currentRow = lvSelectCharacter.Items.Count - 1;
				}
				else
				{
					lvSelectCharacter.Items[currentRow].SubItems.Add(symbols[i].ToString());
				}
			}
		}

		/// <summary>
		/// Parses the path only to measure it; the viewer is given the same rescaled path through
		/// SetPath, so the measured bounds and the drawing agree.
		/// </summary>
		private void DrawCharacter(string path)
		{
			Circuits circuits = new Circuits();
			// The path carries its own scale; it is rescaled to the current unit and then marked
			// as scale 1 so Parse reads it unchanged.
			float spi = PathStringUtil.ReadPathSPI(path, 1f);
			path = PathStringUtil.ScalePathString(path, spi, CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);
			path = PathStringUtil.ReplacePathScales(path, 1f);
			PathStringUtil.Parse(path, circuits, 0, true);

			float scale = 1f;
			RectangleF bounds;
			foreach (var circuit in circuits)
			{
				circuit.Scale(scale, scale);
			}

			// The bounds are in the current unit because the path was rescaled before parsing.
			bounds = circuits.GetBoundsRec();
			currentBounds = bounds;

			tvCharacter.SetPath(path, CoreGlobals.CurrentUnitOfMeasure.Guid, false, false, false, false);
			tvCharacter.MirrorAll(false);

			float viewerScale = tvCharacter.DesignSize.Height / scale;

			// Shrinks the view scale so the larger side of the glyph fills the preview. For
			// example, a design height of 4 with bounds 2 high and 1 wide gives 4 / 2 = 2. Glyphs
			// no larger than one unit keep the full design height.
			if (bounds.Height > scale || bounds.Width > scale)
			{
				if (bounds.Height > bounds.Width)
				{
					viewerScale /= (bounds.Height / scale);
				}
				else
				{
					viewerScale /= (bounds.Width / scale);
				}
			}

			// Scaling happens before centering, so CenterAll places the glyph at its final size.
			tvCharacter.ScaleLayers(viewerScale, viewerScale);
			tvCharacter.CenterAll(LayerDimension.UseDesignHeight, false);

			// The baseline is drawn at glyph y = 0. When the glyph extends above zero, it is
			// pushed down by that depth at view scale so it stays aligned with the scaled glyph.
			PointD baselineStart = bounds.Top >= 0 ? new PointD(0, 0) : new PointD(0, -bounds.Top * viewerScale);
			Line baseline = new Line(bounds.Top >= 0 
				? new PointD(tvCharacter.DesignSize.Width, 0) 
				: new PointD(tvCharacter.DesignSize.Width, -bounds.Top * viewerScale)) { Start = baselineStart };
			// The baseline is added after centering as its own entity spanning the full preview
			// width.
			tvCharacter.AddEntity(baseline);
		}

		/// <summary>
		/// Does nothing without a selection. A cell with no stored letter clears the preview and
		/// leaves originalBaseline unchanged.
		/// </summary>
		private void UpdateCharacterPreview()
		{
			if (currentInfo == null)
			{
				return;
			}

			// Cells hold one character each, so the first char is the letter key.
			currentLetter = traceViewer.CurrentLetterMat.GetLMXLetter(currentInfo.SubItem.Text[0]);
			if (currentLetter != null)
			{
				DrawCharacter(currentLetter.Value.PathStr);
        // Captured here so Reset can return to this position later.
        originalBaseline = GetCurrentBaseline();
      }
			else
			{
				tvCharacter.ClearLayers();
			}
		}

		/// <summary>
		/// Matches rows by their first-column text, so the result is the row holding the selected
		/// cell; with duplicate texts the first match wins.
		/// </summary>
		private int GetSelectedCharacterRowIndex()
		{
			// Return Default first row if none is selected
			if (currentInfo == null)
			{
				return 0;
			}

			for (int i = 0; i < lvSelectCharacter.Items.Count; i++)
			{
				if (lvSelectCharacter.Items[i].Text == currentInfo.Item.Text)
				{
					return i;
				}
			}

			// Shouldn't  ever get here. Default to first row.
			return 0;
		}

		/// <summary>
		/// Points that hit no cell leave the selection unchanged. Invalidate repaints the grid so
		/// the highlight moves to the new cell.
		/// </summary>
		private void SelectCurrentCharacter(Point point)
		{
			ListViewHitTestInfo info = lvSelectCharacter.HitTest(point);
			if (info.SubItem != null)
			{
				currentInfo = info;
				lvSelectCharacter.Invalidate();
				UpdateCharacterPreview();
			}
		}

		/// <summary>
		/// Resets the field range on every call as a side effect. Returns null with no visible
		/// temporary circuit, no circuit, a circuit that is not a horizontal line, or a first
		/// entity that is not a Line.
		/// </summary>
		private Line GetBaseline()
		{
			// Limits the baseline field to the design height.
			edBaselinePosition.MinimumValue = 0;
			edBaselinePosition.MaximumValue = traceViewer.DesignSize.Height;

			List<TraceCircuit> tmpCircuits = traceViewer.GetTemporaryCircuits();
			// Only the first visible temporary circuit is considered.
			traceCircuit = tmpCircuits.Find(c => c.Visible);

			if (traceCircuit == null || traceCircuit.Circuit == null)
			{
				return null;
			}

			if (traceCircuit.IsHorizontalLine())
			{
				// Assumes a horizontal line circuit's first entity is the line.
				return traceCircuit.Circuit.Entities[0] as Line;
			}

			return null;
		}

		private void lvSelectCharacter_MouseDown(object sender, MouseEventArgs e)
		{
			SelectCurrentCharacter(e.Location);
		}

		/// <summary>
		/// The grid is owner-drawn, so this paints every cell. Matching is by text, so the
		/// highlight follows the character rather than a cell position. Text is inset 5 px left and
		/// 1 px top without wrapping.
		/// </summary>
		private void lvSelectCharacter_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			RectangleF textBounds = new RectangleF(e.Bounds.X + 5, e.Bounds.Y + 1, e.Bounds.Width - 5, e.Bounds.Height - 1);
			StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap);
			// The selected cell's colour takes precedence over the green marking for defined
			// letters.
			if (currentInfo != null && e.SubItem.Text == currentInfo.SubItem.Text)
			{
				// An unfocused list still shows the selected cell, in the control colour instead
				// of the highlight colour.
				if (e.Item.ListView.Focused)
				{
					e.Graphics.FillRectangle(new SolidBrush(SystemColors.Highlight), e.Bounds);
				}
				else
				{
					e.Graphics.FillRectangle(new SolidBrush(SystemColors.Control), e.Bounds);
				}
			}
			else if (traceViewer.CurrentLetterMat.GetLMXLetter(e.SubItem.Text[0]) != null)
			{
				e.Graphics.FillRectangle(new SolidBrush(Color.LightGreen), e.Bounds);
			}
			else
			{
				e.Graphics.FillRectangle(new SolidBrush(SystemColors.Window), e.Bounds);
			}

			e.Graphics.DrawString(e.SubItem.Text, lvSelectCharacter.Font, Brushes.Black, textBounds, stringFormat);
		}

		// Loads the selected character into the design editor
		private void btnEditLetter_Click(object sender, EventArgs e)
		{
			if (currentLetter == null)
			{
				return;
			}

			float baseline;
			// The baseline reported by the viewer is shown in the field before the mode switch.
			traceViewer.AddLetterCircuits(currentLetter.Value.PathStr, edMaxLetterHeight.Value, tvCharacter.DesignSize.Width, 0, out baseline);
			edBaselinePosition.Value = baseline;

			traceViewer.TraceMode = TraceMode.BarcodeLetterMat;
		}

		/// <summary>
		/// Does nothing when the selected cell has no stored letter.
		/// </summary>
		private void btnClearLetter_Click(object sender, EventArgs e)
		{
			if (currentLetter != null)
			{
				traceViewer.AddLetterMatUndo(traceViewer.CurrentLetterMat);
				// Undo is recorded before removal so the letter can be restored.
				traceViewer.CurrentLetterMat.RemoveLMXLetter(currentLetter.Value.Letter);
				tvCharacter.ClearLayers();
				currentLetter = null;
			}
		}

		/// <summary>
		/// Only arms the mode; the baseline moves on the next click in the preview.
		/// </summary>
		private void btnSetBaseline_Click(object sender, EventArgs e)
		{
			setBaseline = true;
		}

		/// <summary>
		/// Validates the selection, then mirrors, translates and scales clones of the selected
		/// circuits. Generates a path at scale 1 and adds or updates the letter for the selected
		/// character, then redraws it and records its baseline for Reset.
		/// </summary>
		private void btnSetCircuits_Click(object sender, EventArgs e)
		{
			// The "no selection" message shows only when a character is picked. With no character
			// picked, the method returns without a message.
			if (currentInfo == null)
			{
				return;
			}

			if (traceViewer.SelectedCircuits.Count == 0 && currentInfo != null)
			{
				MessageBox.Show("No circuits are selected", "Set From Selected");
				return;
			}

			Circuits circuits = new Circuits();

			bool bevelSet = true;
			// Stops at the first circuit with no bevel type. The whole selection is then rejected;
			// a partial glyph is never stored.
			foreach (TraceCircuit traceCircuit in traceViewer.SelectedCircuits)
			{
				// Circuits are accepted only when their tool maps to a bevel type other than None.
				if (CMCTool.BevelTypeFromTool(traceCircuit.Circuit.Tool) != BevelType.None)
				{
					circuits.Add(TraceCircuitControl.CloneCircuit(traceCircuit.Circuit));
				}
				else
				{
					bevelSet = false;
					break;
				}
			}
			if (!bevelSet)
			{
				MessageBox.Show("One or more selected circuits do not have a bevel type defined", "Set From Selected");
				return;
			}

			// The undo snapshot is taken only after every selected circuit passes the bevel check,
			// so a rejected selection leaves no undo entry.
			traceViewer.AddLetterMatUndo(traceViewer.CurrentLetterMat);

			// Work in the current unit of measure. Converted to inch before adding to current letter mat.
			RectangleF bounds = circuits.GetBoundsRec();
			// Simplifies to 1 / edMaxLetterHeight.Value, so a glyph as tall as the max height ends
			// up one unit tall in the stored path. For example, a max height of 2 gives a scale of
			// 0.5. A zero-height selection makes the expression 0/0, which is NaN.
			float scale = bounds.Height / edMaxLetterHeight.Value / CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches / (bounds.Height / CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);
      // Vertical line through the horizontal centre of the selection. Mirroring across it flips
      // the glyph left to right before it is stored.
      Line mirror = new Line(new PointD(bounds.X + bounds.Width / 2, 0));
      mirror.Start = new PointD(bounds.X + bounds.Width / 2, CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);

      foreach (Circuit circuit in circuits)
      {
        circuit.Mirror(mirror);
        // Moves the left edge to x = 0 and the chosen baseline to y = 0. This happens before
        // scaling, so the offsets are in the unscaled current unit.
        circuit.Translate(-bounds.X, -edBaselinePosition.Value);
				circuit.Scale(scale, scale);
			}

			// Recomputed after the transforms, so the stored width is the normalized glyph width.
			// For example, a max height of 2 and a selection 1 wide give a scale of 0.5 and a
			// stored width of 0.5.
			bounds = circuits.GetBoundsRec();
      string path = PathStringUtil.Generate(circuits, 1);
			// An existing letter is updated in place; otherwise a new one is added under the
			// selected character.
			if (currentLetter != null)
			{
				traceViewer.CurrentLetterMat.UpdateLMXLetter(currentInfo.SubItem.Text[0], path, bounds.Width);
			}
			else
			{
				traceViewer.CurrentLetterMat.AddLMXLetter(currentInfo.SubItem.Text[0], path, bounds.Width);
			}
			// Re-read because currentLetter is a struct snapshot and would not reflect the update.
			currentLetter = traceViewer.CurrentLetterMat.GetLMXLetter(currentInfo.SubItem.Text[0]);

			DrawCharacter(currentLetter.Value.PathStr);
      originalBaseline = GetCurrentBaseline();
    }

    /// <summary>
    /// Parses the stored path without rescaling and returns its top edge; with no letter it returns
    /// 0. For example, a top of -0.25 with an adjustment of 25.4 gives -6.35.
    /// </summary>
    private float GetCurrentBaseline()
    {
      if (currentLetter != null)
      {
        Circuits circuits = new Circuits();
        PathStringUtil.Parse(currentLetter.Value.PathStr, circuits, 0, true);
        RectangleF bounds = circuits.GetBoundsRec();
        // Stored paths are in inches; this returns the glyph top in the current unit.
        return bounds.Y * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
      }
      return 0;
    }

	  /// <summary>
	  /// Requires currentLetter to be set, as every caller checks. It records undo, shifts the
	  /// stored path vertically only, keeps the stored width, and re-reads the letter. It does not
	  /// redraw; callers call DrawCharacter afterwards.
	  /// </summary>
	  private void SetNewBaseline(float baseLine)
	  {
	    traceViewer.AddLetterMatUndo(traceViewer.CurrentLetterMat);

	    Circuits circuits = new Circuits();
	    PathStringUtil.Parse(currentLetter.Value.PathStr, circuits, 0, true);
	    var bounds = circuits.GetBoundsRec();
	    var scale = CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
	    // baseLine is in the current unit and the path is in inches, hence the division by scale
	    // below. When the glyph top is at or above zero, the offset is used as is. Otherwise it is
	    // reduced by the depth below zero. For example, with bounds.Y = -0.25 in, an adjustment of
	    // 1 and baseLine = 0.5, the shift is 0.25 in.
	    var corrBaseline = bounds.Y > 0 ? baseLine : baseLine - Math.Abs(bounds.Y * scale);
	    foreach (Circuit circuit in circuits)
	    {
	      circuit.Translate(0, -corrBaseline / scale);
	    }

	    string path = PathStringUtil.Generate(circuits, 1);

	    traceViewer.CurrentLetterMat.UpdateLMXLetter(currentLetter.Value.Letter, path, currentLetter.Value.Width);
	    currentLetter = traceViewer.CurrentLetterMat.GetLMXLetter(currentLetter.Value.Letter);
	  }

		/// <summary>
		/// If no letter is selected the armed flag stays set, so the next click after a letter is
		/// chosen still applies.
		/// </summary>
		private void tvCharacter_MouseDown(object sender, MouseEventArgs e)
		{
			if (!setBaseline || currentLetter == null)
			{
				return;
			}

			// Converts the click from control pixels to the preview's world coordinates, which are
			// scaled by the fit factor below.
			PointF translated = tvCharacter.ScreenToWorld(e.Location);
			float scale = CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
			float length = tvCharacter.DesignSize.Height;
			// Repeats the fit test from DrawCharacter, but against the current unit adjustment
			// rather than 1.
			if (currentBounds.Height > scale || currentBounds.Width > scale)
			{
				if (currentBounds.Height > currentBounds.Width)
				{
					length /= (currentBounds.Height / scale);
				}
				else
				{
					length /= (currentBounds.Width / scale);
				}
			}

			// Converts the clicked world Y back to glyph units with the same fit factor
			// DrawCharacter used. The current unit adjustment stands in for the unit size here.
			SetNewBaseline(translated.Y / length * scale);
			DrawCharacter(currentLetter.Value.PathStr);

			setBaseline = false;
		}

	  /// <summary>
	  /// Both branches return the top to originalBaseline. With an adjustment of 1, a top of 0.5
	  /// and an original of 0.3 pass 0.2 and shift by 0.2. A top of -0.25 passes -0.3, which
	  /// SetNewBaseline corrects to -0.55, moving the glyph 0.55 to a top of 0.3.
	  /// </summary>
	  private void btnResetBaseline_Click(object sender, EventArgs e)
	  {
	    if (currentLetter == null)
	    {
	      return;
	    }

	    var baseline = GetCurrentBaseline();
	    // Moves the glyph by the difference from the baseline captured when it was last drawn from
	    // a fresh selection or set from circuits.
	    SetNewBaseline(baseline <= 0 ? -originalBaseline : baseline - originalBaseline);
	    DrawCharacter(currentLetter.Value.PathStr);
	  }

	  private void btnBaselineUp_Click(object sender, EventArgs e)
	  {
	    if (currentLetter == null)
	    {
	      return;
	    }

	    var baseline = GetCurrentBaseline();
	    // Up when the top is at or below zero passes -baseline + increment, which SetNewBaseline
	    // then corrects for the negative top. Otherwise it passes one increment.
	    var newValue = baseline <= 0 ? -baseline + CoreGlobals.CurrentUnitOfMeasureIncrement : CoreGlobals.CurrentUnitOfMeasureIncrement;
	    // Both branches lower the top value by one increment. With an adjustment of 1 and an
	    // increment of 0.0625, a top of 0.5 becomes 0.4375 and a top of -0.25 becomes -0.3125.
	    SetNewBaseline(newValue);
	    DrawCharacter(currentLetter.Value.PathStr);
	  }

	  private void btnBaselineDown_Click(object sender, EventArgs e)
	  {
	    if (currentLetter == null)
	    {
	      return;
	    }

	    var baseline = GetCurrentBaseline();
	    // Mirrors Up and raises the top value by one increment in both branches. A top of 0.5
	    // becomes 0.5625, and a top of -0.25 passes 0.1875, which is corrected to -0.0625 and
	    // gives -0.1875.
	    var newValue = baseline <= 0 ? -baseline - CoreGlobals.CurrentUnitOfMeasureIncrement : -CoreGlobals.CurrentUnitOfMeasureIncrement;
	    SetNewBaseline(newValue);
	    DrawCharacter(currentLetter.Value.PathStr);
	  }

	  private void btnSetBaselineToZero_Click(object sender, EventArgs e)
	  {
	    if (currentLetter == null)
	    {
	      return;
	    }

	    var baseline = GetCurrentBaseline();
	    // Passing 0 for a negative top shifts by the depth below zero; a positive top is shifted
	    // by its own offset.
	    SetNewBaseline(baseline <= 0 ? 0 : baseline);
	    DrawCharacter(currentLetter.Value.PathStr);
	  }

		/// <summary>
		/// Only the four arrow keys move the selection; all other keys are ignored here.
		/// </summary>
		private void lvSelectCharacter_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Right:
					MoveCurrentCharacter(1, 0);
					break;
				case Keys.Left:
					MoveCurrentCharacter(-1, 0);
					break;
				case Keys.Up:
					MoveCurrentCharacter(0, -1);
					break;
				case Keys.Down:
					MoveCurrentCharacter(0, 1);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Uses the first column's width for every horizontal step, which works because all columns
		/// are 23 px. For example, a cell at X = 23 has centre 34, and moving right targets 57.
		/// </summary>
		private void MoveCurrentCharacter(int dX, int dY)
		{
			if (currentInfo == null)
			{
				return;
			}

			Rectangle currentBounds = currentInfo.SubItem.Bounds;
			int width = lvSelectCharacter.Columns[0].Width;

			Point targetPoint = new Point(currentBounds.X + width / 2, currentBounds.Y + currentBounds.Height / 2);
			// Moves one column or row from the centre of the current cell.
			targetPoint = new Point(targetPoint.X + (dX * width), targetPoint.Y + (dY * currentBounds.Height));

			// If target point falls outside of the current client area, loop point around
			// to an appropriate target point
			if (targetPoint.X < 0)
			{
				// Wraps to the last column of the previous row. Wrapping right goes to the first
				// column of the next row. A target above or below the list hits no cell, so the
				// selection stays unchanged.
				targetPoint = new Point(lvSelectCharacter.ClientSize.Width - width / 2, targetPoint.Y - currentBounds.Height);
			}
			else if (targetPoint.X > lvSelectCharacter.ClientSize.Width)
			{
				// Wrapping right lands mid first column one row below, so the right edge of one
				// row continues at the start of the next.
				targetPoint = new Point(width / 2, targetPoint.Y + currentBounds.Height);
			}

			SelectCurrentCharacter(targetPoint);
		}

		/// <summary>
		/// Ignored while fields are filled programmatically or when GetBaseline found no horizontal
		/// line.
		/// </summary>
		private void edBaselinePosition_ValueChanged(object sender, EventArgs e)
		{
			if (line == null || isLoading)
			{
				return;
			}

			// Undo is recorded before the line is moved; both ends share the new Y to keep it
			// horizontal.
			traceViewer.AddElementUndo(traceCircuit);
			line.Start = new PointD(line.Start.X, edBaselinePosition.Value);
			line.End = new PointD(line.End.X, edBaselinePosition.Value);
			// Refreshes the main viewer so the moved line is shown.
			traceViewer.UpdateViewer(true);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the panel layout. The grid is a Details view with a hidden header and seven 23 px
		/// columns, and its column count sets the row width in LoadCharacters. OwnerDraw routes
		/// painting to lvSelectCharacter_DrawSubItem. The preview viewer is read only. The initial
		/// texts set here are replaced by LoadCaptions.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbCircuits = new Torriro.Common.Controls.WizGroupBox();
			this.edBaselinePosition = new Torriro.Common.Controls.WizUpDown2();
			this.lblBaselinePosition = new System.Windows.Forms.Label();
			this.edMaxLetterHeight = new Torriro.Common.Controls.WizUpDown2();
			this.lblMaxLetterHeight = new System.Windows.Forms.Label();
			this.btnSetCircuits = new Torriro.Common.Controls.WizButton();
			this.btnClearLetter = new Torriro.Common.Controls.WizButton();
			this.btnEditLetter = new Torriro.Common.Controls.WizButton();
			this.gbBaseline = new Torriro.Common.Controls.WizGroupBox();
			this.btnSetBaselineToZero = new Torriro.Common.Controls.WizButton();
			this.btnBaselineDown = new Torriro.Common.Controls.WizButton();
			this.btnBaselineUp = new Torriro.Common.Controls.WizButton();
			this.btnResetBaseline = new Torriro.Common.Controls.WizButton();
			this.btnSetBaseline = new Torriro.Common.Controls.WizButton();
			this.gbCharacter = new Torriro.Common.Controls.WizGroupBox();
			this.tvCharacter = new Torriro.Common.Project.RenderEngine.TraceViewer();
			this.lvSelectCharacter = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.gbFont = new Torriro.Common.Controls.WizGroupBox();
			this.txtFontName = new Torriro.Common.Controls.WizTextBox();
			this.lblFontName = new System.Windows.Forms.Label();
			this.gbCircuits.SuspendLayout();
			this.gbBaseline.SuspendLayout();
			this.gbCharacter.SuspendLayout();
			this.gbFont.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbCircuits
			// 
			this.gbCircuits.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.gbCircuits.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(210)), ((byte)(206)));
			this.gbCircuits.Controls.Add(this.edBaselinePosition);
			this.gbCircuits.Controls.Add(this.lblBaselinePosition);
			this.gbCircuits.Controls.Add(this.edMaxLetterHeight);
			this.gbCircuits.Controls.Add(this.lblMaxLetterHeight);
			this.gbCircuits.Controls.Add(this.btnSetCircuits);
			this.gbCircuits.Controls.Add(this.btnClearLetter);
			this.gbCircuits.Controls.Add(this.btnEditLetter);
			this.gbCircuits.ForeColor = System.Drawing.Color.Black;
			this.gbCircuits.Location = new System.Drawing.Point(1, 351);
			this.gbCircuits.Name = "gbCircuits";
			this.gbCircuits.Size = new System.Drawing.Size(190, 134);
			this.gbCircuits.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.ControlHost;
			this.gbCircuits.TabIndex = 0;
			this.gbCircuits.TabStop = false;
			this.gbCircuits.Text = "Circuits:";
			// 
			// edBaselinePosition
			// 
			this.edBaselinePosition.AltIncrement = 0.01F;
			this.edBaselinePosition.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.edBaselinePosition.ButtonsUseParentFont = false;
			this.edBaselinePosition.ButtonWidth = 18;
			this.edBaselinePosition.CtrlIncrement = 0.25F;
			this.edBaselinePosition.Increment = 0.0625F;
			this.edBaselinePosition.IntegerOnly = false;
			this.edBaselinePosition.Location = new System.Drawing.Point(111, 105);
			this.edBaselinePosition.MaximumValue = 9999F;
			this.edBaselinePosition.MinimumValue = 0F;
			this.edBaselinePosition.Name = "edBaselinePosition";
			this.edBaselinePosition.ReadOnly = false;
			this.edBaselinePosition.SelectionLength = 0;
			this.edBaselinePosition.Size = new System.Drawing.Size(73, 23);
			this.edBaselinePosition.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style._4Buttons;
			this.edBaselinePosition.TabIndex = 23;
			this.edBaselinePosition.Value = 0F;
			this.edBaselinePosition.ValueString = "0";
			this.edBaselinePosition.ValueChanged += new System.EventHandler(this.edBaselinePosition_ValueChanged);
			// 
			// lblBaselinePosition
			// 
			this.lblBaselinePosition.AutoSize = true;
			this.lblBaselinePosition.Location = new System.Drawing.Point(1, 107);
			this.lblBaselinePosition.Name = "lblBaselinePosition";
			this.lblBaselinePosition.Size = new System.Drawing.Size(103, 16);
			this.lblBaselinePosition.TabIndex = 22;
			this.lblBaselinePosition.Text = "Baseline Position";
			// 
			// edMaxLetterHeight
			// 
			this.edMaxLetterHeight.AltIncrement = 0.01F;
			this.edMaxLetterHeight.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.edMaxLetterHeight.ButtonsUseParentFont = false;
			this.edMaxLetterHeight.ButtonWidth = 18;
			this.edMaxLetterHeight.CtrlIncrement = 0.25F;
			this.edMaxLetterHeight.Increment = 0.0625F;
			this.edMaxLetterHeight.IntegerOnly = false;
			this.edMaxLetterHeight.Location = new System.Drawing.Point(111, 77);
			this.edMaxLetterHeight.MaximumValue = 9999F;
			this.edMaxLetterHeight.MinimumValue = 0F;
			this.edMaxLetterHeight.Name = "edMaxLetterHeight";
			this.edMaxLetterHeight.ReadOnly = false;
			this.edMaxLetterHeight.SelectionLength = 0;
			this.edMaxLetterHeight.Size = new System.Drawing.Size(73, 23);
			this.edMaxLetterHeight.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style._4Buttons;
			this.edMaxLetterHeight.TabIndex = 21;
			this.edMaxLetterHeight.Value = 0F;
			this.edMaxLetterHeight.ValueString = "0";
			// 
			// lblMaxLetterHeight
			// 
			this.lblMaxLetterHeight.AutoSize = true;
			this.lblMaxLetterHeight.Location = new System.Drawing.Point(1, 79);
			this.lblMaxLetterHeight.Name = "lblMaxLetterHeight";
			this.lblMaxLetterHeight.Size = new System.Drawing.Size(108, 16);
			this.lblMaxLetterHeight.TabIndex = 20;
			this.lblMaxLetterHeight.Text = "Max Letter Height";
			// 
			// btnSetCircuits
			// 
			this.btnSetCircuits.BackColor = System.Drawing.Color.Transparent;
			this.btnSetCircuits.BtnGlyph = null;
			this.btnSetCircuits.BtnImage = null;
			this.btnSetCircuits.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnSetCircuits.Checked = false;
			this.btnSetCircuits.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnSetCircuits.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSetCircuits.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnSetCircuits.FillColor = System.Drawing.Color.White;
			this.btnSetCircuits.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Top;
			this.btnSetCircuits.GlyphOffsetX = 0;
			this.btnSetCircuits.GlyphOffsetY = 0;
			this.btnSetCircuits.HoverColor = System.Drawing.Color.Blue;
			this.btnSetCircuits.LabelOffsetX = 2;
			this.btnSetCircuits.LabelOffsetY = 0;
			this.btnSetCircuits.Location = new System.Drawing.Point(2, 48);
			this.btnSetCircuits.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btnSetCircuits.Name = "btnSetCircuits";
			this.btnSetCircuits.NumGlyphs = 1;
			this.btnSetCircuits.PopupControl = null;
			this.btnSetCircuits.PopupMenu = null;
			this.btnSetCircuits.ShowCornerHighlight = false;
			this.btnSetCircuits.SideTabCaption = "";
			this.btnSetCircuits.Size = new System.Drawing.Size(184, 25);
			this.btnSetCircuits.SplitPopupButton = false;
			this.btnSetCircuits.SuppressPopupGlyph = false;
			this.btnSetCircuits.TabDown = false;
			this.btnSetCircuits.TabIndex = 19;
			this.btnSetCircuits.Tag = "10";
			this.btnSetCircuits.Text = "Set From Selected";
			this.btnSetCircuits.ToggleOffText = "Off";
			this.btnSetCircuits.ToggleOnText = "On";
			this.btnSetCircuits.Type = Torriro.Common.Controls.WizButtonType.ToggleButton;
			this.btnSetCircuits.Click += new System.EventHandler(this.btnSetCircuits_Click);
			// 
			// btnClearLetter
			// 
			this.btnClearLetter.BackColor = System.Drawing.Color.Transparent;
			this.btnClearLetter.BtnGlyph = null;
			this.btnClearLetter.BtnImage = null;
			this.btnClearLetter.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnClearLetter.Checked = false;
			this.btnClearLetter.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnClearLetter.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClearLetter.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnClearLetter.FillColor = System.Drawing.Color.White;
			this.btnClearLetter.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Top;
			this.btnClearLetter.GlyphOffsetX = 0;
			this.btnClearLetter.GlyphOffsetY = 0;
			this.btnClearLetter.HoverColor = System.Drawing.Color.Blue;
			this.btnClearLetter.LabelOffsetX = 2;
			this.btnClearLetter.LabelOffsetY = 0;
			this.btnClearLetter.Location = new System.Drawing.Point(96, 19);
			this.btnClearLetter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btnClearLetter.Name = "btnClearLetter";
			this.btnClearLetter.NumGlyphs = 1;
			this.btnClearLetter.PopupControl = null;
			this.btnClearLetter.PopupMenu = null;
			this.btnClearLetter.ShowCornerHighlight = false;
			this.btnClearLetter.SideTabCaption = "";
			this.btnClearLetter.Size = new System.Drawing.Size(90, 25);
			this.btnClearLetter.SplitPopupButton = false;
			this.btnClearLetter.SuppressPopupGlyph = false;
			this.btnClearLetter.TabDown = false;
			this.btnClearLetter.TabIndex = 18;
			this.btnClearLetter.Tag = "7";
			this.btnClearLetter.Text = "Clear";
			this.btnClearLetter.ToggleOffText = "Off";
			this.btnClearLetter.ToggleOnText = "On";
			this.btnClearLetter.Type = Torriro.Common.Controls.WizButtonType.ToggleButton;
			this.btnClearLetter.Click += new System.EventHandler(this.btnClearLetter_Click);
			// 
			// btnEditLetter
			// 
			this.btnEditLetter.BackColor = System.Drawing.Color.Transparent;
			this.btnEditLetter.BtnGlyph = null;
			this.btnEditLetter.BtnImage = null;
			this.btnEditLetter.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnEditLetter.Checked = false;
			this.btnEditLetter.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnEditLetter.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnEditLetter.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnEditLetter.FillColor = System.Drawing.Color.White;
			this.btnEditLetter.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Top;
			this.btnEditLetter.GlyphOffsetX = 0;
			this.btnEditLetter.GlyphOffsetY = 0;
			this.btnEditLetter.HoverColor = System.Drawing.Color.Blue;
			this.btnEditLetter.LabelOffsetX = 2;
			this.btnEditLetter.LabelOffsetY = 0;
			this.btnEditLetter.Location = new System.Drawing.Point(2, 19);
			this.btnEditLetter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btnEditLetter.Name = "btnEditLetter";
			this.btnEditLetter.NumGlyphs = 1;
			this.btnEditLetter.PopupControl = null;
			this.btnEditLetter.PopupMenu = null;
			this.btnEditLetter.ShowCornerHighlight = false;
			this.btnEditLetter.SideTabCaption = "";
			this.btnEditLetter.Size = new System.Drawing.Size(90, 25);
			this.btnEditLetter.SplitPopupButton = false;
			this.btnEditLetter.SuppressPopupGlyph = false;
			this.btnEditLetter.TabDown = false;
			this.btnEditLetter.TabIndex = 17;
			this.btnEditLetter.Tag = "6";
			this.btnEditLetter.Text = "Edit";
			this.btnEditLetter.ToggleOffText = "Off";
			this.btnEditLetter.ToggleOnText = "On";
			this.btnEditLetter.Type = Torriro.Common.Controls.WizButtonType.ToggleButton;
			this.btnEditLetter.Click += new System.EventHandler(this.btnEditLetter_Click);
			// 
			// gbBaseline
			// 
			this.gbBaseline.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.gbBaseline.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(210)), ((byte)(206)));
			this.gbBaseline.Controls.Add(this.btnSetBaselineToZero);
			this.gbBaseline.Controls.Add(this.btnBaselineDown);
			this.gbBaseline.Controls.Add(this.btnBaselineUp);
			this.gbBaseline.Controls.Add(this.btnResetBaseline);
			this.gbBaseline.Controls.Add(this.btnSetBaseline);
			this.gbBaseline.ForeColor = System.Drawing.Color.Black;
			this.gbBaseline.Location = new System.Drawing.Point(1, 485);
			this.gbBaseline.Name = "gbBaseline";
			this.gbBaseline.Size = new System.Drawing.Size(190, 82);
			this.gbBaseline.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.ControlHost;
			this.gbBaseline.TabIndex = 0;
			this.gbBaseline.TabStop = false;
			this.gbBaseline.Text = "Baseline:";
			// 
			// btnSetBaselineToZero
			// 
			this.btnSetBaselineToZero.BackColor = System.Drawing.Color.Transparent;
			this.btnSetBaselineToZero.BtnGlyph = null;
			this.btnSetBaselineToZero.BtnImage = null;
			this.btnSetBaselineToZero.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnSetBaselineToZero.Checked = false;
			this.btnSetBaselineToZero.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnSetBaselineToZero.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSetBaselineToZero.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnSetBaselineToZero.FillColor = System.Drawing.Color.White;
			this.btnSetBaselineToZero.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Top;
			this.btnSetBaselineToZero.GlyphOffsetX = 0;
			this.btnSetBaselineToZero.GlyphOffsetY = 0;
			this.btnSetBaselineToZero.HoverColor = System.Drawing.Color.Blue;
			this.btnSetBaselineToZero.LabelOffsetX = 2;
			this.btnSetBaselineToZero.LabelOffsetY = 0;
			this.btnSetBaselineToZero.Location = new System.Drawing.Point(126, 48);
			this.btnSetBaselineToZero.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btnSetBaselineToZero.Name = "btnSetBaselineToZero";
			this.btnSetBaselineToZero.NumGlyphs = 1;
			this.btnSetBaselineToZero.PopupControl = null;
			this.btnSetBaselineToZero.PopupMenu = null;
			this.btnSetBaselineToZero.ShowCornerHighlight = false;
			this.btnSetBaselineToZero.SideTabCaption = "";
			this.btnSetBaselineToZero.Size = new System.Drawing.Size(58, 25);
			this.btnSetBaselineToZero.SplitPopupButton = false;
			this.btnSetBaselineToZero.SuppressPopupGlyph = false;
			this.btnSetBaselineToZero.TabDown = false;
			this.btnSetBaselineToZero.TabIndex = 28;
			this.btnSetBaselineToZero.Tag = "9";
			this.btnSetBaselineToZero.Text = "Zero";
			this.btnSetBaselineToZero.ToggleOffText = "Off";
			this.btnSetBaselineToZero.ToggleOnText = "On";
			this.btnSetBaselineToZero.Type = Torriro.Common.Controls.WizButtonType.ToggleButton;
			this.btnSetBaselineToZero.Click += new System.EventHandler(this.btnSetBaselineToZero_Click);
			// 
			// btnBaselineDown
			// 
			this.btnBaselineDown.BackColor = System.Drawing.Color.Transparent;
			this.btnBaselineDown.BtnGlyph = null;
			this.btnBaselineDown.BtnImage = null;
			this.btnBaselineDown.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnBaselineDown.Checked = false;
			this.btnBaselineDown.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnBaselineDown.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBaselineDown.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnBaselineDown.FillColor = System.Drawing.Color.White;
			this.btnBaselineDown.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Top;
			this.btnBaselineDown.GlyphOffsetX = 0;
			this.btnBaselineDown.GlyphOffsetY = 0;
			this.btnBaselineDown.HoverColor = System.Drawing.Color.Blue;
			this.btnBaselineDown.LabelOffsetX = 2;
			this.btnBaselineDown.LabelOffsetY = 0;
			this.btnBaselineDown.Location = new System.Drawing.Point(64, 48);
			this.btnBaselineDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btnBaselineDown.Name = "btnBaselineDown";
			this.btnBaselineDown.NumGlyphs = 1;
			this.btnBaselineDown.PopupControl = null;
			this.btnBaselineDown.PopupMenu = null;
			this.btnBaselineDown.ShowCornerHighlight = false;
			this.btnBaselineDown.SideTabCaption = "";
			this.btnBaselineDown.Size = new System.Drawing.Size(58, 25);
			this.btnBaselineDown.SplitPopupButton = false;
			this.btnBaselineDown.SuppressPopupGlyph = false;
			this.btnBaselineDown.TabDown = false;
			this.btnBaselineDown.TabIndex = 27;
			this.btnBaselineDown.Tag = "9";
			this.btnBaselineDown.Text = "Down";
			this.btnBaselineDown.ToggleOffText = "Off";
			this.btnBaselineDown.ToggleOnText = "On";
			this.btnBaselineDown.Type = Torriro.Common.Controls.WizButtonType.ToggleButton;
			this.btnBaselineDown.Click += new System.EventHandler(this.btnBaselineDown_Click);
			// 
			// btnBaselineUp
			// 
			this.btnBaselineUp.BackColor = System.Drawing.Color.Transparent;
			this.btnBaselineUp.BtnGlyph = null;
			this.btnBaselineUp.BtnImage = null;
			this.btnBaselineUp.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnBaselineUp.Checked = false;
			this.btnBaselineUp.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnBaselineUp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBaselineUp.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnBaselineUp.FillColor = System.Drawing.Color.White;
			this.btnBaselineUp.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Top;
			this.btnBaselineUp.GlyphOffsetX = 0;
			this.btnBaselineUp.GlyphOffsetY = 0;
			this.btnBaselineUp.HoverColor = System.Drawing.Color.Blue;
			this.btnBaselineUp.LabelOffsetX = 2;
			this.btnBaselineUp.LabelOffsetY = 0;
			this.btnBaselineUp.Location = new System.Drawing.Point(2, 48);
			this.btnBaselineUp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btnBaselineUp.Name = "btnBaselineUp";
			this.btnBaselineUp.NumGlyphs = 1;
			this.btnBaselineUp.PopupControl = null;
			this.btnBaselineUp.PopupMenu = null;
			this.btnBaselineUp.ShowCornerHighlight = false;
			this.btnBaselineUp.SideTabCaption = "";
			this.btnBaselineUp.Size = new System.Drawing.Size(58, 25);
			this.btnBaselineUp.SplitPopupButton = false;
			this.btnBaselineUp.SuppressPopupGlyph = false;
			this.btnBaselineUp.TabDown = false;
			this.btnBaselineUp.TabIndex = 26;
			this.btnBaselineUp.Tag = "9";
			this.btnBaselineUp.Text = "Up";
			this.btnBaselineUp.ToggleOffText = "Off";
			this.btnBaselineUp.ToggleOnText = "On";
			this.btnBaselineUp.Type = Torriro.Common.Controls.WizButtonType.ToggleButton;
			this.btnBaselineUp.Click += new System.EventHandler(this.btnBaselineUp_Click);
			// 
			// btnResetBaseline
			// 
			this.btnResetBaseline.BackColor = System.Drawing.Color.Transparent;
			this.btnResetBaseline.BtnGlyph = null;
			this.btnResetBaseline.BtnImage = null;
			this.btnResetBaseline.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnResetBaseline.Checked = false;
			this.btnResetBaseline.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnResetBaseline.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnResetBaseline.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnResetBaseline.FillColor = System.Drawing.Color.White;
			this.btnResetBaseline.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Top;
			this.btnResetBaseline.GlyphOffsetX = 0;
			this.btnResetBaseline.GlyphOffsetY = 0;
			this.btnResetBaseline.HoverColor = System.Drawing.Color.Blue;
			this.btnResetBaseline.LabelOffsetX = 2;
			this.btnResetBaseline.LabelOffsetY = 0;
			this.btnResetBaseline.Location = new System.Drawing.Point(96, 19);
			this.btnResetBaseline.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btnResetBaseline.Name = "btnResetBaseline";
			this.btnResetBaseline.NumGlyphs = 1;
			this.btnResetBaseline.PopupControl = null;
			this.btnResetBaseline.PopupMenu = null;
			this.btnResetBaseline.ShowCornerHighlight = false;
			this.btnResetBaseline.SideTabCaption = "";
			this.btnResetBaseline.Size = new System.Drawing.Size(90, 25);
			this.btnResetBaseline.SplitPopupButton = false;
			this.btnResetBaseline.SuppressPopupGlyph = false;
			this.btnResetBaseline.TabDown = false;
			this.btnResetBaseline.TabIndex = 25;
			this.btnResetBaseline.Tag = "9";
			this.btnResetBaseline.Text = "Reset";
			this.btnResetBaseline.ToggleOffText = "Off";
			this.btnResetBaseline.ToggleOnText = "On";
			this.btnResetBaseline.Type = Torriro.Common.Controls.WizButtonType.ToggleButton;
			this.btnResetBaseline.Click += new System.EventHandler(this.btnResetBaseline_Click);
			// 
			// btnSetBaseline
			// 
			this.btnSetBaseline.BackColor = System.Drawing.Color.Transparent;
			this.btnSetBaseline.BtnGlyph = null;
			this.btnSetBaseline.BtnImage = null;
			this.btnSetBaseline.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnSetBaseline.Checked = false;
			this.btnSetBaseline.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnSetBaseline.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSetBaseline.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnSetBaseline.FillColor = System.Drawing.Color.White;
			this.btnSetBaseline.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Top;
			this.btnSetBaseline.GlyphOffsetX = 0;
			this.btnSetBaseline.GlyphOffsetY = 0;
			this.btnSetBaseline.HoverColor = System.Drawing.Color.Blue;
			this.btnSetBaseline.LabelOffsetX = 2;
			this.btnSetBaseline.LabelOffsetY = 0;
			this.btnSetBaseline.Location = new System.Drawing.Point(2, 19);
			this.btnSetBaseline.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btnSetBaseline.Name = "btnSetBaseline";
			this.btnSetBaseline.NumGlyphs = 1;
			this.btnSetBaseline.PopupControl = null;
			this.btnSetBaseline.PopupMenu = null;
			this.btnSetBaseline.ShowCornerHighlight = false;
			this.btnSetBaseline.SideTabCaption = "";
			this.btnSetBaseline.Size = new System.Drawing.Size(90, 25);
			this.btnSetBaseline.SplitPopupButton = false;
			this.btnSetBaseline.SuppressPopupGlyph = false;
			this.btnSetBaseline.TabDown = false;
			this.btnSetBaseline.TabIndex = 24;
			this.btnSetBaseline.Tag = "9";
			this.btnSetBaseline.Text = "Set";
			this.btnSetBaseline.ToggleOffText = "Off";
			this.btnSetBaseline.ToggleOnText = "On";
			this.btnSetBaseline.Type = Torriro.Common.Controls.WizButtonType.ToggleButton;
			this.btnSetBaseline.Click += new System.EventHandler(this.btnSetBaseline_Click);
			// 
			// gbCharacter
			// 
			this.gbCharacter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.gbCharacter.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(210)), ((byte)(206)));
			this.gbCharacter.Controls.Add(this.tvCharacter);
			this.gbCharacter.Controls.Add(this.lvSelectCharacter);
			this.gbCharacter.ForeColor = System.Drawing.Color.Black;
			this.gbCharacter.Location = new System.Drawing.Point(1, 48);
			this.gbCharacter.Name = "gbCharacter";
			this.gbCharacter.Size = new System.Drawing.Size(190, 305);
			this.gbCharacter.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.ControlHost;
			this.gbCharacter.TabIndex = 0;
			this.gbCharacter.TabStop = false;
			this.gbCharacter.Text = "Character:";
			// 
			// tvCharacter
			// 
			this.tvCharacter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.tvCharacter.AutoScroll = true;
			this.tvCharacter.AutoScrollMinSize = new System.Drawing.Size(184, 187);
			this.tvCharacter.DragMode = Torriro.Common.Project.RenderEngine.DesignEditor.DragSelectionMode.Rectangle;
			this.tvCharacter.DynamicOutsides = false;
			this.tvCharacter.EnableGrid = false;
			this.tvCharacter.ImageName = "";
			this.tvCharacter.ImageSource = Torriro.Common.Project.RenderEngine.ImageSource.ScanPage;
			this.tvCharacter.Location = new System.Drawing.Point(2, 111);
			this.tvCharacter.Name = "tvCharacter";
			this.tvCharacter.ReadOnly = true;
			this.tvCharacter.ShowRulers = false;
			this.tvCharacter.Size = new System.Drawing.Size(184, 187);
			this.tvCharacter.Style = Torriro.Common.Project.RenderEngine.WizViewerStyle.ThemeColor1;
			this.tvCharacter.TabIndex = 2;
			this.tvCharacter.TraceMode = Torriro.Common.Project.RenderEngine.TraceMode.SelectLetterMat;
			this.tvCharacter.UseBoundsPadding = false;
			this.tvCharacter.UseScrollPosition = true;
			this.tvCharacter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvCharacter_MouseDown);
			// 
			// lvSelectCharacter
			// 
			this.lvSelectCharacter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | (System.Windows.Forms.AnchorStyles.Left))));
			this.lvSelectCharacter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
			this.lvSelectCharacter.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvSelectCharacter.HideSelection = false;
			this.lvSelectCharacter.Location = new System.Drawing.Point(2, 19);
			this.lvSelectCharacter.MultiSelect = false;
			this.lvSelectCharacter.Name = "lvSelectCharacter";
			this.lvSelectCharacter.OwnerDraw = true;
			this.lvSelectCharacter.ShowGroups = false;
			this.lvSelectCharacter.Size = new System.Drawing.Size(184, 86);
			this.lvSelectCharacter.TabIndex = 1;
			this.lvSelectCharacter.UseCompatibleStateImageBehavior = false;
			this.lvSelectCharacter.View = System.Windows.Forms.View.Details;
			this.lvSelectCharacter.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lvSelectCharacter_DrawSubItem);
			this.lvSelectCharacter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvSelectCharacter_KeyDown);
			this.lvSelectCharacter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvSelectCharacter_MouseDown);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "";
			this.columnHeader1.Width = 23;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "";
			this.columnHeader2.Width = 23;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "";
			this.columnHeader3.Width = 23;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "";
			this.columnHeader4.Width = 23;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "";
			this.columnHeader5.Width = 23;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "";
			this.columnHeader6.Width = 23;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "";
			this.columnHeader7.Width = 23;
			// 
			// gbFont
			// 
			this.gbFont.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(210)), ((byte)(206)));
			this.gbFont.Controls.Add(this.txtFontName);
			this.gbFont.Controls.Add(this.lblFontName);
			this.gbFont.ForeColor = System.Drawing.Color.Black;
			this.gbFont.Location = new System.Drawing.Point(1, 3);
			this.gbFont.Name = "gbFont";
			this.gbFont.Size = new System.Drawing.Size(190, 45);
			this.gbFont.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.ControlHost;
			this.gbFont.TabIndex = 1;
			this.gbFont.TabStop = false;
			this.gbFont.Text = "Font:";
			// 
			// txtFontName
			// 
			this.txtFontName.AllowNonIndexedText = false;
			this.txtFontName.BackColor = System.Drawing.SystemColors.Control;
			this.txtFontName.CueText = null;
			this.txtFontName.DataStorage = null;
			this.txtFontName.HighlightColor = System.Drawing.Color.LemonChiffon;
			this.txtFontName.Location = new System.Drawing.Point(53, 16);
			this.txtFontName.Name = "txtFontName";
			this.txtFontName.ReadOnly = true;
			this.txtFontName.SelectedIndex = -1;
			this.txtFontName.Size = new System.Drawing.Size(131, 23);
			this.txtFontName.TabIndex = 22;
			// 
			// lblFontName
			// 
			this.lblFontName.AutoSize = true;
			this.lblFontName.Location = new System.Drawing.Point(1, 19);
			this.lblFontName.Name = "lblFontName";
			this.lblFontName.Size = new System.Drawing.Size(46, 16);
			this.lblFontName.TabIndex = 21;
			this.lblFontName.Text = "Name:";
			// 
			// ucTraceLetterMat
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbCharacter);
			this.Controls.Add(this.gbFont);
			this.Controls.Add(this.gbBaseline);
			this.Controls.Add(this.gbCircuits);
			this.Name = "ucTraceLetterMat";
			this.Size = new System.Drawing.Size(192, 563);
			this.gbCircuits.ResumeLayout(false);
			this.gbCircuits.PerformLayout();
			this.gbBaseline.ResumeLayout(false);
			this.gbCharacter.ResumeLayout(false);
			this.gbFont.ResumeLayout(false);
			this.gbFont.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
