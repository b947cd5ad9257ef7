/*
 * Defines two wizard forms. frmPathTrace holds a private enum of trace force modes.
 * frmObjectSegments is a dialog that lists the line, arc and point entities of the first circuit
 * selected in a TraceViewer. Its constructor builds the controls, then loads localized captions,
 * then fills the segment list, so captions are set before rows appear. Each entity becomes a row
 * showing its type and its start and end coordinates, formatted to suit the current unit of
 * measure. Resizing keeps a minimum form size and splits the list width among the columns in a
 * one-to-two-to-two ratio.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Torriro.Common.Controls;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.Core;
using Torriro.Common.UI;
using Torriro.Common.Business.SYSTEM;
using Torriro.Common.BusinessUI;
using CutEngineUIBus = Torriro.CutEngine.UI.Business;
using CoreBus = Torriro.Common.Business;
using CoreUtils = Torriro.Common.Utilities;
using System;

namespace Torriro.Designer.CutPreview
{
	public partial class frmPathTrace : frmWizBaseForm
	{
        private enum TraceForceMode
        {
            None,
            CutArt,
            LetterMat,
            Ornament
        }
	}

    public class frmObjectSegments : frmWizBaseForm
    {
        private TraceViewer traceViewer;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSegments;
        private Torriro.Common.Controls.WizListView lvSegments;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chStart;
        private System.Windows.Forms.ColumnHeader chEnd;
        private Torriro.Common.Controls.WizButton btnClose;

        public frmObjectSegments(TraceViewer traceViewer)
        {
            InitializeComponent();

            this.traceViewer = traceViewer;

            LoadCaptions();

            LoadSegments();
        }

        private void LoadCaptions()
        {
            // Captions come from the localization table and replace the English text set by the
            // designer.
            Text = Localization.GetLocaleString((int)WizCaptionID.ID_22136);

            // init list view
            lvSegments.Columns[0].Text = Localization.GetLocaleString((int)WizCaptionID.ID_1493);
            lvSegments.Columns[1].Text = Localization.GetLocaleString((int)WizCaptionID.ID_17841);
            lvSegments.Columns[2].Text = Localization.GetLocaleString((int)WizCaptionID.ID_22085);

            // buttons
            btnClose.Text = Localization.GetLocaleString((int)WizCaptionID.ID_1723);
        }

        private void LoadSegments()
        {
            // With no selection, the label and list keep their designer defaults.
            if (traceViewer.SelectedCircuits.Count == 0)
                return;

            // Only the first selected circuit is listed, and its item is read as a TraceCircuit.
            Circuit segmentsCircuit = (traceViewer.SelectedCircuits[0] as TraceCircuit).Circuit;

            lblSegments.Text = Localization.GetLocaleString((int)WizCaptionID.ID_22040) +
                " (" + segmentsCircuit.Entities.Count.ToString() + "):";

            // Clearing the sorter before the bulk insert keeps the rows in circuit entity order
            // instead of re-sorting them.
            lvSegments.ListViewItemSorter = null;
            lvSegments.SuspendLayout();

            lvSegments.Items.Clear();
            // Rows are built into an array first so they can be added with a single AddRange call.
            ListViewItem[] items = new ListViewItem[segmentsCircuit.Entities.Count];

            int i = 0;
            foreach (CircuitEntity entity in segmentsCircuit.Entities)
                items[i++] = BuildListItem(entity);

            lvSegments.Items.Clear();
            lvSegments.Items.AddRange(items);

            lvSegments.ResumeLayout();
        }

        private ListViewItem BuildListItem(CircuitEntity entity)
        {
            // Coordinates use four decimals by default, and two specific units of measure use
            // three or two instead. For example, 1.23456 prints as 1.2346 with the default.
            string numFormat = "N4";

            switch (CoreGlobals.CurrentUnitOfMeasure.GuidString)
            {
                case "a4d820bb-5476-4c56-99c4-9b36f32e0ae8": numFormat = "N3"; break;
                case "c07874db-81c8-4489-849c-85ea3a6daf41": numFormat = "N2"; break;
            }

            string strType;
            switch (entity.EntityType)
            {
                case CircuitEntityType.LINE: strType = Localization.GetLocaleString((int)WizCaptionID.ID_22012); break;
                case CircuitEntityType.ARC: strType = Localization.GetLocaleString((int)WizCaptionID.ID_1617); break;
                case CircuitEntityType.POINT: strType = Localization.GetLocaleString((int)WizCaptionID.ID_22031); break;
                // Any other entity type gets an empty type cell but still shows its coordinates.
                default: strType = string.Empty; break;
            }

            string strStart = entity.Start.X.ToString(numFormat) + ", " + entity.Start.Y.ToString(numFormat);
            string strEnd = entity.End.X.ToString(numFormat) + ", " + entity.End.Y.ToString(numFormat);

            // Row layout: type, then start and end, each as an "X, Y" pair in the same number
            // format.
            return new ListViewItem(strType) { SubItems = { strStart, strEnd } };
        }

        #region Events

        private void frmObjectSegments_Resize(object sender, EventArgs e)
        {
            // Clamps the form to at least 361 by 335, the same numbers as the designer's client
            // size.
            Width = Math.Max(Width, 361);
            Height = Math.Max(Height, 335);

            // The list width minus 21 is split 1:2:2 with integer division. For example, a
            // 321-wide list leaves 300, giving columns of 60, 120 and 120.
            lvSegments.Columns[0].Width = (lvSegments.Width - 21) / 5;
            lvSegments.Columns[1].Width = 2 * (lvSegments.Width - 21) / 5;
            lvSegments.Columns[2].Width = 2 * (lvSegments.Width - 21) / 5;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        /// <summary>
        /// Releases the designer components before the base form does its own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The list is anchored on all four sides so it grows with the form, while the Close button
        /// stays anchored to the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmObjectSegments));
            this.lblSegments = new System.Windows.Forms.Label();
            this.lvSegments = new Torriro.Common.Controls.WizListView();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chStart = new System.Windows.Forms.ColumnHeader();
            this.chEnd = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new Torriro.Common.Controls.WizButton();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new System.Drawing.Point(300, 6);
            // 
            // btnSysMin
            // 
            this.btnSysMin.Location = new System.Drawing.Point(271, 39);
            // 
            // btnSysMax
            // 
            this.btnSysMax.Location = new System.Drawing.Point(266, 39);
            // 
            // btnSysHelp
            // 
            this.btnSysHelp.Location = new System.Drawing.Point(206, 39);
            // 
            // lblSegments
            // 
            this.lblSegments.AutoSize = true;
            this.lblSegments.Location = new System.Drawing.Point(18, 37);
            this.lblSegments.Name = "lblSegments";
            this.lblSegments.Size = new System.Drawing.Size(70, 16);
            this.lblSegments.TabIndex = 135;
            this.lblSegments.Text = "Segments:";
            // 
            // lvSegments
            // 
            this.lvSegments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSegments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chType,
            this.chStart,
            this.chEnd});
            this.lvSegments.FullRowSelect = true;
            this.lvSegments.IsColumnSort = true;
            this.lvSegments.Location = new System.Drawing.Point(20, 56);
            this.lvSegments.Name = "lvSegments";
            this.lvSegments.ReadOnly = false;
            this.lvSegments.Size = new System.Drawing.Size(321, 200);
            this.lvSegments.TabIndex = 139;
            this.lvSegments.UseCompatibleStateImageBehavior = false;
            this.lvSegments.View = System.Windows.Forms.View.Details;
            // 
            // chType
            // 
            this.chType.Text = "Type";
            // 
            // chStart
            // 
            this.chStart.Text = "Start";
            this.chStart.Width = 120;
            // 
            // chEnd
            // 
            this.chEnd.Text = "End";
            this.chEnd.Width = 120;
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
            this.btnClose.Location = new System.Drawing.Point(132, 284);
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
            this.btnClose.TabIndex = 143;
            this.btnClose.Tag = "10";
            this.btnClose.Text = "Close";
            this.btnClose.ToggleOffText = "Off";
            this.btnClose.ToggleOnText = "On";
            this.btnClose.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmObjectSegments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundType = Torriro.Common.UI.IFSBaseFormBackground.Dialog;
            this.ClientSize = new System.Drawing.Size(361, 335);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lvSegments);
            this.Controls.Add(this.lblSegments);
            this.IsShort = true;
            this.Name = "frmObjectSegments";
            this.Padding = new System.Windows.Forms.Padding(2, 33, 2, 2);
            this.Text = "Object Segments";
            this.UseStatus = false;
            this.Resize += new System.EventHandler(this.frmObjectSegments_Resize);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.lblSegments, 0);
            this.Controls.SetChildIndex(this.lvSegments, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
