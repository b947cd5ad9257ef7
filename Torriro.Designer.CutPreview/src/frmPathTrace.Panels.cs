/*
 * Handles the left-hand panels, mode header, layer labels, toolbar and viewer events of a form for
 * tracing and editing cut paths. Side panels are built on demand for each TracePanel value and
 * kept in two caches: a main panel placed in pnlMain and a properties panel nested inside that
 * main panel at the bottom. ChangeState keeps three things in step, which are the loaded panel,
 * the pressed navigation button and the viewer's TraceMode. currentPanel is updated only after the
 * new panel is loaded. Other paths turn clipboard text into circuits, add outside paths before
 * handing the design to the cut preview dialog, and copy viewer settings to and from the stored
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using System.Linq;

using Torriro.Common.UI;
using Torriro.Common.Core;
using Torriro.Common.Controls;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Designer.Business;
using Torriro.Common;
using Torriro.Designer.Editor;
using Torriro.CutEngine.Business;
using Torriro.Common.Business;
using Torriro.Common.BusinessUI;

namespace Torriro.Designer.CutPreview
{
    public partial class frmPathTrace : frmWizBaseForm
    {
        #region UI methods

        private void ShowModePanel()
        {
            // When the mode header is visible, everything below it moves down 34 pixels.
            bool makeVisible = currentUIMode != TraceForceMode.None;
            pnlMode.Visible = makeVisible;

            // Readjust nav buttons
            btnNav1.Top = makeVisible ? 68 : 34;
            // With the header shown, the nav buttons sit at 68; without it they sit at 34.
            btnNav2.Top = makeVisible ? 68 : 34;
            btnNav3.Top = makeVisible ? 68 : 34;
            btnNav4.Top = makeVisible ? 68 : 34;
            btnNav5.Top = makeVisible ? 68 : 34;

            // The two side panels start 5 pixels below the nav buttons. Their height is the form
            // height minus 103 or 69; for a 600-pixel form that gives 497 with the header and 531
            // without.
            pnlMain.SetBounds(pnlMain.Left, makeVisible ? 73 : 39, pnlMain.Width, this.Height - (makeVisible ? 103 : 69));
            pnlOptions.SetBounds(pnlOptions.Left, makeVisible ? 73 : 39, pnlOptions.Width, this.Height - (makeVisible ? 103 : 69));
            // The back button appears only in CutArt mode, and only when the form was opened from
            // the designer.
            btnBackToDesigner.Visible = (currentUIMode == TraceForceMode.CutArt && fromDesigner);

            // TraceForceMode.None has no case here, so the labels keep their old text, but the
            // panel holding them is hidden.
            switch (currentUIMode)
            {
                case TraceForceMode.CutArt:
                    lblMode.Text = Localization.GetLocaleString(22221);
                    lblModeDetails.Text = (fromDesigner ? Localization.GetLocaleString(22222) : Localization.GetLocaleString(22223));
                    break;
                case TraceForceMode.LetterMat:
                    lblMode.Text = Localization.GetLocaleString(22219);
                    lblModeDetails.Text = Localization.GetLocaleString(22224);
                    break;
                case TraceForceMode.Ornament:
                    lblMode.Text = Localization.GetLocaleString(22220);
                    lblModeDetails.Text = Localization.GetLocaleString(22225);
                    break;
            }

            // This runs after lblMode gets its new text, so the details label is placed 12 pixels
            // past lblMode's current right edge.
            lblModeDetails.Left = lblMode.Right + 12;

        }

        private void SetMenuFlags()
        {
            // The stored defaults are copied into the viewer first. The menu check marks are then
            // read back from the viewer, so both always show the same values.
            traceViewer.ContinuousDrawing = DesignerGlobals.Defaults.TraceContinuousDrawing;
            traceViewer.AutoAlignCircuits = DesignerGlobals.Defaults.TraceAutoAlignCircuits;
            traceViewer.ShowControlPoints = DesignerGlobals.Defaults.TraceShowControlPoints;
            traceViewer.ShowStartPoints = DesignerGlobals.Defaults.TraceShowStartPoints;
            traceViewer.ShowCutOrder = DesignerGlobals.Defaults.TraceShowCutOrderNumbers;
            traceViewer.ShowRulers = DesignerGlobals.Defaults.TraceShowRulers;

            continuousDrawingToolStripMenuItem.Checked = traceViewer.ContinuousDrawing;
            autoAlignCircuitsToolStripMenuItem.Checked = traceViewer.AutoAlignCircuits;
            showControlPointsToolStripMenuItem.Checked = traceViewer.ShowControlPoints;
            showCutOrderNumbersToolStripMenuItem.Checked = traceViewer.ShowCutOrder;
            showStartPointsToolStripMenuItem.Checked = traceViewer.ShowStartPoints;
            showRulersToolStripMenuItem.Checked = traceViewer.ShowRulers;
        }

        private void SaveMenuFlags()
        {
            // This is the reverse of SetMenuFlags: the viewer's current flags are written to the
            // defaults and then saved.
            DesignerGlobals.Defaults.TraceContinuousDrawing = traceViewer.ContinuousDrawing;
            DesignerGlobals.Defaults.TraceAutoAlignCircuits = traceViewer.AutoAlignCircuits;
            DesignerGlobals.Defaults.TraceShowControlPoints = traceViewer.ShowControlPoints;
            DesignerGlobals.Defaults.TraceShowStartPoints = traceViewer.ShowStartPoints;
            DesignerGlobals.Defaults.TraceShowCutOrderNumbers = traceViewer.ShowCutOrder;
            DesignerGlobals.Defaults.TraceShowRulers = traceViewer.ShowRulers;

            DesignerGlobals.Defaults.SaveDesignerSettings();
        }

        private void UpdateObjectCount()
        {
            // The label shows the viewer's circuit count followed by a localized word.
            lblNumObjects.Text = traceViewer.TotalCircuits + " " + Localization.GetLocaleString(1701);
        }
        #endregion

        #region State Changes

        private void ChangeState(TracePanel newPanel)
        {
            // LoadPanel must receive the old currentPanel, because it compares the two values to
            // decide whether to refresh or swap. UpdateNavigationFromPanel runs after LoadPanel
            // because it may read loadedPanel.
            LoadPanel(newPanel, currentPanel);
            UpdateNavigationFromPanel(newPanel);

            currentPanel = newPanel;
        }

        private void ChangeProperty(TracePanel newPropPanel)
        {
            // LetterMat is a main panel, not a properties panel, so it goes through a full state
            // change. Every other value replaces only the properties area.
            if (newPropPanel == TracePanel.LetterMat)
            {
                ChangeState(newPropPanel);
            }
            else
            {
                LoadPropertiesPanel(newPropPanel, currentPropPanel);
                currentPropPanel = newPropPanel;
            }
        }

        /// <summary>
        /// Change the navigation button colors to reflect the current panel.
        /// </summary>
        private void UpdateNavigationFromPanel(TracePanel editorPanel)
        {
            switch (editorPanel)
            {
                case TracePanel.TraceAndDraw:
                    // Draw mode is kept as it is. Otherwise the mode comes from the trace panel's
                    // own setting, which LoadPanel has just made the loaded panel.
                    if (traceViewer.TraceMode != TraceMode.Draw)
                    {
                        traceViewer.TraceMode = (loadedPanel as ucTraceAndDraw).GetTraceMode();
                    }
                    btnNav1.TabDown = true;
                    break;
                case TracePanel.SetBevels:
                    traceViewer.TraceMode = TraceMode.Bevel;
                    btnNav2.TabDown = true;
                    break;
                case TracePanel.OrderCuts:
                    // Order mode is kept if it is already active; any other mode becomes
                    // Perimeter.
                    traceViewer.TraceMode = (traceViewer.TraceMode == TraceMode.Order) ? TraceMode.Order : TraceMode.Perimeter;
                    btnNav3.TabDown = true;
                    break;
                // All properties panels live under the first tab, so they press nav button 1 and
                // put the viewer in CutArt mode.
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
                    traceViewer.TraceMode = TraceMode.CutArt;
                    btnNav1.TabDown = true;
                    break;
                case TracePanel.Vectorize:
                    traceViewer.TraceMode = TraceMode.Vectorize;
                    btnNav4.TabDown = true;
                    break;

                case TracePanel.LetterMat:
                    traceViewer.TraceMode = TraceMode.LetterMat;
                    // Selecting the LetterMat panel also switches the form's forced UI mode, which
                    // updates the mode header through ShowModePanel.
                    SetUIMode(TraceForceMode.LetterMat);
                    btnNav5.TabDown = true;
                    break;
                case TracePanel.Ornament:
                    // Ornament sets the viewer mode only and leaves the navigation buttons as they
                    // are.
                    traceViewer.TraceMode = TraceMode.Ornament;
                    break;
            }
        }

        private void LoadPanel(TracePanel editorPanel, TracePanel previousPanel)
        {
            // On the first call loadedPanel is null, so the same-panel check is skipped and a
            // panel is always loaded.
            if (loadedPanel != null)
            {
                // Asking for the panel that is already shown only refreshes its contents; no
                // control is moved or re-parented.
                if (previousPanel == editorPanel)
                {
                    //  Could be called for circuit properties -> guide properties
                    loadedPanel.UpdatePanel();
                    return;
                }

                // Hide it, but don't dispose
                loadedPanel.Hide();
                // Panels are hidden but kept in panelCache, so going back to a panel reuses the
                // same control instance.
                loadedPanel = null;
            }

            // A cached panel gets UpdatePanel, while a newly created one gets InitPanel. Each
            // TracePanel value is created at most once for this form.
            if (panelCache.ContainsKey(editorPanel))
            {
                loadedPanel = panelCache[editorPanel];
                loadedPanel.UpdatePanel();
            }
            else
            {

                loadedPanel = CreateNewPanel(editorPanel);
                loadedPanel.InitPanel();
                panelCache.Add(editorPanel, loadedPanel);
            }


            if (loadedPanel != null)
            {
                // Prevent flicker when loading new panel
                Win32Api.LockWindowUpdate(this.Handle);

                loadedPanel.Show();
                loadedPanel.Parent = pnlMain;

                // Panels are 192 pixels wide and start 19 pixels down. When layers are shown, the
                // height also leaves room for pnlLayers.
                if (loadedPanel.ShowLayers)
                    loadedPanel.SetBounds(0, 19, 192, pnlMain.Height - pnlLayers.Height - 22); // set the height of the panel to fit inside this panel
                else
                    loadedPanel.SetBounds(0, 19, 192, pnlMain.Height - 22); // set the height of the panel to fit inside this panel
                loadedPanel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left);

                // The panel's ShowLayers value controls the layer strip, its add and remove
                // buttons and the gap panel together.
                pnlLayers.Visible = loadedPanel.ShowLayers;
                btnAddLayer.Visible = loadedPanel.ShowLayers;
                btnRemoveLayer.Visible = loadedPanel.ShowLayers;
                pnlGap.Visible = loadedPanel.ShowLayers;

                // Layer highlighting is refreshed only while the layer strip is visible.
                if (pnlLayers.Visible)
                {
                    HighlightCurrentLayer();
                    SetLayersVisible();
                }

                Win32Api.LockWindowUpdate(IntPtr.Zero);
            }
        }

        private void LoadPropertiesPanel(TracePanel newPropPanel, TracePanel prevPropPanel)
        {
            // only show properties panel in "Trace" mode, otherwise hide it.
            if (currentPanel != TracePanel.TraceAndDraw)
                return;

            // This uses the same cache-and-reuse steps as LoadPanel, but with propPanelCache and
            // loadedPropPanel.
            if (loadedPropPanel != null)
            {
                if (prevPropPanel == newPropPanel)
                {
                    loadedPropPanel.UpdatePanel();
                    return;
                }

                // Hide it, but don't dispose
                loadedPropPanel.Hide();
                loadedPropPanel = null;
            }

            if (propPanelCache.ContainsKey(newPropPanel))
            {
                loadedPropPanel = propPanelCache[newPropPanel];
                loadedPropPanel.UpdatePanel();
            }
            else
            {
                loadedPropPanel = CreateNewPanel(newPropPanel);
                loadedPropPanel.InitPanel();
                propPanelCache.Add(newPropPanel, loadedPropPanel);
            }


            if (loadedPropPanel != null)
            {
                // Prevent flicker when loading new panel
                Win32Api.LockWindowUpdate(this.Handle);

                loadedPropPanel.Show();
                // The properties panel is a child of the loaded main panel, not of pnlMain, so it
                // moves and hides together with that panel.
                loadedPropPanel.Parent = loadedPanel;

                // It is placed 414 pixels down inside the main panel and takes the rest of its
                // height. For example, in a 600-pixel main panel it is 186 pixels tall.
                loadedPropPanel.SetBounds(0, 414, 192, loadedPanel.Height - 414); // set the height of the panel to fit inside this panel
                loadedPropPanel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left);

                Win32Api.LockWindowUpdate(IntPtr.Zero);
            }
        }

        private ucTracePropertiesBase CreateNewPanel(TracePanel newPanel)
        {
            // Each panel receives the shared traceViewer. A TracePanel value with no case here
            // leaves the result null.
            ucTracePropertiesBase panel = null;

            switch (newPanel)
            {
                case TracePanel.TraceAndDraw:
                    panel = new ucTraceAndDraw(traceViewer);
                    break;
                case TracePanel.SetBevels:
                    panel = new ucSetBevels(traceViewer);
                    break;
                case TracePanel.OrderCuts:
                    panel = new ucOrderCuts(traceViewer);
                    break;
                case TracePanel.PropertiesDesign:
                    panel = new ucTracePropertiesDesign(traceViewer);
                    break;
                case TracePanel.PropertiesLine:
                    panel = new ucTracePropertiesLine(traceViewer);
                    break;
                case TracePanel.PropertiesArc:
                    panel = new ucTracePropertiesArc(traceViewer);
                    break;
                case TracePanel.PropertiesEllipse:
                    panel = new ucTracePropertiesEllipse(traceViewer);
                    break;
                case TracePanel.PropertiesSpline:
                    panel = new ucTracePropertiesSpline(traceViewer);
                    break;
                case TracePanel.PropertiesFragment:
                    panel = new ucTracePropertiesFragment(traceViewer);
                    break;
                case TracePanel.PropertiesCircuit:
                    panel = new ucTracePropertiesCircuit(traceViewer);
                    break;
                case TracePanel.PropertiesGroup:
                    panel = new ucTracePropertiesGroup(traceViewer);
                    break;
                case TracePanel.PropertiesTapeMeasure:
                    panel = new ucTracePropertiesTapeMeasure(traceViewer);
                    break;
                case TracePanel.PropertiesGuide:
                    panel = new ucTracePropertiesGuide(traceViewer);
                    break;                   
                case TracePanel.LetterMat:
                    panel = new ucTraceLetterMat(traceViewer);
                    break;
                case TracePanel.Vectorize:
                    panel = new ucVectorize(traceViewer);
                    break;

                case TracePanel.Ornament:
                    panel = new ucTracePropertiesOrnament(traceViewer);
                    break;
            }

            return panel;
        }

        private TracePanel TracePanelFromNavigation()
        {
            // The buttons are checked in order from 1 to 5 and the first pressed one wins. If none
            // is pressed, TraceAndDraw is used.
            TracePanel trace = TracePanel.TraceAndDraw;

            if (btnNav1.TabDown)
            {
                trace = TracePanel.TraceAndDraw;
            }
            else if (btnNav2.TabDown)
            {
                trace = TracePanel.SetBevels;
            }
            else if (btnNav3.TabDown)
            {
                trace = TracePanel.OrderCuts;
            }
            else if (btnNav4.TabDown)
            {
                trace = TracePanel.Vectorize;
            }
            else if (btnNav5.TabDown)
            {
                trace = TracePanel.LetterMat;
            }

            return trace;
        }

        private TracePanel GetProperitesPanel()
        {
            // Lines need an extra check on the selected circuit. Any selection type not listed,
            // including no selection, shows the design properties panel.
            switch (traceViewer.SelectedObject)
            {
                case SelectedObject.Line:
                    return GetLinePropertyPanel();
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

        private TracePanel TracePanelFromViewerMode()
        {
            // This maps viewer modes back to panels: None and CutArt both mean TraceAndDraw, and
            // Perimeter and Order both mean OrderCuts. Unlisted modes default to TraceAndDraw.
            switch (traceViewer.TraceMode)
            {
                case TraceMode.None:
                case TraceMode.CutArt:
                    return TracePanel.TraceAndDraw;
                case TraceMode.Bevel:
                    return TracePanel.SetBevels;
                case TraceMode.Perimeter:
                case TraceMode.Order:
                    return TracePanel.OrderCuts;
                case TraceMode.LetterMat:
                    return TracePanel.LetterMat;
                case TraceMode.Vectorize:
                    return TracePanel.Vectorize;

                case TraceMode.Ornament:
                    return TracePanel.Ornament;
                default:
                    return TracePanel.TraceAndDraw;
            }
        }

        private TracePanel GetLinePropertyPanel()
        {
            // Only a single selected element of circuit type can lead to a special panel. Any
            // other selection uses the normal line panel.
            if (!(traceViewer.SelectedCircuits.Count == 1 && traceViewer.SelectedCircuits[0].ElementType == TraceElementType.Circuit))
            {
                return TracePanel.PropertiesLine;
            }

            TraceCircuit traceCircuit = traceViewer.SelectedCircuits[0] as TraceCircuit;

            // Further requirements: the circuit must be temporary, must pass IsVerticalLine, and
            // must hold exactly one entity, which must be a Line.
            if (!traceCircuit.Temporary || !traceCircuit.IsVerticalLine() || traceCircuit.Circuit == null || traceCircuit.Circuit.Entities.Count != 1 || traceCircuit.Circuit.Entities[0].EntityType != CircuitEntityType.Line)
            {
                return TracePanel.PropertiesLine;
            }

            Line traceLine = traceCircuit.Circuit.Entities[0] as Line;


            // This compares end points with a 0.001 tolerance. A line from (2,1) to (2,5) has dx 0
            // and gives Ornament. A line from (1,3) to (6,3) has dy 0 and gives LetterMat. A
            // zero-length line passes the X test first, so it gives Ornament.
            if (Math.Abs(traceLine.End.X - traceLine.Start.X) < 0.001)
            {
                return TracePanel.Ornament;
            }
            else if (Math.Abs(traceLine.End.Y - traceLine.Start.Y) < 0.001)
            {
                return TracePanel.LetterMat;
            }

            return TracePanel.PropertiesLine;
        }

        public void SetPath(string path, SizeF designSize)
        {
            // ChangeState comes first so that loadedPanel exists before UpdatePanel is called
            // further down.
            ChangeState(TracePanel.TraceAndDraw);
            // The path is loaded first. Mode and design size are then set on top of it, and the
            // panel and size fields are refreshed from the result.
            traceViewer.SetPath(path, false, true);
            traceViewer.TraceMode = TraceMode.CutArt;
            traceViewer.DesignSize = designSize;
            loadedPanel.UpdatePanel();
            UpdateDesignSizeFields();

            // DynamicOutsides is set to true and then set back to false if it was false before.
            // Its final value is the same as on entry.
            bool currentTransparentOutsides = traceViewer.DynamicOutsides;
            traceViewer.DynamicOutsides = true; //Prevent grayness for transparent is move away from original position. 
            if (!currentTransparentOutsides)
                traceViewer.DynamicOutsides = false;

            // Setting VisibleLayers to TotalLayers makes every layer of the new path visible; the
            // layer labels are then updated to match.
            traceViewer.VisibleLayers = traceViewer.TotalLayers;
            SetLayersVisible();
        }

        private void SetCurrentFile(string fileName)
        {
            currentFileName = fileName;
            // The label shows only the file name, while the tooltip holds the full path.
            lblDesignName.Text = Path.GetFileName(currentFileName);
            toolTip1.SetToolTip(lblDesignName, currentFileName);
        }

        private void SetNeedsSave()
        {
            // The "*" prefix marks unsaved changes. It is added or removed only when it disagrees
            // with NeedSave, so calling this again has no further effect.
            if (traceViewer.NeedSave && !lblDesignName.Text.StartsWith("*"))
            {
                lblDesignName.Text = "*" + lblDesignName.Text;
            }
            else if (!traceViewer.NeedSave && lblDesignName.Text.StartsWith("*"))
            {
                lblDesignName.Text = lblDesignName.Text.Substring(1);
            }
        }

        #region Edit Methods
        /// <summary>
        /// Checks if the clipboard text is a format from CorelDraw and parses it.
        /// </summary>
        /// <param name="location">The location where the design should be pasted.</param>
        public void PasteCorelDrawClipboard(PointF location)
        {
            // paste the clip

            if (!Clipboard.ContainsText())
                return;

            // Text without the expected marker string is ignored, so ordinary clipboard text does
            // nothing here.
            string format = Clipboard.GetText();

            if (!format.Contains("TorriroDavinciData"))
                return;

            Circuits circuits = new Circuits();

            // Move it to match where we right-clicked
            float compensatedX = location.X - 2;
            float compensatedY = location.Y - 1.4f;

            // Splitting on both angle brackets turns tags and their contents into one flat array,
            // with tag names and values side by side.
            string[] clipboardElements = format.Split(new char[] { '<', '>' });

            // An element is kept if it is not first or last and the element before it is exactly
            // "Path". For example, "a<Path>X>b" splits into a, Path, X, b, and only X is kept.
            // Array.IndexOf finds the first match, so repeated strings are judged by their first
            // position.
            string[] pathElements = (Array.FindAll<string>(clipboardElements, new Predicate<string>(str => { return Array.IndexOf(clipboardElements, str) != 0 && Array.IndexOf(clipboardElements, str) != clipboardElements.Length - 1 && clipboardElements[Array.IndexOf(clipboardElements, str) - 1] == "Path"; } )));

            float maxX = 0;
            float maxY = 0;

            string path = null;
            string pathElement = null;

            foreach (string pEl in pathElements)
            {
                // The two size values are read from fixed offsets of 8 and 4 entries before each
                // path entry in the split array.
                string dwgSizeX = clipboardElements[Array.IndexOf(clipboardElements, pEl) - 8];
                string dwgSizeY = clipboardElements[Array.IndexOf(clipboardElements, pEl) - 4];

                maxX = maxX < dwgSizeX.ToFloat() ? dwgSizeX.ToFloat() : maxX;
                maxY = maxY < dwgSizeX.ToFloat() ? dwgSizeY.ToFloat() : maxY;

                // Each path entry gets a "U:1;" prefix before parsing. All results go into the one
                // shared Circuits collection.
                pathElement = "U:1;" + pEl;

                PathStringUtil.Parse(pathElement, circuits, 0, true);
            }

            circuits.ForEach(circuit => circuit.Translate(compensatedX, compensatedY));


            float[] coord = new float[2];
            string c = null;

            for (int i = 0; i < pathElements.Length; ++i)
            {
                // Entries containing "Z:" get their "F" coordinate rewritten by hand; the other
                // entries are used as regenerated. ElementAt(i) assumes that the i-th circuit came
                // from the i-th path entry.
                if (pathElements[i].Contains("Z:"))
                {
                    pathElement = pathElements[i];
                    // This takes the text from the first 'F' up to the next ';'. For
                    // "Z:...;F0:1.5,2;...", it gives "F0:1.5,2".
                    pathElement = pathElement.Substring(pathElement.IndexOf('F'), pathElement.IndexOf(';', pathElement.IndexOf('F')) - pathElement.IndexOf('F'));

                    for (int c2 = 0; c2 < 2; ++c2)
                    {
                        // The part after ':' is split on ','. Both numbers are shifted by the
                        // paste offset, so with offset (8,3.6), the point 1.5,2 becomes 9.5,5.6
                        // and c becomes "F0:9.5,5.6;".
                        coord[c2] = pathElement.Split(':')[1].Split(',')[c2].ToFloat();
                        coord[c2] += (c2 == 0 ? compensatedX : compensatedY);
                    }

                    c = "F0:" + coord[0].ToString() + "," + coord[1].ToString() + ";";

                    pathElement = "*U:1;" + circuits.ElementAt(i).GetPath();
                    // In the regenerated path, the text from the first 'F' up to the first 'Z' is
                    // replaced with the shifted coordinate string.
                    pathElement = pathElement.Replace(pathElement.Substring(pathElement.IndexOf('F'), pathElement.IndexOf('Z') - pathElement.IndexOf('F')), c);

                    // Each circuit's text begins with "*", so the pieces join into one
                    // multi-circuit path. path starts as null, and concatenating with null yields
                    // just the appended text.
                    path = path + pathElement;
                }
                else
                {
                    path = path + "*U:1;" + circuits.ElementAt(i).GetPath();
                }
            }

            // The assembled path is placed at the paste location. The zoom view and the viewer are
            // then redrawn to show it.
            traceViewer.SetPath(path, location, true, false, false, false, false);
            traceZoomView.UpdateView();
            traceViewer.Refresh();
        }
        #endregion Edit Methods


        #region Layer Methods
        private void HighlightCurrentLayer()
        {
            // Layer controls are numbered 1 to 9, while CurrentLayer is zero-based, hence the +1.
            // For example, CurrentLayer 2 highlights the controls ending in 3.
            for (int i = 1; i <= 9; i++)
            {
                // If a control with the expected name does not exist, the as-cast gives null and
                // that control is skipped.
                Label l = pnlLayerControls.Controls["lblLayer" + i.ToString()] as Label;
                if (l != null)
                {
                    // The current layer's labels turn white and lose the hand cursor; every other
                    // layer's labels are black with a hand cursor, which marks them as clickable.
                    l.ForeColor = i == traceViewer.CurrentLayer + 1 ? Color.White : Color.Black;
                    l.Cursor = i == traceViewer.CurrentLayer + 1 ? Cursors.Default : Cursors.Hand;
                }

                l = pnlLayerControls.Controls["lblLayerInfo1" + i.ToString()] as Label;
                if (l != null)
                {
                    l.ForeColor = i == traceViewer.CurrentLayer + 1 ? Color.White : Color.Black;
                    l.Cursor = i == traceViewer.CurrentLayer + 1 ? Cursors.Default : Cursors.Hand;
                }

                l = pnlLayerControls.Controls["lblLayerInfo2" + i.ToString()] as Label;
                if (l != null)
                {
                    l.ForeColor = i == traceViewer.CurrentLayer + 1 ? Color.White : Color.Black;
                    l.Cursor = i == traceViewer.CurrentLayer + 1 ? Cursors.Default : Cursors.Hand;
                }

                WizMatSample ms = pnlLayerControls.Controls["msLayer" + i.ToString()] as WizMatSample;
                if (ms != null)
                {
                    ms.Cursor = i == traceViewer.CurrentLayer + 1 ? Cursors.Default : Cursors.Hand;
                }
            }
            //invalidate the layers panel, so that layer control boxes are re-drawn.
            //For boxes without any corresponding entries, nothing will be displayed.
            pnlLayerControls.Invalidate();
        }

        private void layerControl_Click(object sender, EventArgs e)
        {
            // A control's Tag holds its 1-based layer number, so a Tag of "3" selects layer index
            // 2.
            int currentLayer = (sender as Control).Tag.ToInt() - 1; //index is 1 less than tag value
            if (currentLayer != traceViewer.CurrentLayer)
            {
                traceViewer.CurrentLayer = currentLayer;
            }
            // The highlight is redrawn even when the clicked layer was already current.
            HighlightCurrentLayer();
        }
        #endregion
        #endregion

        #region Event Handlers

        private void btnNav_Click(object sender, EventArgs e)
        {
            // The panel follows whichever nav button is now pressed, and the zoom preview is
            // refreshed to match the new state.
            ChangeState(TracePanelFromNavigation());
            traceZoomView.UpdateView();
        }

        #region Toolbar Methods
        /// <summary>
        /// Begin a drag-to-zoom operation
        /// </summary>
        private void btnZoomRect_Click(object sender, EventArgs e)
        {
            // Drag-to-zoom starts only when the zoom view has an editor attached.
            if (traceZoomView.Editor == null)
                return;

            traceViewer.DragMode = Common.Project.RenderEngine.DesignEditor.DragSelectionMode.Zoom;
        }

        /// <summary>
        /// Zoom to the beginning
        /// </summary>
        private void btnZoomHome_Click(object sender, EventArgs e)
        {
            // Resets the view: selection drag mode, scroll position at the origin and zoom factor
            // 1.
            traceViewer.DragMode = Common.Project.RenderEngine.DesignEditor.DragSelectionMode.Selection;
            traceViewer.AutoScrollPosition = new System.Drawing.Point(0, 0);
            traceZoomView.Editor.ZoomFactor = 1f;
            traceZoomView.UpdateView();
        }

        private void btnZoonIn_MouseDown(object sender, MouseEventArgs e)
        {
            traceViewer.DragMode = Common.Project.RenderEngine.DesignEditor.DragSelectionMode.Selection;
            float zoom = traceZoomView.Editor.ZoomFactor;
            // Zoom goes up in steps of 1 and stops at 500. The current value is read from the zoom
            // view's editor but written to the viewer; for example, 499.5 becomes 500.
            if (zoom != 500) { traceViewer.ZoomFactor = Math.Min(zoom + 1, (float)500); }

        }

        private void btnZoonOut_MouseDown(object sender, MouseEventArgs e)
        {
            traceViewer.DragMode = Common.Project.RenderEngine.DesignEditor.DragSelectionMode.Selection;
            float zoom = traceZoomView.Editor.ZoomFactor;
            // Zoom goes down in steps of 1 and never below 1; for example, 1.5 becomes 1.
            traceViewer.ZoomFactor = Math.Max(zoom - 1, (float)1);
        }

        private void btnSendToCMC_Click(object sender, EventArgs e)
        {
            // If any circuit uses a beveled tool, the user must confirm before sending. Answering
            // No cancels the send.
            if (traceViewer.GetCircuits(false).Find(c => c.Tool.BevelTypeFromTool() == BevelType.Beveled) != null)
            {
                if (MessageBox.Show(Localization.GetLocaleString(22197), Localization.GetLocaleString(16562), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            List<int> types = GetContentLicenses();

            // Sending stops if any license needed by the content is missing.
            if (pathFile.GetMissingLicenses(types).Count > 0)
            {
                MessageBox.Show(Localization.GetLocaleString(17006), Localization.GetLocaleString(16562));
                return;
            }

            string tempPath = traceViewer.GetPath(false, true);

            // Add outsides if missing

            string[] pathParts = tempPath.Split("*".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < pathParts.Length; i++)
            {
                if(!(pathParts[i].Contains('S') || pathParts[i].Contains('s')))
                {
                    pathParts[i] += PathStringUtil.OutsidePath(traceViewer.DesignSize.Width, traceViewer.DesignSize.Height, 101);
                }
                sb.Append(pathParts[i] + "*");
            }

            tempPath = sb.ToString();

            // Cutting of the outside is switched on in the machine's left zone state before the
            // preview opens.
            ControllerGlobals.CMC.LeftZone.State.CutOutside = true;

            // This form is hidden while the cut preview dialog is open. The finally block shows it
            // again even if the dialog throws, unless the form has been disposed in the meantime.
            this.Hide();

            try
            {
                frmCutPreview frmCP = frmCutPreview.CreateSingleton(tempPath);
                frmCP.ShowDialog();
            }
            finally
            {
                if (!this.Disposing && !this.IsDisposed)
                {

                    this.Show();
                }
            }

        }
        #endregion

        #region Edit Toolbar
        private void btnUndo_MouseDown(object sender, MouseEventArgs e)
        {
            traceViewer.Undo();
            // After undo, the panel matching the pressed nav button is loaded again. If it is the
            // same panel, it is only refreshed, so its fields show the restored state.
            ChangeState(TracePanelFromNavigation());
            traceZoomView.UpdateView();
        }

        private void btnDeleteElement_Click(object sender, EventArgs e)
        {
            traceViewer.DeleteSelectedElements();
        }
        #endregion

        #region traceViewer events
        private void traceViewer_MouseMove(object sender, MouseEventArgs e)
        {
            // The mouse position is converted from screen to world coordinates before it is shown.
            PointF mousePos = traceViewer.ScreenToWorld(new PointF(e.X, e.Y));

            MasterType type = CoreGlobals.CurrentUnitOfMeasure;

            string dataFormat = "N3";
            string strInches = Localization.GetLocaleString(536);

            // Two unit IDs change the number of decimals and the suffix. Any other unit uses three
            // decimals and the default suffix; for example, 1.23456 is shown as "1.235" by default
            // and as "1.23" with N2.
            switch (type.GuidString)
            {
                case "a4d820bb-5476-4c56-99c4-9b36f32e0ae8":
                    dataFormat = "N2";
                    strInches = Localization.GetLocaleString(537);
                    break;

                case "c07874db-81c8-4489-849c-85ea3a6daf41":
                    dataFormat = "N1";
                    strInches = Localization.GetLocaleString(538);
                    break;

            }


            lblXPos.Text = mousePos.X.ToString(dataFormat) + strInches;
            lblYPos.Text = mousePos.Y.ToString(dataFormat) + strInches;
        }

        private void traceViewer_ObjectAdded(object sender, EventArgs e)
        {
            // The properties panel follows the new object only while the first tab is active.
            if (btnNav1.TabDown)
            {
                ChangeProperty(GetProperitesPanel());
            }

            // After any addition, the count label, the zoom preview and the unsaved-changes marker
            // are all refreshed.
            UpdateObjectCount();
            traceZoomView.UpdateView();
            SetNeedsSave();

        }
        #endregion

        #endregion
    }
}
