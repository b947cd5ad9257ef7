/*
 * Edits the position and size of a multi-circuit selection in the trace viewer as one group.
 * UpdatePanel loads the combined bounds of the selected circuits into four up-down editors and the
 * selection count into a read-only box, but only when two or more circuits are selected. Every
 * editor's ValueChanged event goes to Properties_Changed, which saves the group unless isLoading
 * is set. Saving records undo state, moves and/or resizes the selection, redraws the viewer, then
 * reloads the fields from the new bounds. Any code that writes the editors must set isLoading
 * around those writes, or each write would trigger a save.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.Controls;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Core;
using Torriro.Common.UI;

namespace Torriro.Designer.Trace
{
   /// <summary>
   /// Summary description for ucTracePropertiesGroup.
   /// </summary>
   public class ucTracePropertiesGroup : ucTracePropertiesBase
   {
      private System.ComponentModel.IContainer components;
      private WizGroupBox gbGroup;
      private WizTextBox txtObjects;
      private Label lblObjects;
      private WizUpDown2 edHeight;
      private Label lblHeight;
      private Label lblWidth;
      private WizUpDown2 edWidth;
      private WizUpDown2 edYPos;
      private Label lblYPos;
      private Label lblXPos;
      private WizUpDown2 edXPos;
      
      #region Constructor and Load Methods
      
      /// <summary>
      /// Constructor
      /// </summary>
      public ucTracePropertiesGroup(TraceViewer traceViewer)
         : base(traceViewer)
      {
         InitializeComponent();
      }
      
      /// <summary>
      /// Load controls with initial data.
      /// </summary>
      internal override void InitPanel()
      {
         UpdatePanel();
         LoadCaptions();
         
         // Setting isLoading here means any ValueChanged events raised while the increments are
         // adjusted are ignored by Properties_Changed instead of being saved.
         isLoading = true;
         frmWizBaseForm.SetMetricUpDownIncrements(this);
         isLoading = false;
      }
      
      /// <summary>
      /// Update Group Panel with the selected circuits' data.
      /// </summary>
      internal override void UpdatePanel()
      {
         // With fewer than two circuits selected, the fields are left as they were, because this
         // panel only handles groups.
         if (traceViewer.SelectedCircuits.Count < 2)
            return;

         // Load group info.
         LoadGroup();
      }

      /// <summary>
      /// Update group's captions with localized text.
      /// </summary>
      private void LoadCaptions()
      {
         // Load the captions & resource strings.
         gbGroup.Text = Localization.GetLocaleString(1048) + ":";
         lblXPos.Text = Localization.GetLocaleString(1155) + ":";
         lblYPos.Text = Localization.GetLocaleString(1156) + ":";
         lblWidth.Text = Localization.GetLocaleString(1154) + ":";
         lblHeight.Text = Localization.GetLocaleString(1051) + ":";
         lblObjects.Text = Localization.GetLocaleString(22049) + ":";
      }
      
      /// <summary>
      /// Preload the highlight group's values.
      /// </summary>
      private void LoadGroup()
      {
         // Each editor assignment below raises ValueChanged, and without this flag each one would
         // call SaveGroup partway through loading.
         isLoading = true;

         RectangleF groupBounds = GetGroupBounds();
         edXPos.Value = groupBounds.X;
         edYPos.Value = groupBounds.Y;
         edWidth.Value = groupBounds.Width;
         edHeight.Value = groupBounds.Height;
         txtObjects.Text = traceViewer.SelectedCircuits.Count.ToString();

         isLoading = false;
      }

      #endregion // Constructor and Load Methods

      private void SaveGroup()
      {
         // Undo entries are added before any move or resize, so they record the state before the
         // edit. All entries get the same Guid.
         List<TraceElement> traceCircuits = traceViewer.SelectedCircuits;

         // Get unique group identifier.
         Guid guid = Guid.NewGuid();

         // Add undo state data for each selected circuit.
         foreach (TraceCircuit traceCircuit in traceCircuits)
            traceViewer.AddElementUndo(traceCircuit, TraceUndoType.Selected, guid);

         // Get bounds of group.
         RectangleF boundsRec = GetGroupBounds();

         // Move the selected circuits.
         if ((edXPos.Value != boundsRec.X) || (edYPos.Value != boundsRec.Y))
         {
            // The move is a delta from the current bounds. For example, if bounds X is 2 and the
            // editor shows 3.5, the group moves by 1.5; an unchanged Y gives 0.
            traceViewer.MoveSelectedCircuits(edXPos.Value - boundsRec.X, 
               edYPos.Value - boundsRec.Y);
         }

         // Resize the selected circuits.
         if ((edWidth.Value != boundsRec.Width) || (edHeight.Value != boundsRec.Height))
         {
            // Unlike the move, this passes the absolute width and height rather than differences.
            traceViewer.ResizeSelectedCircuits(edWidth.Value, edHeight.Value);
         }

         // Update the canvas.
         traceViewer.UpdateViewer(true);

         // Update fields.
         LoadGroup();
      }

      /// <summary>
      /// Get the Group Bounding rectangle.
      /// </summary>
      private RectangleF GetGroupBounds()
      {
         List<TraceElement> traceCircuits = traceViewer.SelectedCircuits;

         // Gathers each selected element's Circuit so their combined bounds can be measured at
         // once.
         Circuits circuits = new Circuits();

         foreach (TraceCircuit traceCircuit in traceCircuits)
            circuits.Add(traceCircuit.Circuit);

         return circuits.GetBoundsRec(true);
      }

      /// <summary>
      /// Update the group to match the new property values.
      /// </summary>
      private void Properties_Changed(object sender, System.EventArgs e)
      {
         // This skips saves caused by LoadGroup or InitPanel writing the editors, so only user
         // edits are applied.
         if (isLoading)
            return;
         SaveGroup();
      }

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

      #region Designer generated code
      
      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         gbGroup = new WizGroupBox();
         edHeight = new WizUpDown2();
         lblHeight = new Label();
         lblWidth = new Label();
         edWidth = new WizUpDown2();
         edYPos = new WizUpDown2();
         lblYPos = new Label();
         lblXPos = new Label();
         edXPos = new WizUpDown2();
         txtObjects = new WizTextBox();
         lblObjects = new Label();
         gbGroup.SuspendLayout();
         SuspendLayout();
         // 
         // gbGroup
         // 
         gbGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         gbGroup.BackColor = Color.FromArgb(213, 210, 206);
         gbGroup.Controls.Add(edHeight);
         gbGroup.Controls.Add(lblHeight);
         gbGroup.Controls.Add(lblWidth);
         gbGroup.Controls.Add(edWidth);
         gbGroup.Controls.Add(edYPos);
         gbGroup.Controls.Add(lblYPos);
         gbGroup.Controls.Add(lblXPos);
         gbGroup.Controls.Add(edXPos);
         gbGroup.Controls.Add(txtObjects);
         gbGroup.Controls.Add(lblObjects);
         gbGroup.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (0));
         gbGroup.ForeColor = Color.Black;
         gbGroup.Location = new Point(5, 2);
         gbGroup.Name = "gbGroup";
         gbGroup.Size = new Size(180, 281);
         gbGroup.Style = WizGroupBox.WizGroupBoxStyle.TORRIRO;
         gbGroup.TabIndex = 111;
         gbGroup.TabStop = false;
         gbGroup.Text = "Group:";
         // 
         // edHeight
         // 
         edHeight.AltIncrement = 0.01F;
         edHeight.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         edHeight.BackColor = SystemColors.ActiveCaption;
         edHeight.ButtonsOnly = false;
         edHeight.ButtonsUseParentFont = false;
         edHeight.ButtonWidth = 18;
         edHeight.CtrlIncrement = 0.0625F;
         edHeight.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (0));
         edHeight.Increment = 0.0625F;
         edHeight.IntegerOnly = false;
         edHeight.Location = new Point(94, 86);
         edHeight.Margin = new Padding(4);
         edHeight.MaximumValue = 9999F;
         edHeight.MinimumValue = 0F;
         edHeight.Name = "edHeight";
         edHeight.ReadOnly = false;
         edHeight.SelectionLength = 0;
         edHeight.Size = new Size(86, 23);
         edHeight.Style = WizUpDown2.WizUpDown2Style.TORRIRO;
         edHeight.TabIndex = 145;
         edHeight.Tag = "2";
         edHeight.Value = 0F;
         edHeight.ValueString = "0";
         edHeight.ValueChanged += new EventHandler(this.Properties_Changed);
         // 
         // lblHeight
         // 
         lblHeight.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         lblHeight.AutoSize = true;
         lblHeight.Location = new Point(92, 68);
         lblHeight.Name = "lblHeight";
         lblHeight.Size = new Size(48, 16);
         lblHeight.TabIndex = 149;
         lblHeight.Text = "Height:";
         // 
         // lblWidth
         // 
         lblWidth.AutoSize = true;
         lblWidth.Location = new Point(0, 68);
         lblWidth.Name = "lblWidth";
         lblWidth.Size = new Size(45, 16);
         lblWidth.TabIndex = 148;
         lblWidth.Text = "Width:";
         // 
         // edWidth
         // 
         edWidth.AltIncrement = 0.01F;
         edWidth.BackColor = SystemColors.ActiveCaption;
         edWidth.ButtonsOnly = false;
         edWidth.ButtonsUseParentFont = false;
         edWidth.ButtonWidth = 18;
         edWidth.CtrlIncrement = 0.0625F;
         edWidth.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (0));
         edWidth.Increment = 0.0625F;
         edWidth.IntegerOnly = false;
         edWidth.Location = new Point(2, 86);
         edWidth.Margin = new Padding(4);
         edWidth.MaximumValue = 9999F;
         edWidth.MinimumValue = 0F;
         edWidth.Name = "edWidth";
         edWidth.ReadOnly = false;
         edWidth.SelectionLength = 0;
         edWidth.Size = new Size(86, 23);
         edWidth.Style = WizUpDown2.WizUpDown2Style.TORRIRO;
         edWidth.TabIndex = 144;
         edWidth.Tag = "1";
         edWidth.Value = 0F;
         edWidth.ValueString = "0";
         edWidth.ValueChanged += new EventHandler(this.Properties_Changed);
         // 
         // edYPos
         // 
         edYPos.AltIncrement = 0.01F;
         edYPos.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         edYPos.BackColor = SystemColors.ActiveCaption;
         edYPos.ButtonsOnly = false;
         edYPos.ButtonsUseParentFont = false;
         edYPos.ButtonWidth = 18;
         edYPos.CtrlIncrement = 0.0625F;
         edYPos.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (0));
         edYPos.Increment = 0.0625F;
         edYPos.IntegerOnly = false;
         edYPos.Location = new Point(94, 41);
         edYPos.Margin = new Padding(4);
         edYPos.MaximumValue = 9999F;
         edYPos.MinimumValue = -9999F;
         edYPos.Name = "edYPos";
         edYPos.ReadOnly = false;
         edYPos.SelectionLength = 0;
         edYPos.Size = new Size(86, 23);
         edYPos.Style = WizUpDown2.WizUpDown2Style.TORRIRO;
         edYPos.TabIndex = 143;
         edYPos.Tag = "2";
         edYPos.Value = 0F;
         edYPos.ValueString = "0";
         edYPos.ValueChanged += new EventHandler(this.Properties_Changed);
         // 
         // lblYPos
         // 
         lblYPos.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         lblYPos.AutoSize = true;
         lblYPos.Location = new Point(92, 23);
         lblYPos.Name = "lblYPos";
         lblYPos.Size = new Size(19, 16);
         lblYPos.TabIndex = 147;
         lblYPos.Text = "Y:";
         // 
         // lblXPos
         // 
         lblXPos.AutoSize = true;
         lblXPos.Location = new Point(0, 23);
         lblXPos.Name = "lblXPos";
         lblXPos.Size = new Size(20, 16);
         lblXPos.TabIndex = 146;
         lblXPos.Text = "X:";
         // 
         // edXPos
         // 
         edXPos.AltIncrement = 0.01F;
         edXPos.BackColor = SystemColors.ActiveCaption;
         edXPos.ButtonsOnly = false;
         edXPos.ButtonsUseParentFont = false;
         edXPos.ButtonWidth = 18;
         edXPos.CtrlIncrement = 0.0625F;
         edXPos.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (0));
         edXPos.Increment = 0.0625F;
         edXPos.IntegerOnly = false;
         edXPos.Location = new Point(2, 41);
         edXPos.Margin = new Padding(4);
         edXPos.MaximumValue = 9999F;
         edXPos.MinimumValue = -9999F;
         edXPos.Name = "edXPos";
         edXPos.ReadOnly = false;
         edXPos.SelectionLength = 0;
         edXPos.Size = new Size(86, 23);
         edXPos.Style = WizUpDown2.WizUpDown2Style.TORRIRO;
         edXPos.TabIndex = 142;
         edXPos.Tag = "1";
         edXPos.Value = 0F;
         edXPos.ValueString = "0";
         edXPos.ValueChanged += new EventHandler(this.Properties_Changed);
         // 
         // txtObjects
         // 
         txtObjects.AllowNonIndexedText = false;
         txtObjects.BackColor = SystemColors.Control;
         txtObjects.CueText = null;
         txtObjects.DataStorage = null;
         txtObjects.HighlightColor = Color.LemonChiffon;
         txtObjects.Location = new Point(2, 131);
         txtObjects.Name = "txtObjects";
         txtObjects.ReadOnly = true;
         txtObjects.SelectedIndex = -1;
         txtObjects.Size = new Size(86, 23);
         txtObjects.TabIndex = 1;
         // 
         // lblObjects
         // 
         lblObjects.AutoSize = true;
         lblObjects.Location = new Point(0, 113);
         lblObjects.Name = "lblObjects";
         lblObjects.Size = new Size(55, 16);
         lblObjects.TabIndex = 131;
         lblObjects.Text = "Objects:";
         // 
         // ucTracePropertiesGroup
         // 
         AutoScaleDimensions = new SizeF(7F, 16F);
         AutoScaleMode = AutoScaleMode.Font;
         Controls.Add(gbGroup);
         Name = "ucTracePropertiesGroup";
         gbGroup.ResumeLayout(false);
         gbGroup.PerformLayout();
         ResumeLayout(false);
      }
      
      #endregion Designer generated code
   }
}
