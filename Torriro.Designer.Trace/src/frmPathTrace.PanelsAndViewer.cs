/*
 * Manages the trace form's side panels and responds to the trace viewer's events. Each navigation
 * tab maps to a TracePanel value. ChangeState loads that panel into pnlMain and sets the viewer's
 * TraceMode to match. ChangeProperty nests a properties panel, chosen from the viewer's current
 * selection, inside the Trace and Draw panel. Panels are kept in panelCache and propPanelCache
 * after first use and refreshed on later visits. Viewer events refresh counts, layer labels, the
 * zoom view and the unsaved mark, and the remaining handlers cover zoom, undo, pasting paths and
 * sending the design to cut preview.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;
using Torriro.CutEngine.Business;
using Torriro.Designer.Business;
using Torriro.Designer.CutPreview;
using Torriro.Designer.Trace.Panels;

namespace Torriro.Designer.Trace
{
	public partial class frmPathTrace : frmWizBaseForm
	{
		/// <summary>
		/// Shows the mode banner when a forced UI mode is set and moves the nav buttons and both
		/// side panels down 34 pixels to make room. With a mode, buttons sit at 68 and panels start
		/// at 73 with height Height - 103. Without one, the values are 34, 39 and Height - 69. The
		/// height offset grows by the same 34, so the panel bottoms stay at Height - 30 either way.
		/// </summary>
		private void ShowModePanel()
		{
			bool modeShown = this.currentUIMode != frmPathTrace.TraceForceMode.None;
			this.pnlMode.Visible = modeShown;
			this.btnNav1.Top = (this.btnNav2.Top = (this.btnNav3.Top = (this.btnNav4.Top = (this.btnNav5.Top = modeShown ? 68 : 34))));
			this.pnlMain.SetBounds(this.pnlMain.Left, modeShown ? 73 : 39, this.pnlMain.Width, base.Height - (modeShown ? 103 : 69));
			this.pnlOptions.SetBounds(this.pnlOptions.Left, modeShown ? 73 : 39, this.pnlOptions.Width, base.Height - (modeShown ? 103 : 69));
			// The back-to-designer button appears only in cut-art mode, and only when the form was
			// opened from the designer.
			this.btnBackToDesigner.Visible = (this.currentUIMode == frmPathTrace.TraceForceMode.CutArt && this.fromDesigner);
			// None sets no text here, but the banner is hidden in that case.
			switch (this.currentUIMode)
			{
			case frmPathTrace.TraceForceMode.CutArt:
				this.lblMode.Text = Localization.GetLocaleString(22221);
				this.lblModeDetails.Text = (this.fromDesigner ? Localization.GetLocaleString(22222) : Localization.GetLocaleString(22223));
				break;
			case frmPathTrace.TraceForceMode.LetterMat:
				this.lblMode.Text = Localization.GetLocaleString(22219);
				this.lblModeDetails.Text = Localization.GetLocaleString(22224);
				break;
			case frmPathTrace.TraceForceMode.SideOrnament:
			// Side and corner ornament modes share one pair of texts.
			case frmPathTrace.TraceForceMode.CornerOrnament:
				this.lblMode.Text = Localization.GetLocaleString(22220);
				this.lblModeDetails.Text = Localization.GetLocaleString(22225);
				break;
			}
			// The details label is placed 12 pixels right of the mode label, after both texts are
			// set.
			this.lblModeDetails.Left = this.lblMode.Right + 12;
		}

		/// <summary>
		/// Copies the saved defaults into the viewer first, then mirrors the viewer's values into
		/// the menu check marks, so the menu shows what the viewer holds.
		/// </summary>
		private void SetMenuFlags()
		{
			this.traceViewer.ContinuousDrawing = DesignerGlobals.Defaults.TraceContinuousDrawing;
			this.traceViewer.AutoAlignCircuits = DesignerGlobals.Defaults.TraceAutoAlignCircuits;
			this.traceViewer.ShowControlPoints = DesignerGlobals.Defaults.TraceShowControlPoints;
			this.traceViewer.ShowStartPoints = DesignerGlobals.Defaults.TraceShowStartPoints;
			this.traceViewer.ShowCutOrder = DesignerGlobals.Defaults.TraceShowCutOrderNumbers;
			this.traceViewer.ShowRulers = DesignerGlobals.Defaults.TraceShowRulers;
			this.continuousDrawingToolStripMenuItem.Checked = this.traceViewer.ContinuousDrawing;
			this.autoAlignCircuitsToolStripMenuItem.Checked = this.traceViewer.AutoAlignCircuits;
			this.showControlPointsToolStripMenuItem.Checked = this.traceViewer.ShowControlPoints;
			this.showCutOrderNumbersToolStripMenuItem.Checked = this.traceViewer.ShowCutOrder;
			this.showStartPointsToolStripMenuItem.Checked = this.traceViewer.ShowStartPoints;
			this.showRulersToolStripMenuItem.Checked = this.traceViewer.ShowRulers;
		}

		/// <summary>
		/// Reverse of SetMenuFlags: writes the viewer's current toggles to the shared defaults and
		/// persists the designer settings.
		/// </summary>
		private void SaveMenuFlags()
		{
			DesignerGlobals.Defaults.TraceContinuousDrawing = this.traceViewer.ContinuousDrawing;
			DesignerGlobals.Defaults.TraceAutoAlignCircuits = this.traceViewer.AutoAlignCircuits;
			DesignerGlobals.Defaults.TraceShowControlPoints = this.traceViewer.ShowControlPoints;
			DesignerGlobals.Defaults.TraceShowStartPoints = this.traceViewer.ShowStartPoints;
			DesignerGlobals.Defaults.TraceShowCutOrderNumbers = this.traceViewer.ShowCutOrder;
			DesignerGlobals.Defaults.TraceShowRulers = this.traceViewer.ShowRulers;
			DesignerGlobals.Defaults.SaveDesignerSettings();
		}

		private void UpdateObjectCount()
		{
			// The viewer's circuit total followed by a localized word.
			this.lblNumObjects.Text = this.traceViewer.TotalCircuits.ToString() + " " + Localization.GetLocaleString(1701);
		}

		/// <summary>
		/// Loads before updating navigation, because UpdateNavigationFromPanel reads loadedPanel
		/// (cast to ucTraceAndDraw for Trace and Draw). currentPanel changes last so LoadPanel can
		/// compare against the old value. Passing the panel already shown only refreshes it.
		/// </summary>
		private void ChangeState(TracePanel newPanel)
		{
			this.LoadPanel(newPanel, this.currentPanel);
			this.UpdateNavigationFromPanel(newPanel);
			this.currentPanel = newPanel;
		}

		/// <summary>
		/// Letter-mat is a main panel rather than a properties panel, so it goes through
		/// ChangeState and leaves currentPropPanel untouched. Every other value is nested inside
		/// Trace and Draw.
		/// </summary>
		private void ChangeProperty(TracePanel newPropPanel)
		{
			if (newPropPanel != TracePanel.LetterMat)
			{
				this.LoadPropertiesPanel(newPropPanel, this.currentPropPanel);
				this.currentPropPanel = newPropPanel;
				return;
			}
			this.ChangeState(newPropPanel);
		}

		/// <summary>
		/// Sets the viewer's TraceMode and presses the nav tab that belongs to the panel just
		/// loaded.
		/// </summary>
		private void UpdateNavigationFromPanel(TracePanel editorPanel)
		{
			switch (editorPanel)
			{
			case TracePanel.TraceAndDraw:
				// Temporary and DrawTemporary modes are kept. Otherwise the mode is read from the
				// Trace and Draw panel, which must already be loadedPanel.
				if (this.traceViewer.TraceMode != TraceMode.Temporary && this.traceViewer.TraceMode != TraceMode.DrawTemporary)
				{
					this.traceViewer.TraceMode = ((ucTraceAndDraw)this.loadedPanel).GetTraceMode();
				}
				this.btnNav1.TabDown = true;
				return;
			case TracePanel.SetBevels:
				this.traceViewer.TraceMode = TraceMode.SetBevel;
				this.btnNav2.TabDown = true;
				return;
			case TracePanel.OrderCuts:
				// SnapOrder counts as an order-cuts mode and is kept; any other mode becomes
				// OrderCuts.
				this.traceViewer.TraceMode = ((this.traceViewer.TraceMode == TraceMode.SnapOrder) ? TraceMode.SnapOrder : TraceMode.OrderCuts);
				this.btnNav3.TabDown = true;
				return;
			// Property panels live inside Trace and Draw, so they all use Design mode under tab 1.
			case TracePanel.PropertiesDesign:
			case TracePanel.PropertiesLine:
			case TracePanel.PropertiesArc:
			case TracePanel.PropertiesSpline:
			case TracePanel.PropertiesEllipse:
			case TracePanel.PropertiesFragment:
			case TracePanel.PropertiesCircuit:
			case TracePanel.PropertiesGroup:
			case TracePanel.PropertiesTapeMeasure:
			case TracePanel.PropertiesGuide:
				this.traceViewer.TraceMode = TraceMode.Design;
				this.btnNav1.TabDown = true;
				return;
			case TracePanel.Vectorize:
				this.traceViewer.TraceMode = TraceMode.Vectorize;
				this.btnNav4.TabDown = true;
				return;
			case TracePanel.LetterMat:
				this.traceViewer.TraceMode = TraceMode.LetterMat;
				// Letter-mat also forces the letter-mat UI mode.
				this.SetUIMode(frmPathTrace.TraceForceMode.LetterMat);
				this.btnNav5.TabDown = true;
				return;
			case TracePanel.Ornament:
				// Ornament sets its mode but presses no tab.
				this.traceViewer.TraceMode = TraceMode.FragOrnament;
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// Swaps the main panel in pnlMain. Asking for the panel already shown only refreshes it.
		/// Otherwise the old panel is hidden but kept. The new one is taken from panelCache and
		/// refreshed, or on first use is created, initialised and cached.
		/// </summary>
		private void LoadPanel(TracePanel editorPanel, TracePanel previousPanel)
		{
			if (this.loadedPanel != null)
			{
				if (previousPanel == editorPanel)
				{
					this.loadedPanel.UpdatePanel();
					return;
				}
				this.loadedPanel.Hide();
				this.loadedPanel = null;
			}
			if (this.panelCache.ContainsKey(editorPanel))
			{
				this.loadedPanel = this.panelCache[editorPanel];
				this.loadedPanel.UpdatePanel();
			}
			else
			{
				this.loadedPanel = this.CreateNewPanel(editorPanel);
				this.loadedPanel.InitPanel();
				this.panelCache.Add(editorPanel, this.loadedPanel);
			}
			if (this.loadedPanel == null)
			{
				return;
			}
			// Window redraw is locked while the panel is shown, reparented and resized, and is
			// released at the end so the swap paints once.
			Win32Api.LockWindowUpdate(base.Handle);
			this.loadedPanel.Show();
			this.loadedPanel.Parent = this.pnlMain;
			// Panels that show layers leave room for pnlLayers. With pnlMain 600 high and
			// pnlLayers 200, the panel starts at 18 and is 378 high. Without layers it starts at
			// 19 and is 578 high.
			if (this.loadedPanel.ShowLayers)
			{
				this.loadedPanel.SetBounds(0, 18, 192, this.pnlMain.Height - this.pnlLayers.Height - 22);
			}
			else
			{
				this.loadedPanel.SetBounds(0, 19, 192, this.pnlMain.Height - 22);
			}
			this.loadedPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
			// The layer panel, its add and remove buttons and the gap all follow the loaded
			// panel's ShowLayers.
			this.pnlLayers.Visible = this.loadedPanel.ShowLayers;
			this.btnAddLayer.Visible = this.loadedPanel.ShowLayers;
			this.btnRemoveLayer.Visible = this.loadedPanel.ShowLayers;
			this.pnlGap.Visible = this.loadedPanel.ShowLayers;
			// Layer highlights and visibility are refreshed only while the layer panel is shown.
			if (this.pnlLayers.Visible)
			{
				this.HighlightCurrentLayer();
				this.SetLayersVisible();
			}
			Win32Api.LockWindowUpdate(IntPtr.Zero);
		}

		/// <summary>
		/// Same cache-and-reuse scheme as LoadPanel, using propPanelCache. Does nothing unless
		/// Trace and Draw is the current main panel, because the properties panel is parented
		/// inside that panel.
		/// </summary>
		private void LoadPropertiesPanel(TracePanel newPropPanel, TracePanel prevPropPanel)
		{
			if (this.currentPanel != TracePanel.TraceAndDraw)
			{
				return;
			}
			if (this.loadedPropPanel != null)
			{
				if (prevPropPanel == newPropPanel)
				{
					this.loadedPropPanel.UpdatePanel();
					return;
				}
				this.loadedPropPanel.Hide();
				this.loadedPropPanel = null;
			}
			if (this.propPanelCache.ContainsKey(newPropPanel))
			{
				this.loadedPropPanel = this.propPanelCache[newPropPanel];
				this.loadedPropPanel.UpdatePanel();
			}
			else
			{
				this.loadedPropPanel = this.CreateNewPanel(newPropPanel);
				this.loadedPropPanel.InitPanel();
				this.propPanelCache.Add(newPropPanel, this.loadedPropPanel);
			}
			if (this.loadedPropPanel == null)
			{
				return;
			}
			// The properties panel fills the Trace and Draw panel below its gbDiv divider. With
			// the divider bottom at 250 and the host 700 high, it gets y 250 and height 450.
			int bottom = ((ucTraceAndDraw)this.loadedPanel).gbDiv.Bottom;
			Win32Api.LockWindowUpdate(base.Handle);
			this.loadedPropPanel.Show();
			// Its parent is the Trace and Draw panel, not pnlMain, so it is hidden whenever that
			// panel is.
			this.loadedPropPanel.Parent = this.loadedPanel;
			this.loadedPropPanel.SetBounds(0, bottom, 192, this.loadedPanel.Height - bottom);
			this.loadedPropPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
			Win32Api.LockWindowUpdate(IntPtr.Zero);
		}

		/// <summary>
		/// Builds a new panel of the matching type, bound to the shared traceViewer. A value with
		/// no case yields null. Callers cache the result, so each kind is normally built once.
		/// </summary>
		private ucTracePropertiesBase CreateNewPanel(TracePanel newPanel)
		{
			ucTracePropertiesBase result = null;
			switch (newPanel)
			{
			case TracePanel.TraceAndDraw:
				result = new ucTraceAndDraw(this.traceViewer);
				break;
			case TracePanel.SetBevels:
				result = new ucSetBevels(this.traceViewer);
				break;
			case TracePanel.OrderCuts:
				result = new ucOrderCuts(this.traceViewer);
				break;
			case TracePanel.PropertiesDesign:
				result = new ucTracePropertiesDesign(this.traceViewer);
				break;
			case TracePanel.PropertiesLine:
				result = new ucTracePropertiesLine(this.traceViewer);
				break;
			case TracePanel.PropertiesArc:
				result = new ucTracePropertiesArc(this.traceViewer);
				break;
			case TracePanel.PropertiesEllipse:
				result = new ucTracePropertiesEllipse(this.traceViewer);
				break;
			case TracePanel.PropertiesSpline:
				result = new ucTracePropertiesSpline(this.traceViewer);
				break;
			case TracePanel.PropertiesFragment:
				result = new ucTracePropertiesFragment(this.traceViewer);
				break;
			case TracePanel.PropertiesCircuit:
				result = new ucTracePropertiesCircuit(this.traceViewer);
				break;
			case TracePanel.PropertiesGroup:
				result = new ucTracePropertiesGroup(this.traceViewer);
				break;
			case TracePanel.PropertiesTapeMeasure:
				result = new ucTracePropertiesTapeMeasure(this.traceViewer);
				break;
			case TracePanel.PropertiesGuide:
				result = new ucTracePropertiesGuide(this.traceViewer);
				break;
			case TracePanel.LetterMat:
				result = new ucTraceLetterMat(this.traceViewer);
				break;
			case TracePanel.Vectorize:
				result = new ucVectorize(this.traceViewer);
				break;
			case TracePanel.Ornament:
				result = new ucTracePropertiesOrnament(this.traceViewer);
				break;
			}
			return result;
		}

		/// <summary>
		/// Checks tabs 1 to 5 in order and returns the first one pressed. With none pressed it
		/// falls back to Trace and Draw.
		/// </summary>
		private TracePanel TracePanelFromNavigation()
		{
			TracePanel result = TracePanel.TraceAndDraw;
			if (this.btnNav1.TabDown)
			{
				result = TracePanel.TraceAndDraw;
			}
			else if (this.btnNav2.TabDown)
			{
				result = TracePanel.SetBevels;
			}
			else if (this.btnNav3.TabDown)
			{
				result = TracePanel.OrderCuts;
			}
			else if (this.btnNav4.TabDown)
			{
				result = TracePanel.Vectorize;
			}
			else if (this.btnNav5.TabDown)
			{
				result = TracePanel.LetterMat;
			}
			return result;
		}

		/// <summary>
		/// Chooses the properties panel for the viewer's selection. Lines need further checks, and
		/// any unlisted selection value gets the design properties panel.
		/// </summary>
		private TracePanel GetProperitesPanel()
		{
			switch (this.traceViewer.SelectedObject)
			{
			case SelectedObject.Line:
				return this.GetLinePropertyPanel();
			case SelectedObject.Arc:
				return TracePanel.PropertiesArc;
			case SelectedObject.Ellipse:
				return TracePanel.PropertiesEllipse;
			case SelectedObject.Spline:
				return TracePanel.PropertiesSpline;
			case SelectedObject.Fragment:
				return TracePanel.PropertiesFragment;
			case SelectedObject.Circuit:
				return TracePanel.PropertiesCircuit;
			case SelectedObject.Group:
				return TracePanel.PropertiesGroup;
			case SelectedObject.TapeMeasure:
				return TracePanel.PropertiesTapeMeasure;
			case SelectedObject.Guide:
				return TracePanel.PropertiesGuide;
			default:
				return TracePanel.PropertiesDesign;
			}
		}

		/// <summary>
		/// Maps the viewer's TraceMode back to a main panel. NewDesign and Design both give Trace
		/// and Draw, SnapOrder gives Order Cuts, and unlisted modes default to Trace and Draw.
		/// </summary>
		private TracePanel TracePanelFromViewerMode()
		{
			switch (this.traceViewer.TraceMode)
			{
			case TraceMode.NewDesign:
			case TraceMode.Design:
				return TracePanel.TraceAndDraw;
			case TraceMode.SetBevel:
				return TracePanel.SetBevels;
			case TraceMode.OrderCuts:
			case TraceMode.SnapOrder:
				return TracePanel.OrderCuts;
			case TraceMode.LetterMat:
				return TracePanel.LetterMat;
			case TraceMode.Vectorize:
				return TracePanel.Vectorize;
			case TraceMode.FragOrnament:
				return TracePanel.Ornament;
			default:
				return TracePanel.TraceAndDraw;
			}
		}

		/// <summary>
		/// Only a single selected temporary line circuit can open a mode panel. A vertical one
		/// opens Ornament in side or corner ornament mode. A horizontal one opens LetterMat in
		/// letter-mat mode, or Ornament in corner ornament mode. Every other case, including
		/// non-temporary lines, gets the line panel.
		/// </summary>
		private TracePanel GetLinePropertyPanel()
		{
			if (this.traceViewer.SelectedCircuits.Count == 1 && this.traceViewer.SelectedCircuits[0].ElementType == TraceElementType.Circuit && this.traceViewer.IsSingleLineSelected())
			{
				TraceCircuit traceCircuit = this.traceViewer.SelectedCircuits[0] as TraceCircuit;
				if (traceCircuit.Temporary)
				{
					if (traceCircuit.IsVerticalLine())
					{
						if (this.currentUIMode == frmPathTrace.TraceForceMode.SideOrnament || this.currentUIMode == frmPathTrace.TraceForceMode.CornerOrnament)
						{
							return TracePanel.Ornament;
						}
					}
					else if (traceCircuit.IsHorizontalLine())
					{
						if (this.currentUIMode == frmPathTrace.TraceForceMode.LetterMat)
						{
							return TracePanel.LetterMat;
						}
						if (this.currentUIMode == frmPathTrace.TraceForceMode.CornerOrnament)
						{
							return TracePanel.Ornament;
						}
					}
				}
			}
			return TracePanel.PropertiesLine;
		}

		/// <summary>
		/// Order matters here. The Trace and Draw panel is loaded first, then the path is read in
		/// inches and the viewer is set to Design mode with the given size. Only after that are the
		/// panel and size fields refreshed.
		/// </summary>
		public void SetPath(string path, SizeF designSize)
		{
			this.ChangeState(TracePanel.TraceAndDraw);
			this.traceViewer.SetPath(path, UnitOfMeasure.Inches.guid, false, true, false, false);
			this.traceViewer.TraceMode = TraceMode.Design;
			this.traceViewer.DesignSize = designSize;
			this.loadedPanel.UpdatePanel();
			this.UpdateDesignSizeFields();
			// DynamicOutsides is set to true and then, if it was false, set back. The value ends
			// as it began, while its setter still runs once with true.
			bool dynamicOutsides = this.traceViewer.DynamicOutsides;
			this.traceViewer.DynamicOutsides = true;
			if (!dynamicOutsides)
			{
				this.traceViewer.DynamicOutsides = false;
			}
			// Every layer is made visible after loading.
			this.traceViewer.VisibleLayers = this.traceViewer.TotalLayers;
			this.SetLayersVisible();
		}

		private void SetCurrentFile(string fileName)
		{
			this.currentFileName = fileName;
			// The label shows only the file name, while the tooltip carries the full path.
			this.lblDesignName.Text = Path.GetFileName(this.currentFileName);
			this.toolTip1.SetToolTip(this.lblDesignName, this.currentFileName);
		}

		/// <summary>
		/// Keeps a leading asterisk on the design name in step with the viewer's NeedSave flag. It
		/// is added once while changes are pending and stripped when they are not. Stripping it
		/// also records NotSaved in the log details.
		/// </summary>
		private void SetNeedsSave()
		{
			if (this.traceViewer.NeedSave && !this.lblDesignName.Text.StartsWith("*"))
			{
				this.lblDesignName.Text = "*" + this.lblDesignName.Text;
				return;
			}
			if (!this.traceViewer.NeedSave && this.lblDesignName.Text.StartsWith("*"))
			{
				this.lblDesignName.Text = this.lblDesignName.Text.Substring(1);
				logDetails.Result = TraceResult.NotSaved;
			}
		}

		/// <summary>
		/// Pastes path data from clipboard text that contains a marker string; other text is
		/// ignored. Splitting on angle brackets turns tag names and contents into neighbouring
		/// elements, and each element preceded by "Path" is taken as a path string.
		/// </summary>
		public void PasteCorelDrawClipboard(PointF location)
		{
			if (!Clipboard.ContainsText())
			{
				return;
			}
			string text = Clipboard.GetText();
			if (text.Contains("TorriroDavinciData"))
			{
				Circuits circuits = new Circuits();
				// These shifted coordinates are applied both to every parsed circuit and to
				// rewritten start points.
				float compensatedX = location.X - 2f;
				float compensatedY = location.Y - 1.4f;
				string[] clipboardElements = text.Split(new char[]
				{
					'<',
					'>'
				});
				// Keeps elements that are neither first nor last and whose preceding element is
				// "Path". IndexOf finds the first occurrence, so a repeated string is judged by
				// its first position.
				string[] paths = Array.FindAll<string>(clipboardElements, (str) => Array.IndexOf<string>(clipboardElements, str) != 0 && Array.IndexOf<string>(clipboardElements, str) != clipboardElements.Length - 1 && clipboardElements[Array.IndexOf<string>(clipboardElements, str)-1]=="Path");
				float num = 0f;
				float num2 = 0f;
				string pastedPath = null;
                string pathText = null;
				foreach (string path in paths)
				{
					// Reads elements 8 and 4 places before each path, so each path needs at least
					// 8 elements ahead of it or the index is out of range.
					string str = clipboardElements[Array.IndexOf(clipboardElements, path) - 8];
					string str2 = clipboardElements[Array.IndexOf(clipboardElements, path) - 4];
					num = (num < Framework.ToFloat(str)) ? Framework.ToFloat(str) : num;
					num2 = ((num2 < Framework.ToFloat(str)) ? Framework.ToFloat(str2) : num2);
					// Every path is parsed with a unit prefix into the shared circuits list. The
					// loop below pairs paths[j] with circuits.ElementAt(j), so it relies on one
					// circuit per path.
					pathText = "U:1;" + path;
					PathStringUtil.Parse(pathText, circuits, 0, true);
				}
				circuits.ForEach(delegate(Circuit circuit) {
                    circuit.Translate(compensatedX, compensatedY);
					});
				float[] startPoint = new float[2];
				string shiftedStart = null;
				for (int j = 0; j < paths.Length; j++)
				{
					// For paths with "Z:", the x,y numbers after 'F' are read and shifted by the
					// same offsets. They are written as "F0:x,y;" in place of the span from 'F' up
					// to 'Z' in the translated circuit's path. For example, "F0:1,2" with offsets
					// 3 and 4 becomes "F0:4,6;".
					if (paths[j].Contains("Z:"))
					{
						pathText = paths[j];
						// The extract runs from 'F' up to the first ';' after it.
						pathText = pathText.Substring(pathText.IndexOf('F'), pathText.IndexOf(';', pathText.IndexOf('F')) - pathText.IndexOf('F'));
						for (int k = 0; k < 2; k++)
						{
							startPoint[k] = Framework.ToFloat(pathText.Split(new char[]
							{
								':'
							})[1].Split(new char[]
							{
								','
							})[k]);
							startPoint[k] += ((k == 0) ? compensatedX : compensatedY);
						}
						shiftedStart = "F0:" + startPoint[0].ToString() + "," + startPoint[1].ToString() + ";";
						pathText = "*U:1;" + circuits.ElementAt(j).GetPath();
						pastedPath += pathText.Replace(pathText.Substring(pathText.IndexOf('F'), pathText.IndexOf('Z') - pathText.IndexOf('F')), shiftedStart);
					}
					else
					{
						// Other paths are appended as a "*U:1;" piece built from the translated
						// circuit.
						pastedPath = pastedPath + "*U:1;" + circuits.ElementAt(j).GetPath();
					}
				}
				// pastedPath starts as null, so the first appended string is used on its own. If no
				// path was found, null is passed on.
				this.traceViewer.SetPath(pastedPath, location, UnitOfMeasure.Inches.guid, true, false, false, false, false);
				// The zoom view and viewer are redrawn after the pasted paths are loaded.
				this.traceZoomView.UpdateView();
				this.traceViewer.Refresh();
			}
		}

		/// <summary>
		/// Handles layers 1 to 9, each with up to four controls found by name. CurrentLayer is
		/// zero-based, so index 2 matches "lblLayer3", "lblLayerInfo13", "lblLayerInfo23" and
		/// "msLayer3". That layer gets white text and the default cursor, while the others get
		/// black text and a hand cursor. Missing controls are skipped.
		/// </summary>
		private void HighlightCurrentLayer()
		{
			for (int i = 1; i <= 9; i++)
			{
				Label label = this.pnlLayerControls.Controls["lblLayer" + i.ToString()] as Label;
				if (label != null)
				{
					label.ForeColor = ((i == this.traceViewer.CurrentLayer + 1) ? Color.White : Color.Black);
					label.Cursor = ((i == this.traceViewer.CurrentLayer + 1) ? Cursors.Default : Cursors.Hand);
				}
				label = (this.pnlLayerControls.Controls["lblLayerInfo1" + i.ToString()] as Label);
				if (label != null)
				{
					label.ForeColor = ((i == this.traceViewer.CurrentLayer + 1) ? Color.White : Color.Black);
					label.Cursor = ((i == this.traceViewer.CurrentLayer + 1) ? Cursors.Default : Cursors.Hand);
				}
				label = (this.pnlLayerControls.Controls["lblLayerInfo2" + i.ToString()] as Label);
				if (label != null)
				{
					label.ForeColor = ((i == this.traceViewer.CurrentLayer + 1) ? Color.White : Color.Black);
					label.Cursor = ((i == this.traceViewer.CurrentLayer + 1) ? Cursors.Default : Cursors.Hand);
				}
				WizMatSample wizMatSample = this.pnlLayerControls.Controls["msLayer" + i.ToString()] as WizMatSample;
				if (wizMatSample != null)
				{
					wizMatSample.Cursor = ((i == this.traceViewer.CurrentLayer + 1) ? Cursors.Default : Cursors.Hand);
				}
			}
			this.pnlLayerControls.Invalidate();
		}

		private void layerControl_Click(object sender, EventArgs e)
		{
			// The clicked control's Tag holds the 1-based layer number, which is turned into the
			// viewer's zero-based index. The index is set only if it differs, and the highlight is
			// refreshed either way.
			int layerIndex = Framework.ToInt<object>((sender as Control).Tag) - 1;
			if (layerIndex != this.traceViewer.CurrentLayer)
			{
				this.traceViewer.CurrentLayer = layerIndex;
			}
			this.HighlightCurrentLayer();
		}

		private void btnNav_Click(object sender, EventArgs e)
		{
			// Rebuilds state from whichever tab is now pressed, then redraws the viewer and the
			// zoom view.
			this.ChangeState(this.TracePanelFromNavigation());
			this.traceViewer.UpdateViewer(true);
			this.traceZoomView.UpdateView();
		}

		/// <summary>
		/// Zoom-rectangle dragging is enabled only when the zoom view has an editor.
		/// </summary>
		private void btnZoomRect_Click(object sender, EventArgs e)
		{
			if (this.traceZoomView.Editor == null)
			{
				return;
			}
			this.traceViewer.DragMode = DesignEditor.DragSelectionMode.DragZoom;
		}

		private void btnZoomHome_Click(object sender, EventArgs e)
		{
			// Restores box selection, scrolls to the origin and sets the zoom view editor's factor
			// to 1.
			this.traceViewer.DragMode = DesignEditor.DragSelectionMode.DragSelectionBox;
			this.traceViewer.AutoScrollPosition = new Point(0, 0);
			this.traceZoomView.Editor.ZoomFactor = 1f;
			this.traceZoomView.UpdateView();
		}

		/// <summary>
		/// The factor is read from the zoom view's editor but written to traceViewer. It steps up
		/// by 1 with a cap of 500, so 499.5 becomes 500, and at exactly 500 nothing is set.
		/// </summary>
		private void btnZoonIn_MouseDown(object sender, MouseEventArgs e)
		{
			this.traceViewer.DragMode = DesignEditor.DragSelectionMode.DragSelectionBox;
			float zoomFactor = this.traceZoomView.Editor.ZoomFactor;
			if (zoomFactor != 500f)
			{
				this.traceViewer.ZoomFactor = Math.Min(zoomFactor + 1f, 500f);
			}
		}

		private void btnZoonOut_MouseDown(object sender, MouseEventArgs e)
		{
			this.traceViewer.DragMode = DesignEditor.DragSelectionMode.DragSelectionBox;
			float zoomFactor = this.traceZoomView.Editor.ZoomFactor;
			// Steps down by 1 with a floor of 1, so 1.5 becomes 1 and 1 stays 1.
			this.traceViewer.ZoomFactor = Math.Max(zoomFactor - 1f, 1f);
		}

		private void btnSendToCMC_Click(object sender, EventArgs e)
		{
			// If any circuit's tool has the outside non-blinded bevel type, the user must confirm
			// before sending. Missing content licenses stop the send with a message.
			if (this.traceViewer.GetCircuits(false).Find((Circuit c) => CMCTool.BevelTypeFromTool(c.Tool) == BevelType.Outside_Non_Blinded) != null && MessageBox.Show(Localization.GetLocaleString(22197), Localization.GetLocaleString(16562), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			List<int> contentLicenses = this.GetContentLicenses();
			if (this.pathFile.GetMissingLicenses(contentLicenses).Count > 0)
			{
				MessageBox.Show(Localization.GetLocaleString(17006), Localization.GetLocaleString(16562));
				return;
			}
			string text = this.traceViewer.GetPath(false, true, false);
			// The path is split into '*'-separated pieces. A piece with no 'S' or 's' gets an
			// outside path for the design size appended. Each piece is then scaled by the inverse
			// of the current unit's adjustment from inches, has its scales replaced with 1, and is
			// rejoined with a trailing '*'.
			string[] pathPieces = text.Split("*".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < pathPieces.Length; i++)
			{
				if (!pathPieces[i].Contains("S") && !pathPieces[i].Contains("s"))
				{
					pathPieces[i] += PathStringUtil.OutsidePath(this.traceViewer.DesignSize.Width, this.traceViewer.DesignSize.Height, 101);
				}
				pathPieces[i] = PathStringUtil.ScalePathString(pathPieces[i], 1f, 1f / CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);
				pathPieces[i] = PathStringUtil.ReplacePathScales(pathPieces[i], 1f);
				stringBuilder.Append(pathPieces[i] + "*");
			}
			text = stringBuilder.ToString();
			// Outside cutting is switched on for the left zone before the preview opens.
			ControllerGlobals.CMC.LeftZone.State.CutOutside = true;
			// The form hides during the modal preview. The finally block shows it again, unless it
			// was disposed meanwhile.
			base.Hide();
			try
			{
				frmCutPreview frmCutPreview = frmCutPreview.CreateSingleton(AssetFactory.CreateAssetFromPath(text));
				this.logDetails.Result = TraceResult.Cut;
				// The log is sent on a worker task, so the dialog opens without waiting for it.
				// The Cut result is set before the task starts.
				Task.Run(delegate ()
				{
					CloudTools.LiveLogger(CloudTools.EventTypes.UserFlow, 1, this.logDetails.BuildXMLForLog(), CoreGlobals.ApplicationVersionFull);
				});
				frmCutPreview.ShowDialog();
				this.logDetails.LocationOfEntry = "Cut";
			}
			finally
			{
				if (!base.Disposing && !base.IsDisposed)
				{
					base.Show();
				}
			}
		}
		private void btnUndo_MouseDown(object sender, MouseEventArgs e)
		{
			this.traceViewer.Undo();
			// After undo, the panel for the pressed tab is reloaded so it reflects the restored
			// design.
			this.ChangeState(this.TracePanelFromNavigation());
			this.traceZoomView.UpdateView();
		}

		private void btnDeleteElement_Click(object sender, EventArgs e)
		{
			this.traceViewer.DeleteSelectedElements();
		}

		private void traceViewer_MouseMove(object sender, MouseEventArgs e)
		{
			// Shows the cursor's world coordinates in the current unit. The default is three
			// decimals, so 1.23456 shows as 1.235. Two recognised unit GUIDs switch to two or one
			// decimal places with their own suffix.
			PointF worldPoint = this.traceViewer.ScreenToWorld(new PointF(e.X, e.Y));
			MasterType currentUnitOfMeasure = CoreGlobals.CurrentUnitOfMeasure;
			string numberFormat = "N3";
			string unitSuffix = Localization.GetLocaleString(536);
			string guidString = currentUnitOfMeasure.GuidString;
			if (guidString == "a4d820bb-5476-4c56-99c4-9b36f32e0ae8")
			{
				numberFormat = "N2";
				unitSuffix = Localization.GetLocaleString(537);
			}
			else if (guidString == "c07874db-81c8-4489-849c-85ea3a6daf41")
			{
				numberFormat = "N1";
				unitSuffix = Localization.GetLocaleString(538);
			}
			this.lblXPos.Text = worldPoint.X.ToString(numberFormat) + unitSuffix;
			this.lblYPos.Text = worldPoint.Y.ToString(numberFormat) + unitSuffix;
		}

		private void traceViewer_ObjectAdded(object sender, EventArgs e)
		{
			// The properties panel follows the new object only while tab 1 is pressed.
			if (this.btnNav1.TabDown)
			{
				this.ChangeProperty(this.GetProperitesPanel());
			}
			this.UpdateObjectCount();
			this.traceZoomView.UpdateView();
			this.SetNeedsSave();
		}

		private void traceViewer_ObjectChanged(object sender, EventArgs e)
		{
			// A change refreshes everything derived from the design, ending with the unsaved mark.
			if (btnNav1.TabDown)
			{
				ChangeProperty(GetProperitesPanel());
			}
			loadedPanel.UpdatePanel();
			SetLayerInfo();
			UpdateObjectCount();
			UpdateDesignSizeFields();
			UpdateBaseline();
			HighlightCurrentLayer();
			SetLayersVisible();
			traceZoomView.UpdateView();
			SetNeedsSave();
		}

		private void traceViewer_ObjectDeleted(object sender, EventArgs e)
		{
			// Deletion leaves the properties panel as it is.
			UpdateObjectCount();
			SetLayerInfo();
			traceZoomView.UpdateView();
			SetNeedsSave();
		}

		private void traceViewer_ZoomChanged(object sender, EventArgs e)
		{
			traceZoomView.UpdateView();
		}

		private void traceViewer_ObjectHover(object sender, ObjectHoverEventArgs e)
		{
			lblStatus.Text = e.Description;
		}

		private void traceViewer_SelectionChanged(object sender, EventArgs e)
		{

			// The properties panel is swapped only under tab 1, but the main panel is refreshed on
			// every selection change.
			if (btnNav1.TabDown)
			{
				ChangeProperty(GetProperitesPanel());
			}

			loadedPanel.UpdatePanel();
		}
	}
}
