/*
 * Dialog that lists the segments of the first circuit selected in a TraceViewer, one row per
 * entity with its localized type and its formatted start and end coordinates. The constructor
 * builds the controls, applies localized captions and then fills the list. Resizing enforces a
 * minimum form size and splits the list width among the three columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;


namespace Torriro.Designer.Trace
{
    public class frmObjectSegments : frmWizBaseForm
    {
		private IContainer components = null;
		private Label lblSegments;
		private WizListView lvSegments;
		private ColumnHeader chType;
		private ColumnHeader chStart;
		private ColumnHeader chEnd;
		private WizButton btnClose;

		private TraceViewer traceViewer = null;

		/// <summary>
		/// InitializeComponent must run first, since LoadCaptions and LoadSegments write to
		/// controls it creates.
		/// </summary>
		public frmObjectSegments(TraceViewer traceViewer)
		{
			InitializeComponent();

			this.traceViewer = traceViewer;

			this.LoadCaptions();
			this.LoadSegments();
		}

		private void LoadCaptions()
		{
			this.Text = Localization.GetLocaleString(22136);

			this.lvSegments.Columns[0].Text = Localization.GetLocaleString(1493);
			this.lvSegments.Columns[1].Text = Localization.GetLocaleString(17841);
			this.lvSegments.Columns[2].Text = Localization.GetLocaleString(22085);

			this.btnClose.Text = Localization.GetLocaleString(1723);
		}

		private void LoadSegments()
		{
			// With nothing selected, the list stays empty and the label keeps its designer text.
			if (this.traceViewer.SelectedCircuits.Count == 0)
			{
				return;
			}

			// Only the first selected circuit is listed, even when several are selected.
			Circuit circuit = (this.traceViewer.SelectedCircuits[0] as TraceCircuit).Circuit;

			this.lblSegments.Text = Localization.GetLocaleString(22040) + " (" + circuit.Entities.Count.ToString() + "):";

			// Clearing the sorter keeps items in the circuit's entity order as they are added,
			// instead of re-sorting them on insert.
			this.lvSegments.ListViewItemSorter = null;
			this.lvSegments.SuspendLayout();

			this.lvSegments.Items.Clear();

			// Items are built into an array first so they can be added in one AddRange call.
			ListViewItem[] items = new ListViewItem[circuit.Entities.Count];

			int i = 0;
			foreach (CircuitEntity entity in circuit.Entities)
			{
				items[i++] = this.BuildListItem(entity);
			}

			this.lvSegments.Items.Clear();
			this.lvSegments.Items.AddRange(items);

			this.lvSegments.ResumeLayout();
		}

		private ListViewItem BuildListItem(CircuitEntity entity)
		{
			// The number of decimals depends on the current unit of measure: N3 or N2 for the two
			// listed unit GUIDs, otherwise N4; for example, 1.5 with N4 shows as 1.5000.
			string formatString = "N4";
			switch (CoreGlobals.CurrentUnitOfMeasure.GuidString)
			{
				case "a4d820bb-5476-4c56-99c4-9b36f32e0ae8":
					{
						formatString = "N3";
						break;
					}
				case "c07874db-81c8-4489-849c-85ea3a6daf41":
					{
						formatString = "N2";
						break;
					}
			}
			string type;
			switch (entity.EntityType)
			{
				case CircuitEntityType.Arc:
					type = Localization.GetLocaleString(22012);
					break;
				case CircuitEntityType.Line:
					type = Localization.GetLocaleString(1617);
					break;
				case CircuitEntityType.Probe:
					type = Localization.GetLocaleString(22031);
					break;
				// Entity types other than Arc, Line and Probe get an empty type column.
				default:
					type = string.Empty;
					break;
			}
			string start = entity.Start.X.ToString(formatString) + ", " + entity.Start.Y.ToString(formatString);
			string end = entity.End.X.ToString(formatString) + ", " + entity.End.Y.ToString(formatString);

			ListViewItem item = new ListViewItem(type);
			item.SubItems.Add(start);
			item.SubItems.Add(end);

			return item;
		}

		private void frmObjectSegments_Resize(object sender, EventArgs e)
		{
			// Keeps the form at least 361 by 335 pixels, matching the designer's client size.
			this.Width = Math.Max(this.Width, 361);
			this.Height = Math.Max(this.Height, 335);

			// Divides the list width less 21 into fifths, one for type and two each for start and
			// end; at the designer width of 321 this gives 60, 120 and 120.
			this.lvSegments.Columns[0].Width = (this.lvSegments.Width - 21) / 5;
			this.lvSegments.Columns[1].Width = 2 * (this.lvSegments.Width - 21) / 5;
			this.lvSegments.Columns[2].Width = 2 * (this.lvSegments.Width - 21) / 5;
		}


		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
			this.btnClose.Type = Torriro.Common.Controls.WizButtonType.Close;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmObjectSegments
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundType = Torriro.Common.UI.IFSBaseFormBackground.BackgroundCenterSquare;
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
