/*
 * Shows the trace viewer's circuits in two lists, closed circuits on the left and open ones
 * (fragments) on the right, with each row showing its layer, start point and size. The constructor
 * builds the controls, writes localized captions, then fills both lists from the viewer's counts
 * and CircuitElements. Each row's Tag keeps its TraceCircuit, so the Select buttons can pass the
 * chosen rows back to traceViewer.SelectCircuits. The Select All buttons call the viewer's own
 * methods instead. Every selection closes the form, and the Resize handler splits the width
 * between the two panels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;

namespace Torriro.Designer.Trace
{
    /// <summary>
    /// Design objects window
    /// </summary>
    public class frmDesignObjects : frmWizBaseForm
    {
        /// <summary>
        /// Source of the circuits and counts, and target of every selection call; it is set in the
        /// constructor before LoadObjects reads it.
        /// </summary>
        private TraceViewer       traceViewer;    // trace viewer
        private IContainer        components;
        private Panel             pnlCircuits;
        private WizListView       lvCircuits;
        private ColumnHeader      chLayer;
        private ColumnHeader      chStart;
        private ColumnHeader      chSize;
        private WizButton         btnSelectAllCircuits;
        private WizButton         btnSelectCircuits;
        private Label             lblCircuits;
        private Panel             pnlFragments;
        private WizListView       lvFragments;
        private ColumnHeader      columnHeader1;
        private ColumnHeader      columnHeader2;
        private ColumnHeader      columnHeader3;
        private WizButton         btnSelectAllFragments;
        private WizButton         btnSelectFragments;
        private Label             lblFragments;
        private WizButton         btnClose;

        /// <summary>
        /// Constructor
        /// </summary>
        public frmDesignObjects(TraceViewer traceViewer)
        {
            // Must run first, because LoadCaptions and LoadObjects write to the controls it
            // creates.
            InitializeComponent();

            this.traceViewer = traceViewer;

            LoadCaptions();

            LoadObjects();
        }

        /// <summary>
        /// Load captions
        /// </summary>
        private void LoadCaptions()
        {
            // Localized texts replace the designer defaults, and both lists reuse the same string
            // ids for their headers and buttons.
            this.Text                     = Localization.GetLocaleString(22135);
            lvCircuits.Columns[0].Text    = Localization.GetLocaleString(1234);
            lvCircuits.Columns[1].Text    = Localization.GetLocaleString(17841);
            lvCircuits.Columns[2].Text    = Localization.GetLocaleString(2138);
            lvFragments.Columns[0].Text   = Localization.GetLocaleString(1234);
            lvFragments.Columns[1].Text   = Localization.GetLocaleString(17841);
            lvFragments.Columns[2].Text   = Localization.GetLocaleString(2138);
            btnSelectCircuits.Text        = Localization.GetLocaleString(15218);
            btnSelectAllCircuits.Text     = Localization.GetLocaleString(15563);
            btnSelectFragments.Text       = Localization.GetLocaleString(15218);
            btnSelectAllFragments.Text    = Localization.GetLocaleString(15563);
            btnClose.Text                 = Localization.GetLocaleString(1723);
        }

        /// <summary>
        /// Load objects
        /// </summary>
        private void LoadObjects()
        {
            // Read once and used for both labels and array sizes; fragments are the remainder,
            // e.g. 10 total with 3 closed gives "(3):" and "(7):".
            int totalClosedCircuits = traceViewer.TotalClosedCircuits;

            lblFragments.Text = Localization.GetLocaleString(22061) + " (" + (traceViewer.TotalCircuits - totalClosedCircuits) + "):";
            lblCircuits.Text  = Localization.GetLocaleString(22062) + " (" + totalClosedCircuits                      + "):";

            lvCircuits.ListViewItemSorter  = null; // to disable sorting, because it cannot sort list view of tag object
            lvFragments.ListViewItemSorter = null; // to disable sorting, because it cannot sort list view of tag object

            lvCircuits.SuspendLayout();
            lvFragments.SuspendLayout();
            lvCircuits.Items.Clear();
            lvFragments.Items.Clear();

            // Each array is sized exactly from the viewer's counts, and the loop places each
            // circuit into one of them by its Closed flag, using a separate cursor per array.
            ListViewItem[] itemsCircuits  = new ListViewItem[totalClosedCircuits];
            ListViewItem[] itemsFragments = new ListViewItem[traceViewer.TotalCircuits - totalClosedCircuits];
            int            iCurrCircuit   = 0;
            int            iCurrFragment  = 0;

            foreach (TraceCircuit traceCircuit in traceViewer.CircuitElements)
            {
                if (traceCircuit.Circuit.Closed) itemsCircuits [iCurrCircuit++]  = BuildListItem(traceCircuit);
                else                             itemsFragments[iCurrFragment++] = BuildListItem(traceCircuit);
            }
            // One AddRange per list, while layout is suspended, avoids a relayout for every row.
            lvCircuits.Items.AddRange (itemsCircuits);
            lvFragments.Items.AddRange(itemsFragments);

            lvCircuits.ResumeLayout();
            lvFragments.ResumeLayout();
        }

        /// <summary>
        /// Build list view item
        /// </summary>
        /// <param name="traceCircuit">circuit</param>
        /// <returns>list view item</returns>
        private ListViewItem BuildListItem(TraceCircuit traceCircuit)
        {
            string format;
            // The decimal count depends on the current unit's GUID: two known units get N3 and N2,
            // and any other unit gets N4. With N2, a value of 1234.5 prints as "1,234.50" under an
            // en-US culture.
            switch (CoreGlobals.CurrentUnitOfMeasure.GuidString)
            {
                case "a4d820bb-5476-4c56-99c4-9b36f32e0ae8": format = "N3"; break;
                case "c07874db-81c8-4489-849c-85ea3a6daf41": format = "N2"; break;
                default:                                     format = "N4"; break;
            }
            // A circuit with no entities falls back to its LastPoint as the start and to an empty
            // rectangle, so its size prints as zeros, e.g. "0.00 x 0.00" with N2.
            PointD     start      = traceCircuit.Circuit.Entities.Count > 0 ? traceCircuit.Circuit.Entities[0].Start : traceCircuit.Circuit.LastPoint;
            string     startStr   = start.X.ToString(format) + ", " + start.Y.ToString(format);
            RectangleF sizeRect   = traceCircuit.Circuit.Entities.Count > 0 ? traceCircuit.Circuit.GetBoundsRec(true) : RectangleF.Empty;
            string     sizeStr    = sizeRect.Width.ToString(format) + " x " + sizeRect.Height.ToString(format);
            // The layer is shown one-based, so layer 0 appears as "1". The Tag keeps the
            // TraceCircuit for the select handlers.
            ListViewItem itemNew = new ListViewItem((traceCircuit.Circuit.Layer + 1).ToString()) { SubItems = {startStr, sizeStr}, Tag = traceCircuit };

            return itemNew;
        }

        /// <summary>
        /// Handle the btnSelectCircuits click event
        /// </summary>
        private void btnSelectCircuits_Click(object sender, EventArgs e)
        {
            // With nothing selected, the click is ignored and the form stays open.
            if (lvCircuits.SelectedIndices.Count <= 0) return;

            List<TraceCircuit> traceCircuits = new List<TraceCircuit>();
            // Each Tag was set to a TraceCircuit in BuildListItem.
            foreach (ListViewItem item in lvCircuits.SelectedItems) traceCircuits.Add(item.Tag as TraceCircuit);
            traceViewer.SelectCircuits(traceCircuits);
            Close();
        }

        /// <summary>
        /// Handle the btnSelectAllCircuits click event
        /// </summary>
        private void btnSelectAllCircuits_Click(object sender, EventArgs e)
        {
            // Acts through the viewer without reading the list, so it works even with no rows
            // selected.
            traceViewer.SelectAllCircuits();
            Close();
        }

        /// <summary>
        /// Handle the btnSelectFragments click event
        /// </summary>
        private void btnSelectFragments_Click(object sender, EventArgs e)
        {
            // Same flow as the circuits list, but it reads the fragments list.
            if (lvFragments.SelectedIndices.Count <= 0) return;

            List<TraceCircuit> traceCircuits = new List<TraceCircuit>();
            foreach (ListViewItem item in lvFragments.SelectedItems) traceCircuits.Add(item.Tag as TraceCircuit);
            traceViewer.SelectCircuits(traceCircuits);
            Close();
        }

        /// <summary>
        /// Handle the btnSelectAllFragments click event
        /// </summary>
        private void btnSelectAllFragments_Click(object sender, EventArgs e)
        {
            traceViewer.SelectAllFragments();
            Close();
        }

        /// <summary>
        /// Handle event OnResize
        /// </summary>
        private void frmDesignObjects_Resize(object sender, EventArgs e)
        {
            // Keeps the outer size at least 717 x 361. Once clamped, a repeated Resize changes
            // nothing.
            Width  = Math.Max(Width , 717);
            Height = Math.Max(Height, 361);

            pnlCircuits.Location = new Point(6, pnlCircuits.Location.Y);
            // Each panel gets half the client width less 9, with a 6-pixel left margin and a
            // 6-pixel gap. For a client width of 717, each panel is 358 - 9 = 349 wide, and
            // fragments starts at 6 + 349 + 6 = 361.
            pnlCircuits.Width    = ClientSize.Width / 2 - 9;

            pnlFragments.Location = new Point(pnlCircuits.Location.X + pnlCircuits.Width + 6, pnlFragments.Location.Y);
            pnlFragments.Width    = pnlCircuits.Width;

            // The list is anchored to all sides of its panel, so it follows the panel's width.
            // Columns split the width less 21 in a 1:2:2 ratio; for a width of 321 that gives 60,
            // 120 and 120.
            lvCircuits.Columns[0].Width = (lvCircuits.Width - 21) / 5;
            lvCircuits.Columns[1].Width = 2 * (lvCircuits.Width - 21) / 5;
            lvCircuits.Columns[2].Width = 2 * (lvCircuits.Width - 21) / 5;

            // Both panels have equal width, so the fragments columns simply copy the circuits
            // widths.
            for (int i = 0; i < 3; i++)
            {
                lvFragments.Columns[i].Width = lvCircuits.Columns[i].Width;
            }
        }

        /// <summary>
        /// Handle the btnClose click event
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// Releases the designer's component container before the base form disposes itself.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDesignObjects));
            this.pnlCircuits = new System.Windows.Forms.Panel();
            this.lvCircuits = new Torriro.Common.Controls.WizListView();
            this.chLayer = new System.Windows.Forms.ColumnHeader();
            this.chStart = new System.Windows.Forms.ColumnHeader();
            this.chSize = new System.Windows.Forms.ColumnHeader();
            this.btnSelectAllCircuits = new Torriro.Common.Controls.WizButton();
            this.btnSelectCircuits = new Torriro.Common.Controls.WizButton();
            this.lblCircuits = new System.Windows.Forms.Label();
            this.pnlFragments = new System.Windows.Forms.Panel();
            this.lvFragments = new Torriro.Common.Controls.WizListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btnSelectAllFragments = new Torriro.Common.Controls.WizButton();
            this.btnSelectFragments = new Torriro.Common.Controls.WizButton();
            this.lblFragments = new System.Windows.Forms.Label();
            this.btnClose = new Torriro.Common.Controls.WizButton();
            this.pnlCircuits.SuspendLayout();
            this.pnlFragments.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new System.Drawing.Point(656, 6);
            // 
            // btnSysMin
            // 
            this.btnSysMin.Location = new System.Drawing.Point(629, 6);
            // 
            // btnSysMax
            // 
            this.btnSysMax.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnSysMax.BtnGlyph")));
            this.btnSysMax.Location = new System.Drawing.Point(629, 6);
            // 
            // btnSysHelp
            // 
            this.btnSysHelp.Location = new System.Drawing.Point(562, 39);
            // 
            // pnlCircuits
            // 
            this.pnlCircuits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pnlCircuits.Controls.Add(this.lvCircuits);
            this.pnlCircuits.Controls.Add(this.btnSelectAllCircuits);
            this.pnlCircuits.Controls.Add(this.btnSelectCircuits);
            this.pnlCircuits.Controls.Add(this.lblCircuits);
            this.pnlCircuits.Location = new System.Drawing.Point(6, 32);
            this.pnlCircuits.Name = "pnlCircuits";
            this.pnlCircuits.Size = new System.Drawing.Size(351, 260);
            this.pnlCircuits.TabIndex = 140;
            // 
            // lvCircuits
            // 
            this.lvCircuits.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvCircuits.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chLayer,
            this.chStart,
            this.chSize});
            this.lvCircuits.FullRowSelect = true;
            this.lvCircuits.IsColumnSort = true;
            this.lvCircuits.Location = new System.Drawing.Point(15, 24);
            this.lvCircuits.Name = "lvCircuits";
            this.lvCircuits.ReadOnly = false;
            this.lvCircuits.Size = new System.Drawing.Size(321, 200);
            this.lvCircuits.TabIndex = 142;
            this.lvCircuits.UseCompatibleStateImageBehavior = false;
            this.lvCircuits.View = System.Windows.Forms.View.Details;
            // 
            // chLayer
            // 
            this.chLayer.Text = "Layer";
            // 
            // chStart
            // 
            this.chStart.Text = "Start";
            this.chStart.Width = 120;
            // 
            // chSize
            // 
            this.chSize.Text = "Size";
            this.chSize.Width = 120;
            // 
            // btnSelectAllCircuits
            // 
            this.btnSelectAllCircuits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectAllCircuits.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAllCircuits.BtnGlyph = null;
            this.btnSelectAllCircuits.BtnImage = null;
            this.btnSelectAllCircuits.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectAllCircuits.Checked = false;
            this.btnSelectAllCircuits.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSelectAllCircuits.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectAllCircuits.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectAllCircuits.FillColor = System.Drawing.Color.White;
            this.btnSelectAllCircuits.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnSelectAllCircuits.GlyphOffsetX = 0;
            this.btnSelectAllCircuits.GlyphOffsetY = 0;
            this.btnSelectAllCircuits.HoverColor = System.Drawing.Color.Blue;
            this.btnSelectAllCircuits.LabelOffsetX = 2;
            this.btnSelectAllCircuits.LabelOffsetY = 0;
            this.btnSelectAllCircuits.Location = new System.Drawing.Point(252, 228);
            this.btnSelectAllCircuits.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSelectAllCircuits.Name = "btnSelectAllCircuits";
            this.btnSelectAllCircuits.NumGlyphs = 1;
            this.btnSelectAllCircuits.PopupControl = null;
            this.btnSelectAllCircuits.PopupMenu = null;
            this.btnSelectAllCircuits.ShowCornerHighlight = false;
            this.btnSelectAllCircuits.SideTabCaption = "";
            this.btnSelectAllCircuits.Size = new System.Drawing.Size(84, 25);
            this.btnSelectAllCircuits.SplitPopupButton = false;
            this.btnSelectAllCircuits.SuppressPopupGlyph = false;
            this.btnSelectAllCircuits.TabDown = false;
            this.btnSelectAllCircuits.TabIndex = 140;
            this.btnSelectAllCircuits.Tag = "10";
            this.btnSelectAllCircuits.Text = "Select All";
            this.btnSelectAllCircuits.ToggleOffText = "Off";
            this.btnSelectAllCircuits.ToggleOnText = "On";
            this.btnSelectAllCircuits.Type = Torriro.Common.Controls.WizButtonType.Default;
            this.btnSelectAllCircuits.Click += new System.EventHandler(this.btnSelectAllCircuits_Click);
            // 
            // btnSelectCircuits
            // 
            this.btnSelectCircuits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectCircuits.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectCircuits.BtnGlyph = null;
            this.btnSelectCircuits.BtnImage = null;
            this.btnSelectCircuits.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectCircuits.Checked = false;
            this.btnSelectCircuits.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSelectCircuits.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectCircuits.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectCircuits.FillColor = System.Drawing.Color.White;
            this.btnSelectCircuits.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnSelectCircuits.GlyphOffsetX = 0;
            this.btnSelectCircuits.GlyphOffsetY = 0;
            this.btnSelectCircuits.HoverColor = System.Drawing.Color.Blue;
            this.btnSelectCircuits.LabelOffsetX = 2;
            this.btnSelectCircuits.LabelOffsetY = 0;
            this.btnSelectCircuits.Location = new System.Drawing.Point(15, 228);
            this.btnSelectCircuits.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSelectCircuits.Name = "btnSelectCircuits";
            this.btnSelectCircuits.NumGlyphs = 1;
            this.btnSelectCircuits.PopupControl = null;
            this.btnSelectCircuits.PopupMenu = null;
            this.btnSelectCircuits.ShowCornerHighlight = false;
            this.btnSelectCircuits.SideTabCaption = "";
            this.btnSelectCircuits.Size = new System.Drawing.Size(84, 25);
            this.btnSelectCircuits.SplitPopupButton = false;
            this.btnSelectCircuits.SuppressPopupGlyph = false;
            this.btnSelectCircuits.TabDown = false;
            this.btnSelectCircuits.TabIndex = 139;
            this.btnSelectCircuits.Tag = "10";
            this.btnSelectCircuits.Text = "Select";
            this.btnSelectCircuits.ToggleOffText = "Off";
            this.btnSelectCircuits.ToggleOnText = "On";
            this.btnSelectCircuits.Type = Torriro.Common.Controls.WizButtonType.Default;
            this.btnSelectCircuits.Click += new System.EventHandler(this.btnSelectCircuits_Click);
            // 
            // lblCircuits
            // 
            this.lblCircuits.AutoSize = true;
            this.lblCircuits.Location = new System.Drawing.Point(13, 5);
            this.lblCircuits.Name = "lblCircuits";
            this.lblCircuits.Size = new System.Drawing.Size(55, 16);
            this.lblCircuits.TabIndex = 141;
            this.lblCircuits.Text = "Circuits:";
            // 
            // pnlFragments
            // 
            this.pnlFragments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pnlFragments.Controls.Add(this.lvFragments);
            this.pnlFragments.Controls.Add(this.btnSelectAllFragments);
            this.pnlFragments.Controls.Add(this.btnSelectFragments);
            this.pnlFragments.Controls.Add(this.lblFragments);
            this.pnlFragments.Location = new System.Drawing.Point(360, 32);
            this.pnlFragments.Name = "pnlFragments";
            this.pnlFragments.Size = new System.Drawing.Size(351, 260);
            this.pnlFragments.TabIndex = 141;
            // 
            // lvFragments
            // 
            this.lvFragments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvFragments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvFragments.FullRowSelect = true;
            this.lvFragments.IsColumnSort = true;
            this.lvFragments.Location = new System.Drawing.Point(15, 24);
            this.lvFragments.Name = "lvFragments";
            this.lvFragments.ReadOnly = false;
            this.lvFragments.Size = new System.Drawing.Size(321, 200);
            this.lvFragments.TabIndex = 143;
            this.lvFragments.UseCompatibleStateImageBehavior = false;
            this.lvFragments.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Layer";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Start";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Size";
            this.columnHeader3.Width = 120;
            // 
            // btnSelectAllFragments
            // 
            this.btnSelectAllFragments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectAllFragments.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAllFragments.BtnGlyph = null;
            this.btnSelectAllFragments.BtnImage = null;
            this.btnSelectAllFragments.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectAllFragments.Checked = false;
            this.btnSelectAllFragments.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSelectAllFragments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectAllFragments.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectAllFragments.FillColor = System.Drawing.Color.White;
            this.btnSelectAllFragments.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnSelectAllFragments.GlyphOffsetX = 0;
            this.btnSelectAllFragments.GlyphOffsetY = 0;
            this.btnSelectAllFragments.HoverColor = System.Drawing.Color.Blue;
            this.btnSelectAllFragments.LabelOffsetX = 2;
            this.btnSelectAllFragments.LabelOffsetY = 0;
            this.btnSelectAllFragments.Location = new System.Drawing.Point(252, 228);
            this.btnSelectAllFragments.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSelectAllFragments.Name = "btnSelectAllFragments";
            this.btnSelectAllFragments.NumGlyphs = 1;
            this.btnSelectAllFragments.PopupControl = null;
            this.btnSelectAllFragments.PopupMenu = null;
            this.btnSelectAllFragments.ShowCornerHighlight = false;
            this.btnSelectAllFragments.SideTabCaption = "";
            this.btnSelectAllFragments.Size = new System.Drawing.Size(84, 25);
            this.btnSelectAllFragments.SplitPopupButton = false;
            this.btnSelectAllFragments.SuppressPopupGlyph = false;
            this.btnSelectAllFragments.TabDown = false;
            this.btnSelectAllFragments.TabIndex = 141;
            this.btnSelectAllFragments.Tag = "10";
            this.btnSelectAllFragments.Text = "Select All";
            this.btnSelectAllFragments.ToggleOffText = "Off";
            this.btnSelectAllFragments.ToggleOnText = "On";
            this.btnSelectAllFragments.Type = Torriro.Common.Controls.WizButtonType.Default;
            this.btnSelectAllFragments.Click += new System.EventHandler(this.btnSelectAllFragments_Click);
            // 
            // btnSelectFragments
            // 
            this.btnSelectFragments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectFragments.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectFragments.BtnGlyph = null;
            this.btnSelectFragments.BtnImage = null;
            this.btnSelectFragments.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectFragments.Checked = false;
            this.btnSelectFragments.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSelectFragments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectFragments.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectFragments.FillColor = System.Drawing.Color.White;
            this.btnSelectFragments.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnSelectFragments.GlyphOffsetX = 0;
            this.btnSelectFragments.GlyphOffsetY = 0;
            this.btnSelectFragments.HoverColor = System.Drawing.Color.Blue;
            this.btnSelectFragments.LabelOffsetX = 2;
            this.btnSelectFragments.LabelOffsetY = 0;
            this.btnSelectFragments.Location = new System.Drawing.Point(15, 228);
            this.btnSelectFragments.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSelectFragments.Name = "btnSelectFragments";
            this.btnSelectFragments.NumGlyphs = 1;
            this.btnSelectFragments.PopupControl = null;
            this.btnSelectFragments.PopupMenu = null;
            this.btnSelectFragments.ShowCornerHighlight = false;
            this.btnSelectFragments.SideTabCaption = "";
            this.btnSelectFragments.Size = new System.Drawing.Size(84, 25);
            this.btnSelectFragments.SplitPopupButton = false;
            this.btnSelectFragments.SuppressPopupGlyph = false;
            this.btnSelectFragments.TabDown = false;
            this.btnSelectFragments.TabIndex = 140;
            this.btnSelectFragments.Tag = "10";
            this.btnSelectFragments.Text = "Select";
            this.btnSelectFragments.ToggleOffText = "Off";
            this.btnSelectFragments.ToggleOnText = "On";
            this.btnSelectFragments.Type = Torriro.Common.Controls.WizButtonType.Default;
            this.btnSelectFragments.Click += new System.EventHandler(this.btnSelectFragments_Click);
            // 
            // lblFragments
            // 
            this.lblFragments.AutoSize = true;
            this.lblFragments.Location = new System.Drawing.Point(13, 5);
            this.lblFragments.Name = "lblFragments";
            this.lblFragments.Size = new System.Drawing.Size(74, 16);
            this.lblFragments.TabIndex = 142;
            this.lblFragments.Text = "Fragments:";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BtnGlyph = null;
            this.btnClose.BtnImage = null;
            this.btnClose.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClose.Checked = false;
            this.btnClose.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.FillColor = System.Drawing.Color.White;
            this.btnClose.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnClose.GlyphOffsetX = 0;
            this.btnClose.GlyphOffsetY = 0;
            this.btnClose.HoverColor = System.Drawing.Color.Blue;
            this.btnClose.LabelOffsetX = 2;
            this.btnClose.LabelOffsetY = 0;
            this.btnClose.Location = new System.Drawing.Point(310, 310);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.NumGlyphs = 1;
            this.btnClose.PopupControl = null;
            this.btnClose.PopupMenu = null;
            this.btnClose.ShowCornerHighlight = false;
            this.btnClose.SideTabCaption = "";
            this.btnClose.Size = new System.Drawing.Size(97, 33);
            this.btnClose.SplitPopupButton = false;
            this.btnClose.SuppressPopupGlyph = false;
            this.btnClose.TabDown = false;
            this.btnClose.TabIndex = 142;
            this.btnClose.Tag = "10";
            this.btnClose.Text = "Close";
            this.btnClose.ToggleOffText = "Off";
            this.btnClose.ToggleOnText = "On";
            this.btnClose.Type = Torriro.Common.Controls.WizButtonType.Default;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmDesignObjects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundType = Torriro.Common.UI.IFSBaseFormBackground.SmallBuildingFsMdiChild;
            this.ClientSize = new System.Drawing.Size(717, 361);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlFragments);
            this.Controls.Add(this.pnlCircuits);
            this.IsShort = true;
            this.Name = "frmDesignObjects";
            this.Padding = new System.Windows.Forms.Padding(2, 33, 2, 2);
            this.Text = "Design Objects";
            this.UseStatus = false;
            this.Resize += new System.EventHandler(this.frmDesignObjects_Resize);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.pnlCircuits, 0);
            this.Controls.SetChildIndex(this.pnlFragments, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.pnlCircuits.ResumeLayout(false);
            this.pnlCircuits.PerformLayout();
            this.pnlFragments.ResumeLayout(false);
            this.pnlFragments.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
