/*
 * Restores a design editor's state from undo records and builds hover text and context menus for
 * whatever lies under the mouse. Each undo handler takes one kind of record. Design property
 * changes are applied by type, then the viewer and mat layers are refreshed and listeners are
 * notified. Element records are re-added, reapplied or removed, and V-groove attachments are
 * reconnected only after re-adding. GetObjectDescription hit-tests a point and composes a
 * localized status string. DisplayContextMenu hit-tests the controls in a fixed order, rebuilds
 * the shared contextMenu field for the first hit and shows it.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Torriro.Common.Core;
using Torriro.Common.Business;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Products;
using Torriro.Common.UI;
using System.Drawing.Drawing2D;

namespace Torriro.Common.Project.RenderEngine
{
	public partial class ProjectViewer : DesignEditor
	{
		#region Methods
		#region Undo/redo
		/// <summary>
		/// Applies one stored design property change, chosen by DesignChangeType. The meaning of
		/// Value1, Value2 and Value3 depends on that type: for Size they are the width and height,
		/// and for layer changes they are an index, a marker and a SKU. The refresh calls after the
		/// switch run for every type, including types with no case.
		/// </summary>
		private void UndoDesignChange(UndoDesignChange undoDesignChange)
		{
			switch (undoDesignChange.DesignChangeType)
			{
				case UndoDesignChangeType.Size :
					OutsideSize = new SizeF(undoDesignChange.Value1, undoDesignChange.Value2);
					break;
				case UndoDesignChangeType.OutsideID :
					design.OutsideTemplateID = Framework.ToInt(undoDesignChange.Value1);
					break;
				case UndoDesignChangeType.Frame :
					// A Value2 of -1 marks a change in layer count rather than a product change.
					// Otherwise Value1 is the layer index and Value3 is the frame SKU to restore.
					if (undoDesignChange.Value2 != -1.0F)
					{
						int idx = Framework.ToInt(undoDesignChange.Value1);
						string sku = undoDesignChange.Value3;
						// A result of -1 means the SKU is not in the frame cache, so the layer is
						// reset to having no product instead.
						int ptr = ProductGlobals.Frames.GetCacheIdxBySKU(sku);
						if (ptr != -1)
						{
							ProductCacheItem cached = ProductGlobals.Frames.Cache[ptr] as ProductCacheItem;
							// The frame width is taken from the cached product, so restoring a SKU
							// also restores the width the layer draws with.
							design.FrameLayers[idx].ProductID = cached.ID;
							((FrameLayer)design.FrameLayers[idx]).FrameWidth = cached.Width;
						}
						else
						{
							// The count check means resetting an index past the end changes
							// nothing, but OnLayersChanged is still raised below.
							if (design.FrameLayers.Count > idx)
							{
								((FrameLayer)design.FrameLayers[idx]).ProductID = null;
								((FrameLayer)design.FrameLayers[idx]).FrameWidth = 0.0F;
								((FrameLayer)design.FrameLayers[idx]).Texture = null;
							}
						}
						design.OnLayersChanged();
					}
					else
					{
						// Remove Layers Greater than value1 index
						int idx = Framework.ToInt(undoDesignChange.Value1);
                        // Here Value1 is the layer count to return to. For example, with 4 layers
                        // and a count of 2, indices 3 and 2 are removed. With 2 layers and a count
                        // of 4, FrameLayer(2) and FrameLayer(3) are added. When the counts are
                        // equal, the add loop does nothing but listeners are still notified.
                        if (idx < design.FrameLayers.Count)
                        {
                            // Removing from the end keeps the index of each remaining layer
                            // unchanged while the loop runs.
                            for (var i = design.FrameLayers.Count - 1; i >= idx; i--)
                            {
                                design.FrameLayers.RemoveAt(i);
                            }
                            design.OnLayersChanged();
                        }
                        else
                        {
                            for (var i = design.FrameLayers.Count; i < idx; i++)
                            {
                                // Each new layer is built with the index it will occupy.
                                design.FrameLayers.Add(new FrameLayer(i));
                            }
                            design.OnLayersChanged();
                        }
					}
					break;
				// Mirrors the Frame case, but restoring a mat product also sets the layer color
				// from the cached RGB value and loads its texture.
				case UndoDesignChangeType.Mat :
					if (undoDesignChange.Value2 != -1.0F)
					{
						int idx = Framework.ToInt(undoDesignChange.Value1);
						string sku = undoDesignChange.Value3;
						int ptr = ProductGlobals.Mats.GetCacheIdxBySKU(sku);
						if (ptr != -1)
						{
							ProductCacheItem cached = ProductGlobals.Mats.Cache[ptr] as ProductCacheItem;
							((MatLayer)design.MatLayers[idx]).LayerColor = cached.RGB.Value;
							design.MatLayers[idx].ProductID = cached.ID;
							// The texture comes from the full product record, fetched by the
							// cached item's ID.
							TProductRec pr = ProductGlobals.GetProduct((cached as DBCacheItem).ID);
							design.MatLayers[idx].Texture =
								RenderUtil.GetProductTexture(pr);
						}
						else
						{
							if (design.MatLayers.Count > idx)
							{
								// The slot can hold a FrameLayer, so it is replaced before the
								// cast to MatLayer below.
								if (design.MatLayers[idx] is FrameLayer)
								{
									// Occurs for the case where the undo caused the software
									// to go from floating mat to non-floating mat.  In this
									// case, then you need to convert the frame layer to a mat
									// layer.
									design.MatLayers[idx] = new MatLayer(idx);
								}
								MatLayer layerToUpdate = (MatLayer)design.MatLayers[idx];
								// Resets the color to the default mat color, shifted by -22 per
								// layer index. Index 0 passes 0 and keeps the default, while index
								// 2 passes -44.
								layerToUpdate.LayerColor = ColorUtil.Lighten(ThemeSupport.DefaultMatColor, -22 * idx);
								layerToUpdate.ProductID = null;
								layerToUpdate.Texture = null;
							}
						}
						design.OnLayersChanged();
					}
					else
					{
						// Remove Layers Greater than value1 index
						int idx = Framework.ToInt(undoDesignChange.Value1);
						// Same count logic as the Frame case, applied to mat layers.
						if (idx < design.MatLayers.Count)
						{
							for (var i = design.MatLayers.Count - 1; i >= idx; i--)
							{
								design.MatLayers.RemoveAt(i);
							}
							design.OnLayersChanged();
						}
						else
						{
							for (var i = design.MatLayers.Count; i < idx; i++)
							{
								design.MatLayers.Add(new MatLayer(i));
							}
							design.OnLayersChanged();
						}
					}
					break;
				// Value1 is read as a boolean. DoUpdateMatLayers rebuilds the mats for the new
				// setting.
				case UndoDesignChangeType.FloatLayer :
					design.HasFloatLayer = Framework.ToBoolean(undoDesignChange.Value1);
					// Repaint mat
					design.DoUpdateMatLayers();
					break;
				case UndoDesignChangeType.CutOutside :
					design.CutOutside = Framework.ToBoolean(undoDesignChange.Value1);
					// Repaint mat
					design.DoUpdateMatLayers();
					break;
				// Notes is the only change that uses the text in Value3 as the value itself.
				case UndoDesignChangeType.Notes :
					design.Notes = undoDesignChange.Value3;
					break;
			}
			
			// Runs once per undone change, whatever its type.
			UpdateViewer();
			RefreshMatLayers();
			OnDesignPropertiesChanged();
		}

		/// <summary>
		/// Undoes a delete by re-adding each element at its recorded position. If Indices is
		/// shorter than Elements, the remaining elements get -1.
		/// </summary>
		private void UndoDeleteElement(UndoElements undoElements)
		{
			int i = 0;
			foreach (BaseElement el in undoElements.Elements)
			{
				this.AddElement(el, (i < undoElements.Indices.Count) ? undoElements.Indices[i] : -1);
				i++;
			}
			// Attachments are restored after all elements are back, because they look elements up
			// by index and ID.
			RestoreVGrooveAttachments(undoElements.Attachments);
			// Listeners get one notification for the whole list.
			this.OnDesignElementAdded(undoElements.Elements);
		}
		/// <summary>
		/// Reapplies each element's stored state, then recomputes mat layers once for the batch.
		/// </summary>
		private void UndoChangeElement(UndoElements undoElements)
		{
			foreach (BaseElement el in undoElements.Elements)
			{
				DesignElementUpdateFromUndo(el);
			}
			this.design.DoUpdateMatLayers();
            OnDesignElementChanged();
		}

		/// <summary>
		/// Undoing an add removes every element in the record and raises a single removal
		/// notification.
		/// </summary>
		private void UndoAddElement(UndoElements undoElements)
		{
            foreach (BaseElement el in undoElements.Elements)
            {
                RemoveElement(el);
            }
            this.OnDesignElementRemoved(undoElements.Elements);
		}

		/// <summary>
		/// Restores a saved selection. It clears the current one, restores the focused layer style,
		/// then reselects sprites by their Guid.
		/// </summary>
		private void UndoSelection(UndoSelection undoSelection)
		{
			// The stored style is cast back to ControlLayerStyle, so it must hold one of that
			// enum's values.
			ControlLayerStyle selStyle = (ControlLayerStyle)undoSelection.SelectionStyle;
			this.ClearSelections();
			// This is necessary because ClearSelections might cause a non-selection focus
			this.FocusedControlStyle = selStyle;
			// With no focused control nothing is reselected, but the view is still repainted.
			if (controlLayers.FocusedControl != null)
			{
				foreach (Guid id in undoSelection.SelectedElementIDs)
				{
					BaseSprite sprite = designSprites.SpriteByIndex(id);
					// IDs whose sprite no longer exists are skipped.
					if (sprite != null)
					{
						this.controlLayers.FocusedControl.SelectSprite(sprite, true);
					}
				}
			}
			Invalidate();
		}
		#endregion  end - Undo/redo

		#region Element and Design restoration
		/// <summary>
		/// Reconnects V-groove openings to the elements they were attached to. Each key is the
		/// element index of an opening, and each value is the Guid of its target. Keys outside the
		/// element list, or pointing at anything other than a V-groove template, are skipped.
		/// </summary>
		private void RestoreVGrooveAttachments(SortedDictionary<int, Guid> attachments)
		{
			int temp = -1;
			TemplateOpening t;
			foreach (int idx in attachments.Keys)
			{
				if (idx >= 0 && idx <= design.Elements.Count - 1)
				{
					t = design.Elements[idx] as TemplateOpening;
					if (t != null && t.Style == TemplateStyle.VGroove)
					{
						// The target is found by comparing each element's Index property with the
						// stored Guid.
						temp = design.Elements.FindIndex(delegate(MatElement e) { return e.Index == attachments[idx]; });
						// The first extended parameter holds the target's list position plus 2.
						// For example, a target at position 3 stores 5.
						t.ExtendedParams[0][0] = temp + 2;
						t.AttachedTo = design.Elements[temp] as OpeningElement;
					}
				}
			}
		}
		#endregion  end - Element and Design restoration

		/// <summary>
		/// Raises ObjectHover only when a handler is attached.
		/// </summary>
		protected void OnObjectHover(string description)
		{
			if (ObjectHover != null)
			{
				ObjectHover(this, new ObjectHoverEventArgs(description));
			}
		}

		/// <summary>
		/// Builds the hover text for a point. Empty space on a border handle lists the four border
		/// sizes, and other empty space shows the outside width and height. Sizes are formatted by
		/// CoreGlobals.SizeValueToString.
		/// </summary>
		public string GetObjectDescription(Point location)
		{
			BaseSprite hitObject = this.ObjectAtPos(location);
			if (hitObject == null)
			{
				if (borderControl.HitTest(location) != HandleLocation.None)
				{
					return Torriro.Common.Core.Localization.GetLocaleString(1012) + "  " + 
							Torriro.Common.Core.Localization.GetLocaleString(509) + ": " + CoreGlobals.SizeValueToString(design.Borders.Left) + "  " +
							Torriro.Common.Core.Localization.GetLocaleString(516) + ": " + CoreGlobals.SizeValueToString(design.Borders.Right) + "  " +
							Torriro.Common.Core.Localization.GetLocaleString(523) + ": " + CoreGlobals.SizeValueToString(design.Borders.Top) + "  " +
							Torriro.Common.Core.Localization.GetLocaleString(534) + ": " +CoreGlobals.SizeValueToString(design.Borders.Bottom);
				}
				else
				{
					return Torriro.Common.Core.Localization.GetLocaleString(542) + "  " + 
							Torriro.Common.Core.Localization.GetLocaleString(1154) + ": " + CoreGlobals.SizeValueToString(design.OutsideWidth) + "  " +
							Torriro.Common.Core.Localization.GetLocaleString(1051) + ": " + CoreGlobals.SizeValueToString(design.OutsideHeight);
				}
			}
			else
			{
				String description = String.Empty;
				float x = 0f, y = 0f, width = 0f, height = 0f;
				float angle;

				// Openings are labeled by template ID, then by style, then by opening type, and
				// are followed by position, size and any rotation.
				if (hitObject is OpeningSprite)
				{
					OpeningSprite openingSprite = hitObject as OpeningSprite;
					if (openingSprite.Opening is TemplateOpening)
					{
						description = Torriro.Common.Core.Localization.GetLocaleString(1137);
						TemplateOpening opening = openingSprite.Opening as TemplateOpening;
						// The ID checks come before the style check, so a template with one of
						// these IDs keeps its ID label even if it is a V-groove.
						if (opening.ID == WizTemplates.IDToGuid(106) ||
							 opening.ID == WizTemplates.IDToGuid(107))
						{
							description = Torriro.Common.Core.Localization.GetLocaleString(1075);
						}
						else if (opening.ID == WizTemplates.IDToGuid(108))
						{
							description = Torriro.Common.Core.Localization.GetLocaleString(1416);
						}
						else if (opening.ID == WizTemplates.IDToGuid(111))
						{
							description = Torriro.Common.Core.Localization.GetLocaleString(1104);
						}
						else if (opening.Style == TemplateStyle.VGroove)
						{
							description = Torriro.Common.Core.Localization.GetLocaleString(1150);
							// The fifth extended parameter holds the bevel cut type. VD, VD_FC and
							// any unlisted value keep the general V-groove label.
							switch ((CutAsBevel)(int)opening.ExtendedParams[0][4])
							{
								case CutAsBevel.VD:
								case CutAsBevel.VD_FC:
									break;
								case CutAsBevel.VG:
								case CutAsBevel.VG_FC:
									description = Torriro.Common.Core.Localization.GetLocaleString(17334);
									break;
								case CutAsBevel.VG35:
									description = Torriro.Common.Core.Localization.GetLocaleString(22057);
									break;
								case CutAsBevel.DCutLeft:
								case CutAsBevel.DCutRight:
								case CutAsBevel.KeilCutLeft:
									description = Torriro.Common.Core.Localization.GetLocaleString(1750);
									break;
								case CutAsBevel.ChannelCutLeft:
									description = Torriro.Common.Core.Localization.GetLocaleString(1847);
									break;
								default:
									break;
							}
						}
						else
						{
							description = Torriro.Common.Core.Localization.GetLocaleString(1137);
						}
					}
					else if (openingSprite.Opening is LetterMatOpening)
					{
						description = Torriro.Common.Core.Localization.GetLocaleString(1064);
					}
					else if (openingSprite.Opening is TTFOpening)
					{
						description = Torriro.Common.Core.Localization.GetLocaleString(1147);
					}
					else if (openingSprite.Opening is CutArtOpening)
					{
						description = Torriro.Common.Core.Localization.GetLocaleString(1028);
					}
					else if (openingSprite.Opening is GroupedOpening)
					{
						description = Torriro.Common.Core.Localization.GetLocaleString(1511);
					}
					// Opening types not matched above leave the label empty but still report
					// coordinates and size.
					x = openingSprite.Opening.X;
					y = openingSprite.Opening.Y;
					width = openingSprite.Opening.Width;
					height = openingSprite.Opening.Height;

					description = description + "  " +
						Torriro.Common.Core.Localization.GetLocaleString(1155) + ": " + CoreGlobals.SizeValueToString(x) + "  " +
						Torriro.Common.Core.Localization.GetLocaleString(1156) + ": " + CoreGlobals.SizeValueToString(y) + "  " +
						Torriro.Common.Core.Localization.GetLocaleString(1174) + ": " + CoreGlobals.SizeValueToString(width) + "  " +
						Torriro.Common.Core.Localization.GetLocaleString(1175) + ": " + CoreGlobals.SizeValueToString(height);
					// The rotation is negated here and again in the formula, so it is shown as 180
					// × Rotation / π. For example, a rotation of π/2 shows as 90. A zero rotation
					// is left out.
					angle = -openingSprite.Opening.Rotation;
					if (angle != 0.0f)
					{
						description = description + "  " +
							Torriro.Common.Core.Localization.GetLocaleString(1115) + ": " + CoreGlobals.SizeValueToString(Framework.ToFloat(180.0 * -angle / Math.PI));
					}
				}
				else if (hitObject is GuideSprite && this.editMode == ViewerEditMode.Full)
				{
					description = Torriro.Common.Core.Localization.GetLocaleString(1049) + "  ";
					GuideSprite guideSprite = hitObject as GuideSprite;
					if (guideSprite.Direction == GuideDirection.Horizontal)
						description = description + Torriro.Common.Core.Localization.GetLocaleString(1156) + ": " + CoreGlobals.SizeValueToString(guideSprite.Location.Y);
					else
						description = description + Torriro.Common.Core.Localization.GetLocaleString(1155) + ": " + CoreGlobals.SizeValueToString(guideSprite.Location.X);
				}
				else if (hitObject is TapeMeasureSprite && this.editMode == ViewerEditMode.Full)
				{
					description = Torriro.Common.Core.Localization.GetLocaleString(1072) + "  ";
					TapeMeasureSprite tapeSprite = hitObject as TapeMeasureSprite;
					x = tapeSprite.Location1.X;
					y = tapeSprite.Location1.Y;
					// Width and height are signed differences between the two ends. For example,
					// ends at (2,3) and (5,1) give a width of 3 and a height of -2.
					width = tapeSprite.Location2.X - tapeSprite.Location1.X;
					height = tapeSprite.Location2.Y - tapeSprite.Location1.Y;

					description = description + Torriro.Common.Core.Localization.GetLocaleString(1155) + ": " + CoreGlobals.SizeValueToString(x) + "  " + Torriro.Common.Core.Localization.GetLocaleString(1156) + ": " + CoreGlobals.SizeValueToString(y) + "  " +
						Torriro.Common.Core.Localization.GetLocaleString(1154) + ": " + CoreGlobals.SizeValueToString(width) + "  " + Torriro.Common.Core.Localization.GetLocaleString(1051) + ": " + CoreGlobals.SizeValueToString(height);
				}
				else if (hitObject is BordersSprite && this.editMode == ViewerEditMode.Full)
				{
					description = Torriro.Common.Core.Localization.GetLocaleString(1012) + "  ";
					// Uses the sprite's own Borders rather than design.Borders.
					BordersSprite borderSprite = hitObject as BordersSprite;
					float left, top, right, bottom;
					left = borderSprite.Borders.Left;
					top = borderSprite.Borders.Top;
					right = borderSprite.Borders.Right;
					bottom = borderSprite.Borders.Bottom;
					description = description + Torriro.Common.Core.Localization.GetLocaleString(1188) + ": " + CoreGlobals.SizeValueToString(left) + "  " + 
						Torriro.Common.Core.Localization.GetLocaleString(1189) + ": " + CoreGlobals.SizeValueToString(top) + "  " +
						Torriro.Common.Core.Localization.GetLocaleString(1190) + ": " + CoreGlobals.SizeValueToString(right) + "  " + 
						Torriro.Common.Core.Localization.GetLocaleString(1191) + ": " + CoreGlobals.SizeValueToString(bottom);
				}
				else
				{
					description = Torriro.Common.Core.Localization.GetLocaleString(542) + "  " + 
						Torriro.Common.Core.Localization.GetLocaleString(1154) + ": " + CoreGlobals.SizeValueToString(design.OutsideWidth) + "  " +
						Torriro.Common.Core.Localization.GetLocaleString(1051) + ": " + CoreGlobals.SizeValueToString(design.OutsideHeight);
				}
				
				return description;
			}
		}

		#region Selection Naming
		/// <summary>
		/// Stores a new named selection in the design. Only the name is passed to its constructor.
		/// </summary>
		public void NameCurrentSelection(string name)
		{
			NamedSelection ns = new NamedSelection(name);
			design.NamedSelections.Add(ns);
		}

		/// <summary>
		/// The current selection is cleared even when no selection has that name. UpdateSelection
		/// runs only when one is found.
		/// </summary>
		public void RestoreNamedSelection(string name)
		{
			selectionControl.Clear();
			NamedSelection ns = design.NamedSelections.FindSelection(name);
			if (ns != null)
			{
				UpdateSelection();
			}
		}
		#endregion  end - Selection Naming

		/// <summary>
		/// Counts sprites of the kind matching a layer style. Styles other than the three listed
		/// return 0.
		/// </summary>
		public int CountByType(ControlLayerStyle selectionType)
		{
			int retval = 0;
			foreach (BaseSprite item in designSprites)
			{
				switch (selectionType)
				{
					case ControlLayerStyle.Selection:
						if (item is OpeningSprite)
							retval++;
						break;
					case ControlLayerStyle.Guides:
						if (item is GuideSprite)
							retval++;
						break;
					case ControlLayerStyle.TapeMeasures:
						if (item is TapeMeasureSprite)
							retval++;
						break;
				}
			}
			return retval;
		}

		#region Context Menu
		/// <summary>
		/// Passes the chosen function and the click location to ContextMenuItemSelected, if any
		/// handler is attached.
		/// </summary>
		protected void OnContextMenuItemSelected(MenuFunction menuFunction, PointF location)
		{
			if (ContextMenuItemSelected != null)
			{
				ContextMenuItemSelected(this, new MenuFunctionEventArgs(menuFunction, location));
			}
		}
		
		/// <summary>
		/// The hit tests run in priority order, so a point over the selection gets the elements
		/// menu even if a guide or border is also there. A new menu replaces the contextMenu field
		/// on every call.
		/// </summary>
		private void DisplayContextMenu(Point location)
		{
			if (this.selectionControl.HitTest(location) != HandleLocation.None)
			{
				BuildElementsMenu();
			}
			else if (this.guideControl.HitTest(location) != HandleLocation.None)
			{
				BuildGuideMenu();
			}
			else if (this.tapeMeasureControl.HitTest(location) != HandleLocation.None)
			{
				BuildMeasureMenu();
			}
			else if (this.borderControl.HitTest(location) != HandleLocation.None)
			{
				BuildBordersMenu();
			}
			else
			{
				BuildMatMenu();
			}
			
			if (contextMenu != null)
			{
				contextMenu.Show(this, location);
			}
		}
		
		/// <summary>
		/// Shown over empty mat. It has no Opening handler, so its items are not adjusted when it
		/// opens.
		/// </summary>
		private void BuildMatMenu()
		{
			contextMenu = new ContextMenuStrip();
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(1413), MenuFunction.Edit, false);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(5019), MenuFunction.Paste, false);
		}
		
		/// <summary>
		/// Menu for selected elements. Entries with MenuFunction.None serve as separators or
		/// headings.
		/// </summary>
		private void BuildElementsMenu()
		{
			contextMenu = new ContextMenuStrip();
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(1103), MenuFunction.Edit, false);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(1192), MenuFunction.Delete, false);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(1321), MenuFunction.MakeObjectSizeCurrent, false);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(1366), MenuFunction.ChangeTemplate, false);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(22063), MenuFunction.ConvertToCutArt, false);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(1937), MenuFunction.LockSize, false);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(1938), MenuFunction.UnlockSize, false);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(1879), MenuFunction.ExplodeCutArt, false);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(1384), MenuFunction.ExplodeFont, false);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(1997), MenuFunction.SendToBack, false);
			AddMenuItem(contextMenu, @"-", MenuFunction.None, false);

			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(1383), MenuFunction.Group, false);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(1414), MenuFunction.Ungroup, false);
			AddMenuItem(contextMenu, @"-", MenuFunction.None, false);

			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(5017), MenuFunction.Cut, false);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(5018), MenuFunction.Copy, false);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(5019), MenuFunction.Paste, false);
			AddMenuItem(contextMenu, @"-", MenuFunction.None, false);

			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(18639), MenuFunction.Rotate, false);
			AddMenuItem(contextMenu, @"-", MenuFunction.None, false);

			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(1163), MenuFunction.None, false);
			// The guide entries under each heading pass true as the last argument, while the
			// headings pass false.
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(509), MenuFunction.AddVGuideLeft, true);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(1165), MenuFunction.AddVGuideMiddle, true);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(516), MenuFunction.AddVGuideRight, true);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(1164), MenuFunction.None, false);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(535), MenuFunction.AddHGuideTop, true);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(1165), MenuFunction.AddHGuideMiddle, true);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(534), MenuFunction.AddHGuideBottom, true);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(2250), MenuFunction.AddGuideOther, false);

			// ElementsMenuPopup runs each time this menu opens.
			contextMenu.Opening += this.ElementsMenuPopup;
		}
		
		/// <summary>
		/// Menu for guides, with edit, delete, activation and clipboard entries. GuideMenuPopup
		/// runs each time it opens.
		/// </summary>
		private void BuildGuideMenu()
		{
			contextMenu = new ContextMenuStrip();
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(1745), MenuFunction.Edit, false);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(1167), MenuFunction.Delete, false);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(1338), MenuFunction.InactivateGuides, false);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(1339), MenuFunction.ActivateGuides, false);
			AddMenuItem(contextMenu, @"-", MenuFunction.None, false);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(5017), MenuFunction.Cut, false);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(5018), MenuFunction.Copy, false);
			AddMenuItem(contextMenu, Torriro.Common.Core.Localization.GetLocaleString(5019), MenuFunction.Paste, false);
			contextMenu.Opening += this.GuideMenuPopup;
		}
		#endregion end - Context Menu
		#endregion  end - Methods
	}
}
