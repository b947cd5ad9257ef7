/*
 * Shows design-wide statistics for a trace viewer: the count of closed circuits, the count of open
 * fragments (total circuits minus closed ones) and the count of visible layers, plus a button that
 * opens a dialog listing design objects. InitPanel refreshes the figures and then applies
 * localized captions. UpdatePanel skips the refresh whenever any circuit is selected, so the panel
 * keeps its last design-wide figures. UpdateColorList fills a layer-to-color list that the
 * designer leaves hidden, along with its label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;

namespace Torriro.Designer.Trace {
    /// <summary>
    /// Trace properties panel showing design statistics.
    /// </summary>
    public class ucTracePropertiesDesign : ucTracePropertiesBase {
        private System.ComponentModel.IContainer components;
        #region Controls
        private WizGroupBox gbDesign;
        private Label lblCircuits;
        private Label lblFragments;
        private WizTextBox txtTotalLayers;
        private Label lblTotalLayers;
        private WizTextBox txtFragmentCount;
        private WizTextBox txtCircuitCount;
        private WizButton btnViewList;
        private Label lblCutColors;
        private ListBox lbHeadColor;
        #endregion
        //=========================================================        
        /// <summary>
        /// Constructor
        /// </summary>
        public ucTracePropertiesDesign(TraceViewer traceViewer)
            : base(traceViewer) {
            InitializeComponent();
        }
        //========================================================= 
        #region Loads
        internal override void InitPanel() {
            this.UpdatePanel();
            LoadCaptions();
        }

        internal override void UpdatePanel() {
            // While any circuit is selected the panel is not refreshed, so it keeps the figures
            // from the last refresh made with nothing selected, or stays blank if there was none.
            if (traceViewer.SelectedCircuits.Count > 0)
                return;
            LoadDesign();
        }

        internal override void UpdateColorList(Dictionary<String, String> layers) {
            // Clearing first keeps repeated calls from stacking old entries.
            lbHeadColor.Items.Clear();
            foreach(KeyValuePair<String,String> p in layers) {
                // Each pair becomes one line; for example, key "2" with value "Red" gives
                // "Layer:2; Color:Red".
                lbHeadColor.Items.Add("Layer:" + p.Key + "; Color:" + p.Value);
            }
        }
        #endregion
    	//=========================================================        
        #region Supplemental Methods
        private void LoadCaptions() {
            // Every caption gets a trailing colon except the button text.
            lblFragments.Text = Localization.GetLocaleString(22061) +":";
            lblCircuits.Text = Localization.GetLocaleString(22062) + ":";
            lblTotalLayers.Text = Localization.GetLocaleString(22042) + ":";
            gbDesign.Text = Localization.GetLocaleString(1968) + ":";

            btnViewList.Text = Localization.GetLocaleString(22137);
        }

        private void LoadDesign() {
            int clc = traceViewer.TotalClosedCircuits;

            txtCircuitCount.Text = clc.ToString();
            // Fragments are derived rather than read: 12 total circuits with 9 closed ones show 3
            // fragments.
            txtFragmentCount.Text = (traceViewer.TotalCircuits - clc).ToString();            
            txtTotalLayers.Text = traceViewer.VisibleLayers.ToString();
        }
        #endregion      
        //========================================================= 
        #region Event Handlers
        private void btnViewList_Click(object sender, EventArgs e) {
            frmDesignObjects fm = new frmDesignObjects(traceViewer);
            // Modal, so control returns here only after the list dialog closes.
            fm.ShowDialog();
        }
        #endregion
	    //=========================================================
        #region Cleaning up
        protected override void Dispose(bool disposing) {
            // The components container is released only on explicit disposal; the base class is
            // disposed in both cases.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    	#endregion
		//=========================================================
        #region Windows Forms Designer generated code
        private void InitializeComponent() {
            this.gbDesign = new Torriro.Common.Controls.WizGroupBox();
            this.lbHeadColor = new System.Windows.Forms.ListBox();
            this.lblCutColors = new System.Windows.Forms.Label();
            this.txtFragmentCount = new Torriro.Common.Controls.WizTextBox();
            this.txtCircuitCount = new Torriro.Common.Controls.WizTextBox();
            this.btnViewList = new Torriro.Common.Controls.WizButton();
            this.txtTotalLayers = new Torriro.Common.Controls.WizTextBox();
            this.lblTotalLayers = new System.Windows.Forms.Label();
            this.lblCircuits = new System.Windows.Forms.Label();
            this.lblFragments = new System.Windows.Forms.Label();
            this.gbDesign.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDesign
            // 
            this.gbDesign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDesign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.gbDesign.Controls.Add(this.lbHeadColor);
            this.gbDesign.Controls.Add(this.lblCutColors);
            this.gbDesign.Controls.Add(this.txtFragmentCount);
            this.gbDesign.Controls.Add(this.txtCircuitCount);
            this.gbDesign.Controls.Add(this.btnViewList);
            this.gbDesign.Controls.Add(this.txtTotalLayers);
            this.gbDesign.Controls.Add(this.lblTotalLayers);
            this.gbDesign.Controls.Add(this.lblCircuits);
            this.gbDesign.Controls.Add(this.lblFragments);
            this.gbDesign.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbDesign.Location = new System.Drawing.Point(5, 2);
            this.gbDesign.Name = "gbDesign";
            this.gbDesign.Size = new System.Drawing.Size(180, 308);
            this.gbDesign.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.System;
            this.gbDesign.TabIndex = 109;
            this.gbDesign.TabStop = false;
            this.gbDesign.Text = "Design:";
            // 
            // lbHeadColor
            // 
            this.lbHeadColor.FormattingEnabled = true;
            this.lbHeadColor.ItemHeight = 16;
            this.lbHeadColor.Location = new System.Drawing.Point(2, 166);
            this.lbHeadColor.Name = "lbHeadColor";
            this.lbHeadColor.Size = new System.Drawing.Size(178, 52);
            this.lbHeadColor.TabIndex = 134;
            this.lbHeadColor.Visible = false;
            // 
            // lblCutColors
            // 
            this.lblCutColors.AutoSize = true;
            this.lblCutColors.Location = new System.Drawing.Point(0, 146);
            this.lblCutColors.Name = "lblCutColors";
            this.lblCutColors.Size = new System.Drawing.Size(114, 16);
            this.lblCutColors.TabIndex = 133;
            this.lblCutColors.Text = "Head Color Match:";
            this.lblCutColors.Visible = false;
            // 
            // txtFragmentCount
            // 
            this.txtFragmentCount.AllowNonIndexedText = false;
            this.txtFragmentCount.BackColor = System.Drawing.SystemColors.Control;
            this.txtFragmentCount.CueText = null;
            this.txtFragmentCount.DataStorage = null;
            this.txtFragmentCount.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.txtFragmentCount.Location = new System.Drawing.Point(130, 52);
            this.txtFragmentCount.Name = "txtFragmentCount";
            this.txtFragmentCount.ReadOnly = true;
            this.txtFragmentCount.SelectedIndex = -1;
            this.txtFragmentCount.Size = new System.Drawing.Size(50, 23);
            this.txtFragmentCount.TabIndex = 132;
            // 
            // txtCircuitCount
            // 
            this.txtCircuitCount.AllowNonIndexedText = false;
            this.txtCircuitCount.BackColor = System.Drawing.SystemColors.Control;
            this.txtCircuitCount.CueText = null;
            this.txtCircuitCount.DataStorage = null;
            this.txtCircuitCount.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.txtCircuitCount.Location = new System.Drawing.Point(130, 23);
            this.txtCircuitCount.Name = "txtCircuitCount";
            this.txtCircuitCount.ReadOnly = true;
            this.txtCircuitCount.SelectedIndex = -1;
            this.txtCircuitCount.Size = new System.Drawing.Size(50, 23);
            this.txtCircuitCount.TabIndex = 131;
            // 
            // btnViewList
            // 
            this.btnViewList.BackColor = System.Drawing.Color.Transparent;
            this.btnViewList.BtnGlyph = null;
            this.btnViewList.BtnImage = null;
            this.btnViewList.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnViewList.Checked = false;
            this.btnViewList.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnViewList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnViewList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnViewList.FillColor = System.Drawing.Color.White;
            this.btnViewList.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnViewList.GlyphOffsetX = 0;
            this.btnViewList.GlyphOffsetY = 0;
            this.btnViewList.HoverColor = System.Drawing.Color.Blue;
            this.btnViewList.LabelOffsetX = 0;
            this.btnViewList.LabelOffsetY = 0;
            this.btnViewList.Location = new System.Drawing.Point(2, 81);
            this.btnViewList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnViewList.Name = "btnViewList";
            this.btnViewList.NumGlyphs = 1;
            this.btnViewList.PopupControl = null;
            this.btnViewList.PopupMenu = null;
            this.btnViewList.ShowCornerHighlight = false;
            this.btnViewList.SideTabCaption = "";
            this.btnViewList.Size = new System.Drawing.Size(179, 25);
            this.btnViewList.SplitPopupButton = false;
            this.btnViewList.SuppressPopupGlyph = false;
            this.btnViewList.TabDown = false;
            this.btnViewList.TabIndex = 130;
            this.btnViewList.Tag = "10";
            this.btnViewList.Text = "View List";
            this.btnViewList.ToggleOffText = "Off";
            this.btnViewList.ToggleOnText = "On";
            this.btnViewList.Type = Torriro.Common.Controls.WizButtonType.Normal;
            this.btnViewList.Click += new System.EventHandler(this.btnViewList_Click);
            // 
            // txtTotalLayers
            // 
            this.txtTotalLayers.AllowNonIndexedText = false;
            this.txtTotalLayers.BackColor = System.Drawing.SystemColors.Control;
            this.txtTotalLayers.CueText = null;
            this.txtTotalLayers.DataStorage = null;
            this.txtTotalLayers.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.txtTotalLayers.Location = new System.Drawing.Point(130, 112);
            this.txtTotalLayers.Name = "txtTotalLayers";
            this.txtTotalLayers.ReadOnly = true;
            this.txtTotalLayers.SelectedIndex = -1;
            this.txtTotalLayers.Size = new System.Drawing.Size(50, 23);
            this.txtTotalLayers.TabIndex = 9;
            // 
            // lblTotalLayers
            // 
            this.lblTotalLayers.AutoSize = true;
            this.lblTotalLayers.Location = new System.Drawing.Point(0, 115);
            this.lblTotalLayers.Name = "lblTotalLayers";
            this.lblTotalLayers.Size = new System.Drawing.Size(83, 16);
            this.lblTotalLayers.TabIndex = 129;
            this.lblTotalLayers.Text = "Total Layers:";
            // 
            // lblCircuits
            // 
            this.lblCircuits.AutoSize = true;
            this.lblCircuits.Location = new System.Drawing.Point(0, 26);
            this.lblCircuits.Name = "lblCircuits";
            this.lblCircuits.Size = new System.Drawing.Size(55, 16);
            this.lblCircuits.TabIndex = 127;
            this.lblCircuits.Text = "Circuits:";
            // 
            // lblFragments
            // 
            this.lblFragments.AutoSize = true;
            this.lblFragments.Location = new System.Drawing.Point(0, 55);
            this.lblFragments.Name = "lblFragments";
            this.lblFragments.Size = new System.Drawing.Size(74, 16);
            this.lblFragments.TabIndex = 125;
            this.lblFragments.Text = "Fragments:";
            // 
            // ucTracePropertiesDesign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbDesign);
            this.Name = "ucTracePropertiesDesign";
			this.gbDesign.ResumeLayout( false );
			this.gbDesign.PerformLayout();
		    this.ResumeLayout(false);
		}
        #endregion
    }
}
